/*
 * Decodes one 80-byte USB status slot into the status word's top seven bits as link and mute
 * flags, the UVC video format, then the UAC audio settings. Norbetix3Cfg calls it twice, at
 * offsets 0 and 80 of one buffer.
 */
using System;

using DrateTo.Util;

namespace DrateTo.PrinoRex
{
    public class KnlSts_Usb
    {
        public bool UsbSts_U3Link = false;
        public bool UsbSts_U2Link = false;
        public bool UsbSts_UvcLink = false;
        public bool UsbSts_UvcLinkStable = false;
        public bool UsbSts_MuteU = false;
        public bool UsbSts_MuteR1 = false;
        public bool UsbSts_MuteR2 = false;

        public ushort UVC_Format = 0;
        public ushort UVC_Width = 0;
        public ushort UVC_Height = 0;
        public ushort UVC_FrameRate = 0;

        public byte UAC_AlternateSetting = 0;
        public ushort UAC_Volume1 = 0;
        public ushort UAC_Volume2 = 0;
        public byte UAC_ChannelCount = 0;
        public byte UAC_SampleSize = 0;
        public uint UAC_SampleRate = 0;

        public void ParseData(byte[] bData, int off)
        {
            uint reg32val;

            reg32val = BitConverter.ToUInt32(bData, off); off += 4;
            // Each mask tests a single bit, from bit 31 down to bit 25; bits 0 to 24 are not read.
            UsbSts_U3Link = CaConverter.U32Bit(reg32val, 0x8000_0000);
            UsbSts_U2Link = CaConverter.U32Bit(reg32val, 0x4000_0000);
            UsbSts_UvcLink = CaConverter.U32Bit(reg32val, 0x2000_0000);
            UsbSts_UvcLinkStable = CaConverter.U32Bit(reg32val, 0x1000_0000);
            UsbSts_MuteU = CaConverter.U32Bit(reg32val, 0x0800_0000);
            UsbSts_MuteR1 = CaConverter.U32Bit(reg32val, 0x0400_0000);
            UsbSts_MuteR2 = CaConverter.U32Bit(reg32val, 0x0200_0000);

            UVC_Format = BitConverter.ToUInt16(bData, off); off += 2;
            UVC_Width = BitConverter.ToUInt16(bData, off); off += 2;
            UVC_Height = BitConverter.ToUInt16(bData, off); off += 2;
            UVC_FrameRate = BitConverter.ToUInt16(bData, off); off += 2;

            // Bytes 12 to 20 of the slot are skipped, so the UAC fields fill bytes 21 to 31 and
            // bytes 32 to 79 go unread.
            off += 9;

            UAC_AlternateSetting = bData[off]; off++;
            UAC_Volume1 = BitConverter.ToUInt16(bData, off); off += 2;
            UAC_Volume2 = BitConverter.ToUInt16(bData, off); off += 2;
            UAC_ChannelCount = bData[off]; off += 1;
            UAC_SampleSize = bData[off]; off += 1;
            UAC_SampleRate = BitConverter.ToUInt32(bData, off); off += 4;
        }
    }
}

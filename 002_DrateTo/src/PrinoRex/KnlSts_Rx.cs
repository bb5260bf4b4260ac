/*
 * Decodes one receiver status slot from a shared byte buffer. KnlSts_Rx.ParseData starts at a
 * caller-given offset and splits a 32-bit status word into swap fields and flags through
 * CaConverter. It then reads the video format, a 24-byte DRM info frame and the audio format.
 * KnlSts_Resolution only holds one resolution entry and is filled by KnlSts_Tx.
 */
using System;
using DrateTo.Util;

namespace DrateTo.PrinoRex
{
    public class KnlSts_Resolution
    {
        public ushort Width = 0;
        public ushort Height = 0;
        public ushort FrameRate = 0;
        public byte Info = 0;
        public byte Vic = 0;
    }

    public class KnlSts_Rx
    {
        public byte Sts_ChannelSwapLB = 0;
        public byte Sts_ChannelSwapMB = 0;
        public byte Sts_ChannelSwapHB = 0;
        public bool Sts_VsyncPolarity = false;
        public bool Sts_HsyncPolarity = false;
        public bool Sts_Interlaced = false;
        public bool Sts_DualPixel = false;
        public bool Sts_DualEdge = false;
        public bool Sts_HDR = false;
        public bool Sts_10b = false;
        public bool Sts_YUV422 = false;
        public bool Sts_RGB = false;
        public bool Sts_Plugged = false;
        public byte VIC = 0;
        public ushort Width = 0;
        public ushort Height = 0;
        public ushort FrameRate = 0;

        /// <summary>
        /// Allocated once; each parse copies over all 24 bytes in place rather than replacing the
        /// array.
        /// </summary>
        public byte[] DrmInfoFrame = new byte[24];

        public uint AudioSampleRate = 0;
        public byte AudioSampleSize = 0;
        public byte AudioChannelCount = 0;

        /// <summary>
        /// Consumes 42 bytes from off. Norbetix3Cfg passes off as 56 times the receiver index, so
        /// receiver 2 starts at byte 112 and the last 14 bytes of each 56-byte slot are unread. off
        /// is a value parameter, so the caller's offset does not move.
        /// </summary>
        public void ParseData(byte[] bData, int off)
        {
            uint reg32val;

            reg32val = BitConverter.ToUInt32(bData, off); off += 4;
            // Bits 0 to 15 of the status word are not read. The swap fields are requested with the
            // bit pairs 17/16, 19/18 and 21/20, and bits 22 to 31 give one flag each.
            Sts_ChannelSwapLB = (byte)CaConverter.U32Data_Get_Value(reg32val, 17, 16);
            Sts_ChannelSwapMB = (byte)CaConverter.U32Data_Get_Value(reg32val, 19, 18);
            Sts_ChannelSwapHB = (byte)CaConverter.U32Data_Get_Value(reg32val, 21, 20);
            Sts_VsyncPolarity = CaConverter.U32Bit_Bit(reg32val, 22);
            Sts_HsyncPolarity = CaConverter.U32Bit_Bit(reg32val, 23);
            Sts_Interlaced = CaConverter.U32Bit_Bit(reg32val, 24);
            Sts_DualPixel = CaConverter.U32Bit_Bit(reg32val, 25);
            Sts_DualEdge = CaConverter.U32Bit_Bit(reg32val, 26);
            Sts_HDR = CaConverter.U32Bit_Bit(reg32val, 27);
            Sts_10b = CaConverter.U32Bit_Bit(reg32val, 28);
            Sts_YUV422 = CaConverter.U32Bit_Bit(reg32val, 29);
            Sts_RGB = CaConverter.U32Bit_Bit(reg32val, 30);
            Sts_Plugged = CaConverter.U32Bit_Bit(reg32val, 31);

            VIC = bData[off]; off++;
            // One byte after the VIC is skipped, so Width starts at slot offset 6.
            off++;
            Width = BitConverter.ToUInt16(bData, off); off += 2;
            Height = BitConverter.ToUInt16(bData, off); off += 2;
            FrameRate = BitConverter.ToUInt16(bData, off); off += 2;

            Array.Copy(bData, off, DrmInfoFrame, 0, DrmInfoFrame.Length); off += DrmInfoFrame.Length;

            AudioSampleRate = BitConverter.ToUInt32(bData, off); off += 4;
            AudioSampleSize = bData[off]; off++;
            AudioChannelCount = bData[off]; off++;

            
        }
    }
}

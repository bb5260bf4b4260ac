/*
 * Decodes the 464-byte transmitter status block into fields and a table of KnlSts_Resolution
 * objects. ParseData reads a status word and the output format, then a monitor word and 50
 * resolution entries of 8 bytes each. The entries are created once in the constructor and
 * rewritten in place.
 */
using System;
using DrateTo.Util;

namespace DrateTo.PrinoRex
{
    public class KnlSts_Tx
    {
        public byte Sts_RX_Index = 0;
        public bool Sts_DualEdgeDualPixel = false;
        public bool Sts_HDR = false;
        public bool Sts_10b = false;
        public bool Sts_Enabled = false;
        public ushort Width = 0;
        public ushort Height = 0;
        public ushort FrameRate = 0;

        public byte Mon_NumRes = 0;
        public bool Mon_Sts_Plugged = false;
        public KnlSts_Resolution[] Mon_ResList = new KnlSts_Resolution[50];


        /// <summary>
        /// Fills all 50 slots so ParseData can assign fields without creating objects.
        /// </summary>
        public KnlSts_Tx()
        {
            for (int i = 0; i < Mon_ResList.Length; i++)
            {
                Mon_ResList[i] = new KnlSts_Resolution();
            }
        }

        public void ParseData(byte[] bData, int off)
        {
            uint reg32val;

            reg32val = BitConverter.ToUInt32(bData, off); off += 4;
            Sts_RX_Index = (byte)CaConverter.U32Data_Get_Value(reg32val, 27, 25);
            Sts_DualEdgeDualPixel = CaConverter.U32Bit_Bit(reg32val, 28);
            Sts_HDR = CaConverter.U32Bit_Bit(reg32val, 29);
            Sts_10b = CaConverter.U32Bit_Bit(reg32val, 30);
            Sts_Enabled = CaConverter.U32Bit_Bit(reg32val, 31);
            Width = BitConverter.ToUInt16(bData, off); off += 2;
            Height = BitConverter.ToUInt16(bData, off); off += 2;
            FrameRate = BitConverter.ToUInt16(bData, off); off += 2;

            // Bytes 10 to 47 are skipped, so the monitor word sits at offset 48 and the table
            // spans bytes 52 to 451 of the 464-byte block.
            off += 38;

            reg32val = BitConverter.ToUInt32(bData, off); off += 4;
            Mon_NumRes = (byte)CaConverter.U32Data_Get_Value(reg32val, 7, 0);
            Mon_Sts_Plugged = CaConverter.U32Bit_Bit(reg32val, 31);
            // All 50 entries are decoded whatever Mon_NumRes holds. The count from bits 7 to 0 of
            // the monitor word, not the table length, tells how many entries are listed.
            for (int i = 0; i < Mon_ResList.Length; i++)
            {
                Mon_ResList[i].Width = BitConverter.ToUInt16(bData, off); off += 2;
                Mon_ResList[i].Height = BitConverter.ToUInt16(bData, off); off += 2;
                Mon_ResList[i].FrameRate = BitConverter.ToUInt16(bData, off); off += 2;
                Mon_ResList[i].Info = bData[off]; off++;
                Mon_ResList[i].Vic = bData[off]; off++;
            }
        }
    }
}

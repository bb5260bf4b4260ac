/*
 * Decodes one 13-byte encoder trace record: a 32-bit timestamp, a 32-bit bitrate count and five
 * single-byte counts, all stored as uint in CntList at the slots named by the CNT_IDX constants.
 */
using System;

namespace DrateTo.PrinoRex
{
    public class KnlSts_EncTrace
    {
        public const int CNT_NUM = 6;
        public const int CNT_IDX_BITRATE = 0;
        public const int CNT_IDX_UVC_FRAMERATE = 1;
        public const int CNT_IDX_IMP3_FRMDONE = 2;
        public const int CNT_IDX_FRMLOSS = 3;
        public const int CNT_IDX_FRMLOSS_ENC = 4;
        public const int CNT_IDX_FRMLOSS_UVC = 5;

        public uint Timestamp;
        public uint[] CntList = new uint[CNT_NUM];

        /// <summary>
        /// Fills the existing info and its CntList in place, so info must already exist. bData
        /// needs at least 13 bytes. Byte counts widen to uint, so 0xFF becomes 255.
        /// </summary>
        public static void ParseData(ref KnlSts_EncTrace info, byte[] bData)
        {
            int offset = 0;
            info.Timestamp = BitConverter.ToUInt32(bData, offset); offset += 4;
            info.CntList[CNT_IDX_BITRATE] = BitConverter.ToUInt32(bData, offset); offset += 4;
            info.CntList[CNT_IDX_UVC_FRAMERATE] = bData[offset]; offset++;
            info.CntList[CNT_IDX_IMP3_FRMDONE] = bData[offset]; offset++;
            info.CntList[CNT_IDX_FRMLOSS] = bData[offset]; offset++;
            info.CntList[CNT_IDX_FRMLOSS_ENC] = bData[offset]; offset++;
            info.CntList[CNT_IDX_FRMLOSS_UVC] = bData[offset]; offset++;
        }
    }
}

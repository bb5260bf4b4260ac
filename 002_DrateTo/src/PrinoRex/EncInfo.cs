/*
 * Decodes a fixed binary encoder status record into plain fields. EncInfo.ParseData walks the byte
 * array from offset 0 with a running offset. It fills counters, encoder control values, feature
 * flags and the input video format, then the HDR mastering values held in its own RX_DRM object.
 * RX_DRM and Req_EncInfo only carry values. Req_EncInfo has the same three control fields that
 * EncInfo reads at byte offsets 32 to 35.
 */
using System;

namespace DrateTo.PrinoRex
{
    /// <summary>
    /// Twelve 16-bit values filled in declaration order by EncInfo.ParseData from record bytes 50
    /// to 73, kept as raw unscaled integers.
    /// </summary>
    public class RX_DRM
    {
        public ushort PrimariesX0;
        public ushort PrimariesY0;
        public ushort PrimariesX1;
        public ushort PrimariesY1;
        public ushort PrimariesX2;
        public ushort PrimariesY2;
        public ushort WhitePointX;
        public ushort WhitePointY;
        public ushort MaxDisplayMasteringLuminance;
        public ushort MinDisplayMasteringLuminance;
        public ushort MaximumContentLightLevel;
        public ushort MaximumFrameaverageLightLevel;
    }

    public class EncInfo
    {
        public uint total_Src1Vsync;
        public uint total_Src2Vsync;
        public uint total_Imp3Vsync;
        public uint total_Imp3FrmCnt;
        public uint total_EncFrmCnt;
        public uint total_UvcFrmCnt;
        public uint current_FrmSize;
        public byte ctl_QpInit;
        public byte ctl_QpIFrame;
        public ushort ctl_GopSize;

        public bool funIsSwap;
        public bool funIsRemap;
        public bool funIs10T16;
        public bool funIsPmode;

        public ushort inAlg;
        public bool inIs10b;
        public bool inIsHDR;
        public ushort inWidth;
        public ushort inHeight;
        public ushort inFrmRate;

        /// <summary>
        /// Created once with the object and overwritten in place by every ParseData call, so a held
        /// reference always sees the newest values.
        /// </summary>
        public RX_DRM inDRM = new RX_DRM();

        /// <summary>
        /// Reads 74 bytes with no length check, so bData needs at least 74 bytes or BitConverter
        /// throws. The 100-byte buffer in Norbetix3Cfg leaves bytes 74 to 99 unread. Byte order is
        /// the machine's, as with any BitConverter read.
        /// </summary>
        public void ParseData(byte[] bData)
        {
            int offset = 0;

            total_Src1Vsync = BitConverter.ToUInt32(bData, offset); offset += 4;
            total_Src2Vsync = BitConverter.ToUInt32(bData, offset); offset += 4;
            total_Imp3Vsync = BitConverter.ToUInt32(bData, offset); offset += 4;
            total_Imp3FrmCnt = BitConverter.ToUInt32(bData, offset); offset += 4;
            total_EncFrmCnt = BitConverter.ToUInt32(bData, offset); offset += 4;
            total_UvcFrmCnt = BitConverter.ToUInt32(bData, offset); offset += 4;
            current_FrmSize = BitConverter.ToUInt32(bData, offset); offset += 4;
            // Bytes 28 to 31 are skipped, which puts the control values at offset 32.
            // Norbetix3Cfg.ADR_CTL_QPINIT, ADR_CTL_QPIFRAME and ADR_CTL_GOPSIZE sit at
            // ADR_ENC_INFO plus 0x20, 0x21 and 0x22 to match.
            offset += 4;
            ctl_QpInit = bData[offset]; offset += 1;
            ctl_QpIFrame = bData[offset]; offset += 1;
            ctl_GopSize = BitConverter.ToUInt16(bData, offset); offset += 2;
            // ToBoolean gives true for any nonzero byte, and each flag uses one whole byte.
            funIsSwap = BitConverter.ToBoolean(bData, offset); offset += 1;
            funIsRemap = BitConverter.ToBoolean(bData, offset); offset += 1;
            funIs10T16 = BitConverter.ToBoolean(bData, offset); offset += 1;
            funIsPmode = BitConverter.ToBoolean(bData, offset); offset += 1;
            inAlg = BitConverter.ToUInt16(bData, offset); offset += 2;
            inIs10b = BitConverter.ToBoolean(bData, offset); offset += 1;
            inIsHDR = BitConverter.ToBoolean(bData, offset); offset += 1;
            inWidth = BitConverter.ToUInt16(bData, offset); offset += 2;
            inHeight = BitConverter.ToUInt16(bData, offset); offset += 2;
            inFrmRate = BitConverter.ToUInt16(bData, offset); offset += 2;

            inDRM.PrimariesX0 = BitConverter.ToUInt16(bData, offset); offset += 2;
            inDRM.PrimariesY0 = BitConverter.ToUInt16(bData, offset); offset += 2;
            inDRM.PrimariesX1 = BitConverter.ToUInt16(bData, offset); offset += 2;
            inDRM.PrimariesY1 = BitConverter.ToUInt16(bData, offset); offset += 2;
            inDRM.PrimariesX2 = BitConverter.ToUInt16(bData, offset); offset += 2;
            inDRM.PrimariesY2 = BitConverter.ToUInt16(bData, offset); offset += 2;
            inDRM.WhitePointX = BitConverter.ToUInt16(bData, offset); offset += 2;
            inDRM.WhitePointY = BitConverter.ToUInt16(bData, offset); offset += 2;
            inDRM.MaxDisplayMasteringLuminance = BitConverter.ToUInt16(bData, offset); offset += 2;
            inDRM.MinDisplayMasteringLuminance = BitConverter.ToUInt16(bData, offset); offset += 2;
            inDRM.MaximumContentLightLevel = BitConverter.ToUInt16(bData, offset); offset += 2;
            inDRM.MaximumFrameaverageLightLevel = BitConverter.ToUInt16(bData, offset); offset += 2;
        }
    }

    /// <summary>
    /// Holds requested values for the same three control fields, with the same widths as in
    /// EncInfo; nothing here fills it from a buffer.
    /// </summary>
    public class Req_EncInfo
    {
        public byte ctl_QpInit;
        public byte ctl_QpIFrame;
        public ushort ctl_GopSize;
    }
}

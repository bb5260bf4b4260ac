/*
 * Builds a flash image .bin file, either by joining a prebuilt ISP file and user code behind a
 * fixed 4096-byte header, or from a hardware register profile, a firmware binary and an optional
 * data file. The public GenImage_* methods store paths and the image type in shared static fields
 * and call GenImage, which owns the output stream. For ISP and user images GenImage runs
 * Load_Profile, Add_HwSetting and Add_FwImage in that order, each appending to the same stream,
 * with regList carrying the parsed registers between them. Registers are written as compact
 * address/length/value records, with bank records for the upper 16 address bits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Globalization;
using System.Text.RegularExpressions;
using DrateTo.Util;
using System.Reflection;
using DrateTo.FunHwSetting;

namespace DrateTo.PrinoRex
{
    public static partial class ALRATRO_GenImg
    {
        static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        static bool IsStdOut = false;
        /// <summary>
        /// Upper 16 address bits of the last bank record emitted; Process_UpperBank compares
        /// against it.
        /// </summary>
        static ushort u16Bank = 0;
        /// <summary>
        /// Kept in a field so the catch in GenImage can close a stream left open by a failing step.
        /// </summary>
        static Stream sfBinIn = null;
        static Stream sfBinOut = null;

        static string strFile_ISP = "";
        static string strFile_UserCode = "";
        static string strFile_Out = "";
        static string strFile_HW = "";
        static string strFile_FW = "";
        static string strFile_Data = "";

        static ImageType imageType = ImageType.Full;
        /// <summary>
        /// Byte-wide register entries in profile file order; Add_HwSetting emits them in this order
        /// and Add_Data_FromHwSetting reads them back.
        /// </summary>
        static List<RegItem32> regList = new List<RegItem32>();

        /// <summary>
        /// Set only after the whole image is written, so it stays zero when generation throws.
        /// </summary>
        public static long OutData_Size = 0;

        /// <summary>
        /// Clears paths, flag and image type; regList, the streams and OutData_Size are left as
        /// they are.
        /// </summary>
        public static void GenImage_Init()
        {
            IsStdOut = false;
            u16Bank = 0;

            strFile_ISP = "";
            strFile_UserCode = "";
            strFile_Out = "";
            strFile_HW = "";
            strFile_FW = "";
            strFile_Data = "";

            imageType = ImageType.Full;
        }

        /// <summary>
        /// Generate complete image
        /// </summary>
        /// <param name="strFileIsp"></param>
        /// <param name="strFileUserCode"></param>
        /// <param name="strFileOut"></param>
        /// <param name="bStdOut"></param>
        /// <returns></returns>
        public static bool GenImage_Full(String strFileIsp, String strFileUserCode, String strFileOut, bool bStdOut = false)
        {
            IsStdOut = bStdOut;
            imageType = ImageType.Full;
            strFile_ISP = strFileIsp;
            strFile_UserCode = strFileUserCode;
            strFile_Out = strFileOut;

            return GenImage();
        }

        /// <summary>
        /// Generate ISP image
        /// </summary>
        /// <param name="strFileHw"></param>
        /// <param name="strFileFw"></param>
        /// <param name="strFileOut"></param>
        /// <param name="bStdOut"></param>
        /// <returns></returns>
        public static bool GenImage_Isp(String strFileHw, String strFileFw, String strFileOut, bool bStdOut = false)
        {
            // strFile_Data is left unchanged here, and Add_FwImage appends that file whenever it
            // is non-empty, so call GenImage_Init first to clear a path from an earlier user-mode
            // run.
            IsStdOut = bStdOut;
            imageType = ImageType.ISP;
            strFile_HW = strFileHw;
            strFile_FW = strFileFw;
            strFile_Out = strFileOut;

            return GenImage();
        }

        /// <summary>
        /// Generate user image
        /// </summary>
        /// <param name="strFileHw"></param>
        /// <param name="strFileFw"></param>
        /// <param name="strFileData"></param>
        /// <param name="strFileOut"></param>
        /// <param name="bStdOut"></param>
        /// <returns></returns>
        public static bool GenImage_UserMode(String strFileHw, String strFileFw, String strFileData, String strFileOut, bool bStdOut = false)
        {
            IsStdOut = bStdOut;
            imageType = ImageType.UserCode;
            strFile_HW = strFileHw;
            strFile_FW = strFileFw;
            strFile_Data = strFileData;
            strFile_Out = strFileOut;

            return GenImage();
        }

        /// <summary>
        /// Generate
        /// </summary>
        /// <returns></returns>
        private static bool GenImage()
        {
            try
            {
                // The output always gets a .bin extension, whatever extension strFile_Out has.
                String strFile_Bin_Out = Path.ChangeExtension(strFile_Out, ".bin");
                // Read access is needed too, because Add_FwImage seeks back to patch fields and
                // reads bytes back for a CRC.
                sfBinOut = File.Open(strFile_Bin_Out, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                OutData_Size = 0;

                if (IsStdOut)
                {
                    CaUtil.StdOut_Title("Generate Image");
                    CaUtil.StdOut_Content(1, "ImageType: {0}", imageType.ToDescription());
                }

                switch (imageType)
                {
                    case ImageType.Full: // Header + ISP + UserCode
                        // Full layout: image ID, two 3-byte constants, boot options, 0xFF fill up
                        // to offset 4096, then the ISP file and the user code file appended
                        // unchanged.
                        sfBinOut.Write(ALRATRO.ID_IMAGE, 0, ALRATRO.ID_IMAGE.Length);
                        sfBinOut.Write(CaConverter.U32Data_GetBytes_3(0x3020, true), 0, 3);
                        sfBinOut.Write(CaConverter.U32Data_GetBytes_3(0x1020, true), 0, 3);
                        sfBinOut.Write(ALRATRO.BOOT_OPT, 0, ALRATRO.BOOT_OPT.Length);
                        while (sfBinOut.Length < 4096) sfBinOut.WriteByte(0xFF);// for alignment


                        byte[] u8buf;
                        sfBinIn = File.Open(strFile_ISP, FileMode.Open, FileAccess.Read, FileShare.Read);
                        u8buf = new byte[sfBinIn.Length];
                        sfBinIn.Read(u8buf, 0, u8buf.Length);
                        sfBinIn.Close();
                        sfBinOut.Write(u8buf, 0, u8buf.Length);

                        sfBinIn = File.Open(strFile_UserCode, FileMode.Open, FileAccess.Read, FileShare.Read);
                        u8buf = new byte[sfBinIn.Length];
                        sfBinIn.Read(u8buf, 0, u8buf.Length);
                        sfBinIn.Close();
                        sfBinOut.Write(u8buf, 0, u8buf.Length);

                        sfBinIn = null;
                        break;

                    case ImageType.ISP:
                    case ImageType.UserCode:
                        // Order matters: Load_Profile fills regList, Add_HwSetting writes the
                        // 32-byte header area and the register records, and Add_FwImage patches
                        // that header and reads regList again.
                        Load_Profile();
                        Add_HwSetting();
                        Add_FwImage();

                        // ISP alignment at 8K bytes
                        if (imageType == ImageType.ISP)
                        {
                            // Only a short ISP image is padded up to 8192 bytes; a longer one is
                            // left as is.
                            while (sfBinOut.Length  < 8192)
                                sfBinOut.WriteByte(0xFF);// for alignment
                        }
                        break;
                }

                // Size is taken before closing; GenerateCrc then works on the file by path, and
                // its results are read from Checksum's static fields below.
                OutData_Size = sfBinOut.Length;
                sfBinOut.Close(); sfBinOut = null;
                DrateTo.Util.Checksum.GenerateCrc(strFile_Bin_Out, false);

                if (IsStdOut)
                {
                    CaUtil.StdOut_Content(1, "Output Size: {0} bytes", OutData_Size);
                    String strChecksum = "Checksum/CRC: ";
                    strChecksum += String.Format("[8 bits: {0:X2}/{1:X2}]", Checksum.CRC_8Bit, Checksum.CRC_8Bit_2s);
                    strChecksum += String.Format("   [CRC-16(ARC): {0:X4}]", Checksum.CRC_16_ARC);
                    strChecksum += String.Format("   [CRC-16(MODBUS): {0:X4}]", Checksum.CRC_16_MODBUS);
                    strChecksum += String.Format("   [CRC-32: {0:X8}]", Checksum.CRC_32);
                    CaUtil.StdOut_Content(1, strChecksum);

                    switch (imageType) // print rom size
                    {
                        case ImageType.Full:
                            break;

                        case ImageType.ISP:
                        case ImageType.UserCode:
                            ALRATRO.Show_RomInfo();
                            break;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                // Any exception in the steps, such as a missing file or a firmware too short for
                // the version reads, lands here; open streams are closed and false is returned.
                ErrCode.SetError(1001, e.Message);
                log.Error(e);

                if (sfBinIn != null) sfBinIn.Close();
                if (sfBinOut != null) sfBinOut.Close();
                return false;
            }
        }

        /// <summary>
        /// Tokens of each line are joined until the text holds '=' and does not end with it, so
        /// 'R_40020010 = 1234 note' becomes 'R_40020010=1234' and trailing tokens are ignored.
        /// Lines matching neither pattern are skipped.
        /// </summary>
        private static void Load_Profile()
        {
            String str = "";
            String[] sp = null;
            List<String> inList = File.ReadAllLines(strFile_HW).ToList();
            regList.Clear();

            for (int idx = 0; idx < inList.Count; idx++)
            {
                sp = inList[idx].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (sp.Length == 0) continue;

                // Unit String
                str = "";
                for (int sp_idx = 0; sp_idx < sp.Length; sp_idx++)
                {
                    str += sp[sp_idx];
                    if (str.Contains("="))
                        if (str.Substring(str.Length - 1) != "=")
                            break;
                }

                // R_ form: each byte goes to the next address, so R_40020010=1234 adds 0x12 at
                // 0x40020010 and 0x34 at 0x40020011. A repeated address is added again, not
                // merged.
                if (Regex.IsMatch(str, @"^R_([0-9a-fA-F]){8}=([0-9a-fA-F]){2,}$", RegexOptions.IgnoreCase))
                {
                    // Index 11 skips 'R_', the eight address digits and '='.
                    String strVal = str.Substring(11, str.Length - 11);
                    if ((strVal.Length % 2) != 0) { continue; }

                    uint u32Addr = uint.Parse(str.Substring(2, 8), NumberStyles.HexNumber);
                    byte[] u8HexVals = CaConverter.HexToByteArray(strVal);
                    for (int u8Val_idx = 0; u8Val_idx < u8HexVals.Length; u8Val_idx++)
                    {
                        regList.Add(new RegItem32((uint)(u32Addr + u8Val_idx), u8HexVals[u8Val_idx]));
                    }
                }
                else if (Regex.IsMatch(str, @"^RM_([0-9a-fA-F]){8}_([0-9a-fA-F]){8}=([0-9a-fA-F]){1,}$", RegexOptions.IgnoreCase))
                {
                    bool IsAddrExisted = false;
                    // Splitting on '_' and '=' gives RM, address, mask and value, in that order.
                    String[] sp_val = str.Split(new char[] { '_', '=' });
                    uint addr = uint.Parse(sp_val[1], NumberStyles.HexNumber);
                    uint bitMask = uint.Parse(sp_val[2], NumberStyles.HexNumber);
                    uint bitVal = uint.Parse(sp_val[3], NumberStyles.HexNumber);
                    int bitShift = CaConverter.U32Data_Get_Shift(bitMask);
                    // Every existing entry at this address gets the mask bits cleared and the
                    // shifted value ORed in. Only when none exists is a new entry added, with all
                    // bits outside the field zero.
                    for (int i = 0; i < regList.Count; i++)
                    {
                        if (regList[i].Addr == addr)
                        {
                            IsAddrExisted = true;
                            regList[i].Value &= ~bitMask;
                            regList[i].Value |= bitVal << bitShift;
                        }
                    }
                    if (IsAddrExisted) continue;
                    regList.Add(new RegItem32(addr, bitVal << bitShift));
                }
            }
        }

        /// <summary>
        /// Reserves 32 bytes of 0xFF as a header area that Add_FwImage later patches at offsets 0,
        /// 4, 8 and 12. Runs of up to 10 entries with consecutive low 16 address bits share one
        /// record: top address nibble with 0xC, lowest nibble with count minus one, address bits 4
        /// to 11, then the values.
        /// </summary>
        private static void Add_HwSetting()
        {
            int idx = 0;
            String str = "";
            ushort Addr16 = 0;

            for (int i = 0; i < 32; i++)
                sfBinOut.WriteByte(0xFF);

            // Starting at bank 0 means entries whose upper address half is zero emit no bank
            // record.
            u16Bank = 0;
            sfBinOut.Write(ALRATRO.ID_HW_SET, 0, ALRATRO.ID_HW_SET.Length);

            for (int i = 0; i < regList.Count;)
            {
                // Only the first entry of a run is checked for a bank change; later entries are
                // matched on their low 16 bits.
                Process_UpperBank(regList[i].Addr);
                str = regList[i].Value.ToString("X2");
                Addr16 = (ushort)(regList[i].Addr & 0xFFFF);

                // idx ends as the run length. For example, entries at 0x40020010, 0x40020011 and
                // 0x40020012 give idx 3 and the bytes 0C 02 01, then the three values. Because
                // Addr16 + idx is an int, a run never wraps past 0xFFFF.
                for (idx = 1, i++; i < regList.Count && idx < 10; i++, idx++)
                {
                    if ((ushort)(regList[i].Addr & 0xFFFF) != Addr16 + idx)
                        break;
                    str += regList[i].Value.ToString("X2");
                }

                sfBinOut.WriteByte((byte)(0xC + ((byte)(Addr16 >> 12) << 4)));
                sfBinOut.WriteByte((byte)((idx - 1) + (((byte)(Addr16) & 0xF) << 4)));
                sfBinOut.WriteByte((byte)(Addr16 >> 4));
                sfBinOut.Write(CaConverter.HexToByteArray(str), 0, (str.Length / 2));
            }
        }

        /// <summary>
        /// Appends a 0x0A byte, configuration and version records, the XOR-encoded firmware and, if
        /// given, the data file. Placeholder records are written first with their value positions
        /// saved, then patched once the offsets they hold are known.
        /// </summary>
        private static void Add_FwImage()
        {
            Byte XorKey = ALRATRO.XorInit;
            UInt32 u32tmp = 0;
            long curAddr_0 = 0;
            long curAddr_1 = 0;
            long curAddr_2 = 0;

            sfBinIn = File.Open(strFile_FW, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] u8FwBuf = new byte[sfBinIn.Length];
            sfBinIn.Read(u8FwBuf, 0, u8FwBuf.Length);
            sfBinIn.Close(); sfBinIn = null;

            sfBinOut.WriteByte(0x0A);

            u32tmp = 0x10;
            CaConverter.U32Data_Update(ref u32tmp, 0x03, 3);
            GenImg_AddReg(0x40020230, 4, u32tmp);

            u32tmp = 0x64000073;
            CaConverter.U32Data_Update(ref u32tmp, 0xFF000000, 0xFA);
            GenImg_AddReg(0x4002001C, 4, u32tmp);

            GenImg_AddReg(0x40020200, 4, 0x00000000); // Foo Entry
            // A 4-byte GenImg_AddReg record ends in its value bytes, so Length - 4 is where this
            // value sits.
            curAddr_0 = sfBinOut.Length - 4;
            GenImg_AddReg(0x40020204, 4, 0x00000000); // ReMap
            // The code length and the CRC below are taken from the plain firmware, before XOR.
            GenImg_AddReg(0x40020208, 4, (UInt32)u8FwBuf.Length); // Code Len

            u32tmp = 0x101;
            CaConverter.U32Data_Update(ref u32tmp, 0xFF0000, XorKey);
            GenImg_AddReg(0x40020214, 4, u32tmp); // u8Cfg

            GenImg_AddReg(0x40020218, 4, 0xFFFFFFFF);
            GenImg_AddReg(0x4002021C, 4, Checksum.Get_CRC(ChecksumAlg.CRC32, u8FwBuf));

            u32tmp = 0;
            CaConverter.U32Data_Update(ref u32tmp, 0x00F, 0x1);
            GenImg_AddReg(0x40020210, 4, u32tmp); // u8Cfg

            // Header offset 8 gets profile bytes 0x40020838 to 0x4002083B. Offsets 0 and 12 get
            // firmware words at 0xFFC and 0x1000, which are also emitted as records. A firmware
            // shorter than 0x1004 bytes throws here.
            Add_Data_FromHwSetting(ref ALRATRO.RegVal_ODM_VER_0, 0x40020838, 8);
            Add_Data_FromBinToHwSetting(u8FwBuf, ref ALRATRO.RegVal_VER_INFO_0, 0xFFC, 0x40020800, 0);
            Add_Data_FromBinToHwSetting(u8FwBuf, ref ALRATRO.RegVal_ODM_VER_1, 0x1000, 0x4002083C, 12);

            GenImg_AddReg(0x40020808, 4, 0x00000000); // Foo entry
            curAddr_1 = sfBinOut.Length - 4;
            GenImg_AddReg(0x40020224, 4, 0x00000000); // Foo entry
            // This slot later receives the CRC over offset 32 up to it.
            curAddr_2 = sfBinOut.Length - 4;

            GenImg_SeparatePadding();
            sfBinOut.Seek(curAddr_0, SeekOrigin.Begin);
            // The entry is the firmware start counted from offset 32: if padding ends at 0x240,
            // 0x220 is written.
            u32tmp = (uint)sfBinOut.Length - 32;
            sfBinOut.Write(BitConverter.GetBytes(u32tmp), 0, 4);
            sfBinOut.Seek(0, SeekOrigin.End);

            // FW Image 1
            for (int i = 0; i < u8FwBuf.Length; i++)
            {
                // Each byte is XORed with the same key placed in the 0x40020214 record.
                sfBinOut.WriteByte((byte)(XorKey ^ u8FwBuf[i]));
            }
            GenImg_SeparatePadding();
            // Bin file -R tool -> use 4096 alignment
            if (imageType == ImageType.UserCode)
            {
                while (sfBinOut.Length % 4096 != 0)
                    sfBinOut.WriteByte(0xFF);
            }

            uint curAddr_FwImg1 = 0;
            uint curAddr_FwImg2 = 0;
            // For user images, image 1 ends at this 4096-aligned length and image 2 lies 0x3000
            // beyond it; ISP images write zero to both slots.
            if (imageType == ImageType.UserCode) // Write FW Image 2 address
            {
                curAddr_FwImg1 = (uint)sfBinOut.Length;
                curAddr_FwImg2 = (uint)sfBinOut.Length;
                curAddr_FwImg2 += 0x3000;
            }

            sfBinOut.Seek(curAddr_1, SeekOrigin.Begin);
            sfBinOut.Write(BitConverter.GetBytes(curAddr_FwImg2), 0, 4);
            sfBinOut.Seek(0, SeekOrigin.End);

            sfBinOut.Seek(4, SeekOrigin.Begin);
            sfBinOut.Write(BitConverter.GetBytes(curAddr_FwImg1), 0, 4);
            sfBinOut.Seek(0, SeekOrigin.End);

            // The CRC is computed after both earlier patches, so it covers their final values. The
            // read leaves the position at curAddr_2, where the CRC is written.
            sfBinOut.Seek(32, SeekOrigin.Begin);
            u8FwBuf = new byte[curAddr_2 - 32];
            sfBinOut.Read(u8FwBuf, 0, u8FwBuf.Length);
            u32tmp = Checksum.Get_CRC(ChecksumAlg.CRC32, u8FwBuf);
            sfBinOut.Write(BitConverter.GetBytes(u32tmp), 0, 4);
            sfBinOut.Seek(0, SeekOrigin.End);

            if (strFile_Data.Length != 0)
            {
                sfBinIn = File.Open(strFile_Data, FileMode.Open, FileAccess.Read, FileShare.Read);
                u8FwBuf = new byte[sfBinIn.Length];
                sfBinIn.Read(u8FwBuf, 0, u8FwBuf.Length);
                sfBinIn.Close(); sfBinIn = null;

                sfBinOut.Write(u8FwBuf, 0, u8FwBuf.Length);
                GenImg_SeparatePadding();
            }
        }

        /// <summary>
        /// Writes the word into the image header and returns it in val.
        /// </summary>
        private static void Add_Data_FromHwSetting(ref UInt32 val, uint regAddr, uint offOutImage)
        {
            uint dat = 0;

            // Bytes at regAddr to regAddr+3 are packed least significant first. Missing bytes stay
            // zero, and a later duplicate overrides an earlier one.
            for (int idx = 0; idx < regList.Count; idx++)
            {
                if (regList[idx].Addr == regAddr + 0x00) dat = (uint)((dat & 0xffffff00) | (regList[idx].Value << 0));
                if (regList[idx].Addr == regAddr + 0x01) dat = (uint)((dat & 0xffff00ff) | (regList[idx].Value << 8));
                if (regList[idx].Addr == regAddr + 0x02) dat = (uint)((dat & 0xff00ffff) | (regList[idx].Value << 16));
                if (regList[idx].Addr == regAddr + 0x03) dat = (uint)((dat & 0x00ffffff) | (regList[idx].Value << 24));
            }

            val = dat;
            // Seeking back to the end afterwards keeps later appends in place.
            sfBinOut.Seek(offOutImage, SeekOrigin.Begin);
            sfBinOut.Write(BitConverter.GetBytes(dat), 0, 4);
            sfBinOut.Seek(0, SeekOrigin.End);
        }

        private static void Add_Data_FromBinToHwSetting(byte[] bBuffer, ref UInt32 val, uint offFwImage, uint regAddr, uint offOutImage)
        {
            // The read throws if offFwImage leaves fewer than four bytes in the buffer.
            uint dat = (uint)BitConverter.ToInt32(bBuffer, (int)offFwImage);

            val = dat;
            GenImg_AddReg(regAddr, 4, dat); // FW Ver

            sfBinOut.Seek(offOutImage, SeekOrigin.Begin);
            sfBinOut.Write(BitConverter.GetBytes(dat), 0, 4);
            sfBinOut.Seek(0, SeekOrigin.End);
        }

        /// <summary>
        /// Emits a 3-byte bank record, 0x0E followed by the bank through CaConverter.Lsb and Msb,
        /// but only when the upper 16 bits change. A run of 0x4002xxxx writes needs only one bank
        /// record.
        /// </summary>
        private static void Process_UpperBank(UInt32 addr)
        {
            if ((addr >> 16)  == u16Bank)
                return;

            u16Bank = (ushort)(addr >> 16);
            sfBinOut.WriteByte(0x0E);

            sfBinOut.WriteByte(CaConverter.Lsb(u16Bank));
            sfBinOut.WriteByte(CaConverter.Msb(u16Bank));
        }

        /// <summary>
        /// Uses the same record layout as Add_HwSetting, with value bytes least significant first.
        /// For example, (0x40020230, 4, v) gives 0C 03 23 and then the four bytes of v.
        /// </summary>
        private static void GenImg_AddReg(UInt32 addr, byte len, UInt32 u32Val)
        {
            Process_UpperBank(addr);

            addr &= 0xFFFF;

            sfBinOut.WriteByte((byte)(((addr & 0xF000) >> 8) | 0x0C));
            sfBinOut.WriteByte((byte)(((addr & 0x000F) << 4) | (byte)(len - 1)));
            sfBinOut.WriteByte((byte)((addr & 0x0ff0) >> 4));
            for (int i = 0; i < len; i++)
            {
                sfBinOut.WriteByte((byte)(((u32Val >> (i * 8)) & 0xFF)));
            }
        }

        private static void GenImg_SeparatePadding()
        {
            // Writes at least 32 bytes of 0xFF, then continues until the length is a multiple of
            // 16. For example, from length 100 it writes 44 bytes and ends at 144.
            int idx = 0;
            while ((idx++ < 32) || ((sfBinOut.Length % (16)) != 0))
                sfBinOut.WriteByte(0xFF);
        }
    }
}

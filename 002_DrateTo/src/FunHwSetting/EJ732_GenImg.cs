/*
 * Builds EJ732 flash images and checks their trailing CRC. GenImage compiles a hardware profile to
 * a temporary .bin through EJ732_GenHw and combines it with a firmware file into one 0xFF-padded
 * image. That image holds a header, a version block at 0x2000, a register-setting section at
 * addrDefHw encoded by GenImg_AddReg, then the XOR-encoded firmware; lengths and hashes are
 * patched in afterwards by seeking back into the output. MergeImage splices the
 * setting-plus-firmware regions of two such images into one file at two offsets. Both methods
 * share the static output stream and register-run state with the helpers, and both call Add_CRC32
 * as their last write before closing; Check_CRC32 verifies that stored CRC.
 */
using System;
using System.IO;
using System.Reflection;
using log4net;
using DrateTo.Util;

namespace DrateTo.FunHwSetting
{
    public static class EJ732_GenImg
    {
        static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Register-run state for GenImg_AddReg: whether the next entry is the first of the
        /// section, the byte count of the current run, the address of its last byte and the address
        /// of its first byte. GenImage resets all four before building.
        /// </summary>
        static bool   bFirstReg         = true;
        static int    regCurr_Cnt       = 0;
        static uint   regCurr_Addr      = 0;
        static uint   regCurr_Addr1st   = 0;

        /// <summary>
        /// Whole contents of the compiled hardware setting and of the raw firmware file, loaded by
        /// GenImage.
        /// </summary>
        static byte[] bHwSetting        = null;
        static byte[] bFwImage          = null;

        /// <summary>
        /// Caller-set options: Opts_WoEncFW makes the firmware XOR value 0 so bytes are stored
        /// unchanged, and Opts_G2 selects the smaller layout in both GenImage and MergeImage.
        /// </summary>
        public static bool   Opts_JysEQ = false;
        public static bool   Opts_WoEncFW = false;
        public static bool   Opts_G2 = false;
        public static string strFileName_JysEQ = "";

        public const ushort ADDR_REDRIVER_EQ = 0x87C7;

        /// <summary>
        /// Kept in fields so the helpers can append to the output and the catch blocks can close
        /// whatever is still open.
        /// </summary>
        static Stream sfBinIn = null;
        static Stream sfBinOut = null;

        /// <summary>
        /// strHwProfile is both the profile handed to EJ732_GenHw and the base name of the
        /// temporary ".bin" it produces, which is read whole and then deleted. Any exception is
        /// recorded as error 1001 and logged, open streams are closed, and false is returned.
        /// </summary>
        public static bool GenImage(string strHwProfile, string strFwImage, string strOutFile)
        {
            try
            {
                #region Variables Definition 1
                // Default layout: firmware at most 0x8000 (32K) bytes, image padded to 0x26000
                // bytes, setting section at 0x2020; 0xE2 is XORed into every firmware byte.
                byte   nFwXOR           = 0xE2;
                ushort nLenPre12        = 0x0000;
                long idx_after_fwsize   = 0;
                long len_output         = 0;

                uint addrDefHw          = 0x00002020;
                uint addrDefHwKeyOff    = 0x0000B020;
                uint maxSizeFw          = 0x00008000;
                uint maxSizeImage       = 0x00026000;
                #endregion

                #region Initilaization And Default Value
                // Clears state left by an earlier call so the first GenImg_AddReg writes a fresh
                // page byte.
                bFirstReg       = true;
                regCurr_Cnt     = 0;
                regCurr_Addr    = 0;
                regCurr_Addr1st = 0;

                sfBinIn     = null;
                sfBinOut    = null;
                #endregion

                #region Common functions
                //  Clear VER_FW and VER_ODM
                EJ732.Clear_VerInfo();
                #endregion

                #region Optional information setting
                if (Opts_WoEncFW) { nFwXOR = 0; }

                // G2 keeps the setting start but lowers the limits: firmware up to 0x6800 (26K)
                // bytes, image 0x20000 bytes.
                if(Opts_G2)
                {
                    addrDefHw       = 0x00002020;
                    addrDefHwKeyOff = 0x00009020;
                    maxSizeFw       = 0x00006800;
                    maxSizeImage    = 0x00020000;
                }
                #endregion

                CaUtil.StdOut_Title("Generate Image");

                #region Get Hw Binary
                var strFileHwBin = strHwProfile + ".bin";
                if (!EJ732_GenHw.GenHwImage(strHwProfile, strFileHwBin)) return false;
                sfBinIn = File.Open(strFileHwBin, FileMode.Open, FileAccess.Read, FileShare.Read);
                bHwSetting = new byte[sfBinIn.Length];
                sfBinIn.Read(bHwSetting, 0, bHwSetting.Length);
                sfBinIn.Close(); File.Delete(strFileHwBin);
                #endregion

                #region Get FW Binary
                sfBinIn = File.Open(strFwImage, FileMode.Open, FileAccess.Read, FileShare.Read);
                bFwImage = new byte[sfBinIn.Length];
                sfBinIn.Read(bFwImage, 0, bFwImage.Length);
                sfBinIn.Close();

                // The check uses the selected limit, and the message divides it by 1024, so it
                // reads 32K or 26K.
                if (bFwImage.Length > maxSizeFw)
                {
                    throw new Exception(string.Format("Firmware size is over {0}K.", maxSizeFw / 1024));
                }

                // The firmware version is copied from offset 508 (0x1FC) of the firmware; a file
                // too short to hold it throws here, and GenImage returns false.
                for (int i = 0; i < EJ732.RegVal_VER_FW.Length; i++)
                {
                    EJ732.RegVal_VER_FW[i] = bFwImage[508 + i];
                }
                #endregion

                // Opened ReadWrite because later steps seek back to patch values and read the file
                // back to compute CRCs.
                sfBinOut = File.Open(strOutFile, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                #region Begin with ID_ROMLD
                sfBinOut.Write(EJ732.ID_ROMLD, 0, EJ732.ID_ROMLD.Length);
                // Two 3-byte address fields: the setting-section start and addrDefHwKeyOff.
                sfBinOut.Write(CaConverter.U32Data_GetBytes_3(addrDefHw, true), 0, 3);
                sfBinOut.Write(CaConverter.U32Data_GetBytes_3(addrDefHwKeyOff, true), 0, 3);
                sfBinOut.Write(EJ732.BOOT_OPT, 0, EJ732.BOOT_OPT.Length);
                #endregion

                #region Padding at 0x1000, 8 Bytes For ODM Vendor & Customer Version
                // Padding fills with 0xFF up to an absolute file length, so these calls put the
                // version block exactly at 0x2000.
                GenImg_AddPaddingToSize(0x1000);                    // [0x00000010~0x00000FFF] Reserved

                GenImg_AddPaddingToSize(0x2000);                    // [0x00001000~0x00001FFF] Reserved
                sfBinOut.Write(EJ732.RegVal_VER_ODM, 0, EJ732.RegVal_VER_ODM.Length);  // ODM's Vendor/Customer version
                sfBinOut.Write(EJ732.RegVal_VER_FW, 0, EJ732.RegVal_VER_FW.Length);  // Use FW Version as its version
                // End of the version block; the section and firmware lengths are written here at
                // the end, inside the 0xFF gap that runs to 0x2020.
                idx_after_fwsize = sfBinOut.Length;

                GenImg_AddPaddingToSize(0x2020);                    // Reserved up to 0x0000201F
                #endregion

                #region Adding ID_HWSET, HW Setting section, and patch control register
                sfBinOut.Write(EJ732.ID_HWSET, 0, EJ732.ID_HWSET.Length);
                // posEndSec1 is the offset of ID_HWSET itself, which equals addrDefHw; the patch
                // length written later counts from there.
                long posEndSec1 = sfBinOut.Length - EJ732.ID_HWSET.Length;

                // Example of the packing: 61872 (0xF1B0) with 4 bytes writes FC 03 1B and then the
                // value; 61876 directly follows its last byte, so it merges into that entry
                // instead of starting a new one.
                GenImg_AddReg(61872, 4, 0);      // Patch-OFF01    // Register for patch control
                // Offset of Patch-OFF01's four value bytes. Merging only rewrites the count byte
                // before them, so this offset stays valid until the length is patched in.
                long seekPos12TailPatch = sfBinOut.Length - 4;
                GenImg_AddReg(61876, 2, 0);      // Patch-OFF02
                GenImg_AddReg(61880, 2, (uint)bFwImage.Length);  // FW Len
                GenImg_AddReg(61888, 1, 1);      // ODM control FW length hash is enable
                // The same value is XORed into the firmware further down.
                GenImg_AddReg(EJ732.RegAdr_DMA_XOR_VALUE, 1, nFwXOR); // FW encode value
                GenImg_AddReg(61896, 4, 0xFFFFFFFF); // FW Encode-xK
                // CRC32 over the plain, unencoded firmware.
                GenImg_AddReg(61900, 4, Checksum.Get_CRC(ChecksumAlg.CRC32, bFwImage));    // FW Length Hash-32
                GenImg_AddReg(61692, 1, 0);      // Only One Set Flag     // Set only one setting data
                GenImg_AddReg(61916, 1, 2);      // Which one-time setting Action

                sfBinOut.WriteByte(0x0A);
                sfBinOut.WriteByte(0x0E);
                sfBinOut.Write(bHwSetting, 0, bHwSetting.Length);

                GenImg_AddReg(EJ732.RegAdr_VER_FW, 4, BitConverter.ToUInt32(EJ732.RegVal_VER_FW, 0));      // Override HW Profile, same as VER_FW
                GenImg_AddReg(61908, 4, 0);                     // Calc_Check Flag, which means do not kill setting if hash not match
                // Offset of the value of register 61908; the CRC32 of the section overwrites it
                // later.
                long seekPos12TailHw = sfBinOut.Length - 4;
                sfBinOut.Write(EJ732.HWSET_END, 0, EJ732.HWSET_END.Length);  // END setting of One-Time setting

                // At least 32 bytes of 0xFF, then more until the length is a multiple of 16; from
                // 0x2105 this writes 43 bytes and ends at 0x2130.
                GenImg_SeparatePadding(32, 16);                 // Reserved
                len_output = sfBinOut.Length;                   // Update length for padding
                #endregion

                #region Update 0x02 header       & [Must] Update it after HwSetting.
                // Patch-OFF01 receives the section length from ID_HWSET to the padded end, taken
                // from the first 4 bytes of the 8-byte long. It must be written before the hash
                // below, because that hash covers this field.
                var len02 = sfBinOut.Length - posEndSec1;
                sfBinOut.Seek(seekPos12TailPatch, SeekOrigin.Begin);
                sfBinOut.Write(BitConverter.GetBytes(len02), 0, 4);
                sfBinOut.Seek(0, SeekOrigin.End);
                #endregion

                #region Add Hash of HW Setting
                // The hash covers addrDefHw up to, but not including, the hash field, so the
                // stored CRC32 does not depend on its own value.
                sfBinOut.Seek(addrDefHw, SeekOrigin.Begin);
                byte[] bSet = new byte[seekPos12TailHw - addrDefHw];
                sfBinOut.Read(bSet, 0, bSet.Length);
                sfBinOut.Seek(seekPos12TailHw, SeekOrigin.Begin);
                sfBinOut.Write(BitConverter.GetBytes(Checksum.Get_CRC(ChecksumAlg.CRC32, bSet)), 0, 4);
                sfBinOut.Seek(0, SeekOrigin.End);
                #endregion

                #region ISP Firmware with Encoded
                // Firmware follows the padded setting section directly; with an XOR value of 0
                // (Opts_WoEncFW) it is copied unchanged.
                for (int i = 0; i < bFwImage.Length; i++) sfBinOut.WriteByte((byte)(nFwXOR ^ bFwImage[i]));
                GenImg_AddPaddingToSize(maxSizeImage);
                #endregion

                #region Output binary information
                // Both lengths are stored MSB first at idx_after_fwsize: the setting-section
                // length counted from addrDefHw, then the firmware length. A section ending at
                // 0x2130 gives 0x0110, written as 01 10.
                nLenPre12 = (ushort)(len_output - addrDefHw);
                sfBinOut.Seek(idx_after_fwsize, SeekOrigin.Begin);
                sfBinOut.WriteByte(CaConverter.Msb(nLenPre12));
                sfBinOut.WriteByte(CaConverter.Lsb(nLenPre12));
                sfBinOut.WriteByte(CaConverter.Msb((ushort)(bFwImage.Length)));
                sfBinOut.WriteByte(CaConverter.Lsb((ushort)(bFwImage.Length)));
                sfBinOut.Seek(0, SeekOrigin.End);
                #endregion

                #region Adding Checksum at the End
                // Added last so the CRC covers every patched byte.
                Add_CRC32();
                len_output = sfBinOut.Length;
                sfBinOut.Close(); sfBinOut = null;
                #endregion

                #region Generate Checksum
                // The values printed below are read from Checksum after this call on the closed
                // file.
                Checksum.GenerateCrc(strOutFile, false);
                #endregion

                #region Output And Check
                CaUtil.StdOut_Content(1, "Output Size: {0} bytes", len_output);

                //---------------------------------------------------------------------------------------
                string strOut = "Checksum/CRC: ";
                strOut += String.Format("[8 bits: {0:X2}/{1:X2}]", Checksum.CRC_8Bit, Checksum.CRC_8Bit_2s);
                strOut += String.Format("   [CRC-16(ARC): {0:X4}]", Checksum.CRC_16_ARC);
                strOut += String.Format("   [CRC-16(MODBUS): {0:X4}]", Checksum.CRC_16_MODBUS);
                strOut += String.Format("   [CRC-32: {0:X8}]", Checksum.CRC_32);
                CaUtil.StdOut_Content(1, strOut);

                CaUtil.StdOut_Content(1, "Version Information");
                CaUtil.StdOut_Content(2, "{0}: {1}", "ODM Version", BitConverter.ToString(EJ732.RegVal_VER_ODM));
                CaUtil.StdOut_Content(2, "{0}: {1}", "Firmware Version", BitConverter.ToString(EJ732.RegVal_VER_FW));
                #endregion

                return true;
            }
            #region Catch exception
            catch (Exception ex)
            {
                ErrCode.SetError(1001, ex.Message);
                log.Error(ex);
                if (sfBinIn != null) sfBinIn.Close();
                if (sfBinOut != null) sfBinOut.Close();
                return false;
            }
            #endregion
        }

        /// <summary>
        /// The header and first 0x1000 bytes come from strPD1, the first setting/firmware region
        /// from strPD1 and the second from strPD2. Errors become error 1000 and false.
        /// </summary>
        public static bool MergeImage(string strPD1, string strPD2, string strOutFile)
        {
            try
            {
                #region Variables Definition 2
                // Each copied region is maxSizeFw bytes read from offset 0x2000 of its input. Both
                // inputs must be at least 0x2000 + maxSizeFw bytes long (0xB000, or 0x9000 for
                // G2), otherwise Write throws and the method returns false.
                var    maxSizeFw  = 0x00009000u;
                var    maxSize    = 0x00026000u;
                var    offsetSrc  = 0x00002000u;
                var    offsetDest = 0x00014000u;

                #endregion
                #region Initilaization And Default Value
                sfBinIn     = null;
                sfBinOut    = null;
                #endregion

                CaUtil.StdOut_Title("Merge Image");

                #region Determine the addresses
                // G2 uses 0x7000-byte regions, with the second at 0x10000 and ending at 0x17000,
                // inside the 0x20000-byte image.
                if (Opts_G2)
                {
                    maxSizeFw = 0x00007000u;
                    maxSize = 0x00020000u;
                    offsetSrc = 0x00002000u;
                    offsetDest = 0x00010000u;
                }
                #endregion

                #region Open input files
                sfBinIn = File.Open(strPD1, FileMode.Open, FileAccess.Read, FileShare.Read);
                byte[] dataPD1 = new byte[sfBinIn.Length];
                sfBinIn.Read(dataPD1, 0, dataPD1.Length);
                sfBinIn.Close();

                sfBinIn = File.Open(strPD2, FileMode.Open, FileAccess.Read, FileShare.Read);
                byte[] dataPD2 = new byte[sfBinIn.Length];
                sfBinIn.Read(dataPD2, 0, dataPD2.Length);
                sfBinIn.Close();
                #endregion

                #region Do combination
                sfBinOut = File.Open(strOutFile, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);

                // Patch
                dataPD1[0xb] = 0xFF;
                // Bytes 0xB..0xF hold the CRC marker and value that Add_CRC32 wrote into PD1; they
                // are reset to 0xFF in the in-memory copy only, and a new CRC is added at the end.
                dataPD1[0xc] = 0xFF;
                dataPD1[0xd] = 0xFF;
                dataPD1[0xe] = 0xFF;
                dataPD1[0xf] = 0xFF;
                sfBinOut.Write(dataPD1, 0, 0x1000);

                // ISP HW Setting
                GenImg_AddPaddingToSize(0x2000);
                // 0x1000..0x1FFF become 0xFF rather than being copied; the first region starts at
                // PD1's version block at 0x2000.
                sfBinOut.Write(dataPD1, (int)offsetSrc, (int)maxSizeFw);

                // ISP FW
                GenImg_AddPaddingToSize(offsetDest);
                // The same source offset is used in PD2, so its version block and setting/firmware
                // land at offsetDest.
                sfBinOut.Write(dataPD2, (int)offsetSrc, (int)maxSizeFw);
                GenImg_AddPaddingToSize(maxSize);
                #endregion

                #region Adding Checksum at the End
                Add_CRC32();
                long len_output = sfBinOut.Length;
                sfBinOut.Close(); sfBinOut = null;
                #endregion

                #region Generate Checksum
                Checksum.GenerateCrc(strOutFile, false);
                #endregion

                #region Output And Check
                CaUtil.StdOut_Content(1, "Output Size: {0} bytes", len_output);

                //---------------------------------------------------------------------------------------
                string strOut = "Checksum/CRC: ";
                strOut += String.Format("[8 bits: {0:X2}/{1:X2}]", Checksum.CRC_8Bit, Checksum.CRC_8Bit_2s);
                strOut += String.Format("   [CRC-16(ARC): {0:X4}]", Checksum.CRC_16_ARC);
                strOut += String.Format("   [CRC-16(MODBUS): {0:X4}]", Checksum.CRC_16_MODBUS);
                strOut += String.Format("   [CRC-32: {0:X8}]", Checksum.CRC_32);
                CaUtil.StdOut_Content(1, strOut);
                #endregion

                return true;
            }
            #region Catch exception
            catch (Exception ex)
            {
                ErrCode.SetError(1000, ex.Message);
                log.Error(ex);
                if (sfBinIn != null) sfBinIn.Close();
                if (sfBinOut != null) sfBinOut.Close();
                return false;
            }
            #endregion
        }

        /// <summary>
        /// Reads the whole stream from the start. If byte 0xB is not the 0x55 marker, there is no
        /// CRC and the check passes. Otherwise bytes 0xC..0xF are compared with a CRC32 recomputed
        /// with 0xB..0xF set to 0xFF, as Add_CRC32 computed it. A mismatch records error 4 with
        /// both values in hex and returns false.
        /// </summary>
        public static bool Check_CRC32(Stream fStream)
        {
            byte[] fCRC = new byte[4];
            byte[] data = new byte[fStream.Length];
            fStream.Seek(0, SeekOrigin.Begin);
            fStream.Read(data, 0, data.Length);

            if (data[0xB] != 0x55) return true;

            fCRC[0] = data[0xC];
            fCRC[1] = data[0xD];
            fCRC[2] = data[0xE];
            fCRC[3] = data[0xF];

            //patch
            data[0xB] = 0xFF;
            data[0xC] = 0xFF;
            data[0xD] = 0xFF;
            data[0xE] = 0xFF;
            data[0xF] = 0xFF;

            byte[] calcCRC = BitConverter.GetBytes(Checksum.Get_CRC(ChecksumAlg.CRC32, data));

            for (int i = 0; i < 4; i++)
            {
                if (fCRC[i] != calcCRC[i])
                {
                    ErrCode.SetError(4, String.Format("CRC Error:  [Calc-{0}] != [File-{1}]",
                        CaConverter.ToHexStringWithSpace(calcCRC), CaConverter.ToHexStringWithSpace(fCRC)));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Computes the CRC32 of the whole output with 0xB..0xF counted as 0xFF, then writes the
        /// 0x55 marker at 0xB and the 4 CRC bytes at 0xC..0xF. Masking keeps the CRC independent of
        /// the marker and the stored value, so Check_CRC32 can reproduce it. The stream is left
        /// positioned at 0x10.
        /// </summary>
        private static void Add_CRC32()
        {
            byte[] data = new byte[sfBinOut.Length];
            sfBinOut.Seek(0, SeekOrigin.Begin);
            sfBinOut.Read(data, 0, data.Length);

            //Patch
            data[0xB] = 0xFF;
            data[0xC] = 0xFF;
            data[0xD] = 0xFF;
            data[0xE] = 0xFF;
            data[0xF] = 0xFF;
            byte[] calcCRC = BitConverter.GetBytes(Checksum.Get_CRC(ChecksumAlg.CRC32, data));

            sfBinOut.Seek(0xB, SeekOrigin.Begin);
            sfBinOut.WriteByte(0x55);
            sfBinOut.Write(calcCRC, 0, calcCRC.Length);
        }

        /// <summary>
        /// Writes nAtLeastSize bytes of 0xFF first, then continues until the length is a multiple
        /// of nAlignment.
        /// </summary>
        private static void GenImg_SeparatePadding(int nAtLeastSize, int nAlignment)
        {
            int i = 0;
            while (i++ < nAtLeastSize || sfBinOut.Length % nAlignment != 0) sfBinOut.WriteByte(0xFF);
        }

        /// <summary>
        /// Does nothing when the stream already has nSize bytes or more.
        /// </summary>
        private static void GenImg_AddPaddingToSize(uint nSize)
        {
            while (sfBinOut.Length < nSize) sfBinOut.WriteByte(0xFF);
        }

        /// <summary>
        /// Appends one register entry whose nCnt value bytes are stored low byte first. A header
        /// holds a page byte (address bits 12..15 in the high nibble, 0x0C in the low), then a byte
        /// with address bits 0..3 over nCnt-1, then address bits 4..11. The page byte is written
        /// for the first entry and whenever bits 12..15 change.
        /// </summary>
        private static void GenImg_AddReg(uint addr, int nCnt, uint value)
        {
            if (bFirstReg)
            {
                bFirstReg = false;
                sfBinOut.WriteByte((byte)(((addr & 0xF000) >> 8) | 0x0C));
                sfBinOut.WriteByte((byte)(((addr & 0x000F) << 4) + (nCnt - 1)));
                sfBinOut.WriteByte((byte)((addr & 0x0FF0) >> 4));

                regCurr_Cnt = nCnt;
                regCurr_Addr1st = addr;
            }
            else
            {
                // Merge when the address directly follows the previous entry's last byte and the
                // run stays within 10 bytes, so the count nibble holds at most 9. 0xF1B0 (4 bytes)
                // then 0xF1B4 (2 bytes) gives count byte 05; 0xF1B8 next is not adjacent, so it
                // starts a new entry 81 1B with no page byte.
                if ((regCurr_Addr + 1 == addr) && ((regCurr_Cnt + nCnt) <= 10))
                {
                    // The count byte lies before the run's address byte and value bytes,
                    // regCurr_Cnt + 2 bytes from the end. It is rewritten in place, and writing
                    // resumes at the end.
                    sfBinOut.Seek(0 - regCurr_Cnt - 2, SeekOrigin.End);
                    regCurr_Cnt += nCnt;
                    sfBinOut.WriteByte((byte)(((regCurr_Addr1st & 0x000F) << 4) + (regCurr_Cnt - 1)));
                    sfBinOut.Seek(0, SeekOrigin.End);
                }
                else
                {
                    if ((regCurr_Addr & 0xF000) != (addr & 0xF000)) sfBinOut.WriteByte((byte)(((addr & 0xF000) >> 8) | 0x0C));
                    sfBinOut.WriteByte((byte)(((addr & 0x000F) << 4) + (nCnt - 1)));
                    sfBinOut.WriteByte((byte)((addr & 0x0FF0) >> 4));

                    regCurr_Cnt = nCnt;
                    regCurr_Addr1st = addr;
                }
            }
            //write value
            for (int i = 0; i < nCnt; i++) { sfBinOut.WriteByte((byte)((value >> (i * 8)) & 0xFF)); }
            // Address of the last value byte, used for the next adjacency test.
            regCurr_Addr = (uint)(addr + nCnt - 1);
        }
    }
}

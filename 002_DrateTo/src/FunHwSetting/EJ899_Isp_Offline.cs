/*
 * Builds flash images for a USB programming kit and hands them to the ISP engine for every kit
 * device found. UpdateFW, UpdateFW_732 and UpdateFW_9x3 each start from a 0xFF-filled buffer. Each
 * loads the kit firmware at offset 0 through LoadFile, blanks bytes 0x08–0x0C, and places a target
 * or PD image with a small header at fixed offsets. The result is written to a .tmp file under
 * CaUtil.InstallPath, and one IspInfo per device path is queued in IspAction.ispInfoList before
 * processing starts. UpdateFW_732 takes its options from the static ej732_ fields and shares the
 * PD file bytes with the Check_ID and Fill_PD helpers through the static bBuf, so those helpers
 * only work after bBuf is loaded.
 */
using log4net;
using DrateTo.FunIsp;
using DrateTo.Hardware;
using DrateTo.Util;
using System;
using System.Collections.Generic;
using System.IO;

namespace DrateTo.FunHwSetting
{
    public static class EJ899_Isp_Offline
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Layout of the image built by UpdateFW_732: signature byte at 0x8000 and config bits at
        /// 0x8001. 16-bit PD1 and PD2 lengths sit at 0x8002 and 0x8004, 32-bit CRCs at
        /// 0x8006–0x8009 and 0x800A–0x800D. PD1 data starts at 0x9000 and PD2 data at 0x12000.
        /// </summary>
        public const int FLASH_OFF_SIGNATURE        = 0x8000;
        public const int FLASH_OFF_CONFIG           = 0x8001;
        public const int FLASH_OFF_PD1_LEN          = 0x8002;
        public const int FLASH_OFF_PD2_LEN          = 0x8004;
        public const int FLASH_OFF_PD1_CRC          = 0x8006;
        public const int FLASH_OFF_PD2_CRC          = 0x800A;
        public const int FLASH_OFF_PD1              = 0x9000;
        public const int FLASH_OFF_PD2              = 0x12000;
        /// <summary>
        /// 0x12000 + 0x9000 = 0x1B000 bytes, which leaves exactly 0x9000 bytes for PD2.
        /// </summary>
        public const int FLASH_IMAGE_SIZE           = FLASH_OFF_PD2 + 0x9000;

        public const int EJ732_SIGNATURE = 0x77;
        /// <summary>
        /// Holds the whole PD file read by UpdateFW_732. Check_ID_ROMLD and Check_ID_HWSET index it
        /// directly, and Fill_PD_CRC overwrites two of its bytes per region.
        /// </summary>
        static byte[] bBuf;
        /// <summary>
        /// Image buffer of UpdateFW_732 only; LoadFile, UpdateFW and UpdateFW_9x3 work on a
        /// parameter or local of the same name instead.
        /// </summary>
        static byte[] sDataFile;

        /// <summary>
        /// Options read by UpdateFW_732, so they must be set before it is called; ej732_Is732 picks
        /// the PD region offsets and sets config bit 0.
        /// </summary>
        public static bool ej732_Is732 = true;
        public static bool ej732_HasPD2 = false;
        public static bool ej732_BackupEn = false;
        /// <summary>
        /// Shifted into config bits 3–7, so only values 0–31 fit in the byte.
        /// </summary>
        public static int ej732_SpiPinSel = 0;
        public static string ej732_strFileKit = "";
        public static string ej732_strFilePD = "";

        /// <summary>
        /// Header signature bytes that UpdateFW_9x3 writes at 0x8000 and 0x8001.
        /// </summary>
        public const byte Signature_00 = 0x70;
        public const byte Signature_01 = 0x71;

        /// <summary>
        /// Target byte written at 0x8005 in the UpdateFW_9x3 header.
        /// </summary>
        public const byte EJ9x3_Target_OTP = 0xA0;
        public const byte EJ9x3_Target_MTP = 0xA1;
        /// <summary>
        /// Four times this value, 0x40, is the length UpdateFW_9x3 records for OTP.
        /// </summary>
        public const int EJ9x3_CFG_LEN = 0x10;

        #region Sub-Functions
        /// <summary>
        /// Validates the file with EJ899.GenCRC, rewinds, then copies the whole file into sDataFile
        /// starting at nOffset, so the file must fit between nOffset and the buffer end. A short
        /// read shows a message box and returns false.
        /// </summary>
        private static bool LoadFile(string strFileName, ref byte[] sDataFile, int nOffset)
        {
            Stream sFile = File.Open(strFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            if(!EJ899.GenCRC(sFile, true)) { sFile.Close(); return false; }

            // Rewinds so the read starts at byte 0 whatever position GenCRC left the stream at.
            sFile.Seek(0, SeekOrigin.Begin);
            int result = (int)sFile.Length;
            if (result != sFile.Read(sDataFile, nOffset, result))
            {
                CaUtil.ShowMsgBox_Failed("Read File Failed. {0}", strFileName);
                sFile.Close();
                return false;
            }
            sFile.Close();
            return true;
        }
        #endregion Sub-Functions

        #region Exposed-Function
        /// <summary>
        /// Queues one job per kit device that programs strFileKit as given, or only reads chip
        /// information when IsGetInfo is set, then runs IspAction.instance.IspProcess. Returns
        /// false when no device is found (code 200) or an exception is caught, otherwise true once
        /// IspProcess returns.
        /// </summary>
        public static bool UpdateFW_Kit(string strFileKit, bool IsGetInfo = false, int nFlashSize = 0x10000)
        {
            try
            {
                List<string> devPath;

                IspAction.Initiate();

                devPath = DevCyneRo.GetDeviceList_Kit();
                if (devPath.Count == 0) { ErrCode.SetError("Find CyneRo Device fail.", 200); return false; }

                foreach (string dp in devPath)
                {
                    /* Chip Select */
                    IspInfo ispInfo = new IspInfo();

                    /* Hint: Set .GetInfoFromChip then program will be not excuted. */
                    if (IsGetInfo) ispInfo.op = IspOp.GetInfoFromChip;
                    else ispInfo.op = IspOp.Program;

                    ispInfo.chip = ChipType.EJ899;
                    ispInfo.flashType = FlashType.SPI;
                    ispInfo.nFlashSize = nFlashSize;
                    ispInfo.strFileName = strFileKit;
                    ispInfo.accPath = EJ899_AccPath.USB_KIT;
                    ispInfo.strDevicePath = dp;
                    IspAction.ispInfoList.Add(ispInfo);
                }

                IspAction.instance.IspProcess();

                return true;
            }
            catch (Exception ex)
            {
                ErrCode.SetError(ex.Message);
                log.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// Builds a 64 KiB image with kit firmware at 0, target firmware at 0x9000 and a four-byte
        /// header at 0x8FF0–0x8FF3, saves it as a .tmp file and queues it for every kit device.
        /// IsCmd chooses between running IspAction.instance.IspProcess directly and starting
        /// IspEngine.
        /// </summary>
        public static bool UpdateFW(string strFileKit, string strFileTarget, bool IsCmd = true)
        {
            try
            {
                int nIter = 0;
                string strTempKit;
                byte[] sDataFile = new byte[0x10000];
                Stream sFile;
                List<string> devPath;


                // Unwritten flash reads as 0xFF, and the length scan below relies on this fill to
                // tell data from empty space.
                for (int i = 0; i < sDataFile.Length; i++) sDataFile[i] = 0xFF;

                /* Fill FlashKit Image */
                if (!LoadFile(strFileKit, ref sDataFile, 0)) return false;

                /* Fill FlashTar Image */
                for (int i = 0; i < 5; i++) sDataFile[0x08 + i] = 0xFF;
                // The target file must fit in the 0x7000 bytes from 0x9000 to the buffer end, and
                // kit bytes at 0x8FF0–0x8FF3 are overwritten by the header.
                if (!LoadFile(strFileTarget, ref sDataFile, 0x9000)) return false;


                /* Fill Signature_FF8 = 0x77 */
                nIter = 0x9000 - 0x10;
                sDataFile[nIter] = 0x77;

                /* Fill Signature_FF9 = 0x01 */
                nIter++;
                sDataFile[nIter] = 0x01;

                /* Fill PD Length (Including signature) */
                int nPD_Len = 0;
                // Scans back from 0xFFFF for the last non-0xFF byte; the 0x01 just written at
                // 0x8FF1 guarantees a hit at 0x8FF1 or later.
                for (int i = sDataFile.Length - 1; i > 0; i--)
                {
                    if (sDataFile[i] != 0xFF)
                    {
                        nPD_Len = i + 1;
                        break;
                    }
                }
                // Rounds the end up to a 256-byte boundary and subtracts the target base. Example:
                // last data at 0xA234 gives 0xA235, rounded to 0xA300, so the length is 0x1300; an
                // all-0xFF target gives 0x8FF2, rounded to 0x9000, so 0.
                nPD_Len = (int)Math.Ceiling((float)nPD_Len / 256) * 256 - 0x9000;
                /* Fill for padding 0xFF */
                nIter++;
                sDataFile[nIter] = CaConverter.Msb(nPD_Len);
                nIter++;
                sDataFile[nIter] = CaConverter.Lsb(nPD_Len);

                // The name comes from the kit file name, so repeated runs with the same kit reuse
                // one temp file, which FileMode.Create truncates.
                strTempKit = CaUtil.InstallPath + Path.GetFileName(strFileKit) + ".tmp";
                sFile = File.Open(strTempKit, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                sFile.Write(sDataFile, 0, sDataFile.Length);
                sFile.Close();

                /* Get Device List */
                IspAction.Initiate();
                devPath = DevCyneRo.GetDeviceList_Kit();
                if (devPath.Count == 0)
                {
                    ErrCode.SetError("Find CyneRo Device fail.", 200);
                    return false;
                }


                foreach(string dp in devPath)
                {
                    /* Chip Select */
                    IspInfo ispInfo = new IspInfo();
                    ispInfo.op = IspOp.Program;
                    ispInfo.chip = ChipType.EJ899;
                    ispInfo.flashType = FlashType.SPI;
                    // Matches the 0x10000 bytes written to the temp file.
                    ispInfo.nFlashSize = 0x10000;
                    ispInfo.strFileName = strTempKit;
                    ispInfo.accPath = EJ899_AccPath.USB_KIT;
                    ispInfo.strDevicePath = dp;
                    IspAction.ispInfoList.Add(ispInfo);
                }

                /* Task Engine Start */
                if (IsCmd) IspAction.instance.IspProcess();
                else IspEngine.Start();

                return true;

            }
            catch (Exception ex)
            {
                ErrCode.SetError(ex.Message);
                log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Builds a 0x1B000-byte EJ732 or EJ-G2 image from ej732_strFileKit and the PD file
        /// ej732_strFilePD using the FLASH_OFF layout, then programs it through UpdateFW_Kit. The
        /// PD file must pass the ROMLD ID check at 0, EJ732_GenImg.Check_CRC32 and the HWSET ID
        /// check before any region is copied. PD2 is handled only when ej732_HasPD2 is set.
        /// </summary>
        public static bool UpdateFW_732()
        {
            byte sConfig = 0;
            Stream sFile = null;
            // PD-file offsets for EJ732. HWSET_OFF_PD1 also serves as the byte count copied for
            // each region (0x9000), equal to the image space between FLASH_OFF_PD1 and
            // FLASH_OFF_PD2. The HWSET IDs sit 0x20 past each region start.
            uint HWSET_OFF_PD1       = 0x9000;
            uint HWSET_OFF_PD1_ROMLD = 0x2000;
            uint HWSET_OFF_PD2       = 0x14000;
            uint HWSET_OFF_PD1_HWSET = 0x2020;
            uint HWSET_OFF_PD2_HWSET = 0x14020;

            CaUtil.StdOut_Title("EJ732 Offline ISP");
            CaUtil.StdOut_Content(1, "[{0} {1} {2} SPI_PIN_SEL_{3}] [KIT_FW: {4}] [PD_FW: {5}]",
                    (ej732_Is732) ? "EJ732" : "EJ-G2",
                    (ej732_HasPD2) ? "PD1_PD2" : "PD1", (ej732_BackupEn) ? "Enable_Backup" : "w/o_Backup", ej732_SpiPinSel,
                    ej732_strFileKit, ej732_strFilePD);

            // EJ-G2 variant: 0x7000-byte regions, with PD2 at 0x10000 in the PD file.
            if (!ej732_Is732)
            {
                HWSET_OFF_PD1 = 0x7000;
                HWSET_OFF_PD1_ROMLD = 0x2000;
                HWSET_OFF_PD2 = 0x10000;
                HWSET_OFF_PD1_HWSET = 0x2020;
                HWSET_OFF_PD2_HWSET = 0x10020;
            }
            string strTempKit = CaUtil.InstallPath + Path.GetFileName(ej732_strFileKit) + ".tmp";
            sDataFile = new byte[FLASH_IMAGE_SIZE];
            for (int i = 0; i < sDataFile.Length; i++) sDataFile[i] = 0xFF;

            /* Fill kit bin to buffer */
            if (!LoadFile(ej732_strFileKit, ref sDataFile, 0)) return false;
            for (int i = 0; i < 5; i++) sDataFile[0x08 + i] = 0xFF;


            /* Fill Config Field */
            sDataFile[FLASH_OFF_SIGNATURE] = EJ732_SIGNATURE;//0x77;
            // Config bits: 0 Is732, 1 HasPD2, 2 BackupEn, 3 and up SpiPinSel. Example: EJ732 with
            // PD2, no backup and pin select 1 gives 0x01 | 0x02 | 0x08 = 0x0B.
            sConfig = 0;
            if (ej732_Is732) sConfig |= (byte)0x1;
            if (ej732_HasPD2) sConfig |= (byte)0x2;
            if (ej732_BackupEn) sConfig |= (byte)0x4;
            sConfig |= (byte)(ej732_SpiPinSel << 3);
            sDataFile[FLASH_OFF_CONFIG] = sConfig;


            #region Gen Image
            /* Read PD bin */
            sFile = File.Open(ej732_strFilePD, FileMode.Open, FileAccess.Read, FileShare.Read);
            // bBuf takes the PD file's size, and the checks and copies index it directly. For
            // EJ732 it needs at least 0x2000 + 0x9000 = 0xB000 bytes for PD1, and 0x14000 + 0x9000
            // = 0x1D000 with PD2.
            bBuf = new byte[sFile.Length];
            if (bBuf.Length != sFile.Read(bBuf, 0, bBuf.Length))
            {
                ErrCode.SetError("Read File Error.", 1000);
                sFile.Close();
                return false;
            }

            bool IsValid = Check_ID_ROMLD(0)     // bBuf offset 0x0
                && EJ732_GenImg.Check_CRC32(sFile)
                && Check_ID_HWSET(HWSET_OFF_PD1_HWSET);

            if (IsValid)
            {
                // The region is copied before Fill_PD_CRC sets the two HWSET bytes in bBuf to
                // 0xFF. The image therefore keeps the file's bytes there, while the stored CRC is
                // taken over the 0xFF version, and reordering these steps would change the image.
                Array.Copy(bBuf, HWSET_OFF_PD1_ROMLD, sDataFile, FLASH_OFF_PD1, HWSET_OFF_PD1);

                IsValid = Fill_PD_Size(FLASH_OFF_PD1_LEN, sDataFile, bBuf, HWSET_OFF_PD1_ROMLD, HWSET_OFF_PD1)
                    && Fill_PD_CRC(FLASH_OFF_PD1_CRC, sDataFile, HWSET_OFF_PD1_HWSET, bBuf, HWSET_OFF_PD1_ROMLD, HWSET_OFF_PD1);
            }

            if (IsValid && ej732_HasPD2)
            {
                IsValid = Check_ID_HWSET(HWSET_OFF_PD2_HWSET);
                if (IsValid)
                {
                    // PD2 is copied with the same length as PD1 and lands at FLASH_OFF_PD2.
                    Array.Copy(bBuf, HWSET_OFF_PD2, sDataFile, FLASH_OFF_PD2, HWSET_OFF_PD1);

                    IsValid = Fill_PD_Size(FLASH_OFF_PD2_LEN, sDataFile, bBuf, HWSET_OFF_PD2, HWSET_OFF_PD1)
                        && Fill_PD_CRC(FLASH_OFF_PD2_CRC, sDataFile, HWSET_OFF_PD2_HWSET, bBuf, HWSET_OFF_PD2, HWSET_OFF_PD1);
                }
            }

            if (!IsValid)
            {
                if (sFile != null) sFile.Close();
                return false;
            }

            /* Output FW file */
            sFile.Close();
            sFile = File.Open(strTempKit, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            sFile.Write(sDataFile, 0, sDataFile.Length);
            sFile.Close();


            // sDataFile.Length, 0x1B000, becomes the flash size for UpdateFW_Kit.
            return UpdateFW_Kit(strTempKit, IsGetInfo: false, nFlashSize: sDataFile.Length);
            #endregion Gen Image
        }
        /// <summary>
        /// Compares EJ732.ID_ROMLD byte by byte with bBuf from off and reports the first mismatch
        /// as error 1002; bBuf must hold off plus the ID length.
        /// </summary>
        static bool Check_ID_ROMLD(uint off)
        {
            for (int i = 0; i < EJ732.ID_ROMLD.Length; i++)
            {
                if (bBuf[i + (int)off] != EJ732.ID_ROMLD[i])
                {
                    /* Check ID Match */
                    ErrCode.SetError(1002, String.Format("PD ID_ROMLD Invalid: [{0:X2}] != [{1:X2}]", bBuf[i + (int)off], EJ732.ID_ROMLD[i]));
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Same comparison as Check_ID_ROMLD, against EJ732.ID_HWSET, applied at each region's
        /// HWSET offset.
        /// </summary>
        static bool Check_ID_HWSET(uint off)
        {
            for (int i = 0; i < EJ732.ID_HWSET.Length; i++)
            {
                if (bBuf[i + (int)off] != EJ732.ID_HWSET[i])
                {
                    /* Check ID Match */
                    ErrCode.SetError(1002, String.Format("PD ID_HWSET Invalid: [{0:X2}] != [{1:X2}]", bBuf[i + (int)off], EJ732.ID_HWSET[i]));
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Scans back from off + len - 1 for the last non-0xFF byte and writes the count up to it
        /// as a 16-bit length at offLen (high) and offLen + 1 (low). Example: off 0x2000, len
        /// 0x9000, last data at 0x5A3F gives 0x3A40. Reaching off fails with error 1000, even when
        /// the byte at off holds data.
        /// </summary>
        static bool Fill_PD_Size(uint offLen, byte[] sDataFile, byte[] bBuf, uint off, uint len)
        {
            ushort nPD_Len = 0;
            uint nFwEnd;

            /* Search end of write-in */
            nFwEnd = off + len - 1;
            while (bBuf[nFwEnd] == 0xFF)
            {
                nFwEnd--;
                if (nFwEnd <= off)
                {
                    ErrCode.SetError(1000, String.Format("Get PD Image Length Fail."));
                    return false;
                }
            }

            /* Fill PD Length */
            nPD_Len = (ushort)(nFwEnd - off + 1);
            sDataFile[offLen] = CaConverter.Msb(nPD_Len);
            sDataFile[offLen + 1] = CaConverter.Lsb(nPD_Len);

            return true;
        }
        /// <summary>
        /// Sets the two bytes at the given HWSET offset in bBuf to 0xFF and computes
        /// Checksum.Get_CRC32 with off and len. The result goes into four bytes at offLen in
        /// GetData_MM, _ML, _LM, _LL order. The HWSET offsets (0x2020, 0x14020) lie inside their
        /// regions, so the blanked bytes are covered by the CRC. Returns true in every case.
        /// </summary>
        static bool Fill_PD_CRC(uint offLen, byte[] sDataFile, uint HWSET_OFF_PD1, byte[] bBuf, uint off, uint len)
        {
            uint nCRC = 0;

            /* Fill HW_SET CRC Flag */
            bBuf[HWSET_OFF_PD1] = 0xFF;
            bBuf[HWSET_OFF_PD1 + 1] = 0xFF;
            nCRC = Checksum.Get_CRC32(bBuf, off, len);
            sDataFile[offLen] = CaConverter.GetData_MM(nCRC);
            sDataFile[offLen + 1] = CaConverter.GetData_ML(nCRC);
            sDataFile[offLen + 2] = CaConverter.GetData_LM(nCRC);
            sDataFile[offLen + 3] = CaConverter.GetData_LL(nCRC);

            return true;
        }
        #endregion Exposed-Function

        /// <summary>
        /// Builds a kit image with the target file at 0x8010 below an eight-byte header at 0x8000:
        /// signature 0x70 0x71, DevType, 16-bit length, target byte, OTP bank and DelCnt. OTP uses
        /// length 0x40 and target 0xA0, MTP uses length 0x2000 and target 0xA1. The saved file is
        /// then programmed on every kit device.
        /// </summary>
        public static bool UpdateFW_9x3(string strFileKit, string strFileTarget, byte DevType, byte DelCnt, bool IsOTP, int nBank)
        {
            try
            {
                int nIter = 0;
                int nOff = 0;
                byte nTarget;
                String strTempKit;

                if (IsOTP)
                {
                    nTarget = EJ9x3_Target_OTP;
                    nOff = EJ9x3_CFG_LEN * 4;
                }
                else
                {
                    nTarget = EJ9x3_Target_MTP;
                    nOff = 0x2000;
                }

                /////////////////////////////////////////////////
                strTempKit = CaUtil.InstallPath + Path.GetFileName(strFileKit) + ".tmp";
                byte[] sDataFile = new byte[0x10000];
                Array.Clear(sDataFile, 0, sDataFile.Length);
                Stream sFile;

                for (int i = 0; i < sDataFile.Length; i++) sDataFile[i] = 0xFF;

                /* Fill Kit FW sBuf */
                if (!LoadFile(strFileKit, ref sDataFile, 0)) return false;
                for (int i = 0; i < 5; i++) sDataFile[0x08 + i] = 0xFF;

                /* Fill Target File sBuf */
                sFile = File.Open(strFileTarget, FileMode.Open, FileAccess.Read, FileShare.Read);
                // The target file must fit in the 0x7FF0 bytes from 0x8010 to the buffer end;
                // Math.Min caps only at the full buffer length.
                int result = (int) Math.Min(sDataFile.Length, sFile.Length);
                if (result != sFile.Read(sDataFile, 0x8010, result))
                {
                    sFile.Close();
                    ErrCode.SetError("Read File Error.", 1000);
                    return false;
                }

                /* Fill Signature_FF8 */
                nIter = 0x8000;
                sDataFile[nIter] = Signature_00;
                nIter++;
                sDataFile[nIter] = Signature_01;

                /* Fill Target Type */
                nIter++;
                sDataFile[nIter] = DevType;

                /* Fill Length */
                nIter++;
                sDataFile[nIter] = CaConverter.Msb(nOff);
                nIter++;
                sDataFile[nIter] = CaConverter.Lsb(nOff);


                /* Fill Target Type */
                nIter++;
                sDataFile[nIter] = nTarget;

                /* Fill OTP Bank */
                nIter++;
                // For MTP the bank byte keeps what the buffer held, 0xFF unless the kit file
                // reached 0x8006.
                if (IsOTP) sDataFile[nIter] = (byte)nBank;


                /* Fill Repeat Flag */
                nIter++;
                sDataFile[nIter] = DelCnt;
                sFile.Close();


                /* Output FW file */
                sFile = File.Open(strTempKit, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                // Only the first GetEraseSize(0x8010 + nOff) bytes are saved: the size for 0x8050
                // with OTP and for 0xA010 with MTP.
                sFile.Write(sDataFile, 0, SpiFlash.GetEraseSize(0x8010 + nOff));
                sFile.Close();


                /* Get Device List */
                IspAction.Initiate();
                List<String> devPath = DevCyneRo.GetDeviceList_Kit();
                if (devPath.Count == 0)
                {
                    ErrCode.SetError("Find CyneRo Device fail.", 200);
                    return false;
                }

                foreach (string dp in devPath)
                {
                    /* Chip Select */
                    IspInfo ispInfo = new IspInfo();
                    ispInfo.op = IspOp.Program;
                    ispInfo.chip = ChipType.EJ899;
                    ispInfo.flashType = FlashType.SPI;
                    ispInfo.nFlashSize = 0x10000;
                    ispInfo.strFileName = strTempKit;
                    ispInfo.accPath = EJ899_AccPath.USB_KIT;
                    ispInfo.strDevicePath = dp;
                    IspAction.ispInfoList.Add(ispInfo);
                }
                IspAction.instance.IspProcess();
                return true;
            }
            catch (Exception ex)
            {
                ErrCode.SetError(ex.Message);
                log.Error(ex);
                return false;
            }
        }
    }
}

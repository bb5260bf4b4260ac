/*
 * Programs an eMarker in-system through a device kit, driven by command-line options. Execute
 * parses the flags, initializes the shared static DevCyneRo, then runs one of: identify, OTP or
 * MTP programming, MTP dump to a file, or file-versus-MTP compare. Oscillator and MTP-timing setup
 * can run before the operation, and a chip reset after it. State lives in static buffers:
 * ReadImageFile loads the image into sDataFile, MTP_Dump and MTP_Update fill sDataBufTmp from the
 * chip, and the verify and compare steps match the two, so the file must be read (and, for
 * compare, the chip dumped) first. Failures go to Environment.ExitCode and ErrCode; Execute
 * returns false only for unusable arguments.
 */
using System;
using System.IO;
using System.Reflection;
using log4net;
using DrateTo.FunHwSetting;
using DrateTo.FunIsp;
using DrateTo.Hardware;
using DrateTo.Util;

namespace DrateTo.FunEmarker
{
    public class EJ9x3Isp
    { 
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// One kit connection shared by every method here; InitDevice must succeed on it before any
        /// Em_ or Kit_ call.
        /// </summary>
        public static DevCyneRo dev = new DevCyneRo();

        /// <summary>
        /// Image loaded from the file, laid out at MTP addresses (firmware at offset 0x200 goes to
        /// MTP 0x200). Bytes past the file's end stay zero.
        /// </summary>
        private static byte[] sDataFile = new byte[8192];
        /// <summary>
        /// Chip read-back buffer, sized to cover MTP addresses 0x0000-0x1FFF. It is reused by OTP
        /// bank scan, MTP verify, dump and compare, so each user refills it before use.
        /// </summary>
        private static byte[] sDataBufTmp = new byte[8192];
        /// <summary>
        /// Receives the identify response; Identify decodes four 32-bit words from offsets 6, 10,
        /// 14 and 18.
        /// </summary>
        private static byte[] bRspData = new byte[256];
        /// <summary>
        /// Rebuilt image of MTP sector 0x0000, written as the last programming step in MTP_Update.
        /// </summary>
        private static byte[] bank0_new_MTP = new byte[256];
        private static string strFileName = "";

        /// <summary>
        /// Returns false only when the operation option, its file name or the OTP/operation
        /// combination is unusable. Every other outcome, including device and file failures,
        /// returns true with the result in Environment.ExitCode.
        /// </summary>
        public static bool Execute(string[] args)
        {
            try
            {
                bool IsOtp = false;
                bool IsIncludeHW1 = false;
                bool IsSop2 = false;
                bool IsVbusEn = false;
                bool IsAutoSelectBank = false;
                bool IsCfgOsc = false;
                bool IsCfgMt = false;
                bool IsReset = false;

                int idx = 0;
                int BankNum = 1;
                IspOp mIspOp = IspOp.GetFlashInfo;

                ErrCode.Initiate();
                CaUtil.StdOut_Title("In-System Programming");

                // All flags are read before the device is touched, so InitDevice can apply the
                // VBUS choice.
                if ((idx = CaUtil.Args_Find_Options(args, "-vbus")) != -1) { IsVbusEn = true; }

                if ((idx = CaUtil.Args_Find_Options(args, "-sop2")) != -1) { IsSop2 = true; }

                if ((idx = CaUtil.Args_Find_Options(args, "-otp")) != -1) { IsOtp = true; }
                else { IsOtp = false; }

                if ((idx = CaUtil.Args_Find_Options(args, "-cfgosc")) != -1) { IsCfgOsc = true; }
                else { IsCfgOsc = false; }

                if ((idx = CaUtil.Args_Find_Options(args, "-cfgmt")) != -1) { IsCfgMt = true; }
                else { IsCfgMt = false; }

                if ((idx = CaUtil.Args_Find_Options(args, "-rst")) != -1) { IsReset = true; }
                else { IsReset = false; }

                if (!InitDevice(IsVbusEn))
                    return true;

                // Identify does not need a file name and ends the run here, before any operation
                // option is considered.
                if ((idx = CaUtil.Args_Find_Options(args, "-i")) != -1)
                {
                    if (!Identify(IsSop2, IsOtp))
                        Environment.ExitCode = 1;
                    return true;
                }

                // The first match in the order -p, -d, -cmp wins, and idx keeps that option's
                // position so the next argument is read as the file name.
                if ((idx = CaUtil.Args_Find_Options(args, "-p")) != -1)
                    mIspOp = IspOp.Program;
                else if ((idx = CaUtil.Args_Find_Options(args, "-d")) != -1)
                    mIspOp = IspOp.Dump;
                else if ((idx = CaUtil.Args_Find_Options(args, "-cmp")) != -1)
                    mIspOp = IspOp.Compare;
                else
                    return false;

                // For example, args "-p fw.bin" find -p at 0, so the file name is taken from index
                // 1.
                idx++;
                if (!CaUtil.Args_Find_Options_String(args, idx, ref strFileName))
                    return false;

                if ((idx = CaUtil.Args_Find_Options(args, "-incl-hw1")) != -1) IsIncludeHW1 = true;

                // OTP is supported only for programming; dump and compare read MTP.
                if ((IsOtp && (mIspOp == IspOp.Dump || mIspOp == IspOp.Compare)))
                    return false;

                CaUtil.StdOut_Content(1, "[eMarker {0} {1}]", mIspOp, IsOtp ? "OTP" : "MTP");
                // Oscillator and timing setup run before the switch, so the chosen operation runs
                // with them applied.
                if (IsCfgOsc)
                {
                    if (!Poseidon_CfgOsc(IsSop2))
                        return true;
                }
                if (IsCfgMt)
                {
                    if (!Poseidon_CfgMtpTiming(IsSop2))
                        return true;
                }
                // Program failures are reported through ExitCode inside the update methods, so the
                // reset below still runs after them. Dump and Compare failures jump past the
                // reset.
                switch (mIspOp)
                {
                    case IspOp.Program:
                        if (!ReadImageFile(IsOtp, strFileName))
                            return true;
                        if (IsOtp)
                        {
                            // -bank is checked after -auto and turns auto selection off, so an
                            // explicit bank wins when both are given. Without either, bank 1 is
                            // used.
                            if ((idx = CaUtil.Args_Find_Options(args, "-auto")) != -1)
                            {
                                IsAutoSelectBank = true;
                            }

                            if ((idx = CaUtil.Args_Find_Options(args, "-bank")) != -1)
                            {
                                idx++;
                                IsAutoSelectBank = false;
                                if (!CaUtil.Args_Find_Options_Int(args, idx, ref BankNum))
                                    throw new Exception("Parameter Invalid.");

                                // Banks 0-3 are accepted here, while automatic selection only
                                // searches banks 0-2.
                                if (BankNum < 0 || BankNum > 3)
                                    throw new Exception("Parameter Invalid.");
                            }

                            OTP_Update(IsAutoSelectBank, (byte)BankNum);
                        }
                        else
                        {
                            MTP_Update(IsSop2);
                        }
                        break;

                    case IspOp.Dump:
                        // The dump leaves all 8 KiB of MTP in sDataBufTmp, and the whole buffer is
                        // written to the file regardless of firmware length.
                        if (!MTP_Dump(IsSop2))
                            goto jump_end;

                        Stream sFile = System.IO.File.Open(strFileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                        sFile.Write(sDataBufTmp, 0, sDataBufTmp.Length);
                        sFile.Close();
                        CaUtil.StdOut_Content(1, string.Format("Process finished."));
                        break;

                    case IspOp.Compare:
                        // The file must be loaded and the chip dumped before MTP_CompareFile,
                        // which matches sDataFile against sDataBufTmp.
                        if (!ReadImageFile(IsOtp, strFileName))
                            goto jump_end;

                        if (!MTP_Dump(IsSop2))
                            goto jump_end;

                        MTP_CompareFile(IsIncludeHW1);
                        break;
                }

                if (IsReset)
                {
                    if (!Poseidon_Reset(IsSop2))
                        return true;
                }

            jump_end:
                return true;
            }
            catch (Exception err)
            {
                ErrCode.Err_Description = err.Message;
                Environment.ExitCode = 1;
                return true;
            }
        }


        #region Poseidon_CfgOsc
        /// <summary>
        /// Config OSC
        /// </summary>
        /// <returns>bool</returns>
        private static bool Poseidon_CfgOsc(bool IsSop2)
        {
            byte mByteVal = 0;
            CaUtil.StdOut_Content(1, "Config OSC");
            if (!dev.Kit_RegRead(46103, ref mByteVal))  // 0xB417
                goto jump_out_error;

            if (!dev.Kit_RegWrite(46103, 0xD0))         // 0xB417
                goto jump_out_error;

            if (!dev.Em_Control(16))                    // 0x10: Control Mode
                goto jump_out_error;

            if (!dev.Em_RegOp(IsSop2, 1))               // 0x01: Enter Mode
                goto jump_out_error;

            if (!dev.Em_RegOp_Update(IsSop2, 0x24, 0xF0, 0x30))     // Write Config to OSC
                goto jump_out_error;

            if (!dev.Em_RegOp(IsSop2, 2))               // 0x02: Exit Mode
                goto jump_out_error;

            if (!dev.Kit_RegWrite(46103, mByteVal))     // 0xB417
                goto jump_out_error;

            return true;

        jump_out_error:
            Environment.ExitCode = 9105;
            CaUtil.StdOut_Error("Config OSC fail");
            return false;
        }
        #endregion

        #region Poseidon_CfgMtpTiming
        /// <summary>
        /// Config Mtp Timing
        /// </summary>
        /// <returns>bool</returns>
        public static bool Poseidon_CfgMtpTiming(bool IsSop2)
        {
            CaUtil.StdOut_Content(1, "Config MTP Timing");
            if (!dev.Em_Control(16))                    // 0x10: Control Mode
                goto jump_out_error;

            if (!dev.Em_RegOp(IsSop2, 1))               // 0x01: Enter Mode
                goto jump_out_error;

            if (!dev.Em_RegOp_Update(IsSop2, 0x2D8, 0xFF000000, 0x2C000000))
                goto jump_out_error;

            if (!dev.Em_RegOp_Update(IsSop2, 0x2DC, 0xFF00FF00, 0x17000C00))
                goto jump_out_error;

            if (!dev.Em_RegOp_Update(IsSop2, 0x2E0, 0x0000FF00, 0x00002B00))
                goto jump_out_error;

            if (!dev.Em_RegOp(IsSop2, 2))               // 0x02: Exit Mode
                goto jump_out_error;

            return true;

        jump_out_error:
            Environment.ExitCode = 9105;
            CaUtil.StdOut_Error("Config MTP Timing fail");
            return false;
        }
        #endregion

        #region Poseidon_Reset
        /// <summary>
        /// Reset
        /// </summary>
        /// <returns>bool</returns>
        private static bool Poseidon_Reset(bool IsSop2)
        {
            CaUtil.StdOut_Content(1, "Reset");
            if (!dev.Em_RegOp(IsSop2, 1))                                           // 0x01: Enter Mode
                goto jump_out_error;

            // Set before the write so the device layer is told to ignore a response error from the
            // reset command.
            dev.bSkipErr_RspError = true;
            dev.Em_RegOp_Write(IsSop2, 0x2C4, 192);                     // 0xC0: Reset
            return true;

        jump_out_error:
            Environment.ExitCode = 9105;
            CaUtil.StdOut_Error("Reset fail");
            return false;
        }
        #endregion

        #region InitDevice
        /// <summary>
        /// Exit code 200 means the kit failed to start and 201 means the board-level init failed.
        /// Execute stops on either without treating it as bad arguments.
        /// </summary>
        private static bool InitDevice(bool IsVbusEn)
        {
            if (!dev.InitiateKit())
            {
                Environment.ExitCode = 200;
                return false;
            }

            if (!dev.EJ899_Kit_Init_9x3(IsVbusEn))
            {
                Environment.ExitCode = 201;
                return false;
            }

            return true;
        }
        #endregion

        #region Identify
        /// <summary>
        /// Emarker Identify
        /// </summary>
        /// <returns>bool</returns>
        public static bool Identify(bool IsSop2, bool IsOtp)
        {
            byte[] mFwVer = new byte[10];
            Array.Clear(mFwVer, 0, mFwVer.Length);
            if (IsSop2)
                CaUtil.StdOut_Content(1, "Identify SOP\"");
            else
                CaUtil.StdOut_Content(1, "Identify SOP'");

            if (IsSop2 && !IsOtp)
            {
                if (!dev.Em_RegOp(IsSop2, 1))          // 0x01: Enter Mode
                {
                    CaUtil.StdOut_Error("EnterMode Fail.");
                    return false;
                }

                if (!dev.Em_RegOp_Write(IsSop2, 16, 0x2441801F))
                {
                    CaUtil.StdOut_Error("Write Reg Fail.");
                    return false;
                }

                if (!dev.Em_RegOp(IsSop2, 2))          // 0x02: Exit Mode
                {
                    CaUtil.StdOut_Error("ExitMode Fail.");
                    return false;
                }
            }

            if (!dev.Em_RegOp_Identify(IsSop2, bRspData, 0))
            {
                CaUtil.StdOut_Error("Identify Fail.");
                return false;
            }
            else
            {
                // Four consecutive 32-bit words from the response (offsets 6, 10, 14, 18) are
                // passed to GetInfo_Vdo, and its multi-line text is printed one line at a time.
                string mInfoVdoStr = EJ9x3.GetInfo_Vdo(BitConverter.ToUInt32(bRspData, 6), BitConverter.ToUInt32(bRspData, 10), BitConverter.ToUInt32(bRspData, 14), BitConverter.ToUInt32(bRspData, 18));
                string[] mShow = mInfoVdoStr.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < mShow.Length; i++)
                {
                    CaUtil.StdOut_Content(2, mShow[i]);
                }

                if (!IsOtp)
                {
                    // Failures from here on return false without printing a message of their own.
                    if (!dev.Em_RegOp(IsSop2, 1))          // 0x01: Enter Mode
                        return false;

                    if (!dev.Em_RegOp_Read(IsSop2, 0x00F8, 2, mFwVer, 0))
                        return false;

                    // Bytes 5 down to 2 of the read buffer are printed, in the FD-FC-FB-FA order
                    // named in the label.
                    CaUtil.StdOut_Content(1, "Firmware Version (FD-FC-FB-FA): {0:X2}-{1:X2}-{2:X2}-{3:X2}", mFwVer[5], mFwVer[4], mFwVer[3], mFwVer[2]);

                    if (!dev.Em_RegOp(IsSop2, 2))          // 0x02: Exit Mode
                        return false;
                }
            }

            return true;
        }
        #endregion

        #region OpenFile
        /// <summary>
        /// Loads up to 8192 bytes into sDataFile after clearing it. Longer files are cut at 8192,
        /// and shorter ones leave zeros after their end. For example, a 100-byte file gives nRead
        /// 100 with bytes 100-8191 zero.
        /// </summary>
        public static bool ReadImageFile(bool IsOtp, string strFileName)
        {
            Array.Clear(sDataFile, 0, sDataFile.Length);

            int nRead;
            // An exception from opening the file propagates to Execute's catch.
            Stream sFile = System.IO.File.Open(strFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            nRead = (int)((sDataFile.Length > sFile.Length) ? sFile.Length : sDataFile.Length);
            // A single Read must return the full count; a short read is reported as error 3.
            if (nRead != sFile.Read(sDataFile, 0, nRead))
            {
                sFile.Close();
                ErrCode.SetError(3, "Read File Failed");
                return false;
            }
            sFile.Close();

            // OTP programming writes 64 bytes, so an OTP image shorter than that is rejected with
            // error 6.
            if (IsOtp && nRead < 64)
            {
                ErrCode.SetError(6, "File Size Not Match");
                return false;
            }

            return true;
        }
        #endregion

        #region Update
        /// <summary>
        /// OTP Update
        /// </summary>
        /// <param name="IsAutoSelectBank">If IsAutoSelectBank is true, select a empty bank.</param>
        /// <param name="mBankIdx">Bank Index for OTP program.</param>
        private static void OTP_Update(bool IsAutoSelectBank, byte mBankIdx)
        {
            if (IsAutoSelectBank)
            {
                Array.Clear(sDataBufTmp, 0, sDataBufTmp.Length);
                // Reads 256 OTP bytes, which covers banks 0-2 at 64 bytes each.
                if (!dev.Em_RegOp_ReadOTP(OTPOp.All, 0, sDataBufTmp, 0, 256))
                {
                    Environment.ExitCode = 1;
                    CaUtil.StdOut_Error("Read OTP Fail.");
                    return;
                }

                byte mBankUsed;
                for (byte i = 0; i < 3; i++)
                {
                    // Byte 35 of each 64-byte bank is checked. For example, i = 1 reads
                    // sDataBufTmp[99], and a zero there selects bank 1 when bank 0 is taken.
                    mBankUsed = sDataBufTmp[(i * 64) + 35];
                    if (mBankUsed == 0)
                    {
                        mBankIdx = i;
                        goto jump_writeOTP;
                    }
                }
                // Exit code 5 is reported when banks 0, 1 and 2 are all in use.
                Environment.ExitCode = 5;
                CaUtil.StdOut_Error("No Empty Bank ( Bank 0-2 )");
                return;
            }

        jump_writeOTP:
            if (!dev.Em_RegOp_WriteOTP(OTPOp.Writing, mBankIdx, 0, sDataFile, 0, 64, true))
            {
                Environment.ExitCode = 1;
                CaUtil.StdOut_Error("Write OTP Fail.");
            }
            else
                CaUtil.StdOut_Content(1, "Bank Used : {0}", mBankIdx);
        }

        /// <summary>
        /// Derives the firmware end from image bytes 245, 248 and 249, rounded up to whole 256-byte
        /// sectors. With bit 0 of byte 245 set, byte 249 = 0x12 and byte 248 = 0 give 0x1200. A
        /// nonzero byte 248 gives (0x12+1)&lt;&lt;8 = 0x1300. addOffset adds 0x200, giving 0x1400
        /// or 0x1500. Without firmware, nLen is 0x200 with the offset and left as the caller passed
        /// it otherwise.
        /// </summary>
        private static void MTP_CalcFwLen(ref bool IsFwExist, ref int nLen, bool addOffset)
        {
            if ((sDataFile[245] & 0x01) != 0)
            {
                IsFwExist = true;
                if (sDataFile[248] == 0x00)
                {
                    nLen = sDataFile[249] << 8;
                }
                else
                {
                    nLen = (sDataFile[249] + 1) << 8;
                }
                if (addOffset)
                    nLen += 0x0200;  //Offset
            }
            else
            {
                IsFwExist = false;
                if (addOffset)
                    nLen = 0x0200;   //Offset
            }
        }

        /// <summary>
        /// MTP Update
        /// </summary>
        /// <returns>bool</returns>
        public static bool MTP_Update(bool IsSop2)
        {
            int mLen = 0;
            bool mIsFwExist = false;

            // Byte 0xFF of the image is set to 0xA1 before it is written to sector 0x0100.
            // MTP_CompareFile expects the same value at 0x01FF.
            sDataFile[0xFF] = 0xA1;

            MTP_CalcFwLen(ref mIsFwExist, ref mLen, true);
            // The firmware must end within the 8 KiB memory and buffer.
            if (mLen > sDataFile.Length)
            {
                Environment.ExitCode = ErrCode.Err_FileSize_OverLimit;
                CaUtil.StdOut_Error("Firmware length over MTP size");
                return false;
            }

            if (!dev.Em_Control(16))                // 0x10: Control Mode
            {
                Environment.ExitCode = 9100;
                CaUtil.StdOut_Error("VCONN enable error");
                return false;
            }

            if (!dev.Em_RegOp(IsSop2, 1))          // 0x01: Enter Mode
            {
                Environment.ExitCode = 9101;
                CaUtil.StdOut_Error("Enter Mode error");
                return false;
            }

            if (!dev.Em_RegOp(IsSop2, 16))          // 0x10: MTP Init
            {
                Environment.ExitCode = 9200;
                CaUtil.StdOut_Error("MTP Init error");
                return false;
            }

            CaUtil.StdOut_Content(1, string.Format("Erase 0x{0:X4}-0x{1:X4}", 0x0100, mLen - 1));
            // With mLen 0x1400, sectors 0x0100 through 0x1300 are erased in 256-byte steps, 19 in
            // all. Sector 0x0000 is erased later.
            for (ushort idx = 0x0100; idx < mLen; idx += 0x0100)
            {
                CaUtil.Console_CurLine = true;
                CaUtil.StdOut_Content(2, string.Format("Erase Sector: 0x{0:X4}", idx));
                if (!dev.Em_RegOp_MtpSectorErase(IsSop2, idx, 256))
                {
                    Environment.ExitCode = 9202;
                    CaUtil.StdOut_Error("MTP Sector Erase error");
                    return false;
                }
            }
            CaUtil.StdOut_Content(1, "");

            // The loop has no early exit, so on success the firmware and HW sectors are each
            // written on both passes.
            for (int reTry = 0; reTry < 2; reTry++)
            {
                if (mIsFwExist)
                {
                    CaUtil.StdOut_Content(1, string.Format("Program 0x{0:X4}-0x{1:X4}", 0x0200, mLen - 1));
                    for (ushort idx = 0x0200; idx < mLen; idx += 0x0100)
                    {
                        CaUtil.Console_CurLine = true;
                        CaUtil.StdOut_Content(2, string.Format("Program Sector (FW): 0x{0:X4}", idx));
                        // The file offset equals the MTP address, so firmware bytes at file offset
                        // 0x0200 land at MTP 0x0200.
                        if (!dev.Em_RegOp_MtpSectorWrite(IsSop2, idx, sDataFile, idx))
                        {
                            Environment.ExitCode = 9203;
                            CaUtil.StdOut_Error("MTP Sector Write error");
                            return false;
                        }
                    }
                    CaUtil.StdOut_Content(1, "");
                }

                ushort sectorIdx = 0x0100;
                CaUtil.StdOut_Content(1, string.Format("Program Sector (HW): 0x{0:X4}", sectorIdx));
                // The HW setting comes from file offset 0 but goes to MTP 0x0100. On failure that
                // sector is erased again before returning.
                if (!dev.Em_RegOp_MtpSectorWrite(IsSop2, sectorIdx, sDataFile, 0))
                {
                    dev.Em_RegOp_MtpSectorErase(IsSop2, sectorIdx, 256);
                    Environment.ExitCode = 9203;
                    CaUtil.StdOut_Error("MTP Sector Write error");
                    return false;
                }
            }

            Array.Clear(sDataBufTmp, 0, sDataBufTmp.Length);
            CaUtil.StdOut_Content(1, string.Format("Read 0x{0:X4}-0x{1:X4}", 0, mLen - 1));
            // Read-back starts at 0x0000, so sDataBufTmp also holds the current sector 0, which is
            // needed below for bytes 0x5C-0x5F.
            for (ushort idx = 0; idx < mLen; idx += 0x0100)
            {
                CaUtil.Console_CurLine = true;
                CaUtil.StdOut_Content(2, string.Format("Read Sector: 0x{0:X4}", idx));
                if (!dev.Em_RegOp_MtpSectorRead(IsSop2, idx, sDataBufTmp, idx))
                {
                    Environment.ExitCode = 9204;
                    CaUtil.StdOut_Error("MTP Sector Read error");
                    return false;
                }
            }
            CaUtil.StdOut_Content(1, "");

            for (int i = 0; i < 0x100; i++)
            {
                // The file's first 256 bytes are checked against MTP 0x0100-0x01FF. For example,
                // file byte 0x10 is compared with read-back byte 0x110.
                if (sDataFile[i] != sDataBufTmp[i + 0x0100])
                {
                    Environment.ExitCode = 1004;
                    CaUtil.StdOut_Error("Verify error ({0:X4}_W_{1:X2}_R_{2:X2})", i, sDataFile[i], sDataBufTmp[i + 0x0100]);
                    return false;
                }
            }

            if (mIsFwExist)
            {
                for (int i = 0x0200; i < mLen; i++)
                {
                    if (sDataFile[i] != sDataBufTmp[i])
                    {
                        Environment.ExitCode = 1004;
                        CaUtil.StdOut_Error("Verify error ({0:X4}_W_{1:X2}_R_{2:X2})", i, sDataFile[i], sDataBufTmp[i]);
                        return false;
                    }
                }
            }

            #region Write-Protect: HW Setting : The first and second sectors are duplicated sectors of the same data.
            ushort mOffsetIdx = 0x0000;
            // Sector 0 is built from the file's HW setting, not from what is in MTP.
            Array.Copy(sDataFile, 0x0000, bank0_new_MTP, 0x0000, 0x0100);

            // Keeps the chip's existing bytes 0x5C-0x5F. This depends on sDataBufTmp still holding
            // the read-back, so it must happen before the buffer is cleared below.
            Array.Copy(sDataBufTmp, 0x005C, bank0_new_MTP, 0x005C, 0x0004);   //Load RAM to DATA[5C-5F]

            //CheckSum
            Crc8 mCrc8 = new Crc8(Crc8.ComputePolynomial(EJ899.CRC_Polynomial));
            // The CRC is computed from offset 0 with length argument 0xFE and stored at 0xFE. Byte
            // 0xFF is set only after this.
            bank0_new_MTP[0x00FE] = mCrc8.ComputeHash(bank0_new_MTP, 0x0000, 0x00FE, 0xFF);

            //Bank Enable
            bank0_new_MTP[0x00FF] = 0xA0;

            CaUtil.StdOut_Content(1, string.Format("First Bank Erase"));
            mOffsetIdx = 0x0000;
            // Sector 0x0000 is erased only after the 0x0100 copy and the firmware have been
            // verified.
            if (!dev.Em_RegOp_MtpSectorErase(IsSop2, mOffsetIdx, 256))
            {
                Environment.ExitCode = 9202;
                CaUtil.StdOut_Error("MTP Sector Erase error");
                return false;
            }

            for (int reTry = 0; reTry < 2; reTry++)
            {
                CaUtil.StdOut_Content(1, string.Format("First Bank Program"));
                if (!dev.Em_RegOp_MtpSectorWrite(IsSop2, mOffsetIdx, bank0_new_MTP, 0x0000))
                {
                    Environment.ExitCode = 9203;
                    CaUtil.StdOut_Error("MTP Sector Write error");
                    return false;
                }
            }

            Array.Clear(sDataBufTmp, 0, sDataBufTmp.Length);
            CaUtil.StdOut_Content(1, string.Format("First Bank Read"));
            if (!dev.Em_RegOp_MtpSectorRead(IsSop2, mOffsetIdx, sDataBufTmp, 0x0000))
            {
                Environment.ExitCode = 9204;
                CaUtil.StdOut_Error("MTP Sector Read error");
                return false;
            }

            // All 256 bytes written, including the CRC and the 0xA0 marker, must read back
            // unchanged.
            for (int i = 0; i < 0x100; i++)
            {
                if (bank0_new_MTP[i] != sDataBufTmp[i])
                {
                    Environment.ExitCode = 1004;
                    CaUtil.StdOut_Error("Verify error ({0:X4}_W_{1:X2}_R_{2:X2})", i, bank0_new_MTP[i], sDataBufTmp[i]);
                    return false;
                }
            }
            #endregion

            // Both closing steps run only after sector 0x0000 verifies; an earlier failure returns
            // while still in MTP mode.
            if (!dev.Em_RegOp(IsSop2, 17))          // 0x11: MTP End
            {
                Environment.ExitCode = 9201;
                CaUtil.StdOut_Error("MTP End error");
                return false;
            }

            if (!dev.Em_RegOp(IsSop2, 2))          // 0x02: Exit Mode
            {
                Environment.ExitCode = 9102;
                CaUtil.StdOut_Error("Exit Mode error");
                return false;
            }

            CaUtil.StdOut_Content(1, string.Format("Process finished."));
            return true;
        }
        #endregion

        #region Dump
        /// <summary>
        /// Runs the same control, enter and MTP init sequence as MTP_Update. It then reads all 32
        /// sectors, 0x0000 through 0x1F00, into sDataBufTmp at matching offsets, and closes the
        /// session.
        /// </summary>
        public static bool MTP_Dump(bool IsSop2)
        {
            sDataBufTmp.Fill<byte>(0xFF);
            if (!dev.Em_Control(16))                // 0x10: Control Mode
            {
                Environment.ExitCode = 9100;
                CaUtil.StdOut_Error("VCONN enable error");
                return false;
            }

            if (!dev.Em_RegOp(IsSop2, 1))          // 0x01: Enter Mode
            {
                Environment.ExitCode = 9101;
                CaUtil.StdOut_Error("Enter Mode error");
                return false;
            }

            if (!dev.Em_RegOp(IsSop2, 16))          // 0x10: MTP Init
            {
                Environment.ExitCode = 9200;
                CaUtil.StdOut_Error("MTP Init error");
                return false;
            }

            Array.Clear(sDataBufTmp, 0, sDataBufTmp.Length);
            for (ushort idx = 0; idx < 0x2000; idx += 0x0100)
            {
                CaUtil.Console_CurLine = true;
                CaUtil.StdOut_Content(1, string.Format("Read 0x{0:X4}-0x{1:X4}: Sector 0x{2:X4}", 0x0000, 0x2000, idx));
                if (!dev.Em_RegOp_MtpSectorRead(IsSop2, idx, sDataBufTmp, idx))
                {
                    Environment.ExitCode = 9204;
                    CaUtil.StdOut_Error("MTP Sector Read error");
                    return false;
                }
            }
            CaUtil.StdOut_Content(1, "");

            if (!dev.Em_RegOp(IsSop2, 17))          // 0x11: MTP End
            {
                Environment.ExitCode = 9201;
                CaUtil.StdOut_Error("MTP End error");
                return false;
            }

            if (!dev.Em_RegOp(IsSop2, 2))          // 0x02: Exit Mode
            {
                Environment.ExitCode = 9102;
                CaUtil.StdOut_Error("Exit Mode error");
                return false;
            }

            return true;
        }
        #endregion

        #region Compare
        /// <summary>
        /// Compares sDataFile and sDataBufTmp over [idx, idx+len) and prints each mismatch once
        /// under a single header. Returns true when no byte differs.
        /// </summary>
        private static bool CompareData(int idx, int len)
        {
            byte mXor = 0;
            string err_bytes = "";
            bool ShowHeader = false;
            int errCount = 0;
            for (int i = idx; i < idx + len; i++)
            {
                if (sDataFile[i] == sDataBufTmp[i])
                    continue;
                else
                    errCount++;

                // The XOR marks differing bits, and each side is masked by it. For example, file
                // 0x3C and chip 0x38 give mask 0x04, file 0x04 and chip 0x00.
                mXor = (byte)(sDataFile[i] ^ sDataBufTmp[i]);
                err_bytes = string.Format("{0:X6}_{1:X2}_{2:X2}  ", i, sDataFile[i], sDataBufTmp[i]);
                err_bytes = err_bytes + string.Format("{0:X2}_{1:X2}_{2:X2}", mXor,
                                                                              (byte)(sDataFile[i] & mXor),
                                                                              (byte)(sDataBufTmp[i] & mXor));
                if (!ShowHeader)
                    CaUtil.StdOut_Content_Color(2, "idx     f  c  msk f  c");
                ShowHeader = true;
                CaUtil.StdOut_Content(2, err_bytes);
            }

            // err_bytes is assigned only on a mismatch, so an empty string means every byte
            // matched.
            if (err_bytes.Length == 0)
                return true;

            CaUtil.StdOut_Content(2, "---------------------- error {0} bytes", errCount);
            return false;
        }

        /// <summary>
        /// 將File與Mtp dump out來作比較
        /// </summary>
        /// <param name="IsIncludeHW1">是否比較Hw Setting1</param>
        /// <returns>bool</returns>
        public static bool MTP_CompareFile(bool IsIncludeHW1)
        {
            int mLen = 0;
            bool mIsFwExist = false;
            bool PassFail = true;

            // Without the offset, mLen is the firmware length alone; the firmware compare below
            // starts at 0x0200.
            MTP_CalcFwLen(ref mIsFwExist, ref mLen, false);

            // Copies the HW setting to 0x0100 and sets its last byte to 0xA1, matching how
            // MTP_Update writes sector 0x0100.
            Array.Copy(sDataFile, 0, sDataFile, 0x0100, 0x0100);

            sDataFile[0x01FF] = 0xA1;
            // Sector 0 is then rebuilt as MTP_Update builds it: bytes 0x5C-0x5F come from the
            // chip, 0xA0 goes at 0xFF, and a CRC goes at 0xFE. Because the HW_VERSION bytes come
            // from the chip itself, they always match.
            Array.Copy(sDataBufTmp, 0x005C, sDataFile, 0x005C, 0x0004);   //Load Mtp to File for compare HW_VERSION_REV
            sDataFile[0x00FF] = 0xA0;
            Crc8 mCrc8 = new Crc8(Crc8.ComputePolynomial(EJ899.CRC_Polynomial));
            sDataFile[0x00FE] = mCrc8.ComputeHash(sDataFile, 0x0000, 0xFE, 0xFF);

            if (IsIncludeHW1)
            {
                CaUtil.StdOut_Content(1, string.Format("Compare HW Setting 1 (Skip HW_VERSION 0x005C-0x005F)"));
                // Sector 0 is compared only on request; sector 0x0100 is always compared.
                if (!CompareData(0, 0x0100))
                    PassFail = false;
            }

            CaUtil.StdOut_Content(1, string.Format("Compare HW Setting 2"));
            if (!CompareData(0x0100, 0x0100))
                PassFail = false;

            if (mIsFwExist)
            {
                CaUtil.StdOut_Content(1, string.Format("Compare Firmware"));
                // For example, a firmware length of 0x1200 compares bytes 0x0200 through 0x13FF.
                if (!CompareData(0x0200, mLen))
                    PassFail = false;
            }

            // Every section is compared even after a failure, so all mismatches are printed before
            // the result is set.
            if (PassFail)
                CaUtil.StdOut_Content(1, string.Format("Process finished."));
            else
                ErrCode.SetError(1, string.Format("Compare fail."));
            return PassFail;
        }

        #endregion
    }
}

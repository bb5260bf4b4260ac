/*
 * Runs in-system programming jobs. GetIspInfo_EJ899 turns command-line arguments into an IspInfo
 * for an EJ899 job, and IspProcess runs every queued IspInfo in turn. Each job shows its chip
 * configuration, then one of three paths runs: a Program job loads and pads the image file, a Dump
 * job allocates a read buffer sized for the chip, and an EJ732 job with IseMarker set goes to its
 * own routine. Program and Dump jobs then call the chip-specific process, and a Dump job ends by
 * writing the read buffer to a file or comparing it with one. The jobs share per-run state in
 * fields (ispInfo, sDataFile_Write, sDataFile_Read, HasExecDumpSaveFile, bHit_NotFinalCheck), and
 * the result is reported once in IspProcess's finally block.
 */
using DrateTo.FunHwSetting;
using DrateTo.Util;
using System;
using System.Collections.Generic;
using System.IO;

namespace DrateTo.FunIsp
{
    public partial class IspAction
    {
        /// <summary>
        /// Start time taken once in IspProcess before the job loop, so the elapsed time printed in
        /// finally covers all queued jobs, not just the last one.
        /// </summary>
        private DateTime dt = new DateTime();
        /// <summary>
        /// The job being run, set from ispInfoList[ia] at the top of each loop pass and read by
        /// LoadFile, Dump_Initiate, Dump_Compare and Dump_SaveFile.
        /// </summary>
        private IspInfo ispInfo = null;
        private BusType busType;
        private RegAccType regType;
        /// <summary>
        /// Unpadded length of the last loaded input file; LoadFile uses it for the read count and
        /// for the EJ732 size check.
        /// </summary>
        private int nInputFileSize;
        /// <summary>
        /// Overall outcome: false at the start of IspProcess and overwritten by each step, so an
        /// early return leaves it false and finally reports an error.
        /// </summary>
        private bool bResult;
        private bool IsFlashOp;

        //--------------------------------------------------------
        const int ProgramUnit = 0x100;

        //--------------------------------------------------------
        private bool ProgressEn = true;
        /// <summary>
        /// When true, the finally block of IspProcess prints no result message; reset to false at
        /// the start of every job.
        /// </summary>
        private bool IsDisableMsg = false;
        /// <summary>
        /// Header text such as "Write: 000000-001FFF" built by the string overload of
        /// Flash_ShowProgress and reused by the numeric overload for each percentage line and the
        /// final 100% line.
        /// </summary>
        private string strProgress = "";
        /// <summary>
        /// The numeric Flash_ShowProgress overload prints only when val is an exact multiple of
        /// this; IspProcess resets it to 1024 before the jobs run.
        /// </summary>
        private int ProgressUnit = 1024;
        /// <summary>
        /// Transfer buffers sized to the HID buffer size of the device class.
        /// </summary>
        private byte[] bWriteBuf = new byte[Hardware.DevCyneRo.HidBufferSize];
        private byte[] bReadBuf = new byte[Hardware.DevCyneRo.HidBufferSize];
        private byte[] bWriteBuf_Tmp = new byte[10];
        private byte[] bReadBuf_Tmp = new byte[10];
        /// <summary>
        /// Holds a quarter as many 32-bit words as the HID buffer has bytes, so its byte size
        /// equals bWriteBuf.
        /// </summary>
        private UInt32[] u32WrData = new UInt32[Hardware.DevCyneRo.HidBufferSize / 4];
        private UInt32[] u32RdData = new UInt32[Hardware.DevCyneRo.HidBufferSize / 4];
        /// <summary>
        /// Image to program; LoadFile pads it to a multiple of ProgramUnit with 0xFF.
        /// </summary>
        private byte[] sDataFile_Write = null;
        /// <summary>
        /// Data read back from the chip. LoadFile allocates it at the same padded length as
        /// sDataFile_Write for Program jobs, and Dump_Initiate sizes it for Dump jobs;
        /// Dump_SaveFile writes or compares all of it.
        /// </summary>
        private byte[] sDataFile_Read = null;
        /// <summary>
        /// Set by Dump_SaveFile so it acts once per job even if called again.
        /// </summary>
        private bool HasExecDumpSaveFile = false;

        //--------------------------------------------------------
        private const Int32 ShowTimeSpend_Limit = 500;
        ushort DMA_ActionCnt = 0;
        ushort DMA_TransferCnt = 0;
        ushort DMA_TransferCnt_Split = 0;

        //--------------------------------------------------------
        private bool MTP_IsWrite = false;
        private bool MTP_IsReadTrimData = false;
        private bool MTP_IsProcessErrorBytes = false;
        private byte[] MTP_TrimData_Read = new byte[6];
        private Int32 MTP_Byte_ReadWrite_Size = 0;
        const Byte EJ899_Host_HeartBit_LongTime = 30;
        const Byte EJ899_Host_Flag_Enable = 0x80;
        const Byte EJ899_Host_Flag_I2C_Disable = 0x40;
        const Boolean MTP_Measurement_MaxPath = false;
        const Byte MTP_CFG_READ_TIME_CLK = 0x02;
        const Byte MTP_CFG_READ_TIME_DIV = 0x00;
        const Byte MTP_CFG_WRITE_TIME_CLK = 0x03;
        const Byte MTP_CFG_WRITE_TIME_DIV = 0x03;

        //--------------------------------------------------------
        private bool SPI_Update_AllImageData = false; 
        private Int32 SPI_Erase_Len = 0;
        private Int32 SPI_Write_Len = 0;
        
        //--------------------------------------------------------
        private bool bPauseOtherThread;
        private bool bTarget_FwAlive;
        private bool bTarget_FwAlive_PauseOtherThread;
        private bool bTarget_FwAlive_HeartbeatOk;
        private bool bAfterFinish_ResetChip;
        private bool bHit_NotFinalCheck;

        private UInt16 I2CM_Actuator_Addr;
        private List<BlockInfo> blkList_R;
        private UInt32 DMA_32_Buffer_Address;
        private UInt16 DMA_Buffer_Address;
        const UInt32 RAM_DMA_BUFFER_ADDRESS = 0x2001FC00;
        private UInt16 DDC2BI_ram_addr = 0;
        int DDC2BI_RSP_OFF_LEN = 1;
        int DDC2BI_RSP_OFF_CMD = 6;
        private byte[] DDC2BI_bWriteBuf = null;
        private const int DDC2BI_DELAY_READINGBACK = 39;
        private const int DDC2BI_DELAY_NULLMESSAGE = 39;
        private const int DDC2BI_HEART_BEAT = 35;

        //--------------------------------------------------------
        public uint HWSET_OFF_PD1;
        public uint HWSET_OFF_PD1_BK;
        public uint HWSET_OFF_PD2;
        public uint HWSET_OFF_PD2_BK;
        /// <summary>
        /// Length of one PD region; Dump_Compare copies this many bytes from each primary offset to
        /// its backup offset.
        /// </summary>
        public uint IMAGE_SIZE_PD;
        /// <summary>
        /// Exact size an EJ732 image must have when not selecting PD1, and the EJ732 dump buffer
        /// size.
        /// </summary>
        public uint IMAGE_SIZE_FULL;
        public uint IMAGE_SIZE_SINGLE;
        /// <summary>
        /// Source offsets (PD1, PD2) and destination offsets (the _BK fields) used when
        /// Dump_Compare builds backup copies inside the file image.
        /// </summary>
        public uint IMAGE_OFF_PD1;
        public uint IMAGE_OFF_PD1_BK;
        public uint IMAGE_OFF_PD2;
        public uint IMAGE_OFF_PD2_BK;

        //--------------------------------------------------------
        private EJ899_MTP_Program_Timing MTP_ProgTiming;

        //--------------------------------------------------------
        public IspAction()
        {
            // Logs the concrete type name when an instance is created.
            log.Info(GetType().Name);
        }
        /// <summary>
        /// Empties the static job list; call before queuing new jobs, because IspProcess runs every
        /// entry still in the list.
        /// </summary>
        public static void Initiate()
        {
            ispInfoList.Clear();
            CaUtil.StdOut_Title("In-System Programming");
        }
        /// <summary>
        /// Fills ispInfo from args for an EJ899 job. Only the first operation option found in the
        /// if/else order counts, so "-p" wins over "-d" when both are given. Each option's values
        /// are read by position after the option's index. Returns true only when an operation was
        /// found and every required value parsed. Otherwise it records error 2 and logs the
        /// arguments.
        /// </summary>
        public static bool GetIspInfo_EJ899(string[] args, ref IspInfo ispInfo)
        {
            int argIdx = 0;
            int nIntValue = 0;
            string strPath = "";
            int argc = args.Length;
            bool bFileClause = false;
            bool bIsDDC2BI_ISP = false;
            object objTmp = null;

            try
            {
                // Defaults for both I2C addresses; -path may replace them.
                ispInfo.chip = ChipType.EJ899;
                ispInfo.I2c0Addr = 0xC0;
                ispInfo.I2c1Addr = 0xC0;

                // Args_Find_Options yields the option's index or -1, and that index is kept in
                // argIdx so the following value reads start right after the option.
                if ((argIdx = CaUtil.Args_Find_Options(args, "-p")) != -1)
                {
                    ispInfo.op = IspOp.Program;
                    bFileClause = true;
                }
                else if ((argIdx = CaUtil.Args_Find_Options(args, "-d")) != -1)
                {
                    ispInfo.op = IspOp.Dump;
                    bFileClause = true;
                }
                else if ((argIdx = CaUtil.Args_Find_Options(args, "-cmp")) != -1)
                {
                    // A compare is a Dump with IsCompare set, so Dump_SaveFile compares the chip
                    // data with the named file instead of writing it.
                    ispInfo.op = IspOp.Dump;
                    bFileClause = true;
                    ispInfo.IsCompare = true;
                }
                else if ((argIdx = CaUtil.Args_Find_Options(args, "-e")) != -1)
                {
                    ispInfo.op = IspOp.Erase;
                }
                else if ((argIdx = CaUtil.Args_Find_Options(args, "-i")) != -1)
                {
                    ispInfo.op = IspOp.GetInfoFromChip;
                }
                else if ((argIdx = CaUtil.Args_Find_Options(args, "-ichk")) != -1)
                {
                    ispInfo.op = IspOp.GetInfoFromChip_wCheck;
                    bFileClause = true;
                }
                else if ((argIdx = CaUtil.Args_Find_Options(args, "-v")) != -1)
                {
                    ispInfo.op = IspOp.GetVerFromChip;
                }
                else if ((argIdx = CaUtil.Args_Find_Options(args, "-ddc2bi_isp")) != -1)
                {
                    // Takes three positional values, then two file names. For "-ddc2bi_isp 6E 100
                    // 32 a.bin b.bin" the hex byte, the clock and the payload size come from
                    // option+1..+3. The file clause below reads a.bin at +4 and b.bin at +5. Any
                    // missing value jumps to L0.
                    ispInfo.op = IspOp.DDC2BI_ISP;
                    bFileClause = true;
                    bIsDDC2BI_ISP = true;
                    argIdx++;
                    if (!CaUtil.Args_Find_Options_HexByte(args, argIdx, ref ispInfo.DCC2BI_ddc_desc_addr)) goto L0;
                    argIdx++;
                    if (!CaUtil.Args_Find_Options_Short(args, argIdx, ref ispInfo.I2C_Clock)) goto L0;
                    argIdx++;
                    if (!CaUtil.Args_Find_Options_Short(args, argIdx, ref ispInfo.DDC2BI_max_payload_size)) goto L0;
                }
                else if ((argIdx = CaUtil.Args_Find_Options(args, "-ddc2bi_ver")) != -1)
                {
                    // Needs only the hex descriptor address and takes no file name.
                    ispInfo.op = IspOp.DDC2BI_VER;
                    argIdx++;
                    if (!CaUtil.Args_Find_Options_HexByte(args, argIdx, ref ispInfo.DCC2BI_ddc_desc_addr)) goto L0;
                }
                // The file name follows the operation's last consumed value, so argIdx is advanced
                // once more before reading it.
                if (bFileClause)
                {
                    argIdx++;
                    if (CaUtil.Args_Find_Options_String(args, argIdx, ref ispInfo.strFileName)) argIdx++; else goto L0;
                    if (bIsDDC2BI_ISP)
                    {
                        if (CaUtil.Args_Find_Options_String(args, argIdx, ref ispInfo.strFileName_1)) argIdx++; else goto L0;
                    }
                }
                // The empty branch makes an unrecognised operation fall through to L0, so no
                // operation option means failure with error 2.
                if (ispInfo.op == IspOp.Unknow)
                {
                }
                else
                {
                    // "-mtp" is checked first and wins over "-spi"; with neither, flashType is
                    // left as it was.
                    if ((argIdx = CaUtil.Args_Find_Options(args, "-mtp")) != -1)
                    {
                        ispInfo.flashType = FlashType.MTP;
                    }
                    else if ((argIdx = CaUtil.Args_Find_Options(args, "-spi")) != -1)
                    {
                        ispInfo.flashType = FlashType.SPI;
                        // Default SPI size is 0x8000 bytes. A following integer replaces it in
                        // KiB, so "-spi 64" gives 65536. A non-integer next argument keeps the
                        // default.
                        ispInfo.nFlashSize = 0x8000;
                        if (CaUtil.Args_Find_Options_Int(args, argIdx + 1, ref nIntValue)) ispInfo.nFlashSize = nIntValue * 1024;
                    }
                    // The word after "-path" must name an EJ899_AccPath member, or parsing fails.
                    // I2C paths then require a hex I2C0 address. The two-address kit path also
                    // requires a hex I2C1 address. An optional config string may follow.
                    if ((argIdx = CaUtil.Args_Find_Options(args, "-path")) != -1)
                    {
                        argIdx++;
                        // If "-path" is the last argument, indexing past the end throws, and the
                        // catch block turns that into error 2.
                        strPath = args[argIdx++];
                        objTmp = Util.EnumUtil.GetEnumObj(typeof(Util.EJ899_AccPath), strPath, true);
                        if (objTmp == null) goto L0;
                        ispInfo.accPath = (Util.EJ899_AccPath)objTmp;
                        switch (ispInfo.accPath)
                        {
                            case EJ899_AccPath.USB_EJ899_I2C0_EJ899:
                            case EJ899_AccPath.USB_KIT_I2C0_EJ899:
                            case EJ899_AccPath.USB_KIT_I2C0_EJ899_I2C1_EJ899:
                            case EJ899_AccPath.PMIO0_EC_I2C0_EJ899:
                                if (!CaUtil.Args_Find_Options_HexByte(args, argIdx++, ref ispInfo.I2c0Addr)) goto L0;
                                break;
                        }
                        if (ispInfo.accPath == EJ899_AccPath.USB_KIT_I2C0_EJ899_I2C1_EJ899)
                        {
                            if (!CaUtil.Args_Find_Options_HexByte(args, argIdx++, ref ispInfo.I2c1Addr)) goto L0;
                            if (CaUtil.Args_Find_Options_String(args, argIdx, ref ispInfo.strAccPathCfg)) argIdx++;
                        }
                        // A further string, if present, is stored as the access path config; for
                        // paths without an address it is the word right after the path name.
                        if (CaUtil.Args_Find_Options_String(args, argIdx, ref ispInfo.strAccPathCfg)) argIdx++;
                    }
                    if ((argIdx = CaUtil.Args_Find_Options(args, "-devpath")) != -1)
                    {
                        argIdx++;
                        // Takes the next argument verbatim; a missing value throws and is reported
                        // through the catch block.
                        ispInfo.strDevicePath = args[argIdx++];
                    }
                    if ((argIdx = CaUtil.Args_Find_Options(args, "-devitfnum")) != -1)
                    {
                        argIdx++;
                        if (CaUtil.Args_Find_Options_Int(args, argIdx, ref nIntValue)) ispInfo.nDeviceItfNum = nIntValue;
                    }

                    // Requires a mode word, compared in lower case. "cc" and "vconn" set one flag
                    // each, "cc_vconn" sets both, and any other word sets only
                    // Force_DisconnectTypeC. A missing word fails with error 2.
                    if ((argIdx = CaUtil.Args_Find_Options(args, "-forcedisc")) != -1)
                    {
                        argIdx++;
                        ispInfo.Force_DisconnectTypeC = true;
                        strPath = "";
                        if (!CaUtil.Args_Find_Options_String(args, argIdx++, ref strPath)) goto L0;
                        if (strPath.ToLower() == "cc")
                        {
                            ispInfo.DisconnectTypeC_CC = true;
                        }
                        else if (strPath.ToLower() == "vconn")
                        {
                            ispInfo.DisconnectTypeC_VCONN = true;
                        }
                        else if (strPath.ToLower() == "cc_vconn")
                        {
                            ispInfo.DisconnectTypeC_CC = true;
                            ispInfo.DisconnectTypeC_VCONN = true;
                        }
                    }

                    // A bare flag with no value.
                    if ((argIdx = CaUtil.Args_Find_Options(args, "-rstn")) != -1)
                    {
                        ispInfo.bDisableChipReset = true;
                    }

                    //--------------------------------------------------------
                    if (ispInfo.op == IspOp.Program)
                    {
                        // Only for Program: "-crc" must be followed by a hex 32-bit value, which
                        // Program_Initiate compares with the CRC32 of the file.
                        if ((argIdx = CaUtil.Args_Find_Options(args, "-crc")) != -1)
                        {
                            argIdx++;
                            ispInfo.bCheckCrc32 = true;
                            if (CaUtil.Args_Find_Options_HexUint32(args, argIdx, ref ispInfo.uiCrc32)) argIdx++; else goto L0;
                        }
                    }
                    if (ispInfo.op == IspOp.Program)
                    {
                        // A bare flag; the argIdx step has no later reader.
                        if ((argIdx = CaUtil.Args_Find_Options(args, "-vuc")) != -1)
                        {
                            argIdx++;
                            ispInfo.bVersionUpgradeCheck = true;
                        }
                    }
                    //--------------------------------------------------------
                    return true;
                }

            // Reached by goto when a required value is missing or malformed, or when no operation
            // option was found.
            L0:
                ErrCode.SetError(2, "Parameter Invalid.");
                log.Error("GetInfo_EJ899 failed: " + String.Join(" ", args));
                return false;
            }
            catch (Exception ex)
            {
                // Exceptions such as reading past the end of args are reported as the same
                // parameter error code 2.
                ErrCode.SetError(2, ex.Message);
                log.Error(ex);
                return false;
            }
        }

        //--------------------------------------------------------
        private bool LoadFile(string strFileName)
        {
            int nLen = 0;
            // The stream stays open through the chip-specific checks below, because the EJ899 and
            // EJ732 CRC routines take it as input; every exit after this point closes it.
            Stream DataFileRead = File.Open(strFileName, FileMode.Open, FileAccess.Read, FileShare.Read);

            nInputFileSize = (int)DataFileRead.Length;
            // Rounds the file length up to a multiple of ProgramUnit: a 1000-byte file gives
            // ceil(1000/256)=4 units, so 1024 bytes. Bytes 1000..1023 keep the 0xFF fill, and both
            // buffers have equal length for Buffer_Verify.
            nLen = (int)Math.Ceiling(nInputFileSize / (double)ProgramUnit) * ProgramUnit;
            sDataFile_Write = new byte[nLen];
            sDataFile_Read = new byte[nLen];
            for (int i = 0; i < nLen; i++)
            {
                sDataFile_Write[i] = 0xFF;
                sDataFile_Read[i] = 0xFF;
            }

            // A single Read must return the whole file; a shorter count fails with error 3.
            if (nInputFileSize != DataFileRead.Read(sDataFile_Write, 0, nInputFileSize))
            {
                ErrCode.SetError(3, "Read File Failed.");
                goto L1;
            }

            // For every EJ732 selection except PD1, the unpadded file must be exactly
            // IMAGE_SIZE_FULL bytes, or error 6 is set.
            if (ispInfo.chip == ChipType.EJ732)
            {
                if (ispInfo.ej732_ImageSelect != EJ732_ImageType.PD1)
                {
                    if (nInputFileSize != IMAGE_SIZE_FULL)
                    {
                        ErrCode.SetError(6, "File Size Not Match.");
                        goto L1;

                    }
                }
            }
            // For ALRATRO user-code images the first 0x3000 bytes are dropped from both buffers, so
            // offsets in the buffers start after that region; a padded buffer shorter than 0x3000
            // makes RemoveRange throw.
            if (ispInfo.chip == ChipType.ALRATRO)
            {
                if (ispInfo.alratro_ImageSelect == Util.ImageType.UserCode)
                {
                    List<Byte> dt = new List<byte>(sDataFile_Write);
                    dt.RemoveRange(0, 0x3000);
                    sDataFile_Write = dt.ToArray();

                    dt = new List<byte>(sDataFile_Read);
                    dt.RemoveRange(0, 0x3000);
                    sDataFile_Read = dt.ToArray();
                }
            }
            // EJ899 generates a CRC from the open stream, and its failure aborts the load. EJ732
            // checks the file's CRC32 unless PD1 is selected, then fills bytes 0x0B..0x0F of the
            // write buffer with 0xFF. Dump_Compare reports that same range as the skipped CRC
            // area.
            switch (ispInfo.chip)
            {
                case ChipType.EJ899:
                    //---- gen CRC and set to memory
                    if (!FunHwSetting.EJ899.GenCRC(DataFileRead, true)) goto L1;
                    break;
                case ChipType.EJ732:
                    if (ispInfo.ej732_ImageSelect != EJ732_ImageType.PD1)
                    {
                        if (!FunHwSetting.EJ732_GenImg.Check_CRC32(DataFileRead))
                        {
                            goto L1;
                        }
                    }
                    sDataFile_Write[0x0B] = 0xFF;
                    sDataFile_Write[0x0C] = 0xFF;
                    sDataFile_Write[0x0D] = 0xFF;
                    sDataFile_Write[0x0E] = 0xFF;
                    sDataFile_Write[0x0F] = 0xFF;
                    break;
            }
            DataFileRead.Close();
            return true;

        L1:
            DataFileRead.Close();
            return false;
        }
        /// <summary>
        /// Compares nLen bytes of two arrays, each read from its own start offset, and stops at the
        /// first mismatch. On a final check the mismatch goes to the console and sets error 1004.
        /// Otherwise it only logs and sets bHit_NotFinalCheck, leaving the decision to the caller
        /// through CheckError_NotFinalCheck.
        /// </summary>
        private bool Buffer_Verify(byte[] bDataWrite, int nOffWrite, byte[] bDataRead, int nOffRead, int nLen, bool IsFinalCheck = true)
        {
            // Cleared on every call, so the flag reflects only the latest verify.
            bHit_NotFinalCheck = false;
            for (int i = 0; i < nLen; i++)
            {
                if (bDataWrite[i + nOffWrite] != bDataRead[i + nOffRead])
                {
                    // idx is the position within the compared range, not the absolute index: with
                    // nOffWrite 0x100 and a mismatch at write byte 0x105, the log shows idx=0005.
                    String strLog = String.Format("Verify Failed. idx={0:X4} W[{1:X2}]-R[{2:X2}] {3}", i, bDataWrite[i + nOffWrite], bDataRead[i + nOffRead], IsFinalCheck);
                    if (IsFinalCheck)
                    {
                        CaUtil.StdOut_Error(strLog);
                        ErrCode.SetError(1004, strLog);
                    }
                    else
                    {
                        bHit_NotFinalCheck = true;
                        log.Error(strLog);
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True only when the most recent Buffer_Verify failed as a non-final check; otherwise it
        /// logs the current exit code and returns false.
        /// </summary>
        private bool CheckError_NotFinalCheck()
        {
            if (bHit_NotFinalCheck)
            {
                return true;
            }
            log.DebugFormat("CheckError_NotFinalCheck {0:X4} {1}", Environment.ExitCode, bHit_NotFinalCheck);
            return false;
        }

        /// <summary>
        /// Unsigned overloads forward to the int versions by casting.
        /// </summary>
        private void Flash_ShowProgress(bool bFinished, uint val, uint total)
        {
            Flash_ShowProgress(bFinished, (int)val, (int)total);
        }
        private void Flash_ShowProgress(string strOp, uint start, uint end)
        {
            Flash_ShowProgress(strOp, (int)start, (int)end);
        }
        /// <summary>
        /// When finished, prints strProgress with 100% in console mode, or hides the GUI progress
        /// bar. Otherwise it reports a percentage only on multiples of ProgressUnit. With 1024, val
        /// 1500 prints nothing and val 2048 prints.
        /// </summary>
        private void Flash_ShowProgress(bool bFinished, int val, int total)
        {
            if (bFinished)
            {
                if (CaUtil.Console_Mode)
                {
                    CaUtil.Console_CurLine = true;
                    CaUtil.StdOut_Content(1, "{0}   {1}", strProgress, "100%");
                    CaUtil.StdOut_Content(1, "");
                }
                else
                    FMain.Invoke_Progress_Disable();
                return;
            }

            if ((val % ProgressUnit) == 0)
            {
                val = CaUtil.Math_GetPercentage(val, total);
                if (CaUtil.Console_Mode)
                {
                    CaUtil.Console_CurLine = true;
                    CaUtil.StdOut_Content(1, "{0}   {1}%", strProgress, val);
                }
                else
                    FMain.Invoke_Progress_Update(val);
            }
        }
        /// <summary>
        /// Call this before the numeric overload: it builds strProgress with six hex digits per
        /// address, for example "Read: 000000-001FFF", prints it, and sets status label 0 to the
        /// operation name.
        /// </summary>
        private void Flash_ShowProgress(string strOp, int start, int end)
        {
            if (CaUtil.Console_Mode) CaUtil.Console_CurLine = true;
            strProgress = String.Format("{0}: {1:X6}-{2:X6}", strOp, start, end);
            CaUtil.StdOut_Content(1, strProgress);
            FMain.Invoke_SetStatusLabel(0, strOp);
        }
        //--------------------------------------------------------
        public void IspProcess()
        {
            // Runs every queued job in order. A failing step returns at once, so later jobs are
            // skipped, but finally still prints the result and unlocks the UI. Any exception
            // becomes error 1000.
            try
            {
                bResult = false;
                HasExecDumpSaveFile = false;
                // The UI lock taken here is released by Invoke_UnlockControl in finally on every
                // exit path.
                FMain.Invoke_LockControl();
                dt = DateTime.Now;
                ProgressUnit = 1024;
                Util.CfgCyneRo cfgmykit = Util.CfgCyneRo.Load();
                // Sets a static size from the configuration before any job runs, so every ALRATRO
                // job uses the configured full size.
                PrinoRex.ALRATRO.CODE_SIZE_FULL = cfgmykit.IspCfg.IspALRATRO.Full_Size;

                // Appends BurnInTesting_Count more entries taken from the first job, so the loop
                // runs Count+1 times. The added entries stay in the list until Initiate clears it.
                if (BurnInTesting_Enable)
                {
                    for (int i = 0; i < BurnInTesting_Count; i++)
                        ispInfoList.Add(ispInfoList[0]);
                }
                for (int ia = 0; ia < ispInfoList.Count; ia++)
                {
                    //重覆多筆工作時所回顯的訊息間隔
                    if (ia != 0) CaUtil.StdOut_Content(1, "");
                    //----
                    IsDisableMsg = false;
                    HasExecDumpSaveFile = false;
                    ispInfo = ispInfoList[ia];
                    //
                    for (int j = 0; j < SpiFlash.JEDEC.Length; j++)
                    {
                        SpiFlash.JEDEC[j] = 0xFF;
                    }
                    // SPI_Flash and ALRATRO may stop the run here with bResult still false, which
                    // finally reports as an error. An unlisted chip type throws and ends up as
                    // error 1000.
                    switch (ispInfo.chip)
                    {
                        case ChipType.EJ732:
                            EJ732_Show_Config();
                            break;
                        case ChipType.EJ899:
                            EJ899_Show_Adjust_Config();
                            break;
                        case ChipType.Saturn:
                            Saturn_Show_Config();
                            break;
                        case ChipType.SPI_Flash:
                            if (!SPI_Flash_Show_Config()) return;
                            break;
                        case ChipType.ALRATRO:
                            if (!ALRATRO_Show_Config()) return;
                            break;
                        default:
                            throw new Exception("ChipType not support");
                    }

                    // An EJ732 job with IseMarker set takes its own path: no file load, no dump
                    // buffer, no Dump_SaveFile.
                    if (ispInfo.chip == ChipType.EJ732 && ispInfo.IseMarker)
                    {
                        if (!(bResult = EJ732_Process_903())) return;
                    }
                    else
                    {
                        // Program loads the image file first and Dump allocates the read buffer
                        // first; other operations go straight to the chip process.
                        if (ispInfo.op == IspOp.Program)
                        {
                            if (!(bResult = Program_Initiate())) return;
                        }
                        else if (ispInfo.op == IspOp.Dump)
                        {
                            if (!(bResult = Dump_Initiate())) return;
                        }

                        switch (ispInfo.chip)
                        {
                            case ChipType.EJ732:
                                if (!(bResult = EJ732_Process())) return;
                                break;
                            case ChipType.EJ899:
                                if (!(bResult = EJ899_Process())) return;
                                break;
                            case ChipType.Saturn:
                                if (!(bResult = Saturn_Process())) return;
                                break;
                            case ChipType.SPI_Flash:
                                if (!(bResult = SPI_Flash_Process())) return;
                                break;
                            case ChipType.ALRATRO:
                                if (!(bResult = ALRATRO_Process())) return;
                                break;
                        }
                        // Runs after the chip process; the HasExecDumpSaveFile guard keeps it from
                        // saving or comparing twice in one job.
                        if (ispInfo.op == IspOp.Dump)
                        {
                            if (!(bResult = Dump_SaveFile())) return;
                        }
                    }
                    //---- if success and has inform call back, then do it
                    if (bResult && ispInfo.InformMethod != null) ispInfo.InformMethod.Invoke(null, null);
                    //---- 複數工作時
                    if (BurnInTesting_Enable)
                    {
                        CaUtil.StdOut_Content(1, "{0}", ia);
                        // In burn-in mode, prints the pass index and waits BurnInTesting_Sleep
                        // milliseconds before the next pass.
                        System.Threading.Thread.Sleep((int)BurnInTesting_Sleep);
                    }
                    else
                    {
                        if (ispInfoList.Count > 1) CaUtil.StdOut_Content(1, "Action: {0}", ia);
                    }
                }
            }
            catch (Exception ex)
            {
                bResult = false;
                ErrCode.SetError(1000, ex.Message);
                log.Error(ex);
            }
            finally
            {
                //---
                if (!IsDisableMsg)
                {
                    // The elapsed time is shown only from 500 ms up: 1234 ms gives "   [1.234
                    // seconds]", while 300 ms gives an empty string.
                    double time_ms = DateTime.Now.Subtract(dt).TotalMilliseconds;
                    string strTime = time_ms < ShowTimeSpend_Limit
                        ? "" : String.Format("   [{0:0.000} seconds]", time_ms / 1000);

                    if (bResult)
                    {
                        if (time_ms > ShowTimeSpend_Limit) CaUtil.StdOut_Content(1, "Process Finished. " + strTime);
                        if (!CaUtil.Console_Mode) CaUtil.ShowMsgBox_Ok("Process Finished. ");
                    }
                    else
                    {
                        // When Environment.ExitCode is still 0 on failure, sets error 1 with empty
                        // texts before the error line is built from ErrCode.Err_Description.
                        if (Environment.ExitCode == 0)
                        {
                            ErrCode.SetError(1, "", "");
                        }
                        string strTmp = String.Format("Error- {0}", ErrCode.Err_Description + strTime);
                        CaUtil.Console_ForceNewLine = true;
                        CaUtil.StdOut_Error(strTmp);
                        if (!CaUtil.Console_Mode) CaUtil.ShowMsgBox_Failed(strTmp);
                    }
                }
                // Resets the status, hides the progress bar and unlocks controls whether the run
                // succeeded, failed or threw.
                FMain.Invoke_ResetStatus();
                FMain.Invoke_Progress_Disable();
                FMain.Invoke_UnlockControl();
            }
        }

        //--------------------------------------------------------
        private bool Program_Initiate()
        {
            // Loads and pads the image first. For EJ899 it then reads image information from the
            // same file. With -crc, it compares the file's CRC32 with the given value and fails
            // with error 4, showing both values, when they differ.
            if (!LoadFile(ispInfo.strFileName)) return false;

            if (ispInfo.chip == ChipType.EJ899)
            {
                if (!FunHwSetting.EJ899_GenImg.GetInfo_FromFile(ispInfo.strFileName, false))
                    return false;
            }
            if (ispInfo.bCheckCrc32)
            {
                UInt32 u32 = Checksum.Get_CRC_FromFile(ChecksumAlg.CRC32, ispInfo.strFileName);
                if (u32 != ispInfo.uiCrc32)
                {
                    ErrCode.SetError(4, String.Format("CRC Error:  [Parameter-{0:X8}] != [File-{1:X8}]", ispInfo.uiCrc32, u32));
                    return false;
                }
            }
            return true;
        }

        //--------------------------------------------------------
        private bool Dump_Initiate()
        {
            // Sizes the dump buffer by chip. EJ899 MTP gets 8192 bytes and EJ899 SPI gets
            // nFlashSize; other EJ899 flash types keep the old buffer. EJ732 gets IMAGE_SIZE_FULL
            // bytes filled with 0xFF. Saturn gets 8192 bytes for MTP, or the EEPROM capacity
            // otherwise. ALRATRO gets OpAddr_Size bytes. SPI_Flash allocates nothing here. Always
            // returns true.
            switch (ispInfo.chip)
            {
                case ChipType.EJ899:
                    if (ispInfo.flashType == FlashType.MTP)
                    {
                        sDataFile_Read = new byte[8192];
                    }
                    else if (ispInfo.flashType == FlashType.SPI)
                    {
                        sDataFile_Read = new byte[ispInfo.nFlashSize];
                    }
                    break;
                case ChipType.EJ732:
                    sDataFile_Read = new byte[IMAGE_SIZE_FULL];
                    for (int i = 0; i < sDataFile_Read.Length; i++) sDataFile_Read[i] = 0xFF;
                    break;
                case ChipType.Saturn:
                    if (ispInfo.IsMtpFlash)
                    {
                        sDataFile_Read = new byte[8192];
                    }
                    else
                    {
                        sDataFile_Read = new byte[ispInfo.Eeprom_MemoryCapacity];
                    }
                    break;
                case ChipType.ALRATRO:
                    sDataFile_Read = new byte[ispInfo.OpAddr_Size];
                    break;
            }
            return true;
        }
        /// <summary>
        /// Copies len bytes inside one buffer, from offset from to offset to, in ascending order;
        /// for example, from 0x100 to 0x900 with len 0x200 fills 0x900..0xAFF.
        /// </summary>
        private void Compare_Prepare(byte[] bBuf, UInt32 from, UInt32 to, UInt32 len)
        {
            for (int j = 0; j < len; j++)
            {
                bBuf[j + to] = bBuf[j + from];
            }
        }
        /// <summary>
        /// Reads the whole compare file and requires the chip buffer to be at least as long. EJ899
        /// MTP shortens the compared length. EJ732 compares only the read blocks, skipping the CRC
        /// and trim areas. Every other case compares the first nLen bytes. The first difference
        /// sets error 1 with its index and both byte values.
        /// </summary>
        private bool Dump_Compare()
        {
            try
            {
                int nLen = 0;
                int nIdx = 0;
                bool bSkipCrc = false;
                bool bSkipTrimCode = false;
                string strSkipInfo = "";
                Stream DataFileRead = File.Open(ispInfo.strFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                byte[] bDataFile = new byte[DataFileRead.Length];

                if (DataFileRead.Length != DataFileRead.Read(bDataFile, 0, (int)DataFileRead.Length))
                {
                    DataFileRead.Close();
                    ErrCode.SetError(3, "Read File Failed.");
                    return false;
                }
                DataFileRead.Close();

                // A chip buffer shorter than the file fails with error 6 before any byte is
                // compared.
                if (sDataFile_Read.Length < bDataFile.Length)
                {
                    ErrCode.SetError(6, "Size is less than file's size.");
                    return false;
                }

                nLen = bDataFile.Length;
                if (ispInfo.chip == ChipType.EJ899 && ispInfo.flashType == FlashType.MTP)
                {
                    //---- all flash must skip 'Software Trim' for EJ899.
                    if (nLen > 0x1FFA)
                    {
                        nLen = 0x1FFA;
                        strSkipInfo = "EJ899 MTP : \n  Skip 'Software Trim'.";
                    }
                    // Trailing 0xFF bytes are dropped: a file ending 0x12,0xFF,0xFF shrinks by 2
                    // and reports "Skip 2 bytes 0xFF". An all-0xFF file gives nLen 0, so nothing
                    // is compared.
                    if (ispInfo.MTP_Compare_Skip_FF)
                    {
                        int i = nLen - 1;
                        for (; i >= 0; i--)
                        {
                            if (bDataFile[i] != 255)
                            {
                                strSkipInfo += String.Format("\n  Skip {0} bytes 0xFF.", nLen - i - 1);
                                nLen = i + 1;
                                break;
                            }
                        }
                        if (i == -1)
                        {
                            nLen = 0;
                            strSkipInfo += String.Format("\n  Skip all data.");
                        }
                    }
                }  // EJ732 Compare with IMAGE File
//--------------------------------------------------------------
                if (ispInfo.chip == ChipType.EJ732)
                {
                    // With backup enabled, PD1 and optionally PD2 are copied to their backup
                    // offsets inside the file image, so the chip's backup areas are checked
                    // against the primary data.
                    if (ispInfo.bEnableBackup)
                    {
                        bool blPD1 = false;
                        bool blPD2 = false;
                        if (ispInfo.ej732_ImageSelect == EJ732_ImageType.PD1 || ispInfo.ej732_ImageSelect == EJ732_ImageType.FULL_PD1)
                        {
                            blPD1 = true;
                        }
                        if (ispInfo.ej732_ImageSelect == EJ732_ImageType.PD1_PD2 || ispInfo.ej732_ImageSelect == EJ732_ImageType.FULL_PD1_PD2)
                        {
                            blPD1 = true;
                            blPD2 = true;
                        }
                        if (blPD1) Compare_Prepare(bDataFile, IMAGE_OFF_PD1, IMAGE_OFF_PD1_BK, IMAGE_SIZE_PD);
                        if (blPD2) Compare_Prepare(bDataFile, IMAGE_OFF_PD2, IMAGE_OFF_PD2_BK, IMAGE_SIZE_PD);
                    }
                    bSkipCrc = false;
                    bSkipTrimCode = false;

                    // Only the address ranges in blkList_R are compared, at the same absolute
                    // index in both buffers. This path returns before the generic loop, so
                    // strSkipInfo is never printed for EJ732.
                    for (int i = 0; i < blkList_R.Count; i++)
                    {
                        CaUtil.StdOut_Content(1, "Compare  Offset_{0:X6}  Length_{1:X6}", blkList_R[i].Addr, blkList_R[i].Len);
                        for (int j = 0; j < blkList_R[i].Len; j++)
                        {
                            nIdx = (int)blkList_R[i].Addr + j;
                            // Bytes from the CRC32 signature offset up to 0x0F, and the two trim
                            // ranges, are skipped and only noted for the summary lines below.
                            if (nIdx >= EJ732.IMAGE_OFF_CRC32_SIGNATURE && nIdx <= 0x0F)
                            {
                                bSkipCrc = true;
                            }
                            else if (
                                (nIdx >= EJ732.IMAGE_OFF_TRIM_PD1_S && nIdx <= EJ732.IMAGE_OFF_TRIM_PD1_E) || (nIdx >= EJ732.IMAGE_OFF_TRIM_PD2_S && nIdx <= EJ732.IMAGE_OFF_TRIM_PD2_E)
                                )
                            {
                                bSkipTrimCode = true;
                            }
                            else if (bDataFile[nIdx] != sDataFile_Read[nIdx])
                            {
                                ErrCode.SetError(1, String.Format("Different: Index={0:X6}h.   File {1:X2}h != Chip {2:X2}h", nIdx, bDataFile[nIdx], sDataFile_Read[nIdx]));
                                return false;
                            }
                        }
                    }
                    if (bSkipCrc)
                    {
                        // The printed ranges are fixed text and do not follow the offsets tested
                        // above.
                        CaUtil.StdOut_Content(1, "Skip CRC: {0:X6}-{1:X6}", 0x0B, 0x0F);
                    }
                    if (bSkipTrimCode)
                    {
                        CaUtil.StdOut_Content(1, "Skip Trim Code: {0:X6}-{1:X6}, {2:X6}-{3:X6}", 0x1000, 0x1007, 0x1010, 0x1017);
                    }
                    return true;
                }
                // Generic check of the first nLen bytes; nLen may be shorter than the file after
                // the EJ899 MTP trimming.
                for (int i = 0; i < nLen; i++)
                {
                    if (bDataFile[i] != sDataFile_Read[i])
                    {
                        ErrCode.SetError(1, String.Format("Different: Index={0:X4}h.   File {1:X2}h != Chip {2:X2}h", i, bDataFile[i], sDataFile_Read[i]));
                        return false;
                    }
                }
                CaUtil.StdOut_Content(1, "Data compare is ok.   FileSize={0}.   {1}", bDataFile.Length, strSkipInfo);
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions, such as a missing file or a block index past a buffer's end, become
                // error 1 with the exception message.
                log.Error(ex);
                ErrCode.SetError(1, String.Format("Data compare is failed. {0}", ex.Message));
            }
            return false;
        }
        /// <summary>
        /// Compares with the file when IsCompare is set. Otherwise it writes the entire read buffer
        /// to strFileName, so an EJ899 MTP dump always produces 8192 bytes whatever the content.
        /// </summary>
        private bool Dump_SaveFile()
        {
            // Runs at most once per job, because HasExecDumpSaveFile is reset at the start of
            // each job in IspProcess.
            if (HasExecDumpSaveFile) return true;

            HasExecDumpSaveFile = true;
            if (ispInfo.IsCompare)
            {
                return Dump_Compare();
            }
            else
            {
                // FileMode.Create replaces an existing file, cutting it to the newly written
                // length.
                Stream DataFileRead = File.Open(ispInfo.strFileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                DataFileRead.Write(sDataFile_Read, 0, sDataFile_Read.Length);
                DataFileRead.Close();
                return true;
            }
        }
    }
}

/*
 * Reads, writes and erases the memory of three kinds of target: a Saturn chip over I2C (its MTP
 * area or an external EEPROM behind it), an SPI flash behind the EJ899 kit, and an ALRATRO chip
 * over several access paths. The burst and multi-write helpers at the top choose a transport from
 * the shared regType field. Each target's setup code sets regType before any register access. The
 * config methods compute ispInfo.OpAddr_Start, OpAddr_End and OpAddr_Size, and the process methods
 * use them later, so the config step must run first. Data goes from sDataFile_Write to the device
 * in chunks and comes back into sDataFile_Read, and Buffer_Verify compares the two buffers after a
 * program.
 */
using log4net;
using DrateTo.PrinoRex;
using DrateTo.FunHwSetting;
using DrateTo.Hardware;
using DrateTo.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace DrateTo.FunIsp
{
    public partial class IspAction
    {
        /******************/
        ////////////////// Register Access ////////////////
        // 每次 8bits 的 Register 存取
        private bool RegWrite_Multi_Exec()
        {
            // The register access type picks the transport for the multi-register write: the kit's
            // local register interface, USB-to-I2C, the MCU I2C bypass, or the separate mcuI2CM
            // object for MCU_I2C.
            switch (regType)
            {
                case RegAccType.USB_Local:
                    return IspAction.dev.RegWrite_Multi_Exec((ushort)BulkCmd.REG_IF);
                case RegAccType.USB_I2C:

                    // On this EJ899 access path the kit's own I2C master does the access. Every
                    // other USB_I2C path goes through the USB2I2C bulk interface instead.
                    if (ispInfo.accPath == EJ899_AccPath.USB_KIT_I2C0_EJ899_I2C1_EJ899)
                        return IspAction.dev.I2CM_RegWrite_Multi_Exec();

                    return IspAction.dev.RegWrite_Multi_Exec((ushort)BulkCmd.USB2I2C_REG_IF);

                case RegAccType.USB_CC:

                    return IspAction.dev.RegWrite_Multi_Exec((ushort)BulkCmd.MCU_I2C_BYPASS);


                case RegAccType.MCU_I2C:
                    return IspAction.mcuI2CM.RegWrite_Multi_Exec();

            }

            // Any other regType, such as USB_JLink, gets false without touching hardware.
            return false;
        }

        // Support Burst Access Command.
        private bool RegRead_Burst(UInt16 uiAddr, byte[] bBuffer, int nOffset, int nCount)
        {
            // The transport choice follows the same rules as RegWrite_Multi_Exec. Data lands in
            // bBuffer starting at nOffset, and the method reads nCount bytes.
            switch (regType)
            {
                case RegAccType.USB_Local:
                    return IspAction.dev.RegRead_Burst((ushort)BulkCmd.REG_IF, uiAddr, bBuffer, nOffset, nCount);
                case RegAccType.USB_I2C:

                    if (ispInfo.accPath == EJ899_AccPath.USB_KIT_I2C0_EJ899_I2C1_EJ899)
                        return IspAction.dev.I2CM_RegRead_Burst(uiAddr, bBuffer, nOffset, nCount);

                    return IspAction.dev.RegRead_Burst((ushort)BulkCmd.USB2I2C_REG_IF, uiAddr, bBuffer, nOffset, nCount);

                case RegAccType.USB_CC:
                    {
                        // When nCount is within DevCyneRo.RegBurst_MaxLen, this single bypass read
                        // is the whole result and the chunk loop below is skipped.
                        if (!IspAction.dev.RegRead_Burst((ushort)BulkCmd.MCU_I2C_BYPASS, uiAddr, bBuffer, nOffset, nCount))
                            return false;

                        // 當 Length 超過了 MAX 此 應該要用另外的 Function 來實現.
                        if (nCount > (DevCyneRo.RegBurst_MaxLen))
                        {
                            int tmp_len = 0;
                            int cnt = nCount;
                            // The kit leaves the data in its own buffer at 8200h (as on the EJ732
                            // path), whatever uiAddr was.
                            int addr = 0x8200;
                            int offset = nOffset;
                            while (cnt > 0)
                            {
                                if (cnt > (DevCyneRo.RegBurst_MaxLen))
                                    tmp_len = (DevCyneRo.RegBurst_MaxLen);
                                else
                                    tmp_len = cnt;

                                // Past the burst limit the data is read from the kit buffer in chunks
                                // of at most DevCyneRo.RegBurst_MaxLen through REG_IF. Example: a
                                // limit of 64 and 150 bytes gives reads of 64, 64 and 22 at offsets 0,
                                // 64 and 128.
                                if (!IspAction.dev.RegRead_Burst((ushort)BulkCmd.REG_IF, (ushort)addr, bBuffer, offset, tmp_len))
                                    return false;

                                // The kit buffer address and the caller's offset move forward
                                // together, so each chunk fills the next part of bBuffer.
                                addr = (int)(addr + tmp_len);
                                offset = (offset + tmp_len);
                                cnt -= tmp_len;
                            }
                        }

                        return true;
                    }

                // The MCU I2C path passes the burst straight to mcuI2CM, with no length split.
                case RegAccType.MCU_I2C:
                    return IspAction.mcuI2CM.RegRead_Burst(uiAddr, bBuffer, nOffset, nCount);

            }

            return false;
        }

        /// <summary>
        /// IsMtp reaches only the dev.RegWrite_Burst calls. The I2CM and mcuI2CM paths are called
        /// without it.
        /// </summary>
        private bool RegWrite_Burst(UInt16 uiAddr, byte[] bBuffer, int nOffset, int nCount, bool IsMtp = false)
        {
            switch (regType)
            {
                case RegAccType.USB_Local:

                    return IspAction.dev.RegWrite_Burst((ushort)BulkCmd.REG_IF, uiAddr, bBuffer, nOffset, nCount, IsMtp);

                case RegAccType.USB_I2C:

                    if (ispInfo.accPath == EJ899_AccPath.USB_KIT_I2C0_EJ899_I2C1_EJ899)
                        return IspAction.dev.I2CM_RegWrite_Burst(uiAddr, bBuffer, nOffset, nCount);

                    return IspAction.dev.RegWrite_Burst((ushort)BulkCmd.USB2I2C_REG_IF, uiAddr, bBuffer, nOffset, nCount, IsMtp);


                case RegAccType.USB_CC:
                    {
                        // 當 Length 超過了 MAX 此 應該要用另外的 Function 來實現.
                        if (nCount > (DevCyneRo.RegBurst_MaxLen))
                        {
                            int tmp_len = 0;
                            int cnt = nCount;
                            int addr = 0x8200;
                            int offset = nOffset;
                            while (cnt > 0)
                            {
                                if (cnt > (DevCyneRo.RegBurst_MaxLen))
                                    tmp_len = (DevCyneRo.RegBurst_MaxLen);
                                else
                                    tmp_len = cnt;

                                // Past the burst limit the data is first written in chunks through
                                // REG_IF into the kit buffer at 8200h. Execution then always falls
                                // through to the single MCU_I2C_BYPASS write below of the full
                                // nCount, so long buffers are sent twice.
                                if(!IspAction.dev.RegWrite_Burst((ushort)BulkCmd.REG_IF, (ushort)addr, bBuffer, offset, tmp_len, IsMtp))
                                    return false;

                                // The chunk length is cast to ushort before it is added to the kit
                                // buffer address. Each chunk is at most RegBurst_MaxLen long.
                                addr = (int)(addr + (ushort)tmp_len);
                                offset = (offset + tmp_len);
                                cnt -= tmp_len;
                            }
                        }

                        // Counts within RegBurst_MaxLen skip the loop and reach this bypass write
                        // directly.
                        return IspAction.dev.RegWrite_Burst((ushort)BulkCmd.MCU_I2C_BYPASS, uiAddr, bBuffer, nOffset, nCount, IsMtp);
                    }

                case RegAccType.MCU_I2C:
                    return IspAction.mcuI2CM.RegWrite_Burst(uiAddr, bBuffer, nOffset, nCount);

            }

            return false;
        }

        /// <summary>
        /// Prints one summary line. Program and Dump show the file name, Erase shows only the
        /// memory kind, and other ops show just the op. The EEPROM I2C address is added only when
        /// the target is not MTP.
        /// </summary>
        private void Saturn_Show_Config()
        {
            String str = String.Format("[Saturn-ISP]  ");

            String strExpand = ispInfo.IsMtpFlash ? "MTP" : "EEPROM";

            if (ispInfo.op == IspOp.Program)
                str += String.Format("[{0}  {1}  File: {2}]", ispInfo.op, strExpand, ispInfo.strFileName);
            else if (ispInfo.op == IspOp.Dump)
                str += String.Format("[{0}  {1}  File: {2}]", ispInfo.op, strExpand, ispInfo.strFileName);
            else if (ispInfo.op == IspOp.Erase)
                str += String.Format("[{0}  {1}]", ispInfo.op, strExpand);
            else
                str += String.Format("[{0}]  ", ispInfo.op);

            str += String.Format("  I2C:{0:X2}h", ispInfo.Saturn_I2cAddr);

            if (!ispInfo.IsMtpFlash)
                str += String.Format("  EEPROM I2C:{0:X2}h", ispInfo.Eeprom_I2cAddr);

            str += String.Format("  Clock:{0}", ispInfo.I2C_Clock);

            CaUtil.StdOut_Content(1, str);
        }

        private bool Saturn_Initiate()
        {
            // The transport is set to I2C before the device search, so every later Reg* call in
            // the Saturn flow goes over USB-to-I2C.
            busType = BusType.I2C;
            regType = RegAccType.USB_I2C;

            if (!EJ899_BP_AccessPath_Find_UsbDevice())
                return false;

            // Only the MTP mode talks to Saturn's registers here. The EEPROM mode selects the
            // EEPROM's I2C address later, in Saturn_Process.
            if (ispInfo.IsMtpFlash)
            {
                if (!IspAction.dev.I2CM_SetInfo(ispInfo.Saturn_I2cAddr, ispInfo.I2C_Clock, false))
                    return false;

                // MS918MC 測試其 ASIC_VERSION
                if (!RegRead(0x800B, ref SaturnHw.ASIC_VERSION))
                    return false;
                // Any ASIC_VERSION other than A1h stops the run and reports the value that was
                // read.
                if (SaturnHw.ASIC_VERSION != 0xA1)
                {
                    ErrCode.SetError(String.Format("ASIC_VERSION Invalid. {0:X2}h", SaturnHw.ASIC_VERSION));
                    return false;
                }

                // Sets bit 0 of 8300h at start. Saturn_Process clears the same bit after the
                // operation.
                if (!RegUpdate(0x8300, 0x01, 0x01))
                    return false;
            }

            return true;
        }

        private bool Saturn_Process()
        {
            // ProgressUnit is fixed at 512 for every Saturn operation.
            ProgressUnit = 512;

            if (!Saturn_Initiate())
                return false;

            if (ispInfo.IsMtpFlash)
            {
                // Ops other than Erase, Program and Dump do nothing here but still run the closing
                // register steps below.
                switch (ispInfo.op)
                {
                    case IspOp.Erase:
                        if (!Saturn_MTP_EraseAll())
                        {
                            return false;
                        }
                        break;

                    case IspOp.Program:
                        if (!Saturn_MTP_Program())
                        {
                            return false;
                        }
                        break;

                    case IspOp.Dump:
                        if (!Saturn_MTP_Read())
                        {
                            return false;
                        }
                        break;
                }
            }
            else
            {
                // Pointing the kit's I2C master at the EEPROM address makes the uiAddr passed to
                // RegWrite_Burst and RegRead_Burst an EEPROM memory offset.
                if (!IspAction.dev.I2CM_SetInfo(ispInfo.Eeprom_I2cAddr, ispInfo.I2C_Clock, false))
                    return false;

                switch (ispInfo.op)
                {
                    case IspOp.Erase:
                        if (!Saturn_EEPROM_Erase())
                        {
                            return false;
                        }
                        break;
                    case IspOp.Program:
                        if (!Saturn_EEPROM_Program())
                        {
                            return false;
                        }
                        break;
                    case IspOp.Dump:
                        if (!Saturn_EEPROM_Read())
                        {
                            return false;
                        }
                        break;
                }
            }

            // Both the MTP and EEPROM runs switch back to Saturn's own address before the closing
            // updates. A failure in any step above returns early and skips them.
            if (!IspAction.dev.I2CM_SetInfo(ispInfo.Saturn_I2cAddr, ispInfo.I2C_Clock, false))
                return false;

            // Fix Clock to 0
            if (!RegUpdate(0x8300, 0x01, 0x00))
                return false;

            // The BIST and checksum bits of 80E3h are set only after a Program.
            if (ispInfo.op == IspOp.Program)
            {
                // Saturn BIST Check
                if (!RegUpdate(0x80E3, 0x04, 0x04))
                    return false;

                // 計算 checksum
                if (!RegUpdate(0x80E3, 0x80, 0x80))
                    return false;
            }

            return true;
        }

        // Saturn ISP Command
        private bool Saturn_MTP_EraseAll()
        {
            byte chkBusy = 0x00;

            // Bits 90h of 818Bh start the erase. Bit 7 of the same register is then polled as the
            // busy flag.
            if (!RegUpdate(0x818B, 0x90, 0x90))
                return false;

            // Polls up to ShowTimeSpend_Limit times with a 1 ms sleep between reads. Example: a
            // limit of 1000 gives at least about one second before "Erase Timeout".
            for (int i=0; i< ShowTimeSpend_Limit; i++)
            {
                // Check Busy
                if (!RegRead(0x818B, ref chkBusy))
                    return false;
                // Bit 7 clear means the erase finished, and the method returns at once.
                if ((chkBusy & 0x80) == 0x00)
                    return true;

                Thread.Sleep(1);
            }

            ErrCode.SetError("Erase Timeout");
            return false;
        }

        private bool Saturn_MTP_Program()
        {
            // Program always erases the whole MTP first, whatever the file length.
            CaUtil.StdOut_Content(1, "Erase");
            if (!Saturn_MTP_EraseAll())
                return false;

            strProgress = string.Format("Write: {0:X4}-{1:X4} ", 0, sDataFile_Write.Length);
            CaUtil.StdOut_Content(1, strProgress);
            FMain.Invoke_SetStatusLabel(0, "Write");

            for (int i = 0; i < sDataFile_Write.Length; i++)
            {
                Flash_ShowProgress(false, i, sDataFile_Write.Length);
                // Each byte is a separate single-register write at C000h + i. The window from
                // C000h to FFFFh holds 4000h bytes before the UInt16 cast wraps the address.
                if (!RegWrite((UInt16)(0xC000 + i), sDataFile_Write[i]))
                    return false;
            }
            Flash_ShowProgress(true, 0, 0);

            // The read-back fills sDataFile_Read to its own length. Verify then compares only the
            // first sDataFile_Write.Length bytes of both buffers, so the read buffer must be at
            // least as long as the write buffer.
            if (!Saturn_MTP_Read())
                return false;

            if (!Buffer_Verify(sDataFile_Write, 0, sDataFile_Read, 0, sDataFile_Write.Length, true))
                return false;

            return true;
        }

        private bool Saturn_MTP_Read()
        {
            // Reads the MTP one byte at a time from the same C000h window and fills every byte of
            // sDataFile_Read.
            strProgress = string.Format("Read: {0:X4}-{1:X4} ", 0, sDataFile_Read.Length);
            CaUtil.StdOut_Content(1, strProgress);
            FMain.Invoke_SetStatusLabel(0, "Read");
            for (int i = 0; i < sDataFile_Read.Length; i++)
            {
                Flash_ShowProgress(false, i, sDataFile_Read.Length);
                if (!RegRead((UInt16)(0xC000 + i), ref sDataFile_Read[i]))
                    return false;
            }
            Flash_ShowProgress(true, 0, 0);

            return true;
        }

        // Saturn-ISP EEPROM
        private bool Saturn_EEPROM_Program()
        {
            // The EEPROM program runs erase, write, read-back and verify in that order. Any
            // failing step stops the sequence.
            if (!Saturn_EEPROM_Erase())
                return false;

            if (!Saturn_EEPROM_Write())
                return false;

            if (!Saturn_EEPROM_Read())
                return false;

            if (!Buffer_Verify(sDataFile_Write, 0, sDataFile_Read, 0, sDataFile_Write.Length, true))
                return false;

            return true;
        }
        private bool Saturn_EEPROM_Erase()
        {
            strProgress = string.Format("Erase: {0:X4}-{1:X4} ", 0, ispInfo.Eeprom_MemoryCapacity);
            CaUtil.StdOut_Content(1, strProgress);
            FMain.Invoke_SetStatusLabel(0, "Erase");

            // The erase pattern is one page of FFh, reused for every page.
            byte[] buff = new byte[ispInfo.Eeprom_PageSize];
            for (int i = 0; i < buff.Length; i++)
            {
                buff[i] = 0xFF;
            }

            // Example: a capacity of 8000h with 40h-byte pages gives 200h page writes at 0000h,
            // 0040h and so on. The thread sleeps Eeprom_WriteTime ms after each page before the
            // next write.
            for (int i = 0; i < ispInfo.Eeprom_MemoryCapacity; i += ispInfo.Eeprom_PageSize)
            {
                Flash_ShowProgress(false, i, ispInfo.Eeprom_MemoryCapacity);

                if (!RegWrite_Burst((UInt16)i, buff, 0, ispInfo.Eeprom_PageSize))
                    return false;

                Thread.Sleep(ispInfo.Eeprom_WriteTime);
            }
            Flash_ShowProgress(true, 0, 0);

            return true;
        }

        private bool Saturn_EEPROM_Write()
        {
            strProgress = string.Format("Write: {0:X4}-{1:X4} ", 0, sDataFile_Write.Length);
            CaUtil.StdOut_Content(1, strProgress);
            FMain.Invoke_SetStatusLabel(0, "Write");

            // Writes whole pages. If the file length is not a page multiple, the last burst is
            // shortened to the bytes left in sDataFile_Write.
            for (int i = 0; i < sDataFile_Write.Length; i += ispInfo.Eeprom_PageSize)
            {
                Flash_ShowProgress(false, i, ispInfo.Eeprom_MemoryCapacity);

                // Example: 40h-byte pages and a 150-byte file give bursts of 64, 64 and 22 bytes
                // at 0, 64 and 128. Each burst is followed by the same Eeprom_WriteTime sleep as
                // the erase.
                if (!RegWrite_Burst((UInt16)(i), sDataFile_Write, i, Math.Min(ispInfo.Eeprom_PageSize, sDataFile_Write.Length - i)))
                    return false;

                Thread.Sleep(ispInfo.Eeprom_WriteTime);
            }
            Flash_ShowProgress(true, 0, 0);

            return true;
        }

        private bool Saturn_EEPROM_Read()
        {
            strProgress = string.Format("Read: {0:X4}-{1:X4} ", 0, sDataFile_Read.Length);
            CaUtil.StdOut_Content(1, strProgress);
            FMain.Invoke_SetStatusLabel(0, "Read");

            // The reads are page-sized; the last one is shortened to the bytes left in
            // sDataFile_Read.
            for (int i = 0; i < sDataFile_Read.Length; i += ispInfo.Eeprom_PageSize)
            {
                Flash_ShowProgress(false, i, ispInfo.Eeprom_MemoryCapacity);

                // Reads need no delay between pages, unlike the writes above.
                if (!RegRead_Burst((UInt16)(i), sDataFile_Read, i, Math.Min(ispInfo.Eeprom_PageSize, sDataFile_Read.Length - i)))
                    return false;
            }
            Flash_ShowProgress(true, 0, 0);

            return true;
        }


        /***********************************/
        /////////     EJ899 SPI Flash Part    /////////////

        private bool SPI_Flash_Show_Config()
        {
            // Only a partial Program, Dump or Erase sets the range here. A full range is filled in
            // later by SPI_Flash_Process once the flash size is known, and ChipErase keeps
            // whatever range was already set.
            if (!ispInfo.IsFull)
            {
                if ((ispInfo.op == IspOp.Program || ispInfo.op == IspOp.Dump) || ispInfo.op == IspOp.Erase)
                {
                    // Example: offset 10000h with size 8000h passes and gives start 10000h, end
                    // 18000h and size 8000h. Offset 1800h fails because 1800h % 1000h is 800h.
                    if ((ispInfo.Partial_Offset % 0x1000) != 0 || (ispInfo.Partial_Size % 0x1000) != 0)
                    {
                        ErrCode.SetError(ErrCode.Ec_IspParam_Invalid, String.Format("Offset / Size must be 4K alignment."));
                        return false;
                    }

                    ispInfo.OpAddr_Start = ispInfo.Partial_Offset;
                    ispInfo.OpAddr_End = ispInfo.Partial_Offset + ispInfo.Partial_Size;
                    ispInfo.OpAddr_Size = ispInfo.OpAddr_End - ispInfo.OpAddr_Start;
                }
            }

            return true;
        }

        private bool SPI_Flash_ShowInfo()
        {
            String strFlashName = "";
            // The lookup uses the JEDEC ID already read into SpiFlash.JEDEC. The flashInfo it
            // stores is later used by SPI_Flash_CheckSize (Size) and SPI_Util_Erase (Erase64K).
            if ((ispInfo.flashInfo = CaUtil.FindSpiFlashInfo(SpiFlash.JEDEC, ref strFlashName)) == null)
            {
                ErrCode.SetError(ErrCode.Ec_Flash_NotSupport, "Flash ID Not Found. {0}", CaConverter.ToHexStringWithSpace(SpiFlash.JEDEC));
                return false;
            }
            else
            {
                CaUtil.StdOut_Content(1, "Flash: [{0}]  {1}", CaConverter.ToHexStringWithSpace(SpiFlash.JEDEC), strFlashName);
                return true;
            }
        }

        private bool SPI_Flash_CheckSize()
        {
            // Only Program checks the file against the range size. Every op checks the range end
            // against the flash size below.
            if (ispInfo.op == IspOp.Program)
            {
                if (sDataFile_Write.Length > ispInfo.OpAddr_Size)
                {
                    ErrCode.SetError(ErrCode.Ec_FileSize_OverLimit, "The input file size is over limit.");
                    return false;
                }
            }

            // 檢查操作位址是否超過 Flash 大小    
            if (ispInfo.OpAddr_End > ispInfo.flashInfo.Size)
            {
                // Example: a flash size of 100000h with offset F0000h and size 20000h gives end
                // 110000h, which fails here.
                ErrCode.SetError(9, "Operation size is over flash size.");
                return false;
            }

            return true;
        }


        private bool SPI_Flash_Process()
        {
            // SPI flash access goes through the kit's local register interface. The DMA action and
            // transfer counts both take ProgramUnit.
            regType = RegAccType.USB_Local;
            busType = BusType.USB;
            DMA_Buffer_Address = (UInt16)BulkCmd.DMA_BUFFER_ADDRESS;
            DMA_ActionCnt = ProgramUnit;           
            DMA_TransferCnt = ProgramUnit;

            // With equal action and transfer counts the split is 1. The check avoids dividing by
            // zero when ProgramUnit is 0.
            if (DMA_TransferCnt != 0)
            {
                DMA_TransferCnt_Split = (ushort)(DMA_ActionCnt / DMA_TransferCnt);
            }

            List<ushort> VID_PID_List = new List<ushort>();
            VID_PID_List.Add((ushort)eVID_PID.IT972x_CyneRo);

            if (!IspAction.dev.FindDevice(VID_PID_List))
            {
                ErrCode.SetError(200, "Device not found.");
                return false;
            }

            // The JEDEC read must come before SPI_Flash_ShowInfo, because the flash lookup uses
            // the ID it leaves in SpiFlash.JEDEC.
            if (!EJ899_SPI_Cmd_Read_JEDEC())
                return false;

            if (!SPI_Flash_ShowInfo())
                return false;

            // The full range covers the whole flash, from 0 to flashInfo.Size.
            if (ispInfo.IsFull)
            {
                ispInfo.OpAddr_Start = 0;
                ispInfo.OpAddr_End = ispInfo.flashInfo.Size;
                ispInfo.OpAddr_Size = ispInfo.OpAddr_End - ispInfo.OpAddr_Start;
            }

            if (!SPI_Flash_CheckSize())
                return false;

            // Bit 20h of F110h is written as 20h when Is4BAddr is set and as 00h otherwise. The
            // results of these two updates are not checked.
            if (ispInfo.Is4BAddr)
            {
                RegUpdate(0xF110, 0x20, 0x20);
            }
            else
            {
                RegUpdate(0xF110, 0x20, 0x00);
            }

            switch (ispInfo.op)
            {
                case IspOp.Program:

                    // SPI_Write_Len holds the file length and is used as the verify length below.
                    SPI_Write_Len = sDataFile_Write.Length;

                    // A full program erases the whole chip. A partial one erases only the
                    // 4K-aligned range with SPI_Util_Erase.
                    if (ispInfo.IsFull)
                    {
                        if (!SPI_Util_ChipErase())
                            return false;
                    }
                    else
                    {
                        if (!SPI_Util_Erase())
                            return false;
                    }

                    // Program
                    if (!SPI_Util_Program(0))
                        return false;

                    // Read
                    if (!SPI_Util_Read(0))
                        return false;

                    // Only SPI_Write_Len bytes are compared. The rest of the read buffer is not
                    // checked.
                    if (!Buffer_Verify(sDataFile_Write, 0, sDataFile_Read, 0, SPI_Write_Len, true))
                        return false;

                    break;

                case IspOp.Dump:

                    // The dump buffer is sized to the range, so SPI_Util_Read covers exactly
                    // OpAddr_Start to OpAddr_End.
                    sDataFile_Read = new byte[ispInfo.OpAddr_Size];

                    if (!SPI_Util_Read())
                        return false;
                    break;

                case IspOp.Erase:
                    if (ispInfo.IsFull)
                    {
                        if (!SPI_Util_ChipErase())
                            return false;
                    }
                    else
                    {
                        if (!SPI_Util_Erase())
                            return false;
                    }
                    break;
                // ChipErase erases the whole chip whatever IsFull says.
                case IspOp.ChipErase:
                    if (!SPI_Util_ChipErase())
                        return false;
                    break;
            }

            IspAction.dev.Close();


            return true;
        }

        private bool SPI_Util_ChipErase()
        {
            CaUtil.StdOut_Content(1, "Chip Erase");

            // Chip types other than SPI_Flash and ALRATRO fall through and return false.
            switch (ispInfo.chip)
            {
                case ChipType.SPI_Flash:
                    return EJ899_SPI_Cmd_ChipErase();
                case ChipType.ALRATRO:
                    return ALRATRO_SPI_Cmd_ChipErase();
            }

            Flash_ShowProgress(true, 0, 0);

            return false;
        }

        private bool SPI_Util_Erase_Cmd(Byte bCmd, UInt32 uAddr)
        {
            // Same chip dispatch as the chip erase, for one block or sector erase at uAddr.
            switch (ispInfo.chip)
            {
                case ChipType.SPI_Flash:
                    return EJ899_SPI_Cmd_Erase(bCmd, uAddr);
                case ChipType.ALRATRO:
                    return ALRATRO_SPI_Cmd_Erase(bCmd, uAddr);
            }

            return false;
        }

        private bool SPI_Util_Erase()
        {
            Flash_ShowProgress("Erase", ispInfo.OpAddr_Start, ispInfo.OpAddr_End);

            // The loop variable moves by the size of each erase. Example: start F000h and end
            // 21000h with Erase64K give 4K at F000h, 64K at 10000h, then 4K at 20000h, because
            // 30000h would pass the end.
            for (int i = ispInfo.OpAddr_Start; i < ispInfo.OpAddr_End;)
            {
                Flash_ShowProgress(false, i - ispInfo.OpAddr_Start, ispInfo.OpAddr_End - ispInfo.OpAddr_Start);

                // Erase 64K
                if ((ispInfo.flashInfo.Erase64K) && ((i % 0x10000) == 0) && !((i + 0x10000) > ispInfo.OpAddr_End))
                {
                    if (!SPI_Util_Erase_Cmd(0xD8, (UInt32)i))
                        return false;

                    i = i + 0x10000;
                }
                else
                {
                    if (!SPI_Util_Erase_Cmd(0x20, (UInt32)i))
                        return false;

                    i = i + 0x1000;
                }
            }

            Flash_ShowProgress(true, 0, 0);

            return true;
        }


        /// <summary>
        /// The length comes from sDataFile_Read.Length, not OpAddr_Size, and startOff shifts the
        /// flash start address while the buffer still fills from index 0.
        /// </summary>
        private bool SPI_Util_Read(int startOff = 0)
        {
            int tmp_len = 0;
            int offset;

            int start = ispInfo.OpAddr_Start + startOff;
            int end = start + sDataFile_Read.Length;

            Flash_ShowProgress("Read", start, end);

            // Example: DMA_ActionCnt 256 and a 600-byte buffer give chunks of 256, 256 and 88 at
            // flash start, start+256 and start+512.
            for (int addr = start; addr < end; addr += DMA_ActionCnt)
            {
                Flash_ShowProgress(false, addr - start, end - start);
                offset = addr - start;

                if ((addr + DMA_ActionCnt) <= end)
                    tmp_len = DMA_ActionCnt;
                else
                    tmp_len = end - addr;

                switch (ispInfo.chip)
                {
                    // For SPI_Flash the kit first reads the chunk into its buffer. The burst read
                    // then copies it from DMA_Buffer_Address into sDataFile_Read at the chunk
                    // offset, so the order of the two calls matters.
                    case ChipType.SPI_Flash:

                        // Local Cmd + Local Data
                        if (!EJ899kit_SPI_Cmd_Read((UInt32)addr, (UInt16)tmp_len))
                            return false;

                        if (!RegRead_Burst(DMA_Buffer_Address, sDataFile_Read, offset, tmp_len))
                            return false;

                        break;

                    case ChipType.ALRATRO:
                        // The ALRATRO read is given the buffer offset and fills sDataFile_Read
                        // itself.
                        if (!ALRATRO_SPI_Cmd_Read((UInt32)addr, (UInt16)tmp_len, offset))
                            return false;
                        break;
                }
            }

            Flash_ShowProgress(true, 0, 0);

            return true;
        }


        /// <summary>
        /// Chunks follow the same split as SPI_Util_Read, driven by sDataFile_Write.Length and
        /// DMA_ActionCnt, and the range must already be erased.
        /// </summary>
        private bool SPI_Util_Program(int startOff = 0)
        {
            int tmp_len;
            int offset;

            int start = ispInfo.OpAddr_Start + startOff;
            int end = start + sDataFile_Write.Length;

            Flash_ShowProgress("Program", start, end);

            for (int addr = start; addr < end; addr += DMA_ActionCnt)
            {
                Flash_ShowProgress(false, addr - start, end - start);
                offset = addr - start;

                if ((addr + DMA_ActionCnt) <= end)
                    tmp_len = DMA_ActionCnt;
                else
                    tmp_len = end - addr;

                switch (ispInfo.chip)
                {
                    // For SPI_Flash each chunk is copied into the kit buffer 4 bytes past
                    // DMA_Buffer_Address before the page program command that uses it.
                    case ChipType.SPI_Flash:

                        // Local Cmd + Local Data
                        if (!RegWrite_Burst((UInt16)(DMA_Buffer_Address + 4), sDataFile_Write, offset, tmp_len, IsMtp: false))
                            return false;

                        if (!EJ899kit_SPI_Cmd_PageProgram((UInt32)addr, (UInt16)tmp_len, sDataFile_Write, addr))
                            return false;

                        break;

                    case ChipType.ALRATRO:

                        if (ispInfo.alratro_AccPath == ALRATRO_AccPath.USB_EJ)
                        {
                            // The USB_EJ path does the whole chunk in one device call, using the
                            // DMA_32_Buffer_Address set by ALRATRO_BP_PrepareVar.
                            if (!IspAction.dev.R32_SPI_PageProgram(DMA_32_Buffer_Address, (UInt32)addr, tmp_len, sDataFile_Write, offset))
                                return false;
                        }
                        else
                        {
                            if (!ALRATRO_SPI_Cmd_PageProgram((UInt32)addr, (UInt16)tmp_len, sDataFile_Write, offset))
                                return false;
                        }

                        break;
                }
            }

            // After the last chunk on the USB_EJ path, the method waits for the write-busy state
            // with an argument of 100 before reporting success.
            if (ispInfo.alratro_AccPath == ALRATRO_AccPath.USB_EJ)
            {
                if (!ALRATRO_SPI_Cmd_Wait_WriteBusy(100))
                    return false;
            }

            Flash_ShowProgress(true, 0, 0);

            return true;
        }

        /// <summary>
        /// Besides printing the settings, this sets the OpAddr range for the chosen image, so it
        /// must run before anything that reads that range.
        /// </summary>
        private bool ALRATRO_Show_Config()
        {
            String strAccPath = "";
            String str = "";

            if (ispInfo.op == IspOp.Program)
                str += String.Format("[{0}]  [ImageType: {1}]  [File: {2}]", ispInfo.op, ispInfo.alratro_ImageSelect, ispInfo.strFileName);
            else if (ispInfo.op == IspOp.Dump)
                str += String.Format("[{0}]  [ImageType: {1}]  [File: {2}]", ispInfo.op, ispInfo.alratro_ImageSelect, ispInfo.strFileName);
            else if (ispInfo.op == IspOp.Erase)
                str += String.Format("[{0}]  [ImageType: {1}]", ispInfo.op, ispInfo.alratro_ImageSelect);
            else
                str += String.Format("[{0}]", ispInfo.op);


            // Full spans 0 to CODE_SIZE_FULL, ISP spans 1000h to 3000h, and UserCode spans 3000h
            // to CODE_SIZE_FULL. Any other image type leaves Start and End as they were, while
            // Size is still recomputed from them.
            switch (ispInfo.alratro_ImageSelect)
            {
                case ImageType.Full:
                    ispInfo.OpAddr_Start = 0;
                    ispInfo.OpAddr_End = ALRATRO.CODE_SIZE_FULL;
                    break;
                case ImageType.ISP:
                    ispInfo.OpAddr_Start = 0x1000;
                    ispInfo.OpAddr_End = 0x3000;
                    break;
                case ImageType.UserCode:
                    ispInfo.OpAddr_Start = 0x3000;
                    ispInfo.OpAddr_End = ALRATRO.CODE_SIZE_FULL;
                    break;
            }

            ispInfo.OpAddr_Size = ispInfo.OpAddr_End - ispInfo.OpAddr_Start;

            // 選項設定要大於 0 才會生效
            if (ispInfo.alratro_ImageSelect == ImageType.UserCode)
            {
                // Example: a UserCode image with nSpecifiedSize 4000h gives size 4000h and end
                // 7000h instead of CODE_SIZE_FULL.
                if (ispInfo.nSpecifiedSize != 0)
                {
                    ispInfo.OpAddr_Size = ispInfo.nSpecifiedSize;
                    ispInfo.OpAddr_End = ispInfo.OpAddr_Start + ispInfo.OpAddr_Size;
                }
            }

            strAccPath = ispInfo.alratro_AccPath.ToString();

            // Only the I2C path adds its address and clock, and only the J-Link path adds its SWD
            // speed.
            if (ispInfo.alratro_AccPath == ALRATRO_AccPath.USB_KIT_I2C_EJ)
            {
                strAccPath += String.Format(" {0:X2}h {1}K", ispInfo.I2C_Addr, ispInfo.I2C_Clock);
            }
            else if (ispInfo.alratro_AccPath == ALRATRO_AccPath.USB_JLINK_SWD_EJ)
            {
                strAccPath += String.Format(" {0}K", ispInfo.SWD_Speed);
            }

            str += String.Format("  [{0}]", strAccPath);
            str += String.Format("  [SPI: {0}MHz]", ispInfo.SPI_Clock);

            CaUtil.StdOut_Content(1, str);

            return true;
        }


        private bool ALRATRO_BP_Check_InputFile()
        {
            if (ispInfo.op == IspOp.Program)
            {
                if (ispInfo.alratro_ImageSelect == ImageType.ISP)
                {
                    // The 2000h limit equals the ISP region from 1000h to 3000h set in
                    // ALRATRO_Show_Config.
                    if (sDataFile_Write.Length > 0x2000)
                    {
                        ErrCode.SetError(ErrCode.Ec_FileSize_OverLimit, "FileSize Over Limit.");
                        return false;
                    }
                }
            }

            return true;
        }

        private bool ALRATRO_BP_PrepareVar()
        {
            IsFlashOp = false;
            bAfterFinish_ResetChip = false;

            // The flash operations also enable the chip reset handled in
            // ALRATRO_ChipAcc_Isp_Initiate.
            if (ispInfo.op == IspOp.Program || ispInfo.op == IspOp.Dump || ispInfo.op == IspOp.Erase || ispInfo.op == IspOp.ChipErase)
            {
                IsFlashOp = true;
                bAfterFinish_ResetChip = true;
            }

            // Only USB_EJ treats the target firmware as running, which makes
            // ALRATRO_ChipAcc_Isp_Initiate skip its reset writes.
            bTarget_FwAlive = false;
            if (ispInfo.alratro_AccPath == ALRATRO_AccPath.USB_EJ)
                bTarget_FwAlive = true;

            DMA_32_Buffer_Address = 0;

            // All three known paths use RAM_DMA_BUFFER_ADDRESS and ProgramUnit. Any other path
            // keeps the earlier regType and leaves the buffer address at 0.
            switch (ispInfo.alratro_AccPath)
            {
                case ALRATRO_AccPath.USB_EJ:
                    regType = RegAccType.USB_Local;
                    DMA_32_Buffer_Address = RAM_DMA_BUFFER_ADDRESS;
                    DMA_ActionCnt = ProgramUnit;
                    break;

                case ALRATRO_AccPath.USB_JLINK_SWD_EJ:
                    regType = RegAccType.USB_JLink;
                    DMA_32_Buffer_Address = RAM_DMA_BUFFER_ADDRESS;
                    DMA_ActionCnt = ProgramUnit;
                    break;

                case ALRATRO_AccPath.USB_KIT_I2C_EJ:
                    regType = RegAccType.USB_I2C;
                    DMA_32_Buffer_Address = RAM_DMA_BUFFER_ADDRESS;
                    DMA_ActionCnt = ProgramUnit;
                    break;
            }

            // DMA_TransferCnt is not assigned here, so the split uses whatever value the field
            // already holds.
            if (DMA_TransferCnt != 0)
            {
                DMA_TransferCnt_Split = (ushort)(DMA_ActionCnt / DMA_TransferCnt);
            }

            return true;
        }

        private bool ALRATRO_BP_AccessPath_Initiate()
        {
            switch (ispInfo.alratro_AccPath)
            {
                // The kit path needs both the USB device and the I2C target address and clock. The
                // USB_EJ and J-Link paths open their own device without an I2C setup.
                case ALRATRO_AccPath.USB_KIT_I2C_EJ:

                    List<ushort> VID_PID_List = new List<ushort>();
                    VID_PID_List.Add((ushort)eVID_PID.IT972x_CyneRo);

                    if (!IspAction.dev.FindDevice(VID_PID_List))
                    {
                        ErrCode.SetError(200, "Device not found.");
                        return false;
                    }

                    if (!IspAction.dev.I2CM_SetInfo(ispInfo.I2C_Addr, ispInfo.I2C_Clock, false))
                        return false;

                    break;

                case ALRATRO_AccPath.USB_EJ:
                    if (!IspAction.dev.FindDevice_ALRATRO())
                    {
                        ErrCode.SetError(200, "Device not found.");
                        return false;
                    }

                    break;
                case ALRATRO_AccPath.USB_JLINK_SWD_EJ:

                    if (!IspAction.devJLink.Open(ispInfo.SWD_Speed))
                    {
                        ErrCode.SetError(203, "Device connect failed");
                        return false;
                    }

                    break;
            }


            return true;
        }

        /// <summary>
        /// The chip ID check always runs first. The reset writes follow only when the target
        /// firmware is not treated as running and a reset was requested in ALRATRO_BP_PrepareVar.
        /// </summary>
        private bool ALRATRO_ChipAcc_Isp_Initiate()
        {
            if (!ALRATRO_ChipAcc_IspInit_Check_ChipId())
                return false;

            if (!bTarget_FwAlive)
            {
                if (bAfterFinish_ResetChip == true)
                {
                    // The three register updates run in this order: USB_SYS, then USB_CR_RST0,
                    // then USB_SYS again. A failing update stops the sequence.
                    if (!ALRATRO_RegUpdate(ALRATRO.USB_SYS, 0xFF00_0000, 0x0000_0000))
                        return false;

                    if (!ALRATRO_RegUpdate(ALRATRO.USB_CR_RST0, 0x4000_0000, 0x4000_0000))
                        return false;

                    if (!ALRATRO_RegUpdate(ALRATRO.USB_SYS, 0xFF00_0000, 0x0000_0000))
                        return false;
                }
            }

            return true;
        }

        private bool ALRATRO_ChipAcc_AdjustRegSet()
        {
            // GetInfoFromChip leaves the SPI registers untouched.
            if (ispInfo.op == IspOp.GetInfoFromChip)
                return true;

            if (!ALRATRO_RegWrite(0x4000_2414, 0x0000_0101))
                return false;

            // 10h is kept for any SPI_Clock other than 10, 20, 30 or 40.
            UInt32 u32SpiClk_Set = (UInt32)0x10;

            if (ispInfo.SPI_Clock == 10)
                u32SpiClk_Set = 0x0C_1810;
            else if (ispInfo.SPI_Clock == 20)
                u32SpiClk_Set = 0x06_0B10;
            else if (ispInfo.SPI_Clock == 30)
                u32SpiClk_Set = 0x04_0710;
            else if (ispInfo.SPI_Clock == 40)
                u32SpiClk_Set = 0x03_0510;

            // Update 
            if (!ALRATRO_RegWrite(0x4000_2430, u32SpiClk_Set))
                return false;

            return true;
        }

        /// <summary>
        /// Polls CHIP_ID every 10 ms until it reads A0h. A failed read returns false at once, and
        /// an ID other than A0h that persists for 3 seconds of wall-clock time ends the check with
        /// an error.
        /// </summary>
        private bool ALRATRO_ChipAcc_IspInit_Check_ChipId(bool SkipError = false)
        {
            DateTime start = DateTime.Now;
            do
            {
                ALRATRO.RegVal_CHIP_ID = 0;

                // The skip-error setting is applied before each read when SkipError is true.
                if (SkipError)
                    ALRATRO_RegOp_Set_SkipError();

                if (!ALRATRO_RegRead(ALRATRO.CHIP_ID, ref ALRATRO.RegVal_CHIP_ID))
                    return false;

                log.InfoFormat("Chip ID {0:X8}h", ALRATRO.RegVal_CHIP_ID);

                if (ALRATRO.RegVal_CHIP_ID == 0xA0)
                    break;

                if (DateTime.Now.Subtract(start).TotalSeconds >= (1 * 3))
                {
                    ErrCode.SetError(String.Format("Chip ID Invalid. {0:X2}h", ALRATRO.RegVal_CHIP_ID));
                    return false;
                }

                Thread.Sleep(10);

            } while (true);

            return true;
        }

        /// <summary>
        /// CHIP_ID is stored directly through ref. The other four values are read into locals
        /// first.
        /// </summary>
        private bool ALRATRO_ChipAcc_GetInfo()
        {
            UInt32 VER_INFO_0, VER_INFO_1, ODM_VER_0, ODM_VER_1;
            VER_INFO_0 = VER_INFO_1 = ODM_VER_0 = ODM_VER_1 = 0;

            if (!ALRATRO_RegRead(ALRATRO.CHIP_ID, ref ALRATRO.RegVal_CHIP_ID))
                return false;

            if (!ALRATRO_RegRead(ALRATRO.VER_INFO_0, ref VER_INFO_0))
                return false;

            if (!ALRATRO_RegRead(ALRATRO.VER_INFO_1, ref VER_INFO_1))
                return false;

            if (!ALRATRO_RegRead(ALRATRO.ODM_VER_0, ref ODM_VER_0))
                return false;

            if (!ALRATRO_RegRead(ALRATRO.ODM_VER_1, ref ODM_VER_1))
                return false;

            // The version fields are copied only after all five reads succeed, so a failed read
            // leaves the earlier values in place.
            ALRATRO.RegVal_VER_INFO_0 = VER_INFO_0;
            ALRATRO.RegVal_VER_INFO_1 = VER_INFO_1;
            ALRATRO.RegVal_ODM_VER_0 = ODM_VER_0;
            ALRATRO.RegVal_ODM_VER_1 = ODM_VER_1;


            return true;
        }


    }
}

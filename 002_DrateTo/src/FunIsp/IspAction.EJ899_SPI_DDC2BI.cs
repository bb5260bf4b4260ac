/*
 * Programs EJ899-family parts over three paths, which share one set of register-access helpers at
 * the end. The MTP path runs a fixed power-on, unlock, operate, lock and power-down sequence. The
 * SPI path drives an external flash through the chip's ROM-loader registers, with data staged in a
 * DMA buffer at DMA_Buffer_Address and moved through sDataFile_Write and sDataFile_Read. The
 * DDC2BI path builds checksummed packets in DDC2BI_bWriteBuf, sends them over the kit's I2C master
 * and polls bReadBuf for an acknowledgement. Every step returns bool and the callers stop at the
 * first false, with ErrCode holding detail where a step sets it. regType and ispInfo.accPath, set
 * before these calls, pick which transport every register access uses.
 */
using System;
using System.IO;

using DrateTo.Util;
using DrateTo.Hardware;
using DrateTo.FunHwSetting;

namespace DrateTo.FunIsp
{
    //Tip: EJ899, KTM5030
    public partial class IspAction
    {
        /// <summary>
        /// Each step returns false on failure and the sequence ends there, so later steps such as
        /// lock and power-down do not run after an error. The write branch prepares the part before
        /// the operation and locks it afterwards, so MTP_IsWrite must not change between the two
        /// checks.
        /// </summary>
        private bool EJ899_MTP()
        {
            ProgressEn = false;

            // Power-on comes first because every later step talks to the MTP block.
            if (!EJ899_MTP_PowerOn()) return false;

            // Unlock, trim, ALB timeout and erase timing run only when writing, and in this order.
            // The trim setting is applied before any erase can happen.
            if (MTP_IsWrite)
            {
                if (!EJ899_MTP_Unlock()) return false;
                if (!EJ899_MTP_TrimSetting()) return false;         //Before Erase
                if (!EJ899_MTP_Set_ALB_Timeout()) return false;
                if (!EJ899_MTP_Set_Erase_Timing()) return false;
            }

            // The 6 trim bytes at 0xDFFA are read into MTP_TrimData_Read here, ahead of the
            // operation switch. The TrimData_Read case below copies that array, so it holds fresh
            // data only when MTP_IsReadTrimData was set.
            if (MTP_IsReadTrimData)
            {
                if (!EJ899_MTP_Init_RW_Timing()) return false;
                if (!EJ899_MTP_Util_Read(0xDFFA, 6, MTP_TrimData_Read, 0, false)) return false;
            }

            // A heartbeat is sent right before and right after the operation, so the host
            // keep-alive is renewed around the longest step.
            if (!EJ899_Update_Heartbeat()) return false;
            switch (ispInfo.op)
            {
                case IspOp.Erase: if (!EJ899_MTP_IspOp_ChipErase()) return false; break;
                case IspOp.Program: if (!EJ899_MTP_IspOp_Program()) return false; break;
                
                // Dump is the only case here that enables the progress display. It reads 0x2000
                // bytes from address 0 into sDataFile_Read.
                case IspOp.Dump:
                    ProgressEn = true;
                    if (!EJ899_MTP_Util_Read(0x0000, 0x2000, sDataFile_Read, 0, true)) return false;
                    break;

                // The bytes are copied one by one into the shared FunHwSetting.EJ899.MTP_TrimData,
                // where code outside this method can read them.
                case IspOp.TrimData_Read:
                    for (int i = 0; i < 6; i++)
                    {
                        FunHwSetting.EJ899.MTP_TrimData[i] = MTP_TrimData_Read[i];
                    }
                    break;
                case IspOp.TrimDate_Write:
                    if (!EJ899_MTP_IspOp_TrimUpdate()) return false;
                    break;
            }

            if (!EJ899_Update_Heartbeat()) return false;

            if (MTP_IsWrite)
            {
                if (!EJ899_MTP_Lock()) return false;
            }

            //Change MTP clock to Cryst
            if (IsFlashOp)
            {
                if (!EJ899_MTP_Init_RW_Timing()) return false;
                if (!EJ899_UpdateClock(2, 0)) return false;
            }

            if (!EJ899_MTP_PowerDown()) return false;

            return true;
        }



        /// <summary>
        /// Polls the flash status byte up to 100 times and sleeps nSleep ms after each busy
        /// reading. The worst case is about 100 × nSleep ms plus transfer time. For example, nSleep
        /// 20 gives about 2 s before error 2100 is set.
        /// </summary>
        private bool EJ899_SPI_Cmd_Wait_WriteBusy(int nSleep = 1)
        {
            byte bData = 0;
            //Poll Read Status Register-1	
            for (int i = 0; i < 100; i++)
            {
                // The status-read opcode is queued with false, so the ROM loader does not treat it
                // as the end of the command. The 0x05 write to 0xF108 then runs the transfer that
                // returns the status into 0xF10B.
                if (!EJ899_ROMLD_ByteWrite(Kit.spi_flash_cmd_rdsr, false)) return false;

                if (!RegWrite(0xF108, 0x05)) return false;
                if (!EJ899_ROMLD_Wait_Running(50)) return false;

                if (!RegRead(0xF10B, ref bData)) return false;

                // Bit 0 clear means the flash is no longer busy with a write or erase, so the wait
                // ends successfully.
                if ((bData & 0x01) == 0)
                {
                    return true;
                }
                System.Threading.Thread.Sleep(nSleep);
            }

            ErrCode.SetError(2100, "Wait WriteBusy");
            return false;
        }

        /// <summary>
        /// The DMA length is set to 3 first, because the read-ID command returns three bytes into
        /// the DMA buffer. These bytes are copied into SpiFlash.JEDEC and logged in hex.
        /// </summary>
        private bool EJ899_SPI_Cmd_Read_JEDEC()
        {
            if (!EJ899_ROMLD_Set_DMA_Info(DMA_Buffer_Address, 3)) return false;

            if (!EJ899_ROMLD_ByteWrite(Kit.spi_flash_cmd_read_id, false)) return false;     //Flash Read ID

            //Start DMA
            if (!RegWrite(0xF108, 0x07)) return false;
            if (!EJ899_ROMLD_Wait_Running(50)) return false;

            //Read JEDED information
            if (!RegRead_Burst(DMA_Buffer_Address, SpiFlash.JEDEC, 0, 3)) return false;
            log.DebugFormat("JEDEC: {0}", CaConverter.ToHexString(SpiFlash.JEDEC));
            return true;
        }

        /// <summary>
        /// Write-enable must come before the chip erase opcode, or the flash ignores the erase.
        /// Both single-byte writes pass true, which ends each command.
        /// </summary>
        private bool EJ899_SPI_Cmd_ChipErase()
        {
            if (!EJ899_ROMLD_ByteWrite(Kit.spi_flash_cmd_wren, true)) return false;

            //Write Erase command
            if (!EJ899_ROMLD_ByteWrite(0x60, true)) return false;

            // Without flash information the poll sleeps 90 ms, giving a worst case of about 9 s.
            // Otherwise it sleeps ChipEraseTime × 1000 ms per poll. For example, ChipEraseTime 30
            // sleeps 30 s between polls, for up to 100 polls.
            if (ispInfo.flashInfo == null)
            {
                if (!EJ899_SPI_Cmd_Wait_WriteBusy(90)) return false;
            }
            else
            {
                if (!EJ899_SPI_Cmd_Wait_WriteBusy(ispInfo.flashInfo.ChipEraseTime * 1000)) return false;
            }
            return true;
        }

        /// <summary>
        /// Sends write-enable, then bCmd followed by a 24-bit address, most significant byte first.
        /// Only the last address byte passes true to end the command, and then the method waits up
        /// to about 100 × 20 ms for the erase.
        /// </summary>
        private bool EJ899_SPI_Cmd_Erase(byte bCmd, uint u32Addr)
        {
            //Send Write Byte in Latch.
            if (!EJ899_ROMLD_ByteWrite(Kit.spi_flash_cmd_wren, true)) return false;

            //Write Erase command
            if (!EJ899_ROMLD_ByteWrite(bCmd, false)) return false;
            if (!EJ899_ROMLD_ByteWrite(CaConverter.GetDataHML_H(u32Addr), false)) return false;
            if (!EJ899_ROMLD_ByteWrite(CaConverter.GetDataHML_M(u32Addr), false)) return false;
            if (!EJ899_ROMLD_ByteWrite(CaConverter.GetDataHML_L(u32Addr), true)) return false;


            if (!EJ899_SPI_Cmd_Wait_WriteBusy(20)) return false;
            return true;
        }

        /// <summary>
        /// Programs the data already staged in the DMA buffer at u32Addr. The caller must have
        /// written the data and set the DMA length beforehand, as EJ899_SPI_Util_Program and the
        /// signature step in EJ899_SPI do.
        /// </summary>
        private bool EJ899_SPI_Cmd_PageProgram(uint u32Addr)
        {
            //Send Write Byte in Latch.
            if (!EJ899_ROMLD_ByteWrite(Kit.spi_flash_cmd_wren, true)) return false;

            //Write Pre-Page Program command + Byte0 address (A7~A0)
            if (!EJ899_ROMLD_ByteWrite(Kit.spi_flash_cmd_program, false)) return false;
            if (!EJ899_ROMLD_ByteWrite(CaConverter.GetDataHML_H(u32Addr), false)) return false;
            if (!EJ899_ROMLD_ByteWrite(CaConverter.GetDataHML_M(u32Addr), false)) return false;
            // The last address byte passes false, unlike in the erase command, so the command
            // stays open and the DMA transfer that follows supplies the data bytes.
            if (!EJ899_ROMLD_ByteWrite(CaConverter.GetDataHML_L(u32Addr), false)) return false;

            //Task Dummy
            if (busType == BusType.I2C)
            {
                byte bData = 0;
                if (!RegRead(DMA_Buffer_Address, ref bData)) return false;
            }

            //Start DMA
            if (!RegWrite(0xF108, 0x06)) return false;
            if (!EJ899_ROMLD_Wait_Running(50)) return false;

            if (!EJ899_SPI_Cmd_Wait_WriteBusy(1)) return false;       //spi_flash_program_timeout

            return true;
        }

        /// <summary>
        /// Sends the read opcode and a 24-bit address, then starts the DMA read into the buffer. It
        /// does not set the DMA length. The count last given to EJ899_ROMLD_Set_DMA_Info decides
        /// how many bytes arrive, and callers fetch them afterwards with RegRead_Burst.
        /// </summary>
        private bool EJ899_SPI_Cmd_Read(uint u32Addr)
        {
            //Write Read Byte command
            if (!EJ899_ROMLD_ByteWrite(Kit.spi_flash_cmd_read_data, false)) return false;

            if (!EJ899_ROMLD_ByteWrite(CaConverter.GetDataHML_H(u32Addr), false)) return false;
            if (!EJ899_ROMLD_ByteWrite(CaConverter.GetDataHML_M(u32Addr), false)) return false;
            if (!EJ899_ROMLD_ByteWrite(CaConverter.GetDataHML_L(u32Addr), false)) return false;

            //Start DMA
            if (!RegWrite(0xF108, 0x07)) return false;
            if (!EJ899_ROMLD_Wait_Running(50)) return false;
            return true;
        }

        /// <summary>
        /// Kit variant of the read: the ROM address, buffer address, length and the 0x01 control
        /// write are queued into one batched register write. This sends the whole setup in a single
        /// transfer. The return values of the Add calls are not checked, so only
        /// RegWrite_Multi_Exec reports a failure.
        /// </summary>
        private bool EJ899kit_SPI_Cmd_Read(uint addr, ushort len)
        {
            RegWrite_Multi_Init();

            // Is4BAddr chooses between the 4-byte and 3-byte address forms, so flashes larger than
            // a 24-bit address range can be reached.
            if (ispInfo.Is4BAddr)
                EJ899_ROMLD_Add_DMA_RomAddr_4B(addr);
            else
                EJ899_ROMLD_Add_DMA_RomAddr(addr);

            EJ899_ROMLD_Add_DMA_Buffer(DMA_Buffer_Address);
            EJ899_ROMLD_Add_DMA_Len(len);

            //(2) DMA Cntl
            RegWrite_Multi_Add(0xF108, 0x01);
            //Send command
           if (!RegWrite_Multi_Exec()) return false;
            //Wait Running ..
            if (!EJ899_ROMLD_Wait_Running(50)) return false;
            return true;
        }

        /// <summary>
        /// Kit variant of page program: the opcode and the three address bytes are written into the
        /// first four bytes of the DMA buffer. The whole buffer is then sent as one DMA transfer.
        /// </summary>
        private bool EJ899kit_SPI_Cmd_PageProgram(uint addr, ushort len, byte[] bBuffer, int offset)
        {
            //Send Write Byte in Latch.
            if (!EJ899_ROMLD_ByteWrite(Kit.spi_flash_cmd_wren, true)) return false;

            //Start DMA
            RegWrite_Multi_Init();

            EJ899_ROMLD_Add_DMA_Buffer(DMA_Buffer_Address);
            // The length is len + 4 because opcode and address take buffer bytes 0 to 3 ahead of
            // the data. For example, len 256 gives a 260-byte transfer.
            EJ899_ROMLD_Add_DMA_Len((ushort)(len + 4));

            //Task Dummy            
            RegWrite_Multi_Add(DMA_Buffer_Address, Kit.spi_flash_cmd_program);


            RegWrite_Multi_Add((ushort)(DMA_Buffer_Address + 1), CaConverter.GetDataHML_H(addr));
            RegWrite_Multi_Add((ushort)(DMA_Buffer_Address + 2), CaConverter.GetDataHML_M(addr));
            RegWrite_Multi_Add((ushort)(DMA_Buffer_Address + 3), CaConverter.GetDataHML_L(addr));

            //(2) DMA Cntl
            RegWrite_Multi_Add(0xF108, 0x06);
            //Send command
            if (!RegWrite_Multi_Exec()) return false;
            //Wait Running ..
            if (!EJ899_ROMLD_Wait_Running(50)) return false;


            if (!EJ899_SPI_Cmd_Wait_WriteBusy(1)) return false;       //spi_flash_program_timeout

            return true;
        }


        /// <summary>
        /// Erases from address 0 up to ispInfo.nFlashSize in 4096-byte steps with command 0x20. For
        /// example, nFlashSize 0x10000 gives 16 erases at 0x0000, 0x1000 and so on up to 0xF000. It
        /// uses the flash size, not SPI_Erase_Len.
        /// </summary>
        private bool EJ899_SPI_Util_Erase()
        {
            int nIspFile_Len = ispInfo.nFlashSize;
            CaUtil.StdOut_Content(1, "Erase: {0:X4}-{1:X4}", 0x00, nIspFile_Len);

            for (int i = 0; i < nIspFile_Len; i += 4096)
            {
                if (!EJ899_SPI_Cmd_Erase(0x20, (uint)i)) return false;
            }
            return true;
        }

        /// <summary>
        /// Reads nReadLen bytes into sDataFile_Read in chunks of DMA_ActionCnt. Each chunk is read
        /// by one SPI read command and then copied out in DMA_TransferCnt_Split bursts of
        /// DMA_TransferCnt bytes. The chunks join without gaps only when Split × TransferCnt equals
        /// DMA_ActionCnt. sDataFile_Read must hold nReadLen rounded up to a whole chunk.
        /// </summary>
        private bool EJ899_SPI_Util_Read(int nReadLen)
        {
            if (CaUtil.Console_Mode) CaUtil.Console_CurLine = true;
            strProgress = $"Read: {0:X4}-{nReadLen:X4}";

            CaUtil.StdOut_Content(1, strProgress);
            FMain.Invoke_SetStatusLabel(0,"Read");
            DateTime t1 = DateTime.Now;

            // The DMA length is set once, before the loop, and every EJ899_SPI_Cmd_Read in the
            // loop reuses it.
            if (!EJ899_ROMLD_Set_DMA_Info(DMA_Buffer_Address, DMA_ActionCnt)) return false;

            for (int i = 0; i < nReadLen; i += DMA_ActionCnt)
            {
                // A heartbeat is sent whenever more than half of EJ899_Host_HeartBit seconds have
                // passed, so a long read keeps the host connection alive.
                if (DateTime.Now.Subtract(t1).TotalSeconds > (EJ899_Host_HeartBit / 2))
                {
                    t1 = DateTime.Now;
                    if (!EJ899_Update_Heartbeat()) return false;
                }

                Flash_ShowProgress(false, i, nReadLen);
                if (!EJ899_SPI_Cmd_Read((uint)i)) return false;      //5030 is 1024 bytes(multiple of 256), EJ899 can read 4096 bytes

                for (int u = 0; u < DMA_TransferCnt_Split; u++)
                {
                    // Burst u copies buffer offset TransferCnt × u to file offset i + TransferCnt
                    // × u. For example, with TransferCnt 1024 and i 0x2000, burst 2 lands at
                    // 0x2800.
                    if (!RegRead_Burst((ushort)(DMA_Buffer_Address + (DMA_TransferCnt * u)), sDataFile_Read, i + (DMA_TransferCnt * u), DMA_TransferCnt)) return false;
                }
            }

            Flash_ShowProgress(true, 0, 0);
            return true;
        }

        /// <summary>
        /// Programs SPI_Write_Len bytes of sDataFile_Write in chunks of DMA_ActionCnt. Each chunk
        /// is first pushed into the DMA buffer in DMA_TransferCnt bursts and then committed with a
        /// page program at address i. SPI_Write_Len must have been set by
        /// EJ899_SPI_Util_PrepareData.
        /// </summary>
        private bool EJ899_SPI_Util_Program()
        {

            // For EJ899
            if (CaUtil.Console_Mode) CaUtil.Console_CurLine = true;
            strProgress = $"Program: {0:X4}-{SPI_Write_Len:X4} ";
            CaUtil.StdOut_Content(1, strProgress);
            FMain.Invoke_SetStatusLabel(0,"Program");

            DateTime t1 = DateTime.Now;

            if (!EJ899_ROMLD_Set_DMA_Info(DMA_Buffer_Address, DMA_ActionCnt)) return false;

            for (int i = 0; i < SPI_Write_Len; i += DMA_ActionCnt)
            {
                // Same keep-alive rule as the read loop: a heartbeat goes out after half of
                // EJ899_Host_HeartBit seconds.
                if (DateTime.Now.Subtract(t1).TotalSeconds > (EJ899_Host_HeartBit / 2))
                {
                    t1 = DateTime.Now;
                    if (!EJ899_Update_Heartbeat()) return false;
                }

                Flash_ShowProgress(false, i, SPI_Write_Len);
                ushort uiAddr = DMA_Buffer_Address;
                for (int u = 0; u < DMA_TransferCnt_Split; u++)
                {
                    if (!RegWrite_Burst(uiAddr, sDataFile_Write, i + (DMA_TransferCnt * u), DMA_TransferCnt, false)) return false;
                    uiAddr += DMA_TransferCnt;
                }

                if (!EJ899_SPI_Cmd_PageProgram((uint)i)) return false;
            }

            Flash_ShowProgress(true, 0, 0);
            return true;

        }

        /// <summary>
        /// Blanks the first Hw_Signature.Length bytes of the write image to 0xFF, so the main
        /// program pass leaves that area erased. It then sets SPI_Write_Len and SPI_Erase_Len, both
        /// rounded up to a multiple of ProgramUnit.
        /// </summary>
        private void EJ899_SPI_Util_PrepareData()
        {
            //Clean 0x06 signature
            for (int i = 0; i < FunHwSetting.EJ899.Hw_Signature.Length; i++) sDataFile_Write[i] = 0xFF;

            if (SPI_Update_AllImageData)
            {
                //Update all 'image data'
                SPI_Write_Len = sDataFile_Write.Length;
            }
            else
            {
                //Detect 'valid data'
                int nImgDataLen = 0;
                for (int i = sDataFile_Write.Length - 1; i > 0; i--)
                {
                    if (sDataFile_Write[i] != 0xFF)
                    {
                        nImgDataLen = i + 1;
                        break;
                    }
                }
                SPI_Write_Len = (int)Math.Ceiling((double)nImgDataLen / ProgramUnit) * ProgramUnit;
            }
            SPI_Erase_Len = (int)Math.Ceiling((double)sDataFile_Write.Length / ProgramUnit) * ProgramUnit;     //Erase Length

        }


        /// <summary>
        /// Reads the JEDEC ID first, before any operation. Program runs the steps in this order:
        /// prepare, erase, program, read back, verify, and only then write and verify the signature
        /// at address 0. If any earlier step fails, the signature area is left as erased 0xFF.
        /// </summary>
        private bool EJ899_SPI()
        {
            if (!EJ899_SPI_Cmd_Read_JEDEC()) return false;
            switch (ispInfo.op)
            {
                case IspOp.Erase: if (!EJ899_SPI_Cmd_ChipErase()) return false; break;
                case IspOp.Program:
                    {
                        EJ899_SPI_Util_PrepareData();

                        if (!EJ899_Update_Heartbeat()) return false;
                        if (!EJ899_SPI_Util_Erase()) return false;
                        if (!EJ899_Update_Heartbeat()) return false;
                        if (!EJ899_SPI_Util_Program()) return false;
                        if (!EJ899_Update_Heartbeat()) return false;
                        if (!EJ899_SPI_Util_Read(SPI_Write_Len)) return false;
                        // The read-back covers only SPI_Write_Len bytes, so the verify compares
                        // just the programmed range. The blanked signature bytes are compared as
                        // 0xFF.
                        if (!Buffer_Verify(sDataFile_Write, 0, sDataFile_Read, 0, SPI_Write_Len, true)) return false;
                        if (!EJ899_Update_Heartbeat()) return false;

                        //Update Signature
                        //Program Signature
                        CaUtil.StdOut_Content(1, "Program: {0:X4}-{1:X4}", 0x00, FunHwSetting.EJ899.Hw_Signature.Length);

                        // The DMA length is set to the signature length before the signature is
                        // staged. Both the page program and the later EJ899_SPI_Cmd_Read(0x0) rely
                        // on this setting, because neither of them sets a length.
                        if (!EJ899_ROMLD_Set_DMA_Info(DMA_Buffer_Address, (ushort)FunHwSetting.EJ899.Hw_Signature.Length)) return false;
                        if (!RegWrite_Burst(DMA_Buffer_Address, FunHwSetting.EJ899.Hw_Signature, 0, FunHwSetting.EJ899.Hw_Signature.Length, false)) return false;

                        if (!EJ899_SPI_Cmd_PageProgram(0x00)) return false;

                        //ReRead 
                        CaUtil.StdOut_Content(1, "Read: {0:X4}-{1:X4}", 0x00, FunHwSetting.EJ899.Hw_Signature.Length);
                        if (!EJ899_SPI_Cmd_Read(0x0)) return false;
                        if (!RegRead_Burst(DMA_Buffer_Address, sDataFile_Read, 0, FunHwSetting.EJ899.Hw_Signature.Length)) return false;

                        if (!Buffer_Verify(FunHwSetting.EJ899.Hw_Signature, 0, sDataFile_Read, 0, FunHwSetting.EJ899.Hw_Signature.Length, true)) return false;

                    }
                    break;
                case IspOp.Dump:
                    {
                        if (!EJ899_Update_Heartbeat()) return false;

                        // Dump reads the whole sDataFile_Read length from address 0, so the size
                        // of that buffer decides how much is dumped.
                        if (!EJ899_SPI_Util_Read(sDataFile_Read.Length)) return false;
                    }
                    break;
            }

            return true;
        }




        /// <summary>
        /// Switches to the local USB access path. It reads three 2-byte values by sending command
        /// bytes 0x10, 0x11 and 0x12 in turn. The result is written as hex pairs, such as "Version-
        /// 01 02 03 04 05 06 ", both to ver.txt in the current directory and to the console.
        /// </summary>
        private bool EJ899_Process_DDC2BI_VER()
        {
            string ver = "Version- ";

            busType = BusType.USB;
            regType = RegAccType.USB_Local;
            ispInfo.I2C_Clock = 0x32;
            DDC2BI_bWriteBuf = new byte[100];

            CaUtil.StdOut_Content(1, "[KTM5030 Get Version]");
            // The ver.txt file is opened for overwrite (append false), so each run replaces the
            // previous result.
            var writer = new System.IO.StreamWriter(
                System.IO.Directory.GetCurrentDirectory() +
                System.IO.Path.DirectorySeparatorChar +
                "ver.txt", false);
            
            if (!EJ899_BP_AccessPath_Find_UsbDevice()) return false;
            if (!EJ899_USB_Update_Heartbeat(3)) return false;

            DDC2BI_bWriteBuf[0] = 0x10;
            // Each call sends the one byte in DDC2BI_bWriteBuf[0] and uses the two bytes that come
            // back in bReadBuf[0] and bReadBuf[1].
            if (!dev.I2CM_ExecTask(ispInfo.DCC2BI_ddc_desc_addr, ispInfo.I2C_Clock, 1, 0x02, DDC2BI_bWriteBuf, bReadBuf, false)) return false;

            ver += $"{bReadBuf[0]:X2} {bReadBuf[1]:X2} ";

            DDC2BI_bWriteBuf[0] = 0x11;
            if (!dev.I2CM_ExecTask(ispInfo.DCC2BI_ddc_desc_addr, ispInfo.I2C_Clock, 1, 0x02, DDC2BI_bWriteBuf, bReadBuf, false)) return false;

            ver += $"{bReadBuf[0]:X2} {bReadBuf[1]:X2} ";

            DDC2BI_bWriteBuf[0] = 0x12;
            if (!dev.I2CM_ExecTask(ispInfo.DCC2BI_ddc_desc_addr, ispInfo.I2C_Clock, 1, 0x02, DDC2BI_bWriteBuf, bReadBuf, false)) return false;

            ver += $"{bReadBuf[0]:X2} {bReadBuf[1]:X2} ";

            writer.WriteLine(ver);
            writer.Close();

            CaUtil.StdOut_Content(1, ver);

            return true;
        }

        /// <summary>
        /// Runs the DDC2BI update as a fixed sequence of register writes and file transfers. It
        /// writes 0x10, then 0x11, sends the ISP driver file, writes 0x12 and waits for the driver
        /// to run. It then writes 0x20 to erase the inactive bank, sends the image file and finally
        /// writes 0x110 to reset. Each step must succeed before the next one starts.
        /// </summary>
        private bool EJ899_Process_DDC2BI()
        {
            busType = BusType.USB;
            regType = RegAccType.USB_Local;
            // The staging area is placed so that one full packet (8 header bytes + payload + 4 CRC
            // bytes) ends exactly at 0x5C00. For example, a max payload of 128 gives 0x5C00 − 140
            // = 0x5B74.
            DDC2BI_ram_addr = (ushort)(0x5C00 - (ispInfo.DDC2BI_max_payload_size + 8 + 4));
            // The buffer is 100 bytes larger than the max payload, which leaves room for the 12
            // packet overhead bytes.
            DDC2BI_bWriteBuf = new byte[ispInfo.DDC2BI_max_payload_size + 100];
            log.DebugFormat("RAM Addr: {0:X2}", DDC2BI_ram_addr);

            CaUtil.StdOut_Content(1, "[KTM5030 Update]");
            CaUtil.StdOut_Content(2, $"I2C Address: {ispInfo.DCC2BI_ddc_desc_addr:X2}h");
            CaUtil.StdOut_Content(2, $"I2C Clock: {ispInfo.I2C_Clock}K");
            CaUtil.StdOut_Content(2, $"Max Payload Size: {ispInfo.DDC2BI_max_payload_size} bytes");
            
            if (!EJ899_BP_AccessPath_Find_UsbDevice()) return false;
            if (!EJ899_USB_Update_Heartbeat(DDC2BI_HEART_BEAT)) return false;

            // The arguments after the value are: minimum delay before the first reply read, delay
            // between replies that are not ready, and total wait in ms. This write waits 30 ms,
            // then polls for up to mTime_3k.
            if (!E1_Register(0x5000, 0x10, 30, 0, SysDelay.mTime_3k)) return false;
            System.Threading.Thread.Sleep(SysDelay.mTime_1k);

            if (!E1_Register(0x5000, 0x11, 30, 0, SysDelay.mTime_3k)) return false;

            strProgress = $"Update ISP Driver: ";
            if (!E1_FastFlashWrite(ispInfo.strFileName, 0x00)) return false;

            CaUtil.StdOut_Content(1, $"Wait for Running ISP Driver");
            if (!E1_Register(0x5000, 0x12, 0, 0, SysDelay.mTime_3k)) return false;
            System.Threading.Thread.Sleep(SysDelay.mTime_2k);

            if (!EJ899_USB_Update_Heartbeat(DDC2BI_HEART_BEAT)) return false;

            CaUtil.StdOut_Content(1, "Erase Inactive Bank");
            // The erase step gets the longest budget here: a 0x28 ms first delay, 350 ms between
            // polls and a total of mTime_15k.
            if (!E1_Register(0x5000, 0x20, 0x28, 350, SysDelay.mTime_15k)) return false;

            ////Update Image
            strProgress = "Update Image File: ";
            if (!E1_FastFlashWrite(ispInfo.strFileName_1, 0x00)) return false;

            CaUtil.StdOut_Content(1, "Reset");
            if (!E1_Register(0x5000, 0x110, 0, 0, SysDelay.mTime_3k)) return false;

            return true;
        }

        /// <summary>
        /// XORs len bytes from offset into initVal. For example, initVal 0x10 with bytes 0x01 and
        /// 0x02 gives 0x10^0x01 = 0x11, then 0x11^0x02 = 0x13. An empty range returns initVal
        /// unchanged.
        /// </summary>
        private byte E1_Calc_Checksum(byte initVal, byte[] buf, int offset, int len)
        {
            byte checksum = initVal;
            int end = offset + len;

            for (int i = offset; i < end; i++)
            {
                checksum = (byte)(checksum ^ buf[i]);
            }

            return checksum;
        }


        /// <summary>
        /// Bitwise CRC-16, most significant bit first, with polynomial 0x1021. The register starts
        /// at 0x1021 rather than zero. For each input bit, the top CRC bit is XORed with that data
        /// bit, and when the result is 1 the shifted CRC is XORed with the polynomial. A length of
        /// 0 returns 0x1021.
        /// </summary>
        private ushort E1_Calc_CRC16(byte[] buf, int off, int len)
        {
            byte i, flag, crcb;
            ushort crc16 = 0x1021;
            for (int crc = 0; crc < len; crc++)
            {
                crcb = buf[crc + off];
                for (i = 8; i > 0; i--)
                {
                    flag = (byte)(crcb ^ (crc16 >> 8));
                    crc16 <<= 1;
                    if ((flag & 0x80) != 0)
                    {
                        crc16 ^= 0x1021;
                    }
                    crcb <<= 1;
                }
            }
            return crc16;
        }

        /// <summary>
        /// Sleeps at least mTime_39 before the first read. It then reads 8 reply bytes at a time. A
        /// reply whose length byte is 0x80 counts as not ready: the method sleeps at least mTime_39
        /// again and retries until totalWait ms have passed, then sets error 3001. Any other reply
        /// succeeds only when its command byte is 0xC. Otherwise it sets error 3000 at once.
        /// </summary>
        private bool E1_Wait_ACK(int delayReadingBack, int delayNullMessage, int totalWait)
        {
            System.Threading.Thread.Sleep(delayReadingBack < SysDelay.mTime_39 ? SysDelay.mTime_39 : delayReadingBack);
            DateTime t1 = DateTime.Now;
            while (true)
            {
                if (!dev.I2CM_ExecTask(ispInfo.DCC2BI_ddc_desc_addr, ispInfo.I2C_Clock, 0, 8, DDC2BI_bWriteBuf, bReadBuf, false)) return false;

                if (bReadBuf[DDC2BI_RSP_OFF_LEN] == 0x80)
                {

                    System.Threading.Thread.Sleep(delayNullMessage < SysDelay.mTime_39 ? SysDelay.mTime_39 : delayNullMessage);
                    if (DateTime.Now.Subtract(t1).TotalMilliseconds > totalWait)
                    {                                         
                        break;
                    }
                }
                else
                {
                    if (bReadBuf[DDC2BI_RSP_OFF_CMD] == 0xC)
                    {
                        return true;
                    }
                    else
                    {
                        ErrCode.SetError(3000, "Response Error.");
                        return false;
                    }

                }
            }

            ErrCode.SetError(3001, "Timeout.");
            return false;
        }

        /// <summary>
        /// Builds a 12-byte frame: six fixed header bytes, a 0x07 operation byte, big-endian
        /// regAddr, big-endian regVal, and an XOR checksum seeded with the DDC address over the
        /// first 11 bytes. For example, regVal 0x110 is sent as 0x01 0x10. The frame is sent as a
        /// write only, and then the method waits for the acknowledgement.
        /// </summary>
        private bool E1_Register(ushort regAddr, ushort regVal, int delayReadingBack, int delayNullMessage, int totalWait)
        {
            ushort i = 0;

            DDC2BI_bWriteBuf[i] = 0x51; i++;
            DDC2BI_bWriteBuf[i] = 0x89; i++;
            DDC2BI_bWriteBuf[i] = 0xC2; i++;
            DDC2BI_bWriteBuf[i] = 0x00; i++;
            DDC2BI_bWriteBuf[i] = 0x00; i++;
            DDC2BI_bWriteBuf[i] = 0x07; i++;           //Payload Size
            DDC2BI_bWriteBuf[i] = 0x07; i++;           //0x8* Write, 0x0* - Read
            DDC2BI_bWriteBuf[i] = CaConverter.Msb(regAddr); i++;
            DDC2BI_bWriteBuf[i] = CaConverter.Lsb(regAddr); i++;
            DDC2BI_bWriteBuf[i] = CaConverter.Msb(regVal); i++;
            DDC2BI_bWriteBuf[i] = CaConverter.Lsb(regVal); i++;
            // i is 11 here, so the checksum covers bytes 0 to 10 and is placed at index 11, making
            // i equal to 12 for the send.
            DDC2BI_bWriteBuf[i] = E1_Calc_Checksum(ispInfo.DCC2BI_ddc_desc_addr, DDC2BI_bWriteBuf, 0, i); i++;

            if (!dev.I2CM_ExecTask(ispInfo.DCC2BI_ddc_desc_addr, ispInfo.I2C_Clock, i, 0, DDC2BI_bWriteBuf, bReadBuf, false)) return false;
            return E1_Wait_ACK(delayReadingBack, delayNullMessage, totalWait);
        }

        /// <summary>
        /// Streams a file to the device in packets of at most DDC2BI_max_payload_size bytes. Each
        /// packet is announced by a short 8-byte command. The packet itself is staged in device RAM
        /// at DDC2BI_ram_addr, sent from there over I2C, and acknowledged before the next one. The
        /// target address grows by each packet's size, starting at addr.
        /// </summary>
        private bool E1_FastFlashWrite(string strFileName, uint addr)
        {
            int remainingBytesInPkt;
            int payloadSizeInPkt;

            ushort I2C_index;
            ushort crc16;

            Stream fs = File.Open(strFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            CaUtil.Console_CurLine = true;
            CaUtil.StdOut_Content(1, strProgress);

            // The progress step is the file length divided by 300 and rounded up to a whole KiB.
            // For example, a 1,000,000-byte file gives 3333.3 / 1024 rounded up to 4, so 4096.
            ProgressUnit = (int)Math.Ceiling((double)fs.Length / 300 / 1024) * 1024;

            if (!EJ899_USB_Update_Heartbeat(DDC2BI_HEART_BEAT)) return false;

            DateTime t1 = DateTime.Now;
            for (int fileOfs = 0; fileOfs < fs.Length; fileOfs += ispInfo.DDC2BI_max_payload_size)
            {
                Flash_ShowProgress(false, fileOfs, (int)fs.Length);

                // A USB heartbeat is sent once more than 17.5 s have passed since the last one.
                if (DateTime.Now.Subtract(t1).TotalMilliseconds > 17500)
                {
                    t1 = DateTime.Now;
                    if (!EJ899_USB_Update_Heartbeat(DDC2BI_HEART_BEAT)) return false;
                }

                I2C_index = 0;
                DDC2BI_bWriteBuf[I2C_index] = 0x51; I2C_index++;
                DDC2BI_bWriteBuf[I2C_index] = 0x85; I2C_index++;
                DDC2BI_bWriteBuf[I2C_index] = 0xC2; I2C_index++;
                DDC2BI_bWriteBuf[I2C_index] = 0x00; I2C_index++;
                DDC2BI_bWriteBuf[I2C_index] = 0x00; I2C_index++;
                DDC2BI_bWriteBuf[I2C_index] = 0x03; I2C_index++;           //Payload Size
                DDC2BI_bWriteBuf[I2C_index] = 0x10; I2C_index++;           //0x8* Write, 0x0* - Read
                DDC2BI_bWriteBuf[I2C_index] = E1_Calc_Checksum(ispInfo.DCC2BI_ddc_desc_addr, DDC2BI_bWriteBuf, 0, I2C_index); I2C_index++;
                if (!dev.I2CM_ExecTask(ispInfo.DCC2BI_ddc_desc_addr, ispInfo.I2C_Clock, I2C_index, 0, DDC2BI_bWriteBuf, bReadBuf, false)) return false;

                remainingBytesInPkt = (int)fs.Length - fileOfs;
                // Every packet carries the full payload size except the last. For example, a
                // 300-byte file with a max of 128 gives packets of 128, 128 and 44 bytes.
                payloadSizeInPkt = remainingBytesInPkt > ispInfo.DDC2BI_max_payload_size ? ispInfo.DDC2BI_max_payload_size : remainingBytesInPkt;

                I2C_index = 0;
                // The packet header holds the target address and then the payload length, each as
                // four bytes with the most significant byte first.
                DDC2BI_bWriteBuf[I2C_index] = CaConverter.GetData_MM(addr); I2C_index++;
                DDC2BI_bWriteBuf[I2C_index] = CaConverter.GetData_ML(addr); I2C_index++;
                DDC2BI_bWriteBuf[I2C_index] = CaConverter.GetData_LM(addr); I2C_index++;
                DDC2BI_bWriteBuf[I2C_index] = CaConverter.GetData_LL(addr); I2C_index++;
                DDC2BI_bWriteBuf[I2C_index] = CaConverter.GetData_MM((uint)payloadSizeInPkt); I2C_index++;
                DDC2BI_bWriteBuf[I2C_index] = CaConverter.GetData_ML((uint)payloadSizeInPkt); I2C_index++;
                DDC2BI_bWriteBuf[I2C_index] = CaConverter.GetData_LM((uint)payloadSizeInPkt); I2C_index++;
                DDC2BI_bWriteBuf[I2C_index] = CaConverter.GetData_LL((uint)payloadSizeInPkt); I2C_index++;

                //Task: Read Data /* Read Payload*/
                if (payloadSizeInPkt != fs.Read(DDC2BI_bWriteBuf, I2C_index, payloadSizeInPkt))
                {
                    ErrCode.SetError(3, "Read File Failed.");
                    return false;
                }
                // The CRC covers only the payload bytes and not the address or length header.
                crc16 = E1_Calc_CRC16(DDC2BI_bWriteBuf, I2C_index, payloadSizeInPkt);

                I2C_index += (ushort)payloadSizeInPkt;
                addr += (ushort)payloadSizeInPkt;

                // The CRC field is four bytes wide: two zero bytes, then the 16-bit CRC with the
                // most significant byte first. This makes the packet 8 + payload + 4 bytes long,
                // 56 bytes for a 44-byte payload.
                DDC2BI_bWriteBuf[I2C_index] = 0x00; I2C_index++;         //CRC
                DDC2BI_bWriteBuf[I2C_index] = 0x00; I2C_index++;         //CRC
                DDC2BI_bWriteBuf[I2C_index] = CaConverter.Msb(crc16); I2C_index++;           //CRC
                DDC2BI_bWriteBuf[I2C_index] = CaConverter.Lsb(crc16); I2C_index++;           //CRC

                //Write to DRAM 
                int nBurst = 186;
                int remainingBytes, payLoadBytes;
                for (int i = 0; i < I2C_index; i += nBurst)
                {
                    remainingBytes = (I2C_index - i);
                    payLoadBytes = remainingBytes > nBurst ? nBurst : remainingBytes;
                    if (!RegWrite_Burst((ushort)(DDC2BI_ram_addr + i), DDC2BI_bWriteBuf, i, payLoadBytes)) return false;
                }

                //Task: Write Data to Target I2C
                if (!dev.I2CM_ExecTaskEx(ispInfo.DCC2BI_ddc_desc_addr, ispInfo.I2C_Clock, I2C_index, 0, DDC2BI_ram_addr, (ushort)(DDC2BI_ram_addr + I2C_index))) return false;
                if (!E1_Wait_ACK(0, 0, SysDelay.mTime_3k))
                {
                    return false;
                }

            }

            Flash_ShowProgress(true, 0, 0);

            return true;
        }

        /// <summary>
        /// Sets the skip-error flag that matches the current transport. USB_CC and other types set
        /// nothing. The flags are on dev or mcuI2CM, so they persist beyond this call.
        /// </summary>
        private void RegOp_Set_SkipError()
        {
            switch (regType)
            {
                case RegAccType.USB_Local: dev.bSkipErr_UsbError = true; break;
                case RegAccType.USB_I2C: dev.bSkipErr_RspError = true; break;
                case RegAccType.USB_CC: break;
                case RegAccType.MCU_I2C: mcuI2CM.bSkipErr_Nack = true; break;
            }
        }
        /// <summary>
        /// Read-modify-write: clears the bits in bMask and then ORs in bData. bData is not masked,
        /// so any bits it has outside bMask are also set. For example, a read value 0xA5, mask 0x0F
        /// and data 0x03 give (0xA5 &amp; 0xF0) | 0x03 = 0xA3.
        /// </summary>
        private bool RegUpdate(ushort uiAddr, byte bMask, byte bData)
        {
            byte bReadVal = 0;
            if (!RegRead(uiAddr, ref bReadVal)) return false;

            bReadVal = (byte)((bReadVal & ~bMask) | bData);
            return RegWrite(uiAddr, bReadVal);
        }

        /// <summary>
        /// Routes a single register read by regType. USB_Local, USB_I2C and USB_CC pass different
        /// channel values to dev.RegRead. USB_I2C on the kit-I2C access path uses the I2C master
        /// read instead, and an unknown type returns false.
        /// </summary>
        private bool RegRead(ushort uiAddr, ref byte bData)
        {
            switch (regType)
            {
                case RegAccType.USB_Local: return dev.RegRead(0x11, uiAddr, ref bData);

                case RegAccType.USB_I2C:
                    if (ispInfo.accPath == EJ899_AccPath.USB_KIT_I2C0_EJ899_I2C1_EJ899)
                        return dev.I2CM_RegRead(uiAddr, ref bData);
                    else
                        return dev.RegRead(0x12, uiAddr, ref bData);

                case RegAccType.USB_CC: return dev.RegRead(0x14, uiAddr, ref bData);
                case RegAccType.MCU_I2C: return mcuI2CM.RegRead(uiAddr, ref bData);
                default: return false;
            }
        }
        /// <summary>
        /// Same routing as RegRead, for a single write, so reads and writes to a register always go
        /// through the same transport.
        /// </summary>
        private bool RegWrite(ushort uiAddr, byte bData)
        {
            switch (regType)
            {
                case RegAccType.USB_Local: return dev.RegWrite(0x11, uiAddr, bData);
                case RegAccType.USB_I2C:
                    if (ispInfo.accPath == EJ899_AccPath.USB_KIT_I2C0_EJ899_I2C1_EJ899)
                        return dev.I2CM_RegWrite(uiAddr, bData);
                    else
                        return dev.RegWrite(0x12, uiAddr, bData);

                case RegAccType.USB_CC: return dev.RegWrite(0x14, uiAddr, bData);
                case RegAccType.MCU_I2C: return mcuI2CM.RegWrite(uiAddr, bData);
                default: return false;
            }
        }



        /// <summary>
        /// Starts a batched register write. All three USB types share one batch on dev, and only
        /// the kit-I2C access path switches to the I2C master batch. Any other type queues nothing.
        /// </summary>
        private void RegWrite_Multi_Init()
        {
            switch (regType)
            {
                case RegAccType.USB_Local:
                case RegAccType.USB_I2C:
                case RegAccType.USB_CC:
                    if (ispInfo.accPath == EJ899_AccPath.USB_KIT_I2C0_EJ899_I2C1_EJ899)
                        dev.I2CM_RegWrite_Multi_Init();
                    else
                        dev.RegWrite_Multi_Init();
                    break;
                case RegAccType.MCU_I2C: mcuI2CM.RegWrite_Multi_Init(); break;
            }
        }
        /// <summary>
        /// Adds one address/value pair to the batch started by RegWrite_Multi_Init. It must use the
        /// same routing as that call, or the pair lands in a batch that is never executed.
        /// </summary>
        private void RegWrite_Multi_Add(ushort uiAddr, byte bData)
        {
            switch (regType)
            {
                case RegAccType.USB_Local:
                case RegAccType.USB_I2C:
                case RegAccType.USB_CC:
                    if (ispInfo.accPath == EJ899_AccPath.USB_KIT_I2C0_EJ899_I2C1_EJ899)
                        dev.I2CM_RegWrite_Multi_Add(uiAddr, bData);
                    else
                        dev.RegWrite_Multi_Add(uiAddr, bData);
                    break;
                case RegAccType.MCU_I2C: mcuI2CM.RegWrite_Multi_Add(uiAddr, bData); break;
            }
        }
    }
}

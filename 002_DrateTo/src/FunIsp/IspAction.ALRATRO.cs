/*
 * Drives flash operations on an ALRATRO chip through 32-bit register and buffer accesses, and
 * builds the EJ732 configuration and access setup. ALRATRO_Process checks the input, prepares
 * variables, opens the access path and reads the flash JEDEC ID, then runs the chosen operation
 * and can reset the chip. Each SPI command is built from byte writes or DMA-buffer bursts, started
 * through register 0x40020210 and polled until its 0x0100 bit clears. Every register and buffer
 * access is routed by regType to the local USB device, an I2C task, or J-Link. The shared
 * bWriteBuf, bReadBuf and u32WrData arrays are reused by every access, so calls must not overlap.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using log4net;
using System.Collections.Generic;
using DrateTo.Hardware;
using DrateTo.Util;
using DrateTo.FunHwSetting;
using DrateTo.PrinoRex;
using DrateTo.FunEmarker;

namespace DrateTo.FunIsp
{
    public partial class IspAction
    {
        /// <summary>
        /// Has the chip compute a CRC over the programmed area and compare it with one computed on
        /// the host. Start address, 0 and the image length go to 0x40020200..0x40020208, and the
        /// host CRC32 goes to 0x4002021C. A write to 0x40020210 starts the check, which is polled
        /// for up to 2000 reads. The image still holds 0xFF in the two bytes that ALRATRO_Process
        /// held back, so the host CRC covers that same content.
        /// </summary>
        private bool ALRATRO_CALC_CRC()
        {
            uint u32Value = 0;
            uint crc32_Image;

            CaUtil.StdOut_Content(1, "Check CRC");

            if (!ALRATRO_RegWrite(0x40020200, (uint)ispInfo.OpAddr_Start)) return false;
            if (!ALRATRO_RegWrite(0x40020204, 0)) return false;
            if (!ALRATRO_RegWrite(0x40020208, (uint)sDataFile_Write.Length)) return false;

            u32Value = 0x101;
            CaConverter.U32Data_Update(ref u32Value, 0x200, 0x01);

            if (!ALRATRO_RegWrite(0x40020214, u32Value)) return false;
            if (!ALRATRO_RegWrite(0x40020218, 0xFFFFFFFF)) return false;

            crc32_Image = Checksum.Get_CRC(ChecksumAlg.CRC32, sDataFile_Write);
            if (!ALRATRO_RegWrite(0x4002021C, crc32_Image)) return false;

            u32Value = 0;
            CaConverter.U32Data_Update(ref u32Value, 0x0F, 0x01);

            if (!ALRATRO_RegWrite(0x40020210, u32Value)) return false;

            // Wait
            if (!ALRATRO_ROMLD_Wait_Running(2000)) return false;

            u32Value = 0x101;
            CaConverter.U32Data_Update(ref u32Value, 0x200, 0x00);

            if (!ALRATRO_RegWrite(0x40020214, u32Value)) return false;
            // The status is read back after the config write. A set 0x1000 bit is reported as a
            // CRC error, together with the expected value and the raw register.
            if (!ALRATRO_RegRead(0x40020214, ref u32Value)) return false;

            if ((u32Value & 0x1000) == 0) return true;

            ErrCode.SetError((uint)elErrCode.Str_Error_Verify, "CRC Error: {0:X8} [{1:X8}]", crc32_Image, u32Value);
            return false;
        }

        /// <summary>
        /// Only Program waits for a reboot; every other operation returns true at once. It waits 1
        /// s, then reopens J-Link or finds the USB device again (8000 timeout), because the reset
        /// may have dropped the link. Other paths go straight to the chip-ID check.
        /// </summary>
        private bool ALRATRO_Check_BootStatus()
        {
            uint u32Status;
            uint Status2Check;
            DateTime dtBegin;

            if (ispInfo.op != IspOp.Program) return true;

            Thread.Sleep(1000);

            if (ispInfo.alratro_AccPath == ALRATRO_AccPath.USB_JLINK_SWD_EJ)
            {
                devJLink.Close();
                devJLink.Open(ispInfo.SWD_Speed);
            }
            else if (ispInfo.alratro_AccPath == ALRATRO_AccPath.USB_EJ)
            {
                if (!dev.FindDevice_ALRATRO(true, 8000))
                {
                    ErrCode.SetError((uint)elErrCode.Str_Error_DeviceNotFound, "Device not found.");
                    return false;
                }
            }

            // The 2000 ms limit starts before the chip-ID check, so time spent in that check
            // counts against it.
            dtBegin = DateTime.Now;

            if (!ALRATRO_ChipAcc_IspInit_Check_ChipId(true)) return false;

            while (true)
            {
                u32Status = 0x00;
                if (!ALRATRO_RegRead(0x4002023C, ref u32Status)) return false;

                Status2Check = 0x0600;

                // Both 0x0200 and 0x0400 must be set; a value of 0x0200 alone keeps polling, every
                // 10 ms, until the limit ends.
                if ((u32Status & Status2Check) == Status2Check) break;
                if (DateTime.Now.Subtract(dtBegin).TotalMilliseconds >= 2000)
                {
                    ErrCode.SetError("Boot Status Error: {0:X8}", u32Status);
                    return false;
                }

                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>
        /// Runs one ISP operation from start to finish and returns false at the first failing step,
        /// leaving ErrCode set by that step. The device is closed only when every step succeeds.
        /// </summary>
        private bool ALRATRO_Process()
        {
            byte b2store_1 = 0;
            byte b2store_2 = 0;
            int nOffset_PD1 = 0;

            ALRATRO.Clear_VerInfo();

            // Full images hold the held-back bytes at offset 0x00, other image types at 0x20. For
            // example, a non-Full image saves bytes 0x20 and 0x21.
            if (ispInfo.alratro_ImageSelect == ImageType.Full)
                nOffset_PD1 = 0x00;
            else
                nOffset_PD1 = 0x20;

            if (!ALRATRO_BP_Check_InputFile()) return false;
            if (!ALRATRO_BP_PrepareVar()) return false;
            if (!ALRATRO_BP_AccessPath_Initiate()) return false;

            if (!ALRATRO_ChipAcc_Isp_Initiate()) return false;

            // Flash operations need the chip in ISP mode and a known flash part. ISP mode is
            // entered only when bTarget_FwAlive is set. The JEDEC ID read here feeds the info and
            // size checks.
            if (IsFlashOp)
            {
                if (bTarget_FwAlive)
                {
                    if (!ALRATRO_EnterIspMode()) return false;
                }

                if (!ALRATRO_ChipAcc_AdjustRegSet()) return false;

                if (!ALRATRO_SPI_Cmd_Read_JEDEC()) return false;
                if (!SPI_Flash_ShowInfo()) return false;
                if (!SPI_Flash_CheckSize()) return false;
            }

            switch (ispInfo.op)
            {
                default:
                    break;

                case IspOp.Program:

                    // The two bytes at nOffset_PD1 are saved and replaced with 0xFF before the
                    // erase and program steps. The full image and its CRC check therefore complete
                    // while those bytes still read as erased. Only after the CRC passes are the
                    // real bytes written.
                    SPI_Write_Len = sDataFile_Write.Length;
                    b2store_1 = sDataFile_Write[nOffset_PD1 + 0];
                    b2store_2 = sDataFile_Write[nOffset_PD1 + 1];
                    sDataFile_Write[nOffset_PD1 + 0] = 0xFF;
                    sDataFile_Write[nOffset_PD1 + 1] = 0xFF;

                    if (!SPI_Util_Erase()) return false;
                    if (!SPI_Util_Program(0x00)) return false;

                    if (!ALRATRO_CALC_CRC()) return false;

                    // sDataFile_Write and sDataFile_Read are replaced with 2-byte arrays, and
                    // SPI_Write_Len is set to 2. Any later code in this object that uses them sees
                    // only the two restored bytes, not the image.
                    sDataFile_Write = new byte[2];
                    sDataFile_Read = new byte[2];
                    SPI_Write_Len = sDataFile_Write.Length;
                    sDataFile_Write[0] = b2store_1;
                    sDataFile_Write[1] = b2store_2;

                    if (!SPI_Util_Program(nOffset_PD1)) return false;
                    if (!SPI_Util_Read(nOffset_PD1)) return false;

                    // Verifies only the two restored bytes; the rest of the image was already
                    // checked by ALRATRO_CALC_CRC.
                    if (!Buffer_Verify(this.sDataFile_Write, 0x00, this.sDataFile_Read, 0x00, SPI_Write_Len, true)) return false;

                    break;

                case IspOp.Dump:
                    if (!SPI_Util_Read(0x00)) return false;
                    break;

                case IspOp.Erase:
                    if (!SPI_Util_Erase()) return false;
                    break;

                case IspOp.ChipErase:
                    if (!SPI_Util_ChipErase()) return false;
                    break;

                case IspOp.GetInfoFromChip:
                    if (ALRATRO_ChipAcc_GetInfo())
                    {
                        ALRATRO.Show_VerInfo();
                    }
                    break;
            }

            // Chip Reset
            if (bAfterFinish_ResetChip)
            {
                CaUtil.StdOut_Content(1, "Chip Reset");
                // Each step is a read-modify-write through ALRATRO_RegUpdate. The last write sets
                // the access layer's skip-error flag for that write, and the boot status is
                // checked afterwards.
                if (!ALRATRO_RegUpdate(0x40020080, 0xFF00, 0)) return false;
                if (!ALRATRO_RegUpdate(0x40020078, 0x01, 0)) return false;
                if (!ALRATRO_RegUpdate(0x40020240, 0x01, 0x01, true)) return false;
                if (!ALRATRO_Check_BootStatus()) return false;
            }

            dev.Close();

            return true;
        }

        /// <summary>
        /// Polls 0x40020210 until bit 0x0100 reads clear, for at most nCnt reads. A 1 ms sleep is
        /// added only when nCnt exceeds 50. With the default 50, the loop polls back-to-back; with
        /// 2000, as ALRATRO_CALC_CRC uses, it waits at least about 2 s. A failed read returns false
        /// at once, without setting the timeout error.
        /// </summary>
        private bool ALRATRO_ROMLD_Wait_Running(int nCnt = 50)
        {
            uint u32Value = 0;

            for (int i = 0; i < nCnt; i++)
            {
                if (!ALRATRO_RegRead(0x40020210, ref u32Value)) return false;
                if ((u32Value & 0x0100) == 0) return true;

                if (nCnt > 50) Thread.Sleep(1);
            }

            log.Error("EJ52X_ROMLD_Wait_Running timeout");
            ErrCode.SetError("EJ52X_ROMLD_Wait_Running timeout");

            return false;
        }

        /// <summary>
        /// Sends one byte of a SPI command sequence as a two-word burst to 0x4002020C and
        /// 0x40020210, then waits for it to finish. The second word carries 0x03 when IsEnd is set
        /// and 0x02 otherwise. Callers set IsEnd on the last byte of each sequence, e.g. a lone
        /// 0x06, or the low address byte of an erase.
        /// </summary>
        private bool ALRATRO_ROMLD_ByteWrite(byte bCmd, bool IsEnd)
        {
            int i = 0;

            u32WrData[i] = 0;
            CaConverter.U32Data_Update(ref u32WrData[i], 0x0FF, bCmd);

            i++;
            u32WrData[i] = 0;
            CaConverter.U32Data_Update(ref u32WrData[i], 0x00F, IsEnd ? (uint)0x03 : (uint)0x02);

            if (!ALRATRO_RegWrite_Burst(0x4002020C, u32WrData, 0, 2)) return false;
            if (!ALRATRO_ROMLD_Wait_Running(50)) return false;

            return true;
        }

        /// <summary>
        /// Repeatedly issues command 0x05 and reads the result from 0x4002020C. It returns true as
        /// soon as bit 0 of the extracted value is clear. nWaitTime is the limit in milliseconds,
        /// measured from the first pass.
        /// </summary>
        private bool ALRATRO_SPI_Cmd_Wait_WriteBusy(int nWaitTime = 1)
        {
            bool bNeed2Wait = false;
            double dblDiff = 0;
            uint u32Value;

            DateTime dtBegin;

            dtBegin = DateTime.Now;

            // OP
            while (true)
            {
                if (!ALRATRO_ROMLD_ByteWrite(0x05, false)) return false;

                u32Value = 0;
                CaConverter.U32Data_Update(ref u32Value, 0x0F, 0x05);

                if (!ALRATRO_RegWrite(0x40020210, u32Value)) return false;
                if (!ALRATRO_ROMLD_Wait_Running(50)) return false;

                if (!ALRATRO_RegRead(0x4002020C, ref u32Value)) return false;
                u32Value = CaConverter.U32Data_Get_Value(u32Value, 0xFF00);

                if ((u32Value & 0x01) == 0x00) return true;

                // bNeed2Wait flips on every pass, so the time check and 1 ms sleep run only on
                // every second pass. Example: with nWaitTime 100, a still-busy flash is retried
                // immediately once, then again after a sleep, until more than 100 ms have passed.
                if (bNeed2Wait)
                {
                    dblDiff = DateTime.Now.Subtract(dtBegin).TotalMilliseconds;
                    if (dblDiff > nWaitTime) break;

                    Thread.Sleep(1);
                }

                bNeed2Wait = !bNeed2Wait;
            }

            // dblDiff holds the elapsed time of the last check, which is over nWaitTime, and is
            // shown in the error.
            ErrCode.SetError((uint)elErrCode.Str_Error_SPI_WriteBusy, "Wait WriteBusy: {0} ms", dblDiff);
            return false;
        }

        /// <summary>
        /// Sets the DMA buffer address and a length of 3 in 0x40020204/0x40020208, sends 0x9F, and
        /// starts the transfer with 0x40020210. The 3 bytes returned are copied into
        /// SpiFlash.JEDEC.
        /// </summary>
        private bool ALRATRO_SPI_Cmd_Read_JEDEC()
        {
            uint u32Value = 0;

            u32WrData[0] = DMA_32_Buffer_Address;
            u32WrData[1] = 0x03;

            if (!ALRATRO_RegWrite_Burst(0x40020204, u32WrData, 0, 2)) return false;

            if (!ALRATRO_ROMLD_ByteWrite(0x9F, false)) return false;

            CaConverter.U32Data_Update(ref u32Value, 0x0F, 0x07);

            if (!ALRATRO_RegWrite(0x40020210, u32Value)) return false;
            if (!ALRATRO_ROMLD_Wait_Running(50)) return false;

            if (!ALRATRO_BufRead(DMA_32_Buffer_Address, SpiFlash.JEDEC, 0, 3)) return false;

            return true;
        }

        /// <summary>
        /// Follows the same pattern as the JEDEC read, but uses command 0x05 and a length of 2.
        /// Only 1 byte is copied back, into a local buffer.
        /// </summary>
        private bool ALRATRO_SPI_Cmd_Read_StatusRegister()
        {
            byte[] bBuffer = new byte[1];
            uint u32Value = 0;

            u32WrData[0] = DMA_32_Buffer_Address;
            u32WrData[1] = 0x02;

            if (!ALRATRO_RegWrite_Burst(0x40020204, u32WrData, 0, 2)) return false;

            if (!ALRATRO_ROMLD_ByteWrite(0x05, false)) return false;

            CaConverter.U32Data_Update(ref u32Value, 0x0F, 0x07);

            if (!ALRATRO_RegWrite(0x40020210, u32Value)) return false;
            if (!ALRATRO_ROMLD_Wait_Running(50)) return false;

            if (!ALRATRO_BufRead(DMA_32_Buffer_Address, bBuffer, 0, 1)) return false;

            return true;
        }

        /// <summary>
        /// Sends 0x06 as its own sequence, then a four-byte sequence 0x01, 0x00, 0x00, 0x02 whose
        /// last byte ends it. It then waits up to 1000 ms for busy to clear.
        /// </summary>
        private bool ALRATRO_SPI_Cmd_Write_StatusRegister()
        {
            if (!ALRATRO_ROMLD_ByteWrite(0x06, true)) return false;
            if (!ALRATRO_ROMLD_ByteWrite(0x01, false)) return false;
            if (!ALRATRO_ROMLD_ByteWrite(0x00, false)) return false;
            if (!ALRATRO_ROMLD_ByteWrite(0x00, false)) return false;
            if (!ALRATRO_ROMLD_ByteWrite(0x02, true)) return false;

            if (!ALRATRO_SPI_Cmd_Wait_WriteBusy(1000)) return false;
            return true;
        }

        /// <summary>
        /// Same as the status read, but uses command 0x15 and copies both returned bytes into a
        /// local buffer.
        /// </summary>
        private bool ALRATRO_SPI_Cmd_Read_ConfigReg()
        {
            byte[] bBuffer = new byte[2];
            uint u32Value = 0;

            u32WrData[0] = DMA_32_Buffer_Address;
            u32WrData[1] = 0x02;

            if (!ALRATRO_RegWrite_Burst(0x40020204, u32WrData, 0, 2)) return false;

            if (!ALRATRO_ROMLD_ByteWrite(0x15, false)) return false;

            CaConverter.U32Data_Update(ref u32Value, 0x0F, 0x07);

            if (!ALRATRO_RegWrite(0x40020210, u32Value)) return false;
            if (!ALRATRO_ROMLD_Wait_Running(50)) return false;

            if (!ALRATRO_BufRead(DMA_32_Buffer_Address, bBuffer, 0, 2)) return false;
            return true;
        }

        /// <summary>
        /// Sends 0x06 as its own sequence, then bCmd followed by the high, mid and low bytes of
        /// u32Addr, so the address is sent as 3 bytes. The wait limit is 5000 ms.
        /// </summary>
        private bool ALRATRO_SPI_Cmd_Erase(byte bCmd, uint u32Addr)
        {
            if (!ALRATRO_ROMLD_ByteWrite(0x06, true)) return false;
            if (!ALRATRO_ROMLD_ByteWrite(bCmd, false)) return false;
            if (!ALRATRO_ROMLD_ByteWrite(CaConverter.GetDataHML_H(u32Addr), false)) return false;
            if (!ALRATRO_ROMLD_ByteWrite(CaConverter.GetDataHML_M(u32Addr), false)) return false;
            if (!ALRATRO_ROMLD_ByteWrite(CaConverter.GetDataHML_L(u32Addr), true)) return false;

            if (!ALRATRO_SPI_Cmd_Wait_WriteBusy(5000)) return false;
            return true;
        }

        /// <summary>
        /// Sends 0x06 then 0x60, each as a separate sequence. The wait uses flashInfo.ChipEraseTime
        /// times 1000 as milliseconds; for example, 30 gives a 30000 ms limit.
        /// </summary>
        private bool ALRATRO_SPI_Cmd_ChipErase()
        {
            if (!ALRATRO_ROMLD_ByteWrite(0x06, true)) return false;
            if (!ALRATRO_ROMLD_ByteWrite(0x60, true)) return false;

            if (!ALRATRO_SPI_Cmd_Wait_WriteBusy(ispInfo.flashInfo.ChipEraseTime * 1000)) return false;
            return true;
        }

        /// <summary>
        /// Fills five words and writes them as one burst to 0x40020200..0x40020210. The flash
        /// address, DMA buffer address and length set up the transfer, and the fifth word lands on
        /// 0x40020210 and starts it. len bytes are then copied from the DMA buffer into
        /// sDataFile_Read at offset.
        /// </summary>
        private bool ALRATRO_SPI_Cmd_Read(uint addr, ushort len, int offset)
        {
            u32WrData[0] = addr;
            u32WrData[1] = DMA_32_Buffer_Address;

            u32WrData[2] = len;
            u32WrData[3] = 0;
            u32WrData[4] = CaConverter.U32Data_Get_Shift_Data(0x0F, 0x01);

            if (!ALRATRO_RegWrite_Burst(0x40020200, u32WrData, 0, 5)) return false;

            if (!ALRATRO_ROMLD_Wait_Running(50)) return false;

            if (!ALRATRO_BufRead(DMA_32_Buffer_Address, sDataFile_Read, offset, len)) return false;

            return true;
        }

        /// <summary>
        /// The page data is taken from sDataFile_Write at offset and placed at
        /// DMA_32_Buffer_Address + 4. A 4-byte header (0x02 plus the high, mid and low address
        /// bytes) goes in front of it, so header and data form one contiguous block.
        /// </summary>
        private bool ALRATRO_SPI_Cmd_PageProgram(uint addr, ushort len, byte[] bBuffer, int offset)
        {
            if (!ALRATRO_BufWrite(DMA_32_Buffer_Address + 4, sDataFile_Write, offset, len)) return false;

            if (!ALRATRO_ROMLD_ByteWrite(0x06, true)) return false;

            byte[] buf_d1 = new byte[4];
            buf_d1[0] = 0x02;
            buf_d1[1] = CaConverter.GetDataHML_H(addr);
            buf_d1[2] = CaConverter.GetDataHML_M(addr);
            buf_d1[3] = CaConverter.GetDataHML_L(addr);
            if (!ALRATRO_BufWrite(DMA_32_Buffer_Address, buf_d1, 0, 4)) return false;

            // A four-word burst covers 0x40020204..0x40020210, so the fourth word starts the
            // transfer. The length includes the header; for example, len 256 sends 260 bytes.
            u32WrData[0] = DMA_32_Buffer_Address;
            u32WrData[1] = (uint)(4 + len);
            u32WrData[2] = 0;
            u32WrData[3] = CaConverter.U32Data_Get_Shift_Data(0x0F, 0x06);

            if (!ALRATRO_RegWrite_Burst(0x40020204, u32WrData, 0, 4)) return false;

            if (!ALRATRO_ROMLD_Wait_Running(50)) return false;
            if (!ALRATRO_SPI_Cmd_Wait_WriteBusy(100)) return false;
            return true;
        }

        /// <summary>
        /// Marks the next device access so that the device ignores its error: a USB error for local
        /// access, a response error for I2C. J-Link gets no flag.
        /// </summary>
        private void ALRATRO_RegOp_Set_SkipError()
        {
            switch (regType)
            {
                case RegAccType.USB_Local:
                    dev.bSkipErr_UsbError = true;
                    break;

                case RegAccType.USB_I2C:
                    dev.bSkipErr_RspError = true;
                    break;

                case RegAccType.USB_JLink:
                    break;
            }
        }

        /// <summary>
        /// Only the I2C access type runs a task here. It writes nWrLen bytes from bWriteBuf and
        /// reads nRdLen bytes into bReadBuf at ispInfo.I2C_Addr and I2C_Clock. Every other type
        /// returns false.
        /// </summary>
        private bool ALRATRO_RegOp(ushort nWrLen, ushort nRdLen)
        {
            switch (regType)
            {
                case RegAccType.USB_I2C:
                    return dev.I2CM_ExecTask(ispInfo.I2C_Addr, ispInfo.I2C_Clock, nWrLen, nRdLen, bWriteBuf, bReadBuf);
            }

            return false;
        }

        /// <summary>
        /// Read-modify-write: bits in bMask are cleared, then bData is ORed in without being
        /// masked. For example, mask 0x01 with data 0x01 on a value of 0x10 writes 0x11. A failed
        /// read stops the call before anything is written.
        /// </summary>
        private bool ALRATRO_RegUpdate(uint uiAddr, uint bMask, uint bData, bool skipError = false)
        {
            uint u32Value = 0;

            if (!ALRATRO_RegRead(uiAddr, ref u32Value)) return false;

            u32Value = (u32Value & ~bMask) | bData;

            if (skipError) ALRATRO_RegOp_Set_SkipError();
            return ALRATRO_RegWrite(uiAddr, u32Value);
        }

        /// <summary>
        /// Returns false for any access type not listed, leaving u32Data unchanged. For I2C, the
        /// 4-byte address is written and 4 bytes are read back. For I2C and J-Link, the result is
        /// decoded from bReadBuf in host byte order by BitConverter.
        /// </summary>
        private bool ALRATRO_RegRead(uint uiAddr, ref uint u32Data)
        {
            switch (regType)
            {
                case RegAccType.USB_Local:
                    
                    uint[] bBuffer = new uint[1];
                    if (!dev.R32_Local_RegRead(uiAddr, bBuffer, 0, 1)) return false;

                    u32Data = bBuffer[0];

                    return true;

                case RegAccType.USB_I2C:
                    
                    CaConverter.U32Data_GetBytes(uiAddr, bWriteBuf, 0x00, true);
                    if(!ALRATRO_RegOp(0x04, 0x04)) return false;

                    u32Data = BitConverter.ToUInt32(bReadBuf, 0x00);

                    return true;

                case RegAccType.USB_JLink:

                    if (!devJLink.Read(uiAddr, 0x04, bReadBuf)) return false;
                    u32Data = BitConverter.ToUInt32(bReadBuf, 0x00);

                    return true;
            }

            return false;
        }

        /// <summary>
        /// The I2C frame is 8 bytes: the address in bWriteBuf[0..3], then the value in [4..7], with
        /// a different byte-order flag for each. J-Link sends only the 4 value bytes to uiAddr.
        /// </summary>
        private bool ALRATRO_RegWrite(uint uiAddr, uint u32Data)
        {
            switch (regType)
            {
                case RegAccType.USB_Local:

                    uint[] bBuffer = new uint[1];
                    bBuffer[0] = u32Data;

                    return dev.R32_Local_RegWrite(uiAddr, bBuffer, 0, 1);
                    

                case RegAccType.USB_I2C:

                    CaConverter.U32Data_GetBytes(uiAddr, bWriteBuf, 0x00, true);
                    CaConverter.U32Data_GetBytes(u32Data, bWriteBuf, 0x04, false);

                    return ALRATRO_RegOp(0x08, 0x00);

                case RegAccType.USB_JLink:

                    CaConverter.U32Data_GetBytes(u32Data, bWriteBuf, 0, false);
                    if (!devJLink.Write(uiAddr, 0x04, bWriteBuf)) return false;

                    return true;
            }

            return false;
        }

        /// <summary>
        /// Writes nCount consecutive words starting at uiAddr. Buffer.BlockCopy counts in bytes, so
        /// both offset and count are multiplied by 4. For example, 5 words over I2C make a 24-byte
        /// write: 4 address bytes plus 20 data bytes.
        /// </summary>
        private bool ALRATRO_RegWrite_Burst(uint uiAddr, uint[] bBuffer, int nOffset, int nCount)
        {

            switch (regType)
            {
                case RegAccType.USB_Local:
                    

                    return  dev.R32_Local_RegWrite(uiAddr, bBuffer, nOffset, nCount);
                    

                case RegAccType.USB_I2C:

                    CaConverter.U32Data_GetBytes(uiAddr, bWriteBuf, 0x00, true);
                    Buffer.BlockCopy(bBuffer, nOffset * 4, bWriteBuf, 0x04, nCount * 4);

                    return ALRATRO_RegOp((ushort)(nCount * 4 + 0x04), 0x00);

                case RegAccType.USB_JLink:

                    Buffer.BlockCopy(bBuffer, nOffset * 4, bWriteBuf, 0, nCount * 4);
                    if (!devJLink.Write(uiAddr, (uint)(nCount * 4), bWriteBuf)) return false;

                    return true;
            }

            return false;
        }

        /// <summary>
        /// Copies nCount bytes from the chip into bBuffer at nOffset. Over I2C, the 4-byte address
        /// is written first and the data is read into bReadBuf. Over J-Link, the data is also read
        /// into bReadBuf before being copied out.
        /// </summary>
        private bool ALRATRO_BufRead(uint uiAddr, byte[] bBuffer, int nOffset, int nCount)
        {
            switch (regType)
            {
                default:
                    return false;

                case RegAccType.USB_Local:
                    return dev.R32_Local_BufRead(uiAddr, bBuffer, nOffset, nCount);

                case RegAccType.USB_I2C:
                    
                    CaConverter.U32Data_GetBytes(uiAddr, bWriteBuf, 0x00, true);
                    if (!ALRATRO_RegOp(0x04, (ushort)nCount)) return false;

                    Array.Copy(bReadBuf, 0x00, bBuffer, nOffset, nCount);

                    return true;

                case RegAccType.USB_JLink:
                    if (!devJLink.Read(uiAddr, (uint)nCount, bReadBuf)) return false;
                    Array.Copy(bReadBuf, 0x00, bBuffer, nOffset, nCount);

                    return true;
            }
        }

        /// <summary>
        /// Over I2C, the data follows the 4-byte address in bWriteBuf, so the frame is 4 + nCount
        /// bytes. Over J-Link, the data is sent to uiAddr by itself.
        /// </summary>
        private bool ALRATRO_BufWrite(uint uiAddr, byte[] bBuffer, int nOffset, int nCount)
        {
            switch (regType)
            {
                default:
                    return false;

                case RegAccType.USB_Local:

                    return dev.R32_Local_BufWrite(uiAddr, bBuffer, nOffset, nCount);

                case RegAccType.USB_I2C:

                    CaConverter.U32Data_GetBytes(uiAddr, bWriteBuf, 0x00, true);
                    Array.Copy(bBuffer, nOffset, bWriteBuf, 0x04, nCount);

                    return ALRATRO_RegOp((ushort)(0x04 + nCount), 0x00);
                    

                case RegAccType.USB_JLink:
                    Array.Copy(bBuffer, nOffset, bWriteBuf, 0x00, nCount);

                    if (!devJLink.Write(uiAddr, (uint)nCount, bWriteBuf)) return false;

                    return true;
            }
        }

        /// <summary>
        /// Only local USB access uses an enter-ISP request. After it, the method pauses 100 ms
        /// whatever the result. Other access types report success without doing anything.
        /// </summary>
        private bool ALRATRO_EnterIspMode()
        {
            if (regType == RegAccType.USB_Local)
            {
                bool rc = dev.R32_Enter_Isp_Mode();
                Thread.Sleep(100);

                return rc;
            }

            return true;
        }

        /// <summary>
        /// Prints a one-line summary of the EJ732 settings, and also changes state as it builds it.
        /// Selecting the CC_eMarker path turns on IseMarker, which switches the message layout.
        /// </summary>
        private void EJ732_Show_Config()
        {
            string strTmp;
            string strMsg = "";

            if (ispInfo.ej732_AccPath == EJ732_AccPath.USB_EJ732_CC_eMarker) ispInfo.IseMarker = true;

            if (ispInfo.IseMarker)
            {
                if (ispInfo.op == IspOp.Program) strMsg += string.Format("[{0}]  [File: {1}]", ispInfo.op, ispInfo.strFileName);
            }
            else
            {
                if (ispInfo.op == IspOp.Program) strMsg += string.Format("[{0}]  [ImageType: {1}]  [File: {2}]", ispInfo.op, ispInfo.ej732_ImageSelect, ispInfo.strFileName);
                else if (ispInfo.op == IspOp.Dump) strMsg += string.Format("[{0}]  [ImageType: {1}]  [File: {2}]", ispInfo.IsCompare ? IspOp.Compare : ispInfo.op, ispInfo.ej732_ImageSelect, ispInfo.strFileName);
                else if (ispInfo.op == IspOp.Erase) strMsg += string.Format("[{0}]  [ImageType: {1}]", ispInfo.op, ispInfo.ej732_ImageSelect);
                else strMsg += string.Format("[{0}]", ispInfo.op);
            }

            strTmp = ispInfo.ej732_AccPath.ToString();

            if (ispInfo.ej732_AccPath == EJ732_AccPath.USB_EJ732_I2C_EJ732)
                strTmp += string.Format(" {0:X2}h {1}K", ispInfo.I2C_Addr, ispInfo.I2C_Clock);
            else if (ispInfo.ej732_AccPath == EJ732_AccPath.USB_KIT_I2C_EJ732)
                strTmp += string.Format(" {0:X2}h {1}K", ispInfo.I2C_Addr, ispInfo.I2C_Clock);
            else if (ispInfo.ej732_AccPath == EJ732_AccPath.USB_KIT_I2C_EJ732_I2C_EJ732)
                strTmp += string.Format(" {0:X2}h {1}K {2:X2}h", ispInfo.I2C_Addr, ispInfo.I2C_Clock, ispInfo.I2C1_Addr);
            else if (ispInfo.ej732_AccPath == EJ732_AccPath.USB_EJ732_CC_eMarker)
                strTmp += string.Format(" {0}", ispInfo.eMarker_SOP2 ? "SOP\"" : "SOP'");

            if (ispInfo.IseMarker)
                strMsg += string.Format("[Path: {0}]", strTmp);
            else
                strMsg += string.Format("  [Path: {0}]", strTmp);

            if (ispInfo.bDualPort)
            {
                strMsg += string.Format("  [Dual Port]");
            }

            if (ispInfo.bDisableChipReset)
            {
                strMsg += string.Format("  [Disable Chip Reset]");
            }

            if (ispInfo.bEnableBackup)
            {
                strMsg += string.Format("  [Enable Backup]");
            }

            if (ispInfo.strDevicePath.Length > 0)
            {
                strMsg += string.Format("  [DevicePath: {0}]", ispInfo.strDevicePath);
            }

            // Lists the disconnect targets, e.g. "CC VCONN" when both are set, or "N" when neither
            // is.
            if (ispInfo.Force_DisconnectTypeC)
            {
                strTmp = "";
                if (ispInfo.DisconnectTypeC_CC) strTmp += "CC";
                if (ispInfo.DisconnectTypeC_VCONN) strTmp += (strTmp.Length == 0 ? "" : " ") + "VCONN";
                if (strTmp.Length == 0) strTmp = "N";

                strMsg += string.Format("  [Force Disconnect TypeC {0}]", strTmp);
            }

            // The flash layout offsets are chosen here, so EJ732_BP_Check_InputFile depends on
            // this having run first. In both layouts, each HWSET offset is its image offset plus
            // 0x20, and IMAGE_OFF_PD2 equals IMAGE_SIZE_SINGLE. Each backup offset is its region
            // offset plus IMAGE_SIZE_PD, e.g. 0x2000 + 0x7000 = 0x9000 for G2. IMAGE_SIZE_FULL
            // ends where the PD2 backup ends, e.g. 0x17000 + 0x7000 = 0x1E000.
            if (ispInfo.IsG2)
            {
                strMsg += string.Format("  [G2]");
                HWSET_OFF_PD1 = 0x2020;
                HWSET_OFF_PD1_BK = 0x9020;
                HWSET_OFF_PD2 = 0x10020;
                HWSET_OFF_PD2_BK = 0x17020;
                IMAGE_SIZE_PD = 0x7000;
                IMAGE_SIZE_FULL = 0x1E000;
                IMAGE_SIZE_SINGLE = 0x10000;

                IMAGE_OFF_PD1 = 0x2000;
                IMAGE_OFF_PD1_BK = 0x9000;
                IMAGE_OFF_PD2 = 0x10000;
                IMAGE_OFF_PD2_BK = 0x17000;
            }
            else
            {
                HWSET_OFF_PD1 = 0x2020;
                HWSET_OFF_PD1_BK = 0xB020;
                HWSET_OFF_PD2 = 0x14020;
                HWSET_OFF_PD2_BK = 0x1D020;
                IMAGE_SIZE_PD = 0x9000;
                IMAGE_SIZE_FULL = 0x26000;
                IMAGE_SIZE_SINGLE = 0x14000;
                IMAGE_OFF_PD1 = 0x2000;
                IMAGE_OFF_PD1_BK = 0xB000;
                IMAGE_OFF_PD2 = 0x14000;
                IMAGE_OFF_PD2_BK = 0x1D000;
            }

            CaUtil.StdOut_Content(1, strMsg);
        }

        /// <summary>
        /// Runs only for Program, and does nothing for RAW images. Full images must start with
        /// EJ732.ID_ROMLD at offset 0. Every other type must carry ID_HWSET at HWSET_OFF_PD1, and
        /// the types containing PD2 must also carry it at HWSET_OFF_PD2. The first mismatch is
        /// reported with the byte found and the byte expected.
        /// </summary>
        private bool EJ732_BP_Check_InputFile()
        {
            int i;
            byte v;
            EJ732_ImageType eImgType;

            if (ispInfo.op != IspOp.Program) return true;
            if (ispInfo.ej732_ImageSelect == EJ732_ImageType.RAW) return true;

            eImgType = ispInfo.ej732_ImageSelect;

            
            v = 0;
            if (eImgType == EJ732_ImageType.FULL_PD1 || eImgType == EJ732_ImageType.FULL_PD1_PD2)
            {
                for (i = 0; i < EJ732.ID_ROMLD.Length; i++)
                {
                    v = sDataFile_Write[i];
                    if (v != EJ732.ID_ROMLD[i])
                    {
                        ErrCode.SetError((uint)elErrCode.Str_Error_InputFile, "ID_ROMLD Invalid: [{0:X2}] != [{1:X2}]", v, EJ732.ID_ROMLD[i]);
                        return false;
                    }
                }
            }
            
            v = 0;
            for (i = 0; i < EJ732.ID_HWSET.Length; i++)
            {
                v = sDataFile_Write[i + HWSET_OFF_PD1];
                if (v != EJ732.ID_HWSET[i])
                {
                    ErrCode.SetError((uint)elErrCode.Str_Error_InputFile, "PD1 ID_HWSET Invalid: [{0:X2}] != [{1:X2}]", v, EJ732.ID_HWSET[i]);
                    return false;
                }
            }

            if(eImgType == EJ732_ImageType.FULL_PD1_PD2 || eImgType == EJ732_ImageType.PD1_PD2)
            {
                for (i = 0; i < EJ732.ID_HWSET.Length; i++)
                {
                    v = sDataFile_Write[i + HWSET_OFF_PD2];
                    if (v != EJ732.ID_HWSET[i])
                    {
                        ErrCode.SetError((uint)elErrCode.Str_Error_InputFile, "PD2 ID_HWSET Invalid: [{0:X2}] != [{1:X2}]", v, EJ732.ID_HWSET[i]);
                        return false;
                    }
                }
            }
            
            return true;
        }

        /// <summary>
        /// Resets and then derives the run flags from the operation and access path. Flash
        /// operations always reset the chip afterwards, and the KIT CC path does so too. Firmware
        /// counts as alive for GetInfoFromChip and the direct USB path.
        /// </summary>
        private void EJ732_BP_PrepareVar()
        {
            IsFlashOp = false;
            bTarget_FwAlive = false;
            bAfterFinish_ResetChip = false;

            if ( ispInfo.op == IspOp.Program || ispInfo.op == IspOp.Dump || ispInfo.op == IspOp.Erase
                || ispInfo.op == IspOp.ChipErase || ispInfo.op == IspOp.FlashProtect || ispInfo.op == IspOp.FlashUnprotect )
            {
                IsFlashOp = true;
            }

            if (ispInfo.op == IspOp.GetInfoFromChip)
            {
                bTarget_FwAlive = true;
            }

            if (ispInfo.ej732_AccPath == EJ732_AccPath.USB_EJ732)
            {
                bTarget_FwAlive = true;
            }

            if (IsFlashOp) bAfterFinish_ResetChip = true;
            if (ispInfo.ej732_AccPath == EJ732_AccPath.USB_KIT_CC_EJ732) bAfterFinish_ResetChip = true;

            // Paths not listed, such as CC_eMarker, leave both types at Unknow.
            regType = RegAccType.Unknow;
            busType = BusType.Unknow;
            switch (ispInfo.ej732_AccPath)
            {
                case EJ732_AccPath.USB_EJ732: 
                    regType = RegAccType.USB_Local;
                    busType = BusType.USB;
                    break;

                case EJ732_AccPath.USB_EJ732_I2C_EJ732:
                case EJ732_AccPath.USB_KIT_I2C_EJ732:
                case EJ732_AccPath.USB_KIT_I2C_EJ732_I2C_EJ732:
                    regType = RegAccType.USB_I2C;
                    busType = BusType.I2C;
                    break;

                case EJ732_AccPath.USB_KIT_CC_EJ732:
                    regType = RegAccType.USB_CC;
                    busType = BusType.CC;
                    break;
            }

            DMA_Buffer_Address = 0x00008600;
            DMA_ActionCnt = ProgramUnit;
            DMA_TransferCnt = ProgramUnit;
            DMA_TransferCnt_Split = 0;

            if (ispInfo.ej732_AccPath == EJ732_AccPath.USB_KIT_I2C_EJ732_I2C_EJ732)
            {
                DMA_TransferCnt = 0x0080;
            }

            if (ispInfo.ej732_AccPath == EJ732_AccPath.USB_KIT_CC_EJ732)
            {
                DMA_Buffer_Address = 0x00009200;
            }

            // DMA_TransferCnt_Split is how many transfers make up one action. For example, if
            // ProgramUnit were 0x100, the double-I2C path's 0x80 transfers would give 2. A zero
            // transfer count leaves it at 0 and avoids dividing by zero.
            if (DMA_TransferCnt != 0)
            {
                DMA_TransferCnt_Split = (ushort)(DMA_ActionCnt / DMA_TransferCnt);
            }
        }
        
        /// <summary>
        /// An explicit device path takes precedence over the per-path search. USB paths search the
        /// listed product IDs for up to 3000. The KIT paths initialise the kit and mark the device
        /// for EJ732 CC register access. Paths not covered by either branch return true without
        /// opening anything.
        /// </summary>
        private bool EJ732_BP_AccessPath_Initiate()
        {
            if (ispInfo.strDevicePath.Length == 0)
            {
                switch (ispInfo.ej732_AccPath)
                {
                    case EJ732_AccPath.USB_EJ732:
                    case EJ732_AccPath.USB_EJ732_I2C_EJ732:
                    case EJ732_AccPath.USB_EJ732_CC_eMarker:
                        List<UInt16> ProductList = new List<UInt16>();
                        ProductList.Add(0x7401);    // EJ732
                        ProductList.Add(0x7402);    // EJ732
                        ProductList.Add(0x7403);    // EJ732
                        ProductList.Add(0x7404);    // EJ732

                        if (!dev.FindDevice(ProductList, true, 3000, ispInfo.nDeviceItfNum))
                        {
                            ErrCode.SetError((uint)elErrCode.Str_Error_DeviceNotFound, "Device not found. (EJ732_USB)");
                            return false;
                        }

                        // In eMarker mode, the EJ9x3Isp.dev field is set to this same device
                        // object.
                        if (ispInfo.IseMarker)
                        {
                            EJ9x3Isp.dev = dev;
                        }
                        break;

                    case EJ732_AccPath.USB_KIT_I2C_EJ732:
                    case EJ732_AccPath.USB_KIT_I2C_EJ732_I2C_EJ732:
                    case EJ732_AccPath.USB_KIT_CC_EJ732:

                        if (!dev.InitiateKit())
                        {
                            ErrCode.SetError((uint)elErrCode.Str_Error_DeviceNotFound, "Device not found. (CyneRo_USB)");
                            return false;
                        }

                        dev.IsEJ732_CC_RegOp = true;
                        break;
                }
            }
            else
            {
                if (!dev.FindDevice(true, ispInfo.strDevicePath))
                {
                    ErrCode.SetError((uint)elErrCode.Str_Error_DeviceNotFound, "Device not found. (Specified_Device_Path)");
                    return false;
                }
            }

            return true;
        }
    }
}

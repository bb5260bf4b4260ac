using System;
using System.Threading;

using DrateTo.FunHwSetting;
using DrateTo.Util;

namespace DrateTo.FunIsp
{
    //Tip: EJ899 host heartbeat (9082-9083), clock (F004-F005), MTP (F0F5, F158-F160, window C000-DFFF)
    //     and ROM loader (F100-F10B, F11C, F121)
    public partial class IspAction
    {
        //==================== Heartbeat ====================
        /// <summary>
        /// A running target firmware keeps off the chip while the host flag is set and the
        /// heartbeat (seconds) has not run out. On the bridged I2C paths the USB device in front is
        /// told the same, so it keeps off its I2C bus.
        /// </summary>
        private bool EJ899_Update_Heartbeat()
        {
            if (bPauseOtherThread)
            {
                if (!EJ899_USB_Update_Heartbeat(EJ899_Host_HeartBit)) return false;
            }
            if (!bTarget_FwAlive) return true;

            byte bFlag = EJ899_Host_Flag_Enable;
            if (bTarget_FwAlive_PauseOtherThread) bFlag |= EJ899_Host_Flag_I2C_Disable;

            // MTP erase and program cannot refresh the heartbeat, so they get the long time.
            if (!RegWrite(EJ899.RegAdr_Host_Heartbeat, MTP_IsWrite ? EJ899_Host_HeartBit_LongTime : EJ899_Host_HeartBit)) return false;
            if (!RegWrite(EJ899.RegAdr_Host_ActFlag, bFlag)) return false;

            bTarget_FwAlive_HeartbeatOk = true;
            return true;
        }

        /// <summary>
        /// Heartbeat of the USB-attached device itself (kit or bridging EJ899): its firmware keeps
        /// off its I2C bus for nSec seconds while the host drives it.
        /// </summary>
        private bool EJ899_USB_Update_Heartbeat(int nSec)
        {
            if (!dev.RegWrite((byte)BulkCmd.REG_IF, EJ899.RegAdr_Host_Heartbeat, (byte)nSec)) return false;
            return dev.RegWrite((byte)BulkCmd.REG_IF, EJ899.RegAdr_Host_ActFlag, EJ899_Host_Flag_Enable | EJ899_Host_Flag_I2C_Disable);
        }

        /// <summary>
        /// Releases what the heartbeat held. A chip that was just reset has dropped its host flag
        /// and is not written again.
        /// </summary>
        private bool EJ899_Process_Post()
        {
            if (bPauseOtherThread)
            {
                if (!dev.RegWrite((byte)BulkCmd.REG_IF, EJ899.RegAdr_Host_ActFlag, 0x00)) return false;
            }
            if (!bTarget_FwAlive_HeartbeatOk) return true;

            bTarget_FwAlive_HeartbeatOk = false;
            if (bAfterFinish_ResetChip && !ispInfo.bDisableChipReset) return true;

            return RegWrite(EJ899.RegAdr_Host_ActFlag, 0x00);
        }

        /// <summary>
        /// With the chip reset disabled, undoes what ISP changed on the running firmware: the
        /// disconnected CC / VCONN switches are closed again and the host flag is dropped.
        /// </summary>
        private bool EJ899_Recovery_FwFunction()
        {
            byte bMask = 0;
            if (ispInfo.DisconnectTypeC_CC) bMask |= EJ899.rmsk_80D3_EXT_R_SW_OPT;
            if (ispInfo.DisconnectTypeC_VCONN) bMask |= EJ899.rmsk_80D3_EXT_VCONN_SW_OPT;
            if (bMask != 0)
            {
                if (!RegUpdate(EJ899.RegAdr_80D3, bMask, 0x00)) return false;
            }

            bTarget_FwAlive_HeartbeatOk = false;
            return RegWrite(EJ899.RegAdr_Host_ActFlag, 0x00);
        }

        /// <summary>
        /// Main clock source F004[3:2] (0 6M, 1 120M, 2 24M crystal, 3 12M) and divider F005[1:0].
        /// </summary>
        private bool EJ899_UpdateClock(int nClkSel, int nClkDiv)
        {
            if (!RegUpdate(EJ899.RegAdr_F004, 0x0C, (byte)(nClkSel << 2))) return false;
            return RegUpdate(EJ899.RegAdr_F005, 0x03, (byte)nClkDiv);
        }

        //==================== MTP ====================
        private bool EJ899_MTP_PowerOn()
        {
            return RegUpdate(EJ899.RegAdr_RELEASE_ROMLD_MTP_PD_N, EJ899.rmsk_RELEASE_ROMLD_MTP_PD_N, EJ899.rmsk_RELEASE_ROMLD_MTP_PD_N);
        }

        private bool EJ899_MTP_PowerDown()
        {
            return RegUpdate(EJ899.RegAdr_RELEASE_ROMLD_MTP_PD_N, EJ899.rmsk_RELEASE_ROMLD_MTP_PD_N, 0x00);
        }

        private bool EJ899_MTP_Unlock()
        {
            return RegUpdate(EJ899.RegAdr_MTP_CTRL, EJ899.rmsk_MTP_PROGRAM_LOCK | EJ899.rmsk_MTP_ERASE_LOCK, 0x00);
        }

        private bool EJ899_MTP_Lock()
        {
            return RegUpdate(EJ899.RegAdr_MTP_CTRL, EJ899.rmsk_MTP_PROGRAM_LOCK | EJ899.rmsk_MTP_ERASE_LOCK, EJ899.rmsk_MTP_PROGRAM_LOCK | EJ899.rmsk_MTP_ERASE_LOCK);
        }

        private bool EJ899_MTP_TrimSetting()
        {
            return RegUpdate(EJ899.RegAdr_MTP_CTRL, EJ899.rmsk_MTP_TRIM, EJ899.rmsk_MTP_TRIM);
        }

        /// <summary>
        /// Raises the target's alive (heartbeat) timeout to the long time before MTP erase or
        /// program, which cannot refresh it.
        /// </summary>
        private bool EJ899_MTP_Set_ALB_Timeout()
        {
            if (!bTarget_FwAlive) return true;
            return RegWrite(EJ899.RegAdr_Host_Heartbeat, EJ899_Host_HeartBit_LongTime);
        }

        /// <summary>
        /// Erase pulses run off the slow main clock (12 MHz / 4); EJ899_MTP puts the crystal back
        /// when done.
        /// </summary>
        private bool EJ899_MTP_Set_Erase_Timing()
        {
            return EJ899_UpdateClock(EJ899.rval_MCLKSWSRC_SEL_12M, EJ899.rval_MCLKDIV_DIV4);
        }

        /// <summary>
        /// Read and program step timing of the MTP engine: write clock/divider in bits 7:4, read
        /// clock/divider in bits 3:0.
        /// </summary>
        private bool EJ899_MTP_Init_RW_Timing()
        {
            return RegWrite(EJ899.RegAdr_MTP_ST_DIVIDE_CLK_NUM,
                (MTP_CFG_WRITE_TIME_CLK << 6) | (MTP_CFG_WRITE_TIME_DIV << 4) | (MTP_CFG_READ_TIME_CLK << 2) | MTP_CFG_READ_TIME_DIV);
        }

        /// <summary>
        /// Runs one MTP command (F160) at the MTP offset addr and waits until its running flag
        /// clears.
        /// </summary>
        private bool EJ899_MTP_Cmd(byte bCmd, int addr)
        {
            byte bData = 0;

            RegWrite_Multi_Init();
            RegWrite_Multi_Add(EJ899.RegAdr_MTP_AD_0, CaConverter.Lsb(addr));
            RegWrite_Multi_Add(EJ899.RegAdr_MTP_AD_1, CaConverter.Msb(addr));
            RegWrite_Multi_Add(EJ899.RegAdr_MTP_CMD, bCmd);
            if (!RegWrite_Multi_Exec()) return false;

            DateTime t = DateTime.Now;
            do
            {
                if (!RegRead(EJ899.RegAdr_MTP_CMD, ref bData)) return false;
                if ((bData & EJ899.rmsk_MTP_RUNNING_FLAG) == 0) return true;
                Thread.Sleep(1);
            } while (DateTime.Now.Subtract(t).TotalMilliseconds < 2000);

            ErrCode.SetError("EJ899_MTP_Cmd timeout. {0:X2}h", bCmd);
            return false;
        }

        /// <summary>
        /// Reads len bytes of the MTP window C000-DFFF. addr is an offset in the 8 KB, so 1FFAh and
        /// DFFAh both reach the trim bytes.
        /// </summary>
        private bool EJ899_MTP_Util_Read(int addr, int len, byte[] bBuffer, int nOffset, bool bShowProgress)
        {
            int nChunk = (DMA_TransferCnt != 0) ? DMA_TransferCnt : MTP_Byte_ReadWrite_Size;

            addr &= EJ899.MTP_Size - 1;
            if (bShowProgress) Flash_ShowProgress("Read", addr, addr + len);
            for (int i = 0; i < len; i += nChunk)
            {
                if (bShowProgress) Flash_ShowProgress(false, i, len);
                if (!RegRead_Burst((ushort)(EJ899.MTP_Addr + addr + i), bBuffer, nOffset + i, Math.Min(nChunk, len - i))) return false;
            }
            if (bShowProgress) Flash_ShowProgress(true, 0, 0);
            return true;
        }

        /// <summary>
        /// Programs len bytes into the MTP window with the kit's MTP burst write; the area must be
        /// erased.
        /// </summary>
        private bool EJ899_MTP_Util_Write(int addr, byte[] bBuffer, int nOffset, int len, bool bShowProgress)
        {
            int nChunk = (DMA_TransferCnt != 0) ? DMA_TransferCnt : MTP_Byte_ReadWrite_Size;

            addr &= EJ899.MTP_Size - 1;
            if (bShowProgress) Flash_ShowProgress("Program", addr, addr + len);
            for (int i = 0; i < len; i += nChunk)
            {
                if (bShowProgress) Flash_ShowProgress(false, i, len);
                if (!RegWrite_Burst((ushort)(EJ899.MTP_Addr + addr + i), bBuffer, nOffset + i, Math.Min(nChunk, len - i), true)) return false;
            }
            if (bShowProgress) Flash_ShowProgress(true, 0, 0);
            return true;
        }

        /// <summary>
        /// Erases the whole MTP and programs back the trim bytes read before it, so the chip keeps
        /// its own trim.
        /// </summary>
        private bool EJ899_MTP_IspOp_ChipErase()
        {
            CaUtil.StdOut_Content(1, "Erase: {0:X4}-{1:X4}", 0, EJ899.MTP_Size);
            if (!EJ899_MTP_Cmd(EJ899.rval_MTP_CMD_CHIP_ERASE, 0)) return false;
            return EJ899_MTP_Util_Write(EJ899.MTP_TrimData_Addr, MTP_TrimData_Read, 0, EJ899.MTP_TrimData_Len, false);
        }

        /// <summary>
        /// Erases and programs the 8 KB image, with the chip's own trim bytes in place of the
        /// image's, then reads everything back and verifies it.
        /// </summary>
        private bool EJ899_MTP_IspOp_Program()
        {
            if (!EJ899_MTP_Cmd(EJ899.rval_MTP_CMD_CHIP_ERASE, 0)) return false;
            Array.Copy(MTP_TrimData_Read, 0, sDataFile_Write, EJ899.MTP_TrimData_Addr - EJ899.MTP_Addr, EJ899.MTP_TrimData_Len);

            if (!EJ899_MTP_Util_Write(0, sDataFile_Write, 0, EJ899.MTP_Size, true)) return false;
            if (!EJ899_MTP_Util_Read(0, EJ899.MTP_Size, sDataFile_Read, 0, true)) return false;
            return Buffer_Verify(sDataFile_Write, 0, sDataFile_Read, 0, EJ899.MTP_Size, true);
        }

        /// <summary>
        /// Writes FunHwSetting.EJ899.MTP_TrimData into the trim bytes: the last sector is read,
        /// erased and programmed back with the new trim, which is then read back and verified.
        /// </summary>
        private bool EJ899_MTP_IspOp_TrimUpdate()
        {
            byte[] bSector = new byte[EJ899.MTP_SectorSize];
            int nSector = EJ899.MTP_TrimData_Sector * EJ899.MTP_SectorSize;

            if (!EJ899_MTP_Util_Read(nSector, bSector.Length, bSector, 0, false)) return false;
            Array.Copy(EJ899.MTP_TrimData, 0, bSector, bSector.Length - EJ899.MTP_TrimData_Len, EJ899.MTP_TrimData_Len);

            if (!EJ899_MTP_Cmd(EJ899.rval_MTP_CMD_SECTOR_ERASE, nSector)) return false;
            if (!EJ899_MTP_Util_Write(nSector, bSector, 0, bSector.Length, false)) return false;

            if (!EJ899_MTP_Util_Read(EJ899.MTP_TrimData_Addr, EJ899.MTP_TrimData_Len, MTP_TrimData_Read, 0, false)) return false;
            return Buffer_Verify(EJ899.MTP_TrimData, 0, MTP_TrimData_Read, 0, EJ899.MTP_TrimData_Len, true);
        }

        //==================== ROM loader ====================
        /// <summary>
        /// Opens the ROM loader registers and selects the flash it serves (1 MTP, 2 SPI).
        /// </summary>
        private bool EJ899_ROMLD_Unlock(byte bTarget)
        {
            if (!RegWrite(EJ899.RegAdr_ROMLD_REG_LOCK, 0x00)) return false;
            return RegWrite(EJ899.RegAdr_FORCE_SRC_SEL_TYPE, bTarget);
        }

        private bool EJ899_ROMLD_Lock()
        {
            if (!RegWrite(EJ899.RegAdr_FORCE_SRC_SEL_TYPE, EJ899.rval_FORCE_SRC_SEL_TYPE_NONE)) return false;
            return RegWrite(EJ899.RegAdr_ROMLD_REG_LOCK, 0x01);
        }

        /// <summary>
        /// Blanks the DMA buffer (0xFF, the erased-flash value) before the ROM loader uses it. MTP
        /// over USB reads the MTP window directly and has no buffer.
        /// </summary>
        private bool EJ899_Prepare_DMA_Buffer()
        {
            if (DMA_Buffer_Address == 0) return true;

            byte[] bBlank = new byte[DMA_ActionCnt];
            for (int i = 0; i < bBlank.Length; i++) bBlank[i] = 0xFF;

            for (int i = 0; i < bBlank.Length; i += DMA_TransferCnt)
            {
                if (!RegWrite_Burst((ushort)(DMA_Buffer_Address + i), bBlank, i, DMA_TransferCnt)) return false;
            }
            return true;
        }

        /// <summary>
        /// Sends one byte to the SPI flash; IsEnd ends the transfer (chip select off) after it.
        /// </summary>
        private bool EJ899_ROMLD_ByteWrite(int bData, bool IsEnd)
        {
            RegWrite_Multi_Init();
            RegWrite_Multi_Add(EJ899.RegAdr_ROMLD_CMD_WRITE_DBUF, (byte)bData);
            RegWrite_Multi_Add(EJ899.RegAdr_ROMLD_CMD, IsEnd ? EJ899.rval_ROMLD_CMD_ROMLD_BYTE_WRITE_END : EJ899.rval_ROMLD_CMD_ROMLD_BYTE_WRITE);
            if (!RegWrite_Multi_Exec()) return false;

            return EJ899_ROMLD_Wait_Running(50);
        }

        /// <summary>
        /// Polls the running flag (F109 bit 0) up to nCnt times, 1 ms apart.
        /// </summary>
        private bool EJ899_ROMLD_Wait_Running(int nCnt)
        {
            byte bData = 0;

            for (int i = 0; i < nCnt; i++)
            {
                if (!RegRead(EJ899.RegAdr_ROMLD_CMD_RUNNING_FLAG, ref bData)) return false;
                if ((bData & 0x01) == 0) return true;
                Thread.Sleep(1);
            }

            ErrCode.SetError("EJ899_ROMLD_Wait_Running timeout");
            return false;
        }

        private bool EJ899_ROMLD_Set_DMA_Info(ushort uiBufAddr, int nLen)
        {
            RegWrite_Multi_Init();
            EJ899_ROMLD_Add_DMA_Buffer(uiBufAddr);
            EJ899_ROMLD_Add_DMA_Len((ushort)nLen);
            return RegWrite_Multi_Exec();
        }

        // The Add_ methods queue into a RegWrite_Multi batch; every field goes LSB first.
        private void EJ899_ROMLD_Add_DMA_RomAddr(uint addr)
        {
            RegWrite_Multi_Add(EJ899.RegAdr_ROMLD_DMA_ROM_ADDR, CaConverter.GetData_LL(addr));
            RegWrite_Multi_Add(EJ899.RegAdr_ROMLD_DMA_ROM_ADDR + 1, CaConverter.GetData_LM(addr));
            RegWrite_Multi_Add(EJ899.RegAdr_ROMLD_DMA_ROM_ADDR + 2, CaConverter.GetData_ML(addr));
        }

        private void EJ899_ROMLD_Add_DMA_RomAddr_4B(uint addr)
        {
            EJ899_ROMLD_Add_DMA_RomAddr(addr);
            RegWrite_Multi_Add(EJ899.RegAdr_ROMLD_DMA_ROM_ADDR + 3, CaConverter.GetData_MM(addr));
        }

        private void EJ899_ROMLD_Add_DMA_Buffer(ushort uiBufAddr)
        {
            RegWrite_Multi_Add(EJ899.RegAdr_ROMLD_DMA_BUF_ADDR, CaConverter.Lsb(uiBufAddr));
            RegWrite_Multi_Add(EJ899.RegAdr_ROMLD_DMA_BUF_ADDR + 1, CaConverter.Msb(uiBufAddr));
        }

        private void EJ899_ROMLD_Add_DMA_Len(ushort uiLen)
        {
            RegWrite_Multi_Add(EJ899.RegAdr_ROMLD_DMA_LENGTH, CaConverter.Lsb(uiLen));
            RegWrite_Multi_Add(EJ899.RegAdr_ROMLD_DMA_LENGTH + 1, CaConverter.Msb(uiLen));
        }
    }
}

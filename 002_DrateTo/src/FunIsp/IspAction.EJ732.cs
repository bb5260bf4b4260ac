/*
 * Runs in-system programming operations on an EJ732 target: it checks the chip ID, reads version
 * registers, and erases, programs, dumps or write-protects the external SPI flash behind the chip,
 * and also has a separate MTP path through FunEmarker.EJ9x3Isp. EJ732_Process is the main
 * sequence: it checks the input file, prepares variables, opens the access path, runs
 * EJ732_ChipAcc_Isp_Initiate, reads the JEDEC ID for flash operations, dispatches on ispInfo.op,
 * then optionally reboots the chip and checks its boot status. Each flash command goes out one
 * byte at a time through EJ732_ROMLD_ByteWrite, and each step polls EJ732_ROMLD_Wait_Running. Bulk
 * data moves through a chip-side buffer at DMA_Buffer_Address, in DMA_TransferCnt_Split bursts of
 * DMA_TransferCnt bytes. Batched register writes must go through EJ732_RegWrite_Multi_Init, then
 * Add, then Exec; the shared state includes ispInfo, busType, bTarget_FwAlive, the EJ732
 * register-value fields and the sDataFile_Read/sDataFile_Write buffers.
 */
using log4net;
using DrateTo.FunEmarker;
using DrateTo.FunHwSetting;
using DrateTo.Hardware;
using DrateTo.Util;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrateTo.FunIsp
{
    public partial class IspAction
    {
        // --------EJ732_Operation function ----------------------------------------------------
        private bool EJ732_ChipAcc_Check_ChipId(bool SkipError = false)
        {
            // Records the start time so that, in SkipError mode, a wrong chip ID can be retried
            // for up to 3000 ms.
            var t = DateTime.Now;
            while (true)
            {
                // Clears the stored ID on every pass, so the logged and compared value always
                // comes from this attempt and never from an earlier one.
                EJ732.RegVal_CHIP_ID = 0;
                // Skip-error mode is re-applied before every read, retries included.
                if (SkipError)
                    EJ732_RegOp_Set_SkipError();
                //read chip_id
                if (!EJ732_RegRead((ushort)RF_Addr.CHIP_ID, ref EJ732.RegVal_CHIP_ID))
                    return false;
                log.InfoFormat("Chip ID {0:X2}h", EJ732.RegVal_CHIP_ID);
                //check the chip id
                if (EJ732.RegVal_CHIP_ID != 0xA0)
                {
                    // Only a wrong ID is retried, and only in SkipError mode: the code sleeps 10
                    // ms and reads again until 3000 ms have passed. A failed register read returns
                    // false at once, and without SkipError a wrong ID fails on the first attempt.
                    if (SkipError && DateTime.Now.Subtract(t).TotalMilliseconds < 3000)
                    {
                        System.Threading.Thread.Sleep(10);
                        continue;
                    }
                    // The error message carries the ID that was read, as two hex digits, so the
                    // value that failed can be seen.
                    ErrCode.SetError(string.Format("Chip ID Invalid. {0:X2}h", EJ732.RegVal_CHIP_ID));
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// make sure can access chip and chip id is correct
        /// </summary>
        /// <returns></returns>
        private bool EJ732_ChipAcc_Isp_Initiate()
        {
            // The access path decides how the I2C master is set up. Paths not named in this
            // switch, such as the CC and plain USB paths, skip I2C setup and go straight to the
            // chip-ID check.
            switch (ispInfo.ej732_AccPath)
            {
                case EJ732_AccPath.USB_EJ732_I2C_EJ732:
                case EJ732_AccPath.USB_KIT_I2C_EJ732:
                    if (!dev.I2CM_SetInfo(ispInfo.I2C_Addr, ispInfo.I2C_Clock))
                        return false;
                    break;
                case EJ732_AccPath.USB_KIT_I2C_EJ732_I2C_EJ732:
                    // The chained path sets the actuator info and two addresses: I2C_Addr for the
                    // first hop and I2C1_Addr for the second. The results of I2CM_Actuator_SetInfo
                    // and I2CM_SetAddress are not checked.
                    dev.Act_I2C_Clock = ispInfo.I2C_Clock;      //have to set clock by this way
                    if (!dev.I2CM_SetInfo(ispInfo.I2C_Addr, ispInfo.I2C_Clock, true))
                        return false;
                    dev.I2CM_Actuator_SetInfo(0x85F0);
                    dev.I2CM_SetAddress(ispInfo.I2C_Addr, ispInfo.I2C1_Addr);
                    break;
            }



            // On the CC bus the chip-ID check runs with SkipError, so it gets the 3-second retry
            // window.
            bool SkipError = false;
            if (busType == BusType.CC)
                SkipError = true;
            if (!EJ732_ChipAcc_Check_ChipId(SkipError))
                return false;
            //skip set CHIP_RESET if fw alive
            if (bTarget_FwAlive)
            {
                // With firmware alive, only REG_SET_USBPD_RESET_TIMER is written (0xFF, then a 100
                // ms pause), and not for GetInfoFromChip. Without firmware, BYPASS_I2C_SPEED_MODE
                // gets mask 0x0C with value 0x08 (field bits 3:2 set to 2) and the CC type select
                // is cleared.
                if (ispInfo.op != IspOp.GetInfoFromChip)
                {
                    //update REG_SET_USBPD_RESET_TIMER
                    if (!EJ732_RegWrite((ushort)RF_Addr.REG_SET_USBPD_RESET_TIMER, 0xFF))
                        return false;
                    System.Threading.Thread.Sleep(100);
                }
            }
            else
            {
                //scl i2c div
                if (!EJ732_RegUpdate((ushort)RF_Addr.BYPASS_I2C_SPEED_MODE, (byte)(0x3 << 2), (byte)(2 << 2)))
                    return false;
                //clear cc type select
                if (!EJ732_RegWrite((ushort)RF_Addr.BYPASS_CONFIGURATION_CC_TYPE_SELECT, 0x00))
                    return false;
            }

            //extern pad bypass debug - irom log
            if (IsFlashOp)
            {
                // Only flash operations reach this block: it writes 0x03 to the AHB bypass select,
                // then clears masked low bits in three pad and clock registers before any SPI
                // traffic.
                if (!EJ732_RegWrite((ushort)RF_Addr.SW_AHB_IF_BYPASS_SELECT_ADDR, 0x03))
                    return false;
                if (!EJ732_RegUpdate((ushort)RF_Addr.SW_H2C_HARD_WIRED_PMEM_DATA_CLK_EN, 0x03, 0x00))
                    return false;
                if (!EJ732_RegUpdate((ushort)RF_Addr.PAD_CFG_ICE_SPI_QUAD_TYPE0, 0x07, 0x00))
                    return false;
                if (!EJ732_RegUpdate((ushort)RF_Addr.PAD_CFG_ICE_PWM_JUMP_ADDR_DBG_TYPE1, 0x02, 0x00))
                    return false;
            }

            //disconnect type c
            if (ispInfo.Force_DisconnectTypeC)
            {
                // With both flags set, a single update clears bits 7 and 6 (mask 0xC0, value 0).
                // With one flag, only its own bit is cleared. With neither, nothing is written
                // even when Force_DisconnectTypeC is set.
                if (ispInfo.DisconnectTypeC_CC && ispInfo.DisconnectTypeC_VCONN)
                {
                    if (!EJ732_RegUpdate((ushort)RF_Addr.PD_PHY_TYPE_C_CTRL, (1 << 7) | (1 << 6), (0 << 7) | (0 << 6)))
                        return false;
                }
                else if (ispInfo.DisconnectTypeC_CC)
                {
                    if (!EJ732_RegUpdate((ushort)RF_Addr.PD_PHY_TYPE_C_CTRL, (1 << 7), (0 << 7)))
                        return false;
                }
                else if (ispInfo.DisconnectTypeC_VCONN)
                {
                    if (!EJ732_RegUpdate((ushort)RF_Addr.PD_PHY_TYPE_C_CTRL, (1 << 6), (0 << 6)))
                        return false;
                }
            }
            // The CC-bus patch uses the generic RegUpdate/RegWrite helpers rather than the EJ732_
            // ones, and runs after every other setup step.
            if (busType == BusType.CC)
            {
                //patch
                if (!RegUpdate((ushort)RF_Addr.PD_PHY_VBUS_CTRL3, 0x3, 0x0))
                    return false;
                if (!RegWrite((ushort)RF_Addr.PD_PHY_ADC_CTRL4, 0x40))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Forces USB-local register access, marks the firmware alive and opens the access path. It
        /// then writes CHIP_RESET, sets the MTP and clock-generator bits and hands the MTP work to
        /// FunEmarker.EJ9x3Isp: Identify for GetInfoFromChip, and ReadImageFile followed by
        /// MTP_Update for Program. Any other op does nothing in the switch and goes straight to the
        /// final reset step.
        /// </summary>
        private bool EJ732_Process_903()
        {
            // These three fields are set before EJ732_BP_AccessPath_Initiate runs, so this path
            // never depends on what an earlier operation left in them.
            regType = RegAccType.USB_Local;
            busType = BusType.USB;
            bTarget_FwAlive = true;

            //register direct control      
            if (!EJ732_BP_AccessPath_Initiate())
                return false;

            //jump back to ROM
            if (!EJ732_RegWrite((ushort)RF_Addr.CHIP_RESET, 1))
                return false;

            // Pauses 100 ms after the CHIP_RESET write before the next register access.
            System.Threading.Thread.Sleep(100);

            //memory Dump MTP
            if (!EJ732_RegUpdate((ushort)RF_Addr.SW_RW_CMD_MTP_CTRL, 0x04, 0x04))
                return false;

            //Trig MTP_Load
            if (!EJ732_RegUpdate((ushort)RF_Addr.MTP_LOAD_KEEP_ADDR_FLAG_TOP, 0xFF, 0x00))
                return false;

            //set USBPD CLKGEN enable      
            if (!EJ732_RegUpdate((ushort)RF_Addr.PD_TI_CLKGEN_2, 0x02, 0x02))
                return false;

            //reset fsm access control module
            if (!EJ732_RegUpdate((ushort)RF_Addr.SW_ACCESS_CTRL_H2C_ASYN_RST_I_CTRL, 0x80, 0x80))
                return false;

            // Here PD_PHY_ADC_CTRL4 is written on every run, whereas EJ732_ChipAcc_Isp_Initiate
            // writes it only on the CC bus.
            if (!RegWrite((ushort)RF_Addr.PD_PHY_ADC_CTRL4, 0x40))
                return false;           //patch

            switch (ispInfo.op)
            {
                case IspOp.GetInfoFromChip:
                    if (!FunEmarker.EJ9x3Isp.Identify(ispInfo.eMarker_SOP2, false))
                        return false;
                    break;
                case IspOp.Program:

                    //function parser
                    if (!FunEmarker.EJ9x3Isp.ReadImageFile(false, ispInfo.strFileName))
                        return false;

                    //MTP_Update
                    if (!FunEmarker.EJ9x3Isp.MTP_Update(ispInfo.eMarker_SOP2))
                        return false;
                    break;
            }

            //reset
            if (ispInfo.bDisableChipReset)
            {
                // The reset write below is sent with skip-error mode set first.
                log.DebugFormat("DisableChipReset");
                //do nothing
            }
            else
            {
                //reset
                RegOp_Set_SkipError();
                EJ732_RegWrite((ushort)RF_Addr.SW_H2C_SCI_SYS_CTRL, 0x01);
            }
            return true;
        }

        /// <summary>
        /// Order matters here: the input file is checked and variables are prepared before the
        /// access path opens, and chip access is initialized before any SPI command. dev.Close is
        /// reached only on the success path, so every early return leaves the device open.
        /// </summary>
        private bool EJ732_Process()
        {
            //clear ver info
            EJ732.Clear_VerInfo();

            // These three bytes receive the boot-status registers read after the reboot, and
            // ePD1/ePD2 are derived from them.
            byte eRetryCnt_match_hk = 0;
            byte eRetryCnt_hk_exist = 0;
            byte eRetryCnt_main_start = 0;
            byte ePD1 = 0;
            byte ePD2 = 0;

            //prepare var


            if (!EJ732_BP_Check_InputFile())
                return false;

            EJ732_BP_PrepareVar();



            //register direct control      
            if (!EJ732_BP_AccessPath_Initiate())
                return false;

            // Needs the access path that EJ732_BP_AccessPath_Initiate has just opened, and
            // performs the chip-ID check and register setup.
            if (!EJ732_ChipAcc_Isp_Initiate())
                return false;

            //create flashinfo
            if (IsFlashOp)
            {
                // Fills SpiFlash.JEDEC with three ID bytes before SPI_Flash_ShowInfo runs.
                if (!EJ732_SPI_Cmd_Read_JEDEC())
                    return false;

                if (!SPI_Flash_ShowInfo())
                    return false;
            }
            // Every case returns false on the first failing step, so a failure also skips the
            // reboot and dev.Close.
            switch (ispInfo.op)
            {
                case IspOp.GetInfoFromChip:
                    //read
                    if (!EJ732_ChipAcc_GetInfo())
                        return false;
                    //show
                    EJ732.Show_VerInfo();
                    break;
                case IspOp.ChipErase:
                    if (!EJ732_SPI_Cmd_ChipErase())
                        return false;
                    break;
                case IspOp.Erase:
                    if (!EJ732_SPI_Erase())
                        return false;
                    break;
                case IspOp.Program:
                    if (!EJ732_SPI_Program())
                        return false;
                    break;
                case IspOp.Dump:
                    if (!EJ732_SPI_Read())
                        return false;
                    if (!Dump_SaveFile())
                        return false;
                    break;
                case IspOp.FlashProtect:
                    if (!EJ732_SPI_FlashProtect(true))
                        return false;
                    break;
                case IspOp.FlashUnprotect:
                    if (!EJ732_SPI_FlashProtect(false))
                        return false;
                    break;
                case IspOp.FlashReadStatusRegister:
                    {
                        // Status register 1 goes in the low byte and register 2 in the high byte.
                        // The word is printed high byte first, so registers 1=0x02 and 2=0x00 give
                        // u16Status 0x0002 and print "00 02".
                        UInt16 u16Status = 0;
                        if (!EJ732_SPI_Cmd_ReadStatus2(ref u16Status))
                            return false;

                        
                        CaUtil.StdOut_Content(1, string.Format("{0:X2} {1:X2}", u16Status >> 8, u16Status & 0xFF));
                    }
                    break;

                // These four ops do nothing here beyond the shared setup. GetFlashInfo still has
                // the JEDEC info shown when IsFlashOp holds.
                case IspOp.Compare:
                    break;
                case IspOp.GetFlashInfo:
                    break;
                case IspOp.TrimData_Read:
                    break;
                case IspOp.TrimDate_Write:
                    break;
            }

            // The reboot and boot-status check run only when bAfterFinish_ResetChip is set and
            // ispInfo.bDisableChipReset is not.
            if (bAfterFinish_ResetChip)
            {
                if (ispInfo.bDisableChipReset)
                {
                    log.DebugFormat("DisableChipReset");
                    //do nothing
                }
                else
                {
                    //reset                 
                    CaUtil.StdOut_Content_Color(1, "[Reboot]");
                    RegOp_Set_SkipError();

                    if (!EJ732_RegWrite((ushort)RF_Addr.SW_H2C_SCI_SYS_CTRL, 0x01))
                        return false;

                    // The wait after the reset is 3000 ms on the CC kit path and 1000 ms
                    // otherwise, plus nResetDelayCheck seconds; for example, nResetDelayCheck = 2
                    // adds a further 2000 ms.
                    if (ispInfo.ej732_AccPath == EJ732_AccPath.USB_KIT_CC_EJ732)
                        System.Threading.Thread.Sleep(3000);
                    else
                        System.Threading.Thread.Sleep(1000);

                    if (ispInfo.nResetDelayCheck > 0)
                    {
                        log.DebugFormat("ResetDelayCheck {0}", ispInfo.nResetDelayCheck);
                        System.Threading.Thread.Sleep(ispInfo.nResetDelayCheck * 1000);
                    }

                    //find I2C_DEV again since gui not detect it after reboot
                    if (ispInfo.ej732_AccPath == EJ732_AccPath.USB_EJ732)
                    {
                        // Only the USB_EJ732 path reopens the access path after the reboot,
                        // followed by another 1000 ms pause.
                        if (!EJ732_BP_AccessPath_Initiate())
                            return false;
                        System.Threading.Thread.Sleep(1000);
                    }
                    //check chip id
                    if (!EJ732_ChipAcc_Check_ChipId(true))
                        return false;

                    //read back odm-ver and fw-ver
                    if (!EJ732_RegRead_Burst((ushort)RF_Addr.PAD_VER_ODM_VER_0, EJ732.RegVal_VER_ODM, 0, EJ732.RegVal_VER_ODM.Length))
                        return false;

                    // The versions read back after the reboot overwrite the EJ732 version arrays.
                    if (!EJ732_RegRead_Burst((ushort)RF_Addr.PAD_VER_FW_VER_0, EJ732.RegVal_VER_FW, 0, EJ732.RegVal_VER_FW.Length))
                        return false;


                    //check boot status
                    if (!EJ732_RegRead((ushort)RF_Addr.REG_CHK_MATCH_NUM, ref eRetryCnt_match_hk))
                        return false;
                    if (!EJ732_RegRead((ushort)RF_Addr.REG_CHK_HK_NUM, ref eRetryCnt_hk_exist))
                        return false;
                    if (!EJ732_RegRead((ushort)RF_Addr.REG_START_MFR_NUM, ref eRetryCnt_main_start))
                        return false;
                    // Bit 5 of REG_CHK_HK_NUM must be set, or the boot fails. If bit 2 of
                    // REG_START_MFR_NUM is clear, ePD1 is 0 and ePD2 is the low nibble of
                    // REG_CHK_MATCH_NUM; if it is set, ePD1 is 1, so that branch always reports
                    // failure. Example: HK=0x20, START=0x00, MATCH=0x00 passes, while MATCH=0x03
                    // gives ePD2=3 and fails.
                    if ((eRetryCnt_hk_exist & (1 << 5)) == (1 << 5))
                    {
                        if ((eRetryCnt_main_start & (1 << 2)) == 0)
                        {
                            ePD1 = 0;
                            ePD2 = (byte)(eRetryCnt_match_hk & 0x0F);     //REG_CHK_MATCH_NUM[3:0] = REG_CHK_MATCH_HK_NUM[3:0]
                        }
                        else
                        {
                            ePD1 = 1;
                            ePD2 = (byte)((eRetryCnt_match_hk & 0xF0) >> 4);          // REG_CHK_MATCH_NUM[7:4] = REG_CHK_MATCH_HK_NUM[7:4]
                        }
                        if (ePD1 != 0 || ePD2 != 0)
                        {
                            // Logs the three raw status bytes in hex before the boot error is
                            // recorded.
                            log.ErrorFormat("F1F1={0:X2} F1F2={1:X2} F1F3={2:X2}", eRetryCnt_match_hk, eRetryCnt_hk_exist, eRetryCnt_main_start);
                            ErrCode.SetError(string.Format("Boot Error. (PD1 failed)"));
                            return false;
                        }
                    }
                    else
                    {
                        log.ErrorFormat("F1F1={0:X2} F1F2={1:X2} F1F3={2:X2}", eRetryCnt_match_hk, eRetryCnt_hk_exist, eRetryCnt_main_start);
                        ErrCode.SetError(string.Format("Boot Error. (BOOT_CHK_OK=0b)"));
                        return false;
                    }
                }
            }
            dev.Close();
            return true;
        }

        /// <summary>
        /// Reads the ODM and firmware version blocks into EJ732's arrays, using each array's length
        /// as the burst length.
        /// </summary>
        private bool EJ732_ChipAcc_GetInfo()
        {
            //read back odm-ver and fw-ver
            if (!EJ732_RegRead_Burst((ushort)RF_Addr.PAD_VER_ODM_VER_0, EJ732.RegVal_VER_ODM, 0, EJ732.RegVal_VER_ODM.Length))
                return false;

            if (!EJ732_RegRead_Burst((ushort)RF_Addr.PAD_VER_FW_VER_0, EJ732.RegVal_VER_FW, 0, EJ732.RegVal_VER_FW.Length))
                return false;
            return true;
        }

        /// <summary>
        /// Stages the DMA source registers: the 32-bit SPI address split into four bytes, the
        /// 16-bit chip buffer address and the 16-bit length. With wExec false it only adds to the
        /// batch, so the caller must add EXT_DMA_ENABLE and call Exec itself, as EJ732_SPI_Cmd_Read
        /// and EJ732_CheckCRC do; in that case the return value is always true.
        /// </summary>
        private bool EJ732_ROMLD_Set_DMA_Info(uint dmaSpiAddr, ushort dmaBufAddr, ushort dmaLen, bool wExec = false)
        {
            //control DMA read by registers
            //set flash spi access address
            EJ732_RegWrite_Multi_Init();
            EJ732_RegWrite_Multi_Add((ushort)RF_Addr.SW_EXT_SPI_RW_ADDR0, CaConverter.GetData_LL(dmaSpiAddr));
            EJ732_RegWrite_Multi_Add((ushort)RF_Addr.SW_EXT_SPI_RW_ADDR1, CaConverter.GetData_LM(dmaSpiAddr));
            EJ732_RegWrite_Multi_Add((ushort)RF_Addr.SW_EXT_SPI_RW_ADDR2, CaConverter.GetData_ML(dmaSpiAddr));
            EJ732_RegWrite_Multi_Add((ushort)RF_Addr.SW_EXT_SPI_RW_ADDR3, CaConverter.GetData_MM(dmaSpiAddr));

            //set chip access address
            EJ732_RegWrite_Multi_Add((ushort)RF_Addr.EXT_DMA_CHIP_ADDR_LOW, CaConverter.Lsb(dmaBufAddr));
            EJ732_RegWrite_Multi_Add((ushort)RF_Addr.EXT_DMA_CHIP_ADDR_HIGH, CaConverter.Msb(dmaBufAddr));

            //set read length
            EJ732_RegWrite_Multi_Add((ushort)RF_Addr.EXT_DMA_READ_LEN_LOW, CaConverter.Lsb(dmaLen));
            EJ732_RegWrite_Multi_Add((ushort)RF_Addr.EXT_DMA_READ_LEN_HIGH, CaConverter.Msb(dmaLen));
            if (wExec)
            {
                if (!EJ732_RegWrite_Multi_Exec())
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Sets only the chip buffer address and length, and always executes. It is used before
        /// command-driven transfers (JEDEC, page program, HWSET read-back), where the flash address
        /// goes out as command bytes instead.
        /// </summary>
        private bool EJ732_ROMLD_Set_DMA_Info(ushort dmaBufAddr, ushort dmaLen)
        {
            EJ732_RegWrite_Multi_Init();
            //set chip access address
            EJ732_RegWrite_Multi_Add((ushort)RF_Addr.EXT_DMA_CHIP_ADDR_LOW, CaConverter.Lsb(dmaBufAddr));
            EJ732_RegWrite_Multi_Add((ushort)RF_Addr.EXT_DMA_CHIP_ADDR_HIGH, CaConverter.Msb(dmaBufAddr));

            //set read length
            EJ732_RegWrite_Multi_Add((ushort)RF_Addr.EXT_DMA_READ_LEN_LOW, CaConverter.Lsb(dmaLen));
            EJ732_RegWrite_Multi_Add((ushort)RF_Addr.EXT_DMA_READ_LEN_HIGH, CaConverter.Msb(dmaLen));
            if (!EJ732_RegWrite_Multi_Exec())
                return false;
            return true;
        }

        /// <summary>
        /// Polls bit 0 of EXT_DMA_MANUAL_TRIG with no sleep until it clears; timeCnt is in
        /// milliseconds. The elapsed time is checked only after a read, so even timeCnt = 0 gets
        /// one poll.
        /// </summary>
        private bool EJ732_ROMLD_Wait_Running(int timeCnt = 50)
        {
            byte ReadParameter = 0;

            DateTime t = DateTime.Now;

            while (true)
            {        //read RF_Addr.EXT_DMA_MANUAL_TRIG until bit0 is "0"
                if (!EJ732_RegRead((ushort)RF_Addr.EXT_DMA_MANUAL_TRIG, ref ReadParameter))
                    return false;
                if ((ReadParameter & 0x01) == 0x00)
                    return true;

                if (DateTime.Now.Subtract(t).TotalMilliseconds > timeCnt)
                {
                    log.Error("EJ732_ROMLD_Wait_Running timeout");
                    ErrCode.SetError("EJ732_ROMLD_Wait_Running timeout");
                    return false;
                }
            }
        }

        /// <summary>
        /// Batches the byte into EXT_DMA_WRITE_CMD together with an EXT_DMA_ENABLE value of 3 or 2,
        /// then waits for the DMA engine. Callers pass IsEnd true on the last byte of a sequence
        /// that stands alone, and false when more bytes or a data phase follow.
        /// </summary>
        private bool EJ732_ROMLD_ByteWrite(byte bCmd, bool IsEnd)
        {
            EJ732_RegWrite_Multi_Init();
            EJ732_RegWrite_Multi_Add((ushort)RF_Addr.EXT_DMA_WRITE_CMD, bCmd);

            EJ732_RegWrite_Multi_Add((ushort)RF_Addr.EXT_DMA_ENABLE, IsEnd ? (byte)3 : (byte)2);
            if (!EJ732_RegWrite_Multi_Exec())
                return false;

            if (!EJ732_ROMLD_Wait_Running(50))
                return false;

            return true;
        }

        /// <summary>
        /// Sends the command byte without ending the sequence, starts the read phase, waits, and
        /// returns the byte latched in EXT_DMA_RDATA2SPI.
        /// </summary>
        private bool EJ732_SPI_Cmd_ReadStatus(byte bCmd, ref byte bStatus)
        {
            if (!EJ732_ROMLD_ByteWrite(bCmd, false))
                return false;

            //4 byte read cmd
            if (!EJ732_RegWrite((ushort)RF_Addr.EXT_DMA_ENABLE, 0x05))
                return false;
            if (!EJ732_ROMLD_Wait_Running(50))
                return false;

            if (!EJ732_RegRead((ushort)RF_Addr.EXT_DMA_RDATA2SPI, ref bStatus))
                return false;
            return true;
        }

        private bool EJ732_SPI_Cmd_ReadStatus2(ref UInt16 u16Status)
        {
            byte bStatus = 0;
            // 0x05 and 0x35 are the standard SPI NOR read-status-register-1 and -2 commands.
            // Example: register 1=0x02 and register 2=0x00 give u16Status 0x0002.
            if (!EJ732_SPI_Cmd_ReadStatus(0x05, ref bStatus))
                return false;
            u16Status = bStatus;

            if (!EJ732_SPI_Cmd_ReadStatus(0x35, ref bStatus))
                return false;
            u16Status = (UInt16)(u16Status + ((UInt16)bStatus << 8));

            log.DebugFormat("StatusRegister: {0:X4}", u16Status);
            return true;
        }

        /// <summary>
        /// Sends write enable as its own ended sequence, then the 0x01 command with the low status
        /// byte first and the high byte last, ending on the high byte. It then waits up to 1000 ms
        /// for the busy bit to clear.
        /// </summary>
        private bool EJ732_SPI_Cmd_WriteStatus(UInt16 u16Status)
        {
            //Write Enable
            if (!EJ732_ROMLD_ByteWrite(0x06, true))
                return false;

            //Write Status
            if (!EJ732_ROMLD_ByteWrite(0x01, false))
                return false;

            if (!EJ732_ROMLD_ByteWrite((byte)(u16Status & 0xFF), false))
                return false;

            if (!EJ732_ROMLD_ByteWrite((byte)(u16Status >> 8), true))
                return false;

            if (!EJ732_SPI_Cmd_Wait_WriteBusy(1000))
                return false;
            return true;
        }

        private bool EJ732_SPI_Cmd_Read_JEDEC()
        {
            // The buffer length is 3, matching the three JEDEC ID bytes burst-read below into
            // SpiFlash.JEDEC.
            if (!EJ732_ROMLD_Set_DMA_Info(DMA_Buffer_Address, 3))
                return false;

            if (!EJ732_ROMLD_ByteWrite(0x9F, false))
                return false;

            //7 byte read cmd
            if (!EJ732_RegWrite((ushort)RF_Addr.EXT_DMA_ENABLE, 0x07))
                return false;
            if (!EJ732_ROMLD_Wait_Running(50))
                return false;

            if (!EJ732_RegRead_Burst(DMA_Buffer_Address, SpiFlash.JEDEC, 0, 3))
                return false;

            log.DebugFormat("JEDEC: {0}", CaConverter.ToHexStringWithSpace(SpiFlash.JEDEC));

            return true;
        }

        /// <summary>
        /// Reads status register 1 in a loop until bit 0 (busy) clears. nWaitTime is in
        /// milliseconds and is checked after each read, with a 1 ms sleep between reads when
        /// sleepThread is set. On timeout it returns false without calling ErrCode.SetError.
        /// </summary>
        private bool EJ732_SPI_Cmd_Wait_WriteBusy(int nWaitTime = 1, bool sleepThread = true)
        {
            byte bStatus = 0;
            DateTime t = DateTime.Now;
            while (true)
            {
                if (!EJ732_ROMLD_ByteWrite(0x05, false))
                    return false;

                //4 byte read cmd
                if (!EJ732_RegWrite((ushort)RF_Addr.EXT_DMA_ENABLE, 0x05))
                    return false;
                if (!EJ732_ROMLD_Wait_Running(50))
                    return false;

                if (!EJ732_RegRead((ushort)RF_Addr.EXT_DMA_RDATA2SPI, ref bStatus))
                    return false;

                if ((bStatus & 0x01) == 0)
                    return true;

                if (DateTime.Now.Subtract(t).TotalMilliseconds > nWaitTime)
                    break;
                if (sleepThread)
                {
                    System.Threading.Thread.Sleep(1);
                }
            }
            return false;
        }

        private bool EJ732_SPI_Cmd_ChipErase()
        {
            //Write Enable
            if (!EJ732_ROMLD_ByteWrite(0x06, true))
                return false;

            //Chip Erase
            if (!EJ732_ROMLD_ByteWrite(0x60, true))
                return false;

            // ChipEraseTime is multiplied by 1000 because the wait takes milliseconds; for
            // example, ChipEraseTime 30 allows 30000 ms.
            if (!EJ732_SPI_Cmd_Wait_WriteBusy(ispInfo.flashInfo.ChipEraseTime * 1000))
                return false;
            return true;
        }

        /// <summary>
        /// Sends write enable, then the erase command followed by the 24-bit address as high,
        /// middle and low bytes, ending on the low byte.
        /// </summary>
        private bool EJ732_SPI_Cmd_Erase(byte bCmd, uint spiAddr)
        {
            //Write Enable
            if (!EJ732_ROMLD_ByteWrite(0x06, true))
                return false;

            //Erase
            if (!EJ732_ROMLD_ByteWrite(bCmd, false))
                return false;
            if (!EJ732_ROMLD_ByteWrite(CaConverter.GetDataHML_H(spiAddr), false))
                return false;
            if (!EJ732_ROMLD_ByteWrite(CaConverter.GetDataHML_M(spiAddr), false))
                return false;
            if (!EJ732_ROMLD_ByteWrite(CaConverter.GetDataHML_L(spiAddr), true))
                return false;

            // Polls without sleeping between status reads, for at most 1000 ms.
            if (!EJ732_SPI_Cmd_Wait_WriteBusy(1000, false))     //Busy - 25ms max
                return false;
            return true;
        }

        /// <summary>
        /// Runs one DMA read of spiLen bytes from flash into the chip buffer, then copies it into
        /// sDataFile_Read in DMA_TransferCnt_Split bursts. Burst i reads from DMA_Buffer_Address +
        /// i*DMA_TransferCnt into bufOff + i*DMA_TransferCnt, so the bursts cover Split*TransferCnt
        /// bytes whatever spiLen is.
        /// </summary>
        private bool EJ732_SPI_Cmd_Read(uint spiAddr, ushort spiLen, int bufOff)
        {
            EJ732_ROMLD_Set_DMA_Info(spiAddr, DMA_Buffer_Address, spiLen);
            //3byte cmd read to m_buff, USB read
            EJ732_RegWrite_Multi_Add((ushort)RF_Addr.EXT_DMA_ENABLE, (byte)0x01);

            if (!EJ732_RegWrite_Multi_Exec())
                return false;
            if (!EJ732_ROMLD_Wait_Running(50))
                return false;

            for (int i = 0; i < DMA_TransferCnt_Split; i++)
                if (!EJ732_RegRead_Burst((ushort)(DMA_Buffer_Address + (DMA_TransferCnt * i)), sDataFile_Read, bufOff + (DMA_TransferCnt * i), DMA_TransferCnt))
                    return false;

            return true;
        }

        /// <summary>
        /// Erases each block in 4096-byte sectors. Example: Addr 0x1000 with Len 0x2000 erases the
        /// sectors at 0x1000 and 0x2000, and the printed range is 001000-002FFF.
        /// </summary>
        private bool EJ732_SPI_Util_Erase(List<BlockInfo> blkList)
        {
            for (int i = 0; i < blkList.Count; i++)
            {
                uint addrStart = blkList[i].Addr;
                uint addrEnd = blkList[i].Addr + blkList[i].Len;
                CaUtil.StdOut_Content(1, "Erase: {0:X6}-{1:X6}", addrStart, addrEnd - 1);
                for (UInt32 j = addrStart; j < addrEnd; j += 4096)
                {
                    if (!EJ732_SPI_Cmd_Erase(0x20, j)) return false;
                }
            }
            return true;

        }

        /// <summary>
        /// Compares the CRC32 computed on the host over sDataFile_Write[addrData, addrData+Len)
        /// against the chip's CRC of the same flash block. The steps are: set bit 1 of
        /// MTP_DEBUG_CTRL_ADDR, stage a dummy DMA read of the block with a seed of all 0xFF and the
        /// expected CRC, run it with a 200 ms limit, clear bit 1, then read the register back.
        /// </summary>
        private bool EJ732_CheckCRC(BlockInfo blkInfo, uint addrData)
        {
            byte ReadParameter = 0;
            uint u32CRC = 0;

            u32CRC = Checksum.Get_CRC32(sDataFile_Write, addrData, blkInfo.Len);

            //clear crc flg
            if (!EJ732_RegUpdate((ushort)RF_Addr.MTP_DEBUG_CTRL_ADDR, 0x02, 0x02))
                return false;

            //CRC dummy dma read
            //Set spi address		//let crc value = IV
            EJ732_ROMLD_Set_DMA_Info(blkInfo.Addr, 0, (ushort)blkInfo.Len);

            //initial CRC data0~3 = 0xFF
            EJ732_RegWrite_Multi_Add((ushort)RF_Addr.EXT_DMA_DUMMY4_LL, (byte)0xFF);
            EJ732_RegWrite_Multi_Add((ushort)RF_Addr.EXT_DMA_DUMMY4_LM, (byte)0xFF);
            EJ732_RegWrite_Multi_Add((ushort)RF_Addr.EXT_DMA_DUMMY4_ML, (byte)0xFF);
            EJ732_RegWrite_Multi_Add((ushort)RF_Addr.EXT_DMA_DUMMY4_MM, (byte)0xFF);

            //set SPI CRC
            EJ732_RegWrite_Multi_Add((ushort)RF_Addr.EXT_DMA_COMPARE_LL, CaConverter.GetData_LL(u32CRC));
            EJ732_RegWrite_Multi_Add((ushort)RF_Addr.EXT_DMA_COMPARE_LM, CaConverter.GetData_LM(u32CRC));
            EJ732_RegWrite_Multi_Add((ushort)RF_Addr.EXT_DMA_COMPARE_ML, CaConverter.GetData_ML(u32CRC));
            EJ732_RegWrite_Multi_Add((ushort)RF_Addr.EXT_DMA_COMPARE_MM, CaConverter.GetData_MM(u32CRC));

            if (!EJ732_RegWrite_Multi_Exec())
                return false;

            if (!EJ732_RegWrite((ushort)RF_Addr.EXT_DMA_ENABLE, 0x01))
                return false;
            if (!EJ732_ROMLD_Wait_Running(200))
                return false;

            //clear crc flg
            if (!EJ732_RegUpdate((ushort)RF_Addr.MTP_DEBUG_CTRL_ADDR, 0x02, 0x00))
                return false;

            //read back crc flg status
            if (!EJ732_RegRead((ushort)RF_Addr.MTP_DEBUG_CTRL_ADDR, ref ReadParameter))
                return false;

            // Bit 4 clear means the CRCs matched. When it is set, error 4 records both the
            // expected CRC and the raw register value.
            if ((ReadParameter & 0x10) == 0)
                return true;
            else
            {
                ErrCode.SetError(4, string.Format("CRC Error: {0:X8} [R_{1:X2}]", u32CRC, ReadParameter));
                return false;
            }
        }

        /// <summary>
        /// Returns true when all len bytes from off are 0xFF, and also when len is 0. The update
        /// loop uses it to skip chunks that already match erased flash.
        /// </summary>
        private bool EJ732_Check_FF(uint off, uint len)
        {
            for (uint i = 0; i < len; i++)
            {
                if (sDataFile_Write[off + i] != 0xFF)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Erases the block, programs it in DMA_ActionCnt chunks, verifies its CRC, and for IsPD
        /// also writes and reads back the HWSET ID at addrHWSET. The source offset in
        /// sDataFile_Write is offFile when IsBK is set and the block's flash address otherwise, so
        /// a backup copy can be written from file data at a different offset.
        /// </summary>
        private bool EJ732_SPI_Util_UpdateBlock(BlockInfo blkInfo, bool IsPD = false, uint addrHWSET = 0, bool IsBK = false, uint offFile = 0)
        {
            byte[] HWSET_ID = new byte[4];
            uint addrStart = blkInfo.Addr;
            uint addrEnd = blkInfo.Addr + blkInfo.Len;
            uint addrData = (IsBK == true) ? offFile : addrStart;

            //Erase
            CaUtil.StdOut_Content_Color(1, "[{0}]", blkInfo.Desc);
            CaUtil.StdOut_Content(1, "Erase: {0:X6}-{1:X6}", addrStart, addrEnd - 1);
            for (UInt32 j = addrStart; j < addrEnd; j += 4096)
            {
                if (!EJ732_SPI_Cmd_Erase(0x20, j)) return false;
            }

            //program
            Flash_ShowProgress("Program", addrStart, addrEnd - 1);
            uint dataLen;
            // fileOff moves in step with the flash address i, so the chunk at i comes from
            // addrData + (i - addrStart).
            uint fileOff = addrData;
            // The buffer address and length are set once here, and every page program in the loop
            // reuses them.
            if (!EJ732_ROMLD_Set_DMA_Info(DMA_Buffer_Address, DMA_ActionCnt)) return false;

            for (uint i = addrStart; i < addrEnd; i += DMA_ActionCnt)
            {
                // A chunk that is all 0xFF already matches erased flash, so no program command is
                // sent for it.
                if (EJ732_Check_FF(fileOff, DMA_ActionCnt))
                {
                }
                else
                {
                    Flash_ShowProgress(false, i - addrStart, addrEnd - addrStart);
                    //Write Enable
                    if (!EJ732_ROMLD_ByteWrite(0x06, true))
                        return false;

                    //Page Program
                    if (!EJ732_ROMLD_ByteWrite(0x02, false))
                        return false;
                    if (!EJ732_ROMLD_ByteWrite(CaConverter.GetDataHML_H(i), false))
                        return false;
                    if (!EJ732_ROMLD_ByteWrite(CaConverter.GetDataHML_M(i), false))
                        return false;
                    if (!EJ732_ROMLD_ByteWrite(CaConverter.GetDataHML_L(i), false))
                        return false;

                    //32 times of USBHID_Send_ShareMem simulation
                    for (int j = 0; j < DMA_TransferCnt_Split; j++)
                        if (!EJ732_RegWrite_Burst((ushort)(DMA_Buffer_Address + (DMA_TransferCnt * j)), sDataFile_Write, (int)(fileOff + (DMA_TransferCnt * j)), DMA_TransferCnt, false))
                            return false;
                    // The CC kit path waits an extra 100 ms after the buffer is filled and before
                    // programming starts.
                    if (ispInfo.ej732_AccPath == EJ732_AccPath.USB_KIT_CC_EJ732)
                        System.Threading.Thread.Sleep(100);

                    //Program
                    if (!EJ732_RegWrite((ushort)RF_Addr.EXT_DMA_ENABLE, 0x06))
                        return false;
                    // After the program trigger, it waits first for the DMA engine and then for
                    // the flash busy bit, so the next chunk's write enable cannot overlap this
                    // write.
                    if (!EJ732_ROMLD_Wait_Running(50))
                        return false;
                    if (!EJ732_SPI_Cmd_Wait_WriteBusy(1000, false))
                        return false;
                }
                fileOff += DMA_ActionCnt;
            }
            Flash_ShowProgress(true, 0, 0);

            //CRC Check
            if (!EJ732_CheckCRC(blkInfo, addrData)) return false;

            //Update HWSET
            if (IsPD)
            {
                // Writes six bytes into EXT_DMA_BUF (command 0x02, a 24-bit address and the two
                // HWSET ID bytes) and triggers EXT_DMA_ENABLE 0x06 in the same batch, after a
                // separate write enable.
                ushort cnt = 0;
                byte[] u8HWSETReturn = new byte[2];

                //Write Enable
                if (!EJ732_ROMLD_ByteWrite(0x06, true))
                    return false;

                //update sramIbuf
                EJ732_ROMLD_Set_DMA_Info(addrHWSET, (ushort)RF_Addr.EXT_DMA_BUF, 6);
                EJ732_RegWrite_Multi_Add((ushort)(RF_Addr.EXT_DMA_BUF + cnt), 0x02); cnt++;   //0x2* Erase+program
                EJ732_RegWrite_Multi_Add((ushort)(RF_Addr.EXT_DMA_BUF + cnt), CaConverter.GetDataHML_H(addrHWSET)); cnt++;
                EJ732_RegWrite_Multi_Add((ushort)(RF_Addr.EXT_DMA_BUF + cnt), CaConverter.GetDataHML_M(addrHWSET)); cnt++;
                EJ732_RegWrite_Multi_Add((ushort)(RF_Addr.EXT_DMA_BUF + cnt), CaConverter.GetDataHML_L(addrHWSET)); cnt++;
                EJ732_RegWrite_Multi_Add((ushort)(RF_Addr.EXT_DMA_BUF + cnt), EJ732.ID_HWSET[0]); cnt++;
                EJ732_RegWrite_Multi_Add((ushort)(RF_Addr.EXT_DMA_BUF + cnt), EJ732.ID_HWSET[1]); cnt++;
                EJ732_RegWrite_Multi_Add((ushort)RF_Addr.EXT_DMA_ENABLE, 0x06);
                if (!EJ732_RegWrite_Multi_Exec())
                    return false;

                //execute DMA
                if (!EJ732_ROMLD_Wait_Running(50))
                    return false;

                if (!EJ732_SPI_Cmd_Wait_WriteBusy(1000, false))
                    return false;

                //check HWSET
                if (!EJ732_ROMLD_Set_DMA_Info(DMA_Buffer_Address, 2))
                    return false;
                if (!EJ732_ROMLD_ByteWrite(0x03, false))
                    return false;
                if (!EJ732_ROMLD_ByteWrite(CaConverter.GetDataHML_H(addrHWSET), false))
                    return false;
                if (!EJ732_ROMLD_ByteWrite(CaConverter.GetDataHML_M(addrHWSET), false))
                    return false;
                if (!EJ732_ROMLD_ByteWrite(CaConverter.GetDataHML_L(addrHWSET), false))
                    return false;

                //control DMA read by hand-off
                if (!EJ732_RegWrite((ushort)RF_Addr.EXT_DMA_ENABLE, 0x07))
                    return false;
                if (!EJ732_ROMLD_Wait_Running(50))
                    return false;
                if (!EJ732_RegRead_Burst(DMA_Buffer_Address, u8HWSETReturn, 0, 2))
                    return false;


                // Compares the read-back bytes with EJ732.ID_HWSET as hex strings, so the check
                // passes only when ID_HWSET holds exactly these two bytes. A mismatch records
                // error 1004.
                if (CaConverter.ToHexString(u8HWSETReturn) != CaConverter.ToHexString(EJ732.ID_HWSET))
                {
                    ErrCode.SetError(1004, string.Format("HWSET Error: {0}", CaConverter.ToHexString(u8HWSETReturn)));
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds blkList_R from the image type. Each block is read into sDataFile_Read at an
        /// offset equal to its flash address, so the buffer must reach the highest address read.
        /// Example: PD1 with backup reads [0, PD+8192) and then PD bytes starting at PD+8192, where
        /// PD is IMAGE_SIZE_PD.
        /// </summary>
        private bool EJ732_SPI_Read()
        {
            blkList_R = new List<BlockInfo>();

            // The first PD region is read with 8192 extra bytes beyond IMAGE_SIZE_PD.
            uint imgSizePD_HWSET = IMAGE_SIZE_PD + 8192;
            switch (ispInfo.ej732_ImageSelect)
            {
                case EJ732_ImageType.RAW:
                    if (ispInfo.bDualPort)
                    {
                        blkList_R.Add(new BlockInfo(0, IMAGE_SIZE_FULL, ""));
                    }
                    else
                    {
                        blkList_R.Add(new BlockInfo(0, IMAGE_SIZE_SINGLE, ""));
                    }
                    break;

                case EJ732_ImageType.FULL_PD1:
                case EJ732_ImageType.PD1:
                    blkList_R.Add(new BlockInfo(0, imgSizePD_HWSET, ""));
                    if (ispInfo.bEnableBackup)
                    {
                        blkList_R.Add(new BlockInfo(imgSizePD_HWSET, IMAGE_SIZE_PD, ""));
                    }
                    break;
                case EJ732_ImageType.FULL_PD1_PD2:
                case EJ732_ImageType.PD1_PD2:

                    if (ispInfo.bEnableBackup)
                    {
                        blkList_R.Add(new BlockInfo(0, IMAGE_SIZE_FULL, ""));
                    }
                    else
                    {
                        blkList_R.Add(new BlockInfo(0, imgSizePD_HWSET, ""));
                        blkList_R.Add(new BlockInfo(IMAGE_OFF_PD2, IMAGE_SIZE_PD, ""));
                    }
                    break;
            }

            for (int i = 0; i < blkList_R.Count; i++)
            {
                uint addrStart = blkList_R[i].Addr;
                uint addrEnd = blkList_R[i].Addr + blkList_R[i].Len;
                Flash_ShowProgress("Read", addrStart, addrEnd - 1);

                // Steps by DMA_ActionCnt and passes the flash address j as the buffer offset.
                for (uint j = addrStart; j < addrEnd; j += DMA_ActionCnt)
                {
                    Flash_ShowProgress(false, j - addrStart, addrEnd - addrStart);
                    if (!EJ732_SPI_Cmd_Read(j, DMA_ActionCnt, (int)j))
                        return false;
                }
                Flash_ShowProgress(true, 0, 0);
            }
            return true;
        }

        /// <summary>
        /// Builds the erase list. RAW erases the full image when dual-port and 80 KiB otherwise.
        /// The FULL_ variants first add 4 KiB at address 0. With backup, PD1 erases IMAGE_SIZE_PD*2
        /// and PD1_PD2 erases IMAGE_SIZE_PD*4, both from IMAGE_OFF_PD1; without backup, each PD
        /// region is erased on its own.
        /// </summary>
        private bool EJ732_SPI_Erase()
        {
            List<BlockInfo> blkList = new List<BlockInfo>();

            switch (ispInfo.ej732_ImageSelect)
            {
                case EJ732_ImageType.RAW:
                    if (ispInfo.bDualPort)
                    {
                        blkList.Add(new BlockInfo(0, IMAGE_SIZE_FULL, ""));
                    }
                    else
                    {
                        blkList.Add(new BlockInfo(0, 80 * 1024, ""));
                    }
                    break;

                case EJ732_ImageType.FULL_PD1:
                case EJ732_ImageType.PD1:
                    if (ispInfo.ej732_ImageSelect == EJ732_ImageType.FULL_PD1)
                    {
                        blkList.Add(new BlockInfo(0, 4 * 1024, ""));
                    }
                    if (ispInfo.bEnableBackup)
                    {
                        blkList.Add(new BlockInfo(IMAGE_OFF_PD1, IMAGE_SIZE_PD * 2, ""));
                    }
                    else
                    {
                        blkList.Add(new BlockInfo(IMAGE_OFF_PD1, IMAGE_SIZE_PD, ""));
                    }
                    break;

                case EJ732_ImageType.FULL_PD1_PD2:
                case EJ732_ImageType.PD1_PD2:
                    if (ispInfo.ej732_ImageSelect == EJ732_ImageType.FULL_PD1_PD2)
                    {
                        blkList.Add(new BlockInfo(0, 4 * 1024, ""));
                    }
                    if (ispInfo.bEnableBackup)
                    {
                        blkList.Add(new BlockInfo(IMAGE_OFF_PD1, IMAGE_SIZE_PD * 4, ""));
                    }
                    else
                    {
                        blkList.Add(new BlockInfo(IMAGE_OFF_PD1, IMAGE_SIZE_PD, ""));
                        blkList.Add(new BlockInfo(IMAGE_OFF_PD2, IMAGE_SIZE_PD, ""));
                    }
                    break;
            }
            // The blocks are erased in list order, and erasing stops at the first failing sector.
            return EJ732_SPI_Util_Erase(blkList);
        }
    }
}

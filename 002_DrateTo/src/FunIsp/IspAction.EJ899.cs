/*
 * Runs an EJ899 ISP session. It prints a settings summary and checks the access path and the input
 * image. It then derives bus, register-access and DMA settings from the path and flash type,
 * brings up the USB or I2C link, and waits for a valid chip ID. After that it runs the flash, info
 * or version operation and may reset the chip afterwards. EJ899_Process calls these steps in a
 * fixed order and stops at the first one that returns false, so later steps see only state that
 * earlier steps set up. The steps share ispInfo and instance fields such as busType, regType,
 * IsFlashOp, bAfterFinish_ResetChip and the DMA counters, and version and chip-ID bytes live in
 * static fields of EJ899.
 */
using log4net;
using DrateTo.FunHwSetting;
using DrateTo.Hardware;
using DrateTo.Util;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;

namespace DrateTo.FunIsp
{
    public partial class IspAction
    {
        //==========================================================================================
        private void EJ899_Show_Adjust_Config()
        {
            // The DDC2BI operations print no summary here; EJ899_Process hands them straight to
            // their own handlers before any of the path or file checks below.
            if (this.ispInfo.op == IspOp.DDC2BI_ISP) return;
            if (this.ispInfo.op == IspOp.DDC2BI_VER) return;

            string strTemp = "";

            string strInfo = string.Format("[EJ899-ISP]  ");

            //-----------
            string flashType_Tmp; //FlashType_Disp
            // Two flash-type texts are kept: the Erase line shows the bare type, while Program and
            // Dump show flashType_Tmp, which adds the size for SPI, e.g. nFlashSize 524288 gives
            // "SPI  512K".
            string flashType_Config = this.ispInfo.flashType.ToString();
            {
                flashType_Tmp = this.ispInfo.flashType.ToString();
                if (this.ispInfo.flashType == FlashType.SPI)
                    flashType_Tmp += string.Format("  {0}K", this.ispInfo.nFlashSize / 1024);
            }

            strTemp = this.ispInfo.accPath.ToString();
            // Only paths that go through an I2C hop print I2c0Addr as two hex digits; the dual-hop
            // path also prints I2c1Addr below, so its block reads like
            // "USB_KIT_I2C0_EJ899_I2C1_EJ899  5Ah  5Bh".
            if (this.ispInfo.accPath == EJ899_AccPath.USB_EJ899_I2C0_EJ899 ||
                 this.ispInfo.accPath == EJ899_AccPath.USB_KIT_I2C0_EJ899 ||
                 this.ispInfo.accPath == EJ899_AccPath.USB_KIT_I2C0_EJ899_I2C1_EJ899
                ||
                 this.ispInfo.accPath == EJ899_AccPath.PMIO0_EC_I2C0_EJ899
                )
            {
                strTemp += string.Format("  {0:X2}h", this.ispInfo.I2c0Addr);
            }

            if (this.ispInfo.accPath == EJ899_AccPath.USB_KIT_I2C0_EJ899_I2C1_EJ899)
            {
                strTemp += string.Format("  {0:X2}h", this.ispInfo.I2c1Addr);
            }

            if (this.ispInfo.strAccPathCfg.Length != 0)
                strTemp += string.Format("  {0}", this.ispInfo.strAccPathCfg);

            strInfo += string.Format("[{0}]  ", strTemp);

            // Besides printing, this sets accPathCfg from the pattern of strAccPathCfg, which
            // EJ899_BP_AccessPath_USB_EJ899_Initiate later uses to pick how USB is switched on.
            // IsMatch is not anchored, so a value only has to contain the pattern: "EC1_ab_cd"
            // selects the EC setting and "PMIO_1234_ab_cd" selects the PMIO setting. If neither
            // pattern matches, accPathCfg keeps whatever value it already had.
            if (Regex.IsMatch(this.ispInfo.strAccPathCfg,
                    "EC\\d_([a-z0-9]){2}_([a-z0-9]){2}",
                    RegexOptions.IgnoreCase)
                )
            {
                this.ispInfo.accPathCfg = IspAccPathCfg.EJ899_EC_EnableUsb;
            }
            else if (Regex.IsMatch(this.ispInfo.strAccPathCfg,
                        "PMIO_([a-z0-9]){4}_([a-z0-9]){2}_([a-z0-9]){2}",
                        RegexOptions.IgnoreCase)
                    )
            {
                this.ispInfo.accPathCfg = IspAccPathCfg.EJ899_PMIO_EnableUsb;
            }


            // Dump with IsCompare set is shown as Compare, since the same Dump operation serves
            // both. Operations not listed here, including the trim ones, print only their name.
            if (this.ispInfo.op == IspOp.Program)
                strInfo += string.Format("[{0}  {1}  File: {2}]  ", this.ispInfo.op, flashType_Tmp, this.ispInfo.strFileName);
            else if (this.ispInfo.op == IspOp.Dump)
                strInfo += string.Format("[{0}  {1}  File: {2}]  ", this.ispInfo.IsCompare ? IspOp.Compare : this.ispInfo.op, flashType_Tmp, this.ispInfo.strFileName);
            else if (this.ispInfo.op == IspOp.Erase)
                strInfo += string.Format("[{0}  {1}]  ", this.ispInfo.op, flashType_Config);
            else
                strInfo += string.Format("[{0}]  ", this.ispInfo.op);

            if (this.ispInfo.strDevicePath.Length != 0)
            {
                strInfo += string.Format("[Device-Path {0}]  ", this.ispInfo.strDevicePath);
            }
            if (this.ispInfo.nDeviceItfNum != -1)
            {
                strInfo += string.Format("[Device-Itf-Num {0}]  ", this.ispInfo.nDeviceItfNum);
            }

            //[Force Disconnect TypeC CC VCONN]
            if (this.ispInfo.Force_DisconnectTypeC)
            {
                // strTemp is reused here, so it is cleared first; with neither CC nor VCONN chosen
                // the block prints "N".
                strTemp = "";
                if (this.ispInfo.DisconnectTypeC_CC)
                    strTemp += "CC ";
                if (this.ispInfo.DisconnectTypeC_VCONN)
                    strTemp += "VCONN ";
                if (strTemp.Length == 0) strTemp = "N";
                strInfo += string.Format("[Force Disconnect TypeC {0}]  ", strTemp);
            }

            if (this.ispInfo.op == IspOp.Program &&
                    this.ispInfo.bCheckCrc32 == true)
            {
                strInfo += string.Format("[CRC {0:X8}]  ", this.ispInfo.uiCrc32);
            }

            if (this.ispInfo.op == IspOp.Program &&
                    this.ispInfo.bVersionUpgradeCheck == true)
            {
                strInfo += string.Format("[VersionUpgradeCheck]  ");
            }

            // The summary is printed before the flash type is forced below, so trim operations
            // print nothing about flash type.
            CaUtil.StdOut_Content(StdOut_Level.Info, strInfo);

            // Trim-data operations always work on MTP whatever flash type was configured. Setting
            // it here means EJ899_BP_PrepareVar and EJ899_Process treat them as MTP for the DMA
            // settings, the unlock argument and the choice of EJ899_MTP.
            if (this.ispInfo.op == IspOp.TrimData_Read ||
                    this.ispInfo.op == IspOp.TrimDate_Write)
            {
                this.ispInfo.flashType = FlashType.MTP;
            }
        }

        //==========================================================================================
        private bool EJ899_BP_Check_AccessPath_NotSupport()
        {
            // Returns true when the access path is handled and false otherwise, despite the name;
            // EJ899_Process stops on false. Each direct-USB, kit and I2C path passes without
            // touching hardware.
            if (this.ispInfo.accPath == EJ899_AccPath.USB_EJ899)
                return true;//Supported
            if (this.ispInfo.accPath == EJ899_AccPath.USB_EJ899_I2C0_EJ899)
                return true;//Supported
            if (this.ispInfo.accPath == EJ899_AccPath.USB_KIT)
                return true;//Supported
            if (this.ispInfo.accPath == EJ899_AccPath.USB_KIT_I2C0_EJ899)
                return true;//Supported
            if (this.ispInfo.accPath == EJ899_AccPath.USB_KIT_I2C0_EJ899_I2C1_EJ899)
                return true;//Supported
            if (this.ispInfo.accPath == EJ899_AccPath.PMIO0_EC_I2C0_EJ899)
            {
                // The PMIO/EC path is the only one that does work here: it brings up mcuI2CM with
                // the path setting and I2c0Addr. Later steps such as EnablePDAccess, BurstLen and
                // the chip-ID retry flag use that object, so this must succeed first.
                if (IspAction.mcuI2CM.Initiate(
                        this.ispInfo.strAccPathCfg,
                        this.ispInfo.I2c0Addr,
                        false) == false)
                {
                    return false;
                }
                return true;//Supported
            }
            if (this.ispInfo.accPath == EJ899_AccPath.USB_KIT_CC_EJ899)
                return true;//Supported

            // Any path not listed above ends here with a generic error.
            ErrCode.SetError("Access Path not supported yet.");
            return false;
        }
        private bool EJ899_BP_Check_InputFile()
        {
            // Only Program checks the input file; Dump, Erase and the info operations pass
            // straight through. MTP or SPI size checks come first, and the signature check runs
            // after them, so for MTP it sees the padded buffer.
            if (this.ispInfo.op == IspOp.Program)
            {
                if (this.ispInfo.flashType == FlashType.MTP)
                {
                    if (EJ899_BP_Check_InputFile_MTP() == false)
                        return false;
                }
                else if (this.ispInfo.flashType == FlashType.SPI)
                {
                    if (EJ899_BP_Check_InputFile_SPI() == false)
                        return false;
                }

                if (EJ899_BP_Check_InputFile_HwSignature() == false)
                    return false;
            }
            return true;
        }
        private bool EJ899_BP_Check_InputFile_MTP()
        {
            //MTP ----------
            const int MTP_Max_Size = 8192;

            // MTP images must be exactly 8192 bytes. Larger files fail with code 5, and shorter
            // ones are padded. For example, a 6000-byte file gets 2192 bytes of 0xFF appended to
            // both the write and read buffers, and nInputFileSize becomes 8192 so later steps work
            // on the full size.
            if (this.nInputFileSize > MTP_Max_Size)
            {
                ErrCode.SetError(5, "FileSize Over Limit.");
                return false;
            }
            if (this.nInputFileSize != MTP_Max_Size)
            {
                int nPadding_num = MTP_Max_Size - this.nInputFileSize;

                // Both buffers are grown to the same length so that read-back and compare steps
                // cover the same range as the write.
                Array.Resize(ref this.sDataFile_Write, MTP_Max_Size);
                Array.Resize(ref this.sDataFile_Read, MTP_Max_Size);

                for (int i = 0; i < nPadding_num; i++)
                {
                    this.sDataFile_Write[this.nInputFileSize + i] = 0xFF;
                    this.sDataFile_Read[this.nInputFileSize + i] = 0xFF;
                }

                this.nInputFileSize = MTP_Max_Size;
            }
            return true;
        }
        private bool EJ899_BP_Check_InputFile_SPI()
        {
            // SPI images are not padded; they only have to fit in the configured flash size, and
            // the error gives the limit in K (nFlashSize / 1024).
            if (this.nInputFileSize > this.ispInfo.nFlashSize)
            {
                ErrCode.SetError(5, "FileSize is larger than {0}K", this.ispInfo.nFlashSize / 1024);
                return false;
            }

            return true;
        }
        private bool EJ899_BP_Check_InputFile_HwSignature()
        {
            //Check File Signature
            for (int i = 0; i < EJ899.Hw_Signature.Length; i++)
            {
                // The leading bytes of the image must equal EJ899.Hw_Signature one by one. The
                // first mismatch fails with code 1002 and shows the file byte and the expected
                // byte.
                if (this.sDataFile_Write[i] != EJ899.Hw_Signature[i])
                {
                    ErrCode.SetError(1002,
                        string.Format("HwSignature Invalid: [{0:X2}] != [{1:X2}]",
                        this.sDataFile_Write[i],
                        EJ899.Hw_Signature[i]));

                    return false;
                }
            }
            return true;
        }
        private void EJ899_BP_PrepareVar()
        {
            //IsFlashOp ----------
            {
                // Flash operations are Program, Dump, Erase and both trim operations. This flag
                // controls the later chip reset, thread pausing, DMA setup and some bus registers.
                this.IsFlashOp = false;
                if (this.ispInfo.op == IspOp.Program ||
                    this.ispInfo.op == IspOp.Dump ||
                    this.ispInfo.op == IspOp.Erase ||
                    this.ispInfo.op == IspOp.TrimData_Read ||
                    this.ispInfo.op == IspOp.TrimDate_Write
                    )
                {
                    this.IsFlashOp = true;
                }
            }

            //bAfterFinish_ResetChip ----------
            this.bAfterFinish_ResetChip = false;
            // Every flash operation ends with a chip reset by default; EJ899_ChipAcc_Isp_Initiate
            // also turns this on for the CC bus, even for non-flash operations.
            if (this.IsFlashOp) this.bAfterFinish_ResetChip = true;

            //bTarget_FwAlive ----------
            {
                this.bTarget_FwAlive = false;
                this.bTarget_FwAlive_PauseOtherThread = false;
                this.bTarget_FwAlive_HeartbeatOk = false;

                // Only the two direct-USB paths talk to the chip's own running firmware. For them
                // EJ899_ChipAcc_Isp_Initiate skips the firmware register setup, and flash
                // operations ask to pause the other thread.
                if (this.ispInfo.accPath == EJ899_AccPath.USB_EJ899 ||
                    this.ispInfo.accPath == EJ899_AccPath.USB_KIT)
                {
                    this.bTarget_FwAlive = true;
                    if (this.IsFlashOp)
                        this.bTarget_FwAlive_PauseOtherThread = true;
                }
            }

            //RegAccType ----------
            this.regType = RegAccType.Unknow;
            // regType picks how RegRead and RegWrite reach the chip. The PMIO/EC path is MCU_I2C
            // here but I2C in busType below, so chip-ID retry settings follow regType while bus
            // register settings follow busType.
            switch (this.ispInfo.accPath)
            {
                case EJ899_AccPath.USB_EJ899:
                case EJ899_AccPath.USB_KIT:
                    this.regType = RegAccType.USB_Local;
                    break;
                case EJ899_AccPath.USB_EJ899_I2C0_EJ899:
                case EJ899_AccPath.USB_KIT_I2C0_EJ899:
                case EJ899_AccPath.USB_KIT_I2C0_EJ899_I2C1_EJ899:
                    this.regType = RegAccType.USB_I2C;
                    // This actuator address is used only on the dual-hop path, where
                    // EJ899_ChipAcc_Isp_Initiate passes it to I2CM_Actuator_SetInfo.
                    this.I2CM_Actuator_Addr = 0xA400;
                    break;
                case EJ899_AccPath.USB_KIT_CC_EJ899:
                    this.regType = RegAccType.USB_CC;
                    break;
                case EJ899_AccPath.PMIO0_EC_I2C0_EJ899:
                    this.regType = RegAccType.MCU_I2C;
                    break;
            }

            //BusType ----------
            this.busType = BusType.Unknow;
            // Paths not listed leave both regType and busType as Unknow; only listed paths can
            // pass the support check anyway.
            switch (this.ispInfo.accPath)
            {
                case EJ899_AccPath.USB_EJ899:
                case EJ899_AccPath.USB_KIT:
                    this.busType = BusType.USB;
                    break;
                case EJ899_AccPath.USB_EJ899_I2C0_EJ899:
                case EJ899_AccPath.USB_KIT_I2C0_EJ899:
                case EJ899_AccPath.USB_KIT_I2C0_EJ899_I2C1_EJ899:
                case EJ899_AccPath.PMIO0_EC_I2C0_EJ899:
                    this.busType = BusType.I2C;
                    break;
                case EJ899_AccPath.USB_KIT_CC_EJ899:
                    this.busType = BusType.CC;
                    break;
            }

            //bPauseOtherThread ----------
            this.bPauseOtherThread = false;
            // Only these two I2C paths pause other threads during flash operations;
            // USB_KIT_I2C0_EJ899 and the PMIO path do not set it.
            if (this.ispInfo.accPath == EJ899_AccPath.USB_EJ899_I2C0_EJ899 ||
                    this.ispInfo.accPath == EJ899_AccPath.USB_KIT_I2C0_EJ899_I2C1_EJ899)
            {
                if (this.IsFlashOp)
                {
                    this.bPauseOtherThread = true;
                }
            }

            //MTPOp_11 or SpiChipToolOp_30 ----------
            this.DMA_Buffer_Address = 0;
            // All DMA values are reset first, so a bus or flash case that sets nothing leaves them
            // at zero, which also keeps DMA_TransferCnt_Split at zero.
            this.DMA_ActionCnt = 0;
            this.DMA_TransferCnt = 0;
            this.DMA_TransferCnt_Split = 0;

            this.MTP_IsWrite = false;
            this.MTP_IsReadTrimData = false;
            this.MTP_IsProcessErrorBytes = false;
            if (this.ispInfo.flashType == FlashType.MTP)
            {
                // For MTP, Program, Erase and TrimDate_Write write to the chip, while Program,
                // Erase and TrimData_Read read trim data, so Program and Erase do both.
                if (this.ispInfo.op == IspOp.Program ||
                        this.ispInfo.op == IspOp.Erase ||
                        this.ispInfo.op == IspOp.TrimDate_Write
                    )
                    this.MTP_IsWrite = true;
                if (this.ispInfo.op == IspOp.Program ||
                        this.ispInfo.op == IspOp.Erase ||
                        this.ispInfo.op == IspOp.TrimData_Read
                    )
                    this.MTP_IsReadTrimData = true;

                // The MTP chunk size is 128 bytes for the USB and USB-to-I2C paths and the MCU
                // burst length for the PMIO path. The CC path sets no value here and keeps the
                // previous one.
                switch (this.ispInfo.accPath)
                {
                    case EJ899_AccPath.USB_EJ899:
                    case EJ899_AccPath.USB_KIT:
                        this.MTP_Byte_ReadWrite_Size = 128;
                        break;
                    case EJ899_AccPath.USB_EJ899_I2C0_EJ899:
                    case EJ899_AccPath.USB_KIT_I2C0_EJ899:
                    case EJ899_AccPath.USB_KIT_I2C0_EJ899_I2C1_EJ899:
                        this.MTP_Byte_ReadWrite_Size = 128;
                        break;
                }
                if (this.ispInfo.accPath == EJ899_AccPath.PMIO0_EC_I2C0_EJ899)
                {
                    this.MTP_Byte_ReadWrite_Size = IspAction.mcuI2CM.BurstLen;
                }


                // MTP DMA settings exist only for the I2C and CC buses; on the direct USB bus the
                // MTP fields set above are all that is prepared.
                switch (this.busType)
                {
                    case BusType.I2C:
                        this.DMA_Buffer_Address = 0x8200;//MTP_TransferBuffer            
                        this.DMA_ActionCnt = ProgramUnit;
                        this.DMA_TransferCnt = 128;


                        // On the PMIO path each transfer is limited to the MCU burst length
                        // instead of 128 bytes.
                        if (this.ispInfo.accPath == EJ899_AccPath.PMIO0_EC_I2C0_EJ899)
                        {
                            this.DMA_TransferCnt = IspAction.mcuI2CM.BurstLen;
                        }
                        break;
                    case BusType.CC:
                        this.DMA_Buffer_Address = 0x8200;//MTP_TransferBuffer            
                        this.DMA_ActionCnt = ProgramUnit;
                        this.DMA_TransferCnt = ProgramUnit;
                        break;
                }
            }
            //Flash.SPI ----------
            if (this.ispInfo.flashType == FlashType.SPI)
            {
                // For SPI each access path sets its own DMA window. The direct USB paths move 0x40
                // bytes per action in one transfer, the I2C paths split ProgramUnit into 128-byte
                // or burst-length transfers, and CC moves ProgramUnit at once.
                switch (this.ispInfo.accPath)
                {
                    case EJ899_AccPath.USB_EJ899:
                    case EJ899_AccPath.USB_KIT:
                        this.DMA_Buffer_Address = 0xA800;
                        this.DMA_ActionCnt = 0x40;
                        this.DMA_TransferCnt = 0x40;
                        break;
                    case EJ899_AccPath.USB_EJ899_I2C0_EJ899:
                    case EJ899_AccPath.USB_KIT_I2C0_EJ899:
                        this.DMA_Buffer_Address = 0xA400;
                        this.DMA_ActionCnt = ProgramUnit;
                        this.DMA_TransferCnt = 128;
                        break;
                    case EJ899_AccPath.USB_KIT_I2C0_EJ899_I2C1_EJ899:
                        this.DMA_Buffer_Address = 0xA400;
                        this.DMA_ActionCnt = ProgramUnit;
                        this.DMA_TransferCnt = 128;
                        break;
                    case EJ899_AccPath.PMIO0_EC_I2C0_EJ899:
                        this.DMA_Buffer_Address = 0xA400;
                        this.DMA_ActionCnt = ProgramUnit;
                        this.DMA_TransferCnt = IspAction.mcuI2CM.BurstLen;
                        break;
                    case EJ899_AccPath.USB_KIT_CC_EJ899:
                        this.DMA_Buffer_Address = 0x8200;
                        this.DMA_ActionCnt = ProgramUnit;
                        this.DMA_TransferCnt = ProgramUnit;
                        break;
                }
            }



            //DMA_TransferCnt_Split
            if (this.DMA_TransferCnt != 0)
            {
                // The split count is the number of transfers per action, truncated to ushort; the
                // guard avoids dividing by zero when no DMA case applied. For example, SPI over
                // USB gives 0x40 / 0x40 = 1.
                this.DMA_TransferCnt_Split = (ushort)(this.DMA_ActionCnt / this.DMA_TransferCnt);
            }
        }
        private bool EJ899_BP_AccessPath_Initiate()
        {
            // Only the direct-USB paths and the PMIO path need link preparation before the device
            // search; the kit paths go straight to finding the USB device.
            switch (this.ispInfo.accPath)
            {
                case EJ899_AccPath.USB_EJ899:
                case EJ899_AccPath.USB_EJ899_I2C0_EJ899:
                    if (false == EJ899_BP_AccessPath_USB_EJ899_Initiate()) return false;
                    break;
                case EJ899_AccPath.PMIO0_EC_I2C0_EJ899:
                    // For the PMIO/EC path this relies on mcuI2CM already having been initiated by
                    // EJ899_BP_Check_AccessPath_NotSupport.
                    if (IspAction.mcuI2CM.EnablePDAccess(false) == false) return false;
                    break;
            }

            if (false == EJ899_BP_AccessPath_Find_UsbDevice()) return false;

            return true;
        }
        private bool EJ899_BP_AccessPath_USB_EJ899_Initiate()
        {
            // With no path setting, USB is assumed to be connected already and nothing is
            // switched.
            if (this.ispInfo.accPathCfg == IspAccPathCfg.None) return true;

            //================================================================================
            if (this.ispInfo.accPathCfg == IspAccPathCfg.EJ899_PMIO_EnableUsb)
            {
                // Only the PMIO setting initiates mcuI2CM here; the EC setting switches USB
                // through EcIf and does not use mcuI2CM.
                if (IspAction.mcuI2CM.Initiate(
                        this.ispInfo.strAccPathCfg, 
                        this.ispInfo.I2c0Addr, 
                        false) == false)
                {
                    return false;
                }
            }

            //================================================================================
            //Check Te USB device is exist
            List<ushort> devId_List = new List<ushort>();
            devId_List.Add((ushort)0x720B);
            // A zero wait only checks whether a 0x720B device is already present. If it is, USB is
            // switched off and the code waits one second, so the following switch-on starts from a
            // clean detach.
            if (IspAction.dev.DetectDevice(devId_List, 0) == true)
            {
                //Disable USB No Reset.
                IspAction.log.Debug("Disable USB due to any previous error.");
                if (this.ispInfo.accPathCfg == IspAccPathCfg.EJ899_EC_EnableUsb)
                {
                    EcIf.EC_EnableUSB(this.ispInfo.strAccPathCfg, false);
                }
                else
                {
                    IspAction.mcuI2CM.EnableUSB(false);
                }
                Thread.Sleep(1000);
            }

            //================================================================================
            //Connect USB 
            if (this.ispInfo.accPathCfg == IspAccPathCfg.EJ899_EC_EnableUsb)
            {
                // The EC setting switches USB through EcIf with the configured string; every other
                // setting, including PMIO, goes through mcuI2CM.
                if (EcIf.EC_EnableUSB(this.ispInfo.strAccPathCfg, true) == false) return false;
            }
            else
            {
                if (IspAction.mcuI2CM.EnableUSB(true) == false) return false;
            }

            //================================================================================
            //Wait device come alive
            if (IspAction.dev.DetectDevice(devId_List, 5000) == false)
            {//Device not found
                IspAction.log.Debug("DetectDevice fail: Disable USB");
                //Disable USB due to above error.
                if (this.ispInfo.accPathCfg == IspAccPathCfg.EJ899_EC_EnableUsb)
                {
                    EcIf.EC_EnableUSB(this.ispInfo.strAccPathCfg, false);
                }
                else
                {
                    IspAction.mcuI2CM.EnableUSB(false);
                }
                ErrCode.SetError(200, "Device not found.");
                return false;
            }

            return true;
        }
        private bool EJ899_BP_AccessPath_Find_UsbDevice()
        {
            // An explicit device path takes priority over the ID search. Otherwise the direct-USB
            // paths accept IDs 0x720B or 0x720C with a 6000 wait and the configured interface
            // number, and the kit paths accept 0x720D with a 3000 wait and interface -1.
            if (this.ispInfo.strDevicePath.Length != 0)
            {
                if (IspAction.dev.FindDevice(true, this.ispInfo.strDevicePath) == false)
                {
                    ErrCode.SetError(200, "Device not found.");
                    return false;
                }
            }
            else if ((this.ispInfo.accPath == EJ899_AccPath.USB_EJ899 ||
                        this.ispInfo.accPath == EJ899_AccPath.USB_EJ899_I2C0_EJ899))
            {
                List<ushort> devId_List = new List<ushort>();
                devId_List.Add((ushort)0x720B);
                devId_List.Add((ushort)0x720C);

                if (IspAction.dev.FindDevice(
                            devId_List,
                            true, 6000, this.ispInfo.nDeviceItfNum) == false)
                {
                    ErrCode.SetError(200, "Device not found.");
                    return false;
                }
            }
            else if ((this.ispInfo.accPath == EJ899_AccPath.USB_KIT ||
                        this.ispInfo.accPath == EJ899_AccPath.USB_KIT_CC_EJ899 ||
                        this.ispInfo.accPath == EJ899_AccPath.USB_KIT_I2C0_EJ899 ||
                        this.ispInfo.accPath == EJ899_AccPath.USB_KIT_I2C0_EJ899_I2C1_EJ899))
            {
                List<ushort> devId_List = new List<ushort>();
                devId_List.Add((ushort)0x720D);

                if (IspAction.dev.FindDevice(
                            devId_List,
                            true, 3000, -1) == false)
                {
                    ErrCode.SetError(200, "Device not found.");
                    return false;
                }
            }
            // The PMIO path matches none of the branches above when no device path is given and
            // passes without a USB search.
            return true;
        }

        //==========================================================================================
        private bool EJ899_Process()
        {
            //DDC2BI ----------
            if (this.ispInfo.op == IspOp.DDC2BI_ISP)
            {
                // DDC2BI operations bypass all path, file and chip setup below.
                return EJ899_Process_DDC2BI();
            }
            if (this.ispInfo.op == IspOp.DDC2BI_VER)
            {
                return EJ899_Process_DDC2BI_VER();
            }

            byte regVal = 0;

            // Cached version bytes are cleared before any chip access, so a failed read cannot
            // leave values from an earlier run to be shown.
            EJ899.Clear_VerInfo();

            // The order matters: the file check may pad buffers and change nInputFileSize,
            // PrepareVar must run before the link and chip steps that read busType, regType and
            // the DMA fields, and the link must be up before any register access.
            if (EJ899_BP_Check_AccessPath_NotSupport() == false) return false;
            if (EJ899_BP_Check_InputFile() == false) return false;

            EJ899_BP_PrepareVar();

            if (EJ899_BP_AccessPath_Initiate() == false) return false;
            if (EJ899_ChipAcc_Isp_Initiate() == false) return false;

            //ISP OP ----------
            switch (this.ispInfo.op)
            {
                // Each flash operation is bracketed by DMA buffer setup, a ROMLD unlock and a
                // lock. The unlock argument is 1 for MTP and 2 for SPI, and a failure anywhere
                // returns before the lock.
                case IspOp.Program:
                case IspOp.Dump:
                case IspOp.Erase:
                case IspOp.TrimData_Read:
                case IspOp.TrimDate_Write:
                    if (this.EJ899_Prepare_DMA_Buffer() == false) return false;
                    if (this.EJ899_ROMLD_Unlock(
                            this.ispInfo.flashType == FlashType.MTP ? (byte)(1) : (byte)(2)
                            ) == false) return false;

                    if (this.ispInfo.flashType == FlashType.MTP)
                    {
                        if (EJ899_MTP() == false) return false;
                    }
                    else//SPI
                    {
                        if (EJ899_SPI() == false) return false;
                    }
                    if (this.EJ899_ROMLD_Lock() == false) return false;
                    break;
                case IspOp.GetInfoFromChip:
                case IspOp.GetInfoFromChip_wCheck:
                case IspOp.GetVerFromChip:
                    // Nothing is shown unless all three version reads succeed.
                    if (EJ899_ChipAcc_GetInfo() == true)
                    {
                        if (this.ispInfo.op == IspOp.GetInfoFromChip)
                            EJ899.ShowRomInfo();
                        else if (this.ispInfo.op == IspOp.GetVerFromChip)
                            EJ899.ShowRomVer();
                        else if (this.ispInfo.op == IspOp.GetInfoFromChip_wCheck)
                        {
                            string str_VersionChip = "";
                            string str_VersionFile = "";

                            // The chip string is built before the file is read because the file
                            // version is then taken from the same RegVal_VER_FAE and
                            // RegVal_VER_BASE arrays. BitConverter.ToString writes hex bytes
                            // joined by dashes, e.g. "01-02-03".
                            str_VersionChip =
                                BitConverter.ToString(EJ899.RegVal_VER_FAE) +
                                "-" +
                                BitConverter.ToString(EJ899.RegVal_VER_BASE);

                            if (EJ899_GenImg.GetVer_FromFile(this.ispInfo.strFileName, false) == false) return false;

                            str_VersionFile =
                                BitConverter.ToString(EJ899.RegVal_VER_FAE) +
                                "-" +
                                BitConverter.ToString(EJ899.RegVal_VER_BASE);

                            CaUtil.StdOut_Content(StdOut_Level.Info, "Chip (80F4-80FF): {0}", str_VersionChip);
                            CaUtil.StdOut_Content(StdOut_Level.Info, "File (80F4-80FF): {0}", str_VersionFile);
                            CaUtil.StdOut_Content(StdOut_Level.Info, "");

                            // The check passes only when both byte strings are identical, FAE and
                            // BASE parts alike; a mismatch is an error and skips the reset and
                            // Post steps.
                            if (str_VersionChip == str_VersionFile)
                            {
                                CaUtil.StdOut_Content(StdOut_Level.Info, "Pass: version match", str_VersionChip);
                            }
                            else
                            {
                                CaUtil.StdOut_Content(StdOut_Level.Info, "Fail: version not match", str_VersionChip);
                                ErrCode.SetError("Fail: version not match");
                                return false;
                            }
                        }
                    }
                    break;
            }

            //AfterFinish_ResetChip ----------
            if (this.bAfterFinish_ResetChip)
            {
                // With chip reset disabled, only the direct-USB path in PMIO mode does something:
                // it runs EJ899_Recovery_FwFunction and then switches USB off through mcuI2CM.
                // Other paths leave the chip as it is.
                if (this.ispInfo.bDisableChipReset)
                {
                    if (this.ispInfo.accPath == EJ899_AccPath.USB_EJ899 &&
                            this.ispInfo.accPathCfg == IspAccPathCfg.EJ899_PMIO_EnableUsb
                            )
                    {
                        if (EJ899_Recovery_FwFunction() == false) return false;
                        if (IspAction.mcuI2CM.EnableUSB(false) == false) return false;
                    }
                }
                else
                {
                    // On I2C and USB buses both Type-C disconnect bits (0xC0) in 0x80D3 are set
                    // before the reset write, the same bits EJ899_ChipAcc_IspInit_Disconnect_TypeC
                    // uses, with errors skipped for that access.
                    if (this.busType == BusType.I2C ||
                        this.busType == BusType.USB
                        )
                    {
                        RegOp_Set_SkipError();

                        regVal = 0xC0;

                        IspAction.log.DebugFormat("[2] DisconnectTypeC 80D3-{0:X2}", regVal);

                        if (RegUpdate(0x80D3, regVal, regVal) == false) return false;
                    }

                    RegOp_Set_SkipError();
                    // The write to 0xF008 also runs with errors skipped. After it the CC bus waits
                    // 200 ms, while other buses go on at once.
                    if (RegWrite(0xF008, 0x02) == false) return false;

                    if (this.busType == BusType.CC)
                        Thread.Sleep(200);

                    if (this.ispInfo.op == IspOp.Program &&
                            this.busType == BusType.I2C
                            )
                    {
                        // Only Program over I2C checks the result after the reset. It waits for
                        // the chip ID again, then reads the register logged as BootCSR and tests
                        // 0x07 for MTP or 0x70 for SPI. For example, 0x10 fails after an SPI
                        // program (0x10 & 0x70 = 0x10) but passes after an MTP program.
                        int bitMask = 0;
                        if (this.ispInfo.flashType == FlashType.MTP)
                        {
                            bitMask = 0x07;
                        }
                        else//SPI
                        {
                            bitMask = 0x70;

                        }

                        //Wait chip Reset ready
                        if (EJ899_ChipAcc_IspInit_Check_ChipId() == false) return false;

                        //Reconfirm EJ899
                        if (RegRead(0xF120, ref regVal) == false) return false;
                        IspAction.log.InfoFormat("BootCSR {0:X2}", regVal);
                        if ((regVal & bitMask) != 0)
                        {
                            ErrCode.SetError(1100, "Boot Status error. {0:X2}", regVal);
                            return false;
                        }
                    }
                }
            }
            // The device is closed only after the Post step succeeds.
            if (EJ899_Process_Post() == false) return false;

            IspAction.dev.Close();

            return true;
        }

        //==========================================================================================
        private bool EJ899_ChipAcc_Isp_Initiate()
        {
            // The CC bus connects twice with a 500 ms pause in between. It always plans a chip
            // reset, so the firmware setup and Type-C disconnect below run even for non-flash
            // operations.
            if (this.busType == BusType.CC)
            {
                //Attach by VBus
                if (IspAction.dev.CC_Connect(true, 240) == false) return false;
                Thread.Sleep(500);
                if (IspAction.dev.CC_Connect(true, 240) == false) return false;
                this.bAfterFinish_ResetChip = true;
            }

            switch (this.ispInfo.accPath)
            {
                case EJ899_AccPath.USB_EJ899_I2C0_EJ899:
                case EJ899_AccPath.USB_KIT_I2C0_EJ899:
                    // The single-hop I2C paths pass false as the third argument, while the
                    // dual-hop path passes true and also sets the actuator address from
                    // EJ899_BP_PrepareVar and both device addresses.
                    if (IspAction.dev.I2CM_SetInfo(this.ispInfo.I2c0Addr, EJ899_I2CM_Clock, false) == false)
                        return false;
                    break;
                case EJ899_AccPath.USB_KIT_I2C0_EJ899_I2C1_EJ899:
                    if (IspAction.dev.I2CM_SetInfo(this.ispInfo.I2c0Addr, EJ899_I2CM_Clock, true) == false)
                        return false;

                    IspAction.dev.I2CM_Actuator_SetInfo(this.I2CM_Actuator_Addr);
                    IspAction.dev.I2CM_SetAddress(this.ispInfo.I2c0Addr, this.ispInfo.I2c1Addr);//For I2C multirole
                    break;
            }

            //Wait detect bootCode ready
            if (EJ899_ChipAcc_IspInit_Check_ChipId() == false) return false;

            //Check Version upgradable before ---------------------------
            if (this.ispInfo.op == IspOp.Program &&
                    this.ispInfo.bVersionUpgradeCheck == true)
            {
                // The upgrade check reads version bytes from the chip, so it runs only after the
                // chip ID confirms the link, and before any register is changed.
                if (EJ899_ChipAcc_IspInit_VersionUpgradeCheck() == false) return false;
            }

            //EJ899_Update_Heartbeat ----------
            if (EJ899_Update_Heartbeat() == false) return false;

            //Firmware ----------
            if (this.bTarget_FwAlive == false)
                if (this.bAfterFinish_ResetChip)
                {
                    // This register setup runs only when the chip's own firmware is not driving
                    // the link (every path except the two direct-USB ones) and a reset will
                    // follow, since the reset restores the chip afterwards.
                    if (this.RegUpdate(0xF0F5, 0x04 | 0x08, 0x04) == false) return false;
                    if (this.RegWrite(0xF00F, 0x00) == false) return false;
                    if (this.EJ899_UpdateClock(0x02, 0x00) == false) return false;//MCU@192M
                }

            //Disconnect TypeC cc/vconn ----------
            if (this.bAfterFinish_ResetChip)
            {
                // The Type-C disconnect is tied to the planned reset, which on I2C and USB buses
                // sets the same bits again at the end.
                if (this.EJ899_ChipAcc_IspInit_Disconnect_TypeC() == false) return false;
            }

            //Access Setting ----------
            if (this.busType == BusType.I2C)
            {
                //I2c Done Ctl ----------
                if (RegWrite(0xF130, 0x07) == false) return false;
            }
            else if (this.busType == BusType.CC)
            {
                // On the CC bus, flash operations also set bit 0x80 of 0xF111 and clear 0xF130,
                // whereas the I2C bus always writes 0x07 to 0xF130.
                if (RegUpdate(0x8351, 0x03, 0x00) == false) return false;

                //Set Fifo cnt
                if (RegWrite(0x835C, 0x40) == false) return false;
                if (this.IsFlashOp)
                {
                    if (RegUpdate(0xF111, 0x80, 0x80) == false) return false;
                    if (RegWrite(0xF130, 0x00) == false) return false;
                }
            }

            //Setting Flash DMA ---------- 
            if (this.IsFlashOp)
            {
                // 0xF10C is cleared for every flash operation; only SPI also clears bit 0x01 of
                // 0xF04C.
                if (RegWrite(0xF10C, 0x00) == false) return false;
                if (this.ispInfo.flashType == FlashType.SPI)
                {
                    if (RegUpdate(0xF04C,
                        0x01,
                        0x00
                        ) == false) return false;
                }
            }

            return true;
        }
        private bool EJ899_ChipAcc_IspInit_Check_ChipId()
        {
            // Polls the chip-ID register for up to about 3 seconds, 10 ms apart, and accepts only
            // 0xA1 or 0xA2. A failed RegRead ends the poll at once, so only a readable but wrong
            // ID is retried.
            DateTime TimeStart = DateTime.Now;
            do
            {
                // The ID is reset each round so that the error message shows the last value
                // actually read.
                EJ899.RegVal_CHIP_ID_VER = 0x00;

                // The skip-error flags are set again before every read, so the response or NACK
                // error of a chip that is not ready yet does not fail the read and the loop can
                // retry.
                if (this.regType == RegAccType.USB_I2C)
                {
                    //[mark] retry until ok
                    IspAction.dev.bSkipErr_RspError = true;
                }
                if (this.regType == RegAccType.MCU_I2C)
                {
                    //[mark] retry until ok
                    IspAction.mcuI2CM.bSkipErr_Nack = true;
                }


                if (RegRead(0xF000, ref EJ899.RegVal_CHIP_ID_VER) == false) return false;
                IspAction.log.InfoFormat("Chip ID {0:X2}h", EJ899.RegVal_CHIP_ID_VER);

                if (EJ899.RegVal_CHIP_ID_VER == 0xA1 || 
                    EJ899.RegVal_CHIP_ID_VER == 0xA2)
                    return true;

                if (DateTime.Now.Subtract(TimeStart).TotalSeconds >= 3) break;
                Thread.Sleep(10);
            } while (true);

            ErrCode.SetError(string.Format("Chip ID Invalid. {0:X2}h", EJ899.RegVal_CHIP_ID_VER));
            return false;
        }

        //---
        private bool EJ899_ChipAcc_IspInit_Disconnect_TypeC()
        {
            byte regVal = 0;
            bool bCfg = false;
            bool bCfg_Redrv = false;

            // Unless a disconnect is forced, the I2C and USB buses decide from the chip: bit 0x08
            // of 0x80DD and a clear bit 0x02 of 0x8008 must both hold, otherwise both CC and VCONN
            // are marked for disconnect. The flags are written back into ispInfo. On the CC bus
            // the flags keep whatever values ispInfo already had.
            if (this.ispInfo.Force_DisconnectTypeC == false)
            {
                switch (this.busType)
                {
                    case BusType.I2C:
                    case BusType.USB:
                        //MonitorTypeC Status
                        if (RegRead(0x80DD, ref regVal) == false) return false;
                        IspAction.log.DebugFormat("Read 80DD={0:X2}", regVal);

                        bCfg = (regVal & 0x08) != 0 ? true : false;

                        if (RegRead(0x8008, ref regVal) == false) return false;
                        IspAction.log.DebugFormat("Read 8008={0:X2}", regVal);

                        bCfg_Redrv = (regVal & 0x02) == 0 ? true : false;

                        if ((bCfg && bCfg_Redrv) == false /*not (VCONN valid and no REDRV_EN)*/)
                        {
                            this.ispInfo.DisconnectTypeC_CC = true;
                            this.ispInfo.DisconnectTypeC_VCONN = true;
                        }
                        break;
                }
            }

            if (this.ispInfo.DisconnectTypeC_CC ||
                    this.ispInfo.DisconnectTypeC_VCONN
                    )
            {
                // CC maps to bit 0x80 and VCONN to bit 0x40, so both give 0xC0 and VCONN alone
                // gives 0x40. RegUpdate sets only those bits, and a 20 ms pause follows.
                regVal = 0;
                if (this.ispInfo.DisconnectTypeC_CC)
                    regVal |= 0x80;

                if (this.ispInfo.DisconnectTypeC_VCONN)
                    regVal |= 0x40;

                IspAction.log.DebugFormat("[1]- DisconnectTypeC 80D3-{0:X2}", regVal);

                if (RegUpdate(0x80D3, regVal, regVal) == false) return false;
                Thread.Sleep(20);
            }
            return true;
        }
        private bool EJ899_ChipAcc_IspInit_VersionUpgradeCheck()
        {
            byte[] tmp = new byte[3];
            // Three version bytes are read from 0x80F4 and compared with bytes 16 to 18 of the
            // image. The first two must match and the third must be strictly higher: chip 01 02 05
            // with image 01 02 06 passes, and image 01 02 05 fails.
            if (RegRead_Burst(0x80F4, tmp, 0, tmp.Length) == false) return false;

            if (this.sDataFile_Write[16] != tmp[0] ||
                this.sDataFile_Write[17] != tmp[1] ||
                this.sDataFile_Write[18] <= tmp[2])
            {
                ErrCode.SetError(string.Format("Version Upgrade Check fail. (Chip {0}, Image {1})",
                    CaConverter.ToHexStringWithSpace(tmp),
                    CaConverter.ToHexStringWithSpace(this.sDataFile_Write, 16, 3)));
                return false;
            }
            return true;
        }
        private bool EJ899_ChipAcc_GetInfo()
        {
            // Fills the static EJ899 version arrays from three register blocks, each read to its
            // array's full length. The first failed read stops the rest and returns false, and the
            // callers then display from these arrays.
            if (RegRead_Burst(0x80F4,
                EJ899.RegVal_VER_FAE,
                0,
                EJ899.RegVal_VER_FAE.Length) == false) return false;

            if (RegRead_Burst(0x80FA,
                EJ899.RegVal_VER_BASE,
                0,
                EJ899.RegVal_VER_BASE.Length) == false) return false;

            if (RegRead_Burst(0xF322,
                EJ899.RegVal_VER_HW_KERNEL,
                0,
                EJ899.RegVal_VER_HW_KERNEL.Length) == false) return false;

            return true;
        }
    }
}

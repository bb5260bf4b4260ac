/*
 * Routes EJ732 register access and SPI flash programming through the static device objects held by
 * IspAction. Single, masked, batched and burst register helpers each switch on regType. They pass
 * a channel number to dev or, when ispInfo.ej732_AccPath selects the kit I2C path, call dev's I2CM
 * methods. EJ732_SPI_Program picks flash regions from the image-select, dual-port and backup
 * settings and writes them one block at a time through EJ732_SPI_Util_UpdateBlock, returning false
 * at the first failed block. EJ732_SPI_FlashProtect rewrites a status value with a read, modify,
 * write and read-back sequence. A nested enum lists DDC2Bi command byte codes.
 */
using System.Collections.Generic;
using log4net;
using DrateTo.Util;

namespace DrateTo.FunIsp
{
    public partial class IspAction
    {
        // @EJ732 Burn-In Testing
        public static bool BurnInTesting_Enable = false;
        public static uint BurnInTesting_Count = 10;
        public static uint BurnInTesting_Sleep = 2000;

        // @EJ899 I2C Master
        public static ushort EJ899_I2CM_Clock = 100;
        private static byte EJ899_Host_HeartBit = 12;

        private static readonly ILog log = LogManager.GetLogger(typeof(IspAction));

        /// <summary>
        /// Static instance shared process-wide, alongside the static device fields below.
        /// </summary>
        public static IspAction instance = new IspAction();

        /// <summary>
        /// Every register helper in this file goes through this one static object, so state set on
        /// it, such as the skip-error flags, is shared by all IspAction instances.
        /// </summary>
        public static DrateTo.Hardware.DevCyneRo dev = new DrateTo.Hardware.DevCyneRo();
        public static I2CM_Dev mcuI2CM = new I2CM_Dev();
        public static DrateTo.Hardware.JLink devJLink = new DrateTo.Hardware.JLink();
        public static List<IspInfo> ispInfoList = new List<IspInfo>();


        #region Private Functions

        /// <summary>
        /// Returns true only when every selected block is written; nothing after a failed block is
        /// attempted.
        /// </summary>
        private bool EJ732_SPI_Program()
        {
            if (ispInfo.ej732_ImageSelect == EJ732_ImageType.RAW)
            {
                // RAW mode writes fixed regions with no HW-set patching (false, 0, false, 0): 8192
                // bytes from offset 0, then PD1 and its backup, and PD2 with its backup only on
                // dual-port parts.
                if (!EJ732_SPI_Util_UpdateBlock(new BlockInfo(0, 8192, "HW_CFG, DATA"), false, 0, false, 0)) return false;
                if (!EJ732_SPI_Util_UpdateBlock(new BlockInfo(IMAGE_OFF_PD1, IMAGE_SIZE_PD, "PD1"), false, 0, false, 0)) return false;
                if (!EJ732_SPI_Util_UpdateBlock(new BlockInfo(IMAGE_OFF_PD1_BK, IMAGE_SIZE_PD, "PD1 Backup"), false, 0, false, 0)) return false;
                if (ispInfo.bDualPort)
                {
                    if (!EJ732_SPI_Util_UpdateBlock(new BlockInfo(IMAGE_OFF_PD2, IMAGE_SIZE_PD, "PD2"), false, 0, false, 0)) return false;
                    if (!EJ732_SPI_Util_UpdateBlock(new BlockInfo(IMAGE_OFF_PD2_BK, IMAGE_SIZE_PD, "PD2 Backup"), false, 0, false, 0)) return false;
                }
            }
            else
            {
                // &PD1/PD2 order(4),
                // &PD1/PD2 Backup order(5),
                bool bProgramPD1 = false;
                // Never changed after this, so the PD1 image is written for every non-RAW
                // selection; bProgramPD1 only gates the 4096-byte HW_CFG block.
                bool bProgramPD1HWSet = true;
                bool bProgramPD2 = false;
                bool bProgramPD1Bak = false;
                bool bProgramPD2Bak = false;

                // &Image Select
                if (ispInfo.ej732_ImageSelect == EJ732_ImageType.FULL_PD1 ||
                    ispInfo.ej732_ImageSelect == EJ732_ImageType.FULL_PD1_PD2)
                    bProgramPD1 = true;

                // Example: FULL_PD1 gives PD1 only; PD1_PD2 sets only bProgramPD2, so HW_CFG is
                // skipped but PD1 and PD2 images are still written; FULL_PD1_PD2 sets both flags.
                if (ispInfo.ej732_ImageSelect == EJ732_ImageType.PD1_PD2 ||
                    ispInfo.ej732_ImageSelect == EJ732_ImageType.FULL_PD1_PD2)
                    bProgramPD2 = true;

                // &Enable Backup
                if (ispInfo.bEnableBackup)
                {
                    // The PD1 backup depends only on bEnableBackup, while the PD2 backup also
                    // requires PD2 to be selected.
                    bProgramPD1Bak = true;
                    if (bProgramPD2)
                        bProgramPD2Bak = true;
                }

                if (bProgramPD1)
                {
                    if (!EJ732_SPI_Util_UpdateBlock(new BlockInfo(0, 4096, "HW_CFG"), false, 0, false, 0)) return false;
                }

                // Write PD1 Image
                if (bProgramPD1HWSet)
                {
                    // Sets two bytes of the shared write buffer in place before the PD1 block is
                    // written; the change stays in sDataFile_Write for any later use of that
                    // buffer.
                    sDataFile_Write[HWSET_OFF_PD1] = 0xFF;
                    sDataFile_Write[HWSET_OFF_PD1 + 1] = 0xFF;
                    if (!EJ732_SPI_Util_UpdateBlock(new BlockInfo(IMAGE_OFF_PD1, IMAGE_SIZE_PD, "PD1"), true, HWSET_OFF_PD1, false, 0)) return false;

                    if (bProgramPD1Bak) // Write PD1 Backup
                    {
                        // Unlike the primary PD1 write, the backup call passes true and
                        // IMAGE_OFF_PD1 as its last two arguments, tying the backup block to the
                        // primary image offset.
                        if (!EJ732_SPI_Util_UpdateBlock(new BlockInfo(IMAGE_OFF_PD1_BK, IMAGE_SIZE_PD, "PD1 Backup"),
                            true, HWSET_OFF_PD1_BK, true, IMAGE_OFF_PD1)) return false;
                    }
                }

                // Write PD2 Image
                if (bProgramPD2)
                {
                    // Same in-place 0xFF patch as for PD1, applied at the PD2 HW-set offset before
                    // that block is written.
                    sDataFile_Write[HWSET_OFF_PD2] = 0xFF;
                    sDataFile_Write[HWSET_OFF_PD2 + 1] = 0xFF;
                    if (!EJ732_SPI_Util_UpdateBlock(new BlockInfo(IMAGE_OFF_PD2, IMAGE_SIZE_PD, "PD2"), true, HWSET_OFF_PD2, false, 0)) return false;

                    if (bProgramPD2Bak)  // Write PD2 Backup
                    {
                        // Mirrors the PD1 backup call, passing IMAGE_OFF_PD2 as the primary image
                        // offset.
                        if (!EJ732_SPI_Util_UpdateBlock(new BlockInfo(IMAGE_OFF_PD2_BK, IMAGE_SIZE_PD, "PD2 Backup"),
                            true, HWSET_OFF_PD2_BK, true, IMAGE_OFF_PD2)) return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Requires three successful transfers: read, write, and a read-back whose value is not
        /// compared; any failure returns false.
        /// </summary>
        private bool EJ732_SPI_FlashProtect(bool IsProtect)
        {
            byte bProtectCmp = (byte)(IsProtect ? 0x68 : 0x00);
            ushort wReadStatus = 0x00;
            ushort wWriteStatus = 0x00;
            if (!EJ732_SPI_Cmd_ReadStatus2(ref wReadStatus)) return false;

            // Clears bits 2–6 (mask 0x7C) and ORs in 0x68 to protect or 0x00 to unprotect, keeping
            // all other bits; e.g. read 0x0203 with IsProtect gives (0x0203 & ~0x7C) | 0x68 =
            // 0x026B.
            wWriteStatus = (ushort)((wReadStatus & ~0x7C) | bProtectCmp);
            if (!EJ732_SPI_Cmd_WriteStatus(wWriteStatus)) return false;

            if (!EJ732_SPI_Cmd_ReadStatus2(ref wReadStatus)) return false;

            return true;
        }

        /// <summary>
        /// Only sets flags and never clears them; because dev is static, they stay set for later
        /// operations. Any regType other than these three leaves dev untouched.
        /// </summary>
        private void EJ732_RegOp_Set_SkipError()
        {
            switch (regType)
            {
                case RegAccType.USB_Local:
                    dev.bSkipErr_UsbError = true;
                    break;
                case RegAccType.USB_I2C:
                    dev.bSkipErr_RspError = true;
                    break;
                case RegAccType.USB_CC:
                    dev.bSkipErr_RspError = true;
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Read-modify-write: if the read fails, nothing is written. bData is not masked, so any of
        /// its bits outside bMask are also ORed in. Example: register 0xA5, mask 0x0F, data 0x03
        /// gives (0xA5 &amp; 0xF0) | 0x03 = 0xA3.
        /// </summary>
        private bool EJ732_RegUpdate(ushort uiAddr, byte bMask, byte bData)
        {
            byte bRegData = 0x00;
            if (!EJ732_RegRead(uiAddr, ref bRegData)) return false;

            bRegData = (byte)((bRegData & (~bMask)) | bData);
            if (!EJ732_RegWrite(uiAddr, bRegData)) return false;
            return true;
        }

        /// <summary>
        /// Uses channel 17 for USB_Local, 18 for USB_I2C, and 20 for USB_CC. Under USB_I2C with the
        /// kit I2C access path, it uses the I2C master read instead. Unknown types return false and
        /// leave bData unchanged.
        /// </summary>
        private bool EJ732_RegRead(ushort uiAddr, ref byte bData)
        {
            switch (regType)
            {
                case RegAccType.USB_Local:
                    return dev.RegRead(17, uiAddr, ref bData);
                case RegAccType.USB_I2C:
                    // EJ732 FW Debug
                    if (ispInfo.ej732_AccPath == EJ732_AccPath.USB_KIT_I2C_EJ732_I2C_EJ732)
                        return dev.I2CM_RegRead(uiAddr, ref bData);
                    else
                        return dev.RegRead(18, uiAddr, ref bData);
                case RegAccType.USB_CC:
                    return dev.RegRead(20, uiAddr, ref bData);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Routing matches EJ732_RegRead case for case, so a write targets the same path a read
        /// would.
        /// </summary>
        private bool EJ732_RegWrite(ushort uiAddr, byte bData)
        {
            switch (regType)
            {
                case RegAccType.USB_Local:
                    return dev.RegWrite(17, uiAddr, bData);
                case RegAccType.USB_I2C:
                    // EJ732 FW Debug
                    if (ispInfo.ej732_AccPath == EJ732_AccPath.USB_KIT_I2C_EJ732_I2C_EJ732)
                        return dev.I2CM_RegWrite(uiAddr, bData);
                    else
                        return dev.RegWrite(18, uiAddr, bData);
                case RegAccType.USB_CC:
                    return dev.RegWrite(20, uiAddr, bData);
                default:
                    return false;
            }
        }

        /// <summary>
        /// A batch must be built with Init, then Add per entry, then Exec. Here the queue is chosen
        /// by ej732_AccPath alone for all three USB types.
        /// </summary>
        private void EJ732_RegWrite_Multi_Init()
        {
            switch (regType)
            {
                case RegAccType.USB_Local:
                case RegAccType.USB_I2C:
                case RegAccType.USB_CC:
                    // EJ732 FW Debug
                    if (ispInfo.ej732_AccPath == EJ732_AccPath.USB_KIT_I2C_EJ732_I2C_EJ732)
                        dev.I2CM_RegWrite_Multi_Init();
                    else
                        dev.RegWrite_Multi_Init();
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Adds one address and value pair to the queue chosen the same way as in Init; nothing is
        /// sent until Exec.
        /// </summary>
        private void EJ732_RegWrite_Multi_Add(ushort uiAddr, byte bData)
        {
            switch (regType)
            {
                case RegAccType.USB_Local:
                case RegAccType.USB_I2C:
                case RegAccType.USB_CC:
                    // EJ732 FW Debug
                    if (ispInfo.ej732_AccPath == EJ732_AccPath.USB_KIT_I2C_EJ732_I2C_EJ732)
                        dev.I2CM_RegWrite_Multi_Add(uiAddr, bData);
                    else
                        dev.RegWrite_Multi_Add(uiAddr, bData);
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Exec chooses the I2C master path only under USB_I2C and otherwise passes the channel
        /// number used by single writes; unknown types return false without sending.
        /// </summary>
        private bool EJ732_RegWrite_Multi_Exec()
        {
            switch (regType)
            {
                case RegAccType.USB_Local:
                    return dev.RegWrite_Multi_Exec(17);
                case RegAccType.USB_I2C:
                    // EJ732 FW Debug
                    if (ispInfo.ej732_AccPath == EJ732_AccPath.USB_KIT_I2C_EJ732_I2C_EJ732)
                        return dev.I2CM_RegWrite_Multi_Exec();
                    else
                        return dev.RegWrite_Multi_Exec(18);
                case RegAccType.USB_CC:
                    return dev.RegWrite_Multi_Exec(20);
                default:
                    return false;
            }
        }

        /// <summary>
        /// For USB_I2C and USB_Local this is a single pass-through; USB_CC may add a second,
        /// chunked pass.
        /// </summary>
        private bool EJ732_RegRead_Burst(ushort uiAddr, byte[] bBuffer, int nOffset, int nCount)
        {
            switch (regType)
            {
                case RegAccType.USB_Local:
                    return dev.RegRead_Burst(17, uiAddr, bBuffer, nOffset, nCount);
                case RegAccType.USB_I2C:
                    // EJ732 FW Debug
                    if (ispInfo.ej732_AccPath == EJ732_AccPath.USB_KIT_I2C_EJ732_I2C_EJ732)
                        return dev.I2CM_RegRead_Burst(uiAddr, bBuffer, nOffset, nCount);
                    else
                        return dev.RegRead_Burst(18, uiAddr, bBuffer, nOffset, nCount);
                case RegAccType.USB_CC:
                    // USB_CC first reads through channel 20 into bBuffer. At or below
                    // RegBurst_MaxLen that result is returned as is.
                    if (!dev.RegRead_Burst(20, uiAddr, bBuffer, nOffset, nCount)) return false;
                    // Above the limit, the same buffer range is read again from 0x8200 upward over
                    // channel 17 in chunks of at most RegBurst_MaxLen, overwriting what channel 20
                    // returned. For example, with a limit of 64 and nCount 150, the chunks are 64,
                    // 64 and 22 bytes at 0x8200, 0x8240 and 0x8280.
                    if (nCount > DrateTo.Hardware.DevCyneRo.RegBurst_MaxLen)
                    {
                        int nCopyCount = 0;
                        int nRemainCount = nCount;
                        int uiDestAddr = 0x8200;
                        int nBufferOffset = nOffset;
                        while (nRemainCount > 0)
                        {
                            if(nRemainCount > DrateTo.Hardware.DevCyneRo.RegBurst_MaxLen)
                                nCopyCount = DrateTo.Hardware.DevCyneRo.RegBurst_MaxLen;
                            else
                                nCopyCount = nRemainCount;

                            if (!dev.RegRead_Burst(17, (ushort)uiDestAddr, bBuffer, nBufferOffset, nCopyCount)) return false;

                            uiDestAddr += nCopyCount;
                            nBufferOffset += nCopyCount;
                            nRemainCount -= nCopyCount;
                        }
                    }

                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// IsMtp is forwarded on every path except the I2C master burst, which takes no such
        /// argument.
        /// </summary>
        private bool EJ732_RegWrite_Burst(ushort uiAddr, byte[] bBuffer, int nOffset, int nCount, bool IsMtp = false)
        {
            switch (regType)
            {
                case RegAccType.USB_Local:
                    return dev.RegWrite_Burst(17, uiAddr, bBuffer, nOffset, nCount, IsMtp);
                case RegAccType.USB_I2C:
                    // EJ732 FW Debug
                    if (ispInfo.ej732_AccPath == EJ732_AccPath.USB_KIT_I2C_EJ732_I2C_EJ732)
                        return dev.I2CM_RegWrite_Burst(uiAddr, bBuffer, nOffset, nCount);
                    else
                        return dev.RegWrite_Burst(18, uiAddr, bBuffer, nOffset, nCount, IsMtp);
                case RegAccType.USB_CC:
                    // For USB_CC the order is the reverse of the read. Data over RegBurst_MaxLen
                    // is first staged at 0x8200 upward over channel 17 in chunks of at most the
                    // limit. Any chunk failure returns false before the channel-20 write.
                    if (nCount > DrateTo.Hardware.DevCyneRo.RegBurst_MaxLen)
                    {
                        int nCopyCount = 0;
                        int nRemainCount = nCount;
                        int uiDestAddr = 0x8200;
                        int nBufferOffset = nOffset;
                        while (nRemainCount > 0)
                        {
                            if (nRemainCount > DrateTo.Hardware.DevCyneRo.RegBurst_MaxLen)
                                nCopyCount = DrateTo.Hardware.DevCyneRo.RegBurst_MaxLen;
                            else
                                nCopyCount = nRemainCount;

                            if (!dev.RegWrite_Burst(17, (ushort)uiDestAddr, bBuffer, nBufferOffset, nCopyCount, IsMtp)) return false;

                            uiDestAddr += nCopyCount;
                            nBufferOffset += nCopyCount;
                            nRemainCount -= nCopyCount;
                        }
                    }

                    // The channel-20 write always covers the full nCount from nOffset, whether or
                    // not staging happened; its result is the method's result.
                    return dev.RegWrite_Burst(20, uiAddr, bBuffer, nOffset, nCount, IsMtp);
                default:
                    return false;
            }
        }
        #endregion

        #region IspAction Embedded Commands

        /// <summary>
        /// Byte codes for DDC2Bi commands, declared by name; the values are not in numeric order.
        /// </summary>
        public enum DDC2Bi_Cmd
        {
            //----------------------------------------------------------------------------------
            // DDC2Bi Command
            //----------------------------------------------------------------------------------
            DebugOn = 0x09,
            DebugOff = 0x0A,
            RegisterRead = 0x06,
            /// <summary>
            /// The "2" variants occupy the contiguous codes 0x50–0x53, apart from the older single
            /// codes such as 0x06, 0x07 and 0x13.
            /// </summary>
            RegisterRead2 = 0x50,
            RegisterWrite = 0x07,
            RegisterWrite2 = 0x51,
            RAMRead2 = 0x52,
            RAMWrite = 0x13,
            RAMWrite2 = 0x53,
            NVRAMRead = 0x17,
            NVRAMWrite = 0x15,
            FLASHErase = 0x19,
            FastFLASHWrite = 0x10,
            ACK = 0x0C,
            NACK = 0x0B
        }

        #endregion

    }
}

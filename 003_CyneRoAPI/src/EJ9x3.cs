/*
 * Drives one HID device through DevCyneRo to run mode, register and MTP operations, turning each
 * failed step into an ErrCode value. Initiate must run first, because it creates and opens the
 * device that the device methods use. SelectSop2 sets a flag passed to the mode and register calls
 * and to MTP_Update, while MTP_Erase and MTP_Read always pass false. Every MTP operation follows
 * one sequence: enable Vconn, enter mode, MTP init, sector work, MTP end, exit mode. The first
 * failing step returns its code and skips the remaining steps.
 */
using System;

namespace CyneRoAPI
{
    public class EJ9x3
    {
        /// <summary>
        /// 8192 bytes, handled as 32 sectors of 256 bytes.
        /// </summary>
        public const int MTP_SIZE = 8192;
        /// <summary>
        /// Offset of the firmware-enable byte in the caller's image; MTP_Update tests only bit 0.
        /// </summary>
        public const int MTP_OFF_FW_EN = 245;

        private bool IsSop2 = false;
        private DevCyneRo dev;

        /// <summary>
        /// Returns ERR_DEVICE_INIT when no device matches the default VID/PID filter or opening it
        /// fails.
        /// </summary>
        public UInt16 Initiate()
        {
            dev = new DevCyneRo();

            if (!dev.FindDevice(true))
                return ErrCode.ERR_DEVICE_INIT;

            return 0;
        }
        public void SelectSop2(bool sop2)
        {
            IsSop2 = sop2;
        }
        public UInt16 VconnEnable()
        {
            if (!dev.Em_Control(DevCyneRo.EmCtrl_VconnEn))
                return ErrCode.ERR_VCONN_ENABLE;

            return ErrCode.ERR_SUCCESS;
        }
        public UInt16 EnterMode()
        {
            if (!dev.Em_RegOp(IsSop2, DevCyneRo.EmOp_EnterMode))
                return ErrCode.ERR_ENTER_MODE;

            return ErrCode.ERR_SUCCESS;
        }
        public UInt16 ExitMode()
        {
            if (!dev.Em_RegOp(IsSop2, DevCyneRo.EmOp_ExitMode))
                return ErrCode.ERR_EXIT_MODE;

            return ErrCode.ERR_SUCCESS;
        }
        /// <summary>
        /// Reads one register; BitConverter builds the value from the 4 received bytes in host byte
        /// order.
        /// </summary>
        public UInt16 ReadReg(UInt16 addr, ref UInt32 value)
        {
            byte[] buff = new byte[4];

            if (!dev.Em_RegOp_Read(IsSop2, addr, 1, buff, 0))
                return ErrCode.ERR_REG_READ;

            value = BitConverter.ToUInt32(buff, 0);
            return ErrCode.ERR_SUCCESS;
        }
        public UInt16 WriteReg(UInt16 addr, UInt32 value)
        {
            if (!dev.Em_RegOp_Write(IsSop2, addr, value))
                return ErrCode.ERR_REG_WRITE;

            return ErrCode.ERR_SUCCESS;
        }
        public UInt16 MTP_Erase()
        {
            if (!dev.Em_Control(DevCyneRo.EmCtrl_VconnEn))
                return ErrCode.ERR_VCONN_ENABLE;

            if (!dev.Em_RegOp(false, DevCyneRo.EmOp_EnterMode))
                return ErrCode.ERR_ENTER_MODE;

            if (!dev.Em_RegOp(false, DevCyneRo.EmOp_MtpInit))
                return ErrCode.ERR_MTP_INIT;

            // Erases the 31 sectors from 0x100 to 0x1F00; the sector at address 0 is not erased.
            for (UInt16 i = 0x100; i < MTP_SIZE; i += 256)
            {
                if (!dev.Em_RegOp_MtpSectorErase(false, i, 256))
                    return ErrCode.ERR_MTP_SECTOR_ERASE;
            }

            if (!dev.Em_RegOp(false, DevCyneRo.EmOp_MtpEnd))
                return ErrCode.ERR_MTP_END;

            if (!dev.Em_RegOp(false, DevCyneRo.EmOp_ExitMode))
                return ErrCode.ERR_EXIT_MODE;

            return ErrCode.ERR_SUCCESS;
        }
        public UInt16 MTP_Read(byte[] buff)
        {
            if (buff.Length < MTP_SIZE)
            {
                return ErrCode.ERR_INVALID_PARAMETER;
            }

            if (!dev.Em_Control(DevCyneRo.EmCtrl_VconnEn))
                return ErrCode.ERR_VCONN_ENABLE;

            if (!dev.Em_RegOp(false, DevCyneRo.EmOp_EnterMode))
                return ErrCode.ERR_ENTER_MODE;

            if (!dev.Em_RegOp(false, DevCyneRo.EmOp_MtpInit))
                return ErrCode.ERR_MTP_INIT;

            // Reads all 32 sectors, each placed in buff at the offset equal to its device address.
            for (UInt16 i = 0; i < MTP_SIZE; i += 256)
            {
                if (!dev.Em_RegOp_MtpSectorRead(false, i, buff, i))
                {
                    return ErrCode.ERR_MTP_SECTOR_READ;
                }
            }

            // Moves the sector read from device address 0x100 to the front of buff, then zeroes
            // 0x100 to 0x1FF. This matches MTP_Update, which writes buff[0..255] to address 0x100.
            for (int i = 0; i < 0x100; i++)
                buff[i] = buff[i + 0x100];
            for (int i = 0x100; i < 0x200; i++)
                buff[i] = 0;

            if (!dev.Em_RegOp(false, DevCyneRo.EmOp_MtpEnd))
                return ErrCode.ERR_MTP_END;

            if (!dev.Em_RegOp(false, DevCyneRo.EmOp_ExitMode))
                return ErrCode.ERR_EXIT_MODE;

            return ErrCode.ERR_SUCCESS;
        }

        public UInt16 MTP_Update(byte[] buff)
        {
            int nEndSector;
            bool IsFwEn;

            if (buff.Length < MTP_SIZE)
            {
                return ErrCode.ERR_INVALID_PARAMETER;
            }
            // Changes the caller's array before any device call, so the change remains even if the
            // update fails.
            buff[0xff] = 0xa1;  // FOR_VCIMMS_PATCH
            if ((buff[MTP_OFF_FW_EN] & 0x01) != 0)
            {
                int iFwLen;

                IsFwEn = true;
                // Firmware length in whole sectors. buff[249] = 0x10 with buff[248] = 0 gives 4096
                // and nEndSector 0x1200; any non-zero buff[248] adds a sector, giving 4352 and
                // 0x1300. Images that would end past 8192 are rejected before the device is
                // touched.
                if (buff[248] == 0)
                {
                    iFwLen = buff[249] << 8;
                }
                else
                {
                    iFwLen = (buff[249] + 1) << 8;
                }
                nEndSector = iFwLen + 0x200;
                if (nEndSector > MTP_SIZE)
                    return ErrCode.ERR_INVALID_PARAMETER;
            }
            else
            {
                IsFwEn = false;
                // Without firmware, only the sector at 0x100 is erased and rewritten.
                nEndSector = 0x200;
            }

            if (!dev.Em_Control(DevCyneRo.EmCtrl_VconnEn))
                return ErrCode.ERR_VCONN_ENABLE;

            if (!dev.Em_RegOp(IsSop2, DevCyneRo.EmOp_EnterMode))
                return ErrCode.ERR_ENTER_MODE;

            if (!dev.Em_RegOp(IsSop2, DevCyneRo.EmOp_MtpInit))
                return ErrCode.ERR_MTP_INIT;

            // Erases every sector that will be written, from 0x100 up to nEndSector.
            for (UInt16 i = 0x100; i < nEndSector; i += 256)
            {
                if (!dev.Em_RegOp_MtpSectorErase(IsSop2, i, 256))
                {
                    return ErrCode.ERR_MTP_SECTOR_ERASE;
                }
            }

            if (IsFwEn)
            {
                // Each firmware sector is taken from the offset in buff that equals its device
                // address.
                for (UInt16 i = 0x200; i < nEndSector; i += 256)
                {
                    if (!dev.Em_RegOp_MtpSectorWrite(IsSop2, i, buff, i))
                    {
                        return ErrCode.ERR_MTP_SECTOR_WRITE;
                    }
                }
            }

            // buff[0..255] is written to address 0x100 only after all firmware sectors succeed. If
            // this write fails, the sector is erased again before returning.
            UInt16 nAddr = 0x100;
            if (!dev.Em_RegOp_MtpSectorWrite(IsSop2, nAddr, buff, 0))
            {
                dev.Em_RegOp_MtpSectorErase(IsSop2, nAddr, 256);
                return ErrCode.ERR_MTP_SECTOR_WRITE;
            }

            if (!dev.Em_RegOp(IsSop2, DevCyneRo.EmOp_MtpEnd))
                return ErrCode.ERR_MTP_END;

            if (!dev.Em_RegOp(IsSop2, DevCyneRo.EmOp_ExitMode))
                return ErrCode.ERR_EXIT_MODE;

            return ErrCode.ERR_SUCCESS;
        }
    }
}

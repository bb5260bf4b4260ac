using System;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using log4net;
using DrateTo.Hardware;

namespace DrateTo.Util
{
    /// <summary>
    /// Embedded-controller channel on a data/command port pair, named by a config such as
    /// "EC0_68_6C" or "62_66" (data port 68h or 62h, command/status port 6Ch or 66h). The EC's
    /// 256-byte RAM is read with command 80h and written with command 81h: the host waits for IBF
    /// clear before each byte it sends, and for OBF set before it reads the result.
    /// </summary>
    public static class EcIf
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public const byte EC_CMD_READ = 0x80;
        public const byte EC_CMD_WRITE = 0x81;
        public const byte EC_STS_OBF = 0x01;
        public const byte EC_STS_IBF = 0x02;

        /// <summary>
        /// EC RAM layout: the I2C master block at 80h and the control register at 42h, the same
        /// offsets as the PMIO config "PMIO_020C_80_42".
        /// </summary>
        public const byte EC_RAM_I2CM = 0x80;
        public const byte EC_RAM_CTRL = 0x42;

        /// <summary>
        /// Control register bits: USB of the PD chip connected, and the EC's own access to the PD
        /// chip.
        /// </summary>
        public const byte CTRL_USB_EN = 0x01;
        public const byte CTRL_PD_ACCESS = 0x02;

        const int EC_WAIT_MS = 200;

        /// <summary>
        /// Takes the last two hex pairs of the config as data and command port.
        /// </summary>
        public static bool ParseConfig(string strConfig, ref UInt16 uDataPort, ref UInt16 uCmdPort)
        {
            Match m = Regex.Match(strConfig ?? "", "([0-9a-f]{2})_([0-9a-f]{2})$", RegexOptions.IgnoreCase);
            if (!m.Success)
            {
                ErrCode.SetError(ErrCode.Err_Invalid_Parameter, "EC config invalid: {0}", strConfig);
                return false;
            }
            uDataPort = UInt16.Parse(m.Groups[1].Value, NumberStyles.HexNumber);
            uCmdPort = UInt16.Parse(m.Groups[2].Value, NumberStyles.HexNumber);
            return true;
        }

        /// <summary>
        /// Switches the USB connection of the PD chip through bit 0 of the EC control register.
        /// </summary>
        public static bool EC_EnableUSB(string project, bool bEnable)
        {
            UInt16 uData = 0, uCmd = 0;
            byte bCtrl = 0;

            if (!ParseConfig(project, ref uData, ref uCmd)) return false;
            if (!DrvSys.Initiate())
            {
                ErrCode.SetError(ErrCode.Err_MCU_I2CM_Failed, "Port IO driver not available.");
                return false;
            }
            if (!EC_Read(uData, uCmd, EC_RAM_CTRL, ref bCtrl)) return false;
            bCtrl = (byte)(bEnable ? (bCtrl | CTRL_USB_EN) : (bCtrl & ~CTRL_USB_EN));
            if (!EC_Write(uData, uCmd, EC_RAM_CTRL, bCtrl)) return false;

            log.InfoFormat("EC {0}: USB {1}", project, bEnable ? "enabled" : "disabled");
            return true;
        }

        public static bool EC_Read(UInt16 uDataPort, UInt16 uCmdPort, byte bReg, ref byte bData)
        {
            if (!WaitStatus(uCmdPort, EC_STS_IBF, 0)) return false;
            DrvSys.IoWrite(uCmdPort, EC_CMD_READ);
            if (!WaitStatus(uCmdPort, EC_STS_IBF, 0)) return false;
            DrvSys.IoWrite(uDataPort, bReg);
            if (!WaitStatus(uCmdPort, EC_STS_OBF, EC_STS_OBF)) return false;
            return DrvSys.IoRead(uDataPort, ref bData);
        }

        public static bool EC_Write(UInt16 uDataPort, UInt16 uCmdPort, byte bReg, byte bData)
        {
            if (!WaitStatus(uCmdPort, EC_STS_IBF, 0)) return false;
            DrvSys.IoWrite(uCmdPort, EC_CMD_WRITE);
            if (!WaitStatus(uCmdPort, EC_STS_IBF, 0)) return false;
            DrvSys.IoWrite(uDataPort, bReg);
            if (!WaitStatus(uCmdPort, EC_STS_IBF, 0)) return false;
            return DrvSys.IoWrite(uDataPort, bData);
        }

        private static bool WaitStatus(UInt16 uCmdPort, byte bMask, byte bValue)
        {
            byte bSts = 0;
            DateTime dtStart = DateTime.Now;
            while (true)
            {
                DrvSys.IoRead(uCmdPort, ref bSts);
                if ((bSts & bMask) == bValue) return true;
                if (DateTime.Now.Subtract(dtStart).TotalMilliseconds > EC_WAIT_MS)
                {
                    ErrCode.SetError(ErrCode.Err_MCU_I2CM_Failed, "EC {0:X2}h: status {1:X2}h timeout", uCmdPort, bSts);
                    return false;
                }
                Thread.Sleep(1);
            }
        }
    }
}

/*
 * Runs a pin connection test when the "-pintest" option is given, using one shared device object
 * that Execute initiates before PinTest touches any register. PinTest first reads register 0xF000
 * directly at slave 0x14. It then reads the same register through an indirect sequence: address
 * bytes go into 0x9070/0x9071, a command byte goes into 0x90E0, and the result is read from
 * 0x9061. Finally it runs a pair of power-status checks twice through that indirect path. Each
 * step stops at the first bus failure or mismatch and leaves the error in ErrCode, so "PASS" is
 * printed only when every step succeeds.
 */
using System;
using DrateTo.Hardware;
using DrateTo.Util;

namespace CyneRo2Cmd
{
    /// <summary>
    /// OiAC Pin Connection Test.
    /// </summary>
    public class OIAC_Prog
    {
        #region Parameters and Objects Configuration
        private static readonly log4net.ILog log =
                   log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Shared by all register helpers; InitiateKit must succeed on it before any RegRead or
        /// RegWrite, which Execute guarantees by calling it ahead of PinTest.
        /// </summary>
        private static DevCyneRo dev = new DevCyneRo();
        #endregion

        /// <summary>
        /// Parse parameters and execute the pin connection test of OiAC.
        /// </summary>
        public static bool Execute(string[] args)
        {
            try
            {
                int nIndex = 0;
                string sMsg = "";
                CaUtil.StdOut_Title("OIAC PinConnectTest");

                // Hardware is touched only when "-pintest" is found among the arguments; otherwise
                // Execute prints the title and returns.
                if ((nIndex = CaUtil.Args_Find_Options(args, "-pintest")) != -1)
                {
                    if (!dev.InitiateKit())
                        throw new Exception("Initiate Kit fail.");
                        
                    PinTest();
                }
            }
            catch (Exception un)
            {
                // Any exception, including a failed InitiateKit, is logged and its message stored
                // as GeneralError; the return value is true on every path, so callers learn the
                // outcome from ErrCode.
                log.Error(un);
                ErrCode.SetError((int)ErrCode.Code.GeneralError, un.Message);
            }

            return true;
        }

        /// <summary>
        /// CC Register Read.
        /// </summary>
        private static bool ReadReg(UInt16 usRegAddr, ref Byte bData, bool showInfo = false)
        {
            const byte bSlaveAddr = 0x14;
            if (!dev.RegRead(bSlaveAddr, usRegAddr, ref bData))
            {
                // The failing address appears as four hex digits, e.g. a failed read of 0x9061
                // records "R_0x9061 error".
                ErrCode.SetError((int)ErrCode.Code.GeneralError, string.Format("R_0x{0:X4} error", usRegAddr));
                return false;
            }

            return true;
        }

        /// <summary>
        /// CC Register Write.
        /// </summary>
        private static bool WriteReg(UInt16 usRegAddr, Byte bData)
        {
            const byte bSlaveAddr = 0x14;
            if (!dev.RegWrite(bSlaveAddr, usRegAddr, bData))
            {
                ErrCode.SetError((int)ErrCode.Code.GeneralError, string.Format("W_0x{0:X4} error", usRegAddr));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Pin Connection Register Read.
        /// </summary>
        private static bool ReadRxReg(UInt16 usRegAddr, ref Byte bData)
        {
            // Cleared first so that an early return after a failed write leaves 0 in the caller's
            // variable rather than an older value.
            bData = 0x00;

            // Indirect read order: clear 0x9061 and 0x9062, load the target address (Msb into
            // 0x9070, Lsb into 0x9071), and only then write command 0xEA to 0x90E0 before reading
            // the result back from 0x9061.
            if (!WriteReg(0x9061, 0x00))
                return false;

            if (!WriteReg(0x9062, 0x00))
                return false;
            
            if (!WriteReg(0x9070, CaConverter.Msb(usRegAddr)))
                return false;

            if (!WriteReg(0x9071, CaConverter.Lsb(usRegAddr)))
                return false;

            if (!WriteReg(0x90E0, 0xEA))
                return false;

            if (!ReadReg(0x9061, ref bData))
                return false;

            return true;
        }

        /// <summary>
        /// Pin Connection Register Write.
        /// </summary>
        private static bool WriteRxReg(UInt16 usRegAddr, Byte bData)
        {
            // Same setup as ReadRxReg, except that the data byte is placed in 0x9072 before
            // command 0xEB is written. The result depends only on every step succeeding, because
            // the final read of 0x9061 lands in the by-value parameter and is not returned.
            if (!WriteReg(0x9061, 0x00))
                return false;

            if (!WriteReg(0x9062, 0x00))
                return false;

            if (!WriteReg(0x9070, CaConverter.Msb(usRegAddr)))
                return false;

            if (!WriteReg(0x9071, CaConverter.Lsb(usRegAddr)))
                return false;

            if (!WriteReg(0x9072, bData))
                return false;

            if (!WriteReg(0x90E0, 0xEB))
                return false;

            if (!ReadReg(0x9061, ref bData))
                return false;

            return true;
        }

        /// <summary>
        /// Pin Connection Test.
        /// </summary>
        private static void PinTest()
        {
            Byte bData = 0x00;
            //Chip ID.
            CaUtil.StdOut_Content((int)CaUtil.Content.Information, "Check CC Connection");

            bData = 0x00;
            // A direct read of 0xF000 must both succeed and return 0xA2; either failure ends the
            // test with ErrCode set.
            if (!ReadReg(0xf000, ref bData))
                return;

            if (bData != 0xA2)
            {
                ErrCode.SetError((int)ErrCode.Code.GeneralError, string.Format("Check TX Chip ID error"));
                return;
            }

            //Chip ID.
            CaUtil.StdOut_Content((int)CaUtil.Content.Information, "Check SSDA/SSCL");

            // Reads the same register 0xF000 through the indirect sequence and expects the same
            // value 0xA2, so it passes only if both access paths work.
            if (!ReadRxReg(0xf000, ref bData))
                return;

            if (bData != 0xA2)
            {
                ErrCode.SetError((int)ErrCode.Code.GeneralError, string.Format("Check RX Chip ID error"));
                return;
            }

            //SYS_PWR_STS_H
            for (int i = 0; i < 2; i++)
            {
                // Each of the two rounds does an H check then an L check; any failure returns at
                // once, so reaching PASS needs all four checks to succeed.
                CaUtil.StdOut_Content((int)CaUtil.Content.Information, "Check SYS_PWR_STS H");

                // H check: indirect write of 0x00 to 0x9060, direct write of 0xE1 to 0x90E0,
                // indirect write of 0xE3 to 0x90E0, then an indirect read of 0x9060 that must
                // equal 0xA1.
                if (!WriteRxReg(0x9060, 0x00))
                    return;

                if (!WriteReg(0x90E0, 0xe1))
                    return;

                if (!WriteRxReg(0x90E0, 0xe3))
                    return;

                if (!ReadRxReg(0x9060, ref bData))
                    return;

                if (bData != 0xA1)
                {
                    ErrCode.SetError((int)ErrCode.Code.GeneralError, string.Format("Check RX SYS_PWR_STS H error"));
                    return;
                }

                //SYS_PWR_STS_L
                CaUtil.StdOut_Content((int)CaUtil.Content.Information, "Check SYS_PWR_STS L");

                // L check follows the same steps, except that the direct write is 0xE2 and the
                // expected read of 0x9060 is 0xA0.
                if (!WriteRxReg(0x9060, 0x00))
                    return;
                
                if (!WriteReg(0x90E0, 0xe2))
                    return;
                
                if (!WriteRxReg(0x90E0, 0xe3))
                    return;
                
                if (!ReadRxReg(0x9060, ref bData))
                    return;
                
                if (bData != 0xA0)
                {
                    ErrCode.SetError((int)ErrCode.Code.GeneralError, string.Format("Check RX SYS_PWR_STS L error"));
                    return;
                }
            }

            // Reached only after every check above passes; failure paths record ErrCode and print
            // nothing more.
            CaUtil.StdOut_Content((int)CaUtil.Content.Information, "");
            CaUtil.StdOut_Content((int)CaUtil.Content.Information, "PASS");
        }
    }
}

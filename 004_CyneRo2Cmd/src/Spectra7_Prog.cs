/*
 * Programs or verifies fixed register values on one of two chip types over I2C master transfers.
 * Execute calls GetInfo to pick one of four modes from the arguments, prints the mode, initiates
 * the kit, and dispatches to a program or check routine. ReadReg and WriteReg share the static
 * slave address and buffers, and each selected routine sets bSlaveAddr (by search or fixed) before
 * its first access; every access is preceded by a 10 ms busy wait. The program routines check the
 * starting contents, set bit 0 of 0x002A, write the target values, clear that bit, and read the
 * values back.
 */
using System;
using System.Linq;
using DrateTo.Hardware;
using DrateTo.Util;

namespace CyneRo2Cmd
{
    /// <summary>
    /// Spectra7 Programming.
    /// </summary>
    public class Spectra7_Prog
    {
        #region Parameters and Objects Configuration
        private static readonly log4net.ILog log =
                   log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private static DevCyneRo dev = new DevCyneRo();

        /// <summary>
        /// The two candidate addresses that VR8050_Find_SlaveAddress probes, in this order.
        /// </summary>
        private const byte VR8050_Addr1 = 0x68;
        private const byte VR8050_Addr2 = 0x6a;
        private const byte VR8300_Addr = 0x6c;
        private const byte I2C_Clock = 100; //[kHz].
        /// <summary>
        /// DelayOp spins until more than this many milliseconds have passed.
        /// </summary>
        private const byte DELAY_MS_CNT = 10;

        enum S7_ChipType { vr8050, vr8300, vr8050_chk, vr8300_chk };
        /// <summary>
        /// Set by GetInfo and read by Execute to choose the message and the routine.
        /// </summary>
        private static S7_ChipType sType;

        /// <summary>
        /// Starts at 0; ReadReg and WriteReg use whatever value is current, so each routine assigns
        /// it before its first transfer.
        /// </summary>
        private static byte bSlaveAddr = 0;
        /// <summary>
        /// Reused by every transfer and overwritten each time. ReadReg fills two bytes and takes
        /// its result from bReadBuf[0], while WriteReg fills three bytes.
        /// </summary>
        private static byte[] bWriteBuf = new byte[100];
        private static byte[] bReadBuf = new byte[100];
        #endregion

        /// <summary>
        /// Parse parameters of the programming of Spectra7.
        /// </summary>
        private static bool GetInfo(string[] args)
        {
            int nIndex = 0;

            // Options are tested in this order and the first one found sets the mode; later
            // options are not consulted.
            if ((nIndex = CaUtil.Args_Find_Options(args, "-vr8050")) != -1)
                sType = S7_ChipType.vr8050;
            else if ((nIndex = CaUtil.Args_Find_Options(args, "-vr8300")) != -1)
                sType = S7_ChipType.vr8300;
            else if ((nIndex = CaUtil.Args_Find_Options(args, "-vr8050-chk")) != -1)
                sType = S7_ChipType.vr8050_chk;
            else if ((nIndex = CaUtil.Args_Find_Options(args, "-vr8300-chk")) != -1)
                sType = S7_ChipType.vr8300_chk;
            else
            {
                // No recognised option records ParameterInvalid and logs the full argument list
                // joined by spaces.
                ErrCode.SetError((int)ErrCode.Code.ParameterInvalid, "Parameter Invalid.");
                log.Error("Spectra7_Prog failed: " + String.Join(" ", args));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Parse parameters and execute the programming of Spectra7.
        /// </summary>
        public static bool Execute(string[] args)
        {
            try
            {
                string sMsg = "";
                CaUtil.StdOut_Title("Spectra7-Programming");

                // On invalid parameters Execute returns before initiating the kit; the error is
                // already in ErrCode.
                if (!GetInfo(args))
                    return true;

                switch (sType)
                {
                    case S7_ChipType.vr8050: sMsg += string.Format("VR8050 One-Time Programming"); break;
                    case S7_ChipType.vr8300: sMsg += string.Format("VR8300 One-Time Programming"); break;
                    case S7_ChipType.vr8050_chk: sMsg += string.Format("VR8050 Check"); break;
                    case S7_ChipType.vr8300_chk: sMsg += string.Format("VR8300 Check"); break;
                }

                CaUtil.StdOut_Content((int)CaUtil.Content.Information, sMsg);

                if (!dev.InitiateKit())
                    throw new Exception("Initiate Kit fail.");

                // The routines' return values are not used here; their outcome reaches the caller
                // through ErrCode and console output.
                if (sType == S7_ChipType.vr8050) VR8050_OTP();
                else if (sType == S7_ChipType.vr8300) VR8300_OTP();
                else if (sType == S7_ChipType.vr8050_chk) VR8050_CHK();
                else if (sType == S7_ChipType.vr8300_chk) VR8300_CHK();
            }
            catch (Exception un)
            {
                log.Error(un);
                // Exceptions, such as a failed InitiateKit, become GeneralError with the exception
                // message, and true is returned regardless.
                ErrCode.SetError((int)ErrCode.Code.GeneralError, un.Message);
            }

            return true;
        }

        /// <summary>
        /// DelayMs, must execute it before operating CC Register.
        /// </summary>
        private static void DelayOp()
        {
            // Busy-waits by polling DateTime.Now until more than DELAY_MS_CNT ms have elapsed.
            // Every register access therefore costs at least 10 ms; for example, VR8050_OTP makes
            // at least 12 accesses when the first address answers, so it takes at least 120 ms.
            DateTime dtNow = DateTime.Now;

            while (true)
            {
                if (DateTime.Now.Subtract(dtNow).TotalMilliseconds > DELAY_MS_CNT)
                    break;
            }
        }

        /// <summary>
        /// CC Register Read.
        /// </summary>
        private static bool ReadReg(UInt16 usRegAddr, ref Byte bData, bool showInfo = false)
        {
            DelayOp();

            // Cleared so that a failed transfer hands 0 back to the caller.
            bData = 0x00;

            bWriteBuf[0] = CaConverter.Msb(usRegAddr);
            bWriteBuf[1] = CaConverter.Lsb(usRegAddr);

            // The counts 0x02 and 0x01 match the two address bytes placed in bWriteBuf and the
            // single byte taken from bReadBuf; WriteReg passes 0x03 and 0x00. A failed transfer
            // returns false without setting ErrCode here.
            if (!dev.I2CM_ExecTask(bSlaveAddr, (UInt16)I2C_Clock, (UInt16)0x02, (UInt16)0x01, bWriteBuf, bReadBuf))
                return false;

            bData = bReadBuf[0];
            if (showInfo)
            {
                // With showInfo set, a read prints, e.g., "Read Register 0x0000 = 0x90".
                CaUtil.StdOut_Content((int)CaUtil.Content.Information, "Read Register 0x{0:X4} = 0x{1:X2}", usRegAddr, bData);
            }

            return true;
        }

        /// <summary>
        /// CC Register Write.
        /// </summary>
        private static bool WriteReg(UInt16 usRegAddr, Byte bData)
        {
            DelayOp();

            bWriteBuf[0] = CaConverter.Msb(usRegAddr);
            bWriteBuf[1] = CaConverter.Lsb(usRegAddr);
            // The data byte follows the two address bytes in the same transfer.
            bWriteBuf[2] = bData;

            return dev.I2CM_ExecTask(bSlaveAddr, (UInt16)I2C_Clock, (UInt16)0x03, (UInt16)0x00, bWriteBuf, bReadBuf);
        }

        /// <summary>
        /// Check Register Data.
        /// </summary>
        private static bool CheckReg(UInt16 usRegAddr, Byte bChkData)
        {
            Byte bData = 0;

            // A failed read returns false without a message of its own. A mismatch records the
            // expected and actual values, e.g. reading 0x0001 for 0x50 but getting 0x00 gives
            // "R_0x0001 != 0x50 (Reg = 0x00)".
            if (!ReadReg(usRegAddr, ref bData))
                return false;

            if (bData != bChkData)
            {
                ErrCode.SetError((int)ErrCode.Code.GeneralError, string.Format("R_0x{0:X4} != 0x{1:X2} (Reg = 0x{2:X2})", usRegAddr, bChkData, bData));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Slave Address Searching.
        /// </summary>
        private static bool VR8050_Find_SlaveAddress()
        {
            byte bData = 0;

            // Probes by reading 0x0000 at 0x68 and then at 0x6A; the first address that answers
            // stays in bSlaveAddr for all later accesses.
            bSlaveAddr = VR8050_Addr1;
            if (ReadReg(0x0000, ref bData))
                return true;

            bSlaveAddr = VR8050_Addr2;
            if (ReadReg(0x0000, ref bData))
                return true;

            // If neither answers, both addresses are recorded in hex, e.g. "Slave Address 68 and
            // 6A fail.".
            ErrCode.SetError((int)ErrCode.Code.GeneralError, string.Format("Slave Address {0:X2} and {1:X2} fail.", (Byte)VR8050_Addr1, (Byte)VR8050_Addr2));
            return false;
        }

        /// <summary>
        /// VR8050 OTP.
        /// </summary>
        private static bool VR8050_OTP()
        {
            byte bData = 0;

            // Find out (S8050)Slave Address.
            if (!VR8050_Find_SlaveAddress())
                return false;

            ErrCode.Initiate();
            CaUtil.StdOut_Content((int)CaUtil.Content.Information, "Slave Address {0:X2} found.", bSlaveAddr);

            // Check.
            CaUtil.StdOut_Content((int)CaUtil.Content.Information, "Check Register 0x0000 / 0x0001");
            // Programming continues only if both 0x0000 and 0x0001 read 0x00.
            if (!CheckReg(0x0000, 0x00)) return false;
            if (!CheckReg(0x0001, 0x00)) return false;

            // Set Reg 0x0020, 0x002A.
            if (!WriteReg(0x0020, 0x28)) return false;
            if (!ReadReg(0x002A, ref bData)) return false;
            // A read-modify-write sets only bit 0 of 0x002A, e.g. 0x04 becomes 0x05, before the
            // target values are written.
            bData |= 0x01;
            if (!WriteReg(0x002A, bData)) return false;

            // Reg-0x0000/0x0001.
            CaUtil.StdOut_Content((int)CaUtil.Content.Information, "Write Register 0x0000 = 0x90");
            if (!WriteReg(0x0000, 0x90)) return false;
            CaUtil.StdOut_Content((int)CaUtil.Content.Information, "Write Register 0x0001 = 0x50");
            if (!WriteReg(0x0001, 0x50)) return false;

            // Reset Reg 0x002A.
            if (!ReadReg(0x002A, ref bData)) return false;
            // Clears bit 0 again while keeping the other bits, e.g. 0x05 & 0xFE gives 0x04.
            bData &= 0xFE;
            if (!WriteReg(0x002A, bData)) return false;

            // Reg-0x0000/0x0001.
            if (!CheckReg(0x0000, 0x90)) return false;
            if (!CheckReg(0x0001, 0x50)) return false;

            CaUtil.StdOut_Content((int)CaUtil.Content.Information, "Process Finished");
            return true;
        }

        /// <summary>
        /// VR8300 OTP.
        /// </summary>
        private static bool VR8300_OTP()
        {
            byte bData = 0;
            // VR8300 uses its single fixed address; no search is made.
            bSlaveAddr = VR8300_Addr;
            //TP1 is fix to 0x00.
            CaUtil.StdOut_Content((int)CaUtil.Content.Information, "Check Register 0x0002 / 0x0000 / 0x0003 / 0x0004");
            // Only 0x0000 is required to read 0x00 before programming goes on.
            if (!CheckReg(0x0000, 0x00)) return false;
            // 0x0022 and 0x0023 are written before bit 0 of 0x002A is set.
            if (!WriteReg(0x0022, 0x11)) return false;

            if (!WriteReg(0x0023, 0x0c)) return false;

            // Set Reg 0x0020, 0x002A.
            if (!WriteReg(0x0020, 0x28)) return false;
            if (!ReadReg(0x002A, ref bData)) return false;
            // The same bit-0 set/clear of 0x002A as in VR8050_OTP wraps the four target writes.
            bData |= 0x01;
            if (!WriteReg(0x002A, bData)) return false;

            CaUtil.StdOut_Content((int)CaUtil.Content.Information, "Write Register 0x0002 = 0x33");
            if (!WriteReg(0x0002, 0x33)) return false;

            CaUtil.StdOut_Content((int)CaUtil.Content.Information, "Write Register 0x0000 = 0x77");
            if (!WriteReg(0x0000, 0x77)) return false;

            CaUtil.StdOut_Content((int)CaUtil.Content.Information, "Write Register 0x0003 = 0x10");
            if (!WriteReg(0x0003, 0x10)) return false;

            CaUtil.StdOut_Content((int)CaUtil.Content.Information, "Write Register 0x0004 = 0x10");
            if (!WriteReg(0x0004, 0x10)) return false;

            // Reset Reg 0x002A.
            if (!ReadReg(0x002A, ref bData)) return false;
            bData &= 0xFE;
            if (!WriteReg(0x002A, bData)) return false;

            // Chk.
            if (!CheckReg(0x0002, 0x33)) return false;
            if (!CheckReg(0x0000, 0x77)) return false;
            if (!CheckReg(0x0003, 0x10)) return false;
            if (!CheckReg(0x0004, 0x10)) return false;

            CaUtil.StdOut_Content((int)CaUtil.Content.Information, "Process Finished");
            return true;
        }

        /// <summary>
        /// VR8050 Check Register Data Integrity.
        /// </summary>
        private static bool VR8050_CHK()
        {
            byte bData0 = 0;
            byte bData1 = 0;

            // Find out (S8050)Slave Address.
            if (!VR8050_Find_SlaveAddress())
                return false;

            ErrCode.Initiate();
            CaUtil.StdOut_Content((int)CaUtil.Content.Information, "Slave Address {0:X2} found.", bSlaveAddr);

            // Passing true prints each value read, so both are shown even when the check fails.
            if (!ReadReg(0x0000, ref bData0, true)) return false;
            if (!ReadReg(0x0001, ref bData1, true)) return false;

            // Passes only if the registers hold exactly the values VR8050_OTP writes.
            if ((bData0 != 0x90) || (bData1 != 0x50))
            {
                CaUtil.StdOut_Content((int)CaUtil.Content.Information, "Check Failed");
                ErrCode.SetError((int)ErrCode.Code.GeneralError, "Check Failed");
                return false;
            }

            CaUtil.StdOut_Content((int)CaUtil.Content.Information, "Check Pass");
            return true;
        }

        /// <summary>
        /// VR8300 Check Register Data Integrity.
        /// </summary>
        private static bool VR8300_CHK()
        {
            byte bData2 = 0;
            byte bData0 = 0;
            byte bData3 = 0;
            byte bData4 = 0;
            // Uses the fixed VR8300 address, as VR8300_OTP does.
            bSlaveAddr = VR8300_Addr;

            if (!ReadReg(0x0002, ref bData2, true)) return false;
            if (!ReadReg(0x0000, ref bData0, true)) return false;
            if (!ReadReg(0x0003, ref bData3, true)) return false;
            if (!ReadReg(0x0004, ref bData4, true)) return false;

            // 0x0002 is compared under mask 0x77, so 0xB3 passes because 0xB3 & 0x77 = 0x33.
            // 0x0000 must equal 0x77 exactly, and 0x0003 and 0x0004 only need bit 0x10 set, so
            // 0x18 passes.
            if (((bData2 & 0x77) != 0x33) || (bData0 != 0x77) || ((bData3 & 0x10) != 0x10) || ((bData4 & 0x10) != 0x10))
            {
                CaUtil.StdOut_Content((int)CaUtil.Content.Information, "Check Failed");
                ErrCode.SetError((int)ErrCode.Code.GeneralError, "Check Failed");
                return false;
            }

            CaUtil.StdOut_Content((int)CaUtil.Content.Information, "Check Pass");
            return true;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using log4net;
using DrateTo.FunIsp;
using DrateTo.Hardware;

namespace DrateTo.Util
{
    /// <summary>
    /// I2C master of the EC, driven through port I/O. Its registers are reached either through a
    /// PMIO index/data pair ("PMIO_020C_80_42": index port 020Ch, data port 020Dh, I2C master
    /// block at index 80h, control register at index 42h) or through an EC channel ("62_66", see
    /// EcIf; block and control register at the EcIf EC RAM offsets).
    /// I2C master block: +0 CTRL (write 01h to start, reads 0 when done), +1 STS (0 ok, 1 NACK,
    /// else bus error), +2 slave address, +3 write length, +4 read length, +5 buffer of
    /// PMIO0_BufferLength bytes. A transfer writes the first write-length buffer bytes and then,
    /// after a repeated start, reads read-length bytes into the buffer.
    /// Chip registers are 16-bit: the address goes out high byte first, followed by the data to
    /// write, or followed by a read. With the actuator set (Initiate_Actuator), the transfer to the
    /// target goes through the mailbox of the chip at the I2C address, as the kit's actuator does.
    /// </summary>
    public class I2CM_Dev
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        const byte I2CM_CTRL = 0;
        const byte I2CM_STS = 1;
        const byte I2CM_SADDR = 2;
        const byte I2CM_WLEN = 3;
        const byte I2CM_RLEN = 4;
        const byte I2CM_BUF = 5;
        const byte I2CM_CMD_START = 0x01;
        const byte I2CM_STS_NACK = 0x01;
        const int I2CM_WAIT_MS = 1000;

        public readonly int PMIO0_BufferLength = 34;
        /// <summary>
        /// Data bytes per burst: the buffer minus the 2 address bytes, or the actuator's length.
        /// </summary>
        public ushort BurstLen = 32;
        /// <summary>
        /// One-shot: the next call returns true on a NACK, leaving its read data untouched.
        /// </summary>
        public bool bSkipErr_Nack = false;

        bool bEcPort = false;
        UInt16 uPort0 = 0;      // PMIO index port, or EC data port
        UInt16 uPort1 = 0;      // PMIO data port, or EC command port
        byte bBlock = 0;
        byte bCtrlReg = 0;
        byte bSlaveAddr = 0;

        byte bTargetAddr = 0;
        UInt16 uActBase = 0;

        bool bNack = false;
        byte[] bWrBuf = new byte[300];
        byte[] bRdBuf = new byte[300];
        private List<RegInfo> regList = new List<RegInfo>();

        /// <summary>
        /// bEcPort tells an EC channel config ("62_66") from a PMIO config.
        /// </summary>
        public bool Initiate(string strConfig, byte bAddr, bool bEcPort)
        {
            Match m;

            this.bEcPort = bEcPort;
            if (bEcPort)
            {
                if (!EcIf.ParseConfig(strConfig, ref uPort0, ref uPort1)) return false;
                bBlock = EcIf.EC_RAM_I2CM;
                bCtrlReg = EcIf.EC_RAM_CTRL;
            }
            else
            {
                m = Regex.Match(strConfig ?? "", "PMIO_([0-9a-f]{4})_([0-9a-f]{2})_([0-9a-f]{2})", RegexOptions.IgnoreCase);
                if (!m.Success)
                {
                    ErrCode.SetError(ErrCode.Err_Invalid_Parameter, "PMIO config invalid: {0}", strConfig);
                    return false;
                }
                uPort0 = UInt16.Parse(m.Groups[1].Value, NumberStyles.HexNumber);
                uPort1 = (UInt16)(uPort0 + 1);
                bBlock = byte.Parse(m.Groups[2].Value, NumberStyles.HexNumber);
                bCtrlReg = byte.Parse(m.Groups[3].Value, NumberStyles.HexNumber);
            }
            bSlaveAddr = bAddr;
            uActBase = 0;
            BurstLen = (ushort)(PMIO0_BufferLength - 2);

            if (!DrvSys.Initiate())
            {
                ErrCode.SetError(ErrCode.Err_MCU_I2CM_Failed, "Port IO driver not available.");
                return false;
            }
            log.InfoFormat("I2CM {0}  Slave {1:X2}h", strConfig, bAddr);
            return true;
        }

        /// <summary>
        /// Reaches the target bTarget through the mailbox at strBaseAddr (hex) of the chip at
        /// bActuator; bursts are limited to nBurstLen.
        /// </summary>
        public bool Initiate_Actuator(string strConfig, byte bTarget, byte bActuator, string strBaseAddr, int nBurstLen)
        {
            if (!Initiate(strConfig, bActuator, false)) return false;
            bTargetAddr = bTarget;
            uActBase = UInt16.Parse(strBaseAddr, NumberStyles.HexNumber);
            BurstLen = (ushort)nBurstLen;
            return true;
        }

        public bool EnableUSB(bool bEnable)
        {
            return Ctrl_Update(EcIf.CTRL_USB_EN, bEnable);
        }

        public bool EnablePDAccess(bool bEnable)
        {
            return Ctrl_Update(EcIf.CTRL_PD_ACCESS, bEnable);
        }

        public bool RegRead(UInt16 uiAddr, ref byte bData, bool bActuator = false)
        {
            bRdBuf[0] = bData;
            if (!RegRead_Burst(uiAddr, bRdBuf, 0, 1, bActuator)) return false;
            bData = bRdBuf[0];
            return true;
        }

        public bool RegWrite(UInt16 uiAddr, byte bData, bool bActuator = false)
        {
            return Reg_Access(uiAddr, new byte[] { bData }, 0, 1, false, bActuator);
        }

        public bool RegRead_Burst(UInt16 uiAddr, byte[] bBuffer, int nOffset, int nCount, bool bActuator = false)
        {
            return Reg_Access(uiAddr, bBuffer, nOffset, nCount, true, bActuator);
        }

        public bool RegWrite_Burst(UInt16 uiAddr, byte[] bBuffer, int nOffset, int nCount)
        {
            return Reg_Access(uiAddr, bBuffer, nOffset, nCount, false, false);
        }

        public void RegWrite_Multi_Init()
        {
            regList.Clear();
        }

        public void RegWrite_Multi_Add(UInt16 uiAddr, byte bData)
        {
            regList.Add(new RegInfo(uiAddr, bData));
        }

        /// <summary>
        /// Writes in the order added; the first failure stops the rest.
        /// </summary>
        public bool RegWrite_Multi_Exec()
        {
            foreach (RegInfo reg in regList)
            {
                if (!RegWrite(reg.Addr, reg.Data)) return false;
            }
            return true;
        }

        //------------------------------------------------------------------

        private bool Reg_Access(UInt16 uiAddr, byte[] bBuffer, int nOffset, int nCount, bool bRead, bool bActuator)
        {
            bool bSkip = bSkipErr_Nack;
            bSkipErr_Nack = false;
            bNack = false;

            bool bRst;
            if (bActuator)
            {
                bWrBuf[0] = CaConverter.Msb(uiAddr);
                bWrBuf[1] = CaConverter.Lsb(uiAddr);
                if (bRead)
                {
                    bRst = Act_ExecTask(2, nCount, bBuffer, nOffset);
                }
                else
                {
                    Array.Copy(bBuffer, nOffset, bWrBuf, 2, nCount);
                    bRst = Act_ExecTask(2 + nCount, 0, null, 0);
                }
            }
            else if (bRead)
                bRst = Chip_Read(bSlaveAddr, uiAddr, bBuffer, nOffset, nCount);
            else
                bRst = Chip_Write(bSlaveAddr, uiAddr, bBuffer, nOffset, nCount);

            if (!bRst && bNack)
            {
                if (bSkip) return true;
                ErrCode.SetError(ErrCode.Err_MCU_I2CM_Failed, "I2C Master: NACK");
            }
            return bRst;
        }

        /// <summary>
        /// Reads nCount bytes from register uiAddr on, split into buffer-sized transfers.
        /// </summary>
        private bool Chip_Read(byte bAddr, UInt16 uiAddr, byte[] bBuffer, int nOffset, int nCount)
        {
            byte[] bAddrBuf = new byte[2];
            while (nCount > 0)
            {
                int n = Math.Min(nCount, PMIO0_BufferLength);
                bAddrBuf[0] = CaConverter.Msb(uiAddr);
                bAddrBuf[1] = CaConverter.Lsb(uiAddr);
                if (!I2C_Transfer(bAddr, bAddrBuf, 2, bBuffer, nOffset, n)) return false;
                uiAddr = (UInt16)(uiAddr + n);
                nOffset += n;
                nCount -= n;
            }
            return true;
        }

        private bool Chip_Write(byte bAddr, UInt16 uiAddr, byte[] bBuffer, int nOffset, int nCount)
        {
            byte[] bFrame = new byte[PMIO0_BufferLength];
            while (nCount > 0)
            {
                int n = Math.Min(nCount, PMIO0_BufferLength - 2);
                bFrame[0] = CaConverter.Msb(uiAddr);
                bFrame[1] = CaConverter.Lsb(uiAddr);
                Array.Copy(bBuffer, nOffset, bFrame, 2, n);
                if (!I2C_Transfer(bAddr, bFrame, 2 + n, null, 0, 0)) return false;
                uiAddr = (UInt16)(uiAddr + n);
                nOffset += n;
                nCount -= n;
            }
            return true;
        }

        /// <summary>
        /// One mailbox task: idle check, frame (result, target, lengths, bWrBuf) at base + 1,
        /// trigger at base, poll until base reads 0, result 1 = done, read data after the frame.
        /// </summary>
        private bool Act_ExecTask(int nWrLen, int nRdLen, byte[] bBuffer, int nOffset)
        {
            byte[] bSts = new byte[2];
            byte[] bFrame = new byte[4 + nWrLen];

            if (!Chip_Read(bSlaveAddr, uActBase, bSts, 0, 1)) return false;
            if (bSts[0] != 0)
            {
                ErrCode.SetError(ErrCode.Err_I2C_Actuator_Error, "Wait for Actuator Idle Timeout");
                return false;
            }

            bFrame[0] = 0;
            bFrame[1] = bTargetAddr;
            bFrame[2] = (byte)nWrLen;
            bFrame[3] = (byte)nRdLen;
            Array.Copy(bWrBuf, 0, bFrame, 4, nWrLen);
            if (!Chip_Write(bSlaveAddr, (UInt16)(uActBase + DevCyneRo.Act_Off_I2C_Rsp), bFrame, 0, bFrame.Length)) return false;
            if (!Chip_Write(bSlaveAddr, uActBase, new byte[] { DevCyneRo.Act_Cmd_I2C }, 0, 1)) return false;

            DateTime dtStart = DateTime.Now;
            while (true)
            {
                if (!Chip_Read(bSlaveAddr, uActBase, bSts, 0, 2)) return false;
                if (bSts[0] == 0) break;
                if (DateTime.Now.Subtract(dtStart).TotalSeconds > 2)
                {
                    ErrCode.SetError(ErrCode.Err_I2C_Actuator_Error, "Actuator: Read Result Timeout");
                    return false;
                }
                Thread.Sleep(2);
            }
            if (bSts[1] != DevCyneRo.Act_Rst_Successful)
            {
                ErrCode.SetError(ErrCode.Err_I2C_Actuator_Error, "Actuator: Result Fail");
                return false;
            }
            if (nRdLen == 0) return true;
            return Chip_Read(bSlaveAddr, (UInt16)(uActBase + DevCyneRo.Act_Off_I2C_Buf + nWrLen), bBuffer, nOffset, nRdLen);
        }

        /// <summary>
        /// One controller transfer; read data lands in bRead only on success.
        /// </summary>
        private bool I2C_Transfer(byte bAddr, byte[] bWrite, int nWrLen, byte[] bRead, int nRdOffset, int nRdLen)
        {
            byte bVal = 0;

            if (!Reg_Out(I2CM_SADDR, bAddr)) return false;
            if (!Reg_Out(I2CM_WLEN, (byte)nWrLen)) return false;
            if (!Reg_Out(I2CM_RLEN, (byte)nRdLen)) return false;
            for (int i = 0; i < nWrLen; i++)
            {
                if (!Reg_Out((byte)(I2CM_BUF + i), bWrite[i])) return false;
            }
            if (!Reg_Out(I2CM_CTRL, I2CM_CMD_START)) return false;

            DateTime dtStart = DateTime.Now;
            while (true)
            {
                if (!Reg_In(I2CM_CTRL, ref bVal)) return false;
                if (bVal == 0) break;
                if (DateTime.Now.Subtract(dtStart).TotalMilliseconds > I2CM_WAIT_MS)
                {
                    ErrCode.SetError(ErrCode.Err_MCU_I2CM_Failed, "I2C Master: Busy Timeout");
                    return false;
                }
                Thread.Sleep(1);
            }

            if (!Reg_In(I2CM_STS, ref bVal)) return false;
            if (bVal == I2CM_STS_NACK)
            {
                bNack = true;
                return false;
            }
            if (bVal != 0)
            {
                ErrCode.SetError(ErrCode.Err_MCU_I2CM_Failed, "I2C Master: Bus Error {0:X2}h", bVal);
                return false;
            }

            for (int i = 0; i < nRdLen; i++)
            {
                if (!Reg_In((byte)(I2CM_BUF + i), ref bRead[nRdOffset + i])) return false;
            }
            return true;
        }

        private bool Ctrl_Update(byte bMask, bool bSet)
        {
            byte bVal = 0;
            if (!Reg_In(bCtrlReg, ref bVal, false)) return false;
            bVal = (byte)(bSet ? (bVal | bMask) : (bVal & ~bMask));
            return Reg_Out(bCtrlReg, bVal, false);
        }

        /// <summary>
        /// Register of the I2C master block (bBlockReg) or, without it, of the whole space.
        /// </summary>
        private bool Reg_Out(byte bReg, byte bData, bool bBlockReg = true)
        {
            if (bBlockReg) bReg = (byte)(bBlock + bReg);
            if (bEcPort) return EcIf.EC_Write(uPort0, uPort1, bReg, bData);
            DrvSys.IoWrite(uPort0, bReg);
            return DrvSys.IoWrite(uPort1, bData);
        }

        private bool Reg_In(byte bReg, ref byte bData, bool bBlockReg = true)
        {
            if (bBlockReg) bReg = (byte)(bBlock + bReg);
            if (bEcPort) return EcIf.EC_Read(uPort0, uPort1, bReg, ref bData);
            DrvSys.IoWrite(uPort0, bReg);
            return DrvSys.IoRead(uPort1, ref bData);
        }
    }
}

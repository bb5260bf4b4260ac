/*
 * Tunes redriver registers for a list of chips read from an XML profile. Cfg loads the profile the
 * first time it is read, and Save writes it back. GenerateCSV turns one chip's eight JYS bytes
 * into a text file of hex lines. Action opens the kit device, builds the register list with
 * Reg_PrepareList and sends it in one of two ways: as I2C actuator tasks through Action_PD, or as
 * EJ903 PD command sequences. The helpers share static state (the device, the register list, the
 * buffers and the SOP header mask), so Reg_PrepareList must run before either send path, and
 * EJ903_Init must run before the other EJ903 helpers.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using System.Threading;

using log4net;
using System.Reflection;

using DrateTo.Hardware;
using DrateTo.FunHwSetting;
using DrateTo.Util;

namespace DrateTo.FunRedriver
{
    public class RdrUtil
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Initialize
        /// <summary>
        /// The file name is appended with no separator, so ProfileDirectory must carry its own
        /// trailing separator for the path to resolve.
        /// </summary>
        static string strConfigFile = CaUtil.ProfileDirectory + @"PD_RedriverTuning.xml";
        /// <summary>
        /// One device object is shared by every Action call; InitiateKit opens it and Action closes
        /// it after the switch.
        /// </summary>
        private static DevCyneRo dev = new DevCyneRo();

        /// <summary>
        /// Cached profile object; it stays null until Cfg is first read.
        /// </summary>
        private static RedriverTuningConfig cfgObj;
        public static RedriverTuningConfig Cfg
        {
            get
            {
                // The profile is read from disk only on first access; later calls return the same
                // object, so edits made through Cfg live in memory until Save.
                if (cfgObj == null) cfgObj = (RedriverTuningConfig)CaUtil.Deserialize_Load(strConfigFile, typeof(RedriverTuningConfig));
                return cfgObj;
            }
        }

        /// <summary>
        /// Serializes the cached object rather than reloading it; if Cfg was never read, cfgObj is
        /// still null when it is passed here.
        /// </summary>
        public static void Save()
        {
            CaUtil.Serialize_Save(strConfigFile, typeof(RedriverTuningConfig), cfgObj);
        }
        #endregion

        #region Generate CSV
        /// <summary>
        /// Writer used by CSV_WriteByte; it is only valid inside GenerateCSV, between its creation
        /// and Close.
        /// </summary>
        private static StreamWriter sf;
        /// <summary>
        /// Writes one byte per line as uppercase two-digit hex with a 0x prefix, e.g. 10 becomes
        /// "0x0A".
        /// </summary>
        private static void CSV_WriteByte(byte bData)
        {
            sf.WriteLine("0x{0:X2}", bData);
        }

        /// <summary>
        /// Scratch copy of the eight JYS bytes; each GenerateCSV call overwrites it.
        /// </summary>
        private static byte[] RegSet = new byte[8];
        /// <summary>
        /// Copies B0..B7 in order into RegSet[0..7]. The cast throws InvalidCastException unless
        /// RedriverCfg holds a CFG_JYS, and GenerateCSV's catch turns that into a failure box.
        /// </summary>
        private static void JYS_to_RegSet(RdrSetting setting)
        {
            int index = 0;

            CFG_JYS objJYS = (CFG_JYS)setting.RedriverCfg;

            RegSet[index++] = objJYS.B0;
            RegSet[index++] = objJYS.B1;
            RegSet[index++] = objJYS.B2;
            RegSet[index++] = objJYS.B3;
            RegSet[index++] = objJYS.B4;
            RegSet[index++] = objJYS.B5;
            RegSet[index++] = objJYS.B6;
            RegSet[index++] = objJYS.B7;
           
        }
        /// <summary>
        /// Layout: a "******" line, then groups each closed by "******". There are six groups of
        /// four byte pairs (M0 to M3, HS0, HS1), one line for the mode, seven zero lines, then
        /// eight zero lines. An epIndex out of range or a write error reaches the catch.
        /// </summary>
        public static void GenerateCSV(int epIndex, Mode_Sel mod, string strFileName)
        {
            try
            {
                RdrSetting setting = Cfg.ChipList[epIndex];
                JYS_to_RegSet(setting);

                sf = new StreamWriter(strFileName);
                sf.WriteLine("******");

                // Each pair is an even-index byte followed by an odd-index byte whose low two bits
                // are replaced by the group's mode number. >>2<<2 clears bits 0 and 1, then |n
                // sets them: RegSet[1]=0x37 becomes 0x34, and for M1 0x35.
                CSV_WriteByte(RegSet[0]); CSV_WriteByte((byte)((RegSet[1]>>2<<2)|0));//M0
                CSV_WriteByte(RegSet[2]); CSV_WriteByte((byte)((RegSet[3] >>2 << 2)|0));
                CSV_WriteByte(RegSet[4]); CSV_WriteByte((byte)((RegSet[5] >>2 << 2)|0));
                CSV_WriteByte(RegSet[6]); CSV_WriteByte((byte)((RegSet[7] >>2 << 2)|0));
                sf.WriteLine("******");

                CSV_WriteByte(RegSet[0]); CSV_WriteByte((byte)((RegSet[1] >> 2 << 2)|1));//M1
                CSV_WriteByte(RegSet[2]); CSV_WriteByte((byte)((RegSet[3] >> 2 << 2)|1));
                CSV_WriteByte(RegSet[4]); CSV_WriteByte((byte)((RegSet[5] >> 2 << 2)|1));
                CSV_WriteByte(RegSet[6]); CSV_WriteByte((byte)((RegSet[7] >> 2 << 2)|1));
                sf.WriteLine("******");

                // From here on, the pairs are picked by index as written rather than walking
                // RegSet in sequence.
                CSV_WriteByte(RegSet[6]); CSV_WriteByte((byte)((RegSet[7] >> 2 << 2)|2));//M2
                CSV_WriteByte(RegSet[2]); CSV_WriteByte((byte)((RegSet[3] >> 2 << 2)|2));
                CSV_WriteByte(RegSet[6]); CSV_WriteByte((byte)((RegSet[7] >> 2 << 2)|2));
                CSV_WriteByte(RegSet[6]); CSV_WriteByte((byte)((RegSet[7] >> 2 << 2)|2));
                sf.WriteLine("******");

                CSV_WriteByte(RegSet[0]); CSV_WriteByte((byte)((RegSet[1] >> 2 << 2)|3));//M3
                CSV_WriteByte(RegSet[0]); CSV_WriteByte((byte)((RegSet[1] >> 2 << 2)|3));
                CSV_WriteByte(RegSet[0]); CSV_WriteByte((byte)((RegSet[1] >> 2 << 2)|3));
                CSV_WriteByte(RegSet[0]); CSV_WriteByte((byte)((RegSet[1] >> 2 << 2)|3));
                sf.WriteLine("******");

                // In the HS groups the first two pairs carry mode 2 (mode 3 in HS1) and the last
                // two carry mode 0.
                CSV_WriteByte(RegSet[2]); CSV_WriteByte((byte)((RegSet[3] >> 2 << 2)|2));//HS0
                CSV_WriteByte(RegSet[2]); CSV_WriteByte((byte)((RegSet[3] >> 2 << 2)|2));
                CSV_WriteByte(RegSet[4]); CSV_WriteByte((byte)((RegSet[5] >> 2 << 2)|0));
                CSV_WriteByte(RegSet[6]); CSV_WriteByte((byte)((RegSet[7] >> 2 << 2)|0));
                sf.WriteLine("******");

                CSV_WriteByte(RegSet[0]); CSV_WriteByte((byte)((RegSet[1] >> 2 << 2)|3));//HS1
                CSV_WriteByte(RegSet[0]); CSV_WriteByte((byte)((RegSet[1] >> 2 << 2)|3));
                CSV_WriteByte(RegSet[4]); CSV_WriteByte((byte)((RegSet[5] >> 2 << 2)|0));
                CSV_WriteByte(RegSet[6]); CSV_WriteByte((byte)((RegSet[7] >> 2 << 2)|0));
                sf.WriteLine("******");

                // The enum is written as a single byte; the cast keeps only the low 8 bits of its
                // value.
                CSV_WriteByte((byte)mod);
                sf.WriteLine("******");

                for (int i = 0; i < 7; i++) CSV_WriteByte(0);
                sf.WriteLine("******");

                for (int i = 0; i < 8; i++) CSV_WriteByte(0);
                sf.WriteLine("******");

                sf.Close();
                CaUtil.ShowMsgBox_Ok("Generate CSV file OK");
            }
            catch (Exception ex)
            {
                log.Error(ex);
                CaUtil.ShowMsgBox_Failed("Generate CSV file failed");
            }
        }
        #endregion

        #region Action
        /// <summary>
        /// The EJ899 and EJ732 paths use the same actuator address. They differ only in the buffer
        /// value: 0xAC00 here, or 0x85F0 set inline in Action.
        /// </summary>
        const byte EJ899_Actuator_I2C_Addr = 0xC0;
        const ushort EJ899_Actuator_Buffer = 0xAC00;

        const byte EJ732_Actuator_I2C_Addr = 0xC0;

        const byte EJ903_CMD_READ = 0x00;
        const byte EJ903_CMD_WRITE = 0x20;
        /// <summary>
        /// Only the low byte 0xA8 is sent. EJ903_I2C_Write also treats this value read back from
        /// the return register as success.
        /// </summary>
        const ushort EJ903_RegAddress = 0x00A8;
        const byte EJ903_EXT_CMD_READ = 0x01;
        const byte EJ903_EXT_CMD_WRITE = 0x10;

        /// <summary>
        /// Shared by every Action_PD write; only bWrBuf[0] and bWrBuf[1] are filled per register.
        /// </summary>
        static byte[] bWrBuf = new byte[100];
        static byte[] bRdBuf = new byte[100];

        /// <summary>
        /// EJ903_Init sets this to 0x10 for SOP1 or 0x20 for SOP2, and each EJ903 command helper
        /// ORs it into the command type.
        /// </summary>
        static byte bMskSopMsgHdr = 0;

        /// <summary>
        /// Runs one chip's full write. It logs the selection, opens the kit, builds the register
        /// list, then sends it by the path that Ctrl selects. Any exception, including an epIndex
        /// out of range, is logged and reported as a failure.
        /// </summary>
        public static void Action(int epIndex)
        {
            try
            {
                bool IsCC = false;
                bool IsOK = true;

                RdrSetting setting = Cfg.ChipList[epIndex];
                MsgView.LogMsgTime("--- {0} : {1} ---", setting.Sel, setting.Ctrl);

                if (!dev.InitiateKit())
                {
                    CaUtil.ShowMsgBox_Failed("Initiate Kit Device failed");
                    return;
                }
                Reg_PrepareList(setting);

                switch (setting.Ctrl)
                {
                    case Redriver_Ctrl.Kit_SOP_EJ899:
                    case Redriver_Ctrl.Kit_SOP_EJ732:
                    case Redriver_Ctrl.Kit_I2C_EJ899:
                    case Redriver_Ctrl.Kit_I2C_EJ732:
                        {
                            // EJ899 values are the defaults; the EJ732 variants override the
                            // buffer, and the SOP variants add a CC connection.
                            byte ActuatorAddr = EJ899_Actuator_I2C_Addr;
                            ushort ActuatorBuf = EJ899_Actuator_Buffer;
                            if (setting.Ctrl == Redriver_Ctrl.Kit_SOP_EJ899 || setting.Ctrl == Redriver_Ctrl.Kit_SOP_EJ732)
                            {
                                IsCC = true;
                            }
                            if (setting.Ctrl == Redriver_Ctrl.Kit_SOP_EJ732 || setting.Ctrl == Redriver_Ctrl.Kit_I2C_EJ732)
                            {
                                ActuatorAddr = EJ732_Actuator_I2C_Addr;
                                ActuatorBuf = 0x85F0;
                            }
                            if (!Action_PD(IsCC, setting, ActuatorAddr, ActuatorBuf)) IsOK = false;
                        } break;
                    case Redriver_Ctrl.Kit_SOP1_EJ903:
                    case Redriver_Ctrl.Kit_SOP2_EJ903:
                        bool IsSOP1 = (setting.Ctrl == Redriver_Ctrl.Kit_SOP1_EJ903);
                        if (!Action_EJ903(IsSOP1, setting)) IsOK = false;
                        break;
                }

                // Failure paths have already shown their own message, so only success is reported
                // here. The device is closed after either outcome, but not when InitiateKit failed
                // and returned early.
                if (IsOK) CaUtil.ShowMsgBox_Ok("Write to redriver successful.");
                dev.Close();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                CaUtil.ShowMsgBox_Failed("Write to redriver failed");
            }
        }

        /// <summary>
        /// Ordered address/value pairs, rebuilt on each Action call and walked in order by both
        /// send paths.
        /// </summary>
        static List<RegItem> RegListA1D1 = new List<RegItem>();

        /// <summary>
        /// For JYS13002 or JYS13004 the list holds the eight configured bytes at addresses 0 to 7,
        /// followed by that chip's fixed list from the profile. Any other Sel leaves the list
        /// empty, so nothing is sent. cfgObj is read directly, relying on Action having already
        /// read Cfg.
        /// </summary>
        private static void Reg_PrepareList(RdrSetting setting)
        {
            RegListA1D1.Clear();
            switch (setting.Sel)
            {
                case Redriver_Sel.JYS13002:
                case Redriver_Sel.JYS13004:
                    CFG_JYS objJYS = (CFG_JYS)setting.RedriverCfg;
                    RegListA1D1.Add(new RegItem(0x0000, objJYS.B0));
                    RegListA1D1.Add(new RegItem(0x0001, objJYS.B1));
                    RegListA1D1.Add(new RegItem(0x0002, objJYS.B2));
                    RegListA1D1.Add(new RegItem(0x0003, objJYS.B3));
                    RegListA1D1.Add(new RegItem(0x0004, objJYS.B4));
                    RegListA1D1.Add(new RegItem(0x0005, objJYS.B5));
                    RegListA1D1.Add(new RegItem(0x0006, objJYS.B6));
                    RegListA1D1.Add(new RegItem(0x0007, objJYS.B7));
                    if (setting.Sel == Redriver_Sel.JYS13002) Reg_AddRegA1D1(cfgObj.JYS13002_FIXED);
			        else Reg_AddRegA1D1(cfgObj.JYS13004_FIXED);
                    break;
            }
        }

        /// <summary>
        /// Appends entries in profile order and keeps duplicates, so a repeated address is sent
        /// once for each occurrence.
        /// </summary>
        private static void Reg_AddRegA1D1(List<RegA1D1> addList)
        {
            for(int i=0; i<addList.Count; i++)
            {
                RegListA1D1.Add(new RegItem(addList[i].addr, addList[i].val));
            }
        }

        /// <summary>
        /// Optionally connects CC, sets the actuator buffer once, then sends each register as a
        /// two-byte payload (address, value). It returns false at the first failure; registers
        /// already written stay written.
        /// </summary>
        private static bool Action_PD(bool IsCC, RdrSetting setting, byte ActuatorAddr, ushort ActuatorBuf)
        {
            if (IsCC)
            {
                // Only the SOP variants need the CC connection; the I2C variants go straight to
                // the actuator.
                if (!dev.CC_Connect(false))
                {
                    CaUtil.ShowMsgBox_Failed("CC Connect failed");
                    return false;
                }
            }
            dev.I2CM_Actuator_SetInfo(ActuatorBuf);
            foreach (RegItem reg in RegListA1D1)
            {
                // The cast keeps only the low 8 bits of the register address.
                bWrBuf[0] = (byte)reg.Addr;
                bWrBuf[1] = reg.Value;
                if (!dev.I2CM_Actuator_ExecTask(ActuatorAddr, setting.I2cAddr, 2, 0, bWrBuf, bRdBuf, IsCC))
                {
                    CaUtil.ShowMsgBox_Failed("I2C failed. addr={0:X2} value={1:X2}", (byte)reg.Addr, reg.Value);
                    return false;
                }
                MsgView.LogMsgTime("addr={0:X2} value={1:X2}", (byte)reg.Addr, reg.Value);
            }
            return true;
        }

        /// <summary>
        /// Each register is wrapped in its own enter and exit command. Any helper failure ends the
        /// loop after that helper has shown its message box.
        /// </summary>
        private static bool Action_EJ903(bool IsSOP1, RdrSetting setting)
        {
            if (!EJ903_Init(IsSOP1)) goto EndFunc;

            foreach (RegItem reg in RegListA1D1)
            {
                if (!EJ903_EnterMode()) goto EndFunc;
                if (!EJ903_I2C_Write((byte)reg.Addr, reg.Value)) goto EndFunc;
                if (!EJ903_ExitMode()) goto EndFunc;

                MsgView.LogMsgTime("addr={0:X2} value={1:X2}", (byte)reg.Addr, reg.Value);
            }
            return true;
        EndFunc:
            return false;
        }
        
        /// <summary>
        /// Stores the SOP header mask, then writes the select and source registers. SOP1 and SOP2
        /// differ only in the mask and in the bit given to 0x80D3.
        /// </summary>
        private static bool EJ903_Init(bool IsSOP1)
        {
            if (!dev.RegUpdate(0x11, 0x809A, 0x04, 0x04)) goto EndFunc;//MS_PM_PD_CMDI_SEL
            if (IsSOP1)
            {
                bMskSopMsgHdr = 0x10;
                if (!dev.RegUpdate(0x11, 0x80D3, 0x01, 0x01)) goto EndFunc;//MS_CC0_1_SEL
            }
            else
            {
                bMskSopMsgHdr = 0x20;
                if (!dev.RegUpdate(0x11, 0x80D3, 0x02, 0x02)) goto EndFunc;//MS_CC0_1_SEL
            }
            if (!dev.RegWrite(0x11, 0x8344, 0x0F)) goto EndFunc;//MS_PM_PD_CMDI_SEL_SOURCE_ON_EVENT
            return true;
        EndFunc:
            CaUtil.ShowMsgBox_Failed("Initiate failed.");
            return false;
        }

        /// <summary>
        /// EnterMode and ExitMode differ only in the first data byte (0x04 vs 0x05) and the
        /// expected return value (0x44 vs 0x45).
        /// </summary>
        private static bool EJ903_EnterMode()
        {
            byte bVal = 0;
            if (!dev.RegWrite(0x11, 0x8345, (byte)(bMskSopMsgHdr | 0x01))) goto EndFunc;//MS_PM_PD_CMD_TYPE
            if (!dev.RegWrite(0x11, 0x830C, 0x04)) goto EndFunc;//MS_PM_PD_CMD_DATA[0]
            if (!dev.RegWrite(0x11, 0x830D, 0xA1)) goto EndFunc;//MS_PM_PD_CMD_DATA[1]
            if (!dev.RegWrite(0x11, 0x830E, 0x4E)) goto EndFunc;//MS_PM_PD_CMD_DATA[2]
            if (!dev.RegWrite(0x11, 0x830F, 0x1E)) goto EndFunc;//MS_PM_PD_CMD_DATA[3]
            if (!dev.RegWrite(0x11, 0x834F, 0x01)) goto EndFunc;//MS_PM_PD_FIRE_FLAG
            // Waits 3 ms after the fire flag before reading the return register, whose value
            // decides success.
            System.Threading.Thread.Sleep(3);
            if (!dev.RegRead(0x11, 0x8328, ref bVal)) goto EndFunc;//MS_PM_PD_CMD_RETURN
            if (bVal != 0x44) goto EndFunc;
            return true;
        EndFunc:
            CaUtil.ShowMsgBox_Failed("EJ903_EnterMode failed.");
            return false;
        }

        private static bool EJ903_ExitMode()
        {
            byte bVal = 0;
            if (!dev.RegWrite(0x11, 0x8345, (byte)(bMskSopMsgHdr | 0x01))) goto EndFunc;//MS_PM_PD_CMD_TYPE
            if (!dev.RegWrite(0x11, 0x830C, 0x05)) goto EndFunc;//MS_PM_PD_CMD_DATA[0]
            if (!dev.RegWrite(0x11, 0x830D, 0xA1)) goto EndFunc;//MS_PM_PD_CMD_DATA[1]
            if (!dev.RegWrite(0x11, 0x830E, 0x4E)) goto EndFunc;//MS_PM_PD_CMD_DATA[2]
            if (!dev.RegWrite(0x11, 0x830F, 0x1E)) goto EndFunc;//MS_PM_PD_CMD_DATA[3]
            if (!dev.RegWrite(0x11, 0x834F, 0x01)) goto EndFunc;//MS_PM_PD_FIRE_FLAG
            System.Threading.Thread.Sleep(3);
            if (!dev.RegRead(0x11, 0x8328, ref bVal)) goto EndFunc;//MS_PM_PD_CMD_RETURN
            if (bVal != 0x45) goto EndFunc;
            return true;
        EndFunc:
            CaUtil.ShowMsgBox_Failed("EJ903_ExitMode failed.");
            return false;
        }

        private static bool EJ903_I2C_Write(byte bAddr, byte bData)
        {
            byte bVal = 0;

            // Command type is the SOP mask ORed with 0x02. Data bytes 5 and 6 carry the redriver
            // register address and value.
            if (!dev.RegWrite(0x11, 0x8345, (byte)(bMskSopMsgHdr | 0x02))) goto EndFunc;//MS_PM_PD_CMD_TYPE
            if (!dev.RegWrite(0x11, 0x830C, (byte)EJ903_RegAddress)) goto EndFunc;//MS_PM_PD_CMD_DATA[0]
            if (!dev.RegWrite(0x11, 0x830D, 0x24)) goto EndFunc;//MS_PM_PD_CMD_DATA[1]
            if (!dev.RegWrite(0x11, 0x830E, 0x4E)) goto EndFunc;//MS_PM_PD_CMD_DATA[2]
            if (!dev.RegWrite(0x11, 0x830F, 0x1E)) goto EndFunc;//MS_PM_PD_CMD_DATA[3]
            if (!dev.RegWrite(0x11, 0x8310, 0x10)) goto EndFunc;//MS_PM_PD_CMD_DATA[4]
            if (!dev.RegWrite(0x11, 0x8311, bAddr)) goto EndFunc;//MS_PM_PD_CMD_DATA[5]
            if (!dev.RegWrite(0x11, 0x8312, bData)) goto EndFunc;//MS_PM_PD_CMD_DATA[6]
            if (!dev.RegWrite(0x11, 0x8313, 0x00)) goto EndFunc;//MS_PM_PD_CMD_DATA[7]
            if (!dev.RegWrite(0x11, 0x834F, 0x01)) goto EndFunc;//MS_PM_PD_FIRE_FLAG
            System.Threading.Thread.Sleep(3);
            if (!dev.RegRead(0x11, 0x8328, ref bVal)) goto EndFunc;//MS_PM_PD_CMD_RETURN
            // bVal is promoted to compare with the ushort, so success means the return register
            // reads 0xA8.
            if (bVal != EJ903_RegAddress) goto EndFunc;
            return true;
        EndFunc:
            CaUtil.ShowMsgBox_Failed("EJ903_I2C_Write failed.");
            return false;
        }

        #endregion
    }
}

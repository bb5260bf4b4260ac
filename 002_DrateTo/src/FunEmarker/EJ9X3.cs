/*
 * Turns identity words read from a cable e-marker's OTP or MTP image into text: either a
 * multi-line VDO summary for display, or one CSV row appended to a log file. It also keeps a
 * per-bin-file serial number in the CfgCyneRo settings. Log_Update is the logging entry point:
 * under objLock it bumps the stored serial for strBinFileName into nSerialNumber, then writes a
 * header if the log file is new, followed by a row built by GetInfo_File. GetInfo_File pulls four
 * 32-bit words from the buffer and hands them to the GetInfo_Cable_* decoders, each of which maps
 * one bit field to a label. The static cfg and strBinFileName must be set before logging.
 */
using DrateTo.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using log4net;

namespace DrateTo.FunEmarker
{
    public class EJ9x3
    {
        #region "Const"
        // Poseidon(CCGx_ALL)
        public const int Poseidon_RegStart = 0x8000;
        public const int Poseidon_RegEnd = 0x8309;

        // Hestia(CCG8)
        public const int Hestia_RegStart = 0x0;
        public const int Hestia_RegEnd = 0xFF;

        public const int OTP_IDX_CHK = 35;
        public const int OTP_LEN = 64;
        public const int OTP_ALL_LEN = 256;
        /// <summary>
        /// OTP_LEN times OTP_BANK_CNT is 64 * 4 = 256, the same as OTP_ALL_LEN.
        /// </summary>
        public const int OTP_BANK_CNT = 4;
        public const int MTP_LEN = 8192;

        public const int MTP_OFF_HW_VER = 0x5C;
        public const int MTP_OFF_FW_EN = 0xF5;
        public const int MTP_OFF_FW_VER = 0xF8;
        public const int MTP_OFF_CRC = 0xFE;
        public const int MTP_OFF_HWSET1_VER = 0xFF;
        /// <summary>
        /// 0x1FF is MTP_OFF_HWSET1_VER (0xFF) plus 0x100.
        /// </summary>
        public const int MTP_OFF_HWSET2_VER = 0x1FF;

        public const int MTP_VER_LEN = 4;
        /// <summary>
        /// 254 is the same number as MTP_OFF_CRC (0xFE).
        /// </summary>
        public const int MTP_CRC_LEN = 254;

        public const byte MTP_HWSET1_VER_A0 = 0xA0;
        public const byte MTP_HWSET2_VER_A1 = 0xA1;
        #endregion

        #region Field
        /// <summary>
        /// Settings read by the logging path (LogEnable, LogFileName and the factory, machine and
        /// customer ids). It is null until the caller assigns it, and Log_Update dereferences it
        /// without a check.
        /// </summary>
        public static Emarker cfg = null;
        /// <summary>
        /// Key for the serial-number entry in CfgCyneRo and the File column of each row. It is
        /// matched case-insensitively, so names differing only in case share one counter.
        /// </summary>
        public static string strBinFileName = "";
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Serialises Log_Update so that two callers' load-increment-save of the counter and their
        /// file appends do not interleave.
        /// </summary>
        private static object objLock = new object();
        /// <summary>
        /// Last serial set by Log_Update_SN. GetInfo_File reads it for the SerialNumber column, so
        /// it only matches the stored counter right after Log_Update_SN in the same locked call.
        /// </summary>
        private static int nSerialNumber = 0;
        #endregion

        #region Log
        /// <summary>
        /// IsAll true drops every file's counter; false drops only the counter for strBinFileName,
        /// so that file's next Log_Update restarts at 1. If no entry exists, nothing is saved.
        /// Errors are logged, not thrown.
        /// </summary>
        public static void Log_Reset_SN(bool IsAll)
        {
            try
            {
                CfgCyneRo cfgCyneRo = CfgCyneRo.Load();

                if (IsAll)
                {
                    cfgCyneRo.Emarker.BinFileInfos.Clear();
                    cfgCyneRo.Save();
                }
                else
                {
                    BinFileInfo binFileInfo = cfgCyneRo.Emarker.BinFileInfos.Find(r => string.Compare(r.File, strBinFileName, true) == 0);
                    if (binFileInfo == null)
                        return;

                    cfgCyneRo.Emarker.BinFileInfos.Remove(binFileInfo);
                    cfgCyneRo.Save();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Returns 0 both for a file never logged and when loading fails, so a 0 result does not
        /// tell those apart.
        /// </summary>
        public static int Log_Get_SN()
        {
            try
            {
                CfgCyneRo cfgCyneRo = CfgCyneRo.Load();

                BinFileInfo binFileInfo = cfgCyneRo.Emarker.BinFileInfos.Find(r => string.Compare(r.File, strBinFileName, true) == 0);
                if (binFileInfo == null)
                    return 0;
                else
                    return binFileInfo.SN;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return 0;
            }
        }

        private static void Log_Update_SN()
        {
            try
            {
                CfgCyneRo cfgCyneRo = CfgCyneRo.Load();

                BinFileInfo binFileInfo = cfgCyneRo.Emarker.BinFileInfos.Find(r => string.Compare(r.File, strBinFileName, true) == 0);
                if (binFileInfo == null)
                {
                    binFileInfo = new BinFileInfo();
                    binFileInfo.File = strBinFileName;
                    // A new file starts at 1, not 0, so the first logged row for it ends its
                    // serial with 0000000001.
                    binFileInfo.SN = 1;
                    nSerialNumber = binFileInfo.SN;
                    cfgCyneRo.Emarker.BinFileInfos.Add(binFileInfo);

                    cfgCyneRo.Save();
                }
                else
                {
                    // The counter comes from freshly loaded settings each time, so it persists
                    // across runs; e.g. a stored 41 becomes 42, is saved, and is copied into
                    // nSerialNumber.
                    binFileInfo.SN++;
                    nSerialNumber = binFileInfo.SN;

                    cfgCyneRo.Save();
                }
            }
            catch (Exception ex)
            {
                // On failure nSerialNumber keeps its previous value, and Log_Update still goes on
                // to write the row with that value.
                log.Error(ex);
            }
        }

        private static void Log_Update_Content(bool IsOtp, bool bRst, byte[] bDataBuf)
        {
            try
            {
                string strFile = "";

                // 先看看 logfile 是否建立，若無則加入 header
                if (!File.Exists(cfg.LogFileName))
                {
                    // The header has 18 columns, matching the 5 + 7 + 3 + 3 values GetInfo_File
                    // emits in log mode.
                    strFile = "DateTime,File,CustomerID,MachineID,SerialNumber(YYYY/MM/DD-HH:MM:SS_FactoryID-MachineID_CableNumber),";
                    strFile += "Result,VID,PID,XID,bcdDevice,HW version,FW version,Product Type,Cable Latency,";
                    strFile += "USB Type-C plug to USB Type-C/Captive,Maximum VBUS Voltage,VBUS Current Handling Capability,USB Highest Speed";

                    File.AppendAllText(cfg.LogFileName, strFile + Environment.NewLine);
                }

                strFile = GetInfo_File(IsOtp, bDataBuf, true, bRst);
                File.AppendAllText(cfg.LogFileName, strFile + Environment.NewLine);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        public static void Log_Update(bool IsOtp, bool bRst, byte[] bDataBuf)
        {
            lock (objLock)
            {
                // When logging is disabled this returns before the counter moves, so serials count
                // only logged rows.
                if (!cfg.LogEnable)
                    return;

                // The serial must be bumped first, because GetInfo_File reads nSerialNumber when
                // building the row.
                Log_Update_SN();
                Log_Update_Content(IsOtp, bRst, bDataBuf);
            }
        }

        /// <summary>
        /// IsOtp picks where the four words sit: the OTP layout has them at offsets 0, 4, 8 and 16,
        /// the other layout at 64, 68, 72 and 84. The buffer therefore needs at least 20 or 88
        /// bytes, or BitConverter throws. Words are read in the machine's byte order. bRst only
        /// matters when IsLog is true.
        /// </summary>
        public static string GetInfo_File(bool IsOtp, byte[] bDataBuf, bool IsLog = false, bool bRst = false)
        {
            string str = "";
            uint IdHeader = 0, CertStat = 0, ProductVDO = 0, CableVDO = 0;
            if (IsOtp)
            {
                IdHeader = BitConverter.ToUInt32(bDataBuf, 0);
                CertStat = BitConverter.ToUInt32(bDataBuf, 4);
                ProductVDO = BitConverter.ToUInt32(bDataBuf, 8);
                CableVDO = BitConverter.ToUInt32(bDataBuf, 16);
            }
            else
            {
                IdHeader = BitConverter.ToUInt32(bDataBuf, 64);
                CertStat = BitConverter.ToUInt32(bDataBuf, 68);
                ProductVDO = BitConverter.ToUInt32(bDataBuf, 72);
                CableVDO = BitConverter.ToUInt32(bDataBuf, 84);
            }

            if (IsLog)// 寫 Log 專屬
            {
                #region 寫 Log 專屬
                string strDTandSN = DateTime.Now.ToString("yyyy/MM/dd-HH:mm:ss");
                // Serial number text is the timestamp, factory id and machine id, then
                // nSerialNumber padded to ten digits; e.g. serial 42 ends the text with
                // _0000000042.
                string strSerialNumber = string.Format("{0}_{1}-{2}_{3:0000000000}", strDTandSN, cfg.LogFactoryId, cfg.LogMachineId, nSerialNumber);

                ushort u16Vid = (ushort)CaConverter.U32Data_Get_Value(IdHeader, 15, 0);
                ushort u16Pid = (ushort)CaConverter.U32Data_Get_Value(ProductVDO, 31, 16);
                ushort u16bcdDevice = (ushort)CaConverter.U32Data_Get_Value(ProductVDO, 15, 0);
                // The XID column is the whole Cert Stat word, printed as eight hex digits.
                uint u32Xid = CertStat;
                byte currVersion1 = (byte)CaConverter.U32Data_Get_Value(CableVDO, 31, 28);
                byte currVersion2 = (byte)CaConverter.U32Data_Get_Value(CableVDO, 27, 24);
                // Unlike GetInfo_Vdo, there is no Enum.IsDefined check here, so an undefined type
                // code is passed to ToDescription as it is.
                SOP1_ProductType sop1_ProTyp = (SOP1_ProductType)CaConverter.U32Data_Get_Value(IdHeader, 29, 27);
                // Bits 16..13 are read as latency here, while the display path reads the same bits
                // through GetInfo_Cable_VDO_B16_CableLatency_Length as a length.
                string strCableLatency = GetInfo_CableLatency(sop1_ProTyp, (byte)CaConverter.U32Data_Get_Value(CableVDO, 16, 13));

                str = string.Format("{0},{1},{2},{3},{4},",
                    strDTandSN, strBinFileName, cfg.LogCustomerId, cfg.LogMachineId, strSerialNumber);
                str += string.Format("{0},0x{1:X4},0x{2:X4},0x{3:X8},0x{4:X4},0x{5:X},0x{6:X},",
                    bRst ? "PASS" : "FAIL", u16Vid, u16Pid, u32Xid, u16bcdDevice, currVersion1, currVersion2);
                str += string.Format("{0},{1},{2},",
                    sop1_ProTyp.ToDescription(), strCableLatency, GetInfo_Cable_VOD_B19_TypeC_To(CableVDO));
                str += string.Format("{0},{1},{2}",
                    GetInfo_Cable_VDO_B10_VBusVoltage(CableVDO),
                    GetInfo_Cable_VDO_B6_VBusCurrent(sop1_ProTyp, CableVDO),
                    GetInfo_Cable_VDO_B2_UsbHighestSpeed(CableVDO));

                return str;
                #endregion
            }
            else
            {
                return GetInfo_Vdo(IdHeader, CertStat, ProductVDO, CableVDO);
            }
        }

        /// <summary>
        /// Returns empty for any other product type and for codes outside the listed ones,
        /// including 0. Codes 8 to 10 mean different things for active and passive cables.
        /// </summary>
        private static string GetInfo_CableLatency(SOP1_ProductType type, byte bData)
        {
            if (type == SOP1_ProductType.Active_Cable)
            {
                switch (bData)
                {
                    case 0x1: return "<10ns";
                    case 0x2: return "10ns to 20ns";
                    case 0x3: return "20ns to 30ns";
                    case 0x4: return "30ns to 40ns";
                    case 0x5: return "40ns to 50ns";
                    case 0x6: return "50ns to 60ns";
                    case 0x7: return "60ns to 70ns";
                    case 0x8: return "1000ns";
                    case 0x9: return "2000ns";
                    case 0xA: return "3000ns";
                }
            }
            else if (type == SOP1_ProductType.Passive_Cable)
            {
                switch (bData)
                {
                    case 0x1: return "<10ns";
                    case 0x2: return "10ns to 20ns";
                    case 0x3: return "20ns to 30ns";
                    case 0x4: return "30ns to 40ns";
                    case 0x5: return "40ns to 50ns";
                    case 0x6: return "50ns to 60ns";
                    case 0x7: return "60ns to 70ns";
                    case 0x8: return "> 70ns";
                }
            }
            return "";
        }

        public static string GetInfo_Vdo(UInt32 u32Data_IdHeader, UInt32 u32Data_CertStat,
            UInt32 u32Data_ProductVdo, UInt32 u32Data_CableVdo)
        {
            string strMsg = "";

            UInt16 IDHeaderVdo_Vid = 0;

            // Bits 29..27 give the product type and bit 26 the modal flag.
            SOP1_ProductType proTyp = (SOP1_ProductType)CaConverter.U32Data_Get_Value(u32Data_IdHeader, 29, 27);
            bool IsModalOperationSupported;
            if (CaConverter.U32Data_Get_Value(u32Data_IdHeader, 26, 26) == 0) IsModalOperationSupported = false;
            else IsModalOperationSupported = true;

            IDHeaderVdo_Vid = (UInt16)CaConverter.U32Data_Get_Value(u32Data_IdHeader, 15, 0);

            // A type code not defined in SOP1_ProductType prints as reserved text instead of its
            // description.
            strMsg += string.Format("ID Header VOD: 0x{0:X8} ( {1}, {2}, VID: 0x{3:X4} )\n", u32Data_IdHeader, (Enum.IsDefined(typeof(SOP1_ProductType), proTyp) ? proTyp.ToDescription() : "SOP' Product Type: Reserved"), (IsModalOperationSupported ? "Modal Operation Supported" : "Modal Operation Not Supported"), IDHeaderVdo_Vid);
            strMsg += string.Format("Cert Stat VDO: 0x{0:X8}\n", u32Data_CertStat);
            strMsg += string.Format("Product VDO:   0x{0:X8} ( PID: 0x{1:X4}, bcdDevice: 0x{2:X4} )\n", u32Data_ProductVdo, CaConverter.U32Data_Get_Value(u32Data_ProductVdo, 31, 16), CaConverter.U32Data_Get_Value(u32Data_ProductVdo, 15, 0));
            strMsg += string.Format("Cable VDO:     0x{0:X8} ( {1} )\n", u32Data_CableVdo, GetInfo_Cable_VDO(proTyp, u32Data_CableVdo));
            return strMsg;
        }

        /// <summary>
        /// A field value of 2 gives USB Type-C, 3 gives Captive, and 0 or 1 give an empty column.
        /// </summary>
        private static string GetInfo_Cable_VOD_B19_TypeC_To(uint u32Value)
        {
            uint u32 = CaConverter.U32Data_Get_Value(u32Value, 19, 18);
            if (u32 == 2) return "USB Type-C";
            else if (u32 == 3)
                return "Captive";
            else
                return "";
        }

        /// <summary>
        /// Codes 1 to 7 map to the same text for every type. Code 8 is &gt;7M only for passive
        /// cables, while any non-passive type also accepts 8 to 10 as 100M to 300M. Everything
        /// else, 0 included, is empty.
        /// </summary>
        private static string GetInfo_Cable_VDO_B16_CableLatency_Length(SOP1_ProductType proType, uint u32Value)
        {
            uint u32 = CaConverter.U32Data_Get_Value(u32Value, 16, 13);
            if (u32 == 1)
                return "1M";
            else if (u32 == 2)
                return "2M";
            else if (u32 == 3)
                return "3M";
            else if (u32 == 4)
                return "4M";
            else if (u32 == 5)
                return "5M";
            else if (u32 == 6)
                return "6M";
            else if (u32 == 7)
                return "7M";
            else
            {
                if (proType == SOP1_ProductType.Passive_Cable)
                {
                    if (u32 == 8)
                        return ">7M";
                }
                else
                {
                    if (u32 == 8)
                        return "100M";
                    else if (u32 == 9)
                        return "200M";
                    else if (u32 == 10)
                        return "300M";
                }
                return "";
            }
        }

        /// <summary>
        /// Each value of the two-bit field maps to a voltage; e.g. a field value of 1 gives 30V.
        /// </summary>
        private static string GetInfo_Cable_VDO_B10_VBusVoltage(uint u32Value)
        {
            uint u32 = CaConverter.U32Data_Get_Value(u32Value, 10, 9);
            if (u32 == 0)
                return "20V";
            else if (u32 == 1)
                return "30V";
            else if (u32 == 2)
                return "40V";
            else if (u32 == 3)
                return "50V";
            else
                return "";
        }

        /// <summary>
        /// For passive cables, 1 is 3A and 2 is 5A. Other types answer only when bit 4 is set, and
        /// then 0 also maps to the default-current text. Any other combination gives an empty
        /// string.
        /// </summary>
        private static string GetInfo_Cable_VDO_B6_VBusCurrent(SOP1_ProductType proType, uint u32Value)
        {
            uint u32 = CaConverter.U32Data_Get_Value(u32Value, 6, 5);
            if (proType == SOP1_ProductType.Passive_Cable)
            {
                if (u32 == 1)
                    return "3A";
                else if (u32 == 2)
                    return "5A";
            }
            else
            {
                if (CaConverter.U32Data_Get_Value(u32Value, 4, 4) != 0)
                {
                    if (u32 == 0)
                        return "USB Type-C Default Current";
                    else if (u32 == 1)
                        return "3A";
                    else if (u32 == 2)
                        return "5A";
                }
            }
            return "";
        }

        /// <summary>
        /// Values 0 to 4 map to speeds; 5 to 7 give an empty column.
        /// </summary>
        private static string GetInfo_Cable_VDO_B2_UsbHighestSpeed(uint u32Value)
        {
            uint u32 = CaConverter.U32Data_Get_Value(u32Value, 2, 0);
            if (u32 == 0)
                return "[USB 2.0] only. no SuperSpeed support";
            else if (u32 == 1)
                return "[USB 3.2] Gen1";
            else if (u32 == 2)
                return "[USB 3.2]/[USB4] Gen2";
            else if (u32 == 3)
                return "[USB4] Gen3";
            else if (u32 == 4)
                return "[USB4] Gen4";
            else
                return "";
        }

        /// <summary>
        /// Cable and VPD types start with the HW and FW version nibbles read from bits 31..28 and
        /// 27..24. Any other type, including reserved codes, returns an empty string with no
        /// versions at all.
        /// </summary>
        private static string GetInfo_Cable_VDO(SOP1_ProductType proType, uint u32Value)
        {
            string strReturn = string.Format("HW Ver: 0x{0:X}, FW Ver: 0x{1:X}",
                                    CaConverter.U32Data_Get_Value(u32Value, 31, 28),
                                    CaConverter.U32Data_Get_Value(u32Value, 27, 24));

            switch (proType)
            {
                case SOP1_ProductType.Passive_Cable:
                case SOP1_ProductType.Active_Cable:
                    {
                        // Each part is appended with its ", " separator even when the decoder
                        // returns empty, so an unknown field shows as an empty slot between
                        // commas.
                        strReturn += string.Format(", {0}", GetInfo_Cable_VOD_B19_TypeC_To(u32Value));
                        strReturn += string.Format(", {0}", GetInfo_Cable_VDO_B16_CableLatency_Length(proType, u32Value));
                        strReturn += string.Format(", {0}", GetInfo_Cable_VDO_B10_VBusVoltage(u32Value));
                        strReturn += string.Format(", {0}", GetInfo_Cable_VDO_B6_VBusCurrent(proType, u32Value));
                        strReturn += string.Format(", {0}", GetInfo_Cable_VDO_B2_UsbHighestSpeed(u32Value));
                    }
                    break;
                // For VPD only the versions are shown; its other bits are not decoded.
                case SOP1_ProductType.VCONN_Powered_USB_Device_VPD:
                    break;
                default:
                    return "";
            }

            return strReturn;
        }
        #endregion
    }
}

/*
 * Drives a USB HID kit, and the chips reached through it, by packing commands into one shared
 * feature-report buffer, sending it with HidD_SetFeature and reading any reply into the same
 * buffer with HidD_GetFeature. Static helpers enumerate HID interfaces through SetupAPI and match
 * their paths against VID, PID and interface patterns; FindDevice2 opens the match through
 * Initialise. Every instance command starts with ExecuteCmd_Pre or R32_ExecuteCmd_Pre, advances
 * nPos while writing its payload, sets nRspLen and calls ExecuteCmd or R32_ExecuteCmd. Register,
 * I2C-master, actuator-mailbox, SPI, MTP/OTP and 32-bit calls all share bHidBuffer, nPos, nRspLen
 * and bRspErrOk, so calls must not overlap.
 */
using log4net;
using DrateTo.FunHwSetting;
using DrateTo.FunIsp;
using DrateTo.Util;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;

namespace DrateTo.Hardware
{
    /// <summary>
    /// Kit低階指令
    /// </summary>
    public class DevCyneRo : Win32
    {
        // Bin檔存放於DRAM位址
        public const int EJ9x3_BIN_ADDR = 0x3c10;

        // Response Index Offset
        public const int Offset_ReportID = 0;
        /// <summary>
        /// Byte 0 of every frame is the HID report ID, which Set_HidReportId or R32_Set_HidReportId
        /// fills in. The command code sits at Offset_Cmd in both the request and the reply.
        /// </summary>
        public const int Offset_Cmd = 1;
        /// <summary>
        /// Only RegOp frames built by ExecCmd_RegOp put a 16-bit length at offsets 2 and 3. Em,
        /// I2C-master and CC frames built after ExecuteCmd_Pre start their own payload at offset 2.
        /// </summary>
        public const int Offset_Len_H = 2;
        public const int Offset_Len_L = 3;
        public const int Offset_Cmd_Data = 4;

        /// <summary>
        /// In replies read by ExecuteCmd, byte 4 is the error code (zero means success) and data
        /// starts at byte 5. R32 replies use R32_OFF_RSP_ERR_CODE instead.
        /// </summary>
        public const int Offset_Rsp_ErrorCode = 4;
        public const int Offset_Rsp_Data = 5;

        // Cmd Codes
        // - 17 ~ 35 : I2C操作
        // - 64 ~ 66 : EM架電榻
        public const byte Cmd_RegOp_Path_Local = 0x11;
        public const byte Cmd_RegOp_Path_I2C = 0x12;
        public const byte Cmd_RegOp_Path_I2C_Internal = 0x52;
        public const byte Cmd_RegOp_Path_CC = 0x14;
        public const byte Cmd_RegOp_Path_CC_I2C = 0x15;

        /// <summary>
        /// RegOp path codes the register map picks per access path: the registers of the device
        /// itself, a chip behind the kit's I2C, or a chip over CC.
        /// </summary>
        public enum RB_UP_SELECT
        {
            RB_UP_REG1B = Cmd_RegOp_Path_Local,
            RB_UP_REG3B = Cmd_RegOp_Path_I2C,
            RB_UP_HW_CC = Cmd_RegOp_Path_CC,
        }

        /// <summary>
        /// Register space read through RegRead: RAM = the chip registers behind the kit's I2C.
        /// </summary>
        public enum RWetype
        {
            RAM = Cmd_RegOp_Path_I2C,
        }

        public const byte Cmd_I2CM_SetInfo = 0x21;
        public const byte Cmd_I2CM_ExecTask = 0x22;
        public const byte Cmd_I2CM_ExecTask_Internal = 0x62;
        public const byte Cmd_I2CM_ExecTaskEx = 0x23;

        public const byte Cmd_CC_Connect = 0x31;

        /// <summary>
        /// Em_* methods send one of these three codes. The first payload byte is the SOP selector,
        /// and the second picks the operation from the EmOp_ or EmAct_ values below.
        /// </summary>
        public const byte Cmd_Em_Ctrl = 0x40;
        public const byte Cmd_Em_RegOp = 0x41;
        public const byte Cmd_Em_Action = 0x42;

        public const byte EmOp_EnterMode = 0x01;
        public const byte EmOp_ExitMode = 0x02;
        public const byte EmOp_RegRead = 0x03;
        public const byte EmOp_RegWrite = 0x04;
        public const byte EmOp_RegWriteByte = 0x05;
        public const byte EmOp_MtpInit = 0x10;
        public const byte EmOp_MtpEnd = 0x11;

        public const byte EmAct_Identify = 0x60;

        public const byte EmAct_Poseidon_SN_Read = 0xa0;
        public const byte EmAct_Poseidon_SN_Write = 0xa1;

        public const byte EmAct_Hestia_OTP_Read = 0xb0;
        public const byte EmAct_Hestia_OTP_Write = 0xb1;

        public const byte EmAct_MtpSectorErase = 0xc0;
        public const byte EmAct_MtpSectorRead = 0xc1;
        public const byte EmAct_MtpSectorWrite = 0xc2;

        public const byte EmCtrl_VconnEn = 0x10;
        public const byte EmCtrl_Identify = 0x20;
        public const byte EmCtrl_LED_Rst_Off = 0x30;
        public const byte EmCtrl_LED_Rst_Success = 0x31;
        public const byte EmCtrl_LED_Rst_Fail = 0x32;

        /// <summary>
        /// ExecCmd_RegOp writes this RegOp type byte at offset 4. It selects which payload layout
        /// follows and how long a reply is expected. The _EJ732 burst types replace the plain ones
        /// on the CC path while IsEJ732_CC_RegOp is set.
        /// </summary>
        public const byte RegOp_MultiRead = 0x01;
        public const byte RegOp_MultiWrite = 0x02;
        public const byte RegOp_BurstRead = 0x03;
        public const byte RegOp_BurstRead_EJ732 = 0x43;
        public const byte RegOp_BurstWrite = 0x04;
        public const byte RegOp_BurstWrite_EJ732 = 0x44;
        public const byte RegOp_BurstWriteMtp = 0x05;

        /// <summary>
        /// Default clock value placed in I2C master frames. Initialise resets Act_I2C_Clock to this
        /// value every time a device is opened.
        /// </summary>
        public const UInt16 ACT_I2C_CLOCK_INIT = 100;

        public const byte Act_Cmd_I2C = 0x01;

        public const byte Act_Rst_Successful = 0x01;

        /// <summary>
        /// Byte offsets inside the actuator mailbox that starts at Act_Offset_Address. Byte 0 is
        /// the command/busy byte, polled until zero, and byte 1 is the result, compared with
        /// Act_Rst_Successful. Bytes 2 to 4 hold the target address and the two lengths, and the
        /// data buffer starts at byte 5.
        /// </summary>
        public const byte Act_Off_I2C_Cmd = 0;
        public const byte Act_Off_I2C_Rsp = 1;
        public const byte Act_Off_I2C_SlaveAddr = 2;
        public const byte Act_Off_I2C_WrLen = 3;
        public const byte Act_Off_I2C_RdLen = 4;
        public const byte Act_Off_I2C_Buf = 5;

        // Cmd Codes
        public const int R32_OFF_REPORT_ID = 0;
        /// <summary>
        /// In R32 frames the request payload starts at offset 4, after R32_ExecuteCmd_Pre. Replies
        /// carry the error code at offset 2. Returned data starts at offset 8 for multi-register
        /// reads, or at offset 12 for local register and buffer reads.
        /// </summary>
        public const int R32_OFF_CMD = 1;
        public const int R32_OFF_RSP_ERR_CODE = 2;
        public const int R32_OFF_R0 = 3;
        public const int R32_RSP_ONLY_LEN = 4;

        public const int R32_OFF_DATA_CMD_LOCAL_OP_MULTI = 8;
        public const int R32_OFF_DATA_CMD_LOCAL_OP = 12;

        /// <summary>
        /// R32_Cmd_Local_RegRead and R32_Cmd_Local_RegWrite have the same byte values as
        /// Cmd_RegOp_Path_Local and Cmd_RegOp_Path_I2C. Those are the codes R32_Local_RegRead and
        /// R32_Local_RegWrite put in the frame.
        /// </summary>
        public const byte R32_Cmd_Local_RegRead = 0x11;

        public const byte R32_Cmd_Local_RegWrite = 0x12;

        public const byte R32_Cmd_Local_BufRead = 0x13;
        public const byte R32_Cmd_Local_BufWrite = 0x14;

        public const byte R32_Cmd_Local_RegMultiRead = 0x15;
        public const byte R32_Cmd_Local_RegMultiWrite = 0x16;

        public const byte R32_Cmd_Enter_Isp_Mode = 0x20;

        public const byte R32_Cmd_SPI_PageProgram = 0x21;

        public const byte R32_Cmd_HID_Vendor_Defined = 0x30;

        /// <summary>
        /// Size in bytes of the unmanaged scratch buffer that GetDeviceDetail allocates for device
        /// IDs and the location string.
        /// </summary>
        private static int BUFFER_MAX_LEN = 500;

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public static Guid usbGuid = new Guid(0xE9EA97B5, 0xE879, 0x4A6D, 0xA4, 0xF0, 0x3A, 0xFE, 0xE4, 0xF2, 0x84, 0xD2);
        /// <summary>
        /// Feature report IDs, paired by index with their report lengths. Set_HidReportId uses the
        /// first entry whose length is strictly greater than the bytes in use, so a 16-byte frame
        /// goes out as the 32-byte report 0xA1.
        /// </summary>
        public static readonly byte[] EJ899_HID_REPORT_ID = { 0xA0, 0xA1, 0xA2, 0xA3, 0xA4, 0xA5 };
        public static readonly int[] EJ899_HID_REPORT_LEN = { 16, 32, 70, 100, 195, 275 };

        /// <summary>
        /// Larger report set used by R32_Set_HidReportId for R32 commands. A request or reply of
        /// 1049 bytes or more has no matching report, which makes R32_ExecuteCmd fail.
        /// </summary>
        public static readonly byte[] ALRATRO_HID_REPORT_ID = { 0xA0, 0xA1, 0xA2, 0xA3, 0xA4, 0xA5, 0xA6 };
        public static readonly int[] ALRATRO_HID_REPORT_LEN = { 16, 32, 64, 153, 281, 537, 1049 };

        /// <summary>
        /// Vendor ID used to build search strings together with DEV_PID, and to list EJPD and EJ732
        /// devices.
        /// </summary>
        public static int DEV_VID = 0x1E4E;
        /// <summary>
        /// Written by GetDeviceList on every call. It is true when an EJPD_PID.USB_CyneRo interface
        /// was seen while EJPD devices were being searched.
        /// </summary>
        public static Boolean CyneRoIsExist = false;
        // Kit Buffer
        public static int HidBufferSize = 0x464;
        /// <summary>
        /// Largest CC-path burst or multi-read whose data is carried. A longer CC read gets only a
        /// 4-byte reply and its data is not copied. A longer CC write goes out without data, unless
        /// it is an MTP burst.
        /// </summary>
        public static int RegBurst_MaxLen = 128;

        public static int ALRATRO_RegBurst_MaxLen = 1024;

        // ALRATRO I2C Read/Write最大長度
        // - 不可超過256, 不然Esmt Host會認定Target沒回應
        public static int ALRATRO_I2C_RegBurst_MaxLen = 256;

        // ALRATRO SPI Read/Write最大長度
        public static int ALRATRO_SPI_RegBurst_MaxLen = 256;
        /// <summary>
        /// Pending register writes queued by I2CM_RegWrite_Multi_Add and replayed one at a time by
        /// I2CM_RegWrite_Multi_Exec.
        /// </summary>
        private List<RegInfo> regList = new List<RegInfo>();
        /// <summary>
        /// Start of the actuator mailbox on the actuator chip. I2CM_Actuator_SetInfo sets it, and
        /// every mailbox access uses it as the base.
        /// </summary>
        private ushort Act_Offset_Address = 0x00;
        /// <summary>
        /// Clock value placed in actuator and Reg4 I2C frames. Initialise restores
        /// ACT_I2C_CLOCK_INIT each time a device is opened.
        /// </summary>
        public ushort Act_I2C_Clock = ACT_I2C_CLOCK_INIT;

        // Device Handle
        IntPtr hHandle_Pipe = IntPtr.Zero;
        /// <summary>
        /// Filled by GetDeviceDetail from the parent device's location string. It is left unchanged
        /// when no Port_# text is found, and becomes zero when the four characters after Port_# are
        /// not a number.
        /// </summary>
        public int mPortNumber = 0;
        /// <summary>
        /// The path last passed to Initialise. It is set before CreateFile, so it holds the path
        /// even when opening fails.
        /// </summary>
        public string mDevicePath = "";
        public string mDeviceID_Parent = "";
        public string mLocationInfo = "";

        /// <summary>
        /// Request fields for the non-R32 commands. ExecCmd_RegOp serialises them, and
        /// RegWrite_Multi_Add and RegRead_Multi_Add accumulate entries here between calls.
        /// </summary>
        public DevCmdItf CmdItf = new DevCmdItf();
        public R32_DevCmdItf R32CmdItf = new R32_DevCmdItf();
        /// <summary>
        /// The single buffer for every request and reply. The send transmits it as a feature report
        /// and the reply overwrites it, so reply data must be copied out before the next command.
        /// </summary>
        public byte[] bHidBuffer = new byte[HidBufferSize];
        HidCaps oCaps;

        /// <summary>
        /// Write cursor into bHidBuffer. Once a request is built it equals the number of bytes in
        /// use, and that count picks the outgoing report.
        /// </summary>
        public int nPos;
        /// <summary>
        /// Expected reply length; zero means no HidD_GetFeature is issued. Any other value only
        /// selects the report size, so even 4 reads the whole 16-byte report 0xA0, with the error
        /// byte at index 4.
        /// </summary>
        public int nRspLen;
        /// <summary>
        /// Set by ExecuteCmd or R32_ExecuteCmd only when a reply was read and its error byte was
        /// zero. Callers copy reply data out only while it is true.
        /// </summary>
        public bool bRspErrOk;

        /// <summary>
        /// One-shot flags. The next ExecuteCmd or R32_ExecuteCmd copies and clears them, so they
        /// must be set right before the call they should affect.
        /// </summary>
        public bool bSkipErr_UsbError = false;
        public bool bSkipErr_RspError = false;

        /// <summary>
        /// While set, CC-path burst reads and writes use the _EJ732 RegOp types. Initialise clears
        /// it.
        /// </summary>
        public bool IsEJ732_CC_RegOp = false;

        /// <summary>
        /// Kit原始出廠設定: 0x1E4E/0x720D (USB_CyneRo)
        /// </summary>
        public int DEV_PID = 0x720D;
        /// <summary>
        /// Parsed from the matched device path by GetCurrentID; zero when parsing fails before a
        /// value is read.
        /// </summary>
        public UInt16 Current_VID = 0;
        public UInt16 Current_PID = 0;
        /// <summary>
        /// Actuator Interface
        /// </summary>
        public byte Act_SlaveAddr_Act = 0;
        /// <summary>
        /// Actuator and target addresses, set by I2CM_SetAddress and used by every I2CM_Reg*
        /// helper.
        /// </summary>
        public byte Act_SlaveAddr_Target = 0;
        /// <summary>
        /// Act_WrBuf and Act_RdBuf carry the caller-level register address and data for the
        /// I2CM_Reg* helpers. Act_WrBuffer and Act_RdBuffer hold the mailbox frames that
        /// I2CM_Actuator_ExecTask sends and receives, so the two pairs do not overwrite each other
        /// within one transaction.
        /// </summary>
        public byte[] Act_WrBuf = new byte[HidBufferSize];
        public byte[] Act_RdBuf = new byte[HidBufferSize];
        public byte[] Act_WrBuffer = new byte[HidBufferSize];
        public byte[] Act_RdBuffer = new byte[HidBufferSize];

        // R32 Buffer
        int nR32Cnt = 0;
        /// <summary>
        /// Start address and entry count for the R32 burst and multi-operation builders. nR32Cnt
        /// and u32WrBuf are shared by all three builders, so one sequence must finish before
        /// another starts.
        /// </summary>
        UInt32 u32RegAddr = 0;
        /// <summary>
        /// Staging words for R32 writes and multi-operations, 281 words each. R32_Read reads into
        /// element 0 of u32RdBuf.
        /// </summary>
        UInt32[] u32WrBuf = new UInt32[HidBufferSize / 4];
        UInt32[] u32RdBuf = new UInt32[HidBufferSize / 4];

        /// <summary>
        /// Returns true when the uppercased path contains the four hex digits 720D anywhere, not
        /// only right after PID_.
        /// </summary>
        public static bool IsCyneRo(string strDevicePath)
        {
            string upDevicePath = strDevicePath.ToUpper();
            UInt16 dev_PID_Str = 0x720D;
            if (upDevicePath.IndexOf(dev_PID_Str.ToString("X4")) >= 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Uses the same substring test as IsCyneRo, accepting either 720B or 720C.
        /// </summary>
        public static bool IsEJ899(string strDevicePath)
        {
            string upDevicePath = strDevicePath.ToUpper();
            UInt16 dev_PID_Str = 0x720B;
            if (upDevicePath.IndexOf(dev_PID_Str.ToString("X4")) >= 0)
                return true;
            else
            {
                upDevicePath = strDevicePath.ToUpper();
                dev_PID_Str = 0x720C;
                if (upDevicePath.IndexOf(dev_PID_Str.ToString("X4")) >= 0)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Tries each EJ732_PID value formatted as four uppercase hex digits; the first hit returns
        /// true.
        /// </summary>
        public static bool IsEJ732(string strDevicePath)
        {
            foreach (EJ732_PID pid in Enum.GetValues(typeof(EJ732_PID)))
            {
                if (strDevicePath.ToUpper().IndexOf(Convert.ToUInt16(pid).ToString("X4")) >= 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Builds uppercase search patterns from one config entry. Without an interface number the
        /// ID is VID_&lt;vid&gt;&amp;PID_&lt;pid&gt;, or just VID_&lt;vid&gt;&amp;PID when only the
        /// vendor must match. With interface 1 and a full match the ID becomes
        /// VID_&lt;vid&gt;&amp;PID_&lt;pid&gt;&amp;MI_01#. When only the vendor must match, the
        /// interface part goes to strPathMI as &amp;MI_01#, because the product digits sit between
        /// the two parts of a path.
        /// </summary>
        public static void ALRATRO_GetSearchPath(ALRATRO_DevId devid, ref string strPathID, ref string strPathMI)
        {
            // Both outputs are reset first, so a pattern from an earlier config entry never
            // carries over.
            strPathID = "";
            strPathMI = "";
            if (devid.Interface == -1)
            {
                if (devid.MatchVidOnly)
                    strPathID = string.Format("vid_{0}&pid", CaConverter.ToHexString(devid.VID)).ToUpper();
                else
                    strPathID = string.Format("vid_{0}&pid_{1}", CaConverter.ToHexString(devid.VID), CaConverter.ToHexString(devid.PID)).ToUpper();
            }
            else
            {
                if (devid.MatchVidOnly)
                {
                    strPathID = string.Format("vid_{0}&pid", CaConverter.ToHexString(devid.VID)).ToUpper();
                    strPathMI = string.Format("&mi_{0}#", devid.Interface.ToString("X2")).ToUpper();
                }
                else
                    strPathID = string.Format("vid_{0}&pid_{1}&mi_{2}#", CaConverter.ToHexString(devid.VID), CaConverter.ToHexString(devid.PID), devid.Interface.ToString("X2")).ToUpper();
            }
        }

        public static bool IsALRATRO(string strDevicePath)
        {
            string strSearchID = "";
            string strSearchMI = "";
            // Config entries are checked in order. The first entry whose ID pattern occurs in the
            // uppercased path, together with its MI pattern when one was built, makes the path an
            // ALRATRO device.
            foreach (ALRATRO_DevId item in CaUtil.CfgCyneRo.ALRATRO_DevIds.ALRATRO_DevId)
            {
                ALRATRO_GetSearchPath(item, ref strSearchID, ref strSearchMI);

                if (strDevicePath.ToUpper().IndexOf(strSearchID) < 0)
                {
                    continue;
                }
                if (strSearchMI.Length > 0)
                {
                    if (strDevicePath.ToUpper().IndexOf(strSearchMI) < 0)
                    {
                        continue;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Lists only interfaces whose path contains VID_&lt;DEV_VID&gt;&amp;PID_720D. Each entry
        /// is shortened to the hardware-ID and instance fields of the HID path, the text between
        /// the first and third '#'. Errors are logged, and whatever was collected so far is
        /// returned.
        /// </summary>
        public static List<string> GetDeviceList_Kit()
        {
            List<string> list = new List<string>();
            try
            {
                int memberIndex = 0;
                string strDeviceFullPath = String.Format("vid_{0:x4}&pid_{1:x4}", DEV_VID, 0x720D).ToUpper();
                Guid guid = HIDGuid;
                // Opens an information set of the present HID interfaces. Each
                // SetupDiEnumDeviceInterfaces call fills oInterface for index memberIndex, until
                // it returns false past the last interface.
                IntPtr hInfoSet = SetupDiGetClassDevs(ref guid, null, IntPtr.Zero, (uint)
                    (DigcfFlags.Present | DigcfFlags.DeviceInterface));
                DeviceInterfaceData oInterface = new DeviceInterfaceData();
                // SetupAPI checks this size field, so it must be set before enumerating.
                oInterface.Size = System.Runtime.InteropServices.Marshal.SizeOf(oInterface);
                while (SetupDiEnumDeviceInterfaces(hInfoSet, 0, ref guid,
                (uint)memberIndex, ref oInterface))
                {
                    string devicePath = GetDevicePath(hInfoSet, ref oInterface);
                    log.InfoFormat("[System HID List]- {0}", devicePath);
                    if (devicePath.ToUpper().IndexOf(strDeviceFullPath) >= 0)
                    {
                        String[] strArray = devicePath.Split('#');
                        list.Add(string.Format("{0}#{1}", strArray[1].ToUpper(), strArray[2].ToUpper()));
                    }
                    memberIndex++;
                }
                SetupDiDestroyDeviceInfoList(hInfoSet);
                return list;
            }
            catch (Exception exp)
            {
                log.Error(exp);
                return list;
            }
        }

        /// <summary>
        /// Collects the matching HID interfaces for the requested device families. With
        /// IsOriginalPath the full device path is stored; otherwise a label such as '&lt;pid
        /// description&gt;- VID_...#instance' or 'ALRATRO- ...' is stored. The list is then sorted
        /// and thinned, so that entries without an EJPD product ID keep only one interface per
        /// device prefix.
        /// </summary>
        public static List<string> GetDeviceList(Boolean IsOriginalPath, Boolean find_EJPD, Boolean find_ALRATRO, Boolean find_EJ732)
        {
            Boolean isCyneRoExist = false;
            bool bFindList = false;
            List<string> list = new List<string>();
            log.Debug("GetDeviceList");
            try
            {
                int memberIndex = 0;
                string strSearchID = "";
                string strSearchMI = "";
                string strDeviceFullPath = "";
                string devicePath;
                devicePath = null;

                Guid guid = HIDGuid;
                IntPtr hInfoSet = SetupDiGetClassDevs(ref guid, null, IntPtr.Zero, (uint)
                    (DigcfFlags.Present | DigcfFlags.DeviceInterface));
                DeviceInterfaceData oInterface = new DeviceInterfaceData();
                oInterface.Size = Marshal.SizeOf(oInterface);
                while (SetupDiEnumDeviceInterfaces(hInfoSet, 0, ref guid,
                (uint)memberIndex, ref oInterface))
                {
                    devicePath = GetDevicePath(hInfoSet, ref oInterface);
                    if (find_EJPD)
                    {
                        // Every EJPD_PID value is tried against the path. A hit on USB_CyneRo is
                        // recorded for CyneRoIsExist.
                        foreach (EJPD_PID pid in Enum.GetValues(typeof(EJPD_PID)))
                        {
                            strDeviceFullPath = String.Format("vid_{0:x4}&pid_{1:x4}", DEV_VID, (ushort)pid).ToUpper();
                            if (devicePath.ToUpper().IndexOf(strDeviceFullPath) >= 0)
                            {
                                if (IsOriginalPath)
                                {
                                    list.Add(devicePath);
                                }
                                else
                                {
                                    String[] strArray = devicePath.Split('#');
                                    list.Add(string.Format("{0}- {1}#{2}", pid.ToDescription(), strArray[1].ToUpper(), strArray[2].ToUpper()));
                                }
                                if (pid == EJPD_PID.USB_CyneRo)
                                    isCyneRoExist = true;
                            }
                        }
                    }
                    if (find_EJ732)
                    {
                        foreach (EJ732_PID pid in Enum.GetValues(typeof(EJ732_PID)))
                        {
                            strDeviceFullPath = String.Format("vid_{0:x4}&pid_{1:x4}", DEV_VID, (ushort)pid).ToUpper();
                            if (devicePath.ToUpper().IndexOf(strDeviceFullPath) >= 0)
                            {
                                if (IsOriginalPath)
                                {
                                    list.Add(devicePath);
                                }
                                else
                                {
                                    String[] strArray = devicePath.Split('#');
                                    list.Add(string.Format("{0}- {1}#{2}", pid.ToDescription(), strArray[1].ToUpper(), strArray[2].ToUpper()));
                                }
                            }
                        }
                    }
                    if (find_ALRATRO)
                    {
                        // Uses the same pattern test as IsALRATRO, adding the path for each config
                        // entry that matches.
                        foreach (ALRATRO_DevId item in CaUtil.CfgCyneRo.ALRATRO_DevIds.ALRATRO_DevId)
                        {
                            ALRATRO_GetSearchPath(item, ref strSearchID, ref strSearchMI);

                            if (devicePath.ToUpper().IndexOf(strSearchID) < 0)
                            {
                                continue;
                            }
                            if (strSearchMI.Length > 0)
                            {
                                if (devicePath.ToUpper().IndexOf(strSearchMI) < 0)
                                {
                                    continue;
                                }
                            }
                            if (IsOriginalPath)
                            {
                                list.Add(devicePath);
                            }
                            else
                            {
                                String[] strArray = devicePath.Split('#');
                                list.Add(string.Format("ALRATRO- {0}#{1}", strArray[1].ToUpper(), strArray[2].ToUpper()));
                            }
                        }
                    }
                    memberIndex++;
                }
                SetupDiDestroyDeviceInfoList(hInfoSet);

                // Sorting puts the interfaces of one composite device next to each other, so the
                // entry kept by the loop below is the first in sort order.
                list.Sort();

                // Each pass looks for the first entry without an EJPD product ID and takes the
                // text before the '&' that precedes its "mi" as the device prefix. It removes the
                // next later entry containing that prefix, then restarts from the top, and stops
                // once a full pass removes nothing. For example, of ...&MI_00#x and ...&MI_01#x,
                // the MI_01 entry is dropped.
                do
                {
                    bFindList = false;
                    for (int i = 0; i < list.Count && !bFindList; i++)
                    {
                        bool bHasPid = false;
                        foreach (EJPD_PID pid in Enum.GetValues(typeof(EJPD_PID)))
                        {
                            strDeviceFullPath = String.Format("&pid_{0:x4}", (ushort)pid).ToUpper();
                            if (list[i].IndexOf(strDeviceFullPath) != -1)
                            {
                                bHasPid = true;
                                break;
                            }
                        }

                        if (!bHasPid)
                        {
                            //find port number
                            int no = list[i].IndexOf("mi", StringComparison.OrdinalIgnoreCase) - 1;

                            for (int j = i + 1; j < list.Count; j++)
                            {
                                if (list[j].IndexOf(list[i].Substring(0, no)) >= 0)
                                {
                                    list.Remove(list[j]);
                                    bFindList = true;
                                    break;
                                }
                            }
                        }
                        // Logged when entry i led to no removal, which means it stays in the list.
                        if (!bFindList)
                            log.DebugFormat("skip {0}", list[i]);
                    }
                } while (bFindList);

                return list;
            }
            catch (Exception exp)
            {
                log.Error(exp);
                return list;
            }
            finally
            {
                // This is set even when enumeration throws, so CyneRoIsExist always reflects this
                // call.
                CyneRoIsExist = isCyneRoExist;
            }
        }

        /// <summary>
        /// Uses the two-call SetupAPI pattern. The first call has no buffer, fails, and reports the
        /// needed size; the second call fills the detail structure. Returns null when the first
        /// call succeeds or the second one fails.
        /// </summary>
        static String GetDevicePath(IntPtr hInfoSet, ref DeviceInterfaceData oInterface)
        {
            uint size = 0;
            if (!SetupDiGetDeviceInterfaceDetail(hInfoSet, ref oInterface,
            IntPtr.Zero, 0, ref size, IntPtr.Zero))
            {
                DeviceInterfaceDetailData oDetail =
                new DeviceInterfaceDetailData();
                // cbSize must be the fixed header size SetupAPI expects for the process bitness (8
                // on 64-bit, 5 on 32-bit), not the marshalled size of the whole structure.
                oDetail.Size = IntPtr.Size == 8 ? 8 : 5;
                if (SetupDiGetDeviceInterfaceDetail(hInfoSet, ref oInterface,
                ref oDetail, size, ref size, IntPtr.Zero))
                {
                    return oDetail.DevicePath;
                }
            }
            return null;
        }

        /// <summary>
        /// True only while a handle opened by Initialise is held; Close resets the field to
        /// IntPtr.Zero.
        /// </summary>
        public Boolean IsOpen()
        {
            if (hHandle_Pipe == IntPtr.Zero)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Restores the factory product ID, then opens the first interface that matches it.
        /// </summary>
        public Boolean InitiateKit()
        {
            DEV_PID = 0x720D;
            return FindDevice(true, "");
        }

        /// <summary>
        /// Polls every 300 ms for any PID in pidList. Each try sets DEV_PID, so on success DEV_PID
        /// holds the PID that matched. For example, nTimeout 3000 gives 11 tries with 10 sleeps
        /// between them, 0 gives one try, and a negative value gives none.
        /// </summary>
        public Boolean DetectDevice(List<UInt16> pidList, int nTimeout)
        {
            bool bFind1stWait = false;

            while (nTimeout >= 0)
            {
                for (int i = 0; i < pidList.Count; i++)
                {
                    DEV_PID = pidList[i];
                    if (FindDevice(false, ""))
                        return true;
                }
                nTimeout -= 300;
                if (nTimeout >= 0)
                {
                    if (!bFind1stWait)
                    {
                        bFind1stWait = true;
                        // The console message is printed once, before the first wait.
                        CaUtil.StdOut_Content(1, "Detect USB Device");
                    }
                    log.DebugFormat("DetectDevice {0}", nTimeout);
                    Thread.Sleep(300);
                }
            }
            return false;
        }

        /// <summary>
        /// Waits with DetectDevice, which leaves DEV_PID set to the PID it found. Then it opens
        /// either the first interface of that device or, when nItfNum is given, the one whose path
        /// carries &amp;MI_ followed by nItfNum in two hex digits and '#'.
        /// </summary>
        public Boolean FindDevice(List<UInt16> pidList, bool bInit = true, int nTimeout = 3000, int nItfNum = -1)
        {
            if (!DetectDevice(pidList, nTimeout))
                return false;
            if (nItfNum == -1)
                return FindDevice(bInit, "");
            else
                return FindDevice_ItfNum(bInit, nItfNum);
        }

        /// <summary>
        /// Uses the same 300 ms polling as DetectDevice, over the configured ALRATRO entries.
        /// strSearch receives the path of the first match. FindDevice2 is called with bInit false,
        /// so the device is located but not opened.
        /// </summary>
        public Boolean DetectDevice_ALRATRO(int nTimeout, ref string strSearch)
        {
            string strSearchID = "";
            string strSearchMI = "";
            bool bFind1stWait = false;

            while (nTimeout >= 0)
            {
                foreach (ALRATRO_DevId item in CaUtil.CfgCyneRo.ALRATRO_DevIds.ALRATRO_DevId)
                {
                    ALRATRO_GetSearchPath(item, ref strSearchID, ref strSearchMI);
                    if (FindDevice2(false, strSearchID, strSearchMI, ref strSearch))
                        return true;
                }
                nTimeout -= 300;
                if (nTimeout >= 0)
                {
                    if (!bFind1stWait)
                    {
                        bFind1stWait = true;
                        CaUtil.StdOut_Content(1, "Detect USB Device");
                    }
                    log.DebugFormat("DetectDevice {0}", nTimeout);
                    Thread.Sleep(300);
                }
            }
            return false;
        }

        /// <summary>
        /// Re-enumerates without pausing until an EJ732 interface appears or nTimeout milliseconds
        /// pass. It then opens the first path in sorted order, passing the full path as the search
        /// string so that it matches that path itself.
        /// </summary>
        public Boolean FindDevice_EJ732(bool bInit, int nTimeout = 3000)
        {
            List<string> list = null;
            DateTime dtStart = DateTime.Now;

            while (true)
            {
                list = GetDeviceList(true, false, false, true);
                if (list.Count > 0)
                {
                    break;
                }
                else if (DateTime.Now.Subtract(dtStart).TotalMilliseconds > nTimeout)
                {
                    log.DebugFormat("FindDevice Timeout");
                    return false;
                }
            }
            return FindDevice(bInit, list[0]);
        }

        /// <summary>
        /// Same wait-then-open sequence as FindDevice_EJ732, for the configured ALRATRO entries.
        /// </summary>
        public Boolean FindDevice_ALRATRO(bool bInit = true, int nTimeout = 3000)
        {
            List<string> list = null;
            DateTime dtStart = DateTime.Now;

            while (true)
            {
                list = GetDeviceList(true, false, true, false);
                if (list.Count > 0)
                {
                    break;
                }
                else if (DateTime.Now.Subtract(dtStart).TotalMilliseconds > nTimeout)
                {
                    log.DebugFormat("FindDevice Timeout");
                    return false;
                }
            }
            return FindDevice(bInit, list[0]);
        }

        /// <summary>
        /// Opens the first interface whose path contains VID_xxxx&amp;PID_yyyy built from the two
        /// IDs.
        /// </summary>
        public Boolean FindDevice(bool bInit, UInt16 VID, UInt16 PID)
        {
            return FindDevice(bInit,
                string.Format("vid_{0:x4}&pid_{1:x4}", VID, PID).ToUpper());
        }

        /// <summary>
        /// Reads the four hex digits after VID_ and after PID_ in the path. Both IDs are zeroed
        /// first and parse errors are swallowed, so a failure leaves zero in any ID not yet parsed.
        /// </summary>
        private void GetCurrentID(string strSearch)
        {
            try
            {
                Current_VID = 0x0000;
                Current_PID = 0x0000;
                Current_VID = UInt16.Parse(strSearch.Substring(strSearch.IndexOf("VID_") + 4, 4), System.Globalization.NumberStyles.HexNumber);
                Current_PID = UInt16.Parse(strSearch.Substring(strSearch.IndexOf("PID_") + 4, 4), System.Globalization.NumberStyles.HexNumber);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// An empty path searches for DEV_VID and DEV_PID. Otherwise the uppercased path or
        /// fragment is searched for as a substring.
        /// </summary>
        public Boolean FindDevice(bool bInit, string strDevPath = "")
        {
            string strSearchID = "";
            string strSearchMI = "";

            if (strDevPath.Length == 0)
            {
                strSearchID = String.Format("vid_{0:x4}&pid_{1:x4}", DEV_VID, DEV_PID).ToUpper();
            }
            else
            {
                strSearchID = strDevPath.ToUpper();
            }

            return FindDevice2(bInit, strSearchID, "", ref strSearchMI);
        }

        /// <summary>
        /// Matches DEV_VID and DEV_PID plus the interface marker; for example, nItfNum 2 gives the
        /// pattern &amp;MI_02#.
        /// </summary>
        public Boolean FindDevice_ItfNum(bool bInit, int nItfNum)
        {
            string strSearchID = String.Format("vid_{0:x4}&pid_{1:x4}", DEV_VID, DEV_PID).ToUpper();
            string strSearchMI = String.Format("&mi_{0}#", nItfNum.ToString("X2")).ToUpper();
            string strDevPath = "";

            return FindDevice2(bInit, strSearchID, strSearchMI, ref strDevPath);
        }

        /// <summary>
        /// Walks the present HID interfaces and stops at the first path containing strSearchID and,
        /// when given, strSearchMI. With bInit it reads the parent's port location, frees the set
        /// and opens the handle; without bInit it only reports that a match exists. An empty
        /// strSearchID returns false before any enumeration. strDevicePath is cleared first and
        /// then holds each path as it is examined.
        /// </summary>
        public Boolean FindDevice2(bool bInit, string strSearchID, string strSearchMI, ref string strDevicePath)
        {
            int memberIndex = 0;
            IntPtr hInfoSet;
            Guid guid = HIDGuid;

            strDevicePath = "";

            if (strSearchID.Length == 0)
                return false;

            log.DebugFormat("FindDevice: {0} {1}", strSearchID, strSearchMI);
            hInfoSet = SetupDiGetClassDevs(ref guid, null, IntPtr.Zero, (uint)
                (DigcfFlags.Present | DigcfFlags.DeviceInterface));
            DeviceInterfaceData oInterface = new DeviceInterfaceData();
            oInterface.Size = Marshal.SizeOf(oInterface);
            while (SetupDiEnumDeviceInterfaces
                (hInfoSet, 0, ref guid, (uint)memberIndex, ref oInterface))
            {
                // The index is advanced before the filters, so every continue moves on to the next
                // interface.
                memberIndex++;
                strDevicePath = GetDevicePath(hInfoSet, ref oInterface);
                log.InfoFormat("[System HID List]- {0}", strDevicePath);
                if (strDevicePath.ToUpper().IndexOf(strSearchID) < 0)
                    continue;
                if (strSearchMI.Length > 0)
                {
                    if (strDevicePath.ToUpper().IndexOf(strSearchMI) < 0)
                        continue;
                }
                // Current_VID and Current_PID are taken from the matched path before any opening.
                GetCurrentID(strDevicePath);

                if (bInit)
                {
                    // GetDeviceDetail still needs the information set, so it must run before
                    // SetupDiDestroyDeviceInfoList.
                    GetDeviceDetail(hInfoSet, ref oInterface);
                    SetupDiDestroyDeviceInfoList(hInfoSet);
                    return (Initialise(strDevicePath));
                }
                SetupDiDestroyDeviceInfoList(hInfoSet);
                return true;
            }
            SetupDiDestroyDeviceInfoList(hInfoSet);
            log.Debug("FindDevice failed");
            return false;
        }

        /// <summary>
        /// Finds the parent of the interface's device node with CM_Get_Parent and CM_Get_Device_ID.
        /// It then scans the present devices of the USB enumerator for the one with that ID and
        /// reads its location property. The text after Port_# becomes mPortNumber; for example,
        /// 'Port_#0003.Hub_#0001' gives 3. The scratch buffer is freed at the end, whether or not
        /// the lookup succeeded.
        /// </summary>
        void GetDeviceDetail(IntPtr hInfoSet, ref DeviceInterfaceData oInterface)
        {
            uint i = 0;
            uint regType = 0;
            uint requiredSize = 0;
            uint devInst_Parent = 0;
            IntPtr pBuf;
            DeviceInterfaceDetailData oDetail;
            SP_DEVINFO_DATA oDeviceInfoData;
            IntPtr htreeHandle_Device;

            pBuf = Marshal.AllocHGlobal(BUFFER_MAX_LEN);

            oDetail = new DeviceInterfaceDetailData();
            oDetail.Size = IntPtr.Size == 8 ? 8 : 5;
            oDeviceInfoData = new SP_DEVINFO_DATA();
            oDeviceInfoData.cbSize = (UInt32)Marshal.SizeOf(typeof(SP_DEVINFO_DATA));
            // Passes the size of the managed structure as the buffer size, and also gets back the
            // SP_DEVINFO_DATA whose DevInst identifies the device node.
            if (SetupDiGetDeviceInterfaceDetail(hInfoSet, ref oInterface, ref oDetail, (UInt32)Marshal.SizeOf(typeof(DeviceInterfaceDetailData)), ref requiredSize, ref oDeviceInfoData))
            {
                //Find Parent
                {
                    int status;
                    status = CM_Get_Parent(ref devInst_Parent, oDeviceInfoData.DevInst, 0);
                    status = CM_Get_Device_ID(devInst_Parent, pBuf, BUFFER_MAX_LEN, 0);
                    mDeviceID_Parent = Marshal.PtrToStringAuto(pBuf);
                }

                // Lists every present device enumerated by USB; the parent is searched for among
                // them by its device ID.
                htreeHandle_Device = SetupDiGetClassDevs(IntPtr.Zero, "USB", IntPtr.Zero, DIGCF_ALLCLASSES | DIGCF_PRESENT);
                i = 0;
                while (SetupDiEnumDeviceInfo(htreeHandle_Device, i, ref oDeviceInfoData))
                {
                    int status;
                    status = CM_Get_Device_ID(oDeviceInfoData.DevInst, pBuf, BUFFER_MAX_LEN, 0);
                    string sDeviceID = Marshal.PtrToStringAuto(pBuf);

                    if (mDeviceID_Parent == sDeviceID)
                    {
                        // SPDRP_LOCATION_INFORMATION
                        if (SetupDiGetDeviceRegistryProperty(htreeHandle_Device, ref oDeviceInfoData,
                            13u, ref regType, pBuf, (uint)BUFFER_MAX_LEN, ref requiredSize))
                        {
                            mLocationInfo = Marshal.PtrToStringAuto(pBuf);

                            int j;
                            j = mLocationInfo.IndexOf("Port_#", StringComparison.OrdinalIgnoreCase);
                            if (j!=-1 && mLocationInfo.Length > j+4)
                            {
                                int.TryParse(mLocationInfo.Substring("Port_#".Length + j, 4), out mPortNumber);
                            }
                            // The loop ends at the first matching device whose location property
                            // could be read.
                            break;
                        }
                    }
                    i++;
                }
                SetupDiDestroyDeviceInfoList(htreeHandle_Device);
            }

            Marshal.FreeHGlobal(pBuf);
        }

        /// <summary>
        /// Resets per-device state, opens the path and reads the HID capabilities into oCaps.
        /// Returns false when CreateFile yields an invalid or zero handle, or when the preparsed
        /// data cannot be obtained.
        /// </summary>
        public Boolean Initialise(string strPathRoot, string strItf1Path = "")
        {
            Act_I2C_Clock = ACT_I2C_CLOCK_INIT;
            IsEJ732_CC_RegOp = false;

            mDevicePath = strPathRoot;
            // Get a handle to the device
            // - GENERIC_READ | GENERIC_WRITE, FILE_SHARE_READ | FILE_SHARE_WRITE, OPEN_EXISTING, FILE_FLAG_OVERLAPPED
            hHandle_Pipe = CreateFile(strPathRoot, 0xC0000000, 0x00000003, IntPtr.Zero, 3, 0x40000000, IntPtr.Zero);
            if ((IntPtr)hHandle_Pipe == InvalidHandleValue || hHandle_Pipe == IntPtr.Zero)
            {
                log.DebugFormat("CreateFile failed:0x{0:X} {1}", GetLastError(), strPathRoot);
                return false;
            }
            IntPtr preparsedData;
            // Retrieve the information from the HID driver that stores the
            // - required size for input and output reports
            // - Usage page and Usage for the device
            if (!HidD_GetPreparsedData(hHandle_Pipe, out preparsedData))
            {
                log.Error("GetPreparsedData failed");
                return false;
            }
            // Get the device's capablities in an HidCapsstructure.
            HidP_GetCaps(preparsedData, out oCaps);
            // Free the memory returned from HidD_GetPreparsedData
            HidD_FreePreparsedData(ref preparsedData);
            return true;
        }

        /// <summary>
        /// Closes the handle when one is held, and zeroes the field even if closing throws, so
        /// IsOpen reports false afterwards.
        /// </summary>
        public void Close()
        {
            try
            {
                if ((IntPtr)hHandle_Pipe != InvalidHandleValue && hHandle_Pipe != IntPtr.Zero)
                {
                    CloseHandle(hHandle_Pipe);
                    hHandle_Pipe = IntPtr.Zero;
                }
            }
            catch (Exception exp)
            {
                hHandle_Pipe = IntPtr.Zero;
                log.Error(exp);
            }
        }

        /// <summary>
        /// Read-modify-write of kit register 0xF004 in two writes. Bit 4 is cleared first; then the
        /// low two bits are set to 01 and bit 4 is set again. For example, a read of 0x13 writes
        /// 0x03 and then 0x11.
        /// </summary>
        public Boolean EJ899_Kit_MCLK_120M()
        {
            byte bData = 0;

            if (!RegRead(Cmd_RegOp_Path_Local, 0xF004, ref bData)) return false;
            bData &= 0xEF;
            if (!RegWrite(Cmd_RegOp_Path_Local, 0xF004, bData)) return false;

            bData &= 0xFC;
            bData |= 1;   // 60MHz
            bData |= 0x10;
            if (!RegWrite(Cmd_RegOp_Path_Local, 0xF004, bData)) return false;   // 60*2=120MHz
            return true;
        }

        /// <summary>
        /// Writes zero to 0x80F0 and 0x80F1 on the kit itself; the first failure stops the
        /// sequence.
        /// </summary>
        public Boolean EJ899_Kit_GPIO3_Init()
        {
            if (!RegWrite(Cmd_RegOp_Path_Local, 0x80F0, 0x00)) return false;
            if (!RegWrite(Cmd_RegOp_Path_Local, 0x80F1, 0x00)) return false;
            return true;
        }

        /// <summary>
        /// High clears bits 6 and 7 of 0x80E2 and low sets them; the other bits keep their read
        /// value. For example, 0x85 becomes 0x05 for high and 0xC5 for low.
        /// </summary>
        public Boolean EJ899_Kit_GPIO3_Set(Boolean IsH)
        {
            byte bData = 0;

            if (!RegRead(Cmd_RegOp_Path_Local, 0x80e2, ref bData)) return false;
            if (IsH)
            {
                if (!RegWrite(Cmd_RegOp_Path_Local, 0x80e2, (byte) (bData & 0x3f))) return false;
            }
            else
            {
                if (!RegWrite(Cmd_RegOp_Path_Local, 0x80e2, (byte) (bData | 0xc0))) return false;
            }
            return true;
        }

        /// <summary>
        /// With VBUS enabled, only bit 4 of 0x807B is cleared. Otherwise the three registers under
        /// the Vconn comment are written, bit 2 of 0x8097 is cleared and bits 7 and 2 of 0x809A are
        /// set. Both paths wait 200 ms before returning.
        /// </summary>
        public Boolean EJ899_Kit_Init_9x3(Boolean IsVbusEn)
        {
            if (IsVbusEn)
            {
                byte bData = 0;

                // VMIC
                if (!RegRead(Cmd_RegOp_Path_Local, 0x807B, ref bData)) return false;
                bData &= 0xef;
                if (!RegWrite(Cmd_RegOp_Path_Local, 0x807B, bData)) return false;
                System.Threading.Thread.Sleep(200);
            }
            else
            {
                byte bData = 0;

                // Vconn Enable
                if (!RegWrite(Cmd_RegOp_Path_Local, 0x835C, 0xff)) return false;    // P6 output
                if (!RegWrite(Cmd_RegOp_Path_Local, 0x835D, 0x03)) return false;    // Ecc_AuxP_1p1_SEL
                if (!RegWrite(Cmd_RegOp_Path_Local, 0x80A9, 0xff)) return false;    // CC- attach LOW

                // MTP initiate
                if (!RegRead(Cmd_RegOp_Path_Local, 0x8097, ref bData)) return false;
                bData &= 0xFB;
                if (!RegWrite(Cmd_RegOp_Path_Local, 0x8097, bData)) return false;

                if (!RegRead(Cmd_RegOp_Path_Local, 0x809A, ref bData)) return false;
                bData |= 0x84;
                if (!RegWrite(Cmd_RegOp_Path_Local, 0x809A, bData)) return false;
                System.Threading.Thread.Sleep(200);
            }
            return true;
        }

        /// <summary>
        /// Undoes the bits that the MTP part of EJ899_Kit_Init_9x3 changes: it clears bits 7 and 2
        /// of 0x809A one at a time and sets bit 2 of 0x8097. It then writes 0x80A9 and sets bit 5
        /// of 0x80D3, stopping at the first failing access.
        /// </summary>
        public Boolean EJ899_Kit_Init_899()
        {
            if (!RegUpdate(Cmd_RegOp_Path_Local, 0x809A, 0x80, 0x00)) return false;
            if (!RegUpdate(Cmd_RegOp_Path_Local, 0x809A, 0x04, 0x00)) return false;
            if (!RegUpdate(Cmd_RegOp_Path_Local, 0x8097, 0x04, 0x04)) return false;
            if (!RegWrite(Cmd_RegOp_Path_Local, 0x80A9, 0x0b)) return false;
            if (!RegUpdate(Cmd_RegOp_Path_Local, 0x80D3, 0x20, 0x20)) return false;
            return true;
        }

        /// <summary>
        /// Replaces the low seven bits of 0x80A4 with 0x24 and keeps bit 7.
        /// </summary>
        public Boolean EJ899_Kit_BMC_Clock()
        {
            return RegUpdate(Cmd_RegOp_Path_Local, 0x80A4, 0x7F, 0x24);
        }

        /// <summary>
        /// Bit 2 of rxlv goes to bit 4 of 0x8199, and bits 1..0 go to bits 5..4 of 0x80AF; higher
        /// bits are ignored. For example, rxlv 6 sets bit 4 of 0x8199 and writes 10b into bits 5..4
        /// of 0x80AF.
        /// </summary>
        public Boolean EJ899_Kit_RXLV(byte rxlv)
        {
            if ((rxlv & 0x04) == 0)
            {
                if (!RegUpdate(Cmd_RegOp_Path_Local, 0x8199, 0x10, 0x00)) return false;
            }
            else
            {
                if (!RegUpdate(Cmd_RegOp_Path_Local, 0x8199, 0x10, 0x10)) return false;
            }
            if (!RegUpdate(Cmd_RegOp_Path_Local, 0x80AF, 0x30, (byte)((rxlv & 0x03) << 4))) return false;
            return true;
        }

        /// <summary>
        /// The Kit_* wrappers fix the access path to Cmd_RegOp_Path_Local.
        /// </summary>
        public Boolean Kit_RegRead(UInt16 uiAddr, ref byte bData)
        {
            return RegRead(Cmd_RegOp_Path_Local, uiAddr, ref bData);
        }

        public Boolean Kit_RegWrite(UInt16 uiAddr, byte bData)
        {
            return RegWrite(Cmd_RegOp_Path_Local, uiAddr, bData);
        }

        public Boolean Kit_RegUpdate(UInt16 uiAddr, byte bMask, byte bData)
        {
            return RegUpdate(Cmd_RegOp_Path_Local, uiAddr, bMask, bData);
        }

        public Boolean Kit_RegRead_Burst(UInt16 uiAddr, byte[] bBuffer, int nOffset, int nCount)
        {
            return RegRead_Burst(Cmd_RegOp_Path_Local, uiAddr, bBuffer, nOffset, nCount);
        }

        public Boolean Kit_RegWrite_Burst(Byte bCmd, UInt16 uiAddr, byte[] bBuffer, int nOffset, int nCount, Boolean IsMtp = false)
        {
            return RegWrite_Burst(Cmd_RegOp_Path_Local, uiAddr, bBuffer, nOffset, nCount, false);
        }

        /// <summary>
        /// Sends the Cmd_Em_Ctrl code with one control byte and reads no reply.
        /// </summary>
        public Boolean Em_Control(byte bCtrl)
        {
            CmdItf.Cmd = Cmd_Em_Ctrl;

            ExecuteCmd_Pre();
            bHidBuffer[nPos++] = bCtrl;
            nRspLen = 0;
            return ExecuteCmd();
        }

        /// <summary>
        /// 需自行確認所需Block Addr, wLen
        /// </summary>
        public Boolean Em_RegOp(Boolean IsSop2, byte bType)
        {
            // REG EFUSE CTRL0[0] = 1
            CmdItf.Cmd = Cmd_Em_RegOp;

            ExecuteCmd_Pre();
            bHidBuffer[nPos++] = (byte)(IsSop2 ? 0x01 : 0x00);
            bHidBuffer[nPos++] = bType;
            // A reply length of 5 selects the smallest report, which is enough to read back the
            // error byte.
            nRspLen = 5;
            return ExecuteCmd();
        }

        /// <summary>
        /// 需自行確認所需Block Addr, wLen
        /// </summary>
        public Boolean Em_RegOp_Read(Boolean IsSop2, UInt16 addr, UInt16 len, byte[] bReadBuf, int nOffset)
        {
            CmdItf.Cmd = Cmd_Em_RegOp;

            ExecuteCmd_Pre();
            bHidBuffer[nPos++] = (byte)(IsSop2 ? 0x01 : 0x00);
            bHidBuffer[nPos++] = EmOp_RegRead;
            bHidBuffer[nPos++] = CaConverter.Msb(addr);
            bHidBuffer[nPos++] = CaConverter.Lsb(addr);
            bHidBuffer[nPos++] = CaConverter.Msb(len);
            bHidBuffer[nPos++] = CaConverter.Lsb(len);

            // len counts 32-bit words, and the reply holds 4 bytes per word after the 5-byte
            // header. For example, len 2 gives nRspLen 13, read through the 16-byte report, and 8
            // bytes are copied to bReadBuf.
            nRspLen = Offset_Rsp_Data + len * (4);
            if (!ExecuteCmd())
                return false;

            // When a response error was skipped the call still returns true, but bReadBuf is left
            // unchanged.
            if (bRspErrOk)
            {
                Array.Copy(bHidBuffer, Offset_Rsp_Data, bReadBuf, nOffset, (len * 4));
            }
            return true;
        }

        /// <summary>
        /// 需自行確認所需Block Addr, wLen
        /// </summary>
        public Boolean Em_RegOp_Write(Boolean IsSop2, UInt16 addr, UInt32 u32Data)
        {
            CmdItf.Cmd = Cmd_Em_RegOp;

            ExecuteCmd_Pre();
            bHidBuffer[nPos++] = (byte)(IsSop2 ? 0x01 : 0x00);
            bHidBuffer[nPos++] = EmOp_RegWrite;
            bHidBuffer[nPos++] = CaConverter.Msb(addr);
            bHidBuffer[nPos++] = CaConverter.Lsb(addr);
            // The count field is fixed at one word. The value follows as four bytes, in the order
            // CaConverter.U32Data_GetBytes produces for its true flag.
            bHidBuffer[nPos++] = CaConverter.Msb(1);
            bHidBuffer[nPos++] = CaConverter.Lsb(1);
            CaConverter.U32Data_GetBytes(u32Data, bHidBuffer, nPos, true);
            nPos += 4;

            // Only the header and the error byte are read back.
            nRspLen = Offset_Rsp_Data;
            return ExecuteCmd();
        }

        /// <summary>
        /// 需自行確認所需Block Addr, wLen
        /// </summary>
        public Boolean Em_RegOp_Update(Boolean IsSop2, UInt16 addr, UInt32 u32Msk, UInt32 u32Data)
        {
            UInt32 u32Val = 0;
            byte[] wReadBuf = new byte[10];
            if (!Em_RegOp_Read(IsSop2, addr, 1, wReadBuf, 0)) return false;

            // Bits set in u32Msk take their value from u32Data, and the others keep the read
            // value. For example, a read of 0x12345678 with mask 0x0000FF00 and data 0x0000AB00
            // gives 0x1234AB78.
            u32Val = BitConverter.ToUInt32(wReadBuf, 0);
            u32Val = ((u32Val) & ~u32Msk) | ((u32Msk) & (u32Data));
            return Em_RegOp_Write(IsSop2, addr, u32Val);
        }

        /// <summary>
        /// Like Em_RegOp_Write, but sends a single data byte with EmOp_RegWriteByte, and the length
        /// field carries 7 as written.
        /// </summary>
        public Boolean Em_RegOp_WriteByte(Boolean IsSop2, UInt16 addr, byte bData)
        {
            CmdItf.Cmd = Cmd_Em_RegOp;

            ExecuteCmd_Pre();
            bHidBuffer[nPos++] = (byte)(IsSop2 ? 0x01 : 0x00);
            bHidBuffer[nPos++] = EmOp_RegWriteByte;
            bHidBuffer[nPos++] = CaConverter.Msb(addr);
            bHidBuffer[nPos++] = CaConverter.Lsb(addr);
            bHidBuffer[nPos++] = CaConverter.Msb(7);
            bHidBuffer[nPos++] = CaConverter.Lsb(7);
            bHidBuffer[nPos++] = bData;

            nRspLen = Offset_Rsp_Data;
            return ExecuteCmd();
        }

        /// <summary>
        /// Reads a fixed 256-byte block. 5 + 256 = 261 bytes selects the 275-byte report 0xA4, and
        /// bReadBuf needs 256 free bytes from nOffset.
        /// </summary>
        public Boolean Em_RegOp_Identify(Boolean IsSop2, byte[] bReadBuf, int nOffset)
        {
            int len = 256;
            CmdItf.Cmd = Cmd_Em_Action;

            ExecuteCmd_Pre();
            bHidBuffer[nPos++] = (byte)(IsSop2 ? 0x01 : 0x00);
            bHidBuffer[nPos++] = EmAct_Identify;

            nRspLen = 5 + len;
            if (!ExecuteCmd())
                return false;

            if (bRspErrOk)
            {
                Array.Copy(bHidBuffer, 5, bReadBuf, nOffset, len);
            }
            return true;
        }

        /// <summary>
        /// Sends the sector address and length as two bytes each, and reads back only the error
        /// byte.
        /// </summary>
        public Boolean Em_RegOp_MtpSectorErase(Boolean IsSop2, UInt16 nAddr, UInt16 nLen)
        {
            // REG EFUSE CTRL0[0] = 1
            CmdItf.Cmd = Cmd_Em_Action;

            ExecuteCmd_Pre();
            bHidBuffer[nPos++] = (byte)(IsSop2 ? 0x01 : 0x00);
            bHidBuffer[nPos++] = EmAct_MtpSectorErase;
            bHidBuffer[nPos++] = CaConverter.Msb(nAddr);
            bHidBuffer[nPos++] = CaConverter.Lsb(nAddr);
            bHidBuffer[nPos++] = CaConverter.Msb(nLen);
            bHidBuffer[nPos++] = CaConverter.Lsb(nLen);

            nRspLen = Offset_Rsp_Data;
            return ExecuteCmd();
        }

        /// <summary>
        /// Same fixed 256-byte read as Em_RegOp_Identify, addressed by sector.
        /// </summary>
        public Boolean Em_RegOp_MtpSectorRead(Boolean IsSop2, UInt16 nAddr, byte[] bReadBuf, int nOffset)
        {
            int len = 256;
            CmdItf.Cmd = Cmd_Em_Action;

            ExecuteCmd_Pre();
            bHidBuffer[nPos++] = (byte)(IsSop2 ? 0x01 : 0x00);
            bHidBuffer[nPos++] = EmAct_MtpSectorRead;
            bHidBuffer[nPos++] = CaConverter.Msb(nAddr);
            bHidBuffer[nPos++] = CaConverter.Lsb(nAddr);

            nRspLen = 5 + len;
            if (!ExecuteCmd())
                return false;

            if (bRspErrOk)
            {
                Array.Copy(bHidBuffer, 5, bReadBuf, nOffset, len);
            }
            return true;
        }

        /// <summary>
        /// Writes exactly 256 bytes taken from bReadBuf at nOffset. The frame is 8 header bytes
        /// plus the data, 264 bytes in all, which fits the 275-byte report.
        /// </summary>
        public Boolean Em_RegOp_MtpSectorWrite(Boolean IsSop2, UInt16 nAddr, byte[] bReadBuf, int nOffset)
        {
            int len = 256;
            CmdItf.Cmd = Cmd_Em_Action;

            ExecuteCmd_Pre();
            bHidBuffer[nPos++] = (byte)(IsSop2 ? 0x01 : 0x00);
            bHidBuffer[nPos++] = EmAct_MtpSectorWrite;
            bHidBuffer[nPos++] = CaConverter.Msb(nAddr);
            bHidBuffer[nPos++] = CaConverter.Lsb(nAddr);
            bHidBuffer[nPos++] = CaConverter.Msb(len);
            bHidBuffer[nPos++] = CaConverter.Lsb(len);
            Array.Copy(bReadBuf, nOffset, bHidBuffer, nPos, len);
            nPos += len;

            nRspLen = Offset_Rsp_Data;
            return ExecuteCmd();
        }

        /// <summary>
        /// bType picks the action, for example EmAct_Poseidon_SN_Read. nLen is the number of data
        /// bytes expected after the 5-byte header, and they are copied only when no error was
        /// reported.
        /// </summary>
        public Boolean Em_RegOp_ReadSN(Boolean IsSop2, byte bType, byte[] bReadBuf, int nOffset, int nLen)
        {
            CmdItf.Cmd = Cmd_Em_Action;

            ExecuteCmd_Pre();
            bHidBuffer[nPos++] = (byte)(IsSop2 ? 0x01 : 0x00);
            bHidBuffer[nPos++] = bType;
            nRspLen = 5 + nLen;
            if (!ExecuteCmd())
                return false;

            if (bRspErrOk)
            {
                Array.Copy(bHidBuffer, 5, bReadBuf, nOffset, nLen);
            }
            return true;
        }

        /// <summary>
        /// The frame holds the SOP byte, the action, a 16-bit start address, a 16-bit length and
        /// then nLen data bytes. 8 + nLen must stay under 275 bytes, so nLen may be at most 266; a
        /// larger value makes Set_HidReportId throw, and ExecuteCmd returns false.
        /// </summary>
        public Boolean Em_RegOp_WriteSN(Boolean IsSop2, byte bType, int nStartAddr, byte[] bReadBuf, int nOffset, int nLen)
        {
            CmdItf.Cmd = Cmd_Em_Action;

            //已測試正常: Poseidon，已通過writesn->readsn驗證
            ExecuteCmd_Pre();
            bHidBuffer[nPos++] = (byte)(IsSop2 ? 0x01 : 0x00);
            bHidBuffer[nPos++] = bType;
            bHidBuffer[nPos++] = CaConverter.Msb(nStartAddr);
            bHidBuffer[nPos++] = CaConverter.Lsb(nStartAddr);
            bHidBuffer[nPos++] = CaConverter.Msb(nLen);
            bHidBuffer[nPos++] = CaConverter.Lsb(nLen);
            Array.Copy(bReadBuf, nOffset, bHidBuffer, nPos, nLen);
            nPos += nLen;

            nRspLen = Offset_Rsp_Data;
            return ExecuteCmd();
        }

        public Boolean Em_RegOp_ReadOTP(byte bType, byte bBankNum, byte[] bReadBuf, int nOffset, int nLen)
        {
            CmdItf.Cmd = Cmd_Em_Action;

            //已測試正常: Hestia
            ExecuteCmd_Pre();
            //La3428c 流程
            //1. Read HWID. 此指令會把HWID存在La3428C的暫存。ReportID(17(0x11) ), Cmd(66(0x42)), Data[0](0x00), Data[1](0xB0), Data[3:2](0x00 00), Data[5:4](Len), Data[6](Bank number) ，HESTIA 需要指定 HW ID 之Bank number
            bHidBuffer[nPos++] = 0;
            bHidBuffer[nPos++] = bType;
            // The two start-address bytes are skipped; they stay zero because ExecuteCmd_Pre
            // cleared the whole buffer.
            nPos += 2;
            bHidBuffer[nPos++] = CaConverter.Msb(nLen);
            bHidBuffer[nPos++] = CaConverter.Lsb(nLen);
            bHidBuffer[nPos++] = bBankNum;

            // The reply is the 5-byte header followed by nLen bytes, which are copied into
            // bReadBuf only when the error byte is zero.
            nRspLen = 5 + nLen;
            if (!ExecuteCmd())
                return false;

            if (bRspErrOk)
            {
                Array.Copy(bHidBuffer, 5, bReadBuf, nOffset, nLen);
            }
            return true;
        }

        /// <summary>
        /// The OTP operation given as an enum member whose value is the operation code.
        /// </summary>
        public Boolean Em_RegOp_ReadOTP(Enum eType, byte bBankNum, byte[] bReadBuf, int nOffset, int nLen)
        {
            // Convert.ToByte takes the enum's underlying value and throws OverflowException when
            // that value does not fit in a byte.
            return Em_RegOp_ReadOTP(Convert.ToByte(eType), bBankNum, bReadBuf, nOffset, nLen);
        }

        public Boolean Em_RegOp_WriteOTP(Enum eType, byte bBankNum, int nStartAddr, byte[] bReadBuf, int nOffset, int nLen, bool IsChkBank)
        {
            return Em_RegOp_WriteOTP(Convert.ToByte(eType), bBankNum, nStartAddr, bReadBuf, nOffset, nLen, IsChkBank);
        }

        /// <summary>
        /// After the command byte the frame holds 0, the action, the start address, the length, the
        /// bank number, the bank-check flag and then nLen data bytes. That is 10 + nLen bytes, so
        /// nLen may be at most 264. The reply length is also set to 5 + nLen, although only its
        /// error byte is checked.
        /// </summary>
        public Boolean Em_RegOp_WriteOTP(byte bType, byte bBankNum, int nStartAddr, byte[] bReadBuf, int nOffset, int nLen, bool IsChkBank)
        {
            CmdItf.Cmd = Cmd_Em_Action;

            //已測試正常: Hestia
            ExecuteCmd_Pre();

            bHidBuffer[nPos++] = 0;
            bHidBuffer[nPos++] = bType;
            bHidBuffer[nPos++] = CaConverter.Msb(nStartAddr);
            bHidBuffer[nPos++] = CaConverter.Lsb(nStartAddr);
            bHidBuffer[nPos++] = CaConverter.Msb(nLen);
            bHidBuffer[nPos++] = CaConverter.Lsb(nLen);
            bHidBuffer[nPos++] = bBankNum;

            bHidBuffer[nPos++] = (byte)(IsChkBank ? 0x01 : 0x00);

            Array.Copy(bReadBuf, nOffset, bHidBuffer, nPos, nLen);
            nPos += nLen;

            nRspLen = 5 + nLen;
            return ExecuteCmd();
        }

        /// <summary>
        /// Reads one 32-bit word through the shared u32RdBuf. u32Data is zeroed first, so it is 0
        /// when the read fails.
        /// </summary>
        public Boolean R32_Read(UInt32 uiAddr, ref UInt32 u32Data)
        {
            u32Data = 0;
            if (!R32_Local_RegRead(uiAddr, u32RdBuf, 0, 1)) return false;
            u32Data = u32RdBuf[0];
            return true;
        }

        public Boolean R32_Write(UInt32 uiAddr, UInt32 u32Data)
        {
            u32WrBuf[0] = u32Data;
            return R32_Local_RegWrite(uiAddr, u32WrBuf, 0, 1);
        }

        /// <summary>
        /// Sets or clears every bit in bMask; the other bits are written back as they were read.
        /// </summary>
        public Boolean R32_Update(UInt32 uiAddr, UInt32 bMask, Boolean IsSet)
        {
            UInt32 bData = 0;

            if (!R32_Read(uiAddr, ref bData)) return false;

            if (IsSet) bData |= bMask;
            else bData &= ~bMask;

            return R32_Write(uiAddr, bData);
        }

        /// <summary>
        /// bData is ORed in without masking, so it must carry no bits outside bMask. For example, a
        /// read of 0xFF with mask 0x0F and data 0x05 writes 0xF5.
        /// </summary>
        public Boolean R32_Update(UInt32 uiAddr, UInt32 bMask, UInt32 bData)
        {
            UInt32 bTmp = 0;

            if (!R32_Read(uiAddr, ref bTmp)) return false;

            bTmp = ((bTmp & ~bMask) | bData);

            return R32_Write(uiAddr, bTmp);
        }

        /// <summary>
        /// For example, mask 0x30, shift 4 and data 2 clear bits 5..4 and then OR in 0x20.
        /// </summary>
        public Boolean R32_Update(UInt32 uiAddr, UInt32 bMask, UInt32 bSht, UInt32 bData)
        {
            UInt32 bTmp = 0;

            if (!R32_Read(uiAddr, ref bTmp)) return false;

            bTmp = ((bTmp & ~bMask) | (bData << (byte)bSht));

            return R32_Write(uiAddr, bTmp);
        }

        /// <summary>
        /// Starts a burst. R32_BurstWrite_Add appends words and, on IsEnd, sends all of them in one
        /// R32_Local_RegWrite beginning at uiAddr.
        /// </summary>
        public void R32_BurstWrite_Init(UInt32 uiAddr)
        {
            nR32Cnt = 0;
            u32RegAddr = uiAddr;
        }

        /// <summary>
        /// Nothing is sent until IsEnd. The frame is 12 header bytes plus 4 per word and must stay
        /// under 1049 bytes, so at most 259 words fit.
        /// </summary>
        public Boolean R32_BurstWrite_Add(UInt32 uiData, Boolean IsEnd = false)
        {
            u32WrBuf[nR32Cnt] = uiData;
            nR32Cnt++;
            if (!IsEnd)
                return true;
            return R32_Local_RegWrite(u32RegAddr, u32WrBuf, 0, nR32Cnt);
        }

        /// <summary>
        /// In a multi-read sequence, Init adds the first address, Add adds more, and End adds the
        /// last one and sends them all, so at least two addresses are always sent.
        /// </summary>
        public void R32_MultiRead_Init(UInt32 uiAddr)
        {
            nR32Cnt = 0;
            u32WrBuf[nR32Cnt] = uiAddr;
            nR32Cnt++;
        }

        public void R32_MultiRead_Add(UInt32 uiAddr)
        {
            u32WrBuf[nR32Cnt] = uiAddr;
            nR32Cnt++;
        }

        /// <summary>
        /// The payload is the word count followed by the address words, and the reply carries the
        /// values from offset 8. For example, three addresses give len 12 and nRspLen 20, which
        /// selects the 32-byte report 0xA1, and 12 bytes land in uiBuffer from word nOffset onward.
        /// </summary>
        public Boolean R32_MultiRead_End(UInt32 uiAddr, UInt32[] uiBuffer, int nOffset = 0)
        {
            int len;
            u32WrBuf[nR32Cnt] = uiAddr;
            nR32Cnt++;
            len = nR32Cnt * 4;

            R32CmdItf.Cmd = R32_Cmd_Local_RegMultiRead;
            R32_ExecuteCmd_Pre();
            CaConverter.U32Data_GetBytes((UInt32)nR32Cnt, bHidBuffer, nPos, false);
            nPos += 4;
            Buffer.BlockCopy(u32WrBuf, 0 * 4, bHidBuffer, nPos, len);
            nPos += len;

            nRspLen = 8 + len;
            if (!R32_ExecuteCmd())
                return false;
            if (bRspErrOk)
            {
                Buffer.BlockCopy(bHidBuffer, 8, uiBuffer, nOffset*4, len);
            }
            return true;
        }

        /// <summary>
        /// Starts a multi-write of address/data pairs. Init stores the first pair, and
        /// R32_MultiWrite_Add appends pairs and, with IsEnd, sends them; the count field is the
        /// number of pairs (nR32Cnt / 2).
        /// </summary>
        public void R32_MultiWrite_Init(UInt32 uiAddr, UInt32 uiData)
        {
            nR32Cnt = 0;
            u32WrBuf[nR32Cnt] = uiAddr;
            nR32Cnt++;
            u32WrBuf[nR32Cnt] = uiData;
            nR32Cnt++;
        }

        public Boolean R32_MultiWrite_Add(UInt32 uiAddr, UInt32 uiData, Boolean IsEnd = false)
        {
            int len;
            u32WrBuf[nR32Cnt] = uiAddr;
            nR32Cnt++;
            u32WrBuf[nR32Cnt] = uiData;
            nR32Cnt++;

            if (!IsEnd)
                return true;

            len = nR32Cnt * 4 * 2;

            R32CmdItf.Cmd = R32_Cmd_Local_RegMultiWrite;
            R32_ExecuteCmd_Pre();
            CaConverter.U32Data_GetBytes((UInt32)(nR32Cnt / 2), bHidBuffer, nPos, false);
            nPos += 4;
            Buffer.BlockCopy(u32WrBuf, 0 * 4, bHidBuffer, nPos, len);
            nPos += len;

            nRspLen = 0;
            return R32_ExecuteCmd();
        }

        /// <summary>
        /// Sends only the command header, with no payload, and waits for no reply.
        /// </summary>
        public Boolean R32_Enter_Isp_Mode()
        {
            R32CmdItf.Cmd = R32_Cmd_Enter_Isp_Mode;

            // R32_ExecuteCmd_Pre
            R32_ExecuteCmd_Pre();

            nRspLen = 0;
            return R32_ExecuteCmd();
        }

        /// <summary>
        /// The payload is the address, the word count and then nCount words from uiBuffer starting
        /// at word nOffset; nothing is read back.
        /// </summary>
        public Boolean R32_Local_RegWrite(UInt32 uiAddr, UInt32[] uiBuffer, int nOffset, int nCount)
        {
            R32CmdItf.Cmd = Cmd_RegOp_Path_I2C;

            // R32_ExecuteCmd_Pre
            R32_ExecuteCmd_Pre();
            CaConverter.U32Data_GetBytes(uiAddr, bHidBuffer, nPos, false);
            nPos += 4;
            CaConverter.U32Data_GetBytes((UInt32)nCount, bHidBuffer, nPos, false);
            nPos += 4;
            Buffer.BlockCopy(uiBuffer, nOffset * 4, bHidBuffer, nPos, nCount * 4);
            nPos += nCount * 4;

            nRspLen = 0;
            return R32_ExecuteCmd();
        }

        /// <summary>
        /// The request holds the address and the word count, and the reply's data begins at
        /// R32_OFF_DATA_CMD_LOCAL_OP. For example, one word gives nRspLen 16, and since the report
        /// must be strictly longer, the 32-byte report 0xA1 is read.
        /// </summary>
        public Boolean R32_Local_RegRead(UInt32 uiAddr, UInt32[] uiBuffer, int nOffset, int nCount)
        {
            R32CmdItf.Cmd = Cmd_RegOp_Path_Local;

            R32_ExecuteCmd_Pre();
            CaConverter.U32Data_GetBytes(uiAddr, bHidBuffer, nPos, false);
            nPos += 4;
            CaConverter.U32Data_GetBytes((UInt32)nCount, bHidBuffer, nPos, false);
            nPos += 4;

            nRspLen = R32_OFF_DATA_CMD_LOCAL_OP + nCount * 4;
            if (!R32_ExecuteCmd())
                return false;

            if (bRspErrOk)
            {
                Buffer.BlockCopy(bHidBuffer, R32_OFF_DATA_CMD_LOCAL_OP, uiBuffer, nOffset*4, nCount*4);
            }
            return true;
        }

        /// <summary>
        /// Byte-oriented counterpart of R32_Local_RegWrite; the count field is in bytes and no
        /// reply is read.
        /// </summary>
        public Boolean R32_Local_BufWrite(UInt32 uiAddr, byte[] bBuffer, int nOffset, int nCount)
        {
            R32CmdItf.Cmd = R32_Cmd_Local_BufWrite;

            // R32_ExecuteCmd_Pre
            R32_ExecuteCmd_Pre();
            CaConverter.U32Data_GetBytes(uiAddr, bHidBuffer, nPos, false);
            nPos += 4;
            CaConverter.U32Data_GetBytes((UInt32)nCount, bHidBuffer, nPos, false);
            nPos += 4;
            Array.Copy(bBuffer, nOffset, bHidBuffer, nPos, nCount);
            nPos += nCount;

            nRspLen = 0;
            return R32_ExecuteCmd();
        }

        /// <summary>
        /// The reply's data starts at offset 12, and nCount bytes are copied only when the error
        /// byte is zero.
        /// </summary>
        public Boolean R32_Local_BufRead(UInt32 uiAddr, byte[] bBuffer, int nOffset, int nCount)
        {
            R32CmdItf.Cmd = R32_Cmd_Local_BufRead;

            // R32_ExecuteCmd_Pre
            R32_ExecuteCmd_Pre();
            CaConverter.U32Data_GetBytes(uiAddr, bHidBuffer, nPos, false);
            nPos += 4;
            CaConverter.U32Data_GetBytes((UInt32)nCount, bHidBuffer, nPos, false);
            nPos += 4;

            nRspLen = R32_OFF_DATA_CMD_LOCAL_OP + nCount;
            if (!R32_ExecuteCmd())
                return false;

            if (bRspErrOk)
            {
                Array.Copy(bHidBuffer, R32_OFF_DATA_CMD_LOCAL_OP, bBuffer, nOffset, nCount);
            }
            return true;
        }

        /// <summary>
        /// The payload carries the buffer address, a length of len + 4, the byte 0x02, the three
        /// SPI address bytes (high, middle, low) and then len data bytes. The extra 4 in the length
        /// covers the four bytes in front of the data.
        /// </summary>
        public Boolean R32_SPI_PageProgram(UInt32 uiBufAddr, UInt32 uiSpiAddr, int len, byte[] bBuffer, int nOffset)
        {
            R32CmdItf.Cmd = R32_Cmd_SPI_PageProgram;

            // R32_ExecuteCmd_Pre
            R32_ExecuteCmd_Pre();
            CaConverter.U32Data_GetBytes(uiBufAddr, bHidBuffer, nPos, false);
            nPos += 4;
            CaConverter.U32Data_GetBytes((UInt32)(len + 4), bHidBuffer, nPos, false);
            nPos += 4;
            bHidBuffer[nPos] = 0x02;
            nPos++;
            bHidBuffer[nPos] = CaConverter.GetDataHML_H(uiSpiAddr);
            nPos++;
            bHidBuffer[nPos] = CaConverter.GetDataHML_M(uiSpiAddr);
            nPos++;
            bHidBuffer[nPos] = CaConverter.GetDataHML_L(uiSpiAddr);
            nPos++;
            Array.Copy(bBuffer, nOffset, bHidBuffer, nPos, len);
            nPos += len;

            nRspLen = 0;
            return R32_ExecuteCmd();
        }

        /// <summary>
        /// Overwrites the low length byte at offset 3 with tHID, then appends len bytes from
        /// bBuffer at offset 4; no reply is read.
        /// </summary>
        public Boolean R32_HID_Vendor_Defined(byte tHID, int len, byte[] bBuffer, int nOffset)
        {
            R32CmdItf.Cmd = R32_Cmd_HID_Vendor_Defined;

            // R32_ExecuteCmd_Pre
            R32_ExecuteCmd_Pre();
            // Bypass MyKit自行處理
            bHidBuffer[3] = tHID;
            Array.Copy(bBuffer, nOffset, bHidBuffer, nPos, len);
            nPos += len;

            nRspLen = 0;
            return R32_ExecuteCmd();
        }

        /// <summary>
        /// Works like Set_HidReportId over the ALRATRO table. For example, 20 bytes in use selects
        /// 0xA1 and the 32-byte report, and R32_ExecuteCmd passes the returned length plus one to
        /// the HID call.
        /// </summary>
        public int R32_Set_HidReportId(int len)
        {
            byte[] bOutRptId = ALRATRO_HID_REPORT_ID;
            int[] OutRptLen = ALRATRO_HID_REPORT_LEN;

            for (int i = 0; i < OutRptLen.Length; i++)
            {
                if (OutRptLen[i] > len)
                {
                    bHidBuffer[0] = bOutRptId[i];
                    return OutRptLen[i];
                }
            }
            throw new Exception("Cann't find HID Report ID");
        }

        /// <summary>
        /// Unlike ExecuteCmd_Pre, this does not clear bHidBuffer, so bytes past the new payload
        /// still hold the previous frame. It writes the command and two zero bytes and leaves nPos
        /// at 4.
        /// </summary>
        public void R32_ExecuteCmd_Pre()
        {
            // Response Index Offset
            // - Offset_Cmd
            nPos = Offset_Cmd;
            bHidBuffer[nPos++] = R32CmdItf.Cmd;
            // - Offset_Len_H, Offset_Len_L, + [Cmd_Data]
            bHidBuffer[nPos++] = 0;
            bHidBuffer[nPos++] = 0;
        }

        /// <summary>
        /// Same send-then-receive sequence as ExecuteCmd, but it uses the ALRATRO report table and
        /// reads the error code at R32_OFF_RSP_ERR_CODE, decoding it through DevNORBETIX3Err.
        /// WaitCnt is a delay in milliseconds between sending and reading.
        /// </summary>
        public Boolean R32_ExecuteCmd(int WaitCnt = 0)
        {
            Boolean SkipErr_UsbError;
            Boolean SkipErr_RspError;

            try
            {
                // The skip flags are copied and cleared before any I/O, so they cover only this
                // call.
                SkipErr_UsbError = bSkipErr_UsbError;
                SkipErr_RspError = bSkipErr_RspError;
                bRspErrOk = false;

                bSkipErr_UsbError = false;
                bSkipErr_RspError = false;

                //------------------------
                int n1 = R32_Set_HidReportId(nPos) + 1;
                // When the send fails and USB errors are to be skipped, the call goes on to read
                // the reply as if the send had succeeded.
                if (!HidD_SetFeature(hHandle_Pipe, ref bHidBuffer[0], n1))
                {
                    if (!SkipErr_UsbError)
                    {
                        log.ErrorFormat("HidD_SetFeature failed: {0}", GetLastError());
                        ErrCode.SetError(202, "USB Read/Write failed");
                        return false;
                    }
                }

                if (WaitCnt > 0)
                {
                    Thread.Sleep(WaitCnt);
                }

                if (nRspLen == 0)
                    return true;

                n1 = R32_Set_HidReportId(nRspLen) + 1;
                // HidD_GetFeature uses byte 0, which now holds the chosen report ID, to select the
                // report to read, and the reply replaces the request in bHidBuffer.
                if (!HidD_GetFeature(hHandle_Pipe, ref bHidBuffer[0], n1))
                {
                    log.ErrorFormat("HidD_GetFeature failed: {0}", GetLastError());
                    ErrCode.SetError(202, "USB Read/Write failed");
                    return false;
                }

                if (bHidBuffer[R32_OFF_RSP_ERR_CODE] == 0)
                {
                    bRspErrOk = true;
                }
                else
                {
                    if (!SkipErr_RspError)
                    {
                        byte bErrVal = bHidBuffer[R32_OFF_RSP_ERR_CODE];
                        string strErrMsg = string.Format("Response Error. ErrorCode: {0:X2}h ({1})", bErrVal, ((DevNORBETIX3Err)bErrVal).ToDescription());

                        log.DebugFormat(strErrMsg);
                        ErrCode.SetError(202, strErrMsg);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception exp)
            {
                log.Error(exp);
                ErrCode.SetError(202, exp.Message);
                return false;
            }
        }

        // =========================================
        // ALRATRO I2C / SPI (originally from:APIv5.4.7.9/EJScm3_Pd)
        // =========================================
        byte ALRATRO_I2C_Addr = 0xB0;
        /// <summary>
        /// Target address and clock default to 0xB0 and ACT_I2C_CLOCK_INIT until ALRATRO_I2C_Init
        /// replaces them. The two buffers hold the largest I2C burst plus 20 bytes.
        /// </summary>
        UInt16 ALRATRO_I2C_Clk = ACT_I2C_CLOCK_INIT;
        byte[] ALRATRO_I2C_bWriteBuf = new byte[DevCyneRo.ALRATRO_I2C_RegBurst_MaxLen + 20];
        byte[] ALRATRO_I2C_bReadBuf = new byte[DevCyneRo.ALRATRO_I2C_RegBurst_MaxLen + 20];
        //// I2C Master
        public void ALRATRO_I2C_Init(byte bAddr, UInt16 usClk)
        {
            ALRATRO_I2C_Addr = bAddr;
            ALRATRO_I2C_Clk = usClk;
        }

        /// <summary>
        /// Sends the 4-byte address (CaConverter order for the true flag) and reads 4 bytes through
        /// the general I2C master. BitConverter then assembles the value from bytes 0 to 3.
        /// </summary>
        public Boolean ALRATRO_I2C_RegRead(UInt32 uiAddr, ref UInt32 uiData)
        {
            CaConverter.U32Data_GetBytes(uiAddr, ALRATRO_I2C_bWriteBuf, 0, true);
            if (!I2CM_ExecTask(ALRATRO_I2C_Addr, ALRATRO_I2C_Clk, 4, 4, ALRATRO_I2C_bWriteBuf, ALRATRO_I2C_bReadBuf, false)) return false;
            uiData = BitConverter.ToUInt32(ALRATRO_I2C_bReadBuf, 0);
            return true;
        }

        /// <summary>
        /// Sends eight bytes: the address as in ALRATRO_I2C_RegRead, followed by the value in the
        /// order for the false flag. Nothing is read back.
        /// </summary>
        public Boolean ALRATRO_I2C_RegWrite(UInt32 uiAddr, UInt32 uiData)
        {
            CaConverter.U32Data_GetBytes(uiAddr, ALRATRO_I2C_bWriteBuf, 0, true);
            CaConverter.U32Data_GetBytes(uiData, ALRATRO_I2C_bWriteBuf, 4, false);
            return I2CM_ExecTask(ALRATRO_I2C_Addr, ALRATRO_I2C_Clk, 8, 0, ALRATRO_I2C_bWriteBuf, ALRATRO_I2C_bReadBuf, false);
        }

        /// <summary>
        /// bData is ORed in without masking, as in R32_Update(uiAddr, bMask, bData).
        /// </summary>
        public Boolean ALRATRO_I2C_RegUpdate(UInt32 uiAddr, UInt32 bMask, UInt32 bData)
        {
            UInt32 bTmp = 0;

            if (!ALRATRO_I2C_RegRead(uiAddr, ref bTmp)) return false;

            bTmp = ((bTmp & ~bMask) | bData);

            return ALRATRO_I2C_RegWrite(uiAddr, bTmp);
        }

        // SPI Master
        public Boolean ALRATRO_SPI_RegRead(UInt32 uiAddr, ref UInt32 uiData)
        {
            UInt16 uiLen = 4;
            // SPI reads go out under the Cmd_Em_Ctrl code and SPI writes under Cmd_Em_RegOp. The
            // payload is a 16-bit delay, a 16-bit length and four address bytes from GetData_MM
            // down to GetData_LL.
            CmdItf.Cmd = Cmd_Em_Ctrl;

            ExecuteCmd_Pre();

            //Delay
            bHidBuffer[nPos++] = CaConverter.Msb(0);
            bHidBuffer[nPos++] = CaConverter.Lsb(0);

            //Read Length
            bHidBuffer[nPos++] = CaConverter.Msb(uiLen);
            bHidBuffer[nPos++] = CaConverter.Lsb(uiLen);

            //SPI Read Command Addr[23:16|15:8|7:0]
            bHidBuffer[nPos++] = CaConverter.GetData_MM(uiAddr);    // 0x04
            bHidBuffer[nPos++] = CaConverter.GetData_ML(uiAddr);
            bHidBuffer[nPos++] = CaConverter.GetData_LM(uiAddr);
            bHidBuffer[nPos++] = CaConverter.GetData_LL(uiAddr);

            // Reply data starts at offset 5. With 4 data bytes, 9 bytes in use select the 16-byte
            // report.
            nRspLen = Offset_Rsp_Data + uiLen;
            if (!ExecuteCmd())
                return false;

            if (bRspErrOk)
            {
                // uiData keeps its previous value when a response error was skipped.
                uiData = BitConverter.ToUInt32(bHidBuffer, 5);
            }
            return true;
        }

        public Boolean ALRATRO_SPI_RegWrite(UInt32 uiAddr, UInt32 uiData)
        {
            UInt16 uiLen = 4;
            CmdItf.Cmd = Cmd_Em_RegOp;

            ExecuteCmd_Pre();

            //Delay
            bHidBuffer[nPos++] = CaConverter.Msb(0);
            bHidBuffer[nPos++] = CaConverter.Lsb(0);

            //Read Length
            bHidBuffer[nPos++] = CaConverter.Msb(uiLen);
            bHidBuffer[nPos++] = CaConverter.Lsb(uiLen);

            //SPI Write Command Addr[23:16|15:8|7:0]
            bHidBuffer[nPos++] = CaConverter.GetData_MM(uiAddr);    // 0x04
            bHidBuffer[nPos++] = CaConverter.GetData_ML(uiAddr);
            bHidBuffer[nPos++] = CaConverter.GetData_LM(uiAddr);
            bHidBuffer[nPos++] = CaConverter.GetData_LL(uiAddr);

            //SPI Write Data [7:0|15:8|23:16|31:24]
            CaConverter.U32Data_GetBytes(uiData, bHidBuffer, nPos, false);
            nPos += uiLen;

            // The reply holds only the header and the error code.
            nRspLen = Offset_Rsp_Data;
            if (!ExecuteCmd())
                return false;

            return true;
        }

        public Boolean ALRATRO_SPI_RegUpdate(UInt32 uiAddr, UInt32 bMask, UInt32 bData)
        {
            UInt32 bTmp = 0;

            if (!ALRATRO_SPI_RegRead(uiAddr, ref bTmp)) return false;
            bTmp = ((bTmp & ~bMask) | bData);
            return ALRATRO_SPI_RegWrite(uiAddr, bTmp);
        }

        /// <summary>
        /// uiDelay goes into the frame ahead of the length, and the data lands at bBuf[0]. The
        /// reply must fit the 275-byte report, so uiLen may be at most 269.
        /// </summary>
        public Boolean ALRATRO_SPI_BurstRead(UInt32 uiAddr, UInt16 uiLen, byte[] bBuf, UInt16 uiDelay = 0)
        {
            CmdItf.Cmd = Cmd_Em_Ctrl;

            ExecuteCmd_Pre();

            //Delay
            bHidBuffer[nPos++] = CaConverter.Msb(uiDelay);
            bHidBuffer[nPos++] = CaConverter.Lsb(uiDelay);

            //Read Length
            bHidBuffer[nPos++] = CaConverter.Msb(uiLen);
            bHidBuffer[nPos++] = CaConverter.Lsb(uiLen);

            //SPI Read Command Addr[31:24|23:16|15:8|7:0]
            bHidBuffer[nPos++] = CaConverter.GetData_MM(uiAddr);
            bHidBuffer[nPos++] = CaConverter.GetData_ML(uiAddr);
            bHidBuffer[nPos++] = CaConverter.GetData_LM(uiAddr);
            bHidBuffer[nPos++] = CaConverter.GetData_LL(uiAddr);

            nRspLen = Offset_Rsp_Data + uiLen;
            if (!ExecuteCmd())
                return false;

            if (bRspErrOk)
            {
                Array.Copy(bHidBuffer, Offset_Rsp_Data, bBuf, 0, uiLen);
            }
            return true;
        }

        /// <summary>
        /// The frame is 10 header bytes plus uiLen data bytes taken from bBuf[0], so uiLen may be
        /// at most 264.
        /// </summary>
        public Boolean ALRATRO_SPI_BurstWrite(UInt32 uiAddr, UInt16 uiLen, byte[] bBuf, UInt16 uiDelay = 0)
        {
            CmdItf.Cmd = Cmd_Em_RegOp;

            ExecuteCmd_Pre();

            //Delay
            bHidBuffer[nPos++] = CaConverter.Msb(uiDelay);
            bHidBuffer[nPos++] = CaConverter.Lsb(uiDelay);

            //Read Length
            bHidBuffer[nPos++] = CaConverter.Msb(uiLen);
            bHidBuffer[nPos++] = CaConverter.Lsb(uiLen);

            //SPI Write Command Addr[23:16|15:8|7:0]
            bHidBuffer[nPos++] = CaConverter.GetData_MM(uiAddr);    // 0x04
            bHidBuffer[nPos++] = CaConverter.GetData_ML(uiAddr);
            bHidBuffer[nPos++] = CaConverter.GetData_LM(uiAddr);
            bHidBuffer[nPos++] = CaConverter.GetData_LL(uiAddr);

            //SPI Write Data
            Array.Copy(bBuf, 0, bHidBuffer, nPos, uiLen);
            nPos += uiLen;

            nRspLen = Offset_Rsp_Data;

            if (!ExecuteCmd())
                return false;

            return true;
        }

        // =========================================
        // EJ899 CyneRo Register Op
        // =========================================
        public Boolean RegRead(int bCmd, UInt16 uiAddr, ref byte bData)
        {
            // A single-register read is sent as a one-entry MultiRead. The byte comes back at
            // Offset_Rsp_Data, and bData keeps its value if a response error was skipped.
            CmdItf.Cmd = (byte)bCmd;
            CmdItf.Len = 1;
            CmdItf.RegOp_Type = RegOp_MultiRead;
            CmdItf.MultiRead_Addr[0] = uiAddr;
            if (!ExecCmd_RegOp())
                return false;

            if (bRspErrOk)
            {
                bData = bHidBuffer[Offset_Rsp_Data];
            }
            return true;
        }

        public Boolean RegWrite(int bCmd, UInt16 uiAddr, byte bData)
        {
            // A one-entry MultiWrite. On the local path no reply is read; on the I2C and CC paths
            // a 4-byte reply carries the error code.
            CmdItf.Cmd = (byte)bCmd;
            CmdItf.Len = 1;
            CmdItf.RegOp_Type = RegOp_MultiWrite;
            CmdItf.MultiWrite_RegSet[0].Addr = uiAddr;
            CmdItf.MultiWrite_RegSet[0].Data = bData;
            return ExecCmd_RegOp();
        }

        public Boolean RegUpdate(byte bCmd, UInt16 uiAddr, byte bMask, byte bData)
        {
            byte bTmp = 0;

            if (!RegRead(bCmd, uiAddr, ref bTmp)) return false;

            // Only bits set in bMask change. For example, a read of 0xA5 with mask 0x0F and data
            // 0x03 writes 0xA3.
            bTmp = (byte)((bTmp & ~bMask) | (bData & bMask));

            return RegWrite(bCmd, uiAddr, bTmp);
        }

        /// <summary>
        /// Starts a multi-write batch in CmdItf. Each Add appends an address/data pair, and
        /// RegWrite_Multi_Exec sends them all in one frame. That frame is 5 bytes plus 3 per pair
        /// and must stay under 275 bytes, so at most 89 pairs fit.
        /// </summary>
        public void RegWrite_Multi_Init()
        {
            CmdItf.Len = 0;
            CmdItf.RegOp_Type = RegOp_MultiWrite;
        }

        public void RegWrite_Multi_Add(UInt16 uiAddr, byte bData)
        {
            CmdItf.MultiWrite_RegSet[CmdItf.Len].Addr = uiAddr;
            CmdItf.MultiWrite_RegSet[CmdItf.Len].Data = bData;
            CmdItf.Len++;
        }

        public Boolean RegWrite_Multi_Exec(int bCmd)
        {
            CmdItf.Cmd = (byte)bCmd;
            return ExecCmd_RegOp();
        }

        /// <summary>
        /// In a multi-read batch, 5 + 2 bytes per address are sent and 5 + 1 byte per address is
        /// expected back, so up to 134 addresses fit.
        /// </summary>
        public void RegRead_Multi_Init()
        {
            CmdItf.Len = 0;
            CmdItf.RegOp_Type = RegOp_MultiRead;
        }

        public void RegRead_Multi_Add(UInt16 uiAddr)
        {
            CmdItf.MultiRead_Addr[CmdItf.Len] = uiAddr;
            CmdItf.Len++;
        }

        /// <summary>
        /// Copies nCount bytes from offset 5. On the CC path nothing is copied when more than
        /// RegBurst_MaxLen registers were requested, yet true is still returned.
        /// </summary>
        public Boolean RegRead_Multi_Exec(byte bCmd, byte[] bBuffer, int nOffset, int nCount)
        {
            CmdItf.Cmd = bCmd;
            if (!ExecCmd_RegOp())
                return false;

            if (bRspErrOk)
            {
                if ((CmdItf.Cmd != Cmd_RegOp_Path_CC) || (CmdItf.Len <= RegBurst_MaxLen))
                {
                    Array.Copy(bHidBuffer, Offset_Rsp_Data, bBuffer, nOffset, nCount);
                }
            }
            return true;
        }

        /// <summary>
        /// CmdItf.Len carries the byte count, and the CC path uses the _EJ732 read type while
        /// IsEJ732_CC_RegOp is set. Copying follows the same CC length rule as RegRead_Multi_Exec.
        /// </summary>
        public Boolean RegRead_Burst(int bCmd, UInt16 uiAddr, byte[] bBuffer, int nOffset, int nCount)
        {
            CmdItf.Cmd = (byte)bCmd;
            CmdItf.Len = (ushort)nCount;
            CmdItf.RegOp_Type = RegOp_BurstRead;
            if ((bCmd == Cmd_RegOp_Path_CC) && IsEJ732_CC_RegOp)
                CmdItf.RegOp_Type = RegOp_BurstRead_EJ732;
            CmdItf.BurstRead_Addr = uiAddr;
            if (!ExecCmd_RegOp())
                return false;

            if (bRspErrOk)
            {
                if ((CmdItf.Cmd != Cmd_RegOp_Path_CC) || (CmdItf.Len <= RegBurst_MaxLen))
                {
                    Array.Copy(bHidBuffer, Offset_Rsp_Data, bBuffer, nOffset, nCount);
                }
            }
            return true;
        }

        /// <summary>
        /// Picks the MTP or plain write type first. On the CC path, while IsEJ732_CC_RegOp is set,
        /// the EJ732 type then replaces it, even when IsMtp was requested.
        /// </summary>
        public Boolean RegWrite_Burst(int bCmd, UInt16 uiAddr, byte[] bBuffer, int nOffset, int nCount, Boolean IsMtp = false)
        {
            int i;

            CmdItf.Cmd = (byte)bCmd;
            CmdItf.Len = (ushort)nCount;
            if (IsMtp)
                CmdItf.RegOp_Type = RegOp_BurstWriteMtp;
            else
                CmdItf.RegOp_Type = RegOp_BurstWrite;
            if ((bCmd == Cmd_RegOp_Path_CC) && IsEJ732_CC_RegOp)
                CmdItf.RegOp_Type = RegOp_BurstWrite_EJ732;
            CmdItf.BurstWrite_Addr = uiAddr;
            // Over-length CC data is not staged because ExecCmd_RegOp would not send it anyway;
            // an MTP burst is always sent whole.
            if ((CmdItf.Cmd != Cmd_RegOp_Path_CC) || (CmdItf.Len <= RegBurst_MaxLen) || (CmdItf.RegOp_Type == RegOp_BurstWriteMtp))
            {
                for (i = 0; i < nCount; i++)
                {
                    CmdItf.BurstWrite_Data[i] = bBuffer[nOffset + i];
                }
            }
            return ExecCmd_RegOp();
        }

        /// <summary>
        /// Serialises CmdItf: command at offset 1, length high and low at 2 and 3, RegOp type at 4.
        /// Then come two address bytes per MultiRead entry, three bytes per MultiWrite entry, or a
        /// start address plus data for bursts. For example, RegWrite(Cmd_RegOp_Path_Local, 0xF004,
        /// 0x11) builds an 8-byte frame sent as report 0xA0. The expected reply length is then
        /// chosen from the path and type.
        /// </summary>
        public Boolean ExecCmd_RegOp()
        {
            ExecuteCmd_Pre();
            bHidBuffer[nPos++] = CaConverter.Msb(CmdItf.Len);
            bHidBuffer[nPos++] = CaConverter.Lsb(CmdItf.Len);
            bHidBuffer[nPos++] = CmdItf.RegOp_Type;
            switch (CmdItf.RegOp_Type)
            {
                case RegOp_MultiRead:
                    for (int i = 0; i < CmdItf.Len; i++)
                    {
                        bHidBuffer[nPos++] = CaConverter.Msb(CmdItf.MultiRead_Addr[i]);
                        bHidBuffer[nPos++] = CaConverter.Lsb(CmdItf.MultiRead_Addr[i]);
                    }
                    break;
                case RegOp_MultiWrite:
                    for (int i = 0; i < CmdItf.Len; i++)
                    {
                        bHidBuffer[nPos++] = CaConverter.Msb(CmdItf.MultiWrite_RegSet[i].Addr);
                        bHidBuffer[nPos++] = CaConverter.Lsb(CmdItf.MultiWrite_RegSet[i].Addr);
                        bHidBuffer[nPos++] = CmdItf.MultiWrite_RegSet[i].Data;
                    }
                    break;
                case RegOp_BurstRead:
                case RegOp_BurstRead_EJ732:
                    bHidBuffer[nPos++] = CaConverter.Msb(CmdItf.BurstRead_Addr);
                    bHidBuffer[nPos++] = CaConverter.Lsb(CmdItf.BurstRead_Addr);
                    break;
                case RegOp_BurstWrite:
                case RegOp_BurstWrite_EJ732:
                    bHidBuffer[nPos++] = CaConverter.Msb(CmdItf.BurstWrite_Addr);
                    bHidBuffer[nPos++] = CaConverter.Lsb(CmdItf.BurstWrite_Addr);
                    // CC-path burst data beyond RegBurst_MaxLen is left out of the frame, so only
                    // the address goes out. The MTP case below always carries its data.
                    if ((CmdItf.Cmd != Cmd_RegOp_Path_CC) || (CmdItf.Len <= RegBurst_MaxLen))
                    {
                        for (int i = 0; i < CmdItf.Len; i++)
                        {
                            bHidBuffer[nPos++] = CmdItf.BurstWrite_Data[i];
                        }
                    }
                    break;
                case RegOp_BurstWriteMtp:
                    bHidBuffer[nPos++] = CaConverter.Msb(CmdItf.BurstWrite_Addr);
                    bHidBuffer[nPos++] = CaConverter.Lsb(CmdItf.BurstWrite_Addr);
                    for (int i = 0; i < CmdItf.Len; i++)
                    {
                        bHidBuffer[nPos++] = CmdItf.BurstWrite_Data[i];
                    }
                    break;
            }
            // Local writes expect no reply, and local reads expect the header plus one byte per
            // register.
            if (CmdItf.Cmd == Cmd_RegOp_Path_Local)
            {
                if ((CmdItf.RegOp_Type == RegOp_MultiWrite) || (CmdItf.RegOp_Type == RegOp_BurstWrite))
                    nRspLen = 0;
                else if (CmdItf.RegOp_Type == RegOp_MultiRead)
                    nRspLen = Offset_Rsp_Data + CmdItf.Len;
                else if ((CmdItf.RegOp_Type == RegOp_BurstRead) || (CmdItf.RegOp_Type == RegOp_BurstRead_EJ732))
                    nRspLen = Offset_Rsp_Data + CmdItf.Len;
            }
            else if ((CmdItf.Cmd == Cmd_RegOp_Path_I2C) || (CmdItf.Cmd == Cmd_RegOp_Path_CC))
            {
                // I2C and CC writes read back the smallest report, whose byte 4 holds the error
                // code.
                if ((CmdItf.RegOp_Type == RegOp_MultiWrite) || (CmdItf.RegOp_Type == RegOp_BurstWrite))
                    nRspLen = 4;
                else if (CmdItf.RegOp_Type == RegOp_MultiRead)
                    nRspLen = CmdItf.Len + Offset_Rsp_Data;// len and output-length are diferent
                else if ((CmdItf.RegOp_Type == RegOp_BurstRead) || (CmdItf.RegOp_Type == RegOp_BurstRead_EJ732))
                {
                    // An over-length CC burst read still sends its request but expects only the
                    // short reply, and RegRead_Burst then skips the copy.
                    if ((CmdItf.Cmd != Cmd_RegOp_Path_CC) || (CmdItf.Len <= RegBurst_MaxLen))
                    {
                        // Success
                        nRspLen = CmdItf.Len + Offset_Rsp_Data;// len and output-length are diferent
                    }
                    else
                    {
                        // Over-Max-Length
                        nRspLen = 4;
                    }
                }
            }
            if (!ExecuteCmd())
                return false;
            return true;
        }

        /// <summary>
        /// The payload is a reset flag byte (1 when bResetMCU) and a count byte, 240 by default;
        /// the reply carries only the error byte.
        /// </summary>
        public Boolean CC_Connect(Boolean bResetMCU, byte bCnt = 240)
        {
            CmdItf.Cmd = Cmd_CC_Connect;

            ExecuteCmd_Pre();

            //Enable byte
            bHidBuffer[nPos++] = (byte)(bResetMCU ? 1 : 0);

            //wCount
            bHidBuffer[nPos++] = bCnt;

            nRspLen = Offset_Rsp_Data;
            if (!ExecuteCmd())
                return false;

            return true;
        }

        /// <summary>
        /// USB寄存器寫入
        /// </summary>
        public Boolean USB_RegWrite(UInt16 uiAddr, byte bData)
        {
            // Builds the same frame as RegWrite on Cmd_RegOp_Path_Local.
            CmdItf.Cmd = Cmd_RegOp_Path_Local;
            CmdItf.Len = 1;
            CmdItf.RegOp_Type = RegOp_MultiWrite;
            CmdItf.MultiWrite_RegSet[0].Addr = uiAddr;
            CmdItf.MultiWrite_RegSet[0].Data = bData;
            return ExecCmd_RegOp();
        }

        /// <summary>
        /// USB寄存器讀取
        /// </summary>
        public Boolean USB_RegRead(UInt16 uiAddr, ref byte bData)
        {
            // Builds the same frame as RegRead on Cmd_RegOp_Path_Local. bData is updated only when
            // the reply reports no error.
            CmdItf.Cmd = Cmd_RegOp_Path_Local;
            CmdItf.Len = 1;
            CmdItf.RegOp_Type = RegOp_MultiRead;
            CmdItf.MultiRead_Addr[0] = uiAddr;

            if (!ExecCmd_RegOp())
                return false;
            if (bRspErrOk)
            {
                bData = bHidBuffer[Offset_Rsp_Data];
            }
            return true;
        }

        // ==================================
        // EFuse Actuator - Hal I2C Master API
        // ==================================
        public Boolean ALRATRO_I2CM_RegRead(UInt32 uiAddr, ref UInt32 u32Data)
        {
            // Uses the fixed address 0xB0 and clock 200 instead of the values stored by
            // ALRATRO_I2C_Init, and goes through the Act_WrBuffer and Act_RdBuffer mailbox
            // buffers.
            CaConverter.U32Data_GetBytes(uiAddr, Act_WrBuffer, 0, true);
            if (!I2CM_ExecTask(0xB0, 200, 4, 4, Act_WrBuffer, Act_RdBuffer))
                return false;
            u32Data = BitConverter.ToUInt32(Act_RdBuffer, 0);
            return true;
        }

        public Boolean ALRATRO_I2CM_RegWrite(UInt32 uiAddr, UInt32 u32Data)
        {
            CaConverter.U32Data_GetBytes(uiAddr, Act_WrBuffer, 0, true);
            CaConverter.U32Data_GetBytes(u32Data, Act_WrBuffer, 4, false);
            return I2CM_ExecTask(0xB0, 200, 8, 0, Act_WrBuffer, Act_RdBuffer);
        }

        public Boolean ALRATRO_I2CM_RegUpdate(UInt32 uiAddr, UInt32 u32Msk, UInt32 u32Data)
        {
            UInt32 u32Tmp = 0;

            if (!ALRATRO_I2CM_RegRead(uiAddr, ref u32Tmp)) return false;

            // Unlike ALRATRO_I2C_RegUpdate, this masks u32Data, so bits outside u32Msk always come
            // from the read value.
            u32Data = ((u32Tmp & ~u32Msk) | (u32Msk & u32Data));

            return ALRATRO_I2CM_RegWrite(uiAddr, u32Data);
        }

        /// <summary>
        /// I2C Master Set Info
        /// </summary>
        public Boolean I2CM_SetInfo(Byte Addr, UInt16 Clock, Boolean IsLargeBuffer = false)
        {
            // Sends the target address and the clock, with no reply read.
            CmdItf.Cmd = Cmd_I2CM_SetInfo;

            ExecuteCmd_Pre();

            //Info
            bHidBuffer[nPos++] = Addr;
            bHidBuffer[nPos++] = CaConverter.Msb(Clock);
            bHidBuffer[nPos++] = CaConverter.Lsb(Clock);

            nRspLen = 0;
            return ExecuteCmd();
        }

        /// <summary>
        /// I2C Master Read/Write - 不可超過256, 不然Esmt Host會認定沒回應
        /// </summary>
        /// <param name="Addr"></param>
        /// <param name="WrLen"></param>
        /// <param name="RdLen"></param>
        /// <param name="bWriteBuf"></param>
        /// <param name="bReadBuf"></param>
        /// <param name="IsInternal">
        ///  True: Kit內部I2C Master
        ///  False: 一般I2C Master
        /// </param>
        /// <returns></returns>
        public Boolean I2CM_ExecTask(Byte Addr, UInt16 Clock, UInt16 WrLen, UInt16 RdLen, Byte[] bWriteBuf, Byte[] bReadBuf, Boolean IsInternal = false)
        {
            // IsInternal selects the command code of the kit's own I2C master.
            CmdItf.Cmd = IsInternal ? Cmd_I2CM_ExecTask_Internal : Cmd_I2CM_ExecTask;

            ExecuteCmd_Pre();

            //Info
            bHidBuffer[nPos++] = Addr;
            // The frame holds the address, the clock, the write length and the read length (each
            // 16-bit, Msb first), then WrLen bytes from bWriteBuf[0]. That is 9 + WrLen bytes, so
            // WrLen may be at most 265.
            bHidBuffer[nPos++] = CaConverter.Msb(Clock);
            bHidBuffer[nPos++] = CaConverter.Lsb(Clock);

            //Len
            bHidBuffer[nPos++] = CaConverter.Msb(WrLen);
            bHidBuffer[nPos++] = CaConverter.Lsb(WrLen);
            bHidBuffer[nPos++] = CaConverter.Msb(RdLen);
            bHidBuffer[nPos++] = CaConverter.Lsb(RdLen);

            //write data
            Array.Copy(bWriteBuf, 0, bHidBuffer, nPos, WrLen);
            nPos += WrLen;

            // Reply data starts at offset 5, and RdLen may be at most 269. A zero RdLen still
            // reads the 16-byte report to get its error byte.
            nRspLen = Offset_Rsp_Data + RdLen;

            if (!ExecuteCmd())
                return false;

            if (bRspErrOk)
            {
                // bReadBuf is left untouched when a response error was skipped.
                Array.Copy(bHidBuffer, Offset_Rsp_Data, bReadBuf, 0, RdLen);
            }
            return true;
        }

        /// <summary>
        /// Like I2CM_ExecTask, but it sends write and read offsets instead of data and reads no
        /// reply.
        /// </summary>
        public Boolean I2CM_ExecTaskEx(Byte Addr, UInt16 Clock, UInt16 WrLen, UInt16 RdLen, UInt16 WrOff, UInt16 RdOff)
        {
            CmdItf.Cmd = Cmd_I2CM_ExecTaskEx;

            ExecuteCmd_Pre();

            //Info
            bHidBuffer[nPos++] = Addr;
            bHidBuffer[nPos++] = CaConverter.Msb(Clock);
            bHidBuffer[nPos++] = CaConverter.Lsb(Clock);

            //Len
            bHidBuffer[nPos++] = CaConverter.Msb(WrLen);
            bHidBuffer[nPos++] = CaConverter.Lsb(WrLen);
            bHidBuffer[nPos++] = CaConverter.Msb(RdLen);
            bHidBuffer[nPos++] = CaConverter.Lsb(RdLen);

            //Off
            bHidBuffer[nPos++] = CaConverter.Msb(WrOff);
            bHidBuffer[nPos++] = CaConverter.Lsb(WrOff);
            bHidBuffer[nPos++] = CaConverter.Msb(RdOff);
            bHidBuffer[nPos++] = CaConverter.Lsb(RdOff);

            nRspLen = 0;
            return ExecuteCmd();
        }

        /// <summary>
        /// Sets the mailbox base used by I2CM_Actuator_ExecTask. The value is kept across calls and
        /// is not reset by Initialise.
        /// </summary>
        public void I2CM_Actuator_SetInfo(UInt16 Act_Offset)
        {
            Act_Offset_Address = Act_Offset;
        }

        /// <summary>
        /// Runs one I2C transfer through a mailbox on an actuator chip, reached by plain I2C or
        /// over CC. The steps must run in this order. First check that the busy byte is zero, then
        /// write the target address, lengths and data from offset 1, then write the start command
        /// at offset 0. Next, poll for up to 2 s until offset 0 returns to zero, and check the
        /// result byte. Finally read the returned data, which follows the echoed write data at
        /// Act_Off_I2C_Buf + WrLen.
        /// </summary>
        public Boolean I2CM_Actuator_ExecTask(byte ActuatorAddr, byte TargetAddr, byte WrLen, byte RdLen, byte[] bWriteBuf, byte[] bReadBuf, Boolean IsCC = false, Boolean IsInternal = false)
        {
            int nLen = 0;
            int nPos;
            DateTime dtStart;
            Boolean SkipErr_RspError;

            // Saved now because the first bus call below clears bSkipErr_RspError. The saved value
            // decides at the end whether a failed mailbox result is ignored.
            SkipErr_RspError = bSkipErr_RspError;

            // Preset to busy, so a read that returns no data (a skipped response error) counts as
            // not idle.
            Act_RdBuffer[0] = 0xFF;
            if (IsCC)
            {
                if (!RegRead(Cmd_RegOp_Path_CC, Act_Offset_Address, ref Act_RdBuffer[0]))
                {
                    ErrCode.SetError(10, "Actuator: ExecTask Error (1)");
                    return false;
                }
            }
            else
            {
                nPos = 0;
                // A non-CC mailbox read is an I2C write of the 16-bit mailbox offset followed by
                // the read.
                Act_WrBuffer[nPos++] = CaConverter.Msb(Act_Offset_Address);
                Act_WrBuffer[nPos++] = CaConverter.Lsb(Act_Offset_Address);
                if (!I2CM_ExecTask(ActuatorAddr, Act_I2C_Clock, 2, 1, Act_WrBuffer, Act_RdBuffer))
                {
                    ErrCode.SetError(10, "Actuator: ExecTask Error (1)");
                    return false;
                }
            }
            // Actuator Idle
            if (Act_RdBuffer[0] != 0)
            {
                ErrCode.SetError(10, "Wait for Actuator Idle Timeout");
                return false;
            }

            if (IsCC)
            {
                // Over CC the block is written starting at offset 1. Its first byte,
                // Act_Off_I2C_Cmd (0), lands on the result byte and clears it before the task
                // runs.
                nPos = 0;
                Act_WrBuffer[nPos++] = Act_Off_I2C_Cmd;     // Act_Off_I2C_Cmd=Write Mode
                Act_WrBuffer[nPos++] = TargetAddr;
                Act_WrBuffer[nPos++] = WrLen;
                Act_WrBuffer[nPos++] = RdLen;
                Array.Copy(bWriteBuf, 0, Act_WrBuffer, nPos, WrLen);
                nPos += WrLen;
                // The CC block is 4 + WrLen bytes. When it is longer than RegBurst_MaxLen,
                // RegWrite_Burst sends no data.
                if (!RegWrite_Burst(Cmd_RegOp_Path_CC, (UInt16)(Act_Offset_Address + Act_Off_I2C_Rsp), Act_WrBuffer, 0, nPos))
                {
                    ErrCode.SetError(10, "Actuator: ExecTask Error (2)");
                    return false;
                }
            }
            else
            {
                nPos = 0;
                // Over I2C the same block is preceded by the 2-byte mailbox offset, making 6 +
                // WrLen bytes in all.
                Act_WrBuffer[nPos++] = CaConverter.Msb((UInt16)(Act_Offset_Address + Act_Off_I2C_Rsp));
                Act_WrBuffer[nPos++] = CaConverter.Lsb((UInt16)(Act_Offset_Address + Act_Off_I2C_Rsp));
                Act_WrBuffer[nPos++] = Act_Off_I2C_Cmd;     // Act_Off_I2C_Cmd=Write Mode
                Act_WrBuffer[nPos++] = TargetAddr;
                Act_WrBuffer[nPos++] = WrLen;
                Act_WrBuffer[nPos++] = RdLen;
                Array.Copy(bWriteBuf, 0, Act_WrBuffer, nPos, WrLen);
                nPos += WrLen;
                if (!I2CM_ExecTask(ActuatorAddr, Act_I2C_Clock, (byte)nPos, 0, Act_WrBuffer, Act_RdBuffer))
                {
                    ErrCode.SetError(10, "Actuator: ExecTask Error (2)");
                    return false;
                }
            }

            // The 1 ms pauses separate writing the parameters, starting the task and polling.
            Thread.Sleep(1);
            if (IsCC)
            {
                if (!RegWrite(Cmd_RegOp_Path_CC, Act_Offset_Address, Act_Cmd_I2C))
                {
                    ErrCode.SetError(10, "Actuator: ExecTask Error (3)");
                    return false;
                }
            }
            else
            {
                nPos = 0;
                Act_WrBuffer[nPos++] = CaConverter.Msb(Act_Offset_Address);
                Act_WrBuffer[nPos++] = CaConverter.Lsb(Act_Offset_Address);
                // The internal master uses command byte 0x02 instead of Act_Cmd_I2C; the CC path
                // always writes Act_Cmd_I2C.
                if (IsInternal)
                    Act_WrBuffer[nPos++] = 0x02;
                else
                    Act_WrBuffer[nPos++] = Act_Cmd_I2C;
                if (!I2CM_ExecTask(ActuatorAddr, Act_I2C_Clock, (byte)nPos, 0, Act_WrBuffer, Act_RdBuffer))
                {
                    ErrCode.SetError(10, "Actuator: ExecTask Error (3)");
                    return false;
                }
            }
            Thread.Sleep(1);
            dtStart = DateTime.Now;
            while (true)
            {
                if (DateTime.Now.Subtract(dtStart).TotalSeconds > 2)
                {
                    ErrCode.SetError(10, "Actuator: Read Result Timeout");
                    return false;
                }
                // When one byte is expected, the poll reads the whole block (5 + WrLen + 1 bytes),
                // so the data arrives with the idle status and no second read is needed. Otherwise
                // only the status and result bytes are polled.
                if (RdLen == 1)
                {
                    nLen = 5 + WrLen + RdLen;
                }
                else
                {
                    nLen = 0x02;
                }
                if (IsCC)
                {
                    if (!RegRead_Burst(Cmd_RegOp_Path_CC, Act_Offset_Address, Act_RdBuffer, 0, nLen))
                    {
                        ErrCode.SetError(10, "Actuator: ExecTask Error (4)");
                        return false;
                    }
                }
                else
                {
                    nPos = 0;
                    Act_WrBuffer[nPos++] = CaConverter.Msb(Act_Offset_Address);
                    Act_WrBuffer[nPos++] = CaConverter.Lsb(Act_Offset_Address);
                    if (!I2CM_ExecTask(ActuatorAddr, Act_I2C_Clock, 2, (byte)nLen, Act_WrBuffer, Act_RdBuffer))
                    {
                        ErrCode.SetError(10, "Actuator: ExecTask Error (4)");
                        return false;
                    }
                }
                // Byte 0 returns to zero when the actuator has finished the task.
                if (Act_RdBuffer[0] == 0)
                {
                    break;
                }
                Thread.Sleep(2);
            }
            // Act_Rst_Successful in byte 1 means the target transfer succeeded. The caller's saved
            // skip flag lets a failed result through.
            if (Act_RdBuffer[1] != Act_Rst_Successful)
            {
                if (!SkipErr_RspError)
                {
                    ErrCode.SetError(10, "Actuator: Result Fail");
                    return false;
                }
            }
            // Write-only transfers end here, and nothing is copied into bReadBuf.
            if (RdLen == 0)
                return true;

            if (RdLen == 1)
            {
            }
            else
            {
                // Reads the full block: the header, the echoed write data and RdLen bytes. For
                // example, WrLen 2 and RdLen 4 read 11 bytes, and bytes 7 to 10 are copied out.
                nLen = 5 + WrLen + RdLen;
                if (IsCC)
                {
                    if (!RegRead_Burst(Cmd_RegOp_Path_CC, Act_Offset_Address, Act_RdBuffer, 0, nLen))
                    {
                        ErrCode.SetError(10, "Actuator: ExecTask Error (4)");
                        return false;
                    }
                }
                else
                {
                    nPos = 0;
                    Act_WrBuffer[nPos++] = CaConverter.Msb(Act_Offset_Address);
                    Act_WrBuffer[nPos++] = CaConverter.Lsb(Act_Offset_Address);
                    if (!I2CM_ExecTask(ActuatorAddr, Act_I2C_Clock, 2, (byte)nLen, Act_WrBuffer, Act_RdBuffer))
                    {
                        ErrCode.SetError(10, "Actuator: ExecTask Error (4)");
                        return false;
                    }
                }
            }

            Array.Copy(Act_RdBuffer, Act_Off_I2C_Buf + WrLen, bReadBuf, 0, RdLen);
            return true;
        }

        /// <summary>
        /// These addresses are used by every I2CM_Reg* helper, and those helpers always take the
        /// plain I2C mailbox path, never CC.
        /// </summary>
        public void I2CM_SetAddress(byte ActAddr, byte Addr)
        {
            Act_SlaveAddr_Act = ActAddr;
            Act_SlaveAddr_Target = Addr;
        }

        /// <summary>
        /// Target register addresses are 16-bit and sent Msb first, and one data byte is read back.
        /// For example, WrLen 2 and RdLen 1 poll 8 bytes, and the value comes from byte 7 of the
        /// block.
        /// </summary>
        public Boolean I2CM_RegRead(UInt16 uiAddr, ref byte bData)
        {
            Act_WrBuf[0] = CaConverter.Msb(uiAddr);
            Act_WrBuf[1] = CaConverter.Lsb(uiAddr);
            if (!I2CM_Actuator_ExecTask(Act_SlaveAddr_Act, Act_SlaveAddr_Target, 2, 1, Act_WrBuf, Act_RdBuf))
                return false;

            bData = Act_RdBuf[0];
            return true;
        }

        public Boolean I2CM_RegWrite(UInt16 uiAddr, byte bData)
        {
            Act_WrBuf[0] = CaConverter.Msb(uiAddr);
            Act_WrBuf[1] = CaConverter.Lsb(uiAddr);
            Act_WrBuf[2] = CaConverter.Lsb((UInt16)bData);
            return I2CM_Actuator_ExecTask(Act_SlaveAddr_Act, Act_SlaveAddr_Target, 3, 0, Act_WrBuf, Act_RdBuf);
        }

        public void I2CM_RegWrite_Multi_Init()
        {
            regList.Clear();
        }

        public void I2CM_RegWrite_Multi_Add(UInt16 uiAddr, byte bData)
        {
            regList.Add(new RegInfo(uiAddr, bData));
        }

        /// <summary>
        /// Writes the queued entries in insertion order, one mailbox transaction each. It stops at
        /// the first failure, leaving earlier writes applied. The list stays until
        /// I2CM_RegWrite_Multi_Init clears it, so Exec can be repeated.
        /// </summary>
        public Boolean I2CM_RegWrite_Multi_Exec()
        {
            for (int i = 0; i < regList.Count; i++)
            {
                if (!I2CM_RegWrite(regList[i].Addr, regList[i].Data))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// nCount is cast to byte, so it must be 255 or less. The data arrives in Act_RdBuf first,
        /// and then nCount bytes are copied to bBuffer.
        /// </summary>
        public Boolean I2CM_RegRead_Burst(UInt16 uiAddr, byte[] bBuffer, int nOffset, int nCount)
        {
            Act_WrBuf[0] = CaConverter.Msb(uiAddr);
            Act_WrBuf[1] = CaConverter.Lsb(uiAddr);
            if (!I2CM_Actuator_ExecTask(Act_SlaveAddr_Act, Act_SlaveAddr_Target, 2, (byte)nCount, Act_WrBuf, Act_RdBuf))
                return false;

            Array.Copy(Act_RdBuf, 0, bBuffer, nOffset, nCount);
            return true;
        }

        /// <summary>
        /// The target receives the 2-byte register address followed by the data. 2 + nCount is cast
        /// to byte, so nCount must be at most 253.
        /// </summary>
        public Boolean I2CM_RegWrite_Burst(UInt16 uiAddr, byte[] bBuffer, int nOffset, int nCount)
        {
            Act_WrBuf[0] = CaConverter.Msb(uiAddr);
            Act_WrBuf[1] = CaConverter.Lsb(uiAddr);
            Array.Copy(bBuffer, nOffset, Act_WrBuf, 2, nCount);
            return I2CM_Actuator_ExecTask(Act_SlaveAddr_Act, Act_SlaveAddr_Target, (byte)(2 + nCount), 0, Act_WrBuf, Act_RdBuf);
        }

        /// <summary>
        /// Actuator I2C Direct 4Bytes Write
        /// </summary>
        public void I2C_Exec_Init()
        {
            // Clears the buffer and writes the plain I2C master command code; the Reg4 helpers
            // then fill in the rest of the frame by hand.
            CmdItf.Cmd = Cmd_I2CM_ExecTask;

            ExecuteCmd_Pre();
        }

        /// <summary>
        /// Builds an I2CM_ExecTask-style frame directly, with write length 8 and read length 0. The
        /// address bytes go from most to least significant, and the value bytes from least to most
        /// significant. On failure the address and value are printed to the console.
        /// </summary>
        public Boolean I2CM_Exec_Reg4_Write(byte bSlaveAddr, UInt32 uAddr, UInt32 uVal)
        {
            try
            {
                I2C_Exec_Init();

                //Info
                bHidBuffer[nPos++] = bSlaveAddr;
                bHidBuffer[nPos++] = CaConverter.Msb(Act_I2C_Clock);
                bHidBuffer[nPos++] = CaConverter.Lsb(Act_I2C_Clock);

                //Len
                bHidBuffer[nPos++] = 0;
                bHidBuffer[nPos++] = 8;
                bHidBuffer[nPos++] = 0;
                bHidBuffer[nPos++] = 0;

                //Write Data
                bHidBuffer[nPos++] = CaConverter.GetData_MM(uAddr);
                bHidBuffer[nPos++] = CaConverter.GetData_ML(uAddr);
                bHidBuffer[nPos++] = CaConverter.GetData_LM(uAddr);
                bHidBuffer[nPos++] = CaConverter.GetData_LL(uAddr);

                bHidBuffer[nPos++] = CaConverter.GetData_LL(uVal);
                bHidBuffer[nPos++] = CaConverter.GetData_LM(uVal);
                bHidBuffer[nPos++] = CaConverter.GetData_ML(uVal);
                bHidBuffer[nPos++] = CaConverter.GetData_MM(uVal);

                nRspLen = 5;

                if (!ExecuteCmd())
                {
                    CaUtil.StdOut_Error("Write err: {0:X8}={1:X8}", uAddr, uVal);
                    return false;
                }
                return true;
            }
            catch (Exception exp)
            {
                log.Error(exp);
                return false;
            }
        }

        /// <summary>
        /// Uses write length 4 and read length 4, with the address bytes most significant first.
        /// Reply bytes 5 to 8 are assembled least significant first; for example, 78 56 34 12 gives
        /// 0x12345678.
        /// </summary>
        public Boolean I2CM_Exec_Reg4_Read(byte bSlaveAddr, UInt32 uAddr, ref UInt32 uVal)
        {
            try
            {
                I2C_Exec_Init();

                //Info
                bHidBuffer[nPos++] = bSlaveAddr;
                bHidBuffer[nPos++] = CaConverter.Msb(Act_I2C_Clock);
                bHidBuffer[nPos++] = CaConverter.Lsb(Act_I2C_Clock);

                //Len
                bHidBuffer[nPos++] = 0;
                bHidBuffer[nPos++] = 4;
                bHidBuffer[nPos++] = 0;
                bHidBuffer[nPos++] = 4;

                //Write Data
                bHidBuffer[nPos++] = CaConverter.GetData_MM(uAddr);
                bHidBuffer[nPos++] = CaConverter.GetData_ML(uAddr);
                bHidBuffer[nPos++] = CaConverter.GetData_LM(uAddr);
                bHidBuffer[nPos++] = CaConverter.GetData_LL(uAddr);

                nRspLen = 9;

                if (!ExecuteCmd())
                {
                    CaUtil.StdOut_Error("Read err: {0:X8}", uAddr);
                    return false;
                }

                uVal = ((UInt32)(bHidBuffer[5 + 3]) << 24);     // bR3
                uVal += ((UInt32)(bHidBuffer[5 + 2]) << 16);    // bR2
                uVal += ((UInt32)(bHidBuffer[5 + 1]) << 8);     // bR1
                uVal += ((UInt32)(bHidBuffer[5 + 0]));          // bR0
                return true;
            }
            catch (Exception exp)
            {
                log.Error(exp);
                return false;
            }
        }

        /// <summary>
        /// Applies each item's register settings in order through the Reg4 helpers; only
        /// RegType.Addr4 entries are acted on. An update reads the register, replaces bits
        /// bitH..bitL with val through CaConverter.SetBitsValue_UInt32 and writes the result back.
        /// A plain entry writes val directly. The first failure ends the run, and earlier writes
        /// are kept.
        /// </summary>
        public Boolean I2CM_Exec_RiSet(List<ItemR> itemList)
        {
            try
            {
                UInt32 u32Val = 0;

                foreach (var item in itemList)
                {
                    foreach (var ri in item.riSet)
                    {
                        switch (ri.regType)
                        {
                            case RegType.Addr4:
                                if (ri.isUpdate)
                                {
                                    u32Val = 0;
                                    if (!I2CM_Exec_Reg4_Read(ri.i2cAddr, ri.addr, ref u32Val)) return false;
                                    u32Val = CaConverter.SetBitsValue_UInt32(u32Val, ri.val, ri.bitH, ri.bitL);
                                    if (!I2CM_Exec_Reg4_Write(ri.i2cAddr, ri.addr, u32Val)) return false;
                                }
                                else
                                {
                                    if (!I2CM_Exec_Reg4_Write(ri.i2cAddr, ri.addr, ri.val)) return false;
                                }
                                break;
                        }
                    }
                }
                return true;
            }
            catch (Exception exp)
            {
                log.Error(exp);
                return false;
            }
        }

        /// <summary>
        /// Picks the first EJ899 report strictly longer than len and writes its ID into byte 0. For
        /// example, 16 bytes in use skip the 16-byte report and select 0xA1 (32 bytes). 275 bytes
        /// or more throw, which ExecuteCmd turns into false.
        /// </summary>
        public int Set_HidReportId(int len)
        {
            byte[] bOutRptId = EJ899_HID_REPORT_ID;
            int[] OutRptLen = EJ899_HID_REPORT_LEN;

            for (int i = 0; i < OutRptLen.Length; i++)
            {
                if (OutRptLen[i] > len)
                {
                    bHidBuffer[0] = bOutRptId[i];
                    return OutRptLen[i];
                }
            }
            throw new Exception("Cann't find HID Report ID");
        }

        /// <summary>
        /// Zeroes the whole buffer so that unwritten payload bytes go out as zero. It then writes
        /// the command and leaves nPos at 2, where the command-specific payload starts.
        /// </summary>
        public void ExecuteCmd_Pre()
        {
            // Clear Buffer
            Array.Clear(bHidBuffer, 0, bHidBuffer.Length);
            CmdItf.RspLen = 0;
            // Response Index Offset
            // - Offset_Cmd
            nPos = Offset_Cmd;
            bHidBuffer[nPos++] = CmdItf.Cmd;
        }

        /// <summary>
        /// Sends bHidBuffer as a feature report sized from nPos, and waits WaitCnt milliseconds if
        /// asked. When nRspLen is non-zero, it reads a reply sized from nRspLen into the same
        /// buffer. A zero error byte sets bRspErrOk; any other value is logged and recorded as
        /// error 202, unless it was to be skipped.
        /// </summary>
        public Boolean ExecuteCmd(int WaitCnt = 0)
        {
            try
            {
                Boolean SkipErr_UsbError;
                Boolean SkipErr_RspError;

                // The skip flags are copied and then cleared, so they apply only to this call.
                SkipErr_UsbError = bSkipErr_UsbError;
                SkipErr_RspError = bSkipErr_RspError;
                bRspErrOk = false;

                bSkipErr_UsbError = false;
                bSkipErr_RspError = false;

                //------------------------
                int n = Set_HidReportId(nPos) + 1;
                // The length passed is the chosen report length plus one.
                if (!HidD_SetFeature(hHandle_Pipe, ref bHidBuffer[0], n))
                {
                    if (!SkipErr_UsbError)
                    {
                        log.ErrorFormat("HidD_SetFeature failed: {0}", GetLastError());
                        ErrCode.SetError(202, "USB Read/Write failed");
                        return false;
                    }
                }

                if (WaitCnt > 0)
                {
                    Thread.Sleep(WaitCnt);
                }

                if (nRspLen == 0)
                    return true;

                n = Set_HidReportId(nRspLen) + 1;
                // Byte 0 now holds the report ID chosen for the reply, and the reply overwrites
                // the request.
                if (!HidD_GetFeature(hHandle_Pipe, ref bHidBuffer[0], n))
                {
                    log.ErrorFormat("HidD_GetFeature failed: {0}", GetLastError());
                    ErrCode.SetError(202, "USB Read/Write failed");
                    return false;
                }

                if (bHidBuffer[Offset_Rsp_ErrorCode] == 0)
                {
                    bRspErrOk = true;
                }
                else
                {
                    if (!SkipErr_RspError)
                    {
                        byte bErrVal = bHidBuffer[Offset_Rsp_ErrorCode];
                        string strErrMsg = string.Format("Response Error. ErrorCode: {0:X2}h ({1})", bErrVal, ((DevCyneRoErr)bErrVal).ToDescription());

                        log.DebugFormat(strErrMsg);
                        // Error codes whose high nibble is E carry three diagnostic bytes after
                        // the error code, and those bytes are logged.
                        if ((bErrVal & 0xF0) == 0xE0)
                        {
                            log.DebugFormat("80DD=[{0:X2}] 8008=[{1:X2}] ID=[{2:X2}]", bHidBuffer[Offset_Rsp_Data], bHidBuffer[Offset_Rsp_Data + 1], bHidBuffer[Offset_Rsp_Data + 2]);
                        }
                        ErrCode.SetError(202, strErrMsg);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception exp)
            {
                log.Error(exp);
                ErrCode.SetError(202, exp.Message);
                return false;
            }
        }
    }
}

/*
 * Talks to a USB HID device through Windows SetupAPI and HID feature reports. FindDevice finds the
 * first HID interface whose path contains a VID/PID filter or a caller-supplied filter, and can
 * record the port of its parent hub. Initialise then opens a handle and reads the device's
 * capabilities. Each Em_* command sets CmdItf.Cmd, calls ExecuteCmd_Pre, appends its payload to
 * bHidBuffer through nPos, sets nRspLen and calls ExecuteCmd. ExecuteCmd picks a report ID by size
 * and sends the request; when a response is expected, it reads it back into the same buffer and
 * checks the error byte. bHidBuffer, nPos, nRspLen and bRspErrOk are instance state shared by
 * every command, so calls on one instance must not overlap.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;
using DrateTo.Util;

namespace CyneRoAPI
{
    public partial class DevCyneRo : Win32
    {
        /// <summary>
        /// In a request, the report ID sits at index 0 and the command byte at index 1.
        /// ExecuteCmd_Pre leaves nPos at 2, so each command's payload starts there.
        /// </summary>
        private const int Offset_ReportID = 0;
        private const int Offset_Cmd = 1;

        private const int Offset_Len_H = 2;
        private const int Offset_Len_L = 3;
        private const int Offset_Cmd_Data = 4;

        /// <summary>
        /// In a response, index 4 holds the device error code, where 0 means success, and data
        /// starts at 5. This is why read commands copy from index 5 and ask for 5 more bytes than
        /// their data.
        /// </summary>
        private const int Offset_Rsp_ErrorCode = 4;
        private const int Offset_Rsp_Data = 5;

        /// <summary>
        /// Opened by Initialise and used for every feature report; IntPtr.Zero means no device is
        /// open.
        /// </summary>
        private IntPtr hHandle_Pipe = IntPtr.Zero;
        /// <summary>
        /// Set by GetDeviceDetail from the parent device's location string; stays 0 when no port
        /// number is found.
        /// </summary>
        private int mPortNumber = 0;
        private string mDevicePath = "";
        private string mDeviceID_Parent = "";
        private string mLocationInfo = "";

        /// <summary>
        /// Report IDs paired index by index with EJ899_HID_REPORT_LEN; Set_HidReportId takes the
        /// same entry from both tables.
        /// </summary>
        static readonly byte[] EJ899_HID_REPORT_ID = { 0xa0, 0xa1, 0xa2, 0xa3, 0xa4, 0xa5 };
        /// <summary>
        /// Data capacity of each report ID, in ascending order. The largest, 275, limits the
        /// longest request or response any command can use.
        /// </summary>
        static readonly int[] EJ899_HID_REPORT_LEN = { 16, 32, 70, 100, 195, 275 };        private DevCmdItf CmdItf = new DevCmdItf();        public const byte Cmd_Em_Ctrl= 0x40;
        public const byte Cmd_Em_RegOp= 0x41;
        public const byte Cmd_Em_Action = 0x42;

        /// <summary>
        /// Operation codes, sent as the second payload byte of Cmd_Em_RegOp and Cmd_Em_Action
        /// requests.
        /// </summary>
        public const byte EmOp_EnterMode = 0x01;
        public const byte EmOp_ExitMode = 0x02;
        public const byte EmOp_RegRead = 0x03;
        public const byte EmOp_RegWrite = 0x04;
        public const byte EmOp_RegWriteByte = 0x05;
        public const byte EmOp_MtpInit = 0x10;
        public const byte EmOp_MtpEnd = 0x11;
        /*I2C Functions Start*/
        public const byte EmOp_Poseidon_SN_Read = 0xA0;
        public const byte EmOp_Poseidon_SN_Write = 0xA1;
        public const byte EmOp_Hestia_OTP_Read = 0xB0;
        public const byte EmOp_Hestia_OTP_Write = 0xB1;
        /*I2C Functions End*/
        /*Testline MTP Functions Start*/
        public const byte EmOp_MtpSectorErase = 0xC0;
        public const byte EmOp_MtpSectorRead = 0xC1;
        public const byte EmOp_MtpSectorWrite = 0xC2;
        /*Testline MTP Functions End*/

        //KITOperate Control Command
        public const byte EmCtrl_VconnEn = 0x10;
        public const byte EmCtrl_Identify = 0x20;
        public const byte EmCtrl_LED_Rst_Off = (0x30);
        public const byte EmCtrl_LED_Rst_Success = (0x31);
        public const byte EmCtrl_LED_Rst_Fail = (0x32);
        /// <summary>
        /// One-shot flags. When set, ExecuteCmd ignores a failed send, or a non-zero response error
        /// code, for the next command only and then clears them.
        /// </summary>
        private bool bSkipErr_UsbError = false;
        private bool bSkipErr_RspError = false;
        /// <summary>
        /// Request and response share this buffer. 1124 bytes is more than the largest report
        /// needs: 275 data bytes plus the ID byte.
        /// </summary>
        private const int HidBufferSize = 1124;
        /// <summary>
        /// Byte size of the unmanaged buffer that GetDeviceDetail reuses for device ID and location
        /// strings.
        /// </summary>
        private static int BUFFER_MAX_LEN = 500;
        private byte[] bHidBuffer = new byte[HidBufferSize];
        private Win32.HidCaps oCaps;
        /// <summary>
        /// Next write index while a request is built; its final value is the request length passed
        /// to Set_HidReportId.
        /// </summary>
        private int nPos;
        /// <summary>
        /// Expected response length, set by each command; 0 makes ExecuteCmd skip reading a
        /// response.
        /// </summary>
        private int nRspLen;
        /// <summary>
        /// True only after a response arrives with error code 0; read commands copy data out only
        /// when it is set.
        /// </summary>
        private bool bRspErrOk;

        private static Guid usbGuid = new Guid(0xE9EA97B5, 0xE879, 0x4A6D, 0xA4, 0xF0, 0x3A, 0xFE, 0xE4, 0xF2, 0x84, 0xD2);

        private static int DEV_VID = 0x1E4E;
        /// <summary>
        /// FindDevice checks present HID interfaces in order and stops at the first whose path
        /// contains the filter, ignoring case. With bInit false it only reports that such a device
        /// exists and does not open it.
        /// </summary>
        private int DEV_PID = 0x720D;        public bool FindDevice(bool bInit, string strDevPath = "")
        {
            Guid governingGuid = Win32.HIDGuid;
            IntPtr DeviceInfoSet;
            int DeviceIndex = 0;
            string Buff = "";
            if (strDevPath.Length == 0)
            {
                // For example, DEV_VID 0x1E4E and DEV_PID 0x720D give the filter
                // "VID_1E4E&PID_720D".
                Buff = String.Format("vid_{0:x4}&pid_{1:x4}", DEV_VID, DEV_PID).ToUpper();
            }
            else
            {
                Buff = strDevPath.ToUpper();
            }

            // Lists only present devices that expose the HID interface class.
            DeviceInfoSet = Win32.SetupDiGetClassDevs(ref governingGuid, null, IntPtr.Zero, Win32.DIGCF_PRESENT + Win32.DIGCF_DEVICEINTERFACE);

            Win32.DeviceInterfaceData oInterface = new Win32.DeviceInterfaceData();
            // SetupAPI requires Size to be set before the interface data is used in enumeration.
            oInterface.Size = Marshal.SizeOf(oInterface);
            while (Win32.SetupDiEnumDeviceInterfaces(DeviceInfoSet, 0, ref governingGuid, (uint)DeviceIndex, ref oInterface))
            {
                string DevicePath = GetDevicePath(DeviceInfoSet, ref oInterface);
                if ((DevicePath.ToUpper().IndexOf(Buff) >= 0))
                {
                    if (bInit)
                    {
                        // The port lookup must run before the info set is destroyed, because it
                        // uses the set; Initialise needs only the path.
                        GetDeviceDetail(DeviceInfoSet, ref oInterface);
                        Win32.SetupDiDestroyDeviceInfoList(DeviceInfoSet);
                        return Initialise(DevicePath);
                    }
                    else
                    {
                        Win32.SetupDiDestroyDeviceInfoList(DeviceInfoSet);
                        return true;
                    }
                }
                DeviceIndex += 1;
            }
            Win32.SetupDiDestroyDeviceInfoList(DeviceInfoSet);
            return false;
        }

        /// <summary>
        /// Uses the two-call pattern: the first call with no buffer should fail and report the
        /// required size, and the second fills the detail struct. Returns null if the second call
        /// fails or the first one succeeds.
        /// </summary>
        private static string GetDevicePath(IntPtr hInfoSet, ref Win32.DeviceInterfaceData oInterface)
        {
            UInt32 Size = 0;
            Win32.DeviceInterfaceDetailData oDetail;

            // Get the required buffer size.
            if (!Win32.SetupDiGetDeviceInterfaceDetail(
                hInfoSet,
                ref oInterface,
                IntPtr.Zero,
                0,
                ref Size,
                IntPtr.Zero))
            {
                // Allocate enough memory for the buffer.
                oDetail = new Win32.DeviceInterfaceDetailData();
                // cbSize must be the fixed header size SetupAPI expects for this struct: 8 in
                // 64-bit and 5 in 32-bit processes, not the whole struct size.
                oDetail.Size = IntPtr.Size == 8 ? 8 : 5;
                // Retrieve the information from Plug and Play.
                if (Win32.SetupDiGetDeviceInterfaceDetail(
                    hInfoSet,
                    ref oInterface,
                    ref oDetail,
                    Size,
                    ref Size,
                    IntPtr.Zero))
                {
                    return oDetail.DevicePath;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the parent of the matched HID device, then searches present USB-enumerated devices
        /// for that parent's ID. It reads that device's location information to set mLocationInfo
        /// and, when possible, mPortNumber.
        /// </summary>
        private void GetDeviceDetail(IntPtr hInfoSet, ref Win32.DeviceInterfaceData oInterface)
        {
            int cr;
			UInt32 DeviceIndex = 0, PropertyRegDataType = 0, RequiredSize = 0, ParentDevInst = 0;
			IntPtr DevIdBuffer = Marshal.AllocHGlobal(BUFFER_MAX_LEN);
            Win32.DeviceInterfaceDetailData oDetail;
            oDetail = new Win32.DeviceInterfaceDetailData();
            oDetail.Size = IntPtr.Size == 8 ? 8 : 5;
            Win32.SP_DEVINFO_DATA DeviceInfoData = new Win32.SP_DEVINFO_DATA();
            DeviceInfoData.cbSize = (uint)Marshal.SizeOf(DeviceInfoData);

            if (Win32.SetupDiGetDeviceInterfaceDetail(hInfoSet, ref oInterface, ref oDetail, (uint)Marshal.SizeOf(oDetail), ref RequiredSize, ref DeviceInfoData))
            {
                cr = Win32.CM_Get_Parent(ref ParentDevInst, DeviceInfoData.DevInst, 0);
                cr = Win32.CM_Get_Device_ID(ParentDevInst, DevIdBuffer, BUFFER_MAX_LEN, 0);
                mDeviceID_Parent = Marshal.PtrToStringAuto(DevIdBuffer);

                // A second, wider list: every present device from the USB enumerator, of any
                // class, so the parent can be matched by ID.
                IntPtr hDevInfo = Win32.SetupDiGetClassDevs(IntPtr.Zero, "USB", IntPtr.Zero,
                    Win32.DIGCF_PRESENT | Win32.DIGCF_ALLCLASSES);

                // Enumerate through all Devices.  
                while (Win32.SetupDiEnumDeviceInfo(hDevInfo, DeviceIndex, ref DeviceInfoData))
                {
                    cr = Win32.CM_Get_Device_ID(DeviceInfoData.DevInst, DevIdBuffer, BUFFER_MAX_LEN, 0);
                    string DevID = Marshal.PtrToStringAuto(DevIdBuffer);
                    // Device IDs are compared exactly, using ordinal, case-sensitive string
                    // equality.
                    if (mDeviceID_Parent == DevID)
                    {
                        //SetupDiGetDeviceRegistryProperty 0x0D=SPDRP_LOCATION_INFOMATION
                        if (Win32.SetupDiGetDeviceRegistryProperty(hDevInfo,
                                                                    ref DeviceInfoData,
                                                                    Win32.SPDRP_LOCATION_INFORMATION,
                                                                    ref PropertyRegDataType,
                                                                    DevIdBuffer,
                                                                    (uint)BUFFER_MAX_LEN,
                                                                    ref RequiredSize))
                        {
                            mLocationInfo = Marshal.PtrToStringAuto(DevIdBuffer);
                            // For example, "Port_#0003.Hub_#0002" yields the four characters
                            // "0003", so mPortNumber becomes 3. If TryParse fails, it sets
                            // mPortNumber to 0.
                            int nIndex = mLocationInfo.IndexOf("Port_#", StringComparison.OrdinalIgnoreCase);

                            if (nIndex != -1 && mLocationInfo.Length > nIndex + 4)
                            {
                                String strTemp = mLocationInfo.Substring("Port_#".Length + nIndex, 4);
                                int.TryParse(strTemp, out mPortNumber);
                            }
                            // Stops at the first device whose ID matches and whose location
                            // property could be read.
                            break;
                        }
                    }
                    DeviceIndex++;
                }
            }
            Marshal.FreeHGlobal(DevIdBuffer);
        }

        /// <summary>
        /// Opens the path for reading and writing, with shared read/write access, then caches the
        /// HID capabilities in oCaps. Returns false if the handle cannot be opened or the preparsed
        /// data cannot be obtained.
        /// </summary>
        private bool Initialise(string strPathRoot, string strItf1Path = "")
        {
            mDevicePath = strPathRoot;
            hHandle_Pipe = Win32.CreateFile(strPathRoot,
                                                (0x80000000 | 0x40000000),
                                                (0x1 | 0x2),
                                                IntPtr.Zero,
                                                (0x1 | 0x2),
                                                0x40000000,
                                                IntPtr.Zero);
            if (hHandle_Pipe == Win32.InvalidHandleValue || hHandle_Pipe == IntPtr.Zero)
            {
                return false;
            }

            IntPtr lpData;
            if (!Win32.HidD_GetPreparsedData(hHandle_Pipe, out lpData))
            {
                return false;
            }

            Win32.HidP_GetCaps(lpData, out oCaps);
            // The preparsed data is freed as soon as the capabilities have been copied out.
            Win32.HidD_FreePreparsedData(ref lpData);

            return true;
        }

        /// <summary>
        /// Resetting the handle to IntPtr.Zero makes any later call do nothing. If CloseHandle
        /// throws, the handle is still cleared.
        /// </summary>
        public void Close()
        {
            try
            {
                if (hHandle_Pipe != Win32.InvalidHandleValue && hHandle_Pipe != IntPtr.Zero)
                {
                    Win32.CloseHandle(hHandle_Pipe);
                    hHandle_Pipe = IntPtr.Zero;
                }
            }
            catch (Exception)
            {
                hHandle_Pipe = IntPtr.Zero;
            }
        }

        /// <summary>
        /// The request is the command byte plus one control byte, so nPos ends at 3 and report 0xA0
        /// is used. nRspLen is 0, so no response is read and success only reflects the send.
        /// </summary>
        public bool Em_Control(byte bCtrl)
        {
            CmdItf.Cmd = Cmd_Em_Ctrl;

            ExecuteCmd_Pre();
            bHidBuffer[nPos++] = bCtrl;

            nRspLen = 0;
            return ExecuteCmd();
        }

        /// <summary>
        /// Sends the SOP2 flag (1 or 0) and an operation code such as EmOp_EnterMode. A 5-byte
        /// response is read so that the error byte at index 4 gets checked.
        /// </summary>
        public bool Em_RegOp(bool IsSop2, byte bType)
        {
			CmdItf.Cmd = Cmd_Em_RegOp;

			ExecuteCmd_Pre();
            bHidBuffer[nPos++] = (byte)(IsSop2 ? 1 : 0);
            bHidBuffer[nPos++] = bType;

            nRspLen = 5;
            return ExecuteCmd();
        }

        /// <summary>
        /// Address and count are sent big-endian, and each register is 4 bytes. For example, len 1
        /// gives nRspLen 9 and the 16-byte report, and len*4 bytes are copied from index 5 into
        /// bReadBuf at nOffset. If a skipped response error left bRspErrOk false, it returns true
        /// without copying.
        /// </summary>
        public bool Em_RegOp_Read(bool IsSop2, UInt16 addr, UInt16 len, byte[] bReadBuf, int nOffset)
        {
			CmdItf.Cmd = Cmd_Em_RegOp;

			ExecuteCmd_Pre();
            bHidBuffer[nPos++] = (byte)(IsSop2 ? 1 : 0);
            bHidBuffer[nPos++] = EmOp_RegRead;
            bHidBuffer[nPos++] = CaConverter.Msb(addr);
            bHidBuffer[nPos++] = CaConverter.Lsb(addr);
            bHidBuffer[nPos++] = CaConverter.Msb(len);
            bHidBuffer[nPos++] = CaConverter.Lsb(len);

            nRspLen = 5 + len * 4;
            if (!ExecuteCmd()) return false;
            if (bRspErrOk)
            {
                Array.Copy(bHidBuffer, 5, bReadBuf, nOffset, (int)(len * 4));
            }
            return true;
        }

        /// <summary>
        /// Always writes one register: the count field is fixed at 0x0001 and the value follows MSB
        /// first. U32Data_GetBytes does not move nPos, so nPos is advanced by 4 explicitly.
        /// </summary>
        public bool Em_RegOp_Write(bool IsSop2, UInt16 addr, UInt32 u32Data)
        {
			CmdItf.Cmd = Cmd_Em_RegOp;

			ExecuteCmd_Pre();
            bHidBuffer[nPos++] = (byte)(IsSop2 ? 1 : 0);
            bHidBuffer[nPos++] = EmOp_RegWrite;
            bHidBuffer[nPos++] = CaConverter.Msb(addr);
            bHidBuffer[nPos++] = CaConverter.Lsb(addr);
            bHidBuffer[nPos++] = 0x00;
            bHidBuffer[nPos++] = 0x01;
            CaConverter.U32Data_GetBytes(u32Data, bHidBuffer, nPos);
            nPos += 4;

            nRspLen = 5;
            return ExecuteCmd();
        }

        /// <summary>
        /// Same layout as Em_RegOp_Write, but with the fixed pair 0x00, 0x07 where the count goes,
        /// followed by a single data byte.
        /// </summary>
        public bool Em_RegOp_WriteByte(bool IsSop2, UInt16 addr, byte bData)
        {
            CmdItf.Cmd = Cmd_Em_RegOp;

            ExecuteCmd_Pre();
            bHidBuffer[nPos++] = (byte)(IsSop2 ? 1 : 0);
            bHidBuffer[nPos++] = EmOp_RegWriteByte;
            bHidBuffer[nPos++] = CaConverter.Msb(addr);
            bHidBuffer[nPos++] = CaConverter.Lsb(addr);
            bHidBuffer[nPos++] = 0x00;
			bHidBuffer[nPos++] = 0x07;
			bHidBuffer[nPos++] = bData;

			nRspLen = 5;
            return ExecuteCmd();
        }

        /// <summary>
        /// Erases nLen bytes from nAdddr through Cmd_Em_Action; both fields are sent as big-endian
        /// 16-bit values.
        /// </summary>
        public bool Em_RegOp_MtpSectorErase(bool IsSop2, UInt16 nAdddr, UInt16 nLen)
        {
			CmdItf.Cmd = Cmd_Em_Action;

			ExecuteCmd_Pre();
            bHidBuffer[nPos++] = (byte)(IsSop2 ? 1 : 0);
            bHidBuffer[nPos++] = EmOp_MtpSectorErase;
            bHidBuffer[nPos++] = CaConverter.Msb(nAdddr);
            bHidBuffer[nPos++] = CaConverter.Lsb(nAdddr);
            bHidBuffer[nPos++] = CaConverter.Msb(nLen);
            bHidBuffer[nPos++] = CaConverter.Lsb(nLen);

            nRspLen = 5;
            return ExecuteCmd();
        }

        /// <summary>
        /// Reads one fixed 256-byte sector. No length is sent, but the 261-byte response selects
        /// the 275-byte report 0xA5. bReadBuf needs at least nOffset + 256 bytes.
        /// </summary>
        public bool Em_RegOp_MtpSectorRead(bool IsSop2, UInt16 nAddr, byte[] bReadBuf, int nOffset)
        {
            int nLen = 256;
			CmdItf.Cmd = Cmd_Em_Action;

			ExecuteCmd_Pre();
            bHidBuffer[nPos++] = (byte)(IsSop2 ? 1 : 0);
            bHidBuffer[nPos++] = EmOp_MtpSectorRead;
            bHidBuffer[nPos++] = CaConverter.Msb(nAddr);
            bHidBuffer[nPos++] = CaConverter.Lsb(nAddr);

            nRspLen = 5 + nLen;
            if (!ExecuteCmd()) return false;
            if (bRspErrOk)
            {
                Array.Copy(bHidBuffer, 5, bReadBuf, nOffset, nLen);
            }
            return true;
        }

        /// <summary>
        /// The request is 2 + 6 + 256 bytes, so nPos reaches 264 and Set_HidReportId picks the
        /// 275-byte report. The 256 source bytes come from bReadBuf at nOffset.
        /// </summary>
        public bool Em_RegOp_MtpSectorWrite(bool IsSop2, UInt16 nAddr, byte[] bReadBuf, int nOffset)
        {
            int nLen = 256;
			CmdItf.Cmd = Cmd_Em_Action;

			ExecuteCmd_Pre();
            bHidBuffer[nPos++] = (byte)(IsSop2 ? 1 : 0);
            bHidBuffer[nPos++] = EmOp_MtpSectorWrite;
            bHidBuffer[nPos++] = CaConverter.Msb(nAddr);
            bHidBuffer[nPos++] = CaConverter.Lsb(nAddr);
            bHidBuffer[nPos++] = CaConverter.Msb(nLen);
            bHidBuffer[nPos++] = CaConverter.Lsb(nLen);
            Array.Copy(bReadBuf, nOffset, bHidBuffer, nPos, nLen);
            nPos += nLen;

            nRspLen = 5;
            return ExecuteCmd();
        }

        /// <summary>
        /// Sends only the SOP2 flag and bType; nLen sets how many response bytes are requested and
        /// copied. nLen + 5 must stay below 275, or Set_HidReportId throws and the call returns
        /// false.
        /// </summary>
        public bool Em_RegOp_ReadSN(bool IsSop2, byte bType, byte[] bReadBuf, int nOffset, int nLen)
        {
            CmdItf.Cmd = Cmd_Em_Action;

            ExecuteCmd_Pre();
            bHidBuffer[nPos++] = (byte)(IsSop2 ? 1 : 0);
            bHidBuffer[nPos++] = bType;

            nRspLen = 5 + nLen;
            if (!ExecuteCmd()) return false;
            if (bRspErrOk)
            {
                Array.Copy(bHidBuffer, 5, bReadBuf, nOffset, nLen);
            }
            return true;
        }

        /// <summary>
        /// nStartAddr and nLen go through the int overloads, so only their low 16 bits are sent.
        /// The data follows the 6-byte header, and 8 + nLen must stay below 275.
        /// </summary>
        public bool Em_RegOp_WriteSN(bool IsSop2, byte bType, int nStartAddr, byte[] bReadBuf, int nOffset, int nLen)
        {
            CmdItf.Cmd = Cmd_Em_Action;

            ExecuteCmd_Pre();
            bHidBuffer[nPos++] = (byte)(IsSop2 ? 1 : 0);
            bHidBuffer[nPos++] = bType;
            bHidBuffer[nPos++] = CaConverter.Msb(nStartAddr);
            bHidBuffer[nPos++] = CaConverter.Lsb(nStartAddr);
            bHidBuffer[nPos++] = CaConverter.Msb(nLen);
            bHidBuffer[nPos++] = CaConverter.Lsb(nLen);
            Array.Copy(bReadBuf, nOffset, bHidBuffer, nPos, nLen);
            nPos += nLen;
            nRspLen = 5;
            return ExecuteCmd();
        }

        //Hestia.OTP Read command for EJ921
        public bool Em_RegOp_ReadOTP(byte bType, byte bBankNum, byte[] bReadBuf, int nOffset, int nLen)
        {
            CmdItf.Cmd = Cmd_Em_Action;

            /*3 byte Command Packet + 2 byte Data Type +  Read Command Size Byte(2) + 1 byte Bank Number*/
            ExecuteCmd_Pre();
            bHidBuffer[nPos++] = 0x00;
            bHidBuffer[nPos++] = bType; //EmOp_Hestia_OTP_Read
            // The two address slots, indices 4 and 5, are skipped rather than written. This puts
            // the length and bank number at the same offsets as in Em_RegOp_WriteOTP.
            nPos += 2;
            bHidBuffer[nPos++] = CaConverter.Msb(nLen);
            bHidBuffer[nPos++] = CaConverter.Lsb(nLen);
            bHidBuffer[nPos++] = bBankNum;

            nRspLen = 5 + nLen;
            if (!ExecuteCmd()) return false;
            if (bRspErrOk)
            {
                Array.Copy(bHidBuffer, 5, bReadBuf, nOffset, nLen);
            }
            return true;
        }

        //Hestia.OTP Write command for EJ921
        public bool Em_RegOp_WriteOTP(byte bType, byte bBankNum, int nStartAddr, byte[] bReadBuf, int nOffset, int nLen, bool IsChkBank)
        {
            CmdItf.Cmd = Cmd_Em_Action;

            ExecuteCmd_Pre();
            bHidBuffer[nPos++] = 0x00;
            bHidBuffer[nPos++] = bType; //EmOp_Hestia_OTP_Write
            bHidBuffer[nPos++] = CaConverter.Msb(nStartAddr);
            bHidBuffer[nPos++] = CaConverter.Lsb(nStartAddr);
            bHidBuffer[nPos++] = CaConverter.Msb(nLen);
            bHidBuffer[nPos++] = CaConverter.Lsb(nLen);
            bHidBuffer[nPos++] = bBankNum;
            // IsChkBank becomes a 0/1 flag byte at index 9, and the data starts at index 10.
            bHidBuffer[nPos++] = (byte)(IsChkBank? 0x01 : 0x00);
            Array.Copy(bReadBuf, nOffset, bHidBuffer, nPos, nLen);
            nPos += nLen;
            nRspLen = 5 + nLen; //reading back host data to compare
            // The read-back response stays in bHidBuffer from index 5; it is not copied out or
            // compared here.
            return ExecuteCmd();
        }

        /// <summary>
        /// Picks the first report whose capacity is strictly greater than len, stores its ID at
        /// index 0 and returns the capacity; callers add 1 for the ID byte. For example, len 16
        /// skips the 16-byte report and picks 0xA1 with 32. A len of 275 or more throws.
        /// </summary>
        public int Set_HidReportId(int len)
        {
            byte[] bHidReportId = EJ899_HID_REPORT_ID;
            int[] nHidDataRead = EJ899_HID_REPORT_LEN;

            for (int i = 0; i < nHidDataRead.Length; i++)
            {
                if (nHidDataRead[i] > len)
                {
                    bHidBuffer[0] = bHidReportId[i];
                    return nHidDataRead[i];
                }
            }

            //if it is not found above, it throws.
            throw new Exception("Cann't find HID Report ID");
        }

        /// <summary>
        /// Starts every request: clears CmdItf.RspLen, writes CmdItf.Cmd at index 1 and leaves nPos
        /// at 2. CmdItf.Cmd must therefore be set before this is called.
        /// </summary>
        public void ExecuteCmd_Pre()
        {
            CmdItf.RspLen = 0;

            nPos = Offset_Cmd;
            bHidBuffer[nPos++] = CmdItf.Cmd;
        }

        /// <summary>
        /// WaitCnt is a delay in milliseconds between send and receive. Returns false on a send
        /// failure (unless skipped), a receive failure, a non-zero device error code (unless
        /// skipped) or any exception; each case is recorded through ErrCode.SetError.
        /// </summary>
        public bool ExecuteCmd(int WaitCnt = 0)
        {
            try
            {
                //SkipErrrs
                bool bTmpErrUsb = bSkipErr_UsbError;
                // The flags are copied and then cleared here, so they affect only this command
                // even if it returns early.
                bool bTmpErrRsp = bSkipErr_RspError;
                bRspErrOk = false;
                bSkipErr_UsbError = false;
                bSkipErr_RspError = false;

                //send
                int nbRptId = Set_HidReportId(nPos) + 1;
                // Sends the ID byte plus the chosen capacity; for example, nPos 3 gives 16 + 1 =
                // 17 bytes.
                if (!Win32.HidD_SetFeature(hHandle_Pipe, ref bHidBuffer[0], nbRptId))
                {
                    if (!bTmpErrUsb)
                    {
                        ErrCode.SetError(ErrCode.ERR_USB_READ_WRITE, "USB Read/Write failed");
                        return false;
                    }
                }

                // wait
                if (WaitCnt > 0)
                {
                    Thread.Sleep(WaitCnt);
                }

                // receive
                if (nRspLen == 0)
                    return true;
                nbRptId = Set_HidReportId(nRspLen) + 1;
                // The response overwrites the request in bHidBuffer, using the report sized for
                // nRspLen. A receive failure cannot be skipped.
                if (!Win32.HidD_GetFeature(hHandle_Pipe, ref bHidBuffer[0], nbRptId))
                {
                    ErrCode.SetError(ErrCode.ERR_USB_READ_WRITE, "USB Read/Write failed");
                    return false;
                }

                if (bHidBuffer[Offset_Rsp_ErrorCode] == 0)
                {
                    bRspErrOk = true;
                }
                else
                {
                    // With the skip flag set, a non-zero error code still returns true, but
                    // bRspErrOk stays false.
                    if (!bTmpErrRsp)
                    {
                        byte bErrorCode = bHidBuffer[Offset_Rsp_ErrorCode];
                        string strErr = string.Format("Response Error. ErrorCode: {0:X2}h", bErrorCode);
                        ErrCode.SetError(ErrCode.ERR_USB_READ_WRITE, strErr);
                        return false;
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                // Any exception, including the oversize throw from Set_HidReportId, is recorded as
                // ERR_USB_READ_WRITE.
                ErrCode.SetError(ErrCode.ERR_USB_READ_WRITE, e.Message);
                return false;
            }
        }
    }
}

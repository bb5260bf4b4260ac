/*
 * Finds devices that expose one USB device interface GUID through SetupAPI and opens one of them
 * for WinUSB bulk transfers. GetDeviceList walks the present interfaces in index order, asks
 * GetDevicePath for each path, and refills the static devList that every instance shares.
 * Initialise calls GetDeviceList, picks a path from devList, then opens the device and WinUSB
 * handles through WinUsbCommunications, which also fills _myDeviceInfo. SendData and ReceiveData
 * pass those handles and _myDeviceInfo to the bulk-transfer helpers, so they rely on a successful
 * Initialise first. Device_Close releases both handles.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using log4net;
using Microsoft.Win32.SafeHandles;

using WinUsbCommunications;

namespace DrateTo.Hardware
{
    public class DevUsb : Util.Win32
    {
        /// <summary>
        /// Logger named after the declaring type, shared by the static and instance members.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Static, so one list serves every instance; each GetDeviceList call clears and refills
        /// it, and it holds null where a path could not be read.
        /// </summary>
        public static List<String> devList = new List<String>();

        #region UT Functions
        /// <summary>
        /// Both handles are created by Initialise and released by Device_Close, the WinUSB handle
        /// first.
        /// </summary>
        private SafeFileHandle _deviceHandle;
        private SafeWinUsbHandle _winUsbHandle;
        public const UInt32 MaxPacketSize = 0x0200;
        public const UInt32 Pipe_Timeout = 2000;
        /// <summary>
        /// Interface class GUID given to SetupDiGetClassDevs and SetupDiEnumDeviceInterfaces, so
        /// only devices exposing this interface are enumerated.
        /// </summary>
        public const String ALRATRO_DeviceInterfaceGuid = "{86ade2a4-72fd-4f90-85a2-08db66753c5c}";

        /// <summary>
        /// Set true only after InitializeDevice has run; cleared when the device handle is invalid
        /// and by Device_Close.
        /// </summary>
        Boolean _deviceReady = false;
        DeviceInfo _myDeviceInfo = new DeviceInfo();
        readonly DeviceManagement _myDeviceManagement = new DeviceManagement();
        readonly WinUsbCommunications.WinUsbCommunications _myWinUsbCommunications = new WinUsbCommunications.WinUsbCommunications();

        /// <summary>
        /// 全部デバイス情報でStringを作成
        /// </summary>
        public static String GetDeviceList()
        {
            // Returns the last enumerated path. It returns "" when no interface is present or an
            // exception occurs, and null when the last path lookup failed; for example, with two
            // devices devList gets both paths and the second is returned.
            try
            {
                UInt32 iDeviceIndex = 0;
                // Starts empty so that an enumeration finding nothing returns "".
                String strDevicePath = "";
                String strParentDeviceID = "";
                //Device Interface GUIDを取得
                Guid deviceInterfaceClassGuid = new Guid(ALRATRO_DeviceInterfaceGuid);

                //デバイス情報セットを取得
                IntPtr hInfoSet = SetupDiGetClassDevs(ref deviceInterfaceClassGuid, null, IntPtr.Zero, DIGCF_PRESENT | DIGCF_DEVICEINTERFACE);

                DeviceInterfaceData oInterface = new DeviceInterfaceData();
                // SetupAPI requires the size field to be set before the structure is passed in;
                // the same structure is reused for every index.
                oInterface.Size = Marshal.SizeOf(oInterface);
                devList.Clear();
                //このデバイス情報セットに含まれるデバイス情報を1つずつ取得
                while (SetupDiEnumDeviceInterfaces(hInfoSet,
                      0,
                      ref deviceInterfaceClassGuid,
                      iDeviceIndex,
                      ref oInterface))
                {
                    //DevicePathの取得
                    strDevicePath = GetDevicePath(hInfoSet, ref oInterface, ref strParentDeviceID);

                    // Added even when null, so each enumeration index gets exactly one entry.
                    devList.Add(strDevicePath);

                    //デバイスのインデックスを1つ増やしておく
                    iDeviceIndex++;
                }
                // Frees the device information set from SetupDiGetClassDevs once
                // SetupDiEnumDeviceInterfaces returns false for an index past the last interface.
                SetupDiDestroyDeviceInfoList(hInfoSet);
                return strDevicePath;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return "";
            }
        }

        /// <summary>
        /// デバイスのパスを取得
        /// </summary>
        static String GetDevicePath(IntPtr hInfoSet,
                        ref DeviceInterfaceData oInterface,
                        ref String strParentDeviceID)
        {
            // Zero on entry, so the first SetupDiGetDeviceInterfaceDetail call, given no output
            // buffer, only reports the size it needs; the detail is fetched only when that call
            // returns false.
            UInt32 iBufferSize = 0;

            //STEP1>ここではDeviceInterfaceDetailDataを取得するのに必要なバッファのサイズを取得
            if (!SetupDiGetDeviceInterfaceDetail(hInfoSet,        //この構造体に関連づけられたデバイス情報セットのハンドル(いわゆるひとつのまとまり)
                                            ref oInterface,  //デバイスインターフェイスを特定するSP_DEVICE_INTERFACE_DATA構造体へのポインタ
                                            IntPtr.Zero, //出力は不要
                                            0,           //出力は不要
                                            ref iBufferSize,//DeviceInterfaceDetailData構造体を取得するのに必要なバッファのサイズ
                                            IntPtr.Zero))
            {
                //STEP2>ここではDeviceInterfaceDetailDataを取得
                DeviceInterfaceDetailData detailData = new DeviceInterfaceDetailData();
                //事前にバッファサイズを計算しておく
                detailData.Size = (IntPtr.Size == 8) ? 8 : 5;//64bitの場合は8 32bitの場合は5
                /*
                 * 重要！
                 * うまくいかないパターン
                 * そのまま構造体サイズ（6Byte）をバッファサイズに指定するのはだめ
                 * SetupApi 的にはここはＷＩＮＤＯＷＳ独自の構造体である（cbSize はサイズ固定）との事らしいです。
                 * さらに 64 ビット Windows の場合には、 cbSize は 8 ビット構造体のサイズを指定する仕様らしい
                 * だそうです。
                */

                DeviceInfoData oDeviceInfo = new DeviceInfoData();
                // Passed so the second call also fills the device info, whose DevInst names the
                // device node used to look up the parent.
                oDeviceInfo.Size = Marshal.SizeOf(oDeviceInfo);
                if (SetupDiGetDeviceInterfaceDetail(hInfoSet,       //この構造体に関連づけられたデバイス情報セットのハンドル(いわゆるひとつのまとまり)
                                                    ref oInterface, //デバイスインターフェイスを特定するSP_DEVICE_INTERFACE_DATA構造体へのポインタ
                                                    ref detailData, //DeviceInterfaceDetailData構造体へのポインタ
                                                    iBufferSize,    //出力バッファのサイズ（取得したDeviceInterfaceDetailData構造体のサイズ）
                                                    ref iBufferSize,//DeviceInterfaceDetailData構造体を取得するのに必要なバッファのサイズ（最初に取得したものと何が違うの？）
                                                    ref oDeviceInfo))//デバイスインスタンスを説明する構造体へのポインタ
                {
                    //親子関係のもとになる親のデバイスインスタンスIDを取得
                    //バッファのメモリ獲得
                    IntPtr devInst = Marshal.AllocHGlobal(1024);
                    UInt32 parentDevInst = 0;  //親のデバイスインスタンスIDを格納する変数(ハンドル？）
                    // CM_Get_Parent resolves the parent device node. CM_Get_Device_ID then writes
                    // its instance ID as text into the 1024-byte buffer, which is copied into
                    // strParentDeviceID and freed.
                    CM_Get_Parent(ref parentDevInst, oDeviceInfo.DevInst, 0);
                    CM_Get_Device_ID(parentDevInst, devInst, 1024, 0);
                    strParentDeviceID = Marshal.PtrToStringAuto(devInst); //取得したデバイスインスタンスIDをString型に変換
                    Marshal.FreeHGlobal(devInst);
                    return detailData.DevicePath;
                }
            }
            // Reached when the first call succeeds or the second call fails; GetDeviceList then
            // stores null in devList.
            return null;
        }
        #endregion

        #region Constructor/Destructor
        #endregion

        #region Public Methods
        /// <summary>
        /// An empty strPath takes the first non-null entry of devList. Otherwise the first entry
        /// containing strPath, ignoring case, is used, so a fragment of a path selects the full
        /// path. Returns false when nothing matches, the enumeration found nothing, or the device
        /// handle is invalid.
        /// </summary>
        public bool Initialise(string strPath = "")
        {
            String lastPath = GetDeviceList();
            // Catches both an empty enumeration and an exception in GetDeviceList; a null last
            // path still goes on, since other entries may be usable.
            if (lastPath != null && lastPath.Length == 0) return false;
            if (strPath.Length == 0)
            {
                strPath = DevUsb.devList.Find(d => d != null);
                if (strPath == null) return false;
            }
            else
            {
                bool bFound = false;
                foreach (var dl in DevUsb.devList)
                {
                    if (dl != null && dl.IndexOf(strPath, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        strPath = dl;
                        bFound = true;
                        break;
                    }
                }
                if (!bFound) return false;
            }

            // Device Handle
            _winUsbHandle = new SafeWinUsbHandle();
            // The WinUSB handle exists before the device handle is opened, so CloseDeviceHandle
            // receives both on the failure path.
            _deviceHandle = _myWinUsbCommunications.GetDeviceHandle(strPath);
            if (_deviceHandle.IsInvalid)
            {
                _deviceReady = false;
                _myWinUsbCommunications.CloseDeviceHandle(_deviceHandle, _winUsbHandle);
                return false;
            }
            // The WinUSB handle and _myDeviceInfo are filled here by ref, and every later SendData
            // and ReceiveData call passes them on.
            _myWinUsbCommunications.InitializeDevice(_deviceHandle, ref _winUsbHandle, ref _myDeviceInfo, Pipe_Timeout);
            _deviceReady = true;
            return true;
        }

        public void Device_Close()
        {
            try
            {
                // Null means Initialise never created the handles, so there is nothing to release.
                if (_winUsbHandle == null) return;
                if (!_winUsbHandle.IsInvalid)
                {
                    if (!_winUsbHandle.IsClosed)
                    {
                        _winUsbHandle.Close();
                    }
                }
                // Closed after the WinUSB handle, which InitializeDevice set up from this device
                // handle.
                if (!(_deviceHandle.IsInvalid))
                {
                    if (!_deviceHandle.IsClosed)
                    {
                        _deviceHandle.Close();
                    }
                }
                _deviceReady = false;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Both SendData overloads and ReceiveData return the flag written by the
        /// WinUsbCommunications bulk-transfer call; it stays false unless that call sets it. The
        /// byte count comes back through the ref argument.
        /// </summary>
        public bool SendData(UInt32 bytesToWrite, ref Byte pBuff, ref UInt32 bytesWritten)
        {
            Boolean Result = false;
            // This overload takes the data as a reference to a single byte rather than an array.
            _myWinUsbCommunications.SendDataViaBulkTransfer(_winUsbHandle, _myDeviceInfo, bytesToWrite, ref pBuff, ref bytesWritten, ref Result);
            return Result;
        }
        public bool SendData(UInt32 bytesToWrite, byte[] dataBuffer, ref UInt32 bytesWritten)
        {
            Boolean Result = false;
            _myWinUsbCommunications.SendDataViaBulkTransfer(_winUsbHandle, _myDeviceInfo, bytesToWrite, dataBuffer, ref bytesWritten, ref Result);
            return Result;
        }
        public bool ReceiveData(UInt32 bytesToRead, ref Byte[] dataBuffer, ref UInt32 bytesRead)
        {
            Boolean Result = false;
            // dataBuffer is passed by ref, so the helper may replace the caller's array.
            _myWinUsbCommunications.ReceiveDataViaBulkTransfer(_winUsbHandle, _myDeviceInfo, bytesToRead, ref dataBuffer, ref bytesRead, ref Result);
            return Result;
        }
        #endregion
    }
}

/*
 * Wraps the inpout32 and inpoutx64 native libraries to give byte-level port I/O, and manages the
 * kernel driver service those libraries open. Initiate must succeed first: it sets Is32_PortIo,
 * which every later read and write uses to choose between the 32-bit and 64-bit entry points.
 * PrepareDriverInfo then derives the driver name, device path and .sys path from that flag.
 * Install_Driver, Release_Driver and Reload_Dll use those paths to open the device, register or
 * remove the service through ServiceDriver, and reload the DLL.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;

namespace DrateTo.Hardware
{
    public class DrvSys
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public const string DriverName_32 = "inpout32";
        public const string DeviceName_32 = "inpout32";
        public const string DriverName_64 = "inpoutx64";
        public const string DeviceName_64 = "inpoutx64";
        /// <summary>
        /// Selects the inpout32 entry points when true. It starts false, so until Initiate sets it,
        /// every read and write goes to inpoutx64.
        /// </summary>
        static bool Is32_PortIo = false;
        /// <summary>
        /// Filled in by PrepareDriverInfo. CleanUp_Driver reads driverName without refreshing it,
        /// so it uses whatever name the last PrepareDriverInfo call set.
        /// </summary>
        static string driverName = "";
        static string devicePath = "";
        static string servicePath = "";

        #region 32-Bit InpOut32, System Dll
        [DllImport("inpout32.dll", EntryPoint = "IsInpOutDriverOpen")]
        public static extern bool IsInpOutDriverOpen();      

        [DllImport("inpout32.dll", EntryPoint = "Out32")]
        static extern void Out32(UInt16 uPort, byte bData);
        [DllImport("inpout32.dll", EntryPoint = "Inp32")]
        static extern byte Inp32(UInt16 uPort);
        /// <summary>
        /// IoRead and IoWrite use the DlPort pair, not Out32/Inp32.
        /// </summary>
        [DllImport("inpout32.dll", EntryPoint = "DlPortReadPortUchar")]
        static extern byte DlPortReadPortUchar(UInt16 uPort);
        [DllImport("inpout32.dll", EntryPoint = "DlPortWritePortUchar")]
        static extern void DlPortWritePortUchar(UInt16 uPort, byte bData);
        #endregion

        #region 64-Bit InpOutx64, System Dll
        [DllImport("inpoutx64.dll", EntryPoint = "IsInpOutDriverOpen")]
        public static extern bool IsInpOutDriverOpen_x64();                
        [DllImport("inpoutx64.dll", EntryPoint = "Out32")]
        static extern void Out32_x64(UInt16 PortAddress, Byte Data);
        [DllImport("inpoutx64.dll", EntryPoint = "Inp32")]
        static extern byte Inp32_x64(UInt16 PortAddress);
        [DllImport("inpoutx64.dll", EntryPoint = "DlPortReadPortUchar")]
        static extern byte DlPortReadPortUchar_x64(UInt16 uPort);
        [DllImport("inpoutx64.dll", EntryPoint = "DlPortWritePortUchar")]
        static extern void DlPortWritePortUchar_x64(UInt16 uPort, byte bData);
        #endregion

        public static bool Initiate()
        {
            #region Native System DLL
            // Native System DLL Inpout32
            try
            {
                // Only a 32-bit process tries inpout32. If the DLL fails to load or the call
                // throws, the exception is logged and control falls through to the 64-bit block.
                if (!DrateTo.Util.CaUtil.Is64BitProcess)
                {
                    if (IsInpOutDriverOpen() == true)
                    {
                        Is32_PortIo = true;
                        log.Info("Port IO is inpout32.");
                        goto Cleanup;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
            #endregion
            #region Native System DLL
            // Native System DLL inpoutx64
            try
            {
                if (DrateTo.Util.CaUtil.Is64BitProcess)
                {
                    // Reset so a 64-bit process never keeps the 32-bit dispatch.
                    Is32_PortIo = false;
                    if (IsInpOutDriverOpen_x64() == true)
                    {
                        log.Info("Port IO is inpoutx64.");
                        goto Cleanup;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
            #endregion
            // Reached when neither library reports an open driver. Examples are a 32-bit process
            // whose inpout32 check failed, or a 64-bit process whose inpoutx64 check failed.
            log.Info("Port IO Initiate Failed.");
            return false;

        // Shared success exit for both branches, so the driver paths always match the library that
        // was just chosen.
        Cleanup:
            PrepareDriverInfo();
            return true;
        }

        /// <summary>
        /// Returns true on every path, so callers get no failure signal from the native read.
        /// </summary>
        public static bool IoRead(UInt16 uPort, ref byte bData)
        {
            if (Is32_PortIo == true)
                bData = DlPortReadPortUchar(uPort);
            else
                bData = DlPortReadPortUchar_x64(uPort);
            return true;
        }
        public static bool IoWrite(UInt16 uPort, byte bData)
        {
            if (Is32_PortIo == true)
                DlPortWritePortUchar(uPort, bData);
            else
                DlPortWritePortUchar_x64(uPort, bData);
            return true;
        }
        /// <summary>
        /// lpBuffer is the first byte of a caller buffer. It is pinned so that ptr[i] can read
        /// paras.Count consecutive bytes from it. For each byte, the index port gets the register
        /// number and then the data port gets the value. For example, Address 0x10 with Count 3
        /// writes registers 0x10, 0x11 and 0x12. The byte cast keeps only the low 8 bits of Address
        /// + i.
        /// </summary>
        public static unsafe bool PID_Write(IO_IndexData_Paras paras, ref byte lpBuffer)
        {
            fixed (byte* ptr = &lpBuffer)
            {                
                for (int i = 0; i < paras.Count; i++)
                {
                    // IoWrite always returns true, so in practice the loop runs to Count.
                    if (!IoWrite(paras.IndexPort, (byte)(paras.Address + i))) return false;
                    if (!IoWrite(paras.DataPort, ptr[i])) return false;                   
                }
            }
            return true;
        }

        private static void PrepareDriverInfo()
        {
            // Defaults to the 64-bit names and switches only when Is32_PortIo is set. For a 64-bit
            // process, devicePath becomes \\.\inpoutx64 and servicePath becomes InstallPath +
            // "inpoutx64.sys".
            driverName = DriverName_64;
            devicePath = string.Format(@"\\.\{0}", DeviceName_64);
            if (Is32_PortIo)
            {
                driverName = DriverName_32;
                devicePath = string.Format(@"\\.\{0}", DeviceName_32);
            }
            servicePath = DrateTo.Util.CaUtil.InstallPath + driverName + ".sys";
        }

        /// <summary>
        /// 測試資訊, 只能 Reload load 64-bit DLL
        /// </summary>
        public static void Reload_Dll()
        {           
            // Makes sure the driver service exists and its device opens before the DLL is swapped.
            Install_Driver();

            #region Reload and unlock driver will crash by 32-bit on 64-bit OS
            // Unloads only the first loaded module whose name matches driverName + ".dll", then
            // loads that DLL from InstallPath.
            foreach (ProcessModule module in Process.GetCurrentProcess().Modules)
            {
                if (module.ModuleName == driverName + ".dll")
                {
                    DrateTo.Util.Win32.FreeLibrary(module.BaseAddress);
                    break;
                }
            }
            DrateTo.Util.Win32.LoadLibrary(DrateTo.Util.CaUtil.InstallPath + driverName + ".dll");
            #endregion

            byte bResult = new byte ();
            // Writes a byte to a port and reads it back. The reload counts as OK only if the same
            // value returns.
            IoWrite(0x80, 0x57);
            IoRead(0x80,ref bResult);
            if (bResult == 0x57) log.Info("Reload Ok");
            else log.Info("Reload Failed");
        }

        public static bool Install_Driver()
        {
            int iRet = 0;
            IntPtr hDevice = IntPtr.Zero;
            uint dwFlag = 0x00000080;// FILE_ATTRIBUTE_NORMAL;

            PrepareDriverInfo();            
            // Opens the device only to check that the driver is running. The handle is closed
            // again before returning.
            hDevice = DrateTo.Util.Win32.CreateFile(devicePath, DrateTo.Util.Win32.GENERIC_READ | DrateTo.Util.Win32.GENERIC_WRITE, 0,
                           IntPtr.Zero,
                           DrateTo.Util.Win32.OPEN_EXISTING,
                           dwFlag,
                           IntPtr.Zero);
            if ((hDevice == DrateTo.Util.Win32.InvalidHandleValue) || (hDevice == IntPtr.Zero))
            {
                iRet = DrateTo.Util.Win32.GetLastError();
                // A missing device means the service is not installed. Any other error is treated
                // as a real failure and nothing is installed.
                if (iRet != DrateTo.Util.Win32.ERROR_FILE_NOT_FOUND)
                {

                    log.Error(string.Format("CreateFile failed. error={0}", iRet));
                    return false;
                }
                hDevice = IntPtr.Zero;
                // If installation fails, the service is removed so that a half-registered entry
                // does not stay behind.
                if (!ServiceDriver.ManageDriver(driverName, servicePath, ManageDriverEnum.Install))
                {
                    ServiceDriver.ManageDriver(driverName, servicePath, ManageDriverEnum.Remove);
                    return false;
                }
                // Opens the device again to confirm the newly installed service created it.
                hDevice = DrateTo.Util.Win32.CreateFile(devicePath, DrateTo.Util.Win32.GENERIC_READ | DrateTo.Util.Win32.GENERIC_WRITE, 0, IntPtr.Zero,
                                    DrateTo.Util.Win32.OPEN_EXISTING, dwFlag, IntPtr.Zero);
                if ((hDevice == DrateTo.Util.Win32.InvalidHandleValue) || (hDevice == IntPtr.Zero))
                {
                    log.Error(string.Format("CreateFile failed. error={0}", DrateTo.Util.Win32.GetLastError()));
                    return false;
                }
            }
            else
            {
                log.Debug("Open the device ok");
            }
            DrateTo.Util.Win32.CloseHandle(hDevice);
            return true;
        }

        public static bool Release_Driver()
        {
            try 
            {            
                bool bSuccess = false;
                int iRet = 0;
                IntPtr hDevice = IntPtr.Zero;
                const UInt32 dwFlag = 0x00000080;// FILE_ATTRIBUTE_NORMAL;

                PrepareDriverInfo();

                log.InfoFormat("Release_Driver {0}", devicePath);

                hDevice = DrateTo.Util.Win32.CreateFile(devicePath, DrateTo.Util.Win32.GENERIC_READ | DrateTo.Util.Win32.GENERIC_WRITE, 0, IntPtr.Zero,
                                DrateTo.Util.Win32.OPEN_EXISTING, dwFlag, IntPtr.Zero);
                // Only an invalid handle counts as failure here.
                if (hDevice == DrateTo.Util.Win32.InvalidHandleValue)
                {
                    iRet = DrateTo.Util.Win32.GetLastError();
                    if (iRet != DrateTo.Util.Win32.ERROR_FILE_NOT_FOUND)
                    {
                        bSuccess = false;
                        log.Error(string.Format("CreateFile failed. error={0}", iRet));
                    }
                    else
                    {
                        // The device is already absent, so there is nothing to remove and this
                        // counts as success.
                        bSuccess = true;
                        hDevice = IntPtr.Zero;
                    }
                }
                else
                {
                    log.Debug("Open the device ok");
                    // The handle is closed before the service is removed, so this process does not
                    // keep the device open during removal.
                    DrateTo.Util.Win32.CloseHandle(hDevice);
                    hDevice = IntPtr.Zero;
                    // Removal is by service name only, so the .sys path is passed as an empty
                    // string.
                    bSuccess = ServiceDriver.ManageDriver(driverName, "", ManageDriverEnum.Remove);
                }
                return bSuccess;
            }
            catch(Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        public static void CleanUp_Driver()
        {
            try
            {
                // Queries the service state through sc.exe using the name from the last
                // PrepareDriverInfo call.
                string args = string.Format("queryex {0}", driverName);
                log.InfoFormat("CleanUp_Driver {0}", args);

                var psI = new ProcessStartInfo("sc.exe", args);
                psI.UseShellExecute = false;
                psI.RedirectStandardOutput = true;

                // Blocks until sc.exe exits. The redirected output is never read in this method.
                var p = Process.Start(psI);
                p.WaitForExit();
            }
            catch(Exception ex)
            {
                log.Error(ex);
            }
        }
    }
}

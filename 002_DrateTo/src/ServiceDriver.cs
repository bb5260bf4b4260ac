/*
 * Wraps the Windows service control manager to register, start, stop and delete a kernel-mode
 * driver as a demand-start service. ManageDriver is the entry point. It opens one SCM handle,
 * passes it to the step methods and closes it at the end. Install runs InstallDriver and then
 * StartDriver, and rolls back with RemoveDriver if the start fails. Remove runs StopDriver and
 * then RemoveDriver. Each step opens its own service handle by name, logs through log4net and
 * reports success as a bool rather than throwing.
 */
using System;
using System.Reflection;

namespace DrateTo
{
    public class ServiceDriver
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ServiceDriver));
        /// <summary>
        /// Holds the last Win32 error code stored by InstallDriver or StartDriver. It is static, so
        /// it is shared by every call and reflects only the most recent failure that stored it.
        /// </summary>
        private static int win32Error = 0;

        /// <summary>
        /// ※インストール
        /// </summary>
        /// <param name="sc_handle">服务控制管理器 (SCM) 数据库的句柄</param>
        /// <param name="DriverName">驱动程序的名称</param>
        /// <param name="ServiceExe">欲挂载的驱动程序全名</param>
        /// <returns></returns>
        public static bool InstallDriver(IntPtr sc_handle, string DriverName, string ServiceExe)
        {
            log.Info(MethodBase.GetCurrentMethod().Name);
            IntPtr schService = IntPtr.Zero;

            // Registers the driver as a kernel driver with demand start and normal error control,
            // using DriverName as both service name and display name. ServiceExe is passed as the
            // binary path, and the null arguments leave load-order group, dependencies and account
            // unset.
            schService = Util.Win32.CreateService(sc_handle, DriverName, DriverName, Util.Win32.SERVICE_ALL_ACCESS, Util.Win32.SERVICE_KERNEL_DRIVER, Util.Win32.SERVICE_DEMAND_START, Util.Win32.SERVICE_ERROR_NORMAL, ServiceExe, null, 0, null, null, null);
            if (schService == IntPtr.Zero || schService == Util.Win32.InvalidHandleValue)
            {
                // GetLastError is read right after the failed call, before logging or any other
                // call can overwrite it.
                win32Error = Util.Win32.GetLastError();
                // A service that is already registered counts as success, so repeating an install
                // does not fail. The existing entry, including its binary path, is left unchanged.
                if (win32Error == Util.Win32.ERROR_SERVICE_EXISTS)
                { // error:1073 当指定的服务已经存在时
                    log.Debug("Service Exists");
                    return true;
                }
                log.Error(String.Format("CreateService failed. error={0}", win32Error));
                return false;
            }
            log.Info("CreateService ok");

            // 已申请到服务对象，需close掉它，否则将消耗系统资源。
            if (schService != Util.Win32.InvalidHandleValue)
                Util.Win32.CloseServiceHandle(schService);
            return true;
        }

        /// <summary>
        ///  ※削除
        /// </summary>
        /// <param name="sc_handle">服务控制管理器 (SCM) 数据库的句柄</param>
        /// <param name="DriverName">驱动程序的名称</param>
        /// <returns></returns>
        public static bool RemoveDriver(IntPtr sc_handle, String DriverName)
        {
            log.Info(MethodBase.GetCurrentMethod().Name);
            bool removeOk = true;
            IntPtr schService = IntPtr.Zero;

            // 打开指定的 Service
            schService = Util.Win32.OpenService(sc_handle, DriverName, Util.Win32.SERVICE_ALL_ACCESS);
            // Both a zero handle and the invalid-handle value are treated as failure, matching the
            // checks used throughout this class.
            if (schService == IntPtr.Zero || schService == Util.Win32.InvalidHandleValue)
            {
                log.Error(string.Format("OpenService failed. error={0}", Util.Win32.GetLastError()));
                return false;
            }
            log.Info("OpenService ok");

            // 删除Service
            if (!Util.Win32.DeleteService(schService))
            {
                log.Error(string.Format("DeleteService failed. error={0}", Util.Win32.GetLastError()));
                removeOk = false;
            }
            else
            {
                log.Info("DeleteService ok");
            }

            // 已申请到服务对象，需close掉它，否则将消耗系统资源。
            if (schService != Util.Win32.InvalidHandleValue)
                Util.Win32.CloseServiceHandle(schService);

            return removeOk;
        }

        /// <summary>
        /// ※起動
        /// </summary>
        /// <param name="sc_handle">服务控制管理器 (SCM) 数据库的句柄</param>
        /// <param name="DriverName">驱动程序的名称</param>
        /// <returns></returns>
        public static bool StartDriver(IntPtr sc_handle, String DriverName)
        {
            log.Info(MethodBase.GetCurrentMethod().Name);
            IntPtr schService = IntPtr.Zero;

            // 打开指定的 Service
            schService = Util.Win32.OpenService(sc_handle, DriverName, Util.Win32.SERVICE_ALL_ACCESS);
            if (schService == IntPtr.Zero || schService == Util.Win32.InvalidHandleValue)
            {
                log.Error(string.Format("OpenService failed. error={0}", Util.Win32.GetLastError()));
                return false;
            }
            log.Debug("OpenService ok");

            // 开启Service
            if (!Util.Win32.StartService(schService, 0, null))
            {
                // The error is stored before the handle is closed, because CloseServiceHandle
                // could change the thread's last error.
                win32Error = Util.Win32.GetLastError();
                Util.Win32.CloseServiceHandle(schService);
                // An instance that is already running is reported as success with no error logged,
                // so ManageDriver does not roll back a driver that is loaded.
                if (win32Error == Util.Win32.ERROR_SERVICE_ALREADY_RUNNING)
                { // error:1056 当指定服务的实例已经在运行时
                    return true;
                }
                log.Error(string.Format("StartService failed. error={0}", win32Error));
                return false;
            }

            log.Debug("StartService ok");

            // 已申请到服务对象，需close掉它，否则将消耗系统资源。
            if (schService != Util.Win32.InvalidHandleValue)
                Util.Win32.CloseServiceHandle(schService);

            return true;
        }

        /// <summary>
        /// ※停止
        /// </summary>
        /// <param name="sc_handle">服务控制管理器 (SCM) 数据库的句柄</param>
        /// <param name="DriverName">驱动程序的名称</param>
        /// <returns></returns>
        public static bool StopDriver(IntPtr sc_handle, String DriverName)
        {
            log.Info(MethodBase.GetCurrentMethod().Name);
            bool stopOk = true;
            IntPtr schService = IntPtr.Zero;

            // 打开指定的 Service
            schService = Util.Win32.OpenService(sc_handle, DriverName, Util.Win32.SERVICE_ALL_ACCESS);
            if (schService == IntPtr.Zero || schService == Util.Win32.InvalidHandleValue)
            {
                log.Error(string.Format("OpenService failed. error={0}", Util.Win32.GetLastError()));
                return false;
            }
            log.Debug("OpenService ok");

            // 停止Driver
            Util.Win32.SERVICE_STATUS serviceStatus = new Util.Win32.SERVICE_STATUS();
            // The stop request can fail, for example when the driver is not running. The handle is
            // still closed and false is returned.
            if (!Util.Win32.ControlService(schService, Util.Win32.SERVICE_CONTROL.STOP, ref serviceStatus))
            {
                stopOk = false;
                log.Error(string.Format("StopDriver failed. error={0}", Util.Win32.GetLastError()));
            }
            else
            {
                log.Debug("StopDriver ok");
            }

            // 已申请到服务对象，需close掉它，否则将消耗系统资源。
            if (schService != Util.Win32.InvalidHandleValue)
                Util.Win32.CloseServiceHandle(schService);

            return stopOk;
        }

        //---------------------------------------------------------------------------
        // MANAGEDRIVER
        //
        // 载入/卸载驱动程序。
        //
        // 参数
        //
        // DriverName           - 驱动程序的名称
        // ServiceName          - 欲挂载的驱动程序全名
        //
        // Function             - 被要求对驱动程序执行的工作：
        //
        //                      - 安装并启动（启动服务）
        //                      - 停止并卸载（停止服务）
        //
        // 返回值：
        //
        // 如果ok，返回true，否则返回false
        //---------------------------------------------------------------------------
        /// <summary>
        /// ※ドライバーの管理
        /// </summary>
        /// <param name="DriverName">驱动程序的名称</param>
        /// <param name="ServiceName">欲挂载的驱动程序全名</param>
        /// <param name="function">执行操作</param>
        /// <returns></returns>
        public static bool ManageDriver(string DriverName, string ServiceName, ManageDriverEnum function)
        {
            bool result = false;
            IntPtr sc_handle = IntPtr.Zero;

            // 打开服务控制管理器 (SCM) 数据库
            sc_handle = Util.Win32.OpenSCManager(null, null, Util.Win32.SC_MANAGER_CREATE_SERVICE);
            if (sc_handle == IntPtr.Zero || sc_handle == Util.Win32.InvalidHandleValue)
            {
                log.Error(string.Format("OpenSCManager failed. error={0}", Util.Win32.GetLastError()));
                return false;
            }

            // 选择function
            switch (function)
            {
                case ManageDriverEnum.Install:
                    // ※インストール
                    if (InstallDriver(sc_handle, DriverName, ServiceName))
                    {
                        // ※起動
                        result = StartDriver(sc_handle, DriverName);
                        // If the start fails, the just-registered service is deleted so that no
                        // stopped entry is left behind; the result still reflects the failed
                        // start, whatever the removal outcome.
                        if (!result)
                            RemoveDriver(sc_handle, DriverName);
                    }
                    break;
                // The stop result is ignored so that deletion is still attempted when the driver
                // is already stopped. The returned value comes only from RemoveDriver.
                case ManageDriverEnum.Remove:
                    // ※停止
                    StopDriver(sc_handle, DriverName);
                    // ※削除
                    result = RemoveDriver(sc_handle, DriverName);
                    break;
                default:
                    return false;
            }

            // 已申请到服务管理器控制句柄，需close掉它，否则将消耗系统资源。
            if (sc_handle != Util.Win32.InvalidHandleValue)
                Util.Win32.CloseServiceHandle(sc_handle);
            // result is false when InstallDriver fails, when the start fails even after a
            // successful rollback, or when RemoveDriver fails during Remove.
            return result;
        }

    }
}

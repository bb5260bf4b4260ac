/*
 * Drives a J-Link probe through two sets of P/Invoke declarations that name the same native entry
 * points, one bound to JLink_x64.dll and one to JLinkARM.dll. Open records in IsX64 which set to
 * use, runs a fixed connect sequence, and returns whether the probe reports a connection. Close,
 * Read and Write branch on IsX64, so Open must run first; before that IsX64 is false and the
 * JLinkARM.dll entry points are taken. P/Invoke binds a DLL only when one of its functions is
 * first called, so a process that stays on one branch loads only that DLL.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

using log4net;

namespace DrateTo.Hardware
{
    /// <summary>
    /// Talks to a J-Link probe through its native DLL, choosing JLink_x64.dll or JLinkARM.dll from
    /// the process bitness recorded by Open.
    /// </summary>
    public class JLink
    {
        /// <summary>
        /// The x64 declarations use the exported names directly, so no EntryPoint is needed.
        /// CharSet.Ansi sends string arguments such as the ExecCommand text as single-byte strings,
        /// and SetLastError lets Marshal.GetLastWin32Error read the error code after a call.
        /// </summary>
        [DllImport("JLink_x64.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void JLINKARM_Open();
        [DllImport("JLink_x64.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void JLINKARM_Close();
        [DllImport("JLink_x64.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern UInt32 JLINKARM_GetDLLVersion();
        [DllImport("JLink_x64.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern UInt32 JLINKARM_GetSN();
        [DllImport("JLink_x64.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern UInt32 JLINKARM_TIF_Select(int sel);
        [DllImport("JLink_x64.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void JLINKARM_SetSpeed(int speed);
        /// <summary>
        /// The Out attribute makes the marshaler copy what the DLL wrote back into the managed
        /// array.
        /// </summary>
        [DllImport("JLink_x64.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void JLINKARM_ExecCommand(string strDevice, [MarshalAs(UnmanagedType.LPArray), Out] Byte[] oBuffer, UInt32 size);
        /// <summary>
        /// Boolean returns use the default marshaling as a 4-byte Win32 BOOL, where any nonzero
        /// value reads as true.
        /// </summary>
        [DllImport("JLink_x64.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern Boolean JLINKARM_Connect();
        [DllImport("JLink_x64.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern Boolean JLINKARM_IsConnected();
        [DllImport("JLink_x64.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void JLINKARM_Reset();
        [DllImport("JLink_x64.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void JLINKARM_Go();
        [DllImport("JLink_x64.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern Boolean JLINKARM_Halt();
        [DllImport("JLink_x64.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern Boolean JLINKARM_Step();
        [DllImport("JLink_x64.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern UInt32 JLINKARM_GetId();
        /// <summary>
        /// Read passes its caller's array and size here unchanged; the array travels as a pointer
        /// and Out copies the result back.
        /// </summary>
        [DllImport("JLink_x64.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void JLINKARM_ReadMem(UInt32 addr, UInt32 size, [MarshalAs(UnmanagedType.LPArray), Out] Byte[] buf);
        [DllImport("JLink_x64.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void JLINKARM_ReadMemU8(UInt32 addr, UInt32 leng, ref Byte buf, ref Byte status);
        [DllImport("JLink_x64.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void JLINKARM_ReadMemU16(UInt32 addr, UInt32 leng, ref UInt16 buf, ref Byte status);
        [DllImport("JLink_x64.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void JLINKARM_ReadMemU32(UInt32 addr, UInt32 leng, ref UInt32 buf, ref Byte status);
        [DllImport("JLink_x64.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void JLINKARM_WriteMem(UInt32 addr, UInt32 size, Byte[] buf);
        [DllImport("JLink_x64.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void JLINKARM_WriteU8(UInt32 addr, Byte dat);
        [DllImport("JLink_x64.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void JLINKARM_WriteU16(UInt32 addr, UInt16 dat);
        [DllImport("JLink_x64.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void JLINKARM_WriteU32(UInt32 addr, UInt32 dat);

        /// <summary>
        /// EntryPoint maps each x86_ name to the export of the same name in JLinkARM.dll. The
        /// prefix is needed because one class cannot hold two methods with the same name and
        /// parameters.
        /// </summary>
        [DllImport("JLinkARM.dll", EntryPoint = "JLINKARM_Open", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void x86_JLINKARM_Open();
        [DllImport("JLinkARM.dll", EntryPoint = "JLINKARM_Close", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void x86_JLINKARM_Close();
        [DllImport("JLinkARM.dll", EntryPoint = "JLINKARM_GetDLLVersion", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern UInt32 x86_JLINKARM_GetDLLVersion();
        [DllImport("JLinkARM.dll", EntryPoint = "JLINKARM_GetSN", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern UInt32 x86_JLINKARM_GetSN();
        [DllImport("JLinkARM.dll", EntryPoint = "JLINKARM_TIF_Select", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern UInt32 x86_JLINKARM_TIF_Select(int sel);
        [DllImport("JLinkARM.dll", EntryPoint = "JLINKARM_SetSpeed", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void x86_JLINKARM_SetSpeed(int speed);
        [DllImport("JLinkARM.dll", EntryPoint = "JLINKARM_ExecCommand", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void x86_JLINKARM_ExecCommand(string strDevice, [MarshalAs(UnmanagedType.LPArray), Out] Byte[] oBuffer, UInt32 size);
        [DllImport("JLinkARM.dll", EntryPoint = "JLINKARM_Connect", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern Boolean x86_JLINKARM_Connect();
        [DllImport("JLinkARM.dll", EntryPoint = "JLINKARM_IsConnected", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern Boolean x86_JLINKARM_IsConnected();
        [DllImport("JLinkARM.dll", EntryPoint = "JLINKARM_Reset", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void x86_JLINKARM_Reset();
        [DllImport("JLinkARM.dll", EntryPoint = "JLINKARM_Go", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void x86_JLINKARM_Go();
        [DllImport("JLinkARM.dll", EntryPoint = "JLINKARM_Halt", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern Boolean x86_JLINKARM_Halt();
        [DllImport("JLinkARM.dll", EntryPoint = "JLINKARM_Step", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern Boolean x86_JLINKARM_Step();
        [DllImport("JLinkARM.dll", EntryPoint = "JLINKARM_GetId", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern UInt32 x86_JLINKARM_GetId();
        [DllImport("JLinkARM.dll", EntryPoint = "JLINKARM_ReadMem", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void x86_JLINKARM_ReadMem(UInt32 addr, UInt32 size, [MarshalAs(UnmanagedType.LPArray), Out] Byte[] buf);
        [DllImport("JLinkARM.dll", EntryPoint = "JLINKARM_ReadMemU8", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void x86_JLINKARM_ReadMemU8(UInt32 addr, UInt32 leng, ref Byte buf, ref Byte status);
        [DllImport("JLinkARM.dll", EntryPoint = "JLINKARM_ReadMemU16", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void x86_JLINKARM_ReadMemU16(UInt32 addr, UInt32 leng, ref UInt16 buf, ref Byte status);
        [DllImport("JLinkARM.dll", EntryPoint = "JLINKARM_ReadMemU32", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void x86_JLINKARM_ReadMemU32(UInt32 addr, UInt32 leng, ref UInt32 buf, ref Byte status);
        [DllImport("JLinkARM.dll", EntryPoint = "JLINKARM_WriteMem", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void x86_JLINKARM_WriteMem(UInt32 addr, UInt32 size, Byte[] buf);
        [DllImport("JLinkARM.dll", EntryPoint = "JLINKARM_WriteU8", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void x86_JLINKARM_WriteU8(UInt32 addr, Byte dat);
        [DllImport("JLinkARM.dll", EntryPoint = "JLINKARM_WriteU16", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void x86_JLINKARM_WriteU16(UInt32 addr, UInt16 dat);
        [DllImport("JLinkARM.dll", EntryPoint = "JLINKARM_WriteU32", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void x86_JLINKARM_WriteU32(UInt32 addr, UInt32 dat);

        public const int MaxLen = 1024;
        /// <summary>
        /// Written only by Open; read by Close, Read and Write to pick the DLL.
        /// </summary>
        private bool IsX64 = false;

        /// <summary>
        /// Logger named after the declaring type.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Constructor/Destructor
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns the IsConnected result checked after Connect, not Connect's own return value.
        /// speed goes to SetSpeed as given and is cast to UInt32 only for the log.
        /// </summary>
        public bool Open(int speed)
        {
            // Reused in turn for the DLL version, the serial number, the TIF_Select result and the
            // ID; only the last value, the ID from GetId, reaches the log.
            uint dwVersion = 0;
            bool isConnect = false;

            // Output buffer for ExecCommand; its 100-byte length matches the size passed with it.
            Byte[] buf = new byte[100];
            // The choice follows the process bitness, so a 32-bit process on 64-bit Windows
            // loads the 32-bit DLL.
            IsX64 = DrateTo.Util.CaUtil.Is64BitProcess;
            if (IsX64)
            {
                // Opens the probe, runs TIF_Select(1), sets the speed and the device name, and
                // only then connects. GetId runs after the connection check, so an ID is logged
                // whether or not the connection succeeded.
                JLINKARM_Open();
                dwVersion = JLINKARM_GetDLLVersion();
                dwVersion = JLINKARM_GetSN();
                dwVersion = JLINKARM_TIF_Select(1);
                JLINKARM_SetSpeed(speed);
                // The device string goes to the DLL as an ANSI string, and any reply lands in buf.
                JLINKARM_ExecCommand("Device = Cortex-M3", buf, 100);
                JLINKARM_Connect();
                isConnect = JLINKARM_IsConnected();
                dwVersion = JLINKARM_GetId();
                // The speed is formatted through CaUtil.GetHz_K, and the ID is shown as eight hex
                // digits, so 0x2F logs as 0000002F.
                log.DebugFormat("JLink_x64 Speed={0} ID={1:X8}", DrateTo.Util.CaUtil.GetHz_K((UInt32)speed), dwVersion);
            }
            else
            {
                // Same sequence through the JLinkARM.dll declarations, taken when the process is
                // 32-bit.
                x86_JLINKARM_Open();
                dwVersion = x86_JLINKARM_GetDLLVersion();
                dwVersion = x86_JLINKARM_GetSN();
                dwVersion = x86_JLINKARM_TIF_Select(1);
                x86_JLINKARM_SetSpeed(speed);
                x86_JLINKARM_ExecCommand("Device = Cortex-M3", buf, 100);
                x86_JLINKARM_Connect();
                isConnect = x86_JLINKARM_IsConnected();
                dwVersion = x86_JLINKARM_GetId();
                log.DebugFormat("JLink_x86 Speed={0} ID={1:X8}", DrateTo.Util.CaUtil.GetHz_K((UInt32)speed), dwVersion);
            }
            return isConnect;
        }

        public void Close()
        {
            // Calls Close in the DLL picked by Open.
            if (IsX64) JLINKARM_Close(); else x86_JLINKARM_Close();
        }

        public bool Read(UInt32 addr, UInt32 size, Byte[] buf)
        {
            // Returns true whatever the DLL did, since the declared native read returns nothing.
            if (IsX64) JLINKARM_ReadMem(addr, size, buf); else x86_JLINKARM_ReadMem(addr, size, buf);
            return true;
        }

        public bool Write(UInt32 addr, UInt32 size, Byte[] buf)
        {
            // Passes addr, size and buf unchanged to WriteMem in the DLL picked by Open; like
            // Read, it returns true in every case.
            if (IsX64) JLINKARM_WriteMem(addr, size, buf); else x86_JLINKARM_WriteMem(addr, size, buf);
            return true;
        }
        #endregion
    }
}

/*
 * Lists display devices and their modes through user32's EnumDisplayDevicesW and
 * EnumDisplaySettingsW, marshalled into Unicode structs. Both public methods share one static
 * flag. The first DllNotFoundException or EntryPointNotFoundException from either method sets it,
 * and from then on both answer from Screen.AllScreens without trying user32 again. Callers walk
 * devices or modes by raising the index from 0 until false comes back.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DrateTo.Util
{
    /// <summary>
    /// Display devices and their modes through user32 (EnumDisplayDevices, EnumDisplaySettings).
    /// Where user32 is missing (Linux) the screens the Windows Forms runtime reports stand in:
    /// each screen is one attached device with one mode, its current size.
    /// </summary>
    public class CaMonitor
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Once set it is never cleared, so the screen-list fallback lasts for the rest of the
        /// process.
        /// </summary>
        private static bool bNoUser32 = false;

        [Flags]
        public enum DisplayDeviceStateFlags : int
        {
            /// <summary>
            /// Values match the Win32 state bits; other bits that user32 returns still come through
            /// as unnamed flag values.
            /// </summary>
            AttachedToDesktop = 0x1,
            PrimaryDevice = 0x4,
        }

        /// <summary>
        /// Field order and fixed string sizes follow the Win32 DISPLAY_DEVICEW layout. On the
        /// user32 path cb is not set here, so the caller fills it with the struct's marshalled size
        /// first.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DISPLAY_DEVICE
        {
            public int cb;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string DeviceName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string DeviceString;
            public DisplayDeviceStateFlags StateFlags;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string DeviceID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string DeviceKey;
        }

        /// <summary>
        /// Field order follows DEVMODEW, with the printer/display union laid out in its display
        /// form (position, orientation, fixed output), so dmSize and every offset match what user32
        /// writes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DEVMODE
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string dmDeviceName;
            public short dmSpecVersion;
            public short dmDriverVersion;
            public short dmSize;
            public short dmDriverExtra;
            public int dmFields;
            public int dmPositionX;
            public int dmPositionY;
            public int dmDisplayOrientation;
            public int dmDisplayFixedOutput;
            public short dmColor;
            public short dmDuplex;
            public short dmYResolution;
            public short dmTTOption;
            public short dmCollate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string dmFormName;
            public short dmLogPixels;
            public int dmBitsPerPel;
            public int dmPelsWidth;
            public int dmPelsHeight;
            public int dmDisplayFlags;
            public int dmDisplayFrequency;
            public int dmICMMethod;
            public int dmICMIntent;
            public int dmMediaType;
            public int dmDitherType;
            public int dmReserved1;
            public int dmReserved2;
            public int dmPanningWidth;
            public int dmPanningHeight;
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "EnumDisplayDevicesW")]
        private static extern bool Native_EnumDisplayDevices(string lpDevice, uint iDevNum, ref DISPLAY_DEVICE lpDisplayDevice, uint dwFlags);

        [DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "EnumDisplaySettingsW")]
        private static extern bool Native_EnumDisplaySettings(string lpszDeviceName, int iModeNum, ref DEVMODE lpDevMode);

        /// <summary>
        /// Fills d with display device iDevNum (from 0); false once iDevNum is past the last one.
        /// </summary>
        public static bool EnumDisplayDevices(string lpDevice, uint iDevNum, ref DISPLAY_DEVICE d, int dwFlags)
        {
            if (!bNoUser32)
            {
                try
                {
                    // The int flags are reinterpreted as uint for the native signature.
                    return Native_EnumDisplayDevices(lpDevice, iDevNum, ref d, (uint)dwFlags);
                }
                catch (Exception err) when (err is DllNotFoundException || err is EntryPointNotFoundException)
                {
                    log.Info("user32 display API not available, listing the runtime's screens: " + err.Message);
                    // Execution falls through to the screen list, so the call that hits the
                    // failure still gets an answer.
                    bNoUser32 = true;
                }
            }

            Screen[] screens = Screen.AllScreens;
            // A non-null lpDevice asks for monitors under an adapter, which the fallback has none
            // of. With two screens, indexes 0 and 1 succeed and 2 returns false.
            if (lpDevice != null || iDevNum >= screens.Length)
                return false;
            Screen s = screens[iDevNum];
            d.DeviceName = s.DeviceName;
            d.DeviceString = string.Format("{0} bpp", s.BitsPerPixel);
            // The primary screen gets 0x5 and any other screen gets 0x1.
            d.StateFlags = DisplayDeviceStateFlags.AttachedToDesktop | (s.Primary ? DisplayDeviceStateFlags.PrimaryDevice : 0);
            return true;
        }

        /// <summary>
        /// Fills dm with mode iModeNum (from 0) of the named device; false once iModeNum is past the
        /// last mode.
        /// </summary>
        public static bool EnumDisplaySettings(string deviceName, int iModeNum, ref DEVMODE dm)
        {
            // dmSize is set before either path because user32 reads it to learn how large the
            // struct is.
            dm.dmSize = (short)Marshal.SizeOf(typeof(DEVMODE));
            if (!bNoUser32)
            {
                try
                {
                    return Native_EnumDisplaySettings(deviceName, iModeNum, ref dm);
                }
                catch (Exception err) when (err is DllNotFoundException || err is EntryPointNotFoundException)
                {
                    log.Info("user32 display API not available, listing the runtime's screens: " + err.Message);
                    bNoUser32 = true;
                }
            }

            // Each screen has exactly one mode in the fallback, so any index other than 0 ends the
            // enumeration.
            if (iModeNum != 0)
                return false;
            foreach (Screen s in Screen.AllScreens)
            {
                // Matched by exact name, as the device fallback reports it; an unknown name
                // returns false.
                if (s.DeviceName != deviceName)
                    continue;
                dm.dmDeviceName = s.DeviceName;
                dm.dmBitsPerPel = s.BitsPerPixel;
                dm.dmPelsWidth = s.Bounds.Width;
                dm.dmPelsHeight = s.Bounds.Height;
                // The runtime does not report the refresh rate.
                dm.dmDisplayFrequency = 0;
                return true;
            }
            return false;
        }
    }
}

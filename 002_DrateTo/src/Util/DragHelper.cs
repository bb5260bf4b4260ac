/*
 * Exposes the comctl32 ImageList drag calls under their native names, each routed through Call.
 * Call runs the native function and passes its result back. On the first failure to load the
 * library or find an export, a static flag is set, and every later call by any wrapper skips
 * native code and returns true.
 */
using System;
using System.Runtime.InteropServices;

namespace DrateTo.Util
{
    /// <summary>
    /// Drag image of comctl32's ImageList, shown under the cursor while a tree node is dragged.
    /// Where comctl32 is missing (Linux) no image is shown: each call then does nothing and
    /// reports success, so the drag and drop itself still runs.
    /// </summary>
    public static class DragHelper
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set only on a load failure and never cleared, so one failure switches off all six
        /// wrappers for the rest of the process.
        /// </summary>
        private static bool bNoComctl32 = false;

        [DllImport("comctl32.dll", EntryPoint = "ImageList_BeginDrag")]
        private static extern bool Native_BeginDrag(IntPtr himlTrack, int iTrack, int dxHotspot, int dyHotspot);

        [DllImport("comctl32.dll", EntryPoint = "ImageList_DragEnter")]
        private static extern bool Native_DragEnter(IntPtr hwndLock, int x, int y);

        [DllImport("comctl32.dll", EntryPoint = "ImageList_DragMove")]
        private static extern bool Native_DragMove(int x, int y);

        [DllImport("comctl32.dll", EntryPoint = "ImageList_DragLeave")]
        private static extern bool Native_DragLeave(IntPtr hwndLock);

        [DllImport("comctl32.dll", EntryPoint = "ImageList_DragShowNolock")]
        private static extern bool Native_DragShowNolock(bool fShow);

        [DllImport("comctl32.dll", EntryPoint = "ImageList_EndDrag")]
        private static extern void Native_EndDrag();

        private static bool Call(Func<bool> fn)
        {
            // Checked before the native call, so once comctl32 has failed no more load attempts or
            // exceptions happen.
            if (bNoComctl32)
                return true;
            try
            {
                return fn();
            }
            catch (Exception err) when (err is DllNotFoundException || err is EntryPointNotFoundException)
            {
                log.Info("comctl32 drag image not available: " + err.Message);
                bNoComctl32 = true;
                return true;
            }
        }

        public static bool ImageList_BeginDrag(IntPtr himlTrack, int iTrack, int dxHotspot, int dyHotspot)
        {
            return Call(() => Native_BeginDrag(himlTrack, iTrack, dxHotspot, dyHotspot));
        }

        public static bool ImageList_DragEnter(IntPtr hwndLock, int x, int y)
        {
            return Call(() => Native_DragEnter(hwndLock, x, y));
        }

        public static bool ImageList_DragMove(int x, int y)
        {
            return Call(() => Native_DragMove(x, y));
        }

        public static bool ImageList_DragLeave(IntPtr hwndLock)
        {
            return Call(() => Native_DragLeave(hwndLock));
        }

        public static bool ImageList_DragShowNolock(bool fShow)
        {
            return Call(() => Native_DragShowNolock(fShow));
        }

        public static void ImageList_EndDrag()
        {
            // The native EndDrag returns nothing, so the lambda returns true to fit Call's
            // Func<bool>, and the result is discarded.
            Call(() => { Native_EndDrag(); return true; });
        }
    }
}

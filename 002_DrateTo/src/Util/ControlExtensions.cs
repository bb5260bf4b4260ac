using System.Windows.Forms;

namespace DrateTo.Util
{
    /// <summary>
    /// Runs a block on the thread that owns the control: directly when already there, otherwise
    /// through Invoke (waits) or BeginInvoke (returns at once).
    /// </summary>
    public static class ControlExtensions
    {
        public delegate void InvokeHandler();

        public static void SafeInvoke(this Control control, InvokeHandler handler)
        {
            if (control.InvokeRequired)
                control.Invoke(handler);
            else
                handler();
        }

        public static void BeginSafeInvoke(this Control control, InvokeHandler handler)
        {
            if (control.InvokeRequired)
                control.BeginInvoke(handler);
            else
                handler();
        }
    }
}

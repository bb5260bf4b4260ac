using System.Windows.Forms;

namespace DrateTo
{
    /// <summary>
    /// Runs a block on the thread that owns the control: directly when already there, otherwise
    /// through Invoke (waits) or BeginInvoke (returns at once). In namespace DrateTo so that every
    /// DrateTo.* file sees the extensions without a using line.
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

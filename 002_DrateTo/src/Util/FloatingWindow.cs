using System.Windows.Forms;

namespace DrateTo.Util
{
    /// <summary>
    /// Borderless top-most window that does not take the focus when shown; subclasses draw it in
    /// PerformPaint. Alpha is its opacity, 0 (clear) to 255 (opaque).
    /// </summary>
    public class FloatingWindow : Form
    {
        public FloatingWindow()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            DoubleBuffered = true;
        }

        public int Alpha
        {
            get { return (int)(Opacity * 255); }
            set { Opacity = value / 255.0; }
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// Hides the window instead of disposing it, so the same window can be shown again: FMain
        /// keeps one ProgressIndicator for every process it shows.
        /// </summary>
        public new void Close()
        {
            Hide();
        }

        protected virtual void PerformPaint(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PerformPaint(e);
        }
    }
}

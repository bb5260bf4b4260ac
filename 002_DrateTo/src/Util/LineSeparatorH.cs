/*
 * Draws a fixed two-pixel-tall horizontal divider: a top line in the configurable PenColor with a
 * white line directly beneath it, each running the full control width. The constructor pins the
 * height and sets the width limits, and the Paint handler attached in InitializeComponent redraws
 * both rows.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace DrateTo.Util
{
    public class LineSeparatorH : UserControl
    {
        private Pen pen = Pens.LightGray;
        private IContainer components = null;

        public LineSeparatorH()
        {
            InitializeComponent();

            // Equal minimum and maximum heights fix the height at 2 pixels, one row for each drawn
            // line; width may range from 0 to 2000.
            this.MaximumSize = new Size(2000, 2);
            this.MinimumSize = new Size(0, 2);
            this.Width = 350;
        }

        [Category("Custom")]
        [DefaultValue(typeof(Color), "LightGray")]
        [Description("")]
        public Color PenColor
        {
            get => pen.Color;
            // The setter does not invalidate the control, so a new color appears only on the next
            // repaint.
            set => pen = new Pen(value);
        }

        void LineSeparatorH_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.DrawLine(pen, new Point(0, 0), new Point(this.Width, 0));
            g.DrawLine(Pens.White, new Point(0, 1), new Point(this.Width, 1));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "LineSeparator";
            this.Paint += new PaintEventHandler(this.LineSeparatorH_Paint);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Draws a fixed two-pixel-wide vertical divider: a left column in the configurable PenColor with a
 * white column directly to its right, each running the full control height. The constructor pins
 * the width and sets the height limits, and the Paint handler attached in InitializeComponent
 * redraws both columns.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace DrateTo.Util
{
    public class LineSeparatorV : UserControl
    {
        private Pen pen = Pens.LightGray;
        private IContainer components = null;

        public LineSeparatorV()
        {
            InitializeComponent();

            // Equal minimum and maximum widths fix the width at 2 pixels, one column for each
            // drawn line; height may range from 0 to 2000.
            this.MaximumSize = new Size(2, 2000);
            this.MinimumSize = new Size(2, 0);
            this.Height = 350;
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

        void LineSeparatorV_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.DrawLine(pen, new Point(0, 0), new Point(0, this.Height));
            g.DrawLine(Pens.White, new Point(1, 0), new Point(1, this.Height));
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
            this.Name = "LineSeparatorV";
            this.Paint += new PaintEventHandler(this.LineSeparatorV_Paint);
            this.ResumeLayout(false);
        }
    }
}

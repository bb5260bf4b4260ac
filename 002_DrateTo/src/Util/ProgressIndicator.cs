/*
 * Shows a floating, screen-centered 420-by-420 busy indicator: a ring of fading colored dots spun
 * by a timer, with optional status text near its center. Start picks three dot colors from the
 * clock, shows the window and starts the timer. Each tick advances a step counter and invalidates
 * the window, and PerformPaint redraws the ring rotated by that step, plus any messages stored
 * through Update. End stops the timer and closes the window.
 */
using System;
using System.Reflection;
using log4net;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace DrateTo.Util
{
    public class ProgressIndicator : FloatingWindow
        {
        private static readonly ILog log = LogManager.GetLogger (System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Refers to the most recently constructed indicator; each constructor call overwrites it.
        /// </summary>
        static  private ProgressIndicator instance = null;
        /// <summary>
        /// Rotation step, kept between 1 and nNumberOfCircles by viewTimer; the ring is drawn
        /// turned by this many slot angles.
        /// </summary>
        private       int        nValue = 1;
        /// <summary>
        /// Position in circleColorListUsed. It persists across paints, but each paint advances it
        /// 30 times, a multiple of 3, so every frame starts on the same color.
        /// </summary>
        private       int        nIdxColor = 0;
        /// <summary>
        /// Timer period in milliseconds between rotation steps.
        /// </summary>
        private       int        nInterval = 35;
        private       int        nImageWidth = 420;
        private       int        nImageHeight = 420;
        private       int        nCircleDrawSize = 32;
        private       float      nCircleSize = 2;
        private       string     strMsg1 = "";
        private       string     strMsg2 = "";
        private       int        nNumberOfCircles = 30; // Number of circles
        private       int        nNumberOfVisibleCircles = 12; //The amount of visible circles
        Font       font = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
        StringFormat      stringFormat;
        private RotationType   rotation = RotationType.Clockwise;    //Rolling direction
        private Color circleColor = Color.FromArgb(255, 0, 0);
        private Timer  viewClock;
        private Color[]     circleColorList = new Color[] 
                                                       {Color.FromArgb(221,87,84),
                                                        Color.FromArgb(173,210,96),
                                                        Color.FromArgb(144,111,184),
                                                        Color.FromArgb(83,204,236),
                                                        Color.FromArgb(255,166,69),
                                                        Color.FromArgb(88,149,222)}; // Fill colors, picked by the current time
        /// <summary>
        /// Three colors chosen by Start and cycled dot by dot during painting.
        /// </summary>
        private Color[] circleColorListUsed = new Color[3];
        public ProgressIndicator()
        {
            instance = this;
            stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Near;
            stringFormat.FormatFlags = StringFormatFlags.LineLimit;
            stringFormat.Trimming = StringTrimming.EllipsisWord;

            viewClock = new Timer();
            viewClock.Stop();
            viewClock.Interval = nInterval;
            viewClock.Dispose();
            viewClock.Tick += new System.EventHandler(viewTimer);
            this.Alpha = 255;
            // Centers the window on the primary screen; a 1920-by-1080 screen gives (750, 330).
            this.Location = new Point((Screen.PrimaryScreen.Bounds.Width - nImageWidth) / 2, (Screen.PrimaryScreen.Bounds.Height - nImageHeight) / 2);
            this.Size = new Size(nImageWidth, nImageHeight);
        }
        public void Start()
            {
            strMsg1 = "";
            strMsg2 = "";
            // Three divisors of the clock ticks give three indexes into the six colors, so the
            // same color can be picked more than once.
            circleColorListUsed[0] = circleColorList[DateTime.Now.Ticks % circleColorList.Length];
            circleColorListUsed[1] = circleColorList[DateTime.Now.Ticks / 10 % circleColorList.Length];
            circleColorListUsed[2] = circleColorList[DateTime.Now.Ticks / 100 % circleColorList.Length];
            // Stopping before Show means a second Start call restarts the timer rather than
            // leaving it running unchanged.
            viewClock.Stop();
            this.Show();
            viewClock.Start();
            }
        public void Update(string strMsg1,string strMsg2)
            {
            // Only stores the text; it appears at the next repaint, which the running timer
            // triggers within one interval.
            this.strMsg1 = strMsg1;
            this.strMsg2 = strMsg2;
            }
        public void End()
            {
            viewClock.Stop();
            viewClock.Dispose();
            this.Close();
            }
         protected override void PerformPaint(PaintEventArgs e)
        {
            if (this.Handle == System.IntPtr.Zero)
                return;
            Graphics drawGraphics = e.Graphics;
            // With 30 circles each slot spans 12 degrees.
            float angle=  360.0F / nNumberOfCircles;

            GraphicsState g = drawGraphics.Save();  
            drawGraphics.TranslateTransform(nImageWidth / 2f, nImageHeight / 2f);
            // Turns the whole ring by nValue slots, scaled by the integer value of the rotation
            // direction; step 5 starts it 60 degrees around.
            drawGraphics.RotateTransform(angle * nValue * (int)rotation);
            drawGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            drawGraphics.SmoothingMode = SmoothingMode.AntiAlias;

            for (int i = 1; i <= nNumberOfCircles; i++)
            {
                // Opacity rises with the index: i = 6 gives 127 and i = 12 gives 255. Any i above
                // 12 would exceed 255 and gets 0, leaving 12 visible dots that trail off into
                // transparency.
                int alpha = (255 * ((float)i / nNumberOfVisibleCircles)) > 255 ? 0 : (int)(255 * ((float)i / nNumberOfVisibleCircles));
                Color c = Color.FromArgb(alpha, circleColorListUsed[nIdxColor++]);
                if (nIdxColor == circleColorListUsed.Length) nIdxColor = 0;
                using (SolidBrush b = new SolidBrush(c))
                {
                    if (alpha != 0)
                    {
                        // With nCircleSize 2 and a 420 width, px is 2.25, allspace 186.67, al
                        // 37.33 and le 56, so each dot's corner sits at about (102.7, 102.7) from
                        // the center in the rotated frame.
                        float px = 4.5f / nCircleSize;
                        float allspace = (nImageWidth /px);
                        float al = allspace / 5;
                        float le = nImageWidth / 4.5f - al;
                        float x = nImageWidth / 9f + le;
                        float y = nImageHeight / 9f + le;
                        drawGraphics.FillEllipse(b, x, y, nCircleDrawSize, nCircleDrawSize);
                    }
                    // The frame rotates for hidden dots too, so every slot keeps its 12-degree
                    // spacing.
                    drawGraphics.RotateTransform(angle * (int)rotation);
                }
            }
            // Restores the untransformed state so the text is laid out in window coordinates.
            drawGraphics.Restore(g);
            //DrawString strMsg1
            float x1 = 0;
            // Second-message lines start 30 pixels above center, or 6 above it when a first
            // message occupies that top position.
            float y_start = nImageHeight / 2-30;
            float y2 = 0;
            drawGraphics.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
            if(this.strMsg1.Length != 0)
                {
                x1 = (nImageWidth - drawGraphics.MeasureString(strMsg1, font, nImageWidth, stringFormat).Width) / 2;
                // With centered alignment, an x of half the width places the text's center at the
                // window's center.
                drawGraphics.DrawString(strMsg1,  font, Brushes.DarkRed, nImageWidth /2, nImageHeight / 2-30, stringFormat);
                y_start=nImageHeight/2-6;                
                }
            //DrawString strMsg2
            if(this.strMsg2.Length !=0)
                {
               // Splitting on both CR and LF with empty entries removed turns a CRLF pair into one
               // break rather than a blank line.
               string[] sArray=strMsg2.Split(new char[2] { '\n','\r'},StringSplitOptions.RemoveEmptyEntries);
               if (sArray != null)
	                {

                    for(int i=0;i<sArray.Length;i++)
                        {
                        // Each line is offset by its index times its own measured height plus 2
                        // pixels.
                        y2 = y_start + i * (2f + drawGraphics.MeasureString(sArray[i].Trim(), font, nImageWidth, stringFormat).Height);
                        drawGraphics.DrawString(sArray[i].Trim(), font, Brushes.DarkRed, new RectangleF(0, y2, nImageWidth, nImageHeight), stringFormat);
                        }
                	}
                }
         }
        protected void viewTimer(object sender, System.EventArgs e)
         {
            // Wraps from 30 back to 1, so the ring completes a full turn every 30 ticks, about
            // 1.05 seconds at 35 ms.
            if (nValue + 1 > nNumberOfCircles) nValue = 1; else ++nValue;
            Invalidate();
            return ;
        }
         private void CloseWindow()
             {
             // Same shutdown sequence as End.
             viewClock.Stop();
             viewClock.Dispose();
             this.Close();
             }
    }
}

/*
 * Measures and draws text with a shared font, render hint and StringFormat. Initiate creates the
 * scratch bitmap that both measure methods take their Graphics from, so it must run before any
 * measuring. SetFont must run before any measure or draw call. The draw methods render onto a
 * bitmap the caller passes in, not onto the scratch one.
 */
using System;
using System.Drawing;
using System.Drawing.Text;

namespace DrateTo.Util
{
    public class DrawString
    {
        private Font mFont = null;

        private Bitmap bitmap = null;
        private Graphics graphics = null;
        private Color mFontColor = Color.White;
        private StringFormat stringFormat = new StringFormat();
        private TextRenderingHint mRender = TextRenderingHint.SystemDefault;

        public void Initiate(int nWidth, int nHeight)
        {
            bitmap = new Bitmap(nWidth, nHeight);
            graphics = Graphics.FromImage(bitmap);
        }

        public int MeasureString(string strData)
        {
            // Each call takes a new Graphics from the scratch bitmap and stores it in the field;
            // the width is rounded up, so 12.3 pixels gives 13.
            graphics = Graphics.FromImage(bitmap);
            graphics.TextRenderingHint = mRender;
            return (int)Math.Ceiling(graphics.MeasureString(strData, mFont).Width);
        }

        public System.Drawing.Size MeasureStringSize(string strData)
        {
            graphics = Graphics.FromImage(bitmap);
            // Always uses SingleBitPerPixelGridFit rather than the hint set by SetRender, so its
            // width can differ from MeasureString for the same text.
            graphics.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
            return new System.Drawing.Size((int)Math.Ceiling(graphics.MeasureString(strData, mFont).Width), (int)Math.Ceiling(graphics.MeasureString(strData, mFont).Height));
        }

        public void SetFont(Font font)
        {
            mFont = font;
        }

        public void SetRender(TextRenderingHint render)
        {
            mRender = render;
        }

        public void SetFontColor(Color color)
        {
            mFontColor = color;
        }

        public void DrawXY(ref Bitmap bitmap, string strData, int x, int y)
        {
            Graphics picGraphics = Graphics.FromImage(bitmap);
            picGraphics.TextRenderingHint = mRender;
            // Draws in the colour from SetFontColor, whereas Draw always uses black.
            picGraphics.DrawString(strData, mFont, new SolidBrush(mFontColor), x, y, stringFormat);
            picGraphics.Dispose();
        }

        public void Draw(ref Bitmap bitmap, string strData, bool mWrap, int nOffset = 0)
        {
            Graphics picGraphics = Graphics.FromImage(bitmap);
            picGraphics.TextRenderingHint = mRender;
            // With mWrap, the text is laid out in a rectangle as wide as the bitmap, starting
            // nOffset pixels down, so long lines wrap. Without it, the text starts at (0, nOffset)
            // and does not wrap.
            if (mWrap)
                picGraphics.DrawString(strData, mFont, Brushes.Black, new RectangleF(0, nOffset, bitmap.Width, bitmap.Height), stringFormat);
            else
                picGraphics.DrawString(strData, mFont, Brushes.Black, 0, nOffset, stringFormat);
            picGraphics.Dispose();
        }

    }
}

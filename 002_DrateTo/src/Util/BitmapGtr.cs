using System.Drawing;

namespace DrateTo.Util
{
    /// <summary>
    /// Generated bitmaps for toolbar buttons, such as the colour keys of a chart's series.
    /// </summary>
    public static class BitmapGtr
    {
        /// <summary>
        /// A width x height bitmap filled with one colour.
        /// </summary>
        public static Image GenBitmap(Color color, int width, int height)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics gr = Graphics.FromImage(bmp))
            {
                gr.Clear(color);
            }
            return bmp;
        }
    }
}

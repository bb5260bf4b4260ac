using System;
using System.Drawing;
using System.IO;

namespace DrateTo.Util
{
    /// <summary>
    /// Test images: the RGB samples of an image file, and a text (the current time) drawn as an
    /// image of its own or onto an image file.
    /// </summary>
    public static class GenImgUtil
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// R, G, B of every pixel, row by row from the top left. bits 8 gives one byte a sample;
        /// bits 10 packs 10-bit samples (the 8-bit value in the upper 8 bits) into a bit stream,
        /// low bits first, as CaImg.BitmapToYUV does, so 4 samples take 5 bytes.
        /// </summary>
        public static byte[] GetRgbBytes(string strFile, int bits)
        {
            using (Bitmap bmp = new Bitmap(strFile))
            {
                int nSamples = bmp.Width * bmp.Height * 3;
                byte[] data = new byte[bits == 10 ? (nSamples * 10 + 7) / 8 : nSamples];
                int nBit = 0;
                for (int y = 0; y < bmp.Height; y++)
                {
                    for (int x = 0; x < bmp.Width; x++)
                    {
                        Color c = bmp.GetPixel(x, y);
                        foreach (byte v in new byte[] { c.R, c.G, c.B })
                        {
                            if (bits != 10)
                            {
                                data[nBit / 8] = v;
                                nBit += 8;
                                continue;
                            }
                            int s = v << 2;
                            data[nBit / 8] |= (byte)(s << (nBit % 8));
                            data[nBit / 8 + 1] |= (byte)(s >> (8 - nBit % 8));
                            nBit += 10;
                        }
                    }
                }
                return data;
            }
        }

        static string TimeText()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// Draws the current time in white on black, just large enough for the text, and saves it
        /// as GenTextImage.png in the temporary folder; returns that file name.
        /// </summary>
        public static string GenTextImage()
        {
            string strText = TimeText();
            Font font = new Font(FontFamily.GenericSansSerif, 24);
            Size size;
            using (Bitmap bmpMeasure = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmpMeasure))
                size = Size.Ceiling(g.MeasureString(strText, font));

            string strOut = Path.Combine(CaUtil.TmpDirectory, "GenTextImage.png");
            using (Bitmap bmp = new Bitmap(size.Width, size.Height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.Black);
                    g.DrawString(strText, font, Brushes.White, 0, 0);
                }
                Directory.CreateDirectory(Path.GetDirectoryName(strOut));
                bmp.Save(strOut);
            }
            log.InfoFormat("{0}: {1}", strText, strOut);
            return strOut;
        }

        /// <summary>
        /// Draws the current time in white at the top left of the image file and saves the result
        /// beside it as name_text.png; returns that file name.
        /// </summary>
        public static string AddText(string strFile)
        {
            string strOut = Path.Combine(Path.GetDirectoryName(strFile), Path.GetFileNameWithoutExtension(strFile) + "_text.png");
            using (Bitmap bmp = new Bitmap(strFile))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.DrawString(TimeText(), new Font(FontFamily.GenericSansSerif, 24), Brushes.White, 0, 0);
                bmp.Save(strOut);
            }
            log.InfoFormat("{0} -> {1}", strFile, strOut);
            return strOut;
        }
    }
}

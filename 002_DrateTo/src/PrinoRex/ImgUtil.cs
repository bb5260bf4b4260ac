/*
 * Builds the picture-in-picture (PIP) and on-screen-display (OSD) image data, keeping all results
 * in static fields. Calc_BufferAddr splits the configured PIP and OSD address ranges into a first
 * buffer at the range start and a second one near the midpoint. OsdGetImg fills osdImgList with
 * 360 frames, either by reading .yuv files or by having OsdGenImg draw a numbered clock dial whose
 * green arc grows one degree per frame. OsdGenImg can instead write each frame to disk through
 * ffmpeg and an RGB-to-YUV444 conversion. GenOSD draws one overlay with a timestamp, fixed text
 * and chroma-key windows, and stores its YUV form in osdImgBuf.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;
using log4net;
using DrateTo.Util;
using System.Windows.Forms;
using System.Reflection;

namespace DrateTo.PrinoRex
{
    //=====================================================================================================

    public class ImgUtil
    {
        static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Debug shade for GenOSD. Each call adds 10 and resets to 0 once the value reaches 256, so
        /// it cycles 10, 20, … 250, 0.
        /// </summary>
        public static int colorCnt = 0;
        /// <summary>
        /// Filled by OsdGenImg and cleared only by OsdGetImg, so a direct call to OsdGenImg appends
        /// to whatever is already here.
        /// </summary>
        public static List<byte[]> osdImgList = new List<byte[]>();
        /// <summary>
        /// Replaced by each GenOSD call that completes; if GenOSD throws, the previous buffer
        /// stays.
        /// </summary>
        public static byte[] osdImgBuf = null;

        /// <summary>
        /// These stay 0 until Calc_BufferAddr runs.
        /// </summary>
        public static uint PIP_BufAddr_0 = 0;
        public static uint PIP_BufAddr_1 = 0;
        public static uint PIP_BufAddr_End = 0;

        public static uint OSD_BufAddr_0 = 0;
        public static uint OSD_BufAddr_1 = 0;
        public static uint OSD_BufAddr_End = 0;

        /// <summary>
        /// OSD_ARC is the degrees added to the arc sweep per frame, and OSD_PIC_COUNT is the number
        /// of frames. OSD_SIZE_MULTIPLE turns the configured OSD_size into pixels.
        /// </summary>
        const int OSD_ARC = 1;
        const int OSD_PIC_COUNT = 360;
        const int OSD_SIZE_MULTIPLE = 16;

        /// <summary>
        /// Side length of the square OSD frame, for example OSD_size 16 gives 256 pixels. OsdGenImg
        /// computes the same width on its own.
        /// </summary>
        public static int Resolution { 
            get {                
                return AvCapUtil.Cfg.PIP.OSD_size * OSD_SIZE_MULTIPLE;
            } 
        }

        public static void Calc_BufferAddr()
        {
            uint middle = 0;
            
            //---------------
            //PIP
            //---------------
            //(0)
            PIP_BufAddr_0 = AvCapUtil.Cfg.PIP.PIP_addrStart;

            //(1)
            middle = AvCapUtil.Cfg.PIP.PIP_addrStart + (AvCapUtil.Cfg.PIP.PIP_addrEnd - AvCapUtil.Cfg.PIP.PIP_addrStart) / 2;
            // The half-length uses unsigned arithmetic, so PIP_addrEnd must not be below
            // PIP_addrStart. With start 0x1000000 and end 0x2000000 the midpoint is 0x1800000,
            // which is then passed through CaConverter.Stride with 256.
            PIP_BufAddr_1 = CaConverter.Stride(middle, 256u);

            //(E)
            PIP_BufAddr_End = AvCapUtil.Cfg.PIP.PIP_addrEnd;

            //---------------
            //OSD
            //---------------
            //(0)
            OSD_BufAddr_0 = AvCapUtil.Cfg.PIP.OSD_addrStart;

            //(1)
            middle = AvCapUtil.Cfg.PIP.OSD_addrStart + (AvCapUtil.Cfg.PIP.OSD_addrEnd - AvCapUtil.Cfg.PIP.OSD_addrStart) / 2;
            // Same midpoint rule as the PIP range, applied to the OSD start and end addresses.
            OSD_BufAddr_1 = CaConverter.Stride(middle, 256u);

            //(E)
            OSD_BufAddr_End = AvCapUtil.Cfg.PIP.OSD_addrEnd;

            //---------------
            //log
            //---------------
            log.DebugFormat("PIP_0: {0:X8} ", PIP_BufAddr_0);
            // Only the two buffer starts are logged; the end addresses are not.
            log.DebugFormat("PIP_1: {0:X8} ", PIP_BufAddr_1);
            log.DebugFormat("OSD_0: {0:X8} ", OSD_BufAddr_0);
            log.DebugFormat("OSD_1: {0:X8} ", OSD_BufAddr_1);
        }


        /// <summary>
        /// Clears the list first, so repeated calls replace the frames instead of adding to them.
        /// Each file name is Path_OSD followed by a three-digit index, an underscore, OSD_mode and
        /// ".yuv", for example index 7 gives "007_&lt;mode&gt;.yuv". A missing file throws out of
        /// this method, leaving the list partly filled.
        /// </summary>
        public static void OsdGetImg(bool IsGetFromFile = false)
        {
            osdImgList.Clear();
            
            if (true == IsGetFromFile)
            {
                for (int i = 0; i < OSD_PIC_COUNT; i++)
                {
                    string fileName = string.Format("{0}{1:000}_{2}.yuv", AvCapUtil.Path_OSD, i, AvCapUtil.Cfg.PIP.OSD_mode);
                    Stream sPic = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    byte[] buf = new byte[sPic.Length];
                    sPic.Read(buf, 0, (int)sPic.Length);
                    sPic.Close();

                    osdImgList.Add(buf);
                }
            }
            else
            {
                // Called with IsGenFile false, so the frames go into osdImgList instead of to
                // disk.
                OsdGenImg();
            }

        }//end void

        // 注意：單線程，若暫時有多線程，請記得上/解鎖
        public static void OsdGenImg(bool IsGenFile = false)
        {
            // Any exception is logged and swallowed, so osdImgList may end up with fewer than 360
            // frames.
            try
            {
                PipConfig cfg = AvCapUtil.Cfg.PIP;

                Color colorGreen = Color.FromArgb(37, 165, 054);
                Color coloryellow = Color.FromArgb(241, 141, 001);
                Color colorblue = Color.FromArgb(000, 122, 197);

                PixelFormat pfm = System.Drawing.Imaging.PixelFormat.Format32bppRgb;
                float nx;
                float ny;

                int std_size_ratio = 1;

                int OsdWidth = cfg.OSD_size * OSD_SIZE_MULTIPLE;

                // 初始化Font
                System.Drawing.FontConverter fontcvt = new System.Drawing.FontConverter();
                System.Drawing.Font fontdefine = (System.Drawing.Font)fontcvt.ConvertFromString(cfg.OSD_strFont);
                // This first bitmap and Graphics are used only to measure text before the loop;
                // each frame replaces them.
                Bitmap bmp = new Bitmap(OsdWidth, OsdWidth, pfm);
                Graphics gPic = Graphics.FromImage(bmp);
                StringFormat Fmt = new StringFormat();
                // The background colour is parsed from an HTML colour string in the configuration.
                SolidBrush bkBrush = new SolidBrush(System.Drawing.ColorTranslator.FromHtml(cfg.OSD_strImageBackground)); 

                // Clear folder
                CaUtil.ClearDirectory(AvCapUtil.Path_OSD);

                // Raises the bold font size one point at a time until "999" is wider than the
                // frame; the loop stops at the first size that is too wide.
                while (true)
                {
                    if ((int)System.Math.Ceiling(gPic.MeasureString("999",
                                                            new Font(fontdefine.Name,
                                                                                      std_size_ratio,
                                                                                      FontStyle.Bold)).Width) > OsdWidth)
                        break;
                    std_size_ratio += 1;
                }
                // Shrinks the size by one point per 50, for example 60 becomes 59. Sizes below 50
                // are left unchanged by the integer division.
                std_size_ratio = std_size_ratio - std_size_ratio / 50;

                // For OsdWidth 256 this gives a pen width of 21, a diameter of 234 and an offset
                // of 10. The circle's bounding box therefore runs from 10 to 244, and the thick
                // pen centred on that edge stays inside the 256-pixel frame.
                int OsdArc = (OsdWidth / 12); // ArcWidth = OsdWidth * (1/12), 12分一
                int OsdArc_D = OsdWidth - OsdArc - 1; // ArcDiameter
                int OsdArc_R = OsdArc / 2; // ArcR

                Pen circle = new Pen(colorblue, OsdArc);
                Pen pect = new Pen(colorGreen, OsdArc);
                Font fnt = new Font(fontdefine.Name,
                                                     std_size_ratio,
                                                     FontStyle.Bold);

                // Set Graphics Draw Properties
                gPic.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                gPic.SmoothingMode = SmoothingMode.HighQuality;
                gPic.InterpolationMode = InterpolationMode.HighQualityBicubic;
                gPic.CompositingQuality = CompositingQuality.HighQuality;

                int CNT = 0;        // fileName
                int ArcCNT = 0;     // 弧形角度

                for (int iii = 0; iii < OSD_PIC_COUNT; iii++)
                {
                    // Centres the number, then shifts it by integer offsets of OsdWidth/200 and
                    // OsdWidth/60, which are 1 and 4 pixels for a width of 256.
                    nx = ((OsdWidth - gPic.MeasureString(CNT.ToString(),
                                                        new Font(fontdefine.Name,
                                                                                  std_size_ratio,
                                                                                  FontStyle.Bold)).Width) / 2) + (OsdWidth / 200);
                    ny = ((OsdWidth - gPic.MeasureString(CNT.ToString(),
                                                        new Font(fontdefine.Name,
                                                                                  std_size_ratio,
                                                                                  FontStyle.Bold)).Height) / 2) + (OsdWidth / 60);

                    // A fresh bitmap per frame means no drawing carries over from the previous
                    // frame. The text position above is measured with the previous Graphics before
                    // it is disposed.
                    gPic.Dispose();
                    bmp.Dispose();
                    bmp = new Bitmap(OsdWidth, OsdWidth, pfm);
                    gPic = Graphics.FromImage(bmp);

                    // 填底色, Draw Background
                    gPic.FillRectangle(bkBrush, 0, 0, bmp.Width, bmp.Height);

                    // 畫時鐘標準範本（白色,綠色,藍色）
                    gPic.FillEllipse(
                    new SolidBrush(Color.White),
                    OsdArc_R,
                    OsdArc_R,
                    OsdArc_D,
                    OsdArc_D
                    );
                    gPic.DrawEllipse(circle, OsdArc_R, OsdArc_R, OsdArc_D, OsdArc_D);
                    // The sweep starts at 0 degrees and spans ArcCNT degrees, so frame 0 has no
                    // green arc and frame 359 spans 359 degrees.
                    gPic.DrawArc(pect, OsdArc_R, OsdArc_R, OsdArc_D, OsdArc_D, 0, ArcCNT);

                    // 印上編號
                    gPic.DrawString(CNT.ToString(),
                                    fnt,
                                    new SolidBrush(coloryellow),
                                    nx, ny, Fmt);

                    // The rgb24 raw file has to exist before File_RGB_to_YUV runs, because that
                    // call converts it into the yuv444 file. The yuy2 file comes from a second
                    // ffmpeg call on the same bmp.
                    if (true == IsGenFile)
                    {
                        string fileNameBmp = string.Format(@"{0}{1:000}.bmp", AvCapUtil.Path_OSD, CNT);
                        string fileNameRaw24 = string.Format(@"{0}{1:000}_{2}.yuv", AvCapUtil.Path_OSD, CNT, ALRATRO_format.rgb24);
                        string fileNameYuv444 = string.Format(@"{0}{1:000}_{2}.yuv", AvCapUtil.Path_OSD, CNT, ALRATRO_format.yuv444);

                        //產圖檔
                        bmp.Save(fileNameBmp);

                        // 1. 先用ffmpeg產生R,G,B 3個channel的raw data
                        // 2. 再用ffmpeg產生yuv422
                        CaImg.ffmpegConvert(fileNameBmp, string.Format(@"{0}{1:000}_{2}.yuv", AvCapUtil.Path_OSD, CNT, ALRATRO_format.rgb24.ToString()),
                                            OsdWidth, ffplay_pixel_format.rgb24.ToString());


                        CaImg.ffmpegConvert(fileNameBmp, string.Format(@"{0}{1:000}_{2}.yuv", AvCapUtil.Path_OSD, CNT, ALRATRO_format.yuy2.ToString()),
                                            OsdWidth, ffplay_pixel_format.yuyv422.ToString());

                        //ALRATRO Yuv444p轉換
                        // Based on NORBETIX3的BT601轉換公式
                        CaImg.File_RGB_to_YUV(fileNameRaw24, fileNameYuv444);
                    }
                    else
                    {
                        // 產生每個圖, 并填到memory array裏
                        // 因為圖//memory很大, 會array會有memory不足的現象
                        // 32位元的OS會有限制
                        osdImgList.Add(CaImg.BitmapToYUV(bmp, ALRATRO_OSD.YUV444, false));
                    }

                    // With 360 frames, CNT runs 0 to 359 and ArcCNT runs 0 to 359, so neither
                    // reset below fires inside this loop.
                    CNT += 1;
                    ArcCNT += OSD_ARC;
                    
                    if (CNT > 999)
                    {
                        CNT = 0;
                    }
                    if (ArcCNT > OSD_PIC_COUNT)
                    {
                        ArcCNT = 0;
                    }
                }
                // Releases the last frame's bitmap and Graphics.
                gPic.Dispose();
                bmp.Dispose();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }//end void


        // 注意：單線程，若暫時有多線程，請記得上/解鎖
        public static void GenOSD(ALRATRO_OSD fmt, bool Is10B)
        {
            // Draws one overlay sized BasicCfg.OsdWidth by OsdHeight. OsdSet needs at least three
            // entries for the three fonts and text positions.
            try
            {
                int basePixel = 10;
                string fontName = "Arial";

                // 初始化Font
                //調試用Cycle顏色
                colorCnt += 10;
                if (!(colorCnt < 256))
                {
                    colorCnt = 0;
                }


                BasicSetting basicInfo = AvCapUtil.Cfg.BasicCfg;
                OsdSetting osdCfg = AvCapUtil.Cfg.OsdCfg;

                // Keyed areas are painted with the RGB form of the configured minimum chroma-key
                // Y, U and V values.
                var osdChromakeyColor = CaImg.YuvToRgb(osdCfg.ChromaKeyMinY, osdCfg.ChromaKeyMinU, osdCfg.ChromaKeyMinV);
                var osdForegroundColor = Color.FromArgb(255, 255, 255);
                var osdFontColor = Color.FromArgb(000, 255, 000);

                SolidBrush osdChroma = new SolidBrush(osdChromakeyColor);
                SolidBrush osdCursor = new SolidBrush(osdForegroundColor);
                SolidBrush osdFont = new SolidBrush(osdFontColor);

                Font fontA = new Font(fontName, basicInfo.OsdSet[0].FontSize, FontStyle.Bold);
                Font fontB = new Font(fontName, basicInfo.OsdSet[1].FontSize, FontStyle.Bold);
                Font fontC = new Font(fontName, basicInfo.OsdSet[2].FontSize, FontStyle.Bold);

                StringFormat fontString = new System.Drawing.StringFormat();

                PixelFormat pfm = System.Drawing.Imaging.PixelFormat.Format32bppRgb;
                Bitmap bmp = new Bitmap(basicInfo.OsdWidth, basicInfo.OsdHeight, pfm);
                Graphics gPic = Graphics.FromImage(bmp);

                gPic.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                gPic.SmoothingMode = SmoothingMode.HighQuality;
                gPic.InterpolationMode = InterpolationMode.HighQualityBicubic;
                gPic.CompositingQuality = CompositingQuality.HighQuality;

                //DrawOsd區域
                gPic.FillRectangle(osdCursor, 0, 0, bmp.Width, bmp.Height);
                // The cycling square is drawn before the chroma inset, which starts at (10,10). So
                // only the 10-pixel white-border strip of the 100x100 square stays visible.
                using (SolidBrush debugBrush = new SolidBrush(Color.FromArgb(colorCnt, colorCnt, 000)))
                    gPic.FillRectangle(debugBrush, 0, 0, 100, 100);
                // Leaves a border of basePixel (10 pixels) around the keyed interior.
                gPic.FillRectangle(osdChroma, basePixel, basePixel, bmp.Width - basePixel * 2, bmp.Height - basePixel * 2);

                //DrawOsd文字
                gPic.DrawString(DateTime.Now.ToString("yyyy-MM-dd  HH:mm:ss.fff"), fontA, osdFont, basicInfo.OsdSet[0].PositionX, basicInfo.OsdSet[0].PositionY, fontString);
                // Each text item uses its own OsdSet entry for font size and position.
                gPic.DrawString("OSD", fontB, osdFont, basicInfo.OsdSet[1].PositionX, basicInfo.OsdSet[1].PositionY, fontString);
                gPic.DrawString("Sample Vision Co.", fontC, osdFont, basicInfo.OsdSet[2].PositionX, basicInfo.OsdSet[2].PositionY, fontString);

                //廣告色塊
                int cbBmpW = (int)(basicInfo.OsdWidth * 0.12);
                // For a 1920x1080 overlay the block is 230x270 at (1660,780), 30 pixels from the
                // right and bottom edges. Its chroma interior is 210x250 at (1670,790).
                int cbBmpH = (int)(basicInfo.OsdHeight * 0.25);

                int xpos = basicInfo.OsdWidth - cbBmpW - (basePixel * 3);
                int ypos = basicInfo.OsdHeight - cbBmpH - (basePixel * 3);

                gPic.FillRectangle(
                    osdCursor,
                    xpos,
                    ypos,
                    cbBmpW,
                    cbBmpH);

                gPic.FillRectangle(
                    osdChroma,
                    xpos + basePixel,
                    ypos + basePixel,
                    cbBmpW - basePixel * 2,
                    cbBmpH - basePixel * 2);

                // The conversion uses the caller's format and 10-bit flag, and its result replaces
                // the shared buffer.
                osdImgBuf = CaImg.BitmapToYUV(bmp, fmt, Is10B);

                // Disposal happens only on this path; when an exception is thrown, control goes
                // straight to the catch.
                gPic.Dispose();
                bmp.Dispose();
                fontA.Dispose();
                fontB.Dispose();
                fontC.Dispose();
                fontString.Dispose();
                osdChroma.Dispose();
                osdCursor.Dispose();
                osdFont.Dispose();
            }
            catch (Exception err)
            {
                // The error is only logged, and osdImgBuf keeps its earlier content.
                log.Error(err);
            }

        }//end void
    }//end class
}//end namespace

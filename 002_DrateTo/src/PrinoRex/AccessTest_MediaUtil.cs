/*
 * Builds OSD data for a media device from a UserControl. Either a chosen BMP file or text rendered
 * onto a new bitmap is turned into a YUV byte stream by CaImg.BitmapToYUV and written to a .bin
 * file. The Format combo box sets both the bit depth and the chroma layout. A separate button logs
 * every display mode of each display device that is attached to the desktop. Errors are logged and
 * never rethrown to the UI.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Be.Windows.Forms;


using DrateTo.Util;

namespace DrateTo.PrinoRex
{
    public partial class AccessTest_MediaUtil : UserControl
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region OSD

        bool OSD_Is10B = false;
        ALRATRO_OSD OSD_fmt;

        #endregion

        public AccessTest_MediaUtil()
        {
            InitializeComponent();

            InitiateOSD();
        }

        void InitiateOSD()
        {
            // Selects the first format so the index is never -1. At -1, OSD_Init would pick 8-bit
            // YUV444.
            cboBox_OSD_Format.SelectedIndex = 0;
        }

        void OSD_Init()
        {
            // Index 2 or 3 means 10-bit, and index 0 or 2 means YUV422. For example, index 3 ("10
            // bits - 444") gives 10-bit YUV444.
            OSD_Is10B = cboBox_OSD_Format.SelectedIndex == 2 || cboBox_OSD_Format.SelectedIndex == 3;
            OSD_fmt = cboBox_OSD_Format.SelectedIndex == 0 || cboBox_OSD_Format.SelectedIndex == 2 ? ALRATRO_OSD.YUV422 : ALRATRO_OSD.YUV444;
        }

        void OSD_FromText(String strFileBin, String strFileImage)
        {
            try
            {
                // Uses the same index mapping as OSD_Init, but keeps the result in locals rather
                // than the shared fields.
                bool Is10B = cboBox_OSD_Format.SelectedIndex == 2 || cboBox_OSD_Format.SelectedIndex == 3;
                ALRATRO_OSD fmt = cboBox_OSD_Format.SelectedIndex == 0 || cboBox_OSD_Format.SelectedIndex == 2 ? ALRATRO_OSD.YUV422 : ALRATRO_OSD.YUV444;

                SolidBrush sbText = new SolidBrush(colorPicker_OSD_Color.Value);
                SolidBrush sbBG = new SolidBrush(colorPicker_OSD_Background.Value);
                Font font = fontPicker_OSD_Font.Value;

                StringFormat sf = new StringFormat();

                // The width and height come from the resolution spinners, so each is between 1 and
                // 6000 pixels.
                Bitmap bmp = new Bitmap((int)numUD_OSD_ResolutionW.Value, (int)numUD_OSD_ResolutionH.Value, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
                Graphics g = Graphics.FromImage(bmp);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

                // The background is painted first so the text draws on top of it. The text starts
                // at the Location X/Y spinner values.
                g.FillRectangle(sbBG, 0, 0, bmp.Width, bmp.Height);
                g.DrawString(txtBox_OSD_Text.Text.Trim(), font, sbText, (int)numUD_OSD_LocationX.Value, (int)numUD_OSD_LocationY.Value, sf);

                bmp.Save(strFileImage);

                // FileMode.Create replaces any existing .bin file at this path.
                Stream streamBin = File.Open(strFileBin, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                byte[] datas2 = CaImg.BitmapToYUV(bmp, fmt, Is10B);
                streamBin.Write(datas2, 0, datas2.Length);
                streamBin.Close();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void btn_OSD_File_Click(object sender, EventArgs e)
        {
            try
            {
                string filename = CaUtil.File_GetOpenFileName("bmp files (*.bmp)|*.bmp|All files (*.*)|*.*");
                // An empty name means the dialog was cancelled, so nothing is written.
                if (filename.Length == 0)
                    return;

                // The .bin file goes next to the chosen bitmap with the same base name. For
                // example, C:\osd\logo.bmp produces C:\osd\logo.bin.
                string strLuma = string.Format("{0}\\{1}.bin", Path.GetDirectoryName(filename), Path.GetFileNameWithoutExtension(filename));

                // Must run before the conversion, because the conversion reads the OSD_fmt and
                // OSD_Is10B fields that this call sets.
                OSD_Init();

                Stream streamLuma = File.Open(strLuma, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                byte[] datas = CaImg.BitmapToYUV(filename, OSD_fmt, OSD_Is10B);
                streamLuma.Write(datas, 0, datas.Length);
                streamLuma.Close();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void btn_OSD_Text_Click(object sender, EventArgs e)
        {
            try
            {                
                string filename = CaUtil.File_GetSaveFileName("bin files (*.bin)|*.bin|All files (*.*)|*.*", "");
                if (filename.Length == 0)
                    return;

                // The preview bitmap takes the .bin path with a .bmp extension. For example,
                // out.bin produces out.bmp in the same folder.
                string strBitmap = string.Format("{0}{1}{2}.bmp", Path.GetDirectoryName(filename), Path.DirectorySeparatorChar, Path.GetFileNameWithoutExtension(filename));

                OSD_Init();
                OSD_FromText(filename, strBitmap);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        void ListMonitorMode()
        {
            try
            {

                CaMonitor.DEVMODE dm = new CaMonitor.DEVMODE();
                // The Win32 enumeration calls need the structure size filled in before they are
                // first called.
                dm.dmSize = (short)Marshal.SizeOf(dm);
                CaMonitor.DISPLAY_DEVICE d = new CaMonitor.DISPLAY_DEVICE();
                d.cb = Marshal.SizeOf(d);
                uint index = 0;
                while (CaMonitor.EnumDisplayDevices(null, index, ref d, 0))
                {
                    if ((d.StateFlags & CaMonitor.DisplayDeviceStateFlags.AttachedToDesktop) == 0)
                    {
                        // The index is advanced before continue, otherwise the loop would keep
                        // asking for the same device.
                        ++index;
                        continue;
                    }

                    MsgView.LogMsg("{0} {1}", d.DeviceName, d.DeviceString);

                    int modeIndex = 0;

                    // Mode numbers run from 0 upward until the call returns false. The same
                    // DEVMODE is reused for every device.
                    while (CaMonitor.EnumDisplaySettings(d.DeviceName, modeIndex, ref dm))
                    {
                        MsgView.LogMsg("{0} x {1} @ {2}", dm.dmPelsWidth, dm.dmPelsHeight, dm.dmDisplayFrequency);
                        modeIndex++;
                    }

                    ++index;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void btn_GetMonitorMode_Click(object sender, EventArgs e)
        {
            ListMonitorMode();
        }
    }
}

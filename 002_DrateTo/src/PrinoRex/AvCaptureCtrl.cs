using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using log4net;

using DrateTo.Hardware;
using DrateTo.Util;

namespace DrateTo.PrinoRex
{
    /// <summary>
    /// AVCapture page: opens the AV kit and runs AvCaptureEngine, switches PIP and OSD, opens the
    /// settings dialog, hosts the crop/PIP/OSD placement chart and the encoder QP/GOP table.
    /// </summary>
    public partial class AvCaptureCtrl : FeatureCtrl
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The most recently constructed page; the static Invoke_ methods act on it and do nothing
        /// until one exists.
        /// </summary>
        private static AvCaptureCtrl instance = null;

        DevCyneRo alratro = new DevCyneRo();

        public AvCaptureCtrl()
        {
            InitializeComponent();

            instance = this;
            title = "AVCapture";
            CheckUsbDevice();
        }

        public override void CancelAllTask()
        {
            AvCaptureEngine.End();
        }

        #region * * UI * *
        private void CheckUsbDevice()
        {
            try
            {
                if (alratro.FindDevice_ALRATRO(false, 0))
                {
                    tsBtn_Device.Enabled = true;
                }
                else
                {
                    tsBtn_Device.Enabled = false;
                    ActionChange(false);
                }
            }
            catch (Exception ex) { log.Error(ex); }
        }

        private void ActionChange(bool IsStart)
        {
            try
            {
                if (IsStart)
                {
                    tsBtn_Device.Text = "Close Device";
                    AvCaptureEngine.Start();
                }
                else
                {
                    AvCaptureEngine.End();
                    tsBtn_Device.Text = "Open Device";
                    tsBtn_Device.Checked = false;
                }
            }
            catch (Exception ex) { log.Error(ex); }
        }

        /// <summary>
        /// Runs while the engine thread waits, before it applies a configuration change: shows the
        /// output format the engine read. HEVC output forces the PIP source off USB, so the USB
        /// source button is cleared and locked then.
        /// </summary>
        private void ConfigChange_Refresh()
        {
            tsLab_Output.Text = string.Format("Output {0}x{1}{2}{3}",
                AvCaptureEngine.Out_Width,
                AvCaptureEngine.Out_Height,
                AvCaptureEngine.IsHevc ? " HEVC" : "",
                AvCaptureEngine.IsInterlace ? " Interlace" : "");
            if (AvCaptureEngine.IsHevc) tsBtn_PipUsb.Checked = false;
            tsBtn_PipUsb.Enabled = !AvCaptureEngine.IsHevc;
        }

        /// <summary>
        /// The device's output format changed: a restart makes the engine read it again and
        /// rebuild the placement chart.
        /// </summary>
        private void DeviceChange()
        {
            if (!tsBtn_Device.Checked) return;
            AvCaptureEngine.End();
            AvCaptureEngine.Start();
        }
        #endregion

        #region * * Event Handle * *
        private void tsBtn_Device_Click(object sender, EventArgs e)
        {
            ActionChange(tsBtn_Device.Checked);
        }

        private void tsBtn_Config_Click(object sender, EventArgs e)
        {
            try
            {
                using (FAvCaptureConfig dlg = new FAvCaptureConfig())
                {
                    dlg.ShowDialog();
                }
                // Pushes the settings to the chip on the engine's next pass.
                AvCaptureEngine.ConfigChange = true;
            }
            catch (Exception ex) { log.Error(ex); }
        }

        private void tsBtn_PIP_Click(object sender, EventArgs e)
        {
            AvCaptureEngine.PIP_IsEnable = tsBtn_PIP.Checked;
        }

        private void tsBtn_PipUsb_Click(object sender, EventArgs e)
        {
            AvCaptureEngine.PIP_Sel_USB = tsBtn_PipUsb.Checked;
            AvCaptureEngine.ConfigChange = true;
        }

        private void tsBtn_OSD_Click(object sender, EventArgs e)
        {
            AvCaptureEngine.OSD_IsEnable = tsBtn_OSD.Checked;
        }

        /// <summary>
        /// The encoder table reads and writes through DescUtil, which names files relative to the
        /// descriptor folder, so the folder of the chosen file becomes that folder. The table keeps
        /// its own extension beside the descriptor files, since every .xml there is taken for a
        /// descriptor list.
        /// </summary>
        private void tsBtn_EncLoad_Click(object sender, EventArgs e)
        {
            try
            {
                string strFile = CaUtil.File_GetOpenFileName("encoder tables (*.cfg_enc)|*.cfg_enc|All files (*.*)|*.*");
                if (strFile.Length == 0) return;
                DescUtil.SetDescPath(Path.GetDirectoryName(strFile));
                ucCfgEncoder.LoadConfig(Path.GetFileName(strFile));
            }
            catch (Exception ex) { log.Error(ex); }
        }

        private void tsBtn_EncSave_Click(object sender, EventArgs e)
        {
            try
            {
                string strFile = CaUtil.File_GetSaveFileName("encoder tables (*.cfg_enc)|*.cfg_enc|All files (*.*)|*.*");
                if (strFile.Length == 0) return;
                DescUtil.SetDescPath(Path.GetDirectoryName(strFile));
                ucCfgEncoder.SaveConfig(Path.GetFileName(strFile));
            }
            catch (Exception ex) { log.Error(ex); MessageBox.Show(ex.Message); }
        }
        #endregion

        #region * * Invoke * *
        public static void Invoke_CheckUsbDevice()
        {
            try
            {
                if (instance == null) return;
                instance.SafeInvoke(() => { instance.CheckUsbDevice(); });
            }
            catch (Exception ex) { log.Error(ex); }
        }

        /// <summary>
        /// Called from the engine thread, which the restart ends, so the restart is queued rather
        /// than waited for.
        /// </summary>
        public static void Invoke_DeviceChange()
        {
            try
            {
                if (instance == null) return;
                instance.BeginSafeInvoke(() => { instance.DeviceChange(); });
            }
            catch (Exception ex) { log.Error(ex); }
        }

        public static void Invoke_ConfigChange()
        {
            try
            {
                if (instance == null) return;
                instance.SafeInvoke(() => { instance.ConfigChange_Refresh(); });
            }
            catch (Exception ex) { log.Error(ex); }
        }
        #endregion
    }
}

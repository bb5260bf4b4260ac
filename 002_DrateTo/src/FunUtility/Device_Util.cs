/*
 * Drives a console device tool to remove USB, HID and audio endpoint device entries chosen by
 * vendor and product id. Settings move between the controls and the saved DevUtilCfg: LoadConfig
 * fills the controls at construction, and SaveConfig writes them back at each cleanup. On Cleanup,
 * GetArguments builds the tool's device patterns and ProcessAsynchronousRead runs each query and
 * collects its output. Entries listed by FindAll but absent from Find are then removed one by one.
 * One ProcessStartInfo is shared by every run, with Arguments rewritten before each start.
 */
using System;
using System.Collections.Generic;
using DrateTo.Util;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DrateTo.FunUtility
{
    /// <summary>
    /// https://github.com/Microsoft/Windows-driver-samples/tree/master/setup
    /// </summary>
    public partial class Device_Util :  FeatureCtrl 
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        bool bLoadOk = false;
        public Util.DevUtilCfg cfg= null;

        private static Device_Util instance = null;
        public Device_Util()
        {
            InitializeComponent();
            instance = this;
            // LoadConfig must follow InitializeComponent because it writes into the controls;
            // bLoadOk still becomes true when loading fails, since LoadConfig catches its own
            // errors.
            LoadConfig();
            bLoadOk = true;
        }

        /// <summary>
        /// On failure the error is logged, and any control not yet reached keeps its designer
        /// default, such as 0000 for VID and PID.
        /// </summary>
        public void LoadConfig()
        {
            try
            {
                cfg = CfgCyneRo.Load().DevUtilCfg;

                hexEditor_VID.Text = CaConverter.ToHexString(cfg.USB_VID);
                hexEditor_PID.Text = CaConverter.ToHexString(cfg.USB_PID);
                chkBox_USB.Checked = cfg.EnUSB;
                chkBox_HID.Checked = cfg.EnHID;
                chkBox_VID_MatchOnly.Checked = cfg.VID_CheckOnly;
                chkBox_Remove_Audio.Checked = cfg.EnAudio;
                txtBox_AudioName.Text = cfg.AudioName;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
        public void SaveConfig()
        {
            try
            {
                // The whole config is reloaded and only its DevUtilCfg section is edited, so the
                // other sections are saved back as loaded.
                var cyneroCfg=CfgCyneRo.Load();
                this.cfg = cyneroCfg.DevUtilCfg;
                // VID and PID are stored as byte arrays parsed from the hex text, the reverse of
                // ToHexString in LoadConfig.
                cfg.USB_VID = CaConverter.HexToByteArray(hexEditor_VID.Text);
                cfg.USB_PID = CaConverter.HexToByteArray(hexEditor_PID.Text);
                cfg.EnUSB = chkBox_USB.Checked;
                cfg.EnHID = chkBox_HID.Checked;
                cfg.VID_CheckOnly = chkBox_VID_MatchOnly.Checked;
                cfg.EnAudio = chkBox_Remove_Audio.Checked;
                cfg.AudioName = txtBox_AudioName.Text;

                cyneroCfg.Save();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
        string GetArguments(bool IsFindAll)
        {
            string arguments = "";
            if (chkBox_USB.Checked)
            {
                // The hex editor text is a string, so the X4 format inserts it as it stands.
                if (chkBox_VID_MatchOnly.Checked)
                    arguments = string.Format("{0} \"@USB\\VID_{1:X4}*\"",
                        IsFindAll ? "FindAll" : "Find",
                        hexEditor_VID.Text);
                else
                    arguments = string.Format("{0} \"@USB\\VID_{1:X4}&PID_{2:X4}*\"",
                        IsFindAll ? "FindAll" : "Find",
                        hexEditor_VID.Text, hexEditor_PID.Text);
            }
            if (chkBox_HID.Checked)
            {
                // The verb is added only if the USB part has not already written it; otherwise a
                // space separates the two patterns.
                arguments += arguments.Length == 0 ? (IsFindAll ? "FindAll " : "Find ") : " ";
                if (chkBox_VID_MatchOnly.Checked)
                    arguments += string.Format("\"@HID\\VID_{0:X4}*\"",
                        hexEditor_VID.Text);
                else
                    arguments += string.Format("\"@HID\\VID_{0:X4}&PID_{1:X4}*\"",
                        hexEditor_VID.Text, hexEditor_PID.Text);
            }
            return arguments;
        }
        /// <summary>
        /// Collects the standard output of p until it exits and both redirected streams close. Each
        /// of the three waits has its own 10 second limit, so the total can reach 30 seconds.
        /// Standard error is gathered but not returned. On any timeout it logs and returns an empty
        /// string, which the caller treats as no devices.
        /// </summary>
        private string ProcessAsynchronousRead(Process p)
        {
            int timeout = 10000;
            // timeout value in milliseconds
            StringBuilder output = new StringBuilder();
            StringBuilder error = new StringBuilder();
            using (AutoResetEvent outputWaitHandle = new AutoResetEvent(false))
            using (AutoResetEvent errorWaitHandle = new AutoResetEvent(false))
            {
                p.OutputDataReceived += (sender, e) =>
                {
                    // A null line marks the end of the stream and releases the matching wait.
                    if (e.Data == null) outputWaitHandle.Set();
                    else output.AppendLine(e.Data);
                };
                p.ErrorDataReceived += (sender, e) =>
                {
                    if (e.Data == null) errorWaitHandle.Set();
                    else error.AppendLine(e.Data);
                };

                p.Start();

                p.BeginOutputReadLine();
                p.BeginErrorReadLine();

                // Short-circuit order means the stream waits run only after the process has
                // exited.
                if (p.WaitForExit(timeout) && outputWaitHandle.WaitOne(timeout) && errorWaitHandle.WaitOne(timeout))
                {
                    // execution finished within timecout value, and stdout is closed AND stderr is closed
                    return output.ToString();
                }

                log.Error("timeout");
            }
            return "";
        }
        private void chkBox_VID_MatchOnly_CheckedChanged(object sender, EventArgs e)
        {
            // When matching on VID only, the PID editor is disabled because GetArguments then
            // ignores it.
            hexEditor_PID.Enabled = !chkBox_VID_MatchOnly.Checked;
        }
        private void btn_Cleanup_Click(object sender, EventArgs e)
        {
            try
            {                
                // Saving first makes the run use, and keep, the current control values.
                SaveConfig();
                string filename = "";
                if (CaUtil.Is64BitOs)
                    filename = "devcon_x64.exe";
                else
                    filename = "devcon_x86.exe";
                ProcessStartInfo psInfo = new ProcessStartInfo(Path.Combine(CaUtil.InstallPath, filename));
                psInfo.CreateNoWindow = true;
                psInfo.UseShellExecute = false;
                psInfo.RedirectStandardError = true;
                psInfo.RedirectStandardOutput = true;

                // devTypes holds the id prefixes used to keep only device lines from the tool
                // output.
                List<string> devTypes = new List<string>();
                if (chkBox_USB.Checked) devTypes.Add("USB");
                if (chkBox_HID.Checked) devTypes.Add("HID");
                psInfo.Arguments = GetArguments(true);

                Process p = Process.Start(psInfo);
                string output = ProcessAsynchronousRead(p);
                var datas = output.Split('\n').ToList();
                // FindAll lists matching devices including ones not currently present, while the
                // Find query below lists only present ones.
                var list = datas.Where(v =>
                    devTypes.Any(f =>
                        v.StartsWith(f, StringComparison.OrdinalIgnoreCase))).ToList();


                psInfo.Arguments = GetArguments(false);
                p = Process.Start(psInfo);
                output = ProcessAsynchronousRead(p);
                datas = output.Split('\n').ToList();
                var find = datas.Where(v =>
                    devTypes.Any(f =>
                        v.StartsWith(f, StringComparison.OrdinalIgnoreCase))).ToList();
                
                // A FindAll line is kept for removal when no Find line is a prefix of it, which
                // leaves the devices that are not present. For example, if FindAll gives USB\A and
                // USB\B and Find gives USB\A, then only USB\B is removed.
                var removeList = list.Where(v => !find.Any(f =>
                        v.StartsWith(f, StringComparison.OrdinalIgnoreCase))).ToList();

                // The audio pass reuses devTypes as a list of name substrings; if Remove Audio is
                // off or the name is empty, the list stays empty and no audio lines are kept.
                devTypes.Clear();
                if (chkBox_Remove_Audio.Checked && !string.IsNullOrEmpty(txtBox_AudioName.Text))
                    devTypes.Add(txtBox_AudioName.Text);
                psInfo.Arguments = string.Format("FindAll \"@SWD\\MMDEVAPI\\*\"");
                p = Process.Start(psInfo);
                output = ProcessAsynchronousRead(p);
                datas = output.Split('\n').ToList();
                // Matches the configured audio name anywhere in the line, since these ids start with SWD
                // rather than a device type.
                list = datas.Where(v =>
                    devTypes.Any(f =>
                        v.Contains(f))).ToList();

                psInfo.Arguments = string.Format("Find \"@SWD\\MMDEVAPI\\*\"");
                p = Process.Start(psInfo);
                output = ProcessAsynchronousRead(p);
                datas = output.Split('\n').ToList();
                find = datas.Where(v =>
                    devTypes.Any(f =>
                        v.Contains(f))).ToList();
                // Audio endpoints absent from Find are appended after the USB and HID entries.
                removeList.AddRange(list.Where(v => !find.Any(f =>
                    v.StartsWith(f, StringComparison.OrdinalIgnoreCase))).ToList());


                MsgView.LogMsgTime(Color.Blue, string.Format("Remove {0} Devices", removeList.Count));

                //remove..
                foreach (var v in removeList)
                {
                    // The instance id is the text before the first space or colon of the output
                    // line, so a line USB\VID_1234&PID_5678\X : Device becomes Remove
                    // "@USB\VID_1234&PID_5678\X".
                    psInfo.Arguments = string.Format("Remove \"@{0}\"", v.Split(' ', ':')[0]);

                    MsgView.LogMsg(v);
                    p = Process.Start(psInfo);
                    // Each removal waits, without a time limit, for the tool to exit before the
                    // next one starts.
                    p.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the whole cleanup and is only logged.
                log.Error(ex);
            }
        }
    }
}

/*
 * Builds one port control per kit slot (Port_Max of them), fills the tool bar from the saved
 * eMarker settings, and hands the USB kits found to the ports in order. A tool bar button picks a
 * TaskType: the OTP form for an OTP chip, else the MTP form, or the SOP DP form when that button
 * is checked. StartTask passes the task and the loaded image to every port that has a kit and
 * locks the tool bar. timerTask then polls those ports until none is Busy, logs each result and
 * unlocks the tool bar. The selected function decides which controls are shown and is saved back
 * to the config. The static instance lets Invoke_CheckUsbDevice rescan the kits from another
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DrateTo.Hardware;
using DrateTo.Util;

namespace DrateTo.FunEmarker
{
    /// <summary>
    /// eMarker page: one UC_Port per kit (up to Port_Max) to program, verify and identify the
    /// e-marker and to read and write its serial numbers, and the UC_DBG debug panel for the
    /// EJ903 function. Each port opens its kit for a task; the debug panel keeps the first kit
    /// open through UC_DBG.dev.
    /// </summary>
    public partial class EmarkerCtrl : FeatureCtrl
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set in the constructor; the page built last is the one Invoke_CheckUsbDevice reaches.
        /// </summary>
        private static EmarkerCtrl instance = null;

        private const int Port_Max = 4;
        private const string Bank_Auto = "Auto";

        /// <summary>
        /// Stays false while Initiate_UI runs, so the function change it triggers does not write
        /// the config back.
        /// </summary>
        private bool bLoadOk = false;
        /// <summary>
        /// Kept when the stored FunType number is not a defined value.
        /// </summary>
        private FunType fun = FunType.BinUpdate;
        private List<UC_Port> portList = new List<UC_Port>();
        /// <summary>
        /// Ports that got the running task; the page stays locked until none is Busy.
        /// </summary>
        private List<UC_Port> portRun = new List<UC_Port>();
        /// <summary>
        /// Read by timerTask_Tick to label the results and to choose the Identify output form.
        /// </summary>
        private TaskType taskRun = TaskType.Idle;

        /// <summary>
        /// The loaded image, zero past the end of the file. nBinLen = 0 means no file is loaded.
        /// </summary>
        private byte[] bDataBin = new byte[EJ9x3.MTP_LEN];
        private int nBinLen = 0;

        public EmarkerCtrl()
        {
            InitializeComponent();

            instance = this;
            title = "eMarker";
            Initiate_UI();

            // Only from here on are function changes saved to the config.
            bLoadOk = true;
        }

        public override void CancelAllTask()
        {
            foreach (UC_Port port in portList) port.CancelTask();
            // Besides cancelling each port's task, the debug panel is reset, though it holds no
            // task of its own.
            ucDbg.ReInitiate_UI();
        }

        private bool IsOtp
        {
            // Only the Hestia chip type counts as OTP; every other selection uses the MTP forms.
            get { return (EJ9x3_ChipType)EnumUtil.GetEnumObj(typeof(EJ9x3_ChipType), tsCboBox_Chip.Text) == EJ9x3_ChipType.Hestia; }
        }

        private void Initiate_UI()
        {
            try
            {
                for (int i = 0; i < Port_Max; i++)
                {
                    UC_Port port = new UC_Port();
                    // idxPort + 1 is the port number shown in the log.
                    port.idxPort = i;
                    port.Size = new Size(265, 300);
                    portList.Add(port);
                    flowLayoutPanel_Port.Controls.Add(port);
                }

                // Log_Update reads the log settings from EJ9x3.cfg.
                EJ9x3.cfg = CfgCyneRo.Load().Emarker;

                CaUtil.AdjUI_ComboBox_FillEnum(EJ9x3_ChipType.Poseidon, tsCboBox_Chip.ComboBox);
                tsCboBox_Bank.SelectedIndex = 0;
                tsBtn_Log.Checked = EJ9x3.cfg.LogEnable;

                // FunType is stored as its number; an unknown number falls back to BinUpdate.
                if (Enum.IsDefined(typeof(FunType), EJ9x3.cfg.FunType)) fun = (FunType)EJ9x3.cfg.FunType;
                // Selecting the item runs tsCboBox_Function_SelectedIndexChanged, which lays out the
                // page for the function.
                CaUtil.AdjUI_ComboBox_FillEnum(fun, tsCboBox_Function.ComboBox);

                // Runs last, after the ports exist, because it fills them.
                CheckUsbDevice();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Gives the kits found to the ports in order; a port without a kit shows "Not Found" and is
        /// disabled. The debug panel reopens the first kit.
        /// </summary>
        private void CheckUsbDevice()
        {
            try
            {
                List<string> list = DevCyneRo.GetDeviceList_Kit();

                for (int i = 0; i < portList.Count; i++)
                {
                    // With 2 kits, ports 0 and 1 get their paths while ports 2 and 3 get "" and
                    // are disabled; kits beyond Port_Max are ignored.
                    portList[i].IsKitExist = (i < list.Count);
                    portList[i].strDevicePath = (i < list.Count) ? list[i] : "";
                    portList[i].UpdateDeviceStatus();
                }
                tsLab_KitSts.Text = (list.Count == 0) ? "No Kit Found" : string.Format("Kit : {0}", list.Count);

                // The panel's device is closed before it reopens the first kit. With no kit, &&
                // stops before list[0] is read and the panel stays disabled.
                UC_DBG.dev.Close();
                ucDbg.Enabled = (list.Count > 0) && UC_DBG.dev.FindDevice(true, list[0]);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        public static void Invoke_CheckUsbDevice()
        {
            try
            {
                // Does nothing until the page has been constructed.
                if (instance == null) return;
                // SafeInvoke moves the rescan onto the UI thread and waits for it to finish.
                instance.SafeInvoke(() => { instance.CheckUsbDevice(); });
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private static void SetVisible(bool bVisible, params ToolStripItem[] items)
        {
            foreach (ToolStripItem item in items) item.Visible = bVisible;
        }

        private void ShowBinInfo()
        {
            if (nBinLen == 0)
            {
                lab_BinInfo.Text = "No image loaded.";
                return;
            }
            // The file info is decoded for the chip type chosen now, so changing the chip redraws
            // it.
            lab_BinInfo.Text = string.Format("File : {0}    Logged : {1}\n{2}", EJ9x3.strBinFileName, EJ9x3.Log_Get_SN(), EJ9x3.GetInfo_File(IsOtp, bDataBin));
        }

        /// <summary>
        /// Reads at most EJ9x3.MTP_LEN bytes of the image; the rest of the buffer stays zero.
        /// </summary>
        private void LoadBinFile(string strFile)
        {
            // If the read throws, the old image stays as it was, since nothing has been cleared
            // yet; tsBtn_OpenBin_Click shows the error.
            byte[] bFile = File.ReadAllBytes(strFile);

            Array.Clear(bDataBin, 0, bDataBin.Length);
            // A file longer than the buffer is cut to MTP_LEN; a shorter one keeps its length and
            // the rest reads as zero.
            nBinLen = Math.Min(bFile.Length, bDataBin.Length);
            Array.Copy(bFile, bDataBin, nBinLen);
            EJ9x3.strBinFileName = Path.GetFileName(strFile);

            ShowBinInfo();
        }

        /// <summary>
        /// Starts the task on every port with a kit and locks the tool bar until all have ended.
        /// </summary>
        private void StartTask(TaskType task, bool IsPcba = false)
        {
            // "Auto" sends bank 0 with the auto flag; any other text must parse as a number or
            // int.Parse throws, and the click handler logs it.
            bool IsAutoBank = (tsCboBox_Bank.Text == Bank_Auto);
            int bankIdx = IsAutoBank ? 0 : int.Parse(tsCboBox_Bank.Text);

            // Cleared so that the timer only watches the ports of this run.
            portRun.Clear();
            foreach (UC_Port port in portList)
            {
                if (!port.IsKitExist) continue;
                // Chip type and bank mode are copied to each port before its task starts.
                port.IsOtpSelect = IsOtp;
                port.IsAutoSelectBank = IsAutoBank;
                port.StartTask(task, IsPcba, bankIdx, bDataBin);
                portRun.Add(port);
            }

            // With no kit the tool bar stays enabled and the timer never starts.
            if (portRun.Count == 0)
            {
                MsgView.LogMsgTime(Color.Red, "No Kit Found.");
                return;
            }
            taskRun = task;
            toolStrip.Enabled = false;
            timerTask.Enabled = true;
        }

        /// <summary>
        /// Image tasks need a loaded file, and an OTP bank needs EJ9x3.OTP_LEN bytes of it.
        /// </summary>
        private void StartBinTask(TaskType taskMtp, TaskType taskMtpSopDp, TaskType taskOtp)
        {
            // An MTP chip only needs some image loaded; an OTP chip also needs at least
            // EJ9x3.OTP_LEN bytes.
            if (nBinLen == 0 || (IsOtp && nBinLen < EJ9x3.OTP_LEN))
            {
                CaUtil.ShowMsgBox_Failed("Load a {0} image first.", IsOtp ? "64-byte OTP" : "MTP");
                return;
            }
            StartChipTask(taskMtp, taskMtpSopDp, taskOtp);
        }

        /// <summary>
        /// Starts the task's OTP form for an OTP chip, else its MTP form (with SOP DP when checked).
        /// </summary>
        private void StartChipTask(TaskType taskMtp, TaskType taskMtpSopDp, TaskType taskOtp, bool IsPcba = false)
        {
            // For example, an MTP chip with SOP DP checked gets taskMtpSopDp, while an OTP chip
            // ignores the SOP DP button.
            StartTask(IsOtp ? taskOtp : (tsBtn_SopDp.Checked ? taskMtpSopDp : taskMtp), IsPcba);
        }

        private void timerTask_Tick(object sender, EventArgs e)
        {
            try
            {
                // While any port is still Busy the tick does nothing and the tool bar stays
                // locked.
                if (portRun.Exists(r => r.taskRst == TaskResult.Busy)) return;

                // The timer is stopped first so each run's results are logged once.
                timerTask.Enabled = false;
                toolStrip.Enabled = true;

                foreach (UC_Port port in portRun)
                {
                    // A passed Identify reports whether the near end and far end were found
                    // instead of the plain result.
                    if (taskRun == TaskType.Identify_Sop1_Only && port.taskRst == TaskResult.Pass)
                        MsgView.LogMsgTime("Port {0} : Near End {1}, Far End {2}", port.idxPort + 1,
                            port.IsNEndExist ? "Found" : "Not Found", port.IsFEndExist ? "Found" : "Not Found");
                    else
                        MsgView.LogMsgTime((port.taskRst == TaskResult.Pass) ? Color.Green : Color.Red,
                            "Port {0} : {1} {2}", port.idxPort + 1, taskRun, port.taskRst);
                }

                // The log counter may have moved on.
                if (fun == FunType.BinUpdate) ShowBinInfo();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void tsCboBox_Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                fun = (FunType)EnumUtil.GetEnumObj(typeof(FunType), tsCboBox_Function.Text);

                foreach (UC_Port port in portList) port.SetFunctionType(fun);

                bool IsDbg = (fun == FunType.EJ903);
                // Leaving the EJ903 function resets the debug panel.
                if (!IsDbg) ucDbg.ReInitiate_UI();
                ucDbg.Visible = IsDbg;
                flowLayoutPanel_Port.Visible = !IsDbg;
                lab_BinInfo.Visible = (fun == FunType.BinUpdate);
                SetVisible(!IsDbg, tsLab_Chip, tsCboBox_Chip, tsBtn_SopDp, tsBtn_IdentifyKit, tsBtn_KitTest, tsBtn_Identify);
                SetVisible(fun == FunType.BinUpdate, tsBtn_OpenBin, tsBtn_Update, tsBtn_Check, tsBtn_Log, tsBtn_ResetSN);
                SetVisible(fun == FunType.SerialNumber, tsBtn_ReadSN, tsBtn_WritePcbaSN, tsBtn_WriteCableSN);
                // Bank and SOP DP visibility depend on both the function and the chip, so the chip
                // handler is run again here.
                tsCboBox_Chip_SelectedIndexChanged(null, null);

                // The config is loaded fresh, changed and saved, and then the in-memory EJ9x3.cfg
                // is given the same value so the two agree.
                if (!bLoadOk) return;
                CfgCyneRo cfgCyneRo = CfgCyneRo.Load();
                cfgCyneRo.Emarker.FunType = (int)fun;
                cfgCyneRo.Save();
                EJ9x3.cfg.FunType = (int)fun;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void tsCboBox_Chip_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only an OTP image has banks.
                SetVisible(IsOtp && fun == FunType.BinUpdate, tsLab_Bank, tsCboBox_Bank);
                // Replaces the SOP DP visibility set by the function handler: it is shown for MTP
                // chips outside EJ903.
                tsBtn_SopDp.Visible = !IsOtp && fun != FunType.EJ903;
                ShowBinInfo();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void tsBtn_OpenBin_Click(object sender, EventArgs e)
        {
            try
            {
                string strFile = CaUtil.File_GetOpenFileName("bin files (*.bin)|*.bin|All files (*.*)|*.*");
                // An empty name means the dialog was cancelled, and the loaded image is kept.
                if (strFile.Length == 0) return;
                LoadBinFile(strFile);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // Only a load failure is shown to the user; the other handlers only log theirs.
                CaUtil.ShowMsgBox_Failed(ex.Message);
            }
        }

        private void tsBtn_Update_Click(object sender, EventArgs e)
        {
            try
            {
                StartBinTask(TaskType.BinUpdate_MTP, TaskType.BinUpdate_MTP_SopDpEn, TaskType.BinUpdate_OTP);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void tsBtn_Check_Click(object sender, EventArgs e)
        {
            try
            {
                StartBinTask(TaskType.BinCheck_MTP, TaskType.BinCheck_MTP_SopDpEn, TaskType.BinCheck_OTP);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void tsBtn_ReadSN_Click(object sender, EventArgs e)
        {
            try
            {
                StartChipTask(TaskType.RD_MTP_SN, TaskType.RD_MTP_SN_SopDpEn, TaskType.RD_OTP_SN);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void tsBtn_WritePcbaSN_Click(object sender, EventArgs e)
        {
            try
            {
                // Both SN writes start the same tasks; only the PCBA flag passed to the ports
                // differs from the cable write.
                StartChipTask(TaskType.WR_MTP_SN, TaskType.WR_MTP_SN_SopDpEn, TaskType.WR_OTP_SN, true);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void tsBtn_WriteCableSN_Click(object sender, EventArgs e)
        {
            try
            {
                StartChipTask(TaskType.WR_MTP_SN, TaskType.WR_MTP_SN_SopDpEn, TaskType.WR_OTP_SN, false);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void tsBtn_Identify_Click(object sender, EventArgs e)
        {
            try
            {
                // Identify and Kit Test start the same task whatever the chip or SOP DP setting.
                StartTask(TaskType.Identify_Sop1_Only);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void tsBtn_KitTest_Click(object sender, EventArgs e)
        {
            try
            {
                StartTask(TaskType.AccessTest);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void tsBtn_IdentifyKit_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs on every port, with or without a kit. It is not tracked by the timer, and
                // the tool bar is not locked.
                foreach (UC_Port port in portList) port.IdentifyKit();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void tsBtn_Log_Click(object sender, EventArgs e)
        {
            try
            {
                // Loaded fresh so that settings saved elsewhere are not overwritten.
                CfgCyneRo cfgCyneRo = CfgCyneRo.Load();
                // The first time the log is switched on, it asks for its .csv file.
                if (tsBtn_Log.Checked && string.IsNullOrEmpty(cfgCyneRo.Emarker.LogFileName))
                {
                    cfgCyneRo.Emarker.LogFileName = CaUtil.File_GetSaveFileName("csv files (*.csv)|*.csv|All files (*.*)|*.*", "");
                    // A cancelled save dialog unchecks the button and leaves the config unsaved.
                    if (cfgCyneRo.Emarker.LogFileName.Length == 0)
                    {
                        tsBtn_Log.Checked = false;
                        return;
                    }
                }
                cfgCyneRo.Emarker.LogEnable = tsBtn_Log.Checked;
                cfgCyneRo.Save();
                // EJ9x3.cfg is replaced so that later logging uses the new enable flag and file
                // name.
                EJ9x3.cfg = cfgCyneRo.Emarker;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void tsBtn_ResetSN_Click(object sender, EventArgs e)
        {
            try
            {
                // Restarts the logged serial number of the loaded file at 1.
                EJ9x3.Log_Reset_SN(false);
                // Redraws the info so that the reset count shows at once.
                ShowBinInfo();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
    }
}

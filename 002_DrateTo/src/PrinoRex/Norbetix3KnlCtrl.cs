/*
 * A Windows Forms panel that opens and closes an ALRATRO device, runs the kernel engine while the
 * device is open, and shows its status, encoder data, system controls and a selectable project
 * page in tabs. Opening and closing go through ActionChange, which starts or stops the engine, the
 * 900 ms polling timer, file-transfer detection and the hosted project control together. Each
 * timer900 tick takes a data snapshot, parses it into Norbetix3Cfg and refreshes the views. The
 * static instance and priObj fields let static callers reach the most recently constructed panel
 * and its current project control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DrateTo;
using DrateTo.Util;
using DrateTo.Hardware;
using DrateTo.PrinoRex;

namespace DrateTo.PrinoRex
{
    public class Norbetix3KnlCtrl : FeatureCtrl
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set by the constructor; read by Invoke_CheckUsbDevice, which does nothing while it is
        /// null.
        /// </summary>
        private static Norbetix3KnlCtrl instance = null;

        DrateTo.Hardware.DevCyneRo alratro = new DrateTo.Hardware.DevCyneRo();
        /// <summary>
        /// Null while the selector is on its empty first entry; otherwise the ProjectCtrl created
        /// by reflection and shown on the PRJ tab.
        /// </summary>
        public static ProjectCtrl priObj = null;
        bool bLoadOk = false;

        private ToolStrip toolStrip;
        private ToolStripButton tsBtn_Device;
        private ToolStripButton tsBtn_EncTrace;
        private TabControl tabCtrl;
        private TabPage tabPage_Encoder;
        private UC_AnalyzeChart ucEncTrace;
        private UC_EncInfo ucEncInfo;
        private TabPage tabPage_KernelStatus;
        private UC_KnlSts ucUsbSts;
        private Timer timer900;
        private TabPage tabPage_PRJ;
        private UC_P001 ucP001;
        private ToolStripTextBox tsTxtEncTime;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private Timer timerEncoder;
        private ToolStripLabel toolStripLabel1;
        private TabPage tabPage_SysCtrl;
        private SysCtrl_FileXfer sysCtrl_File;
        private SysCtrl_HID sysCtrl_HID1;
        private DrateTo.Util.LineSeparatorV lineSeparatorV1;
        private ToolStripButton tsBtn_Enable;
        private ToolStripButton tsBtn_XferAuto;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripLabel toolStripLabel2;
        private ToolStripComboBox tsCbo_ProjectSel;
        private TabPage tabPage_Setting;
        private UC_Setting ucConfig;
        private System.ComponentModel.IContainer components = null;


        public Norbetix3KnlCtrl()
        {
            // Must come first, because InitiateUI and the SelectedIndex assignment use the
            // controls it creates.
            InitializeComponent();

            instance = this;
            title = "ALRATRO- AVCapture";
            InitiateUI();
            // Moving from -1 to 0 raises SelectedIndexChanged, which clears the PRJ tab (removing
            // the ucP001 built in InitializeComponent) and titles it "CS".
            tsCbo_ProjectSel.SelectedIndex = 0;
            bLoadOk = true;
        }
        public override void CancelAllTask()
        {
            // Stops only the engine; the toolbar and timers are left unchanged.
            Norbetix3KnlEngine.End();
        }

        public override void UnlockControl()
        {
            base.UnlockControl();
        }

        #region * * UI * *
        private void InitiateUI()
        {
            try
            {
                tsBtn_XferAuto.Checked = SysCtrl_FileXfer.bAutoDetect;
                // The tabs stay locked unless "Unlok UI" is checked or a device is opened.
                tabCtrl.Enabled = tsBtn_Enable.Checked;
                tsBtn_EncTrace.Enabled = false;
                ucConfig.InitiateUI();
                CheckUsbDevice();
            }
            catch (Exception ex) { log.Error(ex); }
        }

        /// <summary>
        /// Refreshes the file-transfer control first, then enables Open Device only when a device
        /// is found. If none is found, it also unchecks the button and runs the close path, so the
        /// engine and polling stop when the device goes away.
        /// </summary>
        private void CheckUsbDevice()
        {
            try
            {
                sysCtrl_File.DeviceChange();
                if (alratro.FindDevice_ALRATRO(false, 0))
                {
                    tsBtn_Device.Enabled = true;
                }
                else
                {
                    tsBtn_Device.Enabled = false;
                    tsBtn_Device.Checked = false;
                    ActionChange(false);
                }
            }
            catch (Exception ex) { log.Error(ex); }
        }

        /// <summary>
        /// On open, the config is initialised before the engine starts and the timer is enabled
        /// after it, so the first tick reads from a running engine. On close, the timer is stopped
        /// before the engine ends. The project control at Controls[0] is started and stopped with
        /// the device.
        /// </summary>
        private void ActionChange(bool IsStart)
        {
            try
            {
                if (IsStart)
                {
                    tsBtn_Device.Text = "Close Device";
                    tsBtn_EncTrace.Enabled = true;
                    Norbetix3Cfg.Initiate();
                    Norbetix3KnlEngine.Start();
                    timer900.Enabled = true;
                    tabCtrl.Enabled = true;
                    if (tabPage_PRJ.Controls.Count > 0)
                        ((ProjectCtrl)tabPage_PRJ.Controls[0]).Start();
                    sysCtrl_File.DetectStart();
                }
                else
                {
                    timer900.Enabled = false;
                    Norbetix3KnlEngine.End();
                    tsBtn_Device.Text = "Open Device";
                    tsBtn_Device.Checked = false;
                    tsBtn_EncTrace.Enabled = false;
                    tsBtn_EncTrace.Checked = false;
                    ucEncTrace.MonitorChange(false);
                    tabCtrl.Enabled = tsBtn_Enable.Checked;
                    if (tabPage_PRJ.Controls.Count > 0)
                        ((ProjectCtrl)tabPage_PRJ.Controls[0]).Stop();
                    sysCtrl_File.DetectStop();
                }
            }
            catch (Exception ex) { log.Error(ex); }
        }
        #endregion

        #region * * Event Handle * *
        /// <summary>
        /// With CheckOnClick set, PerformClick unchecks Encoder Trace, which ends a timed capture.
        /// </summary>
        private void timerEncoder_Tick(object sender, EventArgs e)
        {
            tsBtn_EncTrace.PerformClick();
        }

        private void tsBtn_Device_Click(object sender, EventArgs e)
        {
            ActionChange(tsBtn_Device.Checked);
        }

        /// <summary>
        /// The timer is disabled first so an old countdown cannot fire. Example: "5" gives Interval
        /// 5000, so capture ends after 5 s; blank text means capture runs until clicked again.
        /// Non-numeric text or "0" throws before MonitorChange, and the exception is logged. The
        /// text box is locked while capturing.
        /// </summary>
        private void tsBtn_EncTrace_Click(object sender, EventArgs e)
        {
            try
            {
                timerEncoder.Enabled = false;
                if (tsBtn_EncTrace.Checked && tsTxtEncTime.Text.Trim().Length != 0)
                {
                    timerEncoder.Interval = 1000 * int.Parse(tsTxtEncTime.Text);
                    timerEncoder.Enabled = tsBtn_EncTrace.Checked;
                }
                ucEncInfo.MonitorChange(tsBtn_EncTrace.Checked);
                ucEncTrace.MonitorChange(tsBtn_EncTrace.Checked);
                tsTxtEncTime.Enabled = !tsBtn_EncTrace.Checked;
            }
            catch (Exception ex) { log.Error(ex); }
        }

        /// <summary>
        /// The Rx, Usb and Tx blocks are parsed from the snapshot just fetched. IsRegisterReady is
        /// only ever set to true here, never cleared. Encoder info is parsed and drawn only while
        /// tracing.
        /// </summary>
        private void timer900_Tick(object sender, EventArgs e)
        {
            try
            {
                Norbetix3KnlEngine.GetData_1000ms_Frozen();
                Norbetix3Cfg.ParseData(typeof(KnlSts_Rx));
                Norbetix3Cfg.ParseData(typeof(KnlSts_Usb));
                Norbetix3Cfg.ParseData(typeof(KnlSts_Tx));

                if (Norbetix3KnlEngine.IsDataReady)
                {
                    Norbetix3KnlEngine.IsRegisterReady = true;
                }
                ucUsbSts.D2H_Refresh();

                if (tsBtn_EncTrace.Checked)
                {
                    Norbetix3Cfg.ParseData(typeof(EncInfo));
                    ucEncInfo.D2H_Refresh(Norbetix3Cfg.encInfo);
                    ucEncTrace.D2H_Refresh();
                }
            }
            catch (Exception ex) { log.Error(ex); }
        }

        private void tsBtn_Enable_CheckStateChanged(object sender, EventArgs e)
        {
            tabCtrl.Enabled = tsBtn_Enable.Checked;
        }

        private void tsBtn_XferAuto_Click(object sender, EventArgs e)
        {
            SysCtrl_FileXfer.bAutoDetect = tsBtn_XferAuto.Checked;
        }

        private void tsCbo_ProjectSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is the empty entry, so no project page is shown.
                if (tsCbo_ProjectSel.SelectedIndex == 0)
                {
                    priObj = null;
                    tabPage_PRJ.Text = "CS";
                    tabPage_PRJ.Controls.Clear();
                    return;
                }
                string sPrj = tsCbo_ProjectSel.SelectedItem.ToString();
                // Builds the type name from this namespace, e.g. "P001" gives
                // "DrateTo.PrinoRex.UC_P001". The type must be found by Type.GetType and derive
                // from ProjectCtrl; otherwise the exception is logged and the tab keeps its
                // previous page.
                string sName = this.GetType().Namespace + ".UC_" + sPrj;
                // The new control is not started here. It is started by ActionChange when a device
                // is next opened.
                priObj = (ProjectCtrl)Activator.CreateInstance(Type.GetType(sName));
                priObj.Dock = DockStyle.Fill;

                tabPage_PRJ.Text = sPrj;
                tabPage_PRJ.Controls.Clear();
                tabPage_PRJ.Controls.Add((Control)priObj);
            }
            catch (Exception ex) { log.Error(ex); }
        }

        /// <summary>
        /// Static entry point that runs CheckUsbDevice through SafeInvoke on the panel instance.
        /// </summary>
        public static void Invoke_CheckUsbDevice()
        {
            try
            {
                if (instance == null) return;
                instance.SafeInvoke(() => { instance.CheckUsbDevice(); });
            }
            catch (Exception ex) { log.Error(ex); }
        }
        #endregion

        #region * * DISPOSE * *
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The container owns both timers, so this disposes them.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion * * DISPOSE * *

        #region Component Designer generated code
        /// <summary>
        /// The toolbar buttons use CheckOnClick, so Checked has already flipped when the Click
        /// handlers read it. timer900 is set to 900 ms; timerEncoder gets its interval from
        /// tsBtn_EncTrace_Click.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Norbetix3KnlCtrl));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsBtn_Device = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_Enable = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtn_EncTrace = new System.Windows.Forms.ToolStripButton();
            this.tsTxtEncTime = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tsBtn_XferAuto = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsCbo_ProjectSel = new System.Windows.Forms.ToolStripComboBox();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabPage_KernelStatus = new System.Windows.Forms.TabPage();
            this.ucUsbSts = new DrateTo.PrinoRex.UC_KnlSts();
            this.tabPage_Setting = new System.Windows.Forms.TabPage();
            this.ucConfig = new DrateTo.PrinoRex.UC_Setting();
            this.tabPage_Encoder = new System.Windows.Forms.TabPage();
            this.ucEncTrace = new DrateTo.PrinoRex.UC_AnalyzeChart();
            this.ucEncInfo = new DrateTo.PrinoRex.UC_EncInfo();
            this.tabPage_SysCtrl = new System.Windows.Forms.TabPage();
            this.sysCtrl_File = new DrateTo.PrinoRex.SysCtrl_FileXfer();
            this.lineSeparatorV1 = new DrateTo.Util.LineSeparatorV();
            this.sysCtrl_HID1 = new DrateTo.PrinoRex.SysCtrl_HID();
            this.tabPage_PRJ = new System.Windows.Forms.TabPage();
            this.ucP001 = new DrateTo.PrinoRex.UC_P001();
            this.timer900 = new System.Windows.Forms.Timer(this.components);
            this.timerEncoder = new System.Windows.Forms.Timer(this.components);
            this.toolStrip.SuspendLayout();
            this.tabCtrl.SuspendLayout();
            this.tabPage_KernelStatus.SuspendLayout();
            this.tabPage_Setting.SuspendLayout();
            this.tabPage_Encoder.SuspendLayout();
            this.tabPage_SysCtrl.SuspendLayout();
            this.tabPage_PRJ.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsBtn_Device, this.tsBtn_Enable, this.toolStripSeparator2, this.tsBtn_EncTrace, this.tsTxtEncTime, this.toolStripLabel1, this.toolStripSeparator1, this.toolStripLabel2, this.tsBtn_XferAuto, this.toolStripSeparator3, this.tsCbo_ProjectSel });
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(4, 0, 2, 0);
            this.toolStrip.Size = new System.Drawing.Size(1334, 34);
            this.toolStrip.TabIndex = 86;
            // 
            // tsBtn_Device
            // 
            this.tsBtn_Device.CheckOnClick = true;
            this.tsBtn_Device.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_Device.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_Device.Image")));
            this.tsBtn_Device.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_Device.Name = "tsBtn_Device";
            this.tsBtn_Device.Size = new System.Drawing.Size(117, 29);
            this.tsBtn_Device.Text = "Open Device";
            this.tsBtn_Device.Click += new System.EventHandler(this.tsBtn_Device_Click);
            // 
            // tsBtn_Enable
            // 
            this.tsBtn_Enable.CheckOnClick = true;
            this.tsBtn_Enable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_Enable.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_Enable.Image")));
            this.tsBtn_Enable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_Enable.Name = "tsBtn_Enable";
            this.tsBtn_Enable.Size = new System.Drawing.Size(84, 29);
            this.tsBtn_Enable.Text = "Unlok UI";
            this.tsBtn_Enable.CheckStateChanged += new System.EventHandler(this.tsBtn_Enable_CheckStateChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 34);
            // 
            // tsBtn_EncTrace
            // 
            this.tsBtn_EncTrace.CheckOnClick = true;
            this.tsBtn_EncTrace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_EncTrace.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_EncTrace.Image")));
            this.tsBtn_EncTrace.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_EncTrace.Name = "tsBtn_EncTrace";
            this.tsBtn_EncTrace.Size = new System.Drawing.Size(124, 29);
            this.tsBtn_EncTrace.Text = "Encoder Trace";
            this.tsBtn_EncTrace.Click += new System.EventHandler(this.tsBtn_EncTrace_Click);
            // 
            // tsTxtEncTime
            // 
            this.tsTxtEncTime.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsTxtEncTime.Name = "tsTxtEncTime";
            this.tsTxtEncTime.Size = new System.Drawing.Size(66, 34);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(172, 29);
            this.toolStripLabel1.Text = "(capture time, unit:s)";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 34);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(93, 29);
            this.toolStripLabel2.Text = "HostLink -";
            // 
            // tsBtn_XferAuto
            // 
            this.tsBtn_XferAuto.CheckOnClick = true;
            this.tsBtn_XferAuto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_XferAuto.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_XferAuto.Image")));
            this.tsBtn_XferAuto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_XferAuto.Name = "tsBtn_XferAuto";
            this.tsBtn_XferAuto.Size = new System.Drawing.Size(87, 29);
            this.tsBtn_XferAuto.Text = "XferAuto";
            this.tsBtn_XferAuto.Click += new System.EventHandler(this.tsBtn_XferAuto_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 34);
            // 
            // tsCbo_ProjectSel
            // 
            this.tsCbo_ProjectSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCbo_ProjectSel.Items.AddRange(new object[] { "", "P001", "P003" });
            this.tsCbo_ProjectSel.Name = "tsCbo_ProjectSel";
            this.tsCbo_ProjectSel.Size = new System.Drawing.Size(121, 34);
            this.tsCbo_ProjectSel.SelectedIndexChanged += new System.EventHandler(this.tsCbo_ProjectSel_SelectedIndexChanged);
            // 
            // tabCtrl
            // 
            this.tabCtrl.Controls.Add(this.tabPage_KernelStatus);
            this.tabCtrl.Controls.Add(this.tabPage_Setting);
            this.tabCtrl.Controls.Add(this.tabPage_Encoder);
            this.tabCtrl.Controls.Add(this.tabPage_SysCtrl);
            this.tabCtrl.Controls.Add(this.tabPage_PRJ);
            this.tabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrl.Location = new System.Drawing.Point(0, 34);
            this.tabCtrl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(1334, 486);
            this.tabCtrl.TabIndex = 87;
            // 
            // tabPage_KernelStatus
            // 
            this.tabPage_KernelStatus.Controls.Add(this.ucUsbSts);
            this.tabPage_KernelStatus.Location = new System.Drawing.Point(4, 29);
            this.tabPage_KernelStatus.Name = "tabPage_KernelStatus";
            this.tabPage_KernelStatus.Size = new System.Drawing.Size(1326, 453);
            this.tabPage_KernelStatus.TabIndex = 1;
            this.tabPage_KernelStatus.Text = "Status";
            this.tabPage_KernelStatus.UseVisualStyleBackColor = true;
            // 
            // ucUsbSts
            // 
            this.ucUsbSts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucUsbSts.Location = new System.Drawing.Point(0, 0);
            this.ucUsbSts.Margin = new System.Windows.Forms.Padding(2);
            this.ucUsbSts.Name = "ucUsbSts";
            this.ucUsbSts.Size = new System.Drawing.Size(1326, 453);
            this.ucUsbSts.TabIndex = 0;
            // 
            // tabPage_Setting
            // 
            this.tabPage_Setting.Controls.Add(this.ucConfig);
            this.tabPage_Setting.Location = new System.Drawing.Point(4, 29);
            this.tabPage_Setting.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabPage_Setting.Name = "tabPage_Setting";
            this.tabPage_Setting.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabPage_Setting.Size = new System.Drawing.Size(1326, 453);
            this.tabPage_Setting.TabIndex = 5;
            this.tabPage_Setting.Text = "Setting";
            this.tabPage_Setting.UseVisualStyleBackColor = true;
            // 
            // ucConfig
            // 
            this.ucConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucConfig.Location = new System.Drawing.Point(4, 5);
            this.ucConfig.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.ucConfig.Name = "ucConfig";
            this.ucConfig.Size = new System.Drawing.Size(1318, 443);
            this.ucConfig.TabIndex = 0;
            // 
            // tabPage_Encoder
            // 
            this.tabPage_Encoder.Controls.Add(this.ucEncTrace);
            this.tabPage_Encoder.Controls.Add(this.ucEncInfo);
            this.tabPage_Encoder.Location = new System.Drawing.Point(4, 29);
            this.tabPage_Encoder.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabPage_Encoder.Name = "tabPage_Encoder";
            this.tabPage_Encoder.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabPage_Encoder.Size = new System.Drawing.Size(1326, 453);
            this.tabPage_Encoder.TabIndex = 0;
            this.tabPage_Encoder.Text = "Encoder";
            this.tabPage_Encoder.UseVisualStyleBackColor = true;
            // 
            // ucEncTrace
            // 
            this.ucEncTrace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucEncTrace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucEncTrace.Location = new System.Drawing.Point(4, 156);
            this.ucEncTrace.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.ucEncTrace.Name = "ucEncTrace";
            this.ucEncTrace.Size = new System.Drawing.Size(1318, 292);
            this.ucEncTrace.TabIndex = 1;
            // 
            // ucEncInfo
            // 
            this.ucEncInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucEncInfo.Location = new System.Drawing.Point(4, 5);
            this.ucEncInfo.Margin = new System.Windows.Forms.Padding(2);
            this.ucEncInfo.Name = "ucEncInfo";
            this.ucEncInfo.Size = new System.Drawing.Size(1318, 151);
            this.ucEncInfo.TabIndex = 2;
            // 
            // tabPage_SysCtrl
            // 
            this.tabPage_SysCtrl.Controls.Add(this.sysCtrl_File);
            this.tabPage_SysCtrl.Controls.Add(this.lineSeparatorV1);
            this.tabPage_SysCtrl.Controls.Add(this.sysCtrl_HID1);
            this.tabPage_SysCtrl.Location = new System.Drawing.Point(4, 29);
            this.tabPage_SysCtrl.Name = "tabPage_SysCtrl";
            this.tabPage_SysCtrl.Size = new System.Drawing.Size(1326, 453);
            this.tabPage_SysCtrl.TabIndex = 4;
            this.tabPage_SysCtrl.Text = "System Ctrl";
            this.tabPage_SysCtrl.UseVisualStyleBackColor = true;
            // 
            // sysCtrl_File
            // 
            this.sysCtrl_File.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysCtrl_File.Location = new System.Drawing.Point(182, 0);
            this.sysCtrl_File.Margin = new System.Windows.Forms.Padding(2);
            this.sysCtrl_File.Name = "sysCtrl_File";
            this.sysCtrl_File.Size = new System.Drawing.Size(1144, 453);
            this.sysCtrl_File.TabIndex = 0;
            // 
            // lineSeparatorV1
            // 
            this.lineSeparatorV1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lineSeparatorV1.Location = new System.Drawing.Point(180, 0);
            this.lineSeparatorV1.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.lineSeparatorV1.MaximumSize = new System.Drawing.Size(2, 2000);
            this.lineSeparatorV1.MinimumSize = new System.Drawing.Size(2, 0);
            this.lineSeparatorV1.Name = "lineSeparatorV1";
            this.lineSeparatorV1.Size = new System.Drawing.Size(2, 453);
            this.lineSeparatorV1.TabIndex = 2;
            // 
            // sysCtrl_HID1
            // 
            this.sysCtrl_HID1.Dock = System.Windows.Forms.DockStyle.Left;
            this.sysCtrl_HID1.Location = new System.Drawing.Point(0, 0);
            this.sysCtrl_HID1.Margin = new System.Windows.Forms.Padding(2);
            this.sysCtrl_HID1.Name = "sysCtrl_HID1";
            this.sysCtrl_HID1.Size = new System.Drawing.Size(180, 453);
            this.sysCtrl_HID1.TabIndex = 1;
            // 
            // tabPage_PRJ
            // 
            this.tabPage_PRJ.Controls.Add(this.ucP001);
            this.tabPage_PRJ.Location = new System.Drawing.Point(4, 29);
            this.tabPage_PRJ.Name = "tabPage_PRJ";
            this.tabPage_PRJ.Size = new System.Drawing.Size(1326, 453);
            this.tabPage_PRJ.TabIndex = 3;
            this.tabPage_PRJ.Text = "PRJ";
            this.tabPage_PRJ.UseVisualStyleBackColor = true;
            // 
            // ucP001
            // 
            this.ucP001.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucP001.Location = new System.Drawing.Point(0, 0);
            this.ucP001.Margin = new System.Windows.Forms.Padding(2);
            this.ucP001.Name = "ucP001";
            this.ucP001.Size = new System.Drawing.Size(1326, 453);
            this.ucP001.TabIndex = 0;
            // 
            // timer900
            // 
            this.timer900.Interval = 900;
            this.timer900.Tick += new System.EventHandler(this.timer900_Tick);
            // 
            // timerEncoder
            // 
            this.timerEncoder.Tick += new System.EventHandler(this.timerEncoder_Tick);
            // 
            // Norbetix3KnlCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabCtrl);
            this.Controls.Add(this.toolStrip);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "Norbetix3KnlCtrl";
            this.Size = new System.Drawing.Size(1334, 520);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.tabCtrl.ResumeLayout(false);
            this.tabPage_KernelStatus.ResumeLayout(false);
            this.tabPage_Setting.ResumeLayout(false);
            this.tabPage_Encoder.ResumeLayout(false);
            this.tabPage_SysCtrl.ResumeLayout(false);
            this.tabPage_PRJ.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

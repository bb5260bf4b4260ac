namespace DrateTo
{
    partial class FMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMain));
            this.statusStripMain = new System.Windows.Forms.StatusStrip();
            this.tsLab1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsLab2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsLab6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsProBar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsLab3_Time = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsLab4_TimeAll = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsLab5_ProBarValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitCtr = new System.Windows.Forms.SplitContainer();
            this.panelFun = new System.Windows.Forms.Panel();
            this.msgView = new DrateTo.Util.MsgView();
            this.timerAll = new System.Windows.Forms.Timer(this.components);
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.tsmiISP = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMessageView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPdUtility = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCancelTask = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_HexToBin = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_BinToHex = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_BinToCode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_GenRandomFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_GenSequentialFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_HexToCode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_903_MTP2BIN = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_T1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.tsmiRegMap = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUtility = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiALRATRO = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Bench = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_UsbLinkTest = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEJ52X_ConfigSet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEJ52X_AccTest = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_BitstreamDecode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNORBETIX3Knl = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_AVCapture = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DescGen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAvCapture = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEmarker = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPDTools = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Redriver = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHDMICable = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUcsi = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHwSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCboBox_USB = new System.Windows.Forms.ToolStripComboBox();
            this.menuStripSecond = new System.Windows.Forms.MenuStrip();
            this.tsTxtBox_Hex = new System.Windows.Forms.ToolStripTextBox();
            this.tsTxtBox_Dec = new System.Windows.Forms.ToolStripTextBox();
            this.tsTxtBox_Bin = new System.Windows.Forms.ToolStripTextBox();
            this.tsTxtBox_DecSign = new System.Windows.Forms.ToolStripTextBox();
            this.pictureBox_Line = new System.Windows.Forms.PictureBox();
            this.pictureBox_LineSecond = new System.Windows.Forms.PictureBox();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.lab_Ver = new System.Windows.Forms.Label();
            this.picBoxLogo = new System.Windows.Forms.PictureBox();
            this.label_FunctionString = new System.Windows.Forms.Label();
            this.tsmi_GenCRC_PD = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStripMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitCtr)).BeginInit();
            this.splitCtr.Panel1.SuspendLayout();
            this.splitCtr.Panel2.SuspendLayout();
            this.splitCtr.SuspendLayout();
            this.menuStripMain.SuspendLayout();
            this.menuStripSecond.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_LineSecond)).BeginInit();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStripMain
            // 
            this.statusStripMain.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLab1,
            this.tsLab2,
            this.tsLab6,
            this.tsProBar,
            this.tsLab3_Time,
            this.tsLab4_TimeAll,
            this.tsLab5_ProBarValue});
            this.statusStripMain.Location = new System.Drawing.Point(0, 496);
            this.statusStripMain.Name = "statusStripMain";
            this.statusStripMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusStripMain.Size = new System.Drawing.Size(1940, 32);
            this.statusStripMain.TabIndex = 32;
            // 
            // tsLab1
            // 
            this.tsLab1.Name = "tsLab1";
            this.tsLab1.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.tsLab1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsLab2
            // 
            this.tsLab2.Margin = new System.Windows.Forms.Padding(20, 3, 0, 2);
            this.tsLab2.Name = "tsLab2";
            this.tsLab2.Size = new System.Drawing.Size(0, 27);
            // 
            // tsLab6
            // 
            this.tsLab6.Margin = new System.Windows.Forms.Padding(20, 3, 0, 2);
            this.tsLab6.Name = "tsLab6";
            this.tsLab6.Size = new System.Drawing.Size(0, 27);
            // 
            // tsProBar
            // 
            this.tsProBar.Margin = new System.Windows.Forms.Padding(20, 3, 0, 2);
            this.tsProBar.Name = "tsProBar";
            this.tsProBar.Size = new System.Drawing.Size(100, 27);
            this.tsProBar.Visible = false;
            // 
            // tsLab3_Time
            // 
            this.tsLab3_Time.Margin = new System.Windows.Forms.Padding(6, 3, 0, 2);
            this.tsLab3_Time.Name = "tsLab3_Time";
            this.tsLab3_Time.Size = new System.Drawing.Size(0, 27);
            // 
            // tsLab4_TimeAll
            // 
            this.tsLab4_TimeAll.Name = "tsLab4_TimeAll";
            this.tsLab4_TimeAll.Size = new System.Drawing.Size(179, 25);
            this.tsLab4_TimeAll.Text = "toolStripStatusLabel1";
            // 
            // tsLab5_ProBarValue
            // 
            this.tsLab5_ProBarValue.Margin = new System.Windows.Forms.Padding(20, 3, 0, 2);
            this.tsLab5_ProBarValue.Name = "tsLab5_ProBarValue";
            this.tsLab5_ProBarValue.Size = new System.Drawing.Size(0, 27);
            // 
            // splitCtr
            // 
            this.splitCtr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitCtr.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitCtr.Location = new System.Drawing.Point(0, 84);
            this.splitCtr.Name = "splitCtr";
            this.splitCtr.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitCtr.Panel1
            // 
            this.splitCtr.Panel1.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.splitCtr.Panel1.Controls.Add(this.panelFun);
            this.splitCtr.Panel1.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            // 
            // splitCtr.Panel2
            // 
            this.splitCtr.Panel2.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.splitCtr.Panel2.Controls.Add(this.msgView);
            this.splitCtr.Panel2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.splitCtr.Panel2MinSize = 0;
            this.splitCtr.Size = new System.Drawing.Size(1940, 411);
            this.splitCtr.SplitterDistance = 382;
            this.splitCtr.TabIndex = 33;
            this.splitCtr.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitCtr_SplitterMoved);
            // 
            // panelFun
            // 
            this.panelFun.BackColor = System.Drawing.SystemColors.Control;
            this.panelFun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFun.Location = new System.Drawing.Point(1, 1);
            this.panelFun.Name = "panelFun";
            this.panelFun.Size = new System.Drawing.Size(1938, 381);
            this.panelFun.TabIndex = 28;
            // 
            // msgView
            // 
            this.msgView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.msgView.Location = new System.Drawing.Point(0, 1);
            this.msgView.Margin = new System.Windows.Forms.Padding(4, 49, 4, 49);
            this.msgView.Name = "msgView";
            this.msgView.Size = new System.Drawing.Size(1940, 24);
            this.msgView.TabIndex = 0;
            // 
            // timerAll
            // 
            this.timerAll.Interval = 1000;
            this.timerAll.Tick += new System.EventHandler(this.timerAll_Tick);
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // tsmiISP
            // 
            this.tsmiISP.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsmiISP.Name = "tsmiISP";
            this.tsmiISP.Padding = new System.Windows.Forms.Padding(0);
            this.tsmiISP.Size = new System.Drawing.Size(43, 29);
            this.tsmiISP.Text = "ISP";
            this.tsmiISP.Click += new System.EventHandler(this.tsmiISP_Click);
            // 
            // tsmiMessageView
            // 
            this.tsmiMessageView.CheckOnClick = true;
            this.tsmiMessageView.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsmiMessageView.Name = "tsmiMessageView";
            this.tsmiMessageView.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsmiMessageView.Size = new System.Drawing.Size(93, 29);
            this.tsmiMessageView.Text = "MsgView";
            this.tsmiMessageView.Click += new System.EventHandler(this.tsmiMessageView_Click);
            // 
            // tsmiConfiguration
            // 
            this.tsmiConfiguration.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPdUtility,
            this.tsmiCancelTask,
            this.tsmiOptions,
            this.toolStripSeparator2,
            this.tsmi_HexToBin,
            this.tsmi_BinToHex,
            this.tsmi_BinToCode,
            this.tsmi_GenRandomFile,
            this.tsmi_GenSequentialFile,
            this.tsmi_HexToCode,
            this.tsmi_903_MTP2BIN,
            this.tsmi_GenCRC_PD,
            this.tsmi_T1,
            this.toolStripSeparator1,
            this.tsmiAbout});
            this.tsmiConfiguration.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsmiConfiguration.Name = "tsmiConfiguration";
            this.tsmiConfiguration.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsmiConfiguration.Size = new System.Drawing.Size(62, 29);
            this.tsmiConfiguration.Text = "Tools";
            // 
            // tsmiPdUtility
            // 
            this.tsmiPdUtility.Image = global::DrateTo.Properties.Resources.Config_16_b1;
            this.tsmiPdUtility.Name = "tsmiPdUtility";
            this.tsmiPdUtility.Size = new System.Drawing.Size(280, 34);
            this.tsmiPdUtility.Text = "Formatter / Convert";
            this.tsmiPdUtility.Click += new System.EventHandler(this.tsmiPdUtility_Click);
            // 
            // tsmiCancelTask
            // 
            this.tsmiCancelTask.Name = "tsmiCancelTask";
            this.tsmiCancelTask.Size = new System.Drawing.Size(280, 34);
            this.tsmiCancelTask.Text = "Cancel Task";
            this.tsmiCancelTask.Click += new System.EventHandler(this.tsmiCancelTask_Click);
            // 
            // tsmiOptions
            // 
            this.tsmiOptions.Name = "tsmiOptions";
            this.tsmiOptions.Size = new System.Drawing.Size(280, 34);
            this.tsmiOptions.Text = "Options";
            this.tsmiOptions.Click += new System.EventHandler(this.tsmiOptions_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(277, 6);
            // 
            // tsmi_HexToBin
            // 
            this.tsmi_HexToBin.Name = "tsmi_HexToBin";
            this.tsmi_HexToBin.Size = new System.Drawing.Size(280, 34);
            this.tsmi_HexToBin.Text = "Hex to Bin";
            this.tsmi_HexToBin.Click += new System.EventHandler(this.tsmi_HexToBin_Click);
            // 
            // tsmi_BinToHex
            // 
            this.tsmi_BinToHex.Name = "tsmi_BinToHex";
            this.tsmi_BinToHex.Size = new System.Drawing.Size(280, 34);
            this.tsmi_BinToHex.Text = "Bin to Hex";
            this.tsmi_BinToHex.Click += new System.EventHandler(this.tsmi_BinToHex_Click);
            // 
            // tsmi_BinToCode
            // 
            this.tsmi_BinToCode.Name = "tsmi_BinToCode";
            this.tsmi_BinToCode.Size = new System.Drawing.Size(280, 34);
            this.tsmi_BinToCode.Text = "Bin to Code";
            this.tsmi_BinToCode.Click += new System.EventHandler(this.tsmi_BinToCode_Click);
            // 
            // tsmi_GenRandomFile
            // 
            this.tsmi_GenRandomFile.Name = "tsmi_GenRandomFile";
            this.tsmi_GenRandomFile.Size = new System.Drawing.Size(280, 34);
            this.tsmi_GenRandomFile.Text = "Gen Random File";
            this.tsmi_GenRandomFile.Click += new System.EventHandler(this.tsmi_GenRandomFile_Click);
            // 
            // tsmi_GenSequentialFile
            // 
            this.tsmi_GenSequentialFile.Name = "tsmi_GenSequentialFile";
            this.tsmi_GenSequentialFile.Size = new System.Drawing.Size(280, 34);
            this.tsmi_GenSequentialFile.Text = "Gen Sequential File";
            this.tsmi_GenSequentialFile.Click += new System.EventHandler(this.tsmi_GenSequentialFile_Click);
            // 
            // tsmi_HexToCode
            // 
            this.tsmi_HexToCode.Name = "tsmi_HexToCode";
            this.tsmi_HexToCode.Size = new System.Drawing.Size(280, 34);
            this.tsmi_HexToCode.Text = "Hex to Code";
            this.tsmi_HexToCode.Click += new System.EventHandler(this.tsmi_HexToCode_Click);
            // 
            // tsmi_903_MTP2BIN
            // 
            this.tsmi_903_MTP2BIN.Name = "tsmi_903_MTP2BIN";
            this.tsmi_903_MTP2BIN.Size = new System.Drawing.Size(280, 34);
            this.tsmi_903_MTP2BIN.Text = "903 MTP to BIN";
            this.tsmi_903_MTP2BIN.Click += new System.EventHandler(this.tsmi_903_MTP2BIN_Click);
            // 
            // tsmi_T1
            // 
            this.tsmi_T1.Name = "tsmi_T1";
            this.tsmi_T1.Size = new System.Drawing.Size(280, 34);
            this.tsmi_T1.Text = "T1";
            this.tsmi_T1.Click += new System.EventHandler(this.tsmi_T1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(277, 6);
            // 
            // tsmiAbout
            // 
            this.tsmiAbout.Name = "tsmiAbout";
            this.tsmiAbout.Size = new System.Drawing.Size(280, 34);
            this.tsmiAbout.Text = "About";
            this.tsmiAbout.Click += new System.EventHandler(this.tsmiAbout_Click);
            // 
            // menuStripMain
            // 
            this.menuStripMain.GripMargin = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.menuStripMain.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiISP,
            this.tsmiRegMap,
            this.tsmiUtility,
            this.tsmiALRATRO,
            this.tsmiNORBETIX3Knl,
            this.tsmiAvCapture,
            this.tsmiEmarker,
            this.tsmiPDTools,
            this.tsmiHDMICable,
            this.tsmiUcsi,
            this.tsmiHwSetting,
            this.tsmiConfiguration,
            this.tsmiMessageView,
            this.tsmiDevice,
            this.tsCboBox_USB});
            this.menuStripMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.menuStripMain.Location = new System.Drawing.Point(0, 53);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Padding = new System.Windows.Forms.Padding(6, 1, 0, 1);
            this.menuStripMain.Size = new System.Drawing.Size(1940, 31);
            this.menuStripMain.TabIndex = 31;
            this.menuStripMain.Text = "menuStrip1";
            // 
            // tsmiRegMap
            // 
            this.tsmiRegMap.CheckOnClick = true;
            this.tsmiRegMap.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsmiRegMap.Name = "tsmiRegMap";
            this.tsmiRegMap.Padding = new System.Windows.Forms.Padding(0);
            this.tsmiRegMap.Size = new System.Drawing.Size(86, 29);
            this.tsmiRegMap.Text = "RegMap";
            this.tsmiRegMap.Click += new System.EventHandler(this.tsmiRegMap_Click);
            // 
            // tsmiUtility
            // 
            this.tsmiUtility.CheckOnClick = true;
            this.tsmiUtility.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsmiUtility.Name = "tsmiUtility";
            this.tsmiUtility.Padding = new System.Windows.Forms.Padding(0);
            this.tsmiUtility.Size = new System.Drawing.Size(71, 29);
            this.tsmiUtility.Text = "Utility";
            this.tsmiUtility.Click += new System.EventHandler(this.tsmiUtility_Click);
            // 
            // tsmiALRATRO
            // 
            this.tsmiALRATRO.CheckOnClick = true;
            this.tsmiALRATRO.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_Bench,
            this.tsmi_UsbLinkTest,
            this.tsmiEJ52X_ConfigSet,
            this.tsmiEJ52X_AccTest,
            this.tsmi_BitstreamDecode});
            this.tsmiALRATRO.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsmiALRATRO.Name = "tsmiALRATRO";
            this.tsmiALRATRO.Padding = new System.Windows.Forms.Padding(0);
            this.tsmiALRATRO.Size = new System.Drawing.Size(71, 29);
            this.tsmiALRATRO.Text = "ALRATRO";
            // 
            // tsmi_Bench
            // 
            this.tsmi_Bench.Name = "tsmi_Bench";
            this.tsmi_Bench.Size = new System.Drawing.Size(263, 34);
            this.tsmi_Bench.Text = "Bench";
            this.tsmi_Bench.Click += new System.EventHandler(this.tsmi_Bench_Click);
            // 
            // tsmi_UsbLinkTest
            // 
            this.tsmi_UsbLinkTest.Name = "tsmi_UsbLinkTest";
            this.tsmi_UsbLinkTest.Size = new System.Drawing.Size(263, 34);
            this.tsmi_UsbLinkTest.Text = "USB Link Test";
            this.tsmi_UsbLinkTest.Click += new System.EventHandler(this.tsmi_UsbLinkTest_Click);
            // 
            // tsmiEJ52X_ConfigSet
            // 
            this.tsmiEJ52X_ConfigSet.Name = "tsmiEJ52X_ConfigSet";
            this.tsmiEJ52X_ConfigSet.Size = new System.Drawing.Size(263, 34);
            this.tsmiEJ52X_ConfigSet.Text = "Config Set";
            this.tsmiEJ52X_ConfigSet.Visible = false;
            this.tsmiEJ52X_ConfigSet.Click += new System.EventHandler(this.tsmiEJ52X_ConfigSet_Click);
            // 
            // tsmiEJ52X_AccTest
            // 
            this.tsmiEJ52X_AccTest.Name = "tsmiEJ52X_AccTest";
            this.tsmiEJ52X_AccTest.Size = new System.Drawing.Size(263, 34);
            this.tsmiEJ52X_AccTest.Text = "Access Test";
            this.tsmiEJ52X_AccTest.Click += new System.EventHandler(this.tsmiEJ52X_AccTest_Click);
            // 
            // tsmi_BitstreamDecode
            // 
            this.tsmi_BitstreamDecode.Name = "tsmi_BitstreamDecode";
            this.tsmi_BitstreamDecode.Size = new System.Drawing.Size(263, 34);
            this.tsmi_BitstreamDecode.Text = "Bitstream Decode";
            this.tsmi_BitstreamDecode.Click += new System.EventHandler(this.tsmi_BitstreamDecode_Click);
            // 
            // tsmiNORBETIX3Knl
            // 
            this.tsmiNORBETIX3Knl.CheckOnClick = true;
            this.tsmiNORBETIX3Knl.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_AVCapture,
            this.tsmi_DescGen});
            this.tsmiNORBETIX3Knl.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsmiNORBETIX3Knl.Name = "tsmiNORBETIX3Knl";
            this.tsmiNORBETIX3Knl.Padding = new System.Windows.Forms.Padding(0);
            this.tsmiNORBETIX3Knl.Size = new System.Drawing.Size(100, 29);
            this.tsmiNORBETIX3Knl.Text = "NORBETIX3Knl";
            // 
            // tsmi_AVCapture
            // 
            this.tsmi_AVCapture.Name = "tsmi_AVCapture";
            this.tsmi_AVCapture.Size = new System.Drawing.Size(290, 34);
            this.tsmi_AVCapture.Text = "AVCapture";
            this.tsmi_AVCapture.Click += new System.EventHandler(this.tsmi_AVCapture_Click);
            // 
            // tsmi_DescGen
            // 
            this.tsmi_DescGen.Name = "tsmi_DescGen";
            this.tsmi_DescGen.Size = new System.Drawing.Size(290, 34);
            this.tsmi_DescGen.Text = "Descriptor Generator";
            this.tsmi_DescGen.Click += new System.EventHandler(this.tsmi_DescGen_Click);
            // 
            // tsmiAvCapture
            // 
            this.tsmiAvCapture.CheckOnClick = true;
            this.tsmiAvCapture.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsmiAvCapture.Name = "tsmiAvCapture";
            this.tsmiAvCapture.Padding = new System.Windows.Forms.Padding(0);
            this.tsmiAvCapture.Size = new System.Drawing.Size(108, 29);
            this.tsmiAvCapture.Text = "AVCapture";
            this.tsmiAvCapture.Click += new System.EventHandler(this.tsmiAvCapture_Click);
            // 
            // tsmiEmarker
            // 
            this.tsmiEmarker.CheckOnClick = true;
            this.tsmiEmarker.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsmiEmarker.Name = "tsmiEmarker";
            this.tsmiEmarker.Padding = new System.Windows.Forms.Padding(0);
            this.tsmiEmarker.Size = new System.Drawing.Size(85, 29);
            this.tsmiEmarker.Text = "eMarker";
            this.tsmiEmarker.Click += new System.EventHandler(this.tsmiEmarker_Click);
            // 
            // tsmiPDTools
            // 
            this.tsmiPDTools.CheckOnClick = true;
            this.tsmiPDTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_Redriver});
            this.tsmiPDTools.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsmiPDTools.Name = "tsmiPDTools";
            this.tsmiPDTools.Padding = new System.Windows.Forms.Padding(0);
            this.tsmiPDTools.Size = new System.Drawing.Size(93, 29);
            this.tsmiPDTools.Text = "PD_Tools";
            // 
            // tsmi_Redriver
            // 
            this.tsmi_Redriver.Name = "tsmi_Redriver";
            this.tsmi_Redriver.Size = new System.Drawing.Size(270, 34);
            this.tsmi_Redriver.Text = "Redriver Tuning";
            this.tsmi_Redriver.Click += new System.EventHandler(this.tsmi_Redriver_Click);
            // 
            // tsmiHDMICable
            // 
            this.tsmiHDMICable.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsmiHDMICable.Name = "tsmiHDMICable";
            this.tsmiHDMICable.Padding = new System.Windows.Forms.Padding(0);
            this.tsmiHDMICable.Size = new System.Drawing.Size(111, 29);
            this.tsmiHDMICable.Text = "HdmiCable";
            this.tsmiHDMICable.Click += new System.EventHandler(this.tsmiHDMICable_Click);
            // 
            // tsmiUcsi
            // 
            this.tsmiUcsi.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsmiUcsi.Name = "tsmiUcsi";
            this.tsmiUcsi.Padding = new System.Windows.Forms.Padding(0);
            this.tsmiUcsi.Size = new System.Drawing.Size(56, 29);
            this.tsmiUcsi.Text = "UCSI";
            this.tsmiUcsi.Click += new System.EventHandler(this.tsmiUcsi_Click);
            // 
            // tsmiHwSetting
            // 
            this.tsmiHwSetting.CheckOnClick = true;
            this.tsmiHwSetting.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsmiHwSetting.Name = "tsmiHwSetting";
            this.tsmiHwSetting.Padding = new System.Windows.Forms.Padding(0);
            this.tsmiHwSetting.Size = new System.Drawing.Size(105, 29);
            this.tsmiHwSetting.Text = "HwSetting";
            this.tsmiHwSetting.Click += new System.EventHandler(this.tsmiHwSetting_Click);
            // 
            // tsmiDevice
            // 
            this.tsmiDevice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiDevice.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsmiDevice.Name = "tsmiDevice";
            this.tsmiDevice.Padding = new System.Windows.Forms.Padding(0);
            this.tsmiDevice.Size = new System.Drawing.Size(73, 29);
            this.tsmiDevice.Text = "Device";
            this.tsmiDevice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tsCboBox_USB
            // 
            this.tsCboBox_USB.AutoSize = false;
            this.tsCboBox_USB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCboBox_USB.Items.AddRange(new object[] {
            "aaa",
            "bbb",
            "ccc"});
            this.tsCboBox_USB.Margin = new System.Windows.Forms.Padding(1, -1, 1, -3);
            this.tsCboBox_USB.Name = "tsCboBox_USB";
            this.tsCboBox_USB.Size = new System.Drawing.Size(360, 33);
            this.tsCboBox_USB.SelectedIndexChanged += new System.EventHandler(this.tsCboBox_USB_SelectedIndexChanged);
            this.tsCboBox_USB.TextChanged += new System.EventHandler(this.tsCboBox_USB_TextChanged);
            // 
            // menuStripSecond
            // 
            this.menuStripSecond.GripMargin = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.menuStripSecond.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menuStripSecond.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsTxtBox_Hex,
            this.tsTxtBox_Dec,
            this.tsTxtBox_Bin,
            this.tsTxtBox_DecSign});
            this.menuStripSecond.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.menuStripSecond.Location = new System.Drawing.Point(0, 30);
            this.menuStripSecond.Name = "menuStripSecond";
            this.menuStripSecond.Padding = new System.Windows.Forms.Padding(6, 1, 0, 1);
            this.menuStripSecond.Size = new System.Drawing.Size(1940, 22);
            this.menuStripSecond.TabIndex = 35;
            this.menuStripSecond.Text = "menuStrip1";
            // 
            // tsTxtBox_Hex
            // 
            this.tsTxtBox_Hex.AutoSize = false;
            this.tsTxtBox_Hex.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.tsTxtBox_Hex.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tsTxtBox_Hex.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tsTxtBox_Hex.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsTxtBox_Hex.ForeColor = System.Drawing.Color.Gray;
            this.tsTxtBox_Hex.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tsTxtBox_Hex.MaxLength = 15;
            this.tsTxtBox_Hex.Name = "tsTxtBox_Hex";
            this.tsTxtBox_Hex.Size = new System.Drawing.Size(120, 15);
            this.tsTxtBox_Hex.Text = "HEX";
            this.tsTxtBox_Hex.ToolTipText = "HEX";
            this.tsTxtBox_Hex.Enter += new System.EventHandler(this.tsTxtBox_Hex_Enter);
            this.tsTxtBox_Hex.Leave += new System.EventHandler(this.tsTxtBox_Hex_Leave);
            this.tsTxtBox_Hex.TextChanged += new System.EventHandler(this.tsTxtBox_Hex_TextChanged);
            // 
            // tsTxtBox_Dec
            // 
            this.tsTxtBox_Dec.AutoSize = false;
            this.tsTxtBox_Dec.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tsTxtBox_Dec.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tsTxtBox_Dec.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tsTxtBox_Dec.Font = new System.Drawing.Font("Consolas", 9F);
            this.tsTxtBox_Dec.ForeColor = System.Drawing.Color.Gray;
            this.tsTxtBox_Dec.Margin = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this.tsTxtBox_Dec.MaxLength = 18;
            this.tsTxtBox_Dec.Name = "tsTxtBox_Dec";
            this.tsTxtBox_Dec.Size = new System.Drawing.Size(145, 18);
            this.tsTxtBox_Dec.Text = "DEC";
            this.tsTxtBox_Dec.ToolTipText = "DEC";
            this.tsTxtBox_Dec.Enter += new System.EventHandler(this.tsTxtBox_Dec_Enter);
            this.tsTxtBox_Dec.Leave += new System.EventHandler(this.tsTxtBox_Dec_Leave);
            this.tsTxtBox_Dec.TextChanged += new System.EventHandler(this.tsTxtBox_Dec_TextChanged);
            // 
            // tsTxtBox_Bin
            // 
            this.tsTxtBox_Bin.AutoSize = false;
            this.tsTxtBox_Bin.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tsTxtBox_Bin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tsTxtBox_Bin.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tsTxtBox_Bin.Font = new System.Drawing.Font("Consolas", 9F);
            this.tsTxtBox_Bin.ForeColor = System.Drawing.Color.Gray;
            this.tsTxtBox_Bin.Margin = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this.tsTxtBox_Bin.MaxLength = 60;
            this.tsTxtBox_Bin.Name = "tsTxtBox_Bin";
            this.tsTxtBox_Bin.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsTxtBox_Bin.Size = new System.Drawing.Size(568, 18);
            this.tsTxtBox_Bin.Text = "BIN";
            this.tsTxtBox_Bin.ToolTipText = "BIN";
            this.tsTxtBox_Bin.Enter += new System.EventHandler(this.tsTxtBox_Bin_Enter);
            this.tsTxtBox_Bin.Leave += new System.EventHandler(this.tsTxtBox_Bin_Leave);
            this.tsTxtBox_Bin.TextChanged += new System.EventHandler(this.tsTxtBox_Bin_TextChanged);
            // 
            // tsTxtBox_DecSign
            // 
            this.tsTxtBox_DecSign.AutoSize = false;
            this.tsTxtBox_DecSign.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.tsTxtBox_DecSign.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tsTxtBox_DecSign.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tsTxtBox_DecSign.Font = new System.Drawing.Font("Consolas", 9F);
            this.tsTxtBox_DecSign.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsTxtBox_DecSign.Margin = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this.tsTxtBox_DecSign.MaxLength = 18;
            this.tsTxtBox_DecSign.Name = "tsTxtBox_DecSign";
            this.tsTxtBox_DecSign.ReadOnly = true;
            this.tsTxtBox_DecSign.Size = new System.Drawing.Size(145, 18);
            this.tsTxtBox_DecSign.Text = "DEC";
            this.tsTxtBox_DecSign.ToolTipText = "DEC";
            // 
            // pictureBox_Line
            // 
            this.pictureBox_Line.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox_Line.Location = new System.Drawing.Point(0, 495);
            this.pictureBox_Line.Name = "pictureBox_Line";
            this.pictureBox_Line.Size = new System.Drawing.Size(1940, 1);
            this.pictureBox_Line.TabIndex = 34;
            this.pictureBox_Line.TabStop = false;
            // 
            // pictureBox_LineSecond
            // 
            this.pictureBox_LineSecond.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox_LineSecond.Location = new System.Drawing.Point(0, 52);
            this.pictureBox_LineSecond.Name = "pictureBox_LineSecond";
            this.pictureBox_LineSecond.Size = new System.Drawing.Size(1940, 1);
            this.pictureBox_LineSecond.TabIndex = 34;
            this.pictureBox_LineSecond.TabStop = false;
            // 
            // panelTitle
            // 
            this.panelTitle.BackgroundImage = global::DrateTo.Properties.Resources.LogoTitleR_01;
            this.panelTitle.Controls.Add(this.lab_Ver);
            this.panelTitle.Controls.Add(this.picBoxLogo);
            this.panelTitle.Controls.Add(this.label_FunctionString);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(1940, 30);
            this.panelTitle.TabIndex = 25;
            // 
            // lab_Ver
            // 
            this.lab_Ver.AutoSize = true;
            this.lab_Ver.BackColor = System.Drawing.Color.Transparent;
            this.lab_Ver.Dock = System.Windows.Forms.DockStyle.Right;
            this.lab_Ver.Font = new System.Drawing.Font("Segoe UI Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Ver.ForeColor = System.Drawing.Color.White;
            this.lab_Ver.Location = new System.Drawing.Point(1807, 0);
            this.lab_Ver.Name = "lab_Ver";
            this.lab_Ver.Padding = new System.Windows.Forms.Padding(0, 13, 0, 0);
            this.lab_Ver.Size = new System.Drawing.Size(33, 36);
            this.lab_Ver.TabIndex = 10;
            this.lab_Ver.Text = "ver";
            // 
            // picBoxLogo
            // 
            this.picBoxLogo.Dock = System.Windows.Forms.DockStyle.Right;
            this.picBoxLogo.ErrorImage = null;
            this.picBoxLogo.Image = global::DrateTo.Properties.Resources.LogoTitleR_03;
            this.picBoxLogo.InitialImage = null;
            this.picBoxLogo.Location = new System.Drawing.Point(1840, 0);
            this.picBoxLogo.Name = "picBoxLogo";
            this.picBoxLogo.Size = new System.Drawing.Size(100, 30);
            this.picBoxLogo.TabIndex = 0;
            this.picBoxLogo.TabStop = false;
            this.picBoxLogo.Click += new System.EventHandler(this.picBoxLogo_Click);
            // 
            // label_FunctionString
            // 
            this.label_FunctionString.AutoSize = true;
            this.label_FunctionString.BackColor = System.Drawing.Color.Transparent;
            this.label_FunctionString.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_FunctionString.ForeColor = System.Drawing.Color.White;
            this.label_FunctionString.Location = new System.Drawing.Point(3, 3);
            this.label_FunctionString.Name = "label_FunctionString";
            this.label_FunctionString.Padding = new System.Windows.Forms.Padding(3);
            this.label_FunctionString.Size = new System.Drawing.Size(91, 35);
            this.label_FunctionString.TabIndex = 4;
            this.label_FunctionString.Text = "label1";
            // 
            // tsmi_GenCRC_PD
            // 
            this.tsmi_GenCRC_PD.Name = "tsmi_GenCRC_PD";
            this.tsmi_GenCRC_PD.Size = new System.Drawing.Size(280, 34);
            this.tsmi_GenCRC_PD.Text = "Gen PD_Image_CRC";
            this.tsmi_GenCRC_PD.Click += new System.EventHandler(this.tsmi_GenCRC_PD_Click);
            // 
            // FMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1940, 528);
            this.Controls.Add(this.splitCtr);
            this.Controls.Add(this.pictureBox_Line);
            this.Controls.Add(this.statusStripMain);
            this.Controls.Add(this.menuStripMain);
            this.Controls.Add(this.pictureBox_LineSecond);
            this.Controls.Add(this.menuStripSecond);
            this.Controls.Add(this.panelTitle);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FMain_FormClosed);
            this.Load += new System.EventHandler(this.FMain_Load);
            this.SizeChanged += new System.EventHandler(this.FMain_SizeChanged);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FMain_HelpRequested);
            this.statusStripMain.ResumeLayout(false);
            this.statusStripMain.PerformLayout();
            this.splitCtr.Panel1.ResumeLayout(false);
            this.splitCtr.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitCtr)).EndInit();
            this.splitCtr.ResumeLayout(false);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.menuStripSecond.ResumeLayout(false);
            this.menuStripSecond.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_LineSecond)).EndInit();
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_FunctionString;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label lab_Ver;
        private System.Windows.Forms.PictureBox picBoxLogo;
        private System.Windows.Forms.StatusStrip statusStripMain;
        private System.Windows.Forms.ToolStripStatusLabel tsLab1;
        private System.Windows.Forms.ToolStripStatusLabel tsLab2;
        private System.Windows.Forms.ToolStripStatusLabel tsLab6;
        private System.Windows.Forms.ToolStripProgressBar tsProBar;
        private System.Windows.Forms.ToolStripStatusLabel tsLab3_Time;
        private System.Windows.Forms.ToolStripStatusLabel tsLab5_ProBarValue;
        private System.Windows.Forms.SplitContainer splitCtr;
        private System.Windows.Forms.Panel panelFun;
        private DrateTo.Util.MsgView msgView;
        private System.Windows.Forms.PictureBox pictureBox_Line;
        private System.Windows.Forms.PictureBox pictureBox_LineSecond;
        private System.Windows.Forms.Timer timerAll;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ToolStripStatusLabel tsLab4_TimeAll;
        private System.Windows.Forms.ToolStripMenuItem tsmiISP;
        private System.Windows.Forms.ToolStripMenuItem tsmiMessageView;
        private System.Windows.Forms.ToolStripMenuItem tsmiConfiguration;
        private System.Windows.Forms.ToolStripMenuItem tsmiCancelTask;
        private System.Windows.Forms.ToolStripMenuItem tsmiOptions;
        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiRegMap;
        private System.Windows.Forms.ToolStripMenuItem tsmiHwSetting;
        private System.Windows.Forms.ToolStripMenuItem tsmiUtility;
        private System.Windows.Forms.ToolStripMenuItem tsmiPdUtility;
        private System.Windows.Forms.ToolStripComboBox tsCboBox_USB;
        private System.Windows.Forms.ToolStripMenuItem tsmiAbout;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiUcsi;
        private System.Windows.Forms.MenuStrip menuStripSecond;
        private System.Windows.Forms.ToolStripTextBox tsTxtBox_Hex;
        private System.Windows.Forms.ToolStripTextBox tsTxtBox_Dec;
        private System.Windows.Forms.ToolStripTextBox tsTxtBox_Bin;
        private System.Windows.Forms.ToolStripMenuItem tsmiDevice;
        private System.Windows.Forms.ToolStripTextBox tsTxtBox_DecSign;
        private System.Windows.Forms.ToolStripMenuItem tsmiALRATRO;
        private System.Windows.Forms.ToolStripMenuItem tsmi_HexToBin;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmi_BinToHex;
        private System.Windows.Forms.ToolStripMenuItem tsmi_BinToCode;
        private System.Windows.Forms.ToolStripMenuItem tsmiEJ52X_ConfigSet;
        private System.Windows.Forms.ToolStripMenuItem tsmiEJ52X_AccTest;
        private System.Windows.Forms.ToolStripMenuItem tsmiHDMICable;
        private System.Windows.Forms.ToolStripMenuItem tsmi_GenRandomFile;
        private System.Windows.Forms.ToolStripMenuItem tsmi_HexToCode;
        private System.Windows.Forms.ToolStripMenuItem tsmiAvCapture;
        private System.Windows.Forms.ToolStripMenuItem tsmiEmarker;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Bench;
        private System.Windows.Forms.ToolStripMenuItem tsmiNORBETIX3Knl;
        private System.Windows.Forms.ToolStripMenuItem tsmi_UsbLinkTest;
        private System.Windows.Forms.ToolStripMenuItem tsmi_BitstreamDecode;
        private System.Windows.Forms.ToolStripMenuItem tsmi_AVCapture;
        private System.Windows.Forms.ToolStripMenuItem tsmi_DescGen;
        private System.Windows.Forms.ToolStripMenuItem tsmiPDTools;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Redriver;
        private System.Windows.Forms.ToolStripMenuItem tsmi_GenSequentialFile;
        private System.Windows.Forms.ToolStripMenuItem tsmi_T1;
        private System.Windows.Forms.ToolStripMenuItem tsmi_903_MTP2BIN;
        private System.Windows.Forms.ToolStripMenuItem tsmi_GenCRC_PD;
    }
}

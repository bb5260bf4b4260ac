using Be.Windows.Forms;
using XPTable.Editors;
using XPTable.Renderers;
namespace DrateTo.FunRegMap
{
    partial class UC_RegMap
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.btnExecute = new System.Windows.Forms.Button();
            this.cboBox_RegType = new System.Windows.Forms.ComboBox();
            this.labConfig = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.splitCtr = new System.Windows.Forms.SplitContainer();
            this.txtBox_RstData = new System.Windows.Forms.TextBox();
            this.lab_Time = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cboBox_Path = new System.Windows.Forms.ComboBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btn_PathSel = new System.Windows.Forms.Button();
            this.btn_PathExec = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.numUD_LoopInterval = new System.Windows.Forms.NumericUpDown();
            this.chkBox_Log = new System.Windows.Forms.CheckBox();
            this.chkBox_Loop = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_Previous = new System.Windows.Forms.Button();
            this.btn_Next = new System.Windows.Forms.Button();
            this.btnGetInfo = new System.Windows.Forms.Button();
            this.lab_Refresh = new System.Windows.Forms.Label();
            this.txtBox_Bin = new System.Windows.Forms.TextBox();
            this.lab_Bin = new System.Windows.Forms.Label();
            this.cboBox_InfoType = new System.Windows.Forms.ComboBox();
            this.cboBoxDisplayDigit = new System.Windows.Forms.ComboBox();
            this.txtBox_Dec = new System.Windows.Forms.TextBox();
            this.btn_Start = new System.Windows.Forms.Button();
            this.tableBin = new XPTable.Models.Table();
            this.colModelBin = new XPTable.Models.ColumnModel();
            this.txtCol_h = new XPTable.Models.TextColumn();
            this.txtCol_0 = new XPTable.Models.TextColumn();
            this.txtCol_1 = new XPTable.Models.TextColumn();
            this.txtCol_2 = new XPTable.Models.TextColumn();
            this.txtCol_3 = new XPTable.Models.TextColumn();
            this.txtCol_4 = new XPTable.Models.TextColumn();
            this.txtCol_5 = new XPTable.Models.TextColumn();
            this.txtCol_6 = new XPTable.Models.TextColumn();
            this.txtCol_7 = new XPTable.Models.TextColumn();
            this.txtCol_8 = new XPTable.Models.TextColumn();
            this.txtCol_9 = new XPTable.Models.TextColumn();
            this.txtCol_A = new XPTable.Models.TextColumn();
            this.txtCol_B = new XPTable.Models.TextColumn();
            this.txtCol_C = new XPTable.Models.TextColumn();
            this.txtCol_D = new XPTable.Models.TextColumn();
            this.txtCol_E = new XPTable.Models.TextColumn();
            this.txtCol_F = new XPTable.Models.TextColumn();
            this.tableModelBin = new XPTable.Models.TableModel();
            this.btn_Snapshot = new System.Windows.Forms.Button();
            this.numUD_ReadLen = new System.Windows.Forms.NumericUpDown();
            this.hexEdit_ReadStartAddr = new DrateTo.Util.HexEdit();
            this.timerLoop = new System.Windows.Forms.Timer(this.components);
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.timerGetData = new System.Windows.Forms.Timer(this.components);
            this.textColumn1 = new XPTable.Models.TextColumn();
            this.textColumn2 = new XPTable.Models.TextColumn();
            this.textColumn3 = new XPTable.Models.TextColumn();
            this.textColumn4 = new XPTable.Models.TextColumn();
            this.textColumn5 = new XPTable.Models.TextColumn();
            this.tabCtrl.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitCtr)).BeginInit();
            this.splitCtr.Panel1.SuspendLayout();
            this.splitCtr.Panel2.SuspendLayout();
            this.splitCtr.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_LoopInterval)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tableBin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ReadLen)).BeginInit();
            this.SuspendLayout();
            // 
            // tabCtrl
            // 
            this.tabCtrl.Controls.Add(this.tabPage1);
            this.tabCtrl.Controls.Add(this.tabPage2);
            this.tabCtrl.Controls.Add(this.tabPage3);
            this.tabCtrl.Controls.Add(this.tabPage4);
            this.tabCtrl.Controls.Add(this.tabPage5);
            this.tabCtrl.Controls.Add(this.tabPage6);
            this.tabCtrl.Controls.Add(this.tabPage7);
            this.tabCtrl.Controls.Add(this.tabPage8);
            this.tabCtrl.Controls.Add(this.tabPage9);
            this.tabCtrl.Controls.Add(this.tabPage10);
            this.tabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrl.ItemSize = new System.Drawing.Size(28, 18);
            this.tabCtrl.Location = new System.Drawing.Point(0, 0);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(310, 373);
            this.tabCtrl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabCtrl.TabIndex = 105;
            this.tabCtrl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabCtrl_KeyDown);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(302, 347);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "1";
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(302, 347);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "2";
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(302, 347);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "3";
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(302, 347);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "4";
            // 
            // tabPage5
            // 
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(302, 347);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "5";
            // 
            // tabPage6
            // 
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(302, 347);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "6";
            // 
            // tabPage7
            // 
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(302, 347);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "7";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // tabPage8
            // 
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(302, 347);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "8";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // tabPage9
            // 
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(302, 347);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "9";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // tabPage10
            // 
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(302, 347);
            this.tabPage10.TabIndex = 9;
            this.tabPage10.Text = "10";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // btnExecute
            // 
            this.btnExecute.Location = new System.Drawing.Point(265, 43);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(66, 23);
            this.btnExecute.TabIndex = 109;
            this.btnExecute.Text = "Execute";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // cboBox_RegType
            // 
            this.cboBox_RegType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_RegType.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBox_RegType.FormattingEnabled = true;
            this.cboBox_RegType.Location = new System.Drawing.Point(2, 24);
            this.cboBox_RegType.Name = "cboBox_RegType";
            this.cboBox_RegType.Size = new System.Drawing.Size(377, 28);
            this.cboBox_RegType.TabIndex = 111;
            this.cboBox_RegType.SelectedIndexChanged += new System.EventHandler(this.cboBox_RegType_SelectedIndexChanged);
            // 
            // labConfig
            // 
            this.labConfig.AutoSize = true;
            this.labConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.labConfig.Location = new System.Drawing.Point(0, 0);
            this.labConfig.Name = "labConfig";
            this.labConfig.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.labConfig.Size = new System.Drawing.Size(55, 27);
            this.labConfig.TabIndex = 113;
            this.labConfig.Text = "Config";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(878, 439);
            this.panel1.TabIndex = 116;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.splitCtr);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(382, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(496, 439);
            this.panel3.TabIndex = 148;
            // 
            // splitCtr
            // 
            this.splitCtr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitCtr.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitCtr.IsSplitterFixed = true;
            this.splitCtr.Location = new System.Drawing.Point(0, 66);
            this.splitCtr.Name = "splitCtr";
            // 
            // splitCtr.Panel1
            // 
            this.splitCtr.Panel1.Controls.Add(this.txtBox_RstData);
            this.splitCtr.Panel1.Controls.Add(this.lab_Time);
            // 
            // splitCtr.Panel2
            // 
            this.splitCtr.Panel2.Controls.Add(this.tabCtrl);
            this.splitCtr.Size = new System.Drawing.Size(496, 373);
            this.splitCtr.SplitterDistance = 185;
            this.splitCtr.SplitterWidth = 1;
            this.splitCtr.TabIndex = 146;
            // 
            // txtBox_RstData
            // 
            this.txtBox_RstData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBox_RstData.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox_RstData.Location = new System.Drawing.Point(0, 21);
            this.txtBox_RstData.Multiline = true;
            this.txtBox_RstData.Name = "txtBox_RstData";
            this.txtBox_RstData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtBox_RstData.Size = new System.Drawing.Size(185, 352);
            this.txtBox_RstData.TabIndex = 115;
            // 
            // lab_Time
            // 
            this.lab_Time.Dock = System.Windows.Forms.DockStyle.Top;
            this.lab_Time.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Time.Location = new System.Drawing.Point(0, 0);
            this.lab_Time.Name = "lab_Time";
            this.lab_Time.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lab_Time.Size = new System.Drawing.Size(185, 21);
            this.lab_Time.TabIndex = 137;
            this.lab_Time.Text = "Time";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.cboBox_Path);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Controls.Add(this.labConfig);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.btnExecute);
            this.panel4.Controls.Add(this.numUD_LoopInterval);
            this.panel4.Controls.Add(this.chkBox_Log);
            this.panel4.Controls.Add(this.chkBox_Loop);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(496, 66);
            this.panel4.TabIndex = 147;
            // 
            // cboBox_Path
            // 
            this.cboBox_Path.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboBox_Path.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_Path.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cboBox_Path.FormattingEnabled = true;
            this.cboBox_Path.Location = new System.Drawing.Point(0, 27);
            this.cboBox_Path.Name = "cboBox_Path";
            this.cboBox_Path.Size = new System.Drawing.Size(427, 33);
            this.cboBox_Path.TabIndex = 142;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btn_PathSel);
            this.panel5.Controls.Add(this.btn_PathExec);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(427, 27);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(69, 39);
            this.panel5.TabIndex = 145;
            // 
            // btn_PathSel
            // 
            this.btn_PathSel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_PathSel.Location = new System.Drawing.Point(1, 0);
            this.btn_PathSel.Name = "btn_PathSel";
            this.btn_PathSel.Size = new System.Drawing.Size(26, 23);
            this.btn_PathSel.TabIndex = 143;
            this.btn_PathSel.Text = "...";
            this.btn_PathSel.UseVisualStyleBackColor = true;
            this.btn_PathSel.Click += new System.EventHandler(this.btn_PathSel_Click);
            // 
            // btn_PathExec
            // 
            this.btn_PathExec.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_PathExec.Location = new System.Drawing.Point(27, 0);
            this.btn_PathExec.Name = "btn_PathExec";
            this.btn_PathExec.Size = new System.Drawing.Size(40, 23);
            this.btn_PathExec.TabIndex = 144;
            this.btn_PathExec.Text = "exec";
            this.btn_PathExec.UseVisualStyleBackColor = true;
            this.btn_PathExec.Click += new System.EventHandler(this.btn_PathExec_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(85, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 20);
            this.label1.TabIndex = 139;
            this.label1.Text = "Interval (ms)";
            // 
            // numUD_LoopInterval
            // 
            this.numUD_LoopInterval.Location = new System.Drawing.Point(153, 44);
            this.numUD_LoopInterval.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUD_LoopInterval.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numUD_LoopInterval.Name = "numUD_LoopInterval";
            this.numUD_LoopInterval.Size = new System.Drawing.Size(58, 26);
            this.numUD_LoopInterval.TabIndex = 138;
            this.numUD_LoopInterval.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // chkBox_Log
            // 
            this.chkBox_Log.AutoSize = true;
            this.chkBox_Log.Location = new System.Drawing.Point(220, 47);
            this.chkBox_Log.Name = "chkBox_Log";
            this.chkBox_Log.Size = new System.Drawing.Size(62, 24);
            this.chkBox_Log.TabIndex = 140;
            this.chkBox_Log.Text = "Log";
            this.chkBox_Log.UseVisualStyleBackColor = true;
            // 
            // chkBox_Loop
            // 
            this.chkBox_Loop.AutoSize = true;
            this.chkBox_Loop.Location = new System.Drawing.Point(5, 47);
            this.chkBox_Loop.Name = "chkBox_Loop";
            this.chkBox_Loop.Size = new System.Drawing.Size(71, 24);
            this.chkBox_Loop.TabIndex = 117;
            this.chkBox_Loop.Text = "Loop";
            this.chkBox_Loop.UseVisualStyleBackColor = true;
            this.chkBox_Loop.CheckedChanged += new System.EventHandler(this.chkBox_Loop_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btn_Previous);
            this.panel2.Controls.Add(this.btn_Next);
            this.panel2.Controls.Add(this.btnGetInfo);
            this.panel2.Controls.Add(this.lab_Refresh);
            this.panel2.Controls.Add(this.txtBox_Bin);
            this.panel2.Controls.Add(this.cboBox_RegType);
            this.panel2.Controls.Add(this.lab_Bin);
            this.panel2.Controls.Add(this.cboBox_InfoType);
            this.panel2.Controls.Add(this.cboBoxDisplayDigit);
            this.panel2.Controls.Add(this.txtBox_Dec);
            this.panel2.Controls.Add(this.btn_Start);
            this.panel2.Controls.Add(this.tableBin);
            this.panel2.Controls.Add(this.btn_Snapshot);
            this.panel2.Controls.Add(this.numUD_ReadLen);
            this.panel2.Controls.Add(this.hexEdit_ReadStartAddr);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(382, 439);
            this.panel2.TabIndex = 147;
            // 
            // btn_Previous
            // 
            this.btn_Previous.Location = new System.Drawing.Point(204, 45);
            this.btn_Previous.Name = "btn_Previous";
            this.btn_Previous.Size = new System.Drawing.Size(23, 23);
            this.btn_Previous.TabIndex = 147;
            this.btn_Previous.Text = "<";
            this.btn_Previous.UseVisualStyleBackColor = true;
            this.btn_Previous.Click += new System.EventHandler(this.btn_Previous_Click);
            // 
            // btn_Next
            // 
            this.btn_Next.Location = new System.Drawing.Point(227, 45);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new System.Drawing.Size(23, 23);
            this.btn_Next.TabIndex = 146;
            this.btn_Next.Text = ">";
            this.btn_Next.UseVisualStyleBackColor = true;
            this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
            // 
            // btnGetInfo
            // 
            this.btnGetInfo.Location = new System.Drawing.Point(315, 1);
            this.btnGetInfo.Name = "btnGetInfo";
            this.btnGetInfo.Size = new System.Drawing.Size(65, 23);
            this.btnGetInfo.TabIndex = 114;
            this.btnGetInfo.Text = "Execute";
            this.btnGetInfo.UseVisualStyleBackColor = true;
            this.btnGetInfo.Click += new System.EventHandler(this.btnGetInfo_Click);
            // 
            // lab_Refresh
            // 
            this.lab_Refresh.Image = global::DrateTo.Properties.Resources.RefreshRed;
            this.lab_Refresh.Location = new System.Drawing.Point(3, 78);
            this.lab_Refresh.Name = "lab_Refresh";
            this.lab_Refresh.Size = new System.Drawing.Size(20, 20);
            this.lab_Refresh.TabIndex = 123;
            // 
            // txtBox_Bin
            // 
            this.txtBox_Bin.Font = new System.Drawing.Font("Consolas", 8.25F);
            this.txtBox_Bin.Location = new System.Drawing.Point(123, 80);
            this.txtBox_Bin.Name = "txtBox_Bin";
            this.txtBox_Bin.ReadOnly = true;
            this.txtBox_Bin.Size = new System.Drawing.Size(256, 27);
            this.txtBox_Bin.TabIndex = 121;
            // 
            // lab_Bin
            // 
            this.lab_Bin.AutoSize = true;
            this.lab_Bin.Font = new System.Drawing.Font("Consolas", 8.25F);
            this.lab_Bin.Location = new System.Drawing.Point(123, 68);
            this.lab_Bin.Name = "lab_Bin";
            this.lab_Bin.Size = new System.Drawing.Size(315, 20);
            this.lab_Bin.TabIndex = 145;
            this.lab_Bin.Text = "31         23         15         7";
            // 
            // cboBox_InfoType
            // 
            this.cboBox_InfoType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_InfoType.FormattingEnabled = true;
            this.cboBox_InfoType.Location = new System.Drawing.Point(2, 2);
            this.cboBox_InfoType.Name = "cboBox_InfoType";
            this.cboBox_InfoType.Size = new System.Drawing.Size(312, 28);
            this.cboBox_InfoType.TabIndex = 118;
            this.cboBox_InfoType.SelectedIndexChanged += new System.EventHandler(this.cboBox_InfoType_SelectedIndexChanged);
            // 
            // cboBoxDisplayDigit
            // 
            this.cboBoxDisplayDigit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBoxDisplayDigit.FormattingEnabled = true;
            this.cboBoxDisplayDigit.Items.AddRange(new object[] {
            "1",
            "2",
            "4"});
            this.cboBoxDisplayDigit.Location = new System.Drawing.Point(109, 46);
            this.cboBoxDisplayDigit.Name = "cboBoxDisplayDigit";
            this.cboBoxDisplayDigit.Size = new System.Drawing.Size(34, 28);
            this.cboBoxDisplayDigit.TabIndex = 144;
            this.cboBoxDisplayDigit.SelectedIndexChanged += new System.EventHandler(this.cboBoxDisplayDigit_SelectedIndexChanged);
            // 
            // txtBox_Dec
            // 
            this.txtBox_Dec.Font = new System.Drawing.Font("Consolas", 8.25F);
            this.txtBox_Dec.Location = new System.Drawing.Point(25, 70);
            this.txtBox_Dec.Multiline = true;
            this.txtBox_Dec.Name = "txtBox_Dec";
            this.txtBox_Dec.ReadOnly = true;
            this.txtBox_Dec.Size = new System.Drawing.Size(96, 30);
            this.txtBox_Dec.TabIndex = 120;
            // 
            // btn_Start
            // 
            this.btn_Start.Location = new System.Drawing.Point(315, 45);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(65, 23);
            this.btn_Start.TabIndex = 122;
            this.btn_Start.Text = "Start";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            // 
            // tableBin
            // 
            this.tableBin.BackColor = System.Drawing.Color.Black;
            this.tableBin.BorderColor = System.Drawing.Color.Black;
            this.tableBin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableBin.ColumnModel = this.colModelBin;
            this.tableBin.CustomEditKey = System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt;
            this.tableBin.DataMember = null;
            this.tableBin.DataSourceColumnBinder = dataSourceColumnBinder1;
            dragDropRenderer1.ForeColor = System.Drawing.Color.Red;
            this.tableBin.DragDropRenderer = dragDropRenderer1;
            this.tableBin.Font = new System.Drawing.Font("Courier New", 9.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableBin.ForeColor = System.Drawing.Color.White;
            this.tableBin.GridLinesContrainedToData = false;
            this.tableBin.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableBin.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tableBin.Location = new System.Drawing.Point(2, 101);
            this.tableBin.Name = "tableBin";
            this.tableBin.Scrollable = false;
            this.tableBin.SelectionBackColor = System.Drawing.Color.Yellow;
            this.tableBin.SelectionForeColor = System.Drawing.Color.Black;
            this.tableBin.SelectionStyle = XPTable.Models.SelectionStyle.CellText;
            this.tableBin.Size = new System.Drawing.Size(385, 291);
            this.tableBin.TabIndex = 124;
            this.tableBin.TableModel = this.tableModelBin;
            this.tableBin.Text = "table1";
            this.tableBin.ToolTipShowAlways = true;
            this.tableBin.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.tableBin.UnfocusedSelectionBackColor = System.Drawing.Color.Yellow;
            this.tableBin.CellGotFocus += new XPTable.Events.CellFocusEventHandler(this.tableBin_CellGotFocus);
            this.tableBin.CellKeyDown += new XPTable.Events.CellKeyEventHandler(this.tableBin_CellKeyDown);
            this.tableBin.EditingStopped += new XPTable.Events.CellEditEventHandler(this.tableBin_EditingStopped);
            // 
            // colModelBin
            // 
            this.colModelBin.Columns.AddRange(new XPTable.Models.Column[] {
            this.txtCol_h,
            this.txtCol_0,
            this.txtCol_1,
            this.txtCol_2,
            this.txtCol_3,
            this.txtCol_4,
            this.txtCol_5,
            this.txtCol_6,
            this.txtCol_7,
            this.txtCol_8,
            this.txtCol_9,
            this.txtCol_A,
            this.txtCol_B,
            this.txtCol_C,
            this.txtCol_D,
            this.txtCol_E,
            this.txtCol_F});
            this.colModelBin.HeaderHeight = 17;
            // 
            // txtCol_h
            // 
            this.txtCol_h.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.txtCol_h.IsTextTrimmed = false;
            this.txtCol_h.Width = 24;
            // 
            // txtCol_0
            // 
            this.txtCol_0.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.txtCol_0.IsTextTrimmed = false;
            this.txtCol_0.Width = 24;
            // 
            // txtCol_1
            // 
            this.txtCol_1.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.txtCol_1.IsTextTrimmed = false;
            this.txtCol_1.Width = 24;
            // 
            // txtCol_2
            // 
            this.txtCol_2.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.txtCol_2.IsTextTrimmed = false;
            this.txtCol_2.Width = 24;
            // 
            // txtCol_3
            // 
            this.txtCol_3.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.txtCol_3.IsTextTrimmed = false;
            this.txtCol_3.Width = 24;
            // 
            // txtCol_4
            // 
            this.txtCol_4.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.txtCol_4.IsTextTrimmed = false;
            this.txtCol_4.Width = 24;
            // 
            // txtCol_5
            // 
            this.txtCol_5.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.txtCol_5.IsTextTrimmed = false;
            this.txtCol_5.Width = 24;
            // 
            // txtCol_6
            // 
            this.txtCol_6.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.txtCol_6.IsTextTrimmed = false;
            this.txtCol_6.Width = 24;
            // 
            // txtCol_7
            // 
            this.txtCol_7.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.txtCol_7.IsTextTrimmed = false;
            this.txtCol_7.Width = 24;
            // 
            // txtCol_8
            // 
            this.txtCol_8.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.txtCol_8.IsTextTrimmed = false;
            this.txtCol_8.Width = 24;
            // 
            // txtCol_9
            // 
            this.txtCol_9.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.txtCol_9.IsTextTrimmed = false;
            this.txtCol_9.Width = 24;
            // 
            // txtCol_A
            // 
            this.txtCol_A.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.txtCol_A.IsTextTrimmed = false;
            this.txtCol_A.Width = 24;
            // 
            // txtCol_B
            // 
            this.txtCol_B.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.txtCol_B.IsTextTrimmed = false;
            this.txtCol_B.Width = 24;
            // 
            // txtCol_C
            // 
            this.txtCol_C.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.txtCol_C.IsTextTrimmed = false;
            this.txtCol_C.Width = 24;
            // 
            // txtCol_D
            // 
            this.txtCol_D.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.txtCol_D.IsTextTrimmed = false;
            this.txtCol_D.Width = 24;
            // 
            // txtCol_E
            // 
            this.txtCol_E.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.txtCol_E.IsTextTrimmed = false;
            this.txtCol_E.Width = 24;
            // 
            // txtCol_F
            // 
            this.txtCol_F.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.txtCol_F.IsTextTrimmed = false;
            this.txtCol_F.Width = 24;
            // 
            // tableModelBin
            // 
            this.tableModelBin.RowHeight = 16;
            // 
            // btn_Snapshot
            // 
            this.btn_Snapshot.Location = new System.Drawing.Point(250, 45);
            this.btn_Snapshot.Name = "btn_Snapshot";
            this.btn_Snapshot.Size = new System.Drawing.Size(65, 23);
            this.btn_Snapshot.TabIndex = 126;
            this.btn_Snapshot.Text = "Snapshot";
            this.btn_Snapshot.UseVisualStyleBackColor = true;
            this.btn_Snapshot.Click += new System.EventHandler(this.btn_Snapshot_Click);
            // 
            // numUD_ReadLen
            // 
            this.numUD_ReadLen.Location = new System.Drawing.Point(64, 46);
            this.numUD_ReadLen.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numUD_ReadLen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_ReadLen.Name = "numUD_ReadLen";
            this.numUD_ReadLen.Size = new System.Drawing.Size(43, 26);
            this.numUD_ReadLen.TabIndex = 136;
            this.numUD_ReadLen.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_ReadLen.ValueChanged += new System.EventHandler(this.numUD_ReadLen_ValueChanged);
            // 
            // hexEdit_ReadStartAddr
            // 
            this.hexEdit_ReadStartAddr.Font = new System.Drawing.Font("Consolas", 8.25F);
            this.hexEdit_ReadStartAddr.Location = new System.Drawing.Point(2, 47);
            this.hexEdit_ReadStartAddr.MaxLength = 4;
            this.hexEdit_ReadStartAddr.Name = "hexEdit_ReadStartAddr";
            this.hexEdit_ReadStartAddr.PaddingToMaxLen = true;
            this.hexEdit_ReadStartAddr.Size = new System.Drawing.Size(60, 27);
            this.hexEdit_ReadStartAddr.TabIndex = 135;
            this.hexEdit_ReadStartAddr.TextChanged += new System.EventHandler(this.hexEdit_ReadStartAddr_TextChanged);
            // 
            // timerLoop
            // 
            this.timerLoop.Interval = 1000;
            this.timerLoop.Tick += new System.EventHandler(this.timerLoop_Tick);
            // 
            // bgWorker
            // 
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            // 
            // timerGetData
            // 
            this.timerGetData.Tick += new System.EventHandler(this.timerGetData_Tick);
            // 
            // textColumn1
            // 
            this.textColumn1.IsTextTrimmed = false;
            this.textColumn1.Width = 30;
            // 
            // textColumn2
            // 
            this.textColumn2.IsTextTrimmed = false;
            this.textColumn2.Width = 30;
            // 
            // textColumn3
            // 
            this.textColumn3.IsTextTrimmed = false;
            this.textColumn3.Width = 30;
            // 
            // textColumn4
            // 
            this.textColumn4.IsTextTrimmed = false;
            this.textColumn4.Width = 30;
            // 
            // textColumn5
            // 
            this.textColumn5.IsTextTrimmed = false;
            this.textColumn5.Width = 30;
            // 
            // UC_RegMap
            // 
            this.BackColor = System.Drawing.Color.Silver;
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "UC_RegMap";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(880, 441);
            this.tabCtrl.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.splitCtr.Panel1.ResumeLayout(false);
            this.splitCtr.Panel1.PerformLayout();
            this.splitCtr.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitCtr)).EndInit();
            this.splitCtr.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_LoopInterval)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tableBin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ReadLen)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.ComboBox cboBox_RegType;
        private System.Windows.Forms.Label labConfig;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnGetInfo;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TextBox txtBox_RstData;
        private System.Windows.Forms.Timer timerLoop;
        private System.Windows.Forms.CheckBox chkBox_Loop;
        private System.ComponentModel.BackgroundWorker bgWorker;
        private System.Windows.Forms.ComboBox cboBox_InfoType;
        private System.Windows.Forms.Label lab_Refresh;
        private System.Windows.Forms.Button btn_Start;
        private System.Windows.Forms.TextBox txtBox_Bin;
        private System.Windows.Forms.TextBox txtBox_Dec;
        private XPTable.Models.Table tableBin;
        private XPTable.Models.ColumnModel colModelBin;
        private XPTable.Models.TableModel tableModelBin;

        #region Column
            
        private XPTable.Models.TextColumn txtCol_h;        // Row Header
        private XPTable.Models.TextColumn txtCol_0;        // 00
        private XPTable.Models.TextColumn txtCol_1;        // 01
        private XPTable.Models.TextColumn txtCol_2;        // 02
        private XPTable.Models.TextColumn txtCol_3;        // 03
        private XPTable.Models.TextColumn txtCol_4;        // 04
        private XPTable.Models.TextColumn txtCol_5;        // 05
        private XPTable.Models.TextColumn txtCol_6;        // 06
        private XPTable.Models.TextColumn txtCol_7;        // 07
        private XPTable.Models.TextColumn txtCol_8;        // 08
        private XPTable.Models.TextColumn txtCol_9;        // 09
        private XPTable.Models.TextColumn txtCol_A;        // 0A
        private XPTable.Models.TextColumn txtCol_B;        // 0B
        private XPTable.Models.TextColumn txtCol_C;        // 0C
        private XPTable.Models.TextColumn txtCol_D;        // 0D
        private XPTable.Models.TextColumn txtCol_E;        // 0E
        private XPTable.Models.TextColumn txtCol_F;        // 0F
        #endregion
        
        private System.Windows.Forms.Timer timerGetData;
        private XPTable.Models.TextColumn textColumn1;
        private XPTable.Models.TextColumn textColumn2;
        private XPTable.Models.TextColumn textColumn3;
        private XPTable.Models.TextColumn textColumn4;
        private XPTable.Models.TextColumn textColumn5;
        private System.Windows.Forms.Button btn_Snapshot;
        private System.Windows.Forms.NumericUpDown numUD_ReadLen;
        private DrateTo.Util.HexEdit hexEdit_ReadStartAddr;
        private System.Windows.Forms.Label lab_Time;
        private System.Windows.Forms.NumericUpDown numUD_LoopInterval;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkBox_Log;
        private System.Windows.Forms.ComboBox cboBoxDisplayDigit;
        private System.Windows.Forms.Label lab_Bin;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.SplitContainer splitCtr;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btn_PathSel;
        private System.Windows.Forms.ComboBox cboBox_Path;
        private System.Windows.Forms.Button btn_PathExec;
        private System.Windows.Forms.Button btn_Next;
        private System.Windows.Forms.Button btn_Previous;
        private System.Windows.Forms.Panel panel5;
    }
}

namespace DrateTo.FunEmarker
{
    partial class UC_DBG
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.btn_EJ913D_DumpOTP = new System.Windows.Forms.Button();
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
            this.tableBin = new XPTable.Models.Table();
            this.btn_Previous = new System.Windows.Forms.Button();
            this.btn_Next = new System.Windows.Forms.Button();
            this.lab_Refresh = new System.Windows.Forms.Label();
            this.cboBoxDisplayDigit = new System.Windows.Forms.ComboBox();
            this.btn_Start = new System.Windows.Forms.Button();
            this.btn_Snapshot = new System.Windows.Forms.Button();
            this.timerGetData = new System.Windows.Forms.Timer(this.components);
            this.txtBox_Bin = new System.Windows.Forms.TextBox();
            this.lab_Bin = new System.Windows.Forms.Label();
            this.txtBox_Dec = new System.Windows.Forms.TextBox();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.txtBox_Info = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_EJ913D_WriteOTP = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkBox_SOP2 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lab_AccessIntrlValue = new System.Windows.Forms.Label();
            this.trackBar_AccessIntrl = new System.Windows.Forms.TrackBar();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cboBox_AccessPath = new System.Windows.Forms.ComboBox();
            this.cboBox_ChipSelect = new System.Windows.Forms.ComboBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grpBox_PD_EVT = new System.Windows.Forms.GroupBox();
            this.btn_PdEvent = new System.Windows.Forms.Button();
            this.cboBox_PdEvent = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btn_CC_MTP_Dump = new System.Windows.Forms.Button();
            this.btn_CC_MTP_Erase = new System.Windows.Forms.Button();
            this.btn_CC_MTP_Dump_All = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_DumpOTP_CC = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btn_I2C_MTP_Erase = new System.Windows.Forms.Button();
            this.btn_Clear = new System.Windows.Forms.Button();
            this.hexEdit_OTP_Offset = new DrateTo.Util.HexEdit();
            this.hexEdit_OTP_Data = new DrateTo.Util.HexEdit();
            this.hexEdit_I2C = new DrateTo.Util.HexEdit();
            this.hexEdit_ReadStartAddr = new DrateTo.Util.HexEdit();
            this.lineSeparatorH1 = new DrateTo.Util.LineSeparatorH();
            ((System.ComponentModel.ISupportInitialize)(this.tableBin)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_AccessIntrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.grpBox_PD_EVT.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_EJ913D_DumpOTP
            // 
            this.btn_EJ913D_DumpOTP.Location = new System.Drawing.Point(120, 106);
            this.btn_EJ913D_DumpOTP.Name = "btn_EJ913D_DumpOTP";
            this.btn_EJ913D_DumpOTP.Size = new System.Drawing.Size(82, 23);
            this.btn_EJ913D_DumpOTP.TabIndex = 0;
            this.btn_EJ913D_DumpOTP.Text = "Dump OTP";
            this.btn_EJ913D_DumpOTP.UseVisualStyleBackColor = true;
            this.btn_EJ913D_DumpOTP.Click += new System.EventHandler(this.btn_EJ913D_DumpOTP_Click);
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
            this.txtCol_h.IsTextTrimmed = false;
            this.txtCol_h.Width = 24;
            // 
            // txtCol_0
            // 
            this.txtCol_0.IsTextTrimmed = false;
            this.txtCol_0.Width = 24;
            // 
            // txtCol_1
            // 
            this.txtCol_1.IsTextTrimmed = false;
            this.txtCol_1.Width = 24;
            // 
            // txtCol_2
            // 
            this.txtCol_2.IsTextTrimmed = false;
            this.txtCol_2.Width = 24;
            // 
            // txtCol_3
            // 
            this.txtCol_3.IsTextTrimmed = false;
            this.txtCol_3.Width = 24;
            // 
            // txtCol_4
            // 
            this.txtCol_4.IsTextTrimmed = false;
            this.txtCol_4.Width = 24;
            // 
            // txtCol_5
            // 
            this.txtCol_5.IsTextTrimmed = false;
            this.txtCol_5.Width = 24;
            // 
            // txtCol_6
            // 
            this.txtCol_6.IsTextTrimmed = false;
            this.txtCol_6.Width = 24;
            // 
            // txtCol_7
            // 
            this.txtCol_7.IsTextTrimmed = false;
            this.txtCol_7.Width = 24;
            // 
            // txtCol_8
            // 
            this.txtCol_8.IsTextTrimmed = false;
            this.txtCol_8.Width = 24;
            // 
            // txtCol_9
            // 
            this.txtCol_9.IsTextTrimmed = false;
            this.txtCol_9.Width = 24;
            // 
            // txtCol_A
            // 
            this.txtCol_A.IsTextTrimmed = false;
            this.txtCol_A.Width = 24;
            // 
            // txtCol_B
            // 
            this.txtCol_B.IsTextTrimmed = false;
            this.txtCol_B.Width = 24;
            // 
            // txtCol_C
            // 
            this.txtCol_C.IsTextTrimmed = false;
            this.txtCol_C.Width = 24;
            // 
            // txtCol_D
            // 
            this.txtCol_D.IsTextTrimmed = false;
            // 
            // txtCol_E
            // 
            this.txtCol_E.IsTextTrimmed = false;
            // 
            // txtCol_F
            // 
            this.txtCol_F.IsTextTrimmed = false;
            // 
            // tableModelBin
            // 
            this.tableModelBin.RowHeight = 16;
            // 
            // tableBin
            // 
            this.tableBin.BackColor = System.Drawing.Color.Black;
            this.tableBin.BorderColor = System.Drawing.Color.Black;
            this.tableBin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableBin.ColumnModel = this.colModelBin;
            this.tableBin.CustomEditKey = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
            this.tableBin.DataMember = null;
            this.tableBin.DataSourceColumnBinder = dataSourceColumnBinder1;
            dragDropRenderer1.ForeColor = System.Drawing.Color.Red;
            this.tableBin.DragDropRenderer = dragDropRenderer1;
            this.tableBin.Font = new System.Drawing.Font("Courier New", 9.2F, System.Drawing.FontStyle.Bold);
            this.tableBin.ForeColor = System.Drawing.Color.White;
            this.tableBin.GridLinesContrainedToData = false;
            this.tableBin.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tableBin.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tableBin.Location = new System.Drawing.Point(2, 145);
            this.tableBin.Name = "tableBin";
            this.tableBin.Scrollable = false;
            this.tableBin.SelectionBackColor = System.Drawing.Color.Yellow;
            this.tableBin.SelectionForeColor = System.Drawing.Color.Black;
            this.tableBin.SelectionStyle = XPTable.Models.SelectionStyle.Grid;
            this.tableBin.Size = new System.Drawing.Size(385, 331);
            this.tableBin.TabIndex = 125;
            this.tableBin.TableModel = this.tableModelBin;
            this.tableBin.Text = "table1";
            this.tableBin.ToolTipShowAlways = true;
            this.tableBin.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.tableBin.UnfocusedSelectionBackColor = System.Drawing.Color.Yellow;
            this.tableBin.CellGotFocus += new XPTable.Events.CellFocusEventHandler(this.tableBin_CellGotFocus);
            this.tableBin.CellKeyDown += new XPTable.Events.CellKeyEventHandler(this.tableBin_CellKeyDown);
            this.tableBin.EditingStopped += new XPTable.Events.CellEditEventHandler(this.tableBin_EditingStopped);
            // 
            // btn_Previous
            // 
            this.btn_Previous.Location = new System.Drawing.Point(204, 86);
            this.btn_Previous.Name = "btn_Previous";
            this.btn_Previous.Size = new System.Drawing.Size(23, 23);
            this.btn_Previous.TabIndex = 153;
            this.btn_Previous.Text = "<";
            this.btn_Previous.UseVisualStyleBackColor = true;
            this.btn_Previous.Click += new System.EventHandler(this.btn_Previous_Click);
            // 
            // btn_Next
            // 
            this.btn_Next.Location = new System.Drawing.Point(227, 86);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new System.Drawing.Size(23, 23);
            this.btn_Next.TabIndex = 152;
            this.btn_Next.Text = ">";
            this.btn_Next.UseVisualStyleBackColor = true;
            this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
            // 
            // lab_Refresh
            // 
            this.lab_Refresh.Image = global::DrateTo.Properties.Resources.RefreshRed;
            this.lab_Refresh.Location = new System.Drawing.Point(0, 122);
            this.lab_Refresh.Name = "lab_Refresh";
            this.lab_Refresh.Size = new System.Drawing.Size(20, 20);
            this.lab_Refresh.TabIndex = 149;
            // 
            // cboBoxDisplayDigit
            // 
            this.cboBoxDisplayDigit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBoxDisplayDigit.FormattingEnabled = true;
            this.cboBoxDisplayDigit.Items.AddRange(new object[] {
            "1",
            "4"});
            this.cboBoxDisplayDigit.Location = new System.Drawing.Point(154, 87);
            this.cboBoxDisplayDigit.Name = "cboBoxDisplayDigit";
            this.cboBoxDisplayDigit.Size = new System.Drawing.Size(49, 21);
            this.cboBoxDisplayDigit.TabIndex = 151;
            this.cboBoxDisplayDigit.SelectedIndexChanged += new System.EventHandler(this.cboBoxDisplayDigit_SelectedIndexChanged);
            // 
            // btn_Start
            // 
            this.btn_Start.Location = new System.Drawing.Point(315, 86);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(65, 23);
            this.btn_Start.TabIndex = 148;
            this.btn_Start.Text = "Start";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            // 
            // btn_Snapshot
            // 
            this.btn_Snapshot.Location = new System.Drawing.Point(250, 86);
            this.btn_Snapshot.Name = "btn_Snapshot";
            this.btn_Snapshot.Size = new System.Drawing.Size(65, 23);
            this.btn_Snapshot.TabIndex = 150;
            this.btn_Snapshot.Text = "Snapshot";
            this.btn_Snapshot.UseVisualStyleBackColor = true;
            this.btn_Snapshot.Click += new System.EventHandler(this.btn_Snapshot_Click);
            // 
            // timerGetData
            // 
            this.timerGetData.Interval = 200;
            this.timerGetData.Tick += new System.EventHandler(this.timerGetData_Tick);
            // 
            // txtBox_Bin
            // 
            this.txtBox_Bin.Font = new System.Drawing.Font("Consolas", 8.25F);
            this.txtBox_Bin.Location = new System.Drawing.Point(124, 122);
            this.txtBox_Bin.Name = "txtBox_Bin";
            this.txtBox_Bin.ReadOnly = true;
            this.txtBox_Bin.Size = new System.Drawing.Size(256, 20);
            this.txtBox_Bin.TabIndex = 155;
            // 
            // lab_Bin
            // 
            this.lab_Bin.AutoSize = true;
            this.lab_Bin.Font = new System.Drawing.Font("Consolas", 8.25F);
            this.lab_Bin.Location = new System.Drawing.Point(124, 110);
            this.lab_Bin.Name = "lab_Bin";
            this.lab_Bin.Size = new System.Drawing.Size(211, 13);
            this.lab_Bin.TabIndex = 156;
            this.lab_Bin.Text = "31         23         15         7";
            // 
            // txtBox_Dec
            // 
            this.txtBox_Dec.Font = new System.Drawing.Font("Consolas", 8.25F);
            this.txtBox_Dec.Location = new System.Drawing.Point(26, 112);
            this.txtBox_Dec.Multiline = true;
            this.txtBox_Dec.Name = "txtBox_Dec";
            this.txtBox_Dec.ReadOnly = true;
            this.txtBox_Dec.Size = new System.Drawing.Size(96, 30);
            this.txtBox_Dec.TabIndex = 154;
            // 
            // bgWorker
            // 
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            // 
            // txtBox_Info
            // 
            this.txtBox_Info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBox_Info.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox_Info.Location = new System.Drawing.Point(2, 25);
            this.txtBox_Info.Multiline = true;
            this.txtBox_Info.Name = "txtBox_Info";
            this.txtBox_Info.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBox_Info.Size = new System.Drawing.Size(640, 587);
            this.txtBox_Info.TabIndex = 159;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 165;
            this.label2.Text = "Data";
            // 
            // btn_EJ913D_WriteOTP
            // 
            this.btn_EJ913D_WriteOTP.Location = new System.Drawing.Point(38, 106);
            this.btn_EJ913D_WriteOTP.Name = "btn_EJ913D_WriteOTP";
            this.btn_EJ913D_WriteOTP.Size = new System.Drawing.Size(82, 23);
            this.btn_EJ913D_WriteOTP.TabIndex = 163;
            this.btn_EJ913D_WriteOTP.Text = "Write OTP";
            this.btn_EJ913D_WriteOTP.UseVisualStyleBackColor = true;
            this.btn_EJ913D_WriteOTP.Click += new System.EventHandler(this.btn_EJ913D_WriteOTP_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 164;
            this.label1.Text = "Index";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkBox_SOP2);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.lab_AccessIntrlValue);
            this.panel1.Controls.Add(this.trackBar_AccessIntrl);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.hexEdit_I2C);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.hexEdit_ReadStartAddr);
            this.panel1.Controls.Add(this.lineSeparatorH1);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cboBox_AccessPath);
            this.panel1.Controls.Add(this.cboBox_ChipSelect);
            this.panel1.Controls.Add(this.tableBin);
            this.panel1.Controls.Add(this.btn_Snapshot);
            this.panel1.Controls.Add(this.btn_Start);
            this.panel1.Controls.Add(this.txtBox_Bin);
            this.panel1.Controls.Add(this.cboBoxDisplayDigit);
            this.panel1.Controls.Add(this.lab_Bin);
            this.panel1.Controls.Add(this.lab_Refresh);
            this.panel1.Controls.Add(this.txtBox_Dec);
            this.panel1.Controls.Add(this.btn_Next);
            this.panel1.Controls.Add(this.btn_Previous);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(388, 614);
            this.panel1.TabIndex = 164;
            // 
            // chkBox_SOP2
            // 
            this.chkBox_SOP2.AutoSize = true;
            this.chkBox_SOP2.Location = new System.Drawing.Point(237, 8);
            this.chkBox_SOP2.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_SOP2.Name = "chkBox_SOP2";
            this.chkBox_SOP2.Size = new System.Drawing.Size(54, 17);
            this.chkBox_SOP2.TabIndex = 169;
            this.chkBox_SOP2.Text = "SOP2";
            this.chkBox_SOP2.UseVisualStyleBackColor = true;
            this.chkBox_SOP2.CheckedChanged += new System.EventHandler(this.chkBox_SOP2_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(1, 64);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 13);
            this.label7.TabIndex = 168;
            this.label7.Text = "Interval";
            // 
            // lab_AccessIntrlValue
            // 
            this.lab_AccessIntrlValue.AutoSize = true;
            this.lab_AccessIntrlValue.Location = new System.Drawing.Point(336, 64);
            this.lab_AccessIntrlValue.Name = "lab_AccessIntrlValue";
            this.lab_AccessIntrlValue.Size = new System.Drawing.Size(41, 13);
            this.lab_AccessIntrlValue.TabIndex = 167;
            this.lab_AccessIntrlValue.Text = "100 ms";
            // 
            // trackBar_AccessIntrl
            // 
            this.trackBar_AccessIntrl.AutoSize = false;
            this.trackBar_AccessIntrl.LargeChange = 100;
            this.trackBar_AccessIntrl.Location = new System.Drawing.Point(44, 62);
            this.trackBar_AccessIntrl.Maximum = 50;
            this.trackBar_AccessIntrl.Minimum = 1;
            this.trackBar_AccessIntrl.Name = "trackBar_AccessIntrl";
            this.trackBar_AccessIntrl.Size = new System.Drawing.Size(286, 22);
            this.trackBar_AccessIntrl.SmallChange = 100;
            this.trackBar_AccessIntrl.TabIndex = 166;
            this.trackBar_AccessIntrl.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_AccessIntrl.Value = 2;
            this.trackBar_AccessIntrl.ValueChanged += new System.EventHandler(this.trackBar_AccessIntrl_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(235, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 13);
            this.label6.TabIndex = 165;
            this.label6.Text = "I2C Slave";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(1, 90);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 13);
            this.label5.TabIndex = 163;
            this.label5.Text = "Register Address";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(1, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 160;
            this.label4.Text = "Access Path";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(1, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 159;
            this.label3.Text = "Chip Select";
            // 
            // cboBox_AccessPath
            // 
            this.cboBox_AccessPath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_AccessPath.FormattingEnabled = true;
            this.cboBox_AccessPath.Location = new System.Drawing.Point(69, 30);
            this.cboBox_AccessPath.Name = "cboBox_AccessPath";
            this.cboBox_AccessPath.Size = new System.Drawing.Size(160, 21);
            this.cboBox_AccessPath.TabIndex = 158;
            this.cboBox_AccessPath.SelectedIndexChanged += new System.EventHandler(this.cboBox_AccessPath_SelectedIndexChanged);
            // 
            // cboBox_ChipSelect
            // 
            this.cboBox_ChipSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_ChipSelect.FormattingEnabled = true;
            this.cboBox_ChipSelect.Location = new System.Drawing.Point(69, 6);
            this.cboBox_ChipSelect.Name = "cboBox_ChipSelect";
            this.cboBox_ChipSelect.Size = new System.Drawing.Size(160, 21);
            this.cboBox_ChipSelect.TabIndex = 157;
            this.cboBox_ChipSelect.SelectedIndexChanged += new System.EventHandler(this.cboBox_ChipSelect_SelectedIndexChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(388, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.grpBox_PD_EVT);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox5);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox4);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.txtBox_Info);
            this.splitContainer1.Panel2.Controls.Add(this.btn_Clear);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(2, 2, 6, 2);
            this.splitContainer1.Size = new System.Drawing.Size(941, 614);
            this.splitContainer1.SplitterDistance = 292;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 166;
            // 
            // grpBox_PD_EVT
            // 
            this.grpBox_PD_EVT.Controls.Add(this.btn_PdEvent);
            this.grpBox_PD_EVT.Controls.Add(this.cboBox_PdEvent);
            this.grpBox_PD_EVT.Location = new System.Drawing.Point(1, 7);
            this.grpBox_PD_EVT.Name = "grpBox_PD_EVT";
            this.grpBox_PD_EVT.Size = new System.Drawing.Size(290, 47);
            this.grpBox_PD_EVT.TabIndex = 174;
            this.grpBox_PD_EVT.TabStop = false;
            this.grpBox_PD_EVT.Text = "PD Event";
            this.grpBox_PD_EVT.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBox_PD_EVT_Paint);
            // 
            // btn_PdEvent
            // 
            this.btn_PdEvent.Location = new System.Drawing.Point(222, 16);
            this.btn_PdEvent.Name = "btn_PdEvent";
            this.btn_PdEvent.Size = new System.Drawing.Size(65, 23);
            this.btn_PdEvent.TabIndex = 159;
            this.btn_PdEvent.Text = "Execute";
            this.btn_PdEvent.UseVisualStyleBackColor = true;
            this.btn_PdEvent.Click += new System.EventHandler(this.btn_PdEvent_Click);
            // 
            // cboBox_PdEvent
            // 
            this.cboBox_PdEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_PdEvent.FormattingEnabled = true;
            this.cboBox_PdEvent.Location = new System.Drawing.Point(5, 18);
            this.cboBox_PdEvent.Name = "cboBox_PdEvent";
            this.cboBox_PdEvent.Size = new System.Drawing.Size(215, 21);
            this.cboBox_PdEvent.TabIndex = 158;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn_EJ913D_DumpOTP);
            this.groupBox2.Controls.Add(this.hexEdit_OTP_Offset);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.hexEdit_OTP_Data);
            this.groupBox2.Controls.Add(this.btn_EJ913D_WriteOTP);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(1, 223);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(290, 135);
            this.groupBox2.TabIndex = 171;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "OTP - I2C";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btn_CC_MTP_Dump);
            this.groupBox5.Controls.Add(this.btn_CC_MTP_Erase);
            this.groupBox5.Controls.Add(this.btn_CC_MTP_Dump_All);
            this.groupBox5.Location = new System.Drawing.Point(1, 65);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(290, 47);
            this.groupBox5.TabIndex = 173;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "MTP - CC";
            // 
            // btn_CC_MTP_Dump
            // 
            this.btn_CC_MTP_Dump.Location = new System.Drawing.Point(4, 18);
            this.btn_CC_MTP_Dump.Name = "btn_CC_MTP_Dump";
            this.btn_CC_MTP_Dump.Size = new System.Drawing.Size(82, 23);
            this.btn_CC_MTP_Dump.TabIndex = 157;
            this.btn_CC_MTP_Dump.Text = "Dump MTP";
            this.btn_CC_MTP_Dump.UseVisualStyleBackColor = true;
            this.btn_CC_MTP_Dump.Click += new System.EventHandler(this.btn_CC_MTP_Dump_Click);
            // 
            // btn_CC_MTP_Erase
            // 
            this.btn_CC_MTP_Erase.Location = new System.Drawing.Point(190, 18);
            this.btn_CC_MTP_Erase.Name = "btn_CC_MTP_Erase";
            this.btn_CC_MTP_Erase.Size = new System.Drawing.Size(82, 23);
            this.btn_CC_MTP_Erase.TabIndex = 158;
            this.btn_CC_MTP_Erase.Text = "Erase MTP";
            this.btn_CC_MTP_Erase.UseVisualStyleBackColor = true;
            this.btn_CC_MTP_Erase.Click += new System.EventHandler(this.btn_CC_MTP_Erase_Click);
            // 
            // btn_CC_MTP_Dump_All
            // 
            this.btn_CC_MTP_Dump_All.Location = new System.Drawing.Point(86, 18);
            this.btn_CC_MTP_Dump_All.Name = "btn_CC_MTP_Dump_All";
            this.btn_CC_MTP_Dump_All.Size = new System.Drawing.Size(104, 23);
            this.btn_CC_MTP_Dump_All.TabIndex = 160;
            this.btn_CC_MTP_Dump_All.Text = "Dump MTP ( All )";
            this.btn_CC_MTP_Dump_All.UseVisualStyleBackColor = true;
            this.btn_CC_MTP_Dump_All.Click += new System.EventHandler(this.btn_CC_MTP_Dump_All_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_DumpOTP_CC);
            this.groupBox1.Location = new System.Drawing.Point(1, 169);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(290, 47);
            this.groupBox1.TabIndex = 170;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "OTP - CC";
            // 
            // btn_DumpOTP_CC
            // 
            this.btn_DumpOTP_CC.Location = new System.Drawing.Point(4, 18);
            this.btn_DumpOTP_CC.Name = "btn_DumpOTP_CC";
            this.btn_DumpOTP_CC.Size = new System.Drawing.Size(82, 23);
            this.btn_DumpOTP_CC.TabIndex = 165;
            this.btn_DumpOTP_CC.Text = "Dump OTP";
            this.btn_DumpOTP_CC.UseVisualStyleBackColor = true;
            this.btn_DumpOTP_CC.Click += new System.EventHandler(this.btn_DumpOTP_CC_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btn_I2C_MTP_Erase);
            this.groupBox4.Location = new System.Drawing.Point(1, 116);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(290, 47);
            this.groupBox4.TabIndex = 172;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "MTP - I2C";
            // 
            // btn_I2C_MTP_Erase
            // 
            this.btn_I2C_MTP_Erase.Location = new System.Drawing.Point(4, 18);
            this.btn_I2C_MTP_Erase.Name = "btn_I2C_MTP_Erase";
            this.btn_I2C_MTP_Erase.Size = new System.Drawing.Size(82, 23);
            this.btn_I2C_MTP_Erase.TabIndex = 161;
            this.btn_I2C_MTP_Erase.Text = "Erase MTP";
            this.btn_I2C_MTP_Erase.UseVisualStyleBackColor = true;
            this.btn_I2C_MTP_Erase.Click += new System.EventHandler(this.btn_I2C_MTP_Erase_Click);
            // 
            // btn_Clear
            // 
            this.btn_Clear.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_Clear.Location = new System.Drawing.Point(2, 2);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(640, 23);
            this.btn_Clear.TabIndex = 162;
            this.btn_Clear.Text = "Clear";
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // hexEdit_OTP_Offset
            // 
            this.hexEdit_OTP_Offset.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hexEdit_OTP_Offset.Location = new System.Drawing.Point(37, 19);
            this.hexEdit_OTP_Offset.MaxLength = 2;
            this.hexEdit_OTP_Offset.Name = "hexEdit_OTP_Offset";
            this.hexEdit_OTP_Offset.PaddingToMaxLen = true;
            this.hexEdit_OTP_Offset.Size = new System.Drawing.Size(30, 22);
            this.hexEdit_OTP_Offset.TabIndex = 161;
            // 
            // hexEdit_OTP_Data
            // 
            this.hexEdit_OTP_Data.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hexEdit_OTP_Data.Location = new System.Drawing.Point(37, 42);
            this.hexEdit_OTP_Data.MaxLength = 128;
            this.hexEdit_OTP_Data.Multiline = true;
            this.hexEdit_OTP_Data.Name = "hexEdit_OTP_Data";
            this.hexEdit_OTP_Data.Size = new System.Drawing.Size(247, 62);
            this.hexEdit_OTP_Data.TabIndex = 162;
            // 
            // hexEdit_I2C
            // 
            this.hexEdit_I2C.Font = new System.Drawing.Font("Consolas", 8.25F);
            this.hexEdit_I2C.Location = new System.Drawing.Point(289, 31);
            this.hexEdit_I2C.MaxLength = 2;
            this.hexEdit_I2C.Name = "hexEdit_I2C";
            this.hexEdit_I2C.PaddingToMaxLen = true;
            this.hexEdit_I2C.Size = new System.Drawing.Size(38, 20);
            this.hexEdit_I2C.TabIndex = 164;
            this.hexEdit_I2C.Text = "C0";
            this.hexEdit_I2C.TextChanged += new System.EventHandler(this.hexEdit_I2C_TextChanged);
            // 
            // hexEdit_ReadStartAddr
            // 
            this.hexEdit_ReadStartAddr.Font = new System.Drawing.Font("Consolas", 8.25F);
            this.hexEdit_ReadStartAddr.Location = new System.Drawing.Point(95, 87);
            this.hexEdit_ReadStartAddr.MaxLength = 4;
            this.hexEdit_ReadStartAddr.Name = "hexEdit_ReadStartAddr";
            this.hexEdit_ReadStartAddr.PaddingToMaxLen = true;
            this.hexEdit_ReadStartAddr.ReadOnly = true;
            this.hexEdit_ReadStartAddr.Size = new System.Drawing.Size(57, 20);
            this.hexEdit_ReadStartAddr.TabIndex = 162;
            // 
            // lineSeparatorH1
            // 
            this.lineSeparatorH1.Location = new System.Drawing.Point(5, 57);
            this.lineSeparatorH1.Margin = new System.Windows.Forms.Padding(6);
            this.lineSeparatorH1.MaximumSize = new System.Drawing.Size(2000, 2);
            this.lineSeparatorH1.MinimumSize = new System.Drawing.Size(0, 2);
            this.lineSeparatorH1.Name = "lineSeparatorH1";
            this.lineSeparatorH1.Size = new System.Drawing.Size(375, 2);
            this.lineSeparatorH1.TabIndex = 161;
            // 
            // UC_DBG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Name = "UC_DBG";
            this.Size = new System.Drawing.Size(1329, 614);
            this.Load += new System.EventHandler(this.UC_DBG_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tableBin)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_AccessIntrl)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.grpBox_PD_EVT.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_EJ913D_DumpOTP;
        private XPTable.Models.ColumnModel colModelBin;
        private XPTable.Models.TableModel tableModelBin;
        private XPTable.Models.Table tableBin;
        private System.Windows.Forms.Button btn_Previous;
        private System.Windows.Forms.Button btn_Next;
        private System.Windows.Forms.Label lab_Refresh;
        private System.Windows.Forms.ComboBox cboBoxDisplayDigit;
        private System.Windows.Forms.Button btn_Start;
        private System.Windows.Forms.Button btn_Snapshot;
        private System.Windows.Forms.Timer timerGetData;
        private System.Windows.Forms.TextBox txtBox_Bin;
        private System.Windows.Forms.Label lab_Bin;
        private System.Windows.Forms.TextBox txtBox_Dec;
        private System.ComponentModel.BackgroundWorker bgWorker;
        private XPTable.Models.TextColumn txtCol_h;
        private XPTable.Models.TextColumn txtCol_0;
        private XPTable.Models.TextColumn txtCol_1;
        private XPTable.Models.TextColumn txtCol_2;
        private XPTable.Models.TextColumn txtCol_3;
        private XPTable.Models.TextColumn txtCol_5;
        private XPTable.Models.TextColumn txtCol_6;
        private XPTable.Models.TextColumn txtCol_7;
        private XPTable.Models.TextColumn txtCol_8;
        private XPTable.Models.TextColumn txtCol_9;
        private XPTable.Models.TextColumn txtCol_A;
        private XPTable.Models.TextColumn txtCol_B;
        private XPTable.Models.TextColumn txtCol_4;
        private XPTable.Models.TextColumn txtCol_C;
        private XPTable.Models.TextColumn txtCol_D;
        private XPTable.Models.TextColumn txtCol_E;
        private XPTable.Models.TextColumn txtCol_F;
        private System.Windows.Forms.TextBox txtBox_Info;
        private Util.HexEdit hexEdit_OTP_Offset;
        private Util.HexEdit hexEdit_OTP_Data;
        private System.Windows.Forms.Button btn_EJ913D_WriteOTP;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private Util.LineSeparatorH lineSeparatorH1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btn_CC_MTP_Dump;
        private System.Windows.Forms.Button btn_CC_MTP_Erase;
        private System.Windows.Forms.ComboBox cboBox_ChipSelect;
        private System.Windows.Forms.ComboBox cboBox_AccessPath;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Util.HexEdit hexEdit_ReadStartAddr;
        private System.Windows.Forms.Label label5;
        private Util.HexEdit hexEdit_I2C;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lab_AccessIntrlValue;
        private System.Windows.Forms.TrackBar trackBar_AccessIntrl;
        private System.Windows.Forms.Button btn_CC_MTP_Dump_All;
        private System.Windows.Forms.Button btn_I2C_MTP_Erase;
        private System.Windows.Forms.Button btn_Clear;
        private System.Windows.Forms.Button btn_DumpOTP_CC;
        private System.Windows.Forms.CheckBox chkBox_SOP2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox grpBox_PD_EVT;
        private System.Windows.Forms.ComboBox cboBox_PdEvent;
        private System.Windows.Forms.Button btn_PdEvent;
    }
}

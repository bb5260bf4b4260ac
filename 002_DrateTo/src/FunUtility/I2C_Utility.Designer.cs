namespace DrateTo.FunUtility
{
    partial class I2C_Utility
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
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
            this.lab_TxNote = new System.Windows.Forms.Label();
            this.btn_RxPasteHex = new System.Windows.Forms.Button();
            this.hexBox_RxHeader = new Be.Windows.Forms.HexBox();
            this.btn_TxPasteHex = new System.Windows.Forms.Button();
            this.hexBox_TxHeader = new Be.Windows.Forms.HexBox();
            this.btn_RxClear = new System.Windows.Forms.Button();
            this.btn_RxCopyHex = new System.Windows.Forms.Button();
            this.btn_TxCopyHex = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.hexBox_Tx = new Be.Windows.Forms.HexBox();
            this.numUD_Clock = new System.Windows.Forms.NumericUpDown();
            this.btn_TxClear = new System.Windows.Forms.Button();
            this.btn_WriteReadExec = new System.Windows.Forms.Button();
            this.numUD_RxCnt = new System.Windows.Forms.NumericUpDown();
            this.numUD_TxCnt = new System.Windows.Forms.NumericUpDown();
            this.hexBox_Rx = new Be.Windows.Forms.HexBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.hexBox_AckList = new Be.Windows.Forms.HexBox();
            this.btn_Scan = new System.Windows.Forms.Button();
            this.txtBox_TX = new System.Windows.Forms.TextBox();
            this.txtBox_RX = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.numUD_LoopInterval = new System.Windows.Forms.NumericUpDown();
            this.lab_Time = new System.Windows.Forms.Label();
            this.btn_CmdExec = new System.Windows.Forms.Button();
            this.chkBox_Loop = new System.Windows.Forms.CheckBox();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.timerLoop = new System.Windows.Forms.Timer(this.components);
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxExample = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Erase = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_Dump = new System.Windows.Forms.Button();
            this.cboBox_EEPROM_Select = new System.Windows.Forms.ComboBox();
            this.btn_Program = new System.Windows.Forms.Button();
            this.numUD_Eeprom_MemoryCapacity = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.btn_PathSel_DumpImage = new System.Windows.Forms.Button();
            this.numUD_Eeprom_PageSize = new System.Windows.Forms.NumericUpDown();
            this.cboBox_Path_DumpImage = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btn_PathSel_ProgramImage = new System.Windows.Forms.Button();
            this.numUD_Eeprom_WriteTime = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.cboBox_Path_ProgramImage = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lab_Addr = new System.Windows.Forms.Label();
            this.labScanNote = new System.Windows.Forms.Label();
            this.hexEditor_Addr = new XPTable.Editors.HexEditor();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Clock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RxCnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_TxCnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_LoopInterval)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Eeprom_MemoryCapacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Eeprom_PageSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Eeprom_WriteTime)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lab_TxNote
            // 
            this.lab_TxNote.AutoSize = true;
            this.lab_TxNote.ForeColor = System.Drawing.Color.Maroon;
            this.lab_TxNote.Location = new System.Drawing.Point(368, 104);
            this.lab_TxNote.Name = "lab_TxNote";
            this.lab_TxNote.Size = new System.Drawing.Size(119, 25);
            this.lab_TxNote.TabIndex = 125;
            this.lab_TxNote.Text = "len over limit";
            // 
            // btn_RxPasteHex
            // 
            this.btn_RxPasteHex.Location = new System.Drawing.Point(367, 189);
            this.btn_RxPasteHex.Name = "btn_RxPasteHex";
            this.btn_RxPasteHex.Size = new System.Drawing.Size(70, 23);
            this.btn_RxPasteHex.TabIndex = 123;
            this.btn_RxPasteHex.Text = "Paste Hex";
            this.btn_RxPasteHex.UseVisualStyleBackColor = true;
            this.btn_RxPasteHex.Click += new System.EventHandler(this.btn_RxPasteHex_Click);
            // 
            // hexBox_RxHeader
            // 
            this.hexBox_RxHeader.BackColor = System.Drawing.Color.Silver;
            this.hexBox_RxHeader.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.hexBox_RxHeader.Location = new System.Drawing.Point(440, 6);
            this.hexBox_RxHeader.Name = "hexBox_RxHeader";
            this.hexBox_RxHeader.ReadOnly = true;
            this.hexBox_RxHeader.SelectionBackColor = System.Drawing.Color.Silver;
            this.hexBox_RxHeader.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.hexBox_RxHeader.ShadowSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(60)))), ((int)(((byte)(188)))), ((int)(((byte)(255)))));
            this.hexBox_RxHeader.ShadowSelectionVisible = false;
            this.hexBox_RxHeader.Size = new System.Drawing.Size(360, 16);
            this.hexBox_RxHeader.TabIndex = 121;
            // 
            // btn_TxPasteHex
            // 
            this.btn_TxPasteHex.Location = new System.Drawing.Point(367, 54);
            this.btn_TxPasteHex.Name = "btn_TxPasteHex";
            this.btn_TxPasteHex.Size = new System.Drawing.Size(70, 23);
            this.btn_TxPasteHex.TabIndex = 124;
            this.btn_TxPasteHex.Text = "Paste Hex";
            this.btn_TxPasteHex.UseVisualStyleBackColor = true;
            this.btn_TxPasteHex.Click += new System.EventHandler(this.btn_TxPasteHex_Click);
            // 
            // hexBox_TxHeader
            // 
            this.hexBox_TxHeader.BackColor = System.Drawing.Color.Silver;
            this.hexBox_TxHeader.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.hexBox_TxHeader.Location = new System.Drawing.Point(4, 6);
            this.hexBox_TxHeader.Name = "hexBox_TxHeader";
            this.hexBox_TxHeader.ReadOnly = true;
            this.hexBox_TxHeader.SelectionBackColor = System.Drawing.Color.Silver;
            this.hexBox_TxHeader.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.hexBox_TxHeader.ShadowSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(60)))), ((int)(((byte)(188)))), ((int)(((byte)(255)))));
            this.hexBox_TxHeader.ShadowSelectionVisible = false;
            this.hexBox_TxHeader.Size = new System.Drawing.Size(360, 16);
            this.hexBox_TxHeader.TabIndex = 120;
            // 
            // btn_RxClear
            // 
            this.btn_RxClear.Location = new System.Drawing.Point(367, 213);
            this.btn_RxClear.Name = "btn_RxClear";
            this.btn_RxClear.Size = new System.Drawing.Size(70, 23);
            this.btn_RxClear.TabIndex = 118;
            this.btn_RxClear.Text = "Clear";
            this.btn_RxClear.UseVisualStyleBackColor = true;
            this.btn_RxClear.Click += new System.EventHandler(this.btn_RxClear_Click);
            // 
            // btn_RxCopyHex
            // 
            this.btn_RxCopyHex.Location = new System.Drawing.Point(367, 165);
            this.btn_RxCopyHex.Name = "btn_RxCopyHex";
            this.btn_RxCopyHex.Size = new System.Drawing.Size(70, 23);
            this.btn_RxCopyHex.TabIndex = 119;
            this.btn_RxCopyHex.Text = "Copy Hex";
            this.btn_RxCopyHex.UseVisualStyleBackColor = true;
            this.btn_RxCopyHex.Click += new System.EventHandler(this.btn_RxCopyHex_Click);
            // 
            // btn_TxCopyHex
            // 
            this.btn_TxCopyHex.Location = new System.Drawing.Point(367, 30);
            this.btn_TxCopyHex.Name = "btn_TxCopyHex";
            this.btn_TxCopyHex.Size = new System.Drawing.Size(70, 23);
            this.btn_TxCopyHex.TabIndex = 122;
            this.btn_TxCopyHex.Text = "Copy Hex";
            this.btn_TxCopyHex.UseVisualStyleBackColor = true;
            this.btn_TxCopyHex.Click += new System.EventHandler(this.btn_TxCopyHex_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(365, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 25);
            this.label3.TabIndex = 109;
            this.label3.Text = "TX";
            // 
            // hexBox_Tx
            // 
            this.hexBox_Tx.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.hexBox_Tx.Location = new System.Drawing.Point(4, 21);
            this.hexBox_Tx.Name = "hexBox_Tx";
            this.hexBox_Tx.ShadowSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(60)))), ((int)(((byte)(188)))), ((int)(((byte)(255)))));
            this.hexBox_Tx.Size = new System.Drawing.Size(360, 260);
            this.hexBox_Tx.TabIndex = 110;
            this.hexBox_Tx.VScrollBarVisible = true;
            // 
            // numUD_Clock
            // 
            this.numUD_Clock.Location = new System.Drawing.Point(184, 5);
            this.numUD_Clock.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numUD_Clock.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numUD_Clock.Name = "numUD_Clock";
            this.numUD_Clock.Size = new System.Drawing.Size(55, 29);
            this.numUD_Clock.TabIndex = 106;
            this.numUD_Clock.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numUD_Clock.ValueChanged += new System.EventHandler(this.numUD_Clock_ValueChanged);
            // 
            // btn_TxClear
            // 
            this.btn_TxClear.Location = new System.Drawing.Point(367, 78);
            this.btn_TxClear.Name = "btn_TxClear";
            this.btn_TxClear.Size = new System.Drawing.Size(70, 23);
            this.btn_TxClear.TabIndex = 117;
            this.btn_TxClear.Text = "Clear";
            this.btn_TxClear.UseVisualStyleBackColor = true;
            this.btn_TxClear.Click += new System.EventHandler(this.btn_TxClear_Click);
            // 
            // btn_WriteReadExec
            // 
            this.btn_WriteReadExec.Location = new System.Drawing.Point(367, 258);
            this.btn_WriteReadExec.Name = "btn_WriteReadExec";
            this.btn_WriteReadExec.Size = new System.Drawing.Size(70, 23);
            this.btn_WriteReadExec.TabIndex = 116;
            this.btn_WriteReadExec.Text = "Execute";
            this.btn_WriteReadExec.UseVisualStyleBackColor = true;
            this.btn_WriteReadExec.Click += new System.EventHandler(this.btn_WriteReadExec_Click);
            // 
            // numUD_RxCnt
            // 
            this.numUD_RxCnt.Location = new System.Drawing.Point(387, 141);
            this.numUD_RxCnt.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numUD_RxCnt.Name = "numUD_RxCnt";
            this.numUD_RxCnt.Size = new System.Drawing.Size(50, 29);
            this.numUD_RxCnt.TabIndex = 115;
            // 
            // numUD_TxCnt
            // 
            this.numUD_TxCnt.Location = new System.Drawing.Point(387, 6);
            this.numUD_TxCnt.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numUD_TxCnt.Name = "numUD_TxCnt";
            this.numUD_TxCnt.ReadOnly = true;
            this.numUD_TxCnt.Size = new System.Drawing.Size(50, 29);
            this.numUD_TxCnt.TabIndex = 114;
            // 
            // hexBox_Rx
            // 
            this.hexBox_Rx.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.hexBox_Rx.Location = new System.Drawing.Point(440, 21);
            this.hexBox_Rx.Name = "hexBox_Rx";
            this.hexBox_Rx.ShadowSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(60)))), ((int)(((byte)(188)))), ((int)(((byte)(255)))));
            this.hexBox_Rx.Size = new System.Drawing.Size(360, 260);
            this.hexBox_Rx.TabIndex = 111;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(133, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 25);
            this.label1.TabIndex = 126;
            this.label1.Text = "Clock (K)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(365, 143);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 25);
            this.label5.TabIndex = 128;
            this.label5.Text = "RX";
            // 
            // timer
            // 
            this.timer.Interval = 200;
            this.timer.Tick += new System.EventHandler(this.timerRefreshCtrl_Tick);
            // 
            // hexBox_AckList
            // 
            this.hexBox_AckList.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.hexBox_AckList.Location = new System.Drawing.Point(99, 30);
            this.hexBox_AckList.Name = "hexBox_AckList";
            this.hexBox_AckList.ShadowSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(60)))), ((int)(((byte)(188)))), ((int)(((byte)(255)))));
            this.hexBox_AckList.Size = new System.Drawing.Size(705, 48);
            this.hexBox_AckList.TabIndex = 96;
            // 
            // btn_Scan
            // 
            this.btn_Scan.Location = new System.Drawing.Point(5, 30);
            this.btn_Scan.Name = "btn_Scan";
            this.btn_Scan.Size = new System.Drawing.Size(93, 23);
            this.btn_Scan.TabIndex = 95;
            this.btn_Scan.Text = "Scan Address";
            this.btn_Scan.UseVisualStyleBackColor = true;
            this.btn_Scan.Click += new System.EventHandler(this.btn_Scan_Click);
            // 
            // txtBox_TX
            // 
            this.txtBox_TX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBox_TX.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox_TX.Location = new System.Drawing.Point(696, 27);
            this.txtBox_TX.Multiline = true;
            this.txtBox_TX.Name = "txtBox_TX";
            this.txtBox_TX.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBox_TX.Size = new System.Drawing.Size(688, 454);
            this.txtBox_TX.TabIndex = 135;
            // 
            // txtBox_RX
            // 
            this.txtBox_RX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBox_RX.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox_RX.Location = new System.Drawing.Point(3, 27);
            this.txtBox_RX.Multiline = true;
            this.txtBox_RX.Name = "txtBox_RX";
            this.txtBox_RX.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBox_RX.Size = new System.Drawing.Size(687, 454);
            this.txtBox_RX.TabIndex = 136;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(51, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 25);
            this.label6.TabIndex = 142;
            this.label6.Text = "Interval (ms)";
            // 
            // numUD_LoopInterval
            // 
            this.numUD_LoopInterval.Location = new System.Drawing.Point(120, 1);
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
            this.numUD_LoopInterval.Size = new System.Drawing.Size(58, 29);
            this.numUD_LoopInterval.TabIndex = 141;
            this.numUD_LoopInterval.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // lab_Time
            // 
            this.lab_Time.AutoSize = true;
            this.lab_Time.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Time.Location = new System.Drawing.Point(3, 5);
            this.lab_Time.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lab_Time.Name = "lab_Time";
            this.lab_Time.Size = new System.Drawing.Size(58, 19);
            this.lab_Time.TabIndex = 138;
            this.lab_Time.Text = "Time";
            // 
            // btn_CmdExec
            // 
            this.btn_CmdExec.Location = new System.Drawing.Point(207, 0);
            this.btn_CmdExec.Name = "btn_CmdExec";
            this.btn_CmdExec.Size = new System.Drawing.Size(70, 23);
            this.btn_CmdExec.TabIndex = 137;
            this.btn_CmdExec.Text = "Execute";
            this.btn_CmdExec.UseVisualStyleBackColor = true;
            this.btn_CmdExec.Click += new System.EventHandler(this.btn_CmdExec_Click);
            // 
            // chkBox_Loop
            // 
            this.chkBox_Loop.AutoSize = true;
            this.chkBox_Loop.Location = new System.Drawing.Point(3, 5);
            this.chkBox_Loop.Name = "chkBox_Loop";
            this.chkBox_Loop.Size = new System.Drawing.Size(82, 29);
            this.chkBox_Loop.TabIndex = 140;
            this.chkBox_Loop.Text = "Loop";
            this.chkBox_Loop.UseVisualStyleBackColor = true;
            this.chkBox_Loop.CheckedChanged += new System.EventHandler(this.chkBox_Loop_CheckedChanged);
            // 
            // bgWorker
            // 
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            // 
            // timerLoop
            // 
            this.timerLoop.Interval = 1000;
            this.timerLoop.Tick += new System.EventHandler(this.timerLoop_Tick);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 80);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1401, 617);
            this.tabControl.TabIndex = 138;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.hexBox_Rx);
            this.tabPage1.Controls.Add(this.hexBox_TxHeader);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.btn_TxCopyHex);
            this.tabPage1.Controls.Add(this.numUD_TxCnt);
            this.tabPage1.Controls.Add(this.btn_RxCopyHex);
            this.tabPage1.Controls.Add(this.numUD_RxCnt);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.lab_TxNote);
            this.tabPage1.Controls.Add(this.btn_RxClear);
            this.tabPage1.Controls.Add(this.btn_WriteReadExec);
            this.tabPage1.Controls.Add(this.hexBox_Tx);
            this.tabPage1.Controls.Add(this.btn_RxPasteHex);
            this.tabPage1.Controls.Add(this.btn_TxPasteHex);
            this.tabPage1.Controls.Add(this.btn_TxClear);
            this.tabPage1.Controls.Add(this.hexBox_RxHeader);
            this.tabPage1.Location = new System.Drawing.Point(4, 33);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1393, 580);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Write / Read";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.tableLayoutPanel1);
            this.tabPage2.Location = new System.Drawing.Point(4, 33);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1393, 580);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Command List";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.textBoxExample, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lab_Time, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtBox_TX, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtBox_RX, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1387, 574);
            this.tableLayoutPanel1.TabIndex = 145;
            // 
            // textBoxExample
            // 
            this.textBoxExample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxExample.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxExample.Location = new System.Drawing.Point(3, 487);
            this.textBoxExample.Multiline = true;
            this.textBoxExample.Name = "textBoxExample";
            this.textBoxExample.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxExample.Size = new System.Drawing.Size(687, 84);
            this.textBoxExample.TabIndex = 145;
            this.textBoxExample.Text = "example:\r\n[Slave C0 Write 6 bytes] S C0 W A0 A1 A2 A3 A4 A5\r\n[Slave 80 Write 2 byte" +
    "s then Read 10 bytes] S 80 W BB CC R 10\r\n[Slave C0 Read 5 bytes] S C0 R 5\r\n[Delay" +
    " 200ms] D 200";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.chkBox_Loop);
            this.panel3.Controls.Add(this.numUD_LoopInterval);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.btn_CmdExec);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(696, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(688, 24);
            this.panel3.TabIndex = 144;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.panel1);
            this.tabPage3.Location = new System.Drawing.Point(4, 33);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1393, 580);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "EEPROM";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Erase);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.btn_Dump);
            this.panel1.Controls.Add(this.cboBox_EEPROM_Select);
            this.panel1.Controls.Add(this.btn_Program);
            this.panel1.Controls.Add(this.numUD_Eeprom_MemoryCapacity);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.btn_PathSel_DumpImage);
            this.panel1.Controls.Add(this.numUD_Eeprom_PageSize);
            this.panel1.Controls.Add(this.cboBox_Path_DumpImage);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.btn_PathSel_ProgramImage);
            this.panel1.Controls.Add(this.numUD_Eeprom_WriteTime);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cboBox_Path_ProgramImage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1393, 144);
            this.panel1.TabIndex = 124;
            // 
            // btn_Erase
            // 
            this.btn_Erase.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_Erase.Location = new System.Drawing.Point(441, 88);
            this.btn_Erase.Name = "btn_Erase";
            this.btn_Erase.Size = new System.Drawing.Size(83, 23);
            this.btn_Erase.TabIndex = 125;
            this.btn_Erase.Text = "Erase";
            this.btn_Erase.UseVisualStyleBackColor = true;
            this.btn_Erase.Click += new System.EventHandler(this.btn_Erase_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(1, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 25);
            this.label4.TabIndex = 122;
            this.label4.Text = "Type";
            // 
            // btn_Dump
            // 
            this.btn_Dump.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_Dump.Location = new System.Drawing.Point(525, 88);
            this.btn_Dump.Name = "btn_Dump";
            this.btn_Dump.Size = new System.Drawing.Size(83, 23);
            this.btn_Dump.TabIndex = 123;
            this.btn_Dump.Text = "Dump";
            this.btn_Dump.UseVisualStyleBackColor = true;
            this.btn_Dump.Click += new System.EventHandler(this.btn_Dump_Click);
            // 
            // cboBox_EEPROM_Select
            // 
            this.cboBox_EEPROM_Select.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_EEPROM_Select.FormattingEnabled = true;
            this.cboBox_EEPROM_Select.Location = new System.Drawing.Point(35, 6);
            this.cboBox_EEPROM_Select.Name = "cboBox_EEPROM_Select";
            this.cboBox_EEPROM_Select.Size = new System.Drawing.Size(104, 32);
            this.cboBox_EEPROM_Select.TabIndex = 107;
            this.cboBox_EEPROM_Select.SelectedIndexChanged += new System.EventHandler(this.cboBox_EEPROM_Select_SelectedIndexChanged);
            // 
            // btn_Program
            // 
            this.btn_Program.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_Program.Location = new System.Drawing.Point(609, 88);
            this.btn_Program.Name = "btn_Program";
            this.btn_Program.Size = new System.Drawing.Size(83, 23);
            this.btn_Program.TabIndex = 122;
            this.btn_Program.Text = "Program";
            this.btn_Program.UseVisualStyleBackColor = true;
            this.btn_Program.Click += new System.EventHandler(this.btn_Program_Click);
            // 
            // numUD_Eeprom_MemoryCapacity
            // 
            this.numUD_Eeprom_MemoryCapacity.Location = new System.Drawing.Point(288, 7);
            this.numUD_Eeprom_MemoryCapacity.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numUD_Eeprom_MemoryCapacity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_Eeprom_MemoryCapacity.Name = "numUD_Eeprom_MemoryCapacity";
            this.numUD_Eeprom_MemoryCapacity.Size = new System.Drawing.Size(50, 29);
            this.numUD_Eeprom_MemoryCapacity.TabIndex = 104;
            this.numUD_Eeprom_MemoryCapacity.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_Eeprom_MemoryCapacity.ValueChanged += new System.EventHandler(this.numUD_Eeprom_MemoryCapacity_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(346, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(160, 25);
            this.label9.TabIndex = 1;
            this.label9.Text = "Page Size (Byte)";
            // 
            // btn_PathSel_DumpImage
            // 
            this.btn_PathSel_DumpImage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_PathSel_DumpImage.Location = new System.Drawing.Point(666, 61);
            this.btn_PathSel_DumpImage.Name = "btn_PathSel_DumpImage";
            this.btn_PathSel_DumpImage.Size = new System.Drawing.Size(26, 23);
            this.btn_PathSel_DumpImage.TabIndex = 121;
            this.btn_PathSel_DumpImage.Text = "...";
            this.btn_PathSel_DumpImage.UseVisualStyleBackColor = true;
            this.btn_PathSel_DumpImage.Click += new System.EventHandler(this.btn_PathSel_DumpImage_Click);
            // 
            // numUD_Eeprom_PageSize
            // 
            this.numUD_Eeprom_PageSize.Location = new System.Drawing.Point(433, 7);
            this.numUD_Eeprom_PageSize.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numUD_Eeprom_PageSize.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numUD_Eeprom_PageSize.Name = "numUD_Eeprom_PageSize";
            this.numUD_Eeprom_PageSize.Size = new System.Drawing.Size(50, 29);
            this.numUD_Eeprom_PageSize.TabIndex = 105;
            this.numUD_Eeprom_PageSize.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numUD_Eeprom_PageSize.ValueChanged += new System.EventHandler(this.numUD_Eeprom_PageSize_ValueChanged);
            // 
            // cboBox_Path_DumpImage
            // 
            this.cboBox_Path_DumpImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_Path_DumpImage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cboBox_Path_DumpImage.FormattingEnabled = true;
            this.cboBox_Path_DumpImage.Location = new System.Drawing.Point(74, 61);
            this.cboBox_Path_DumpImage.Name = "cboBox_Path_DumpImage";
            this.cboBox_Path_DumpImage.Size = new System.Drawing.Size(590, 38);
            this.cboBox_Path_DumpImage.TabIndex = 120;
            this.cboBox_Path_DumpImage.SelectedIndexChanged += new System.EventHandler(this.cboBox_Path_DumpImage_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(156, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(233, 25);
            this.label7.TabIndex = 0;
            this.label7.Text = "Memory Capacity (K bits)";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(1, 66);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(100, 25);
            this.label14.TabIndex = 119;
            this.label14.Text = "Dump File";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(492, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(152, 25);
            this.label8.TabIndex = 2;
            this.label8.Text = "Write Time (ms)";
            // 
            // btn_PathSel_ProgramImage
            // 
            this.btn_PathSel_ProgramImage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_PathSel_ProgramImage.Location = new System.Drawing.Point(666, 34);
            this.btn_PathSel_ProgramImage.Name = "btn_PathSel_ProgramImage";
            this.btn_PathSel_ProgramImage.Size = new System.Drawing.Size(26, 23);
            this.btn_PathSel_ProgramImage.TabIndex = 118;
            this.btn_PathSel_ProgramImage.Text = "...";
            this.btn_PathSel_ProgramImage.UseVisualStyleBackColor = true;
            this.btn_PathSel_ProgramImage.Click += new System.EventHandler(this.btn_PathSel_ProgramImage_Click);
            // 
            // numUD_Eeprom_WriteTime
            // 
            this.numUD_Eeprom_WriteTime.Location = new System.Drawing.Point(578, 7);
            this.numUD_Eeprom_WriteTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_Eeprom_WriteTime.Name = "numUD_Eeprom_WriteTime";
            this.numUD_Eeprom_WriteTime.Size = new System.Drawing.Size(50, 29);
            this.numUD_Eeprom_WriteTime.TabIndex = 106;
            this.numUD_Eeprom_WriteTime.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numUD_Eeprom_WriteTime.ValueChanged += new System.EventHandler(this.numUD_Eeprom_WriteTime_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(1, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(122, 25);
            this.label2.TabIndex = 117;
            this.label2.Text = "Program File";
            // 
            // cboBox_Path_ProgramImage
            // 
            this.cboBox_Path_ProgramImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_Path_ProgramImage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cboBox_Path_ProgramImage.FormattingEnabled = true;
            this.cboBox_Path_ProgramImage.Location = new System.Drawing.Point(74, 34);
            this.cboBox_Path_ProgramImage.Name = "cboBox_Path_ProgramImage";
            this.cboBox_Path_ProgramImage.Size = new System.Drawing.Size(590, 38);
            this.cboBox_Path_ProgramImage.TabIndex = 116;
            this.cboBox_Path_ProgramImage.SelectedIndexChanged += new System.EventHandler(this.cboBox_Path_ProgramImage_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lab_Addr);
            this.panel2.Controls.Add(this.btn_Scan);
            this.panel2.Controls.Add(this.numUD_Clock);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.hexBox_AckList);
            this.panel2.Controls.Add(this.labScanNote);
            this.panel2.Controls.Add(this.hexEditor_Addr);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1401, 80);
            this.panel2.TabIndex = 140;
            // 
            // lab_Addr
            // 
            this.lab_Addr.AutoSize = true;
            this.lab_Addr.Location = new System.Drawing.Point(5, 8);
            this.lab_Addr.Name = "lab_Addr";
            this.lab_Addr.Size = new System.Drawing.Size(152, 25);
            this.lab_Addr.TabIndex = 108;
            this.lab_Addr.Text = "Address (8-bits)";
            // 
            // labScanNote
            // 
            this.labScanNote.AutoSize = true;
            this.labScanNote.ForeColor = System.Drawing.Color.Maroon;
            this.labScanNote.Location = new System.Drawing.Point(807, 33);
            this.labScanNote.Name = "labScanNote";
            this.labScanNote.Size = new System.Drawing.Size(50, 25);
            this.labScanNote.TabIndex = 126;
            this.labScanNote.Text = "note";
            // 
            // hexEditor_Addr
            // 
            this.hexEditor_Addr.Location = new System.Drawing.Point(93, 4);
            this.hexEditor_Addr.MaxLength = 2;
            this.hexEditor_Addr.Name = "hexEditor_Addr";
            this.hexEditor_Addr.PaddingToMaxLen = true;
            this.hexEditor_Addr.Size = new System.Drawing.Size(35, 29);
            this.hexEditor_Addr.TabIndex = 107;
            this.hexEditor_Addr.Text = "C0";
            this.hexEditor_Addr.TextChanged += new System.EventHandler(this.hexEditor_Addr_TextChanged);
            // 
            // I2C_Utility
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panel2);
            this.Name = "I2C_Utility";
            this.Size = new System.Drawing.Size(1401, 697);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Clock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RxCnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_TxCnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_LoopInterval)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Eeprom_MemoryCapacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Eeprom_PageSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Eeprom_WriteTime)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lab_TxNote;
        private System.Windows.Forms.Button btn_RxPasteHex;
        private Be.Windows.Forms.HexBox hexBox_RxHeader;
        private System.Windows.Forms.Button btn_TxPasteHex;
        private Be.Windows.Forms.HexBox hexBox_TxHeader;
        private System.Windows.Forms.Button btn_RxClear;
        private System.Windows.Forms.Button btn_RxCopyHex;
        private System.Windows.Forms.Button btn_TxCopyHex;
        private System.Windows.Forms.Label label3;
        private Be.Windows.Forms.HexBox hexBox_Tx;
        private System.Windows.Forms.NumericUpDown numUD_Clock;
        private System.Windows.Forms.Button btn_TxClear;
        private System.Windows.Forms.Button btn_WriteReadExec;
        private System.Windows.Forms.NumericUpDown numUD_RxCnt;
        private System.Windows.Forms.NumericUpDown numUD_TxCnt;
        private Be.Windows.Forms.HexBox hexBox_Rx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Timer timer;
        private Be.Windows.Forms.HexBox hexBox_AckList;
        private System.Windows.Forms.Button btn_Scan;
        private System.Windows.Forms.TextBox txtBox_TX;
        private System.Windows.Forms.TextBox txtBox_RX;
        private System.Windows.Forms.Button btn_CmdExec;
        private System.ComponentModel.BackgroundWorker bgWorker;
        private System.Windows.Forms.Label lab_Time;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numUD_LoopInterval;
        private System.Windows.Forms.CheckBox chkBox_Loop;
        private System.Windows.Forms.Timer timerLoop;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.NumericUpDown numUD_Eeprom_WriteTime;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numUD_Eeprom_PageSize;
        private System.Windows.Forms.NumericUpDown numUD_Eeprom_MemoryCapacity;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cboBox_EEPROM_Select;
        private System.Windows.Forms.Label labScanNote;
        private System.Windows.Forms.Label lab_Addr;
        private XPTable.Editors.HexEditor hexEditor_Addr;
        private System.Windows.Forms.Button btn_PathSel_DumpImage;
        private System.Windows.Forms.ComboBox cboBox_Path_DumpImage;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btn_PathSel_ProgramImage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboBox_Path_ProgramImage;
        private System.Windows.Forms.Button btn_Dump;
        private System.Windows.Forms.Button btn_Program;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btn_Erase;
        private System.Windows.Forms.TextBox textBoxExample;
    }
}

namespace DrateTo.PrinoRex
{
    partial class DescUC_UAC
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
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder2 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer2 = new XPTable.Renderers.DragDropRenderer();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DescUC_UAC));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder3 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer3 = new XPTable.Renderers.DragDropRenderer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.btn_Add = new System.Windows.Forms.Button();
            this.tableModel = new XPTable.Models.TableModel();
            this.columnModel = new XPTable.Models.ColumnModel();
            this.txtCol_NrChannels = new XPTable.Models.TextColumn();
            this.txtCol_SubslotSize = new XPTable.Models.TextColumn();
            this.txtCol_BitResolution = new XPTable.Models.TextColumn();
            this.txtCol_EP_MaxPacketSize = new XPTable.Models.TextColumn();
            this.txtCol_EP_AdditionalTransaction = new XPTable.Models.TextColumn();
            this.txtCol_EP_Interval = new XPTable.Models.TextColumn();
            this.txtCol_SS_MaxBurst = new XPTable.Models.TextColumn();
            this.hexCol_SS_Attributes_Mult = new XPTable.Models.HexColumn();
            this.txtCol_SS_BytesPerInterval = new XPTable.Models.TextColumn();
            this.hexCol_AEP_Attributes = new XPTable.Models.HexColumn();
            this.hexCol_AEP_Controls = new XPTable.Models.HexColumn();
            this.txtCol_AEP_LockDelayUnits = new XPTable.Models.TextColumn();
            this.txtCol_AEP_LockDelay = new XPTable.Models.TextColumn();
            this.table = new XPTable.Models.Table();
            this.cboBox_SpecVer = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cboBox_Category = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.hexEdit_In_iTerminal = new DrateTo.Util.HexEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.cboBox_In_TerminalType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numUD_In_NrChannels = new System.Windows.Forms.NumericUpDown();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkBox_Output1 = new System.Windows.Forms.CheckBox();
            this.chkBox_Mixer = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.hexEdit_In1_iTerminal = new DrateTo.Util.HexEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.cboBox_In1_TerminalType = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.numUD_In1_NrChannels = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.table_SampleFreq = new XPTable.Models.Table();
            this.columnModel_SampleFreq = new XPTable.Models.ColumnModel();
            this.txtCol_SF0 = new XPTable.Models.TextColumn();
            this.txtCol_SF1 = new XPTable.Models.TextColumn();
            this.txtCol_SF2 = new XPTable.Models.TextColumn();
            this.txtCol_SF3 = new XPTable.Models.TextColumn();
            this.txtCol_SF4 = new XPTable.Models.TextColumn();
            this.txtCol_SF5 = new XPTable.Models.TextColumn();
            this.txtCol_SF6 = new XPTable.Models.TextColumn();
            this.txtCol_SF7 = new XPTable.Models.TextColumn();
            this.txtCol_SF8 = new XPTable.Models.TextColumn();
            this.txtCol_SF9 = new XPTable.Models.TextColumn();
            this.tableModel_SampleFreq = new XPTable.Models.TableModel();
            this.btn_Delete_SampleFreq = new System.Windows.Forms.Button();
            this.btn_Add_SampleFreq = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_In_NrChannels)).BeginInit();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_In1_NrChannels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.table_SampleFreq)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.btn_Delete);
            this.panel1.Controls.Add(this.btn_Add);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(280, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(956, 25);
            this.panel1.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.Control;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.ForeColor = System.Drawing.Color.DimGray;
            this.label6.Location = new System.Drawing.Point(637, 4);
            this.label6.Name = "label6";
            this.label6.Padding = new System.Windows.Forms.Padding(2);
            this.label6.Size = new System.Drawing.Size(281, 19);
            this.label6.TabIndex = 40;
            this.label6.Text = "Audio Data Endpoint";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.Control;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.ForeColor = System.Drawing.Color.DimGray;
            this.label5.Location = new System.Drawing.Point(69, 4);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(2);
            this.label5.Size = new System.Drawing.Size(143, 19);
            this.label5.TabIndex = 40;
            this.label5.Text = "Streaming Format";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.SystemColors.Control;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.ForeColor = System.Drawing.Color.DimGray;
            this.label8.Location = new System.Drawing.Point(461, 4);
            this.label8.Name = "label8";
            this.label8.Padding = new System.Windows.Forms.Padding(2);
            this.label8.Size = new System.Drawing.Size(176, 19);
            this.label8.TabIndex = 39;
            this.label8.Text = "SuperSpeed Endpoint";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.SystemColors.Control;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.ForeColor = System.Drawing.Color.DimGray;
            this.label7.Location = new System.Drawing.Point(212, 4);
            this.label7.Name = "label7";
            this.label7.Padding = new System.Windows.Forms.Padding(2);
            this.label7.Size = new System.Drawing.Size(249, 19);
            this.label7.TabIndex = 37;
            this.label7.Text = "Endpoint";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_Delete
            // 
            this.btn_Delete.Location = new System.Drawing.Point(23, 2);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(23, 23);
            this.btn_Delete.TabIndex = 38;
            this.btn_Delete.Text = "-";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.Location = new System.Drawing.Point(0, 2);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(23, 23);
            this.btn_Add.TabIndex = 36;
            this.btn_Add.Text = "+";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // tableModel
            // 
            this.tableModel.RowHeight = 20;
            // 
            // columnModel
            // 
            this.columnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.txtCol_NrChannels,
            this.txtCol_SubslotSize,
            this.txtCol_BitResolution,
            this.txtCol_EP_MaxPacketSize,
            this.txtCol_EP_AdditionalTransaction,
            this.txtCol_EP_Interval,
            this.txtCol_SS_MaxBurst,
            this.hexCol_SS_Attributes_Mult,
            this.txtCol_SS_BytesPerInterval,
            this.hexCol_AEP_Attributes,
            this.hexCol_AEP_Controls,
            this.txtCol_AEP_LockDelayUnits,
            this.txtCol_AEP_LockDelay});
            // 
            // txtCol_NrChannels
            // 
            this.txtCol_NrChannels.IsTextTrimmed = false;
            this.txtCol_NrChannels.Resizable = false;
            this.txtCol_NrChannels.Sortable = false;
            this.txtCol_NrChannels.Text = "NrChannels";
            this.txtCol_NrChannels.Width = 68;
            // 
            // txtCol_SubslotSize
            // 
            this.txtCol_SubslotSize.IsTextTrimmed = false;
            this.txtCol_SubslotSize.Resizable = false;
            this.txtCol_SubslotSize.Sortable = false;
            this.txtCol_SubslotSize.Text = "SubslotSize";
            this.txtCol_SubslotSize.Width = 68;
            // 
            // txtCol_BitResolution
            // 
            this.txtCol_BitResolution.IsTextTrimmed = false;
            this.txtCol_BitResolution.Resizable = false;
            this.txtCol_BitResolution.Sortable = false;
            this.txtCol_BitResolution.Text = "BitResolution";
            // 
            // txtCol_EP_MaxPacketSize
            // 
            this.txtCol_EP_MaxPacketSize.IsTextTrimmed = false;
            this.txtCol_EP_MaxPacketSize.Resizable = false;
            this.txtCol_EP_MaxPacketSize.Sortable = false;
            this.txtCol_EP_MaxPacketSize.Text = "MaxPacketSize";
            this.txtCol_EP_MaxPacketSize.Width = 86;
            // 
            // txtCol_EP_AdditionalTransaction
            // 
            this.txtCol_EP_AdditionalTransaction.IsTextTrimmed = false;
            this.txtCol_EP_AdditionalTransaction.Resizable = false;
            this.txtCol_EP_AdditionalTransaction.Sortable = false;
            this.txtCol_EP_AdditionalTransaction.Text = "AdditionalTransaction";
            this.txtCol_EP_AdditionalTransaction.Width = 117;
            // 
            // txtCol_EP_Interval
            // 
            this.txtCol_EP_Interval.IsTextTrimmed = false;
            this.txtCol_EP_Interval.Resizable = false;
            this.txtCol_EP_Interval.Sortable = false;
            this.txtCol_EP_Interval.Text = "Interval";
            this.txtCol_EP_Interval.Width = 45;
            // 
            // txtCol_SS_MaxBurst
            // 
            this.txtCol_SS_MaxBurst.IsTextTrimmed = false;
            this.txtCol_SS_MaxBurst.Resizable = false;
            this.txtCol_SS_MaxBurst.Sortable = false;
            this.txtCol_SS_MaxBurst.Text = "MaxBurst";
            this.txtCol_SS_MaxBurst.Width = 56;
            // 
            // hexCol_SS_Attributes_Mult
            // 
            this.hexCol_SS_Attributes_Mult.IsTextTrimmed = false;
            this.hexCol_SS_Attributes_Mult.Resizable = false;
            this.hexCol_SS_Attributes_Mult.Sortable = false;
            this.hexCol_SS_Attributes_Mult.Text = "Mult";
            this.hexCol_SS_Attributes_Mult.Width = 30;
            // 
            // txtCol_SS_BytesPerInterval
            // 
            this.txtCol_SS_BytesPerInterval.IsTextTrimmed = false;
            this.txtCol_SS_BytesPerInterval.Resizable = false;
            this.txtCol_SS_BytesPerInterval.Sortable = false;
            this.txtCol_SS_BytesPerInterval.Text = "BytesPerInterval";
            this.txtCol_SS_BytesPerInterval.Width = 91;
            // 
            // hexCol_AEP_Attributes
            // 
            this.hexCol_AEP_Attributes.IsTextTrimmed = false;
            this.hexCol_AEP_Attributes.Resizable = false;
            this.hexCol_AEP_Attributes.Sortable = false;
            this.hexCol_AEP_Attributes.Text = "Attributes(h)";
            this.hexCol_AEP_Attributes.Width = 70;
            // 
            // hexCol_AEP_Controls
            // 
            this.hexCol_AEP_Controls.IsTextTrimmed = false;
            this.hexCol_AEP_Controls.Resizable = false;
            this.hexCol_AEP_Controls.Sortable = false;
            this.hexCol_AEP_Controls.Text = "Controls(h)";
            this.hexCol_AEP_Controls.Width = 64;
            // 
            // txtCol_AEP_LockDelayUnits
            // 
            this.txtCol_AEP_LockDelayUnits.IsTextTrimmed = false;
            this.txtCol_AEP_LockDelayUnits.Resizable = false;
            this.txtCol_AEP_LockDelayUnits.Sortable = false;
            this.txtCol_AEP_LockDelayUnits.Text = "LockDelayUnits";
            this.txtCol_AEP_LockDelayUnits.Width = 87;
            // 
            // txtCol_AEP_LockDelay
            // 
            this.txtCol_AEP_LockDelay.IsTextTrimmed = false;
            this.txtCol_AEP_LockDelay.Resizable = false;
            this.txtCol_AEP_LockDelay.Sortable = false;
            this.txtCol_AEP_LockDelay.Text = "LockDelay";
            this.txtCol_AEP_LockDelay.Width = 61;
            // 
            // table
            // 
            this.table.BorderColor = System.Drawing.Color.Black;
            this.table.ColumnModel = this.columnModel;
            this.table.DataMember = null;
            this.table.DataSourceColumnBinder = dataSourceColumnBinder2;
            dragDropRenderer2.ForeColor = System.Drawing.Color.Red;
            this.table.DragDropRenderer = dragDropRenderer2;
            this.table.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.table.FullRowSelect = true;
            this.table.GridColor = System.Drawing.Color.Empty;
            this.table.GridLinesContrainedToData = false;
            this.table.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.table.Location = new System.Drawing.Point(280, 25);
            this.table.MultiSelect = true;
            this.table.Name = "table";
            this.table.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.table.SelectionForeColor = System.Drawing.Color.Black;
            this.table.Size = new System.Drawing.Size(941, 190);
            this.table.TabIndex = 8;
            this.table.TableModel = this.tableModel;
            this.table.Text = "StreamAlternate";
            this.table.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.table.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            // 
            // cboBox_SpecVer
            // 
            this.cboBox_SpecVer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_SpecVer.FormattingEnabled = true;
            this.cboBox_SpecVer.Location = new System.Drawing.Point(56, 4);
            this.cboBox_SpecVer.Name = "cboBox_SpecVer";
            this.cboBox_SpecVer.Size = new System.Drawing.Size(100, 31);
            this.cboBox_SpecVer.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 23);
            this.label1.TabIndex = 9;
            this.label1.Text = "Version";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 23);
            this.label2.TabIndex = 11;
            this.label2.Text = "Category";
            // 
            // cboBox_Category
            // 
            this.cboBox_Category.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_Category.FormattingEnabled = true;
            this.cboBox_Category.Location = new System.Drawing.Point(56, 28);
            this.cboBox_Category.Name = "cboBox_Category";
            this.cboBox_Category.Size = new System.Drawing.Size(198, 31);
            this.cboBox_Category.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 23);
            this.label3.TabIndex = 13;
            this.label3.Text = "NrChannels";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.hexEdit_In_iTerminal);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.cboBox_In_TerminalType);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.numUD_In_NrChannels);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(6, 101);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(268, 96);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Input Terminal";
            // 
            // hexEdit_In_iTerminal
            // 
            this.hexEdit_In_iTerminal.Enabled = false;
            this.hexEdit_In_iTerminal.Location = new System.Drawing.Point(82, 67);
            this.hexEdit_In_iTerminal.MaxLength = 2;
            this.hexEdit_In_iTerminal.Name = "hexEdit_In_iTerminal";
            this.hexEdit_In_iTerminal.Size = new System.Drawing.Size(82, 29);
            this.hexEdit_In_iTerminal.TabIndex = 42;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(3, 70);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(120, 23);
            this.label11.TabIndex = 17;
            this.label11.Text = "iTerminal (hex)";
            // 
            // cboBox_In_TerminalType
            // 
            this.cboBox_In_TerminalType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_In_TerminalType.FormattingEnabled = true;
            this.cboBox_In_TerminalType.Location = new System.Drawing.Point(82, 20);
            this.cboBox_In_TerminalType.Name = "cboBox_In_TerminalType";
            this.cboBox_In_TerminalType.Size = new System.Drawing.Size(180, 31);
            this.cboBox_In_TerminalType.TabIndex = 16;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(109, 23);
            this.label4.TabIndex = 15;
            this.label4.Text = "TerminalType";
            // 
            // numUD_In_NrChannels
            // 
            this.numUD_In_NrChannels.Location = new System.Drawing.Point(82, 43);
            this.numUD_In_NrChannels.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_In_NrChannels.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_In_NrChannels.Name = "numUD_In_NrChannels";
            this.numUD_In_NrChannels.Size = new System.Drawing.Size(82, 29);
            this.numUD_In_NrChannels.TabIndex = 14;
            this.numUD_In_NrChannels.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkBox_Output1);
            this.panel2.Controls.Add(this.chkBox_Mixer);
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Controls.Add(this.textBox1);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.cboBox_Category);
            this.panel2.Controls.Add(this.cboBox_SpecVer);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Enabled = false;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(280, 557);
            this.panel2.TabIndex = 15;
            // 
            // chkBox_Output1
            // 
            this.chkBox_Output1.AutoSize = true;
            this.chkBox_Output1.Location = new System.Drawing.Point(6, 75);
            this.chkBox_Output1.Name = "chkBox_Output1";
            this.chkBox_Output1.Size = new System.Drawing.Size(105, 27);
            this.chkBox_Output1.TabIndex = 43;
            this.chkBox_Output1.Text = "Output 1";
            this.chkBox_Output1.UseVisualStyleBackColor = true;
            // 
            // chkBox_Mixer
            // 
            this.chkBox_Mixer.AutoSize = true;
            this.chkBox_Mixer.Location = new System.Drawing.Point(6, 55);
            this.chkBox_Mixer.Name = "chkBox_Mixer";
            this.chkBox_Mixer.Size = new System.Drawing.Size(78, 27);
            this.chkBox_Mixer.TabIndex = 41;
            this.chkBox_Mixer.Text = "Mixer";
            this.chkBox_Mixer.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.hexEdit_In1_iTerminal);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.cboBox_In1_TerminalType);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.numUD_In1_NrChannels);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Location = new System.Drawing.Point(6, 203);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(268, 96);
            this.groupBox2.TabIndex = 42;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Input Terminal 1 : for Mixer or 2 Audio Output";
            // 
            // hexEdit_In1_iTerminal
            // 
            this.hexEdit_In1_iTerminal.Enabled = false;
            this.hexEdit_In1_iTerminal.Location = new System.Drawing.Point(82, 67);
            this.hexEdit_In1_iTerminal.MaxLength = 2;
            this.hexEdit_In1_iTerminal.Name = "hexEdit_In1_iTerminal";
            this.hexEdit_In1_iTerminal.Size = new System.Drawing.Size(82, 29);
            this.hexEdit_In1_iTerminal.TabIndex = 41;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 70);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(120, 23);
            this.label12.TabIndex = 19;
            this.label12.Text = "iTerminal (hex)";
            // 
            // cboBox_In1_TerminalType
            // 
            this.cboBox_In1_TerminalType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_In1_TerminalType.FormattingEnabled = true;
            this.cboBox_In1_TerminalType.Location = new System.Drawing.Point(82, 20);
            this.cboBox_In1_TerminalType.Name = "cboBox_In1_TerminalType";
            this.cboBox_In1_TerminalType.Size = new System.Drawing.Size(180, 31);
            this.cboBox_In1_TerminalType.TabIndex = 16;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(109, 23);
            this.label9.TabIndex = 15;
            this.label9.Text = "TerminalType";
            // 
            // numUD_In1_NrChannels
            // 
            this.numUD_In1_NrChannels.Location = new System.Drawing.Point(82, 43);
            this.numUD_In1_NrChannels.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_In1_NrChannels.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_In1_NrChannels.Name = "numUD_In1_NrChannels";
            this.numUD_In1_NrChannels.Size = new System.Drawing.Size(82, 29);
            this.numUD_In1_NrChannels.TabIndex = 14;
            this.numUD_In1_NrChannels.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 45);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(99, 23);
            this.label10.TabIndex = 13;
            this.label10.Text = "NrChannels";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1.Location = new System.Drawing.Point(6, 307);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(268, 233);
            this.textBox1.TabIndex = 41;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            // 
            // table_SampleFreq
            // 
            this.table_SampleFreq.BorderColor = System.Drawing.Color.Black;
            this.table_SampleFreq.ColumnModel = this.columnModel_SampleFreq;
            this.table_SampleFreq.DataMember = null;
            this.table_SampleFreq.DataSourceColumnBinder = dataSourceColumnBinder3;
            dragDropRenderer3.ForeColor = System.Drawing.Color.Red;
            this.table_SampleFreq.DragDropRenderer = dragDropRenderer3;
            this.table_SampleFreq.FullRowSelect = true;
            this.table_SampleFreq.GridColor = System.Drawing.Color.Empty;
            this.table_SampleFreq.GridLinesContrainedToData = false;
            this.table_SampleFreq.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.table_SampleFreq.Location = new System.Drawing.Point(280, 247);
            this.table_SampleFreq.MultiSelect = true;
            this.table_SampleFreq.Name = "table_SampleFreq";
            this.table_SampleFreq.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.table_SampleFreq.SelectionForeColor = System.Drawing.Color.Black;
            this.table_SampleFreq.Size = new System.Drawing.Size(941, 190);
            this.table_SampleFreq.TabIndex = 16;
            this.table_SampleFreq.TableModel = this.tableModel_SampleFreq;
            this.table_SampleFreq.Text = "SampleFrequency";
            this.table_SampleFreq.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.table_SampleFreq.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            // 
            // columnModel_SampleFreq
            // 
            this.columnModel_SampleFreq.Columns.AddRange(new XPTable.Models.Column[] {
            this.txtCol_SF0,
            this.txtCol_SF1,
            this.txtCol_SF2,
            this.txtCol_SF3,
            this.txtCol_SF4,
            this.txtCol_SF5,
            this.txtCol_SF6,
            this.txtCol_SF7,
            this.txtCol_SF8,
            this.txtCol_SF9});
            // 
            // txtCol_SF0
            // 
            this.txtCol_SF0.IsTextTrimmed = false;
            this.txtCol_SF0.Resizable = false;
            this.txtCol_SF0.Sortable = false;
            this.txtCol_SF0.Text = "SampleFreq 0";
            this.txtCol_SF0.Width = 80;
            // 
            // txtCol_SF1
            // 
            this.txtCol_SF1.IsTextTrimmed = false;
            this.txtCol_SF1.Resizable = false;
            this.txtCol_SF1.Sortable = false;
            this.txtCol_SF1.Text = "SampleFreq 1";
            this.txtCol_SF1.Width = 80;
            // 
            // txtCol_SF2
            // 
            this.txtCol_SF2.IsTextTrimmed = false;
            this.txtCol_SF2.Resizable = false;
            this.txtCol_SF2.Sortable = false;
            this.txtCol_SF2.Text = "SampleFreq 2";
            this.txtCol_SF2.Width = 80;
            // 
            // txtCol_SF3
            // 
            this.txtCol_SF3.IsTextTrimmed = false;
            this.txtCol_SF3.Resizable = false;
            this.txtCol_SF3.Sortable = false;
            this.txtCol_SF3.Text = "SampleFreq 3";
            this.txtCol_SF3.Width = 80;
            // 
            // txtCol_SF4
            // 
            this.txtCol_SF4.IsTextTrimmed = false;
            this.txtCol_SF4.Resizable = false;
            this.txtCol_SF4.Sortable = false;
            this.txtCol_SF4.Text = "SampleFreq 4";
            this.txtCol_SF4.Width = 80;
            // 
            // txtCol_SF5
            // 
            this.txtCol_SF5.IsTextTrimmed = false;
            this.txtCol_SF5.Resizable = false;
            this.txtCol_SF5.Sortable = false;
            this.txtCol_SF5.Text = "SampleFreq 5";
            this.txtCol_SF5.Width = 80;
            // 
            // txtCol_SF6
            // 
            this.txtCol_SF6.IsTextTrimmed = false;
            this.txtCol_SF6.Resizable = false;
            this.txtCol_SF6.Sortable = false;
            this.txtCol_SF6.Text = "SampleFreq 6";
            this.txtCol_SF6.Width = 80;
            // 
            // txtCol_SF7
            // 
            this.txtCol_SF7.IsTextTrimmed = false;
            this.txtCol_SF7.Resizable = false;
            this.txtCol_SF7.Sortable = false;
            this.txtCol_SF7.Text = "SampleFreq 7";
            this.txtCol_SF7.Width = 80;
            // 
            // txtCol_SF8
            // 
            this.txtCol_SF8.IsTextTrimmed = false;
            this.txtCol_SF8.Resizable = false;
            this.txtCol_SF8.Sortable = false;
            this.txtCol_SF8.Text = "SampleFreq 8";
            this.txtCol_SF8.Width = 80;
            // 
            // txtCol_SF9
            // 
            this.txtCol_SF9.IsTextTrimmed = false;
            this.txtCol_SF9.Resizable = false;
            this.txtCol_SF9.Sortable = false;
            this.txtCol_SF9.Text = "SampleFreq 9";
            this.txtCol_SF9.Width = 80;
            // 
            // tableModel_SampleFreq
            // 
            this.tableModel_SampleFreq.RowHeight = 20;
            // 
            // btn_Delete_SampleFreq
            // 
            this.btn_Delete_SampleFreq.Location = new System.Drawing.Point(303, 224);
            this.btn_Delete_SampleFreq.Name = "btn_Delete_SampleFreq";
            this.btn_Delete_SampleFreq.Size = new System.Drawing.Size(23, 23);
            this.btn_Delete_SampleFreq.TabIndex = 40;
            this.btn_Delete_SampleFreq.Text = "-";
            this.btn_Delete_SampleFreq.UseVisualStyleBackColor = true;
            this.btn_Delete_SampleFreq.Click += new System.EventHandler(this.btn_Delete_SampleFreq_Click);
            // 
            // btn_Add_SampleFreq
            // 
            this.btn_Add_SampleFreq.Location = new System.Drawing.Point(280, 224);
            this.btn_Add_SampleFreq.Name = "btn_Add_SampleFreq";
            this.btn_Add_SampleFreq.Size = new System.Drawing.Size(23, 23);
            this.btn_Add_SampleFreq.TabIndex = 39;
            this.btn_Add_SampleFreq.Text = "+";
            this.btn_Add_SampleFreq.UseVisualStyleBackColor = true;
            this.btn_Add_SampleFreq.Click += new System.EventHandler(this.btn_Add_SampleFreq_Click);
            // 
            // DescUC_UAC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_Delete_SampleFreq);
            this.Controls.Add(this.btn_Add_SampleFreq);
            this.Controls.Add(this.table_SampleFreq);
            this.Controls.Add(this.table);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "DescUC_UAC";
            this.Size = new System.Drawing.Size(1236, 557);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_In_NrChannels)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_In1_NrChannels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.table_SampleFreq)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private XPTable.Models.TableModel tableModel;
        private XPTable.Models.ColumnModel columnModel;
        private XPTable.Models.Table table;
        private System.Windows.Forms.ComboBox cboBox_SpecVer;
        private System.Windows.Forms.Label label1;
        private XPTable.Models.TextColumn txtCol_NrChannels;
        private XPTable.Models.TextColumn txtCol_SubslotSize;
        private XPTable.Models.TextColumn txtCol_BitResolution;
        private XPTable.Models.TextColumn txtCol_EP_MaxPacketSize;
        private XPTable.Models.TextColumn txtCol_EP_Interval;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboBox_Category;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numUD_In_NrChannels;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboBox_In_TerminalType;
        private XPTable.Models.TextColumn txtCol_SS_MaxBurst;
        private XPTable.Models.TextColumn txtCol_SS_BytesPerInterval;
        private XPTable.Models.TextColumn txtCol_AEP_LockDelayUnits;
        private XPTable.Models.TextColumn txtCol_AEP_LockDelay;
        private XPTable.Models.HexColumn hexCol_AEP_Controls;
        private XPTable.Models.HexColumn hexCol_SS_Attributes_Mult;
        private XPTable.Models.HexColumn hexCol_AEP_Attributes;
        private XPTable.Models.TextColumn txtCol_EP_AdditionalTransaction;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btn_Delete;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private XPTable.Models.Table table_SampleFreq;
        private System.Windows.Forms.Button btn_Delete_SampleFreq;
        private System.Windows.Forms.Button btn_Add_SampleFreq;
        private XPTable.Models.TableModel tableModel_SampleFreq;
        private XPTable.Models.ColumnModel columnModel_SampleFreq;
        private XPTable.Models.TextColumn txtCol_SF0;
        private XPTable.Models.TextColumn txtCol_SF1;
        private XPTable.Models.TextColumn txtCol_SF2;
        private XPTable.Models.TextColumn txtCol_SF3;
        private XPTable.Models.TextColumn txtCol_SF4;
        private XPTable.Models.TextColumn txtCol_SF5;
        private XPTable.Models.TextColumn txtCol_SF6;
        private XPTable.Models.TextColumn txtCol_SF7;
        private XPTable.Models.TextColumn txtCol_SF8;
        private XPTable.Models.TextColumn txtCol_SF9;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cboBox_In1_TerminalType;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numUD_In1_NrChannels;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chkBox_Mixer;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private Util.HexEdit hexEdit_In1_iTerminal;
        private Util.HexEdit hexEdit_In_iTerminal;
        private System.Windows.Forms.CheckBox chkBox_Output1;
    }
}

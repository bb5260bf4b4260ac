namespace DrateTo
{
    partial class FRegMapConfig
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

        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.colModelProfile = new XPTable.Models.ColumnModel();
            this.txtCol_Name = new XPTable.Models.TextColumn();
            this.cboBox_ChipType = new XPTable.Models.ComboBoxColumn();
            this.hexCol_ChipId = new XPTable.Models.HexColumn();
            this.cboBox_ChipDll = new XPTable.Models.ComboBoxColumn();
            this.cboBox_ConfigFile = new XPTable.Models.ComboBoxColumn();
            this.tableModelProfile = new XPTable.Models.TableModel();
            this.lineSeparator1 = new DrateTo.Util.LineSeparatorH();
            this.label1 = new System.Windows.Forms.Label();
            this.cboBox_ChipSel = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C_Internal = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.hexEdit_CyneRo_I2C_EJ732_I2C_Internal_SlaveAddr = new DrateTo.Util.HexEdit();
            this.rdoBtn_AccPath_EJ732_USB_I2C_Internal = new System.Windows.Forms.RadioButton();
            this.lineSeparatorH5 = new DrateTo.Util.LineSeparatorH();
            this.lineSeparatorH4 = new DrateTo.Util.LineSeparatorH();
            this.rdoBtn_AccPath_EJ899_USB = new System.Windows.Forms.RadioButton();
            this.rdoBtn_AccPath_EJ899_USB_I2C = new System.Windows.Forms.RadioButton();
            this.cboBox_PMIO0_I2C_I2C_ActConfig = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.hexEdit_PMIO0_I2C_I2C_ActSlaveAddr = new DrateTo.Util.HexEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.hexEdit_CyneRo_I2C_EJ732_I2C_SlaveAddr = new DrateTo.Util.HexEdit();
            this.cboBox_PMIO0_I2C_I2C_Config = new System.Windows.Forms.ComboBox();
            this.cboBox_PMIO0_I2C_Config = new System.Windows.Forms.ComboBox();
            this.rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C = new System.Windows.Forms.RadioButton();
            this.rdoBtn_AccPath_PMIO0_EC_I2C_EJ899_I2C = new System.Windows.Forms.RadioButton();
            this.rdoBtn_AccPath_PMIO0_EC_I2C = new System.Windows.Forms.RadioButton();
            this.rdoBtn_AccPath_EJ732_USB_I2C = new System.Windows.Forms.RadioButton();
            this.lineSeparatorH3 = new DrateTo.Util.LineSeparatorH();
            this.lineSeparatorH2 = new DrateTo.Util.LineSeparatorH();
            this.rdoBtn_AccPath_EJ732_USB = new System.Windows.Forms.RadioButton();
            this.cboBox_CyneRo_I2C_I2C_ActConfig = new System.Windows.Forms.ComboBox();
            this.numUD_SWD_Speed = new System.Windows.Forms.NumericUpDown();
            this.hexEdit_CyneRo_I2C_I2C_ActSlaveAddr = new DrateTo.Util.HexEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.rdoBtn_AccPath_CyneRo_I2C_EJ899_I2C = new System.Windows.Forms.RadioButton();
            this.cboBox_EC1_AccCfg = new System.Windows.Forms.ComboBox();
            this.rdoBtn_AccPath_ALRATRO_USB = new System.Windows.Forms.RadioButton();
            this.rdoBtn_AccPath_EC1 = new System.Windows.Forms.RadioButton();
            this.cboBox_EC0_AccCfg = new System.Windows.Forms.ComboBox();
            this.rdoBtn_AccPath_CyneRo = new System.Windows.Forms.RadioButton();
            this.lineSeparatorH1 = new DrateTo.Util.LineSeparatorH();
            this.rdoBtn_AccPath_CyneRo_CC = new System.Windows.Forms.RadioButton();
            this.rdoBtn_AccPath_JLink = new System.Windows.Forms.RadioButton();
            this.rdoBtn_AccPath_CyneRo_I2C = new System.Windows.Forms.RadioButton();
            this.rdoBtn_AccPath_EC0 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.numUD_I2C_Clock = new System.Windows.Forms.NumericUpDown();
            this.hexEdit_I2C_SlaveAddr = new DrateTo.Util.HexEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkBox_Burst = new System.Windows.Forms.CheckBox();
            this.lab_AccessIntrlValue = new System.Windows.Forms.Label();
            this.trackBar_AccessIntrl = new System.Windows.Forms.TrackBar();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_SWD_Speed)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_I2C_Clock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_AccessIntrl)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(587, 555);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 41;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(511, 555);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 40;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // colModelProfile
            // 
            this.colModelProfile.Columns.AddRange(new XPTable.Models.Column[] {
            this.txtCol_Name,
            this.cboBox_ChipType,
            this.hexCol_ChipId,
            this.cboBox_ChipDll,
            this.cboBox_ConfigFile});
            // 
            // txtCol_Name
            // 
            this.txtCol_Name.IsTextTrimmed = false;
            this.txtCol_Name.Text = "Name";
            this.txtCol_Name.Width = 255;
            // 
            // cboBox_ChipType
            // 
            this.cboBox_ChipType.IsTextTrimmed = false;
            this.cboBox_ChipType.Text = "Chip Type";
            this.cboBox_ChipType.Width = 95;
            // 
            // hexCol_ChipId
            // 
            this.hexCol_ChipId.IsTextTrimmed = false;
            this.hexCol_ChipId.Text = "Chip ID";
            this.hexCol_ChipId.Width = 55;
            // 
            // cboBox_ChipDll
            // 
            this.cboBox_ChipDll.IsTextTrimmed = false;
            this.cboBox_ChipDll.Text = "Chip DLL";
            this.cboBox_ChipDll.Width = 160;
            // 
            // cboBox_ConfigFile
            // 
            this.cboBox_ConfigFile.IsTextTrimmed = false;
            this.cboBox_ConfigFile.Text = "Config File";
            this.cboBox_ConfigFile.Width = 290;
            // 
            // tableModelProfile
            // 
            this.tableModelProfile.RowHeight = 20;
            // 
            // lineSeparator1
            // 
            this.lineSeparator1.Location = new System.Drawing.Point(-3, 547);
            this.lineSeparator1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lineSeparator1.MaximumSize = new System.Drawing.Size(2000, 2);
            this.lineSeparator1.MinimumSize = new System.Drawing.Size(0, 2);
            this.lineSeparator1.Name = "lineSeparator1";
            this.lineSeparator1.Size = new System.Drawing.Size(800, 2);
            this.lineSeparator1.TabIndex = 46;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 23);
            this.label1.TabIndex = 47;
            this.label1.Text = "Chip Select";
            // 
            // cboBox_ChipSel
            // 
            this.cboBox_ChipSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_ChipSel.FormattingEnabled = true;
            this.cboBox_ChipSel.Location = new System.Drawing.Point(80, 12);
            this.cboBox_ChipSel.Name = "cboBox_ChipSel";
            this.cboBox_ChipSel.Size = new System.Drawing.Size(166, 31);
            this.cboBox_ChipSel.TabIndex = 48;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C_Internal);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.hexEdit_CyneRo_I2C_EJ732_I2C_Internal_SlaveAddr);
            this.groupBox1.Controls.Add(this.rdoBtn_AccPath_EJ732_USB_I2C_Internal);
            this.groupBox1.Controls.Add(this.lineSeparatorH5);
            this.groupBox1.Controls.Add(this.lineSeparatorH4);
            this.groupBox1.Controls.Add(this.rdoBtn_AccPath_EJ899_USB);
            this.groupBox1.Controls.Add(this.rdoBtn_AccPath_EJ899_USB_I2C);
            this.groupBox1.Controls.Add(this.cboBox_PMIO0_I2C_I2C_ActConfig);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.hexEdit_PMIO0_I2C_I2C_ActSlaveAddr);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.hexEdit_CyneRo_I2C_EJ732_I2C_SlaveAddr);
            this.groupBox1.Controls.Add(this.cboBox_PMIO0_I2C_I2C_Config);
            this.groupBox1.Controls.Add(this.cboBox_PMIO0_I2C_Config);
            this.groupBox1.Controls.Add(this.rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C);
            this.groupBox1.Controls.Add(this.rdoBtn_AccPath_PMIO0_EC_I2C_EJ899_I2C);
            this.groupBox1.Controls.Add(this.rdoBtn_AccPath_PMIO0_EC_I2C);
            this.groupBox1.Controls.Add(this.rdoBtn_AccPath_EJ732_USB_I2C);
            this.groupBox1.Controls.Add(this.lineSeparatorH3);
            this.groupBox1.Controls.Add(this.lineSeparatorH2);
            this.groupBox1.Controls.Add(this.rdoBtn_AccPath_EJ732_USB);
            this.groupBox1.Controls.Add(this.cboBox_CyneRo_I2C_I2C_ActConfig);
            this.groupBox1.Controls.Add(this.numUD_SWD_Speed);
            this.groupBox1.Controls.Add(this.hexEdit_CyneRo_I2C_I2C_ActSlaveAddr);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.rdoBtn_AccPath_CyneRo_I2C_EJ899_I2C);
            this.groupBox1.Controls.Add(this.cboBox_EC1_AccCfg);
            this.groupBox1.Controls.Add(this.rdoBtn_AccPath_ALRATRO_USB);
            this.groupBox1.Controls.Add(this.rdoBtn_AccPath_EC1);
            this.groupBox1.Controls.Add(this.cboBox_EC0_AccCfg);
            this.groupBox1.Controls.Add(this.rdoBtn_AccPath_CyneRo);
            this.groupBox1.Controls.Add(this.lineSeparatorH1);
            this.groupBox1.Controls.Add(this.rdoBtn_AccPath_CyneRo_CC);
            this.groupBox1.Controls.Add(this.rdoBtn_AccPath_JLink);
            this.groupBox1.Controls.Add(this.rdoBtn_AccPath_CyneRo_I2C);
            this.groupBox1.Controls.Add(this.rdoBtn_AccPath_EC0);
            this.groupBox1.Location = new System.Drawing.Point(327, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(340, 531);
            this.groupBox1.TabIndex = 51;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Access Path";
            // 
            // rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C_Internal
            // 
            this.rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C_Internal.AutoSize = true;
            this.rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C_Internal.Location = new System.Drawing.Point(10, 196);
            this.rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C_Internal.Name = "rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C_Internal";
            this.rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C_Internal.Size = new System.Drawing.Size(314, 27);
            this.rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C_Internal.TabIndex = 145;
            this.rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C_Internal.TabStop = true;
            this.rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C_Internal.Text = "CyneRo_I2C_EJ732_I2C_Device_Internal";
            this.rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C_Internal.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(220, 198);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 23);
            this.label9.TabIndex = 144;
            this.label9.Text = "I2C";
            // 
            // hexEdit_CyneRo_I2C_EJ732_I2C_Internal_SlaveAddr
            // 
            this.hexEdit_CyneRo_I2C_EJ732_I2C_Internal_SlaveAddr.Location = new System.Drawing.Point(243, 195);
            this.hexEdit_CyneRo_I2C_EJ732_I2C_Internal_SlaveAddr.MaxLength = 2;
            this.hexEdit_CyneRo_I2C_EJ732_I2C_Internal_SlaveAddr.Name = "hexEdit_CyneRo_I2C_EJ732_I2C_Internal_SlaveAddr";
            this.hexEdit_CyneRo_I2C_EJ732_I2C_Internal_SlaveAddr.PaddingToMaxLen = true;
            this.hexEdit_CyneRo_I2C_EJ732_I2C_Internal_SlaveAddr.Size = new System.Drawing.Size(26, 29);
            this.hexEdit_CyneRo_I2C_EJ732_I2C_Internal_SlaveAddr.TabIndex = 143;
            this.hexEdit_CyneRo_I2C_EJ732_I2C_Internal_SlaveAddr.Text = "C0";
            // 
            // rdoBtn_AccPath_EJ732_USB_I2C_Internal
            // 
            this.rdoBtn_AccPath_EJ732_USB_I2C_Internal.AutoSize = true;
            this.rdoBtn_AccPath_EJ732_USB_I2C_Internal.Location = new System.Drawing.Point(10, 148);
            this.rdoBtn_AccPath_EJ732_USB_I2C_Internal.Name = "rdoBtn_AccPath_EJ732_USB_I2C_Internal";
            this.rdoBtn_AccPath_EJ732_USB_I2C_Internal.Size = new System.Drawing.Size(270, 27);
            this.rdoBtn_AccPath_EJ732_USB_I2C_Internal.TabIndex = 144;
            this.rdoBtn_AccPath_EJ732_USB_I2C_Internal.TabStop = true;
            this.rdoBtn_AccPath_EJ732_USB_I2C_Internal.Text = "USB_EJ732_I2C_Device_Internal";
            this.rdoBtn_AccPath_EJ732_USB_I2C_Internal.UseVisualStyleBackColor = true;
            // 
            // lineSeparatorH5
            // 
            this.lineSeparatorH5.Location = new System.Drawing.Point(3, 92);
            this.lineSeparatorH5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lineSeparatorH5.MaximumSize = new System.Drawing.Size(2000, 2);
            this.lineSeparatorH5.MinimumSize = new System.Drawing.Size(0, 2);
            this.lineSeparatorH5.Name = "lineSeparatorH5";
            this.lineSeparatorH5.Size = new System.Drawing.Size(350, 2);
            this.lineSeparatorH5.TabIndex = 112;
            // 
            // lineSeparatorH4
            // 
            this.lineSeparatorH4.Location = new System.Drawing.Point(2, 280);
            this.lineSeparatorH4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lineSeparatorH4.MaximumSize = new System.Drawing.Size(2000, 2);
            this.lineSeparatorH4.MinimumSize = new System.Drawing.Size(0, 2);
            this.lineSeparatorH4.Name = "lineSeparatorH4";
            this.lineSeparatorH4.Size = new System.Drawing.Size(350, 2);
            this.lineSeparatorH4.TabIndex = 143;
            // 
            // rdoBtn_AccPath_EJ899_USB
            // 
            this.rdoBtn_AccPath_EJ899_USB.AutoSize = true;
            this.rdoBtn_AccPath_EJ899_USB.Location = new System.Drawing.Point(10, 289);
            this.rdoBtn_AccPath_EJ899_USB.Name = "rdoBtn_AccPath_EJ899_USB";
            this.rdoBtn_AccPath_EJ899_USB.Size = new System.Drawing.Size(115, 27);
            this.rdoBtn_AccPath_EJ899_USB.TabIndex = 1;
            this.rdoBtn_AccPath_EJ899_USB.TabStop = true;
            this.rdoBtn_AccPath_EJ899_USB.Text = "USB_EJ899";
            this.rdoBtn_AccPath_EJ899_USB.UseVisualStyleBackColor = true;
            // 
            // rdoBtn_AccPath_EJ899_USB_I2C
            // 
            this.rdoBtn_AccPath_EJ899_USB_I2C.AutoSize = true;
            this.rdoBtn_AccPath_EJ899_USB_I2C.Location = new System.Drawing.Point(10, 313);
            this.rdoBtn_AccPath_EJ899_USB_I2C.Name = "rdoBtn_AccPath_EJ899_USB_I2C";
            this.rdoBtn_AccPath_EJ899_USB_I2C.Size = new System.Drawing.Size(204, 27);
            this.rdoBtn_AccPath_EJ899_USB_I2C.TabIndex = 113;
            this.rdoBtn_AccPath_EJ899_USB_I2C.TabStop = true;
            this.rdoBtn_AccPath_EJ899_USB_I2C.Text = "USB_EJ899_I2C_Device";
            this.rdoBtn_AccPath_EJ899_USB_I2C.UseVisualStyleBackColor = true;
            // 
            // cboBox_PMIO0_I2C_I2C_ActConfig
            // 
            this.cboBox_PMIO0_I2C_I2C_ActConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_PMIO0_I2C_I2C_ActConfig.FormattingEnabled = true;
            this.cboBox_PMIO0_I2C_I2C_ActConfig.Location = new System.Drawing.Point(134, 441);
            this.cboBox_PMIO0_I2C_I2C_ActConfig.Name = "cboBox_PMIO0_I2C_I2C_ActConfig";
            this.cboBox_PMIO0_I2C_I2C_ActConfig.Size = new System.Drawing.Size(184, 31);
            this.cboBox_PMIO0_I2C_I2C_ActConfig.TabIndex = 129;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(175, 174);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 23);
            this.label7.TabIndex = 141;
            this.label7.Text = "I2C";
            // 
            // hexEdit_PMIO0_I2C_I2C_ActSlaveAddr
            // 
            this.hexEdit_PMIO0_I2C_I2C_ActSlaveAddr.Location = new System.Drawing.Point(106, 441);
            this.hexEdit_PMIO0_I2C_I2C_ActSlaveAddr.MaxLength = 2;
            this.hexEdit_PMIO0_I2C_I2C_ActSlaveAddr.Name = "hexEdit_PMIO0_I2C_I2C_ActSlaveAddr";
            this.hexEdit_PMIO0_I2C_I2C_ActSlaveAddr.PaddingToMaxLen = true;
            this.hexEdit_PMIO0_I2C_I2C_ActSlaveAddr.Size = new System.Drawing.Size(26, 29);
            this.hexEdit_PMIO0_I2C_I2C_ActSlaveAddr.TabIndex = 131;
            this.hexEdit_PMIO0_I2C_I2C_ActSlaveAddr.Text = "C0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(27, 444);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(118, 23);
            this.label8.TabIndex = 130;
            this.label8.Text = "Actuator Addr";
            // 
            // hexEdit_CyneRo_I2C_EJ732_I2C_SlaveAddr
            // 
            this.hexEdit_CyneRo_I2C_EJ732_I2C_SlaveAddr.Location = new System.Drawing.Point(198, 171);
            this.hexEdit_CyneRo_I2C_EJ732_I2C_SlaveAddr.MaxLength = 2;
            this.hexEdit_CyneRo_I2C_EJ732_I2C_SlaveAddr.Name = "hexEdit_CyneRo_I2C_EJ732_I2C_SlaveAddr";
            this.hexEdit_CyneRo_I2C_EJ732_I2C_SlaveAddr.PaddingToMaxLen = true;
            this.hexEdit_CyneRo_I2C_EJ732_I2C_SlaveAddr.Size = new System.Drawing.Size(26, 29);
            this.hexEdit_CyneRo_I2C_EJ732_I2C_SlaveAddr.TabIndex = 140;
            this.hexEdit_CyneRo_I2C_EJ732_I2C_SlaveAddr.Text = "C0";
            // 
            // cboBox_PMIO0_I2C_I2C_Config
            // 
            this.cboBox_PMIO0_I2C_I2C_Config.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_PMIO0_I2C_I2C_Config.FormattingEnabled = true;
            this.cboBox_PMIO0_I2C_I2C_Config.Location = new System.Drawing.Point(198, 417);
            this.cboBox_PMIO0_I2C_I2C_Config.Name = "cboBox_PMIO0_I2C_I2C_Config";
            this.cboBox_PMIO0_I2C_I2C_Config.Size = new System.Drawing.Size(128, 31);
            this.cboBox_PMIO0_I2C_I2C_Config.TabIndex = 128;
            // 
            // cboBox_PMIO0_I2C_Config
            // 
            this.cboBox_PMIO0_I2C_Config.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_PMIO0_I2C_Config.FormattingEnabled = true;
            this.cboBox_PMIO0_I2C_Config.Location = new System.Drawing.Point(144, 393);
            this.cboBox_PMIO0_I2C_Config.Name = "cboBox_PMIO0_I2C_Config";
            this.cboBox_PMIO0_I2C_Config.Size = new System.Drawing.Size(128, 31);
            this.cboBox_PMIO0_I2C_Config.TabIndex = 127;
            // 
            // rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C
            // 
            this.rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C.AutoSize = true;
            this.rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C.Location = new System.Drawing.Point(10, 172);
            this.rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C.Name = "rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C";
            this.rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C.Size = new System.Drawing.Size(248, 27);
            this.rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C.TabIndex = 139;
            this.rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C.TabStop = true;
            this.rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C.Text = "CyneRo_I2C_EJ732_I2C_Device";
            this.rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C.UseVisualStyleBackColor = true;
            // 
            // rdoBtn_AccPath_PMIO0_EC_I2C_EJ899_I2C
            // 
            this.rdoBtn_AccPath_PMIO0_EC_I2C_EJ899_I2C.AutoSize = true;
            this.rdoBtn_AccPath_PMIO0_EC_I2C_EJ899_I2C.Location = new System.Drawing.Point(10, 421);
            this.rdoBtn_AccPath_PMIO0_EC_I2C_EJ899_I2C.Name = "rdoBtn_AccPath_PMIO0_EC_I2C_EJ899_I2C";
            this.rdoBtn_AccPath_PMIO0_EC_I2C_EJ899_I2C.Size = new System.Drawing.Size(276, 27);
            this.rdoBtn_AccPath_PMIO0_EC_I2C_EJ899_I2C.TabIndex = 123;
            this.rdoBtn_AccPath_PMIO0_EC_I2C_EJ899_I2C.TabStop = true;
            this.rdoBtn_AccPath_PMIO0_EC_I2C_EJ899_I2C.Text = "PMIO0_EC_I2C_EJ899_I2C_EJ899";
            this.rdoBtn_AccPath_PMIO0_EC_I2C_EJ899_I2C.UseVisualStyleBackColor = true;
            // 
            // rdoBtn_AccPath_PMIO0_EC_I2C
            // 
            this.rdoBtn_AccPath_PMIO0_EC_I2C.AutoSize = true;
            this.rdoBtn_AccPath_PMIO0_EC_I2C.Location = new System.Drawing.Point(10, 397);
            this.rdoBtn_AccPath_PMIO0_EC_I2C.Name = "rdoBtn_AccPath_PMIO0_EC_I2C";
            this.rdoBtn_AccPath_PMIO0_EC_I2C.Size = new System.Drawing.Size(195, 27);
            this.rdoBtn_AccPath_PMIO0_EC_I2C.TabIndex = 122;
            this.rdoBtn_AccPath_PMIO0_EC_I2C.TabStop = true;
            this.rdoBtn_AccPath_PMIO0_EC_I2C.Text = "PMIO0_EC_I2C_EJ899";
            this.rdoBtn_AccPath_PMIO0_EC_I2C.UseVisualStyleBackColor = true;
            // 
            // rdoBtn_AccPath_EJ732_USB_I2C
            // 
            this.rdoBtn_AccPath_EJ732_USB_I2C.AutoSize = true;
            this.rdoBtn_AccPath_EJ732_USB_I2C.Location = new System.Drawing.Point(10, 124);
            this.rdoBtn_AccPath_EJ732_USB_I2C.Name = "rdoBtn_AccPath_EJ732_USB_I2C";
            this.rdoBtn_AccPath_EJ732_USB_I2C.Size = new System.Drawing.Size(204, 27);
            this.rdoBtn_AccPath_EJ732_USB_I2C.TabIndex = 138;
            this.rdoBtn_AccPath_EJ732_USB_I2C.TabStop = true;
            this.rdoBtn_AccPath_EJ732_USB_I2C.Text = "USB_EJ732_I2C_Device";
            this.rdoBtn_AccPath_EJ732_USB_I2C.UseVisualStyleBackColor = true;
            // 
            // lineSeparatorH3
            // 
            this.lineSeparatorH3.Location = new System.Drawing.Point(3, 469);
            this.lineSeparatorH3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lineSeparatorH3.MaximumSize = new System.Drawing.Size(2000, 2);
            this.lineSeparatorH3.MinimumSize = new System.Drawing.Size(0, 2);
            this.lineSeparatorH3.Name = "lineSeparatorH3";
            this.lineSeparatorH3.Size = new System.Drawing.Size(350, 2);
            this.lineSeparatorH3.TabIndex = 121;
            // 
            // lineSeparatorH2
            // 
            this.lineSeparatorH2.Location = new System.Drawing.Point(3, 385);
            this.lineSeparatorH2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lineSeparatorH2.MaximumSize = new System.Drawing.Size(2000, 2);
            this.lineSeparatorH2.MinimumSize = new System.Drawing.Size(0, 2);
            this.lineSeparatorH2.Name = "lineSeparatorH2";
            this.lineSeparatorH2.Size = new System.Drawing.Size(350, 2);
            this.lineSeparatorH2.TabIndex = 112;
            // 
            // rdoBtn_AccPath_EJ732_USB
            // 
            this.rdoBtn_AccPath_EJ732_USB.AutoSize = true;
            this.rdoBtn_AccPath_EJ732_USB.Location = new System.Drawing.Point(10, 100);
            this.rdoBtn_AccPath_EJ732_USB.Name = "rdoBtn_AccPath_EJ732_USB";
            this.rdoBtn_AccPath_EJ732_USB.Size = new System.Drawing.Size(115, 27);
            this.rdoBtn_AccPath_EJ732_USB.TabIndex = 137;
            this.rdoBtn_AccPath_EJ732_USB.TabStop = true;
            this.rdoBtn_AccPath_EJ732_USB.Text = "USB_EJ732";
            this.rdoBtn_AccPath_EJ732_USB.UseVisualStyleBackColor = true;
            // 
            // cboBox_CyneRo_I2C_I2C_ActConfig
            // 
            this.cboBox_CyneRo_I2C_I2C_ActConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_CyneRo_I2C_I2C_ActConfig.FormattingEnabled = true;
            this.cboBox_CyneRo_I2C_I2C_ActConfig.Location = new System.Drawing.Point(134, 357);
            this.cboBox_CyneRo_I2C_I2C_ActConfig.Name = "cboBox_CyneRo_I2C_I2C_ActConfig";
            this.cboBox_CyneRo_I2C_I2C_ActConfig.Size = new System.Drawing.Size(184, 31);
            this.cboBox_CyneRo_I2C_I2C_ActConfig.TabIndex = 111;
            // 
            // numUD_SWD_Speed
            // 
            this.numUD_SWD_Speed.Location = new System.Drawing.Point(113, 229);
            this.numUD_SWD_Speed.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.numUD_SWD_Speed.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numUD_SWD_Speed.Name = "numUD_SWD_Speed";
            this.numUD_SWD_Speed.Size = new System.Drawing.Size(62, 29);
            this.numUD_SWD_Speed.TabIndex = 136;
            this.numUD_SWD_Speed.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // hexEdit_CyneRo_I2C_I2C_ActSlaveAddr
            // 
            this.hexEdit_CyneRo_I2C_I2C_ActSlaveAddr.Location = new System.Drawing.Point(106, 357);
            this.hexEdit_CyneRo_I2C_I2C_ActSlaveAddr.MaxLength = 2;
            this.hexEdit_CyneRo_I2C_I2C_ActSlaveAddr.Name = "hexEdit_CyneRo_I2C_I2C_ActSlaveAddr";
            this.hexEdit_CyneRo_I2C_I2C_ActSlaveAddr.PaddingToMaxLen = true;
            this.hexEdit_CyneRo_I2C_I2C_ActSlaveAddr.Size = new System.Drawing.Size(26, 29);
            this.hexEdit_CyneRo_I2C_I2C_ActSlaveAddr.TabIndex = 120;
            this.hexEdit_CyneRo_I2C_I2C_ActSlaveAddr.Text = "C0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(27, 360);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(118, 23);
            this.label6.TabIndex = 119;
            this.label6.Text = "Actuator Addr";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(60, 232);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 23);
            this.label5.TabIndex = 135;
            this.label5.Text = "Speed (K)";
            // 
            // rdoBtn_AccPath_CyneRo_I2C_EJ899_I2C
            // 
            this.rdoBtn_AccPath_CyneRo_I2C_EJ899_I2C.AutoSize = true;
            this.rdoBtn_AccPath_CyneRo_I2C_EJ899_I2C.Location = new System.Drawing.Point(10, 337);
            this.rdoBtn_AccPath_CyneRo_I2C_EJ899_I2C.Name = "rdoBtn_AccPath_CyneRo_I2C_EJ899_I2C";
            this.rdoBtn_AccPath_CyneRo_I2C_EJ899_I2C.Size = new System.Drawing.Size(248, 27);
            this.rdoBtn_AccPath_CyneRo_I2C_EJ899_I2C.TabIndex = 118;
            this.rdoBtn_AccPath_CyneRo_I2C_EJ899_I2C.TabStop = true;
            this.rdoBtn_AccPath_CyneRo_I2C_EJ899_I2C.Text = "CyneRo_I2C_EJ899_I2C_Device";
            this.rdoBtn_AccPath_CyneRo_I2C_EJ899_I2C.UseVisualStyleBackColor = true;
            // 
            // cboBox_EC1_AccCfg
            // 
            this.cboBox_EC1_AccCfg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_EC1_AccCfg.FormattingEnabled = true;
            this.cboBox_EC1_AccCfg.Location = new System.Drawing.Point(54, 502);
            this.cboBox_EC1_AccCfg.Name = "cboBox_EC1_AccCfg";
            this.cboBox_EC1_AccCfg.Size = new System.Drawing.Size(128, 31);
            this.cboBox_EC1_AccCfg.TabIndex = 117;
            // 
            // rdoBtn_AccPath_ALRATRO_USB
            // 
            this.rdoBtn_AccPath_ALRATRO_USB.AutoSize = true;
            this.rdoBtn_AccPath_ALRATRO_USB.Location = new System.Drawing.Point(10, 254);
            this.rdoBtn_AccPath_ALRATRO_USB.Name = "rdoBtn_AccPath_ALRATRO_USB";
            this.rdoBtn_AccPath_ALRATRO_USB.Size = new System.Drawing.Size(123, 27);
            this.rdoBtn_AccPath_ALRATRO_USB.TabIndex = 134;
            this.rdoBtn_AccPath_ALRATRO_USB.TabStop = true;
            this.rdoBtn_AccPath_ALRATRO_USB.Text = "USB_ALRATRO";
            this.rdoBtn_AccPath_ALRATRO_USB.UseVisualStyleBackColor = true;
            // 
            // rdoBtn_AccPath_EC1
            // 
            this.rdoBtn_AccPath_EC1.AutoSize = true;
            this.rdoBtn_AccPath_EC1.Location = new System.Drawing.Point(10, 503);
            this.rdoBtn_AccPath_EC1.Name = "rdoBtn_AccPath_EC1";
            this.rdoBtn_AccPath_EC1.Size = new System.Drawing.Size(64, 27);
            this.rdoBtn_AccPath_EC1.TabIndex = 116;
            this.rdoBtn_AccPath_EC1.TabStop = true;
            this.rdoBtn_AccPath_EC1.Text = "EC1";
            this.rdoBtn_AccPath_EC1.UseVisualStyleBackColor = true;
            // 
            // cboBox_EC0_AccCfg
            // 
            this.cboBox_EC0_AccCfg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_EC0_AccCfg.FormattingEnabled = true;
            this.cboBox_EC0_AccCfg.Location = new System.Drawing.Point(54, 478);
            this.cboBox_EC0_AccCfg.Name = "cboBox_EC0_AccCfg";
            this.cboBox_EC0_AccCfg.Size = new System.Drawing.Size(128, 31);
            this.cboBox_EC0_AccCfg.TabIndex = 110;
            // 
            // rdoBtn_AccPath_CyneRo
            // 
            this.rdoBtn_AccPath_CyneRo.AutoSize = true;
            this.rdoBtn_AccPath_CyneRo.Location = new System.Drawing.Point(10, 19);
            this.rdoBtn_AccPath_CyneRo.Name = "rdoBtn_AccPath_CyneRo";
            this.rdoBtn_AccPath_CyneRo.Size = new System.Drawing.Size(78, 27);
            this.rdoBtn_AccPath_CyneRo.TabIndex = 115;
            this.rdoBtn_AccPath_CyneRo.TabStop = true;
            this.rdoBtn_AccPath_CyneRo.Text = "CyneRo";
            this.rdoBtn_AccPath_CyneRo.UseVisualStyleBackColor = true;
            // 
            // lineSeparatorH1
            // 
            this.lineSeparatorH1.Location = new System.Drawing.Point(3, 221);
            this.lineSeparatorH1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lineSeparatorH1.MaximumSize = new System.Drawing.Size(2000, 2);
            this.lineSeparatorH1.MinimumSize = new System.Drawing.Size(0, 2);
            this.lineSeparatorH1.Name = "lineSeparatorH1";
            this.lineSeparatorH1.Size = new System.Drawing.Size(350, 2);
            this.lineSeparatorH1.TabIndex = 111;
            // 
            // rdoBtn_AccPath_CyneRo_CC
            // 
            this.rdoBtn_AccPath_CyneRo_CC.AutoSize = true;
            this.rdoBtn_AccPath_CyneRo_CC.Location = new System.Drawing.Point(10, 67);
            this.rdoBtn_AccPath_CyneRo_CC.Name = "rdoBtn_AccPath_CyneRo_CC";
            this.rdoBtn_AccPath_CyneRo_CC.Size = new System.Drawing.Size(272, 27);
            this.rdoBtn_AccPath_CyneRo_CC.TabIndex = 114;
            this.rdoBtn_AccPath_CyneRo_CC.TabStop = true;
            this.rdoBtn_AccPath_CyneRo_CC.Text = "CyneRo_CC_Device (EJ899, EJ732)";
            this.rdoBtn_AccPath_CyneRo_CC.UseVisualStyleBackColor = true;
            // 
            // rdoBtn_AccPath_JLink
            // 
            this.rdoBtn_AccPath_JLink.AutoSize = true;
            this.rdoBtn_AccPath_JLink.Location = new System.Drawing.Point(10, 230);
            this.rdoBtn_AccPath_JLink.Name = "rdoBtn_AccPath_JLink";
            this.rdoBtn_AccPath_JLink.Size = new System.Drawing.Size(71, 27);
            this.rdoBtn_AccPath_JLink.TabIndex = 133;
            this.rdoBtn_AccPath_JLink.TabStop = true;
            this.rdoBtn_AccPath_JLink.Text = "JLink";
            this.rdoBtn_AccPath_JLink.UseVisualStyleBackColor = true;
            // 
            // rdoBtn_AccPath_CyneRo_I2C
            // 
            this.rdoBtn_AccPath_CyneRo_I2C.AutoSize = true;
            this.rdoBtn_AccPath_CyneRo_I2C.Location = new System.Drawing.Point(10, 43);
            this.rdoBtn_AccPath_CyneRo_I2C.Name = "rdoBtn_AccPath_CyneRo_I2C";
            this.rdoBtn_AccPath_CyneRo_I2C.Size = new System.Drawing.Size(167, 27);
            this.rdoBtn_AccPath_CyneRo_I2C.TabIndex = 2;
            this.rdoBtn_AccPath_CyneRo_I2C.TabStop = true;
            this.rdoBtn_AccPath_CyneRo_I2C.Text = "CyneRo_I2C_Device";
            this.rdoBtn_AccPath_CyneRo_I2C.UseVisualStyleBackColor = true;
            // 
            // rdoBtn_AccPath_EC0
            // 
            this.rdoBtn_AccPath_EC0.AutoSize = true;
            this.rdoBtn_AccPath_EC0.Location = new System.Drawing.Point(10, 479);
            this.rdoBtn_AccPath_EC0.Name = "rdoBtn_AccPath_EC0";
            this.rdoBtn_AccPath_EC0.Size = new System.Drawing.Size(64, 27);
            this.rdoBtn_AccPath_EC0.TabIndex = 0;
            this.rdoBtn_AccPath_EC0.TabStop = true;
            this.rdoBtn_AccPath_EC0.Text = "EC0";
            this.rdoBtn_AccPath_EC0.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.numUD_I2C_Clock);
            this.groupBox2.Controls.Add(this.hexEdit_I2C_SlaveAddr);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(12, 92);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(306, 43);
            this.groupBox2.TabIndex = 52;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "I2C";
            // 
            // numUD_I2C_Clock
            // 
            this.numUD_I2C_Clock.Location = new System.Drawing.Point(185, 15);
            this.numUD_I2C_Clock.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numUD_I2C_Clock.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numUD_I2C_Clock.Name = "numUD_I2C_Clock";
            this.numUD_I2C_Clock.Size = new System.Drawing.Size(55, 29);
            this.numUD_I2C_Clock.TabIndex = 3;
            this.numUD_I2C_Clock.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // hexEdit_I2C_SlaveAddr
            // 
            this.hexEdit_I2C_SlaveAddr.Location = new System.Drawing.Point(93, 15);
            this.hexEdit_I2C_SlaveAddr.MaxLength = 2;
            this.hexEdit_I2C_SlaveAddr.Name = "hexEdit_I2C_SlaveAddr";
            this.hexEdit_I2C_SlaveAddr.PaddingToMaxLen = true;
            this.hexEdit_I2C_SlaveAddr.Size = new System.Drawing.Size(35, 29);
            this.hexEdit_I2C_SlaveAddr.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(134, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 23);
            this.label3.TabIndex = 1;
            this.label3.Text = "Clock (K)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(128, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "Address (8-bits)";
            // 
            // chkBox_Burst
            // 
            this.chkBox_Burst.AutoSize = true;
            this.chkBox_Burst.Location = new System.Drawing.Point(13, 69);
            this.chkBox_Burst.Name = "chkBox_Burst";
            this.chkBox_Burst.Size = new System.Drawing.Size(453, 27);
            this.chkBox_Burst.TabIndex = 4;
            this.chkBox_Burst.Text = "Burst Read/Write  ( Make sure burst mode is enabled. )";
            this.chkBox_Burst.UseVisualStyleBackColor = true;
            // 
            // lab_AccessIntrlValue
            // 
            this.lab_AccessIntrlValue.AutoSize = true;
            this.lab_AccessIntrlValue.Location = new System.Drawing.Point(275, 43);
            this.lab_AccessIntrlValue.Name = "lab_AccessIntrlValue";
            this.lab_AccessIntrlValue.Size = new System.Drawing.Size(64, 23);
            this.lab_AccessIntrlValue.TabIndex = 107;
            this.lab_AccessIntrlValue.Text = "100 ms";
            // 
            // trackBar_AccessIntrl
            // 
            this.trackBar_AccessIntrl.AutoSize = false;
            this.trackBar_AccessIntrl.LargeChange = 100;
            this.trackBar_AccessIntrl.Location = new System.Drawing.Point(53, 41);
            this.trackBar_AccessIntrl.Maximum = 50;
            this.trackBar_AccessIntrl.Minimum = 1;
            this.trackBar_AccessIntrl.Name = "trackBar_AccessIntrl";
            this.trackBar_AccessIntrl.Size = new System.Drawing.Size(225, 22);
            this.trackBar_AccessIntrl.SmallChange = 100;
            this.trackBar_AccessIntrl.TabIndex = 106;
            this.trackBar_AccessIntrl.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_AccessIntrl.Value = 50;
            this.trackBar_AccessIntrl.ValueChanged += new System.EventHandler(this.trackBar_AccessIntrl_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 23);
            this.label4.TabIndex = 108;
            this.label4.Text = "Interval";
            // 
            // FRegMapConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(681, 593);
            this.Controls.Add(this.chkBox_Burst);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lab_AccessIntrlValue);
            this.Controls.Add(this.trackBar_AccessIntrl);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cboBox_ChipSel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lineSeparator1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRegMapConfig";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuration";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_SWD_Speed)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_I2C_Clock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_AccessIntrl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnCancel;
        private XPTable.Models.ColumnModel colModelProfile;
        private XPTable.Models.TextColumn txtCol_Name;
        private XPTable.Models.ComboBoxColumn cboBox_ChipType;
        private XPTable.Models.HexColumn hexCol_ChipId;
        private XPTable.Models.ComboBoxColumn cboBox_ChipDll;
        private XPTable.Models.ComboBoxColumn cboBox_ConfigFile;
        private XPTable.Models.TableModel tableModelProfile;
        private System.Windows.Forms.Button btnOk;
        private DrateTo.Util.LineSeparatorH lineSeparator1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboBox_ChipSel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoBtn_AccPath_EC0;
        private System.Windows.Forms.RadioButton rdoBtn_AccPath_CyneRo_I2C;
        private System.Windows.Forms.RadioButton rdoBtn_AccPath_EJ899_USB;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private DrateTo.Util.HexEdit hexEdit_I2C_SlaveAddr;
        private System.Windows.Forms.NumericUpDown numUD_I2C_Clock;
        private System.Windows.Forms.Label lab_AccessIntrlValue;
        private System.Windows.Forms.TrackBar trackBar_AccessIntrl;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkBox_Burst;
        private System.Windows.Forms.RadioButton rdoBtn_AccPath_EJ899_USB_I2C;
        private System.Windows.Forms.RadioButton rdoBtn_AccPath_CyneRo_CC;
        private System.Windows.Forms.RadioButton rdoBtn_AccPath_CyneRo;
        private System.Windows.Forms.ComboBox cboBox_EC0_AccCfg;
        private System.Windows.Forms.RadioButton rdoBtn_AccPath_EC1;
        private System.Windows.Forms.ComboBox cboBox_EC1_AccCfg;
        private System.Windows.Forms.RadioButton rdoBtn_AccPath_CyneRo_I2C_EJ899_I2C;
        private DrateTo.Util.HexEdit hexEdit_CyneRo_I2C_I2C_ActSlaveAddr;
        private System.Windows.Forms.Label label6;
        private DrateTo.Util.LineSeparatorH lineSeparatorH1;
        private DrateTo.Util.LineSeparatorH lineSeparatorH2;
        private System.Windows.Forms.ComboBox cboBox_CyneRo_I2C_I2C_ActConfig;
        private DrateTo.Util.LineSeparatorH lineSeparatorH3;
        private System.Windows.Forms.RadioButton rdoBtn_AccPath_PMIO0_EC_I2C_EJ899_I2C;
        private System.Windows.Forms.RadioButton rdoBtn_AccPath_PMIO0_EC_I2C;
        private System.Windows.Forms.ComboBox cboBox_PMIO0_I2C_I2C_Config;
        private System.Windows.Forms.ComboBox cboBox_PMIO0_I2C_Config;
        private System.Windows.Forms.ComboBox cboBox_PMIO0_I2C_I2C_ActConfig;
        private DrateTo.Util.HexEdit hexEdit_PMIO0_I2C_I2C_ActSlaveAddr;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rdoBtn_AccPath_ALRATRO_USB;
        private System.Windows.Forms.RadioButton rdoBtn_AccPath_JLink;
        private System.Windows.Forms.NumericUpDown numUD_SWD_Speed;
        private System.Windows.Forms.RadioButton rdoBtn_AccPath_EJ732_USB;
        private System.Windows.Forms.RadioButton rdoBtn_AccPath_EJ732_USB_I2C;
        private System.Windows.Forms.RadioButton rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C;
        private DrateTo.Util.HexEdit hexEdit_CyneRo_I2C_EJ732_I2C_SlaveAddr;
        private System.Windows.Forms.Label label7;
        private DrateTo.Util.LineSeparatorH lineSeparatorH4;
        private DrateTo.Util.LineSeparatorH lineSeparatorH5;
        private System.Windows.Forms.RadioButton rdoBtn_AccPath_EJ732_USB_I2C_Internal;
        private System.Windows.Forms.RadioButton rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C_Internal;
        private System.Windows.Forms.Label label9;
        private DrateTo.Util.HexEdit hexEdit_CyneRo_I2C_EJ732_I2C_Internal_SlaveAddr;
    }
}

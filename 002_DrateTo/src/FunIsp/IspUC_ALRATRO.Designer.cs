namespace DrateTo.FunIsp
{
    partial class IspUC_ALRATRO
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
            this.grpBox_AccessPath = new System.Windows.Forms.GroupBox();
            this.cboBox_SpiClk = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.numUD_SWD_Speed = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.rdoBtn_AccPath_JLink = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.rdoBtn_AccPath_USB_KIT_I2C_EJ = new System.Windows.Forms.RadioButton();
            this.rdoBtn_AccPath_USB_EJ = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBox_AccConfig = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.hexEditor_I2C_Addr = new XPTable.Editors.HexEditor();
            this.numUD_I2C_Clock = new System.Windows.Forms.NumericUpDown();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lab_OdmVer = new System.Windows.Forms.Label();
            this.txtBoxOdmVer = new System.Windows.Forms.TextBox();
            this.txtBoxVer_ChipVer = new System.Windows.Forms.TextBox();
            this.txtBoxVerInfo = new System.Windows.Forms.TextBox();
            this.btn_GetInfoFromChip = new System.Windows.Forms.Button();
            this.lab_ChipId = new System.Windows.Forms.Label();
            this.lab_FirmwareVer = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btn_PathSel_UserCode = new System.Windows.Forms.Button();
            this.cboBox_Path_UserCode = new System.Windows.Forms.ComboBox();
            this.lab_UserCode = new System.Windows.Forms.Label();
            this.chkBox_Encode = new System.Windows.Forms.CheckBox();
            this.lineSeparatorH4 = new DrateTo.Util.LineSeparatorH();
            this.btn_PathSel_Isp = new System.Windows.Forms.Button();
            this.lineSeparatorH1 = new DrateTo.Util.LineSeparatorH();
            this.lab_ISP = new System.Windows.Forms.Label();
            this.btn_PathSel_DataImage = new System.Windows.Forms.Button();
            this.cboBox_Path_Isp = new System.Windows.Forms.ComboBox();
            this.lab_Data = new System.Windows.Forms.Label();
            this.cboBox_Path_DataImage = new System.Windows.Forms.ComboBox();
            this.btn_ChipErase = new System.Windows.Forms.Button();
            this.lineSeparatorH3 = new DrateTo.Util.LineSeparatorH();
            this.btn_PathSel_DumpImage = new System.Windows.Forms.Button();
            this.cboBox_Path_DumpImage = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.labImageSize = new System.Windows.Forms.Label();
            this.btn_Erase = new System.Windows.Forms.Button();
            this.btn_PathSel_ProgramImage = new System.Windows.Forms.Button();
            this.btn_Dump = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cboBox_Path_ProgramImage = new System.Windows.Forms.ComboBox();
            this.btn_Program = new System.Windows.Forms.Button();
            this.btn_GenImage = new System.Windows.Forms.Button();
            this.btn_PathSel_FwImage = new System.Windows.Forms.Button();
            this.btn_PathSel_HwSetting = new System.Windows.Forms.Button();
            this.lab_FW = new System.Windows.Forms.Label();
            this.lab_HW = new System.Windows.Forms.Label();
            this.cboBox_Path_FwImage = new System.Windows.Forms.ComboBox();
            this.cboBox_Path_HwSetting = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboBox_Full_Size = new System.Windows.Forms.ComboBox();
            this.rdoBtn_ImgType_Full = new System.Windows.Forms.RadioButton();
            this.rdoBtn_ImgType_UserMode = new System.Windows.Forms.RadioButton();
            this.rdoBtn_ImgType_ISP = new System.Windows.Forms.RadioButton();
            this.grpBox_AccessPath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_SWD_Speed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_I2C_Clock)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBox_AccessPath
            // 
            this.grpBox_AccessPath.Controls.Add(this.cboBox_SpiClk);
            this.grpBox_AccessPath.Controls.Add(this.label6);
            this.grpBox_AccessPath.Controls.Add(this.numUD_SWD_Speed);
            this.grpBox_AccessPath.Controls.Add(this.label5);
            this.grpBox_AccessPath.Controls.Add(this.rdoBtn_AccPath_JLink);
            this.grpBox_AccessPath.Controls.Add(this.label12);
            this.grpBox_AccessPath.Controls.Add(this.rdoBtn_AccPath_USB_KIT_I2C_EJ);
            this.grpBox_AccessPath.Controls.Add(this.rdoBtn_AccPath_USB_EJ);
            this.grpBox_AccessPath.Controls.Add(this.label1);
            this.grpBox_AccessPath.Controls.Add(this.txtBox_AccConfig);
            this.grpBox_AccessPath.Controls.Add(this.label4);
            this.grpBox_AccessPath.Controls.Add(this.label13);
            this.grpBox_AccessPath.Controls.Add(this.hexEditor_I2C_Addr);
            this.grpBox_AccessPath.Controls.Add(this.numUD_I2C_Clock);
            this.grpBox_AccessPath.Location = new System.Drawing.Point(152, 6);
            this.grpBox_AccessPath.Name = "grpBox_AccessPath";
            this.grpBox_AccessPath.Size = new System.Drawing.Size(325, 92);
            this.grpBox_AccessPath.TabIndex = 96;
            this.grpBox_AccessPath.TabStop = false;
            this.grpBox_AccessPath.Text = "Access Path";
            // 
            // cboBox_SpiClk
            // 
            this.cboBox_SpiClk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_SpiClk.FormattingEnabled = true;
            this.cboBox_SpiClk.Items.AddRange(new object[] {
            "SPI 10MHz",
            "SPI 20MHz",
            "SPI 30MHz",
            "SPI 40MHz",
            "SPI 50MHz"});
            this.cboBox_SpiClk.Location = new System.Drawing.Point(234, 15);
            this.cboBox_SpiClk.Name = "cboBox_SpiClk";
            this.cboBox_SpiClk.Size = new System.Drawing.Size(84, 21);
            this.cboBox_SpiClk.TabIndex = 142;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(256, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 13);
            this.label6.TabIndex = 139;
            this.label6.Text = "(max.=12M)";
            // 
            // numUD_SWD_Speed
            // 
            this.numUD_SWD_Speed.Location = new System.Drawing.Point(192, 42);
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
            this.numUD_SWD_Speed.Size = new System.Drawing.Size(62, 20);
            this.numUD_SWD_Speed.TabIndex = 138;
            this.numUD_SWD_Speed.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numUD_SWD_Speed.ValueChanged += new System.EventHandler(this.numUD_SWD_Speed_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(138, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 13);
            this.label5.TabIndex = 137;
            this.label5.Text = "Speed (K)";
            // 
            // rdoBtn_AccPath_JLink
            // 
            this.rdoBtn_AccPath_JLink.AutoSize = true;
            this.rdoBtn_AccPath_JLink.Location = new System.Drawing.Point(6, 43);
            this.rdoBtn_AccPath_JLink.Name = "rdoBtn_AccPath_JLink";
            this.rdoBtn_AccPath_JLink.Size = new System.Drawing.Size(144, 17);
            this.rdoBtn_AccPath_JLink.TabIndex = 131;
            this.rdoBtn_AccPath_JLink.TabStop = true;
            this.rdoBtn_AccPath_JLink.Text = "USB_[JLINK]_SWD_[EJ]";
            this.rdoBtn_AccPath_JLink.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 93);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(37, 13);
            this.label12.TabIndex = 130;
            this.label12.Text = "Config";
            this.label12.Visible = false;
            // 
            // rdoBtn_AccPath_USB_KIT_I2C_EJ
            // 
            this.rdoBtn_AccPath_USB_KIT_I2C_EJ.AutoSize = true;
            this.rdoBtn_AccPath_USB_KIT_I2C_EJ.Location = new System.Drawing.Point(6, 67);
            this.rdoBtn_AccPath_USB_KIT_I2C_EJ.Name = "rdoBtn_AccPath_USB_KIT_I2C_EJ";
            this.rdoBtn_AccPath_USB_KIT_I2C_EJ.Size = new System.Drawing.Size(122, 17);
            this.rdoBtn_AccPath_USB_KIT_I2C_EJ.TabIndex = 118;
            this.rdoBtn_AccPath_USB_KIT_I2C_EJ.TabStop = true;
            this.rdoBtn_AccPath_USB_KIT_I2C_EJ.Text = "USB_[KIT]_I2C_[EJ]";
            this.rdoBtn_AccPath_USB_KIT_I2C_EJ.UseVisualStyleBackColor = true;
            this.rdoBtn_AccPath_USB_KIT_I2C_EJ.CheckedChanged += new System.EventHandler(this.rdoBtn_AccPath_USB_KIT_I2C_EJ_CheckedChanged);
            // 
            // rdoBtn_AccPath_USB_EJ
            // 
            this.rdoBtn_AccPath_USB_EJ.AutoSize = true;
            this.rdoBtn_AccPath_USB_EJ.Location = new System.Drawing.Point(6, 19);
            this.rdoBtn_AccPath_USB_EJ.Name = "rdoBtn_AccPath_USB_EJ";
            this.rdoBtn_AccPath_USB_EJ.Size = new System.Drawing.Size(71, 17);
            this.rdoBtn_AccPath_USB_EJ.TabIndex = 96;
            this.rdoBtn_AccPath_USB_EJ.TabStop = true;
            this.rdoBtn_AccPath_USB_EJ.Text = "USB_[EJ]";
            this.rdoBtn_AccPath_USB_EJ.UseVisualStyleBackColor = true;
            this.rdoBtn_AccPath_USB_EJ.CheckedChanged += new System.EventHandler(this.rdoBtn_AccPath_USB_EJ_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(121, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 96;
            this.label1.Text = "Addr";
            // 
            // txtBox_AccConfig
            // 
            this.txtBox_AccConfig.Location = new System.Drawing.Point(46, 89);
            this.txtBox_AccConfig.Name = "txtBox_AccConfig";
            this.txtBox_AccConfig.Size = new System.Drawing.Size(318, 20);
            this.txtBox_AccConfig.TabIndex = 119;
            this.txtBox_AccConfig.Visible = false;
            this.txtBox_AccConfig.TextChanged += new System.EventHandler(this.txtBox_AccConfig_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(180, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 13);
            this.label4.TabIndex = 129;
            this.label4.Text = "(8-bits)";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(220, 70);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(50, 13);
            this.label13.TabIndex = 115;
            this.label13.Text = "Clock (K)";
            // 
            // hexEditor_I2C_Addr
            // 
            this.hexEditor_I2C_Addr.Location = new System.Drawing.Point(154, 65);
            this.hexEditor_I2C_Addr.MaxLength = 2;
            this.hexEditor_I2C_Addr.Name = "hexEditor_I2C_Addr";
            this.hexEditor_I2C_Addr.PaddingToMaxLen = true;
            this.hexEditor_I2C_Addr.Size = new System.Drawing.Size(26, 20);
            this.hexEditor_I2C_Addr.TabIndex = 128;
            this.hexEditor_I2C_Addr.Text = "C0";
            this.hexEditor_I2C_Addr.TextChanged += new System.EventHandler(this.hexEditor_I2C_Addr_TextChanged);
            // 
            // numUD_I2C_Clock
            // 
            this.numUD_I2C_Clock.Location = new System.Drawing.Point(270, 66);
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
            this.numUD_I2C_Clock.Size = new System.Drawing.Size(48, 20);
            this.numUD_I2C_Clock.TabIndex = 114;
            this.numUD_I2C_Clock.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numUD_I2C_Clock.ValueChanged += new System.EventHandler(this.numUD_I2C_Clock_ValueChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lab_OdmVer);
            this.groupBox4.Controls.Add(this.txtBoxOdmVer);
            this.groupBox4.Controls.Add(this.txtBoxVer_ChipVer);
            this.groupBox4.Controls.Add(this.txtBoxVerInfo);
            this.groupBox4.Controls.Add(this.btn_GetInfoFromChip);
            this.groupBox4.Controls.Add(this.lab_ChipId);
            this.groupBox4.Controls.Add(this.lab_FirmwareVer);
            this.groupBox4.Location = new System.Drawing.Point(483, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(279, 92);
            this.groupBox4.TabIndex = 103;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Chip Information";
            // 
            // lab_OdmVer
            // 
            this.lab_OdmVer.AutoSize = true;
            this.lab_OdmVer.Location = new System.Drawing.Point(4, 67);
            this.lab_OdmVer.Name = "lab_OdmVer";
            this.lab_OdmVer.Size = new System.Drawing.Size(70, 13);
            this.lab_OdmVer.TabIndex = 120;
            this.lab_OdmVer.Text = "ODM Version";
            // 
            // txtBoxOdmVer
            // 
            this.txtBoxOdmVer.Font = new System.Drawing.Font("Consolas", 8.25F);
            this.txtBoxOdmVer.Location = new System.Drawing.Point(79, 64);
            this.txtBoxOdmVer.Name = "txtBoxOdmVer";
            this.txtBoxOdmVer.ReadOnly = true;
            this.txtBoxOdmVer.Size = new System.Drawing.Size(113, 20);
            this.txtBoxOdmVer.TabIndex = 119;
            // 
            // txtBoxVer_ChipVer
            // 
            this.txtBoxVer_ChipVer.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBoxVer_ChipVer.Location = new System.Drawing.Point(79, 20);
            this.txtBoxVer_ChipVer.Name = "txtBoxVer_ChipVer";
            this.txtBoxVer_ChipVer.ReadOnly = true;
            this.txtBoxVer_ChipVer.Size = new System.Drawing.Size(60, 20);
            this.txtBoxVer_ChipVer.TabIndex = 116;
            // 
            // txtBoxVerInfo
            // 
            this.txtBoxVerInfo.Font = new System.Drawing.Font("Consolas", 8.25F);
            this.txtBoxVerInfo.Location = new System.Drawing.Point(79, 42);
            this.txtBoxVerInfo.Name = "txtBoxVerInfo";
            this.txtBoxVerInfo.ReadOnly = true;
            this.txtBoxVerInfo.Size = new System.Drawing.Size(113, 20);
            this.txtBoxVerInfo.TabIndex = 118;
            // 
            // btn_GetInfoFromChip
            // 
            this.btn_GetInfoFromChip.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_GetInfoFromChip.Location = new System.Drawing.Point(194, 62);
            this.btn_GetInfoFromChip.Name = "btn_GetInfoFromChip";
            this.btn_GetInfoFromChip.Size = new System.Drawing.Size(80, 23);
            this.btn_GetInfoFromChip.TabIndex = 104;
            this.btn_GetInfoFromChip.Text = "Get Info";
            this.btn_GetInfoFromChip.UseVisualStyleBackColor = true;
            this.btn_GetInfoFromChip.Click += new System.EventHandler(this.btn_GetInfoFromChip_Click);
            // 
            // lab_ChipId
            // 
            this.lab_ChipId.AutoSize = true;
            this.lab_ChipId.Location = new System.Drawing.Point(4, 23);
            this.lab_ChipId.Name = "lab_ChipId";
            this.lab_ChipId.Size = new System.Drawing.Size(42, 13);
            this.lab_ChipId.TabIndex = 115;
            this.lab_ChipId.Text = "Chip ID";
            // 
            // lab_FirmwareVer
            // 
            this.lab_FirmwareVer.AutoSize = true;
            this.lab_FirmwareVer.Location = new System.Drawing.Point(4, 45);
            this.lab_FirmwareVer.Name = "lab_FirmwareVer";
            this.lab_FirmwareVer.Size = new System.Drawing.Size(63, 13);
            this.lab_FirmwareVer.TabIndex = 111;
            this.lab_FirmwareVer.Text = "Version Info";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btn_PathSel_UserCode);
            this.groupBox3.Controls.Add(this.cboBox_Path_UserCode);
            this.groupBox3.Controls.Add(this.lab_UserCode);
            this.groupBox3.Controls.Add(this.chkBox_Encode);
            this.groupBox3.Controls.Add(this.lineSeparatorH4);
            this.groupBox3.Controls.Add(this.btn_PathSel_Isp);
            this.groupBox3.Controls.Add(this.lineSeparatorH1);
            this.groupBox3.Controls.Add(this.lab_ISP);
            this.groupBox3.Controls.Add(this.btn_PathSel_DataImage);
            this.groupBox3.Controls.Add(this.cboBox_Path_Isp);
            this.groupBox3.Controls.Add(this.lab_Data);
            this.groupBox3.Controls.Add(this.cboBox_Path_DataImage);
            this.groupBox3.Controls.Add(this.btn_ChipErase);
            this.groupBox3.Controls.Add(this.lineSeparatorH3);
            this.groupBox3.Controls.Add(this.btn_PathSel_DumpImage);
            this.groupBox3.Controls.Add(this.cboBox_Path_DumpImage);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.labImageSize);
            this.groupBox3.Controls.Add(this.btn_Erase);
            this.groupBox3.Controls.Add(this.btn_PathSel_ProgramImage);
            this.groupBox3.Controls.Add(this.btn_Dump);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.cboBox_Path_ProgramImage);
            this.groupBox3.Controls.Add(this.btn_Program);
            this.groupBox3.Controls.Add(this.btn_GenImage);
            this.groupBox3.Controls.Add(this.btn_PathSel_FwImage);
            this.groupBox3.Controls.Add(this.btn_PathSel_HwSetting);
            this.groupBox3.Controls.Add(this.lab_FW);
            this.groupBox3.Controls.Add(this.lab_HW);
            this.groupBox3.Controls.Add(this.cboBox_Path_FwImage);
            this.groupBox3.Controls.Add(this.cboBox_Path_HwSetting);
            this.groupBox3.Location = new System.Drawing.Point(3, 101);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(869, 262);
            this.groupBox3.TabIndex = 113;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Program / Dump";
            // 
            // btn_PathSel_UserCode
            // 
            this.btn_PathSel_UserCode.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_PathSel_UserCode.Location = new System.Drawing.Point(838, 44);
            this.btn_PathSel_UserCode.Name = "btn_PathSel_UserCode";
            this.btn_PathSel_UserCode.Size = new System.Drawing.Size(26, 23);
            this.btn_PathSel_UserCode.TabIndex = 141;
            this.btn_PathSel_UserCode.Text = "...";
            this.btn_PathSel_UserCode.UseVisualStyleBackColor = true;
            this.btn_PathSel_UserCode.Click += new System.EventHandler(this.btn_PathSel_UserCode_Click);
            // 
            // cboBox_Path_UserCode
            // 
            this.cboBox_Path_UserCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_Path_UserCode.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cboBox_Path_UserCode.FormattingEnabled = true;
            this.cboBox_Path_UserCode.Location = new System.Drawing.Point(97, 44);
            this.cboBox_Path_UserCode.Name = "cboBox_Path_UserCode";
            this.cboBox_Path_UserCode.Size = new System.Drawing.Size(739, 23);
            this.cboBox_Path_UserCode.TabIndex = 140;
            this.cboBox_Path_UserCode.SelectedIndexChanged += new System.EventHandler(this.cboBox_Path_UserCode_SelectedIndexChanged);
            // 
            // lab_UserCode
            // 
            this.lab_UserCode.AutoSize = true;
            this.lab_UserCode.Location = new System.Drawing.Point(3, 48);
            this.lab_UserCode.Name = "lab_UserCode";
            this.lab_UserCode.Size = new System.Drawing.Size(86, 13);
            this.lab_UserCode.TabIndex = 139;
            this.lab_UserCode.Text = "UserCode Image";
            // 
            // chkBox_Encode
            // 
            this.chkBox_Encode.AutoSize = true;
            this.chkBox_Encode.Checked = true;
            this.chkBox_Encode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBox_Encode.Location = new System.Drawing.Point(298, 234);
            this.chkBox_Encode.Name = "chkBox_Encode";
            this.chkBox_Encode.Size = new System.Drawing.Size(63, 17);
            this.chkBox_Encode.TabIndex = 138;
            this.chkBox_Encode.Text = "Encode";
            this.chkBox_Encode.UseVisualStyleBackColor = true;
            // 
            // lineSeparatorH4
            // 
            this.lineSeparatorH4.Location = new System.Drawing.Point(6, 161);
            this.lineSeparatorH4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lineSeparatorH4.MaximumSize = new System.Drawing.Size(2000, 2);
            this.lineSeparatorH4.MinimumSize = new System.Drawing.Size(0, 2);
            this.lineSeparatorH4.Name = "lineSeparatorH4";
            this.lineSeparatorH4.Size = new System.Drawing.Size(880, 2);
            this.lineSeparatorH4.TabIndex = 134;
            // 
            // btn_PathSel_Isp
            // 
            this.btn_PathSel_Isp.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_PathSel_Isp.Location = new System.Drawing.Point(838, 19);
            this.btn_PathSel_Isp.Name = "btn_PathSel_Isp";
            this.btn_PathSel_Isp.Size = new System.Drawing.Size(26, 23);
            this.btn_PathSel_Isp.TabIndex = 133;
            this.btn_PathSel_Isp.Text = "...";
            this.btn_PathSel_Isp.UseVisualStyleBackColor = true;
            this.btn_PathSel_Isp.Click += new System.EventHandler(this.btn_PathSel_Isp_Click);
            // 
            // lineSeparatorH1
            // 
            this.lineSeparatorH1.Location = new System.Drawing.Point(6, 73);
            this.lineSeparatorH1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lineSeparatorH1.MaximumSize = new System.Drawing.Size(2000, 2);
            this.lineSeparatorH1.MinimumSize = new System.Drawing.Size(0, 2);
            this.lineSeparatorH1.Name = "lineSeparatorH1";
            this.lineSeparatorH1.Size = new System.Drawing.Size(880, 2);
            this.lineSeparatorH1.TabIndex = 131;
            // 
            // lab_ISP
            // 
            this.lab_ISP.AutoSize = true;
            this.lab_ISP.Location = new System.Drawing.Point(3, 24);
            this.lab_ISP.Name = "lab_ISP";
            this.lab_ISP.Size = new System.Drawing.Size(56, 13);
            this.lab_ISP.TabIndex = 132;
            this.lab_ISP.Text = "ISP Image";
            // 
            // btn_PathSel_DataImage
            // 
            this.btn_PathSel_DataImage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_PathSel_DataImage.Location = new System.Drawing.Point(838, 131);
            this.btn_PathSel_DataImage.Name = "btn_PathSel_DataImage";
            this.btn_PathSel_DataImage.Size = new System.Drawing.Size(26, 23);
            this.btn_PathSel_DataImage.TabIndex = 126;
            this.btn_PathSel_DataImage.Text = "...";
            this.btn_PathSel_DataImage.UseVisualStyleBackColor = true;
            this.btn_PathSel_DataImage.Click += new System.EventHandler(this.btn_PathSel_DataImage_Click);
            // 
            // cboBox_Path_Isp
            // 
            this.cboBox_Path_Isp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_Path_Isp.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cboBox_Path_Isp.FormattingEnabled = true;
            this.cboBox_Path_Isp.Location = new System.Drawing.Point(97, 19);
            this.cboBox_Path_Isp.Name = "cboBox_Path_Isp";
            this.cboBox_Path_Isp.Size = new System.Drawing.Size(739, 23);
            this.cboBox_Path_Isp.TabIndex = 131;
            this.cboBox_Path_Isp.SelectedIndexChanged += new System.EventHandler(this.cboBox_Path_Isp_SelectedIndexChanged);
            // 
            // lab_Data
            // 
            this.lab_Data.AutoSize = true;
            this.lab_Data.Location = new System.Drawing.Point(3, 137);
            this.lab_Data.Name = "lab_Data";
            this.lab_Data.Size = new System.Drawing.Size(79, 13);
            this.lab_Data.TabIndex = 125;
            this.lab_Data.Text = "Data Block File";
            // 
            // cboBox_Path_DataImage
            // 
            this.cboBox_Path_DataImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_Path_DataImage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cboBox_Path_DataImage.FormattingEnabled = true;
            this.cboBox_Path_DataImage.Location = new System.Drawing.Point(97, 132);
            this.cboBox_Path_DataImage.Name = "cboBox_Path_DataImage";
            this.cboBox_Path_DataImage.Size = new System.Drawing.Size(739, 23);
            this.cboBox_Path_DataImage.TabIndex = 124;
            this.cboBox_Path_DataImage.SelectedIndexChanged += new System.EventHandler(this.cboBox_Path_DataImage_SelectedIndexChanged);
            // 
            // btn_ChipErase
            // 
            this.btn_ChipErase.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_ChipErase.Location = new System.Drawing.Point(540, 230);
            this.btn_ChipErase.Name = "btn_ChipErase";
            this.btn_ChipErase.Size = new System.Drawing.Size(80, 23);
            this.btn_ChipErase.TabIndex = 123;
            this.btn_ChipErase.Text = "Chip Erase";
            this.btn_ChipErase.UseVisualStyleBackColor = true;
            this.btn_ChipErase.Click += new System.EventHandler(this.btn_ChipErase_Click);
            // 
            // lineSeparatorH3
            // 
            this.lineSeparatorH3.Location = new System.Drawing.Point(6, 223);
            this.lineSeparatorH3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lineSeparatorH3.MaximumSize = new System.Drawing.Size(2000, 2);
            this.lineSeparatorH3.MinimumSize = new System.Drawing.Size(0, 2);
            this.lineSeparatorH3.Name = "lineSeparatorH3";
            this.lineSeparatorH3.Size = new System.Drawing.Size(880, 2);
            this.lineSeparatorH3.TabIndex = 122;
            // 
            // btn_PathSel_DumpImage
            // 
            this.btn_PathSel_DumpImage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_PathSel_DumpImage.Location = new System.Drawing.Point(838, 194);
            this.btn_PathSel_DumpImage.Name = "btn_PathSel_DumpImage";
            this.btn_PathSel_DumpImage.Size = new System.Drawing.Size(26, 23);
            this.btn_PathSel_DumpImage.TabIndex = 115;
            this.btn_PathSel_DumpImage.Text = "...";
            this.btn_PathSel_DumpImage.UseVisualStyleBackColor = true;
            this.btn_PathSel_DumpImage.Click += new System.EventHandler(this.btn_PathSel_DumpImage_Click);
            // 
            // cboBox_Path_DumpImage
            // 
            this.cboBox_Path_DumpImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_Path_DumpImage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cboBox_Path_DumpImage.FormattingEnabled = true;
            this.cboBox_Path_DumpImage.Location = new System.Drawing.Point(97, 194);
            this.cboBox_Path_DumpImage.Name = "cboBox_Path_DumpImage";
            this.cboBox_Path_DumpImage.Size = new System.Drawing.Size(739, 23);
            this.cboBox_Path_DumpImage.TabIndex = 114;
            this.cboBox_Path_DumpImage.SelectedIndexChanged += new System.EventHandler(this.cboBox_Path_DumpImage_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(4, 199);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(54, 13);
            this.label14.TabIndex = 113;
            this.label14.Text = "Dump File";
            // 
            // labImageSize
            // 
            this.labImageSize.AutoSize = true;
            this.labImageSize.Location = new System.Drawing.Point(380, 235);
            this.labImageSize.Name = "labImageSize";
            this.labImageSize.Size = new System.Drawing.Size(56, 13);
            this.labImageSize.TabIndex = 111;
            this.labImageSize.Text = "ImageSize";
            // 
            // btn_Erase
            // 
            this.btn_Erase.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_Erase.Location = new System.Drawing.Point(621, 230);
            this.btn_Erase.Name = "btn_Erase";
            this.btn_Erase.Size = new System.Drawing.Size(80, 23);
            this.btn_Erase.TabIndex = 110;
            this.btn_Erase.Text = "Erase";
            this.btn_Erase.UseVisualStyleBackColor = true;
            this.btn_Erase.Click += new System.EventHandler(this.btn_Erase_Click);
            // 
            // btn_PathSel_ProgramImage
            // 
            this.btn_PathSel_ProgramImage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_PathSel_ProgramImage.Location = new System.Drawing.Point(838, 168);
            this.btn_PathSel_ProgramImage.Name = "btn_PathSel_ProgramImage";
            this.btn_PathSel_ProgramImage.Size = new System.Drawing.Size(26, 23);
            this.btn_PathSel_ProgramImage.TabIndex = 102;
            this.btn_PathSel_ProgramImage.Text = "...";
            this.btn_PathSel_ProgramImage.UseVisualStyleBackColor = true;
            this.btn_PathSel_ProgramImage.Click += new System.EventHandler(this.btn_PathSel_ProgramImage_Click);
            // 
            // btn_Dump
            // 
            this.btn_Dump.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_Dump.Location = new System.Drawing.Point(702, 230);
            this.btn_Dump.Name = "btn_Dump";
            this.btn_Dump.Size = new System.Drawing.Size(80, 23);
            this.btn_Dump.TabIndex = 103;
            this.btn_Dump.Text = "Dump";
            this.btn_Dump.UseVisualStyleBackColor = true;
            this.btn_Dump.Click += new System.EventHandler(this.btn_Dump_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 173);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 101;
            this.label3.Text = "Program File";
            // 
            // cboBox_Path_ProgramImage
            // 
            this.cboBox_Path_ProgramImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_Path_ProgramImage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cboBox_Path_ProgramImage.FormattingEnabled = true;
            this.cboBox_Path_ProgramImage.Location = new System.Drawing.Point(97, 168);
            this.cboBox_Path_ProgramImage.Name = "cboBox_Path_ProgramImage";
            this.cboBox_Path_ProgramImage.Size = new System.Drawing.Size(739, 23);
            this.cboBox_Path_ProgramImage.TabIndex = 100;
            this.cboBox_Path_ProgramImage.SelectedIndexChanged += new System.EventHandler(this.cboBox_Path_ProgramImage_SelectedIndexChanged);
            // 
            // btn_Program
            // 
            this.btn_Program.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_Program.Location = new System.Drawing.Point(783, 230);
            this.btn_Program.Name = "btn_Program";
            this.btn_Program.Size = new System.Drawing.Size(80, 23);
            this.btn_Program.TabIndex = 100;
            this.btn_Program.Text = "Program";
            this.btn_Program.UseVisualStyleBackColor = true;
            this.btn_Program.Click += new System.EventHandler(this.btn_Program_Click);
            // 
            // btn_GenImage
            // 
            this.btn_GenImage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_GenImage.Location = new System.Drawing.Point(459, 230);
            this.btn_GenImage.Name = "btn_GenImage";
            this.btn_GenImage.Size = new System.Drawing.Size(80, 23);
            this.btn_GenImage.TabIndex = 101;
            this.btn_GenImage.Text = "GenImg";
            this.btn_GenImage.UseVisualStyleBackColor = true;
            this.btn_GenImage.Click += new System.EventHandler(this.btn_GenImage_Click);
            // 
            // btn_PathSel_FwImage
            // 
            this.btn_PathSel_FwImage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_PathSel_FwImage.Location = new System.Drawing.Point(838, 105);
            this.btn_PathSel_FwImage.Name = "btn_PathSel_FwImage";
            this.btn_PathSel_FwImage.Size = new System.Drawing.Size(26, 23);
            this.btn_PathSel_FwImage.TabIndex = 99;
            this.btn_PathSel_FwImage.Text = "...";
            this.btn_PathSel_FwImage.UseVisualStyleBackColor = true;
            this.btn_PathSel_FwImage.Click += new System.EventHandler(this.btn_PathSel_FwImage_Click);
            // 
            // btn_PathSel_HwSetting
            // 
            this.btn_PathSel_HwSetting.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_PathSel_HwSetting.Location = new System.Drawing.Point(838, 80);
            this.btn_PathSel_HwSetting.Name = "btn_PathSel_HwSetting";
            this.btn_PathSel_HwSetting.Size = new System.Drawing.Size(26, 23);
            this.btn_PathSel_HwSetting.TabIndex = 98;
            this.btn_PathSel_HwSetting.Text = "...";
            this.btn_PathSel_HwSetting.UseVisualStyleBackColor = true;
            this.btn_PathSel_HwSetting.Click += new System.EventHandler(this.btn_PathSel_HwSetting_Click);
            // 
            // lab_FW
            // 
            this.lab_FW.AutoSize = true;
            this.lab_FW.Location = new System.Drawing.Point(3, 111);
            this.lab_FW.Name = "lab_FW";
            this.lab_FW.Size = new System.Drawing.Size(81, 13);
            this.lab_FW.TabIndex = 96;
            this.lab_FW.Text = "Firmware Binary";
            // 
            // lab_HW
            // 
            this.lab_HW.AutoSize = true;
            this.lab_HW.Location = new System.Drawing.Point(3, 85);
            this.lab_HW.Name = "lab_HW";
            this.lab_HW.Size = new System.Drawing.Size(85, 13);
            this.lab_HW.TabIndex = 95;
            this.lab_HW.Text = "Hardware Profile";
            // 
            // cboBox_Path_FwImage
            // 
            this.cboBox_Path_FwImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_Path_FwImage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cboBox_Path_FwImage.FormattingEnabled = true;
            this.cboBox_Path_FwImage.Location = new System.Drawing.Point(97, 106);
            this.cboBox_Path_FwImage.Name = "cboBox_Path_FwImage";
            this.cboBox_Path_FwImage.Size = new System.Drawing.Size(739, 23);
            this.cboBox_Path_FwImage.TabIndex = 87;
            this.cboBox_Path_FwImage.SelectedIndexChanged += new System.EventHandler(this.cboBox_Path_FwImage_SelectedIndexChanged);
            // 
            // cboBox_Path_HwSetting
            // 
            this.cboBox_Path_HwSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_Path_HwSetting.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cboBox_Path_HwSetting.FormattingEnabled = true;
            this.cboBox_Path_HwSetting.Location = new System.Drawing.Point(97, 80);
            this.cboBox_Path_HwSetting.Name = "cboBox_Path_HwSetting";
            this.cboBox_Path_HwSetting.Size = new System.Drawing.Size(739, 23);
            this.cboBox_Path_HwSetting.TabIndex = 86;
            this.cboBox_Path_HwSetting.SelectedIndexChanged += new System.EventHandler(this.cboBox_Path_HwSetting_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboBox_Full_Size);
            this.groupBox1.Controls.Add(this.rdoBtn_ImgType_Full);
            this.groupBox1.Controls.Add(this.rdoBtn_ImgType_UserMode);
            this.groupBox1.Controls.Add(this.rdoBtn_ImgType_ISP);
            this.groupBox1.Location = new System.Drawing.Point(3, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(143, 92);
            this.groupBox1.TabIndex = 114;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Image Type";
            // 
            // cboBox_Full_Size
            // 
            this.cboBox_Full_Size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_Full_Size.FormattingEnabled = true;
            this.cboBox_Full_Size.Items.AddRange(new object[] {
            "128K",
            "256K",
            "268K",
            "512K",
            "1024K",
            "1536K",
            "2048K",
            "4096K",
            "8192K"});
            this.cboBox_Full_Size.Location = new System.Drawing.Point(83, 18);
            this.cboBox_Full_Size.Name = "cboBox_Full_Size";
            this.cboBox_Full_Size.Size = new System.Drawing.Size(55, 21);
            this.cboBox_Full_Size.TabIndex = 141;
            this.cboBox_Full_Size.SelectedIndexChanged += new System.EventHandler(this.cboBox_Full_Size_SelectedIndexChanged);
            // 
            // rdoBtn_ImgType_Full
            // 
            this.rdoBtn_ImgType_Full.AutoSize = true;
            this.rdoBtn_ImgType_Full.Location = new System.Drawing.Point(6, 19);
            this.rdoBtn_ImgType_Full.Name = "rdoBtn_ImgType_Full";
            this.rdoBtn_ImgType_Full.Size = new System.Drawing.Size(73, 17);
            this.rdoBtn_ImgType_Full.TabIndex = 131;
            this.rdoBtn_ImgType_Full.TabStop = true;
            this.rdoBtn_ImgType_Full.Text = "Full-Image";
            this.rdoBtn_ImgType_Full.UseVisualStyleBackColor = true;
            this.rdoBtn_ImgType_Full.CheckedChanged += new System.EventHandler(this.rdoBtn_ImgType_Full_CheckedChanged);
            // 
            // rdoBtn_ImgType_UserMode
            // 
            this.rdoBtn_ImgType_UserMode.AutoSize = true;
            this.rdoBtn_ImgType_UserMode.Location = new System.Drawing.Point(6, 67);
            this.rdoBtn_ImgType_UserMode.Name = "rdoBtn_ImgType_UserMode";
            this.rdoBtn_ImgType_UserMode.Size = new System.Drawing.Size(104, 17);
            this.rdoBtn_ImgType_UserMode.TabIndex = 97;
            this.rdoBtn_ImgType_UserMode.TabStop = true;
            this.rdoBtn_ImgType_UserMode.Text = "UserCode-Image";
            this.rdoBtn_ImgType_UserMode.UseVisualStyleBackColor = true;
            this.rdoBtn_ImgType_UserMode.CheckedChanged += new System.EventHandler(this.rdoBtn_ImgType_UserMode_CheckedChanged);
            // 
            // rdoBtn_ImgType_ISP
            // 
            this.rdoBtn_ImgType_ISP.AutoSize = true;
            this.rdoBtn_ImgType_ISP.Location = new System.Drawing.Point(6, 43);
            this.rdoBtn_ImgType_ISP.Name = "rdoBtn_ImgType_ISP";
            this.rdoBtn_ImgType_ISP.Size = new System.Drawing.Size(96, 17);
            this.rdoBtn_ImgType_ISP.TabIndex = 96;
            this.rdoBtn_ImgType_ISP.TabStop = true;
            this.rdoBtn_ImgType_ISP.Text = "ISP-Image (8K)";
            this.rdoBtn_ImgType_ISP.UseVisualStyleBackColor = true;
            this.rdoBtn_ImgType_ISP.CheckedChanged += new System.EventHandler(this.rdoBtn_ImgType_ISP_CheckedChanged);
            // 
            // IspUC_ALRATRO
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.grpBox_AccessPath);
            this.Name = "IspUC_ALRATRO";
            this.Size = new System.Drawing.Size(975, 392);
            this.grpBox_AccessPath.ResumeLayout(false);
            this.grpBox_AccessPath.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_SWD_Speed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_I2C_Clock)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpBox_AccessPath;
        private System.Windows.Forms.RadioButton rdoBtn_AccPath_USB_KIT_I2C_EJ;
        private System.Windows.Forms.RadioButton rdoBtn_AccPath_USB_EJ;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox txtBoxVer_ChipVer;
        private System.Windows.Forms.Label lab_ChipId;
        private System.Windows.Forms.Label lab_FirmwareVer;
        private System.Windows.Forms.Button btn_GetInfoFromChip;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown numUD_I2C_Clock;
        private System.Windows.Forms.Label label4;
        private XPTable.Editors.HexEditor hexEditor_I2C_Addr;
        private System.Windows.Forms.GroupBox groupBox3;
        private Util.LineSeparatorH lineSeparatorH3;
        private System.Windows.Forms.Button btn_PathSel_DumpImage;
        private System.Windows.Forms.ComboBox cboBox_Path_DumpImage;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label labImageSize;
        private System.Windows.Forms.Button btn_Erase;
        private System.Windows.Forms.Button btn_PathSel_ProgramImage;
        private System.Windows.Forms.Button btn_Dump;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboBox_Path_ProgramImage;
        private System.Windows.Forms.Button btn_Program;
        private System.Windows.Forms.Button btn_GenImage;
        private System.Windows.Forms.Button btn_PathSel_FwImage;
        private System.Windows.Forms.Button btn_PathSel_HwSetting;
        private System.Windows.Forms.Label lab_FW;
        private System.Windows.Forms.Label lab_HW;
        private System.Windows.Forms.ComboBox cboBox_Path_FwImage;
        private System.Windows.Forms.ComboBox cboBox_Path_HwSetting;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoBtn_ImgType_UserMode;
        private System.Windows.Forms.RadioButton rdoBtn_ImgType_ISP;
        private System.Windows.Forms.Button btn_ChipErase;
        private System.Windows.Forms.RadioButton rdoBtn_ImgType_Full;
        private System.Windows.Forms.Button btn_PathSel_DataImage;
        private System.Windows.Forms.Label lab_Data;
        private System.Windows.Forms.ComboBox cboBox_Path_DataImage;
        private Util.LineSeparatorH lineSeparatorH1;
        private System.Windows.Forms.Button btn_PathSel_Isp;
        private System.Windows.Forms.Label lab_ISP;
        private System.Windows.Forms.ComboBox cboBox_Path_Isp;
        private Util.LineSeparatorH lineSeparatorH4;
        private System.Windows.Forms.TextBox txtBox_AccConfig;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cboBox_Full_Size;
        private System.Windows.Forms.CheckBox chkBox_Encode;
        private System.Windows.Forms.Button btn_PathSel_UserCode;
        private System.Windows.Forms.ComboBox cboBox_Path_UserCode;
        private System.Windows.Forms.Label lab_UserCode;
        private System.Windows.Forms.RadioButton rdoBtn_AccPath_JLink;
        private System.Windows.Forms.NumericUpDown numUD_SWD_Speed;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtBoxVerInfo;
        private System.Windows.Forms.TextBox txtBoxOdmVer;
        private System.Windows.Forms.Label lab_OdmVer;
        private System.Windows.Forms.ComboBox cboBox_SpiClk;
    }
}

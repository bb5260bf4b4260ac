namespace DrateTo.FunIsp
{
    partial class IspUC_EJ899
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
            this.lab_AccPath = new System.Windows.Forms.Label();
            this.cboBox_AccPath = new System.Windows.Forms.ComboBox();
            this.lab_I2C_Addr = new System.Windows.Forms.Label();
            this.cboBox_I2C0_Addr = new System.Windows.Forms.ComboBox();
            this.cboBox_I2C1_Addr = new System.Windows.Forms.ComboBox();
            this.lab_I2C_Clock = new System.Windows.Forms.Label();
            this.numUD_I2C_Clock = new System.Windows.Forms.NumericUpDown();
            this.lab_AccConfig = new System.Windows.Forms.Label();
            this.txtBox_AccConfig = new System.Windows.Forms.TextBox();
            this.grpBox_Flash = new System.Windows.Forms.GroupBox();
            this.lab_Flash = new System.Windows.Forms.Label();
            this.cboBox_Flash = new System.Windows.Forms.ComboBox();
            this.lab_SpiSize = new System.Windows.Forms.Label();
            this.numUD_SpiSize = new System.Windows.Forms.NumericUpDown();
            this.chkBox_ForceDisC_CC = new System.Windows.Forms.CheckBox();
            this.chkBox_ForceDisC_VCONN = new System.Windows.Forms.CheckBox();
            this.chkBox_DisableChipReset = new System.Windows.Forms.CheckBox();
            this.grpBox_Info = new System.Windows.Forms.GroupBox();
            this.btn_GetInfoFromChip = new System.Windows.Forms.Button();
            this.lab_ChipId = new System.Windows.Forms.Label();
            this.txtBox_ChipId = new System.Windows.Forms.TextBox();
            this.lab_Version = new System.Windows.Forms.Label();
            this.txtBox_Version = new System.Windows.Forms.TextBox();
            this.grpBox_Isp = new System.Windows.Forms.GroupBox();
            this.lab_Program = new System.Windows.Forms.Label();
            this.cboBox_Path_Program = new System.Windows.Forms.ComboBox();
            this.btn_PathSel_Program = new System.Windows.Forms.Button();
            this.lab_Dump = new System.Windows.Forms.Label();
            this.cboBox_Path_Dump = new System.Windows.Forms.ComboBox();
            this.btn_PathSel_Dump = new System.Windows.Forms.Button();
            this.btn_Program = new System.Windows.Forms.Button();
            this.btn_Dump = new System.Windows.Forms.Button();
            this.btn_Compare = new System.Windows.Forms.Button();
            this.btn_Erase = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_I2C_Clock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_SpiSize)).BeginInit();
            this.grpBox_AccessPath.SuspendLayout();
            this.grpBox_Flash.SuspendLayout();
            this.grpBox_Info.SuspendLayout();
            this.grpBox_Isp.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBox_AccessPath
            // 
            this.grpBox_AccessPath.Controls.Add(this.lab_AccPath);
            this.grpBox_AccessPath.Controls.Add(this.cboBox_AccPath);
            this.grpBox_AccessPath.Controls.Add(this.lab_I2C_Addr);
            this.grpBox_AccessPath.Controls.Add(this.cboBox_I2C0_Addr);
            this.grpBox_AccessPath.Controls.Add(this.cboBox_I2C1_Addr);
            this.grpBox_AccessPath.Controls.Add(this.lab_I2C_Clock);
            this.grpBox_AccessPath.Controls.Add(this.numUD_I2C_Clock);
            this.grpBox_AccessPath.Controls.Add(this.lab_AccConfig);
            this.grpBox_AccessPath.Controls.Add(this.txtBox_AccConfig);
            this.grpBox_AccessPath.Location = new System.Drawing.Point(6, 6);
            this.grpBox_AccessPath.Name = "grpBox_AccessPath";
            this.grpBox_AccessPath.Size = new System.Drawing.Size(330, 108);
            this.grpBox_AccessPath.TabIndex = 0;
            this.grpBox_AccessPath.TabStop = false;
            this.grpBox_AccessPath.Text = "Access Path";
            // 
            // lab_AccPath
            // 
            this.lab_AccPath.Location = new System.Drawing.Point(10, 22);
            this.lab_AccPath.Name = "lab_AccPath";
            this.lab_AccPath.Size = new System.Drawing.Size(66, 13);
            this.lab_AccPath.TabIndex = 1;
            this.lab_AccPath.Text = "Path";
            // 
            // cboBox_AccPath
            // 
            this.cboBox_AccPath.FormattingEnabled = true;
            this.cboBox_AccPath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_AccPath.Location = new System.Drawing.Point(80, 19);
            this.cboBox_AccPath.Name = "cboBox_AccPath";
            this.cboBox_AccPath.Size = new System.Drawing.Size(240, 21);
            this.cboBox_AccPath.TabIndex = 2;
            this.cboBox_AccPath.SelectedIndexChanged += new System.EventHandler(this.Config_Changed);
            // 
            // lab_I2C_Addr
            // 
            this.lab_I2C_Addr.Location = new System.Drawing.Point(10, 50);
            this.lab_I2C_Addr.Name = "lab_I2C_Addr";
            this.lab_I2C_Addr.Size = new System.Drawing.Size(66, 13);
            this.lab_I2C_Addr.TabIndex = 3;
            this.lab_I2C_Addr.Text = "I2C0 / I2C1";
            // 
            // cboBox_I2C0_Addr
            // 
            this.cboBox_I2C0_Addr.FormattingEnabled = true;
            this.cboBox_I2C0_Addr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_I2C0_Addr.Location = new System.Drawing.Point(80, 47);
            this.cboBox_I2C0_Addr.Name = "cboBox_I2C0_Addr";
            this.cboBox_I2C0_Addr.Size = new System.Drawing.Size(50, 21);
            this.cboBox_I2C0_Addr.TabIndex = 4;
            this.cboBox_I2C0_Addr.SelectedIndexChanged += new System.EventHandler(this.Config_Changed);
            // 
            // cboBox_I2C1_Addr
            // 
            this.cboBox_I2C1_Addr.FormattingEnabled = true;
            this.cboBox_I2C1_Addr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_I2C1_Addr.Location = new System.Drawing.Point(136, 47);
            this.cboBox_I2C1_Addr.Name = "cboBox_I2C1_Addr";
            this.cboBox_I2C1_Addr.Size = new System.Drawing.Size(50, 21);
            this.cboBox_I2C1_Addr.TabIndex = 5;
            this.cboBox_I2C1_Addr.SelectedIndexChanged += new System.EventHandler(this.Config_Changed);
            // 
            // lab_I2C_Clock
            // 
            this.lab_I2C_Clock.Location = new System.Drawing.Point(290, 50);
            this.lab_I2C_Clock.Name = "lab_I2C_Clock";
            this.lab_I2C_Clock.Size = new System.Drawing.Size(30, 13);
            this.lab_I2C_Clock.TabIndex = 6;
            this.lab_I2C_Clock.Text = "KHz";
            // 
            // numUD_I2C_Clock
            // 
            this.numUD_I2C_Clock.Maximum = new decimal(new int[] { 400, 0, 0, 0 });
            this.numUD_I2C_Clock.Minimum = new decimal(new int[] { 25, 0, 0, 0 });
            this.numUD_I2C_Clock.Location = new System.Drawing.Point(222, 47);
            this.numUD_I2C_Clock.Name = "numUD_I2C_Clock";
            this.numUD_I2C_Clock.Size = new System.Drawing.Size(64, 20);
            this.numUD_I2C_Clock.TabIndex = 7;
            this.numUD_I2C_Clock.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.numUD_I2C_Clock.ValueChanged += new System.EventHandler(this.Config_Changed);
            // 
            // lab_AccConfig
            // 
            this.lab_AccConfig.Location = new System.Drawing.Point(10, 78);
            this.lab_AccConfig.Name = "lab_AccConfig";
            this.lab_AccConfig.Size = new System.Drawing.Size(66, 13);
            this.lab_AccConfig.TabIndex = 8;
            this.lab_AccConfig.Text = "Config";
            // 
            // txtBox_AccConfig
            // 
            this.txtBox_AccConfig.Location = new System.Drawing.Point(80, 75);
            this.txtBox_AccConfig.Name = "txtBox_AccConfig";
            this.txtBox_AccConfig.Size = new System.Drawing.Size(240, 20);
            this.txtBox_AccConfig.TabIndex = 9;
            this.txtBox_AccConfig.TextChanged += new System.EventHandler(this.Config_Changed);
            // 
            // grpBox_Flash
            // 
            this.grpBox_Flash.Controls.Add(this.lab_Flash);
            this.grpBox_Flash.Controls.Add(this.cboBox_Flash);
            this.grpBox_Flash.Controls.Add(this.lab_SpiSize);
            this.grpBox_Flash.Controls.Add(this.numUD_SpiSize);
            this.grpBox_Flash.Controls.Add(this.chkBox_ForceDisC_CC);
            this.grpBox_Flash.Controls.Add(this.chkBox_ForceDisC_VCONN);
            this.grpBox_Flash.Controls.Add(this.chkBox_DisableChipReset);
            this.grpBox_Flash.Location = new System.Drawing.Point(342, 6);
            this.grpBox_Flash.Name = "grpBox_Flash";
            this.grpBox_Flash.Size = new System.Drawing.Size(260, 108);
            this.grpBox_Flash.TabIndex = 10;
            this.grpBox_Flash.TabStop = false;
            this.grpBox_Flash.Text = "Flash";
            // 
            // lab_Flash
            // 
            this.lab_Flash.Location = new System.Drawing.Point(10, 22);
            this.lab_Flash.Name = "lab_Flash";
            this.lab_Flash.Size = new System.Drawing.Size(40, 13);
            this.lab_Flash.TabIndex = 11;
            this.lab_Flash.Text = "Type";
            // 
            // cboBox_Flash
            // 
            this.cboBox_Flash.FormattingEnabled = true;
            this.cboBox_Flash.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_Flash.Location = new System.Drawing.Point(56, 19);
            this.cboBox_Flash.Name = "cboBox_Flash";
            this.cboBox_Flash.Size = new System.Drawing.Size(60, 21);
            this.cboBox_Flash.TabIndex = 12;
            this.cboBox_Flash.SelectedIndexChanged += new System.EventHandler(this.Config_Changed);
            // 
            // lab_SpiSize
            // 
            this.lab_SpiSize.Location = new System.Drawing.Point(124, 22);
            this.lab_SpiSize.Name = "lab_SpiSize";
            this.lab_SpiSize.Size = new System.Drawing.Size(50, 13);
            this.lab_SpiSize.TabIndex = 13;
            this.lab_SpiSize.Text = "SPI (K)";
            // 
            // numUD_SpiSize
            // 
            this.numUD_SpiSize.Maximum = new decimal(new int[] { 65536, 0, 0, 0 });
            this.numUD_SpiSize.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numUD_SpiSize.Location = new System.Drawing.Point(180, 19);
            this.numUD_SpiSize.Name = "numUD_SpiSize";
            this.numUD_SpiSize.Size = new System.Drawing.Size(70, 20);
            this.numUD_SpiSize.TabIndex = 14;
            this.numUD_SpiSize.Value = new decimal(new int[] { 32, 0, 0, 0 });
            this.numUD_SpiSize.ValueChanged += new System.EventHandler(this.Config_Changed);
            // 
            // chkBox_ForceDisC_CC
            // 
            this.chkBox_ForceDisC_CC.AutoSize = true;
            this.chkBox_ForceDisC_CC.Location = new System.Drawing.Point(10, 48);
            this.chkBox_ForceDisC_CC.Name = "chkBox_ForceDisC_CC";
            this.chkBox_ForceDisC_CC.Size = new System.Drawing.Size(140, 17);
            this.chkBox_ForceDisC_CC.TabIndex = 15;
            this.chkBox_ForceDisC_CC.Text = "Disconnect CC";
            this.chkBox_ForceDisC_CC.UseVisualStyleBackColor = true;
            this.chkBox_ForceDisC_CC.CheckedChanged += new System.EventHandler(this.Config_Changed);
            // 
            // chkBox_ForceDisC_VCONN
            // 
            this.chkBox_ForceDisC_VCONN.AutoSize = true;
            this.chkBox_ForceDisC_VCONN.Location = new System.Drawing.Point(10, 66);
            this.chkBox_ForceDisC_VCONN.Name = "chkBox_ForceDisC_VCONN";
            this.chkBox_ForceDisC_VCONN.Size = new System.Drawing.Size(140, 17);
            this.chkBox_ForceDisC_VCONN.TabIndex = 16;
            this.chkBox_ForceDisC_VCONN.Text = "Disconnect VCONN";
            this.chkBox_ForceDisC_VCONN.UseVisualStyleBackColor = true;
            this.chkBox_ForceDisC_VCONN.CheckedChanged += new System.EventHandler(this.Config_Changed);
            // 
            // chkBox_DisableChipReset
            // 
            this.chkBox_DisableChipReset.AutoSize = true;
            this.chkBox_DisableChipReset.Location = new System.Drawing.Point(10, 84);
            this.chkBox_DisableChipReset.Name = "chkBox_DisableChipReset";
            this.chkBox_DisableChipReset.Size = new System.Drawing.Size(140, 17);
            this.chkBox_DisableChipReset.TabIndex = 17;
            this.chkBox_DisableChipReset.Text = "Disable Chip Reset";
            this.chkBox_DisableChipReset.UseVisualStyleBackColor = true;
            this.chkBox_DisableChipReset.CheckedChanged += new System.EventHandler(this.Config_Changed);
            // 
            // grpBox_Info
            // 
            this.grpBox_Info.Controls.Add(this.btn_GetInfoFromChip);
            this.grpBox_Info.Controls.Add(this.lab_ChipId);
            this.grpBox_Info.Controls.Add(this.txtBox_ChipId);
            this.grpBox_Info.Controls.Add(this.lab_Version);
            this.grpBox_Info.Controls.Add(this.txtBox_Version);
            this.grpBox_Info.Location = new System.Drawing.Point(608, 6);
            this.grpBox_Info.Name = "grpBox_Info";
            this.grpBox_Info.Size = new System.Drawing.Size(270, 108);
            this.grpBox_Info.TabIndex = 18;
            this.grpBox_Info.TabStop = false;
            this.grpBox_Info.Text = "Chip";
            // 
            // btn_GetInfoFromChip
            // 
            this.btn_GetInfoFromChip.Location = new System.Drawing.Point(80, 17);
            this.btn_GetInfoFromChip.Name = "btn_GetInfoFromChip";
            this.btn_GetInfoFromChip.Size = new System.Drawing.Size(80, 23);
            this.btn_GetInfoFromChip.TabIndex = 19;
            this.btn_GetInfoFromChip.Text = "Get Info";
            this.btn_GetInfoFromChip.UseVisualStyleBackColor = true;
            this.btn_GetInfoFromChip.Click += new System.EventHandler(this.btn_GetInfoFromChip_Click);
            // 
            // lab_ChipId
            // 
            this.lab_ChipId.Location = new System.Drawing.Point(10, 50);
            this.lab_ChipId.Name = "lab_ChipId";
            this.lab_ChipId.Size = new System.Drawing.Size(66, 13);
            this.lab_ChipId.TabIndex = 20;
            this.lab_ChipId.Text = "Chip ID";
            // 
            // txtBox_ChipId
            // 
            this.txtBox_ChipId.ReadOnly = true;
            this.txtBox_ChipId.Location = new System.Drawing.Point(80, 47);
            this.txtBox_ChipId.Name = "txtBox_ChipId";
            this.txtBox_ChipId.Size = new System.Drawing.Size(60, 20);
            this.txtBox_ChipId.TabIndex = 21;
            // 
            // lab_Version
            // 
            this.lab_Version.Location = new System.Drawing.Point(10, 78);
            this.lab_Version.Name = "lab_Version";
            this.lab_Version.Size = new System.Drawing.Size(66, 13);
            this.lab_Version.TabIndex = 22;
            this.lab_Version.Text = "Version";
            // 
            // txtBox_Version
            // 
            this.txtBox_Version.ReadOnly = true;
            this.txtBox_Version.Location = new System.Drawing.Point(80, 75);
            this.txtBox_Version.Name = "txtBox_Version";
            this.txtBox_Version.Size = new System.Drawing.Size(180, 20);
            this.txtBox_Version.TabIndex = 23;
            // 
            // grpBox_Isp
            // 
            this.grpBox_Isp.Controls.Add(this.lab_Program);
            this.grpBox_Isp.Controls.Add(this.cboBox_Path_Program);
            this.grpBox_Isp.Controls.Add(this.btn_PathSel_Program);
            this.grpBox_Isp.Controls.Add(this.lab_Dump);
            this.grpBox_Isp.Controls.Add(this.cboBox_Path_Dump);
            this.grpBox_Isp.Controls.Add(this.btn_PathSel_Dump);
            this.grpBox_Isp.Controls.Add(this.btn_Program);
            this.grpBox_Isp.Controls.Add(this.btn_Dump);
            this.grpBox_Isp.Controls.Add(this.btn_Compare);
            this.grpBox_Isp.Controls.Add(this.btn_Erase);
            this.grpBox_Isp.Location = new System.Drawing.Point(6, 120);
            this.grpBox_Isp.Name = "grpBox_Isp";
            this.grpBox_Isp.Size = new System.Drawing.Size(872, 110);
            this.grpBox_Isp.TabIndex = 24;
            this.grpBox_Isp.TabStop = false;
            this.grpBox_Isp.Text = "Image";
            // 
            // lab_Program
            // 
            this.lab_Program.Location = new System.Drawing.Point(10, 25);
            this.lab_Program.Name = "lab_Program";
            this.lab_Program.Size = new System.Drawing.Size(66, 13);
            this.lab_Program.TabIndex = 25;
            this.lab_Program.Text = "Program";
            // 
            // cboBox_Path_Program
            // 
            this.cboBox_Path_Program.FormattingEnabled = true;
            this.cboBox_Path_Program.Location = new System.Drawing.Point(80, 22);
            this.cboBox_Path_Program.Name = "cboBox_Path_Program";
            this.cboBox_Path_Program.Size = new System.Drawing.Size(600, 21);
            this.cboBox_Path_Program.TabIndex = 26;
            this.cboBox_Path_Program.SelectedIndexChanged += new System.EventHandler(this.Config_Changed);
            // 
            // btn_PathSel_Program
            // 
            this.btn_PathSel_Program.Location = new System.Drawing.Point(686, 21);
            this.btn_PathSel_Program.Name = "btn_PathSel_Program";
            this.btn_PathSel_Program.Size = new System.Drawing.Size(30, 23);
            this.btn_PathSel_Program.TabIndex = 27;
            this.btn_PathSel_Program.Text = "...";
            this.btn_PathSel_Program.UseVisualStyleBackColor = true;
            this.btn_PathSel_Program.Click += new System.EventHandler(this.btn_PathSel_Program_Click);
            // 
            // lab_Dump
            // 
            this.lab_Dump.Location = new System.Drawing.Point(10, 53);
            this.lab_Dump.Name = "lab_Dump";
            this.lab_Dump.Size = new System.Drawing.Size(66, 13);
            this.lab_Dump.TabIndex = 28;
            this.lab_Dump.Text = "Dump";
            // 
            // cboBox_Path_Dump
            // 
            this.cboBox_Path_Dump.FormattingEnabled = true;
            this.cboBox_Path_Dump.Location = new System.Drawing.Point(80, 50);
            this.cboBox_Path_Dump.Name = "cboBox_Path_Dump";
            this.cboBox_Path_Dump.Size = new System.Drawing.Size(600, 21);
            this.cboBox_Path_Dump.TabIndex = 29;
            this.cboBox_Path_Dump.SelectedIndexChanged += new System.EventHandler(this.Config_Changed);
            // 
            // btn_PathSel_Dump
            // 
            this.btn_PathSel_Dump.Location = new System.Drawing.Point(686, 49);
            this.btn_PathSel_Dump.Name = "btn_PathSel_Dump";
            this.btn_PathSel_Dump.Size = new System.Drawing.Size(30, 23);
            this.btn_PathSel_Dump.TabIndex = 30;
            this.btn_PathSel_Dump.Text = "...";
            this.btn_PathSel_Dump.UseVisualStyleBackColor = true;
            this.btn_PathSel_Dump.Click += new System.EventHandler(this.btn_PathSel_Dump_Click);
            // 
            // btn_Program
            // 
            this.btn_Program.Location = new System.Drawing.Point(80, 78);
            this.btn_Program.Name = "btn_Program";
            this.btn_Program.Size = new System.Drawing.Size(80, 23);
            this.btn_Program.TabIndex = 31;
            this.btn_Program.Text = "Program";
            this.btn_Program.UseVisualStyleBackColor = true;
            this.btn_Program.Click += new System.EventHandler(this.btn_Program_Click);
            // 
            // btn_Dump
            // 
            this.btn_Dump.Location = new System.Drawing.Point(166, 78);
            this.btn_Dump.Name = "btn_Dump";
            this.btn_Dump.Size = new System.Drawing.Size(80, 23);
            this.btn_Dump.TabIndex = 32;
            this.btn_Dump.Text = "Dump";
            this.btn_Dump.UseVisualStyleBackColor = true;
            this.btn_Dump.Click += new System.EventHandler(this.btn_Dump_Click);
            // 
            // btn_Compare
            // 
            this.btn_Compare.Location = new System.Drawing.Point(252, 78);
            this.btn_Compare.Name = "btn_Compare";
            this.btn_Compare.Size = new System.Drawing.Size(80, 23);
            this.btn_Compare.TabIndex = 33;
            this.btn_Compare.Text = "Compare";
            this.btn_Compare.UseVisualStyleBackColor = true;
            this.btn_Compare.Click += new System.EventHandler(this.btn_Compare_Click);
            // 
            // btn_Erase
            // 
            this.btn_Erase.Location = new System.Drawing.Point(338, 78);
            this.btn_Erase.Name = "btn_Erase";
            this.btn_Erase.Size = new System.Drawing.Size(80, 23);
            this.btn_Erase.TabIndex = 34;
            this.btn_Erase.Text = "Erase";
            this.btn_Erase.UseVisualStyleBackColor = true;
            this.btn_Erase.Click += new System.EventHandler(this.btn_Erase_Click);
            // 
            // IspUC_EJ899
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpBox_AccessPath);
            this.Controls.Add(this.grpBox_Flash);
            this.Controls.Add(this.grpBox_Info);
            this.Controls.Add(this.grpBox_Isp);
            this.Name = "IspUC_EJ899";
            this.Size = new System.Drawing.Size(884, 240);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_I2C_Clock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_SpiSize)).EndInit();
            this.grpBox_AccessPath.ResumeLayout(false);
            this.grpBox_AccessPath.PerformLayout();
            this.grpBox_Flash.ResumeLayout(false);
            this.grpBox_Flash.PerformLayout();
            this.grpBox_Info.ResumeLayout(false);
            this.grpBox_Info.PerformLayout();
            this.grpBox_Isp.ResumeLayout(false);
            this.grpBox_Isp.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpBox_AccessPath;
        private System.Windows.Forms.Label lab_AccPath;
        private System.Windows.Forms.ComboBox cboBox_AccPath;
        private System.Windows.Forms.Label lab_I2C_Addr;
        private System.Windows.Forms.ComboBox cboBox_I2C0_Addr;
        private System.Windows.Forms.ComboBox cboBox_I2C1_Addr;
        private System.Windows.Forms.Label lab_I2C_Clock;
        private System.Windows.Forms.NumericUpDown numUD_I2C_Clock;
        private System.Windows.Forms.Label lab_AccConfig;
        private System.Windows.Forms.TextBox txtBox_AccConfig;
        private System.Windows.Forms.GroupBox grpBox_Flash;
        private System.Windows.Forms.Label lab_Flash;
        private System.Windows.Forms.ComboBox cboBox_Flash;
        private System.Windows.Forms.Label lab_SpiSize;
        private System.Windows.Forms.NumericUpDown numUD_SpiSize;
        private System.Windows.Forms.CheckBox chkBox_ForceDisC_CC;
        private System.Windows.Forms.CheckBox chkBox_ForceDisC_VCONN;
        private System.Windows.Forms.CheckBox chkBox_DisableChipReset;
        private System.Windows.Forms.GroupBox grpBox_Info;
        private System.Windows.Forms.Button btn_GetInfoFromChip;
        private System.Windows.Forms.Label lab_ChipId;
        private System.Windows.Forms.TextBox txtBox_ChipId;
        private System.Windows.Forms.Label lab_Version;
        private System.Windows.Forms.TextBox txtBox_Version;
        private System.Windows.Forms.GroupBox grpBox_Isp;
        private System.Windows.Forms.Label lab_Program;
        private System.Windows.Forms.ComboBox cboBox_Path_Program;
        private System.Windows.Forms.Button btn_PathSel_Program;
        private System.Windows.Forms.Label lab_Dump;
        private System.Windows.Forms.ComboBox cboBox_Path_Dump;
        private System.Windows.Forms.Button btn_PathSel_Dump;
        private System.Windows.Forms.Button btn_Program;
        private System.Windows.Forms.Button btn_Dump;
        private System.Windows.Forms.Button btn_Compare;
        private System.Windows.Forms.Button btn_Erase;
    }
}

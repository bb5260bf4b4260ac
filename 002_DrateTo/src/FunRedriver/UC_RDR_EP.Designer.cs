namespace DrateTo.FunRedriver
{
    partial class UC_RDR_EP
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lab_Name = new System.Windows.Forms.Label();
            this.rdoBtn_Ctrl_899_SOP = new System.Windows.Forms.RadioButton();
            this.rdoBtn_Ctrl_732_SOP = new System.Windows.Forms.RadioButton();
            this.rdoBtn_Ctrl_903_SOP1 = new System.Windows.Forms.RadioButton();
            this.rdoBtn_Ctrl_903_SOP2 = new System.Windows.Forms.RadioButton();
            this.hex_I2C_Addr = new XPTable.Editors.HexEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoBtn_Ctrl_732_I2C = new System.Windows.Forms.RadioButton();
            this.rdoBtn_Ctrl_899_I2C = new System.Windows.Forms.RadioButton();
            this.panelCtrl = new System.Windows.Forms.Panel();
            this.btn_Write2Redriver = new System.Windows.Forms.Button();
            this.btn_Write2CSV = new System.Windows.Forms.Button();
            this.btn_SaveConfigFile = new System.Windows.Forms.Button();
            this.btn_LoadConfigFile = new System.Windows.Forms.Button();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.label2 = new System.Windows.Forms.Label();
            this.cboBox_Mode = new System.Windows.Forms.ComboBox();
            this.lineSeparatorH1 = new DrateTo.Util.LineSeparatorH();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lab_Name
            // 
            this.lab_Name.AutoSize = true;
            this.lab_Name.Location = new System.Drawing.Point(6, 6);
            this.lab_Name.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lab_Name.Name = "lab_Name";
            this.lab_Name.Size = new System.Drawing.Size(51, 20);
            this.lab_Name.TabIndex = 1;
            this.lab_Name.Text = "label1";
            // 
            // rdoBtn_Ctrl_899_SOP
            // 
            this.rdoBtn_Ctrl_899_SOP.AutoSize = true;
            this.rdoBtn_Ctrl_899_SOP.Location = new System.Drawing.Point(9, 29);
            this.rdoBtn_Ctrl_899_SOP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoBtn_Ctrl_899_SOP.Name = "rdoBtn_Ctrl_899_SOP";
            this.rdoBtn_Ctrl_899_SOP.Size = new System.Drawing.Size(149, 24);
            this.rdoBtn_Ctrl_899_SOP.TabIndex = 2;
            this.rdoBtn_Ctrl_899_SOP.Text = "Kit_SOP_EJ899";
            this.rdoBtn_Ctrl_899_SOP.UseVisualStyleBackColor = true;
            this.rdoBtn_Ctrl_899_SOP.CheckedChanged += new System.EventHandler(this.Redriver_ValueChanged);
            // 
            // rdoBtn_Ctrl_732_SOP
            // 
            this.rdoBtn_Ctrl_732_SOP.AutoSize = true;
            this.rdoBtn_Ctrl_732_SOP.Checked = true;
            this.rdoBtn_Ctrl_732_SOP.Location = new System.Drawing.Point(9, 65);
            this.rdoBtn_Ctrl_732_SOP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoBtn_Ctrl_732_SOP.Name = "rdoBtn_Ctrl_732_SOP";
            this.rdoBtn_Ctrl_732_SOP.Size = new System.Drawing.Size(149, 24);
            this.rdoBtn_Ctrl_732_SOP.TabIndex = 3;
            this.rdoBtn_Ctrl_732_SOP.TabStop = true;
            this.rdoBtn_Ctrl_732_SOP.Text = "Kit_SOP_EJ732";
            this.rdoBtn_Ctrl_732_SOP.UseVisualStyleBackColor = true;
            this.rdoBtn_Ctrl_732_SOP.CheckedChanged += new System.EventHandler(this.Redriver_ValueChanged);
            // 
            // rdoBtn_Ctrl_903_SOP1
            // 
            this.rdoBtn_Ctrl_903_SOP1.AutoSize = true;
            this.rdoBtn_Ctrl_903_SOP1.Location = new System.Drawing.Point(9, 100);
            this.rdoBtn_Ctrl_903_SOP1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoBtn_Ctrl_903_SOP1.Name = "rdoBtn_Ctrl_903_SOP1";
            this.rdoBtn_Ctrl_903_SOP1.Size = new System.Drawing.Size(152, 24);
            this.rdoBtn_Ctrl_903_SOP1.TabIndex = 4;
            this.rdoBtn_Ctrl_903_SOP1.Text = "Kit_SOP'_EJ903";
            this.rdoBtn_Ctrl_903_SOP1.UseVisualStyleBackColor = true;
            this.rdoBtn_Ctrl_903_SOP1.CheckedChanged += new System.EventHandler(this.Redriver_ValueChanged);
            // 
            // rdoBtn_Ctrl_903_SOP2
            // 
            this.rdoBtn_Ctrl_903_SOP2.AutoSize = true;
            this.rdoBtn_Ctrl_903_SOP2.Location = new System.Drawing.Point(9, 135);
            this.rdoBtn_Ctrl_903_SOP2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoBtn_Ctrl_903_SOP2.Name = "rdoBtn_Ctrl_903_SOP2";
            this.rdoBtn_Ctrl_903_SOP2.Size = new System.Drawing.Size(159, 24);
            this.rdoBtn_Ctrl_903_SOP2.TabIndex = 5;
            this.rdoBtn_Ctrl_903_SOP2.Text = "Kit_ SOP\"_EJ903";
            this.rdoBtn_Ctrl_903_SOP2.UseVisualStyleBackColor = true;
            this.rdoBtn_Ctrl_903_SOP2.CheckedChanged += new System.EventHandler(this.Redriver_ValueChanged);
            // 
            // hex_I2C_Addr
            // 
            this.hex_I2C_Addr.Location = new System.Drawing.Point(357, 7);
            this.hex_I2C_Addr.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.hex_I2C_Addr.MaxLength = 2;
            this.hex_I2C_Addr.Name = "hex_I2C_Addr";
            this.hex_I2C_Addr.PaddingToMaxLen = true;
            this.hex_I2C_Addr.Size = new System.Drawing.Size(43, 26);
            this.hex_I2C_Addr.TabIndex = 131;
            this.hex_I2C_Addr.TabStop = false;
            this.hex_I2C_Addr.Text = "C0";
            this.hex_I2C_Addr.TextChanged += new System.EventHandler(this.Redriver_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(190, 12);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 20);
            this.label1.TabIndex = 132;
            this.label1.Text = "Redriver I2C Address";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoBtn_Ctrl_732_I2C);
            this.groupBox1.Controls.Add(this.rdoBtn_Ctrl_899_I2C);
            this.groupBox1.Controls.Add(this.rdoBtn_Ctrl_899_SOP);
            this.groupBox1.Controls.Add(this.rdoBtn_Ctrl_732_SOP);
            this.groupBox1.Controls.Add(this.rdoBtn_Ctrl_903_SOP1);
            this.groupBox1.Controls.Add(this.rdoBtn_Ctrl_903_SOP2);
            this.groupBox1.Location = new System.Drawing.Point(11, 36);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Size = new System.Drawing.Size(170, 239);
            this.groupBox1.TabIndex = 133;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Access Path";
            // 
            // rdoBtn_Ctrl_732_I2C
            // 
            this.rdoBtn_Ctrl_732_I2C.AutoSize = true;
            this.rdoBtn_Ctrl_732_I2C.Location = new System.Drawing.Point(9, 203);
            this.rdoBtn_Ctrl_732_I2C.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoBtn_Ctrl_732_I2C.Name = "rdoBtn_Ctrl_732_I2C";
            this.rdoBtn_Ctrl_732_I2C.Size = new System.Drawing.Size(141, 24);
            this.rdoBtn_Ctrl_732_I2C.TabIndex = 7;
            this.rdoBtn_Ctrl_732_I2C.Text = "Kit_I2C_EJ732";
            this.rdoBtn_Ctrl_732_I2C.UseVisualStyleBackColor = true;
            // 
            // rdoBtn_Ctrl_899_I2C
            // 
            this.rdoBtn_Ctrl_899_I2C.AutoSize = true;
            this.rdoBtn_Ctrl_899_I2C.Location = new System.Drawing.Point(9, 169);
            this.rdoBtn_Ctrl_899_I2C.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoBtn_Ctrl_899_I2C.Name = "rdoBtn_Ctrl_899_I2C";
            this.rdoBtn_Ctrl_899_I2C.Size = new System.Drawing.Size(141, 24);
            this.rdoBtn_Ctrl_899_I2C.TabIndex = 6;
            this.rdoBtn_Ctrl_899_I2C.Text = "Kit_I2C_EJ899";
            this.rdoBtn_Ctrl_899_I2C.UseVisualStyleBackColor = true;
            this.rdoBtn_Ctrl_899_I2C.CheckedChanged += new System.EventHandler(this.Redriver_ValueChanged);
            // 
            // panelCtrl
            // 
            this.panelCtrl.Location = new System.Drawing.Point(428, 6);
            this.panelCtrl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelCtrl.Name = "panelCtrl";
            this.panelCtrl.Padding = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.panelCtrl.Size = new System.Drawing.Size(674, 269);
            this.panelCtrl.TabIndex = 135;
            // 
            // btn_Write2Redriver
            // 
            this.btn_Write2Redriver.Location = new System.Drawing.Point(186, 46);
            this.btn_Write2Redriver.Name = "btn_Write2Redriver";
            this.btn_Write2Redriver.Size = new System.Drawing.Size(236, 35);
            this.btn_Write2Redriver.TabIndex = 137;
            this.btn_Write2Redriver.Text = "Write to Redriver";
            this.btn_Write2Redriver.UseVisualStyleBackColor = true;
            this.btn_Write2Redriver.Click += new System.EventHandler(this.btn_Write2Redriver_Click);
            // 
            // btn_Write2CSV
            // 
            this.btn_Write2CSV.Location = new System.Drawing.Point(186, 150);
            this.btn_Write2CSV.Name = "btn_Write2CSV";
            this.btn_Write2CSV.Size = new System.Drawing.Size(236, 35);
            this.btn_Write2CSV.TabIndex = 138;
            this.btn_Write2CSV.Text = "Write to CSV";
            this.btn_Write2CSV.UseVisualStyleBackColor = true;
            this.btn_Write2CSV.Click += new System.EventHandler(this.btn_Write2CSV_Click);
            // 
            // btn_SaveConfigFile
            // 
            this.btn_SaveConfigFile.Location = new System.Drawing.Point(186, 197);
            this.btn_SaveConfigFile.Name = "btn_SaveConfigFile";
            this.btn_SaveConfigFile.Size = new System.Drawing.Size(236, 35);
            this.btn_SaveConfigFile.TabIndex = 139;
            this.btn_SaveConfigFile.Text = "Save to Config File";
            this.btn_SaveConfigFile.UseVisualStyleBackColor = true;
            this.btn_SaveConfigFile.Click += new System.EventHandler(this.btn_SaveConfigFile_Click);
            // 
            // btn_LoadConfigFile
            // 
            this.btn_LoadConfigFile.Location = new System.Drawing.Point(186, 232);
            this.btn_LoadConfigFile.Name = "btn_LoadConfigFile";
            this.btn_LoadConfigFile.Size = new System.Drawing.Size(236, 35);
            this.btn_LoadConfigFile.TabIndex = 140;
            this.btn_LoadConfigFile.Text = "Load from Config File";
            this.btn_LoadConfigFile.UseVisualStyleBackColor = true;
            this.btn_LoadConfigFile.Click += new System.EventHandler(this.btn_LoadConfigFile_Click);
            // 
            // bgWorker
            // 
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(190, 94);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 20);
            this.label2.TabIndex = 142;
            this.label2.Text = "Mode Setting";
            // 
            // cboBox_Mode
            // 
            this.cboBox_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_Mode.FormattingEnabled = true;
            this.cboBox_Mode.Location = new System.Drawing.Point(188, 117);
            this.cboBox_Mode.Name = "cboBox_Mode";
            this.cboBox_Mode.Size = new System.Drawing.Size(232, 28);
            this.cboBox_Mode.TabIndex = 143;
            // 
            // lineSeparatorH1
            // 
            this.lineSeparatorH1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lineSeparatorH1.Location = new System.Drawing.Point(0, 364);
            this.lineSeparatorH1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lineSeparatorH1.MaximumSize = new System.Drawing.Size(2000, 2);
            this.lineSeparatorH1.MinimumSize = new System.Drawing.Size(0, 2);
            this.lineSeparatorH1.Name = "lineSeparatorH1";
            this.lineSeparatorH1.Size = new System.Drawing.Size(1328, 2);
            this.lineSeparatorH1.TabIndex = 141;
            // 
            // UC_RDR_EP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboBox_Mode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lineSeparatorH1);
            this.Controls.Add(this.btn_LoadConfigFile);
            this.Controls.Add(this.btn_SaveConfigFile);
            this.Controls.Add(this.btn_Write2CSV);
            this.Controls.Add(this.btn_Write2Redriver);
            this.Controls.Add(this.panelCtrl);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.hex_I2C_Addr);
            this.Controls.Add(this.lab_Name);
            this.Name = "UC_RDR_EP";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.Size = new System.Drawing.Size(1328, 378);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton rdoBtn_Ctrl_899_SOP;
        private System.Windows.Forms.RadioButton rdoBtn_Ctrl_732_SOP;
        private System.Windows.Forms.RadioButton rdoBtn_Ctrl_903_SOP1;
        private System.Windows.Forms.RadioButton rdoBtn_Ctrl_903_SOP2;
        private XPTable.Editors.HexEditor hex_I2C_Addr;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panelCtrl;
        private System.Windows.Forms.RadioButton rdoBtn_Ctrl_899_I2C;
        private System.Windows.Forms.Button btn_Write2Redriver;
        private System.Windows.Forms.Button btn_Write2CSV;
        private System.Windows.Forms.Button btn_SaveConfigFile;
        private System.Windows.Forms.Button btn_LoadConfigFile;
        private DrateTo.Util.LineSeparatorH lineSeparatorH1;
        private System.ComponentModel.BackgroundWorker bgWorker;
        private System.Windows.Forms.RadioButton rdoBtn_Ctrl_732_I2C;
        private System.Windows.Forms.Label lab_Name;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboBox_Mode;
    }
}

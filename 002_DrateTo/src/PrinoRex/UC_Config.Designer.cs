namespace DrateTo.PrinoRex
{
    partial class UC_Config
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
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.chkBox_MSC_DMA = new System.Windows.Forms.CheckBox();
            this.lineSeparatorH1 = new DrateTo.Util.LineSeparatorH();
            this.chkBox_HID_HostLink = new System.Windows.Forms.CheckBox();
            this.chkBox_MSC = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cboBox_UAC = new System.Windows.Forms.ComboBox();
            this.chkBox_UVC = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkBox_HID = new System.Windows.Forms.CheckBox();
            this.cboBox_UVC = new System.Windows.Forms.ComboBox();
            this.chkBox_WinUSB = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkBox_UAC = new System.Windows.Forms.CheckBox();
            this.numUD_MaxPower = new System.Windows.Forms.NumericUpDown();
            this.chkBox_RemoteWakeup = new System.Windows.Forms.CheckBox();
            this.chkBox_SelfPowered = new System.Windows.Forms.CheckBox();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_MaxPower)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.chkBox_MSC_DMA);
            this.groupBox.Controls.Add(this.lineSeparatorH1);
            this.groupBox.Controls.Add(this.chkBox_HID_HostLink);
            this.groupBox.Controls.Add(this.chkBox_MSC);
            this.groupBox.Controls.Add(this.label4);
            this.groupBox.Controls.Add(this.label1);
            this.groupBox.Controls.Add(this.cboBox_UAC);
            this.groupBox.Controls.Add(this.chkBox_UVC);
            this.groupBox.Controls.Add(this.label2);
            this.groupBox.Controls.Add(this.chkBox_HID);
            this.groupBox.Controls.Add(this.cboBox_UVC);
            this.groupBox.Controls.Add(this.chkBox_WinUSB);
            this.groupBox.Controls.Add(this.label3);
            this.groupBox.Controls.Add(this.chkBox_UAC);
            this.groupBox.Controls.Add(this.numUD_MaxPower);
            this.groupBox.Controls.Add(this.chkBox_RemoteWakeup);
            this.groupBox.Controls.Add(this.chkBox_SelfPowered);
            this.groupBox.Location = new System.Drawing.Point(4, 5);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox.Name = "groupBox";
            this.groupBox.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox.Size = new System.Drawing.Size(410, 280);
            this.groupBox.TabIndex = 32;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "USB";
            this.groupBox.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_Paint);
            // 
            // chkBox_MSC_DMA
            // 
            this.chkBox_MSC_DMA.AutoSize = true;
            this.chkBox_MSC_DMA.Location = new System.Drawing.Point(83, 171);
            this.chkBox_MSC_DMA.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkBox_MSC_DMA.Name = "chkBox_MSC_DMA";
            this.chkBox_MSC_DMA.Size = new System.Drawing.Size(115, 24);
            this.chkBox_MSC_DMA.TabIndex = 42;
            this.chkBox_MSC_DMA.Text = "MSC_DMA";
            this.chkBox_MSC_DMA.UseVisualStyleBackColor = true;
            // 
            // lineSeparatorH1
            // 
            this.lineSeparatorH1.Location = new System.Drawing.Point(8, 94);
            this.lineSeparatorH1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lineSeparatorH1.MaximumSize = new System.Drawing.Size(2000, 2);
            this.lineSeparatorH1.MinimumSize = new System.Drawing.Size(0, 2);
            this.lineSeparatorH1.Name = "lineSeparatorH1";
            this.lineSeparatorH1.Size = new System.Drawing.Size(395, 2);
            this.lineSeparatorH1.TabIndex = 41;
            // 
            // chkBox_HID_HostLink
            // 
            this.chkBox_HID_HostLink.AutoSize = true;
            this.chkBox_HID_HostLink.Location = new System.Drawing.Point(8, 140);
            this.chkBox_HID_HostLink.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkBox_HID_HostLink.Name = "chkBox_HID_HostLink";
            this.chkBox_HID_HostLink.Size = new System.Drawing.Size(284, 24);
            this.chkBox_HID_HostLink.TabIndex = 38;
            this.chkBox_HID_HostLink.Text = "HID Host Link (Keyboard and Mice)";
            this.chkBox_HID_HostLink.UseVisualStyleBackColor = true;
            // 
            // chkBox_MSC
            // 
            this.chkBox_MSC.AutoSize = true;
            this.chkBox_MSC.Location = new System.Drawing.Point(8, 171);
            this.chkBox_MSC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkBox_MSC.Name = "chkBox_MSC";
            this.chkBox_MSC.Size = new System.Drawing.Size(70, 24);
            this.chkBox_MSC.TabIndex = 37;
            this.chkBox_MSC.Text = "MSC";
            this.chkBox_MSC.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 239);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 20);
            this.label4.TabIndex = 34;
            this.label4.Text = "UAC";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 205);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 20);
            this.label1.TabIndex = 33;
            this.label1.Text = "UVC";
            // 
            // cboBox_UAC
            // 
            this.cboBox_UAC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_UAC.FormattingEnabled = true;
            this.cboBox_UAC.Location = new System.Drawing.Point(53, 235);
            this.cboBox_UAC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboBox_UAC.Name = "cboBox_UAC";
            this.cboBox_UAC.Size = new System.Drawing.Size(344, 28);
            this.cboBox_UAC.TabIndex = 28;
            // 
            // chkBox_UVC
            // 
            this.chkBox_UVC.AutoSize = true;
            this.chkBox_UVC.Location = new System.Drawing.Point(8, 109);
            this.chkBox_UVC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkBox_UVC.Name = "chkBox_UVC";
            this.chkBox_UVC.Size = new System.Drawing.Size(69, 24);
            this.chkBox_UVC.TabIndex = 14;
            this.chkBox_UVC.Text = "UVC";
            this.chkBox_UVC.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(192, 33);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 20);
            this.label2.TabIndex = 9;
            this.label2.Text = "MaxPower (mA)";
            // 
            // chkBox_HID
            // 
            this.chkBox_HID.AutoSize = true;
            this.chkBox_HID.Location = new System.Drawing.Point(156, 109);
            this.chkBox_HID.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkBox_HID.Name = "chkBox_HID";
            this.chkBox_HID.Size = new System.Drawing.Size(64, 24);
            this.chkBox_HID.TabIndex = 17;
            this.chkBox_HID.Text = "HID";
            this.chkBox_HID.UseVisualStyleBackColor = true;
            // 
            // cboBox_UVC
            // 
            this.cboBox_UVC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_UVC.FormattingEnabled = true;
            this.cboBox_UVC.Location = new System.Drawing.Point(53, 201);
            this.cboBox_UVC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboBox_UVC.Name = "cboBox_UVC";
            this.cboBox_UVC.Size = new System.Drawing.Size(344, 28);
            this.cboBox_UVC.TabIndex = 27;
            // 
            // chkBox_WinUSB
            // 
            this.chkBox_WinUSB.AutoSize = true;
            this.chkBox_WinUSB.Location = new System.Drawing.Point(225, 109);
            this.chkBox_WinUSB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkBox_WinUSB.Name = "chkBox_WinUSB";
            this.chkBox_WinUSB.Size = new System.Drawing.Size(146, 24);
            this.chkBox_WinUSB.TabIndex = 16;
            this.chkBox_WinUSB.Text = "WinUSB (DMA)";
            this.chkBox_WinUSB.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(192, 64);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(178, 20);
            this.label3.TabIndex = 13;
            this.label3.Text = "(max, U2=500, U3=900)\r\n";
            // 
            // chkBox_UAC
            // 
            this.chkBox_UAC.AutoSize = true;
            this.chkBox_UAC.Location = new System.Drawing.Point(82, 109);
            this.chkBox_UAC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkBox_UAC.Name = "chkBox_UAC";
            this.chkBox_UAC.Size = new System.Drawing.Size(69, 24);
            this.chkBox_UAC.TabIndex = 15;
            this.chkBox_UAC.Text = "UAC";
            this.chkBox_UAC.UseVisualStyleBackColor = true;
            // 
            // numUD_MaxPower
            // 
            this.numUD_MaxPower.Location = new System.Drawing.Point(319, 30);
            this.numUD_MaxPower.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numUD_MaxPower.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.numUD_MaxPower.Name = "numUD_MaxPower";
            this.numUD_MaxPower.Size = new System.Drawing.Size(78, 26);
            this.numUD_MaxPower.TabIndex = 10;
            // 
            // chkBox_RemoteWakeup
            // 
            this.chkBox_RemoteWakeup.AutoSize = true;
            this.chkBox_RemoteWakeup.Location = new System.Drawing.Point(8, 60);
            this.chkBox_RemoteWakeup.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkBox_RemoteWakeup.Name = "chkBox_RemoteWakeup";
            this.chkBox_RemoteWakeup.Size = new System.Drawing.Size(155, 24);
            this.chkBox_RemoteWakeup.TabIndex = 12;
            this.chkBox_RemoteWakeup.Text = "Remote Wakeup";
            this.chkBox_RemoteWakeup.UseVisualStyleBackColor = true;
            // 
            // chkBox_SelfPowered
            // 
            this.chkBox_SelfPowered.AutoSize = true;
            this.chkBox_SelfPowered.Location = new System.Drawing.Point(8, 33);
            this.chkBox_SelfPowered.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkBox_SelfPowered.Name = "chkBox_SelfPowered";
            this.chkBox_SelfPowered.Size = new System.Drawing.Size(129, 24);
            this.chkBox_SelfPowered.TabIndex = 11;
            this.chkBox_SelfPowered.Text = "Self Powered";
            this.chkBox_SelfPowered.UseVisualStyleBackColor = true;
            // 
            // UC_Config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_Config";
            this.Size = new System.Drawing.Size(422, 297);
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_MaxPower)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.ComboBox cboBox_UAC;
        private System.Windows.Forms.CheckBox chkBox_UVC;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboBox_UVC;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkBox_UAC;
        private System.Windows.Forms.NumericUpDown numUD_MaxPower;
        private System.Windows.Forms.CheckBox chkBox_WinUSB;
        private System.Windows.Forms.CheckBox chkBox_RemoteWakeup;
        private System.Windows.Forms.CheckBox chkBox_HID;
        private System.Windows.Forms.CheckBox chkBox_SelfPowered;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkBox_MSC;
        private System.Windows.Forms.CheckBox chkBox_HID_HostLink;
        private DrateTo.Util.LineSeparatorH lineSeparatorH1;
        private System.Windows.Forms.CheckBox chkBox_MSC_DMA;
    }
}

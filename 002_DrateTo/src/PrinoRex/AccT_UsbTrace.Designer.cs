namespace DrateTo.PrinoRex
{
    partial class AccT_UsbTrace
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
            this.btnVdo_10_To_16 = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btn_Xfer_to_Frame_Iso = new System.Windows.Forms.Button();
            this.chk_VDO_XferOnly = new System.Windows.Forms.CheckBox();
            this.btn_Dump_to_Frame = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btn_Xfer_to_Frame = new System.Windows.Forms.Button();
            this.numUD_MaxData = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numUD_Height = new System.Windows.Forms.NumericUpDown();
            this.cboBox_Format = new System.Windows.Forms.ComboBox();
            this.numUD_Width = new System.Windows.Forms.NumericUpDown();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_MaxData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Height)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Width)).BeginInit();
            this.SuspendLayout();
            // 
            // btnVdo_10_To_16
            // 
            this.btnVdo_10_To_16.Location = new System.Drawing.Point(619, 17);
            this.btnVdo_10_To_16.Name = "btnVdo_10_To_16";
            this.btnVdo_10_To_16.Size = new System.Drawing.Size(144, 35);
            this.btnVdo_10_To_16.TabIndex = 18;
            this.btnVdo_10_To_16.Text = "3840 : 10 to 16";
            this.btnVdo_10_To_16.UseVisualStyleBackColor = true;
            this.btnVdo_10_To_16.Click += new System.EventHandler(this.btnVdo_10_To_16_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btn_Xfer_to_Frame_Iso);
            this.groupBox4.Controls.Add(this.chk_VDO_XferOnly);
            this.groupBox4.Controls.Add(this.btn_Dump_to_Frame);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.btn_Xfer_to_Frame);
            this.groupBox4.Controls.Add(this.numUD_MaxData);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.numUD_Height);
            this.groupBox4.Controls.Add(this.cboBox_Format);
            this.groupBox4.Controls.Add(this.numUD_Width);
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(610, 320);
            this.groupBox4.TabIndex = 17;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "USB Trace";
            // 
            // btn_Xfer_to_Frame_Iso
            // 
            this.btn_Xfer_to_Frame_Iso.Location = new System.Drawing.Point(6, 211);
            this.btn_Xfer_to_Frame_Iso.Name = "btn_Xfer_to_Frame_Iso";
            this.btn_Xfer_to_Frame_Iso.Size = new System.Drawing.Size(598, 35);
            this.btn_Xfer_to_Frame_Iso.TabIndex = 24;
            this.btn_Xfer_to_Frame_Iso.Text = "H264 - ISO - USB Trace to Frame ( File > Export > Packets to Text )";
            this.btn_Xfer_to_Frame_Iso.UseVisualStyleBackColor = true;
            this.btn_Xfer_to_Frame_Iso.Click += new System.EventHandler(this.btn_Xfer_to_Frame_Iso_Click);
            // 
            // chk_VDO_XferOnly
            // 
            this.chk_VDO_XferOnly.AutoSize = true;
            this.chk_VDO_XferOnly.Location = new System.Drawing.Point(124, 139);
            this.chk_VDO_XferOnly.Name = "chk_VDO_XferOnly";
            this.chk_VDO_XferOnly.Size = new System.Drawing.Size(100, 24);
            this.chk_VDO_XferOnly.TabIndex = 23;
            this.chk_VDO_XferOnly.Text = "Xfer Only";
            this.chk_VDO_XferOnly.UseVisualStyleBackColor = true;
            // 
            // btn_Dump_to_Frame
            // 
            this.btn_Dump_to_Frame.Location = new System.Drawing.Point(6, 252);
            this.btn_Dump_to_Frame.Name = "btn_Dump_to_Frame";
            this.btn_Dump_to_Frame.Size = new System.Drawing.Size(598, 35);
            this.btn_Dump_to_Frame.TabIndex = 12;
            this.btn_Dump_to_Frame.Text = "Dump to Frame";
            this.btn_Dump_to_Frame.UseVisualStyleBackColor = true;
            this.btn_Dump_to_Frame.Click += new System.EventHandler(this.btn_Dump_to_Frame_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 20);
            this.label5.TabIndex = 3;
            this.label5.Text = "Format";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 103);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(112, 20);
            this.label7.TabIndex = 11;
            this.label7.Text = "Max Data (KB)";
            // 
            // btn_Xfer_to_Frame
            // 
            this.btn_Xfer_to_Frame.Location = new System.Drawing.Point(6, 170);
            this.btn_Xfer_to_Frame.Name = "btn_Xfer_to_Frame";
            this.btn_Xfer_to_Frame.Size = new System.Drawing.Size(598, 35);
            this.btn_Xfer_to_Frame.TabIndex = 0;
            this.btn_Xfer_to_Frame.Text = "USB Trace to Frame ( File > Export > Data > Text > Transfer )";
            this.btn_Xfer_to_Frame.UseVisualStyleBackColor = true;
            this.btn_Xfer_to_Frame.Click += new System.EventHandler(this.btn_Xfer_to_Frame_Click);
            // 
            // numUD_MaxData
            // 
            this.numUD_MaxData.Location = new System.Drawing.Point(123, 99);
            this.numUD_MaxData.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUD_MaxData.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_MaxData.Name = "numUD_MaxData";
            this.numUD_MaxData.Size = new System.Drawing.Size(80, 26);
            this.numUD_MaxData.TabIndex = 10;
            this.numUD_MaxData.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 61);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 20);
            this.label6.TabIndex = 9;
            this.label6.Text = "Size";
            // 
            // numUD_Height
            // 
            this.numUD_Height.Location = new System.Drawing.Point(210, 62);
            this.numUD_Height.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUD_Height.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_Height.Name = "numUD_Height";
            this.numUD_Height.Size = new System.Drawing.Size(80, 26);
            this.numUD_Height.TabIndex = 8;
            this.numUD_Height.Value = new decimal(new int[] {
            2160,
            0,
            0,
            0});
            // 
            // cboBox_Format
            // 
            this.cboBox_Format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_Format.FormattingEnabled = true;
            this.cboBox_Format.Location = new System.Drawing.Point(123, 26);
            this.cboBox_Format.Name = "cboBox_Format";
            this.cboBox_Format.Size = new System.Drawing.Size(481, 28);
            this.cboBox_Format.TabIndex = 6;
            // 
            // numUD_Width
            // 
            this.numUD_Width.Location = new System.Drawing.Point(123, 62);
            this.numUD_Width.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUD_Width.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_Width.Name = "numUD_Width";
            this.numUD_Width.Size = new System.Drawing.Size(80, 26);
            this.numUD_Width.TabIndex = 7;
            this.numUD_Width.Value = new decimal(new int[] {
            4096,
            0,
            0,
            0});
            // 
            // AccT_UsbTrace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnVdo_10_To_16);
            this.Controls.Add(this.groupBox4);
            this.Name = "AccT_UsbTrace";
            this.Size = new System.Drawing.Size(810, 344);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_MaxData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Height)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Width)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnVdo_10_To_16;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox chk_VDO_XferOnly;
        private System.Windows.Forms.Button btn_Dump_to_Frame;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btn_Xfer_to_Frame;
        private System.Windows.Forms.NumericUpDown numUD_MaxData;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numUD_Height;
        private System.Windows.Forms.ComboBox cboBox_Format;
        private System.Windows.Forms.NumericUpDown numUD_Width;
        private System.Windows.Forms.Button btn_Xfer_to_Frame_Iso;
    }
}

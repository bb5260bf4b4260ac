namespace DrateTo.PrinoRex
{
    partial class UC_KnlSts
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
            this.chkBox_Mirror1 = new System.Windows.Forms.CheckBox();
            this.chkBox_Mirror2 = new System.Windows.Forms.CheckBox();
            this.chkBox_Mirror3 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkBox_UpsideDown3 = new System.Windows.Forms.CheckBox();
            this.chkBox_UpsideDown2 = new System.Windows.Forms.CheckBox();
            this.chkBox_UpsideDown1 = new System.Windows.Forms.CheckBox();
            this.numUD_FPS2 = new System.Windows.Forms.NumericUpDown();
            this.chkBox_FPS2 = new System.Windows.Forms.CheckBox();
            this.numUD_FPS1 = new System.Windows.Forms.NumericUpDown();
            this.chkBox_FPS1 = new System.Windows.Forms.CheckBox();
            this.btnSyncUI = new System.Windows.Forms.Button();
            this.splitCtr = new System.Windows.Forms.SplitContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ucTxSts = new DrateTo.PrinoRex.UC_TxSts();
            this.ucRxSts_1 = new DrateTo.PrinoRex.UC_RxSts();
            this.ucRxSts_0 = new DrateTo.PrinoRex.UC_RxSts();
            this.ucUsbSts_P = new DrateTo.PrinoRex.UC_UsbSts();
            this.ucUsbSts_S = new DrateTo.PrinoRex.UC_UsbSts();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_FPS2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_FPS1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitCtr)).BeginInit();
            this.splitCtr.Panel1.SuspendLayout();
            this.splitCtr.Panel2.SuspendLayout();
            this.splitCtr.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkBox_Mirror1
            // 
            this.chkBox_Mirror1.AutoSize = true;
            this.chkBox_Mirror1.Location = new System.Drawing.Point(9, 28);
            this.chkBox_Mirror1.Name = "chkBox_Mirror1";
            this.chkBox_Mirror1.Size = new System.Drawing.Size(88, 24);
            this.chkBox_Mirror1.TabIndex = 2;
            this.chkBox_Mirror1.Text = "Mirror 1";
            this.chkBox_Mirror1.UseVisualStyleBackColor = true;
            this.chkBox_Mirror1.CheckedChanged += new System.EventHandler(this.chkBox_Mirror1_CheckedChanged);
            // 
            // chkBox_Mirror2
            // 
            this.chkBox_Mirror2.AutoSize = true;
            this.chkBox_Mirror2.Location = new System.Drawing.Point(9, 57);
            this.chkBox_Mirror2.Name = "chkBox_Mirror2";
            this.chkBox_Mirror2.Size = new System.Drawing.Size(88, 24);
            this.chkBox_Mirror2.TabIndex = 3;
            this.chkBox_Mirror2.Text = "Mirror 2";
            this.chkBox_Mirror2.UseVisualStyleBackColor = true;
            this.chkBox_Mirror2.CheckedChanged += new System.EventHandler(this.chkBox_Mirror2_CheckedChanged);
            // 
            // chkBox_Mirror3
            // 
            this.chkBox_Mirror3.AutoSize = true;
            this.chkBox_Mirror3.Location = new System.Drawing.Point(9, 88);
            this.chkBox_Mirror3.Name = "chkBox_Mirror3";
            this.chkBox_Mirror3.Size = new System.Drawing.Size(88, 24);
            this.chkBox_Mirror3.TabIndex = 4;
            this.chkBox_Mirror3.Text = "Mirror 3";
            this.chkBox_Mirror3.UseVisualStyleBackColor = true;
            this.chkBox_Mirror3.CheckedChanged += new System.EventHandler(this.chkBox_Mirror3_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkBox_UpsideDown3);
            this.groupBox1.Controls.Add(this.chkBox_UpsideDown2);
            this.groupBox1.Controls.Add(this.chkBox_UpsideDown1);
            this.groupBox1.Controls.Add(this.chkBox_Mirror1);
            this.groupBox1.Controls.Add(this.chkBox_Mirror3);
            this.groupBox1.Controls.Add(this.chkBox_Mirror2);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(20, 45);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(310, 125);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Video Config - IMP";
            // 
            // chkBox_UpsideDown3
            // 
            this.chkBox_UpsideDown3.AutoSize = true;
            this.chkBox_UpsideDown3.Location = new System.Drawing.Point(124, 88);
            this.chkBox_UpsideDown3.Name = "chkBox_UpsideDown3";
            this.chkBox_UpsideDown3.Size = new System.Drawing.Size(143, 24);
            this.chkBox_UpsideDown3.TabIndex = 7;
            this.chkBox_UpsideDown3.Text = "Upside Down 3";
            this.chkBox_UpsideDown3.UseVisualStyleBackColor = true;
            this.chkBox_UpsideDown3.CheckedChanged += new System.EventHandler(this.chkBox_UpsideDown3_CheckedChanged);
            // 
            // chkBox_UpsideDown2
            // 
            this.chkBox_UpsideDown2.AutoSize = true;
            this.chkBox_UpsideDown2.Location = new System.Drawing.Point(124, 57);
            this.chkBox_UpsideDown2.Name = "chkBox_UpsideDown2";
            this.chkBox_UpsideDown2.Size = new System.Drawing.Size(143, 24);
            this.chkBox_UpsideDown2.TabIndex = 6;
            this.chkBox_UpsideDown2.Text = "Upside Down 2";
            this.chkBox_UpsideDown2.UseVisualStyleBackColor = true;
            this.chkBox_UpsideDown2.CheckedChanged += new System.EventHandler(this.chkBox_UpsideDown2_CheckedChanged);
            // 
            // chkBox_UpsideDown1
            // 
            this.chkBox_UpsideDown1.AutoSize = true;
            this.chkBox_UpsideDown1.Location = new System.Drawing.Point(124, 28);
            this.chkBox_UpsideDown1.Name = "chkBox_UpsideDown1";
            this.chkBox_UpsideDown1.Size = new System.Drawing.Size(143, 24);
            this.chkBox_UpsideDown1.TabIndex = 5;
            this.chkBox_UpsideDown1.Text = "Upside Down 1";
            this.chkBox_UpsideDown1.UseVisualStyleBackColor = true;
            this.chkBox_UpsideDown1.CheckedChanged += new System.EventHandler(this.chkBox_UpsideDown1_CheckedChanged);
            // 
            // numUD_FPS2
            // 
            this.numUD_FPS2.Location = new System.Drawing.Point(158, 60);
            this.numUD_FPS2.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.numUD_FPS2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUD_FPS2.Name = "numUD_FPS2";
            this.numUD_FPS2.Size = new System.Drawing.Size(90, 26);
            this.numUD_FPS2.TabIndex = 132;
            this.numUD_FPS2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUD_FPS2.ValueChanged += new System.EventHandler(this.numUD_FPS2_ValueChanged);
            // 
            // chkBox_FPS2
            // 
            this.chkBox_FPS2.AutoSize = true;
            this.chkBox_FPS2.Location = new System.Drawing.Point(9, 62);
            this.chkBox_FPS2.Name = "chkBox_FPS2";
            this.chkBox_FPS2.Size = new System.Drawing.Size(142, 24);
            this.chkBox_FPS2.TabIndex = 130;
            this.chkBox_FPS2.Text = "FPS2 ( 1~600 )";
            this.chkBox_FPS2.UseVisualStyleBackColor = true;
            this.chkBox_FPS2.CheckedChanged += new System.EventHandler(this.chkBox_FPS2_CheckedChanged);
            // 
            // numUD_FPS1
            // 
            this.numUD_FPS1.Location = new System.Drawing.Point(158, 26);
            this.numUD_FPS1.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.numUD_FPS1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUD_FPS1.Name = "numUD_FPS1";
            this.numUD_FPS1.Size = new System.Drawing.Size(90, 26);
            this.numUD_FPS1.TabIndex = 130;
            this.numUD_FPS1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUD_FPS1.ValueChanged += new System.EventHandler(this.numUD_FPS1_ValueChanged);
            // 
            // chkBox_FPS1
            // 
            this.chkBox_FPS1.AutoSize = true;
            this.chkBox_FPS1.Location = new System.Drawing.Point(9, 28);
            this.chkBox_FPS1.Name = "chkBox_FPS1";
            this.chkBox_FPS1.Size = new System.Drawing.Size(142, 24);
            this.chkBox_FPS1.TabIndex = 129;
            this.chkBox_FPS1.Text = "FPS1 ( 1~600 )";
            this.chkBox_FPS1.UseVisualStyleBackColor = true;
            this.chkBox_FPS1.CheckedChanged += new System.EventHandler(this.chkBox_FPS1_CheckedChanged);
            // 
            // btnSyncUI
            // 
            this.btnSyncUI.Enabled = false;
            this.btnSyncUI.Location = new System.Drawing.Point(20, 3);
            this.btnSyncUI.Name = "btnSyncUI";
            this.btnSyncUI.Size = new System.Drawing.Size(182, 35);
            this.btnSyncUI.TabIndex = 128;
            this.btnSyncUI.Text = "Sync Config to UI";
            this.btnSyncUI.UseVisualStyleBackColor = true;
            this.btnSyncUI.Click += new System.EventHandler(this.btnSyncUI_Click);
            // 
            // splitCtr
            // 
            this.splitCtr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitCtr.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitCtr.IsSplitterFixed = true;
            this.splitCtr.Location = new System.Drawing.Point(0, 0);
            this.splitCtr.Name = "splitCtr";
            this.splitCtr.Panel1.Controls.Add(this.ucTxSts);
            this.splitCtr.Panel1.Controls.Add(this.ucRxSts_1);
            this.splitCtr.Panel1.Controls.Add(this.ucRxSts_0);
            this.splitCtr.Panel1.Controls.Add(this.ucUsbSts_P);
            this.splitCtr.Panel1.Controls.Add(this.ucUsbSts_S);
            this.splitCtr.Panel2.Controls.Add(this.groupBox2);
            this.splitCtr.Panel2.Controls.Add(this.btnSyncUI);
            this.splitCtr.Panel2.Controls.Add(this.groupBox1);
            this.splitCtr.Size = new System.Drawing.Size(1501, 864);
            this.splitCtr.SplitterDistance = 875;
            this.splitCtr.TabIndex = 129;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkBox_FPS1);
            this.groupBox2.Controls.Add(this.numUD_FPS2);
            this.groupBox2.Controls.Add(this.numUD_FPS1);
            this.groupBox2.Controls.Add(this.chkBox_FPS2);
            this.groupBox2.Enabled = false;
            this.groupBox2.Location = new System.Drawing.Point(20, 175);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(310, 102);
            this.groupBox2.TabIndex = 129;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Video Config - UVC";
            // 
            // ucTxSts
            // 
            this.ucTxSts.Location = new System.Drawing.Point(898, 3);
            this.ucTxSts.Name = "ucTxSts";
            this.ucTxSts.Size = new System.Drawing.Size(410, 830);
            this.ucTxSts.TabIndex = 4;
            // 
            // ucRxSts_1
            // 
            this.ucRxSts_1.Location = new System.Drawing.Point(452, 443);
            this.ucRxSts_1.Name = "ucRxSts_1";
            this.ucRxSts_1.Size = new System.Drawing.Size(440, 390);
            this.ucRxSts_1.TabIndex = 3;
            // 
            // ucRxSts_0
            // 
            this.ucRxSts_0.Location = new System.Drawing.Point(3, 443);
            this.ucRxSts_0.Name = "ucRxSts_0";
            this.ucRxSts_0.Size = new System.Drawing.Size(440, 390);
            this.ucRxSts_0.TabIndex = 2;
            // 
            // ucUsbSts_P
            // 
            this.ucUsbSts_P.Location = new System.Drawing.Point(3, 3);
            this.ucUsbSts_P.Margin = new System.Windows.Forms.Padding(2);
            this.ucUsbSts_P.Name = "ucUsbSts_P";
            this.ucUsbSts_P.Size = new System.Drawing.Size(440, 435);
            this.ucUsbSts_P.TabIndex = 0;
            // 
            // ucUsbSts_S
            // 
            this.ucUsbSts_S.Location = new System.Drawing.Point(452, 3);
            this.ucUsbSts_S.Margin = new System.Windows.Forms.Padding(2);
            this.ucUsbSts_S.Name = "ucUsbSts_S";
            this.ucUsbSts_S.Size = new System.Drawing.Size(440, 435);
            this.ucUsbSts_S.TabIndex = 1;
            // 
            // UC_KnlSts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitCtr);
            this.Name = "UC_KnlSts";
            this.Size = new System.Drawing.Size(1501, 864);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_FPS2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_FPS1)).EndInit();
            this.splitCtr.Panel1.ResumeLayout(false);
            this.splitCtr.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitCtr)).EndInit();
            this.splitCtr.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private UC_UsbSts ucUsbSts_P;
        private UC_UsbSts ucUsbSts_S;
        private System.Windows.Forms.CheckBox chkBox_Mirror1;
        private System.Windows.Forms.CheckBox chkBox_Mirror2;
        private System.Windows.Forms.CheckBox chkBox_Mirror3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkBox_UpsideDown1;
        private System.Windows.Forms.CheckBox chkBox_UpsideDown3;
        private System.Windows.Forms.CheckBox chkBox_UpsideDown2;
        private System.Windows.Forms.Button btnSyncUI;
        private System.Windows.Forms.NumericUpDown numUD_FPS1;
        private System.Windows.Forms.NumericUpDown numUD_FPS2;
        private System.Windows.Forms.CheckBox chkBox_FPS1;
        private System.Windows.Forms.CheckBox chkBox_FPS2;
        private System.Windows.Forms.SplitContainer splitCtr;
        private System.Windows.Forms.GroupBox groupBox2;
        private UC_RxSts ucRxSts_0;
        private UC_RxSts ucRxSts_1;
        private UC_TxSts ucTxSts;
    }
}

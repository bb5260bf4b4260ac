namespace DrateTo.PrinoRex
{
	partial class UC_EncInfo
	{
		/// 設計工具所需的變數。
		private System.ComponentModel.IContainer components = null;

		/// 清除任何使用中的資源。
		/// 若應該處置 Managed 資源則為 true，否則為 false。
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 元件設計工具產生的程式碼

		/// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
		/// 這個方法的內容。
		private void InitializeComponent()
		{
			this.rdo_Swap = new System.Windows.Forms.RadioButton();
			this.rdo_Remap = new System.Windows.Forms.RadioButton();
			this.rdo_10T16 = new System.Windows.Forms.RadioButton();
			this.rdo_Pmode = new System.Windows.Forms.RadioButton();
			this.rdo_HDR = new System.Windows.Forms.RadioButton();
			this.txtBox_Info = new System.Windows.Forms.TextBox();
			this.txtBox_MetaData = new System.Windows.Forms.TextBox();
			this.rdo_10B = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.txtBox_TotalCnt = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lab_QpInit = new System.Windows.Forms.Label();
			this.lab_QpIFrame = new System.Windows.Forms.Label();
			this.lab_GopSize = new System.Windows.Forms.Label();
			this.btn_GetCurrent = new System.Windows.Forms.Button();
			this.numUD_QpInit = new System.Windows.Forms.NumericUpDown();
			this.numUD_GopSize = new System.Windows.Forms.NumericUpDown();
			this.numUD_QpIFrame = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numUD_QpInit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_GopSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_QpIFrame)).BeginInit();
			this.SuspendLayout();
			// rdo_Swap
			this.rdo_Swap.AutoCheck = false;
			this.rdo_Swap.AutoSize = true;
			this.rdo_Swap.Location = new System.Drawing.Point(680, 9);
			this.rdo_Swap.Name = "rdo_Swap";
			this.rdo_Swap.Size = new System.Drawing.Size(74, 24);
			this.rdo_Swap.TabIndex = 0;
			this.rdo_Swap.TabStop = true;
			this.rdo_Swap.Text = "Swap";
			this.rdo_Swap.UseVisualStyleBackColor = true;
			// rdo_Remap
			this.rdo_Remap.AutoCheck = false;
			this.rdo_Remap.AutoSize = true;
			this.rdo_Remap.Location = new System.Drawing.Point(762, 9);
			this.rdo_Remap.Name = "rdo_Remap";
			this.rdo_Remap.Size = new System.Drawing.Size(86, 24);
			this.rdo_Remap.TabIndex = 1;
			this.rdo_Remap.TabStop = true;
			this.rdo_Remap.Text = "Remap";
			this.rdo_Remap.UseVisualStyleBackColor = true;
			// rdo_10T16
			this.rdo_10T16.AutoCheck = false;
			this.rdo_10T16.AutoSize = true;
			this.rdo_10T16.Location = new System.Drawing.Point(856, 9);
			this.rdo_10T16.Name = "rdo_10T16";
			this.rdo_10T16.Size = new System.Drawing.Size(92, 24);
			this.rdo_10T16.TabIndex = 2;
			this.rdo_10T16.TabStop = true;
			this.rdo_10T16.Text = "10 to 16";
			this.rdo_10T16.UseVisualStyleBackColor = true;
			// rdo_Pmode
			this.rdo_Pmode.AutoCheck = false;
			this.rdo_Pmode.AutoSize = true;
			this.rdo_Pmode.Location = new System.Drawing.Point(956, 9);
			this.rdo_Pmode.Name = "rdo_Pmode";
			this.rdo_Pmode.Size = new System.Drawing.Size(88, 24);
			this.rdo_Pmode.TabIndex = 3;
			this.rdo_Pmode.TabStop = true;
			this.rdo_Pmode.Text = "P Mode";
			this.rdo_Pmode.UseVisualStyleBackColor = true;
			// rdo_HDR
			this.rdo_HDR.AutoCheck = false;
			this.rdo_HDR.AutoSize = true;
			this.rdo_HDR.Location = new System.Drawing.Point(603, 9);
			this.rdo_HDR.Name = "rdo_HDR";
			this.rdo_HDR.Size = new System.Drawing.Size(70, 24);
			this.rdo_HDR.TabIndex = 4;
			this.rdo_HDR.TabStop = true;
			this.rdo_HDR.Text = "HDR";
			this.rdo_HDR.UseVisualStyleBackColor = true;
			// txtBox_Info
			this.txtBox_Info.Location = new System.Drawing.Point(87, 8);
			this.txtBox_Info.Name = "txtBox_Info";
			this.txtBox_Info.ReadOnly = true;
			this.txtBox_Info.Size = new System.Drawing.Size(434, 26);
			this.txtBox_Info.TabIndex = 10;
			// txtBox_MetaData
			this.txtBox_MetaData.Location = new System.Drawing.Point(128, 48);
			this.txtBox_MetaData.Name = "txtBox_MetaData";
			this.txtBox_MetaData.ReadOnly = true;
			this.txtBox_MetaData.Size = new System.Drawing.Size(570, 26);
			this.txtBox_MetaData.TabIndex = 11;
			// rdo_10B
			this.rdo_10B.AutoCheck = false;
			this.rdo_10B.AutoSize = true;
			this.rdo_10B.Location = new System.Drawing.Point(536, 9);
			this.rdo_10B.Name = "rdo_10B";
			this.rdo_10B.Size = new System.Drawing.Size(61, 24);
			this.rdo_10B.TabIndex = 12;
			this.rdo_10B.TabStop = true;
			this.rdo_10B.Text = "10b";
			this.rdo_10B.UseVisualStyleBackColor = true;
			// label3
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(2, 92);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(234, 20);
			this.label3.TabIndex = 16;
			this.label3.Text = "Total Count of Encoder Session\r\n";
			// txtBox_TotalCnt
			this.txtBox_TotalCnt.Location = new System.Drawing.Point(256, 88);
			this.txtBox_TotalCnt.Name = "txtBox_TotalCnt";
			this.txtBox_TotalCnt.ReadOnly = true;
			this.txtBox_TotalCnt.Size = new System.Drawing.Size(788, 26);
			this.txtBox_TotalCnt.TabIndex = 15;
			// label1
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(2, 54);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(117, 20);
			this.label1.TabIndex = 17;
			this.label1.Text = "HDR Metadata";
			// lab_QpInit
			this.lab_QpInit.AutoSize = true;
			this.lab_QpInit.Location = new System.Drawing.Point(1068, 6);
			this.lab_QpInit.Name = "lab_QpInit";
			this.lab_QpInit.Size = new System.Drawing.Size(57, 20);
			this.lab_QpInit.TabIndex = 112;
			this.lab_QpInit.Text = "QP Init";
			// lab_QpIFrame
			this.lab_QpIFrame.AutoSize = true;
			this.lab_QpIFrame.Location = new System.Drawing.Point(1068, 42);
			this.lab_QpIFrame.Name = "lab_QpIFrame";
			this.lab_QpIFrame.Size = new System.Drawing.Size(108, 20);
			this.lab_QpIFrame.TabIndex = 113;
			this.lab_QpIFrame.Text = "QP of I Frame";
			// lab_GopSize
			this.lab_GopSize.AutoSize = true;
			this.lab_GopSize.Location = new System.Drawing.Point(1068, 77);
			this.lab_GopSize.Name = "lab_GopSize";
			this.lab_GopSize.Size = new System.Drawing.Size(79, 20);
			this.lab_GopSize.TabIndex = 114;
			this.lab_GopSize.Text = "GOP Size";
			// btn_GetCurrent
			this.btn_GetCurrent.Location = new System.Drawing.Point(1149, 106);
			this.btn_GetCurrent.Name = "btn_GetCurrent";
			this.btn_GetCurrent.Size = new System.Drawing.Size(117, 35);
			this.btn_GetCurrent.TabIndex = 115;
			this.btn_GetCurrent.Text = "Get Current";
			this.btn_GetCurrent.UseVisualStyleBackColor = true;
			this.btn_GetCurrent.Click += new System.EventHandler(this.btn_GetCurrent_Click);
			// numUD_QpInit
			this.numUD_QpInit.Location = new System.Drawing.Point(1182, 2);
			this.numUD_QpInit.Maximum = new decimal(new int[] {
            51,
            0,
            0,
            0});
			this.numUD_QpInit.Name = "numUD_QpInit";
			this.numUD_QpInit.Size = new System.Drawing.Size(84, 26);
			this.numUD_QpInit.TabIndex = 116;
			this.numUD_QpInit.ValueChanged += new System.EventHandler(this.numUD_QpInit_ValueChanged);
			// numUD_GopSize
			this.numUD_GopSize.Location = new System.Drawing.Point(1182, 72);
			this.numUD_GopSize.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numUD_GopSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numUD_GopSize.Name = "numUD_GopSize";
			this.numUD_GopSize.Size = new System.Drawing.Size(84, 26);
			this.numUD_GopSize.TabIndex = 117;
			this.numUD_GopSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numUD_GopSize.ValueChanged += new System.EventHandler(this.numUD_GopSize_ValueChanged);
			// numUD_QpIFrame
			this.numUD_QpIFrame.Location = new System.Drawing.Point(1182, 37);
			this.numUD_QpIFrame.Maximum = new decimal(new int[] {
            51,
            0,
            0,
            0});
			this.numUD_QpIFrame.Name = "numUD_QpIFrame";
			this.numUD_QpIFrame.Size = new System.Drawing.Size(84, 26);
			this.numUD_QpIFrame.TabIndex = 118;
			this.numUD_QpIFrame.ValueChanged += new System.EventHandler(this.numUD_QpIFrame_ValueChanged);
			// label2
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(2, 14);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(76, 20);
			this.label2.TabIndex = 119;
			this.label2.Text = "Algorithm";
			// label4
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(1270, 6);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(247, 20);
			this.label4.TabIndex = 120;
			this.label4.Text = "for HEVC / H264 / MJPEG : 0 - 51";
			// label5
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(1270, 42);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(180, 20);
			this.label5.TabIndex = 121;
			this.label5.Text = "for HEVC / H264 : 0 - 51";
			// label6
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(1270, 77);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(198, 20);
			this.label6.TabIndex = 122;
			this.label6.Text = "for HEVC / H264 : 1 - 1000";
			// UC_EncInfo
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.numUD_QpIFrame);
			this.Controls.Add(this.numUD_GopSize);
			this.Controls.Add(this.numUD_QpInit);
			this.Controls.Add(this.btn_GetCurrent);
			this.Controls.Add(this.lab_GopSize);
			this.Controls.Add(this.lab_QpIFrame);
			this.Controls.Add(this.lab_QpInit);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtBox_TotalCnt);
			this.Controls.Add(this.txtBox_Info);
			this.Controls.Add(this.txtBox_MetaData);
			this.Controls.Add(this.rdo_Pmode);
			this.Controls.Add(this.rdo_HDR);
			this.Controls.Add(this.rdo_10B);
			this.Controls.Add(this.rdo_10T16);
			this.Controls.Add(this.rdo_Swap);
			this.Controls.Add(this.rdo_Remap);
			this.Name = "UC_EncInfo";
			this.Size = new System.Drawing.Size(1712, 168);
			((System.ComponentModel.ISupportInitialize)(this.numUD_QpInit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_GopSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_QpIFrame)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.RadioButton rdo_Swap;
		private System.Windows.Forms.RadioButton rdo_Remap;
		private System.Windows.Forms.RadioButton rdo_10T16;
		private System.Windows.Forms.RadioButton rdo_Pmode;
		private System.Windows.Forms.RadioButton rdo_HDR;
		private System.Windows.Forms.TextBox txtBox_Info;
		private System.Windows.Forms.TextBox txtBox_MetaData;
		private System.Windows.Forms.RadioButton rdo_10B;
		private System.Windows.Forms.TextBox txtBox_TotalCnt;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lab_QpInit;
		private System.Windows.Forms.Label lab_QpIFrame;
		private System.Windows.Forms.Label lab_GopSize;
		private System.Windows.Forms.Button btn_GetCurrent;
		private System.Windows.Forms.NumericUpDown numUD_QpInit;
		private System.Windows.Forms.NumericUpDown numUD_GopSize;
		private System.Windows.Forms.NumericUpDown numUD_QpIFrame;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
	}
}

namespace DrateTo.PrinoRex
{
	partial class UC_TxSts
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
			this.grpBox_Tx = new System.Windows.Forms.GroupBox();
			this.rdo_Enabled = new System.Windows.Forms.RadioButton();
			this.rdo_DualEdgeDualPixel = new System.Windows.Forms.RadioButton();
			this.rdo_HDR = new System.Windows.Forms.RadioButton();
			this.rdo_10b = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.txt_RxIndex = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txt_Width = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txt_Height = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txt_FrameRate = new System.Windows.Forms.TextBox();
			this.rdo_MonPlugged = new System.Windows.Forms.RadioButton();
			this.label5 = new System.Windows.Forms.Label();
			this.txt_MonNumRes = new System.Windows.Forms.TextBox();
			this.lv_MonRes = new System.Windows.Forms.ListView();
			this.colIdx = new System.Windows.Forms.ColumnHeader();
			this.colWidth = new System.Windows.Forms.ColumnHeader();
			this.colHeight = new System.Windows.Forms.ColumnHeader();
			this.colFrameRate = new System.Windows.Forms.ColumnHeader();
			this.colInfo = new System.Windows.Forms.ColumnHeader();
			this.colVic = new System.Windows.Forms.ColumnHeader();
			this.grpBox_Tx.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpBox_Tx
			// 
			this.grpBox_Tx.Controls.Add(this.rdo_Enabled);
			this.grpBox_Tx.Controls.Add(this.rdo_DualEdgeDualPixel);
			this.grpBox_Tx.Controls.Add(this.rdo_HDR);
			this.grpBox_Tx.Controls.Add(this.rdo_10b);
			this.grpBox_Tx.Controls.Add(this.label1);
			this.grpBox_Tx.Controls.Add(this.txt_RxIndex);
			this.grpBox_Tx.Controls.Add(this.label2);
			this.grpBox_Tx.Controls.Add(this.txt_Width);
			this.grpBox_Tx.Controls.Add(this.label3);
			this.grpBox_Tx.Controls.Add(this.txt_Height);
			this.grpBox_Tx.Controls.Add(this.label4);
			this.grpBox_Tx.Controls.Add(this.txt_FrameRate);
			this.grpBox_Tx.Controls.Add(this.rdo_MonPlugged);
			this.grpBox_Tx.Controls.Add(this.label5);
			this.grpBox_Tx.Controls.Add(this.txt_MonNumRes);
			this.grpBox_Tx.Controls.Add(this.lv_MonRes);
			this.grpBox_Tx.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpBox_Tx.Location = new System.Drawing.Point(0, 0);
			this.grpBox_Tx.Name = "grpBox_Tx";
			this.grpBox_Tx.Size = new System.Drawing.Size(410, 830);
			this.grpBox_Tx.TabIndex = 0;
			this.grpBox_Tx.TabStop = false;
			this.grpBox_Tx.Text = "TX";
			// 
			// rdo_Enabled
			// 
			this.rdo_Enabled.AutoCheck = false;
			this.rdo_Enabled.AutoSize = true;
			this.rdo_Enabled.Location = new System.Drawing.Point(9, 27);
			this.rdo_Enabled.Name = "rdo_Enabled";
			this.rdo_Enabled.Size = new System.Drawing.Size(90, 24);
			this.rdo_Enabled.TabIndex = 0;
			this.rdo_Enabled.Text = "Enabled";
			this.rdo_Enabled.UseVisualStyleBackColor = true;
			// 
			// rdo_DualEdgeDualPixel
			// 
			this.rdo_DualEdgeDualPixel.AutoCheck = false;
			this.rdo_DualEdgeDualPixel.AutoSize = true;
			this.rdo_DualEdgeDualPixel.Location = new System.Drawing.Point(9, 57);
			this.rdo_DualEdgeDualPixel.Name = "rdo_DualEdgeDualPixel";
			this.rdo_DualEdgeDualPixel.Size = new System.Drawing.Size(140, 24);
			this.rdo_DualEdgeDualPixel.TabIndex = 1;
			this.rdo_DualEdgeDualPixel.Text = "Dual Edge/Pixel";
			this.rdo_DualEdgeDualPixel.UseVisualStyleBackColor = true;
			// 
			// rdo_HDR
			// 
			this.rdo_HDR.AutoCheck = false;
			this.rdo_HDR.AutoSize = true;
			this.rdo_HDR.Location = new System.Drawing.Point(9, 87);
			this.rdo_HDR.Name = "rdo_HDR";
			this.rdo_HDR.Size = new System.Drawing.Size(67, 24);
			this.rdo_HDR.TabIndex = 2;
			this.rdo_HDR.Text = "HDR";
			this.rdo_HDR.UseVisualStyleBackColor = true;
			// 
			// rdo_10b
			// 
			this.rdo_10b.AutoCheck = false;
			this.rdo_10b.AutoSize = true;
			this.rdo_10b.Location = new System.Drawing.Point(9, 117);
			this.rdo_10b.Name = "rdo_10b";
			this.rdo_10b.Size = new System.Drawing.Size(60, 24);
			this.rdo_10b.TabIndex = 3;
			this.rdo_10b.Text = "10b";
			this.rdo_10b.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(200, 25);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(74, 20);
			this.label1.TabIndex = 4;
			this.label1.Text = "RX Index";
			// 
			// txt_RxIndex
			// 
			this.txt_RxIndex.Location = new System.Drawing.Point(300, 19);
			this.txt_RxIndex.Name = "txt_RxIndex";
			this.txt_RxIndex.ReadOnly = true;
			this.txt_RxIndex.Size = new System.Drawing.Size(85, 26);
			this.txt_RxIndex.TabIndex = 5;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(200, 59);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(50, 20);
			this.label2.TabIndex = 6;
			this.label2.Text = "Width";
			// 
			// txt_Width
			// 
			this.txt_Width.Location = new System.Drawing.Point(300, 53);
			this.txt_Width.Name = "txt_Width";
			this.txt_Width.ReadOnly = true;
			this.txt_Width.Size = new System.Drawing.Size(85, 26);
			this.txt_Width.TabIndex = 7;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(200, 93);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 20);
			this.label3.TabIndex = 8;
			this.label3.Text = "Height";
			// 
			// txt_Height
			// 
			this.txt_Height.Location = new System.Drawing.Point(300, 87);
			this.txt_Height.Name = "txt_Height";
			this.txt_Height.ReadOnly = true;
			this.txt_Height.Size = new System.Drawing.Size(85, 26);
			this.txt_Height.TabIndex = 9;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(200, 127);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 20);
			this.label4.TabIndex = 10;
			this.label4.Text = "Frame Rate";
			// 
			// txt_FrameRate
			// 
			this.txt_FrameRate.Location = new System.Drawing.Point(300, 121);
			this.txt_FrameRate.Name = "txt_FrameRate";
			this.txt_FrameRate.ReadOnly = true;
			this.txt_FrameRate.Size = new System.Drawing.Size(85, 26);
			this.txt_FrameRate.TabIndex = 11;
			// 
			// rdo_MonPlugged
			// 
			this.rdo_MonPlugged.AutoCheck = false;
			this.rdo_MonPlugged.AutoSize = true;
			this.rdo_MonPlugged.Location = new System.Drawing.Point(9, 167);
			this.rdo_MonPlugged.Name = "rdo_MonPlugged";
			this.rdo_MonPlugged.Size = new System.Drawing.Size(150, 24);
			this.rdo_MonPlugged.TabIndex = 12;
			this.rdo_MonPlugged.Text = "Monitor Plugged";
			this.rdo_MonPlugged.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(200, 169);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(94, 20);
			this.label5.TabIndex = 13;
			this.label5.Text = "Resolutions";
			// 
			// txt_MonNumRes
			// 
			this.txt_MonNumRes.Location = new System.Drawing.Point(300, 163);
			this.txt_MonNumRes.Name = "txt_MonNumRes";
			this.txt_MonNumRes.ReadOnly = true;
			this.txt_MonNumRes.Size = new System.Drawing.Size(85, 26);
			this.txt_MonNumRes.TabIndex = 14;
			// 
			// lv_MonRes
			// 
			this.lv_MonRes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lv_MonRes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colIdx,
			this.colWidth,
			this.colHeight,
			this.colFrameRate,
			this.colInfo,
			this.colVic});
			this.lv_MonRes.FullRowSelect = true;
			this.lv_MonRes.GridLines = true;
			this.lv_MonRes.HideSelection = false;
			this.lv_MonRes.Location = new System.Drawing.Point(9, 203);
			this.lv_MonRes.Name = "lv_MonRes";
			this.lv_MonRes.Size = new System.Drawing.Size(392, 618);
			this.lv_MonRes.TabIndex = 15;
			this.lv_MonRes.UseCompatibleStateImageBehavior = false;
			this.lv_MonRes.View = System.Windows.Forms.View.Details;
			// 
			// colIdx
			// 
			this.colIdx.Text = "#";
			this.colIdx.Width = 40;
			// 
			// colWidth
			// 
			this.colWidth.Text = "Width";
			this.colWidth.Width = 70;
			// 
			// colHeight
			// 
			this.colHeight.Text = "Height";
			this.colHeight.Width = 70;
			// 
			// colFrameRate
			// 
			this.colFrameRate.Text = "Frame Rate";
			this.colFrameRate.Width = 95;
			// 
			// colInfo
			// 
			this.colInfo.Text = "Info";
			this.colInfo.Width = 50;
			// 
			// colVic
			// 
			this.colVic.Text = "VIC";
			this.colVic.Width = 50;
			// 
			// UC_TxSts
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpBox_Tx);
			this.Name = "UC_TxSts";
			this.Size = new System.Drawing.Size(410, 830);
			this.grpBox_Tx.ResumeLayout(false);
			this.grpBox_Tx.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.GroupBox grpBox_Tx;
		private System.Windows.Forms.RadioButton rdo_Enabled;
		private System.Windows.Forms.RadioButton rdo_DualEdgeDualPixel;
		private System.Windows.Forms.RadioButton rdo_HDR;
		private System.Windows.Forms.RadioButton rdo_10b;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txt_RxIndex;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txt_Width;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txt_Height;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txt_FrameRate;
		private System.Windows.Forms.RadioButton rdo_MonPlugged;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txt_MonNumRes;
		private System.Windows.Forms.ListView lv_MonRes;
		private System.Windows.Forms.ColumnHeader colIdx;
		private System.Windows.Forms.ColumnHeader colWidth;
		private System.Windows.Forms.ColumnHeader colHeight;
		private System.Windows.Forms.ColumnHeader colFrameRate;
		private System.Windows.Forms.ColumnHeader colInfo;
		private System.Windows.Forms.ColumnHeader colVic;
	}
}

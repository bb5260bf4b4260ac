namespace DrateTo.PrinoRex
{
	partial class UC_RxSts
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
			this.grpBox_Rx = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txt_DRM = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txt_AudioChannelCount = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txt_AudioSampleSize = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txt_AudioSampleRate = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txt_FrameRate = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txt_Height = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txt_Width = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txt_VIC = new System.Windows.Forms.TextBox();
			this.rdo_RGB = new System.Windows.Forms.RadioButton();
			this.rdo_YUV422 = new System.Windows.Forms.RadioButton();
			this.rdo_10b = new System.Windows.Forms.RadioButton();
			this.rdo_HDR = new System.Windows.Forms.RadioButton();
			this.rdo_DualEdge = new System.Windows.Forms.RadioButton();
			this.rdo_DualPixel = new System.Windows.Forms.RadioButton();
			this.rdo_Interlaced = new System.Windows.Forms.RadioButton();
			this.rdo_HsyncPolarity = new System.Windows.Forms.RadioButton();
			this.rdo_VsyncPolarity = new System.Windows.Forms.RadioButton();
			this.rdo_Plugged = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.txt_ChannelSwap = new System.Windows.Forms.TextBox();
			this.grpBox_Rx.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpBox_Rx
			// 
			this.grpBox_Rx.Controls.Add(this.label9);
			this.grpBox_Rx.Controls.Add(this.txt_DRM);
			this.grpBox_Rx.Controls.Add(this.label8);
			this.grpBox_Rx.Controls.Add(this.txt_AudioChannelCount);
			this.grpBox_Rx.Controls.Add(this.label7);
			this.grpBox_Rx.Controls.Add(this.txt_AudioSampleSize);
			this.grpBox_Rx.Controls.Add(this.label6);
			this.grpBox_Rx.Controls.Add(this.txt_AudioSampleRate);
			this.grpBox_Rx.Controls.Add(this.label5);
			this.grpBox_Rx.Controls.Add(this.txt_FrameRate);
			this.grpBox_Rx.Controls.Add(this.label4);
			this.grpBox_Rx.Controls.Add(this.txt_Height);
			this.grpBox_Rx.Controls.Add(this.label2);
			this.grpBox_Rx.Controls.Add(this.txt_Width);
			this.grpBox_Rx.Controls.Add(this.label1);
			this.grpBox_Rx.Controls.Add(this.txt_VIC);
			this.grpBox_Rx.Controls.Add(this.rdo_RGB);
			this.grpBox_Rx.Controls.Add(this.rdo_YUV422);
			this.grpBox_Rx.Controls.Add(this.rdo_10b);
			this.grpBox_Rx.Controls.Add(this.rdo_HDR);
			this.grpBox_Rx.Controls.Add(this.rdo_DualEdge);
			this.grpBox_Rx.Controls.Add(this.rdo_DualPixel);
			this.grpBox_Rx.Controls.Add(this.rdo_Interlaced);
			this.grpBox_Rx.Controls.Add(this.rdo_HsyncPolarity);
			this.grpBox_Rx.Controls.Add(this.rdo_VsyncPolarity);
			this.grpBox_Rx.Controls.Add(this.rdo_Plugged);
			this.grpBox_Rx.Controls.Add(this.label3);
			this.grpBox_Rx.Controls.Add(this.txt_ChannelSwap);
			this.grpBox_Rx.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpBox_Rx.Location = new System.Drawing.Point(0, 0);
			this.grpBox_Rx.Name = "grpBox_Rx";
			this.grpBox_Rx.Size = new System.Drawing.Size(577, 445);
			this.grpBox_Rx.TabIndex = 0;
			this.grpBox_Rx.TabStop = false;
			this.grpBox_Rx.Text = "RX";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(163, 298);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(128, 20);
			this.label9.TabIndex = 59;
			this.label9.Text = "DRM Info Frame";
			// 
			// txt_DRM
			// 
			this.txt_DRM.Location = new System.Drawing.Point(139, 327);
			this.txt_DRM.Multiline = true;
			this.txt_DRM.Name = "txt_DRM";
			this.txt_DRM.ReadOnly = true;
			this.txt_DRM.Size = new System.Drawing.Size(289, 47);
			this.txt_DRM.TabIndex = 58;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(163, 264);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(160, 20);
			this.label8.TabIndex = 56;
			this.label8.Text = "Audio Channel Count";
			// 
			// txt_AudioChannelCount
			// 
			this.txt_AudioChannelCount.Location = new System.Drawing.Point(343, 258);
			this.txt_AudioChannelCount.Name = "txt_AudioChannelCount";
			this.txt_AudioChannelCount.ReadOnly = true;
			this.txt_AudioChannelCount.Size = new System.Drawing.Size(85, 26);
			this.txt_AudioChannelCount.TabIndex = 57;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(163, 230);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(143, 20);
			this.label7.TabIndex = 54;
			this.label7.Text = "Audio Sample Size";
			// 
			// txt_AudioSampleSize
			// 
			this.txt_AudioSampleSize.Location = new System.Drawing.Point(343, 224);
			this.txt_AudioSampleSize.Name = "txt_AudioSampleSize";
			this.txt_AudioSampleSize.ReadOnly = true;
			this.txt_AudioSampleSize.Size = new System.Drawing.Size(85, 26);
			this.txt_AudioSampleSize.TabIndex = 55;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(163, 196);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(147, 20);
			this.label6.TabIndex = 52;
			this.label6.Text = "Audio Sample Rate";
			// 
			// txt_AudioSampleRate
			// 
			this.txt_AudioSampleRate.Location = new System.Drawing.Point(343, 190);
			this.txt_AudioSampleRate.Name = "txt_AudioSampleRate";
			this.txt_AudioSampleRate.ReadOnly = true;
			this.txt_AudioSampleRate.Size = new System.Drawing.Size(85, 26);
			this.txt_AudioSampleRate.TabIndex = 53;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(163, 162);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(94, 20);
			this.label5.TabIndex = 50;
			this.label5.Text = "Frame Rate";
			// 
			// txt_FrameRate
			// 
			this.txt_FrameRate.Location = new System.Drawing.Point(343, 156);
			this.txt_FrameRate.Name = "txt_FrameRate";
			this.txt_FrameRate.ReadOnly = true;
			this.txt_FrameRate.Size = new System.Drawing.Size(85, 26);
			this.txt_FrameRate.TabIndex = 51;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(163, 128);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 20);
			this.label4.TabIndex = 48;
			this.label4.Text = "Height";
			// 
			// txt_Height
			// 
			this.txt_Height.Location = new System.Drawing.Point(343, 122);
			this.txt_Height.Name = "txt_Height";
			this.txt_Height.ReadOnly = true;
			this.txt_Height.Size = new System.Drawing.Size(85, 26);
			this.txt_Height.TabIndex = 49;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(163, 94);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(50, 20);
			this.label2.TabIndex = 46;
			this.label2.Text = "Width";
			// 
			// txt_Width
			// 
			this.txt_Width.Location = new System.Drawing.Point(343, 88);
			this.txt_Width.Name = "txt_Width";
			this.txt_Width.ReadOnly = true;
			this.txt_Width.Size = new System.Drawing.Size(85, 26);
			this.txt_Width.TabIndex = 47;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(163, 60);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(36, 20);
			this.label1.TabIndex = 44;
			this.label1.Text = "VIC";
			// 
			// txt_VIC
			// 
			this.txt_VIC.Location = new System.Drawing.Point(343, 54);
			this.txt_VIC.Name = "txt_VIC";
			this.txt_VIC.ReadOnly = true;
			this.txt_VIC.Size = new System.Drawing.Size(85, 26);
			this.txt_VIC.TabIndex = 45;
			// 
			// rdo_RGB
			// 
			this.rdo_RGB.AutoCheck = false;
			this.rdo_RGB.AutoSize = true;
			this.rdo_RGB.Location = new System.Drawing.Point(9, 297);
			this.rdo_RGB.Name = "rdo_RGB";
			this.rdo_RGB.Size = new System.Drawing.Size(70, 24);
			this.rdo_RGB.TabIndex = 43;
			this.rdo_RGB.TabStop = true;
			this.rdo_RGB.Text = "RGB";
			this.rdo_RGB.UseVisualStyleBackColor = true;
			// 
			// rdo_YUV422
			// 
			this.rdo_YUV422.AutoCheck = false;
			this.rdo_YUV422.AutoSize = true;
			this.rdo_YUV422.Location = new System.Drawing.Point(9, 267);
			this.rdo_YUV422.Name = "rdo_YUV422";
			this.rdo_YUV422.Size = new System.Drawing.Size(95, 24);
			this.rdo_YUV422.TabIndex = 42;
			this.rdo_YUV422.TabStop = true;
			this.rdo_YUV422.Text = "YUV422";
			this.rdo_YUV422.UseVisualStyleBackColor = true;
			// 
			// rdo_10b
			// 
			this.rdo_10b.AutoCheck = false;
			this.rdo_10b.AutoSize = true;
			this.rdo_10b.Location = new System.Drawing.Point(9, 237);
			this.rdo_10b.Name = "rdo_10b";
			this.rdo_10b.Size = new System.Drawing.Size(61, 24);
			this.rdo_10b.TabIndex = 41;
			this.rdo_10b.TabStop = true;
			this.rdo_10b.Text = "10b";
			this.rdo_10b.UseVisualStyleBackColor = true;
			// 
			// rdo_HDR
			// 
			this.rdo_HDR.AutoCheck = false;
			this.rdo_HDR.AutoSize = true;
			this.rdo_HDR.Location = new System.Drawing.Point(9, 207);
			this.rdo_HDR.Name = "rdo_HDR";
			this.rdo_HDR.Size = new System.Drawing.Size(70, 24);
			this.rdo_HDR.TabIndex = 40;
			this.rdo_HDR.TabStop = true;
			this.rdo_HDR.Text = "HDR";
			this.rdo_HDR.UseVisualStyleBackColor = true;
			// 
			// rdo_DualEdge
			// 
			this.rdo_DualEdge.AutoCheck = false;
			this.rdo_DualEdge.AutoSize = true;
			this.rdo_DualEdge.Location = new System.Drawing.Point(9, 177);
			this.rdo_DualEdge.Name = "rdo_DualEdge";
			this.rdo_DualEdge.Size = new System.Drawing.Size(109, 24);
			this.rdo_DualEdge.TabIndex = 39;
			this.rdo_DualEdge.TabStop = true;
			this.rdo_DualEdge.Text = "Dual Edge";
			this.rdo_DualEdge.UseVisualStyleBackColor = true;
			// 
			// rdo_DualPixel
			// 
			this.rdo_DualPixel.AutoCheck = false;
			this.rdo_DualPixel.AutoSize = true;
			this.rdo_DualPixel.Location = new System.Drawing.Point(9, 147);
			this.rdo_DualPixel.Name = "rdo_DualPixel";
			this.rdo_DualPixel.Size = new System.Drawing.Size(103, 24);
			this.rdo_DualPixel.TabIndex = 38;
			this.rdo_DualPixel.TabStop = true;
			this.rdo_DualPixel.Text = "Dual Pixel";
			this.rdo_DualPixel.UseVisualStyleBackColor = true;
			// 
			// rdo_Interlaced
			// 
			this.rdo_Interlaced.AutoCheck = false;
			this.rdo_Interlaced.AutoSize = true;
			this.rdo_Interlaced.Location = new System.Drawing.Point(9, 117);
			this.rdo_Interlaced.Name = "rdo_Interlaced";
			this.rdo_Interlaced.Size = new System.Drawing.Size(105, 24);
			this.rdo_Interlaced.TabIndex = 37;
			this.rdo_Interlaced.TabStop = true;
			this.rdo_Interlaced.Text = "Interlaced";
			this.rdo_Interlaced.UseVisualStyleBackColor = true;
			// 
			// rdo_HsyncPolarity
			// 
			this.rdo_HsyncPolarity.AutoCheck = false;
			this.rdo_HsyncPolarity.AutoSize = true;
			this.rdo_HsyncPolarity.Location = new System.Drawing.Point(9, 87);
			this.rdo_HsyncPolarity.Name = "rdo_HsyncPolarity";
			this.rdo_HsyncPolarity.Size = new System.Drawing.Size(133, 24);
			this.rdo_HsyncPolarity.TabIndex = 36;
			this.rdo_HsyncPolarity.TabStop = true;
			this.rdo_HsyncPolarity.Text = "Hsync Polarity";
			this.rdo_HsyncPolarity.UseVisualStyleBackColor = true;
			// 
			// rdo_VsyncPolarity
			// 
			this.rdo_VsyncPolarity.AutoCheck = false;
			this.rdo_VsyncPolarity.AutoSize = true;
			this.rdo_VsyncPolarity.Location = new System.Drawing.Point(9, 57);
			this.rdo_VsyncPolarity.Name = "rdo_VsyncPolarity";
			this.rdo_VsyncPolarity.Size = new System.Drawing.Size(132, 24);
			this.rdo_VsyncPolarity.TabIndex = 35;
			this.rdo_VsyncPolarity.TabStop = true;
			this.rdo_VsyncPolarity.Text = "Vsync Polarity";
			this.rdo_VsyncPolarity.UseVisualStyleBackColor = true;
			// 
			// rdo_Plugged
			// 
			this.rdo_Plugged.AutoCheck = false;
			this.rdo_Plugged.AutoSize = true;
			this.rdo_Plugged.Location = new System.Drawing.Point(9, 27);
			this.rdo_Plugged.Name = "rdo_Plugged";
			this.rdo_Plugged.Size = new System.Drawing.Size(92, 24);
			this.rdo_Plugged.TabIndex = 34;
			this.rdo_Plugged.TabStop = true;
			this.rdo_Plugged.Text = "Plugged";
			this.rdo_Plugged.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(163, 25);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(158, 20);
			this.label3.TabIndex = 32;
			this.label3.Text = "Channel Swap L/M/H";
			// 
			// txt_ChannelSwap
			// 
			this.txt_ChannelSwap.Location = new System.Drawing.Point(343, 19);
			this.txt_ChannelSwap.Name = "txt_ChannelSwap";
			this.txt_ChannelSwap.ReadOnly = true;
			this.txt_ChannelSwap.Size = new System.Drawing.Size(85, 26);
			this.txt_ChannelSwap.TabIndex = 33;
			// 
			// UC_RxSts
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpBox_Rx);
			this.Name = "UC_RxSts";
			this.Size = new System.Drawing.Size(577, 445);
			this.grpBox_Rx.ResumeLayout(false);
			this.grpBox_Rx.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.GroupBox grpBox_Rx;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txt_ChannelSwap;
		private System.Windows.Forms.RadioButton rdo_Plugged;
		private System.Windows.Forms.RadioButton rdo_VsyncPolarity;
		private System.Windows.Forms.RadioButton rdo_HsyncPolarity;
		private System.Windows.Forms.RadioButton rdo_Interlaced;
		private System.Windows.Forms.RadioButton rdo_DualPixel;
		private System.Windows.Forms.RadioButton rdo_DualEdge;
		private System.Windows.Forms.RadioButton rdo_HDR;
		private System.Windows.Forms.RadioButton rdo_10b;
		private System.Windows.Forms.RadioButton rdo_YUV422;
		private System.Windows.Forms.RadioButton rdo_RGB;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txt_AudioChannelCount;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txt_AudioSampleSize;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txt_AudioSampleRate;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txt_FrameRate;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txt_Height;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txt_Width;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txt_VIC;
		private System.Windows.Forms.TextBox txt_DRM;
		private System.Windows.Forms.Label label9;
	}
}

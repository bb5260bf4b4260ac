namespace DrateTo.PrinoRex
{
	partial class UC_UsbSts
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
			this.uvc_rdoLink = new System.Windows.Forms.RadioButton();
			this.rdoU2Link = new System.Windows.Forms.RadioButton();
			this.rdoU3Link = new System.Windows.Forms.RadioButton();
			this.grpBox_Usb = new System.Windows.Forms.GroupBox();
			this.grpBoxUAC = new System.Windows.Forms.GroupBox();
			this.uac_rdoMuteU = new System.Windows.Forms.RadioButton();
			this.uac_rdoMuteR1 = new System.Windows.Forms.RadioButton();
			this.uac_rdoMuteR2 = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.uac_SampleRate = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.uac_SampleSize = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.uac_ChannelCount = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.uac_Volume2 = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.uac_Volume1 = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.uac_AlternateSetting = new System.Windows.Forms.TextBox();
			this.grpBoxUVC = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.uvc_FrameRate = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.uvc_Height = new System.Windows.Forms.TextBox();
			this.uvc_Width = new System.Windows.Forms.TextBox();
			this.uvc_Format = new System.Windows.Forms.TextBox();
			this.uvc_rdoLinkStable = new System.Windows.Forms.RadioButton();
			this.grpBox_Usb.SuspendLayout();
			this.grpBoxUAC.SuspendLayout();
			this.grpBoxUVC.SuspendLayout();
			this.SuspendLayout();
			// 
			// uvc_rdoLink
			// 
			this.uvc_rdoLink.AutoCheck = false;
			this.uvc_rdoLink.AutoSize = true;
			this.uvc_rdoLink.Location = new System.Drawing.Point(6, 30);
			this.uvc_rdoLink.Name = "uvc_rdoLink";
			this.uvc_rdoLink.Size = new System.Drawing.Size(63, 24);
			this.uvc_rdoLink.TabIndex = 18;
			this.uvc_rdoLink.TabStop = true;
			this.uvc_rdoLink.Text = "Link";
			this.uvc_rdoLink.UseVisualStyleBackColor = true;
			// 
			// rdoU2Link
			// 
			this.rdoU2Link.AutoCheck = false;
			this.rdoU2Link.AutoSize = true;
			this.rdoU2Link.Location = new System.Drawing.Point(9, 57);
			this.rdoU2Link.Name = "rdoU2Link";
			this.rdoU2Link.Size = new System.Drawing.Size(110, 24);
			this.rdoU2Link.TabIndex = 17;
			this.rdoU2Link.TabStop = true;
			this.rdoU2Link.Text = "USB2 Link";
			this.rdoU2Link.UseVisualStyleBackColor = true;
			// 
			// rdoU3Link
			// 
			this.rdoU3Link.AutoCheck = false;
			this.rdoU3Link.AutoSize = true;
			this.rdoU3Link.Location = new System.Drawing.Point(9, 27);
			this.rdoU3Link.Name = "rdoU3Link";
			this.rdoU3Link.Size = new System.Drawing.Size(110, 24);
			this.rdoU3Link.TabIndex = 16;
			this.rdoU3Link.TabStop = true;
			this.rdoU3Link.Text = "USB3 Link";
			this.rdoU3Link.UseVisualStyleBackColor = true;
			// 
			// grpBox_Usb
			// 
			this.grpBox_Usb.Controls.Add(this.grpBoxUAC);
			this.grpBox_Usb.Controls.Add(this.grpBoxUVC);
			this.grpBox_Usb.Controls.Add(this.rdoU3Link);
			this.grpBox_Usb.Controls.Add(this.rdoU2Link);
			this.grpBox_Usb.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpBox_Usb.Location = new System.Drawing.Point(0, 0);
			this.grpBox_Usb.Name = "grpBox_Usb";
			this.grpBox_Usb.Size = new System.Drawing.Size(811, 502);
			this.grpBox_Usb.TabIndex = 1;
			this.grpBox_Usb.TabStop = false;
			this.grpBox_Usb.Text = "USB";
			// 
			// grpBoxUAC
			// 
			this.grpBoxUAC.Controls.Add(this.uac_rdoMuteU);
			this.grpBoxUAC.Controls.Add(this.uac_rdoMuteR1);
			this.grpBoxUAC.Controls.Add(this.uac_rdoMuteR2);
			this.grpBoxUAC.Controls.Add(this.label3);
			this.grpBoxUAC.Controls.Add(this.uac_SampleRate);
			this.grpBoxUAC.Controls.Add(this.label4);
			this.grpBoxUAC.Controls.Add(this.uac_SampleSize);
			this.grpBoxUAC.Controls.Add(this.label5);
			this.grpBoxUAC.Controls.Add(this.uac_ChannelCount);
			this.grpBoxUAC.Controls.Add(this.label6);
			this.grpBoxUAC.Controls.Add(this.uac_Volume2);
			this.grpBoxUAC.Controls.Add(this.label7);
			this.grpBoxUAC.Controls.Add(this.uac_Volume1);
			this.grpBoxUAC.Controls.Add(this.label8);
			this.grpBoxUAC.Controls.Add(this.uac_AlternateSetting);
			this.grpBoxUAC.Location = new System.Drawing.Point(9, 91);
			this.grpBoxUAC.Name = "grpBoxUAC";
			this.grpBoxUAC.Size = new System.Drawing.Size(224, 331);
			this.grpBoxUAC.TabIndex = 40;
			this.grpBoxUAC.TabStop = false;
			this.grpBoxUAC.Text = "UAC";
			this.grpBoxUAC.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBoxUAC_Paint);
			// 
			// uac_rdoMuteU
			// 
			this.uac_rdoMuteU.AutoCheck = false;
			this.uac_rdoMuteU.AutoSize = true;
			this.uac_rdoMuteU.Location = new System.Drawing.Point(6, 30);
			this.uac_rdoMuteU.Name = "uac_rdoMuteU";
			this.uac_rdoMuteU.Size = new System.Drawing.Size(86, 24);
			this.uac_rdoMuteU.TabIndex = 20;
			this.uac_rdoMuteU.TabStop = true;
			this.uac_rdoMuteU.Text = "Mute U";
			this.uac_rdoMuteU.UseVisualStyleBackColor = true;
			// 
			// uac_rdoMuteR1
			// 
			this.uac_rdoMuteR1.AutoCheck = false;
			this.uac_rdoMuteR1.AutoSize = true;
			this.uac_rdoMuteR1.Location = new System.Drawing.Point(6, 60);
			this.uac_rdoMuteR1.Name = "uac_rdoMuteR1";
			this.uac_rdoMuteR1.Size = new System.Drawing.Size(95, 24);
			this.uac_rdoMuteR1.TabIndex = 21;
			this.uac_rdoMuteR1.TabStop = true;
			this.uac_rdoMuteR1.Text = "Mute R1";
			this.uac_rdoMuteR1.UseVisualStyleBackColor = true;
			// 
			// uac_rdoMuteR2
			// 
			this.uac_rdoMuteR2.AutoCheck = false;
			this.uac_rdoMuteR2.AutoSize = true;
			this.uac_rdoMuteR2.Location = new System.Drawing.Point(6, 90);
			this.uac_rdoMuteR2.Name = "uac_rdoMuteR2";
			this.uac_rdoMuteR2.Size = new System.Drawing.Size(95, 24);
			this.uac_rdoMuteR2.TabIndex = 22;
			this.uac_rdoMuteR2.TabStop = true;
			this.uac_rdoMuteR2.Text = "Mute R2";
			this.uac_rdoMuteR2.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 126);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(74, 20);
			this.label3.TabIndex = 25;
			this.label3.Text = "Alternate";
			// 
			// uac_SampleRate
			// 
			this.uac_SampleRate.Location = new System.Drawing.Point(129, 290);
			this.uac_SampleRate.Name = "uac_SampleRate";
			this.uac_SampleRate.ReadOnly = true;
			this.uac_SampleRate.Size = new System.Drawing.Size(85, 26);
			this.uac_SampleRate.TabIndex = 36;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(3, 160);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 20);
			this.label4.TabIndex = 26;
			this.label4.Text = "Volume1";
			// 
			// uac_SampleSize
			// 
			this.uac_SampleSize.Location = new System.Drawing.Point(129, 256);
			this.uac_SampleSize.Name = "uac_SampleSize";
			this.uac_SampleSize.ReadOnly = true;
			this.uac_SampleSize.Size = new System.Drawing.Size(85, 26);
			this.uac_SampleSize.TabIndex = 35;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(3, 194);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 20);
			this.label5.TabIndex = 27;
			this.label5.Text = "Volume2";
			// 
			// uac_ChannelCount
			// 
			this.uac_ChannelCount.Location = new System.Drawing.Point(129, 222);
			this.uac_ChannelCount.Name = "uac_ChannelCount";
			this.uac_ChannelCount.ReadOnly = true;
			this.uac_ChannelCount.Size = new System.Drawing.Size(85, 26);
			this.uac_ChannelCount.TabIndex = 34;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(2, 228);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(115, 20);
			this.label6.TabIndex = 28;
			this.label6.Text = "Channel Count";
			// 
			// uac_Volume2
			// 
			this.uac_Volume2.Location = new System.Drawing.Point(129, 188);
			this.uac_Volume2.Name = "uac_Volume2";
			this.uac_Volume2.ReadOnly = true;
			this.uac_Volume2.Size = new System.Drawing.Size(85, 26);
			this.uac_Volume2.TabIndex = 33;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(3, 262);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(98, 20);
			this.label7.TabIndex = 29;
			this.label7.Text = "Sample Size";
			// 
			// uac_Volume1
			// 
			this.uac_Volume1.Location = new System.Drawing.Point(129, 154);
			this.uac_Volume1.Name = "uac_Volume1";
			this.uac_Volume1.ReadOnly = true;
			this.uac_Volume1.Size = new System.Drawing.Size(85, 26);
			this.uac_Volume1.TabIndex = 32;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(3, 296);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(102, 20);
			this.label8.TabIndex = 30;
			this.label8.Text = "Sample Rate";
			// 
			// uac_AlternateSetting
			// 
			this.uac_AlternateSetting.Location = new System.Drawing.Point(129, 120);
			this.uac_AlternateSetting.Name = "uac_AlternateSetting";
			this.uac_AlternateSetting.ReadOnly = true;
			this.uac_AlternateSetting.Size = new System.Drawing.Size(85, 26);
			this.uac_AlternateSetting.TabIndex = 31;
			// 
			// grpBoxUVC
			// 
			this.grpBoxUVC.Controls.Add(this.label1);
			this.grpBoxUVC.Controls.Add(this.label2);
			this.grpBoxUVC.Controls.Add(this.label9);
			this.grpBoxUVC.Controls.Add(this.uvc_FrameRate);
			this.grpBoxUVC.Controls.Add(this.label10);
			this.grpBoxUVC.Controls.Add(this.uvc_Height);
			this.grpBoxUVC.Controls.Add(this.uvc_Width);
			this.grpBoxUVC.Controls.Add(this.uvc_Format);
			this.grpBoxUVC.Controls.Add(this.uvc_rdoLink);
			this.grpBoxUVC.Controls.Add(this.uvc_rdoLinkStable);
			this.grpBoxUVC.Location = new System.Drawing.Point(239, 91);
			this.grpBoxUVC.Name = "grpBoxUVC";
			this.grpBoxUVC.Size = new System.Drawing.Size(192, 235);
			this.grpBoxUVC.TabIndex = 39;
			this.grpBoxUVC.TabStop = false;
			this.grpBoxUVC.Text = "UVC";
			this.grpBoxUVC.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBoxUVC_Paint);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 98);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 20);
			this.label1.TabIndex = 35;
			this.label1.Text = "Format";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 132);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(50, 20);
			this.label2.TabIndex = 36;
			this.label2.Text = "Width";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(3, 166);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(56, 20);
			this.label9.TabIndex = 37;
			this.label9.Text = "Height";
			// 
			// uvc_FrameRate
			// 
			this.uvc_FrameRate.Location = new System.Drawing.Point(98, 194);
			this.uvc_FrameRate.Name = "uvc_FrameRate";
			this.uvc_FrameRate.ReadOnly = true;
			this.uvc_FrameRate.Size = new System.Drawing.Size(85, 26);
			this.uvc_FrameRate.TabIndex = 42;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(2, 200);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(94, 20);
			this.label10.TabIndex = 38;
			this.label10.Text = "Frame Rate";
			// 
			// uvc_Height
			// 
			this.uvc_Height.Location = new System.Drawing.Point(98, 160);
			this.uvc_Height.Name = "uvc_Height";
			this.uvc_Height.ReadOnly = true;
			this.uvc_Height.Size = new System.Drawing.Size(85, 26);
			this.uvc_Height.TabIndex = 41;
			// 
			// uvc_Width
			// 
			this.uvc_Width.Location = new System.Drawing.Point(98, 126);
			this.uvc_Width.Name = "uvc_Width";
			this.uvc_Width.ReadOnly = true;
			this.uvc_Width.Size = new System.Drawing.Size(85, 26);
			this.uvc_Width.TabIndex = 40;
			// 
			// uvc_Format
			// 
			this.uvc_Format.Location = new System.Drawing.Point(98, 92);
			this.uvc_Format.Name = "uvc_Format";
			this.uvc_Format.ReadOnly = true;
			this.uvc_Format.Size = new System.Drawing.Size(85, 26);
			this.uvc_Format.TabIndex = 39;
			// 
			// uvc_rdoLinkStable
			// 
			this.uvc_rdoLinkStable.AutoCheck = false;
			this.uvc_rdoLinkStable.AutoSize = true;
			this.uvc_rdoLinkStable.Location = new System.Drawing.Point(6, 60);
			this.uvc_rdoLinkStable.Name = "uvc_rdoLinkStable";
			this.uvc_rdoLinkStable.Size = new System.Drawing.Size(113, 24);
			this.uvc_rdoLinkStable.TabIndex = 19;
			this.uvc_rdoLinkStable.TabStop = true;
			this.uvc_rdoLinkStable.Text = "Link Stable";
			this.uvc_rdoLinkStable.UseVisualStyleBackColor = true;
			// 
			// UC_UsbSts
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpBox_Usb);
			this.Name = "UC_UsbSts";
			this.Size = new System.Drawing.Size(811, 502);
			this.grpBox_Usb.ResumeLayout(false);
			this.grpBox_Usb.PerformLayout();
			this.grpBoxUAC.ResumeLayout(false);
			this.grpBoxUAC.PerformLayout();
			this.grpBoxUVC.ResumeLayout(false);
			this.grpBoxUVC.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.RadioButton uvc_rdoLink;
		private System.Windows.Forms.RadioButton rdoU2Link;
		private System.Windows.Forms.RadioButton rdoU3Link;
		private System.Windows.Forms.GroupBox grpBox_Usb;
		private System.Windows.Forms.RadioButton uvc_rdoLinkStable;
		private System.Windows.Forms.RadioButton uac_rdoMuteR2;
		private System.Windows.Forms.RadioButton uac_rdoMuteR1;
		private System.Windows.Forms.RadioButton uac_rdoMuteU;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox uac_SampleRate;
		private System.Windows.Forms.TextBox uac_SampleSize;
		private System.Windows.Forms.TextBox uac_ChannelCount;
		private System.Windows.Forms.TextBox uac_Volume2;
		private System.Windows.Forms.TextBox uac_Volume1;
		private System.Windows.Forms.TextBox uac_AlternateSetting;
		private System.Windows.Forms.GroupBox grpBoxUVC;
		private System.Windows.Forms.GroupBox grpBoxUAC;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox uvc_FrameRate;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox uvc_Height;
		private System.Windows.Forms.TextBox uvc_Width;
		private System.Windows.Forms.TextBox uvc_Format;
	}
}

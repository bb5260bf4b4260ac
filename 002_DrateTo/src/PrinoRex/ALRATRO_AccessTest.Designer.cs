namespace DrateTo.PrinoRex
{
    partial class ALRATRO_AccessTest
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
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabPage_MediaUtil = new System.Windows.Forms.TabPage();
            this.ucMediaUtil = new DrateTo.PrinoRex.AccessTest_MediaUtil();
            this.tabPage_UsbTrace = new System.Windows.Forms.TabPage();
            this.ucUsbTrace = new DrateTo.PrinoRex.AccT_UsbTrace();
            this.tabPage_VideoUtil = new System.Windows.Forms.TabPage();
            this.ucVideoUtil = new DrateTo.PrinoRex.AccT_VideoUtil();
            this.tabCtrl.SuspendLayout();
            this.tabPage_MediaUtil.SuspendLayout();
            this.tabPage_UsbTrace.SuspendLayout();
            this.tabPage_VideoUtil.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrl
            // 
            this.tabCtrl.Controls.Add(this.tabPage_MediaUtil);
            this.tabCtrl.Controls.Add(this.tabPage_UsbTrace);
            this.tabCtrl.Controls.Add(this.tabPage_VideoUtil);
            this.tabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrl.Location = new System.Drawing.Point(0, 0);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(1470, 900);
            this.tabCtrl.TabIndex = 0;
            // 
            // tabPage_MediaUtil
            // 
            this.tabPage_MediaUtil.AutoScroll = true;
            this.tabPage_MediaUtil.Controls.Add(this.ucMediaUtil);
            this.tabPage_MediaUtil.Location = new System.Drawing.Point(4, 22);
            this.tabPage_MediaUtil.Name = "tabPage_MediaUtil";
            this.tabPage_MediaUtil.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_MediaUtil.Size = new System.Drawing.Size(1462, 874);
            this.tabPage_MediaUtil.TabIndex = 0;
            this.tabPage_MediaUtil.Text = "Media Util";
            this.tabPage_MediaUtil.UseVisualStyleBackColor = true;
            // 
            // ucMediaUtil
            // 
            this.ucMediaUtil.Location = new System.Drawing.Point(3, 3);
            this.ucMediaUtil.Name = "ucMediaUtil";
            this.ucMediaUtil.Size = new System.Drawing.Size(584, 280);
            this.ucMediaUtil.TabIndex = 0;
            // 
            // tabPage_UsbTrace
            // 
            this.tabPage_UsbTrace.AutoScroll = true;
            this.tabPage_UsbTrace.Controls.Add(this.ucUsbTrace);
            this.tabPage_UsbTrace.Location = new System.Drawing.Point(4, 22);
            this.tabPage_UsbTrace.Name = "tabPage_UsbTrace";
            this.tabPage_UsbTrace.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_UsbTrace.Size = new System.Drawing.Size(1462, 874);
            this.tabPage_UsbTrace.TabIndex = 1;
            this.tabPage_UsbTrace.Text = "USB Trace";
            this.tabPage_UsbTrace.UseVisualStyleBackColor = true;
            // 
            // ucUsbTrace
            // 
            this.ucUsbTrace.Location = new System.Drawing.Point(3, 3);
            this.ucUsbTrace.Name = "ucUsbTrace";
            this.ucUsbTrace.Size = new System.Drawing.Size(810, 344);
            this.ucUsbTrace.TabIndex = 0;
            // 
            // tabPage_VideoUtil
            // 
            this.tabPage_VideoUtil.AutoScroll = true;
            this.tabPage_VideoUtil.Controls.Add(this.ucVideoUtil);
            this.tabPage_VideoUtil.Location = new System.Drawing.Point(4, 22);
            this.tabPage_VideoUtil.Name = "tabPage_VideoUtil";
            this.tabPage_VideoUtil.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_VideoUtil.Size = new System.Drawing.Size(1462, 874);
            this.tabPage_VideoUtil.TabIndex = 2;
            this.tabPage_VideoUtil.Text = "Video Util";
            this.tabPage_VideoUtil.UseVisualStyleBackColor = true;
            // 
            // ucVideoUtil
            // 
            this.ucVideoUtil.Location = new System.Drawing.Point(3, 3);
            this.ucVideoUtil.Name = "ucVideoUtil";
            this.ucVideoUtil.Size = new System.Drawing.Size(1452, 863);
            this.ucVideoUtil.TabIndex = 0;
            // 
            // ALRATRO_AccessTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabCtrl);
            this.Name = "ALRATRO_AccessTest";
            this.Size = new System.Drawing.Size(1470, 900);
            this.tabCtrl.ResumeLayout(false);
            this.tabPage_MediaUtil.ResumeLayout(false);
            this.tabPage_UsbTrace.ResumeLayout(false);
            this.tabPage_VideoUtil.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.TabPage tabPage_MediaUtil;
        private AccessTest_MediaUtil ucMediaUtil;
        private System.Windows.Forms.TabPage tabPage_UsbTrace;
        private AccT_UsbTrace ucUsbTrace;
        private System.Windows.Forms.TabPage tabPage_VideoUtil;
        private AccT_VideoUtil ucVideoUtil;
    }
}

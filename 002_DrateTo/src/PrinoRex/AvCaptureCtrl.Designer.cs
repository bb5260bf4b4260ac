namespace DrateTo.PrinoRex
{
    partial class AvCaptureCtrl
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
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsBtn_Device = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtn_Config = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtn_PIP = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_PipUsb = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_OSD = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsLab_Output = new System.Windows.Forms.ToolStripLabel();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabPage_Function = new System.Windows.Forms.TabPage();
            this.ucFunctionCtrl = new DrateTo.PrinoRex.UC_FunctionCtrl();
            this.tabPage_Encoder = new System.Windows.Forms.TabPage();
            this.ucCfgEncoder = new DrateTo.PrinoRex.UC_CfgEncoder();
            this.tsEncoder = new System.Windows.Forms.ToolStrip();
            this.tsBtn_EncLoad = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_EncSave = new System.Windows.Forms.ToolStripButton();
            this.toolStrip.SuspendLayout();
            this.tabCtrl.SuspendLayout();
            this.tabPage_Function.SuspendLayout();
            this.tabPage_Encoder.SuspendLayout();
            this.tsEncoder.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsBtn_Device, this.toolStripSeparator1, this.tsBtn_Config, this.toolStripSeparator2, this.tsBtn_PIP, this.tsBtn_PipUsb, this.tsBtn_OSD, this.toolStripSeparator3, this.tsLab_Output });
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(4, 0, 2, 0);
            this.toolStrip.Size = new System.Drawing.Size(1334, 34);
            this.toolStrip.TabIndex = 0;
            // 
            // tsBtn_Device
            // 
            this.tsBtn_Device.CheckOnClick = true;
            this.tsBtn_Device.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_Device.Name = "tsBtn_Device";
            this.tsBtn_Device.Size = new System.Drawing.Size(117, 29);
            this.tsBtn_Device.Text = "Open Device";
            this.tsBtn_Device.Click += new System.EventHandler(this.tsBtn_Device_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 34);
            // 
            // tsBtn_Config
            // 
            this.tsBtn_Config.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_Config.Name = "tsBtn_Config";
            this.tsBtn_Config.Size = new System.Drawing.Size(70, 29);
            this.tsBtn_Config.Text = "Config";
            this.tsBtn_Config.Click += new System.EventHandler(this.tsBtn_Config_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 34);
            // 
            // tsBtn_PIP
            // 
            this.tsBtn_PIP.CheckOnClick = true;
            this.tsBtn_PIP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_PIP.Name = "tsBtn_PIP";
            this.tsBtn_PIP.Size = new System.Drawing.Size(40, 29);
            this.tsBtn_PIP.Text = "PIP";
            this.tsBtn_PIP.Click += new System.EventHandler(this.tsBtn_PIP_Click);
            // 
            // tsBtn_PipUsb
            // 
            this.tsBtn_PipUsb.CheckOnClick = true;
            this.tsBtn_PipUsb.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_PipUsb.Name = "tsBtn_PipUsb";
            this.tsBtn_PipUsb.Size = new System.Drawing.Size(110, 29);
            this.tsBtn_PipUsb.Text = "PIP from USB";
            this.tsBtn_PipUsb.Click += new System.EventHandler(this.tsBtn_PipUsb_Click);
            // 
            // tsBtn_OSD
            // 
            this.tsBtn_OSD.CheckOnClick = true;
            this.tsBtn_OSD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_OSD.Name = "tsBtn_OSD";
            this.tsBtn_OSD.Size = new System.Drawing.Size(48, 29);
            this.tsBtn_OSD.Text = "OSD";
            this.tsBtn_OSD.Click += new System.EventHandler(this.tsBtn_OSD_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 34);
            // 
            // tsLab_Output
            // 
            this.tsLab_Output.Name = "tsLab_Output";
            this.tsLab_Output.Size = new System.Drawing.Size(0, 29);
            // 
            // tabCtrl
            // 
            this.tabCtrl.Controls.Add(this.tabPage_Function);
            this.tabCtrl.Controls.Add(this.tabPage_Encoder);
            this.tabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrl.Location = new System.Drawing.Point(0, 34);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(1334, 566);
            this.tabCtrl.TabIndex = 1;
            // 
            // tabPage_Function
            // 
            this.tabPage_Function.Controls.Add(this.ucFunctionCtrl);
            this.tabPage_Function.Location = new System.Drawing.Point(4, 29);
            this.tabPage_Function.Name = "tabPage_Function";
            this.tabPage_Function.Size = new System.Drawing.Size(1326, 533);
            this.tabPage_Function.TabIndex = 0;
            this.tabPage_Function.Text = "Crop / PIP / OSD";
            this.tabPage_Function.UseVisualStyleBackColor = true;
            // 
            // ucFunctionCtrl
            // 
            this.ucFunctionCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucFunctionCtrl.Location = new System.Drawing.Point(0, 0);
            this.ucFunctionCtrl.Name = "ucFunctionCtrl";
            this.ucFunctionCtrl.Size = new System.Drawing.Size(1326, 533);
            this.ucFunctionCtrl.TabIndex = 0;
            // 
            // tabPage_Encoder
            // 
            this.tabPage_Encoder.Controls.Add(this.ucCfgEncoder);
            this.tabPage_Encoder.Controls.Add(this.tsEncoder);
            this.tabPage_Encoder.Location = new System.Drawing.Point(4, 29);
            this.tabPage_Encoder.Name = "tabPage_Encoder";
            this.tabPage_Encoder.Size = new System.Drawing.Size(1326, 533);
            this.tabPage_Encoder.TabIndex = 1;
            this.tabPage_Encoder.Text = "Encoder";
            this.tabPage_Encoder.UseVisualStyleBackColor = true;
            // 
            // ucCfgEncoder
            // 
            this.ucCfgEncoder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCfgEncoder.Location = new System.Drawing.Point(0, 34);
            this.ucCfgEncoder.Name = "ucCfgEncoder";
            this.ucCfgEncoder.Size = new System.Drawing.Size(1326, 499);
            this.ucCfgEncoder.TabIndex = 1;
            // 
            // tsEncoder
            // 
            this.tsEncoder.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsEncoder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsBtn_EncLoad, this.tsBtn_EncSave });
            this.tsEncoder.Location = new System.Drawing.Point(0, 0);
            this.tsEncoder.Name = "tsEncoder";
            this.tsEncoder.Size = new System.Drawing.Size(1326, 34);
            this.tsEncoder.TabIndex = 0;
            // 
            // tsBtn_EncLoad
            // 
            this.tsBtn_EncLoad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_EncLoad.Name = "tsBtn_EncLoad";
            this.tsBtn_EncLoad.Size = new System.Drawing.Size(55, 29);
            this.tsBtn_EncLoad.Text = "Load";
            this.tsBtn_EncLoad.Click += new System.EventHandler(this.tsBtn_EncLoad_Click);
            // 
            // tsBtn_EncSave
            // 
            this.tsBtn_EncSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_EncSave.Name = "tsBtn_EncSave";
            this.tsBtn_EncSave.Size = new System.Drawing.Size(55, 29);
            this.tsBtn_EncSave.Text = "Save";
            this.tsBtn_EncSave.Click += new System.EventHandler(this.tsBtn_EncSave_Click);
            // 
            // AvCaptureCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabCtrl);
            this.Controls.Add(this.toolStrip);
            this.Name = "AvCaptureCtrl";
            this.Size = new System.Drawing.Size(1334, 600);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.tabCtrl.ResumeLayout(false);
            this.tabPage_Function.ResumeLayout(false);
            this.tabPage_Encoder.ResumeLayout(false);
            this.tabPage_Encoder.PerformLayout();
            this.tsEncoder.ResumeLayout(false);
            this.tsEncoder.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsBtn_Device;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsBtn_Config;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsBtn_PIP;
        private System.Windows.Forms.ToolStripButton tsBtn_PipUsb;
        private System.Windows.Forms.ToolStripButton tsBtn_OSD;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tsLab_Output;
        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.TabPage tabPage_Function;
        private UC_FunctionCtrl ucFunctionCtrl;
        private System.Windows.Forms.TabPage tabPage_Encoder;
        private UC_CfgEncoder ucCfgEncoder;
        private System.Windows.Forms.ToolStrip tsEncoder;
        private System.Windows.Forms.ToolStripButton tsBtn_EncLoad;
        private System.Windows.Forms.ToolStripButton tsBtn_EncSave;
    }
}

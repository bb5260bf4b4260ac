namespace DrateTo.PrinoRex
{
    partial class UC_Setting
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
            this.grpBox_P = new System.Windows.Forms.GroupBox();
            this.chkBox_P_Power = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboBox_P_UsbRos = new System.Windows.Forms.ComboBox();
            this.grpBox_S = new System.Windows.Forms.GroupBox();
            this.chkBox_S_Power = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboBox_S_UsbRos = new System.Windows.Forms.ComboBox();
            this.grpBox_P.SuspendLayout();
            this.grpBox_S.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBox_P
            // 
            this.grpBox_P.Controls.Add(this.chkBox_P_Power);
            this.grpBox_P.Controls.Add(this.label1);
            this.grpBox_P.Controls.Add(this.cboBox_P_UsbRos);
            this.grpBox_P.Location = new System.Drawing.Point(9, 8);
            this.grpBox_P.Name = "grpBox_P";
            this.grpBox_P.Size = new System.Drawing.Size(300, 110);
            this.grpBox_P.TabIndex = 0;
            this.grpBox_P.TabStop = false;
            this.grpBox_P.Text = "P Side";
            // 
            // chkBox_P_Power
            // 
            this.chkBox_P_Power.AutoSize = true;
            this.chkBox_P_Power.Location = new System.Drawing.Point(9, 28);
            this.chkBox_P_Power.Name = "chkBox_P_Power";
            this.chkBox_P_Power.Size = new System.Drawing.Size(113, 24);
            this.chkBox_P_Power.TabIndex = 0;
            this.chkBox_P_Power.Text = "Port Power";
            this.chkBox_P_Power.UseVisualStyleBackColor = true;
            this.chkBox_P_Power.CheckedChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "USB Speed";
            // 
            // cboBox_P_UsbRos
            // 
            this.cboBox_P_UsbRos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_P_UsbRos.FormattingEnabled = true;
            this.cboBox_P_UsbRos.Location = new System.Drawing.Point(110, 64);
            this.cboBox_P_UsbRos.Name = "cboBox_P_UsbRos";
            this.cboBox_P_UsbRos.Size = new System.Drawing.Size(170, 28);
            this.cboBox_P_UsbRos.TabIndex = 2;
            this.cboBox_P_UsbRos.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // grpBox_S
            // 
            this.grpBox_S.Controls.Add(this.chkBox_S_Power);
            this.grpBox_S.Controls.Add(this.label2);
            this.grpBox_S.Controls.Add(this.cboBox_S_UsbRos);
            this.grpBox_S.Location = new System.Drawing.Point(320, 8);
            this.grpBox_S.Name = "grpBox_S";
            this.grpBox_S.Size = new System.Drawing.Size(300, 110);
            this.grpBox_S.TabIndex = 1;
            this.grpBox_S.TabStop = false;
            this.grpBox_S.Text = "S Side";
            // 
            // chkBox_S_Power
            // 
            this.chkBox_S_Power.AutoSize = true;
            this.chkBox_S_Power.Location = new System.Drawing.Point(9, 28);
            this.chkBox_S_Power.Name = "chkBox_S_Power";
            this.chkBox_S_Power.Size = new System.Drawing.Size(113, 24);
            this.chkBox_S_Power.TabIndex = 0;
            this.chkBox_S_Power.Text = "Port Power";
            this.chkBox_S_Power.UseVisualStyleBackColor = true;
            this.chkBox_S_Power.CheckedChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "USB Speed";
            // 
            // cboBox_S_UsbRos
            // 
            this.cboBox_S_UsbRos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_S_UsbRos.FormattingEnabled = true;
            this.cboBox_S_UsbRos.Location = new System.Drawing.Point(110, 64);
            this.cboBox_S_UsbRos.Name = "cboBox_S_UsbRos";
            this.cboBox_S_UsbRos.Size = new System.Drawing.Size(170, 28);
            this.cboBox_S_UsbRos.TabIndex = 2;
            this.cboBox_S_UsbRos.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // UC_Setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpBox_P);
            this.Controls.Add(this.grpBox_S);
            this.Name = "UC_Setting";
            this.Size = new System.Drawing.Size(1318, 443);
            this.grpBox_P.ResumeLayout(false);
            this.grpBox_P.PerformLayout();
            this.grpBox_S.ResumeLayout(false);
            this.grpBox_S.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpBox_P;
        private System.Windows.Forms.CheckBox chkBox_P_Power;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboBox_P_UsbRos;
        private System.Windows.Forms.GroupBox grpBox_S;
        private System.Windows.Forms.CheckBox chkBox_S_Power;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboBox_S_UsbRos;
    }
}

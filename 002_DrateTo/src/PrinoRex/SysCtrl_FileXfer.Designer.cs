namespace DrateTo.PrinoRex
{
    partial class SysCtrl_FileXfer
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
            this.grpBox_File = new System.Windows.Forms.GroupBox();
            this.lab_Device = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_File = new System.Windows.Forms.TextBox();
            this.btn_File = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_Addr = new System.Windows.Forms.TextBox();
            this.btn_Xfer = new System.Windows.Forms.Button();
            this.grpBox_File.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBox_File
            // 
            this.grpBox_File.Controls.Add(this.lab_Device);
            this.grpBox_File.Controls.Add(this.label1);
            this.grpBox_File.Controls.Add(this.txt_File);
            this.grpBox_File.Controls.Add(this.btn_File);
            this.grpBox_File.Controls.Add(this.label2);
            this.grpBox_File.Controls.Add(this.txt_Addr);
            this.grpBox_File.Controls.Add(this.btn_Xfer);
            this.grpBox_File.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBox_File.Location = new System.Drawing.Point(0, 0);
            this.grpBox_File.Name = "grpBox_File";
            this.grpBox_File.Size = new System.Drawing.Size(1144, 453);
            this.grpBox_File.TabIndex = 0;
            this.grpBox_File.TabStop = false;
            this.grpBox_File.Text = "File Transfer (USB to DDR)";
            // 
            // lab_Device
            // 
            this.lab_Device.AutoSize = true;
            this.lab_Device.Location = new System.Drawing.Point(6, 30);
            this.lab_Device.Name = "lab_Device";
            this.lab_Device.Size = new System.Drawing.Size(130, 20);
            this.lab_Device.TabIndex = 0;
            this.lab_Device.Text = "WinUSB devices: -";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "File";
            // 
            // txt_File
            // 
            this.txt_File.Location = new System.Drawing.Point(150, 64);
            this.txt_File.Name = "txt_File";
            this.txt_File.Size = new System.Drawing.Size(600, 26);
            this.txt_File.TabIndex = 2;
            // 
            // btn_File
            // 
            this.btn_File.Location = new System.Drawing.Point(756, 62);
            this.btn_File.Name = "btn_File";
            this.btn_File.Size = new System.Drawing.Size(40, 30);
            this.btn_File.TabIndex = 3;
            this.btn_File.Text = "...";
            this.btn_File.UseVisualStyleBackColor = true;
            this.btn_File.Click += new System.EventHandler(this.btn_File_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 104);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(138, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "DDR Address (h)";
            // 
            // txt_Addr
            // 
            this.txt_Addr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_Addr.Location = new System.Drawing.Point(150, 100);
            this.txt_Addr.MaxLength = 8;
            this.txt_Addr.Name = "txt_Addr";
            this.txt_Addr.Size = new System.Drawing.Size(100, 26);
            this.txt_Addr.TabIndex = 5;
            this.txt_Addr.Text = "00000000";
            // 
            // btn_Xfer
            // 
            this.btn_Xfer.Location = new System.Drawing.Point(150, 138);
            this.btn_Xfer.Name = "btn_Xfer";
            this.btn_Xfer.Size = new System.Drawing.Size(150, 35);
            this.btn_Xfer.TabIndex = 6;
            this.btn_Xfer.Text = "Transfer";
            this.btn_Xfer.UseVisualStyleBackColor = true;
            this.btn_Xfer.Click += new System.EventHandler(this.btn_Xfer_Click);
            // 
            // SysCtrl_FileXfer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpBox_File);
            this.Name = "SysCtrl_FileXfer";
            this.Size = new System.Drawing.Size(1144, 453);
            this.grpBox_File.ResumeLayout(false);
            this.grpBox_File.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpBox_File;
        private System.Windows.Forms.Label lab_Device;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_File;
        private System.Windows.Forms.Button btn_File;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_Addr;
        private System.Windows.Forms.Button btn_Xfer;
    }
}

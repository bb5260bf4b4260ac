namespace DrateTo.PrinoRex
{
    partial class SysCtrl_HID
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
            this.grpBox_HID = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_Type = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_Data = new System.Windows.Forms.TextBox();
            this.btn_Send = new System.Windows.Forms.Button();
            this.grpBox_HID.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBox_HID
            // 
            this.grpBox_HID.Controls.Add(this.label1);
            this.grpBox_HID.Controls.Add(this.txt_Type);
            this.grpBox_HID.Controls.Add(this.label2);
            this.grpBox_HID.Controls.Add(this.txt_Data);
            this.grpBox_HID.Controls.Add(this.btn_Send);
            this.grpBox_HID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBox_HID.Location = new System.Drawing.Point(0, 0);
            this.grpBox_HID.Name = "grpBox_HID";
            this.grpBox_HID.Size = new System.Drawing.Size(180, 453);
            this.grpBox_HID.TabIndex = 0;
            this.grpBox_HID.TabStop = false;
            this.grpBox_HID.Text = "HID Vendor Defined";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Type (h)";
            // 
            // txt_Type
            // 
            this.txt_Type.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_Type.Location = new System.Drawing.Point(100, 26);
            this.txt_Type.MaxLength = 2;
            this.txt_Type.Name = "txt_Type";
            this.txt_Type.Size = new System.Drawing.Size(70, 26);
            this.txt_Type.TabIndex = 1;
            this.txt_Type.Text = "00";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Data (h)";
            // 
            // txt_Data
            // 
            this.txt_Data.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_Data.Location = new System.Drawing.Point(6, 90);
            this.txt_Data.Name = "txt_Data";
            this.txt_Data.Size = new System.Drawing.Size(164, 26);
            this.txt_Data.TabIndex = 3;
            // 
            // btn_Send
            // 
            this.btn_Send.Location = new System.Drawing.Point(6, 126);
            this.btn_Send.Name = "btn_Send";
            this.btn_Send.Size = new System.Drawing.Size(164, 35);
            this.btn_Send.TabIndex = 4;
            this.btn_Send.Text = "Send";
            this.btn_Send.UseVisualStyleBackColor = true;
            this.btn_Send.Click += new System.EventHandler(this.btn_Send_Click);
            // 
            // SysCtrl_HID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpBox_HID);
            this.Name = "SysCtrl_HID";
            this.Size = new System.Drawing.Size(180, 453);
            this.grpBox_HID.ResumeLayout(false);
            this.grpBox_HID.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpBox_HID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_Type;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_Data;
        private System.Windows.Forms.Button btn_Send;
    }
}

namespace DrateTo.FunRomUpdate
{
    partial class Offline_UC
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// clean up all in-use resources.
        /// </summary>
        /// <param name="disposing">true for resource release management；false for resource release no management. </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// designer support - do not modify the contents.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnEJ899_PathSel_Target = new System.Windows.Forms.Button();
            this.cboBox_RomCode_Target = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnEJ899_PathSel_Kit = new System.Windows.Forms.Button();
            this.cboBox_RomCode_Kit = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btnEJ899_PathSel_Target
            // 
            this.btnEJ899_PathSel_Target.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnEJ899_PathSel_Target.Location = new System.Drawing.Point(806, 38);
            this.btnEJ899_PathSel_Target.Name = "btnEJ899_PathSel_Target";
            this.btnEJ899_PathSel_Target.Size = new System.Drawing.Size(26, 23);
            this.btnEJ899_PathSel_Target.TabIndex = 116;
            this.btnEJ899_PathSel_Target.Text = "...";
            this.btnEJ899_PathSel_Target.UseVisualStyleBackColor = true;
            this.btnEJ899_PathSel_Target.Click += new System.EventHandler(this.btnEJ899_PathSel_Target_Click);
            // 
            // cboBox_RomCode_Target
            // 
            this.cboBox_RomCode_Target.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_RomCode_Target.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cboBox_RomCode_Target.FormattingEnabled = true;
            this.cboBox_RomCode_Target.Location = new System.Drawing.Point(82, 38);
            this.cboBox_RomCode_Target.Name = "cboBox_RomCode_Target";
            this.cboBox_RomCode_Target.Size = new System.Drawing.Size(720, 23);
            this.cboBox_RomCode_Target.TabIndex = 115;
            this.cboBox_RomCode_Target.SelectedIndexChanged += new System.EventHandler(this.cboBox_RomCode_Target_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 114;
            this.label2.Text = "Target Image";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(767, 65);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(65, 23);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.Text = "Program";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 113;
            this.label1.Text = "Kit Image";
            // 
            // btnEJ899_PathSel_Kit
            // 
            this.btnEJ899_PathSel_Kit.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnEJ899_PathSel_Kit.Location = new System.Drawing.Point(806, 8);
            this.btnEJ899_PathSel_Kit.Name = "btnEJ899_PathSel_Kit";
            this.btnEJ899_PathSel_Kit.Size = new System.Drawing.Size(26, 23);
            this.btnEJ899_PathSel_Kit.TabIndex = 112;
            this.btnEJ899_PathSel_Kit.Text = "...";
            this.btnEJ899_PathSel_Kit.UseVisualStyleBackColor = true;
            this.btnEJ899_PathSel_Kit.Click += new System.EventHandler(this.btnEJ899_PathSel_Kit_Click);
            // 
            // cboBox_RomCode_Kit
            // 
            this.cboBox_RomCode_Kit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_RomCode_Kit.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cboBox_RomCode_Kit.FormattingEnabled = true;
            this.cboBox_RomCode_Kit.Location = new System.Drawing.Point(82, 8);
            this.cboBox_RomCode_Kit.Name = "cboBox_RomCode_Kit";
            this.cboBox_RomCode_Kit.Size = new System.Drawing.Size(720, 23);
            this.cboBox_RomCode_Kit.TabIndex = 111;
            this.cboBox_RomCode_Kit.SelectedIndexChanged += new System.EventHandler(this.cboBox_RomCode_Kit_SelectedIndexChanged);
            // 
            // Offline_UC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.btnEJ899_PathSel_Target);
            this.Controls.Add(this.cboBox_RomCode_Target);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnEJ899_PathSel_Kit);
            this.Controls.Add(this.cboBox_RomCode_Kit);
            this.Name = "Offline_UC";
            this.Size = new System.Drawing.Size(885, 136);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnEJ899_PathSel_Target;
        private System.Windows.Forms.ComboBox cboBox_RomCode_Target;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnEJ899_PathSel_Kit;
        private System.Windows.Forms.ComboBox cboBox_RomCode_Kit;
    }
}

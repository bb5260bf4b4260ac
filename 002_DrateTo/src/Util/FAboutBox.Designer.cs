namespace DrateTo.Util
{
    partial class FAboutBox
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lab_Title = new System.Windows.Forms.Label();
            this.lab_Description = new System.Windows.Forms.Label();
            this.lab_Version = new System.Windows.Forms.Label();
            this.lab_Copyright = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lab_Title
            // 
            this.lab_Title.AutoSize = true;
            this.lab_Title.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lab_Title.Location = new System.Drawing.Point(12, 12);
            this.lab_Title.Name = "lab_Title";
            this.lab_Title.TabIndex = 0;
            // 
            // lab_Description
            // 
            this.lab_Description.AutoSize = true;
            this.lab_Description.Location = new System.Drawing.Point(12, 44);
            this.lab_Description.Name = "lab_Description";
            this.lab_Description.TabIndex = 1;
            // 
            // lab_Version
            // 
            this.lab_Version.AutoSize = true;
            this.lab_Version.Location = new System.Drawing.Point(12, 66);
            this.lab_Version.Name = "lab_Version";
            this.lab_Version.TabIndex = 2;
            // 
            // lab_Copyright
            // 
            this.lab_Copyright.AutoSize = true;
            this.lab_Copyright.Location = new System.Drawing.Point(12, 88);
            this.lab_Copyright.Name = "lab_Copyright";
            this.lab_Copyright.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(237, 120);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // FAboutBox
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(324, 155);
            this.Controls.Add(this.lab_Title);
            this.Controls.Add(this.lab_Description);
            this.Controls.Add(this.lab_Version);
            this.Controls.Add(this.lab_Copyright);
            this.Controls.Add(this.btnOk);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FAboutBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lab_Title;
        private System.Windows.Forms.Label lab_Description;
        private System.Windows.Forms.Label lab_Version;
        private System.Windows.Forms.Label lab_Copyright;
        private System.Windows.Forms.Button btnOk;
    }
}

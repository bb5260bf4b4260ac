namespace DrateTo.FunRedriver
{
    partial class UC_RDR_JYS13002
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
            this.grpBox_Reg = new System.Windows.Forms.GroupBox();
            this.lab_B0 = new System.Windows.Forms.Label();
            this.numUD_B0 = new System.Windows.Forms.NumericUpDown();
            this.lab_B1 = new System.Windows.Forms.Label();
            this.numUD_B1 = new System.Windows.Forms.NumericUpDown();
            this.lab_B2 = new System.Windows.Forms.Label();
            this.numUD_B2 = new System.Windows.Forms.NumericUpDown();
            this.lab_B3 = new System.Windows.Forms.Label();
            this.numUD_B3 = new System.Windows.Forms.NumericUpDown();
            this.lab_B4 = new System.Windows.Forms.Label();
            this.numUD_B4 = new System.Windows.Forms.NumericUpDown();
            this.lab_B5 = new System.Windows.Forms.Label();
            this.numUD_B5 = new System.Windows.Forms.NumericUpDown();
            this.lab_B6 = new System.Windows.Forms.Label();
            this.numUD_B6 = new System.Windows.Forms.NumericUpDown();
            this.lab_B7 = new System.Windows.Forms.Label();
            this.numUD_B7 = new System.Windows.Forms.NumericUpDown();
            this.grpBox_Reg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_B0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_B1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_B2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_B3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_B4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_B5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_B6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_B7)).BeginInit();
            this.SuspendLayout();
            // 
            // grpBox_Reg
            // 
            this.grpBox_Reg.Controls.Add(this.lab_B0);
            this.grpBox_Reg.Controls.Add(this.numUD_B0);
            this.grpBox_Reg.Controls.Add(this.lab_B1);
            this.grpBox_Reg.Controls.Add(this.numUD_B1);
            this.grpBox_Reg.Controls.Add(this.lab_B2);
            this.grpBox_Reg.Controls.Add(this.numUD_B2);
            this.grpBox_Reg.Controls.Add(this.lab_B3);
            this.grpBox_Reg.Controls.Add(this.numUD_B3);
            this.grpBox_Reg.Controls.Add(this.lab_B4);
            this.grpBox_Reg.Controls.Add(this.numUD_B4);
            this.grpBox_Reg.Controls.Add(this.lab_B5);
            this.grpBox_Reg.Controls.Add(this.numUD_B5);
            this.grpBox_Reg.Controls.Add(this.lab_B6);
            this.grpBox_Reg.Controls.Add(this.numUD_B6);
            this.grpBox_Reg.Controls.Add(this.lab_B7);
            this.grpBox_Reg.Controls.Add(this.numUD_B7);
            this.grpBox_Reg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBox_Reg.Location = new System.Drawing.Point(0, 0);
            this.grpBox_Reg.Name = "grpBox_Reg";
            this.grpBox_Reg.Size = new System.Drawing.Size(600, 202);
            this.grpBox_Reg.TabIndex = 0;
            this.grpBox_Reg.TabStop = false;
            this.grpBox_Reg.Text = "JYS13002";
            // 
            // lab_B0
            // 
            this.lab_B0.AutoSize = true;
            this.lab_B0.Location = new System.Drawing.Point(16, 35);
            this.lab_B0.Name = "lab_B0";
            this.lab_B0.Size = new System.Drawing.Size(110, 20);
            this.lab_B0.TabIndex = 0;
            this.lab_B0.Text = "B0 (Reg 00h)";
            // 
            // numUD_B0
            // 
            this.numUD_B0.Hexadecimal = true;
            this.numUD_B0.Location = new System.Drawing.Point(146, 32);
            this.numUD_B0.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_B0.Name = "numUD_B0";
            this.numUD_B0.Size = new System.Drawing.Size(80, 26);
            this.numUD_B0.TabIndex = 1;
            this.numUD_B0.ValueChanged += new System.EventHandler(this.numUD_B_ValueChanged);
            // 
            // lab_B1
            // 
            this.lab_B1.AutoSize = true;
            this.lab_B1.Location = new System.Drawing.Point(16, 75);
            this.lab_B1.Name = "lab_B1";
            this.lab_B1.Size = new System.Drawing.Size(110, 20);
            this.lab_B1.TabIndex = 2;
            this.lab_B1.Text = "B1 (Reg 01h)";
            // 
            // numUD_B1
            // 
            this.numUD_B1.Hexadecimal = true;
            this.numUD_B1.Location = new System.Drawing.Point(146, 72);
            this.numUD_B1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_B1.Name = "numUD_B1";
            this.numUD_B1.Size = new System.Drawing.Size(80, 26);
            this.numUD_B1.TabIndex = 3;
            this.numUD_B1.ValueChanged += new System.EventHandler(this.numUD_B_ValueChanged);
            // 
            // lab_B2
            // 
            this.lab_B2.AutoSize = true;
            this.lab_B2.Location = new System.Drawing.Point(16, 115);
            this.lab_B2.Name = "lab_B2";
            this.lab_B2.Size = new System.Drawing.Size(110, 20);
            this.lab_B2.TabIndex = 4;
            this.lab_B2.Text = "B2 (Reg 02h)";
            // 
            // numUD_B2
            // 
            this.numUD_B2.Hexadecimal = true;
            this.numUD_B2.Location = new System.Drawing.Point(146, 112);
            this.numUD_B2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_B2.Name = "numUD_B2";
            this.numUD_B2.Size = new System.Drawing.Size(80, 26);
            this.numUD_B2.TabIndex = 5;
            this.numUD_B2.ValueChanged += new System.EventHandler(this.numUD_B_ValueChanged);
            // 
            // lab_B3
            // 
            this.lab_B3.AutoSize = true;
            this.lab_B3.Location = new System.Drawing.Point(16, 155);
            this.lab_B3.Name = "lab_B3";
            this.lab_B3.Size = new System.Drawing.Size(110, 20);
            this.lab_B3.TabIndex = 6;
            this.lab_B3.Text = "B3 (Reg 03h)";
            // 
            // numUD_B3
            // 
            this.numUD_B3.Hexadecimal = true;
            this.numUD_B3.Location = new System.Drawing.Point(146, 152);
            this.numUD_B3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_B3.Name = "numUD_B3";
            this.numUD_B3.Size = new System.Drawing.Size(80, 26);
            this.numUD_B3.TabIndex = 7;
            this.numUD_B3.ValueChanged += new System.EventHandler(this.numUD_B_ValueChanged);
            // 
            // lab_B4
            // 
            this.lab_B4.AutoSize = true;
            this.lab_B4.Location = new System.Drawing.Point(306, 35);
            this.lab_B4.Name = "lab_B4";
            this.lab_B4.Size = new System.Drawing.Size(110, 20);
            this.lab_B4.TabIndex = 8;
            this.lab_B4.Text = "B4 (Reg 04h)";
            // 
            // numUD_B4
            // 
            this.numUD_B4.Hexadecimal = true;
            this.numUD_B4.Location = new System.Drawing.Point(436, 32);
            this.numUD_B4.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_B4.Name = "numUD_B4";
            this.numUD_B4.Size = new System.Drawing.Size(80, 26);
            this.numUD_B4.TabIndex = 9;
            this.numUD_B4.ValueChanged += new System.EventHandler(this.numUD_B_ValueChanged);
            // 
            // lab_B5
            // 
            this.lab_B5.AutoSize = true;
            this.lab_B5.Location = new System.Drawing.Point(306, 75);
            this.lab_B5.Name = "lab_B5";
            this.lab_B5.Size = new System.Drawing.Size(110, 20);
            this.lab_B5.TabIndex = 10;
            this.lab_B5.Text = "B5 (Reg 05h)";
            // 
            // numUD_B5
            // 
            this.numUD_B5.Hexadecimal = true;
            this.numUD_B5.Location = new System.Drawing.Point(436, 72);
            this.numUD_B5.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_B5.Name = "numUD_B5";
            this.numUD_B5.Size = new System.Drawing.Size(80, 26);
            this.numUD_B5.TabIndex = 11;
            this.numUD_B5.ValueChanged += new System.EventHandler(this.numUD_B_ValueChanged);
            // 
            // lab_B6
            // 
            this.lab_B6.AutoSize = true;
            this.lab_B6.Location = new System.Drawing.Point(306, 115);
            this.lab_B6.Name = "lab_B6";
            this.lab_B6.Size = new System.Drawing.Size(110, 20);
            this.lab_B6.TabIndex = 12;
            this.lab_B6.Text = "B6 (Reg 06h)";
            // 
            // numUD_B6
            // 
            this.numUD_B6.Hexadecimal = true;
            this.numUD_B6.Location = new System.Drawing.Point(436, 112);
            this.numUD_B6.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_B6.Name = "numUD_B6";
            this.numUD_B6.Size = new System.Drawing.Size(80, 26);
            this.numUD_B6.TabIndex = 13;
            this.numUD_B6.ValueChanged += new System.EventHandler(this.numUD_B_ValueChanged);
            // 
            // lab_B7
            // 
            this.lab_B7.AutoSize = true;
            this.lab_B7.Location = new System.Drawing.Point(306, 155);
            this.lab_B7.Name = "lab_B7";
            this.lab_B7.Size = new System.Drawing.Size(110, 20);
            this.lab_B7.TabIndex = 14;
            this.lab_B7.Text = "B7 (Reg 07h)";
            // 
            // numUD_B7
            // 
            this.numUD_B7.Hexadecimal = true;
            this.numUD_B7.Location = new System.Drawing.Point(436, 152);
            this.numUD_B7.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_B7.Name = "numUD_B7";
            this.numUD_B7.Size = new System.Drawing.Size(80, 26);
            this.numUD_B7.TabIndex = 15;
            this.numUD_B7.ValueChanged += new System.EventHandler(this.numUD_B_ValueChanged);
            // 
            // UC_RDR_JYS13002
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpBox_Reg);
            this.Name = "UC_RDR_JYS13002";
            this.Size = new System.Drawing.Size(600, 202);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_B0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_B1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_B2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_B3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_B4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_B5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_B6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_B7)).EndInit();
            this.grpBox_Reg.ResumeLayout(false);
            this.grpBox_Reg.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpBox_Reg;
        private System.Windows.Forms.Label lab_B0;
        private System.Windows.Forms.NumericUpDown numUD_B0;
        private System.Windows.Forms.Label lab_B1;
        private System.Windows.Forms.NumericUpDown numUD_B1;
        private System.Windows.Forms.Label lab_B2;
        private System.Windows.Forms.NumericUpDown numUD_B2;
        private System.Windows.Forms.Label lab_B3;
        private System.Windows.Forms.NumericUpDown numUD_B3;
        private System.Windows.Forms.Label lab_B4;
        private System.Windows.Forms.NumericUpDown numUD_B4;
        private System.Windows.Forms.Label lab_B5;
        private System.Windows.Forms.NumericUpDown numUD_B5;
        private System.Windows.Forms.Label lab_B6;
        private System.Windows.Forms.NumericUpDown numUD_B6;
        private System.Windows.Forms.Label lab_B7;
        private System.Windows.Forms.NumericUpDown numUD_B7;
    }
}

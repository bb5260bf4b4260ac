namespace DrateTo.PrinoRex
{
    partial class AccessTest_MediaUtil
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
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_OSD_File = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btn_OSD_Text = new System.Windows.Forms.Button();
            this.numUD_OSD_ResolutionH = new System.Windows.Forms.NumericUpDown();
            this.numUD_OSD_ResolutionW = new System.Windows.Forms.NumericUpDown();
            this.numUD_OSD_LocationY = new System.Windows.Forms.NumericUpDown();
            this.numUD_OSD_LocationX = new System.Windows.Forms.NumericUpDown();
            this.colorPicker_OSD_Background = new DrateTo.Util.ColorPicker();
            this.label5 = new System.Windows.Forms.Label();
            this.cboBox_OSD_Format = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBox_OSD_Text = new System.Windows.Forms.TextBox();
            this.colorPicker_OSD_Color = new DrateTo.Util.ColorPicker();
            this.fontPicker_OSD_Font = new DrateTo.Util.FontPicker();
            this.btn_GetMonitorMode = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_ResolutionH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_ResolutionW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_LocationY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_LocationX)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 48);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "Font";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 123);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "Text";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 73);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "Color";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_OSD_File);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.btn_OSD_Text);
            this.groupBox1.Controls.Add(this.numUD_OSD_ResolutionH);
            this.groupBox1.Controls.Add(this.numUD_OSD_ResolutionW);
            this.groupBox1.Controls.Add(this.numUD_OSD_LocationY);
            this.groupBox1.Controls.Add(this.numUD_OSD_LocationX);
            this.groupBox1.Controls.Add(this.colorPicker_OSD_Background);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cboBox_OSD_Format);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtBox_OSD_Text);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.colorPicker_OSD_Color);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.fontPicker_OSD_Font);
            this.groupBox1.Location = new System.Drawing.Point(2, 2);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(352, 223);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Generate OSD";
            // 
            // btn_OSD_File
            // 
            this.btn_OSD_File.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_OSD_File.Location = new System.Drawing.Point(175, 194);
            this.btn_OSD_File.Name = "btn_OSD_File";
            this.btn_OSD_File.Size = new System.Drawing.Size(85, 23);
            this.btn_OSD_File.TabIndex = 113;
            this.btn_OSD_File.Text = "From BMP";
            this.btn_OSD_File.UseVisualStyleBackColor = true;
            this.btn_OSD_File.Click += new System.EventHandler(this.btn_OSD_File_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 173);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(85, 20);
            this.label7.TabIndex = 124;
            this.label7.Text = "Resolution";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 148);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 20);
            this.label6.TabIndex = 123;
            this.label6.Text = "Location";
            // 
            // btn_OSD_Text
            // 
            this.btn_OSD_Text.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_OSD_Text.Location = new System.Drawing.Point(260, 194);
            this.btn_OSD_Text.Name = "btn_OSD_Text";
            this.btn_OSD_Text.Size = new System.Drawing.Size(85, 23);
            this.btn_OSD_Text.TabIndex = 111;
            this.btn_OSD_Text.Text = "From Text";
            this.btn_OSD_Text.UseVisualStyleBackColor = true;
            this.btn_OSD_Text.Click += new System.EventHandler(this.btn_OSD_Text_Click);
            // 
            // numUD_OSD_ResolutionH
            // 
            this.numUD_OSD_ResolutionH.Location = new System.Drawing.Point(139, 169);
            this.numUD_OSD_ResolutionH.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.numUD_OSD_ResolutionH.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_OSD_ResolutionH.Name = "numUD_OSD_ResolutionH";
            this.numUD_OSD_ResolutionH.Size = new System.Drawing.Size(55, 26);
            this.numUD_OSD_ResolutionH.TabIndex = 122;
            this.numUD_OSD_ResolutionH.Value = new decimal(new int[] {
            1080,
            0,
            0,
            0});
            // 
            // numUD_OSD_ResolutionW
            // 
            this.numUD_OSD_ResolutionW.Location = new System.Drawing.Point(78, 169);
            this.numUD_OSD_ResolutionW.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.numUD_OSD_ResolutionW.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_OSD_ResolutionW.Name = "numUD_OSD_ResolutionW";
            this.numUD_OSD_ResolutionW.Size = new System.Drawing.Size(55, 26);
            this.numUD_OSD_ResolutionW.TabIndex = 121;
            this.numUD_OSD_ResolutionW.Value = new decimal(new int[] {
            1920,
            0,
            0,
            0});
            // 
            // numUD_OSD_LocationY
            // 
            this.numUD_OSD_LocationY.Location = new System.Drawing.Point(139, 145);
            this.numUD_OSD_LocationY.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.numUD_OSD_LocationY.Name = "numUD_OSD_LocationY";
            this.numUD_OSD_LocationY.Size = new System.Drawing.Size(55, 26);
            this.numUD_OSD_LocationY.TabIndex = 120;
            // 
            // numUD_OSD_LocationX
            // 
            this.numUD_OSD_LocationX.Location = new System.Drawing.Point(78, 145);
            this.numUD_OSD_LocationX.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.numUD_OSD_LocationX.Name = "numUD_OSD_LocationX";
            this.numUD_OSD_LocationX.Size = new System.Drawing.Size(55, 26);
            this.numUD_OSD_LocationX.TabIndex = 119;
            // 
            // colorPicker_OSD_Background
            // 
            this.colorPicker_OSD_Background.BackColor = System.Drawing.SystemColors.Window;
            this.colorPicker_OSD_Background.Context = null;
            this.colorPicker_OSD_Background.ForeColor = System.Drawing.SystemColors.WindowText;
            this.colorPicker_OSD_Background.Location = new System.Drawing.Point(77, 95);
            this.colorPicker_OSD_Background.Name = "colorPicker_OSD_Background";
            this.colorPicker_OSD_Background.ReadOnly = false;
            this.colorPicker_OSD_Background.Size = new System.Drawing.Size(266, 26);
            this.colorPicker_OSD_Background.TabIndex = 118;
            this.colorPicker_OSD_Background.Text = "Black";
            this.colorPicker_OSD_Background.Value = System.Drawing.Color.Black;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 98);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 20);
            this.label5.TabIndex = 117;
            this.label5.Text = "Background";
            // 
            // cboBox_OSD_Format
            // 
            this.cboBox_OSD_Format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_OSD_Format.FormattingEnabled = true;
            this.cboBox_OSD_Format.Items.AddRange(new object[] {
            "8 bits - 422",
            "8 bits - 444",
            "10 bits - 422",
            "10 bits - 444"});
            this.cboBox_OSD_Format.Location = new System.Drawing.Point(78, 20);
            this.cboBox_OSD_Format.Name = "cboBox_OSD_Format";
            this.cboBox_OSD_Format.Size = new System.Drawing.Size(266, 28);
            this.cboBox_OSD_Format.TabIndex = 116;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 23);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 20);
            this.label4.TabIndex = 115;
            this.label4.Text = "Format";
            // 
            // txtBox_OSD_Text
            // 
            this.txtBox_OSD_Text.Location = new System.Drawing.Point(78, 120);
            this.txtBox_OSD_Text.Name = "txtBox_OSD_Text";
            this.txtBox_OSD_Text.Size = new System.Drawing.Size(266, 26);
            this.txtBox_OSD_Text.TabIndex = 114;
            this.txtBox_OSD_Text.Text = "OSD";
            // 
            // colorPicker_OSD_Color
            // 
            this.colorPicker_OSD_Color.BackColor = System.Drawing.SystemColors.Window;
            this.colorPicker_OSD_Color.Context = null;
            this.colorPicker_OSD_Color.ForeColor = System.Drawing.SystemColors.WindowText;
            this.colorPicker_OSD_Color.Location = new System.Drawing.Point(78, 70);
            this.colorPicker_OSD_Color.Name = "colorPicker_OSD_Color";
            this.colorPicker_OSD_Color.ReadOnly = false;
            this.colorPicker_OSD_Color.Size = new System.Drawing.Size(266, 26);
            this.colorPicker_OSD_Color.TabIndex = 113;
            this.colorPicker_OSD_Color.Text = "WhiteSmoke";
            this.colorPicker_OSD_Color.Value = System.Drawing.Color.WhiteSmoke;
            // 
            // fontPicker_OSD_Font
            // 
            this.fontPicker_OSD_Font.BackColor = System.Drawing.SystemColors.Window;
            this.fontPicker_OSD_Font.Context = null;
            this.fontPicker_OSD_Font.ForeColor = System.Drawing.SystemColors.WindowText;
            this.fontPicker_OSD_Font.Location = new System.Drawing.Point(78, 45);
            this.fontPicker_OSD_Font.Name = "fontPicker_OSD_Font";
            this.fontPicker_OSD_Font.ReadOnly = false;
            this.fontPicker_OSD_Font.Size = new System.Drawing.Size(266, 26);
            this.fontPicker_OSD_Font.TabIndex = 112;
            this.fontPicker_OSD_Font.Text = "Microsoft Sans Serif, 160pt, style=Bold";
            this.fontPicker_OSD_Font.Value = new System.Drawing.Font("Microsoft Sans Serif", 160F, System.Drawing.FontStyle.Bold);
            // 
            // btn_GetMonitorMode
            // 
            this.btn_GetMonitorMode.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_GetMonitorMode.Location = new System.Drawing.Point(374, 3);
            this.btn_GetMonitorMode.Name = "btn_GetMonitorMode";
            this.btn_GetMonitorMode.Size = new System.Drawing.Size(130, 23);
            this.btn_GetMonitorMode.TabIndex = 112;
            this.btn_GetMonitorMode.Text = "Get Monitor Mode";
            this.btn_GetMonitorMode.UseVisualStyleBackColor = true;
            this.btn_GetMonitorMode.Click += new System.EventHandler(this.btn_GetMonitorMode_Click);
            // 
            // AccessTest_MediaUtil
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.btn_GetMonitorMode);
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "AccessTest_MediaUtil";
            this.Size = new System.Drawing.Size(584, 280);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_ResolutionH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_ResolutionW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_LocationY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_OSD_LocationX)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_OSD_Text;
        private System.Windows.Forms.TextBox txtBox_OSD_Text;
        private DrateTo.Util.ColorPicker colorPicker_OSD_Color;
        private DrateTo.Util.FontPicker fontPicker_OSD_Font;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboBox_OSD_Format;
        private System.Windows.Forms.Button btn_GetMonitorMode;
        private DrateTo.Util.ColorPicker colorPicker_OSD_Background;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numUD_OSD_ResolutionH;
        private System.Windows.Forms.NumericUpDown numUD_OSD_ResolutionW;
        private System.Windows.Forms.NumericUpDown numUD_OSD_LocationY;
        private System.Windows.Forms.NumericUpDown numUD_OSD_LocationX;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btn_OSD_File;
    }
}

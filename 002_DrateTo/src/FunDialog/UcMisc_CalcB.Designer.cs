namespace DrateTo.FunDialog
{
    partial class UcMisc_CalcB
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
            this.btn_CalcB_Clear = new System.Windows.Forms.Button();
            this.txtBox_BinData0 = new System.Windows.Forms.TextBox();
            this.numUD_L = new System.Windows.Forms.NumericUpDown();
            this.numUD_H = new System.Windows.Forms.NumericUpDown();
            this.txtBox_BinDataVal = new System.Windows.Forms.TextBox();
            this.txtBox_BinDataMsk = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.numUD_V_from = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.numUD_U_from = new System.Windows.Forms.NumericUpDown();
            this.numUD_Y_from = new System.Windows.Forms.NumericUpDown();
            this.numUD_V_to = new System.Windows.Forms.NumericUpDown();
            this.numUD_Y_to = new System.Windows.Forms.NumericUpDown();
            this.numUD_U_to = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox_B = new System.Windows.Forms.TextBox();
            this.textBox_KB = new System.Windows.Forms.TextBox();
            this.txtBox_BinData1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.hexEdit_YUV = new DrateTo.Util.HexEdit();
            this.clrPicker_RGB_from = new DrateTo.Util.ColorPicker();
            this.clrPicker_RGB_to = new DrateTo.Util.ColorPicker();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_H)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_V_from)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_U_from)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Y_from)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_V_to)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Y_to)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_U_to)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_CalcB_Clear
            // 
            this.btn_CalcB_Clear.Location = new System.Drawing.Point(403, 72);
            this.btn_CalcB_Clear.Name = "btn_CalcB_Clear";
            this.btn_CalcB_Clear.Size = new System.Drawing.Size(75, 23);
            this.btn_CalcB_Clear.TabIndex = 22;
            this.btn_CalcB_Clear.Text = "Clear All";
            this.btn_CalcB_Clear.UseVisualStyleBackColor = true;
            this.btn_CalcB_Clear.Click += new System.EventHandler(this.btn_CalcB_Clear_Click);
            // 
            // txtBox_BinData0
            // 
            this.txtBox_BinData0.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox_BinData0.Location = new System.Drawing.Point(26, 70);
            this.txtBox_BinData0.Name = "txtBox_BinData0";
            this.txtBox_BinData0.Size = new System.Drawing.Size(95, 36);
            this.txtBox_BinData0.TabIndex = 25;
            this.txtBox_BinData0.TextChanged += new System.EventHandler(this.txtBox_BinData0_TextChanged);
            // 
            // numUD_L
            // 
            this.numUD_L.Location = new System.Drawing.Point(79, 181);
            this.numUD_L.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_L.Name = "numUD_L";
            this.numUD_L.Size = new System.Drawing.Size(50, 20);
            this.numUD_L.TabIndex = 27;
            this.numUD_L.ValueChanged += new System.EventHandler(this.numUD_L_ValueChanged);
            // 
            // numUD_H
            // 
            this.numUD_H.Location = new System.Drawing.Point(26, 181);
            this.numUD_H.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numUD_H.Name = "numUD_H";
            this.numUD_H.Size = new System.Drawing.Size(50, 20);
            this.numUD_H.TabIndex = 26;
            this.numUD_H.ValueChanged += new System.EventHandler(this.numUD_H_ValueChanged);
            // 
            // txtBox_BinDataVal
            // 
            this.txtBox_BinDataVal.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox_BinDataVal.Location = new System.Drawing.Point(26, 125);
            this.txtBox_BinDataVal.Name = "txtBox_BinDataVal";
            this.txtBox_BinDataVal.Size = new System.Drawing.Size(95, 36);
            this.txtBox_BinDataVal.TabIndex = 28;
            // 
            // txtBox_BinDataMsk
            // 
            this.txtBox_BinDataMsk.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox_BinDataMsk.Location = new System.Drawing.Point(26, 152);
            this.txtBox_BinDataMsk.Name = "txtBox_BinDataMsk";
            this.txtBox_BinDataMsk.Size = new System.Drawing.Size(95, 36);
            this.txtBox_BinDataMsk.TabIndex = 29;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(1, 138);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 20);
            this.label1.TabIndex = 30;
            this.label1.Text = "VAL";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(1, 166);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 20);
            this.label2.TabIndex = 31;
            this.label2.Text = "MSK";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(1, 188);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 20);
            this.label3.TabIndex = 32;
            this.label3.Text = "H-L";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.hexEdit_YUV);
            this.groupBox1.Controls.Add(this.clrPicker_RGB_from);
            this.groupBox1.Controls.Add(this.clrPicker_RGB_to);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.numUD_V_from);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.numUD_U_from);
            this.groupBox1.Controls.Add(this.numUD_Y_from);
            this.groupBox1.Controls.Add(this.numUD_V_to);
            this.groupBox1.Controls.Add(this.numUD_Y_to);
            this.groupBox1.Controls.Add(this.numUD_U_to);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Location = new System.Drawing.Point(3, 239);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(353, 100);
            this.groupBox1.TabIndex = 208;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Convert";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 22);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(45, 13);
            this.label15.TabIndex = 192;
            this.label15.Text = "To YUV";
            // 
            // numUD_V_from
            // 
            this.numUD_V_from.Location = new System.Drawing.Point(152, 45);
            this.numUD_V_from.Maximum = new decimal(new int[] { 1023, 0, 0, 0 });
            this.numUD_V_from.Name = "numUD_V_from";
            this.numUD_V_from.Size = new System.Drawing.Size(50, 20);
            this.numUD_V_from.TabIndex = 196;
            this.numUD_V_from.ValueChanged += new System.EventHandler(this.numUD_V_from_ValueChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 50);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(46, 13);
            this.label16.TabIndex = 197;
            this.label16.Text = "To RGB";
            // 
            // numUD_U_from
            // 
            this.numUD_U_from.Location = new System.Drawing.Point(101, 45);
            this.numUD_U_from.Maximum = new decimal(new int[] { 1023, 0, 0, 0 });
            this.numUD_U_from.Name = "numUD_U_from";
            this.numUD_U_from.Size = new System.Drawing.Size(50, 20);
            this.numUD_U_from.TabIndex = 195;
            this.numUD_U_from.ValueChanged += new System.EventHandler(this.numUD_U_from_ValueChanged);
            // 
            // numUD_Y_from
            // 
            this.numUD_Y_from.Location = new System.Drawing.Point(50, 45);
            this.numUD_Y_from.Maximum = new decimal(new int[] { 1023, 0, 0, 0 });
            this.numUD_Y_from.Name = "numUD_Y_from";
            this.numUD_Y_from.Size = new System.Drawing.Size(50, 20);
            this.numUD_Y_from.TabIndex = 194;
            this.numUD_Y_from.ValueChanged += new System.EventHandler(this.numUD_Y_from_ValueChanged);
            // 
            // numUD_V_to
            // 
            this.numUD_V_to.Location = new System.Drawing.Point(295, 17);
            this.numUD_V_to.Maximum = new decimal(new int[] { 1023, 0, 0, 0 });
            this.numUD_V_to.Name = "numUD_V_to";
            this.numUD_V_to.Size = new System.Drawing.Size(50, 20);
            this.numUD_V_to.TabIndex = 191;
            // 
            // numUD_Y_to
            // 
            this.numUD_Y_to.Location = new System.Drawing.Point(193, 17);
            this.numUD_Y_to.Maximum = new decimal(new int[] { 1023, 0, 0, 0 });
            this.numUD_Y_to.Name = "numUD_Y_to";
            this.numUD_Y_to.Size = new System.Drawing.Size(50, 20);
            this.numUD_Y_to.TabIndex = 189;
            // 
            // numUD_U_to
            // 
            this.numUD_U_to.Location = new System.Drawing.Point(244, 17);
            this.numUD_U_to.Maximum = new decimal(new int[] { 1023, 0, 0, 0 });
            this.numUD_U_to.Name = "numUD_U_to";
            this.numUD_U_to.Size = new System.Drawing.Size(50, 20);
            this.numUD_U_to.TabIndex = 190;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(172, 20);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(19, 13);
            this.label14.TabIndex = 205;
            this.label14.Text = ">>";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(203, 48);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(19, 13);
            this.label17.TabIndex = 206;
            this.label17.Text = ">>";
            // 
            // textBox_B
            // 
            this.textBox_B.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_B.Location = new System.Drawing.Point(151, 70);
            this.textBox_B.Name = "textBox_B";
            this.textBox_B.Size = new System.Drawing.Size(95, 36);
            this.textBox_B.TabIndex = 209;
            // 
            // textBox_KB
            // 
            this.textBox_KB.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_KB.Location = new System.Drawing.Point(297, 70);
            this.textBox_KB.Name = "textBox_KB";
            this.textBox_KB.Size = new System.Drawing.Size(95, 36);
            this.textBox_KB.TabIndex = 210;
            // 
            // txtBox_BinData1
            // 
            this.txtBox_BinData1.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox_BinData1.Location = new System.Drawing.Point(26, 98);
            this.txtBox_BinData1.Name = "txtBox_BinData1";
            this.txtBox_BinData1.Size = new System.Drawing.Size(95, 36);
            this.txtBox_BinData1.TabIndex = 211;
            this.txtBox_BinData1.TextChanged += new System.EventHandler(this.txtBox_BinData1_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(125, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 20);
            this.label4.TabIndex = 212;
            this.label4.Text = "DEC";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(250, 76);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 20);
            this.label5.TabIndex = 213;
            this.label5.Text = "DEC(KB)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(120, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 13);
            this.label6.TabIndex = 208;
            this.label6.Text = "HEX";
            // 
            // hexEdit_YUV
            // 
            this.hexEdit_YUV.Location = new System.Drawing.Point(50, 71);
            this.hexEdit_YUV.Margin = new System.Windows.Forms.Padding(2);
            this.hexEdit_YUV.MaxLength = 6;
            this.hexEdit_YUV.Name = "hexEdit_YUV";
            this.hexEdit_YUV.Size = new System.Drawing.Size(68, 20);
            this.hexEdit_YUV.TabIndex = 207;
            this.hexEdit_YUV.TextChanged += new System.EventHandler(this.hexEdit_YUV_TextChanged);
            // 
            // clrPicker_RGB_from
            // 
            this.clrPicker_RGB_from.BackColor = System.Drawing.SystemColors.Window;
            this.clrPicker_RGB_from.Context = null;
            this.clrPicker_RGB_from.ForeColor = System.Drawing.SystemColors.WindowText;
            this.clrPicker_RGB_from.Location = new System.Drawing.Point(50, 17);
            this.clrPicker_RGB_from.Name = "clrPicker_RGB_from";
            this.clrPicker_RGB_from.ReadOnly = false;
            this.clrPicker_RGB_from.Size = new System.Drawing.Size(122, 20);
            this.clrPicker_RGB_from.TabIndex = 188;
            this.clrPicker_RGB_from.Text = "White";
            this.clrPicker_RGB_from.Value = System.Drawing.Color.White;
            this.clrPicker_RGB_from.ValueChanged += new System.EventHandler(this.clrPicker_RGB_from_ValueChanged);
            // 
            // clrPicker_RGB_to
            // 
            this.clrPicker_RGB_to.BackColor = System.Drawing.SystemColors.Window;
            this.clrPicker_RGB_to.Context = null;
            this.clrPicker_RGB_to.ForeColor = System.Drawing.SystemColors.WindowText;
            this.clrPicker_RGB_to.Location = new System.Drawing.Point(224, 45);
            this.clrPicker_RGB_to.Name = "clrPicker_RGB_to";
            this.clrPicker_RGB_to.ReadOnly = false;
            this.clrPicker_RGB_to.Size = new System.Drawing.Size(122, 20);
            this.clrPicker_RGB_to.TabIndex = 193;
            this.clrPicker_RGB_to.Text = "White";
            this.clrPicker_RGB_to.Value = System.Drawing.Color.White;
            // 
            // UcMisc_CalcB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtBox_BinData1);
            this.Controls.Add(this.textBox_KB);
            this.Controls.Add(this.textBox_B);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtBox_BinDataMsk);
            this.Controls.Add(this.txtBox_BinDataVal);
            this.Controls.Add(this.numUD_L);
            this.Controls.Add(this.numUD_H);
            this.Controls.Add(this.txtBox_BinData0);
            this.Controls.Add(this.btn_CalcB_Clear);
            this.Name = "UcMisc_CalcB";
            this.Size = new System.Drawing.Size(847, 409);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_H)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_V_from)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_U_from)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Y_from)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_V_to)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Y_to)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_U_to)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btn_CalcB_Clear;
        private System.Windows.Forms.TextBox txtBox_BinData0;
        private System.Windows.Forms.NumericUpDown numUD_L;
        private System.Windows.Forms.NumericUpDown numUD_H;
        private System.Windows.Forms.TextBox txtBox_BinDataVal;
        private System.Windows.Forms.TextBox txtBox_BinDataMsk;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private DrateTo.Util.ColorPicker clrPicker_RGB_from;
        private DrateTo.Util.ColorPicker clrPicker_RGB_to;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown numUD_V_from;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown numUD_U_from;
        private System.Windows.Forms.NumericUpDown numUD_Y_from;
        private System.Windows.Forms.NumericUpDown numUD_V_to;
        private System.Windows.Forms.NumericUpDown numUD_Y_to;
        private System.Windows.Forms.NumericUpDown numUD_U_to;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBox_B;
        private System.Windows.Forms.TextBox textBox_KB;
        private System.Windows.Forms.TextBox txtBox_BinData1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private DrateTo.Util.HexEdit hexEdit_YUV;
        private System.Windows.Forms.Label label6;
    }
}

namespace DrateTo
{
    partial class UcPd_PDO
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
            this.grpBox_Encode = new System.Windows.Forms.GroupBox();
            this.lab_Type = new System.Windows.Forms.Label();
            this.cboBox_Type = new System.Windows.Forms.ComboBox();
            this.lab_Value1 = new System.Windows.Forms.Label();
            this.numUD_Value1 = new System.Windows.Forms.NumericUpDown();
            this.lab_Value2 = new System.Windows.Forms.Label();
            this.numUD_Value2 = new System.Windows.Forms.NumericUpDown();
            this.lab_Value3 = new System.Windows.Forms.Label();
            this.numUD_Value3 = new System.Windows.Forms.NumericUpDown();
            this.btn_Encode = new System.Windows.Forms.Button();
            this.lab_Pdo = new System.Windows.Forms.Label();
            this.txtBox_Pdo = new System.Windows.Forms.TextBox();
            this.lab_Msg = new System.Windows.Forms.Label();
            this.cboBox_Msg = new System.Windows.Forms.ComboBox();
            this.lab_Spec = new System.Windows.Forms.Label();
            this.cboBox_Spec = new System.Windows.Forms.ComboBox();
            this.btn_Decode = new System.Windows.Forms.Button();
            this.txtBox_Result = new System.Windows.Forms.TextBox();
            this.grpBox_Encode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Value1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Value2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Value3)).BeginInit();
            this.SuspendLayout();
            // 
            // grpBox_Encode
            // 
            this.grpBox_Encode.Controls.Add(this.lab_Type);
            this.grpBox_Encode.Controls.Add(this.cboBox_Type);
            this.grpBox_Encode.Controls.Add(this.lab_Value1);
            this.grpBox_Encode.Controls.Add(this.numUD_Value1);
            this.grpBox_Encode.Controls.Add(this.lab_Value2);
            this.grpBox_Encode.Controls.Add(this.numUD_Value2);
            this.grpBox_Encode.Controls.Add(this.lab_Value3);
            this.grpBox_Encode.Controls.Add(this.numUD_Value3);
            this.grpBox_Encode.Controls.Add(this.btn_Encode);
            this.grpBox_Encode.Location = new System.Drawing.Point(6, 6);
            this.grpBox_Encode.Name = "grpBox_Encode";
            this.grpBox_Encode.Size = new System.Drawing.Size(300, 160);
            this.grpBox_Encode.TabIndex = 0;
            this.grpBox_Encode.TabStop = false;
            this.grpBox_Encode.Text = "Encode";
            // 
            // lab_Type
            // 
            this.lab_Type.AutoSize = true;
            this.lab_Type.Location = new System.Drawing.Point(8, 22);
            this.lab_Type.Name = "lab_Type";
            this.lab_Type.TabIndex = 0;
            this.lab_Type.Text = "Type";
            // 
            // cboBox_Type
            // 
            this.cboBox_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_Type.Location = new System.Drawing.Point(110, 19);
            this.cboBox_Type.Name = "cboBox_Type";
            this.cboBox_Type.Size = new System.Drawing.Size(180, 21);
            this.cboBox_Type.TabIndex = 1;
            this.cboBox_Type.SelectedIndexChanged += new System.EventHandler(this.cboBox_Type_SelectedIndexChanged);
            // 
            // lab_Value1
            // 
            this.lab_Value1.AutoSize = true;
            this.lab_Value1.Location = new System.Drawing.Point(8, 50);
            this.lab_Value1.Name = "lab_Value1";
            this.lab_Value1.TabIndex = 2;
            this.lab_Value1.Text = "Voltage (V)";
            // 
            // numUD_Value1
            // 
            this.numUD_Value1.DecimalPlaces = 2;
            this.numUD_Value1.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.numUD_Value1.Location = new System.Drawing.Point(110, 47);
            this.numUD_Value1.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numUD_Value1.Name = "numUD_Value1";
            this.numUD_Value1.Size = new System.Drawing.Size(80, 20);
            this.numUD_Value1.TabIndex = 3;
            this.numUD_Value1.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // lab_Value2
            // 
            this.lab_Value2.AutoSize = true;
            this.lab_Value2.Location = new System.Drawing.Point(8, 76);
            this.lab_Value2.Name = "lab_Value2";
            this.lab_Value2.TabIndex = 4;
            this.lab_Value2.Text = "Min Voltage (V)";
            // 
            // numUD_Value2
            // 
            this.numUD_Value2.DecimalPlaces = 2;
            this.numUD_Value2.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.numUD_Value2.Location = new System.Drawing.Point(110, 73);
            this.numUD_Value2.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numUD_Value2.Name = "numUD_Value2";
            this.numUD_Value2.Size = new System.Drawing.Size(80, 20);
            this.numUD_Value2.TabIndex = 5;
            // 
            // lab_Value3
            // 
            this.lab_Value3.AutoSize = true;
            this.lab_Value3.Location = new System.Drawing.Point(8, 102);
            this.lab_Value3.Name = "lab_Value3";
            this.lab_Value3.TabIndex = 6;
            this.lab_Value3.Text = "Current (A)";
            // 
            // numUD_Value3
            // 
            this.numUD_Value3.DecimalPlaces = 2;
            this.numUD_Value3.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numUD_Value3.Location = new System.Drawing.Point(110, 99);
            this.numUD_Value3.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.numUD_Value3.Name = "numUD_Value3";
            this.numUD_Value3.Size = new System.Drawing.Size(80, 20);
            this.numUD_Value3.TabIndex = 7;
            this.numUD_Value3.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // btn_Encode
            // 
            this.btn_Encode.Location = new System.Drawing.Point(215, 127);
            this.btn_Encode.Name = "btn_Encode";
            this.btn_Encode.Size = new System.Drawing.Size(75, 23);
            this.btn_Encode.TabIndex = 8;
            this.btn_Encode.Text = "Encode";
            this.btn_Encode.UseVisualStyleBackColor = true;
            this.btn_Encode.Click += new System.EventHandler(this.btn_Encode_Click);
            // 
            // lab_Pdo
            // 
            this.lab_Pdo.AutoSize = true;
            this.lab_Pdo.Location = new System.Drawing.Point(320, 10);
            this.lab_Pdo.Name = "lab_Pdo";
            this.lab_Pdo.TabIndex = 1;
            this.lab_Pdo.Text = "PDO (hex, 32 bits each)";
            // 
            // txtBox_Pdo
            // 
            this.txtBox_Pdo.Location = new System.Drawing.Point(320, 27);
            this.txtBox_Pdo.Name = "txtBox_Pdo";
            this.txtBox_Pdo.Size = new System.Drawing.Size(400, 20);
            this.txtBox_Pdo.TabIndex = 2;
            // 
            // lab_Msg
            // 
            this.lab_Msg.AutoSize = true;
            this.lab_Msg.Location = new System.Drawing.Point(320, 58);
            this.lab_Msg.Name = "lab_Msg";
            this.lab_Msg.TabIndex = 3;
            this.lab_Msg.Text = "Message";
            // 
            // cboBox_Msg
            // 
            this.cboBox_Msg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_Msg.Location = new System.Drawing.Point(380, 55);
            this.cboBox_Msg.Name = "cboBox_Msg";
            this.cboBox_Msg.Size = new System.Drawing.Size(150, 21);
            this.cboBox_Msg.TabIndex = 4;
            // 
            // lab_Spec
            // 
            this.lab_Spec.AutoSize = true;
            this.lab_Spec.Location = new System.Drawing.Point(540, 58);
            this.lab_Spec.Name = "lab_Spec";
            this.lab_Spec.TabIndex = 5;
            this.lab_Spec.Text = "PD Rev.";
            // 
            // cboBox_Spec
            // 
            this.cboBox_Spec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_Spec.Location = new System.Drawing.Point(590, 55);
            this.cboBox_Spec.Name = "cboBox_Spec";
            this.cboBox_Spec.Size = new System.Drawing.Size(50, 21);
            this.cboBox_Spec.TabIndex = 6;
            // 
            // btn_Decode
            // 
            this.btn_Decode.Location = new System.Drawing.Point(645, 54);
            this.btn_Decode.Name = "btn_Decode";
            this.btn_Decode.Size = new System.Drawing.Size(75, 23);
            this.btn_Decode.TabIndex = 7;
            this.btn_Decode.Text = "Decode";
            this.btn_Decode.UseVisualStyleBackColor = true;
            this.btn_Decode.Click += new System.EventHandler(this.btn_Decode_Click);
            // 
            // txtBox_Result
            // 
            this.txtBox_Result.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBox_Result.Font = new System.Drawing.Font("Consolas", 9F);
            this.txtBox_Result.Location = new System.Drawing.Point(6, 172);
            this.txtBox_Result.Multiline = true;
            this.txtBox_Result.Name = "txtBox_Result";
            this.txtBox_Result.ReadOnly = true;
            this.txtBox_Result.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtBox_Result.Size = new System.Drawing.Size(714, 280);
            this.txtBox_Result.TabIndex = 8;
            this.txtBox_Result.WordWrap = false;
            // 
            // UcPd_PDO
            // 
            this.Controls.Add(this.grpBox_Encode);
            this.Controls.Add(this.lab_Pdo);
            this.Controls.Add(this.txtBox_Pdo);
            this.Controls.Add(this.lab_Msg);
            this.Controls.Add(this.cboBox_Msg);
            this.Controls.Add(this.lab_Spec);
            this.Controls.Add(this.cboBox_Spec);
            this.Controls.Add(this.btn_Decode);
            this.Controls.Add(this.txtBox_Result);
            this.Name = "UcPd_PDO";
            this.Size = new System.Drawing.Size(726, 458);
            this.grpBox_Encode.ResumeLayout(false);
            this.grpBox_Encode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Value1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Value2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Value3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox grpBox_Encode;
        private System.Windows.Forms.Label lab_Type;
        private System.Windows.Forms.ComboBox cboBox_Type;
        private System.Windows.Forms.Label lab_Value1;
        private System.Windows.Forms.NumericUpDown numUD_Value1;
        private System.Windows.Forms.Label lab_Value2;
        private System.Windows.Forms.NumericUpDown numUD_Value2;
        private System.Windows.Forms.Label lab_Value3;
        private System.Windows.Forms.NumericUpDown numUD_Value3;
        private System.Windows.Forms.Button btn_Encode;
        private System.Windows.Forms.Label lab_Pdo;
        private System.Windows.Forms.TextBox txtBox_Pdo;
        private System.Windows.Forms.Label lab_Msg;
        private System.Windows.Forms.ComboBox cboBox_Msg;
        private System.Windows.Forms.Label lab_Spec;
        private System.Windows.Forms.ComboBox cboBox_Spec;
        private System.Windows.Forms.Button btn_Decode;
        private System.Windows.Forms.TextBox txtBox_Result;
    }
}

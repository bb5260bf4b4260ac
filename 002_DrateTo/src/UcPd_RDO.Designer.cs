namespace DrateTo
{
    partial class UcPd_RDO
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
            this.lab_ObjPos = new System.Windows.Forms.Label();
            this.numUD_ObjPos = new System.Windows.Forms.NumericUpDown();
            this.chkBox_GiveBack = new System.Windows.Forms.CheckBox();
            this.chkBox_CapMismatch = new System.Windows.Forms.CheckBox();
            this.chkBox_UsbComm = new System.Windows.Forms.CheckBox();
            this.chkBox_NoSuspend = new System.Windows.Forms.CheckBox();
            this.chkBox_Unchunked = new System.Windows.Forms.CheckBox();
            this.lab_Value1 = new System.Windows.Forms.Label();
            this.numUD_Value1 = new System.Windows.Forms.NumericUpDown();
            this.lab_Value2 = new System.Windows.Forms.Label();
            this.numUD_Value2 = new System.Windows.Forms.NumericUpDown();
            this.btn_Encode = new System.Windows.Forms.Button();
            this.lab_Rdo = new System.Windows.Forms.Label();
            this.txtBox_Rdo = new System.Windows.Forms.TextBox();
            this.btn_Decode = new System.Windows.Forms.Button();
            this.txtBox_Result = new System.Windows.Forms.TextBox();
            this.grpBox_Encode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ObjPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Value1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Value2)).BeginInit();
            this.SuspendLayout();
            // 
            // grpBox_Encode
            // 
            this.grpBox_Encode.Controls.Add(this.lab_Type);
            this.grpBox_Encode.Controls.Add(this.cboBox_Type);
            this.grpBox_Encode.Controls.Add(this.lab_ObjPos);
            this.grpBox_Encode.Controls.Add(this.numUD_ObjPos);
            this.grpBox_Encode.Controls.Add(this.chkBox_GiveBack);
            this.grpBox_Encode.Controls.Add(this.chkBox_CapMismatch);
            this.grpBox_Encode.Controls.Add(this.chkBox_UsbComm);
            this.grpBox_Encode.Controls.Add(this.chkBox_NoSuspend);
            this.grpBox_Encode.Controls.Add(this.chkBox_Unchunked);
            this.grpBox_Encode.Controls.Add(this.lab_Value1);
            this.grpBox_Encode.Controls.Add(this.numUD_Value1);
            this.grpBox_Encode.Controls.Add(this.lab_Value2);
            this.grpBox_Encode.Controls.Add(this.numUD_Value2);
            this.grpBox_Encode.Controls.Add(this.btn_Encode);
            this.grpBox_Encode.Location = new System.Drawing.Point(6, 6);
            this.grpBox_Encode.Name = "grpBox_Encode";
            this.grpBox_Encode.Size = new System.Drawing.Size(300, 226);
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
            this.cboBox_Type.Location = new System.Drawing.Point(130, 19);
            this.cboBox_Type.Name = "cboBox_Type";
            this.cboBox_Type.TabIndex = 1;
            this.cboBox_Type.Size = new System.Drawing.Size(160, 21);
            this.cboBox_Type.SelectedIndexChanged += new System.EventHandler(this.cboBox_Type_SelectedIndexChanged);
            // 
            // lab_ObjPos
            // 
            this.lab_ObjPos.AutoSize = true;
            this.lab_ObjPos.Location = new System.Drawing.Point(8, 50);
            this.lab_ObjPos.Name = "lab_ObjPos";
            this.lab_ObjPos.TabIndex = 2;
            this.lab_ObjPos.Text = "Object Position";
            // 
            // numUD_ObjPos
            // 
            this.numUD_ObjPos.Location = new System.Drawing.Point(130, 47);
            this.numUD_ObjPos.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numUD_ObjPos.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUD_ObjPos.Name = "numUD_ObjPos";
            this.numUD_ObjPos.TabIndex = 3;
            this.numUD_ObjPos.Size = new System.Drawing.Size(80, 20);
            this.numUD_ObjPos.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // chkBox_GiveBack
            // 
            this.chkBox_GiveBack.AutoSize = true;
            this.chkBox_GiveBack.Location = new System.Drawing.Point(8, 74);
            this.chkBox_GiveBack.Name = "chkBox_GiveBack";
            this.chkBox_GiveBack.TabIndex = 4;
            this.chkBox_GiveBack.Text = "GiveBack";
            this.chkBox_GiveBack.UseVisualStyleBackColor = true;
            // 
            // chkBox_CapMismatch
            // 
            this.chkBox_CapMismatch.AutoSize = true;
            this.chkBox_CapMismatch.Location = new System.Drawing.Point(160, 74);
            this.chkBox_CapMismatch.Name = "chkBox_CapMismatch";
            this.chkBox_CapMismatch.TabIndex = 5;
            this.chkBox_CapMismatch.Text = "Capability Mismatch";
            this.chkBox_CapMismatch.UseVisualStyleBackColor = true;
            // 
            // chkBox_UsbComm
            // 
            this.chkBox_UsbComm.AutoSize = true;
            this.chkBox_UsbComm.Location = new System.Drawing.Point(8, 96);
            this.chkBox_UsbComm.Name = "chkBox_UsbComm";
            this.chkBox_UsbComm.TabIndex = 6;
            this.chkBox_UsbComm.Text = "USB Comm. Capable";
            this.chkBox_UsbComm.UseVisualStyleBackColor = true;
            // 
            // chkBox_NoSuspend
            // 
            this.chkBox_NoSuspend.AutoSize = true;
            this.chkBox_NoSuspend.Location = new System.Drawing.Point(160, 96);
            this.chkBox_NoSuspend.Name = "chkBox_NoSuspend";
            this.chkBox_NoSuspend.TabIndex = 7;
            this.chkBox_NoSuspend.Text = "No USB Suspend";
            this.chkBox_NoSuspend.UseVisualStyleBackColor = true;
            // 
            // chkBox_Unchunked
            // 
            this.chkBox_Unchunked.AutoSize = true;
            this.chkBox_Unchunked.Location = new System.Drawing.Point(8, 118);
            this.chkBox_Unchunked.Name = "chkBox_Unchunked";
            this.chkBox_Unchunked.TabIndex = 8;
            this.chkBox_Unchunked.Text = "Unchunked Ext. Messages";
            this.chkBox_Unchunked.UseVisualStyleBackColor = true;
            // 
            // lab_Value1
            // 
            this.lab_Value1.AutoSize = true;
            this.lab_Value1.Location = new System.Drawing.Point(8, 146);
            this.lab_Value1.Name = "lab_Value1";
            this.lab_Value1.TabIndex = 9;
            this.lab_Value1.Text = "Operating Current (A)";
            // 
            // numUD_Value1
            // 
            this.numUD_Value1.DecimalPlaces = 2;
            this.numUD_Value1.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numUD_Value1.Location = new System.Drawing.Point(130, 143);
            this.numUD_Value1.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numUD_Value1.Name = "numUD_Value1";
            this.numUD_Value1.TabIndex = 10;
            this.numUD_Value1.Size = new System.Drawing.Size(80, 20);
            this.numUD_Value1.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // lab_Value2
            // 
            this.lab_Value2.AutoSize = true;
            this.lab_Value2.Location = new System.Drawing.Point(8, 172);
            this.lab_Value2.Name = "lab_Value2";
            this.lab_Value2.TabIndex = 11;
            this.lab_Value2.Text = "Max/Min Current (A)";
            // 
            // numUD_Value2
            // 
            this.numUD_Value2.DecimalPlaces = 2;
            this.numUD_Value2.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numUD_Value2.Location = new System.Drawing.Point(130, 169);
            this.numUD_Value2.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numUD_Value2.Name = "numUD_Value2";
            this.numUD_Value2.TabIndex = 12;
            this.numUD_Value2.Size = new System.Drawing.Size(80, 20);
            this.numUD_Value2.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // btn_Encode
            // 
            this.btn_Encode.Location = new System.Drawing.Point(215, 196);
            this.btn_Encode.Name = "btn_Encode";
            this.btn_Encode.TabIndex = 13;
            this.btn_Encode.Size = new System.Drawing.Size(75, 23);
            this.btn_Encode.Text = "Encode";
            this.btn_Encode.UseVisualStyleBackColor = true;
            this.btn_Encode.Click += new System.EventHandler(this.btn_Encode_Click);
            // 
            // lab_Rdo
            // 
            this.lab_Rdo.AutoSize = true;
            this.lab_Rdo.Location = new System.Drawing.Point(320, 10);
            this.lab_Rdo.Name = "lab_Rdo";
            this.lab_Rdo.TabIndex = 1;
            this.lab_Rdo.Text = "RDO (hex, 32 bits each)";
            // 
            // txtBox_Rdo
            // 
            this.txtBox_Rdo.Location = new System.Drawing.Point(320, 27);
            this.txtBox_Rdo.Name = "txtBox_Rdo";
            this.txtBox_Rdo.TabIndex = 2;
            this.txtBox_Rdo.Size = new System.Drawing.Size(320, 20);
            // 
            // btn_Decode
            // 
            this.btn_Decode.Location = new System.Drawing.Point(645, 26);
            this.btn_Decode.Name = "btn_Decode";
            this.btn_Decode.TabIndex = 3;
            this.btn_Decode.Size = new System.Drawing.Size(75, 23);
            this.btn_Decode.Text = "Decode";
            this.btn_Decode.UseVisualStyleBackColor = true;
            this.btn_Decode.Click += new System.EventHandler(this.btn_Decode_Click);
            // 
            // txtBox_Result
            // 
            this.txtBox_Result.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBox_Result.Font = new System.Drawing.Font("Consolas", 9F);
            this.txtBox_Result.Location = new System.Drawing.Point(6, 236);
            this.txtBox_Result.Multiline = true;
            this.txtBox_Result.Name = "txtBox_Result";
            this.txtBox_Result.TabIndex = 4;
            this.txtBox_Result.ReadOnly = true;
            this.txtBox_Result.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtBox_Result.Size = new System.Drawing.Size(714, 216);
            this.txtBox_Result.WordWrap = false;
            // 
            // UcPd_RDO
            // 
            this.Controls.Add(this.grpBox_Encode);
            this.Controls.Add(this.lab_Rdo);
            this.Controls.Add(this.txtBox_Rdo);
            this.Controls.Add(this.btn_Decode);
            this.Controls.Add(this.txtBox_Result);
            this.Name = "UcPd_RDO";
            this.Size = new System.Drawing.Size(726, 458);
            this.grpBox_Encode.ResumeLayout(false);
            this.grpBox_Encode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ObjPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Value1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Value2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox grpBox_Encode;
        private System.Windows.Forms.Label lab_Type;
        private System.Windows.Forms.ComboBox cboBox_Type;
        private System.Windows.Forms.Label lab_ObjPos;
        private System.Windows.Forms.NumericUpDown numUD_ObjPos;
        private System.Windows.Forms.CheckBox chkBox_GiveBack;
        private System.Windows.Forms.CheckBox chkBox_CapMismatch;
        private System.Windows.Forms.CheckBox chkBox_UsbComm;
        private System.Windows.Forms.CheckBox chkBox_NoSuspend;
        private System.Windows.Forms.CheckBox chkBox_Unchunked;
        private System.Windows.Forms.Label lab_Value1;
        private System.Windows.Forms.NumericUpDown numUD_Value1;
        private System.Windows.Forms.Label lab_Value2;
        private System.Windows.Forms.NumericUpDown numUD_Value2;
        private System.Windows.Forms.Button btn_Encode;
        private System.Windows.Forms.Label lab_Rdo;
        private System.Windows.Forms.TextBox txtBox_Rdo;
        private System.Windows.Forms.Button btn_Decode;
        private System.Windows.Forms.TextBox txtBox_Result;
    }
}

namespace DrateTo.PrinoRex
{
    partial class ALRATRO_Bench
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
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
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lab_T0 = new System.Windows.Forms.Label();
            this.btn_Start_U2_P = new System.Windows.Forms.Button();
            this.lab_TestCount = new System.Windows.Forms.Label();
            this.lab_FwVer = new System.Windows.Forms.Label();
            this.btn_Start_U3_P = new System.Windows.Forms.Button();
            this.panel_U2_S = new System.Windows.Forms.Panel();
            this.rdo_U2_S_OK = new System.Windows.Forms.RadioButton();
            this.rdo_U2_S_NG = new System.Windows.Forms.RadioButton();
            this.panel_U2_P = new System.Windows.Forms.Panel();
            this.rdo_U2_P_OK = new System.Windows.Forms.RadioButton();
            this.rdo_U2_P_NG = new System.Windows.Forms.RadioButton();
            this.bkWorker = new System.ComponentModel.BackgroundWorker();
            this.panel_U3_S = new System.Windows.Forms.Panel();
            this.rdo_U3_S_OK = new System.Windows.Forms.RadioButton();
            this.rdo_U3_S_NG = new System.Windows.Forms.RadioButton();
            this.panel_U3_P = new System.Windows.Forms.Panel();
            this.rdo_U3_P_OK = new System.Windows.Forms.RadioButton();
            this.rdo_U3_P_NG = new System.Windows.Forms.RadioButton();
            this.btn_BinOut = new System.Windows.Forms.Button();
            this.lab_BinOut = new System.Windows.Forms.Label();
            this.btn_Start_U2_S = new System.Windows.Forms.Button();
            this.btn_Start_U3_S = new System.Windows.Forms.Button();
            this.btn_ReadVersion = new System.Windows.Forms.Button();
            this.panel_U2_S.SuspendLayout();
            this.panel_U2_P.SuspendLayout();
            this.panel_U3_S.SuspendLayout();
            this.panel_U3_P.SuspendLayout();
            this.SuspendLayout();
            // 
            // lab_T0
            // 
            this.lab_T0.AutoSize = true;
            this.lab_T0.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.lab_T0.Location = new System.Drawing.Point(8, 11);
            this.lab_T0.Name = "lab_T0";
            this.lab_T0.Size = new System.Drawing.Size(214, 20);
            this.lab_T0.TabIndex = 10;
            this.lab_T0.Text = "插入 USB P-Side 和 S-Side : ";
            // 
            // btn_Start_U2_P
            // 
            this.btn_Start_U2_P.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.btn_Start_U2_P.Location = new System.Drawing.Point(8, 106);
            this.btn_Start_U2_P.Name = "btn_Start_U2_P";
            this.btn_Start_U2_P.Size = new System.Drawing.Size(110, 30);
            this.btn_Start_U2_P.TabIndex = 11;
            this.btn_Start_U2_P.Text = "開始測試";
            this.btn_Start_U2_P.UseVisualStyleBackColor = true;
            this.btn_Start_U2_P.Click += new System.EventHandler(this.btn_Start_U2_P_Click);
            // 
            // lab_TestCount
            // 
            this.lab_TestCount.AutoSize = true;
            this.lab_TestCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.lab_TestCount.Location = new System.Drawing.Point(223, 11);
            this.lab_TestCount.Name = "lab_TestCount";
            this.lab_TestCount.Size = new System.Drawing.Size(87, 20);
            this.lab_TestCount.TabIndex = 22;
            this.lab_TestCount.Text = "Test Count";
            // 
            // lab_FwVer
            // 
            this.lab_FwVer.AutoSize = true;
            this.lab_FwVer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.lab_FwVer.Location = new System.Drawing.Point(223, 37);
            this.lab_FwVer.Name = "lab_FwVer";
            this.lab_FwVer.Size = new System.Drawing.Size(92, 20);
            this.lab_FwVer.TabIndex = 21;
            this.lab_FwVer.Text = "FW Version";
            // 
            // btn_Start_U3_P
            // 
            this.btn_Start_U3_P.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.btn_Start_U3_P.Location = new System.Drawing.Point(8, 186);
            this.btn_Start_U3_P.Name = "btn_Start_U3_P";
            this.btn_Start_U3_P.Size = new System.Drawing.Size(110, 30);
            this.btn_Start_U3_P.TabIndex = 20;
            this.btn_Start_U3_P.Text = "USB3 P";
            this.btn_Start_U3_P.UseVisualStyleBackColor = true;
            this.btn_Start_U3_P.Click += new System.EventHandler(this.btn_Start_U3_P_Click);
            // 
            // panel_U2_S
            // 
            this.panel_U2_S.Controls.Add(this.rdo_U2_S_OK);
            this.panel_U2_S.Controls.Add(this.rdo_U2_S_NG);
            this.panel_U2_S.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.panel_U2_S.Location = new System.Drawing.Point(122, 146);
            this.panel_U2_S.Name = "panel_U2_S";
            this.panel_U2_S.Size = new System.Drawing.Size(141, 32);
            this.panel_U2_S.TabIndex = 19;
            // 
            // rdo_U2_S_OK
            // 
            this.rdo_U2_S_OK.AutoSize = true;
            this.rdo_U2_S_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.rdo_U2_S_OK.Location = new System.Drawing.Point(3, 2);
            this.rdo_U2_S_OK.Name = "rdo_U2_S_OK";
            this.rdo_U2_S_OK.Size = new System.Drawing.Size(55, 28);
            this.rdo_U2_S_OK.TabIndex = 0;
            this.rdo_U2_S_OK.TabStop = true;
            this.rdo_U2_S_OK.Text = "OK";
            this.rdo_U2_S_OK.UseVisualStyleBackColor = true;
            this.rdo_U2_S_OK.CheckedChanged += new System.EventHandler(this.rdo_U2_S_OK_CheckedChanged);
            // 
            // rdo_U2_S_NG
            // 
            this.rdo_U2_S_NG.AutoSize = true;
            this.rdo_U2_S_NG.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.rdo_U2_S_NG.Location = new System.Drawing.Point(61, 2);
            this.rdo_U2_S_NG.Name = "rdo_U2_S_NG";
            this.rdo_U2_S_NG.Size = new System.Drawing.Size(56, 28);
            this.rdo_U2_S_NG.TabIndex = 1;
            this.rdo_U2_S_NG.TabStop = true;
            this.rdo_U2_S_NG.Text = "NG";
            this.rdo_U2_S_NG.UseVisualStyleBackColor = true;
            this.rdo_U2_S_NG.CheckedChanged += new System.EventHandler(this.rdo_U2_S_NG_CheckedChanged);
            // 
            // panel_U2_P
            // 
            this.panel_U2_P.Controls.Add(this.rdo_U2_P_OK);
            this.panel_U2_P.Controls.Add(this.rdo_U2_P_NG);
            this.panel_U2_P.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.panel_U2_P.Location = new System.Drawing.Point(122, 108);
            this.panel_U2_P.Name = "panel_U2_P";
            this.panel_U2_P.Size = new System.Drawing.Size(141, 32);
            this.panel_U2_P.TabIndex = 18;
            // 
            // rdo_U2_P_OK
            // 
            this.rdo_U2_P_OK.AutoSize = true;
            this.rdo_U2_P_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.rdo_U2_P_OK.Location = new System.Drawing.Point(3, 2);
            this.rdo_U2_P_OK.Name = "rdo_U2_P_OK";
            this.rdo_U2_P_OK.Size = new System.Drawing.Size(55, 28);
            this.rdo_U2_P_OK.TabIndex = 0;
            this.rdo_U2_P_OK.TabStop = true;
            this.rdo_U2_P_OK.Text = "OK";
            this.rdo_U2_P_OK.UseVisualStyleBackColor = true;
            this.rdo_U2_P_OK.CheckedChanged += new System.EventHandler(this.rdo_U2_P_OK_CheckedChanged);
            // 
            // rdo_U2_P_NG
            // 
            this.rdo_U2_P_NG.AutoSize = true;
            this.rdo_U2_P_NG.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.rdo_U2_P_NG.Location = new System.Drawing.Point(61, 2);
            this.rdo_U2_P_NG.Name = "rdo_U2_P_NG";
            this.rdo_U2_P_NG.Size = new System.Drawing.Size(56, 28);
            this.rdo_U2_P_NG.TabIndex = 1;
            this.rdo_U2_P_NG.TabStop = true;
            this.rdo_U2_P_NG.Text = "NG";
            this.rdo_U2_P_NG.UseVisualStyleBackColor = true;
            this.rdo_U2_P_NG.CheckedChanged += new System.EventHandler(this.rdo_U2_P_NG_CheckedChanged);
            // 
            // bkWorker
            // 
            this.bkWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkWorker_DoWork);
            // 
            // panel_U3_S
            // 
            this.panel_U3_S.Controls.Add(this.rdo_U3_S_OK);
            this.panel_U3_S.Controls.Add(this.rdo_U3_S_NG);
            this.panel_U3_S.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.panel_U3_S.Location = new System.Drawing.Point(122, 226);
            this.panel_U3_S.Name = "panel_U3_S";
            this.panel_U3_S.Size = new System.Drawing.Size(141, 32);
            this.panel_U3_S.TabIndex = 21;
            // 
            // rdo_U3_S_OK
            // 
            this.rdo_U3_S_OK.AutoSize = true;
            this.rdo_U3_S_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.rdo_U3_S_OK.Location = new System.Drawing.Point(3, 2);
            this.rdo_U3_S_OK.Name = "rdo_U3_S_OK";
            this.rdo_U3_S_OK.Size = new System.Drawing.Size(55, 28);
            this.rdo_U3_S_OK.TabIndex = 0;
            this.rdo_U3_S_OK.TabStop = true;
            this.rdo_U3_S_OK.Text = "OK";
            this.rdo_U3_S_OK.UseVisualStyleBackColor = true;
            this.rdo_U3_S_OK.CheckedChanged += new System.EventHandler(this.rdo_U3_S_OK_CheckedChanged);
            // 
            // rdo_U3_S_NG
            // 
            this.rdo_U3_S_NG.AutoSize = true;
            this.rdo_U3_S_NG.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.rdo_U3_S_NG.Location = new System.Drawing.Point(61, 2);
            this.rdo_U3_S_NG.Name = "rdo_U3_S_NG";
            this.rdo_U3_S_NG.Size = new System.Drawing.Size(56, 28);
            this.rdo_U3_S_NG.TabIndex = 1;
            this.rdo_U3_S_NG.TabStop = true;
            this.rdo_U3_S_NG.Text = "NG";
            this.rdo_U3_S_NG.UseVisualStyleBackColor = true;
            this.rdo_U3_S_NG.CheckedChanged += new System.EventHandler(this.rdo_U3_S_NG_CheckedChanged);
            // 
            // panel_U3_P
            // 
            this.panel_U3_P.Controls.Add(this.rdo_U3_P_OK);
            this.panel_U3_P.Controls.Add(this.rdo_U3_P_NG);
            this.panel_U3_P.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.panel_U3_P.Location = new System.Drawing.Point(122, 186);
            this.panel_U3_P.Name = "panel_U3_P";
            this.panel_U3_P.Size = new System.Drawing.Size(141, 32);
            this.panel_U3_P.TabIndex = 20;
            // 
            // rdo_U3_P_OK
            // 
            this.rdo_U3_P_OK.AutoSize = true;
            this.rdo_U3_P_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.rdo_U3_P_OK.Location = new System.Drawing.Point(3, 2);
            this.rdo_U3_P_OK.Name = "rdo_U3_P_OK";
            this.rdo_U3_P_OK.Size = new System.Drawing.Size(55, 28);
            this.rdo_U3_P_OK.TabIndex = 0;
            this.rdo_U3_P_OK.TabStop = true;
            this.rdo_U3_P_OK.Text = "OK";
            this.rdo_U3_P_OK.UseVisualStyleBackColor = true;
            this.rdo_U3_P_OK.CheckedChanged += new System.EventHandler(this.rdo_U3_P_OK_CheckedChanged);
            // 
            // rdo_U3_P_NG
            // 
            this.rdo_U3_P_NG.AutoSize = true;
            this.rdo_U3_P_NG.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.rdo_U3_P_NG.Location = new System.Drawing.Point(61, 2);
            this.rdo_U3_P_NG.Name = "rdo_U3_P_NG";
            this.rdo_U3_P_NG.Size = new System.Drawing.Size(56, 28);
            this.rdo_U3_P_NG.TabIndex = 1;
            this.rdo_U3_P_NG.TabStop = true;
            this.rdo_U3_P_NG.Text = "NG";
            this.rdo_U3_P_NG.UseVisualStyleBackColor = true;
            this.rdo_U3_P_NG.CheckedChanged += new System.EventHandler(this.rdo_U3_P_NG_CheckedChanged);
            // 
            // btn_BinOut
            // 
            this.btn_BinOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.btn_BinOut.Location = new System.Drawing.Point(8, 266);
            this.btn_BinOut.Name = "btn_BinOut";
            this.btn_BinOut.Size = new System.Drawing.Size(110, 30);
            this.btn_BinOut.TabIndex = 22;
            this.btn_BinOut.Text = "Bin Out";
            this.btn_BinOut.UseVisualStyleBackColor = true;
            this.btn_BinOut.Click += new System.EventHandler(this.btn_BinOut_Click);
            // 
            // lab_BinOut
            // 
            this.lab_BinOut.AutoSize = true;
            this.lab_BinOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.lab_BinOut.ForeColor = System.Drawing.Color.Red;
            this.lab_BinOut.Location = new System.Drawing.Point(124, 266);
            this.lab_BinOut.Name = "lab_BinOut";
            this.lab_BinOut.Size = new System.Drawing.Size(79, 42);
            this.lab_BinOut.TabIndex = 13;
            this.lab_BinOut.Text = "BIN";
            // 
            // btn_Start_U2_S
            // 
            this.btn_Start_U2_S.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.btn_Start_U2_S.Location = new System.Drawing.Point(8, 146);
            this.btn_Start_U2_S.Name = "btn_Start_U2_S";
            this.btn_Start_U2_S.Size = new System.Drawing.Size(110, 30);
            this.btn_Start_U2_S.TabIndex = 24;
            this.btn_Start_U2_S.Text = "USB2 S";
            this.btn_Start_U2_S.UseVisualStyleBackColor = true;
            this.btn_Start_U2_S.Click += new System.EventHandler(this.btn_Start_U2_S_Click);
            // 
            // btn_Start_U3_S
            // 
            this.btn_Start_U3_S.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.btn_Start_U3_S.Location = new System.Drawing.Point(8, 226);
            this.btn_Start_U3_S.Name = "btn_Start_U3_S";
            this.btn_Start_U3_S.Size = new System.Drawing.Size(110, 30);
            this.btn_Start_U3_S.TabIndex = 25;
            this.btn_Start_U3_S.Text = "USB3 S";
            this.btn_Start_U3_S.UseVisualStyleBackColor = true;
            this.btn_Start_U3_S.Click += new System.EventHandler(this.btn_Start_U3_S_Click);
            // 
            // btn_ReadVersion
            // 
            this.btn_ReadVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.btn_ReadVersion.Location = new System.Drawing.Point(225, 61);
            this.btn_ReadVersion.Name = "btn_ReadVersion";
            this.btn_ReadVersion.Size = new System.Drawing.Size(110, 30);
            this.btn_ReadVersion.TabIndex = 26;
            this.btn_ReadVersion.Text = "讀取版本";
            this.btn_ReadVersion.UseVisualStyleBackColor = true;
            this.btn_ReadVersion.Click += new System.EventHandler(this.btn_ReadVersion_Click);
            // 
            // ALRATRO_Bench
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_ReadVersion);
            this.Controls.Add(this.lab_BinOut);
            this.Controls.Add(this.btn_Start_U3_S);
            this.Controls.Add(this.btn_Start_U2_S);
            this.Controls.Add(this.panel_U3_S);
            this.Controls.Add(this.panel_U2_S);
            this.Controls.Add(this.btn_BinOut);
            this.Controls.Add(this.panel_U3_P);
            this.Controls.Add(this.panel_U2_P);
            this.Controls.Add(this.lab_T0);
            this.Controls.Add(this.btn_Start_U2_P);
            this.Controls.Add(this.lab_FwVer);
            this.Controls.Add(this.lab_TestCount);
            this.Controls.Add(this.btn_Start_U3_P);
            this.Font = new System.Drawing.Font("Symbol", 8.25F);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ALRATRO_Bench";
            this.Size = new System.Drawing.Size(403, 325);
            this.panel_U2_S.ResumeLayout(false);
            this.panel_U2_S.PerformLayout();
            this.panel_U2_P.ResumeLayout(false);
            this.panel_U2_P.PerformLayout();
            this.panel_U3_S.ResumeLayout(false);
            this.panel_U3_S.PerformLayout();
            this.panel_U3_P.ResumeLayout(false);
            this.panel_U3_P.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lab_T0;
        private System.Windows.Forms.Button btn_Start_U2_P;
        private System.Windows.Forms.RadioButton rdo_U2_P_NG;
        private System.Windows.Forms.RadioButton rdo_U2_P_OK;
        private System.Windows.Forms.Panel panel_U2_P;
        private System.Windows.Forms.Panel panel_U2_S;
        private System.Windows.Forms.RadioButton rdo_U2_S_OK;
        private System.Windows.Forms.RadioButton rdo_U2_S_NG;
        private System.ComponentModel.BackgroundWorker bkWorker;
        private System.Windows.Forms.Panel panel_U3_S;
        private System.Windows.Forms.RadioButton rdo_U3_S_OK;
        private System.Windows.Forms.RadioButton rdo_U3_S_NG;
        private System.Windows.Forms.Panel panel_U3_P;
        private System.Windows.Forms.RadioButton rdo_U3_P_OK;
        private System.Windows.Forms.RadioButton rdo_U3_P_NG;
        private System.Windows.Forms.Button btn_Start_U3_P;
        private System.Windows.Forms.Label lab_FwVer;
        private System.Windows.Forms.Label lab_TestCount;
        private System.Windows.Forms.Button btn_BinOut;
        private System.Windows.Forms.Label lab_BinOut;
        private System.Windows.Forms.Button btn_Start_U2_S;
        private System.Windows.Forms.Button btn_Start_U3_S;
        private System.Windows.Forms.Button btn_ReadVersion;
    }
}

namespace DrateTo.PrinoRex
{
    partial class UC_P003
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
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
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lab_FunSel = new System.Windows.Forms.Label();
            this.chkBox_OSDEn = new System.Windows.Forms.CheckBox();
            this.osdMoveTimer = new System.Windows.Forms.Timer(this.components);
            this.chkBox_OSDMove = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkBox_MIC_Mute_Left = new System.Windows.Forms.CheckBox();
            this.chkBox_MIC_Mute_Right = new System.Windows.Forms.CheckBox();
            this.chkBox_Speaker_Mute_Right = new System.Windows.Forms.CheckBox();
            this.chkBox_Speaker_Mute_Left = new System.Windows.Forms.CheckBox();
            this.grpBox_NAU88C22 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.numUD_Speaker_Vol_Right = new System.Windows.Forms.NumericUpDown();
            this.numUD_MIC_Vol_Right = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numUD_Speaker_Vol_Left = new System.Windows.Forms.NumericUpDown();
            this.numUD_MIC_Vol_Left = new System.Windows.Forms.NumericUpDown();
            this.syncTimer = new System.Windows.Forms.Timer(this.components);
            this.numUD_UsbW = new System.Windows.Forms.NumericUpDown();
            this.numUD_UsbH = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.cboBox_UsbModeRes = new System.Windows.Forms.ComboBox();
            this.grpBox_NAU88C22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Speaker_Vol_Right)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_MIC_Vol_Right)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Speaker_Vol_Left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_MIC_Vol_Left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_UsbW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_UsbH)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_FunSel
            // 
            this.lab_FunSel.AutoSize = true;
            this.lab_FunSel.Location = new System.Drawing.Point(13, 11);
            this.lab_FunSel.Name = "lab_FunSel";
            this.lab_FunSel.Size = new System.Drawing.Size(79, 20);
            this.lab_FunSel.TabIndex = 129;
            this.lab_FunSel.Text = "[ USB IN ]";
            // 
            // chkBox_OSDEn
            // 
            this.chkBox_OSDEn.AutoCheck = false;
            this.chkBox_OSDEn.AutoSize = true;
            this.chkBox_OSDEn.Location = new System.Drawing.Point(17, 48);
            this.chkBox_OSDEn.Name = "chkBox_OSDEn";
            this.chkBox_OSDEn.Size = new System.Drawing.Size(124, 24);
            this.chkBox_OSDEn.TabIndex = 128;
            this.chkBox_OSDEn.Text = "OSD Enable";
            this.chkBox_OSDEn.UseVisualStyleBackColor = true;
            this.chkBox_OSDEn.CheckedChanged += new System.EventHandler(this.chkBox_OSDEn_CheckedChanged);
            // 
            // osdMoveTimer
            // 
            this.osdMoveTimer.Tick += new System.EventHandler(this.osdMoveTimer_Tick);
            // 
            // chkBox_OSDMove
            // 
            this.chkBox_OSDMove.AutoSize = true;
            this.chkBox_OSDMove.Location = new System.Drawing.Point(17, 78);
            this.chkBox_OSDMove.Name = "chkBox_OSDMove";
            this.chkBox_OSDMove.Size = new System.Drawing.Size(177, 24);
            this.chkBox_OSDMove.TabIndex = 130;
            this.chkBox_OSDMove.Text = "OSD Random Move";
            this.chkBox_OSDMove.UseVisualStyleBackColor = true;
            this.chkBox_OSDMove.CheckedChanged += new System.EventHandler(this.chkBox_OSDMove_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 20);
            this.label1.TabIndex = 135;
            this.label1.Text = "MIC";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 20);
            this.label2.TabIndex = 136;
            this.label2.Text = "Speker";
            // 
            // chkBox_MIC_Mute_Left
            // 
            this.chkBox_MIC_Mute_Left.AutoSize = true;
            this.chkBox_MIC_Mute_Left.Location = new System.Drawing.Point(79, 55);
            this.chkBox_MIC_Mute_Left.Name = "chkBox_MIC_Mute_Left";
            this.chkBox_MIC_Mute_Left.Size = new System.Drawing.Size(71, 24);
            this.chkBox_MIC_Mute_Left.TabIndex = 137;
            this.chkBox_MIC_Mute_Left.Text = "Mute";
            this.chkBox_MIC_Mute_Left.UseVisualStyleBackColor = true;
            this.chkBox_MIC_Mute_Left.CheckedChanged += new System.EventHandler(this.Audio_ConfigChanged);
            // 
            // chkBox_MIC_Mute_Right
            // 
            this.chkBox_MIC_Mute_Right.AutoSize = true;
            this.chkBox_MIC_Mute_Right.Location = new System.Drawing.Point(307, 55);
            this.chkBox_MIC_Mute_Right.Name = "chkBox_MIC_Mute_Right";
            this.chkBox_MIC_Mute_Right.Size = new System.Drawing.Size(71, 24);
            this.chkBox_MIC_Mute_Right.TabIndex = 138;
            this.chkBox_MIC_Mute_Right.Text = "Mute";
            this.chkBox_MIC_Mute_Right.UseVisualStyleBackColor = true;
            this.chkBox_MIC_Mute_Right.CheckedChanged += new System.EventHandler(this.Audio_ConfigChanged);
            // 
            // chkBox_Speaker_Mute_Right
            // 
            this.chkBox_Speaker_Mute_Right.AutoSize = true;
            this.chkBox_Speaker_Mute_Right.Location = new System.Drawing.Point(307, 91);
            this.chkBox_Speaker_Mute_Right.Name = "chkBox_Speaker_Mute_Right";
            this.chkBox_Speaker_Mute_Right.Size = new System.Drawing.Size(71, 24);
            this.chkBox_Speaker_Mute_Right.TabIndex = 140;
            this.chkBox_Speaker_Mute_Right.Text = "Mute";
            this.chkBox_Speaker_Mute_Right.UseVisualStyleBackColor = true;
            this.chkBox_Speaker_Mute_Right.CheckedChanged += new System.EventHandler(this.Audio_ConfigChanged);
            // 
            // chkBox_Speaker_Mute_Left
            // 
            this.chkBox_Speaker_Mute_Left.AutoSize = true;
            this.chkBox_Speaker_Mute_Left.Location = new System.Drawing.Point(79, 91);
            this.chkBox_Speaker_Mute_Left.Name = "chkBox_Speaker_Mute_Left";
            this.chkBox_Speaker_Mute_Left.Size = new System.Drawing.Size(71, 24);
            this.chkBox_Speaker_Mute_Left.TabIndex = 139;
            this.chkBox_Speaker_Mute_Left.Text = "Mute";
            this.chkBox_Speaker_Mute_Left.UseVisualStyleBackColor = true;
            this.chkBox_Speaker_Mute_Left.CheckedChanged += new System.EventHandler(this.Audio_ConfigChanged);
            // 
            // grpBox_NAU88C22
            // 
            this.grpBox_NAU88C22.Controls.Add(this.label7);
            this.grpBox_NAU88C22.Controls.Add(this.label8);
            this.grpBox_NAU88C22.Controls.Add(this.numUD_Speaker_Vol_Right);
            this.grpBox_NAU88C22.Controls.Add(this.numUD_MIC_Vol_Right);
            this.grpBox_NAU88C22.Controls.Add(this.label5);
            this.grpBox_NAU88C22.Controls.Add(this.label6);
            this.grpBox_NAU88C22.Controls.Add(this.label4);
            this.grpBox_NAU88C22.Controls.Add(this.label3);
            this.grpBox_NAU88C22.Controls.Add(this.numUD_Speaker_Vol_Left);
            this.grpBox_NAU88C22.Controls.Add(this.numUD_MIC_Vol_Left);
            this.grpBox_NAU88C22.Controls.Add(this.label1);
            this.grpBox_NAU88C22.Controls.Add(this.chkBox_Speaker_Mute_Right);
            this.grpBox_NAU88C22.Controls.Add(this.label2);
            this.grpBox_NAU88C22.Controls.Add(this.chkBox_MIC_Mute_Left);
            this.grpBox_NAU88C22.Controls.Add(this.chkBox_MIC_Mute_Right);
            this.grpBox_NAU88C22.Controls.Add(this.chkBox_Speaker_Mute_Left);
            this.grpBox_NAU88C22.Location = new System.Drawing.Point(17, 158);
            this.grpBox_NAU88C22.Name = "grpBox_NAU88C22";
            this.grpBox_NAU88C22.Size = new System.Drawing.Size(525, 133);
            this.grpBox_NAU88C22.TabIndex = 141;
            this.grpBox_NAU88C22.TabStop = false;
            this.grpBox_NAU88C22.Text = "NAU88C22";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(381, 92);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 20);
            this.label7.TabIndex = 227;
            this.label7.Text = "Volume";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(381, 56);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 20);
            this.label8.TabIndex = 226;
            this.label8.Text = "Volume";
            // 
            // numUD_Speaker_Vol_Right
            // 
            this.numUD_Speaker_Vol_Right.Location = new System.Drawing.Point(449, 88);
            this.numUD_Speaker_Vol_Right.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numUD_Speaker_Vol_Right.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numUD_Speaker_Vol_Right.Name = "numUD_Speaker_Vol_Right";
            this.numUD_Speaker_Vol_Right.Size = new System.Drawing.Size(65, 26);
            this.numUD_Speaker_Vol_Right.TabIndex = 225;
            this.numUD_Speaker_Vol_Right.ValueChanged += new System.EventHandler(this.Audio_ConfigChanged);
            // 
            // numUD_MIC_Vol_Right
            // 
            this.numUD_MIC_Vol_Right.Location = new System.Drawing.Point(449, 52);
            this.numUD_MIC_Vol_Right.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numUD_MIC_Vol_Right.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numUD_MIC_Vol_Right.Name = "numUD_MIC_Vol_Right";
            this.numUD_MIC_Vol_Right.Size = new System.Drawing.Size(65, 26);
            this.numUD_MIC_Vol_Right.TabIndex = 224;
            this.numUD_MIC_Vol_Right.ValueChanged += new System.EventHandler(this.Audio_ConfigChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(303, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 20);
            this.label5.TabIndex = 142;
            this.label5.Text = "Right";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(75, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 20);
            this.label6.TabIndex = 143;
            this.label6.Text = "Left";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(154, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 20);
            this.label4.TabIndex = 223;
            this.label4.Text = "Volume";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(154, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 20);
            this.label3.TabIndex = 222;
            this.label3.Text = "Volume";
            // 
            // numUD_Speaker_Vol_Left
            // 
            this.numUD_Speaker_Vol_Left.Location = new System.Drawing.Point(222, 88);
            this.numUD_Speaker_Vol_Left.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numUD_Speaker_Vol_Left.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numUD_Speaker_Vol_Left.Name = "numUD_Speaker_Vol_Left";
            this.numUD_Speaker_Vol_Left.Size = new System.Drawing.Size(65, 26);
            this.numUD_Speaker_Vol_Left.TabIndex = 221;
            this.numUD_Speaker_Vol_Left.ValueChanged += new System.EventHandler(this.Audio_ConfigChanged);
            // 
            // numUD_MIC_Vol_Left
            // 
            this.numUD_MIC_Vol_Left.Location = new System.Drawing.Point(222, 52);
            this.numUD_MIC_Vol_Left.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numUD_MIC_Vol_Left.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numUD_MIC_Vol_Left.Name = "numUD_MIC_Vol_Left";
            this.numUD_MIC_Vol_Left.Size = new System.Drawing.Size(65, 26);
            this.numUD_MIC_Vol_Left.TabIndex = 220;
            this.numUD_MIC_Vol_Left.ValueChanged += new System.EventHandler(this.Audio_ConfigChanged);
            // 
            // syncTimer
            // 
            this.syncTimer.Interval = 2000;
            this.syncTimer.Tick += new System.EventHandler(this.syncTimer_Tick);
            // 
            // numUD_UsbW
            // 
            this.numUD_UsbW.Location = new System.Drawing.Point(194, 115);
            this.numUD_UsbW.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numUD_UsbW.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numUD_UsbW.Name = "numUD_UsbW";
            this.numUD_UsbW.Size = new System.Drawing.Size(80, 26);
            this.numUD_UsbW.TabIndex = 225;
            this.numUD_UsbW.ValueChanged += new System.EventHandler(this.Video_ConfigChanged);
            // 
            // numUD_UsbH
            // 
            this.numUD_UsbH.Location = new System.Drawing.Point(278, 115);
            this.numUD_UsbH.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numUD_UsbH.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numUD_UsbH.Name = "numUD_UsbH";
            this.numUD_UsbH.Size = new System.Drawing.Size(80, 26);
            this.numUD_UsbH.TabIndex = 226;
            this.numUD_UsbH.ValueChanged += new System.EventHandler(this.Video_ConfigChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(13, 117);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(167, 20);
            this.label9.TabIndex = 227;
            this.label9.Text = "USB Mode Resolution";
            // 
            // cboBox_UsbModeRes
            // 
            this.cboBox_UsbModeRes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_UsbModeRes.FormattingEnabled = true;
            this.cboBox_UsbModeRes.Items.AddRange(new object[] {
            "720 x 480",
            "720 x 576",
            "1280 x 720",
            "1920 x 1080",
            "2560 x 1440",
            "3840 x 2160"});
            this.cboBox_UsbModeRes.Location = new System.Drawing.Point(365, 115);
            this.cboBox_UsbModeRes.Name = "cboBox_UsbModeRes";
            this.cboBox_UsbModeRes.Size = new System.Drawing.Size(152, 28);
            this.cboBox_UsbModeRes.TabIndex = 228;
            this.cboBox_UsbModeRes.SelectedIndexChanged += new System.EventHandler(this.cboBox_UsbModeRes_SelectedIndexChanged);
            // 
            // UC_P003
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboBox_UsbModeRes);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.numUD_UsbH);
            this.Controls.Add(this.numUD_UsbW);
            this.Controls.Add(this.grpBox_NAU88C22);
            this.Controls.Add(this.chkBox_OSDMove);
            this.Controls.Add(this.lab_FunSel);
            this.Controls.Add(this.chkBox_OSDEn);
            this.Name = "UC_P003";
            this.Size = new System.Drawing.Size(896, 387);
            this.grpBox_NAU88C22.ResumeLayout(false);
            this.grpBox_NAU88C22.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Speaker_Vol_Right)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_MIC_Vol_Right)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Speaker_Vol_Left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_MIC_Vol_Left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_UsbW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_UsbH)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer osdMoveTimer;
        private System.Windows.Forms.CheckBox chkBox_OSDEn;
        private System.Windows.Forms.Label lab_FunSel;
        private System.Windows.Forms.CheckBox chkBox_OSDMove;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkBox_MIC_Mute_Left;
        private System.Windows.Forms.CheckBox chkBox_MIC_Mute_Right;
        private System.Windows.Forms.CheckBox chkBox_Speaker_Mute_Right;
        private System.Windows.Forms.CheckBox chkBox_Speaker_Mute_Left;
        private System.Windows.Forms.GroupBox grpBox_NAU88C22;
        private System.Windows.Forms.NumericUpDown numUD_Speaker_Vol_Left;
        private System.Windows.Forms.NumericUpDown numUD_MIC_Vol_Left;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Timer syncTimer;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numUD_Speaker_Vol_Right;
        private System.Windows.Forms.NumericUpDown numUD_MIC_Vol_Right;
        private System.Windows.Forms.NumericUpDown numUD_UsbW;
        private System.Windows.Forms.NumericUpDown numUD_UsbH;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cboBox_UsbModeRes;
    }
}

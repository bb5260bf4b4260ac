namespace DrateTo.FunUtility
{
    partial class Device_Util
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

        #region 元件設計器產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label7 = new System.Windows.Forms.Label();
            this.hexEditor_PID = new XPTable.Editors.HexEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.hexEditor_VID = new XPTable.Editors.HexEditor();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkBox_Remove_Audio = new System.Windows.Forms.CheckBox();
            this.chkBox_HID = new System.Windows.Forms.CheckBox();
            this.txtBox_AudioName = new System.Windows.Forms.TextBox();
            this.chkBox_USB = new System.Windows.Forms.CheckBox();
            this.chkBox_VID_MatchOnly = new System.Windows.Forms.CheckBox();
            this.btn_Cleanup = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(87, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(25, 13);
            this.label7.TabIndex = 137;
            this.label7.Text = "PID";
            // 
            // hexEditor_PID
            // 
            this.hexEditor_PID.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hexEditor_PID.Location = new System.Drawing.Point(114, 19);
            this.hexEditor_PID.MaxLength = 4;
            this.hexEditor_PID.Name = "hexEditor_PID";
            this.hexEditor_PID.PaddingToMaxLen = true;
            this.hexEditor_PID.Size = new System.Drawing.Size(46, 22);
            this.hexEditor_PID.TabIndex = 135;
            this.hexEditor_PID.Text = "0000";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(8, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 13);
            this.label6.TabIndex = 136;
            this.label6.Text = "VID";
            // 
            // hexEditor_VID
            // 
            this.hexEditor_VID.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hexEditor_VID.Location = new System.Drawing.Point(35, 19);
            this.hexEditor_VID.MaxLength = 4;
            this.hexEditor_VID.Name = "hexEditor_VID";
            this.hexEditor_VID.PaddingToMaxLen = true;
            this.hexEditor_VID.Size = new System.Drawing.Size(46, 22);
            this.hexEditor_VID.TabIndex = 134;
            this.hexEditor_VID.Text = "0000";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkBox_Remove_Audio);
            this.groupBox1.Controls.Add(this.chkBox_HID);
            this.groupBox1.Controls.Add(this.txtBox_AudioName);
            this.groupBox1.Controls.Add(this.chkBox_USB);
            this.groupBox1.Controls.Add(this.chkBox_VID_MatchOnly);
            this.groupBox1.Controls.Add(this.btn_Cleanup);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.hexEditor_VID);
            this.groupBox1.Controls.Add(this.hexEditor_PID);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(219, 174);
            this.groupBox1.TabIndex = 138;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "USB Device Cleanup";
            // 
            // chkBox_Remove_Audio
            // 
            this.chkBox_Remove_Audio.AutoSize = true;
            this.chkBox_Remove_Audio.Location = new System.Drawing.Point(11, 116);
            this.chkBox_Remove_Audio.Name = "chkBox_Remove_Audio";
            this.chkBox_Remove_Audio.Size = new System.Drawing.Size(96, 17);
            this.chkBox_Remove_Audio.TabIndex = 140;
            this.chkBox_Remove_Audio.Text = "Remove Audio";
            this.chkBox_Remove_Audio.UseVisualStyleBackColor = true;
            // 
            // chkBox_HID
            // 
            this.chkBox_HID.AutoSize = true;
            this.chkBox_HID.Location = new System.Drawing.Point(11, 93);
            this.chkBox_HID.Name = "chkBox_HID";
            this.chkBox_HID.Size = new System.Drawing.Size(88, 17);
            this.chkBox_HID.TabIndex = 140;
            this.chkBox_HID.Text = "Remove HID";
            this.chkBox_HID.UseVisualStyleBackColor = true;
            // 
            // txtBox_AudioName
            // 
            this.txtBox_AudioName.Location = new System.Drawing.Point(111, 114);
            this.txtBox_AudioName.Name = "txtBox_AudioName";
            this.txtBox_AudioName.Size = new System.Drawing.Size(100, 20);
            this.txtBox_AudioName.TabIndex = 142;
            // 
            // chkBox_USB
            // 
            this.chkBox_USB.AutoSize = true;
            this.chkBox_USB.Location = new System.Drawing.Point(11, 70);
            this.chkBox_USB.Name = "chkBox_USB";
            this.chkBox_USB.Size = new System.Drawing.Size(91, 17);
            this.chkBox_USB.TabIndex = 139;
            this.chkBox_USB.Text = "Remove USB";
            this.chkBox_USB.UseVisualStyleBackColor = true;
            // 
            // chkBox_VID_MatchOnly
            // 
            this.chkBox_VID_MatchOnly.AutoSize = true;
            this.chkBox_VID_MatchOnly.Location = new System.Drawing.Point(11, 47);
            this.chkBox_VID_MatchOnly.Name = "chkBox_VID_MatchOnly";
            this.chkBox_VID_MatchOnly.Size = new System.Drawing.Size(101, 17);
            this.chkBox_VID_MatchOnly.TabIndex = 141;
            this.chkBox_VID_MatchOnly.Text = "PID Match Only";
            this.chkBox_VID_MatchOnly.UseVisualStyleBackColor = true;
            this.chkBox_VID_MatchOnly.CheckedChanged += new System.EventHandler(this.chkBox_VID_MatchOnly_CheckedChanged);
            // 
            // btn_Cleanup
            // 
            this.btn_Cleanup.Location = new System.Drawing.Point(136, 140);
            this.btn_Cleanup.Name = "btn_Cleanup";
            this.btn_Cleanup.Size = new System.Drawing.Size(75, 23);
            this.btn_Cleanup.TabIndex = 0;
            this.btn_Cleanup.Text = "Cleanup";
            this.btn_Cleanup.UseVisualStyleBackColor = true;
            this.btn_Cleanup.Click += new System.EventHandler(this.btn_Cleanup_Click);
            // 
            // Device_Util
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "Device_Util";
            this.Size = new System.Drawing.Size(412, 225);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label7;
        private XPTable.Editors.HexEditor hexEditor_PID;
        private System.Windows.Forms.Label label6;
        private XPTable.Editors.HexEditor hexEditor_VID;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_Cleanup;
        private System.Windows.Forms.CheckBox chkBox_USB;
        private System.Windows.Forms.CheckBox chkBox_HID;
        private System.Windows.Forms.CheckBox chkBox_VID_MatchOnly;
        private System.Windows.Forms.TextBox txtBox_AudioName;
        private System.Windows.Forms.CheckBox chkBox_Remove_Audio;
    }
}

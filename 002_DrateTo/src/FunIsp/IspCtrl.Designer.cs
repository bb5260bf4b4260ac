namespace DrateTo.FunIsp
{
    partial class IspCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IspCtrl));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsComBox_ChipSelect = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtn_GenCrc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtn_ConvertSrc = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_GetReg = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtn_BurnIn_Enable = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tsTxtBox_BurnIn_Count = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.tsTxtBox_BurnIn_Interval = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ispPanel = new System.Windows.Forms.Panel();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsComBox_ChipSelect,
            this.toolStripSeparator1,
            this.tsBtn_GenCrc,
            this.toolStripSeparator3,
            this.tsBtn_ConvertSrc,
            this.tsBtn_GetReg,
            this.toolStripSeparator2,
            this.tsBtn_BurnIn_Enable,
            this.toolStripLabel2,
            this.tsTxtBox_BurnIn_Count,
            this.toolStripLabel3,
            this.tsTxtBox_BurnIn_Interval,
            this.toolStripSeparator4});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.toolStrip.Size = new System.Drawing.Size(811, 25);
            this.toolStrip.TabIndex = 83;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(66, 22);
            this.toolStripLabel1.Text = "Chip Select";
            // 
            // tsComBox_ChipSelect
            // 
            this.tsComBox_ChipSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsComBox_ChipSelect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.tsComBox_ChipSelect.Name = "tsComBox_ChipSelect";
            this.tsComBox_ChipSelect.Size = new System.Drawing.Size(75, 25);
            this.tsComBox_ChipSelect.SelectedIndexChanged += new System.EventHandler(this.tsComBox_ChipSelect_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtn_GenCrc
            // 
            this.tsBtn_GenCrc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_GenCrc.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_GenCrc.Image")));
            this.tsBtn_GenCrc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_GenCrc.Name = "tsBtn_GenCrc";
            this.tsBtn_GenCrc.Size = new System.Drawing.Size(58, 22);
            this.tsBtn_GenCrc.Text = "Gen CRC";
            this.tsBtn_GenCrc.Click += new System.EventHandler(this.tsBtn_GenCrc_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtn_ConvertSrc
            // 
            this.tsBtn_ConvertSrc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_ConvertSrc.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_ConvertSrc.Image")));
            this.tsBtn_ConvertSrc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_ConvertSrc.Name = "tsBtn_ConvertSrc";
            this.tsBtn_ConvertSrc.Size = new System.Drawing.Size(77, 22);
            this.tsBtn_ConvertSrc.Text = "Convert SRC";
            this.tsBtn_ConvertSrc.Click += new System.EventHandler(this.tsBtn_ConvertSrc_Click);
            // 
            // tsBtn_GetReg
            // 
            this.tsBtn_GetReg.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_GetReg.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_GetReg.Image")));
            this.tsBtn_GetReg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_GetReg.Name = "tsBtn_GetReg";
            this.tsBtn_GetReg.Size = new System.Drawing.Size(74, 22);
            this.tsBtn_GetReg.Text = "Get Register";
            this.tsBtn_GetReg.Click += new System.EventHandler(this.tsBtn_GetReg_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtn_BurnIn_Enable
            // 
            this.tsBtn_BurnIn_Enable.CheckOnClick = true;
            this.tsBtn_BurnIn_Enable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_BurnIn_Enable.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_BurnIn_Enable.Image")));
            this.tsBtn_BurnIn_Enable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_BurnIn_Enable.Name = "tsBtn_BurnIn_Enable";
            this.tsBtn_BurnIn_Enable.Size = new System.Drawing.Size(69, 22);
            this.tsBtn_BurnIn_Enable.Text = "BurnIn Test";
            this.tsBtn_BurnIn_Enable.CheckedChanged += new System.EventHandler(this.tsBtn_BurnIn_Enable_CheckedChanged);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(40, 22);
            this.toolStripLabel2.Text = "Count";
            // 
            // tsTxtBox_BurnIn_Count
            // 
            this.tsTxtBox_BurnIn_Count.MaxLength = 6;
            this.tsTxtBox_BurnIn_Count.Name = "tsTxtBox_BurnIn_Count";
            this.tsTxtBox_BurnIn_Count.Size = new System.Drawing.Size(50, 25);
            this.tsTxtBox_BurnIn_Count.Text = "10";
            this.tsTxtBox_BurnIn_Count.TextChanged += new System.EventHandler(this.tsTxtBox_BurnIn_Count_TextChanged);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(46, 22);
            this.toolStripLabel3.Text = "Interval";
            // 
            // tsTxtBox_BurnIn_Interval
            // 
            this.tsTxtBox_BurnIn_Interval.MaxLength = 6;
            this.tsTxtBox_BurnIn_Interval.Name = "tsTxtBox_BurnIn_Interval";
            this.tsTxtBox_BurnIn_Interval.Size = new System.Drawing.Size(50, 25);
            this.tsTxtBox_BurnIn_Interval.Text = "2000";
            this.tsTxtBox_BurnIn_Interval.TextChanged += new System.EventHandler(this.tsTxtBox_BurnIn_Interval_TextChanged);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // ispPanel
            // 
            this.ispPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ispPanel.Location = new System.Drawing.Point(0, 25);
            this.ispPanel.Name = "ispPanel";
            this.ispPanel.Size = new System.Drawing.Size(811, 122);
            this.ispPanel.TabIndex = 84;
            // 
            // IspCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.ispPanel);
            this.Controls.Add(this.toolStrip);
            this.Name = "IspCtrl";
            this.Size = new System.Drawing.Size(811, 147);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripComboBox tsComBox_ChipSelect;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.Panel ispPanel;
        private System.Windows.Forms.ToolStripButton tsBtn_GenCrc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsBtn_ConvertSrc;
        private System.Windows.Forms.ToolStripButton tsBtn_GetReg;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsBtn_BurnIn_Enable;
        private System.Windows.Forms.ToolStripTextBox tsTxtBox_BurnIn_Count;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripTextBox tsTxtBox_BurnIn_Interval;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    }
}

namespace DrateTo.FunUtility
{
    partial class UtilityCtrl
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
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsCboBox_UtilitySelect = new System.Windows.Forms.ToolStripComboBox();
            this.panel_Fun = new System.Windows.Forms.Panel();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsCboBox_UtilitySelect});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.toolStrip.Size = new System.Drawing.Size(900, 25);
            this.toolStrip.TabIndex = 0;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(41, 22);
            this.toolStripLabel1.Text = "Utility";
            // 
            // tsCboBox_UtilitySelect
            // 
            this.tsCboBox_UtilitySelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCboBox_UtilitySelect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.tsCboBox_UtilitySelect.Name = "tsCboBox_UtilitySelect";
            this.tsCboBox_UtilitySelect.Size = new System.Drawing.Size(140, 25);
            this.tsCboBox_UtilitySelect.SelectedIndexChanged += new System.EventHandler(this.tsCboBox_UtilitySelect_SelectedIndexChanged);
            // 
            // panel_Fun
            // 
            this.panel_Fun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Fun.Location = new System.Drawing.Point(0, 25);
            this.panel_Fun.Name = "panel_Fun";
            this.panel_Fun.Size = new System.Drawing.Size(900, 575);
            this.panel_Fun.TabIndex = 1;
            // 
            // UtilityCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panel_Fun);
            this.Controls.Add(this.toolStrip);
            this.Name = "UtilityCtrl";
            this.Size = new System.Drawing.Size(900, 600);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tsCboBox_UtilitySelect;
        private System.Windows.Forms.Panel panel_Fun;
    }
}

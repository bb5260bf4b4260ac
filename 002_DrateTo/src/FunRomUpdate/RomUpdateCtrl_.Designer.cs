namespace DrateTo.FunRomUpdate
{
    partial class RomUpdateCtrl_
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// clean up all in-use resources.
        /// </summary>
        /// <param name="disposing">true for resource release management；false for resource release no management. </param>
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
        /// designer support - do not modify the contents.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RomUpdateCtrl_));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tsComBox_IspSelect = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtn_Online_Add = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_Online_Remove = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_Online_ProgramAll = new System.Windows.Forms.ToolStripButton();
            this.panel_Item = new System.Windows.Forms.Panel();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.tsComBox_IspSelect,
            this.toolStripSeparator3,
            this.tsBtn_Online_Add,
            this.tsBtn_Online_Remove,
            this.tsBtn_Online_ProgramAll});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.toolStrip.Size = new System.Drawing.Size(545, 25);
            this.toolStrip.TabIndex = 83;
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(51, 22);
            this.toolStripLabel2.Text = "ISP Type";
            // 
            // tsComBox_IspSelect
            // 
            this.tsComBox_IspSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsComBox_IspSelect.Enabled = false;
            this.tsComBox_IspSelect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.tsComBox_IspSelect.Items.AddRange(new object[] {
            "On-Line",
            "Off-Line"});
            this.tsComBox_IspSelect.Name = "tsComBox_IspSelect";
            this.tsComBox_IspSelect.Size = new System.Drawing.Size(75, 25);
            this.tsComBox_IspSelect.SelectedIndexChanged += new System.EventHandler(this.tsComBox_IspSelect_SelectedIndexChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtn_Online_Add
            // 
            this.tsBtn_Online_Add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_Online_Add.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_Online_Add.Image")));
            this.tsBtn_Online_Add.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_Online_Add.Name = "tsBtn_Online_Add";
            this.tsBtn_Online_Add.Size = new System.Drawing.Size(23, 22);
            this.tsBtn_Online_Add.Text = "+";
            this.tsBtn_Online_Add.Click += new System.EventHandler(this.tsBtn_Online_Add_Click);
            // 
            // tsBtn_Online_Remove
            // 
            this.tsBtn_Online_Remove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_Online_Remove.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_Online_Remove.Image")));
            this.tsBtn_Online_Remove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_Online_Remove.Name = "tsBtn_Online_Remove";
            this.tsBtn_Online_Remove.Size = new System.Drawing.Size(23, 22);
            this.tsBtn_Online_Remove.Text = "-";
            this.tsBtn_Online_Remove.Click += new System.EventHandler(this.tsBtn_Online_Remove_Click);
            // 
            // tsBtn_Online_ProgramAll
            // 
            this.tsBtn_Online_ProgramAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_Online_ProgramAll.Image = global::DrateTo.Properties.Resources.Gear_16_gray1;
            this.tsBtn_Online_ProgramAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_Online_ProgramAll.Name = "tsBtn_Online_ProgramAll";
            this.tsBtn_Online_ProgramAll.Size = new System.Drawing.Size(74, 22);
            this.tsBtn_Online_ProgramAll.Text = "Program All";
            this.tsBtn_Online_ProgramAll.Click += new System.EventHandler(this.tsBtn_Online_ProgramAll_Click);
            // 
            // panel_Item
            // 
            this.panel_Item.AutoScroll = true;
            this.panel_Item.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Item.Location = new System.Drawing.Point(0, 25);
            this.panel_Item.Name = "panel_Item";
            this.panel_Item.Size = new System.Drawing.Size(545, 226);
            this.panel_Item.TabIndex = 86;
            // 
            // RomUpdateCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panel_Item);
            this.Controls.Add(this.toolStrip);
            this.Name = "RomUpdateCtrl";
            this.Size = new System.Drawing.Size(545, 251);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.Panel panel_Item;
        private System.Windows.Forms.ToolStripButton tsBtn_Online_ProgramAll;
        private System.Windows.Forms.ToolStripButton tsBtn_Online_Add;
        private System.Windows.Forms.ToolStripButton tsBtn_Online_Remove;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox tsComBox_IspSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    }
}

namespace DrateTo.PrinoRex
{
    partial class DescGenX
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DescGenX));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsBtn_Expand = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_ExpandAll = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_Collapse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtn_Reload = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsCbo_DescPath = new System.Windows.Forms.ToolStripComboBox();
            this.tsBtn_SelectPath = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsLab_FileName = new System.Windows.Forms.ToolStripLabel();
            this.treeView = new global::DrateTo.Util.MultiSelectTreeview();
            this.panelDesc = new System.Windows.Forms.Panel();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtn_Expand,
            this.tsBtn_ExpandAll,
            this.tsBtn_Collapse,
            this.toolStripSeparator6,
            this.tsBtn_Reload,
            this.tsBtn_Save,
            this.toolStripSeparator1,
            this.tsCbo_DescPath,
            this.tsBtn_SelectPath,
            this.toolStripSeparator3,
            this.tsLab_FileName});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStrip.Size = new System.Drawing.Size(1370, 34);
            this.toolStrip.TabIndex = 88;
            this.toolStrip.Text = "toolStrip1";
            // 
            // tsBtn_Expand
            // 
            this.tsBtn_Expand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_Expand.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_Expand.Image")));
            this.tsBtn_Expand.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_Expand.Name = "tsBtn_Expand";
            this.tsBtn_Expand.Size = new System.Drawing.Size(74, 29);
            this.tsBtn_Expand.Text = "Expand";
            this.tsBtn_Expand.Click += new System.EventHandler(this.tsBtn_Expand_Click);
            // 
            // tsBtn_ExpandAll
            // 
            this.tsBtn_ExpandAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_ExpandAll.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_ExpandAll.Image")));
            this.tsBtn_ExpandAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_ExpandAll.Name = "tsBtn_ExpandAll";
            this.tsBtn_ExpandAll.Size = new System.Drawing.Size(94, 33);
            this.tsBtn_ExpandAll.Text = "ExpandAll";
            this.tsBtn_ExpandAll.Click += new System.EventHandler(this.tsBtn_ExpandAll_Click);
            // 
            // tsBtn_Collapse
            // 
            this.tsBtn_Collapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_Collapse.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_Collapse.Image")));
            this.tsBtn_Collapse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_Collapse.Name = "tsBtn_Collapse";
            this.tsBtn_Collapse.Size = new System.Drawing.Size(83, 33);
            this.tsBtn_Collapse.Text = "Collapse";
            this.tsBtn_Collapse.Click += new System.EventHandler(this.tsBtn_Collapse_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 38);
            // 
            // tsBtn_Reload
            // 
            this.tsBtn_Reload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_Reload.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_Reload.Image")));
            this.tsBtn_Reload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_Reload.Name = "tsBtn_Reload";
            this.tsBtn_Reload.Size = new System.Drawing.Size(70, 33);
            this.tsBtn_Reload.Text = "Reload";
            this.tsBtn_Reload.Click += new System.EventHandler(this.tsBtn_Reload_Click);
            // 
            // tsBtn_Save
            // 
            this.tsBtn_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_Save.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_Save.Image")));
            this.tsBtn_Save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_Save.Name = "tsBtn_Save";
            this.tsBtn_Save.Size = new System.Drawing.Size(53, 33);
            this.tsBtn_Save.Text = "Save";
            this.tsBtn_Save.Click += new System.EventHandler(this.tsBtn_Save_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // tsCbo_DescPath
            // 
            this.tsCbo_DescPath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCbo_DescPath.Name = "tsCbo_DescPath";
            this.tsCbo_DescPath.Size = new System.Drawing.Size(610, 38);
            this.tsCbo_DescPath.SelectedIndexChanged += new System.EventHandler(this.tsCbo_DescPath_SelectedIndexChanged);
            // 
            // tsBtn_SelectPath
            // 
            this.tsBtn_SelectPath.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_SelectPath.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_SelectPath.Image")));
            this.tsBtn_SelectPath.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_SelectPath.Name = "tsBtn_SelectPath";
            this.tsBtn_SelectPath.Size = new System.Drawing.Size(34, 33);
            this.tsBtn_SelectPath.Text = "...";
            this.tsBtn_SelectPath.ToolTipText = "Config Path";
            this.tsBtn_SelectPath.Click += new System.EventHandler(this.tsBtn_SelectPath_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 38);
            // 
            // tsLab_FileName
            // 
            this.tsLab_FileName.Name = "tsLab_FileName";
            this.tsLab_FileName.Size = new System.Drawing.Size(35, 33);
            this.tsLab_FileName.Text = "file";
            // 
            // treeView
            // 
            this.treeView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.treeView.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.treeView.Location = new System.Drawing.Point(0, 34);
            this.treeView.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.treeView.Name = "treeView";
            this.treeView.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("treeView.SelectedNodes")));
            this.treeView.Size = new System.Drawing.Size(268, 311);
            this.treeView.TabIndex = 89;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            // 
            // panelDesc
            // 
            this.panelDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDesc.Location = new System.Drawing.Point(268, 34);
            this.panelDesc.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelDesc.Name = "panelDesc";
            this.panelDesc.Size = new System.Drawing.Size(1102, 311);
            this.panelDesc.TabIndex = 91;
            // 
            // DescGenX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelDesc);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.toolStrip);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "DescGenX";
            this.Size = new System.Drawing.Size(1370, 345);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private global::DrateTo.Util.MultiSelectTreeview treeView;
        private System.Windows.Forms.ToolStripButton tsBtn_Save;
        private System.Windows.Forms.Panel panelDesc;
        private System.Windows.Forms.ToolStripButton tsBtn_Reload;
        private System.Windows.Forms.ToolStripButton tsBtn_Collapse;
        private System.Windows.Forms.ToolStripButton tsBtn_Expand;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton tsBtn_ExpandAll;
        private System.Windows.Forms.ToolStripLabel tsLab_FileName;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsBtn_SelectPath;
        private System.Windows.Forms.ToolStripComboBox tsCbo_DescPath;
    }
}

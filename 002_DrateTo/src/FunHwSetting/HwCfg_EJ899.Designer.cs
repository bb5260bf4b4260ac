namespace DrateTo.FunHwSetting
{
    partial class HwCfg_EJ899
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
            this.components = new System.ComponentModel.Container();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsBtn_New = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_Open = new System.Windows.Forms.ToolStripButton();
            this.tsCboBox_Profile = new System.Windows.Forms.ToolStripComboBox();
            this.tsBtn_Save = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_SaveAs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsDdBtn_Generate = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmi_GenHwImage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_GenImage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_EJ732_GenImage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_EJ732_MergeImage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_EJ903_GenImage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_Opt_SPI = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCboBox_SpiSize = new System.Windows.Forms.ToolStripComboBox();
            this.tsmi_Opt_WoCrc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Opt_Wdt = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Opt_G2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Opt_WoEncFW = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Opt_AddVer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtn_Template = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_LargeFont = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_Config = new System.Windows.Forms.ToolStripButton();
            this.splitContainer_Main = new System.Windows.Forms.SplitContainer();
            this.splitContainer_Fun = new System.Windows.Forms.SplitContainer();
            this.treeView_Profile = new System.Windows.Forms.TreeView();
            this.cms_Fun = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.table_Reg = new XPTable.Models.Table();
            this.colModel_Reg = new XPTable.Models.ColumnModel();
            this.txtCol_Name = new XPTable.Models.TextColumn();
            this.hexCol_Addr = new XPTable.Models.HexColumn();
            this.numCol_BitS = new XPTable.Models.NumberColumn();
            this.numCol_BitE = new XPTable.Models.NumberColumn();
            this.hexCol_Value = new XPTable.Models.HexColumn();
            this.txtCol_Desc = new XPTable.Models.TextColumn();
            this.tableModel_Reg = new XPTable.Models.TableModel();
            this.cms_Reg = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.treeView_Template = new System.Windows.Forms.TreeView();
            this.cms_Template = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Main)).BeginInit();
            this.splitContainer_Main.Panel1.SuspendLayout();
            this.splitContainer_Main.Panel2.SuspendLayout();
            this.splitContainer_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Fun)).BeginInit();
            this.splitContainer_Fun.Panel1.SuspendLayout();
            this.splitContainer_Fun.Panel2.SuspendLayout();
            this.splitContainer_Fun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table_Reg)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtn_New,
            this.tsBtn_Open,
            this.tsCboBox_Profile,
            this.tsBtn_Save,
            this.tsBtn_SaveAs,
            this.toolStripSeparator1,
            this.tsDdBtn_Generate,
            this.toolStripSeparator2,
            this.tsBtn_Template,
            this.tsBtn_LargeFont,
            this.tsBtn_Config});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.toolStrip.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip.TabIndex = 0;
            // 
            // tsBtn_New
            // 
            this.tsBtn_New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_New.Name = "tsBtn_New";
            this.tsBtn_New.Size = new System.Drawing.Size(35, 22);
            this.tsBtn_New.Text = "New";
            this.tsBtn_New.Click += new System.EventHandler(this.tsBtn_New_Click);
            // 
            // tsBtn_Open
            // 
            this.tsBtn_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_Open.Name = "tsBtn_Open";
            this.tsBtn_Open.Size = new System.Drawing.Size(40, 22);
            this.tsBtn_Open.Text = "Open";
            this.tsBtn_Open.Click += new System.EventHandler(this.tsBtn_Open_Click);
            // 
            // tsCboBox_Profile
            // 
            this.tsCboBox_Profile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCboBox_Profile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.tsCboBox_Profile.Name = "tsCboBox_Profile";
            this.tsCboBox_Profile.Size = new System.Drawing.Size(400, 25);
            this.tsCboBox_Profile.SelectedIndexChanged += new System.EventHandler(this.tsCboBox_Profile_SelectedIndexChanged);
            // 
            // tsBtn_Save
            // 
            this.tsBtn_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_Save.Name = "tsBtn_Save";
            this.tsBtn_Save.Size = new System.Drawing.Size(35, 22);
            this.tsBtn_Save.Text = "Save";
            this.tsBtn_Save.Click += new System.EventHandler(this.tsBtn_Save_Click);
            // 
            // tsBtn_SaveAs
            // 
            this.tsBtn_SaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_SaveAs.Name = "tsBtn_SaveAs";
            this.tsBtn_SaveAs.Size = new System.Drawing.Size(51, 22);
            this.tsBtn_SaveAs.Text = "Save As";
            this.tsBtn_SaveAs.Click += new System.EventHandler(this.tsBtn_SaveAs_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsDdBtn_Generate
            // 
            this.tsDdBtn_Generate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsDdBtn_Generate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_GenHwImage,
            this.tsmi_GenImage,
            this.tsmi_EJ732_GenImage,
            this.tsmi_EJ732_MergeImage,
            this.tsmi_EJ903_GenImage,
            this.toolStripSeparator3,
            this.tsmi_Opt_SPI,
            this.tsCboBox_SpiSize,
            this.tsmi_Opt_WoCrc,
            this.tsmi_Opt_Wdt,
            this.tsmi_Opt_G2,
            this.tsmi_Opt_WoEncFW,
            this.tsmi_Opt_AddVer});
            this.tsDdBtn_Generate.Name = "tsDdBtn_Generate";
            this.tsDdBtn_Generate.Size = new System.Drawing.Size(67, 22);
            this.tsDdBtn_Generate.Text = "Generate";
            // 
            // tsmi_GenHwImage
            // 
            this.tsmi_GenHwImage.Name = "tsmi_GenHwImage";
            this.tsmi_GenHwImage.Size = new System.Drawing.Size(260, 22);
            this.tsmi_GenHwImage.Text = "EJ899 HW Setting Image...";
            this.tsmi_GenHwImage.Click += new System.EventHandler(this.tsmi_GenHwImage_Click);
            // 
            // tsmi_GenImage
            // 
            this.tsmi_GenImage.Name = "tsmi_GenImage";
            this.tsmi_GenImage.Size = new System.Drawing.Size(260, 22);
            this.tsmi_GenImage.Text = "EJ899 Full Image (HW + FW)...";
            this.tsmi_GenImage.Click += new System.EventHandler(this.tsmi_GenImage_Click);
            // 
            // tsmi_EJ732_GenImage
            // 
            this.tsmi_EJ732_GenImage.Name = "tsmi_EJ732_GenImage";
            this.tsmi_EJ732_GenImage.Size = new System.Drawing.Size(260, 22);
            this.tsmi_EJ732_GenImage.Text = "EJ732 Image (HW + FW)...";
            this.tsmi_EJ732_GenImage.Click += new System.EventHandler(this.tsmi_EJ732_GenImage_Click);
            // 
            // tsmi_EJ732_MergeImage
            // 
            this.tsmi_EJ732_MergeImage.Name = "tsmi_EJ732_MergeImage";
            this.tsmi_EJ732_MergeImage.Size = new System.Drawing.Size(260, 22);
            this.tsmi_EJ732_MergeImage.Text = "EJ732 Merge PD1 + PD2...";
            this.tsmi_EJ732_MergeImage.Click += new System.EventHandler(this.tsmi_EJ732_MergeImage_Click);
            // 
            // tsmi_EJ903_GenImage
            // 
            this.tsmi_EJ903_GenImage.Name = "tsmi_EJ903_GenImage";
            this.tsmi_EJ903_GenImage.Size = new System.Drawing.Size(260, 22);
            this.tsmi_EJ903_GenImage.Text = "EJ903 Image (HW + FW)...";
            this.tsmi_EJ903_GenImage.Click += new System.EventHandler(this.tsmi_EJ903_GenImage_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(257, 6);
            // 
            // tsmi_Opt_SPI
            // 
            this.tsmi_Opt_SPI.CheckOnClick = true;
            this.tsmi_Opt_SPI.Name = "tsmi_Opt_SPI";
            this.tsmi_Opt_SPI.Size = new System.Drawing.Size(260, 22);
            this.tsmi_Opt_SPI.Text = "EJ899: SPI Flash (else MTP), Size in KB:";
            // 
            // tsCboBox_SpiSize
            // 
            this.tsCboBox_SpiSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCboBox_SpiSize.Items.AddRange(new object[] {
            "32",
            "64",
            "128",
            "256",
            "512"});
            this.tsCboBox_SpiSize.Name = "tsCboBox_SpiSize";
            this.tsCboBox_SpiSize.Size = new System.Drawing.Size(75, 23);
            // 
            // tsmi_Opt_WoCrc
            // 
            this.tsmi_Opt_WoCrc.CheckOnClick = true;
            this.tsmi_Opt_WoCrc.Name = "tsmi_Opt_WoCrc";
            this.tsmi_Opt_WoCrc.Size = new System.Drawing.Size(260, 22);
            this.tsmi_Opt_WoCrc.Text = "EJ899: Without CRC";
            // 
            // tsmi_Opt_Wdt
            // 
            this.tsmi_Opt_Wdt.CheckOnClick = true;
            this.tsmi_Opt_Wdt.Name = "tsmi_Opt_Wdt";
            this.tsmi_Opt_Wdt.Size = new System.Drawing.Size(260, 22);
            this.tsmi_Opt_Wdt.Text = "EJ899: Watchdog Enable";
            // 
            // tsmi_Opt_G2
            // 
            this.tsmi_Opt_G2.CheckOnClick = true;
            this.tsmi_Opt_G2.Name = "tsmi_Opt_G2";
            this.tsmi_Opt_G2.Size = new System.Drawing.Size(260, 22);
            this.tsmi_Opt_G2.Text = "EJ732: G2";
            // 
            // tsmi_Opt_WoEncFW
            // 
            this.tsmi_Opt_WoEncFW.CheckOnClick = true;
            this.tsmi_Opt_WoEncFW.Name = "tsmi_Opt_WoEncFW";
            this.tsmi_Opt_WoEncFW.Size = new System.Drawing.Size(260, 22);
            this.tsmi_Opt_WoEncFW.Text = "EJ732: Firmware not Encoded";
            // 
            // tsmi_Opt_AddVer
            // 
            this.tsmi_Opt_AddVer.CheckOnClick = true;
            this.tsmi_Opt_AddVer.Name = "tsmi_Opt_AddVer";
            this.tsmi_Opt_AddVer.Size = new System.Drawing.Size(260, 22);
            this.tsmi_Opt_AddVer.Text = "EJ903: Add Firmware Version";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtn_Template
            // 
            this.tsBtn_Template.CheckOnClick = true;
            this.tsBtn_Template.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_Template.Name = "tsBtn_Template";
            this.tsBtn_Template.Size = new System.Drawing.Size(60, 22);
            this.tsBtn_Template.Text = "Template";
            this.tsBtn_Template.Click += new System.EventHandler(this.tsBtn_View_Click);
            // 
            // tsBtn_LargeFont
            // 
            this.tsBtn_LargeFont.CheckOnClick = true;
            this.tsBtn_LargeFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_LargeFont.Name = "tsBtn_LargeFont";
            this.tsBtn_LargeFont.Size = new System.Drawing.Size(68, 22);
            this.tsBtn_LargeFont.Text = "Large Font";
            this.tsBtn_LargeFont.Click += new System.EventHandler(this.tsBtn_View_Click);
            // 
            // tsBtn_Config
            // 
            this.tsBtn_Config.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_Config.Name = "tsBtn_Config";
            this.tsBtn_Config.Size = new System.Drawing.Size(47, 22);
            this.tsBtn_Config.Text = "Config";
            this.tsBtn_Config.Click += new System.EventHandler(this.tsBtn_Config_Click);
            // 
            // splitContainer_Main
            // 
            this.splitContainer_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Main.Location = new System.Drawing.Point(0, 25);
            this.splitContainer_Main.Name = "splitContainer_Main";
            // 
            // splitContainer_Main.Panel1
            // 
            this.splitContainer_Main.Panel1.Controls.Add(this.splitContainer_Fun);
            // 
            // splitContainer_Main.Panel2
            // 
            this.splitContainer_Main.Panel2.Controls.Add(this.treeView_Template);
            this.splitContainer_Main.Size = new System.Drawing.Size(1000, 575);
            this.splitContainer_Main.SplitterDistance = 680;
            this.splitContainer_Main.TabIndex = 1;
            // 
            // splitContainer_Fun
            // 
            this.splitContainer_Fun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Fun.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_Fun.Name = "splitContainer_Fun";
            this.splitContainer_Fun.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_Fun.Panel1
            // 
            this.splitContainer_Fun.Panel1.Controls.Add(this.treeView_Profile);
            // 
            // splitContainer_Fun.Panel2
            // 
            this.splitContainer_Fun.Panel2.Controls.Add(this.table_Reg);
            this.splitContainer_Fun.Size = new System.Drawing.Size(680, 575);
            this.splitContainer_Fun.SplitterDistance = 300;
            this.splitContainer_Fun.TabIndex = 0;
            this.splitContainer_Fun.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer_Fun_SplitterMoved);
            // 
            // treeView_Profile
            // 
            this.treeView_Profile.ContextMenuStrip = this.cms_Fun;
            this.treeView_Profile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_Profile.HideSelection = false;
            this.treeView_Profile.LabelEdit = true;
            this.treeView_Profile.Location = new System.Drawing.Point(0, 0);
            this.treeView_Profile.Name = "treeView_Profile";
            this.treeView_Profile.ShowNodeToolTips = true;
            this.treeView_Profile.Size = new System.Drawing.Size(680, 300);
            this.treeView_Profile.TabIndex = 0;
            this.treeView_Profile.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_Profile_BeforeLabelEdit);
            this.treeView_Profile.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_Profile_AfterLabelEdit);
            this.treeView_Profile.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_Profile_AfterSelect);
            // 
            // cms_Fun
            // 
            this.cms_Fun.Name = "cms_Fun";
            this.cms_Fun.Size = new System.Drawing.Size(61, 4);
            // 
            // table_Reg
            // 
            this.table_Reg.ColumnModel = this.colModel_Reg;
            this.table_Reg.ContextMenuStrip = this.cms_Reg;
            this.table_Reg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table_Reg.FullRowSelect = true;
            this.table_Reg.Location = new System.Drawing.Point(0, 0);
            this.table_Reg.Name = "table_Reg";
            this.table_Reg.Size = new System.Drawing.Size(680, 271);
            this.table_Reg.TabIndex = 0;
            this.table_Reg.TableModel = this.tableModel_Reg;
            this.table_Reg.BeginEditing += new XPTable.Events.CellEditEventHandler(this.table_Reg_BeginEditing);
            this.table_Reg.EditingStopped += new XPTable.Events.CellEditEventHandler(this.table_Reg_EditingStopped);
            // 
            // colModel_Reg
            // 
            this.colModel_Reg.Columns.AddRange(new XPTable.Models.Column[] {
            this.txtCol_Name,
            this.hexCol_Addr,
            this.numCol_BitS,
            this.numCol_BitE,
            this.hexCol_Value,
            this.txtCol_Desc});
            // 
            // txtCol_Name
            // 
            this.txtCol_Name.IsTextTrimmed = false;
            this.txtCol_Name.Sortable = false;
            this.txtCol_Name.Text = "Name";
            this.txtCol_Name.Width = 150;
            // 
            // hexCol_Addr
            // 
            this.hexCol_Addr.IsTextTrimmed = false;
            this.hexCol_Addr.Sortable = false;
            this.hexCol_Addr.Text = "Addr";
            this.hexCol_Addr.Width = 50;
            // 
            // numCol_BitS
            // 
            this.numCol_BitS.IsTextTrimmed = false;
            this.numCol_BitS.Sortable = false;
            this.numCol_BitS.Text = "Bit S";
            this.numCol_BitS.Width = 40;
            // 
            // numCol_BitE
            // 
            this.numCol_BitE.IsTextTrimmed = false;
            this.numCol_BitE.Sortable = false;
            this.numCol_BitE.Text = "Bit E";
            this.numCol_BitE.Width = 40;
            // 
            // hexCol_Value
            // 
            this.hexCol_Value.IsTextTrimmed = false;
            this.hexCol_Value.Sortable = false;
            this.hexCol_Value.Text = "Value";
            this.hexCol_Value.Width = 45;
            // 
            // txtCol_Desc
            // 
            this.txtCol_Desc.IsTextTrimmed = false;
            this.txtCol_Desc.Sortable = false;
            this.txtCol_Desc.Text = "Description";
            this.txtCol_Desc.Width = 330;
            // 
            // cms_Reg
            // 
            this.cms_Reg.Name = "cms_Reg";
            this.cms_Reg.Size = new System.Drawing.Size(61, 4);
            // 
            // treeView_Template
            // 
            this.treeView_Template.ContextMenuStrip = this.cms_Template;
            this.treeView_Template.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_Template.HideSelection = false;
            this.treeView_Template.Location = new System.Drawing.Point(0, 0);
            this.treeView_Template.Name = "treeView_Template";
            this.treeView_Template.ShowNodeToolTips = true;
            this.treeView_Template.Size = new System.Drawing.Size(316, 575);
            this.treeView_Template.TabIndex = 0;
            // 
            // cms_Template
            // 
            this.cms_Template.Name = "cms_Template";
            this.cms_Template.Size = new System.Drawing.Size(61, 4);
            // 
            // HwCfg_EJ899
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.splitContainer_Main);
            this.Controls.Add(this.toolStrip);
            this.Name = "HwCfg_EJ899";
            this.Size = new System.Drawing.Size(1000, 600);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.splitContainer_Main.Panel1.ResumeLayout(false);
            this.splitContainer_Main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Main)).EndInit();
            this.splitContainer_Main.ResumeLayout(false);
            this.splitContainer_Fun.Panel1.ResumeLayout(false);
            this.splitContainer_Fun.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Fun)).EndInit();
            this.splitContainer_Fun.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table_Reg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsBtn_New;
        private System.Windows.Forms.ToolStripButton tsBtn_Open;
        private System.Windows.Forms.ToolStripComboBox tsCboBox_Profile;
        private System.Windows.Forms.ToolStripButton tsBtn_Save;
        private System.Windows.Forms.ToolStripButton tsBtn_SaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton tsDdBtn_Generate;
        private System.Windows.Forms.ToolStripMenuItem tsmi_GenHwImage;
        private System.Windows.Forms.ToolStripMenuItem tsmi_GenImage;
        private System.Windows.Forms.ToolStripMenuItem tsmi_EJ732_GenImage;
        private System.Windows.Forms.ToolStripMenuItem tsmi_EJ732_MergeImage;
        private System.Windows.Forms.ToolStripMenuItem tsmi_EJ903_GenImage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Opt_SPI;
        private System.Windows.Forms.ToolStripComboBox tsCboBox_SpiSize;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Opt_WoCrc;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Opt_Wdt;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Opt_G2;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Opt_WoEncFW;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Opt_AddVer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsBtn_Template;
        private System.Windows.Forms.ToolStripButton tsBtn_LargeFont;
        private System.Windows.Forms.ToolStripButton tsBtn_Config;
        private System.Windows.Forms.SplitContainer splitContainer_Main;
        private System.Windows.Forms.SplitContainer splitContainer_Fun;
        private System.Windows.Forms.TreeView treeView_Profile;
        private System.Windows.Forms.ContextMenuStrip cms_Fun;
        private XPTable.Models.Table table_Reg;
        private XPTable.Models.ColumnModel colModel_Reg;
        private XPTable.Models.TextColumn txtCol_Name;
        private XPTable.Models.HexColumn hexCol_Addr;
        private XPTable.Models.NumberColumn numCol_BitS;
        private XPTable.Models.NumberColumn numCol_BitE;
        private XPTable.Models.HexColumn hexCol_Value;
        private XPTable.Models.TextColumn txtCol_Desc;
        private XPTable.Models.TableModel tableModel_Reg;
        private System.Windows.Forms.ContextMenuStrip cms_Reg;
        private System.Windows.Forms.TreeView treeView_Template;
        private System.Windows.Forms.ContextMenuStrip cms_Template;
    }
}

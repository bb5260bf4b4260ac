namespace DrateTo.PrinoRex
{
    partial class BitDecode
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BitDecode));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsBtn_Hevc = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_H264 = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_JPEG = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_Clear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsTxt_LimitByteCnt = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tsBtn_ShowHex = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_ShowBin = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsTxt_File = new System.Windows.Forms.ToolStripTextBox();
            this.splitCtr = new System.Windows.Forms.SplitContainer();
            this.table = new XPTable.Models.Table();
            this.columnModel = new XPTable.Models.ColumnModel();
            this.txtCol_Seq = new XPTable.Models.TextColumn();
            this.txtCol_Off = new XPTable.Models.TextColumn();
            this.txtCol_Off_Hex = new XPTable.Models.TextColumn();
            this.txtCol_Len = new XPTable.Models.TextColumn();
            this.txtCol_Naltype = new XPTable.Models.TextColumn();
            this.tableModel = new XPTable.Models.TableModel();
            this.richTxtBox_Out = new System.Windows.Forms.RichTextBox();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitCtr)).BeginInit();
            this.splitCtr.Panel1.SuspendLayout();
            this.splitCtr.Panel2.SuspendLayout();
            this.splitCtr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtn_Hevc,
            this.tsBtn_H264,
            this.tsBtn_JPEG,
            this.tsBtn_Clear,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.tsTxt_LimitByteCnt,
            this.toolStripSeparator3,
            this.toolStripLabel2,
            this.tsBtn_ShowHex,
            this.tsBtn_ShowBin,
            this.toolStripSeparator2,
            this.tsTxt_File});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStrip.Size = new System.Drawing.Size(1953, 34);
            this.toolStrip.TabIndex = 89;
            this.toolStrip.Text = "toolStrip1";
            // 
            // tsBtn_Hevc
            // 
            this.tsBtn_Hevc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_Hevc.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_Hevc.Image")));
            this.tsBtn_Hevc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_Hevc.Name = "tsBtn_Hevc";
            this.tsBtn_Hevc.Size = new System.Drawing.Size(60, 29);
            this.tsBtn_Hevc.Text = "HEVC";
            this.tsBtn_Hevc.Click += new System.EventHandler(this.tsBtn_Hevc_Click);
            // 
            // tsBtn_H264
            // 
            this.tsBtn_H264.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_H264.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_H264.Image")));
            this.tsBtn_H264.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_H264.Name = "tsBtn_H264";
            this.tsBtn_H264.Size = new System.Drawing.Size(59, 29);
            this.tsBtn_H264.Text = "H264";
            this.tsBtn_H264.Click += new System.EventHandler(this.tsBtn_H264_Click);
            // 
            // tsBtn_JPEG
            // 
            this.tsBtn_JPEG.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_JPEG.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_JPEG.Image")));
            this.tsBtn_JPEG.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_JPEG.Name = "tsBtn_JPEG";
            this.tsBtn_JPEG.Size = new System.Drawing.Size(53, 29);
            this.tsBtn_JPEG.Text = "JPEG";
            this.tsBtn_JPEG.Click += new System.EventHandler(this.tsBtn_JPEG_Click);
            // 
            // tsBtn_Clear
            // 
            this.tsBtn_Clear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_Clear.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_Clear.Image")));
            this.tsBtn_Clear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_Clear.Name = "tsBtn_Clear";
            this.tsBtn_Clear.Size = new System.Drawing.Size(55, 29);
            this.tsBtn_Clear.Text = "Clear";
            this.tsBtn_Clear.Click += new System.EventHandler(this.tsBtn_Clear_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 34);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(46, 29);
            this.toolStripLabel1.Text = "limit";
            // 
            // tsTxt_LimitByteCnt
            // 
            this.tsTxt_LimitByteCnt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tsTxt_LimitByteCnt.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsTxt_LimitByteCnt.Name = "tsTxt_LimitByteCnt";
            this.tsTxt_LimitByteCnt.Size = new System.Drawing.Size(82, 34);
            this.tsTxt_LimitByteCnt.Text = "10000";
            this.tsTxt_LimitByteCnt.TextChanged += new System.EventHandler(this.tsTxt_LimitByteCnt_TextChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 34);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(100, 29);
            this.toolStripLabel2.Text = "ShowData-";
            // 
            // tsBtn_ShowHex
            // 
            this.tsBtn_ShowHex.Checked = true;
            this.tsBtn_ShowHex.CheckOnClick = true;
            this.tsBtn_ShowHex.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsBtn_ShowHex.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_ShowHex.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_ShowHex.Image")));
            this.tsBtn_ShowHex.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_ShowHex.Name = "tsBtn_ShowHex";
            this.tsBtn_ShowHex.Size = new System.Drawing.Size(46, 29);
            this.tsBtn_ShowHex.Text = "Hex";
            this.tsBtn_ShowHex.CheckedChanged += new System.EventHandler(this.tsBtn_ShowHex_CheckedChanged);
            // 
            // tsBtn_ShowBin
            // 
            this.tsBtn_ShowBin.Checked = true;
            this.tsBtn_ShowBin.CheckOnClick = true;
            this.tsBtn_ShowBin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsBtn_ShowBin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_ShowBin.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn_ShowBin.Image")));
            this.tsBtn_ShowBin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_ShowBin.Name = "tsBtn_ShowBin";
            this.tsBtn_ShowBin.Size = new System.Drawing.Size(40, 29);
            this.tsBtn_ShowBin.Text = "Bin";
            this.tsBtn_ShowBin.CheckedChanged += new System.EventHandler(this.tsBtn_ShowBin_CheckedChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 34);
            // 
            // tsTxt_File
            // 
            this.tsTxt_File.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tsTxt_File.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsTxt_File.Name = "tsTxt_File";
            this.tsTxt_File.Size = new System.Drawing.Size(800, 34);
            // 
            // splitCtr
            // 
            this.splitCtr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitCtr.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitCtr.Location = new System.Drawing.Point(0, 34);
            this.splitCtr.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.splitCtr.Name = "splitCtr";
            // 
            // splitCtr.Panel1
            // 
            this.splitCtr.Panel1.Controls.Add(this.table);
            // 
            // splitCtr.Panel2
            // 
            this.splitCtr.Panel2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.splitCtr.Panel2.Controls.Add(this.richTxtBox_Out);
            this.splitCtr.Panel2.Padding = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.splitCtr.Size = new System.Drawing.Size(1953, 644);
            this.splitCtr.SplitterDistance = 434;
            this.splitCtr.SplitterWidth = 6;
            this.splitCtr.TabIndex = 90;
            // 
            // table
            // 
            this.table.BorderColor = System.Drawing.Color.Black;
            this.table.ColumnModel = this.columnModel;
            this.table.DataMember = null;
            this.table.DataSourceColumnBinder = dataSourceColumnBinder1;
            this.table.Dock = System.Windows.Forms.DockStyle.Fill;
            dragDropRenderer1.ForeColor = System.Drawing.Color.Red;
            this.table.DragDropRenderer = dragDropRenderer1;
            this.table.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.table.FullRowSelect = true;
            this.table.GridColor = System.Drawing.Color.Empty;
            this.table.GridLinesContrainedToData = false;
            this.table.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.table.Location = new System.Drawing.Point(0, 0);
            this.table.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.table.MultiSelect = true;
            this.table.Name = "table";
            this.table.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.table.SelectionForeColor = System.Drawing.Color.Black;
            this.table.Size = new System.Drawing.Size(434, 644);
            this.table.TabIndex = 2;
            this.table.TableModel = this.tableModel;
            this.table.Text = "table1";
            this.table.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.table.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            // 
            // columnModel
            // 
            this.columnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.txtCol_Seq,
            this.txtCol_Off,
            this.txtCol_Off_Hex,
            this.txtCol_Len,
            this.txtCol_Naltype});
            // 
            // txtCol_Seq
            // 
            this.txtCol_Seq.IsTextTrimmed = false;
            this.txtCol_Seq.Resizable = false;
            this.txtCol_Seq.Sortable = false;
            this.txtCol_Seq.Width = 35;
            // 
            // txtCol_Off
            // 
            this.txtCol_Off.IsTextTrimmed = false;
            this.txtCol_Off.Resizable = false;
            this.txtCol_Off.Sortable = false;
            this.txtCol_Off.Text = "Offset";
            this.txtCol_Off.Width = 65;
            // 
            // txtCol_Off_Hex
            // 
            this.txtCol_Off_Hex.IsTextTrimmed = false;
            this.txtCol_Off_Hex.Resizable = false;
            this.txtCol_Off_Hex.Sortable = false;
            this.txtCol_Off_Hex.Text = "Offset (h)";
            this.txtCol_Off_Hex.Width = 70;
            // 
            // txtCol_Len
            // 
            this.txtCol_Len.IsTextTrimmed = false;
            this.txtCol_Len.Resizable = false;
            this.txtCol_Len.Sortable = false;
            this.txtCol_Len.Text = "Length";
            this.txtCol_Len.Width = 60;
            // 
            // txtCol_Naltype
            // 
            this.txtCol_Naltype.IsTextTrimmed = false;
            this.txtCol_Naltype.Resizable = false;
            this.txtCol_Naltype.Sortable = false;
            this.txtCol_Naltype.Text = "NAL Unit Type";
            this.txtCol_Naltype.Width = 180;
            // 
            // tableModel
            // 
            this.tableModel.RowHeight = 20;
            this.tableModel.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.tableModel_SelectionChanged);
            // 
            // richTxtBox_Out
            // 
            this.richTxtBox_Out.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTxtBox_Out.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTxtBox_Out.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTxtBox_Out.Location = new System.Drawing.Point(2, 2);
            this.richTxtBox_Out.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.richTxtBox_Out.Name = "richTxtBox_Out";
            this.richTxtBox_Out.Size = new System.Drawing.Size(1509, 642);
            this.richTxtBox_Out.TabIndex = 0;
            this.richTxtBox_Out.Text = "";
            // 
            // BitDecode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitCtr);
            this.Controls.Add(this.toolStrip);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "BitDecode";
            this.Size = new System.Drawing.Size(1953, 678);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.splitCtr.Panel1.ResumeLayout(false);
            this.splitCtr.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitCtr)).EndInit();
            this.splitCtr.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsBtn_Hevc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.SplitContainer splitCtr;
        private System.Windows.Forms.RichTextBox richTxtBox_Out;
        private System.Windows.Forms.ToolStripButton tsBtn_Clear;
        private XPTable.Models.Table table;
        private XPTable.Models.ColumnModel columnModel;
        private XPTable.Models.TableModel tableModel;
        private XPTable.Models.TextColumn txtCol_Seq;
        private XPTable.Models.TextColumn txtCol_Off;
        private XPTable.Models.TextColumn txtCol_Off_Hex;
        private XPTable.Models.TextColumn txtCol_Len;
        private XPTable.Models.TextColumn txtCol_Naltype;
        private System.Windows.Forms.ToolStripButton tsBtn_ShowHex;
        private System.Windows.Forms.ToolStripButton tsBtn_ShowBin;
        private System.Windows.Forms.ToolStripTextBox tsTxt_LimitByteCnt;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox tsTxt_File;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton tsBtn_H264;
        private System.Windows.Forms.ToolStripButton tsBtn_JPEG;
    }
}

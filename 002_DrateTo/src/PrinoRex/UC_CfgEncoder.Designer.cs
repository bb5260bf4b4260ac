namespace DrateTo.PrinoRex
{
    partial class UC_CfgEncoder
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
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.table = new XPTable.Models.Table();
            this.columnModel = new XPTable.Models.ColumnModel();
            this.nCol_Seq = new XPTable.Models.NumberColumn();
            this.txtCol_Width = new XPTable.Models.TextColumn();
            this.txtCol_Height = new XPTable.Models.TextColumn();
            this.txtCol_QP_HEVC_I = new XPTable.Models.TextColumn();
            this.txtCol_QP_HEVC_P = new XPTable.Models.TextColumn();
            this.txtCol_GOP_Size_HEVC = new XPTable.Models.TextColumn();
            this.txtCol_QP_H264_I = new XPTable.Models.TextColumn();
            this.txtCol_QP_H264_P = new XPTable.Models.TextColumn();
            this.txtCol_GOP_Size_H264 = new XPTable.Models.TextColumn();
            this.txtCol_QP_MJPEG = new XPTable.Models.TextColumn();
            this.tableModel = new XPTable.Models.TableModel();
            this.txtCol_QP_HEVC_I_U2 = new XPTable.Models.TextColumn();
            this.txtCol_QP_HEVC_P_U2 = new XPTable.Models.TextColumn();
            this.txtCol_QP_H264_I_U2 = new XPTable.Models.TextColumn();
            this.txtCol_QP_H264_P_U2 = new XPTable.Models.TextColumn();
            this.txtCol_QP_MJPEG_U2 = new XPTable.Models.TextColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.table)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // table
            // 
            this.table.BorderColor = System.Drawing.Color.Black;
            this.table.ColumnModel = this.columnModel;
            this.table.DataMember = null;
            this.table.DataSourceColumnBinder = dataSourceColumnBinder1;
            this.table.Dock = System.Windows.Forms.DockStyle.Top;
            dragDropRenderer1.ForeColor = System.Drawing.Color.Red;
            this.table.DragDropRenderer = dragDropRenderer1;
            this.table.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.table.FullRowSelect = true;
            this.table.GridColor = System.Drawing.Color.Empty;
            this.table.GridLinesContrainedToData = false;
            this.table.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.table.Location = new System.Drawing.Point(0, 30);
            this.table.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.table.MultiSelect = true;
            this.table.Name = "table";
            this.table.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.table.SelectionForeColor = System.Drawing.Color.Black;
            this.table.Size = new System.Drawing.Size(1499, 422);
            this.table.TabIndex = 9;
            this.table.TableModel = this.tableModel;
            this.table.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.table.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            // 
            // columnModel
            // 
            this.columnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.nCol_Seq,
            this.txtCol_Width,
            this.txtCol_Height,
            this.txtCol_QP_HEVC_I,
            this.txtCol_QP_HEVC_P,
            this.txtCol_QP_HEVC_I_U2,
            this.txtCol_QP_HEVC_P_U2,
            this.txtCol_GOP_Size_HEVC,
            this.txtCol_QP_H264_I,
            this.txtCol_QP_H264_P,
            this.txtCol_QP_H264_I_U2,
            this.txtCol_QP_H264_P_U2,
            this.txtCol_GOP_Size_H264,
            this.txtCol_QP_MJPEG,
            this.txtCol_QP_MJPEG_U2});
            // 
            // nCol_Seq
            // 
            this.nCol_Seq.Editable = false;
            this.nCol_Seq.IsTextTrimmed = false;
            this.nCol_Seq.Resizable = false;
            this.nCol_Seq.Sortable = false;
            this.nCol_Seq.Text = "";
            this.nCol_Seq.Width = 25;
            // 
            // txtCol_Width
            // 
            this.txtCol_Width.IsTextTrimmed = false;
            this.txtCol_Width.Resizable = false;
            this.txtCol_Width.Sortable = false;
            this.txtCol_Width.Text = "Width";
            this.txtCol_Width.Width = 50;
            // 
            // txtCol_Height
            // 
            this.txtCol_Height.IsTextTrimmed = false;
            this.txtCol_Height.Resizable = false;
            this.txtCol_Height.Sortable = false;
            this.txtCol_Height.Text = "Height";
            this.txtCol_Height.Width = 50;
            // 
            // txtCol_QP_HEVC_I
            // 
            this.txtCol_QP_HEVC_I.IsTextTrimmed = false;
            this.txtCol_QP_HEVC_I.Resizable = false;
            this.txtCol_QP_HEVC_I.Sortable = false;
            this.txtCol_QP_HEVC_I.Text = "(U3) I QP";
            this.txtCol_QP_HEVC_I.Width = 60;
            // 
            // txtCol_QP_HEVC_P
            // 
            this.txtCol_QP_HEVC_P.IsTextTrimmed = false;
            this.txtCol_QP_HEVC_P.Resizable = false;
            this.txtCol_QP_HEVC_P.Sortable = false;
            this.txtCol_QP_HEVC_P.Text = "(U3) P QP";
            this.txtCol_QP_HEVC_P.Width = 60;
            // 
            // txtCol_GOP_Size_HEVC
            // 
            this.txtCol_GOP_Size_HEVC.IsTextTrimmed = false;
            this.txtCol_GOP_Size_HEVC.Resizable = false;
            this.txtCol_GOP_Size_HEVC.Sortable = false;
            this.txtCol_GOP_Size_HEVC.Text = "GOP Size";
            this.txtCol_GOP_Size_HEVC.Width = 60;
            // 
            // txtCol_QP_H264_I
            // 
            this.txtCol_QP_H264_I.IsTextTrimmed = false;
            this.txtCol_QP_H264_I.Resizable = false;
            this.txtCol_QP_H264_I.Sortable = false;
            this.txtCol_QP_H264_I.Text = "(U3) I QP";
            this.txtCol_QP_H264_I.Width = 60;
            // 
            // txtCol_QP_H264_P
            // 
            this.txtCol_QP_H264_P.IsTextTrimmed = false;
            this.txtCol_QP_H264_P.Resizable = false;
            this.txtCol_QP_H264_P.Sortable = false;
            this.txtCol_QP_H264_P.Text = "(U3) P QP";
            this.txtCol_QP_H264_P.Width = 60;
            // 
            // txtCol_GOP_Size_H264
            // 
            this.txtCol_GOP_Size_H264.IsTextTrimmed = false;
            this.txtCol_GOP_Size_H264.Resizable = false;
            this.txtCol_GOP_Size_H264.Sortable = false;
            this.txtCol_GOP_Size_H264.Text = "GOP Size";
            this.txtCol_GOP_Size_H264.Width = 60;
            // 
            // txtCol_QP_MJPEG
            // 
            this.txtCol_QP_MJPEG.IsTextTrimmed = false;
            this.txtCol_QP_MJPEG.Resizable = false;
            this.txtCol_QP_MJPEG.Sortable = false;
            this.txtCol_QP_MJPEG.Text = "(U3) QP";
            this.txtCol_QP_MJPEG.Width = 60;
            // 
            // tableModel
            // 
            this.tableModel.RowHeight = 20;
            // 
            // txtCol_QP_HEVC_I_U2
            // 
            this.txtCol_QP_HEVC_I_U2.IsTextTrimmed = false;
            this.txtCol_QP_HEVC_I_U2.Resizable = false;
            this.txtCol_QP_HEVC_I_U2.Sortable = false;
            this.txtCol_QP_HEVC_I_U2.Text = "(U2) I QP";
            this.txtCol_QP_HEVC_I_U2.Width = 60;
            // 
            // txtCol_QP_HEVC_P_U2
            // 
            this.txtCol_QP_HEVC_P_U2.IsTextTrimmed = false;
            this.txtCol_QP_HEVC_P_U2.Resizable = false;
            this.txtCol_QP_HEVC_P_U2.Sortable = false;
            this.txtCol_QP_HEVC_P_U2.Text = "(U2) P QP";
            this.txtCol_QP_HEVC_P_U2.Width = 60;
            // 
            // txtCol_QP_H264_I_U2
            // 
            this.txtCol_QP_H264_I_U2.IsTextTrimmed = false;
            this.txtCol_QP_H264_I_U2.Resizable = false;
            this.txtCol_QP_H264_I_U2.Sortable = false;
            this.txtCol_QP_H264_I_U2.Text = "(U2) I QP";
            this.txtCol_QP_H264_I_U2.Width = 60;
            // 
            // txtCol_QP_H264_P_U2
            // 
            this.txtCol_QP_H264_P_U2.IsTextTrimmed = false;
            this.txtCol_QP_H264_P_U2.Resizable = false;
            this.txtCol_QP_H264_P_U2.Sortable = false;
            this.txtCol_QP_H264_P_U2.Text = "(U2) P QP";
            this.txtCol_QP_H264_P_U2.Width = 60;
            // 
            // txtCol_QP_MJPEG_U2
            // 
            this.txtCol_QP_MJPEG_U2.IsTextTrimmed = false;
            this.txtCol_QP_MJPEG_U2.Resizable = false;
            this.txtCol_QP_MJPEG_U2.Sortable = false;
            this.txtCol_QP_MJPEG_U2.Text = "(U2) QP";
            this.txtCol_QP_MJPEG_U2.Width = 60;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1499, 30);
            this.panel1.TabIndex = 39;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.SystemColors.Control;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.ForeColor = System.Drawing.Color.DimGray;
            this.label7.Location = new System.Drawing.Point(192, 0);
            this.label7.Name = "label7";
            this.label7.Padding = new System.Windows.Forms.Padding(2);
            this.label7.Size = new System.Drawing.Size(447, 27);
            this.label7.TabIndex = 39;
            this.label7.Text = "HEVC";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(642, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(2);
            this.label1.Size = new System.Drawing.Size(447, 27);
            this.label1.TabIndex = 40;
            this.label1.Text = "H264";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(1092, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(2);
            this.label2.Size = new System.Drawing.Size(180, 27);
            this.label2.TabIndex = 41;
            this.label2.Text = "MJPEG";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UC_CfgEncoder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.table);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "UC_CfgEncoder";
            this.Size = new System.Drawing.Size(1499, 482);
            ((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private XPTable.Models.Table table;
        private XPTable.Models.ColumnModel columnModel;
        private XPTable.Models.TableModel tableModel;
        private XPTable.Models.NumberColumn nCol_Seq;
        private XPTable.Models.TextColumn txtCol_Width;
        private XPTable.Models.TextColumn txtCol_Height;
        private XPTable.Models.TextColumn txtCol_QP_HEVC_I;
        private XPTable.Models.TextColumn txtCol_QP_HEVC_P;
        private XPTable.Models.TextColumn txtCol_GOP_Size_HEVC;
        private XPTable.Models.TextColumn txtCol_QP_H264_I;
        private XPTable.Models.TextColumn txtCol_QP_H264_P;
        private XPTable.Models.TextColumn txtCol_GOP_Size_H264;
        private XPTable.Models.TextColumn txtCol_QP_MJPEG;
        private XPTable.Models.TextColumn txtCol_QP_HEVC_I_U2;
        private XPTable.Models.TextColumn txtCol_QP_HEVC_P_U2;
        private XPTable.Models.TextColumn txtCol_QP_H264_I_U2;
        private XPTable.Models.TextColumn txtCol_QP_H264_P_U2;
        private XPTable.Models.TextColumn txtCol_QP_MJPEG_U2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}

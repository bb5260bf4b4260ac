namespace DrateTo.PrinoRex
{
    partial class DescUC_String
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
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.btn_Add = new System.Windows.Forms.Button();
            this.tableModel = new XPTable.Models.TableModel();
            this.columnModel = new XPTable.Models.ColumnModel();
            this.hexCol_Index = new XPTable.Models.HexColumn();
            this.txtCol_Value = new XPTable.Models.TextColumn();
            this.table = new XPTable.Models.Table();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Delete);
            this.panel1.Controls.Add(this.btn_Add);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 25);
            this.panel1.TabIndex = 0;
            // 
            // btn_Delete
            // 
            this.btn_Delete.Location = new System.Drawing.Point(27, 1);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(23, 23);
            this.btn_Delete.TabIndex = 1;
            this.btn_Delete.Text = "-";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.Location = new System.Drawing.Point(2, 1);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(23, 23);
            this.btn_Add.TabIndex = 0;
            this.btn_Add.Text = "+";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // tableModel
            // 
            this.tableModel.RowHeight = 20;
            // 
            // columnModel
            // 
            this.columnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.hexCol_Index,
            this.txtCol_Value});
            // 
            // hexCol_Index
            // 
            this.hexCol_Index.IsTextTrimmed = false;
            this.hexCol_Index.Resizable = false;
            this.hexCol_Index.Sortable = false;
            this.hexCol_Index.Text = "Index(h)";
            this.hexCol_Index.Width = 60;
            // 
            // txtCol_Value
            // 
            this.txtCol_Value.IsTextTrimmed = false;
            this.txtCol_Value.Sortable = false;
            this.txtCol_Value.Text = "String";
            this.txtCol_Value.Width = 500;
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
            this.table.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.table.FullRowSelect = true;
            this.table.GridColor = System.Drawing.Color.Empty;
            this.table.GridLinesContrainedToData = false;
            this.table.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.table.Location = new System.Drawing.Point(0, 25);
            this.table.Name = "table";
            this.table.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.table.SelectionForeColor = System.Drawing.Color.Black;
            this.table.Size = new System.Drawing.Size(600, 286);
            this.table.TabIndex = 1;
            this.table.TableModel = this.tableModel;
            this.table.Text = "String";
            this.table.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.table.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            // 
            // DescUC_String
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.table);
            this.Controls.Add(this.panel1);
            this.Name = "DescUC_String";
            this.Size = new System.Drawing.Size(600, 311);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Delete;
        private System.Windows.Forms.Button btn_Add;
        private XPTable.Models.TableModel tableModel;
        private XPTable.Models.ColumnModel columnModel;
        private XPTable.Models.HexColumn hexCol_Index;
        private XPTable.Models.TextColumn txtCol_Value;
        private XPTable.Models.Table table;
    }
}

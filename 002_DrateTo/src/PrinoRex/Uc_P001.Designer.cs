namespace DrateTo.PrinoRex {
	partial class UC_P001 {
		private System.Windows.Forms.SplitContainer splitCtl;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private UC_ChartWindow ucCropWin;
		private System.Windows.Forms.NumericUpDown numUD_MIC;
		private System.Windows.Forms.NumericUpDown numUD_RX1;
		private System.Windows.Forms.Label lab_MIC;
		private System.Windows.Forms.Label lab_RX1;
		private UC_ChartWindow ucTargetWin;
		private Util.LineSeparatorV lineSeparatorV1;
		private System.Windows.Forms.Button btnSyncUI;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.splitCtl = new System.Windows.Forms.SplitContainer();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.ucTargetWin = new DrateTo.PrinoRex.UC_ChartWindow();
			this.ucCropWin = new DrateTo.PrinoRex.UC_ChartWindow();
			this.btnSyncUI = new System.Windows.Forms.Button();
			this.lineSeparatorV1 = new DrateTo.Util.LineSeparatorV();
			this.numUD_MIC = new System.Windows.Forms.NumericUpDown();
			this.numUD_RX1 = new System.Windows.Forms.NumericUpDown();
			this.lab_MIC = new System.Windows.Forms.Label();
			this.lab_RX1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.splitCtl)).BeginInit();
			this.splitCtl.Panel1.SuspendLayout();
			this.splitCtl.Panel2.SuspendLayout();
			this.splitCtl.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numUD_MIC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_RX1)).BeginInit();
			this.SuspendLayout();
			// 
			// splitCtl
			// 
			this.splitCtl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitCtl.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitCtl.IsSplitterFixed = true;
			this.splitCtl.Location = new System.Drawing.Point(0, 0);
			this.splitCtl.Name = "splitCtl";
			// 
			// splitCtl.Panel1
			// 
			this.splitCtl.Panel1.Controls.Add(this.tableLayoutPanel);
			// 
			// splitCtl.Panel2
			// 
			this.splitCtl.Panel2.Controls.Add(this.btnSyncUI);
			this.splitCtl.Panel2.Controls.Add(this.lineSeparatorV1);
			this.splitCtl.Panel2.Controls.Add(this.numUD_MIC);
			this.splitCtl.Panel2.Controls.Add(this.numUD_RX1);
			this.splitCtl.Panel2.Controls.Add(this.lab_MIC);
			this.splitCtl.Panel2.Controls.Add(this.lab_RX1);
			this.splitCtl.Size = new System.Drawing.Size(1250, 741);
			this.splitCtl.SplitterDistance = 500;
			this.splitCtl.TabIndex = 2;
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 1;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this.label2, 0, 3);
			this.tableLayoutPanel.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.ucTargetWin, 0, 4);
			this.tableLayoutPanel.Controls.Add(this.ucCropWin, 0, 1);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 5;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(500, 741);
			this.tableLayoutPanel.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 375);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(110, 20);
			this.label2.TabIndex = 129;
			this.label2.Text = "[ PIP Window ]";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(119, 20);
			this.label1.TabIndex = 128;
			this.label1.Text = "[ Crop Window ]";
			// 
			// ucTargetWin
			// 
			this.ucTargetWin.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucTargetWin.Location = new System.Drawing.Point(4, 405);
			this.ucTargetWin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.ucTargetWin.Name = "ucTargetWin";
			this.ucTargetWin.Size = new System.Drawing.Size(492, 331);
			this.ucTargetWin.TabIndex = 1;
			this.ucTargetWin.ValueChanged += new System.EventHandler(this.ucTargetWin_ValueChanged);
			// 
			// ucCropWin
			// 
			this.ucCropWin.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucCropWin.Location = new System.Drawing.Point(4, 30);
			this.ucCropWin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.ucCropWin.Name = "ucCropWin";
			this.ucCropWin.Size = new System.Drawing.Size(492, 330);
			this.ucCropWin.TabIndex = 0;
			this.ucCropWin.ValueChanged += new System.EventHandler(this.ucCropWin_ValueChanged);
			// 
			// btnSyncUI
			// 
			this.btnSyncUI.Location = new System.Drawing.Point(11, 10);
			this.btnSyncUI.Name = "btnSyncUI";
			this.btnSyncUI.Size = new System.Drawing.Size(163, 35);
			this.btnSyncUI.TabIndex = 127;
			this.btnSyncUI.Text = "Sync Volume to UI";
			this.btnSyncUI.UseVisualStyleBackColor = true;
			this.btnSyncUI.Click += new System.EventHandler(this.btnSyncUI_Click);
			// 
			// lineSeparatorV1
			// 
			this.lineSeparatorV1.Dock = System.Windows.Forms.DockStyle.Left;
			this.lineSeparatorV1.Location = new System.Drawing.Point(0, 0);
			this.lineSeparatorV1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.lineSeparatorV1.MaximumSize = new System.Drawing.Size(2, 2000);
			this.lineSeparatorV1.MinimumSize = new System.Drawing.Size(2, 0);
			this.lineSeparatorV1.Name = "lineSeparatorV1";
			this.lineSeparatorV1.Size = new System.Drawing.Size(2, 741);
			this.lineSeparatorV1.TabIndex = 125;
			// 
			// numUD_MIC
			// 
			this.numUD_MIC.Location = new System.Drawing.Point(185, 91);
			this.numUD_MIC.Name = "numUD_MIC";
			this.numUD_MIC.Size = new System.Drawing.Size(90, 26);
			this.numUD_MIC.TabIndex = 122;
			this.numUD_MIC.ValueChanged += new System.EventHandler(this.numUD_MIC_ValueChanged);
			// 
			// numUD_RX1
			// 
			this.numUD_RX1.Location = new System.Drawing.Point(185, 55);
			this.numUD_RX1.Name = "numUD_RX1";
			this.numUD_RX1.Size = new System.Drawing.Size(90, 26);
			this.numUD_RX1.TabIndex = 121;
			this.numUD_RX1.ValueChanged += new System.EventHandler(this.numUD_RX1_ValueChanged);
			// 
			// lab_MIC
			// 
			this.lab_MIC.AutoSize = true;
			this.lab_MIC.Location = new System.Drawing.Point(20, 93);
			this.lab_MIC.Name = "lab_MIC";
			this.lab_MIC.Size = new System.Drawing.Size(159, 20);
			this.lab_MIC.TabIndex = 120;
			this.lab_MIC.Text = "MIC Volume ( 0-100 )";
			// 
			// lab_RX1
			// 
			this.lab_RX1.AutoSize = true;
			this.lab_RX1.Location = new System.Drawing.Point(20, 60);
			this.lab_RX1.Name = "lab_RX1";
			this.lab_RX1.Size = new System.Drawing.Size(162, 20);
			this.lab_RX1.TabIndex = 119;
			this.lab_RX1.Text = "RX1 Volume ( 0-100 )";
			// 
			// UC_P001
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitCtl);
			this.Name = "UC_P001";
			this.Size = new System.Drawing.Size(1250, 741);
			this.splitCtl.Panel1.ResumeLayout(false);
			this.splitCtl.Panel2.ResumeLayout(false);
			this.splitCtl.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitCtl)).EndInit();
			this.splitCtl.ResumeLayout(false);
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numUD_MIC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUD_RX1)).EndInit();
			this.ResumeLayout(false);

		}
	}
}

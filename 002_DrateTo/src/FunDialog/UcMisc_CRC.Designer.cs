namespace DrateTo.FunDialog
{
	partial class UcMisc_CRC
	{
		/// <summary>
		/// 設計工具必要的變數。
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

		#region 元件設計工具產生的程式碼

		/// <summary>
		/// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
		/// 這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
			this.txtBox_HexData = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.grpBox_Source = new System.Windows.Forms.GroupBox();
			this.lab_CRC = new System.Windows.Forms.Label();
			this.txtBox_CRC = new System.Windows.Forms.TextBox();
			this.btn_SelFile = new System.Windows.Forms.Button();
			this.rdoBtn_Hex = new System.Windows.Forms.RadioButton();
			this.rdoBtn_File = new System.Windows.Forms.RadioButton();
			this.txtBox_FileName = new System.Windows.Forms.TextBox();
			this.btn_GenCRC = new System.Windows.Forms.Button();
			this.grpBox_Alg = new System.Windows.Forms.GroupBox();
			this.rdoBtn_CRC8_Titan_Poseidon = new System.Windows.Forms.RadioButton();
			this.panel1.SuspendLayout();
			this.grpBox_Source.SuspendLayout();
			this.grpBox_Alg.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtBox_HexData
			// 
			this.txtBox_HexData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtBox_HexData.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBox_HexData.Location = new System.Drawing.Point(0, 149);
			this.txtBox_HexData.Multiline = true;
			this.txtBox_HexData.Name = "txtBox_HexData";
			this.txtBox_HexData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtBox_HexData.Size = new System.Drawing.Size(1462, 460);
			this.txtBox_HexData.TabIndex = 138;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.grpBox_Source);
			this.panel1.Controls.Add(this.grpBox_Alg);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1462, 149);
			this.panel1.TabIndex = 137;
			// 
			// grpBox_Source
			// 
			this.grpBox_Source.Controls.Add(this.lab_CRC);
			this.grpBox_Source.Controls.Add(this.txtBox_CRC);
			this.grpBox_Source.Controls.Add(this.btn_SelFile);
			this.grpBox_Source.Controls.Add(this.rdoBtn_Hex);
			this.grpBox_Source.Controls.Add(this.rdoBtn_File);
			this.grpBox_Source.Controls.Add(this.txtBox_FileName);
			this.grpBox_Source.Controls.Add(this.btn_GenCRC);
			this.grpBox_Source.Location = new System.Drawing.Point(4, 72);
			this.grpBox_Source.Name = "grpBox_Source";
			this.grpBox_Source.Size = new System.Drawing.Size(1273, 63);
			this.grpBox_Source.TabIndex = 5;
			this.grpBox_Source.TabStop = false;
			this.grpBox_Source.Text = "Source";
			// 
			// lab_CRC
			// 
			this.lab_CRC.AutoSize = true;
			this.lab_CRC.Location = new System.Drawing.Point(1090, 26);
			this.lab_CRC.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lab_CRC.Name = "lab_CRC";
			this.lab_CRC.Size = new System.Drawing.Size(43, 20);
			this.lab_CRC.TabIndex = 7;
			this.lab_CRC.Text = "CRC";
			// 
			// txtBox_CRC
			// 
			this.txtBox_CRC.Location = new System.Drawing.Point(1136, 20);
			this.txtBox_CRC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtBox_CRC.Name = "txtBox_CRC";
			this.txtBox_CRC.Size = new System.Drawing.Size(130, 26);
			this.txtBox_CRC.TabIndex = 6;
			// 
			// btn_SelFile
			// 
			this.btn_SelFile.Location = new System.Drawing.Point(919, 20);
			this.btn_SelFile.Name = "btn_SelFile";
			this.btn_SelFile.Size = new System.Drawing.Size(40, 35);
			this.btn_SelFile.TabIndex = 5;
			this.btn_SelFile.Text = "...";
			this.btn_SelFile.UseVisualStyleBackColor = true;
			this.btn_SelFile.Click += new System.EventHandler(this.btn_SelFile_Click);
			// 
			// rdoBtn_Hex
			// 
			this.rdoBtn_Hex.AutoSize = true;
			this.rdoBtn_Hex.Checked = true;
			this.rdoBtn_Hex.Location = new System.Drawing.Point(10, 26);
			this.rdoBtn_Hex.Name = "rdoBtn_Hex";
			this.rdoBtn_Hex.Size = new System.Drawing.Size(68, 24);
			this.rdoBtn_Hex.TabIndex = 2;
			this.rdoBtn_Hex.TabStop = true;
			this.rdoBtn_Hex.Text = "HEX";
			this.rdoBtn_Hex.UseVisualStyleBackColor = true;
			// 
			// rdoBtn_File
			// 
			this.rdoBtn_File.AutoSize = true;
			this.rdoBtn_File.Location = new System.Drawing.Point(87, 26);
			this.rdoBtn_File.Name = "rdoBtn_File";
			this.rdoBtn_File.Size = new System.Drawing.Size(59, 24);
			this.rdoBtn_File.TabIndex = 3;
			this.rdoBtn_File.TabStop = true;
			this.rdoBtn_File.Text = "File";
			this.rdoBtn_File.UseVisualStyleBackColor = true;
			// 
			// txtBox_FileName
			// 
			this.txtBox_FileName.Location = new System.Drawing.Point(152, 20);
			this.txtBox_FileName.Name = "txtBox_FileName";
			this.txtBox_FileName.Size = new System.Drawing.Size(762, 26);
			this.txtBox_FileName.TabIndex = 4;
			// 
			// btn_GenCRC
			// 
			this.btn_GenCRC.Location = new System.Drawing.Point(962, 20);
			this.btn_GenCRC.Name = "btn_GenCRC";
			this.btn_GenCRC.Size = new System.Drawing.Size(112, 35);
			this.btn_GenCRC.TabIndex = 0;
			this.btn_GenCRC.Text = "Gen CRC";
			this.btn_GenCRC.UseVisualStyleBackColor = true;
			this.btn_GenCRC.Click += new System.EventHandler(this.btn_GenCRC_Click);
			// 
			// grpBox_Alg
			// 
			this.grpBox_Alg.Controls.Add(this.rdoBtn_CRC8_Titan_Poseidon);
			this.grpBox_Alg.Location = new System.Drawing.Point(4, 3);
			this.grpBox_Alg.Name = "grpBox_Alg";
			this.grpBox_Alg.Size = new System.Drawing.Size(207, 63);
			this.grpBox_Alg.TabIndex = 4;
			this.grpBox_Alg.TabStop = false;
			this.grpBox_Alg.Text = "Algorithm";
			// 
			// rdoBtn_CRC8_Titan_Poseidon
			// 
			this.rdoBtn_CRC8_Titan_Poseidon.AutoSize = true;
			this.rdoBtn_CRC8_Titan_Poseidon.Checked = true;
			this.rdoBtn_CRC8_Titan_Poseidon.Location = new System.Drawing.Point(10, 26);
			this.rdoBtn_CRC8_Titan_Poseidon.Name = "rdoBtn_CRC8_Titan_Poseidon";
			this.rdoBtn_CRC8_Titan_Poseidon.Size = new System.Drawing.Size(170, 24);
			this.rdoBtn_CRC8_Titan_Poseidon.TabIndex = 1;
			this.rdoBtn_CRC8_Titan_Poseidon.TabStop = true;
			this.rdoBtn_CRC8_Titan_Poseidon.Text = "CRC8 for 899 / 903";
			this.rdoBtn_CRC8_Titan_Poseidon.UseVisualStyleBackColor = true;
			// 
			// UcMisc_CRC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.txtBox_HexData);
			this.Controls.Add(this.panel1);
			this.Name = "UcMisc_CRC";
			this.Size = new System.Drawing.Size(1462, 609);
			this.panel1.ResumeLayout(false);
			this.grpBox_Source.ResumeLayout(false);
			this.grpBox_Source.PerformLayout();
			this.grpBox_Alg.ResumeLayout(false);
			this.grpBox_Alg.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

        #endregion

        private System.Windows.Forms.TextBox txtBox_HexData;
        private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox grpBox_Source;
		private System.Windows.Forms.Button btn_SelFile;
		private System.Windows.Forms.TextBox txtBox_FileName;
		private System.Windows.Forms.RadioButton rdoBtn_Hex;
		private System.Windows.Forms.Button btn_GenCRC;
		private System.Windows.Forms.RadioButton rdoBtn_File;
		private System.Windows.Forms.GroupBox grpBox_Alg;
		private System.Windows.Forms.RadioButton rdoBtn_CRC8_Titan_Poseidon;
		private System.Windows.Forms.TextBox txtBox_CRC;
		private System.Windows.Forms.Label lab_CRC;
	}
}

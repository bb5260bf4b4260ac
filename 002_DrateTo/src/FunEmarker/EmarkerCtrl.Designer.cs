namespace DrateTo.FunEmarker
{
    partial class EmarkerCtrl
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
            this.tsLab_Function = new System.Windows.Forms.ToolStripLabel();
            this.tsCboBox_Function = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsLab_Chip = new System.Windows.Forms.ToolStripLabel();
            this.tsCboBox_Chip = new System.Windows.Forms.ToolStripComboBox();
            this.tsLab_Bank = new System.Windows.Forms.ToolStripLabel();
            this.tsCboBox_Bank = new System.Windows.Forms.ToolStripComboBox();
            this.tsBtn_SopDp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtn_IdentifyKit = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_KitTest = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_Identify = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtn_OpenBin = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_Update = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_Check = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_Log = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_ResetSN = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_ReadSN = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_WritePcbaSN = new System.Windows.Forms.ToolStripButton();
            this.tsBtn_WriteCableSN = new System.Windows.Forms.ToolStripButton();
            this.tsLab_KitSts = new System.Windows.Forms.ToolStripLabel();
            this.lab_BinInfo = new System.Windows.Forms.Label();
            this.flowLayoutPanel_Port = new System.Windows.Forms.FlowLayoutPanel();
            this.ucDbg = new DrateTo.FunEmarker.UC_DBG();
            this.timerTask = new System.Windows.Forms.Timer(this.components);
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLab_Function,
            this.tsCboBox_Function,
            this.toolStripSeparator1,
            this.tsLab_Chip,
            this.tsCboBox_Chip,
            this.tsLab_Bank,
            this.tsCboBox_Bank,
            this.tsBtn_SopDp,
            this.toolStripSeparator2,
            this.tsBtn_IdentifyKit,
            this.tsBtn_KitTest,
            this.tsBtn_Identify,
            this.toolStripSeparator3,
            this.tsBtn_OpenBin,
            this.tsBtn_Update,
            this.tsBtn_Check,
            this.tsBtn_Log,
            this.tsBtn_ResetSN,
            this.tsBtn_ReadSN,
            this.tsBtn_WritePcbaSN,
            this.tsBtn_WriteCableSN,
            this.tsLab_KitSts});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.toolStrip.Size = new System.Drawing.Size(1080, 25);
            this.toolStrip.TabIndex = 0;
            // 
            // tsLab_Function
            // 
            this.tsLab_Function.Name = "tsLab_Function";
            this.tsLab_Function.Size = new System.Drawing.Size(54, 22);
            this.tsLab_Function.Text = "Function";
            // 
            // tsCboBox_Function
            // 
            this.tsCboBox_Function.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCboBox_Function.Name = "tsCboBox_Function";
            this.tsCboBox_Function.Size = new System.Drawing.Size(120, 25);
            this.tsCboBox_Function.SelectedIndexChanged += new System.EventHandler(this.tsCboBox_Function_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsLab_Chip
            // 
            this.tsLab_Chip.Name = "tsLab_Chip";
            this.tsLab_Chip.Size = new System.Drawing.Size(32, 22);
            this.tsLab_Chip.Text = "Chip";
            // 
            // tsCboBox_Chip
            // 
            this.tsCboBox_Chip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCboBox_Chip.Name = "tsCboBox_Chip";
            this.tsCboBox_Chip.Size = new System.Drawing.Size(150, 25);
            this.tsCboBox_Chip.SelectedIndexChanged += new System.EventHandler(this.tsCboBox_Chip_SelectedIndexChanged);
            // 
            // tsLab_Bank
            // 
            this.tsLab_Bank.Name = "tsLab_Bank";
            this.tsLab_Bank.Size = new System.Drawing.Size(33, 22);
            this.tsLab_Bank.Text = "Bank";
            // 
            // tsCboBox_Bank
            // 
            this.tsCboBox_Bank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCboBox_Bank.Items.AddRange(new object[] {
            "Auto",
            "0",
            "1",
            "2",
            "3"});
            this.tsCboBox_Bank.Name = "tsCboBox_Bank";
            this.tsCboBox_Bank.Size = new System.Drawing.Size(55, 25);
            // 
            // tsBtn_SopDp
            // 
            this.tsBtn_SopDp.CheckOnClick = true;
            this.tsBtn_SopDp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_SopDp.Name = "tsBtn_SopDp";
            this.tsBtn_SopDp.Size = new System.Drawing.Size(60, 22);
            this.tsBtn_SopDp.Text = "+ SOP\"";
            this.tsBtn_SopDp.ToolTipText = "Also on SOP\" (far end)";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtn_IdentifyKit
            // 
            this.tsBtn_IdentifyKit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_IdentifyKit.Name = "tsBtn_IdentifyKit";
            this.tsBtn_IdentifyKit.Size = new System.Drawing.Size(70, 22);
            this.tsBtn_IdentifyKit.Text = "Identify Kit";
            this.tsBtn_IdentifyKit.Click += new System.EventHandler(this.tsBtn_IdentifyKit_Click);
            // 
            // tsBtn_KitTest
            // 
            this.tsBtn_KitTest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_KitTest.Name = "tsBtn_KitTest";
            this.tsBtn_KitTest.Size = new System.Drawing.Size(52, 22);
            this.tsBtn_KitTest.Text = "Kit Test";
            this.tsBtn_KitTest.Click += new System.EventHandler(this.tsBtn_KitTest_Click);
            // 
            // tsBtn_Identify
            // 
            this.tsBtn_Identify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_Identify.Name = "tsBtn_Identify";
            this.tsBtn_Identify.Size = new System.Drawing.Size(52, 22);
            this.tsBtn_Identify.Text = "Identify";
            this.tsBtn_Identify.ToolTipText = "Identify the near and far end e-marker";
            this.tsBtn_Identify.Click += new System.EventHandler(this.tsBtn_Identify_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtn_OpenBin
            // 
            this.tsBtn_OpenBin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_OpenBin.Name = "tsBtn_OpenBin";
            this.tsBtn_OpenBin.Size = new System.Drawing.Size(62, 22);
            this.tsBtn_OpenBin.Text = "Open Bin";
            this.tsBtn_OpenBin.Click += new System.EventHandler(this.tsBtn_OpenBin_Click);
            // 
            // tsBtn_Update
            // 
            this.tsBtn_Update.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_Update.Name = "tsBtn_Update";
            this.tsBtn_Update.Size = new System.Drawing.Size(49, 22);
            this.tsBtn_Update.Text = "Update";
            this.tsBtn_Update.Click += new System.EventHandler(this.tsBtn_Update_Click);
            // 
            // tsBtn_Check
            // 
            this.tsBtn_Check.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_Check.Name = "tsBtn_Check";
            this.tsBtn_Check.Size = new System.Drawing.Size(40, 22);
            this.tsBtn_Check.Text = "Verify";
            this.tsBtn_Check.Click += new System.EventHandler(this.tsBtn_Check_Click);
            // 
            // tsBtn_Log
            // 
            this.tsBtn_Log.CheckOnClick = true;
            this.tsBtn_Log.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_Log.Name = "tsBtn_Log";
            this.tsBtn_Log.Size = new System.Drawing.Size(31, 22);
            this.tsBtn_Log.Text = "Log";
            this.tsBtn_Log.ToolTipText = "Log each update to a .csv file";
            this.tsBtn_Log.Click += new System.EventHandler(this.tsBtn_Log_Click);
            // 
            // tsBtn_ResetSN
            // 
            this.tsBtn_ResetSN.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_ResetSN.Name = "tsBtn_ResetSN";
            this.tsBtn_ResetSN.Size = new System.Drawing.Size(58, 22);
            this.tsBtn_ResetSN.Text = "Reset SN";
            this.tsBtn_ResetSN.ToolTipText = "Restart the logged serial number of this file";
            this.tsBtn_ResetSN.Click += new System.EventHandler(this.tsBtn_ResetSN_Click);
            // 
            // tsBtn_ReadSN
            // 
            this.tsBtn_ReadSN.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_ReadSN.Name = "tsBtn_ReadSN";
            this.tsBtn_ReadSN.Size = new System.Drawing.Size(56, 22);
            this.tsBtn_ReadSN.Text = "Read SN";
            this.tsBtn_ReadSN.Click += new System.EventHandler(this.tsBtn_ReadSN_Click);
            // 
            // tsBtn_WritePcbaSN
            // 
            this.tsBtn_WritePcbaSN.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_WritePcbaSN.Name = "tsBtn_WritePcbaSN";
            this.tsBtn_WritePcbaSN.Size = new System.Drawing.Size(94, 22);
            this.tsBtn_WritePcbaSN.Text = "Write PCBA SN";
            this.tsBtn_WritePcbaSN.Click += new System.EventHandler(this.tsBtn_WritePcbaSN_Click);
            // 
            // tsBtn_WriteCableSN
            // 
            this.tsBtn_WriteCableSN.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtn_WriteCableSN.Name = "tsBtn_WriteCableSN";
            this.tsBtn_WriteCableSN.Size = new System.Drawing.Size(94, 22);
            this.tsBtn_WriteCableSN.Text = "Write Cable SN";
            this.tsBtn_WriteCableSN.Click += new System.EventHandler(this.tsBtn_WriteCableSN_Click);
            // 
            // tsLab_KitSts
            // 
            this.tsLab_KitSts.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsLab_KitSts.Name = "tsLab_KitSts";
            this.tsLab_KitSts.Size = new System.Drawing.Size(80, 22);
            this.tsLab_KitSts.Text = "No Kit Found";
            // 
            // lab_BinInfo
            // 
            this.lab_BinInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lab_BinInfo.Font = new System.Drawing.Font("Consolas", 8.25F);
            this.lab_BinInfo.Location = new System.Drawing.Point(0, 25);
            this.lab_BinInfo.Name = "lab_BinInfo";
            this.lab_BinInfo.Padding = new System.Windows.Forms.Padding(3);
            this.lab_BinInfo.Size = new System.Drawing.Size(1080, 84);
            this.lab_BinInfo.TabIndex = 1;
            // 
            // flowLayoutPanel_Port
            // 
            this.flowLayoutPanel_Port.AutoScroll = true;
            this.flowLayoutPanel_Port.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_Port.Location = new System.Drawing.Point(0, 109);
            this.flowLayoutPanel_Port.Name = "flowLayoutPanel_Port";
            this.flowLayoutPanel_Port.Size = new System.Drawing.Size(1080, 511);
            this.flowLayoutPanel_Port.TabIndex = 2;
            // 
            // ucDbg
            // 
            this.ucDbg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDbg.Location = new System.Drawing.Point(0, 109);
            this.ucDbg.Name = "ucDbg";
            this.ucDbg.Size = new System.Drawing.Size(1080, 511);
            this.ucDbg.TabIndex = 3;
            this.ucDbg.Visible = false;
            // 
            // timerTask
            // 
            this.timerTask.Tick += new System.EventHandler(this.timerTask_Tick);
            // 
            // EmarkerCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucDbg);
            this.Controls.Add(this.flowLayoutPanel_Port);
            this.Controls.Add(this.lab_BinInfo);
            this.Controls.Add(this.toolStrip);
            this.Name = "EmarkerCtrl";
            this.Size = new System.Drawing.Size(1080, 620);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripLabel tsLab_Function;
        private System.Windows.Forms.ToolStripComboBox tsCboBox_Function;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel tsLab_Chip;
        private System.Windows.Forms.ToolStripComboBox tsCboBox_Chip;
        private System.Windows.Forms.ToolStripLabel tsLab_Bank;
        private System.Windows.Forms.ToolStripComboBox tsCboBox_Bank;
        private System.Windows.Forms.ToolStripButton tsBtn_SopDp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsBtn_IdentifyKit;
        private System.Windows.Forms.ToolStripButton tsBtn_KitTest;
        private System.Windows.Forms.ToolStripButton tsBtn_Identify;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsBtn_OpenBin;
        private System.Windows.Forms.ToolStripButton tsBtn_Update;
        private System.Windows.Forms.ToolStripButton tsBtn_Check;
        private System.Windows.Forms.ToolStripButton tsBtn_Log;
        private System.Windows.Forms.ToolStripButton tsBtn_ResetSN;
        private System.Windows.Forms.ToolStripButton tsBtn_ReadSN;
        private System.Windows.Forms.ToolStripButton tsBtn_WritePcbaSN;
        private System.Windows.Forms.ToolStripButton tsBtn_WriteCableSN;
        private System.Windows.Forms.ToolStripLabel tsLab_KitSts;
        private System.Windows.Forms.Label lab_BinInfo;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Port;
        private UC_DBG ucDbg;
        private System.Windows.Forms.Timer timerTask;
    }
}

/*
 * A WinForms user control that edits one ROM update entry made of a name, a config command line
 * and an image file path, held in three text boxes and mapped to and from a RomUpdItem. Every edit
 * to those boxes raises ConfigChanged so the host can track unsaved changes. The Program, Dump and
 * Get Version from Chip buttons do no device work here; they raise ActionSelected with an IspOp
 * for the host to perform. Only Get Version from File runs locally, by parsing the config text and
 * calling EJ899_GenImg.
 */
using log4net;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DrateTo.FunHwSetting;
using DrateTo.FunIsp;
using DrateTo.Util;

namespace DrateTo.FunRomUpdate
{
    public class RomUpdUC_Item : UserControl
    {
        /// <summary>
        /// Used only to record exceptions thrown by the Get Version from File handler.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public event ActionHandler ActionSelected;
        public event ConfigChangeHandler ConfigChanged;
        private Button btn_Isp_Program;
        private Button btn_Isp_Dump;
        private Button btn_GetVerFromChip;
        private System.ComponentModel.IContainer components = null;
        private GroupBox grpBox_Bk;
        private Label label3;
        public TextBox txtBox_Config;
        private Button btn_GetVerFromFile;
        private Label label1;
        public TextBox txtBox_FilePath;
        private Button btn_PathSel_Input;
        private Label label2;
        public TextBox txtBox_Name;

        public delegate void ActionHandler(object sender, EventAction_EventArgs e);

        public delegate void ConfigChangeHandler(object sender, EventArgs e);

        public RomUpdUC_Item()
        {
            InitializeComponent();
        }

        public virtual void OnConfigChanged(EventArgs e)
        {
            ConfigChanged?.Invoke(this, e);
        }

        public virtual void OnActionSelected(EventAction_EventArgs e)
        {
            ActionSelected?.Invoke(this, e);
        }

        public void SetText(String strItem)
        {
            this.grpBox_Bk.Text = strItem;
        }

        
        /// <summary>
        /// StrCfg1, StrCfg2 and StrCfg3 map to name, config and path, the same mapping GetConfig
        /// uses, so a round trip keeps the values. Each box whose text actually changes raises
        /// ConfigChanged, so loading a config can look like a user edit to the host.
        /// </summary>
        public void SetConfig(RomUpdItem romItemCfg)
        {
            txtBox_Name.Text = romItemCfg.StrCfg1;
            txtBox_Config.Text = romItemCfg.StrCfg2;
            txtBox_FilePath.Text = romItemCfg.StrCfg3;
        }

        /// <summary>
        /// Builds a new RomUpdItem on each call, so changes made to the returned object do not
        /// reach the control.
        /// </summary>
        public RomUpdItem GetConfig()
        {
            RomUpdItem romItemCfg = new RomUpdItem();
            romItemCfg.StrCfg1 = txtBox_Name.Text;
            romItemCfg.StrCfg2 = txtBox_Config.Text;
            romItemCfg.StrCfg3 = txtBox_FilePath.Text;
            return romItemCfg;
        }

        private void txtBox_Name_TextChanged(object sender, EventArgs e)
        {
            OnConfigChanged(new EventArgs());
        }

        private void txtBox_Config_TextChanged(object sender, EventArgs e)
        {
            OnConfigChanged(new EventArgs());
        }

        private void txtBox_FilePath_TextChanged(object sender, EventArgs e)
        {
            OnConfigChanged(new EventArgs());
        }

        private void btn_PathSel_Click(object sender, EventArgs e)
        {
            // Assigning the path here also raises ConfigChanged through the path box's TextChanged
            // handler.
            txtBox_FilePath.Text = CaUtil.File_GetSaveFileName("bin files (*.bin)|*.bin|All files (*.*)|*.*",
                "");
        }

        private void btn_GetVerFromFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Splitting on spaces with empty entries removed turns "  -EJ899-ISP  x" into two
                // tokens, "-EJ899-ISP" and "x"; only the first is checked, and case is ignored.
                String[] cmd = txtBox_Config.Text.Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // A blank or all-space config returns without showing any message.
                if (cmd.Length == 0)
                    return;

                if (cmd[0].ToLower() == "-ej899-isp")
                {
                    if (EJ899_GenImg.GetVer_FromFile(txtBox_FilePath.Text, true))
                        CaUtil.ShowMsgBox_Ok("Process Finished. ");
                    else
                        CaUtil.ShowMsgBox_Failed(ErrCode.Err_Description);
                }
                else
                    CaUtil.ShowMsgBox_Failed("Configuration Invalid");
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so the user sees no message box for them.
                log.Error(ex);
            }
        }

        private void btn_GetVerFromChip_Click(object sender, EventArgs e)
        {
            OnActionSelected(new EventAction_EventArgs(IspOp.GetVerFromChip));
        }

        private void btn_Isp_Program_Click(object sender, EventArgs e)
        {
            OnActionSelected(new EventAction_EventArgs(IspOp.Program));
        }

        private void btn_Isp_Dump_Click(object sender, EventArgs e)
        {
            OnActionSelected(new EventAction_EventArgs(IspOp.Dump));
        }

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

        private void InitializeComponent()
        {
            this.txtBox_FilePath = new TextBox();
            this.btn_Isp_Program = new Button();
            this.btn_Isp_Dump = new Button();
            this.btn_GetVerFromChip = new Button();
            this.btn_GetVerFromFile = new Button();
            this.btn_PathSel_Input = new Button();
            this.grpBox_Bk = new GroupBox();
            this.txtBox_Name = new TextBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label1 = new Label();
            this.txtBox_Config = new TextBox();
            this.grpBox_Bk.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtBox_FilePath
            // 
            this.txtBox_FilePath.Location = new System.Drawing.Point(64, 66);
            this.txtBox_FilePath.Name = "txtBox_FilePath";
            this.txtBox_FilePath.Size = new System.Drawing.Size(678, 20);
            this.txtBox_FilePath.TabIndex = 2;
            this.txtBox_FilePath.TextChanged += new EventHandler(this.txtBox_FilePath_TextChanged);
            // 
            // btn_Isp_Program
            // 
            this.btn_Isp_Program.Location = new System.Drawing.Point(758, 90);
            this.btn_Isp_Program.Name = "btn_Isp_Program";
            this.btn_Isp_Program.Size = new System.Drawing.Size(65, 23);
            this.btn_Isp_Program.TabIndex = 2;
            this.btn_Isp_Program.Text = "Program";
            this.btn_Isp_Program.UseVisualStyleBackColor = true;
            this.btn_Isp_Program.Click += new EventHandler(this.btn_Isp_Program_Click);
            // 
            // btn_Isp_Dump
            // 
            this.btn_Isp_Dump.Location = new System.Drawing.Point(692, 91);
            this.btn_Isp_Dump.Name = "btn_Isp_Dump";
            this.btn_Isp_Dump.Size = new System.Drawing.Size(65, 23);
            this.btn_Isp_Dump.TabIndex = 10;
            this.btn_Isp_Dump.Text = "Dump";
            this.btn_Isp_Dump.UseVisualStyleBackColor = true;
            this.btn_Isp_Dump.Click += new EventHandler(this.btn_Isp_Dump_Click);
            // 
            // btn_GetVerFromChip
            // 
            this.btn_GetVerFromChip.Location = new System.Drawing.Point(555, 91);
            this.btn_GetVerFromChip.Name = "btn_GetVerFromChip";
            this.btn_GetVerFromChip.Size = new System.Drawing.Size(136, 23);
            this.btn_GetVerFromChip.TabIndex = 4;
            this.btn_GetVerFromChip.Text = "Get Version from Chip";
            this.btn_GetVerFromChip.UseVisualStyleBackColor = true;
            this.btn_GetVerFromChip.Click += new EventHandler(this.btn_GetVerFromChip_Click);
            // 
            // btn_GetVerFromFile
            // 
            this.btn_GetVerFromFile.Location = new System.Drawing.Point(423, 91);
            this.btn_GetVerFromFile.Name = "btn_GetVerFromFile";
            this.btn_GetVerFromFile.Size = new System.Drawing.Size(131, 23);
            this.btn_GetVerFromFile.TabIndex = 0;
            this.btn_GetVerFromFile.Text = "Get Version from File";
            this.btn_GetVerFromFile.UseVisualStyleBackColor = true;
            this.btn_GetVerFromFile.Click += new EventHandler(this.btn_GetVerFromFile_Click);
            // 
            // btn_PathSel_Input
            // 
            this.btn_PathSel_Input.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_PathSel_Input.Location = new System.Drawing.Point(748, 65);
            this.btn_PathSel_Input.Name = "btn_PathSel_Input";
            this.btn_PathSel_Input.Size = new System.Drawing.Size(75, 23);
            this.btn_PathSel_Input.TabIndex = 0;
            this.btn_PathSel_Input.Text = "Select File";
            this.btn_PathSel_Input.UseVisualStyleBackColor = true;
            this.btn_PathSel_Input.Click += new EventHandler(this.btn_PathSel_Click);
            // 
            // grpBox_Bk
            // 
            this.grpBox_Bk.Controls.Add(this.txtBox_Name);
            this.grpBox_Bk.Controls.Add(this.label2);
            this.grpBox_Bk.Controls.Add(this.label3);
            this.grpBox_Bk.Controls.Add(this.label1);
            this.grpBox_Bk.Controls.Add(this.txtBox_Config);
            this.grpBox_Bk.Controls.Add(this.txtBox_FilePath);
            this.grpBox_Bk.Controls.Add(this.btn_Isp_Program);
            this.grpBox_Bk.Controls.Add(this.btn_Isp_Dump);
            this.grpBox_Bk.Controls.Add(this.btn_GetVerFromChip);
            this.grpBox_Bk.Controls.Add(this.btn_PathSel_Input);
            this.grpBox_Bk.Controls.Add(this.btn_GetVerFromFile);
            this.grpBox_Bk.Dock = DockStyle.Fill;
            this.grpBox_Bk.Location = new Point(6, 6);
            this.grpBox_Bk.Name = "grpBox_Bk";
            this.grpBox_Bk.Size = new Size(831, 120);
            this.grpBox_Bk.TabIndex = 0;
            this.grpBox_Bk.TabStop = false;
            this.grpBox_Bk.Text = "Item";
            // 
            // txtBox_Name
            // 
            this.txtBox_Name.Location = new System.Drawing.Point(64, 18);
            this.txtBox_Name.Name = "txtBox_Name";
            this.txtBox_Name.Size = new System.Drawing.Size(759, 20);
            this.txtBox_Name.TabIndex = 112;
            this.txtBox_Name.TextChanged += new EventHandler(this.txtBox_Name_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Name";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 110;
            this.label3.Text = "Config";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 100;
            this.label1.Text = "Image File";
            // 
            // txtBox_Config
            // 
            this.txtBox_Config.Location = new System.Drawing.Point(64, 42);
            this.txtBox_Config.Name = "txtBox_Config";
            this.txtBox_Config.Size = new System.Drawing.Size(759, 20);
            this.txtBox_Config.TabIndex = 3;
            this.txtBox_Config.TextChanged += new EventHandler(this.txtBox_Config_TextChanged);
            // 
            // RomUpdUC_Item
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.grpBox_Bk);
            this.Name = "RomUpdUC_Item";
            this.Padding = new System.Windows.Forms.Padding(6, 6, 6, 0);
            this.Size = new System.Drawing.Size(843, 126);
            this.grpBox_Bk.ResumeLayout(false);
            this.grpBox_Bk.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

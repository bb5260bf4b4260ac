/*
 * Shows a small dialog for choosing two template file paths and saving them into the shared
 * configuration. The constructor builds the controls and then fills the Template and UserTemplate
 * combo boxes from the config's file-path list, keyed by those two ids. Each "..." button hands a
 * .tpl file filter and its matching combo box to CaUtil. Ok saves both lists and closes with OK
 * only if saving succeeded. Errors are logged, not rethrown.
 */
using log4net;
using DrateTo.Util;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using XPTable.Events;
using XPTable.Models;

namespace DrateTo.FunHwSetting
{
    public class FConfig : Form
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private Button btnCancel;
        private Button btnOk;
        private LineSeparatorH lineSeparatorH1;
        private TextColumn txtCol_Chip;
        private ComboBoxColumn cboBoxCol_RegDefault;
        private Button btnEJ899_Templete_PathSel;
        private ComboBox cboBox_EJ899_Templete;
        private Label label1;
        private Label label2;
        private Button btnEJ899_UserTemplete_PathSel;
        private ComboBox cboBox_EJ899_UserTemplete;
        private IContainer components = null;

        #region Constructor, destructor

        public FConfig()
        {
            InitializeComponent();

            // This must run after InitializeComponent, because it fills the combo boxes created
            // there.
            LoadConfig();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion // Constructor, destructor

        #region Etc. Function

        private void LoadConfig()
        {
            try
            {
                // If loading fails, the error is logged and the form still opens, with the combo
                // boxes as the designer left them.
                CfgCyneRo cfg = CfgCyneRo.Load();
                CaUtil.AdjUI_FilesLocationList(cfg.HwCfg.FilePaths, HwSetting_FilePathId.Template.ToString(), cboBox_EJ899_Templete);
                CaUtil.AdjUI_FilesLocationList(cfg.HwCfg.FilePaths, HwSetting_FilePathId.UserTemplate.ToString(), cboBox_EJ899_UserTemplete);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private bool SaveConfig()
        {
            try
            {
                // A fresh config is loaded here rather than one kept from LoadConfig, and only the
                // two path lists are overwritten before saving.
                CfgCyneRo cfg = CfgCyneRo.Load();
                CaUtil.AdjUI_FilesLocationList_Save(cfg.HwCfg.FilePaths, HwSetting_FilePathId.Template.ToString(), cboBox_EJ899_Templete);
                CaUtil.AdjUI_FilesLocationList_Save(cfg.HwCfg.FilePaths, HwSetting_FilePathId.UserTemplate.ToString(), cboBox_EJ899_UserTemplete);

                cfg.Save();

                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // Returning false keeps the dialog open, because btnOk_Click returns before
                // setting DialogResult.
                return false;
            }
        }

        #endregion // Etc. Function

        #region Other event

        private void btnEJ899_Templete_PathSel_Click(object sender, EventArgs e)
        {
            // Both picker buttons pass the same filter and differ only in which combo box they
            // target.
            CaUtil.AdjUI_OpenFile("template files (*.tpl)|*.tpl|All files (*.*)|*.*", cboBox_EJ899_Templete);
        }

        private void btnEJ899_UserTemplete_PathSel_Click(object sender, EventArgs e)
        {
            CaUtil.AdjUI_OpenFile("template files (*.tpl)|*.tpl|All files (*.*)|*.*", cboBox_EJ899_UserTemplete);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (!SaveConfig()) return;

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // DialogResult is set before Close so that a caller using ShowDialog receives
                // Cancel.
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        #endregion // Other event

        #region Windows Form Designer generated code

        /// <summary>
        /// Both combo boxes use DropDownList, so paths can't be typed in and only come from their
        /// item lists.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtCol_Chip = new TextColumn();
            this.cboBoxCol_RegDefault = new ComboBoxColumn();
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.btnEJ899_UserTemplete_PathSel = new Button();
            this.cboBox_EJ899_UserTemplete = new ComboBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.btnEJ899_Templete_PathSel = new Button();
            this.cboBox_EJ899_Templete = new ComboBox();
            this.lineSeparatorH1 = new LineSeparatorH();
            this.SuspendLayout();
            // 
            // txtCol_Chip
            // 
            this.txtCol_Chip.Editable = false;
            this.txtCol_Chip.IsTextTrimmed = false;
            this.txtCol_Chip.Resizable = false;
            this.txtCol_Chip.Sortable = false;
            this.txtCol_Chip.Text = "Chip";
            this.txtCol_Chip.Width = 50;
            // 
            // cboBoxCol_RegDefault
            // 
            this.cboBoxCol_RegDefault.IsTextTrimmed = false;
            this.cboBoxCol_RegDefault.Resizable = false;
            this.cboBoxCol_RegDefault.Sortable = false;
            this.cboBoxCol_RegDefault.Text = "Register Default";
            this.cboBoxCol_RegDefault.Width = 350;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(561, 119);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(481, 119);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 30;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnEJ899_UserTemplete_PathSel
            // 
            this.btnEJ899_UserTemplete_PathSel.Font = new Font("Segoe UI", 9F);
            this.btnEJ899_UserTemplete_PathSel.Location = new Point(610, 74);
            this.btnEJ899_UserTemplete_PathSel.Name = "btnEJ899_UserTemplete_PathSel";
            this.btnEJ899_UserTemplete_PathSel.Size = new Size(26, 23);
            this.btnEJ899_UserTemplete_PathSel.TabIndex = 105;
            this.btnEJ899_UserTemplete_PathSel.Text = "...";
            this.btnEJ899_UserTemplete_PathSel.UseVisualStyleBackColor = true;
            this.btnEJ899_UserTemplete_PathSel.Click += new EventHandler(this.btnEJ899_UserTemplete_PathSel_Click);
            // 
            // cboBox_EJ899_UserTemplete
            // 
            this.cboBox_EJ899_UserTemplete.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboBox_EJ899_UserTemplete.Font = new Font("Segoe UI", 9F);
            this.cboBox_EJ899_UserTemplete.FormattingEnabled = true;
            this.cboBox_EJ899_UserTemplete.Location = new Point(9, 75);
            this.cboBox_EJ899_UserTemplete.Name = "cboBox_EJ899_UserTemplete";
            this.cboBox_EJ899_UserTemplete.Size = new Size(598, 23);
            this.cboBox_EJ899_UserTemplete.TabIndex = 104;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 59);
            this.label2.Name = "label2";
            this.label2.Size = new Size(78, 13);
            this.label2.TabIndex = 103;
            this.label2.Text = "User Template";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(52, 13);
            this.label1.TabIndex = 102;
            this.label1.Text = "Template";
            // 
            // btnEJ899_Templete_PathSel
            // 
            this.btnEJ899_Templete_PathSel.Font = new Font("Segoe UI", 9F);
            this.btnEJ899_Templete_PathSel.Location = new Point(610, 24);
            this.btnEJ899_Templete_PathSel.Name = "btnEJ899_Templete_PathSel";
            this.btnEJ899_Templete_PathSel.Size = new Size(26, 23);
            this.btnEJ899_Templete_PathSel.TabIndex = 101;
            this.btnEJ899_Templete_PathSel.Text = "...";
            this.btnEJ899_Templete_PathSel.UseVisualStyleBackColor = true;
            this.btnEJ899_Templete_PathSel.Click += new EventHandler(this.btnEJ899_Templete_PathSel_Click);
            // 
            // cboBox_EJ899_Templete
            // 
            this.cboBox_EJ899_Templete.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboBox_EJ899_Templete.Font = new Font("Segoe UI", 9F);
            this.cboBox_EJ899_Templete.FormattingEnabled = true;
            this.cboBox_EJ899_Templete.Location = new Point(9, 25);
            this.cboBox_EJ899_Templete.Name = "cboBox_EJ899_Templete";
            this.cboBox_EJ899_Templete.Size = new Size(598, 23);
            this.cboBox_EJ899_Templete.TabIndex = 100;
            // 
            // lineSeparatorH1
            // 
            this.lineSeparatorH1.Location = new Point(0, 110);
            this.lineSeparatorH1.MaximumSize = new Size(2000, 2);
            this.lineSeparatorH1.MinimumSize = new Size(0, 2);
            this.lineSeparatorH1.Name = "lineSeparatorH1";
            this.lineSeparatorH1.Size = new Size(650, 2);
            this.lineSeparatorH1.TabIndex = 31;
            // 
            // FConfig
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(644, 156);
            this.Controls.Add(this.btnEJ899_UserTemplete_PathSel);
            this.Controls.Add(this.cboBox_EJ899_UserTemplete);
            this.Controls.Add(this.lineSeparatorH1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnEJ899_Templete_PathSel);
            this.Controls.Add(this.cboBox_EJ899_Templete);
            this.Font = new Font("Segoe UI", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Configuration";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

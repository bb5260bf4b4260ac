/*
 * A Windows Forms control that edits the Saturn ISP settings (MTP or EEPROM target, the two I2C
 * addresses, the I2C clock, EEPROM geometry, and the HW, FW and output image paths) and starts
 * erase, dump, program and image-generation jobs. The constructor builds the controls, fills them
 * from the stored IspSaturn config, and only then sets bLoadOk, so the change handlers begin
 * writing back to the config. Each change handler calls SaveConfig, which reloads the whole
 * CfgCyneRo, copies every control value into it and saves it. The Erase, Dump and Program buttons
 * build one IspInfo from the current control values, add it to IspAction.ispInfoList and start
 * IspEngine. Program can first generate the image and stops if that step fails.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using DrateTo.FunHwSetting;
using DrateTo.Util;

namespace DrateTo.FunIsp
{
    public class IspUC_Saturn : UserControl
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set by every constructor call, so it refers to the most recently built control.
        /// </summary>
        private static IspUC_Saturn instance = null;

        public IspUC_Saturn()
        {
            InitializeComponent();
            instance = this;
            LoadConfig();
            // Set last because assigning control values in LoadConfig raises their change events.
            // Without this guard, each event would call SaveConfig while later controls still hold
            // designer defaults, and the half-loaded values would overwrite the stored config.
            bLoadOk = true;
        }

        /// <summary>
        /// False until the constructor finishes LoadConfig. Every change handler returns early
        /// while it is false.
        /// </summary>
        bool bLoadOk = false;

        #region ==================== Config / UI Logic ====================

        private void LoadConfig()
        {
            try
            {
                // Any exception is logged and stops the load, so the remaining controls keep their
                // designer defaults.
                IspSaturn cfg = CfgCyneRo.Load().IspCfg.IspSaturn;

                // load config to UI
                if (cfg.IsMtpFlash) rdoBtn_Mtp.Checked = true;
                else rdoBtn_Eeprom.Checked = true;
                // Only the first byte of the stored address is shown, as two uppercase hex digits;
                // for example, 0xC0 gives "C0".
                hexEditor_Saturn_I2C_Addr.Text = cfg.Saturn_I2C_Addr[0].ToString("X2");
                hexEditor_Eeprom_I2C_Addr.Text = cfg.EEPROM_I2C_Addr[0].ToString("X2");
                // Setting NumericUpDown.Value outside its Minimum and Maximum throws. Here the
                // range is 25 to 400, so a stored value of 10 would end the load at this line.
                numUD_I2C_Clock.Value = cfg.I2C_Clock;
                if (cfg.GenImg_HwOnly) rdoBtn_HwOnly.Checked = true;
                else rdoBtn_HwFw.Checked = true;
                chkBox_GenImageBeforeProgram.Checked = cfg.GenImg_BeforeProgram;
                numUD_Eeprom_MemoryCapacity.Value = cfg.EEPROM_MemoryCapacity;
                numUD_Eeprom_PageSize.Value = cfg.EEPROM_PageSize;
                numUD_Eeprom_WriteTime.Value = cfg.EEPROM_WriteTime;

                // The path lists are looked up in cfg.FilePaths by the enum member name, such as
                // "Hw". SaveConfig uses the same keys.
                CaUtil.AdjUI_FilesLocationList(cfg.FilePaths, Saturn_FilePathId.Hw.ToString(), cboBox_Path_Hw);
                CaUtil.AdjUI_FilesLocationList(cfg.FilePaths, Saturn_FilePathId.Fw.ToString(), cboBox_Path_Fw);
                CaUtil.AdjUI_FilesLocationList(cfg.FilePaths, Saturn_FilePathId.RomCode.ToString(), cboBox_Path_OutputImage);

            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Saves every field, not only the one whose control changed. It loads a fresh config,
        /// overwrites all the Saturn settings and path lists from the controls, and saves the whole
        /// object.
        /// </summary>
        private void SaveConfig()
        {
            try
            {
                CfgCyneRo CfgCyneRo_Fw = CfgCyneRo.Load();
                IspSaturn cfg = CfgCyneRo_Fw.IspCfg.IspSaturn;

                // save UI to config
                cfg.IsMtpFlash = rdoBtn_Mtp.Checked;
                cfg.Saturn_I2C_Addr = CaConverter.HexToByteArray(hexEditor_Saturn_I2C_Addr.Text);
                cfg.EEPROM_I2C_Addr = CaConverter.HexToByteArray(hexEditor_Eeprom_I2C_Addr.Text);
                cfg.I2C_Clock = (int)numUD_I2C_Clock.Value;
                cfg.GenImg_HwOnly = rdoBtn_HwOnly.Checked;
                cfg.GenImg_BeforeProgram = chkBox_GenImageBeforeProgram.Checked;
                cfg.EEPROM_MemoryCapacity = (int)numUD_Eeprom_MemoryCapacity.Value;
                cfg.EEPROM_PageSize = (int)numUD_Eeprom_PageSize.Value;
                cfg.EEPROM_WriteTime = (int)numUD_Eeprom_WriteTime.Value;

                CaUtil.AdjUI_FilesLocationList_Save(cfg.FilePaths, Saturn_FilePathId.Hw.ToString(), cboBox_Path_Hw);
                CaUtil.AdjUI_FilesLocationList_Save(cfg.FilePaths, Saturn_FilePathId.Fw.ToString(), cboBox_Path_Fw);
                CaUtil.AdjUI_FilesLocationList_Save(cfg.FilePaths, Saturn_FilePathId.RomCode.ToString(), cboBox_Path_OutputImage);

                CfgCyneRo_Fw.Save();

            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Returns true only when SaturnHw.GenImage succeeds. A false result shows
        /// ErrCode.Err_Description to the user, while an exception is only logged; both return
        /// false.
        /// </summary>
        private Boolean GenerateImage()
        {
            try
            {

                if (SaturnHw.GenImage(rdoBtn_HwOnly.Checked, cboBox_Path_Hw.Text.Trim(), cboBox_Path_Fw.Text.Trim(), cboBox_Path_OutputImage.Text.Trim()) == false)
                {
                    CaUtil.ShowMsgBox_Failed(ErrCode.Err_Description);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }


        #endregion

        #region ==================== ISP Process (External Interface) ====================

        /// <summary>
        /// Turns the current control values into a single IspInfo job for the Saturn chip and
        /// starts the engine. Any exception, such as a bad hex address, is logged and no job is
        /// started.
        /// </summary>
        public void IspProcess(IspOp ispOp)
        {
            try
            {
                IspInfo ispInfo = new IspInfo();

                /////////// general ////////////
                ispInfo.op = ispOp;
                ispInfo.chip = ChipType.Saturn;
                ispInfo.strFileName = this.cboBox_Path_OutputImage.Text;
                ispInfo.accPath = EJ899_AccPath.USB_KIT_I2C0_EJ899;

                /////////// extra ////////////
                ispInfo.IsMtpFlash = rdoBtn_Mtp.Checked;
                // Parses the two-digit text as hex; for example, "A0" gives 160. Text that is not
                // valid hex throws here.
                ispInfo.Saturn_I2cAddr = byte.Parse(hexEditor_Saturn_I2C_Addr.Text, System.Globalization.NumberStyles.HexNumber);
                ispInfo.Eeprom_I2cAddr = byte.Parse(hexEditor_Eeprom_I2C_Addr.Text, System.Globalization.NumberStyles.HexNumber);
                ispInfo.I2C_Clock = (ushort)this.numUD_I2C_Clock.Value;
                // The control is in kilobytes, so the engine receives bytes; for example, 64 gives
                // 65536.
                ispInfo.Eeprom_MemoryCapacity = (int)this.numUD_Eeprom_MemoryCapacity.Value * 1024;
                ispInfo.Eeprom_PageSize = (int)this.numUD_Eeprom_PageSize.Value;
                ispInfo.Eeprom_WriteTime = (int)this.numUD_Eeprom_WriteTime.Value;

                // Initiate runs first, then this job is added to IspAction.ispInfoList, and only
                // then does IspEngine.Start run.
                IspAction.Initiate();
                IspAction.ispInfoList.Add(ispInfo);

                IspEngine.Start();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
        #endregion

        /// <summary>
        /// Every change handler below follows the same pattern: ignore events raised during
        /// loading, otherwise save the whole config. Switching a radio pair raises CheckedChanged
        /// on both buttons, so SaveConfig runs twice.
        /// </summary>
        private void rdoBtn_Mtp_CheckedChanged(object sender, EventArgs e)
        {
            if (!bLoadOk)
                return;

            SaveConfig();
        }

        private void rdoBtn_Eeprom_CheckedChanged(object sender, EventArgs e)
        {
            if (!bLoadOk)
                return;

            SaveConfig();
        }

        private void hexEditor_Saturn_I2C_Addr_TextChanged(object sender, EventArgs e)
        {
            if (!bLoadOk)
                return;
            // Saves only a complete two-digit address, so a partly typed value like "A" is not
            // written to the config.
            if (hexEditor_Saturn_I2C_Addr.Text.Length != 2)
                return;

            SaveConfig();
        }

        private void hexEditor_Eeprom_I2C_Addr_TextChanged(object sender, EventArgs e)
        {
            if (!bLoadOk)
                return;
            if (hexEditor_Eeprom_I2C_Addr.Text.Length != 2)
                return;

            SaveConfig();
        }

        private void numUD_I2C_Clock_ValueChanged(object sender, EventArgs e)
        {
            if (!bLoadOk)
                return;

            SaveConfig();
        }

        private void rdoBtn_HwOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (!bLoadOk)
                return;

            SaveConfig();
        }

        private void rdoBtn_HwFw_CheckedChanged(object sender, EventArgs e)
        {
            if (!bLoadOk)
                return;

            SaveConfig();
        }

        private void chkBox_GenImageBeforeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (!bLoadOk)
                return;

            SaveConfig();
        }

        private void numUD_Eeprom_MemoryCapacity_ValueChanged(object sender, EventArgs e)
        {
            if (!bLoadOk)
                return;

            SaveConfig();
        }

        private void numUD_Eeprom_PageSize_ValueChanged(object sender, EventArgs e)
        {
            if (!bLoadOk)
                return;

            SaveConfig();
        }

        private void numUD_Eeprom_WriteTime_ValueChanged(object sender, EventArgs e)
        {
            if (!bLoadOk)
                return;

            SaveConfig();
        }

        /// <summary>
        /// These combo boxes are DropDownList style, so their text changes only when an item is
        /// selected or set in code.
        /// </summary>
        private void cboBox_Path_Hw_TextChanged(object sender, EventArgs e)
        {
            if (!bLoadOk)
                return;

            SaveConfig();
        }

        private void cboBox_Path_Fw_TextChanged(object sender, EventArgs e)
        {
            if (!bLoadOk)
                return;

            SaveConfig();
        }

        private void cboBox_Path_OutputImage_TextChanged(object sender, EventArgs e)
        {
            if (!bLoadOk)
                return;

            SaveConfig();
        }

        /// <summary>
        /// Uses the file dialog helper to put the chosen path into the HW box, then saves all
        /// settings.
        /// </summary>
        private void btn_PathSel_Hw_Click(object sender, EventArgs e)
        {
            CaUtil.AdjUI_OpenFile("bin files (*.bin)|*.bin|All files (*.*)|*.*", cboBox_Path_Hw);
            SaveConfig();
        }

        private void btn_PathSel_Fw_Click(object sender, EventArgs e)
        {
            CaUtil.AdjUI_OpenFile("bin files (*.bin)|*.bin|All files (*.*)|*.*", cboBox_Path_Fw);
            SaveConfig();
        }

        /// <summary>
        /// Uses a save dialog rather than an open dialog, because this path is where the generated
        /// image is written.
        /// </summary>
        private void btn_PathSel_OutputImage_Click(object sender, EventArgs e)
        {
            CaUtil.AdjUI_SaveFile("bin files (*.bin)|*.bin|All files (*.*)|*.*", cboBox_Path_OutputImage);
            SaveConfig();
        }

        private void btn_Erase_Click(object sender, EventArgs e)
        {
            IspProcess(IspOp.Erase);
        }

        private void btn_Dump_Click(object sender, EventArgs e)
        {
            IspProcess(IspOp.Dump);
        }

        private void btn_Program_Click(object sender, EventArgs e)
        {
            // When the checkbox is set, a failed image generation cancels programming. The failure
            // has already been reported by GenerateImage.
            if (chkBox_GenImageBeforeProgram.Checked == true)
            {
                if (GenerateImage() == false)
                    return;
            }

            IspProcess(IspOp.Program);
        }

        private void btn_GenImage_Click(object sender, EventArgs e)
        {
            // The success message shows only on success; failures are already reported or logged
            // inside GenerateImage.
            if (GenerateImage())
                CaUtil.ShowMsgBox_Ok("Generate Image Finished.");
        }

        #region ****************************** Add By Designer ******************************

        /// <summary>
        /// These controls are created and wired to the handlers above in InitializeComponent. Its
        /// defaults, such as a clock of 25 (range 25 to 400), a page size range of 8 to 256 and a
        /// capacity range of 1 to 64 K, show until LoadConfig replaces them.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btn_Erase;
        private System.Windows.Forms.Button btn_PathSel_OutputImage;
        private System.Windows.Forms.Button btn_Dump;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboBox_Path_OutputImage;
        private System.Windows.Forms.Button btn_Program;
        private System.Windows.Forms.Button btn_GenImage;
        private System.Windows.Forms.Button btn_PathSel_Fw;
        private System.Windows.Forms.Button btn_PathSel_Hw;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cboBox_Path_Fw;
        private System.Windows.Forms.ComboBox cboBox_Path_Hw;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoBtn_Eeprom;
        private System.Windows.Forms.RadioButton rdoBtn_Mtp;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkBox_GenImageBeforeProgram;
        private System.Windows.Forms.Label lab_Addr;
        private XPTable.Editors.HexEditor hexEditor_Saturn_I2C_Addr;
        private System.Windows.Forms.Label label2;
        private XPTable.Editors.HexEditor hexEditor_Eeprom_I2C_Addr;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numUD_I2C_Clock;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rdoBtn_HwFw;
        private System.Windows.Forms.RadioButton rdoBtn_HwOnly;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numUD_Eeprom_WriteTime;
        private System.Windows.Forms.NumericUpDown numUD_Eeprom_PageSize;
        private System.Windows.Forms.NumericUpDown numUD_Eeprom_MemoryCapacity;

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
            // The components container is disposed only on an explicit Dispose, not during
            // finalization, and only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btn_Erase = new System.Windows.Forms.Button();
            this.btn_PathSel_OutputImage = new System.Windows.Forms.Button();
            this.btn_Dump = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cboBox_Path_OutputImage = new System.Windows.Forms.ComboBox();
            this.btn_Program = new System.Windows.Forms.Button();
            this.btn_GenImage = new System.Windows.Forms.Button();
            this.btn_PathSel_Fw = new System.Windows.Forms.Button();
            this.btn_PathSel_Hw = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cboBox_Path_Fw = new System.Windows.Forms.ComboBox();
            this.cboBox_Path_Hw = new System.Windows.Forms.ComboBox();
            this.chkBox_GenImageBeforeProgram = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoBtn_Eeprom = new System.Windows.Forms.RadioButton();
            this.rdoBtn_Mtp = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.numUD_I2C_Clock = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.hexEditor_Eeprom_I2C_Addr = new XPTable.Editors.HexEditor();
            this.lab_Addr = new System.Windows.Forms.Label();
            this.hexEditor_Saturn_I2C_Addr = new XPTable.Editors.HexEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rdoBtn_HwFw = new System.Windows.Forms.RadioButton();
            this.rdoBtn_HwOnly = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.numUD_Eeprom_WriteTime = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numUD_Eeprom_PageSize = new System.Windows.Forms.NumericUpDown();
            this.numUD_Eeprom_MemoryCapacity = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_I2C_Clock)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Eeprom_WriteTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Eeprom_PageSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Eeprom_MemoryCapacity)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btn_Erase);
            this.groupBox3.Controls.Add(this.btn_PathSel_OutputImage);
            this.groupBox3.Controls.Add(this.btn_Dump);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.cboBox_Path_OutputImage);
            this.groupBox3.Controls.Add(this.btn_Program);
            this.groupBox3.Controls.Add(this.btn_GenImage);
            this.groupBox3.Controls.Add(this.btn_PathSel_Fw);
            this.groupBox3.Controls.Add(this.btn_PathSel_Hw);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.cboBox_Path_Fw);
            this.groupBox3.Controls.Add(this.cboBox_Path_Hw);
            this.groupBox3.Location = new System.Drawing.Point(3, 108);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(801, 135);
            this.groupBox3.TabIndex = 100;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Program / Dump";
            // 
            // btn_Erase
            // 
            this.btn_Erase.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_Erase.Location = new System.Drawing.Point(460, 105);
            this.btn_Erase.Name = "btn_Erase";
            this.btn_Erase.Size = new System.Drawing.Size(83, 23);
            this.btn_Erase.TabIndex = 111;
            this.btn_Erase.Text = "Erase";
            this.btn_Erase.UseVisualStyleBackColor = true;
            this.btn_Erase.Click += new System.EventHandler(this.btn_Erase_Click);
            // 
            // btn_PathSel_OutputImage
            // 
            this.btn_PathSel_OutputImage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_PathSel_OutputImage.Location = new System.Drawing.Point(770, 77);
            this.btn_PathSel_OutputImage.Name = "btn_PathSel_OutputImage";
            this.btn_PathSel_OutputImage.Size = new System.Drawing.Size(26, 23);
            this.btn_PathSel_OutputImage.TabIndex = 102;
            this.btn_PathSel_OutputImage.Text = "...";
            this.btn_PathSel_OutputImage.UseVisualStyleBackColor = true;
            this.btn_PathSel_OutputImage.Click += new System.EventHandler(this.btn_PathSel_OutputImage_Click);
            // 
            // btn_Dump
            // 
            this.btn_Dump.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_Dump.Location = new System.Drawing.Point(544, 105);
            this.btn_Dump.Name = "btn_Dump";
            this.btn_Dump.Size = new System.Drawing.Size(83, 23);
            this.btn_Dump.TabIndex = 103;
            this.btn_Dump.Text = "Dump";
            this.btn_Dump.UseVisualStyleBackColor = true;
            this.btn_Dump.Click += new System.EventHandler(this.btn_Dump_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 101;
            this.label3.Text = "Rom Code";
            // 
            // cboBox_Path_OutputImage
            // 
            this.cboBox_Path_OutputImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_Path_OutputImage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cboBox_Path_OutputImage.FormattingEnabled = true;
            this.cboBox_Path_OutputImage.Location = new System.Drawing.Point(67, 77);
            this.cboBox_Path_OutputImage.Name = "cboBox_Path_OutputImage";
            this.cboBox_Path_OutputImage.Size = new System.Drawing.Size(700, 23);
            this.cboBox_Path_OutputImage.TabIndex = 100;
            this.cboBox_Path_OutputImage.TextChanged += new System.EventHandler(this.cboBox_Path_OutputImage_TextChanged);
            // 
            // btn_Program
            // 
            this.btn_Program.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_Program.Location = new System.Drawing.Point(628, 105);
            this.btn_Program.Name = "btn_Program";
            this.btn_Program.Size = new System.Drawing.Size(83, 23);
            this.btn_Program.TabIndex = 100;
            this.btn_Program.Text = "Program";
            this.btn_Program.UseVisualStyleBackColor = true;
            this.btn_Program.Click += new System.EventHandler(this.btn_Program_Click);
            // 
            // btn_GenImage
            // 
            this.btn_GenImage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_GenImage.Location = new System.Drawing.Point(712, 105);
            this.btn_GenImage.Name = "btn_GenImage";
            this.btn_GenImage.Size = new System.Drawing.Size(83, 23);
            this.btn_GenImage.TabIndex = 101;
            this.btn_GenImage.Text = "GenImage";
            this.btn_GenImage.UseVisualStyleBackColor = true;
            this.btn_GenImage.Click += new System.EventHandler(this.btn_GenImage_Click);
            // 
            // btn_PathSel_Fw
            // 
            this.btn_PathSel_Fw.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_PathSel_Fw.Location = new System.Drawing.Point(770, 47);
            this.btn_PathSel_Fw.Name = "btn_PathSel_Fw";
            this.btn_PathSel_Fw.Size = new System.Drawing.Size(26, 23);
            this.btn_PathSel_Fw.TabIndex = 99;
            this.btn_PathSel_Fw.Text = "...";
            this.btn_PathSel_Fw.UseVisualStyleBackColor = true;
            this.btn_PathSel_Fw.Click += new System.EventHandler(this.btn_PathSel_Fw_Click);
            // 
            // btn_PathSel_Hw
            // 
            this.btn_PathSel_Hw.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_PathSel_Hw.Location = new System.Drawing.Point(770, 19);
            this.btn_PathSel_Hw.Name = "btn_PathSel_Hw";
            this.btn_PathSel_Hw.Size = new System.Drawing.Size(26, 23);
            this.btn_PathSel_Hw.TabIndex = 98;
            this.btn_PathSel_Hw.Text = "...";
            this.btn_PathSel_Hw.UseVisualStyleBackColor = true;
            this.btn_PathSel_Hw.Click += new System.EventHandler(this.btn_PathSel_Hw_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 13);
            this.label4.TabIndex = 96;
            this.label4.Text = "FW";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 13);
            this.label5.TabIndex = 95;
            this.label5.Text = "HW";
            // 
            // cboBox_Path_Fw
            // 
            this.cboBox_Path_Fw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_Path_Fw.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cboBox_Path_Fw.FormattingEnabled = true;
            this.cboBox_Path_Fw.Location = new System.Drawing.Point(67, 48);
            this.cboBox_Path_Fw.Name = "cboBox_Path_Fw";
            this.cboBox_Path_Fw.Size = new System.Drawing.Size(700, 23);
            this.cboBox_Path_Fw.TabIndex = 87;
            this.cboBox_Path_Fw.TextChanged += new System.EventHandler(this.cboBox_Path_Fw_TextChanged);
            // 
            // cboBox_Path_Hw
            // 
            this.cboBox_Path_Hw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_Path_Hw.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cboBox_Path_Hw.FormattingEnabled = true;
            this.cboBox_Path_Hw.Location = new System.Drawing.Point(67, 19);
            this.cboBox_Path_Hw.Name = "cboBox_Path_Hw";
            this.cboBox_Path_Hw.Size = new System.Drawing.Size(700, 23);
            this.cboBox_Path_Hw.TabIndex = 86;
            this.cboBox_Path_Hw.TextChanged += new System.EventHandler(this.cboBox_Path_Hw_TextChanged);
            // 
            // chkBox_GenImageBeforeProgram
            // 
            this.chkBox_GenImageBeforeProgram.AutoSize = true;
            this.chkBox_GenImageBeforeProgram.Location = new System.Drawing.Point(176, 22);
            this.chkBox_GenImageBeforeProgram.Name = "chkBox_GenImageBeforeProgram";
            this.chkBox_GenImageBeforeProgram.Size = new System.Drawing.Size(178, 17);
            this.chkBox_GenImageBeforeProgram.TabIndex = 108;
            this.chkBox_GenImageBeforeProgram.Text = "Generate Image Before Program";
            this.chkBox_GenImageBeforeProgram.UseVisualStyleBackColor = true;
            this.chkBox_GenImageBeforeProgram.CheckedChanged += new System.EventHandler(this.chkBox_GenImageBeforeProgram_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoBtn_Eeprom);
            this.groupBox1.Controls.Add(this.rdoBtn_Mtp);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(131, 46);
            this.groupBox1.TabIndex = 101;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Flash Select";
            // 
            // rdoBtn_Eeprom
            // 
            this.rdoBtn_Eeprom.AutoSize = true;
            this.rdoBtn_Eeprom.Location = new System.Drawing.Point(59, 19);
            this.rdoBtn_Eeprom.Name = "rdoBtn_Eeprom";
            this.rdoBtn_Eeprom.Size = new System.Drawing.Size(71, 17);
            this.rdoBtn_Eeprom.TabIndex = 1;
            this.rdoBtn_Eeprom.TabStop = true;
            this.rdoBtn_Eeprom.Text = "EEPROM";
            this.rdoBtn_Eeprom.UseVisualStyleBackColor = true;
            this.rdoBtn_Eeprom.CheckedChanged += new System.EventHandler(this.rdoBtn_Eeprom_CheckedChanged);
            // 
            // rdoBtn_Mtp
            // 
            this.rdoBtn_Mtp.AutoSize = true;
            this.rdoBtn_Mtp.Location = new System.Drawing.Point(6, 19);
            this.rdoBtn_Mtp.Name = "rdoBtn_Mtp";
            this.rdoBtn_Mtp.Size = new System.Drawing.Size(48, 17);
            this.rdoBtn_Mtp.TabIndex = 0;
            this.rdoBtn_Mtp.TabStop = true;
            this.rdoBtn_Mtp.Text = "MTP";
            this.rdoBtn_Mtp.UseVisualStyleBackColor = true;
            this.rdoBtn_Mtp.CheckedChanged += new System.EventHandler(this.rdoBtn_Mtp_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.numUD_I2C_Clock);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.hexEditor_Eeprom_I2C_Addr);
            this.groupBox2.Controls.Add(this.lab_Addr);
            this.groupBox2.Controls.Add(this.hexEditor_Saturn_I2C_Addr);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(139, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(281, 46);
            this.groupBox2.TabIndex = 102;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "I2C";
            // 
            // numUD_I2C_Clock
            // 
            this.numUD_I2C_Clock.Location = new System.Drawing.Point(224, 17);
            this.numUD_I2C_Clock.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numUD_I2C_Clock.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numUD_I2C_Clock.Name = "numUD_I2C_Clock";
            this.numUD_I2C_Clock.Size = new System.Drawing.Size(50, 20);
            this.numUD_I2C_Clock.TabIndex = 103;
            this.numUD_I2C_Clock.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numUD_I2C_Clock.ValueChanged += new System.EventHandler(this.numUD_I2C_Clock_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(168, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 110;
            this.label1.Text = "I2C Clock";
            // 
            // hexEditor_Eeprom_I2C_Addr
            // 
            this.hexEditor_Eeprom_I2C_Addr.Location = new System.Drawing.Point(134, 17);
            this.hexEditor_Eeprom_I2C_Addr.MaxLength = 2;
            this.hexEditor_Eeprom_I2C_Addr.Name = "hexEditor_Eeprom_I2C_Addr";
            this.hexEditor_Eeprom_I2C_Addr.PaddingToMaxLen = true;
            this.hexEditor_Eeprom_I2C_Addr.Size = new System.Drawing.Size(26, 20);
            this.hexEditor_Eeprom_I2C_Addr.TabIndex = 109;
            this.hexEditor_Eeprom_I2C_Addr.Text = "A0";
            this.hexEditor_Eeprom_I2C_Addr.TextChanged += new System.EventHandler(this.hexEditor_Eeprom_I2C_Addr_TextChanged);
            // 
            // lab_Addr
            // 
            this.lab_Addr.AutoSize = true;
            this.lab_Addr.Location = new System.Drawing.Point(6, 20);
            this.lab_Addr.Name = "lab_Addr";
            this.lab_Addr.Size = new System.Drawing.Size(38, 13);
            this.lab_Addr.TabIndex = 105;
            this.lab_Addr.Text = "Saturn";
            // 
            // hexEditor_Saturn_I2C_Addr
            // 
            this.hexEditor_Saturn_I2C_Addr.Location = new System.Drawing.Point(49, 17);
            this.hexEditor_Saturn_I2C_Addr.MaxLength = 2;
            this.hexEditor_Saturn_I2C_Addr.Name = "hexEditor_Saturn_I2C_Addr";
            this.hexEditor_Saturn_I2C_Addr.PaddingToMaxLen = true;
            this.hexEditor_Saturn_I2C_Addr.Size = new System.Drawing.Size(26, 20);
            this.hexEditor_Saturn_I2C_Addr.TabIndex = 104;
            this.hexEditor_Saturn_I2C_Addr.Text = "C0";
            this.hexEditor_Saturn_I2C_Addr.TextChanged += new System.EventHandler(this.hexEditor_Saturn_I2C_Addr_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(81, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 108;
            this.label2.Text = "EEPROM";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rdoBtn_HwFw);
            this.groupBox4.Controls.Add(this.rdoBtn_HwOnly);
            this.groupBox4.Controls.Add(this.chkBox_GenImageBeforeProgram);
            this.groupBox4.Location = new System.Drawing.Point(3, 55);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(417, 47);
            this.groupBox4.TabIndex = 103;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "GenImage";
            // 
            // rdoBtn_HwFw
            // 
            this.rdoBtn_HwFw.AutoSize = true;
            this.rdoBtn_HwFw.Location = new System.Drawing.Point(82, 21);
            this.rdoBtn_HwFw.Name = "rdoBtn_HwFw";
            this.rdoBtn_HwFw.Size = new System.Drawing.Size(73, 17);
            this.rdoBtn_HwFw.TabIndex = 110;
            this.rdoBtn_HwFw.TabStop = true;
            this.rdoBtn_HwFw.Text = "HW + FW";
            this.rdoBtn_HwFw.UseVisualStyleBackColor = true;
            this.rdoBtn_HwFw.CheckedChanged += new System.EventHandler(this.rdoBtn_HwFw_CheckedChanged);
            // 
            // rdoBtn_HwOnly
            // 
            this.rdoBtn_HwOnly.AutoSize = true;
            this.rdoBtn_HwOnly.Location = new System.Drawing.Point(6, 21);
            this.rdoBtn_HwOnly.Name = "rdoBtn_HwOnly";
            this.rdoBtn_HwOnly.Size = new System.Drawing.Size(68, 17);
            this.rdoBtn_HwOnly.TabIndex = 109;
            this.rdoBtn_HwOnly.TabStop = true;
            this.rdoBtn_HwOnly.Text = "HW Only";
            this.rdoBtn_HwOnly.UseVisualStyleBackColor = true;
            this.rdoBtn_HwOnly.CheckedChanged += new System.EventHandler(this.rdoBtn_HwOnly_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.numUD_Eeprom_WriteTime);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this.numUD_Eeprom_PageSize);
            this.groupBox5.Controls.Add(this.numUD_Eeprom_MemoryCapacity);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.label7);
            this.groupBox5.Location = new System.Drawing.Point(426, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(173, 99);
            this.groupBox5.TabIndex = 104;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "EEPROM";
            // 
            // numUD_Eeprom_WriteTime
            // 
            this.numUD_Eeprom_WriteTime.Location = new System.Drawing.Point(117, 71);
            this.numUD_Eeprom_WriteTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_Eeprom_WriteTime.Name = "numUD_Eeprom_WriteTime";
            this.numUD_Eeprom_WriteTime.Size = new System.Drawing.Size(50, 20);
            this.numUD_Eeprom_WriteTime.TabIndex = 106;
            this.numUD_Eeprom_WriteTime.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numUD_Eeprom_WriteTime.ValueChanged += new System.EventHandler(this.numUD_Eeprom_WriteTime_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 73);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Write Time (ms)";
            // 
            // numUD_Eeprom_PageSize
            // 
            this.numUD_Eeprom_PageSize.Location = new System.Drawing.Point(117, 45);
            this.numUD_Eeprom_PageSize.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numUD_Eeprom_PageSize.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numUD_Eeprom_PageSize.Name = "numUD_Eeprom_PageSize";
            this.numUD_Eeprom_PageSize.Size = new System.Drawing.Size(50, 20);
            this.numUD_Eeprom_PageSize.TabIndex = 105;
            this.numUD_Eeprom_PageSize.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numUD_Eeprom_PageSize.ValueChanged += new System.EventHandler(this.numUD_Eeprom_PageSize_ValueChanged);
            // 
            // numUD_Eeprom_MemoryCapacity
            // 
            this.numUD_Eeprom_MemoryCapacity.Location = new System.Drawing.Point(117, 19);
            this.numUD_Eeprom_MemoryCapacity.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numUD_Eeprom_MemoryCapacity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_Eeprom_MemoryCapacity.Name = "numUD_Eeprom_MemoryCapacity";
            this.numUD_Eeprom_MemoryCapacity.Size = new System.Drawing.Size(50, 20);
            this.numUD_Eeprom_MemoryCapacity.TabIndex = 104;
            this.numUD_Eeprom_MemoryCapacity.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_Eeprom_MemoryCapacity.ValueChanged += new System.EventHandler(this.numUD_Eeprom_MemoryCapacity_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Memory Capacity (K)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 47);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Page Size";
            // 
            // IspUC_Saturn
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Name = "IspUC_Saturn";
            this.Size = new System.Drawing.Size(841, 262);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_I2C_Clock)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Eeprom_WriteTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Eeprom_PageSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_Eeprom_MemoryCapacity)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }

}

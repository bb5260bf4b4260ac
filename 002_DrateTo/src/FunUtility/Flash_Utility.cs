/*
 * A WinForms control for SPI flash work. The user chooses a full image or a partial range (offset
 * and size in hex), plus a program file and a dump file. Each change is written back to the shared
 * configuration, and each operation button starts a flash job. The constructor builds the
 * controls, fills the preset dropdowns and loads the config into the controls, and only then sets
 * bLoadOk, so change handlers that fire during setup return early. Choosing a preset rewrites the
 * matching hex editor, and that editor's TextChanged handler saves the config. Every operation
 * goes through IspProcess, which saves first and then queues one IspInfo built from the freshly
 * saved values.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using log4net;
using XPTable.Editors;

using DrateTo.FunIsp;
using DrateTo.Util;
using Path = System.IO.Path;

namespace DrateTo.FunUtility
{
    public class Flash_Utility : FeatureCtrl
    {

        #region Member Variable
        // member component
        private GroupBox grpBox_FlashOp;
        private Label lab_UserDefine_Size;
        private ComboBox cboBox_Offset;
        private RadioButton rdoBtn_ImgType_Partial;
        private Label label7;
        private HexEditor hexEditor_UD_Size;
        private ComboBox cboBox_Size;
        private Label label6;
        private Label lab_UserDefine_Offset;
        private HexEditor hexEditor_UD_Offset;
        private Button btn_PathSel_DumpImage;
        private ComboBox cboBox_Path_DumpImage;
        private Label label14;
        private Button btn_PathSel_ProgramImage;
        private Label label3;
        private ComboBox cboBox_Path_ProgramImage;
        private GroupBox groupBox1;
        private RadioButton rdoBtn_ImgType_Full;
        private Button btn_ChipErase;
        private Button btn_Erase;
        private Button btn_Dump;
        private Button btn_Program;
        private Button btn_GetInfo;
        private CheckBox chkBox_4BAddr;

        /// <summary>
        /// Gate for every change handler. It stays false until construction finishes, so the
        /// control assignments made in Initial_UI and LoadConfig neither save the config nor
        /// overwrite the hex editors with dropdown presets.
        /// </summary>
        private bool bLoadOk = false;
        /// <summary>
        /// Flash section of the configuration. LoadConfig and SaveConfig each replace it with a
        /// newly loaded instance, and IspProcess reads the partial offset, partial size and file
        /// paths from it right after saving.
        /// </summary>
        public FlashUtilityCfg cfg = null;

        private System.ComponentModel.IContainer components = null;

        private static readonly ILog log = LogManager.GetLogger
                                           (MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Static reference to the most recently constructed control; constructing another one
        /// overwrites it.
        /// </summary>
        private static Flash_Utility instance = null;
        #endregion
        //-----------------------------------------------------------------------------

        #region Constructor
        public Flash_Utility()
        {
            InitializeComponent();

            instance = this;

            Initial_UI();

            LoadConfig();

            // Set last so that handlers triggered by the assignments above are ignored.
            bLoadOk = true;
        }
        #endregion

        //-----------------------------------------------------------------------------


        #region Initial
        private void Initial_UI()
        {
            try
            {
                // Both dropdowns list Size_Select entries, with index 0 as the default offset and
                // index 1 as the default size. Because bLoadOk is still false here, these
                // selections leave the hex editors untouched.
                CaUtil.AdjUI_ComboBox_FillEnum(Size_Select.Size_0K, cboBox_Offset, false);
                cboBox_Offset.SelectedIndex = 0;
                CaUtil.AdjUI_ComboBox_FillEnum(Size_Select.Size_0K, cboBox_Size, false);
                cboBox_Size.SelectedIndex = 1;
            }
            catch (Exception ex)
            {
                // A failure is only logged, and construction goes on to LoadConfig.
                log.Error(ex);
            }
        }
        #endregion

        //-----------------------------------------------------------------------------

        #region LoadConfig
        public void LoadConfig()
        {
            try
            {
                // Loads the whole configuration but keeps only its flash section.
                cfg = CfgCyneRo.Load().FlashUtilityCfg;
                rdoBtn_ImgType_Full.Checked = cfg.Full;

                // "X6" gives six uppercase hex digits, which matches the editors' MaxLength of 6.
                // For example, 4096 becomes "001000".
                hexEditor_UD_Offset.Text = cfg.Partial_Offset.ToString("X6");
                hexEditor_UD_Size.Text   = cfg.Partial_Size.ToString("X6");

                CaUtil.AdjUI_FilesLocationList(cfg.FilePaths, 
                                          Flash_Utility_FilePathId.Program.ToString(),
                                          cboBox_Path_ProgramImage);

                CaUtil.AdjUI_FilesLocationList(cfg.FilePaths, 
                                          Flash_Utility_FilePathId.Dump.ToString(),
                                          cboBox_Path_DumpImage);

                Partial_UpdateDesc();

            }
            catch (Exception ex)
            {
                // An exception partway through leaves the controls filled up to the failing step.
                log.Error(ex);
            }
        }
        #endregion

        //-----------------------------------------------------------------------------

        #region SaveConfig
        public void SaveConfig()
        {
            try
            {
                // The configuration is reloaded from storage at every save, and only the flash
                // fields below are overwritten before Save writes the whole object back.
                CfgCyneRo cfgCyneRo = CfgCyneRo.Load();
                cfg = cfgCyneRo.FlashUtilityCfg;

                cfg.Full = rdoBtn_ImgType_Full.Checked;

                // Parses the editor text as hex, so "010000" becomes 65536. If parsing throws, the
                // catch below logs it and Save is skipped, leaving the stored values unchanged.
                cfg.Partial_Offset = CaConverter.HexToInt(hexEditor_UD_Offset.Text);
                cfg.Partial_Size = CaConverter.HexToInt(hexEditor_UD_Size.Text);

                CaUtil.AdjUI_FilesLocationList_Save(cfg.FilePaths, 
                                      Flash_Utility_FilePathId.Program.ToString(),
                                      cboBox_Path_ProgramImage);

                CaUtil.AdjUI_FilesLocationList_Save(cfg.FilePaths, 
                                      Flash_Utility_FilePathId.Dump.ToString(),
                                      cboBox_Path_DumpImage);

                cfgCyneRo.Save();

                // Labels are refreshed from cfg, so they show the values just stored.
                Partial_UpdateDesc();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
        #endregion

        //-----------------------------------------------------------------------------

        #region Partial_UpdateDesc
        private void Partial_UpdateDesc()
        {
            // Reads cfg, not the editors, so it must run after cfg has been assigned by a load or
            // save.
            lab_UserDefine_Offset.Text = string.Format("{0}", 
                                             CaUtil.Unit_GetDesc((UInt32)cfg.Partial_Offset));
            lab_UserDefine_Size.Text = string.Format("{0}",
                                             CaUtil.Unit_GetDesc((UInt32)cfg.Partial_Size));
        }
        #endregion

        //-----------------------------------------------------------------------------

        #region GetValue
        private UInt32 GetValue
                 (String strData)
        {
            try
            {
                // Maps the dropdown text to a Size_Select member, then to a byte count. Any member
                // not listed below, and any lookup failure, yields 0.
                Size_Select add = (Size_Select)EnumUtil.GetEnumObj(typeof(Size_Select), strData, false);

                switch (add)
                {
                case Size_Select.Size_4K:   return 4096;
                case Size_Select.Size_8K:   return 8192;
                case Size_Select.Size_32K:  return 32768;
                case Size_Select.Size_64K:  return 65536;
                case Size_Select.Size_128K: return 131072;
                case Size_Select.Size_256K: return 262144;
                case Size_Select.Size_512K: return 524288;
                case Size_Select.Size_1M:   return 1048576;
                // 2097152 is "200000" in X6 form, which still fits the six-digit editors.
                case Size_Select.Size_2M:   return 2097152;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
            return 0;
        }
        #endregion

        //-----------------------------------------------------------------------------

        #region IspProcess
        private void IspProcess(IspOp ispOp)
        {
            try
            {
                // Saving first puts the values currently shown into cfg. If the hex text fails to
                // parse, cfg holds the previously stored offset and size instead.
                SaveConfig();

                IspInfo ispInfo = new IspInfo();
                ispInfo.chip = ChipType.SPI_Flash;
                ispInfo.op = ispOp;

                // The 4B ADDR checkbox is never persisted and is read straight from the control.
                ispInfo.Is4BAddr = chkBox_4BAddr.Checked;

                ispInfo.IsFull = rdoBtn_ImgType_Full.Checked;
                ispInfo.Partial_Offset = cfg.Partial_Offset;
                ispInfo.Partial_Size = cfg.Partial_Size;

                // Only Program and Dump get a file name. A missing path entry becomes "" rather
                // than null, and the other operations leave strFileName at its default.
                if (ispOp == IspOp.Program)
                    ispInfo.strFileName = CaUtil.Profile_GetFilePath
                                        (cfg.FilePaths, 
                                         Flash_Utility_FilePathId.Program.ToString())?.FullName ?? "";
                else if (ispOp == IspOp.Dump)
                    ispInfo.strFileName = CaUtil.Profile_GetFilePath
                                        (cfg.FilePaths, 
                                         Flash_Utility_FilePathId.Dump.ToString())?.FullName ?? "";

                // Initiate runs before the item is added, and each click queues exactly one
                // IspInfo before the engine starts.
                IspAction.Initiate();
                IspAction.ispInfoList.Add(ispInfo);
                IspEngine.Start();
            }
            catch (Exception ex)
            {
                // Failures are logged only; nothing is shown to the user.
                log.Error(ex);
            }
        }

        #endregion

        //-----------------------------------------------------------------------------

        #region UI Event
        private void rdoBtn_ImgType_Full_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio handlers save, so switching between Full and Partial writes the config
            // once per CheckedChanged event that passes the gate.
            if (!bLoadOk) return;
            SaveConfig();
        }

        private void rdoBtn_ImgType_Partial_CheckedChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            SaveConfig();
        }

        private void cboBox_Offset_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            // Writes the preset's byte count into the editor. That text change fires
            // hexEditor_UD_Offset_TextChanged, which saves, so a preset reaches the config through
            // the editor. A preset mapped to 0 writes "000000".
            hexEditor_UD_Offset.Text = GetValue(cboBox_Offset.Text).ToString("X6");
        }

        private void cboBox_Size_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            hexEditor_UD_Size.Text = GetValue(cboBox_Size.Text).ToString("X6");
        }

        /// <summary>
        /// Saves on every text change, so each keystroke is parsed and stored. Text that fails to
        /// parse is logged and not saved.
        /// </summary>
        private void hexEditor_UD_Offset_TextChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            SaveConfig();
        }

        private void hexEditor_UD_Size_TextChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            SaveConfig();
        }

        /// <summary>
        /// Selecting a different path entry persists the path lists for both the program and dump
        /// boxes.
        /// </summary>
        private void cboBox_Path_ProgramImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            SaveConfig();
        }

        private void cboBox_Path_DumpImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            SaveConfig();
        }

        private void btn_PathSel_ProgramImage_Click(object sender, EventArgs e)
        {
            // Both path pickers call the same helper with a .bin/all-files filter, each targeting
            // its own combo box.
            CaUtil.AdjUI_SaveFile("bin files (*.bin)|*.bin|All files (*.*)|*.*",
                                   cboBox_Path_ProgramImage);
        }

        private void btn_PathSel_DumpImage_Click(object sender, EventArgs e)
        {
            CaUtil.AdjUI_SaveFile("bin files (*.bin)|*.bin|All files (*.*)|*.*",
                                   cboBox_Path_DumpImage);
        }

        /// <summary>
        /// The five operation buttons differ only in the IspOp they pass. All of them share the
        /// offset, size, 4B-address and file settings gathered in IspProcess.
        /// </summary>
        private void btn_GetInfo_Click(object sender, EventArgs e)
        {
            IspProcess(IspOp.GetFlashInfo);
        }

        private void btn_ChipErase_Click(object sender, EventArgs e)
        {
            IspProcess(IspOp.ChipErase);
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
            IspProcess(IspOp.Program);
        }
        #endregion

        //-----------------------------------------------------------------------------

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-owned components only when called from Dispose(), not from a
            // finalizer.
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
            this.grpBox_FlashOp = new System.Windows.Forms.GroupBox();
            this.rdoBtn_ImgType_Full = new System.Windows.Forms.RadioButton();
            this.lab_UserDefine_Size = new System.Windows.Forms.Label();
            this.cboBox_Offset = new System.Windows.Forms.ComboBox();
            this.rdoBtn_ImgType_Partial = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.hexEditor_UD_Size = new XPTable.Editors.HexEditor();
            this.cboBox_Size = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lab_UserDefine_Offset = new System.Windows.Forms.Label();
            this.hexEditor_UD_Offset = new XPTable.Editors.HexEditor();
            this.btn_PathSel_DumpImage = new System.Windows.Forms.Button();
            this.cboBox_Path_DumpImage = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.btn_PathSel_ProgramImage = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cboBox_Path_ProgramImage = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_ChipErase = new System.Windows.Forms.Button();
            this.btn_Erase = new System.Windows.Forms.Button();
            this.btn_Dump = new System.Windows.Forms.Button();
            this.btn_Program = new System.Windows.Forms.Button();
            this.btn_GetInfo = new System.Windows.Forms.Button();
            this.chkBox_4BAddr = new System.Windows.Forms.CheckBox();
            this.grpBox_FlashOp.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBox_FlashOp
            // 
            this.grpBox_FlashOp.Controls.Add(this.rdoBtn_ImgType_Full);
            this.grpBox_FlashOp.Controls.Add(this.lab_UserDefine_Size);
            this.grpBox_FlashOp.Controls.Add(this.cboBox_Offset);
            this.grpBox_FlashOp.Controls.Add(this.rdoBtn_ImgType_Partial);
            this.grpBox_FlashOp.Controls.Add(this.label7);
            this.grpBox_FlashOp.Controls.Add(this.hexEditor_UD_Size);
            this.grpBox_FlashOp.Controls.Add(this.cboBox_Size);
            this.grpBox_FlashOp.Controls.Add(this.label6);
            this.grpBox_FlashOp.Controls.Add(this.lab_UserDefine_Offset);
            this.grpBox_FlashOp.Controls.Add(this.hexEditor_UD_Offset);
            this.grpBox_FlashOp.Location = new System.Drawing.Point(4, 5);
            this.grpBox_FlashOp.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.grpBox_FlashOp.Name = "grpBox_FlashOp";
            this.grpBox_FlashOp.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.grpBox_FlashOp.Size = new System.Drawing.Size(352, 171);
            this.grpBox_FlashOp.TabIndex = 116;
            this.grpBox_FlashOp.TabStop = false;
            this.grpBox_FlashOp.Text = "Image Type";
            // 
            // rdoBtn_ImgType_Full
            // 
            this.rdoBtn_ImgType_Full.AutoSize = true;
            this.rdoBtn_ImgType_Full.Location = new System.Drawing.Point(9, 29);
            this.rdoBtn_ImgType_Full.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoBtn_ImgType_Full.Name = "rdoBtn_ImgType_Full";
            this.rdoBtn_ImgType_Full.Size = new System.Drawing.Size(59, 24);
            this.rdoBtn_ImgType_Full.TabIndex = 124;
            this.rdoBtn_ImgType_Full.TabStop = true;
            this.rdoBtn_ImgType_Full.Text = "Full";
            this.rdoBtn_ImgType_Full.UseVisualStyleBackColor = true;
            this.rdoBtn_ImgType_Full.CheckedChanged += new System.EventHandler(this.rdoBtn_ImgType_Full_CheckedChanged);
            // 
            // lab_UserDefine_Size
            // 
            this.lab_UserDefine_Size.AutoSize = true;
            this.lab_UserDefine_Size.Location = new System.Drawing.Point(190, 132);
            this.lab_UserDefine_Size.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lab_UserDefine_Size.Name = "lab_UserDefine_Size";
            this.lab_UserDefine_Size.Size = new System.Drawing.Size(51, 20);
            this.lab_UserDefine_Size.TabIndex = 137;
            this.lab_UserDefine_Size.Text = "label9";
            // 
            // cboBox_Offset
            // 
            this.cboBox_Offset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_Offset.FormattingEnabled = true;
            this.cboBox_Offset.Location = new System.Drawing.Point(255, 91);
            this.cboBox_Offset.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboBox_Offset.Name = "cboBox_Offset";
            this.cboBox_Offset.Size = new System.Drawing.Size(88, 28);
            this.cboBox_Offset.TabIndex = 136;
            this.cboBox_Offset.SelectedValueChanged += new System.EventHandler(this.cboBox_Offset_SelectedValueChanged);
            // 
            // rdoBtn_ImgType_Partial
            // 
            this.rdoBtn_ImgType_Partial.AutoSize = true;
            this.rdoBtn_ImgType_Partial.Location = new System.Drawing.Point(9, 63);
            this.rdoBtn_ImgType_Partial.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdoBtn_ImgType_Partial.Name = "rdoBtn_ImgType_Partial";
            this.rdoBtn_ImgType_Partial.Size = new System.Drawing.Size(198, 24);
            this.rdoBtn_ImgType_Partial.TabIndex = 119;
            this.rdoBtn_ImgType_Partial.TabStop = true;
            this.rdoBtn_ImgType_Partial.Text = "Partial  ( 4K Alignment )";
            this.rdoBtn_ImgType_Partial.UseVisualStyleBackColor = true;
            this.rdoBtn_ImgType_Partial.CheckedChanged += new System.EventHandler(this.rdoBtn_ImgType_Partial_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(40, 132);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 20);
            this.label7.TabIndex = 133;
            this.label7.Text = "Size";
            // 
            // hexEditor_UD_Size
            // 
            this.hexEditor_UD_Size.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hexEditor_UD_Size.Location = new System.Drawing.Point(99, 126);
            this.hexEditor_UD_Size.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.hexEditor_UD_Size.MaxLength = 6;
            this.hexEditor_UD_Size.Name = "hexEditor_UD_Size";
            this.hexEditor_UD_Size.PaddingToMaxLen = true;
            this.hexEditor_UD_Size.Size = new System.Drawing.Size(88, 29);
            this.hexEditor_UD_Size.TabIndex = 130;
            this.hexEditor_UD_Size.Text = "C0";
            this.hexEditor_UD_Size.TextChanged += new System.EventHandler(this.hexEditor_UD_Size_TextChanged);
            // 
            // cboBox_Size
            // 
            this.cboBox_Size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_Size.FormattingEnabled = true;
            this.cboBox_Size.Location = new System.Drawing.Point(255, 126);
            this.cboBox_Size.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboBox_Size.Name = "cboBox_Size";
            this.cboBox_Size.Size = new System.Drawing.Size(88, 28);
            this.cboBox_Size.TabIndex = 135;
            this.cboBox_Size.SelectedValueChanged += new System.EventHandler(this.cboBox_Size_SelectedValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(40, 97);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 20);
            this.label6.TabIndex = 132;
            this.label6.Text = "Offset";
            // 
            // lab_UserDefine_Offset
            // 
            this.lab_UserDefine_Offset.AutoSize = true;
            this.lab_UserDefine_Offset.Location = new System.Drawing.Point(190, 97);
            this.lab_UserDefine_Offset.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lab_UserDefine_Offset.Name = "lab_UserDefine_Offset";
            this.lab_UserDefine_Offset.Size = new System.Drawing.Size(51, 20);
            this.lab_UserDefine_Offset.TabIndex = 134;
            this.lab_UserDefine_Offset.Text = "label9";
            // 
            // hexEditor_UD_Offset
            // 
            this.hexEditor_UD_Offset.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hexEditor_UD_Offset.Location = new System.Drawing.Point(99, 91);
            this.hexEditor_UD_Offset.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.hexEditor_UD_Offset.MaxLength = 6;
            this.hexEditor_UD_Offset.Name = "hexEditor_UD_Offset";
            this.hexEditor_UD_Offset.PaddingToMaxLen = true;
            this.hexEditor_UD_Offset.Size = new System.Drawing.Size(88, 29);
            this.hexEditor_UD_Offset.TabIndex = 129;
            this.hexEditor_UD_Offset.Text = "C0";
            this.hexEditor_UD_Offset.TextChanged += new System.EventHandler(this.hexEditor_UD_Offset_TextChanged);
            // 
            // btn_PathSel_DumpImage
            // 
            this.btn_PathSel_DumpImage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_PathSel_DumpImage.Location = new System.Drawing.Point(1044, 69);
            this.btn_PathSel_DumpImage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_PathSel_DumpImage.Name = "btn_PathSel_DumpImage";
            this.btn_PathSel_DumpImage.Size = new System.Drawing.Size(39, 35);
            this.btn_PathSel_DumpImage.TabIndex = 122;
            this.btn_PathSel_DumpImage.Text = "...";
            this.btn_PathSel_DumpImage.UseVisualStyleBackColor = true;
            this.btn_PathSel_DumpImage.Click += new System.EventHandler(this.btn_PathSel_DumpImage_Click);
            // 
            // cboBox_Path_DumpImage
            // 
            this.cboBox_Path_DumpImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_Path_DumpImage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cboBox_Path_DumpImage.FormattingEnabled = true;
            this.cboBox_Path_DumpImage.Location = new System.Drawing.Point(120, 69);
            this.cboBox_Path_DumpImage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboBox_Path_DumpImage.Name = "cboBox_Path_DumpImage";
            this.cboBox_Path_DumpImage.Size = new System.Drawing.Size(918, 33);
            this.cboBox_Path_DumpImage.TabIndex = 121;
            this.cboBox_Path_DumpImage.SelectedIndexChanged += new System.EventHandler(this.cboBox_Path_DumpImage_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 77);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(81, 20);
            this.label14.TabIndex = 120;
            this.label14.Text = "Dump File";
            // 
            // btn_PathSel_ProgramImage
            // 
            this.btn_PathSel_ProgramImage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_PathSel_ProgramImage.Location = new System.Drawing.Point(1044, 29);
            this.btn_PathSel_ProgramImage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_PathSel_ProgramImage.Name = "btn_PathSel_ProgramImage";
            this.btn_PathSel_ProgramImage.Size = new System.Drawing.Size(39, 35);
            this.btn_PathSel_ProgramImage.TabIndex = 119;
            this.btn_PathSel_ProgramImage.Text = "...";
            this.btn_PathSel_ProgramImage.UseVisualStyleBackColor = true;
            this.btn_PathSel_ProgramImage.Click += new System.EventHandler(this.btn_PathSel_ProgramImage_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 37);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 20);
            this.label3.TabIndex = 118;
            this.label3.Text = "Program File";
            // 
            // cboBox_Path_ProgramImage
            // 
            this.cboBox_Path_ProgramImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_Path_ProgramImage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cboBox_Path_ProgramImage.FormattingEnabled = true;
            this.cboBox_Path_ProgramImage.Location = new System.Drawing.Point(120, 29);
            this.cboBox_Path_ProgramImage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboBox_Path_ProgramImage.Name = "cboBox_Path_ProgramImage";
            this.cboBox_Path_ProgramImage.Size = new System.Drawing.Size(918, 33);
            this.cboBox_Path_ProgramImage.TabIndex = 117;
            this.cboBox_Path_ProgramImage.SelectedIndexChanged += new System.EventHandler(this.cboBox_Path_ProgramImage_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkBox_4BAddr);
            this.groupBox1.Controls.Add(this.btn_ChipErase);
            this.groupBox1.Controls.Add(this.btn_Erase);
            this.groupBox1.Controls.Add(this.btn_Dump);
            this.groupBox1.Controls.Add(this.btn_Program);
            this.groupBox1.Controls.Add(this.btn_GetInfo);
            this.groupBox1.Controls.Add(this.cboBox_Path_ProgramImage);
            this.groupBox1.Controls.Add(this.btn_PathSel_DumpImage);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cboBox_Path_DumpImage);
            this.groupBox1.Controls.Add(this.btn_PathSel_ProgramImage);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Location = new System.Drawing.Point(4, 185);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Size = new System.Drawing.Size(1089, 160);
            this.groupBox1.TabIndex = 123;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Program / Dump";
            // 
            // btn_ChipErase
            // 
            this.btn_ChipErase.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_ChipErase.Location = new System.Drawing.Point(580, 114);
            this.btn_ChipErase.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_ChipErase.Name = "btn_ChipErase";
            this.btn_ChipErase.Size = new System.Drawing.Size(124, 35);
            this.btn_ChipErase.TabIndex = 128;
            this.btn_ChipErase.Text = "Chip Erase";
            this.btn_ChipErase.UseVisualStyleBackColor = true;
            this.btn_ChipErase.Click += new System.EventHandler(this.btn_ChipErase_Click);
            // 
            // btn_Erase
            // 
            this.btn_Erase.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_Erase.Location = new System.Drawing.Point(706, 114);
            this.btn_Erase.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_Erase.Name = "btn_Erase";
            this.btn_Erase.Size = new System.Drawing.Size(124, 35);
            this.btn_Erase.TabIndex = 127;
            this.btn_Erase.Text = "Erase";
            this.btn_Erase.UseVisualStyleBackColor = true;
            this.btn_Erase.Click += new System.EventHandler(this.btn_Erase_Click);
            // 
            // btn_Dump
            // 
            this.btn_Dump.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_Dump.Location = new System.Drawing.Point(832, 114);
            this.btn_Dump.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_Dump.Name = "btn_Dump";
            this.btn_Dump.Size = new System.Drawing.Size(124, 35);
            this.btn_Dump.TabIndex = 126;
            this.btn_Dump.Text = "Dump";
            this.btn_Dump.UseVisualStyleBackColor = true;
            this.btn_Dump.Click += new System.EventHandler(this.btn_Dump_Click);
            // 
            // btn_Program
            // 
            this.btn_Program.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_Program.Location = new System.Drawing.Point(958, 114);
            this.btn_Program.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_Program.Name = "btn_Program";
            this.btn_Program.Size = new System.Drawing.Size(124, 35);
            this.btn_Program.TabIndex = 124;
            this.btn_Program.Text = "Program";
            this.btn_Program.UseVisualStyleBackColor = true;
            this.btn_Program.Click += new System.EventHandler(this.btn_Program_Click);
            // 
            // btn_GetInfo
            // 
            this.btn_GetInfo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_GetInfo.Location = new System.Drawing.Point(454, 114);
            this.btn_GetInfo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_GetInfo.Name = "btn_GetInfo";
            this.btn_GetInfo.Size = new System.Drawing.Size(124, 35);
            this.btn_GetInfo.TabIndex = 125;
            this.btn_GetInfo.Text = "Get Info";
            this.btn_GetInfo.UseVisualStyleBackColor = true;
            this.btn_GetInfo.Click += new System.EventHandler(this.btn_GetInfo_Click);
            // 
            // chkBox_4BAddr
            // 
            this.chkBox_4BAddr.AutoSize = true;
            this.chkBox_4BAddr.Location = new System.Drawing.Point(339, 122);
            this.chkBox_4BAddr.Name = "chkBox_4BAddr";
            this.chkBox_4BAddr.Size = new System.Drawing.Size(106, 24);
            this.chkBox_4BAddr.TabIndex = 129;
            this.chkBox_4BAddr.Text = "4B ADDR";
            this.chkBox_4BAddr.UseVisualStyleBackColor = true;
            // 
            // Flash_Utility
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpBox_FlashOp);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "Flash_Utility";
            this.Size = new System.Drawing.Size(1179, 420);
            this.grpBox_FlashOp.ResumeLayout(false);
            this.grpBox_FlashOp.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

/*
 * Keeps the ALRATRO ISP settings in step with this control's widgets and starts image generation
 * and chip operations from them. The constructor fills the controls from the stored config and
 * only then sets bLoadOk. Until that flag is set, every change handler returns early; after it,
 * each handler calls SaveConfig, which copies all controls back into a freshly loaded config and
 * saves it. Action buttons call SaveConfig first, because IspProcess reads its settings from cfg
 * and not from the controls. Chip info comes back later through the static Invoke_GetChipInfo,
 * which IspProcess receives as a MethodInfo and which reaches this control through the static
 * instance field.
 */
using DrateTo.PrinoRex;
using DrateTo.Util;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DrateTo.FunIsp
{
    public partial class IspUC_ALRATRO : UserControl
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set by every constructor call, so only the most recently built control receives
        /// chip-info updates from Invoke_GetChipInfo.
        /// </summary>
        private static IspUC_ALRATRO instance = null;
        /// <summary>
        /// Replaced by both LoadConfig and SaveConfig; IspProcess reads from it, so it reflects the
        /// last save rather than unsaved edits in the controls.
        /// </summary>
        public IspALRATRO cfg = null;
        /// <summary>
        /// False while the constructor sets controls, so the change events that LoadConfig triggers
        /// do not call SaveConfig on half-filled controls.
        /// </summary>
        private bool bLoadOk = false;

        /// <summary>
        /// Order matters: controls must exist before Initial_UI and LoadConfig touch them, and
        /// bLoadOk is set last so that loading does not save.
        /// </summary>
        public IspUC_ALRATRO()
        {
            InitializeComponent();
            instance = this;
            Initial_UI();
            LoadConfig();
            GenImage_Update();
            bLoadOk = true;
        }

        private void Initial_UI()
        {
            try
            {
                // Index 0 is the first list item, "128K", so the size box has a selection before
                // LoadConfig sets its text.
                cboBox_Full_Size.SelectedIndex = 0;     //128K
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        public void LoadConfig()
        {
            try
            {
                // If any step throws, the catch logs it and every later assignment in this block
                // is skipped, so those controls keep their earlier values.
                this.cfg = CfgCyneRo.Load().IspCfg.IspALRATRO;
                if (cfg.ImageSelect == ImageType.Full)
                    this.rdoBtn_ImgType_Full.Checked = true;
                else if (cfg.ImageSelect == ImageType.ISP)
                    this.rdoBtn_ImgType_ISP.Checked = true;
                else
                    this.rdoBtn_ImgType_UserMode.Checked = true;
                // Full_Size is stored in bytes; integer division turns 131072 into "128K", which
                // must match a list item to select it.
                cboBox_Full_Size.Text = string.Format("{0}K", cfg.Full_Size / 1024);

                if (cfg.AccPath == ALRATRO_AccPath.USB_EJ)
                    this.rdoBtn_AccPath_USB_EJ.Checked = true;
                else if (cfg.AccPath == ALRATRO_AccPath.USB_JLINK_SWD_EJ)
                    this.rdoBtn_AccPath_JLink.Checked = true;
                else
                    this.rdoBtn_AccPath_USB_KIT_I2C_EJ.Checked = true;

                // NumericUpDown throws when the value falls outside its range (25..50000 here,
                // 25..400 for the I2C clock), which ends the load at that point.
                numUD_SWD_Speed.Value = cfg.SWD_Speed;
                // Only the first address byte is shown, as two uppercase hex digits, e.g. 0xC0
                // becomes "C0".
                this.hexEditor_I2C_Addr.Text = cfg.I2C_Addr[0].ToString("X2");
                numUD_I2C_Clock.Value = cfg.I2C_Clock;
                // Maps MHz to a list index: 30 / 10 - 1 = 2, which is "SPI 30MHz". Values outside
                // 10..50 give an index the combo box rejects with an exception.
                cboBox_SpiClk.SelectedIndex = (cfg.SPI_Clock / 10) - 1;
                this.txtBox_AccConfig.Text = cfg.AccCfg;

                // 將File資料顯示到UI
                CaUtil.AdjUI_FilesLocationList(cfg.FilePaths, ALRATRO_Isp_FilePathId.IspImage.ToString(), this.cboBox_Path_Isp);
                // Each path list is keyed by the enum member's name; SaveConfig writes under the
                // same keys, and IspProcess reads the Program and Dump keys.
                CaUtil.AdjUI_FilesLocationList(cfg.FilePaths, ALRATRO_Isp_FilePathId.UserCode.ToString(), this.cboBox_Path_UserCode);
                CaUtil.AdjUI_FilesLocationList(cfg.FilePaths, ALRATRO_Isp_FilePathId.HwSetting.ToString(), this.cboBox_Path_HwSetting);
                CaUtil.AdjUI_FilesLocationList(cfg.FilePaths, ALRATRO_Isp_FilePathId.FwImage.ToString(), this.cboBox_Path_FwImage);
                CaUtil.AdjUI_FilesLocationList(cfg.FilePaths, ALRATRO_Isp_FilePathId.DataImage.ToString(), this.cboBox_Path_DataImage);
                CaUtil.AdjUI_FilesLocationList(cfg.FilePaths, ALRATRO_Isp_FilePathId.Program.ToString(), this.cboBox_Path_ProgramImage);
                CaUtil.AdjUI_FilesLocationList(cfg.FilePaths, ALRATRO_Isp_FilePathId.Dump.ToString(), this.cboBox_Path_DumpImage);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        public void SaveConfig()
        {
            try
            {
                // Writes into a newly loaded CfgCyneRo and points cfg at its ALRATRO section, so
                // cfg matches what Save stores.
                CfgCyneRo cyneRo = CfgCyneRo.Load();
                cfg = cyneRo.IspCfg.IspALRATRO;
                if (rdoBtn_ImgType_Full.Checked)
                    cfg.ImageSelect = ImageType.Full;
                else if (rdoBtn_ImgType_ISP.Checked)
                    cfg.ImageSelect = ImageType.ISP;
                else
                    cfg.ImageSelect = ImageType.UserCode;
                // Drops the trailing "K" and multiplies by 1024, e.g. "1536K" becomes 1536 * 1024
                // = 1572864. Empty text makes Substring throw, and nothing is saved.
                cfg.Full_Size = ((int.Parse(cboBox_Full_Size.Text.Substring(0, cboBox_Full_Size.Text.Length - 1))) * 1024);

                if (rdoBtn_AccPath_USB_EJ.Checked)
                    cfg.AccPath = ALRATRO_AccPath.USB_EJ;
                else if (rdoBtn_AccPath_JLink.Checked)
                    cfg.AccPath = ALRATRO_AccPath.USB_JLINK_SWD_EJ;
                else
                    cfg.AccPath = ALRATRO_AccPath.USB_KIT_I2C_EJ;
                cfg.SWD_Speed = (int)numUD_SWD_Speed.Value;
                // The hex handler saves only once both digits are present; only byte 0 of this
                // array is used later.
                cfg.I2C_Addr = CaConverter.HexToByteArray(this.hexEditor_I2C_Addr.Text);
                cfg.I2C_Clock = (int)numUD_I2C_Clock.Value;
                // Inverse of the load mapping: index 2 gives 30. With no selection the index is
                // -1, giving 0.
                cfg.SPI_Clock = (cboBox_SpiClk.SelectedIndex + 1) * 10;
                cfg.AccCfg = this.txtBox_AccConfig.Text;

                CaUtil.AdjUI_FilesLocationList_Save(cfg.FilePaths, ALRATRO_Isp_FilePathId.IspImage.ToString(), this.cboBox_Path_Isp);
                CaUtil.AdjUI_FilesLocationList_Save(cfg.FilePaths, ALRATRO_Isp_FilePathId.UserCode.ToString(), this.cboBox_Path_UserCode);
                CaUtil.AdjUI_FilesLocationList_Save(cfg.FilePaths, ALRATRO_Isp_FilePathId.HwSetting.ToString(), this.cboBox_Path_HwSetting);
                CaUtil.AdjUI_FilesLocationList_Save(cfg.FilePaths, ALRATRO_Isp_FilePathId.FwImage.ToString(), this.cboBox_Path_FwImage);
                CaUtil.AdjUI_FilesLocationList_Save(cfg.FilePaths, ALRATRO_Isp_FilePathId.DataImage.ToString(), this.cboBox_Path_DataImage);
                CaUtil.AdjUI_FilesLocationList_Save(cfg.FilePaths, ALRATRO_Isp_FilePathId.Program.ToString(), this.cboBox_Path_ProgramImage);
                CaUtil.AdjUI_FilesLocationList_Save(cfg.FilePaths, ALRATRO_Isp_FilePathId.Dump.ToString(), this.cboBox_Path_DumpImage);

                // Reached only when every step above succeeded; any exception leaves the stored
                // config as it was.
                cyneRo.Save();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Reads the input paths straight from the combo boxes, not from cfg. Returns true only
        /// when the chosen generator reports success; an exception is logged and gives false.
        /// </summary>
        private bool GenImage()
        {
            bool isNoError = false;

            // XorInit is static on ALRATRO, so the choice stays in effect after this call until the
            // next generation.
            if (this.chkBox_Encode.Checked)
                ALRATRO.XorInit = 0xE2;
            else
                ALRATRO.XorInit = 0;

            try
            {
                string isp_path = this.cboBox_Path_Isp.Text.Trim();
                string uc_path = this.cboBox_Path_UserCode.Text.Trim();
                string hw_path = this.cboBox_Path_HwSetting.Text.Trim();
                string fw_path = this.cboBox_Path_FwImage.Text.Trim();
                string data_path = this.cboBox_Path_DataImage.Text.Trim();
                string output_path = this.cboBox_Path_ProgramImage.Text.Trim();

                // Called before every generation; OutData_Size, shown below, is read after the
                // generator runs.
                ALRATRO_GenImg.GenImage_Init();
                // Full uses the ISP and UserCode files, ISP uses the hardware profile and
                // firmware, and UserCode also adds the data file. Every type writes to the Program
                // path.
                if (this.rdoBtn_ImgType_Full.Checked)
                { isNoError = ALRATRO_GenImg.GenImage_Full(isp_path, uc_path, output_path, true); }
                else if (this.rdoBtn_ImgType_ISP.Checked)
                { isNoError = ALRATRO_GenImg.GenImage_Isp(hw_path, fw_path, output_path, true); }
                else if (this.rdoBtn_ImgType_UserMode.Checked)
                { isNoError = ALRATRO_GenImg.GenImage_UserMode(hw_path, fw_path, data_path, output_path, true); }
                else
                { CaUtil.ShowMsgBox_Failed("Invalid Parameter"); }
                // Runs after failures too, including the invalid-parameter branch, so the size
                // shown may not come from a good image.
                labImageSize.Text = string.Format("{0} bytes", ALRATRO_GenImg.OutData_Size.ToString());
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }

            return isNoError;
        }

        /// <summary>
        /// Colors the labels of the inputs that GenImage uses for the selected type. All labels are
        /// reset first so that switching types clears the old highlight.
        /// </summary>
        private void GenImage_Update()
        {
            Label[] labs = { lab_UserCode, lab_ISP, lab_HW, lab_FW, lab_Data };

            for (int i = 0; i < labs.Length; i++)
            {
                labs[i].ForeColor = System.Drawing.SystemColors.ControlText;
            }

            if (rdoBtn_ImgType_Full.Checked)
            {
                lab_UserCode.ForeColor = Color.Brown;
                lab_ISP.ForeColor = Color.Brown;
            }

            if (rdoBtn_ImgType_ISP.Checked)
            {
                lab_HW.ForeColor = Color.Brown;
                lab_FW.ForeColor = Color.Brown;
            }

            if (rdoBtn_ImgType_UserMode.Checked)
            {
                lab_HW.ForeColor = Color.Brown;
                lab_FW.ForeColor = Color.Brown;
                lab_Data.ForeColor = Color.Brown;
            }
        }
        
        private void InfoData_Clear()
        {
            this.txtBoxVer_ChipVer.Text = "";
            this.txtBoxVerInfo.Text = "";
            this.txtBoxOdmVer.Text = "";
        }

        /// <summary>
        /// X8 pads to eight hex digits, e.g. 0x1A2B shows as "00001A2B". The version pairs print as
        /// two such groups joined by a dash.
        /// </summary>
        private void InfoData_Update(bool bUpdateChipId)
        {
            if(bUpdateChipId)
                this.txtBoxVer_ChipVer.Text = string.Format("{0:X8}", ALRATRO.RegVal_CHIP_ID);

            this.txtBoxVerInfo.Text = string.Format("{0:X8}-{1:X8}", ALRATRO.RegVal_VER_INFO_0, ALRATRO.RegVal_VER_INFO_1);
            this.txtBoxOdmVer.Text = string.Format("{0:X8}-{1:X8}", ALRATRO.RegVal_ODM_VER_0, ALRATRO.RegVal_ODM_VER_1);
        }

        /// <summary>
        /// Packs one request from cfg and starts the engine. Callers run SaveConfig first so that
        /// cfg holds the current control values. methodInfo, if given, is carried in the request as
        /// InformMethod.
        /// </summary>
        public void IspProcess(IspOp ispOp, MethodInfo methodInfo = null)
        {
            try
            {
                // Resets the process exit code to 0 before each operation.
                System.Environment.ExitCode = 0; // Clear Error Code

                IspInfo ispInfo = new IspInfo();
                ispInfo.op = ispOp;
                ispInfo.chip = ChipType.ALRATRO;
                ispInfo.InformMethod = methodInfo;

                ispInfo.alratro_ImageSelect = cfg.ImageSelect;
                ispInfo.alratro_AccPath = cfg.AccPath;
                ispInfo.SWD_Speed = cfg.SWD_Speed;
                // Only the first address byte is passed; an empty array throws here, the error is
                // logged, and no operation starts.
                ispInfo.I2C_Addr = cfg.I2C_Addr[0];
                // The clock box tops out at 400, which fits in UInt16.
                ispInfo.I2C_Clock = (UInt16)cfg.I2C_Clock;
                ispInfo.SPI_Clock = cfg.SPI_Clock;
                ispInfo.strAccPathCfg = cfg.AccCfg;

                // Dump uses the Dump path and every other operation uses the Program path; the
                // null-conditional chain gives "" when no path is stored.
                if (ispOp == IspOp.Dump)
                    ispInfo.strFileName = CaUtil.Profile_GetFilePath(cfg.FilePaths, ALRATRO_Isp_FilePathId.Dump.ToString())?.FullName ?? "";
                else
                    ispInfo.strFileName = CaUtil.Profile_GetFilePath(cfg.FilePaths, ALRATRO_Isp_FilePathId.Program.ToString())?.FullName ?? "";

                // Initiate is called before the request is added and before Start.
                IspAction.Initiate();
                IspAction.ispInfoList.Add(ispInfo);
                IspEngine.Start();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void cboBox_Full_Size_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            SaveConfig();
        }

        /// <summary>
        /// A radio raises CheckedChanged both when it is checked and when it is unchecked, so one
        /// switch of image type runs this pair in two handlers.
        /// </summary>
        private void rdoBtn_ImgType_Full_CheckedChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            GenImage_Update();
            SaveConfig();
        }

        private void rdoBtn_ImgType_ISP_CheckedChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            GenImage_Update();
            SaveConfig();
        }

        private void rdoBtn_ImgType_UserMode_CheckedChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            GenImage_Update();
            SaveConfig();
        }


        private void numUD_SWD_Speed_ValueChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            SaveConfig();
        }

        private void hexEditor_I2C_Addr_TextChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            // Skips saving while the editor holds fewer than MaxLength (2) digits, e.g. after
            // typing only "C".
            if (this.hexEditor_I2C_Addr.Text.Length != this.hexEditor_I2C_Addr.MaxLength)
                return;
            SaveConfig();
        }

        private void numUD_I2C_Clock_ValueChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            SaveConfig();
        }

        private void txtBox_AccConfig_TextChanged(object sender, EventArgs e)
        {
            // Saves on every keystroke.
            if (!bLoadOk) return;
            SaveConfig();
        }

        private void cboBox_Path_Isp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            SaveConfig();
        }

        private void cboBox_Path_UserCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            SaveConfig();
        }

        private void cboBox_Path_HwSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            SaveConfig();
        }

        private void cboBox_Path_FwImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            SaveConfig();
        }

        private void cboBox_Path_DataImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            SaveConfig();
        }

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

        /// <summary>
        /// This handler also fires when the radio is unchecked, which is how switching to the JLink
        /// radio, which has no handler of its own, gets saved.
        /// </summary>
        private void rdoBtn_AccPath_USB_EJ_CheckedChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            SaveConfig();
        }

        private void rdoBtn_AccPath_USB_KIT_I2C_EJ_CheckedChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            SaveConfig();
        }

        #region ==================== Touch Event ====================
        /// <summary>
        /// The version boxes stay empty until the engine calls Invoke_GetChipInfo, which then fills
        /// them in, including the chip ID.
        /// </summary>
        private void btn_GetInfoFromChip_Click(object sender, EventArgs e)
        {
            SaveConfig();
            InfoData_Clear();

            // The Action wraps the static method only so that its MethodInfo can be passed in the
            // request.
            Action Op_GetInfoFromChip = Invoke_GetChipInfo;
            IspProcess(IspOp.GetInfoFromChip, Op_GetInfoFromChip.Method);
        }

        private void btn_PathSel_Isp_Click(object sender, EventArgs e)
        {
            CaUtil.AdjUI_OpenFile("bin files (*.bin)|*.bin|All files (*.*)|*.*", this.cboBox_Path_Isp);
        }

        private void btn_PathSel_UserCode_Click(object sender, EventArgs e)
        {
            CaUtil.AdjUI_OpenFile("bin files (*.bin)|*.bin|All files (*.*)|*.*", this.cboBox_Path_UserCode);
        }

        private void btn_PathSel_HwSetting_Click(object sender, EventArgs e)
        {
            CaUtil.AdjUI_OpenFile("profile files (*.pro)|*.pro|All files (*.*)|*.*", this.cboBox_Path_HwSetting);
        }

        private void btn_PathSel_FwImage_Click(object sender, EventArgs e)
        {
            CaUtil.AdjUI_OpenFile("bin files (*.bin)|*.bin|All files (*.*)|*.*", this.cboBox_Path_FwImage);
        }

        private void btn_PathSel_DataImage_Click(object sender, EventArgs e)
        {
            CaUtil.AdjUI_OpenFile("bin files (*.bin)|*.bin|All files (*.*)|*.*", this.cboBox_Path_DataImage);
        }

        private void btn_PathSel_ProgramImage_Click(object sender, EventArgs e)
        {
            // Program and Dump paths are output files, so they use a save dialog; the other inputs
            // use an open dialog.
            CaUtil.AdjUI_SaveFile("bin files (*.bin)|*.bin|All files (*.*)|*.*", this.cboBox_Path_ProgramImage);
        }

        private void btn_PathSel_DumpImage_Click(object sender, EventArgs e)
        {
            CaUtil.AdjUI_SaveFile("bin files (*.bin)|*.bin|All files (*.*)|*.*", this.cboBox_Path_DumpImage);
        }

        private void btn_GenImage_Click(object sender, EventArgs e)
        {
            // Saves the current selections; GenImage itself reads the controls directly. On
            // failure the message box shows ErrCode.Err_Description.
            SaveConfig();
            if (GenImage())
                CaUtil.ShowMsgBox_Ok("Generate Image Finished.");
            else
                CaUtil.ShowMsgBox_Failed(ErrCode.Err_Description);
        }

        private void btn_ChipErase_Click(object sender, EventArgs e)
        {
            SaveConfig();
            // Erase, chip erase, dump and program pass no callback, so the version boxes are not
            // updated.
            IspProcess(IspOp.ChipErase);
        }

        private void btn_Erase_Click(object sender, EventArgs e)
        {
            SaveConfig();
            IspProcess(IspOp.Erase);
        }

        private void btn_Dump_Click(object sender, EventArgs e)
        {
            SaveConfig();
            IspProcess(IspOp.Dump);
        }

        private void btn_Program_Click(object sender, EventArgs e)
        {
            SaveConfig();
            IspProcess(IspOp.Program);
        }
        #endregion

        #region ==================== Isp Method ====================
        /// <summary>
        /// Static so that it can be passed as a MethodInfo with no target object. It does nothing
        /// when no control exists, and it updates the boxes through instance.SafeInvoke.
        /// </summary>
        public static void Invoke_GetChipInfo()
        {
            try
            {
                if (instance == null) return;
                instance.SafeInvoke(new ControlExtensions.InvokeHandler(() =>
                {
                    instance.InfoData_Update(bUpdateChipId: true);
                }));
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
        #endregion
    }
}

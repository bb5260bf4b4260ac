/*
 * Edits the EJ899 in-system-programming settings, keeps them in the shared CfgCyneRo
 * configuration, and turns them into a single job for the ISP engine. The constructor loads the
 * configuration into the controls. After that, any control change saves back through
 * Config_Changed. Each action button saves first, then IspProcess builds an IspInfo from cfg,
 * queues it on IspAction and starts IspEngine. Chip info reaches the panel through the static
 * Invoke_GetChipInfo, which finds the last-constructed panel through the static instance field.
 */
using DrateTo.FunHwSetting;
using DrateTo.Util;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace DrateTo.FunIsp
{
    public partial class IspUC_EJ899 : UserControl
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds the most recently constructed panel; if several panels exist, the static callback
        /// updates only the last one.
        /// </summary>
        private static IspUC_EJ899 instance = null;
        /// <summary>
        /// Replaced on every load and save by the section from a fresh CfgCyneRo.Load, so it is
        /// only as current as the last of those calls; IspProcess reads it directly.
        /// </summary>
        public IspEJ899 cfg = null;
        /// <summary>
        /// Stays false while the constructor fills the controls, so the change handlers do not save
        /// half-loaded values back.
        /// </summary>
        private bool bLoadOk = false;

        public IspUC_EJ899()
        {
            InitializeComponent();
            // Used by the static Invoke_GetChipInfo.
            instance = this;
            LoadConfig();
            // Set even when LoadConfig logged an error, so a failed load still lets later edits
            // save.
            bLoadOk = true;
        }

        public void LoadConfig()
        {
            try
            {
                // A throw here leaves every control at its designer default.
                cfg = CfgCyneRo.Load().IspCfg.IspEJ899;

                CaUtil.AdjUI_ComboBox_FillEnum(cfg.AccPath, cboBox_AccPath, false);
                CaUtil.AdjUI_ComboBox_FillEnum(cfg.I2C0_Addr, cboBox_I2C0_Addr, false);
                CaUtil.AdjUI_ComboBox_FillEnum(cfg.I2C1_Addr, cboBox_I2C1_Addr, false);
                CaUtil.AdjUI_ComboBox_FillEnum(cfg.FlashSelect, cboBox_Flash, false);
                txtBox_AccConfig.Text = cfg.AccCfg0;
                chkBox_ForceDisC_CC.Checked = cfg.ForceDisC_CC;
                chkBox_ForceDisC_VCONN.Checked = cfg.ForceDisC_VCONN;
                chkBox_DisableChipReset.Checked = cfg.DisableChipReset;
                // Each path combo box is filled from the FilePaths entry keyed by the
                // Isp_FilePathId name, the same key SaveConfig writes back.
                CaUtil.AdjUI_FilesLocationList(cfg.FilePaths, Isp_FilePathId.Program.ToString(), cboBox_Path_Program);
                CaUtil.AdjUI_FilesLocationList(cfg.FilePaths, Isp_FilePathId.Dump.ToString(), cboBox_Path_Dump);

                // A value outside the control's range throws, and the rest of the loading is
                // skipped.
                numUD_I2C_Clock.Value = cfg.I2C_Clock;
                numUD_SpiSize.Value = cfg.SpiSize;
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
                // Only this panel's fields come from the UI; the rest is written back as loaded.
                CfgCyneRo cyneRo = CfgCyneRo.Load();
                cfg = cyneRo.IspCfg.IspEJ899;
                // Created when absent so the save helpers below always receive a list.
                if (cfg.FilePaths == null) cfg.FilePaths = new List<FilePaths>();

                // Combo text is parsed back to the enum by name, matching the names LoadConfig
                // filled in.
                cfg.AccPath = (EJ899_AccPath)EnumUtil.GetEnumObj(typeof(EJ899_AccPath), cboBox_AccPath.Text, false);
                cfg.I2C0_Addr = (EJ899_I2cAddr)EnumUtil.GetEnumObj(typeof(EJ899_I2cAddr), cboBox_I2C0_Addr.Text, false);
                cfg.I2C1_Addr = (EJ899_I2cAddr)EnumUtil.GetEnumObj(typeof(EJ899_I2cAddr), cboBox_I2C1_Addr.Text, false);
                cfg.FlashSelect = (FlashType)EnumUtil.GetEnumObj(typeof(FlashType), cboBox_Flash.Text, false);
                cfg.AccCfg0 = txtBox_AccConfig.Text;
                cfg.ForceDisC_CC = chkBox_ForceDisC_CC.Checked;
                cfg.ForceDisC_VCONN = chkBox_ForceDisC_VCONN.Checked;
                // ForceDisC has no control of its own: it is true when either box is ticked, so CC
                // on and VCONN off gives true.
                cfg.ForceDisC = cfg.ForceDisC_CC || cfg.ForceDisC_VCONN;
                cfg.DisableChipReset = chkBox_DisableChipReset.Checked;
                cfg.I2C_Clock = (int)numUD_I2C_Clock.Value;
                cfg.SpiSize = (int)numUD_SpiSize.Value;

                CaUtil.AdjUI_FilesLocationList_Save(cfg.FilePaths, Isp_FilePathId.Program.ToString(), cboBox_Path_Program);
                CaUtil.AdjUI_FilesLocationList_Save(cfg.FilePaths, Isp_FilePathId.Dump.ToString(), cboBox_Path_Dump);

                // Any exception before this point is logged and nothing is written.
                cyneRo.Save();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void InfoData_Update()
        {
            // The chip id shows as two upper-case hex digits. The version shows the FAE bytes,
            // then the base bytes, each as dash-separated hex pairs, joined by a dash.
            txtBox_ChipId.Text = string.Format("{0:X2}", EJ899.RegVal_CHIP_ID_VER);
            txtBox_Version.Text = BitConverter.ToString(EJ899.RegVal_VER_FAE) + "-" + BitConverter.ToString(EJ899.RegVal_VER_BASE);
        }

        /// <summary>
        /// Builds one job from cfg, so callers save first. Dump reads into the Dump file; Compare
        /// is a dump compared with the Program file.
        /// </summary>
        public void IspProcess(IspOp ispOp, MethodInfo methodInfo = null)
        {
            try
            {
                System.Environment.ExitCode = 0; // Clear Error Code

                IspInfo ispInfo = new IspInfo();
                // Compare runs as a Dump with IsCompare set; every other op passes through
                // unchanged.
                ispInfo.op = (ispOp == IspOp.Compare) ? IspOp.Dump : ispOp;
                ispInfo.IsCompare = (ispOp == IspOp.Compare);
                ispInfo.chip = ChipType.EJ899;
                ispInfo.InformMethod = methodInfo;

                ispInfo.flashType = cfg.FlashSelect;
                // SpiSize is scaled by 1024, so 512 gives 524288.
                ispInfo.nFlashSize = cfg.SpiSize * 1024;
                ispInfo.accPath = cfg.AccPath;
                // C0, C4, C8, CC
                ispInfo.I2c0Addr = (byte)(0xC0 + 4 * (int)cfg.I2C0_Addr);
                // Same mapping as I2C0: an enum value of 2 gives 0xC0 + 8 = 0xC8.
                ispInfo.I2c1Addr = (byte)(0xC0 + 4 * (int)cfg.I2C1_Addr);
                ispInfo.strAccPathCfg = cfg.AccCfg0 ?? "";
                ispInfo.Force_DisconnectTypeC = cfg.ForceDisC;
                ispInfo.DisconnectTypeC_CC = cfg.ForceDisC_CC;
                ispInfo.DisconnectTypeC_VCONN = cfg.ForceDisC_VCONN;
                ispInfo.bDisableChipReset = cfg.DisableChipReset;
                // The clock is set as a static on IspAction rather than on the job itself.
                IspAction.EJ899_I2CM_Clock = (UInt16)cfg.I2C_Clock;

                // Only a plain Dump uses the Dump path; Compare reads the Program path as its
                // reference, as do Program, Erase and GetInfoFromChip.
                if (ispOp == IspOp.Dump)
                    ispInfo.strFileName = cboBox_Path_Dump.Text.Trim();
                else
                    ispInfo.strFileName = cboBox_Path_Program.Text.Trim();

                IspAction.Initiate();
                IspAction.ispInfoList.Add(ispInfo);
                IspEngine.Start();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void Config_Changed(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            SaveConfig();
        }

        #region ==================== Touch Event ====================
        private void btn_PathSel_Program_Click(object sender, EventArgs e)
        {
            CaUtil.AdjUI_OpenFile("bin files (*.bin)|*.bin|All files (*.*)|*.*", cboBox_Path_Program);
        }

        private void btn_PathSel_Dump_Click(object sender, EventArgs e)
        {
            CaUtil.AdjUI_SaveFile("bin files (*.bin)|*.bin|All files (*.*)|*.*", cboBox_Path_Dump);
        }

        private void btn_Program_Click(object sender, EventArgs e)
        {
            SaveConfig();
            IspProcess(IspOp.Program);
        }

        private void btn_Dump_Click(object sender, EventArgs e)
        {
            SaveConfig();
            IspProcess(IspOp.Dump);
        }

        private void btn_Compare_Click(object sender, EventArgs e)
        {
            SaveConfig();
            IspProcess(IspOp.Compare);
        }

        private void btn_Erase_Click(object sender, EventArgs e)
        {
            SaveConfig();
            IspProcess(IspOp.Erase);
        }

        private void btn_GetInfoFromChip_Click(object sender, EventArgs e)
        {
            SaveConfig();
            // Cleared so that only values from this read appear once the callback fills them.
            txtBox_ChipId.Text = "";
            txtBox_Version.Text = "";

            Action Op_GetInfoFromChip = Invoke_GetChipInfo;
            // Only the MethodInfo of the static callback is handed over, with no target object,
            // which is why the callback finds the panel through instance.
            IspProcess(IspOp.GetInfoFromChip, Op_GetInfoFromChip.Method);
        }
        #endregion

        /// <summary>
        /// Static so it can be called through its MethodInfo alone.
        /// </summary>
        public static void Invoke_GetChipInfo()
        {
            try
            {
                // Returns without doing anything when no panel has been constructed yet.
                if (instance == null) return;
                // The text boxes are updated through SafeInvoke on the panel rather than being set
                // directly from here.
                instance.SafeInvoke(new ControlExtensions.InvokeHandler(() =>
                {
                    instance.InfoData_Update();
                }));
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
    }
}

/*
 * A WinForms panel that holds the EJ732 chip's programming settings and starts jobs from them.
 * LoadConfig copies the stored settings into the controls. Every control change and every action
 * button calls SaveConfig, which reloads the whole configuration, overwrites this panel's fields
 * from the controls and saves it. Each action button then calls IspProcess, which builds one
 * IspInfo from cfg and the chosen file path, queues it on IspAction and starts IspEngine. For Get
 * Info, the job also carries the MethodInfo of the static Invoke_GetChipInfo, which reaches the
 * panel through the static instance field to show the chip registers.
 */
using DrateTo.FunHwSetting;
using DrateTo.Util;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace DrateTo.FunIsp
{
    public partial class IspUC_EJ732 : UserControl
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds only the most recently constructed panel, so constructing a second one redirects
        /// Invoke_GetChipInfo to it.
        /// </summary>
        private static IspUC_EJ732 instance = null;
        /// <summary>
        /// Replaced on every load and save; IspProcess reads it, so it reflects the last save
        /// rather than the controls.
        /// </summary>
        public IspEJ732 cfg = null;
        /// <summary>
        /// Stays false while the constructor fills the controls, so the change handlers do not save
        /// half-loaded values back.
        /// </summary>
        private bool bLoadOk = false;

        public IspUC_EJ732()
        {
            InitializeComponent();
            // Used by the static Invoke_GetChipInfo.
            instance = this;
            LoadConfig();
            // Set even when LoadConfig logged an exception, so later edits save whatever the
            // controls then hold.
            bLoadOk = true;
        }

        public void LoadConfig()
        {
            try
            {
                // Read fresh from the stored configuration each time, not from the cfg already in
                // memory.
                cfg = CfgCyneRo.Load().IspCfg.IspEJ732;

                CaUtil.AdjUI_ComboBox_FillEnum(cfg.AccPath, cboBox_AccPath, false);
                CaUtil.AdjUI_ComboBox_FillEnum(cfg.ImageSelect, cboBox_ImageType, false);
                chkBox_SOP2.Checked = cfg.SOP2;
                chkBox_EnableBackup.Checked = cfg.EnableBackup;
                chkBox_DualPort.Checked = cfg.DualPort;
                chkBox_G2.Checked = cfg.G2;
                chkBox_ForceDisC_CC.Checked = cfg.ForceDisC_CC;
                chkBox_ForceDisC_VCONN.Checked = cfg.ForceDisC_VCONN;
                chkBox_DisableChipReset.Checked = cfg.DisableChipReset;

                // Program and Dump paths share one cfg.FilePaths list and are told apart by the
                // Isp_FilePathId name used as key.
                CaUtil.AdjUI_FilesLocationList(cfg.FilePaths, Isp_FilePathId.Program.ToString(), cboBox_Path_Program);
                CaUtil.AdjUI_FilesLocationList(cfg.FilePaths, Isp_FilePathId.Dump.ToString(), cboBox_Path_Dump);

                // Only the first byte of each address is used. A value outside a control's range
                // throws, and the rest of the loading is skipped.
                numUD_I2C0_Addr.Value = cfg.I2C0_Addr[0];
                numUD_I2C1_Addr.Value = cfg.I2C1_Addr[0];
                // The single clock control is bound to I2C0_Clock; I2C1 has no clock setting here.
                numUD_I2C_Clock.Value = cfg.I2C0_Clock;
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
                cfg = cyneRo.IspCfg.IspEJ732;
                // An absent list becomes an empty one, so the save helpers below have a list to
                // write into.
                if (cfg.FilePaths == null) cfg.FilePaths = new List<FilePaths>();

                cfg.AccPath = (EJ732_AccPath)EnumUtil.GetEnumObj(typeof(EJ732_AccPath), cboBox_AccPath.Text, false);
                cfg.ImageSelect = (EJ732_ImageType)EnumUtil.GetEnumObj(typeof(EJ732_ImageType), cboBox_ImageType.Text, false);
                // These become one-element arrays, so any extra bytes stored before are dropped on
                // save.
                cfg.I2C0_Addr = new byte[] { (byte)numUD_I2C0_Addr.Value };
                cfg.I2C1_Addr = new byte[] { (byte)numUD_I2C1_Addr.Value };
                cfg.I2C0_Clock = (int)numUD_I2C_Clock.Value;
                cfg.SOP2 = chkBox_SOP2.Checked;
                cfg.EnableBackup = chkBox_EnableBackup.Checked;
                cfg.DualPort = chkBox_DualPort.Checked;
                cfg.G2 = chkBox_G2.Checked;
                cfg.ForceDisC_CC = chkBox_ForceDisC_CC.Checked;
                cfg.ForceDisC_VCONN = chkBox_ForceDisC_VCONN.Checked;
                cfg.DisableChipReset = chkBox_DisableChipReset.Checked;

                CaUtil.AdjUI_FilesLocationList_Save(cfg.FilePaths, Isp_FilePathId.Program.ToString(), cboBox_Path_Program);
                CaUtil.AdjUI_FilesLocationList_Save(cfg.FilePaths, Isp_FilePathId.Dump.ToString(), cboBox_Path_Dump);

                // Writes the whole configuration, including other panels' sections exactly as
                // loaded.
                cyneRo.Save();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void InfoData_Update()
        {
            // Formatted as at least two uppercase hex digits, for example 5 becomes "05".
            txtBox_ChipId.Text = string.Format("{0:X2}", EJ732.RegVal_CHIP_ID);
            // BitConverter gives hyphen-separated byte pairs, for example { 0x01, 0x2A } becomes
            // "01-2A".
            txtBox_OdmVer.Text = BitConverter.ToString(EJ732.RegVal_VER_ODM);
            txtBox_FwVer.Text = BitConverter.ToString(EJ732.RegVal_VER_FW);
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
                // Compare is sent as a Dump with IsCompare set. Below, the original ispOp chooses
                // the file, so Compare takes the Program path while its op is Dump.
                ispInfo.op = (ispOp == IspOp.Compare) ? IspOp.Dump : ispOp;
                ispInfo.IsCompare = (ispOp == IspOp.Compare);
                ispInfo.chip = ChipType.EJ732;
                ispInfo.InformMethod = methodInfo;

                ispInfo.ej732_ImageSelect = cfg.ImageSelect;
                ispInfo.ej732_AccPath = cfg.AccPath;
                ispInfo.I2C_Addr = cfg.I2C0_Addr[0];
                ispInfo.I2C1_Addr = cfg.I2C1_Addr[0];
                ispInfo.I2C_Clock = (UInt16)cfg.I2C0_Clock;
                ispInfo.eMarker_SOP2 = cfg.SOP2;
                ispInfo.bEnableBackup = cfg.EnableBackup;
                ispInfo.bDualPort = cfg.DualPort;
                ispInfo.IsG2 = cfg.G2;
                // True when either line is selected, for example CC only gives Force true, CC true
                // and VCONN false.
                ispInfo.Force_DisconnectTypeC = cfg.ForceDisC_CC || cfg.ForceDisC_VCONN;
                ispInfo.DisconnectTypeC_CC = cfg.ForceDisC_CC;
                ispInfo.DisconnectTypeC_VCONN = cfg.ForceDisC_VCONN;
                ispInfo.bDisableChipReset = cfg.DisableChipReset;

                if (ispOp == IspOp.Dump)
                    ispInfo.strFileName = cboBox_Path_Dump.Text.Trim();
                else
                    ispInfo.strFileName = cboBox_Path_Program.Text.Trim();

                // The job is added to ispInfoList only after Initiate, and before IspEngine.Start.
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
            // Skips events raised while the constructor fills the controls.
            if (!bLoadOk) return;
            SaveConfig();
        }

        #region ==================== Touch Event ====================
        private void btn_PathSel_Program_Click(object sender, EventArgs e)
        {
            // Program uses an open dialog, which picks an existing image. Dump uses a save dialog,
            // which names the file to be written.
            CaUtil.AdjUI_OpenFile("bin files (*.bin)|*.bin|All files (*.*)|*.*", cboBox_Path_Program);
        }

        private void btn_PathSel_Dump_Click(object sender, EventArgs e)
        {
            CaUtil.AdjUI_SaveFile("bin files (*.bin)|*.bin|All files (*.*)|*.*", cboBox_Path_Dump);
        }

        private void btn_Program_Click(object sender, EventArgs e)
        {
            // Saving first matters because IspProcess reads cfg, not the controls.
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

        private void btn_ChipErase_Click(object sender, EventArgs e)
        {
            SaveConfig();
            IspProcess(IspOp.ChipErase);
        }

        private void btn_GetInfoFromChip_Click(object sender, EventArgs e)
        {
            SaveConfig();
            // Cleared so old values do not stay on screen; only Invoke_GetChipInfo fills them
            // again.
            txtBox_ChipId.Text = "";
            txtBox_OdmVer.Text = "";
            txtBox_FwVer.Text = "";

            // Wrapping the static method in an Action yields its MethodInfo; because it is static,
            // it can be invoked with no target object.
            Action Op_GetInfoFromChip = Invoke_GetChipInfo;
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
                // Returns quietly if no panel has been constructed yet.
                if (instance == null) return;
                // The text box update is passed to the panel's SafeInvoke rather than run directly
                // in this method.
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

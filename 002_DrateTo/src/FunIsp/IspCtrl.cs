/*
 * Hosts the in-system programming feature page: a tool strip above a panel that shows one
 * chip-specific user control at a time. The constructor builds the controls, restores the saved
 * chip choice through LoadConfig and only then sets bLoadOk, which lets the selection handler
 * start reacting. After that, picking a chip swaps the panel content through ChangeContent and
 * writes the choice back with SaveConfig. The file-based tool buttons ask for a path and pass it
 * to static helpers. The burn-in controls copy their values into static IspAction settings.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

using log4net;
using DrateTo.FunHwSetting;
using DrateTo.Util;

namespace DrateTo.FunIsp
{
    //---------------------------------------------------------------------------
    // IspCtrl
    //---------------------------------------------------------------------------
    public partial class IspCtrl : FeatureCtrl
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Overwritten by every constructor call, so it refers to the most recently constructed
        /// IspCtrl.
        /// </summary>
        private static IspCtrl instance = null;

        /// <summary>
        /// The chip page currently docked in ispPanel, replaced each time ChangeContent runs.
        /// </summary>
        private UserControl ucObj = null;
        /// <summary>
        /// Stays false until LoadConfig has finished in the constructor, so selection events raised
        /// while the saved chip is being restored do not rebuild the page or save the config.
        /// </summary>
        private bool bLoadOk = false;

        //---------------------------------------------------------------------------
        public IspCtrl()
        {
            InitializeComponent();

            instance = this;

            title = "In-System Programming";

            // Must follow InitializeComponent, because it fills the combo box created there.
            LoadConfig();

            bLoadOk = true;
        }

        //---------------------------------------------------------------------------
        public override void CancelAllTask()
        {
            IspEngine.End();
        }

        //---------------------------------------------------------------------------
        public override void UnlockControl()
        {
            base.UnlockControl();
        }

        //---------------------------------------------------------------------------
        public void LoadConfig()
        {
            try
            {
                CfgCyneRo cfgCyneRo = CfgCyneRo.Load();

                tsComBox_ChipSelect.Items.Clear();
                tsComBox_ChipSelect.Items.Add(ChipType.EJ732);
                tsComBox_ChipSelect.Items.Add(ChipType.EJ899);
                tsComBox_ChipSelect.Items.Add(ChipType.ALRATRO);
                // The saved chip is selected by assigning its description text, so this works only
                // if that text matches how one of the ChipType items above is displayed.
                tsComBox_ChipSelect.Text = cfgCyneRo.IspCfg.ChipSelect.ToDescription();

                // Called directly because the SelectedIndexChanged handler is still blocked by
                // bLoadOk at this point.
                ChangeContent();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        //---------------------------------------------------------------------------
        public void SaveConfig()
        {
            try
            {
                // The config is reloaded and only ChipSelect is changed, so the other stored
                // settings are written back as they were loaded.
                CfgCyneRo cfgCyneRo = CfgCyneRo.Load();

                cfgCyneRo.IspCfg.ChipSelect = (ChipType)EnumUtil.GetEnumObj(typeof(ChipType), tsComBox_ChipSelect.Text, false);

                cfgCyneRo.Save();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        //---------------------------------------------------------------------------
        private void ChangeContent()
        {
            try
            {
                Type type;

                // The chip is recovered from the combo box text rather than from the selected
                // item; any failure to map it ends in the catch below, which logs it.
                ChipType chipType = (ChipType)EnumUtil.GetEnumObj(typeof(ChipType), tsComBox_ChipSelect.Text, false);

                if (chipType == ChipType.EJ899) type = typeof(IspUC_EJ899);
                else if (chipType == ChipType.EJ732) type = typeof(IspUC_EJ732);
                else if (chipType == ChipType.ALRATRO) type = typeof(IspUC_ALRATRO);
                else type = typeof(UserControl);

                // Clearing first keeps exactly one chip page in the panel.
                ispPanel.Controls.Clear();

                ispPanel.Controls.Add(ucObj = (UserControl)Activator.CreateInstance(type));

                ucObj.Dock = DockStyle.Fill;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        //---------------------------------------------------------------------------
        private void BurnIn_Config()
        {
            try
            {
                // Enable is set before the two parses, so it updates even when a box holds empty
                // or non-numeric text. With the defaults "10" and "2000", Count becomes 10 and
                // Sleep becomes 2000. If only Interval fails to parse, Count is still updated.
                IspAction.BurnInTesting_Enable = tsBtn_BurnIn_Enable.Checked;
                IspAction.BurnInTesting_Count = uint.Parse(tsTxtBox_BurnIn_Count.Text);
                IspAction.BurnInTesting_Sleep = uint.Parse(tsTxtBox_BurnIn_Interval.Text);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        //---------------------------------------------------------------------------
        #region event handle

        //---------------------------------------------------------------------------
        // tsComBox_ChipSelect
        //---------------------------------------------------------------------------
        private void tsComBox_ChipSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores the selection event raised while LoadConfig restores the saved chip.
            if (bLoadOk == false) return;

            // The new page is shown before the choice is saved. If ChangeContent fails, it only
            // logs the error, and the selection is still saved.
            ChangeContent();

            SaveConfig();
        }

        //---------------------------------------------------------------------------
        // GenCrc
        //---------------------------------------------------------------------------
        private void tsBtn_GenCrc_Click(object sender, EventArgs e)
        {
            string resultStr = CaUtil.File_GetOpenFileName("bin files (*.bin)|*.bin|All files (*.*)|*.*");

            // An empty path means no file was chosen.
            if (resultStr.Length == 0) return;

            // On a false result, the text in ErrCode.Err_Description is shown as the failure
            // message.
            if (!Checksum.GenerateCrc(resultStr, true))
            {
                CaUtil.ShowMsgBox_Failed(ErrCode.Err_Description);
                return;
            }
        }    

        //---------------------------------------------------------------------------
        // tsBtn_ConvertSrc
        //---------------------------------------------------------------------------
        private void tsBtn_ConvertSrc_Click(object sender, EventArgs e)
        {
            string resultStr = CaUtil.File_GetOpenFileName("src files (*.src)|*.src|All files (*.*)|*.*");

            if (resultStr.Length == 0) return;

            EJ899_GenHw.ConvertSrcToPro(resultStr);
        }

        //---------------------------------------------------------------------------
        // tsBtn_GetReg
        //---------------------------------------------------------------------------
        private void tsBtn_GetReg_Click(object sender, EventArgs e)
        {
            string resultStr = CaUtil.File_GetOpenFileName("bin files (*.bin)|*.bin|All files (*.*)|*.*");

            if (resultStr.Length == 0) return;

            EJ899_GenHw.GetRegister(resultStr);
        }

        //---------------------------------------------------------------------------
        // BurnIn config
        //---------------------------------------------------------------------------
        private void tsBtn_BurnIn_Enable_CheckedChanged(object sender, EventArgs e)
        {
            // Each of the three burn-in controls calls the same method, so every change re-reads
            // all three values.
            BurnIn_Config();
        }

        //---------------------------------------------------------------------------
        private void tsTxtBox_BurnIn_Count_TextChanged(object sender, EventArgs e)
        {
            BurnIn_Config();
        }

        //---------------------------------------------------------------------------
        private void tsTxtBox_BurnIn_Interval_TextChanged(object sender, EventArgs e)
        {
            BurnIn_Config();
        }

        #endregion
    }
}

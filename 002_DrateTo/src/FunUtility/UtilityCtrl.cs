using System;
using System.Reflection;
using System.Windows.Forms;
using log4net;

using DrateTo.Util;

namespace DrateTo.FunUtility
{
    /// <summary>
    /// The Utility page: hosts the utility chosen in the combo box (pages of this namespace
    /// without a title) and keeps the choice in BasicConfig.UtilitySelect as the class name.
    /// </summary>
    public partial class UtilityCtrl : FeatureCtrl
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The hosted pages by class name, in combo order, and the text shown for each.
        /// </summary>
        private static readonly string[] strFunNames = { "Device_Util", "Flash_Utility", "I2C_Utility", "PdInfo" };
        private static readonly string[] strFunTexts = { "Device Clean-up", "SPI Flash", "I2C", "PD Information" };

        public UtilityCtrl()
        {
            InitializeComponent();

            title = "Utility";
            tsCboBox_UtilitySelect.Items.AddRange(strFunTexts);

            // An unknown or empty name selects the first utility.
            int idx = Array.IndexOf(strFunNames, CfgCyneRo.Load().BasicConfig.UtilitySelect);
            tsCboBox_UtilitySelect.SelectedIndex = (idx < 0) ? 0 : idx;
        }

        public override void CancelAllTask()
        {
            if (panel_Fun.Controls.Count != 0)
                ((FeatureCtrl)panel_Fun.Controls[0]).CancelAllTask();
        }

        private void ChangeContent(string strName)
        {
            try
            {
                Type type = Type.GetType(typeof(UtilityCtrl).Namespace + "." + strName);
                if (panel_Fun.Controls.Count != 0)
                {
                    // Stops (and lets save) the old utility before it is replaced.
                    ((FeatureCtrl)panel_Fun.Controls[0]).CancelAllTask();
                    panel_Fun.Controls[0].Dispose();
                }
                panel_Fun.Controls.Clear();

                FeatureCtrl fun = (FeatureCtrl)Activator.CreateInstance(type);
                fun.Dock = DockStyle.Fill;
                panel_Fun.Controls.Add(fun);

                CfgCyneRo cfg = CfgCyneRo.Load();
                cfg.BasicConfig.UtilitySelect = strName;
                cfg.Save();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void tsCboBox_UtilitySelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tsCboBox_UtilitySelect.SelectedIndex < 0) return;
            ChangeContent(strFunNames[tsCboBox_UtilitySelect.SelectedIndex]);
        }
    }
}

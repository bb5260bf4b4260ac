using System;
using System.Reflection;
using System.Windows.Forms;

using log4net;

using DrateTo.Util;

namespace DrateTo.PrinoRex
{
    /// <summary>
    /// Setting tab: port power and USB speed of the P and S sides, kept in Norbetix3Cfg.
    /// </summary>
    public partial class UC_Setting : UserControl
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// False while InitiateUI fills the controls, so their change events store nothing.
        /// </summary>
        private bool bLoadOk = false;

        public UC_Setting()
        {
            InitializeComponent();
        }

        public void InitiateUI()
        {
            try
            {
                bLoadOk = false;
                chkBox_P_Power.Checked = Norbetix3Cfg.P_PPWER;
                chkBox_S_Power.Checked = Norbetix3Cfg.S_PPWER;
                CaUtil.AdjUI_ComboBox_FillEnum(Norbetix3Cfg.P_UsbRos, cboBox_P_UsbRos);
                CaUtil.AdjUI_ComboBox_FillEnum(Norbetix3Cfg.S_UsbRos, cboBox_S_UsbRos);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
            bLoadOk = true;
        }

        private void SaveSetting()
        {
            try
            {
                if (false == bLoadOk) { return; }
                Norbetix3Cfg.P_PPWER = chkBox_P_Power.Checked;
                Norbetix3Cfg.S_PPWER = chkBox_S_Power.Checked;
                // The combos hold the ToDescription texts, so the value is looked up by text.
                Norbetix3Cfg.P_UsbRos = (ALRATRO_USB_ROS)EnumUtil.GetEnumObj(typeof(ALRATRO_USB_ROS), cboBox_P_UsbRos.Text);
                Norbetix3Cfg.S_UsbRos = (ALRATRO_USB_ROS)EnumUtil.GetEnumObj(typeof(ALRATRO_USB_ROS), cboBox_S_UsbRos.Text);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void Setting_Changed(object sender, EventArgs e)
        {
            SaveSetting();
        }
    }
}

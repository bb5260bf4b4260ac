using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

using log4net;

using DrateTo.Util;

namespace DrateTo.PrinoRex
{
    /// <summary>
    /// System Ctrl tab, HID part: sends one vendor-defined HID command (type byte + data bytes)
    /// through the kernel engine's HID device.
    /// </summary>
    public partial class SysCtrl_HID : UserControl
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public SysCtrl_HID()
        {
            InitializeComponent();
        }

        private void btn_Send_Click(object sender, EventArgs e)
        {
            try
            {
                // Both boxes hold hex; spaces between the data bytes are allowed, e.g. "01 02 A0".
                byte tHID = byte.Parse(txt_Type.Text, NumberStyles.HexNumber);
                byte[] bData = CaConverter.HexToByteArray(txt_Data.Text);
                Norbetix3KnlEngine.HID_Vendor_Defined(tHID, bData.Length, bData, 0);
                MsgView.LogMsgTime("HID Vendor Defined: type={0:X2} data={1}", tHID, CaConverter.ToHexStringWithSpace(bData));
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
    }
}

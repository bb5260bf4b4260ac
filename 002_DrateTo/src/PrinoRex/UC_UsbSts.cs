/*
 * Shows USB status from a KnlSts_Usb snapshot: D2H_Refresh copies each flag into a radio button
 * and each value into a read-only text box, while both group-box paint handlers pass drawing to
 * CaUI.Style_GrpBox_Paint.
 */
using DrateTo.Util;
using System.Windows.Forms;

namespace DrateTo.PrinoRex
{
	public partial class UC_UsbSts : UserControl
	{
		private static readonly log4net.ILog log
		  = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Each new control overwrites this, so it holds the most recently constructed one.
		/// </summary>
		private static UC_UsbSts instance = null;
		public UC_UsbSts()
		{
			InitializeComponent();
			instance = this;
		}

		public void SetName(string strName)
		{
			grpBox_Usb.Text = strName;
		}

		public void D2H_Refresh(KnlSts_Usb usbSts)
		{
			// AutoCheck is off for these buttons, so user clicks leave them unchanged and only
			// this refresh sets them.
			rdoU3Link.Checked = usbSts.UsbSts_U3Link;
			rdoU2Link.Checked = usbSts.UsbSts_U2Link;
			uvc_rdoLink.Checked = usbSts.UsbSts_UvcLink;
			uvc_rdoLinkStable.Checked = usbSts.UsbSts_UvcLinkStable;
			uac_rdoMuteU.Checked = usbSts.UsbSts_MuteU;
			uac_rdoMuteR1.Checked = usbSts.UsbSts_MuteR1;
			uac_rdoMuteR2.Checked = usbSts.UsbSts_MuteR2;

			// A value with no matching VideoFormat member prints as its number.
			uvc_Format.Text = ((VideoFormat)usbSts.UVC_Format).ToString();
			uvc_Width.Text = usbSts.UVC_Width.ToString();
			uvc_Height.Text = usbSts.UVC_Height.ToString();
			uvc_FrameRate.Text = usbSts.UVC_FrameRate.ToString();

			uac_AlternateSetting.Text = usbSts.UAC_AlternateSetting.ToString();
			// X4 pads to at least four uppercase hex digits, e.g. 31 shows as 001F.
			uac_Volume1.Text = usbSts.UAC_Volume1.ToString("X4");
			uac_Volume2.Text = usbSts.UAC_Volume2.ToString("X4");
			uac_ChannelCount.Text = usbSts.UAC_ChannelCount.ToString();
			uac_SampleSize.Text = usbSts.UAC_SampleSize.ToString();
			uac_SampleRate.Text = usbSts.UAC_SampleRate.ToString();
		}

		private void grpBoxUAC_Paint(object sender, PaintEventArgs e)
		{
			CaUI.Style_GrpBox_Paint(sender, e, this);
		}

		private void grpBoxUVC_Paint(object sender, PaintEventArgs e)
		{
			CaUI.Style_GrpBox_Paint(sender, e, this);
		}
	}
}

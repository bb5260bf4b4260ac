/*
 * Displays a receiver's status in read-only controls. The constructor builds the layout and
 * records itself in a static field, SetName relabels the group box, and D2H_Refresh copies every
 * field of a KnlSts_Rx snapshot into its radio button or text box.
 */
using System.Reflection;
using System.Windows.Forms;

using log4net;

using DrateTo.Util;

namespace DrateTo.PrinoRex
{
	public partial class UC_RxSts : UserControl
	{
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		private static UC_RxSts instance = null;

		public UC_RxSts()
		{
			InitializeComponent();

			// Each construction overwrites this, so it holds the most recently created control.
			instance = this;
		}

		public void SetName(string strName)
		{
			this.grpBox_Rx.Text = strName;
		}

		/// <summary>
		/// The radio buttons have AutoCheck off, so setting one checked does not clear the others
		/// and several flags can show at once.
		/// </summary>
		public void D2H_Refresh(KnlSts_Rx rxSts)
		{
			this.rdo_Plugged.Checked = rxSts.Sts_Plugged;
			this.rdo_VsyncPolarity.Checked = rxSts.Sts_VsyncPolarity;
			this.rdo_HsyncPolarity.Checked = rxSts.Sts_HsyncPolarity;
			this.rdo_Interlaced.Checked = rxSts.Sts_Interlaced;
			this.rdo_DualPixel.Checked = rxSts.Sts_DualPixel;
			this.rdo_DualEdge.Checked = rxSts.Sts_DualEdge;
			this.rdo_HDR.Checked = rxSts.Sts_HDR;
			this.rdo_10b.Checked = rxSts.Sts_10b;
			this.rdo_YUV422.Checked = rxSts.Sts_YUV422;
			this.rdo_RGB.Checked = rxSts.Sts_RGB;

			// Swap values 0, 1 and 2 show as 0_1_2.
			this.txt_ChannelSwap.Text = string.Format(
				"{0}_{1}_{2}",
				rxSts.Sts_ChannelSwapLB,
				rxSts.Sts_ChannelSwapMB,
				rxSts.Sts_ChannelSwapHB);

			// Shown as two uppercase hex digits, so 16 appears as 10.
			this.txt_VIC.Text = rxSts.VIC.ToString("X2");

			this.txt_Width.Text = rxSts.Width.ToString();
			this.txt_Height.Text = rxSts.Height.ToString();
			this.txt_FrameRate.Text = rxSts.FrameRate.ToString();

			this.txt_AudioSampleRate.Text = rxSts.AudioSampleRate.ToString();
			this.txt_AudioSampleSize.Text = rxSts.AudioSampleSize.ToString();
			this.txt_AudioChannelCount.Text = rxSts.AudioChannelCount.ToString();

			this.txt_DRM.Text = CaConverter.ToHexStringWithSpace(rxSts.DrmInfoFrame);
		}
	}
}

using System;
using System.Reflection;
using System.Windows.Forms;

using log4net;

namespace DrateTo.PrinoRex
{
	public partial class UC_TxSts : UserControl
	{
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public UC_TxSts()
		{
			InitializeComponent();
		}

		public void SetName(string strName)
		{
			this.grpBox_Tx.Text = strName;
		}

		/// <summary>
		/// Sets control properties directly, so it must run on the UI thread.
		/// </summary>
		public void D2H_Refresh(KnlSts_Tx txSts)
		{
			// AutoCheck is off on these radio buttons, so each shows its own flag.
			this.rdo_Enabled.Checked = txSts.Sts_Enabled;
			this.rdo_DualEdgeDualPixel.Checked = txSts.Sts_DualEdgeDualPixel;
			this.rdo_HDR.Checked = txSts.Sts_HDR;
			this.rdo_10b.Checked = txSts.Sts_10b;
			this.txt_RxIndex.Text = txSts.Sts_RX_Index.ToString();
			this.txt_Width.Text = txSts.Width.ToString();
			this.txt_Height.Text = txSts.Height.ToString();
			this.txt_FrameRate.Text = txSts.FrameRate.ToString();

			this.rdo_MonPlugged.Checked = txSts.Mon_Sts_Plugged;
			this.txt_MonNumRes.Text = txSts.Mon_NumRes.ToString();

			// Only the first Mon_NumRes slots hold entries; the count is not checked by the
			// parser, so it is capped at the 50 slots here.
			int nCount = Math.Min((int)txSts.Mon_NumRes, txSts.Mon_ResList.Length);
			this.lv_MonRes.BeginUpdate();
			this.lv_MonRes.Items.Clear();
			for (int i = 0; i < nCount; i++)
			{
				KnlSts_Resolution res = txSts.Mon_ResList[i];
				this.lv_MonRes.Items.Add(new ListViewItem(new string[] {
					i.ToString(),
					res.Width.ToString(),
					res.Height.ToString(),
					res.FrameRate.ToString(),
					res.Info.ToString("X2"),
					res.Vic.ToString("X2") }));
			}
			this.lv_MonRes.EndUpdate();
		}
	}
}

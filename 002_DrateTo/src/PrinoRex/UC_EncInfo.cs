/*
 * Shows an encoder status snapshot in a user control and sends QP and GOP edits back to a shared
 * request config. D2H_Refresh fills the read-only radio buttons and text boxes from an EncInfo
 * passed in by its caller. H2D_Update copies the three spin-box values into
 * Norbetix3Cfg.reqEncInfo and sets a bit in ReqObject_00. The bLoadOk flag gates the ValueChanged
 * handlers, so values set from code in Initiate and btn_GetCurrent_Click do not post a request.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using log4net;

namespace DrateTo.PrinoRex
{
	public partial class UC_EncInfo : UserControl
	{
		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		private static UC_EncInfo instance = null;

		public UC_EncInfo()
		{
			InitializeComponent();
			instance = this;
			Initiate();
		}

		private bool bLoadOk = false;

		private void Initiate()
		{
			rdo_10B.Checked = false;
			rdo_HDR.Checked = false;
			rdo_Swap.Checked = false;
			rdo_Remap.Checked = false;
			rdo_10T16.Checked = false;
			rdo_Pmode.Checked = false;

			txtBox_Info.Text = ""; 
			txtBox_MetaData.Text = "";
			txtBox_TotalCnt.Text = "";

			// bLoadOk is still false here, so the ValueChanged events these raise return without
			// calling H2D_Update.
			numUD_QpInit.Value = 20;
			numUD_QpIFrame.Value = 20;
			numUD_GopSize.Value = 20;

			bLoadOk = true;
		}


		public void MonitorChange(bool IsEnable)
		{
		}

		public void D2H_Refresh(EncInfo encInfo)
		{
			try
			{
				rdo_10B.Checked = encInfo.inIs10b;
				rdo_HDR.Checked = encInfo.inIsHDR;
				rdo_Swap.Checked = encInfo.funIsSwap;
				rdo_Remap.Checked = encInfo.funIsRemap;
				rdo_10T16.Checked = encInfo.funIs10T16;
				rdo_Pmode.Checked = encInfo.funIsPmode;

				// H264 and HEVC append the I-frame QP, the P QP (ctl_QpInit) and the GOP size;
				// MJPEG appends only ctl_QpInit; any other format shows just format, size and FPS,
				// e.g. "HEVC   1920x1080   FPS=60   QP_I_22_P_26   GOP_30".
				VideoFormat algorithm = (VideoFormat)encInfo.inAlg;

				txtBox_Info.Text = String.Format("{0}   {1}x{2}   FPS={3}", (VideoFormat)encInfo.inAlg, encInfo.inWidth, encInfo.inHeight, encInfo.inFrmRate);
				if (algorithm == VideoFormat.H264 || algorithm == VideoFormat.HEVC)
				{
					txtBox_Info.Text += String.Format("   QP_I_{0}_P_{1}   GOP_{2}", encInfo.ctl_QpIFrame, encInfo.ctl_QpInit, encInfo.ctl_GopSize);
				}
				else if (algorithm == VideoFormat.MJPEG)
				{
					txtBox_Info.Text += String.Format("   QP_{0}", encInfo.ctl_QpInit);
				}

				// Each of the twelve HDR fields prints as at least four uppercase hex digits, so a
				// value of 1000 shows as 03E8.
				txtBox_MetaData.Text = String.Format("{0:X4}_{1:X4}_{2:X4}_{3:X4}_{4:X4}_{5:X4}    {6:X4}_{7:X4}    {8:X4}_{9:X4}    {10:X4}_{11:X4}",
					encInfo.inDRM.PrimariesX0, encInfo.inDRM.PrimariesY0,
					encInfo.inDRM.PrimariesX1, encInfo.inDRM.PrimariesY1,
					encInfo.inDRM.PrimariesX2, encInfo.inDRM.PrimariesY2,
					encInfo.inDRM.WhitePointX, encInfo.inDRM.WhitePointY,
					encInfo.inDRM.MaxDisplayMasteringLuminance, encInfo.inDRM.MinDisplayMasteringLuminance,
					encInfo.inDRM.MaximumContentLightLevel, encInfo.inDRM.MaximumFrameaverageLightLevel);

				txtBox_TotalCnt.Text = String.Format("[ VSYNC ]  SRC1={0}   SRC2={1}   IMP3={2}      [ FRM ]  IMP3={3}   ENC={4}   UVC={5}",
					encInfo.total_Src1Vsync, encInfo.total_Src2Vsync, encInfo.total_Imp3Vsync, 
					encInfo.total_Imp3FrmCnt, encInfo.total_EncFrmCnt, encInfo.total_UvcFrmCnt);
			}
			catch (Exception err)
			{
				// Errors are only logged, so a failing snapshot can leave the controls partly
				// updated.
				log.Error(err);
			}
		}

		private void H2D_Update()
		{
			try
			{
				lock (Norbetix3KnlEngine.objLock)
				{
					// The spin-box ranges (0-51, 1-1000) keep these casts in range; the values and
					// bit 31 of ReqObject_00 are written under objLock, so any other holder of
					// that lock sees them together.
					Norbetix3Cfg.reqEncInfo.ctl_QpInit = (byte)numUD_QpInit.Value;
					Norbetix3Cfg.reqEncInfo.ctl_QpIFrame = (byte)numUD_QpIFrame.Value;
					Norbetix3Cfg.reqEncInfo.ctl_GopSize = (ushort)numUD_GopSize.Value;
					Norbetix3Cfg.ReqObject_00 |= 0x80000000;
				}
			}
			catch (Exception err)
			{
				log.Error(err);
			}
		}

		private void numUD_QpInit_ValueChanged(object sender, EventArgs e)
		{
			if (bLoadOk == false) return;
			H2D_Update();
		}

		private void numUD_QpIFrame_ValueChanged(object sender, EventArgs e)
		{
			if (bLoadOk == false) return;
			H2D_Update();
		}

		private void numUD_GopSize_ValueChanged(object sender, EventArgs e)
		{
			if (bLoadOk == false) return;
			H2D_Update();
		}

		private void btn_GetCurrent_Click(object sender, EventArgs e)
		{
			try
			{
				// Clearing bLoadOk stops each of the three assignments from posting H2D_Update; it
				// is restored after the catch, so a value outside a control's range, which throws,
				// still leaves the handlers enabled.
				bLoadOk = false;
				numUD_QpInit.Value = Norbetix3Cfg.encInfo.ctl_QpInit;
				numUD_QpIFrame.Value = Norbetix3Cfg.encInfo.ctl_QpIFrame;
				numUD_GopSize.Value = Norbetix3Cfg.encInfo.ctl_GopSize;
			}
			catch (Exception err)
			{
				log.Error(err);
			}
			bLoadOk = true;
		}
	}
}

/*
 * Lets the user edit a crop rectangle, a PIP window position and two volume values, and publishes
 * them to the static CFG_ fields. Each handler writes its fields and ORs a request bit into
 * ReqObject_P001 while holding Norbetix3KnlEngine.objLock, so code sharing that lock can read a
 * consistent set of values and pending bits. bLoadOk gates every ValueChanged handler, so values
 * set by the control itself during setup or refresh raise no requests. Invoke_D2H_Refresh reaches
 * the one live control through the static instance and pushes the stored volumes back into the
 * numeric boxes.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Reflection;

using DrateTo;
using DrateTo.Util;
using log4net;
using XPTable.Events;

#endregion
namespace DrateTo.PrinoRex {
    public partial class UC_P001 : ProjectCtrl {
        #region Constructors and Destructors

        /// <summary>
        /// instance is set before Initiate, but bLoadOk turns true only afterwards, so any
        /// ValueChanged raised while the chart windows are set up returns early.
        /// </summary>
        public UC_P001() {
            InitializeComponent();
            instance = this;
            Initiate();
            bLoadOk = true;
        }
        private void Initiate() {
            try {
                int idx = 0;

                ucCropWin.winCnt = 1;
                ucCropWin.SetColor(idx, UC_ChartWindow.WinColor.Blue);
                ucCropWin.FrameMainW = mainW;
                ucCropWin.FrameMainH = mainH;
                ucCropWin.xList[idx] = 0;
                // Example: 2160 - 1080 = 1080, so the 1920x1080 window starts at (0, 1080), the
                // lower-left quarter of the 3840x2160 frame.
                ucCropWin.yList[idx] = ucCropWin.FrameMainH - subH;
                ucCropWin.wList[idx] = subW;
                ucCropWin.hList[idx] = subH;
                ucCropWin.InitiateWin();

                ucTargetWin.winCnt = 1;
                // Only the target window gets SetResizeMode; the crop window keeps its default.
                ucTargetWin.SetResizeMode(idx, true);
                ucTargetWin.SetColor(idx, UC_ChartWindow.WinColor.Green);
                ucTargetWin.FrameMainW = mainW;
                ucTargetWin.FrameMainH = mainH;
                ucTargetWin.xList[idx] = 0;
                ucTargetWin.yList[idx] = ucTargetWin.FrameMainH - subH;
                ucTargetWin.wList[idx] = subW;
                ucTargetWin.hList[idx] = subH;
                ucTargetWin.InitiateWin();
            } catch (Exception ex) {
                log.Error(ex);
            }
        }
        public void D2H_Refresh() {
            try {
                // Cleared so that setting Value below does not run the volume handlers and raise
                // RX1/MIC requests for values that came from CFG fields.
                bLoadOk = false;

                // NumericUpDown defaults to 0-100 when no range is set, so a stored byte above 100
                // throws here and the catch handles it.
                numUD_RX1.Value = CFG_RX1_VOL;
                numUD_MIC.Value = CFG_MIC_VOL;

                bLoadOk = true;
            } catch (Exception ex) {
                // Restored on failure too, otherwise every handler would stay disabled after one
                // bad value.
                bLoadOk = true;
                log.Error(ex);
            }
        }
        #endregion
        #region Private Fields
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private static UC_P001 instance = null;

        public static byte CFG_RX1_VOL = 0;
        public static byte CFG_MIC_VOL = 0;
        public static ushort CFG_PIP_X = 0;
        public static ushort CFG_PIP_Y = 0;
        public static ushort CFG_CROP_W = 0;
        public static ushort CFG_CROP_H = 0;
        public static ushort CFG_CROP_X = 0;
        public static ushort CFG_CROP_Y = 0;

        /// <summary>
        /// Each request takes its own bit, so several pending requests combine in one word with OR.
        /// </summary>
        public const uint REQ_P001_CROP = 0x80000000;
        public const uint REQ_P001_PIP = 0x40000000;
        public const uint REQ_P001_RX1 = 0x20000000;
        public const uint REQ_P001_MIC = 0x10000000;
        public const uint REQ_P001_D2H_SYNC = 0x00000001;
        public static UInt32 ReqObject_P001 = 0;
        #endregion
        #region Private Variables
        private bool bLoadOk = false;
        /// <summary>
        /// Built inside the lock and logged after it is released, keeping the locked section short.
        /// </summary>
        private string strNote = "";
        #endregion
        #region Private Fields
        /// <summary>
        /// Frame and window sizes in pixels, used only by Initiate.
        /// </summary>
        private int mainW = 3840;
        private int mainH = 2160;
        private int subW = 1920;
        private int subH = 1080;
        #endregion
        private void btnSyncUI_Click(object sender, EventArgs e) {
            try {
                lock (Norbetix3KnlEngine.objLock) {
                    // OR keeps other pending request bits; the lock is shared with Norbetix3KnlEngine.
                    ReqObject_P001 |= REQ_P001_D2H_SYNC;
                }
            } catch (Exception ex) {
                log.Error(ex);
            }
        }
        private void ucCropWin_ValueChanged(object sender, EventArgs e) {
            try {
                int idx = 0;
                if(bLoadOk == false) return;

                // The target window is resized to the new crop size before the crop values are
                // published, keeping the two windows' resolution in step.
                ucTargetWin.UpdateResolution(idx, ucCropWin.wList[idx], ucCropWin.hList[idx]);
                lock (Norbetix3KnlEngine.objLock) {
                    // The list values are narrowed to ushort; values above 65535 would wrap.
                    CFG_CROP_W = (ushort)ucCropWin.wList[idx];
                    CFG_CROP_H = (ushort)ucCropWin.hList[idx];
                    CFG_CROP_X = (ushort)ucCropWin.xList[idx];
                    CFG_CROP_Y = (ushort)ucCropWin.yList[idx];
                    strNote = $"CROP  X={CFG_CROP_X}, Y={CFG_CROP_Y}, W={CFG_CROP_W}, H={CFG_CROP_H}";
                    ReqObject_P001 |= REQ_P001_CROP;
                }
                MsgView.LogMsgTime(strNote);

            } catch (Exception ex) {
                log.Error(ex);
            }
        }

        private void ucTargetWin_ValueChanged(object sender, EventArgs e) {
            try {
                int idx = 0;
                if (bLoadOk == false) return;

                lock (Norbetix3KnlEngine.objLock) {
                    // Only position is published for PIP; its size follows the crop through
                    // UpdateResolution.
                    CFG_PIP_X = (ushort)ucTargetWin.xList[idx];
                    CFG_PIP_Y = (ushort)ucTargetWin.yList[idx];
                    strNote = $"PIP  X={CFG_PIP_X}, Y={CFG_PIP_Y}";
                    ReqObject_P001 |= REQ_P001_PIP;
                }
                MsgView.LogMsgTime(strNote);

            } catch (Exception ex) {
                log.Error(ex);
            }
        }
        private void numUD_RX1_ValueChanged(object sender, EventArgs e) {
            try {
                if(bLoadOk == false) return;
                lock (Norbetix3KnlEngine.objLock) {
                    // Within the 0-100 range the decimal fits a byte without loss.
                    CFG_RX1_VOL = (byte)numUD_RX1.Value;
                    strNote = $"RX1 Volume = {CFG_RX1_VOL}";
                    ReqObject_P001 |= REQ_P001_RX1;
                }
                MsgView.LogMsgTime(strNote);

            } catch (Exception ex) {
                log.Error(ex);
            }
        }

        private void numUD_MIC_ValueChanged(object sender, EventArgs e) {
            try {
                if (bLoadOk == false) return;
                lock (Norbetix3KnlEngine.objLock) {
                    CFG_MIC_VOL = (byte)numUD_MIC.Value;
                    strNote = $"MIC Volume = {CFG_MIC_VOL}";
                    ReqObject_P001 |= REQ_P001_MIC;
                }
                MsgView.LogMsgTime(strNote);

            } catch (Exception ex) {
                log.Error(ex);
            }
        }

        public static void Invoke_D2H_Refresh() {
            try {
                // Returns when no control has been constructed yet, so calls before the UI exists
                // are ignored.
                if(instance == null) return;
                instance.BeginSafeInvoke(() => {
                    instance.D2H_Refresh();
                });
            } catch (Exception ex) {
                log.Error(ex);
            }
        }
    }
}

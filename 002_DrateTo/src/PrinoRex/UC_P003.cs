/*
 * Mirrors a device status block into a WinForms panel and sends edited audio and USB-resolution
 * settings back to the device. Start and the 2-second syncTimer set REQ_D2H_SYNC in ReqObject.
 * When Action is called it clears the bit, reads 128 bytes at ADDR_PSTATUS through devHid and
 * decodes them into the REG_ fields. It then posts D2H_Refresh to the control through the static
 * instance. D2H_Refresh fills the controls while bLoadOk is false, so the change handlers it fires
 * queue nothing. User edits queue R32 writes on Norbetix3Cfg.RegWriteList under
 * Norbetix3KnlEngine.objLock.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace DrateTo.PrinoRex
{
    public partial class UC_P003 : ProjectCtrl
    {
        #region Non UI components
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Holds the most recently constructed panel; Invoke_D2H_Refresh refreshes only this one.
        /// </summary>
        private static UC_P003 instance = null;
        const uint ADDR_PSTATUS = 0x2000_F000;
        const uint ADDR_USB_MODE_RESOLUTION = 0x2000_F004;
        const uint ADDR_AUDIO = 0x2000_F060;
        /// <summary>
        /// Bit 0 of ReqObject asks Action to read the status block; Start and syncTimer_Tick set
        /// it, while Stop and Action clear it.
        /// </summary>
        const uint REQ_D2H_SYNC = 1 << 0;
        const int PSTATUS_LEN = 128;

        const int FUN_HDMI = 0;
        const int FUN_USB = 1;
        const int FUN_PIP = 2;

        /// <summary>
        /// While false, Video_ConfigChanged and Audio_ConfigChanged return without queuing writes;
        /// it stays false through InitializeComponent and during each D2H_Refresh, so values loaded
        /// from the device are not written back.
        /// </summary>
        bool bLoadOk = false;
        uint ReqObject = 0;
        byte[] bDataBuf = new byte[0x100];
        uint[] u32DataBuf = new uint[10];

        Random rnd = new Random(Guid.NewGuid().GetHashCode());

        byte REG_PSTS_FunSel = 0;
        /// <summary>
        /// Last function selection seen; it starts at 0 (FUN_HDMI), so a first read of HDMI mode
        /// raises no OSD setting change.
        /// </summary>
        byte PSTS_FunSel_Pre = 0;
        ushort REG_USB_Mode_Width = 0;
        ushort REG_USB_Mode_Height = 0;
        byte REG_MIC_Left_Volume = 0;
        byte REG_MIC_Right_Volume = 0;
        byte REG_Speaker_Left_Volume = 0;
        byte REG_Speaker_Right_Volume = 0;

        public UC_P003(): base()
        {
            InitializeComponent();

            instance = this;
            Initiate();
            bLoadOk = true;
        }

        public override void Start()
        {
            ReqObject |= REQ_D2H_SYNC;
        }

        public override void Stop()
        {
            ReqObject &= ~REQ_D2H_SYNC;
            // Unchecking fires chkBox_OSDEn_CheckedChanged, which turns the engine's OSD off.
            chkBox_OSDEn.Checked = false;
        }
        public override void Action()
        {
            if ((ReqObject & REQ_D2H_SYNC) != 0)
            {
                // Clearing the bit before the read means one request gives one read, and a request
                // set during the read is kept for the next call.
                ReqObject &= ~REQ_D2H_SYNC;

                Array.Clear(bDataBuf, 0, bDataBuf.Length);
                Norbetix3KnlEngine.devHid.R32_Local_BufRead(ADDR_PSTATUS, bDataBuf, 0, PSTATUS_LEN);

                int iIdx = 0;
                REG_PSTS_FunSel = bDataBuf[iIdx++];

                // Width and height are little-endian 16-bit values at bytes 4–5 and 6–7; bytes
                // 0x00,0x05,0xD0,0x02 give 1280 × 720.
                iIdx = 4;
                REG_USB_Mode_Width = (ushort)(bDataBuf[iIdx] + (bDataBuf[iIdx + 1] << 8));
                iIdx += 2;
                REG_USB_Mode_Height = (ushort)(bDataBuf[iIdx] + (bDataBuf[iIdx + 1] << 8));
                iIdx += 2;

                // 0x60 is ADDR_AUDIO minus ADDR_PSTATUS. The four bytes are MIC left, MIC right,
                // speaker left and speaker right.
                iIdx = 0x60;
                REG_MIC_Left_Volume = bDataBuf[iIdx++];
                REG_MIC_Right_Volume = bDataBuf[iIdx++];
                REG_Speaker_Left_Volume = bDataBuf[iIdx++];
                REG_Speaker_Right_Volume = bDataBuf[iIdx++];

                // Controls are not touched here; the refresh is posted through the static
                // instance.
                Invoke_D2H_Refresh();
          
            }
        }

        #endregion

        void Initiate()
        {
            try
            {
                syncTimer.Enabled = true;
            }
            catch (Exception ex)
            { log.Error(ex); }
        }

        void D2H_Refresh()
        {
            try
            {
                bLoadOk = false;

                // Only values 0, 1 and 2 are handled; any other value leaves the label and the OSD
                // box as they were.
                switch(REG_PSTS_FunSel)
                {
                    case FUN_HDMI:
                        lab_FunSel.Text = string.Format("[ HDMI mode ]");
                        chkBox_OSDEn.Checked = false;
                        break;
                    case FUN_USB:
                        lab_FunSel.Text = string.Format("[ USB mode ]");
                        AvCapUtil.Cfg.OsdCfg.ColorDepth = ALRATRO_OSD_ColorDepth._8B;
                        chkBox_OSDEn.Checked = true;
                        break;
                    case FUN_PIP:
                        lab_FunSel.Text = string.Format("[ PIP mode ]");
                        AvCapUtil.Cfg.OsdCfg.ColorDepth = ALRATRO_OSD_ColorDepth.RX0;
                        chkBox_OSDEn.Checked = true;
                        break;
                }

                // The engine is asked to apply OSD settings only when the mode changes, not on
                // every 2-second poll.
                if(PSTS_FunSel_Pre != REG_PSTS_FunSel)
                {
                    PSTS_FunSel_Pre = REG_PSTS_FunSel;
                    Norbetix3KnlEngine.OSD_ReqSettingChange = true;
                }

                numUD_UsbW.Value = REG_USB_Mode_Width;
                numUD_UsbH.Value = REG_USB_Mode_Height;
                // Each audio byte uses bit 6 for mute and bits 0–5 for volume (0–63, the
                // NumericUpDown maximum). For example, 0x5A means muted at volume 26.
                chkBox_MIC_Mute_Left.Checked = (REG_MIC_Left_Volume & (1 << 6)) != 0;
                chkBox_MIC_Mute_Right.Checked = (REG_MIC_Right_Volume & (1 << 6)) != 0;
                numUD_MIC_Vol_Left.Value = REG_MIC_Left_Volume & 0x3F;
                numUD_MIC_Vol_Right.Value = REG_MIC_Right_Volume & 0x3F;
                chkBox_Speaker_Mute_Left.Checked = (REG_Speaker_Left_Volume & (1 << 6)) != 0;
                chkBox_Speaker_Mute_Right.Checked = (REG_Speaker_Right_Volume & (1 << 6)) != 0;
                numUD_Speaker_Vol_Left.Value = REG_Speaker_Left_Volume & 0x3F;
                numUD_Speaker_Vol_Right.Value = REG_Speaker_Right_Volume & 0x3F;

                bLoadOk = true;
            }
            catch (Exception ex)
            {
                // bLoadOk is restored even when a refresh fails, so later user edits still queue
                // writes.
                bLoadOk = true;
                log.Error(ex);
            }
        }

        private void syncTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                lock (Norbetix3KnlEngine.objLock)
                {
                    ReqObject |= REQ_D2H_SYNC;
                }
            }
            catch (Exception ex)
            { log.Error(ex); }
        }

        private void osdMoveTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                lock (Norbetix3KnlEngine.objLock)
                {
                    // Random.Next excludes its upper bound, so X falls in 1..Width−1 of rxList[0],
                    // and Y likewise falls in 1..Height−1. The update and the bit-30 request in
                    // ReqObject_00 happen under the shared engine lock.
                    AvCapUtil.Cfg.BasicCfg.OsdPosX = rnd.Next(1, (int)Norbetix3Cfg.rxList[0].Width);
                    AvCapUtil.Cfg.BasicCfg.OsdPosY = rnd.Next(1, (int)Norbetix3Cfg.rxList[0].Height);

                    Norbetix3Cfg.ReqObject_00 |= 0x4000_0000;
                }
            }
            catch (Exception ex)
            { log.Error(ex); }
        }

        private void chkBox_OSDEn_CheckedChanged(object sender, EventArgs e)
        {
            // AutoCheck is false on this box, so only code changes it, through D2H_Refresh and
            // Stop. Each change updates the engine's enable state and requests a settings change.
            Norbetix3KnlEngine.OSD_IsEnable = chkBox_OSDEn.Checked;
            Norbetix3KnlEngine.OSD_ReqSettingChange = true;
        }

        private void chkBox_OSDMove_CheckedChanged(object sender, EventArgs e)
        {
            if(chkBox_OSDMove.Checked)
            {
                osdMoveTimer.Interval = 2000;
                osdMoveTimer.Enabled = true;
            }
            else
            {
                osdMoveTimer.Enabled = false;
            }
        }

        private void cboBox_UsbModeRes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "1280 x 720" splits on 'x' into "1280 " and " 720", which are trimmed and parsed.
            // Setting the width and height in turn fires Video_ConfigChanged twice, so the first
            // queued write pairs the new width with the old height.
            string[] stringArray = cboBox_UsbModeRes.Text.Split(new char[] { 'x' });
            numUD_UsbW.Value = int.Parse(stringArray[0].Trim());
            numUD_UsbH.Value = int.Parse(stringArray[1].Trim());
        }

        private void Video_ConfigChanged(object sender, EventArgs e)
        {
            try
            {
                if (!bLoadOk)
                    return;
                lock (Norbetix3KnlEngine.objLock)
                {
                    // Width goes in the low 16 bits and height in the high 16; 1920 × 1080 gives
                    // 0x04380780.
                    uint u32Data = (uint)numUD_UsbW.Value | ((uint)numUD_UsbH.Value << 16);
                    Norbetix3Cfg.RegWriteList.Add(new R32(ADDR_USB_MODE_RESOLUTION, u32Data));
                    DrateTo.Util.MsgView.LogMsg("USB Mode Resolution {0:X8}", u32Data);
                }
            }
            catch (Exception ex)
            { log.Error(ex); }
        }

        private void Audio_ConfigChanged(object sender, EventArgs e)
        {
            try
            {
                if (!bLoadOk)
                    return;
                lock (Norbetix3KnlEngine.objLock)
                {
                    uint u32Mic0 = 0;
                    uint u32Mic1 = 0;
                    uint u32Spk0 = 0;
                    uint u32Spk1 = 0;
                    uint u32Data = 0;

                    // MUTE
                    if (chkBox_MIC_Mute_Left.Checked)   u32Mic0 |= 1 << 6;
                    if (chkBox_MIC_Mute_Right.Checked)  u32Mic1 |= 1 << 6;
                    if (chkBox_Speaker_Mute_Left.Checked) u32Spk0 |= 1 << 6;
                    if (chkBox_Speaker_Mute_Right.Checked) u32Spk1 |= 1 << 6;

                    // Volume
                    u32Mic0 |= (ushort)numUD_MIC_Vol_Left.Value;
                    u32Mic1 |= (ushort)numUD_MIC_Vol_Right.Value;
                    u32Spk0 |= (ushort)numUD_Speaker_Vol_Left.Value;
                    u32Spk1 |= (ushort)numUD_Speaker_Vol_Right.Value;

                    // Byte order matches the status block at 0x60: MIC left in byte 0, MIC right,
                    // speaker left, then speaker right in byte 3.
                    u32Data = ((u32Spk1 << 24) | (u32Spk0 << 16) | (u32Mic1 << 8) | u32Mic0);

                    // 0x7F7F7F7F covers the seven mute and volume bits in each of the four bytes.
                    Norbetix3Cfg.RegWriteList.Add(new R32(ADDR_AUDIO, 0x7F7F7F7F, 0, u32Data));
                    DrateTo.Util.MsgView.LogMsg("NAU88C22 {0:X8}", u32Data);
                }
            }
            catch (Exception ex)
            { log.Error(ex); }
        }

        /// <summary>
        /// UI refresh
        /// </summary>
        public static void Invoke_D2H_Refresh()
        {
            try
            {
                // Returns silently when no panel has been constructed yet.
                if (instance == null)
                    return;
                instance.BeginSafeInvoke(() =>
                {
                    instance.D2H_Refresh();
                });
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
    }
}

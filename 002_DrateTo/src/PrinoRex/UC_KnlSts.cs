/*
 * Shows status panels for the P and S USB sides, two RX channels and the TX side, and lets the
 * user edit video configuration bits and frame rates. D2H_Refresh hands each child panel its
 * config object, while Invoke_D2H_RefreshCfg schedules D2H_RefreshCfg through the stored instance
 * to copy register bits into the checkboxes and spinners. User edits become R32 entries queued on
 * Norbetix3Cfg.RegWriteList under Norbetix3KnlEngine.objLock. The bLoadOk flag stops changes made
 * by code from being queued back as writes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrateTo.Util;
using System.Reflection;
using log4net;

namespace DrateTo.PrinoRex
{
    public partial class UC_KnlSts : UserControl
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds the most recently constructed control, so Invoke_D2H_RefreshCfg targets that one
        /// only; building a second control replaces it.
        /// </summary>
        private static UC_KnlSts instance = null;

        /// <summary>
        /// While false, H2D_Update, H2D_UpdateList and FPS_Convert_2_REG return without queuing
        /// anything, so CheckedChanged and ValueChanged raised by programmatic sets are ignored.
        /// </summary>
        private bool bLoadOk = false;


        public UC_KnlSts()
        {
            this.InitializeComponent();
            instance = this;
            this.ucUsbSts_P.SetName("P Side Status");
            this.ucUsbSts_S.SetName("S Side Status");
            this.ucRxSts_0.SetName("RX0 Status");
            this.ucRxSts_1.SetName("RX1 Status");
            this.ucTxSts.SetName("TX / Monitor Status");
            // Set only after the designer values are applied, so setup changes never queue writes.
            this.bLoadOk = true;
        }

        #region D2H & H2D

        public void D2H_Refresh()
        {
            this.ucUsbSts_P.D2H_Refresh(Norbetix3Cfg.usbP);
            this.ucUsbSts_S.D2H_Refresh(Norbetix3Cfg.usbS);
            // Indexes entries 0 and 1, so rxList must hold at least two entries.
            this.ucRxSts_0.D2H_Refresh(Norbetix3Cfg.rxList[0]);
            this.ucRxSts_1.D2H_Refresh(Norbetix3Cfg.rxList[1]);
            this.ucTxSts.D2H_Refresh(Norbetix3Cfg.tx);
        }

        /// <summary>
        /// Each checkbox is checked when GetRegValue with that bit mask is nonzero, and each
        /// spinner is set from the frame period held in word 3 of its UVC block.
        /// </summary>
        private void D2H_RefreshCfg()
        {
            try
            {
                // Cleared before the controls are set, because setting them raises the handlers
                // that would otherwise queue the same values back as writes.
                this.bLoadOk = false;
                lock (Norbetix3KnlEngine.objLock)
                {
                    this.chkBox_Mirror1.Checked = (Norbetix3Cfg.GetRegValue(ALRATRO.RegAdr_IMP1(0), 0x00004000) == 0x00000000) ? false : true;
                    this.chkBox_Mirror2.Checked = (Norbetix3Cfg.GetRegValue(ALRATRO.RegAdr_IMP2(0), 0x00004000) == 0x00000000) ? false : true;
                    this.chkBox_Mirror3.Checked = (Norbetix3Cfg.GetRegValue(ALRATRO.RegAdr_IMP3(0), 0x00004000) == 0x00000000) ? false : true;
                    this.chkBox_UpsideDown1.Checked = (Norbetix3Cfg.GetRegValue(ALRATRO.RegAdr_IMP1(0), 0x00000400) == 0x00000000) ? false : true;
                    this.chkBox_UpsideDown2.Checked = (Norbetix3Cfg.GetRegValue(ALRATRO.RegAdr_IMP2(0), 0x00000400) == 0x00000000) ? false : true;
                    this.chkBox_UpsideDown3.Checked = (Norbetix3Cfg.GetRegValue(ALRATRO.RegAdr_IMP3(0), 0x00000400) == 0x00000000) ? false : true;
                    this.chkBox_FPS1.Checked = (Norbetix3Cfg.GetRegValue(ALRATRO.RegAdr_UVC1(0), 0x00000010) == 0x00000000) ? false : true;
                    this.chkBox_FPS2.Checked = (Norbetix3Cfg.GetRegValue(ALRATRO.RegAdr_UVC2(0), 0x00000010) == 0x00000000) ? false : true;
                    this.numUD_FPS1.Value = FPS_Convert_2_FPS(ALRATRO.RegAdr_UVC1(3));
                    this.numUD_FPS2.Value = FPS_Convert_2_FPS(ALRATRO.RegAdr_UVC2(3));
                }
                this.bLoadOk = true;
            }
            catch (Exception ex)
            {
                // Restored on failure too; otherwise every later user edit would be dropped
                // without any message.
                this.bLoadOk = true;
                log.Error(ex);
            }
        }

        /// <summary>
        /// Only appends to the shared list and sends nothing itself. Calls made while bLoadOk is
        /// false are dropped rather than deferred.
        /// </summary>
        private void H2D_Update(R32 reg)
        {
            try
            {
                if (false == bLoadOk) { return; }
                lock (Norbetix3KnlEngine.objLock)
                {
                    // RegWriteList is shared with Norbetix3KnlEngine, so it is only touched under
                    // objLock.
                    Norbetix3Cfg.RegWriteList.Add(reg);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void H2D_UpdateList(List<R32> regList)
        {
            try
            {
                if (false == bLoadOk) { return; }
                lock (Norbetix3KnlEngine.objLock)
                {
                    // Entries are appended in list order and duplicates are kept.
                    for (int i = 0; i < regList.Count; i++) //add only
                    {
                        Norbetix3Cfg.RegWriteList.Add(regList[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }


        private void btnSyncUI_Click(object sender, EventArgs e)
        {
            try
            {
                lock (Norbetix3KnlEngine.objLock)
                {
                    // OR sets bit 0 and leaves any other request bits that are already set.
                    Norbetix3Cfg.ReqObject_00 |= 0x00000001;    //sync config with Kernel
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        #endregion


        #region event handler
        private void chkBox_Mirror1_CheckedChanged(object sender, EventArgs e)
        {
            // The mask is passed as the value when checked and zero when unchecked, so only bit
            // 0x4000 is meant to change; the other handlers follow the same pattern.
            H2D_Update(new R32(ALRATRO.RegAdr_IMP1(0), 0x00004000, (this.chkBox_Mirror1.Checked ? (uint)0x00004000 : (uint)0x00000000)));
        }

        private void chkBox_Mirror2_CheckedChanged(object sender, EventArgs e)
        {
            H2D_Update(new R32(ALRATRO.RegAdr_IMP2(0), 0x00004000, (this.chkBox_Mirror2.Checked ? (uint)0x00004000 : (uint)0x00000000)));
        }

        private void chkBox_Mirror3_CheckedChanged(object sender, EventArgs e)
        {
            H2D_Update(new R32(ALRATRO.RegAdr_IMP3(0), 0x00004000, (this.chkBox_Mirror3.Checked ? (uint)0x00004000 : (uint)0x00000000)));
        }

        private void chkBox_UpsideDown1_CheckedChanged(object sender, EventArgs e)
        {
            H2D_Update(new R32(ALRATRO.RegAdr_IMP1(0), 0x00000400, (this.chkBox_UpsideDown1.Checked ? (uint)0x00000400 : (uint)0x00000000)));
        }

        private void chkBox_UpsideDown2_CheckedChanged(object sender, EventArgs e)
        {
            H2D_Update(new R32(ALRATRO.RegAdr_IMP2(0), 0x00000400, (this.chkBox_UpsideDown2.Checked ? (uint)0x00000400 : (uint)0x00000000)));
        }

        private void chkBox_UpsideDown3_CheckedChanged(object sender, EventArgs e)
        {
            H2D_Update(new R32(ALRATRO.RegAdr_IMP3(0), 0x00000400, (this.chkBox_UpsideDown3.Checked ? (uint)0x00000400 : (uint)0x00000000)));
        }



        /// <summary>
        /// The low 10 bits hold milliseconds and bits 16 to 25 hold microseconds. For example,
        /// ms=33 and us=334 give 1000/33.334 = 29.9988, which is rounded up to 30.
        /// </summary>
        private int FPS_Convert_2_FPS(uint regAddr)
        {
            uint reg = Norbetix3Cfg.GetRegValue(regAddr);
            float ms = (float)(reg & 0x000003FF);
            float us = (float)((reg & 0x03ff0000) >> 16);
            float ret = 1000.0f / (ms + (us / 1000.0f));
            return (int)Math.Ceiling(ret);
        }

        /// <summary>
        /// For val=30, 1000/30 = 33.333 gives ms=33 and us=ceil(333.3)=334, so reg=0x014E0021,
        /// which FPS_Convert_2_FPS reads back as 30. A whole-millisecond period such as val=1 (1000
        /// ms, us 0) is stored with us=1, giving 0x000103E8.
        /// </summary>
        private void FPS_Convert_2_REG(uint regAddr, int val)
        {
            try
            {
                if (false == bLoadOk) { return; }
                float ms_us = 1000.0f / val;
                int ms = (int)ms_us;
                int us = (int)Math.Ceiling((ms_us - (int)ms_us) * 1000.0f);
                if (us == 0) { us = 1; }
                // At val=1, ms=1000 still fits the 10-bit field, whose maximum is 1023.
                uint regVal = (uint)((us << 16) | ms);
                // The two-argument R32 carries no mask, unlike the checkbox writes.
                H2D_Update(new R32(regAddr, regVal));
                DrateTo.Util.MsgView.LogMsgTime(string.Format("fps={0}  ms={1}  us={2}  reg={3:X8}", val, ms, us, regVal));
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void chkBox_FPS1_CheckedChanged(object sender, EventArgs e)
        {
            H2D_Update(new R32(ALRATRO.RegAdr_UVC1(0), 0x00000010, (this.chkBox_FPS1.Checked ? (uint)0x00000010 : (uint)0x00000000)));
        }

        private void chkBox_FPS2_CheckedChanged(object sender, EventArgs e)
        {
            H2D_Update(new R32(ALRATRO.RegAdr_UVC2(0), 0x00000010, (this.chkBox_FPS2.Checked ? (uint)0x00000010 : (uint)0x00000000)));
        }

        private void numUD_FPS1_ValueChanged(object sender, EventArgs e)
        {
            // The spinner keeps val between 1 and 600, so the division in FPS_Convert_2_REG never
            // sees zero.
            FPS_Convert_2_REG(ALRATRO.RegAdr_UVC1(3), (int)this.numUD_FPS1.Value);
        }

        private void numUD_FPS2_ValueChanged(object sender, EventArgs e)
        {
            FPS_Convert_2_REG(ALRATRO.RegAdr_UVC2(3), (int)this.numUD_FPS2.Value);
        }


        #endregion//event handler


        #region Invoke Functions

        /// <summary>
        /// A static entry point, so callers need no reference to the control. It does nothing until
        /// a control has been constructed.
        /// </summary>
        public static void Invoke_D2H_RefreshCfg()
        {
            try
            {
                if (null == instance) { return; }
                instance.BeginSafeInvoke(() => { instance.D2H_RefreshCfg(); });
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        #endregion

    }
}

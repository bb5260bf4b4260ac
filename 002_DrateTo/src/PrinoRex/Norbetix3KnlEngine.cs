/*
 * Runs a background worker that keeps a device reached over two channels (HID for register access,
 * USB bulk for image data) in step with shared configuration in Norbetix3Cfg, UC_P001 and
 * AvCapUtil.Cfg. Start opens both devices and launches ThreadRun, which loops every 20 ms: it
 * first pushes pending requests and register writes (SyncData), then polls status at 100, 500 and
 * 1000 ms intervals, then refreshes the OSD image when IsRegisterReady is set. Other threads talk
 * to the worker only through static state: request bit masks, RegWriteList and the status buffers.
 * All of that state and all device traffic are serialized by objLock. End aborts the thread and
 * closes both devices.
 */
using log4net;
using DrateTo.Hardware;
using DrateTo.Util;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace DrateTo.PrinoRex
{
    public class Norbetix3KnlEngine
    {
        //-----------------------------------------------------------
        //  Object
        //-----------------------------------------------------------
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Single active engine; set by the constructor, created on demand by Start and cleared by
        /// End so a later Start builds a fresh one.
        /// </summary>
        private static Norbetix3KnlEngine instance = null;

        //-----------------------------------------------------------
        //  Devices
        //-----------------------------------------------------------
        public static DevCyneRo devHid = new DevCyneRo();
        public static DevUsb devBulk = new DevUsb();

        /// <summary>
        /// Set true after each 1000 ms status read and reset to false when the worker starts or
        /// dies with an exception, so readers can tell whether the status buffers have been filled
        /// at least once by a live worker.
        /// </summary>
        public static bool IsDataReady = false;
        /// <summary>
        /// The worker only ever clears this flag; OSD_UpdateImage runs in the loop only after it
        /// has been set to true from outside this class.
        /// </summary>
        public static bool IsRegisterReady = false;
        /// <summary>
        /// Guards the shared lists and buffers in Norbetix3Cfg and every HID transaction, so the
        /// worker loop, H2D_UpdateList, GetData_1000ms_Frozen and HID_Vendor_Defined never
        /// interleave their register accesses.
        /// </summary>
        public static object objLock = new object();

        //-----------------------------------------------------------
        //  Time-Engine: Elapsed Time
        //-----------------------------------------------------------
        private DateTime dt_100ms;
        /// <summary>
        /// Each timestamp marks the last run of its time-engine step; they are reset together at
        /// the start of ThreadRun.
        /// </summary>
        private DateTime dt_500ms;
        private DateTime dt_1000ms;

        /// <summary>
        /// Worker created by Start; End aborts it if it is still alive.
        /// </summary>
        private Thread thread = null;

        //-----------------------------------------------------------
        //  Protocol
        //-----------------------------------------------------------
        private byte[] bDataBuf = new byte[256];

        /// <summary>
        /// The constructor registers itself as the static instance, so constructing a second engine
        /// replaces the one Start and End act on.
        /// </summary>
        public Norbetix3KnlEngine()
        {
            log.Info(GetType().Name);
            instance = this;
        }

        /// <summary>
        /// Any exception, including one from DeviceOpen or thread creation, is logged and
        /// swallowed, so the caller gets no failure signal here.
        /// </summary>
        public static void Start()
        {
            try
            {
                log.Info(MethodBase.GetCurrentMethod().Name);

                MsgView.LogMsgTimeMs("Norbetix3KnlEngine Start");

                if (instance == null) instance = new Norbetix3KnlEngine();

                // Devices are opened before the thread starts because ThreadRun issues HID writes
                // immediately; open failures are only logged and the thread is started anyway.
                instance.DeviceOpen();

                // thread-engine
                instance.thread = new Thread(new ThreadStart(instance.ThreadRun));
                // Above-normal priority keeps the 20 ms polling loop from being starved by UI or
                // other normal-priority work.
                instance.thread.Priority = ThreadPriority.AboveNormal;
                instance.thread.Start();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        public static void End()
        {
            try
            {
                log.Info(MethodBase.GetCurrentMethod().Name);

                if (instance == null) return;

                // The thread is stopped before the devices are closed so the loop is not
                // mid-transfer on a closed handle.
                if (instance.thread != null)
                    if (instance.thread.IsAlive) instance.thread.Abort();
                instance.DeviceClose();
                instance = null;

                MsgView.LogMsgTimeMs("Norbetix3KnlEngine End");
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Each open failure is logged independently, so a missing HID device does not prevent the
        /// bulk device from being initialised; the method returns true in every case.
        /// </summary>
        private bool DeviceOpen()
        {
            //****************************************
            //  HID Device Open
            //****************************************
            if (!devHid.FindDevice_ALRATRO(true, 3000))
            {
                log.Error("HID Device Init Error");
            }

            //****************************************
            //  USB-Bulk Device Open
            //****************************************
            if (!devBulk.Initialise(""))
            {
                log.Error("Bulk Device Init Error");
            }

            return true;
        }

        private void DeviceClose()
        {
            devHid.Close();
            devBulk.Device_Close();
        }

        //-------------------------------------------------------------------
        //
        //  Time-Engine: General Read
        //
        //-------------------------------------------------------------------

        public static void H2D_UpdateList(List<R32> regList)
        {
            try
            {
                lock (objLock)
                {
                    for (int i = 0; i < regList.Count; i++)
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

        private void GetData_100ms()
        {
            lock (objLock)
            {
            }
        }

        /// <summary>
        /// Reads 13 bytes from 0x20000400 and appends them to the trace only when the read reports
        /// success, so failed reads add no entries.
        /// </summary>
        private void GetData_500ms()
        {
            lock (objLock)
            {
                byte[] rdBuf = new byte[13];
                if (devHid.R32_Local_BufRead(0x20000400u, rdBuf, 0, rdBuf.Length))
                {
                    Norbetix3Cfg.EncTrace_Add(rdBuf);
                }
            }
        }

        private void GetData_1000ms()
        {
            // Each live status buffer is zeroed before its read, so any part the read does not
            // fill stays zero instead of holding the previous second's contents.
            lock (objLock)
            {
                Array.Clear(Norbetix3Cfg.buf_KnlRxStatus, 0, Norbetix3Cfg.buf_KnlRxStatus.Length);
                devHid.R32_Local_BufRead(0x20000200u, Norbetix3Cfg.buf_KnlRxStatus, 0, Norbetix3Cfg.buf_KnlRxStatus.Length);
                Array.Clear(Norbetix3Cfg.buf_KnlUsbStatus, 0, Norbetix3Cfg.buf_KnlUsbStatus.Length);
                devHid.R32_Local_BufRead(0x20000420u, Norbetix3Cfg.buf_KnlUsbStatus, 0, Norbetix3Cfg.buf_KnlUsbStatus.Length);
                Array.Clear(Norbetix3Cfg.buf_EncInfo, 0, Norbetix3Cfg.buf_EncInfo.Length);
                devHid.R32_Local_BufRead(0x20000500u, Norbetix3Cfg.buf_EncInfo, 0, Norbetix3Cfg.buf_EncInfo.Length);
                Array.Clear(Norbetix3Cfg.buf_KnlTxStatus, 0, Norbetix3Cfg.buf_KnlTxStatus.Length);
                devHid.R32_Local_BufRead(0x20001000u, Norbetix3Cfg.buf_KnlTxStatus, 0, Norbetix3Cfg.buf_KnlTxStatus.Length);
            }
        }

        /// <summary>
        /// Copies the four live status buffers into their _Frozen twins under objLock, so the
        /// snapshot cannot be taken while GetData_1000ms is halfway through refreshing them. The
        /// copy length is the live buffer's length, so each frozen buffer must be at least as long
        /// or BlockCopy throws.
        /// </summary>
        public static void GetData_1000ms_Frozen()
        {
            lock (objLock)
            {
                Buffer.BlockCopy(Norbetix3Cfg.buf_KnlRxStatus, 0, Norbetix3Cfg.buf_KnlRxStatus_Frozen, 0, Norbetix3Cfg.buf_KnlRxStatus.Length);
                Buffer.BlockCopy(Norbetix3Cfg.buf_KnlUsbStatus, 0, Norbetix3Cfg.buf_KnlUsbStatus_Frozen, 0, Norbetix3Cfg.buf_KnlUsbStatus.Length);
                Buffer.BlockCopy(Norbetix3Cfg.buf_EncInfo, 0, Norbetix3Cfg.buf_EncInfo_Frozen, 0, Norbetix3Cfg.buf_EncInfo.Length);
                Buffer.BlockCopy(Norbetix3Cfg.buf_KnlTxStatus, 0, Norbetix3Cfg.buf_KnlTxStatus_Frozen, 0, Norbetix3Cfg.buf_KnlTxStatus.Length);
            }
        }

        //-------------------------------------------------------------------
        //
        //  Time-Engine: H2D Write + H2D Read
        //
        //-------------------------------------------------------------------

        private void SyncData_00()
        {
            //************************
            //  CTRL
            //************************
            if ((Norbetix3Cfg.ReqObject_00 & 0x80000000) != 0) // CTRL
            {
                int bufIdx = 0;
                // Clearing bit 31 first makes the request one-shot; another CTRL request needs the
                // bit set again.
                Norbetix3Cfg.ReqObject_00 &= 0x7FFFFFFF;

                bDataBuf[bufIdx] = Norbetix3Cfg.reqEncInfo.ctl_QpInit;
                bufIdx += 1;
                bDataBuf[bufIdx] = Norbetix3Cfg.reqEncInfo.ctl_QpIFrame;
                bufIdx += 1;
                // The 16-bit GOP size is split into two bytes, LSB first, so after four steps
                // bufIdx is 4 and exactly four bytes starting at index 0 are written to
                // 0x20000520.
                bDataBuf[bufIdx] = CaConverter.Lsb(Norbetix3Cfg.reqEncInfo.ctl_GopSize); // LSB
                bufIdx += 1;
                bDataBuf[bufIdx] = CaConverter.Msb(Norbetix3Cfg.reqEncInfo.ctl_GopSize); // MSB
                bufIdx += 1;

                devHid.R32_Local_BufWrite(0x20000520u, bDataBuf, 0, bufIdx);
            }

            //************************
            //  OSD
            //************************
            if ((Norbetix3Cfg.ReqObject_00 & 0x40000000) != 0) // OSD
            {
                // 0xBFFFFFFF clears only bit 30, leaving the other pending request bits in place.
                Norbetix3Cfg.ReqObject_00 &= 0xBFFFFFFF;

                OSD_Change_ResolutionPosition();
            }

            //************************
            //  REGISTER
            //************************
            if ((Norbetix3Cfg.ReqObject_00 & 0x00000001) != 0) // Register
            {
                Norbetix3Cfg.ReqObject_00 &= 0xFFFFFFFE;

                // Values are read into each R32 through its value field, so the list entries
                // themselves hold the results when the refresh below is invoked.
                foreach (R32 item in Norbetix3Cfg.RegReadList)
                {
                    devHid.R32_Read(item.addr, ref item.value);
                }

                UC_KnlSts.Invoke_D2H_RefreshCfg();
            }
        }

        /// <summary>
        /// An entry whose mask is 0xFFFFFFFF replaces the whole register; any other mask goes
        /// through R32_Update so bits outside the mask are kept. The list is cleared afterwards,
        /// which is safe only because SyncData holds objLock, so H2D_UpdateList cannot append
        /// between the loop and Clear.
        /// </summary>
        private void PerformRegWrite()
        {
            for (int i = 0; i < Norbetix3Cfg.RegWriteList.Count; i++)
            {
                if (Norbetix3Cfg.RegWriteList[i].mask == 0xFFFFFFFF)
                    devHid.R32_Write(Norbetix3Cfg.RegWriteList[i].addr, Norbetix3Cfg.RegWriteList[i].value);
                else
                    devHid.R32_Update(Norbetix3Cfg.RegWriteList[i].addr, Norbetix3Cfg.RegWriteList[i].mask, Norbetix3Cfg.RegWriteList[i].value);
            }
            Norbetix3Cfg.RegWriteList.Clear();
        }

        /// <summary>
        /// Runs once per loop iteration under objLock, in a fixed order: encoder/OSD/register
        /// requests, queued register writes, the pending Norbetix3KnlCtrl.priObj action, then P001
        /// requests.
        /// </summary>
        private void SyncData()
        {
            lock (objLock)
            {
                if (Norbetix3Cfg.ReqObject_00 != 0) SyncData_00();
                if (Norbetix3Cfg.RegWriteList.Count != 0) PerformRegWrite();
                if (Norbetix3KnlCtrl.priObj != null) Norbetix3KnlCtrl.priObj.Action();
                if (UC_P001.ReqObject_P001 != 0) Action_P001();
            }
        }

        //-------------------------------------------------------------------
        //
        //  Time-Engine: HID/USB-Bulk Access
        //
        //-------------------------------------------------------------------
        private void TimeEngine_100ms()
        {
            // The step runs only when at least the interval has passed since its last run; because
            // the timestamp is reset to the current time, and the loop sleeps 20 ms, actual
            // spacing is the interval plus up to about one loop pass, and the lag is not made up
            // later.
            if (DateTime.Now.Subtract(dt_100ms).TotalMilliseconds < 100) return; dt_100ms = DateTime.Now;
            GetData_100ms();
        }

        private void TimeEngine_500ms()
        {
            if (DateTime.Now.Subtract(dt_500ms).TotalMilliseconds < 500) return; dt_500ms = DateTime.Now;
            GetData_500ms();
        }

        private void TimeEngine_1000ms()
        {
            if (DateTime.Now.Subtract(dt_1000ms).TotalMilliseconds < 1000) return; dt_1000ms = DateTime.Now;
            GetData_1000ms();
            // Set after the read even if individual reads failed, so it means a read cycle has
            // run, not that every read succeeded.
            IsDataReady = true;
        }

        //*************************************************
        //
        //  20ms Thread
        //
        //*************************************************
        private void ThreadRun()
        {
            try
            {
                // Hardware setup runs on the worker thread before the loop; OSD_Init starts the
                // OSD disabled so the first OSD_UpdateImage pass only enables it if OSD_IsEnable
                // asks for it.
                USB2DDR_Init();
                OSD_Init();

                dt_100ms = DateTime.Now;
                dt_500ms = DateTime.Now;
                dt_1000ms = DateTime.Now;

                IsDataReady = false;
                IsRegisterReady = false;

                while (true)
                {
                    // Pending writes go out before the periodic reads so that status read in the
                    // same pass reflects changes just requested.
                    SyncData();
                    TimeEngine_100ms();
                    TimeEngine_500ms();
                    TimeEngine_1000ms();

                    if (IsRegisterReady)
                    {
                        lock (objLock)
                        {
                            OSD_UpdateImage();
                        }
                    }

                    Thread.Sleep(20);
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the loop for good; both ready flags are cleared so other code
                // stops treating the buffers and OSD as live.
                IsDataReady = false;
                IsRegisterReady = false;
                log.Error(ex);
            }
        }

        //*************************************************
        //
        //  USB to DDR
        //
        //*************************************************
        private bool USB2DDR_Init()
        {
            // Source Select
            uint mask = 0x00000003u;
            // With mask and value both 0x3, R32_Update sets bits 0 and 1; if it fails, the second
            // update is not attempted.
            if (!devHid.R32_Update(0x4002070Cu, mask, mask))
                return false;

            // Reset Pulse
            if (!devHid.R32_Update(0x40020500u, 0x00040000, 0x00040000))
                return false;

            return true;
        }

        //*************************************************
        //
        //  OSD
        //
        //*************************************************
        private static DateTime OSD_CheckEnable_dt;
        /// <summary>
        /// OSD_IsEnable is the requested state set from outside; OSD_IsEnable_Curr is the state
        /// last applied to the hardware by OSD_EnableChange.
        /// </summary>
        public static bool OSD_IsEnable = false;
        public static bool OSD_IsEnable_Curr = false;
        /// <summary>
        /// Starts true so the first enabled OSD pass programs all OSD registers; it is also set
        /// again when the periodic check finds the enable bit cleared.
        /// </summary>
        public static bool OSD_ReqSettingChange = true;

        private bool OSD_Init()
        {
            OSD_IsEnable = false;
            OSD_IsEnable_Curr = false;
            if (!devHid.R32_Update(0x4002E24Cu,
                0x00000001u,
                0u))
            {
                return false;
            }

            return true;
        }

        private bool OSD_Change_ResolutionPosition()
        {
            BasicSetting basicCfg = AvCapUtil.Cfg.BasicCfg;
            // Height goes in the upper 16 bits and width in the lower 16; for example 1080 by 1920
            // gives (1080 << 16) + 1920 = 0x04380780. Position is packed the same way with Y high
            // and X low.
            if (!devHid.R32_Write(0x4002E244u, (uint)((basicCfg.OsdHeight << 16) + basicCfg.OsdWidth))) return false;
            if (!devHid.R32_Write(0x4002E250u, (uint)((basicCfg.OsdPosY << 16) + basicCfg.OsdPosX))) return false;

            MsgView.LogMsgTimeMs("[OSD] Position_{0}_{1} Resolution_{2}_{3}",
                basicCfg.OsdPosX,
                basicCfg.OsdPosY,
                basicCfg.OsdWidth,
                basicCfg.OsdHeight);

            return true;
        }

        /// <summary>
        /// Disabling clears bit 0 of 0x4002E24C. Enabling resets OSD_FrameDone_Ok so the next frame
        /// trigger writes the frame-done bit again, reprograms size and position before setting bit
        /// 0, then sleeps 100 ms; that sleep runs on the worker thread while objLock is held, so
        /// every other caller waits.
        /// </summary>
        private bool OSD_EnableChange()
        {
            OsdSetting osdCfg = AvCapUtil.Cfg.OsdCfg;
            if (OSD_IsEnable_Curr == false)
            {
                MsgView.LogMsgTimeMs("[OSD] Disable");
                if (!devHid.R32_Update(0x4002E24Cu,
                    0x00000001u,
                    0u))
                {
                    return false;
                }
            }
            else
            {
                OSD_FrameDone_Ok = false;

                OSD_Change_ResolutionPosition();

                MsgView.LogMsgTimeMs("[OSD] Enable");
                if (!devHid.R32_Update(0x4002E24Cu,
                    0x00000001u,
                    0x00000001u))
                {
                    return false;
                }
                Thread.Sleep(100);
            }

            return true;
        }

        /// <summary>
        /// Chooses which of the two OSD buffer start addresses the next frame uses; it flips on
        /// every frame sent.
        /// </summary>
        private static bool OSD_PingPong_IsBlock0 = true;
        /// <summary>
        /// Ensures the 0x4002E274 update is written once after each enable rather than on every
        /// frame.
        /// </summary>
        private static bool OSD_FrameDone_Ok = false;
        /// <summary>
        /// Called each loop under objLock while IsRegisterReady is set. It applies any change of
        /// OSD_IsEnable, re-checks the hardware enable bit every two seconds, reprograms format and
        /// colour registers when a setting change is pending, then sends one OSD image over USB
        /// bulk into the alternating buffer and triggers it.
        /// </summary>
        private void OSD_UpdateImage()
        {
            bool osdFmt10b = false;
            int pr_shift = 0;
            uint rdVal = 0;

            //----- OSD Re-Enable
            if (OSD_IsEnable_Curr != OSD_IsEnable)
            {
                OSD_IsEnable_Curr = OSD_IsEnable;
                OSD_EnableChange();
            }

            //----- OSD_CLOSE -----
            if (OSD_IsEnable_Curr == false) return;

            //**************************************
            //  OSD Check RD_CTRL_REG
            //**************************************
            if (DateTime.Now.Subtract(OSD_CheckEnable_dt).TotalMilliseconds > 2000)
            {
                // The read is skipped while a change is already pending; if bit 0 of the control
                // register reads as 0, the OSD was disabled on the device side, so a full
                // reprogram and re-enable is requested.
                if (OSD_ReqSettingChange == false)
                {
                    devHid.R32_Read(0x4002E24Cu, ref rdVal);
                    OSD_ReqSettingChange = ((rdVal & 0x00000001u) == 0);
                }
                OSD_CheckEnable_dt = DateTime.Now;
            }

            //**************************************
            //  OSD Configurataion Setting
            //**************************************
            OsdSetting osdCfg = AvCapUtil.Cfg.OsdCfg;

            // _10B forces 10-bit output, RX0 and RX1 follow the 10-bit status of that receiver,
            // and any other depth stays 8-bit.
            if (osdCfg.ColorDepth == ALRATRO_OSD_ColorDepth._10B)
            {
                osdFmt10b = true;
            }
            else if (osdCfg.ColorDepth == ALRATRO_OSD_ColorDepth.RX0)
            {
                if (Norbetix3Cfg.rxList[0].Sts_10b)
                {
                    osdFmt10b = true;
                }
            }
            else if (osdCfg.ColorDepth == ALRATRO_OSD_ColorDepth.RX1)
            {
                if (Norbetix3Cfg.rxList[1].Sts_10b)
                {
                    osdFmt10b = true;
                }
            }

            if (osdFmt10b)
            {
                // Configured colour values are 8-bit; in 10-bit mode they are shifted left by 2 to
                // fill the 10-bit fields, for example a chroma key of 235 becomes 940, which still
                // fits the 0x3FF mask.
                pr_shift = 2;
            }

            if (OSD_ReqSettingChange)
            {
                OSD_ReqSettingChange = false;
                // Re-enabling first also rewrites size and position and restarts the frame-done
                // handshake before the format registers below are set.
                OSD_EnableChange();

                if (osdCfg.FormatSelect == ALRATRO_OSD.YUV422)
                {
                    MsgView.LogMsgTimeMs("[OSD] YUV422 {0}", osdFmt10b ? "10B" : "8B");
                    devHid.R32_Update(0x4002E240u, 0x00000002u, 0x00000002u);
                    devHid.R32_Update(0x4002E26Cu, 0x00000700u, true);
                }
                else
                {
                    MsgView.LogMsgTimeMs("[OSD] YUV444 {0}", osdFmt10b ? "10B" : "8B");
                    devHid.R32_Update(0x4002E240u, 0x00000002u, 0u);
                    devHid.R32_Update(0x4002E26Cu, 0x00000700u, false);
                }

                devHid.R32_Update(0x4002E240u, 0x00000001u, osdFmt10b);
                // These R32_Update calls take the field mask, the shift of the field's lowest bit
                // and the value, so Alpha lands in bits 16 to 19 and AlphaBackground in bits 20 to
                // 23.
                devHid.R32_Update(0x4002E24Cu, 0x000F0000u, 16u, osdCfg.Alpha);
                devHid.R32_Update(0x4002E24Cu, 0x00F00000u, 20u, osdCfg.AlphaBackground);

                devHid.R32_Update(0x4002E24Cu, 0x00000400u, osdCfg.ChromaKeyEn);
                devHid.R32_Update(0x4002E24Cu, 0x00000100u, osdCfg.ForgroundEn);
                devHid.R32_Update(0x4002E24Cu, 0x00000200u, osdCfg.BackgroundEn);

                devHid.R32_Update(0x4002E260u, 0x000003FFu, 0u, (uint)osdCfg.ChromaKeyMaxY << pr_shift);
                devHid.R32_Update(0x4002E260u, 0x03FF0000u, 16u, (uint)osdCfg.ChromaKeyMinY << pr_shift);
                devHid.R32_Update(0x4002E264u, 0x000003FFu, 0u, (uint)osdCfg.ChromaKeyMaxU << pr_shift);
                devHid.R32_Update(0x4002E264u, 0x03FF0000u, 16u, (uint)osdCfg.ChromaKeyMinU << pr_shift);
                devHid.R32_Update(0x4002E268u, 0x000003FFu, 0u, (uint)osdCfg.ChromaKeyMaxV << pr_shift);
                devHid.R32_Update(0x4002E268u, 0x03FF0000u, 16u, (uint)osdCfg.ChromaKeyMinV << pr_shift);
                devHid.R32_Update(0x4002E254u, 0x000003FFu, 0u, (uint)osdCfg.ForgroundY << pr_shift);
                devHid.R32_Update(0x4002E254u, 0x03FF0000u, 16u, (uint)osdCfg.ForgroundU << pr_shift);
                devHid.R32_Update(0x4002E258u, 0x000003FFu, 0u, (uint)osdCfg.ForgroundV << pr_shift);
                devHid.R32_Update(0x4002E258u, 0x03FF0000u, 16u, (uint)osdCfg.BackgroundY << pr_shift);
                devHid.R32_Update(0x4002E25Cu, 0x000003FFu, 0u, (uint)osdCfg.BackgroundU << pr_shift);
                devHid.R32_Update(0x4002E25Cu, 0x03FF0000u, 16u, (uint)osdCfg.BackgroundV << pr_shift);
            }

            //***********************************
            uint val = 0;

            // Select Block
            if (OSD_PingPong_IsBlock0)
                val = 0x0C000000u;
            else
                val = 0x0CFFFF00u;

            // Flipped before the writes below, so if any of them fails the next frame still goes
            // to the other buffer.
            OSD_PingPong_IsBlock0 = !OSD_PingPong_IsBlock0;

            //*** ADDRx ***
            if (!devHid.R32_Write(0x40020700u, val)) return;

            //*** END_ADDRx ***
            if (!devHid.R32_Write(0x40020704u, (uint)0x0DFFFFFF)) return; // Block0 + Block1, Unit:32byte

            //*** LINE_OFSx ***
            if (!devHid.R32_Update(0x40020708u, 0x00000001u, 0x00000001u)) return;

            //*** USB-BULK Import ***
            uint dataLen = 0;
            // The image is generated into ImgUtil.osdImgBuf in the current format and depth, then
            // the whole buffer is sent from its first element; the buffer addresses must be
            // programmed before this transfer and the trigger written only after it.
            ImgUtil.GenOSD(osdCfg.FormatSelect, osdFmt10b);
            devBulk.SendData((uint)ImgUtil.osdImgBuf.Length, ref ImgUtil.osdImgBuf[0], ref dataLen);

            //*** Trigger OSDx ***
            if (!devHid.R32_Write(0x4002E248u, val)) return;
            if (!OSD_FrameDone_Ok)
            {
                OSD_FrameDone_Ok = true;
                MsgView.LogMsgTimeMs("[OSD] Write OSD_FRM_DONE");
                if (!devHid.R32_Update(0x4002E274u, 0x00010000u, 0x00010000u)) return;
            }
        }

        //-------------------------------------------------------------------
        //
        //  HID Vendor Defined
        //
        //-------------------------------------------------------------------
        public static void HID_Vendor_Defined(byte tHID, int len, byte[] bBuffer, int nOffset)
        {
            // Shares objLock with the worker so vendor-defined HID reports never interleave with
            // the loop's register traffic.
            lock (objLock)
            {
                devHid.R32_HID_Vendor_Defined(tHID, len, bBuffer, nOffset);
            }
        }

        //-------------------------------------------------------------------
        //
        //  Action - P001
        //
        //-------------------------------------------------------------------
        private const uint P001_ADDR_RX1_VOL       = 0x20001000u;
        private const uint P001_ADDR_MIC_VOL       = 0x20001004u;
        private const uint P001_ADDR_REQ           = 0x20001010u;
        private const uint P001_ADDR_DATA          = 0x20001020u;
        /// <summary>
        /// Written to P001_ADDR_REQ after the burst data is in place, so the device only acts once
        /// the whole command is written.
        /// </summary>
        private const uint P001_REQ                = 1u;
        private const uint P001_CMD_PIP_XY         = 1u;
        private const uint P001_CMD_CROP_XY_WH     = 2u;

        /// <summary>
        /// Handles the P001 request bits in UC_P001.ReqObject_P001: bit 0 reads both volumes, bit
        /// 30 sends the PIP position, bit 31 sends the crop window, bit 29 and bit 28 write the RX1
        /// and MIC volumes. Each bit is cleared before its work, and several can be served in one
        /// call in this order.
        /// </summary>
        public void Action_P001()
        {
            uint val = 0;

            //**************************
            // All READ
            //**************************
            if ((UC_P001.ReqObject_P001 & 0x00000001) != 0) // READ
            {
                UC_P001.ReqObject_P001 &= 0xFFFFFFFE;

                // RX1 Volume
                devHid.R32_Read(P001_ADDR_RX1_VOL, ref val);
                // The cast keeps only the low 8 bits, so a register value of 0x1FF is stored as
                // 0xFF.
                UC_P001.CFG_RX1_VOL = (byte)val;

                // MIC Volume
                devHid.R32_Read(P001_ADDR_MIC_VOL, ref val);
                UC_P001.CFG_MIC_VOL = (byte)val;

                UC_P001.Invoke_D2H_Refresh();
            }

            //**************************
            // Set PIP-XY
            //**************************
            if ((UC_P001.ReqObject_P001 & 0x40000000) != 0) // START/STOP
            {
                UC_P001.ReqObject_P001 &= 0xBFFFFFFF;

                // Burst Addr | NUM=1 , INCR=0
                //   0        | val0
                //   1        | val1
                devHid.R32_BurstWrite_Init(P001_ADDR_DATA);
                // The command word goes first and the packed position second, with Y in the upper
                // 16 bits and X in the lower 16; only the final Add passes true.
                devHid.R32_BurstWrite_Add(P001_CMD_PIP_XY, false);
                devHid.R32_BurstWrite_Add((((uint)UC_P001.CFG_PIP_Y << 16) + UC_P001.CFG_PIP_X), true);

                // REQ
                devHid.R32_Write(P001_ADDR_REQ, P001_REQ);
            }

            //**************************
            // Set Crop XY HW
            //**************************
            if ((UC_P001.ReqObject_P001 & 0x80000000) != 0) // START/STOP
            {
                UC_P001.ReqObject_P001 &= 0x7FFFFFFF;

                // The crop X and Y are sent one higher than configured; for example X = 9 and Y =
                // 4 are sent as (5 << 16) + 10 = 0x0005000A, after the command word and the packed
                // height/width word.
                uint valX = UC_P001.CFG_CROP_X + 1u;
                uint valY = UC_P001.CFG_CROP_Y + 1u;

                // Burst Addr | NUM=2 , INCR=0
                //   0        | val0
                //   1        | val1
                //   2        | val2
                devHid.R32_BurstWrite_Init(P001_ADDR_DATA);
                devHid.R32_BurstWrite_Add(P001_CMD_CROP_XY_WH, false);
                devHid.R32_BurstWrite_Add((((uint)UC_P001.CFG_CROP_H << 16) + UC_P001.CFG_CROP_W), false);
                devHid.R32_BurstWrite_Add(((valY << 16) + valX), true);

                // REQ
                devHid.R32_Write(P001_ADDR_REQ, P001_REQ);
            }

            //**************************
            // RX1 Volume
            //**************************
            if ((UC_P001.ReqObject_P001 & 0x20000000) != 0) // RX1 CFG-VOL
            {
                UC_P001.ReqObject_P001 &= 0xDFFFFFFF;
                // The volume is written as a full register word, not through a mask, so the other
                // bits of that register are overwritten.
                devHid.R32_Write(P001_ADDR_RX1_VOL, UC_P001.CFG_RX1_VOL);
            }

            //**************************
            // MIC Volume
            //**************************
            if ((UC_P001.ReqObject_P001 & 0x10000000) != 0) // MIC CFG-VOL
            {
                UC_P001.ReqObject_P001 &= 0xEFFFFFFF;
                devHid.R32_Write(P001_ADDR_MIC_VOL, UC_P001.CFG_MIC_VOL);
            }
        }
    }
}

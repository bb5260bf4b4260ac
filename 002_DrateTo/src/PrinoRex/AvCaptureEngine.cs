/*
 * Runs a background loop that drives the capture hardware through DevCyneRo register reads and
 * writes and DevUsb bulk transfers. Start creates the single instance, opens both devices and
 * starts a highest-priority thread on ThreadRun; End aborts that thread and closes the devices.
 * Every 500 ms the loop queues at most one new trace record for TraceInfo_Update, and in demo mode
 * it also checks whether the format registers changed. In demo mode each pass uploads PIP and OSD
 * images over USB into double buffers, and it reapplies option, PIP and OSD registers when
 * ConfigChange is set. The public static fields are the engine's inputs, and setting ConfigChange
 * makes the next pass apply them.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using System.Collections.Generic;
using DrateTo.Hardware;

using log4net;

namespace DrateTo.PrinoRex
{
    public class AvCaptureEngine
    {
        #region Field
        private static readonly ILog  log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The constructor also stores itself here, so every static method works on the most
        /// recently constructed engine.
        /// </summary>
        private static AvCaptureEngine instance = null;	// 한번의 인스턴스만 객체생성
        /// <summary>
        /// Guards traceInfoList and usTimeStamp, which the engine thread and callers of
        /// TraceInfo_Init and TraceInfo_Update share.
        /// </summary>
        private static object objLock = new object();   // 쓰레드 lock용

        private DateTime dt_500ms;      //500ms 시간 체크
        private Thread   thread = null;

        /// <summary>
        /// Timestamp of the last queued trace record. A device stamp equal to it means there is
        /// nothing new. It is static, so it is shared across instances.
        /// </summary>
        private static uint usTimeStamp = 0;
        /// <summary>
        /// usb carries image bytes to device memory, and dev performs the register reads and
        /// writes.
        /// </summary>
        DevUsb   usb = new DevUsb();
        DevCyneRo dev = new DevCyneRo();
        /// <summary>
        /// First-in, first-out queue of trace records: TimeEngine_500ms appends to the end and
        /// TraceInfo_Update removes from the front.
        /// </summary>
        private List<KnlSts_EncTrace> traceInfoList = new List<KnlSts_EncTrace>();
        #endregion

        #region Config
        public static bool IsHevc       = false;
        public static bool IsInterlace  = false;
        public static int  Out_Width    = 0;
        public static int  Out_Height   = 0;

        public static bool OPT_MIRROR_2_EN  = false;
        public static bool OPT_USD_2_EN     = false;
        public static bool OPT_MIRROR_3_EN  = false;
        public static bool OPT_USD_3_EN     = false;
        public static bool OPT_TX_OUT       = false;
        public static int OPT_Crop_X        = 0;
        public static int OPT_Crop_Y        = 0;
        public static int OPT_Crop_W        = 0;
        public static int OPT_Crop_H        = 0;
        /// <summary>
        /// Option_ConfigChange packs these as (US &lt;&lt; 16) | MS. With the defaults that is (667
        /// &lt;&lt; 16) | 16 = 0x029B0010.
        /// </summary>
        public static int OPT_FPS_MS        = 16;
        public static int OPT_FPS_US        = 667;

        public static bool PIP_Sel_USB      = false;
        public static bool PIP_IsEnable     = false;
        public static bool OSD_IsEnable     = false;

        /// <summary>
        /// Requests a settings pass. The loop clears the flag before applying, so a request made
        /// while settings are being applied causes another pass.
        /// </summary>
        public static bool ConfigChange     = false;
        /// <summary>
        /// Index into ImgUtil.osdImgList of the next OSD frame to upload. Its parity also selects
        /// OSD buffer 0 or 1.
        /// </summary>
        private static int OSD_IdxImage     = 0;
        /// <summary>
        /// Selects which of the two PIP buffers receives the next upload; it is flipped after each
        /// successful address switch.
        /// </summary>
        private static bool PIP_IsAddr0     = true;
        #endregion

        #region TraceInfo
        /// <summary>
        /// Config_Init takes this snapshot of four format registers, and TimeEngine_500ms compares
        /// fresh reads against it to detect a device change.
        /// </summary>
        private uint curr_data_30 = 0;
        private uint curr_data_34 = 0;
        private uint curr_data_38 = 0;
        private uint curr_data_3C = 0;

        /// <summary>
        /// Enable states last applied to the hardware. They are compared with OSD_IsEnable and
        /// PIP_IsEnable so the registers change only when a request changes.
        /// </summary>
        private bool Curr_IsEnableOSD = false;
        private bool Curr_IsEnablePIP = false;
        #endregion

        #region Construction
        public AvCaptureEngine()
        {
            log.Info(GetType().Name);

            instance = this;
        }
        #endregion

        #region GetSet
        #endregion

        #region public Method
        /// <summary>
        /// Reuses an existing instance if there is one, then opens the devices and starts the
        /// worker thread.
        /// </summary>
        public static void Start()
        {
            try
            {
                log.Info(System.Reflection.MethodInfo.GetCurrentMethod().Name);
                Util.MsgView.LogMsgTime("AvCaptureEngine Start");

                if (instance == null) instance = new AvCaptureEngine();
                instance.DeviceOpen();

                instance.thread = new Thread(new ThreadStart(instance.ThreadRun));
                instance.thread.Priority = ThreadPriority.Highest;
                instance.thread.Start();
            }
            catch (Exception ex) { log.Error(ex); }            
        }

        /// <summary>
        /// Stops the worker thread if it is alive and closes both devices. The instance is kept, so
        /// Start reuses it.
        /// </summary>
        public static void End()
        {
            try
            {
                log.Info(System.Reflection.MethodInfo.GetCurrentMethod().Name);
                if (instance == null) return;
                
                Util.MsgView.LogMsgTime("AvCaptureEngine End");

                if (instance.thread != null)
                    if(instance.thread.IsAlive) instance.thread.Abort();
                instance.DeviceClose();
            }
            catch (Exception ex) { log.Error(ex); }            
        }
        #endregion

        #region private Method
        /// <summary>
        /// Returns false at the first failing step, so USB is not initialised when the device
        /// search fails.
        /// </summary>
        private bool DeviceOpen()
        {
            if (!dev.FindDevice_ALRATRO(true, 3000)) return false;
            if (!usb.Initialise("")) return false;
            return true;
        }

        private void DeviceClose()
        {
            dev.Close();
            usb.Device_Close();
        }

        /// <summary>
        /// Runs its body at most once per 500 ms; calls in between return at once. In demo mode it
        /// first compares the four format registers with the Config_Init snapshot. On any
        /// difference it notifies AvCaptureCtrl and returns without reading trace data.
        /// </summary>
        private void TimeEngine_500ms()
        {
            if (DateTime.Now.Subtract(dt_500ms).TotalMilliseconds < 500)
                return;

            dt_500ms = DateTime.Now;

            #region 1. Config 확인
            if (AvCapUtil.Cfg.DemoMode)
            {
                uint data_30 = 0;
                uint data_34 = 0;
                uint data_38 = 0;
                uint data_3C = 0;

                dev.R32_Read(0x4002083C, ref data_3C);
                dev.R32_Read(0x40020830, ref data_30);
                dev.R32_Read(0x40020834, ref data_34);
                dev.R32_Read(0x40020838, ref data_38);
                
                if (data_30 != curr_data_30 || data_34 != curr_data_34 || data_38 != curr_data_38 || data_3C != curr_data_3C)
                {
                    AvCaptureCtrl.Invoke_DeviceChange();
                    Util.MsgView.LogMsgTime("Device Change");
                    return;
                }
            }
            #endregion
                        
            #region 2. Trace Info 갱신
            lock (objLock)
            {
                // The loop reads the stamp, then the record, then the stamp again. If the stamp
                // moved during the read, the record may mix two updates, so it starts over. A
                // stamp equal to usTimeStamp ends the loop with nothing queued.
                uint adr = 0, data = 0, check = 0, chk_stamp = 0;
                do
                {
                    adr = 0x20000000;
                    dev.R32_Read(adr, ref chk_stamp); adr += 4;                 // TraceInfo_0
                    if (chk_stamp == usTimeStamp) break;

                    KnlSts_EncTrace tr = new KnlSts_EncTrace();
                    tr.Timestamp = chk_stamp;
                    dev.R32_Read(adr, ref tr.CntList[0]);                       adr += 4;
                    // The second word is split into four bytes, lowest first, for CntList[1..4],
                    // so 0x44332211 gives 0x11, 0x22, 0x33, 0x44. Only the low byte of the third
                    // word is kept.
                    dev.R32_Read(adr, ref data);                                adr += 4;   // TraceInfo_1
                    tr.CntList[1] = (byte)(data & 0xFF); 
                    tr.CntList[2] = (byte)((data >> 8) & 0xFF);
                    tr.CntList[3] = (byte)((data >> 16) & 0xFF);
                    tr.CntList[4] = (byte)((data >> 24) & 0xFF);
                    dev.R32_Read(adr, ref data);                                adr += 4;   // TraceInfo_2
                    tr.CntList[5] = (byte)(data & 0xFF);

                    adr = 0x20000000;
                    dev.R32_Read(adr, ref check);                               // TraceInfo_0
                    if (check != chk_stamp) continue;

                    usTimeStamp = check;                    
                    traceInfoList.Add(tr);
                    break;
                
                } while (true);
            }
            #endregion
        }

        /// <summary>
        /// Empties the queue and resets the stamp to 0, so the next record whose stamp is not 0 is
        /// queued. Start must have created the instance first.
        /// </summary>
        public static void TraceInfo_Init()
        {
            lock (objLock) 
            { 
                usTimeStamp = 0; 
                instance.traceInfoList.Clear(); 
            }
        }

        /// <summary>
        /// Moves the oldest queued record into the caller's object, copying the timestamp and six
        /// counters. It returns false and leaves the object untouched when the queue is empty.
        /// traceInfo.CntList must have at least six entries.
        /// </summary>
        public static bool TraceInfo_Update(ref KnlSts_EncTrace traceInfo)
        {
            lock (objLock)
            {
                if (instance.traceInfoList.Count == 0) return false;

                traceInfo.Timestamp = instance.traceInfoList[0].Timestamp;
                for(int i=0;i<6;i++) {  traceInfo.CntList[i] = instance.traceInfoList[0].CntList[i]; }

                instance.traceInfoList.RemoveAt(0);
                return true;
            }
        }

        /// <summary>
        /// Takes the register snapshot, derives the stream flags and sizes, then prepares the
        /// hardware, returning false at the first failed write. In the first word, bit 31 is the
        /// HEVC flag, bit 30 the interlace flag, bits 16-28 the width and the low 16 bits the
        /// height. For example, 0x07800438 gives 1920 x 1080.
        /// </summary>
        private bool Config_Init()
        {
            dev.R32_Read(0x40020830, ref curr_data_30);
            dev.R32_Read(0x40020834, ref curr_data_34);
            dev.R32_Read(0x40020838, ref curr_data_38);
            dev.R32_Read(0x4002083C, ref curr_data_3C);

            AvCaptureEngine.IsHevc      = ((curr_data_30 & 0x80000000) == 0) ? false : true;
            AvCaptureEngine.IsInterlace = ((curr_data_30 & 0x40000000) == 0) ? false : true;

            AvCaptureEngine.Out_Width  = (int)((curr_data_30 >> 16) & 0x1FFF);
            AvCaptureEngine.Out_Height = (int)(curr_data_30 & 0xFFFF);

            AvCapUtil.Cfg.frameWidth   = (int)((curr_data_34 >> 16) & 0x1FFF);
            AvCapUtil.Cfg.frameHeight  = (int)(curr_data_34 & 0xFFFF);

            UC_FunctionCtrl.Invoke_Initiate();

            uint chk = 0x3;
            if (!dev.R32_Update(0x4002070C, chk, chk))
                return false;

            if (!dev.R32_Update(0x40020500, 0x40000, 0x40000))
                return false;

            // Writes 24 when the bit is clear and 1536 * 1024 + 24 = 1572888 when it is set.
            if ((AvCapUtil.Cfg.PIP.PIP_addrStart & 0x20000000) == 0)
            {
                if (!dev.R32_Write(0x4002091C, 24))
                    return false;
            }
            else
            {
                if (!dev.R32_Write(0x4002091C, 1536 * 1024 + 24)) //1.5m
                    return false;
            }

            // Clears bit 0 in the PIP and OSD control registers. That is the same bit the
            // *_EnableChange methods clear to disable a layer and set to enable it, so both layers
            // start off, matching the Curr_IsEnable flags reset in ThreadRun.
            dev.R32_Update(0x4002E20C, 1, 0);
            dev.R32_Update(0x4002E24C, 1, 0);

            return true;
        }

        /// <summary>
        /// Sets the USB-to-memory transfer range: the start is the buffer currently selected by
        /// PIP_IsAddr0 or by OSD_IdxImage parity, and the end is that layer's end address. It then
        /// updates bit 0 of the control register. Callers run this just before usb.SendData.
        /// </summary>
        private bool USB_to_DDR_Update(bool IsPIP = true)
        {
            uint dat0 = 0, dat1 = 0;

            if (IsPIP)
            {
                if (PIP_IsAddr0) dat0 = ImgUtil.PIP_BufAddr_0;
                else             dat0 = ImgUtil.PIP_BufAddr_1;

                dat1 = ImgUtil.PIP_BufAddr_End;
            }
            else
            {
                if (OSD_IdxImage % 2 == 0) dat0 = ImgUtil.OSD_BufAddr_0;
                else                       dat0 = ImgUtil.OSD_BufAddr_1;

                dat1 = ImgUtil.OSD_BufAddr_End;
            }

            if (!dev.R32_Write(0x40020700, dat0)) return false;
            if (!dev.R32_Write(0x40020704, dat1)) return false;

            if (!dev.R32_Update(0x40020708, 1, 1)) return false;

            return true;
        }

        /// <summary>
        /// Updates bits 4-6 (mask 7 &lt;&lt; 4) with 1 &lt;&lt; 4 and writes the frame size as
        /// (height &lt;&lt; 16) + width, so 1920 x 1080 gives 0x04380780.
        /// </summary>
        private bool Common_Init()
        {
            if (!dev.R32_Update(0x4002E20C, (7 << 4), 1 << 4))
                return false;

            if (!dev.R32_Write(0x4002E22C, (uint)((AvCapUtil.Cfg.frameHeight << 16) + AvCapUtil.Cfg.frameWidth)))
                return false;

            return true;
        }

        /// <summary>
        /// Applies the mirror (0x4000) and upside-down (0x400) bits for path 3, then for path 2,
        /// then crop and frame timing. For interlaced input it returns after path 3, so path 2,
        /// crop and FPS keep their earlier values.
        /// </summary>
        private bool Option_ConfigChange()
        {
            #region option config

            if (OPT_MIRROR_3_EN)
            {
                if (!dev.R32_Update(0x4002E150, 0x4000, 0x4000))
                    return false;
            }
            else
            {
                if (!dev.R32_Update(0x4002E150, 0x4000, 0))
                    return false;
            }

            if (OPT_USD_3_EN)
            {
                if (!dev.R32_Update(0x4002E150, 0x400, 0x400))
                    return false;
            }
            else
            {
                if (!dev.R32_Update(0x4002E150, 0x400, 0))
                    return false;
            }

            if (IsInterlace) return true;

            if (OPT_MIRROR_2_EN)
            {
                if (!dev.R32_Update(0x4002E100, 0x4000, 0x4000))
                    return false;
            }
            else
            {
                if (!dev.R32_Update(0x4002E100, 0x4000, 0))
                    return false;
            }

            if (OPT_USD_2_EN)
            {
                if (!dev.R32_Update(0x4002E100, 0x400, 0x400))
                    return false;
            }
            else
            {
                if (!dev.R32_Update(0x4002E100, 0x400, 0))
                    return false;
            }

            // High word Y or H, low word X or W. A crop of W=1280, H=720 gives 0x02D00500. The
            // same size also goes to 0x4002E104.
            if (!dev.R32_Write(0x4002E078, (uint)((OPT_Crop_Y << 16) | OPT_Crop_X)))
                return false;

            if (!dev.R32_Write(0x4002E07C, (uint)((OPT_Crop_H << 16) | OPT_Crop_W)))
                return false;

            if (!dev.R32_Write(0x4002E104, (uint)((OPT_Crop_H << 16) | OPT_Crop_W)))
                return false;



            if (OPT_FPS_US == 0) OPT_FPS_US = 1;

            if (!dev.R32_Write(0x4002E30C, (uint)((OPT_FPS_US << 16) | OPT_FPS_MS)))
                return false;
            #endregion           
            return true;
        }

        /// <summary>
        /// Always resets PIP_IsAddr0 and clears the enable bit first; with IsDisable it stops
        /// there. When enabling, it rewrites the frame size and clears bit 0. For yuy2 it sets bit
        /// 1 plus 0x700 in 0x4002E230, otherwise it clears bit 1. It then applies PIP_ConfigChange
        /// and sets the enable bit again as the last step.
        /// </summary>
        private bool PIP_EnableChange(bool IsDisable = false)
        {
            PIP_IsAddr0 = true;
            if (!dev.R32_Update(0x4002E20C, 1, 0))               return false;
            if (IsDisable) return true;

            Common_Init();

            if (!dev.R32_Update(0x4002E200, 1, 0))  return false;

            if (AvCapUtil.Cfg.PIP.OSD_mode == ALRATRO_format.yuy2)
            {
                if (!dev.R32_Update(0x4002E200, 2, 2))              return false;
                if (!dev.R32_Update(0x4002E230, 0x700, 0x700)) return false;
            }
            else
            {
                if (!dev.R32_Update(0x4002E200, 2, 0))                      return false;
            }
                        
            if (!PIP_ConfigChange()) return false;

            return dev.R32_Update(0x4002E20C, 1, 1);
        }

        /// <summary>
        /// Points the hardware at the buffer just filled and updates bit 0x10000 of 0x4002E238. The
        /// caller flips PIP_IsAddr0 only after this succeeds, so successive uploads alternate
        /// between buffers 0 and 1.
        /// </summary>
        private bool PIP_UpdateAddr()
        {
            uint dat0 = 0;
            if (PIP_IsAddr0) dat0 = ImgUtil.PIP_BufAddr_0;
            else             dat0 = ImgUtil.PIP_BufAddr_1;
            if (!dev.R32_Write(0x4002E208, dat0))                                                   return false;
            if (!dev.R32_Update(0x4002E238, 0x10000, 0x10000))            return false;

            return true;
        }

        /// <summary>
        /// With PIP_Sel_USB, the field under mask 0x70000 is set to 0 and the size comes from the
        /// config. Otherwise the field is set to 0x20000, the crop size fills both size registers
        /// and a fixed address is written. Position (posY &lt;&lt; 16) + posX and alpha are applied
        /// in both cases.
        /// </summary>
        private bool PIP_ConfigChange()
        {
            if (PIP_Sel_USB)
            {
                if (!dev.R32_Update(0x4002E200, 0x70000, 0))
                                                                                                                   return false;
                if (!dev.R32_Write(0x4002E204, (uint)((AvCapUtil.Cfg.PIP.PIP_height << 16) | AvCapUtil.Cfg.PIP.PIP_width)))
                                                                                                                   return false;
            }
            else
            {
                if (!dev.R32_Update(0x4002E200, 0x70000, 0x20000))
                                                                                                                   return false;
                if (!dev.R32_Write(0x4002E104, (uint)((OPT_Crop_H << 16) | OPT_Crop_W)))      return false;
                if (!dev.R32_Write(0x4002E204, (uint)((OPT_Crop_H << 16) | OPT_Crop_W)))  return false;
                if (!dev.R32_Write(0x4002E208, 0x02102000))                       return false;
            }
            
            if (!dev.R32_Write(0x4002E210, (uint)((AvCapUtil.Cfg.PIP.PIP_posY << 16) + AvCapUtil.Cfg.PIP.PIP_posX)))
                                                                                                                   return false;
            if (!dev.R32_Update(0x4002E20C, 0xF0000,
                               (uint)(AvCapUtil.Cfg.PIP.PIP_alpha << 16)))             return false;

            return true;
        }

        /// <summary>
        /// On a change of PIP_IsEnable it enables or disables the layer once. When the layer is
        /// enabled with USB as the source, it captures a PIP_width x PIP_height screen area
        /// starting at the mouse cursor, converts it to YUV444 bytes and uploads them.
        /// </summary>
        private void PIP_UpdateImage()
        {
            if (Curr_IsEnablePIP != PIP_IsEnable)
            {
                Curr_IsEnablePIP = PIP_IsEnable;

                if (Curr_IsEnablePIP) PIP_EnableChange(false);
                else PIP_EnableChange(true);
            }

            if (!Curr_IsEnablePIP) return;

            if (!PIP_Sel_USB) return;


            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(AvCapUtil.Cfg.PIP.PIP_width, AvCapUtil.Cfg.PIP.PIP_height, 
                                                                  System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            System.Drawing.Graphics gr = System.Drawing.Graphics.FromImage(bmp);
            gr.CopyFromScreen(Cursor.Position.X, Cursor.Position.Y, 0, 0, bmp.Size);
            byte[] yuv = Util.CaImg.BitmapToYUV(bmp, ALRATRO_OSD.YUV444, false);
            gr.Dispose();
            bmp.Dispose();

            uint size = 0;
            // A failed register write skips the rest, and PIP_IsAddr0 stays unchanged, so the same
            // buffer is used on the next pass.
            if (!USB_to_DDR_Update(true)) return;
            usb.SendData((uint)yuv.Length, yuv, ref size);


            if (!PIP_UpdateAddr()) return;
            PIP_IsAddr0 = !PIP_IsAddr0;
        }

        /// <summary>
        /// Same sequence as PIP_EnableChange for the OSD layer, with three differences:
        /// OSD_IdxImage always restarts at 0, and when enabling it also calls
        /// ImgUtil.OsdGetImg(false) and clears the field at bits 16-18.
        /// </summary>
        private bool OSD_EnableChange(bool IsDisable = false)
        {
            OSD_IdxImage = 0;
            if (!dev.R32_Update(0x4002E24C, 1, 0))               return false;
            if (IsDisable) return true;

            ImgUtil.OsdGetImg(false);

            Common_Init();

            if (!dev.R32_Update(0x4002E240, 7 << 16, 0 << 16))                    return false;
            if (!dev.R32_Update(0x4002E240, 1, 0))                 return false;

            if (AvCapUtil.Cfg.PIP.OSD_mode == ALRATRO_format.yuy2)
            {
                if (!dev.R32_Update(0x4002E240, 2, 2))              return false;
                if (!dev.R32_Update(0x4002E26C, 0x700, 0x700)) return false;
            }
            else
            {
                if (!dev.R32_Update(0x4002E240, 2, 0))                      return false;
            }

            if (!OSD_ConfigChange())                                                               return false;

            return dev.R32_Update(0x4002E24C, 1, 1);
        }

        /// <summary>
        /// OSD counterpart of PIP_UpdateAddr. It selects the buffer by OSD_IdxImage parity before
        /// the index advances, which is the same buffer USB_to_DDR_Update(false) used.
        /// </summary>
        private bool OSD_UpdateAddr()
        {
            uint dat0 = 0;

            if (OSD_IdxImage % 2 == 0)   dat0 = ImgUtil.OSD_BufAddr_0;
            else                         dat0 = ImgUtil.OSD_BufAddr_1;

            if (!dev.R32_Write(0x4002E248, dat0))                                                   return false;
            if (!dev.R32_Update(0x4002E274, 0x10000, 0x10000))            return false;

            return true;
        }

        /// <summary>
        /// Writes the OSD size, position, alpha and background alpha. It then writes the chroma
        /// key, foreground and background values, each followed by setting its enable bit (0x400,
        /// 0x100, 0x200), or clears that bit when the feature is disabled. It stops at the first
        /// failing write.
        /// </summary>
        private bool OSD_ConfigChange()
        {
            uint dat0 = 0;

            // ImgUtil.Resolution serves as both height and width, so 256 gives (256 << 16) + 256 =
            // 0x01000100.
            dat0 = (uint)ImgUtil.Resolution;
            dat0 = (dat0 << 16) + dat0;

            if (!dev.R32_Write(0x4002E244, dat0))
                return false;

            dat0 = (uint)((AvCapUtil.Cfg.PIP.OSD_posY << 16) + AvCapUtil.Cfg.PIP.OSD_posX);

            if (!dev.R32_Write(0x4002E250, dat0))  //위치
                return false;


            dat0 = (uint)(AvCapUtil.Cfg.PIP.OSD_alpha << 16);
            if (!dev.R32_Update(0x4002E24C, 0xF0000, dat0))
                return false;

            dat0 = (uint)(AvCapUtil.Cfg.PIP.OSD_alphaBackground << 20); //4bit 0~15
            if (!dev.R32_Update(0x4002E24C, 0xF00000, dat0))
                return false;


            // Each colour register takes one value in bits 0-9 (mask 0x3FF) and another in bits
            // 16-25 (mask 0x3FF0000). The maximums go in the low field and the minimums in the
            // high field.
            if (AvCapUtil.Cfg.PIP.OSD_IsEnChromaKey)
            {
                if (!dev.R32_Update(0x4002E260, 0x3FF, (uint)AvCapUtil.Cfg.PIP.OSD_ChromaKeyMaxY)) return false;  //max
                if (!dev.R32_Update(0x4002E264, 0x3FF, (uint)AvCapUtil.Cfg.PIP.OSD_ChromaKeyMaxU)) return false;
                if (!dev.R32_Update(0x4002E268, 0x3FF, (uint)AvCapUtil.Cfg.PIP.OSD_ChromaKeyMaxV)) return false;

                if (!dev.R32_Update(0x4002E260, 0x3FF0000, (uint)AvCapUtil.Cfg.PIP.OSD_ChromaKeyMinY<<16)) return false;  //min
                if (!dev.R32_Update(0x4002E264, 0x3FF0000, (uint)AvCapUtil.Cfg.PIP.OSD_ChromaKeyMinU<<16)) return false;
                if (!dev.R32_Update(0x4002E268, 0x3FF0000, (uint)AvCapUtil.Cfg.PIP.OSD_ChromaKeyMinV<<16)) return false;                

                if (!dev.R32_Update(0x4002E24C, 0x400, 0x400)) return false;
            }
            else
            {
                if (!dev.R32_Update(0x4002E24C, 0x400, 0)) return false;
            }


            // Foreground V and background Y share 0x4002E258, in its low and high fields
            // respectively.
            if (AvCapUtil.Cfg.PIP.OSD_IsEnForground)
            {
                if (!dev.R32_Update(0x4002E254, 0x3FF, (uint)AvCapUtil.Cfg.PIP.OSD_ForgroundY)) return false;
                if (!dev.R32_Update(0x4002E254, 0x3FF0000, (uint)AvCapUtil.Cfg.PIP.OSD_ForgroundU<<16)) return false;
                if (!dev.R32_Update(0x4002E258, 0x3FF, (uint)AvCapUtil.Cfg.PIP.OSD_ForgroundV)) return false;

                if (!dev.R32_Update(0x4002E24C, 0x100, 0x100)) return false;
            }
            else
            {
                if (!dev.R32_Update(0x4002E24C, 0x100, 0)) return false;
            }


            if (AvCapUtil.Cfg.PIP.OSD_IsEnBackground)
            {
                if (!dev.R32_Update(0x4002E258, 0x3FF0000, (uint)AvCapUtil.Cfg.PIP.OSD_BackgroundY<<16)) return false;
                if (!dev.R32_Update(0x4002E25C, 0x3FF, (uint)AvCapUtil.Cfg.PIP.OSD_BackgroundU)) return false;
                if (!dev.R32_Update(0x4002E25C, 0x3FF0000, (uint)AvCapUtil.Cfg.PIP.OSD_BackgroundV<<16)) return false;
                
                if (!dev.R32_Update(0x4002E24C, 0x200, 0x200)) return false; 
            }   
            else
            {
                if (!dev.R32_Update(0x4002E24C, 0x200, 0)) return false;
            }

            return true;
        }

        /// <summary>
        /// Reacts to OSD_IsEnable changes the way PIP_UpdateImage reacts to PIP_IsEnable. When the
        /// layer is enabled, it sends the current frame from ImgUtil.osdImgList over USB, switches
        /// the hardware to that buffer and advances OSD_IdxImage, wrapping to 0 at the end of the
        /// list.
        /// </summary>
        private void OSD_UpdateImage()
        {
            if (Curr_IsEnableOSD != OSD_IsEnable)
            {
                Curr_IsEnableOSD = OSD_IsEnable;
                
                if (Curr_IsEnableOSD) OSD_EnableChange(false);
                else OSD_EnableChange(true);
            }

            if (!Curr_IsEnableOSD) return;

            uint size = 0;
            if (!USB_to_DDR_Update(false)) return;
            usb.SendData((uint)ImgUtil.osdImgList[OSD_IdxImage].Length, ImgUtil.osdImgList[OSD_IdxImage], ref size);


            // The index advances only after a successful switch, so a failed write resends the
            // same frame on the next pass.
            if (!OSD_UpdateAddr()) return;

            OSD_IdxImage++;
            if (OSD_IdxImage == ImgUtil.osdImgList.Count) OSD_IdxImage = 0;
        }

        /// <summary>
        /// In demo mode it first requests a settings pass, marks both layers off, computes the
        /// buffer addresses and reads the device format. Each pass then runs the 500 ms check, the
        /// PIP and OSD uploads for progressive input, and the settings pass when ConfigChange is
        /// set, then sleeps Cfg.Delay ms. An exception ends the loop after it is logged.
        /// </summary>
        public void ThreadRun()
        {
            try
            {
                dt_500ms = DateTime.Now;

                if (AvCapUtil.Cfg.DemoMode)
                {
                    AvCaptureEngine.ConfigChange = true;
                    Curr_IsEnableOSD = false;
                    Curr_IsEnablePIP = false;

                    ImgUtil.Calc_BufferAddr();
                    Config_Init();
                }

                while (true)
                {
                    TimeEngine_500ms();

                    #region A. Demo PIP, OSD Event
                    if (AvCapUtil.Cfg.DemoMode)
                    {
                        if (!IsInterlace) 
                        {                         
                            PIP_UpdateImage();
                            OSD_UpdateImage();
                        }
                    }
                    #endregion


                    #region 1. Config 변경 코드 호출
                    if (AvCaptureEngine.ConfigChange)
                    {
                        AvCaptureEngine.ConfigChange = false;
                        if (AvCapUtil.Cfg.DemoMode)
                        {
                            AvCaptureCtrl.Invoke_ConfigChange();
                            UC_FunctionCtrl.Invoke_ConfigChange();


                            // HEVC input forces the PIP source away from USB before
                            // PIP_ConfigChange runs.
                            if (IsHevc)
                            {
                                PIP_Sel_USB = false;
                            }

                            // Interlaced input only gets the option registers; PIP and OSD are not
                            // configured, in line with the uploads skipped above.
                            if (IsInterlace)
                            {
                                Option_ConfigChange();

                            }
                            else
                            {
                                Option_ConfigChange();
                                PIP_ConfigChange();
                                OSD_ConfigChange();
                            }
                        }
                    }
                    #endregion

                    if (AvCapUtil.Cfg.Delay != 0) Thread.Sleep(AvCapUtil.Cfg.Delay);

                }    
            }
            catch (Exception ex) { log.Error(ex); }            
        }
        #endregion
    }
}

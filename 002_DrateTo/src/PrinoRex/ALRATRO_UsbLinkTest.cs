/*
 * Drives a repeated USB link test: through a register interface it checks that the device shows up
 * at USB3 and USB2 speeds and that its video streams match stored reference bitmaps. Each timer
 * tick on the UI thread runs AutoTest and then StartTest, which resets every result field, does a
 * handshake on REG_STATE and starts the background worker. bkWorker_DoWork polls for devices by
 * VID/PID and calls Worker_CheckVideo, which opens each capture device by name and waits for
 * Worker_NewFrame to compare frames. It then computes a bin and a result mask, writes REG_BINOUT,
 * steps the REG_ACTION handshake and appends a CSV row. The IsBusy flag keeps runs from
 * overlapping, and the Preview region separately lists devices, shows a live stream and saves one
 * frame.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Threading;

using log4net;
using AForge.Video;
using AForge.Video.DirectShow;

using DrateTo.Hardware;
using DrateTo.Util;

namespace DrateTo.PrinoRex
{
    public partial class ALRATRO_UsbLinkTest : FeatureCtrl
    {
        // ref folder
        private static string DocPath = CaUtil.InstallPath + "Profile_AvCapture" + Path.DirectorySeparatorChar;
        /// <summary>
        /// Read by CfgLoad and written by CfgSave; like the reference bitmaps below, it sits in a
        /// folder under CaUtil.InstallPath.
        /// </summary>
        private static string strConfigFile = DocPath + "UsbLinkConfig.xml";
        /// <summary>
        /// Reference frame for the P side. InitiateUI decodes its pixels for comparison and also
        /// keeps its first 54 raw bytes as a header for saved error images.
        /// </summary>
        private static string ImageFile_P_UVC = DocPath + "01_ALRATRO_Video_P.bmp";
        private static string ImageFile_S_UVC = DocPath + "01_ALRATRO_Video_S.bmp";

        // Logger
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// InitializeComponent must run first so the labels and buttons exist. ImageDirectory is
        /// created before any error image or preview frame can be saved there, and the static
        /// instance lets the worker thread post UI updates.
        /// </summary>
        public ALRATRO_UsbLinkTest()
        {
            InitializeComponent();
            instance = this;
            title = "ALRATRO- USB Link Test";

            TestCount = 0;
            // Error images and preview snapshots both go to an "image" folder under
            // CaUtil.LogDirectory.
            ImageDirectory = CaUtil.LogDirectory + "image" + Path.DirectorySeparatorChar;
            if (!Directory.Exists(ImageDirectory))
                Directory.CreateDirectory(ImageDirectory);
            LogInit();
            InitiateUI();
        }

        /// <summary>
        /// Stops the capture device only when one exists and is running. Clearing cam means the
        /// next video check or preview start creates a fresh device.
        /// </summary>
        public override void CancelAllTask()
        {
            try
            {
                if (cam == null) return;
                if (cam.IsRunning != true) return;
                cam.SignalToStop();
                // Dropping the reference without removing the NewFrame handler is fine here,
                // because any later use builds a new VideoCaptureDevice.
                cam = null;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        #region // define
        // Command
        private static ALRATRO_UsbLinkTest instance = null;

        // Device
        private DevCyneRo cynero = new DevCyneRo();
        /// <summary>
        /// Used only to poll for enumerated devices by VID/PID, while cynero handles kit
        /// initialization and register reads and writes.
        /// </summary>
        private DevCyneRo dev_ALRATRO = new DevCyneRo();
        /// <summary>
        /// Start and end of one worker run. LogUpdate writes their difference in milliseconds to
        /// the CSV.
        /// </summary>
        private DateTime dtS;
        private DateTime dtE;

        // Config
        private UsbLinkConfig cfg = null;
        /// <summary>
        /// Opened once per control by LogInit with AutoFlush on, so each row reaches disk as soon
        /// as LogUpdate writes it.
        /// </summary>
        StreamWriter swCmdLog = null;

        // Setting
        private bool IsBusy = false;
        /// <summary>
        /// Set in InitiateUI as fixed base constants plus cfg.OS_DETECT_USB_TIMEOUT. For example, a
        /// config value of 1000 gives U3_Timeout 4300 ms and U2_Timeout 1300 ms.
        /// </summary>
        private int U3_Timeout = 0;
        private int U2_Timeout = 0;
        private int U3_UVC_Timeout = 0;
        private int U2_UVC_Timeout = 0;
        /// <summary>
        /// Number of consecutive matching frames needed before a video comparison passes at each
        /// speed; see Worker_NewFrame.
        /// </summary>
        private int U3_VDO_CompareFrameCnt = 0;
        private int U2_VDO_CompareFrameCnt = 0;

        // Status
        private const int TEST_DELAY = 200;
        /// <summary>
        /// Increased only after a successful handshake in StartTest. It appears in the label, the
        /// CSV, the UI summary and, as six digits, in error image file names.
        /// </summary>
        private int TestCount = 0;
        /// <summary>
        /// Set by Worker_ErrorHandle when a register access failed. The next StartTest calls
        /// ReinitiateKit, which clears it and reinitializes the kit.
        /// </summary>
        private bool IsI2CError = false;
        private string ImageDirectory = "";

        // UI Text
        private const string STR_TestCount = "Test Count : ";
        private const string STR_FwVersion = "Firmware Version : ";
        private const string STR_TestStart = "Start Test";
        private const string STR_TestStop = "Stop Test";
        private const string STR_LastLog = "Last Log: ";

        // Firmware
        private const int FW_RESPONSE_TIME = 100;
        /// <summary>
        /// StartTest polls REG_STATE every 50 ms until the device reports init; past this many
        /// milliseconds it gives up for this tick.
        /// </summary>
        private const int FW_INIT_TIMEOUT = 500;
        /// <summary>
        /// REG_FW_VER is valid only when its top byte, taken with STATE_HOST_MSK, equals this
        /// prefix.
        /// </summary>
        private const uint VER_PREFIX = 0xE1000000;

        //err definition
        private const int U3_TIMEOUT = 3300;
        /// <summary>
        /// Base wait in milliseconds for devices to enumerate; InitiateUI adds the configured OS
        /// detection time.
        /// </summary>
        private const int U2_TIMEOUT = 300;

        // register definition
        private const ushort VID = 0xE000;
        /// <summary>
        /// Product IDs polled with FindDevice: P side and S side, each at USB2 and USB3.
        /// </summary>
        private const ushort PID_PU2 = 0x0001;
        private const ushort PID_PU3 = 0x0002;
        private const ushort PID_SU2 = 0x0003;
        private const ushort PID_SU3 = 0x0004;
        /// <summary>
        /// Registers accessed through cynero. REG_STATE carries the start handshake, REG_CONFIG the
        /// side options and 4-bit fields, REG_BINOUT the written-and-verified result, and
        /// REG_ACTION the commands sent in sequence.
        /// </summary>
        private const uint REG_FW_VER = 0x40020800;
        private const uint REG_STATE = 0x40020820;
        private const uint REG_CONFIG = 0x40020824;
        private const uint REG_BINOUT = 0x40020828;
        private const uint REG_ACTION = 0x4002082C;

        /// <summary>
        /// Per-run values. StartTest zeroes them, and LogUpdate and the UI summary report them.
        /// </summary>
        private uint u32FwVer = 0;
        private uint u32State = 0;
        /// <summary>
        /// Four 4-bit fields read back from REG_CONFIG after the bin is written.
        /// </summary>
        private uint PU3cfg = 0;
        private uint PU3try = 0;
        private uint SU3cfg = 0;
        private uint SU3try = 0;
        /// <summary>
        /// Frames received per stream in Worker_CheckVideo_Data; a count stays 0 when that stream
        /// was never opened.
        /// </summary>
        private uint PU3FrmCnt = 0;
        private uint PU2FrmCnt = 0;
        private uint SU3FrmCnt = 0;
        private uint SU2FrmCnt = 0;
        private int BinOutRst = 0;
        /// <summary>
        /// 12-bit pass mask placed in the low 16 bits of REG_BINOUT, with the bin number above it.
        /// </summary>
        private UInt16 RstAll = 0;

        //Test State
        private const uint STATE_DEV_INIT   = 0x000000E0;
        /// <summary>
        /// After ACT_BIN_OUT, the low byte of REG_STATE must equal this or the run fails with a
        /// state error.
        /// </summary>
        private const uint STATE_DEV_END    = 0x000000E1;
        private const uint STATE_DEV_MSK    = 0x000000FF;
        /// <summary>
        /// The host byte of REG_STATE must be zero before the handshake. Once the device byte reads
        /// STATE_DEV_INIT, the host ORs this value in, so 0x000000E0 becomes 0xA00000E0.
        /// </summary>
        private const uint STATE_HOST_INIT  = 0xA0000000;
        private const uint STATE_HOST_MSK   = 0xFF000000;
        /// <summary>
        /// Commands written to REG_ACTION during a run: FORCE_U2 only when the USB2 phase runs,
        /// then BIN_OUT, then BIN_OUT_READY.
        /// </summary>
        private const uint ACT_FORCE_U2     = 0xA1A1A1A1;
        private const uint ACT_BIN_OUT      = 0xB2B2B2B2;
        private const uint ACT_BIN_OUT_READY = 0xC3C3C3C3;
        private const uint ACT_DONE         = 0xEEEEEEEE;

        /// <summary>
        /// Bits of REG_CONFIG read at the start of each worker run: bit 31 limits the P side to
        /// USB2 only, and bit 30 adds the S side to the test.
        /// </summary>
        private const uint CFG_PSIDE_U2_ONLY        = 0x80000000;
        private const uint CFG_SSIDE_ENABLE         = 0x40000000;

        /// <summary>
        /// AutoTestCntCfg, IsAutoTest and IsSaveErrImg are copied from the UI when the test starts,
        /// so edits made during a test have no effect until the next start.
        /// </summary>
        int AutoTestCnt = 0;
        int AutoTestCntCfg = 0;
        Boolean IsAutoTest = false;
        Boolean IsSaveErrImg = false;

        // Use Config
        private Boolean IsPSideU2Only = false;
        private Boolean IsSSideEnable = false;

        /// <summary>
        /// Each _Rst flag records a pass and its DONE_ partner records that the step was attempted.
        /// Reports print OK or NG when DONE_ is set and a dash otherwise.
        /// </summary>
        private Boolean U2_P_USB_Rst = false;
        private Boolean U2_S_USB_Rst = false;
        private Boolean U3_P_USB_Rst = false;
        private Boolean U3_S_USB_Rst = false;
        private Boolean U2_P_VDO_CMP_Rst = false;
        private Boolean U2_S_VDO_CMP_Rst = false;
        private Boolean U3_P_VDO_CMP_Rst = false;
        private Boolean U3_S_VDO_CMP_Rst = false;
        private Boolean U2_P_VDO_OUT_Rst = false;
        private Boolean U2_S_VDO_OUT_Rst = false;
        private Boolean U3_P_VDO_OUT_Rst = false;
        private Boolean U3_S_VDO_OUT_Rst = false;
        private Boolean DONE_U2_P_USB = false;
        private Boolean DONE_U2_S_USB = false;
        private Boolean DONE_U3_P_USB = false;
        private Boolean DONE_U3_S_USB = false;
        private Boolean DONE_U2_P_VDO_CMP = false;
        private Boolean DONE_U2_S_VDO_CMP = false;
        private Boolean DONE_U3_P_VDO_CMP = false;
        private Boolean DONE_U3_S_VDO_CMP = false;
        private Boolean DONE_U2_P_VDO_OUT = false;
        private Boolean DONE_U2_S_VDO_OUT = false;
        private Boolean DONE_U3_P_VDO_OUT = false;
        private Boolean DONE_U3_S_VDO_OUT = false;

        /// <summary>
        /// Lets Worker_ErrorHandle record the end time only once per run, so a later error does not
        /// move it.
        /// </summary>
        private bool dtE_IsUpdate = false;
        private string strDateTime_Start = "";
        private string strDateTime_End = "";

        /// <summary>
        /// P and S frame sizes. Buffers hold 24-bit pixels, so the P side needs 24,883,200 bytes.
        /// </summary>
        private const int P_Width = 3840;       //3840 * 2160 * 3 = 24,883,200 bytes
        private const int P_Height = 2160;
        private const int S_Width = 1792;       //1792 * 482 * 3 = 2,591,232 bytes
        private const int S_Height = 482;

        /// <summary>
        /// Compared for exact equality with DirectShow video input device names to pick the capture
        /// device.
        /// </summary>
        private const string Name_P_UVC = "ALRATRO Video _P";      // UVC 名稱
        private const string Name_S_UVC = "ALRATRO Video _S";    // UVC 名稱

        /// <summary>
        /// Shared between the worker thread, which polls IsVdoReady, and the capture thread, which
        /// runs Worker_NewFrame and sets these fields. Worker_CheckVideo_Data resets them before
        /// each stream is opened.
        /// </summary>
        private uint VdoFrameCnt = 0;
        private Boolean VdoFrameCmpRst = false;
        private Boolean IsVdoReady = false;
        private int UVC_Timeout = 0;
        private int VdoFrameCnt_NeedCompare = 0;

        // Compare to Image
        byte[] DataBuf_VDO;
        /// <summary>
        /// Point at the P-side or S-side working buffer and reference buffer for the stream being
        /// checked. Worker_NewFrame fills the first and compares it with the second.
        /// </summary>
        byte[] DataBuf_VDO_GoldenData;
        /// <summary>
        /// Allocated once at full frame size and reused every run. The P-side and S-side checks at
        /// both speeds share these buffers.
        /// </summary>
        byte[] DataBuf_VDO_P = new byte[P_Width * P_Height * 3];    // 24883200
        byte[] DataBuf_VDO_S = new byte[S_Width * S_Height * 3];     // 2591232
        byte[] DataBuf_VDO_P_GoldenData = new byte[P_Width * P_Height * 3];
        byte[] DataBuf_VDO_S_GoldenData = new byte[S_Width * S_Height * 3];
        /// <summary>
        /// First 54 bytes of each reference file. SaveErrorImage writes these bytes before the raw
        /// pixels so the dump opens as a bitmap.
        /// </summary>
        byte[] DataBuf_VDO_P_GoldenData_Hdr = new byte[54];
        byte[] DataBuf_VDO_S_GoldenData_Hdr = new byte[54];

        /// <summary>
        /// IsKeepBmp asks Cam_NewFrame to save the next preview frame under strVdoName.
        /// </summary>
        Boolean IsKeepBmp = false;
        string strVdoName = "";
        // Capture From Camera
        VideoCaptureDevice cam = null;
        /// <summary>
        /// Rebuilt by UpdateVideoCaptureDevice and by every video check. btnStreamOn indexes into
        /// it with the combo box's SelectedIndex.
        /// </summary>
        FilterInfoCollection usbWebcams = null;
        #endregion

        /// <summary>
        /// CfgLoad runs first. If the config could not be read, cfg stays null, the first use of it
        /// throws, and the catch skips the rest of setup, including loading the reference images.
        /// </summary>
        private void InitiateUI()
        {
            try
            {
                CfgLoad();
                // init
                lab_TestCount.Text = STR_TestCount + TestCount.ToString();
                lab_FwVer.Text = STR_FwVersion;
                lab_Note.Text = "";
                btn_ReadVersion.Enabled = true;
                btn_StartTest.Enabled = true;
                btn_StartTest.Text = STR_TestStart;
                lab_Testing.Visible = false;
                lab_BinOut.Text = STR_LastLog;

                chk_AutoTest.Checked = cfg.AUTO_TEST;
                numUD_AutoTestCnt.Value = cfg.AUTO_TEST_CNT;

                // Example: with OS_DETECT_USB_TIMEOUT = 500, U3 polling may last 3800 ms and U2
                // polling 800 ms.
                U3_Timeout = U3_TIMEOUT + cfg.OS_DETECT_USB_TIMEOUT;
                U2_Timeout = U2_TIMEOUT + cfg.OS_DETECT_USB_TIMEOUT;
                U3_UVC_Timeout = cfg.U3_UVC_TIMEOUT;
                U2_UVC_Timeout = cfg.U2_UVC_TIMEOUT;
                U3_VDO_CompareFrameCnt = cfg.U3_VDO_COMPARE_FRAME_CNT;
                U2_VDO_CompareFrameCnt = cfg.U2_VDO_COMPARE_FRAME_CNT;
                log.InfoFormat("U3_Timeout={0}, U2_Timeout={1}", U3_Timeout, U2_Timeout);
                log.InfoFormat("U3_UVC_Timeout={0}, U2_UVC_Timeout={1}", U3_UVC_Timeout, U2_UVC_Timeout);
                log.InfoFormat("U3_VDO_CompareFrameCnt={0}, U2_VDO_CompareFrameCnt={1}", U3_VDO_CompareFrameCnt, U2_VDO_CompareFrameCnt);

                picBoxUvcFrame.SizeMode = PictureBoxSizeMode.StretchImage;
                // Fills the preview combo box and usbWebcams before the user can press Start.
                UpdateVideoCaptureDevice();

                // Compare Init
                Bitmap2ByteArray((Bitmap)System.Drawing.Image.FromFile(ImageFile_P_UVC), DataBuf_VDO_P_GoldenData);
                // Decodes both reference bitmaps into raw 24-bit pixel buffers, so each frame
                // check is a plain byte comparison.
                Bitmap2ByteArray((Bitmap)System.Drawing.Image.FromFile(ImageFile_S_UVC), DataBuf_VDO_S_GoldenData);

                // Opened with FileShare.ReadWrite and read raw, because only the leading header
                // bytes are needed, not decoded pixels.
                Stream stream = File.Open(ImageFile_P_UVC, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                stream.Read(DataBuf_VDO_P_GoldenData_Hdr, 0, DataBuf_VDO_P_GoldenData_Hdr.Length);
                stream.Close();
                stream = File.Open(ImageFile_S_UVC, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                stream.Read(DataBuf_VDO_S_GoldenData_Hdr, 0, DataBuf_VDO_S_GoldenData_Hdr.Length);
                stream.Close();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
        /// <summary>
        /// Copies a bitmap's pixels into dataBuf as 24-bit data. It locks the bitmap as 24bpp and
        /// copies Width*Height*3 bytes from Scan0, then unlocks it. On any exception it zeroes the
        /// buffer, so a later comparison against it fails.
        /// </summary>
        private void Bitmap2ByteArray(Bitmap bmp, byte[] dataBuf)
        {
            try
            {
                BitmapData data1 = bmp.LockBits(
                    new Rectangle(0, 0, bmp.Width, bmp.Height),
                    ImageLockMode.ReadOnly,
                    PixelFormat.Format24bppRgb);
                // Treats the rows as packed. At the sizes used, the row stride already is width*3:
                // 3840*3 = 11520 and 1792*3 = 5376, both multiples of 4, so no row padding is
                // skipped.
                System.Runtime.InteropServices.Marshal.Copy(data1.Scan0, dataBuf, 0, data1.Width * data1.Height * 3);
                bmp.UnlockBits(data1);
            }
            catch (Exception ex)
            {
                // A partial copy must not look like a good frame, so the whole buffer is zeroed.
                Array.Clear(dataBuf, 0, dataBuf.Length);
                log.Error(ex);
            }
        }
        /// <summary>
        /// Replaces cfg with the deserialized UsbLinkConfig. On a missing or invalid file the error
        /// is only logged and cfg keeps its earlier value, which is null at startup.
        /// </summary>
        private void CfgLoad()
        {
            try
            {
                using (var reader = XmlReader.Create(strConfigFile))
                {
                    var Serializer = new XmlSerializer(typeof(UsbLinkConfig));
                    cfg = (UsbLinkConfig)Serializer.Deserialize(reader);
                    reader.Close();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Writes cfg back as UTF-16 XML indented by two spaces, overwriting the config file;
        /// errors are logged, not thrown.
        /// </summary>
        public void CfgSave()
        {
            try
            {
                var settings = new XmlWriterSettings();
                //宣告format的編碼
                settings.Encoding = System.Text.Encoding.Unicode;
                //縮排方式，讓編輯方式一行一行的
                settings.Indent = true;
                //縮排的space數
                settings.IndentChars = "  ";
                using (var writer = XmlWriter.Create(strConfigFile, settings))
                {
                    var Serializer = new XmlSerializer(cfg.GetType());
                    Serializer.Serialize(writer, cfg);
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
        private void LogInit()
        {
            // A new CSV named with the control's creation time is created for each control
            // instance; passing false overwrites any file with the same name.
            swCmdLog = new StreamWriter(CaUtil.LogDirectory + String.Format("Quark_USB_Link_Test_{0}.csv", DateTime.Now.ToString("yyyyMMdd_HHmmss")), false);
            swCmdLog.AutoFlush = true;
            // The column order here must match the order of the writes in LogUpdate, one value per
            // column.
            swCmdLog.Write("DateTime_Start, DateTime_End, Time(ms), Test Count, FW Version, Note, P-Side U2 Only, S-Side Enable, BIN,");
            swCmdLog.Write("PU3_CFG, PU3_TRY, SU3_CFG, SU3_TRY, PU3F, PU2F, SU3F, SU2F, ");
            swCmdLog.Write("U3_P_USB, U3_P_VDO_OUT, U3_P_VDO_CMP, U3_S_USB, U3_S_VDO_OUT, U3_S_VDO_CMP, U2_P_USB, U2_P_VDO_OUT, U2_P_VDO_CMP, U2_S_USB, U2_S_VDO_OUT, U2_S_VDO_CMP");
            swCmdLog.WriteLine();
        }
        /// <summary>
        /// Appends one CSV row per run. Duration is dtE minus dtS, the firmware version is printed
        /// as eight hex digits, and strErr goes into the Note column.
        /// </summary>
        private void LogUpdate(String strErr = "")
        {
            double ms;
            // Calculate
            ms = dtE.Subtract(dtS).TotalMilliseconds;

            swCmdLog.Write("{0}, {1}, {2}, {3}, {4:X8}, {5}, {6}, {7}, {8}, ", strDateTime_Start, strDateTime_End, (int)ms, TestCount, u32FwVer, strErr, 
                (IsPSideU2Only ? "Y" : "N"), (IsSSideEnable ? "Y" : "N"), BinOutRst);
            swCmdLog.Write("{0}, {1}, {2}, {3}, ", PU3cfg, PU3try, SU3cfg, SU3try);
            swCmdLog.Write("{0}, {1}, {2}, {3}, ", PU3FrmCnt, PU2FrmCnt, SU3FrmCnt, SU2FrmCnt);
            
            // Each result column prints OK or NG only when its step was attempted, and a dash
            // otherwise.
            swCmdLog.Write("{0}, ", DONE_U3_P_USB ? (U3_P_USB_Rst ? "OK" : "NG") : "-");
            swCmdLog.Write("{0}, ", DONE_U3_P_VDO_OUT ? (U3_P_VDO_OUT_Rst ? "OK" : "NG") : "-");
            swCmdLog.Write("{0}, ", DONE_U3_P_VDO_CMP ? (U3_P_VDO_CMP_Rst ? "OK" : "NG") : "-");
            swCmdLog.Write("{0}, ", DONE_U3_S_USB ? (U3_S_USB_Rst ? "OK" : "NG") : "-");
            swCmdLog.Write("{0}, ", DONE_U3_S_VDO_OUT ? (U3_S_VDO_OUT_Rst ? "OK" : "NG") : "-");
            swCmdLog.Write("{0}, ", DONE_U3_S_VDO_CMP ? (U3_S_VDO_CMP_Rst ? "OK" : "NG") : "-");

            swCmdLog.Write("{0}, ", DONE_U2_P_USB ? (U2_P_USB_Rst ? "OK" : "NG") : "-");
            swCmdLog.Write("{0}, ", DONE_U2_P_VDO_OUT ? (U2_P_VDO_OUT_Rst ? "OK" : "NG") : "-");
            swCmdLog.Write("{0}, ", DONE_U2_P_VDO_CMP ? (U2_P_VDO_CMP_Rst ? "OK" : "NG") : "-");
            swCmdLog.Write("{0}, ", DONE_U2_S_USB ? (U2_S_USB_Rst ? "OK" : "NG") : "-");
            swCmdLog.Write("{0}, ", DONE_U2_S_VDO_OUT ? (U2_S_VDO_OUT_Rst ? "OK" : "NG") : "-");
            swCmdLog.Write("{0}, ", DONE_U2_S_VDO_CMP ? (U2_S_VDO_CMP_Rst ? "OK" : "NG") : "-");

            swCmdLog.WriteLine();
        }

        /// <summary>
        /// Prefixes the time, logs the note and shows it. Update() repaints at once because
        /// StartTest calls this from loops on the UI thread, where no paint message is handled
        /// until the loop ends.
        /// </summary>
        private void UpdateNote(String strNote)
        {
            strNote = String.Format("[{0}]  {1}", DateTime.Now.ToString("HH:mm:ss.f"), strNote);
            log.Info(strNote);
            lab_Note.Text = strNote;
            tableLayoutPanel.Update();
        }

        /// <summary>
        /// Reinitializes the kit only after a register error was flagged. If that fails, it clicks
        /// Start/Stop, which stops the running timer, and returns false so StartTest aborts.
        /// </summary>
        private bool ReinitiateKit()
        {
            if (!IsI2CError)
                return true;

            IsI2CError = false;
            log.InfoFormat("Reinitialize Kit");
            if (!cynero.InitiateKit())
            {
                UpdateNote("Reinitiate Kit Error");
                btn_StartTest.PerformClick();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs on the UI thread for each timer tick. It clears all per-run results, then checks
        /// that the device is present, recovers from earlier errors, validates the firmware and
        /// does the REG_STATE handshake. Only after all of that does it hand off to the background
        /// worker; any early return leaves the worker idle and the next tick tries again.
        /// </summary>
        private void StartTest()
        {
            try
            {
                u32FwVer = 0;
                u32State = 0;
                PU3cfg = 0;
                PU3try = 0;
                SU3cfg = 0;
                SU3try = 0;
                PU3FrmCnt = 0;
                PU2FrmCnt = 0;
                SU3FrmCnt = 0;
                SU2FrmCnt = 0;
                BinOutRst = 0;
                RstAll = 0;
                IsPSideU2Only = false;
                IsSSideEnable = false;
                U2_P_USB_Rst = false;
                U2_S_USB_Rst = false;
                U3_P_USB_Rst = false;
                U3_S_USB_Rst = false;
                U2_P_VDO_OUT_Rst = false;
                U2_S_VDO_OUT_Rst = false;
                U3_P_VDO_OUT_Rst = false;
                U3_S_VDO_OUT_Rst = false;
                U2_P_VDO_CMP_Rst = false;
                U2_S_VDO_CMP_Rst = false;
                U3_P_VDO_CMP_Rst = false;
                U3_S_VDO_CMP_Rst = false;
                DONE_U2_P_USB = false;
                DONE_U2_S_USB = false;
                DONE_U3_P_USB = false;
                DONE_U3_S_USB = false;
                DONE_U2_P_VDO_OUT = false;
                DONE_U2_S_VDO_OUT = false;
                DONE_U3_P_VDO_OUT = false;
                DONE_U3_S_VDO_OUT = false;
                DONE_U2_P_VDO_CMP = false;
                DONE_U2_S_VDO_CMP = false;
                DONE_U3_P_VDO_CMP = false;
                DONE_U3_S_VDO_CMP = false;
                dtE_IsUpdate = false;
                strDateTime_Start = "";
                strDateTime_End = "";

                log.InfoFormat("-------------------------------------------------------------- StartTest");

                // A missing device stops the whole test instead of retrying on the next tick.
                if (!DevCyneRo.CyneRoIsExist)
                {
                    UpdateNote("CyneRo Device Remove");
                    btn_StartTest.PerformClick();
                    return;
                }

                if (!ReinitiateKit())
                    return;

                // The REG_FW_VER read and the prefix check end the tick quietly on failure, with
                // no note and no stop, so the next tick retries.
                UpdateNote("Wait for Ready");
                // Read Firmware Version, Make Sure FW is Existed
                if (!cynero.ALRATRO_I2CM_RegRead(REG_FW_VER, ref u32FwVer))
                {
                    return;
                }
                log.InfoFormat("REG_FW_VER={0:X8}", u32FwVer);
                // Only the top byte is checked: any value 0xE1xxxxxx passes.
                if ((u32FwVer & STATE_HOST_MSK) != VER_PREFIX)
                {
                    return;
                }
                DateTime dtTest = DateTime.Now;
                // Polls REG_STATE. Any host bits already set end this tick; an exact device-init
                // value is answered with the host-init bits; otherwise the loop waits 50 ms until
                // FW_INIT_TIMEOUT has passed.
                while (true)
                {
                    // Read Firmware Current Status
                    if (!cynero.ALRATRO_I2CM_RegRead(REG_STATE, ref u32State))
                    {
                        return;
                    }
                    if ((u32State & STATE_HOST_MSK) != 0x00)
                    {
                        return;
                    }
                    // The state must equal STATE_DEV_INIT exactly, with all other bits zero,
                    // before the host claims it.
                    if (u32State == STATE_DEV_INIT)
                    {
                        uint u32RegValue = u32State | STATE_HOST_INIT;
                        log.InfoFormat("write REG_STATE={0:X8}", u32RegValue);
                        if (!cynero.ALRATRO_I2CM_RegWrite(REG_STATE, u32RegValue))
                        {
                            return;
                        }
                        UpdateNote("Start USB test");
                        break;
                    }

                    // At 50 ms per poll, about ten reads happen before this 500 ms limit is
                    // reached.
                    if (DateTime.Now.Subtract(dtTest).TotalMilliseconds > FW_INIT_TIMEOUT)
                    {
                        UpdateNote("Check State Timeout");
                        return;
                    }

                    System.Threading.Thread.Sleep(50);
                }

                // IsBusy is set before the worker starts, so the next 200 ms tick cannot start a
                // second run in the gap before bkWorker reports busy.
                TestCount++;
                lab_TestCount.Text = STR_TestCount + TestCount.ToString();
                IsBusy = true;
                bkWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
        /// <summary>
        /// Runs before each StartTest. Outside auto mode, or once AutoTestCnt reaches the
        /// configured count, it returns true without touching registers. Otherwise it counts up,
        /// performs three masked register updates and waits one second. Only a failure of the first
        /// two returns false, which makes the tick stop the test.
        /// </summary>
        private Boolean AutoTest()
        {
            if (!IsAutoTest) return true;
            if (!(AutoTestCnt < AutoTestCntCfg)) return true;
            AutoTestCnt++;
            MsgView.LogMsgTime("AutoTestCount : {0}/{1}", AutoTestCnt, AutoTestCntCfg);
            if(!cynero.ALRATRO_I2CM_RegUpdate(0x40020080, 0xFF00, 0x0000)) return false;
            if (!cynero.ALRATRO_I2CM_RegUpdate(0x40020078, 0x01, 0x0000)) return false;

            cynero.ALRATRO_I2CM_RegUpdate(0x40020240, 0x01, 0x01);
            Thread.Sleep(1000);

            return true;
        }
        /// <summary>
        /// Called on the worker thread for any failed step. It fixes the end time once, flags
        /// register failures so the next StartTest reinitializes the kit, and writes a CSV row with
        /// the message. It then posts the UI update, because controls cannot be touched from this
        /// thread.
        /// </summary>
        private void Worker_ErrorHandle(String strErr, Boolean i2cError = false)
        {
            if (!dtE_IsUpdate)
            {
                dtE = DateTime.Now;
                strDateTime_End = dtE.ToString("yyyyMMdd_HHmmss.fff");
                dtE_IsUpdate = true;
            }

            if (i2cError)
            {
                IsI2CError = true;
            }
            log.Error(strErr);
            LogUpdate(strErr);
            instance.BeginSafeInvoke(() => {
                lab_BinOut.Text = STR_LastLog + String.Format("TestCount={0} \n{1}", TestCount, strErr); 
                UpdateNote(String.Format("Error- {0}", strErr)); 
            });
        }
        /// <summary>
        /// Dumps the last captured frame as a bitmap named with the time, the six-digit TestCount,
        /// the side and the speed, for example ..._000042_P_U3.bmp. The reference header is written
        /// first, then the raw pixels from DataBuf_VDO.
        /// </summary>
        private void SaveErrorImage(Boolean IsPSide, Boolean IsU3)
        {
            try
            {
                Stream stream = File.Open(
                                String.Format("{0}{1}_{2:000000}_{3}_{4}.bmp",
                                    ImageDirectory, DateTime.Now.ToString("yyyyMMdd_HHmmss"), TestCount, (IsPSide ? "P" : "S"), (IsU3 ? "U3" : "U2")),
                                FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                // add header
                if (IsPSide)
                    stream.Write(DataBuf_VDO_P_GoldenData_Hdr, 0, DataBuf_VDO_P_GoldenData_Hdr.Length);
                else
                    stream.Write(DataBuf_VDO_S_GoldenData_Hdr, 0, DataBuf_VDO_S_GoldenData_Hdr.Length);
                // get data
                stream.Write(DataBuf_VDO, 0, DataBuf_VDO.Length);
                stream.Close();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Used when a video check times out: it stops the device and unhooks the frame handler so
        /// a late frame cannot change shared state during the next check.
        /// </summary>
        private void CapDeviceCleanUp()
        {
            try
            {
                if (cam == null) return;
                cam.SignalToStop();
                cam.NewFrame -= new AForge.Video.NewFrameEventHandler(Worker_NewFrame);
                cam = null;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
        /// <summary>
        /// Checks one stream, P or S side at U3 or U2, and writes the results through the ref
        /// flags. DONE_VDO_OUT is set at once, so a device that is missing or silent is reported NG
        /// rather than untested. If a frame result arrives, the output is marked a pass and the
        /// comparison result, frame count and optional error image are recorded. It returns the
        /// comparison result, or false on timeout or when no device has that name.
        /// </summary>
        private Boolean Worker_CheckVideo_Data(
               Boolean IsPSide, Boolean IsU3, string strName, byte[] buf, byte[] buf_GoldenData,
               ref Boolean DONE_VDO_OUT, ref Boolean VDO_OUT_Rst, ref Boolean DONE_VDO_CMP, ref Boolean VDO_CMP_Rst,ref uint VDO_FrmCnt)
        {
            try
            {
                String str = String.Format("CheckVideo_Data_{0}_{1}", (IsPSide) ? "P" : "S", (IsU3) ? "U3" : "U2" );
                log.InfoFormat(str);

                VdoFrameCnt = 0;
                VdoFrameCmpRst = false;
                IsVdoReady = false;
                // UVC_Timeout and VdoFrameCnt_NeedCompare are chosen by speed before the capture
                // starts, because Worker_NewFrame reads them on the capture thread.
                UVC_Timeout = (IsU3 ? U3_UVC_Timeout : U2_UVC_Timeout);
                VdoFrameCnt_NeedCompare = (IsU3 ? U3_VDO_CompareFrameCnt : U2_VDO_CompareFrameCnt);
                DataBuf_VDO = buf;
                DataBuf_VDO_GoldenData = buf_GoldenData;
                DONE_VDO_OUT = true;
                
                // Clearing the buffer keeps a frame left over from an earlier run or stream from
                // matching by accident.
                Array.Clear(DataBuf_VDO, 0, DataBuf_VDO.Length);
                // bring webcam online
                usbWebcams = new FilterInfoCollection(FilterCategory.VideoInputDevice);
                // The device list is rebuilt here because the device re-enumerates between phases.
                // Only the first device whose name matches exactly is used, since the loop returns
                // from inside.
                for (int i = 0; i < usbWebcams.Count; i++)
                {
                    if (strName != usbWebcams[i].Name)
                        continue;
                    // Start Webcam
                    cam = new VideoCaptureDevice(usbWebcams[i].MonikerString);
                    cam.NewFrame += new AForge.Video.NewFrameEventHandler(Worker_NewFrame);
                    cam.Start();
                    DateTime dtUVC = DateTime.Now;
                    while (true)
                    {
                        // Set by Worker_NewFrame on the capture thread. By then VdoFrameCnt and
                        // VdoFrameCmpRst hold their final values for this stream.
                        if (IsVdoReady)
                        {
                            VDO_OUT_Rst = true;
                            DONE_VDO_CMP = true;
                            log.InfoFormat("IsVdoReady_{0}ms", DateTime.Now.Subtract(dtUVC).TotalMilliseconds);
                            VDO_FrmCnt = VdoFrameCnt;
                            VDO_CMP_Rst = VdoFrameCmpRst;
                            if (IsSaveErrImg && !VDO_CMP_Rst)
                            {
                                SaveErrorImage(IsPSide, IsU3);
                            }
                            return VDO_CMP_Rst;
                        }

                        // When no frame result arrives within UVC_Timeout ms, the output and
                        // comparison stay NG and the frame count stays 0.
                        if (DateTime.Now.Subtract(dtUVC).TotalMilliseconds > UVC_Timeout)
                        {
                            CapDeviceCleanUp();
                            log.InfoFormat("VDO Timeout");
                            return false;
                        }
                        System.Threading.Thread.Sleep(20);
                    }
                }
                // Reached only when no device matched strName; the stream was never opened.
                return false;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Runs on the capture thread for each frame. It copies the frame into DataBuf_VDO,
        /// compares it with the reference and counts it, and keeps capturing while frames match and
        /// fewer than the required count have arrived. Example with 3 required: frames 1 and 2
        /// match and return early, and frame 3 ends the check as a pass. If frame 2 differs, the
        /// check ends as a fail with a count of 2.
        /// </summary>
        private void Worker_NewFrame(object sender, AForge.Video.NewFrameEventArgs eventArgs)
        {
            try
            {
                log.Info("Worker_NewFrame");
                using (Bitmap frame = (Bitmap)eventArgs.Frame.Clone())
                    Bitmap2ByteArray(frame, DataBuf_VDO);
                VdoFrameCmpRst = CaUtil.UnSafeEquals(DataBuf_VDO, DataBuf_VDO_GoldenData);
                VdoFrameCnt++;
                if (VdoFrameCmpRst && VdoFrameCnt < VdoFrameCnt_NeedCompare) 
                    return;
                // The ready flag is raised before the device is stopped, so the polling loop stops
                // waiting even if stopping throws.
                IsVdoReady = true;
                cam.SignalToStop();
                cam.NewFrame -= new AForge.Video.NewFrameEventHandler(Worker_NewFrame);
                cam = null;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return;
            }
        }
        /// <summary>
        /// Checks video only for streams whose USB device was found and that have not been checked
        /// yet, in the order P U3, P U2, S U3, S U2. The worker calls it after each phase, so each
        /// stream is checked at most once; a U2 device already found during the U3 phase is checked
        /// in the first call.
        /// </summary>
        private void Worker_CheckVideo()
        {
            // start at u3 first
            if (U3_P_USB_Rst && (!DONE_U3_P_VDO_OUT))
            {
                // The P-side checks at U3 and U2 share one buffer and one reference but write
                // separate flags and frame counts; the S-side checks do the same.
                Worker_CheckVideo_Data(true, true, Name_P_UVC, DataBuf_VDO_P, DataBuf_VDO_P_GoldenData,
                                        ref DONE_U3_P_VDO_OUT, ref U3_P_VDO_OUT_Rst, ref DONE_U3_P_VDO_CMP, ref U3_P_VDO_CMP_Rst, ref PU3FrmCnt);
            }
            if (U2_P_USB_Rst && (!DONE_U2_P_VDO_OUT))
            {
                Worker_CheckVideo_Data(true, false, Name_P_UVC, DataBuf_VDO_P, DataBuf_VDO_P_GoldenData,
                                        ref DONE_U2_P_VDO_OUT, ref U2_P_VDO_OUT_Rst, ref DONE_U2_P_VDO_CMP, ref U2_P_VDO_CMP_Rst, ref PU2FrmCnt);
            }
            if (U3_S_USB_Rst && (!DONE_U3_S_VDO_OUT))
            {
                Worker_CheckVideo_Data(false, true, Name_S_UVC, DataBuf_VDO_S, DataBuf_VDO_S_GoldenData,
                                        ref DONE_U3_S_VDO_OUT, ref U3_S_VDO_OUT_Rst, ref DONE_U3_S_VDO_CMP, ref U3_S_VDO_CMP_Rst, ref SU3FrmCnt);
            }
            if (U2_S_USB_Rst && (!DONE_U2_S_VDO_OUT))
            {
                Worker_CheckVideo_Data(false, false, Name_S_UVC, DataBuf_VDO_S, DataBuf_VDO_S_GoldenData,
                                        ref DONE_U2_S_VDO_OUT, ref U2_S_VDO_OUT_Rst, ref DONE_U2_S_VDO_CMP, ref U2_S_VDO_CMP_Rst, ref SU2FrmCnt);
            }
        }

        /// <summary>
        /// Runs on the background thread. It reads REG_CONFIG for the side options, polls for U3
        /// devices and checks their video, then may force USB2 and repeat for U2. It encodes the
        /// bin and mask into REG_BINOUT and verifies them, then finishes the REG_ACTION and
        /// REG_STATE handshake. Every failure goes through Worker_ErrorHandle and returns early,
        /// and IsBusy is cleared in the finally on every path.
        /// </summary>
        private void bkWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            String strMsg = "";
            String strErr = "";
            Boolean IsU3Mode = false;
            uint u32RegValue = 0;
            try
            {
                dtS = DateTime.Now;
                strDateTime_Start = dtS.ToString("yyyyMMdd_HHmmss.fff");
                // Read REG_CONFIG
                if (!cynero.ALRATRO_I2CM_RegRead(REG_CONFIG, ref u32RegValue))
                {
                    Worker_ErrorHandle("Read REG_CONFIG Error", true);
                    return;
                }
                log.InfoFormat("read REG_CONFIG={0:X8}", u32RegValue);

                // Bit 31 set means the P side runs at USB2 only, so the U3 phase is skipped.
                if ((u32RegValue & CFG_PSIDE_U2_ONLY) == 0)
                {
                    IsPSideU2Only = false;
                }
                else
                {
                    IsPSideU2Only = true;
                }
                if ((u32RegValue & CFG_SSIDE_ENABLE) == 0)
                {
                    IsSSideEnable = false;
                }
                else
                {
                    IsSSideEnable = true;
                }
                log.InfoFormat("TestCount={0} IsPSideU2Only={1} IsSSideEnable={2}", TestCount, IsPSideU2Only, IsSSideEnable);

                // The U3 phase runs unless the P side is limited to USB2. It polls every
                // FW_RESPONSE_TIME ms until the required devices appear or U3_Timeout passes, and
                // then checks video.
                if (!IsPSideU2Only)
                {
                    // Wait for U3 P/S Device
                    log.InfoFormat("Wait for USB3");
                    strMsg = "[U3 Test] ";
                    DateTime dtFind = DateTime.Now;
                    while (true)
                    {
                        // With the S side enabled, polling stops once each side shows up at either
                        // speed. For example, P at U3 and S at U2 is enough to leave the loop.
                        if (IsSSideEnable)
                        {
                            if (dev_ALRATRO.FindDevice(false, VID, PID_PU3))
                            {
                                DONE_U3_P_USB = true;
                                U3_P_USB_Rst = true;
                            }
                            if (dev_ALRATRO.FindDevice(false, VID, PID_SU3))
                            {
                                DONE_U3_S_USB = true;
                                U3_S_USB_Rst = true;
                            }
                            if (dev_ALRATRO.FindDevice(false, VID, PID_PU2))
                            {
                                DONE_U2_P_USB = true;
                                U2_P_USB_Rst = true;
                            }
                            if (dev_ALRATRO.FindDevice(false, VID, PID_SU2))
                            {
                                DONE_U2_S_USB = true;
                                U2_S_USB_Rst = true;
                            }
                            if ((U3_P_USB_Rst || U2_P_USB_Rst) &&
                                (U3_S_USB_Rst || U2_S_USB_Rst))
                            {
                                break;
                            }
                        }
                        else
                        {
                            if (dev_ALRATRO.FindDevice(false, VID, PID_PU3))
                            {
                                DONE_U3_P_USB = true;
                                U3_P_USB_Rst = true;
                            }
                            if (dev_ALRATRO.FindDevice(false, VID, PID_PU2))
                            {
                                DONE_U2_P_USB = true;
                                U2_P_USB_Rst = true;
                            }
                            if (U3_P_USB_Rst || U2_P_USB_Rst)
                            {
                                break;
                            }
                        }

                        // A timeout is not an error here: the missing devices simply keep failing
                        // flags.
                        if (DateTime.Now.Subtract(dtFind).TotalMilliseconds > U3_Timeout)
                        {
                            log.InfoFormat("USB3 Timeout");
                            break;
                        }
                        System.Threading.Thread.Sleep(FW_RESPONSE_TIME);
                    }
                    Worker_CheckVideo();
                    // Marking the USB steps as attempted makes a device that never appeared report
                    // NG instead of a dash.
                    DONE_U3_P_USB = true;
                    if (IsSSideEnable)
                    {
                        DONE_U3_S_USB = true;
                    }
                }
                
                // The forced U2 phase runs when the P side is U2-only, or when a U3 device was
                // seen on a side being tested. If only U2 devices appeared, the phase is skipped.
                if (IsPSideU2Only)
                {
                    IsU3Mode = true;
                }
                if (IsSSideEnable)
                {
                    if (U3_P_USB_Rst || U3_S_USB_Rst)
                        IsU3Mode = true;    
                }
                else
                {
                    if (U3_P_USB_Rst)
                        IsU3Mode = true;
                }

                if (IsU3Mode)
                {
                    // Wait for U2 P/S Device
                    log.InfoFormat("USB2 Testing");
                    strMsg += "[U2 Test] ";

                    // The device is asked to drop to USB2 before the U2 product IDs are polled.
                    u32RegValue = ACT_FORCE_U2;
                    log.InfoFormat("write REG_ACTION={0:X8}", u32RegValue);
                    if (!cynero.ALRATRO_I2CM_RegWrite(REG_ACTION, u32RegValue))
                    {
                        Worker_ErrorHandle("Write REG_ACTION.ACT_FORCE_U2 Error", true);
                        return;
                    }
                    DateTime dtFind = DateTime.Now;
                    while (true)
                    {
                        if (IsSSideEnable)
                        {
                            if (dev_ALRATRO.FindDevice(false, VID, PID_PU2))
                            {
                                DONE_U2_P_USB = true;
                                U2_P_USB_Rst = true;
                            }
                            if (dev_ALRATRO.FindDevice(false, VID, PID_SU2))
                            {
                                DONE_U2_S_USB = true;
                                U2_S_USB_Rst = true;
                            }
                            // With the S side enabled, this phase waits for both sides at U2, not
                            // for either one.
                            if (U2_P_USB_Rst && U2_S_USB_Rst)
                            {
                                break;
                            }
                        }
                        else
                        {
                            if (dev_ALRATRO.FindDevice(false, VID, PID_PU2))
                            {
                                DONE_U2_P_USB = true;
                                U2_P_USB_Rst = true;
                            }
                            if (U2_P_USB_Rst)
                            {
                                break;
                            }
                        }

                        if (DateTime.Now.Subtract(dtFind).TotalMilliseconds > U2_Timeout)
                        {
                            log.InfoFormat("USB2 Timeout");
                            break;
                        }
                        System.Threading.Thread.Sleep(FW_RESPONSE_TIME);
                    }
                    // Checks video for U2 streams found in this phase that were not already
                    // checked.
                    Worker_CheckVideo();
                    DONE_U2_P_USB = true;
                    if (IsSSideEnable)
                    {
                        DONE_U2_S_USB = true;
                    }
                }
                
                // Calculate BIN Rst
                if ((U3_P_USB_Rst && U3_S_USB_Rst) && 
                    (U2_P_USB_Rst && U2_S_USB_Rst) && 
                    (U3_P_VDO_CMP_Rst && U3_S_VDO_CMP_Rst) && 
                    (U2_P_VDO_CMP_Rst && U2_S_VDO_CMP_Rst))
                {
                    // The chain picks the first bin that fits. Bin 1 needs every USB, video-out
                    // and comparison result on both sides. Bin 2 needs only the P side at both
                    // speeds. Bin 3 needs P at U2 with matching frames, bin 6 P at U2 with frames
                    // that did not match, and bin 4 covers everything else.
                    BinOutRst = 1;
                }
                else if ((U3_P_USB_Rst && U2_P_USB_Rst) && (U3_P_VDO_CMP_Rst && U2_P_VDO_CMP_Rst))
                {
                    BinOutRst = 2;
                }
                else if ((U2_P_USB_Rst) && (U2_P_VDO_CMP_Rst))
                {
                    BinOutRst = 3;
                }
                else if ((U2_P_USB_Rst) && (U2_P_VDO_OUT_Rst))
                {
                    BinOutRst = 6;
                }
                else
                {
                    BinOutRst = 4;
                }

                // Calculate Ret
                if (U3_P_USB_Rst)
                    RstAll |= 0x0001;
                // Mask layout: bits 0-3 are devices found (U3P, U3S, U2P, U2S), bits 4-7 video
                // output and bits 8-11 frame comparison, in the same order.
                if (U3_S_USB_Rst)
                    RstAll |= 0x0002;
                if (U2_P_USB_Rst)
                    RstAll |= 0x0004;
                if (U2_S_USB_Rst)
                    RstAll |= 0x0008;
                if (U3_P_VDO_OUT_Rst)
                    RstAll |= 0x0010;
                if (U3_S_VDO_OUT_Rst)
                    RstAll |= 0x0020;
                if (U2_P_VDO_OUT_Rst)
                    RstAll |= 0x0040;
                if (U2_S_VDO_OUT_Rst)
                    RstAll |= 0x0080;
                if (U3_P_VDO_CMP_Rst)
                    RstAll |= 0x0100;
                if (U3_S_VDO_CMP_Rst)
                    RstAll |= 0x0200;
                if (U2_P_VDO_CMP_Rst)
                    RstAll |= 0x0400;
                if (U2_S_VDO_CMP_Rst)
                    RstAll |= 0x0800;

                // Example: bin 3 with U2P found, U2P video out and U2P compare gives mask 0x0444,
                // so 0x00030444 is written.
                u32RegValue = (uint)((BinOutRst << 16) | RstAll);
                uint u32Rd = 0;
                uint u32PrmCfg = 0;
                log.InfoFormat("write REG_BINOUT={0:X8}", u32RegValue);
                // The value is written and then read back. A failed access flags an I2C error,
                // while a mismatch in the value read back does not.
                if (!cynero.ALRATRO_I2CM_RegWrite(REG_BINOUT, u32RegValue))
                {
                    Worker_ErrorHandle("Write REG_BINOUT Error", true);
                    return;
                }
                if (!cynero.ALRATRO_I2CM_RegRead(REG_BINOUT, ref u32Rd))
                {
                    Worker_ErrorHandle("Read REG_BINOUT Error", true);
                    return;
                }
                log.InfoFormat("read REG_BINOUT={0:X8}", u32Rd);
                if (u32RegValue != u32Rd)
                {
                    strErr = String.Format("Read REG_BINOUT Error {0:X8}_{1:X8}", u32RegValue, u32Rd);
                    Worker_ErrorHandle(strErr, false);
                    return;
                }

                if (!cynero.ALRATRO_I2CM_RegRead(REG_CONFIG, ref u32PrmCfg))
                {
                    Worker_ErrorHandle("Read REG_CONFIG Error", true);
                    return;
                }
                log.InfoFormat("read REG_CONFIG={0:X8}", u32PrmCfg);
                // Offsets 12, 8, 4 and 0, each with width 4, split the low 16 bits of the re-read
                // REG_CONFIG into four fields.
                PU3cfg = CaConverter.GetBitsValue(u32PrmCfg, 12, 4);
                PU3try = CaConverter.GetBitsValue(u32PrmCfg, 8, 4);
                SU3cfg = CaConverter.GetBitsValue(u32PrmCfg, 4, 4);
                SU3try = CaConverter.GetBitsValue(u32PrmCfg, 0, 4);

                // Check BinOut Ready
                u32RegValue = ACT_BIN_OUT;
                // Requests bin output. After FW_RESPONSE_TIME ms the low byte of REG_STATE must
                // read STATE_DEV_END before the result is confirmed.
                log.InfoFormat("write REG_ACTION={0:X8}", u32RegValue);
                if (!cynero.ALRATRO_I2CM_RegWrite(REG_ACTION, u32RegValue))
                {
                    Worker_ErrorHandle("Write REG_ACTION.ACT_BIN_OUT Error", true);
                    return;
                }

                System.Threading.Thread.Sleep(FW_RESPONSE_TIME);
                if (!cynero.ALRATRO_I2CM_RegRead(REG_STATE, ref u32State))
                {
                    Worker_ErrorHandle("Read REG_STATE Error", true);
                    return;
                }
                log.InfoFormat("read REG_STATE={0:X8}", u32State);
                // Only the device byte is compared; the host bits set earlier in the handshake are
                // ignored.
                if ((u32State & STATE_DEV_MSK) != (STATE_DEV_END & STATE_DEV_MSK))
                {
                    Worker_ErrorHandle(String.Format("Check STATE Error {0:X2} ", u32State), false);
                    return;
                }

                // BinOut Done
                u32RegValue = ACT_BIN_OUT_READY;
                // Final acknowledgment. Only after this write succeeds is the run recorded as
                // complete with its end time.
                log.InfoFormat("write REG_ACTION={0:X8}", u32RegValue);
                if (!cynero.ALRATRO_I2CM_RegWrite(REG_ACTION, u32RegValue))
                {
                    Worker_ErrorHandle("Write REG_ACTION.ACT_BIN_OUT_READY Error", true);
                    return;
                }

                dtE = DateTime.Now;
                strDateTime_End = dtE.ToString("yyyyMMdd_HHmmss.fff");
                dtE_IsUpdate = true;

                DONE_U2_P_USB = true;
                if (IsSSideEnable)
                {
                    DONE_U2_S_USB = true;
                }
                // Builds the multi-line summary for lab_BinOut; unattempted steps show "--" here
                // but "-" in the CSV.
                string strLastLog = String.Format("[TestCount={0}] [P_U2_Only={1}] [S_Enable={2}] \n",
                                    TestCount, (IsPSideU2Only ? "Y" : "N"), (IsSSideEnable ? "Y" : "N"));
                strLastLog += String.Format("[BIN={0}] [U3_{1}_{2}_{3}_{4}] ", BinOutRst, PU3cfg, PU3try, SU3cfg, SU3try);
                strLastLog += String.Format("[VDO_{0}_{1}_{2}_{3}] \n", PU3FrmCnt, PU2FrmCnt, SU3FrmCnt, SU2FrmCnt);
                strLastLog += String.Format("U3P {0}, ", DONE_U3_P_USB ? (U3_P_USB_Rst    ? "OK" : "NG") : "--");
                strLastLog += String.Format("U3P_VDO_OUT {0}, ", DONE_U3_P_VDO_OUT ? (U3_P_VDO_OUT_Rst ? "OK" : "NG") : "--");
                strLastLog += String.Format("U3P_VDO_CMP {0}\n", DONE_U3_P_VDO_CMP ? (U3_P_VDO_CMP_Rst ? "OK" : "NG") : "--");
                
                strLastLog += String.Format("U3S {0}, ", DONE_U3_S_USB ? (U3_S_USB_Rst    ? "OK" : "NG") : "--");
                strLastLog += String.Format("U3S_VDO_OUT {0}, ", DONE_U3_S_VDO_OUT ? (U3_S_VDO_OUT_Rst ? "OK" : "NG") : "--");
                strLastLog += String.Format("U3S_VDO_CMP {0}\n", DONE_U3_S_VDO_CMP ? (U3_S_VDO_CMP_Rst ? "OK" : "NG") : "--");

                strLastLog += String.Format("U2P {0}, ", DONE_U2_P_USB ? (U2_P_USB_Rst    ? "OK" : "NG") : "--");
                strLastLog += String.Format("U2P_VDO_OUT {0}, ", DONE_U2_P_VDO_OUT ? (U2_P_VDO_OUT_Rst ? "OK" : "NG") : "--");
                strLastLog += String.Format("U2P_VDO_CMP {0}\n", DONE_U2_P_VDO_CMP ? (U2_P_VDO_CMP_Rst ? "OK" : "NG") : "--");
                
                strLastLog += String.Format("U2S {0}, ", DONE_U2_S_USB ? (U2_S_USB_Rst    ? "OK" : "NG") : "--");
                strLastLog += String.Format("U2S_VDO_OUT {0}, ", DONE_U2_S_VDO_OUT ? (U2_S_VDO_OUT_Rst ? "OK" : "NG") : "--");
                strLastLog += String.Format("U2S_VDO_CMP {0}\n", DONE_U2_S_VDO_CMP ? (U2_S_VDO_CMP_Rst ? "OK" : "NG") : "--");
                
                // Posted to the UI thread, because this method runs on the worker thread.
                instance.BeginSafeInvoke(() => {
                    lab_BinOut.Text = STR_LastLog + strLastLog;
                });

                // strMsg records which phases ran, for example "[U3 Test] [U2 Test] ", and fills
                // the Note column of a successful row.
                LogUpdate(strMsg);

            }
            catch (Exception ex)
            {
                // An unexpected exception is reported through Worker_ErrorHandle with whatever
                // strErr holds at that point.
                log.Error(ex);
                Worker_ErrorHandle(strErr, false);
            }
            finally
            {
                // IsBusy is cleared on every exit, including early returns, so the next timer tick
                // can start another run.
                log.Error("finally");
                IsBusy = false;
            }
        }

        /// <summary>
        /// Fires every TEST_DELAY ms while a test is active. It skips the tick while a run is in
        /// progress, checks both IsBusy and bkWorker.IsBusy, then runs the auto-test step and
        /// starts the next run.
        /// </summary>
        private void timerDetect_Tick(object sender, EventArgs e)
        {
            try
            {
                if (IsBusy || bkWorker.IsBusy) return;
                if (!AutoTest())
                {
                    btn_StartTest.PerformClick();
                    return;
                }
                StartTest();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Initializes the kit and reads the version register once, showing the result or the
        /// reason it failed. The prefix check is the same one StartTest uses; {0:X2} prints all
        /// significant hex digits, so 0xE1000000 shows as "E1000000".
        /// </summary>
        private void btn_ReadVersion_Click(object sender, EventArgs e)
        {
            try
            {
                u32FwVer = 0;
                lab_FwVer.Text = STR_FwVersion;
                MsgView.LogClear();
                if (!cynero.InitiateKit())
                {
                    lab_FwVer.Text += "Cann't Find CyneRo Device";
                    log.Error(lab_FwVer.Text);
                    return;
                }
                if (!cynero.ALRATRO_I2CM_RegRead(REG_FW_VER, ref u32FwVer))
                {
                    lab_FwVer.Text += "Read Error";
                    log.Error(lab_FwVer.Text);
                    return;
                }
                if ((u32FwVer & STATE_HOST_MSK) != VER_PREFIX)
                {
                    lab_FwVer.Text += String.Format("{0:X2} - Invalid", u32FwVer);
                    log.Error(lab_FwVer.Text);
                    return;
                }
                lab_FwVer.Text += String.Format("{0:X2}", u32FwVer);
                return;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// A single button toggles the test, using the timer state to tell running from stopped.
        /// Stopping only disables the timer: a run already in the worker finishes on its own.
        /// </summary>
        private void btn_StartTest_Click(object sender, EventArgs e)
        {
            try
            {
                if (timerDetect.Enabled)
                {
                    timerDetect.Enabled = false;
                    btn_ReadVersion.Enabled = true;
                    btn_StartTest.Text = STR_TestStart;
                    lab_Testing.Visible = false;
                    splitCtr.Panel1.Enabled = true;
                }
                else
                {
                    // Testing begins only if the kit initializes; otherwise the control stays in
                    // the stopped state with a note.
                    if (!cynero.InitiateKit())
                    {
                        UpdateNote("Cann't Find CyneRo Device");
                        return;
                    }

                    IsI2CError = false;
                    AutoTestCnt = 0;
                    // Copies the auto and save options from the UI and resets the auto counter for
                    // this session.
                    AutoTestCntCfg = (int)numUD_AutoTestCnt.Value;
                    IsAutoTest = chk_AutoTest.Checked;
                    IsSaveErrImg = chk_SaveErrImg.Checked;

                    lab_Note.Text = "";
                    btn_ReadVersion.Enabled = false;
                    btn_StartTest.Text = STR_TestStop;
                    lab_Testing.Visible = true;
                    
                    timerDetect.Interval = TEST_DELAY;
                    timerDetect.Enabled = true;
                    // Disables the preview panel during a test, since the preview and the video
                    // checks both use the cam field.
                    splitCtr.Panel1.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        #region Preview
        /// <summary>
        /// Fills the combo box in the same order as usbWebcams, so SelectedIndex points at the
        /// matching moniker, and selects the first device when any exist.
        /// </summary>
        private void UpdateVideoCaptureDevice()
        {
            try
            {
                // Cleared first because every refresh re-adds all current devices.
                cboBox_UVC.Items.Clear();  // Clear it. Because when WebCame is udpated content list will increase. 

                // bring webcam online & load list ComboBox[0]
                usbWebcams = new FilterInfoCollection(FilterCategory.VideoInputDevice);
                for (int i = 0; i < usbWebcams.Count; i++)
                {
                    cboBox_UVC.Items.Add(usbWebcams[i].Name);
                }

                if (cboBox_UVC.Items.Count == 0) return;
                else cboBox_UVC.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
        private void btnList_Click(object sender, EventArgs e)
        {
            UpdateVideoCaptureDevice();
        }
        
        /// <summary>
        /// Toggles the preview by the button text. Start stops any running device, sets IsKeepBmp
        /// so the first frame is saved, and opens the selected device with Cam_NewFrame attached.
        /// Stop only stops the device.
        /// </summary>
        private void btnStreamOn_Click(object sender, EventArgs e)
        {
            try
            {
                if (btnStreamOn.Text == "Start")
                {
                    btnStreamOn.Text = "Stop";
                    if (cam == null) { } // not ready
                    else
                    {
                        if (cam.IsRunning)
                            cam.Stop();
                    }
                    // set flag
                    IsKeepBmp = true;
                    // Save Name
                    strVdoName = cboBox_UVC.SelectedItem.ToString();
                    // Start Webcam
                    cam = new VideoCaptureDevice(usbWebcams[cboBox_UVC.SelectedIndex].MonikerString);
                    cam.NewFrame += new AForge.Video.NewFrameEventHandler(Cam_NewFrame);
                    cam.Start();
                }
                else
                {
                    btnStreamOn.Text = "Start";
                    cam.Stop();
                }
                return;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                picBoxUvcFrame.Image = null;
                picBoxUvcFrame.Update();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Runs on the capture thread. It posts a clone of each frame to the picture box and
        /// disposes the image it replaces. When IsKeepBmp is set, it saves one more clone as a .bmp
        /// and clears the flag so only one file is written per Start.
        /// </summary>
        private void Cam_NewFrame(object sender, AForge.Video.NewFrameEventArgs eventArgs)
        {
            try
            {
                // Update UI
                Bitmap frame = (Bitmap)eventArgs.Frame.Clone();
                this.BeginSafeInvoke(() => {
                    var old = picBoxUvcFrame.Image;
                    picBoxUvcFrame.Image = frame;
                    if (old != null) old.Dispose();
                });

                // Keep Bmp
                if (!IsKeepBmp)
                    return;
                IsKeepBmp = false;
                // The file name joins the image folder, the device name chosen at Start and a
                // second-resolution timestamp.
                String strBmpName = String.Format("{0}{1}_{2}.bmp", ImageDirectory, strVdoName, DateTime.Now.ToString("yyyyMMdd_HHmmss"));
                using (Bitmap bmp = (Bitmap)eventArgs.Frame.Clone())
                    bmp.Save(strBmpName, System.Drawing.Imaging.ImageFormat.Bmp);
                MsgView.LogMsgTime("Save {0} OK", strBmpName);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
        #endregion "Preview"
    }
}

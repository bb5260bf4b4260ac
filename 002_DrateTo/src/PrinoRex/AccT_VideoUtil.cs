/*
 * Captures encoded video frames from a board over SPI into files, and launches ffplay or ffmpeg to
 * view or split such files. The Start button copies checkbox and combo settings into the hostCfg_*
 * and bFrameOut_* fields, picks a TaskT0 value and starts a BackgroundWorker. Its DoWork
 * dispatches either to Thread_GetFrame or to Thread_RunAll, which calls Thread_GetFrame once per
 * resolution and mode combination. Thread_GetFrame writes the host config block to device memory,
 * then repeatedly polls a status block, copies each reported frame in 256-byte bursts and
 * acknowledges it. The worker and the UI thread share the instance fields (bBuf0, pos, fStream,
 * frm*, hostCfg_*) and the dev object without locking, and Stop aborts the worker thread recorded
 * in DoWork.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using DrateTo.Util;
using DrateTo.Hardware;
using log4net;
using System.Reflection;
using System.Drawing;
using System.Threading;

namespace DrateTo.PrinoRex
{
    public class AccT_VideoUtil : UserControl
    {
        private static readonly log4net.ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set by the constructor, so it refers to the most recently constructed control.
        /// </summary>
        private static AccT_VideoUtil instance = null;

        /// <summary>
        /// InitializeComponent must run before FrameOut_Initiate, because the latter fills and
        /// selects items in the designer-created combo boxes.
        /// </summary>
        public AccT_VideoUtil()
        {
            InitializeComponent();
            instance = this;
            FrameOut_Initiate();
            bLoadOk = true;
        }
        #region Process Routine
        /// <summary>
        /// Byte cursor into bBuf0 while config or status words are packed and unpacked; reset to 0
        /// before each block.
        /// </summary>
        int pos;
        /// <summary>
        /// The one external process this control tracks; each Process_Exec kills the previous one
        /// before starting another.
        /// </summary>
        Process pro;
        /// <summary>
        /// Combined output stream for a capture run, holding every frame back to back; also reused
        /// by Frm_SaveFile.
        /// </summary>
        Stream fStream;
        /// <summary>
        /// Must run before options are appended: it clears strOptions and takes the executable
        /// folder from the Path text box.
        /// </summary>
        void Process_Init()
        {
            strExecPath = txtBox_Path.Text;
            strOptions = "";
        }
        /// <summary>
        /// Starts strExec from strExecPath with that folder as working directory, after killing any
        /// earlier process and logging the command line. With waitFor set, the calling thread
        /// blocks until the process exits.
        /// </summary>
        void Process_Exec(string strExec, bool waitFor = false)
        {
            Process_EndProcess();
            MsgView.LogMsg(string.Format("{0} {1}", strExec, strOptions));
            ProcessStartInfo start = new ProcessStartInfo(Path.Combine(strExecPath, strExec), strOptions);
            start.UseShellExecute = false;
            start.WorkingDirectory = strExecPath;
            pro = Process.Start(start);
            if (waitFor)
                pro.WaitForExit();
        }
        /// <summary>
        /// Process.Kill throws when the process has already exited, so the exception is swallowed;
        /// pro is not reset, so later calls land in the catch again.
        /// </summary>
        void Process_EndProcess()
        {
            try
            {
                if (pro == null)
                    return;
                pro.Kill();
                pro.WaitForExit();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// The frame folder is built from strInputFileName rather than strFileName; the only caller
        /// passes the same name. ffmpeg expands %05d, so frames become 00001.jpg, 00002.jpg and so
        /// on. The call does not wait.
        /// </summary>
        void ffmpeg_ExtractFrame(string strFileName)
        {
            Process_Init();
            string strFramePath = Path.GetDirectoryName(strInputFileName)
                + Path.DirectorySeparatorChar.ToString()
                + "frame"
                + Path.DirectorySeparatorChar.ToString();
            Directory.CreateDirectory(strFramePath);
            strOptions = string.Format("-i \"{0}\" \"{1}%05d.jpg\"", strFileName, strFramePath);
            Process_Exec("ffmpeg.exe", waitFor: false);
        }
        /// <summary>
        /// Builds the ffplay command line. For hevc with fps 20 it adds "-vf setpts=2.0*N/20/TB".
        /// For raw formats it adds size and the enum name, e.g. "-video_size 4096x2160
        /// -pixel_format nv12". waitFor defaults to true, so callers play files one after another.
        /// </summary>
        void ffplay_ShowImage(string strFileName, ffplay_pixel_format fmt = ffplay_pixel_format.hevc, bool waitFor = true)
        {
            try
            {
                int forceX = (int)numUD_ffplay_ForceX.Value;

                Process_Init();
                switch (fmt)
                {
                    case ffplay_pixel_format.hevc:
                        strOptions += string.Format("-vf setpts=2.0*N/{0}/TB ", numUD_ffplay_fps.Value);
                        break;
                    case ffplay_pixel_format.nv12:
                    case ffplay_pixel_format.p016le:
                    case ffplay_pixel_format.yuyv422:
                    case ffplay_pixel_format.yuv444p:
                        strOptions += string.Format("-video_size {0}x{1} ", numUD_ffplay_Width.Value, numUD_ffplay_Height.Value);
                        strOptions += string.Format("-pixel_format {0} ", fmt);
                        break;
                }
                // A nonzero value forces the window width through -x.
                if (forceX != 0)
                    strOptions += string.Format("-x {0} ", forceX);
                if (chkBox_ffplay_AutoExit.Checked)
                    strOptions += string.Format("-autoexit ");
                // The quoted file name goes last, after every option.
                strOptions += string.Format("\"{0}\" ", strFileName);
                Process_Exec("ffplay.exe", waitFor);
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }
        #endregion

        /// <summary>
        /// Holds the whole file after Util_GetInputFileName(wLoad: true); otherwise stays as it
        /// was.
        /// </summary>
        byte[] bDataBuf0 = null;
        /// <summary>
        /// Scratch buffer shared by every SPI transfer in the capture path: 32 config bytes, 24
        /// status bytes, 8 acknowledge bytes or one 0x100-byte data burst.
        /// </summary>
        byte[] bBuf0 = new byte[270];

        /// <summary>
        /// Returns false when the dialog yields an empty name. Otherwise it stores the name in
        /// strInputFileName and, with wLoad, reads the whole file into bDataBuf0 with a single Read
        /// call.
        /// </summary>
        bool Util_GetInputFileName(bool wLoad = false)
        {
            strInputFileName = CaUtil.File_GetOpenFileName("files All files (*.*)|*.*");
            if (strInputFileName.Length == 0)
                return false;
            if (wLoad)
            {
                Stream fStream = File.Open(strInputFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                bDataBuf0 = new byte[fStream.Length];
                fStream.Read(bDataBuf0, 0, (int)fStream.Length);
                fStream.Close();
            }
            return true;
        }

        /// <summary>
        /// Chosen before the worker starts and read by bgWorker_DoWork on the worker thread.
        /// </summary>
        TaskT0 taskType = TaskT0.Idle;
        string strExecPath = "";
        string strOptions = "";
        string strInputFileName = "";
        /// <summary>
        /// Extension of the combined capture file; the _S field is the extension of each per-frame
        /// split file. Both are set by the Start button.
        /// </summary>
        string strFileFileExtension = "";
        string strFileFileExtension_S = "";

        /// <summary>
        /// A new BackgroundWorker is created on every start. taskType is assigned first because
        /// DoWork reads it once RunWorkerAsync has queued the work.
        /// </summary>
        private void Util_StartTask(TaskT0 type)
        {
            taskType = type;
            bgWorker = new System.ComponentModel.BackgroundWorker();
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            bgWorker.RunWorkerAsync();
        }
        /// <summary>
        /// Does nothing when no worker is running, since DoWork clears workThread in its finally
        /// block.
        /// </summary>
        private void Util_StopTask()
        {
            if (workThread != null)
                workThread.Abort();
        }
        /// <summary>
        /// Steps run in order and the method stops at the first failure: find the device,
        /// optionally switch the clock, optionally initialise GPIO3 and drive it low, then
        /// initialise I2C. The I2C init result is not checked.
        /// </summary>
        bool Util_DevInitiate(bool bUpdateMclk = true, bool bInitReadyPin = true)
        {
            if (!dev.FindDevice(true, ""))
                return false;
            if (bUpdateMclk)
            {
                if (!dev.EJ899_Kit_MCLK_120M())
                    return false;
            }
            if (bInitReadyPin)
            {
                dev.EJ899_Kit_GPIO3_Init();
                dev.EJ899_Kit_GPIO3_Set(false);
            }
            dev.ALRATRO_I2C_Init(0xB0, 100);
            return true;
        }
        /// <summary>
        /// The first two register updates must succeed or the method returns false; the result of
        /// the third is ignored.
        /// </summary>
        bool Util_ChipReset()
        {
            if (!dev.ALRATRO_I2C_RegUpdate(0x40020080, 0xFF00, 0))
                return false;
            if (!dev.ALRATRO_I2C_RegUpdate(0x40020078, 0x1, 0))
                return false;
            dev.ALRATRO_I2C_RegUpdate(0x40020240, 0x1, 0x1);
            return true;
        }
        /// <summary>
        /// Records the worker thread so Util_StopTask can abort it, and raises its priority.
        /// Exceptions are logged instead of surfacing through the worker.
        /// </summary>
        private void bgWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                workThread = Thread.CurrentThread;
                Thread.CurrentThread.Priority = ThreadPriority.Highest;
                switch (taskType)
                {
                    case TaskT0.GetFrame:
                        Thread_GetFrame(false);
                        break;
                    case TaskT0.Run_HEVC:
                        Thread_RunAll(FW_DEF_ALG.FMT_HEVC);
                        break;
                    case TaskT0.Run_H264:
                        Thread_RunAll(FW_DEF_ALG.FMT_H264);
                        break;
                    case TaskT0.Run_MJPEG:
                        Thread_RunAll(FW_DEF_ALG.FMT_MJPEG);
                        break;
                }
            }
            catch (Exception err)
            {
                log.Error(err);
            }
            finally
            {
                workThread = null;
            }
        }

        Thread workThread = null;
        // Task 0
        const int TEST_FRAME_COUNT = 32;
        const uint ADDR_FRM_OUT = 0x2001D000U;
        const uint ADDR_HOST_CFG = 0x2001D000U + TEST_FRAME_COUNT;

        /// <summary>
        /// Handshake words. The host writes READY_SET to start production and, after each frame,
        /// writes READY_CLR and ACK_SET. It then waits until the device shows ACK_CLR and a ready
        /// value other than READY_CLR.
        /// </summary>
        const uint FRM_READY_SET = 0xeeee_eeee;
        const uint FRM_READY_CLR = 0xc0c1_c2c3;

        const uint FRM_ACK_SET = 0xaaaa_aaaa;
        const uint FRM_ACK_CLR = 0xd0d1_d2d3;
        /// <summary>
        /// Last values parsed from the 24-byte status block; frmAddr already has the 0xa000_0000
        /// base added.
        /// </summary>
        uint frmReady = 0;
        uint frmAck = 0;
        uint frmFlag = 0;
        uint frmAddr = 0;
        uint frmSize = 0;
        uint frmCnt = 0;

        /// <summary>
        /// Captures one frame set per bit-depth and mode combination at a fixed size. Trace for
        /// HEVC/H264: 8B I-mode, then 8B P-mode, then 10B I-mode, then 10B P-mode, then break. For
        /// MJPEG the P-mode step is skipped, giving 8B I-mode and 10B I-mode. 10T16, Remap and Swap
        /// keep their checkbox values.
        /// </summary>
        private void GenerateFrame(FW_DEF_ALG alg, uint Width, uint Height)
        {
            bool b10 = false;
            bool bPmode = false;
            while (true)
            {
                hostCfg_Alg = (uint)alg;
                hostCfg_Width = Width;
                hostCfg_Height = Height;

                if (b10)
                    hostCfg_10B = 1;
                else
                    hostCfg_10B = 0;

                if (bPmode)
                    hostCfg_Pmode = 1;
                else
                    hostCfg_Pmode = 0;

                Thread_GetFrame(true);

                if (alg != FW_DEF_ALG.FMT_MJPEG)
                {
                    if (!bPmode)
                    {
                        bPmode = true;
                        continue;
                    }
                }
                if (b10)
                    break;

                b10 = true;
                bPmode = false;
            }
        }
        /// <summary>
        /// Number of frames taken in the current capture; frmSeqStop is the count at which a
        /// StopOnFrameCnt capture ends.
        /// </summary>
        int frmSeq = 0;
        int frmSeqStop = 0;
        /// <summary>
        /// MJPEG stops after 31 frames and the other formats after 32. The five sizes are captured
        /// in the listed order, each through GenerateFrame.
        /// </summary>
        private void Thread_RunAll(FW_DEF_ALG alg)
        {
            if (alg == FW_DEF_ALG.FMT_MJPEG)
                frmSeqStop = TEST_FRAME_COUNT - 1;
            else
                frmSeqStop = TEST_FRAME_COUNT;

            GenerateFrame(alg, 640, 480);
            GenerateFrame(alg, 720, 480);
            GenerateFrame(alg, 1920, 1080);
            GenerateFrame(alg, 3840, 2160);
            GenerateFrame(alg, 4096, 2160);

            while (true)
            {
            }
        }
        /// <summary>
        /// When set, Frm_SaveFile reverses the byte order inside each 16-byte group.
        /// </summary>
        bool Is128Convert = false;
        /// <summary>
        /// These flags are copied from the checkboxes on Start so that the worker never reads
        /// controls.
        /// </summary>
        bool bFrameOut_Split = false;
        bool bFrameOut_Compare = false;
        bool bFrameOut_Cnt = false;
        bool bFrameOut_KitReady = false;
        private void Thread_GetFrame(bool StopOnFrameCnt = false)
        {
            try
            {
                uint u32TempData = 0;
                string strPath;
                string strMsg = "";
                byte[] bTemp = null;
                byte[] bCompare = null;
                Stream file_Input = null;
                DateTime timeStamp = DateTime.Now;
                frmSeq = 0;

                // Base name from the time, algorithm description, size and mode suffixes; e.g.
                // 1920x1080 with Pmode 1, 10B 0 and Swap 1 ends in "_1920_1080_Pmode_8B_swap". The
                // combined file is this name plus strFileFileExtension, and split frames go into a
                // folder of the same name.
                strPath = string.Format("D:\\temp\\{0}_{1}_{2}_{3}", DateTime.Now.ToString("HHmmss"), ((FW_DEF_ALG)hostCfg_Alg).ToDescription(), hostCfg_Width, hostCfg_Height);
                strPath += string.Format("_{0}", hostCfg_Pmode == 0 ? "Imode" : "Pmode");
                strPath += string.Format("_{0}", hostCfg_10B == 0 ? "8B" : "10B");
                if (hostCfg_10T16 != 0)
                    strPath += "_10T16";
                if (hostCfg_Remap != 0)
                    strPath += "_remap";
                if (hostCfg_Swap != 0)
                    strPath += "_swap";

                fStream = File.Open(strPath + strFileFileExtension, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                Directory.CreateDirectory(strPath);

                if (!Util_DevInitiate())
                {
                    return;
                }
                // Waits 1.5 s after device initialisation before any SPI traffic.
                Thread.Sleep(1500);

                // Loads the whole reference file into bCompare; bTemp gets the same length so
                // SequenceEqual compares equal-sized arrays.
                if (bFrameOut_Compare)
                {
                    file_Input = File.Open(string.Format("D:\\TPG_static_640_480_10b.bin", strPath, frmSeq), FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    bTemp = new byte[file_Input.Length];
                    bCompare = new byte[file_Input.Length];
                    file_Input.Read(bCompare, 0, bCompare.Length);
                    file_Input.Close();
                }

                // Packs the eight hostCfg words into 32 bytes in a fixed order; the device side
                // reads them by offset, so the order must stay the same.
                pos = 0;
                Array.Clear(bBuf0, 0, bBuf0.Length);

                CaConverter.U32Data_GetBytes(hostCfg_Alg, bBuf0, pos, false); pos += 4;
                CaConverter.U32Data_GetBytes(hostCfg_Width, bBuf0, pos, false); pos += 4;
                CaConverter.U32Data_GetBytes(hostCfg_Height, bBuf0, pos, false); pos += 4;
                CaConverter.U32Data_GetBytes(hostCfg_Pmode, bBuf0, pos, false); pos += 4;
                CaConverter.U32Data_GetBytes(hostCfg_10B, bBuf0, pos, false); pos += 4;
                CaConverter.U32Data_GetBytes(hostCfg_10T16, bBuf0, pos, false); pos += 4;
                CaConverter.U32Data_GetBytes(hostCfg_Remap, bBuf0, pos, false); pos += 4;
                CaConverter.U32Data_GetBytes(hostCfg_Swap, bBuf0, pos, false); pos += 4;

                if (!dev.ALRATRO_SPI_BurstWrite(ADDR_HOST_CFG, TEST_FRAME_COUNT, bBuf0, 0))
                    return;

                // Writing READY_SET starts frame production; without it the poll below would never
                // see a frame.
                if (!dev.ALRATRO_SPI_RegWrite(0x40020800, FRM_READY_SET))
                    return;

                while (true)
                {
                    // Polls the 24-byte status block without delay: six 32-bit words at offsets 0,
                    // 4, 8, 12, 16 and 20, read in the machine's byte order. A device-reported
                    // offset of 0x0010_0000 gives frmAddr 0xA010_0000.
                    if (!dev.ALRATRO_SPI_BurstRead(ADDR_FRM_OUT, 24, bBuf0, 0))
                        return;
                    pos = 0;
                    frmReady = BitConverter.ToUInt32(bBuf0, pos); pos += 4;
                    frmAck = BitConverter.ToUInt32(bBuf0, pos); pos += 4;
                    frmFlag = BitConverter.ToUInt32(bBuf0, pos); pos += 4;
                    frmAddr = 0xa000_0000U + BitConverter.ToUInt32(bBuf0, pos); pos += 4;
                    frmSize = BitConverter.ToUInt32(bBuf0, pos); pos += 4;
                    frmCnt = BitConverter.ToUInt32(bBuf0, pos); pos += 4;

                    // Skips the frame until the device has cleared the acknowledge and has not
                    // cleared ready; the loop only ends through a return.
                    if (frmAck != FRM_ACK_CLR)
                        continue;
                    if (frmReady == FRM_READY_CLR)
                        continue;
                    // The device counter should be one ahead of frmSeq (first frame reports 1). A
                    // mismatch is only logged and the frame is still saved.
                    if (frmSeq + 1 != frmCnt)
                    {
                        strMsg = string.Format("seq not match {0}_{1}", frmSeq, frmCnt);
                        log.DebugFormat(strMsg);
                        MsgView.LogMsgTime(strMsg);
                    }

                    if (bFrameOut_Split)
                    {
                        // Reuses file_Input for the split file, named by zero-padded sequence,
                        // e.g. frame 7 becomes 00007.jpeg for MJPEG.
                        file_Input = File.Open(string.Format("{0}\\{1:00000}", strPath, frmSeq) + strFileFileExtension_S, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                    }

                    // GPIO3 is held high only while the frame is being copied.
                    if (bFrameOut_KitReady)
                        dev.EJ899_Kit_GPIO3_Set(true);
                    // Copies in 0x100-byte bursts but writes only the valid bytes of the last one:
                    // frmSize 600 gives offsets 0, 256 and 512, and the last write is 88 bytes.
                    for (uint u32Offset = 0; u32Offset < frmSize; u32Offset += 0x100)
                    {
                        if (u32Offset + 0x100 > frmSize)
                            u32TempData = frmSize - u32Offset;
                        else
                            u32TempData = 0x100;

                        if (!dev.ALRATRO_SPI_BurstRead(frmAddr + u32Offset, 0x100, bBuf0, 0))
                            return;

                        if (bFrameOut_Split)
                        {
                            file_Input.Write(bBuf0, 0, (int)u32TempData);
                        }
                        fStream.Write(bBuf0, 0, (int)u32TempData);
                    }
                    if (bFrameOut_KitReady)
                        dev.EJ899_Kit_GPIO3_Set(false);

                    // Rereads the start of the split file just written into bTemp and compares it
                    // with the reference; a difference is only logged.
                    if (bFrameOut_Compare)
                    {
                        file_Input.Seek(0, SeekOrigin.Begin);
                        file_Input.Read(bTemp, 0, 852);
                        if (!bTemp.SequenceEqual(bCompare))
                        {
                            strMsg = string.Format("Frame not SequenceEqual");
                            log.DebugFormat(strMsg);
                            MsgView.LogMsgTime(strMsg);
                        }
                    }

                    if (bFrameOut_Split)
                    {
                        file_Input.Close();
                    }

                    // Writes READY_CLR and ACK_SET over the first 8 status bytes (frmReady and
                    // frmAck). The next poll then waits until the device clears the acknowledge
                    // again.
                    pos = 0;
                    Array.Clear(bBuf0, 0, bBuf0.Length);
                    CaConverter.U32Data_GetBytes(FRM_READY_CLR, bBuf0, pos, false); pos += 4;
                    CaConverter.U32Data_GetBytes(FRM_ACK_SET, bBuf0, pos, false); pos += 4;

                    if (!dev.ALRATRO_SPI_BurstWrite(ADDR_FRM_OUT, 8, bBuf0, 0))
                        return;
                    frmSeq++;

                    // Updates the status label at most about once per second, through
                    // FMain.Invoke_SetStatusLabel.
                    if (bFrameOut_Cnt)
                    {
                        if (DateTime.Now.Subtract(timeStamp).TotalMilliseconds > 1000)
                        {
                            timeStamp = DateTime.Now;
                            FMain.Invoke_SetStatusLabel(0, string.Format("frame {0}", frmSeq));
                        }
                    }

                    // Only Run-mode captures end here. In Normal mode the loop continues until
                    // Stop aborts the thread or an SPI call fails.
                    if (StopOnFrameCnt)
                    {
                        if (frmSeq == frmSeqStop)
                        {
                            fStream.Close();
                            return;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Thread.Abort from Stop raises ThreadAbortException, which also lands here, so
                // stopping closes the combined file before the abort continues.
                if (fStream != null)
                    fStream.Close();
                log.Error(err);
            }
        }
        /// <summary>
        /// Eight config words sent to the device at the start of each capture; the flag words are 0
        /// or 1. They are set by the Start button or overwritten by GenerateFrame.
        /// </summary>
        uint hostCfg_Alg = 0;
        uint hostCfg_Width = 0;
        uint hostCfg_Height = 0;
        uint hostCfg_Pmode = 0;
        uint hostCfg_10B = 0;
        uint hostCfg_10T16 = 0;
        uint hostCfg_Remap = 0;
        uint hostCfg_Swap = 0;

        /// <summary>
        /// In multi-file mode a null list ends the call; otherwise each file plays in turn, because
        /// ffplay_ShowImage waits for the player by default.
        /// </summary>
        private void ffplay_ShowImage_Format(ffplay_pixel_format fmt)
        {
            if (chkBox_ffplay_MultiFile.Checked)
            {
                string[] fileList = CaUtil.File_GetOpenFileNameList("files All files (*.*)|*.*");
                if (fileList == null)
                    return;
                for (int i = 0; i < fileList.Length; i++)
                {
                    ffplay_ShowImage(fileList[i], fmt: fmt);
                }
            }
            else
            {
                if (!Util_GetInputFileName())
                    return;
                ffplay_ShowImage(strInputFileName, fmt: fmt);
            }
        }

        /// <summary>
        /// Frame extraction is offered only in single-file mode. Since the player call waits,
        /// ffmpeg starts after ffplay exits.
        /// </summary>
        private void btn_ffplay_hevc_Click(object sender, EventArgs e)
        {
            if (chkBox_ffplay_MultiFile.Checked)
            {
                string[] fileList = CaUtil.File_GetOpenFileNameList("bin files (*.bin)|*.bin|All files (*.*)|*.*");
                if (fileList == null)
                    return;
                for (int i = 0; i < fileList.Length; i++)
                {
                    ffplay_ShowImage(fileList[i]);
                }
            }
            else
            {
                if (!Util_GetInputFileName())
                    return;
                ffplay_ShowImage(strInputFileName);
                if (chkBox_ffplay_ExtractFrame.Checked)
                    ffmpeg_ExtractFrame(strInputFileName);
            }
        }

        private void btn_ffplay_yuv444_Click(object sender, EventArgs e)
        {
            ffplay_ShowImage_Format(ffplay_pixel_format.yuv444p);
        }

        private void btn_ffplay_yuy2_Click(object sender, EventArgs e)
        {
            ffplay_ShowImage_Format(ffplay_pixel_format.yuyv422);
        }

        private void btn_ffplay_nv12_Click(object sender, EventArgs e)
        {
            ffplay_ShowImage_Format(ffplay_pixel_format.nv12);
        }

        private void btn_ffplay_p010e_Click(object sender, EventArgs e)
        {
            ffplay_ShowImage_Format(ffplay_pixel_format.p016le);
        }

        /// <summary>
        /// Runs ten SPI test rounds one second apart on the calling thread.
        /// </summary>
        private void btn_SpiTest_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 10; i++)
            {
                SPI_Test(i);
                Thread.Sleep(1000);
            }
        }
        /// <summary>
        /// Read-back test on device memory at base 0xa000_0000. Each of 10000 iterations writes
        /// 0x100 random bytes, reads them back and compares them. On a mismatch it reads again into
        /// bCompare and logs both reads, which shows whether the second read differs from the
        /// first.
        /// </summary>
        void SPI_Test(int loopCnt)
        {
            // Seeded from a fresh GUID hash so each round uses a different sequence.
            Random rnd = new Random(Guid.NewGuid().GetHashCode());
            byte[] bRead = new byte[300];
            byte[] bCompare = new byte[300];
            byte[] bWrite = new byte[300];
            byte u8Temp = 0;
            if (!dev.FindDevice(true, ""))
                return;

            // The byte read is not used; the call only has to succeed before testing continues.
            if (!dev.RegRead(0x11, 0xf000, ref u8Temp))
                return;

            if (!dev.EJ899_Kit_MCLK_120M())
                return;

            ushort wl = 0x100;
            ushort wDtype0 = 0;
            ushort wDtype1 = 0;
            uint addr = 0;
            uint offset = 0;
            uint baseAddr = 0xa000_0000U;
            int err = 0;

            bool bUpdateData = true;
            bool bDump = true;
            // Initial pattern 0..255, then repeating, since the cast to byte wraps; only the first
            // wl bytes are written.
            for (int i = 0; i < bWrite.Length; i++)
                bWrite[i] = (byte)i;

            if (!dev.ALRATRO_SPI_BurstWrite(baseAddr, wl, bWrite, 0))
                return;

            err = 0;
            bUpdateData = true;
            bDump = true;
            // The address offset cycles 0..999: iteration 999 uses base+999 and iteration 1000
            // returns to base+0. With bDump false the base address would always be used.
            for (uint addr_max = 0; addr_max < 10000; addr_max++)
            {
                addr = baseAddr;
                if (bDump)
                {
                    addr = baseAddr + offset;
                }
                offset++;
                if (offset >= 1000)
                    offset = 0;

                if (bUpdateData)
                {
                    // rnd.Next(0, 255) gives values 0..254, because the upper bound is exclusive.
                    for (int i = 0; i < bWrite.Length; i++)
                        bWrite[i] = (byte)rnd.Next(0, 255);
                }
                if (bDump | bUpdateData)
                {
                    if (!dev.ALRATRO_SPI_BurstWrite(addr, wl, bWrite, wDtype0))
                        return;
                }

                Array.Clear(bRead, 0, bRead.Length);
                if (!dev.ALRATRO_SPI_BurstRead(addr, wl, bRead, wDtype1))
                    return;
                for (int i = 0; i < wl; i++)
                {
                    if (bRead[i] != bWrite[i])
                    {
                        err++;
                        log.DebugFormat("err1 {0:X8} addr_{1:X8} idx_{2:X2} w_{3:X2} r_{4:X2}",
                            addr_max, addr, i, bWrite[i], bRead[i]);
                        if (!dev.ALRATRO_SPI_BurstRead(addr, wl, bCompare, wDtype1))
                            return;
                        log.DebugFormat("err2 {0:X8} addr_{1:X8} idx_{2:X2} w_{3:X2} r_{4:X2}",
                            addr_max, addr, i, bWrite[i], bCompare[i]);
                        log.DebugFormat("err end");
                    }
                }

                // Once the total passes 100 errors, each following iteration logs a marker.
                if (err > 100)
                {
                    log.DebugFormat(@"err");
                }
            }
            string strMsg = string.Format(@"[{0}] addr_end: {1:X2}_{2:X2}_{3:X8}_err_{4}"
                , loopCnt, wDtype1, wDtype0, baseAddr, err);
            log.DebugFormat(strMsg);
            MsgView.LogMsg(strMsg);
        }
        /// <summary>
        /// Saves the current frame (frmAddr, frmSize) into its own file named by frmSeq and the
        /// current seconds and milliseconds. It writes whole 0x100-byte chunks, so frmSize 600
        /// yields 768 bytes.
        /// </summary>
        void Frm_SaveFile()
        {
            fStream = File.Open(string.Format("D:\\temp\\{0:00000}_{1}.bin", frmSeq, DateTime.Now.ToString("ssfff")), FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            for (ulong u32Addr = 0; u32Addr < frmSize; u32Addr += 0x100)
            {
                if (!dev.ALRATRO_SPI_BurstRead((uint)(frmAddr + u32Addr), 0x100, bBuf0, 0))
                    return;
                if (Is128Convert)
                {
                    // Reverses each 16-byte group: source bytes 0..15 are written as 15..0.
                    for (int i = 0; i < 0x100; i += 0x10)
                    {
                        for (int p = 0xf; p >= 0; p--)
                        {
                            fStream.WriteByte(bBuf0[i + p]);
                        }
                    }
                }
                else
                    fStream.Write(bBuf0, 0, 0x100);
            }
            fStream.Close();
        }

        #region "SPI_GetFrameThread"
        /// <summary>
        /// Fills the algorithm combo and builds the Multi list so that row i matches row i of the
        /// size list. Each row shows an 8B and a 10B check from ResolutionLimitation.
        /// </summary>
        private void FrameOut_Initiate()
        {
            cboBox_HostCfg_Size_List.SelectedIndex = 0;
            cboBox_HostCfg_Alg.Items.Add(VideoFormat.HEVC.ToDescription());
            cboBox_HostCfg_Alg.Items.Add(VideoFormat.H264.ToDescription());
            cboBox_HostCfg_Alg.Items.Add(VideoFormat.MJPEG.ToDescription());
            cboBox_HostCfg_Alg.SelectedIndex = 0;

            cboBox_HostCfg_Size_List_Multi.Items.Clear();
            for (int i = 0; i < cboBox_HostCfg_Size_List.Items.Count; i++)
            {
                try
                {
                    float width = uint.Parse(cboBox_HostCfg_Size_List.Items[i].ToString().Split(' ')[0]);
                    float height = uint.Parse(cboBox_HostCfg_Size_List.Items[i].ToString().Split(' ')[1]);
                    cboBox_HostCfg_Size_List_Multi.Items.Add(
                          ResolutionLimitation(width, height, true)
                        + " "
                        + ResolutionLimitation(width, height, false)
                        );
                }
                catch(Exception)
                {
                    // The separator entry fails uint.Parse, so a blank row keeps both lists
                    // aligned.
                    cboBox_HostCfg_Size_List_Multi.Items.Add("");
                }
            }
        }

        /// <summary>
        /// Returns a fixed-width row "bits width height stride flag". The stride column is blank
        /// when CaUtil.Stride(w, 16) equals w, and the flag is "NG" when the check fails. Example:
        /// 640x480 8B with stride 640 gives 640*480*8/128 = 19200, a whole number, so no NG.
        /// </summary>
        string ResolutionLimitation(float w, float h, bool Is10B)
        {
            bool isRAT = false;
            float stride = CaUtil.Stride((uint)w, 16);

            if (w == stride)
            {
                if (Is10B)
                {
                    if ((w * h * 16 / 128) % 1 == 0)
                        isRAT = true;
                }
                else
                {
                    if ((w * h * 8 / 128) % 1 == 0)
                        isRAT = true;
                }
            }
            else
            {
                if (Is10B)
                {
                    // With padding, the check uses the width term and the stride term separately
                    // instead of the whole-frame product.
                    if ((w * 16 / 128) % 1 == 0 && (stride * 16 / 8) % 1 == 0)
                        isRAT = true;
                }
                else
                {
                    if ((w * 8 / 128) % 1 == 0 && (stride * 8 / 8) % 1 == 0)
                        isRAT = true;
                }
            }

            return string.Format("{0,-3} {1,4} {2,4} {3,4} {4,-2}"
                , Is10B ? "10B" : "8B"
                , w, h, w == stride ? "" : $"{stride}"
                , isRAT ? "" : "NG");
        }

        /// <summary>
        /// Compare forces Split on, because the comparison rereads the split file. Settings are
        /// copied into fields before the worker starts so it never touches controls.
        /// </summary>
        private void btn_GetFrmStart_Click(object sender, EventArgs e)
        {
            btn_GetFrmStart.Enabled = false;
            btn_GetFrmStop.Enabled = true;
            if (chk_FrameCompare.Checked)
                chk_FrameSplit.Checked = true;
            bFrameOut_Split = chk_FrameSplit.Checked;
            bFrameOut_Compare = chk_FrameCompare.Checked;
            bFrameOut_Cnt = chk_FrameOutputCnt.Checked;
            bFrameOut_KitReady = chk_FrameOutput_KitReady.Checked;

            hostCfg_Pmode = (uint)(chk_HostCfg_Pmode.Checked ? 1 : 0);
            hostCfg_10B = (uint)(chk_HostCfg_10B.Checked ? 1 : 0);
            hostCfg_10T16 = (uint)(chk_HostCfg_10T16.Checked ? 1 : 0);
            hostCfg_Remap = (uint)(chk_HostCfg_Remap.Checked ? 1 : 0);
            hostCfg_Swap = (uint)(chk_HostCfg_Swap.Checked ? 1 : 0);

            // The combo text is mapped back to a VideoFormat; MJPEG uses .mjpeg for the combined
            // file and .jpeg for each frame, the others use .bin.
            VideoFormat vFmt = (VideoFormat)EnumUtil.GetEnumObj(typeof(VideoFormat), cboBox_HostCfg_Alg.Text, false);
            if (vFmt == VideoFormat.HEVC)
            {
                hostCfg_Alg = (uint)FW_DEF_ALG.FMT_HEVC;
                strFileFileExtension_S = strFileFileExtension = ".bin";
            }
            else if (vFmt == VideoFormat.H264)
            {
                hostCfg_Alg = (uint)FW_DEF_ALG.FMT_H264;
                strFileFileExtension_S = strFileFileExtension = ".bin";
            }
            else if (vFmt == VideoFormat.MJPEG)
            {
                hostCfg_Alg = (uint)FW_DEF_ALG.FMT_MJPEG;
                strFileFileExtension = ".mjpeg";
                strFileFileExtension_S = ".jpeg";
            }

            // Either the numeric boxes or the first two space-separated tokens of the size list
            // text, e.g. "1920 1080".
            if (chkBox_ResConfig.Checked)
            {
                hostCfg_Width = (uint)numUD_HostCfg_Width.Value;
                hostCfg_Height = (uint)numUD_HostCfg_Height.Value;
            }
            else
            {
                hostCfg_Width = uint.Parse(cboBox_HostCfg_Size_List.Text.Split(' ')[0]);
                hostCfg_Height = uint.Parse(cboBox_HostCfg_Size_List.Text.Split(' ')[1]);
            }


            // Run modes replace the extensions chosen above and, through GenerateFrame, also the
            // algorithm, size, bit depth and mode. Only Normal uses the chosen values directly.
            if (rdo_Normal.Checked)
                Util_StartTask(TaskT0.GetFrame);
            else if (rdo_RunHevc.Checked)
            {
                strFileFileExtension_S = strFileFileExtension = ".bin";
                Util_StartTask(TaskT0.Run_HEVC);
            }
            else if (rdo_RunH264.Checked)
            {
                strFileFileExtension_S = strFileFileExtension = ".bin";
                Util_StartTask(TaskT0.Run_H264);
            }
            else if (rdo_RunMjpeg.Checked)
            {
                strFileFileExtension = ".mjpeg";
                strFileFileExtension_S = ".jpeg";
                Util_StartTask(TaskT0.Run_MJPEG);
            }
        }
        /// <summary>
        /// Re-enables Start and aborts the worker; the capture's catch block closes the output
        /// file.
        /// </summary>
        private void btn_GetFrmStop_Click(object sender, EventArgs e)
        {
            btn_GetFrmStart.Enabled = true;
            btn_GetFrmStop.Enabled = false;
            Util_StopTask();
        }
        #endregion

        /// <summary>
        /// Designer-managed container; disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.chkBox_ffplay_ExtractFrame = new System.Windows.Forms.CheckBox();
            this.btn_ffplay_yuv444 = new System.Windows.Forms.Button();
            this.btn_ffplay_yuy2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.numUD_ffplay_fps = new System.Windows.Forms.NumericUpDown();
            this.chkBox_ffplay_AutoExit = new System.Windows.Forms.CheckBox();
            this.chkBox_ffplay_MultiFile = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.numUD_ffplay_ForceX = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numUD_ffplay_Height = new System.Windows.Forms.NumericUpDown();
            this.numUD_ffplay_Width = new System.Windows.Forms.NumericUpDown();
            this.txtBox_Path = new System.Windows.Forms.TextBox();
            this.btn_ffplay_hevc = new System.Windows.Forms.Button();
            this.btn_ffplay_nv12 = new System.Windows.Forms.Button();
            this.btn_ffplay_p010e = new System.Windows.Forms.Button();
            this.btn_SpiTest = new System.Windows.Forms.Button();
            this.btn_GetFrmStart = new System.Windows.Forms.Button();
            this.btn_GetFrmStop = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdo_Normal = new System.Windows.Forms.RadioButton();
            this.rdo_RunMjpeg = new System.Windows.Forms.RadioButton();
            this.chkBox_ResConfig = new System.Windows.Forms.CheckBox();
            this.chk_FrameOutput_KitReady = new System.Windows.Forms.CheckBox();
            this.rdo_RunH264 = new System.Windows.Forms.RadioButton();
            this.cboBox_HostCfg_Alg = new System.Windows.Forms.ComboBox();
            this.numUD_HostCfg_Height = new System.Windows.Forms.NumericUpDown();
            this.chk_HostCfg_Swap = new System.Windows.Forms.CheckBox();
            this.rdo_RunHevc = new System.Windows.Forms.RadioButton();
            this.chk_HostCfg_Remap = new System.Windows.Forms.CheckBox();
            this.numUD_HostCfg_Width = new System.Windows.Forms.NumericUpDown();
            this.chk_HostCfg_10T16 = new System.Windows.Forms.CheckBox();
            this.chk_HostCfg_10B = new System.Windows.Forms.CheckBox();
            this.chk_HostCfg_Pmode = new System.Windows.Forms.CheckBox();
            this.chk_FrameOutputCnt = new System.Windows.Forms.CheckBox();
            this.chk_FrameCompare = new System.Windows.Forms.CheckBox();
            this.chk_FrameSplit = new System.Windows.Forms.CheckBox();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cboBox_HostCfg_Size_List = new System.Windows.Forms.ComboBox();
            this.cboBox_HostCfg_Size_List_Multi = new System.Windows.Forms.ComboBox();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ffplay_fps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ffplay_ForceX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ffplay_Height)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ffplay_Width)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_HostCfg_Height)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_HostCfg_Width)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.chkBox_ffplay_ExtractFrame);
            this.groupBox12.Controls.Add(this.btn_ffplay_yuv444);
            this.groupBox12.Controls.Add(this.btn_ffplay_yuy2);
            this.groupBox12.Controls.Add(this.label1);
            this.groupBox12.Controls.Add(this.numUD_ffplay_fps);
            this.groupBox12.Controls.Add(this.chkBox_ffplay_AutoExit);
            this.groupBox12.Controls.Add(this.chkBox_ffplay_MultiFile);
            this.groupBox12.Controls.Add(this.label8);
            this.groupBox12.Controls.Add(this.numUD_ffplay_ForceX);
            this.groupBox12.Controls.Add(this.label4);
            this.groupBox12.Controls.Add(this.label3);
            this.groupBox12.Controls.Add(this.numUD_ffplay_Height);
            this.groupBox12.Controls.Add(this.numUD_ffplay_Width);
            this.groupBox12.Controls.Add(this.txtBox_Path);
            this.groupBox12.Controls.Add(this.btn_ffplay_hevc);
            this.groupBox12.Controls.Add(this.btn_ffplay_nv12);
            this.groupBox12.Controls.Add(this.btn_ffplay_p010e);
            this.groupBox12.Location = new System.Drawing.Point(4, 88);
            this.groupBox12.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox12.Size = new System.Drawing.Size(756, 252);
            this.groupBox12.TabIndex = 40;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "ffmpeg";
            // 
            // chkBox_ffplay_ExtractFrame
            // 
            this.chkBox_ffplay_ExtractFrame.AutoSize = true;
            this.chkBox_ffplay_ExtractFrame.Location = new System.Drawing.Point(242, 29);
            this.chkBox_ffplay_ExtractFrame.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkBox_ffplay_ExtractFrame.Name = "chkBox_ffplay_ExtractFrame";
            this.chkBox_ffplay_ExtractFrame.Size = new System.Drawing.Size(135, 24);
            this.chkBox_ffplay_ExtractFrame.TabIndex = 52;
            this.chkBox_ffplay_ExtractFrame.Text = "Extract Frame";
            this.chkBox_ffplay_ExtractFrame.UseVisualStyleBackColor = true;
            // 
            // btn_ffplay_yuv444
            // 
            this.btn_ffplay_yuv444.Location = new System.Drawing.Point(327, 204);
            this.btn_ffplay_yuv444.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_ffplay_yuv444.Name = "btn_ffplay_yuv444";
            this.btn_ffplay_yuv444.Size = new System.Drawing.Size(102, 35);
            this.btn_ffplay_yuv444.TabIndex = 51;
            this.btn_ffplay_yuv444.Text = "YUV444";
            this.btn_ffplay_yuv444.UseVisualStyleBackColor = true;
            this.btn_ffplay_yuv444.Click += new System.EventHandler(this.btn_ffplay_yuv444_Click);
            // 
            // btn_ffplay_yuy2
            // 
            this.btn_ffplay_yuy2.Location = new System.Drawing.Point(434, 204);
            this.btn_ffplay_yuy2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_ffplay_yuy2.Name = "btn_ffplay_yuy2";
            this.btn_ffplay_yuy2.Size = new System.Drawing.Size(102, 35);
            this.btn_ffplay_yuy2.TabIndex = 50;
            this.btn_ffplay_yuy2.Text = "YUY2";
            this.btn_ffplay_yuy2.UseVisualStyleBackColor = true;
            this.btn_ffplay_yuy2.Click += new System.EventHandler(this.btn_ffplay_yuy2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 97);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 20);
            this.label1.TabIndex = 49;
            this.label1.Text = "FPS";
            // 
            // numUD_ffplay_fps
            // 
            this.numUD_ffplay_fps.Location = new System.Drawing.Point(68, 94);
            this.numUD_ffplay_fps.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numUD_ffplay_fps.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUD_ffplay_fps.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_ffplay_fps.Name = "numUD_ffplay_fps";
            this.numUD_ffplay_fps.Size = new System.Drawing.Size(87, 26);
            this.numUD_ffplay_fps.TabIndex = 48;
            this.numUD_ffplay_fps.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // chkBox_ffplay_AutoExit
            // 
            this.chkBox_ffplay_AutoExit.AutoSize = true;
            this.chkBox_ffplay_AutoExit.Location = new System.Drawing.Point(131, 29);
            this.chkBox_ffplay_AutoExit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkBox_ffplay_AutoExit.Name = "chkBox_ffplay_AutoExit";
            this.chkBox_ffplay_AutoExit.Size = new System.Drawing.Size(95, 24);
            this.chkBox_ffplay_AutoExit.TabIndex = 47;
            this.chkBox_ffplay_AutoExit.Text = "AutoExit";
            this.chkBox_ffplay_AutoExit.UseVisualStyleBackColor = true;
            // 
            // chkBox_ffplay_MultiFile
            // 
            this.chkBox_ffplay_MultiFile.AutoSize = true;
            this.chkBox_ffplay_MultiFile.Location = new System.Drawing.Point(13, 29);
            this.chkBox_ffplay_MultiFile.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkBox_ffplay_MultiFile.Name = "chkBox_ffplay_MultiFile";
            this.chkBox_ffplay_MultiFile.Size = new System.Drawing.Size(98, 24);
            this.chkBox_ffplay_MultiFile.TabIndex = 46;
            this.chkBox_ffplay_MultiFile.Text = "Multi-File";
            this.chkBox_ffplay_MultiFile.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 131);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 20);
            this.label8.TabIndex = 45;
            this.label8.Text = "Force";
            // 
            // numUD_ffplay_ForceX
            // 
            this.numUD_ffplay_ForceX.Location = new System.Drawing.Point(68, 128);
            this.numUD_ffplay_ForceX.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numUD_ffplay_ForceX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUD_ffplay_ForceX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_ffplay_ForceX.Name = "numUD_ffplay_ForceX";
            this.numUD_ffplay_ForceX.Size = new System.Drawing.Size(87, 26);
            this.numUD_ffplay_ForceX.TabIndex = 44;
            this.numUD_ffplay_ForceX.Value = new decimal(new int[] {
            640,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 169);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 20);
            this.label4.TabIndex = 43;
            this.label4.Text = "Path";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 63);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 20);
            this.label3.TabIndex = 42;
            this.label3.Text = "Size";
            // 
            // numUD_ffplay_Height
            // 
            this.numUD_ffplay_Height.Location = new System.Drawing.Point(159, 60);
            this.numUD_ffplay_Height.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numUD_ffplay_Height.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUD_ffplay_Height.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_ffplay_Height.Name = "numUD_ffplay_Height";
            this.numUD_ffplay_Height.Size = new System.Drawing.Size(87, 26);
            this.numUD_ffplay_Height.TabIndex = 41;
            this.numUD_ffplay_Height.Value = new decimal(new int[] {
            2160,
            0,
            0,
            0});
            // 
            // numUD_ffplay_Width
            // 
            this.numUD_ffplay_Width.Location = new System.Drawing.Point(68, 60);
            this.numUD_ffplay_Width.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numUD_ffplay_Width.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUD_ffplay_Width.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_ffplay_Width.Name = "numUD_ffplay_Width";
            this.numUD_ffplay_Width.Size = new System.Drawing.Size(87, 26);
            this.numUD_ffplay_Width.TabIndex = 40;
            this.numUD_ffplay_Width.Value = new decimal(new int[] {
            4096,
            0,
            0,
            0});
            // 
            // txtBox_Path
            // 
            this.txtBox_Path.Location = new System.Drawing.Point(68, 164);
            this.txtBox_Path.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtBox_Path.Name = "txtBox_Path";
            this.txtBox_Path.Size = new System.Drawing.Size(679, 26);
            this.txtBox_Path.TabIndex = 39;
            this.txtBox_Path.Text = "E:\\renlalorCyneRo_\\_thirdparty\\";
            // 
            // btn_ffplay_hevc
            // 
            this.btn_ffplay_hevc.Location = new System.Drawing.Point(186, 204);
            this.btn_ffplay_hevc.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_ffplay_hevc.Name = "btn_ffplay_hevc";
            this.btn_ffplay_hevc.Size = new System.Drawing.Size(136, 35);
            this.btn_ffplay_hevc.TabIndex = 27;
            this.btn_ffplay_hevc.Text = "HEVC / H264";
            this.btn_ffplay_hevc.UseVisualStyleBackColor = true;
            this.btn_ffplay_hevc.Click += new System.EventHandler(this.btn_ffplay_hevc_Click);
            // 
            // btn_ffplay_nv12
            // 
            this.btn_ffplay_nv12.Location = new System.Drawing.Point(540, 204);
            this.btn_ffplay_nv12.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_ffplay_nv12.Name = "btn_ffplay_nv12";
            this.btn_ffplay_nv12.Size = new System.Drawing.Size(102, 35);
            this.btn_ffplay_nv12.TabIndex = 37;
            this.btn_ffplay_nv12.Text = "NV12";
            this.btn_ffplay_nv12.UseVisualStyleBackColor = true;
            this.btn_ffplay_nv12.Click += new System.EventHandler(this.btn_ffplay_nv12_Click);
            // 
            // btn_ffplay_p010e
            // 
            this.btn_ffplay_p010e.Location = new System.Drawing.Point(646, 204);
            this.btn_ffplay_p010e.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_ffplay_p010e.Name = "btn_ffplay_p010e";
            this.btn_ffplay_p010e.Size = new System.Drawing.Size(102, 35);
            this.btn_ffplay_p010e.TabIndex = 38;
            this.btn_ffplay_p010e.Text = "P016LE";
            this.btn_ffplay_p010e.UseVisualStyleBackColor = true;
            this.btn_ffplay_p010e.Click += new System.EventHandler(this.btn_ffplay_p010e_Click);
            // 
            // btn_SpiTest
            // 
            this.btn_SpiTest.Location = new System.Drawing.Point(9, 29);
            this.btn_SpiTest.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_SpiTest.Name = "btn_SpiTest";
            this.btn_SpiTest.Size = new System.Drawing.Size(112, 35);
            this.btn_SpiTest.TabIndex = 41;
            this.btn_SpiTest.Text = "SPI Test";
            this.btn_SpiTest.UseVisualStyleBackColor = true;
            this.btn_SpiTest.Click += new System.EventHandler(this.btn_SpiTest_Click);
            // 
            // btn_GetFrmStart
            // 
            this.btn_GetFrmStart.Location = new System.Drawing.Point(519, 166);
            this.btn_GetFrmStart.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_GetFrmStart.Name = "btn_GetFrmStart";
            this.btn_GetFrmStart.Size = new System.Drawing.Size(112, 35);
            this.btn_GetFrmStart.TabIndex = 42;
            this.btn_GetFrmStart.Text = "Start";
            this.btn_GetFrmStart.UseVisualStyleBackColor = true;
            this.btn_GetFrmStart.Click += new System.EventHandler(this.btn_GetFrmStart_Click);
            // 
            // btn_GetFrmStop
            // 
            this.btn_GetFrmStop.Location = new System.Drawing.Point(636, 166);
            this.btn_GetFrmStop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_GetFrmStop.Name = "btn_GetFrmStop";
            this.btn_GetFrmStop.Size = new System.Drawing.Size(112, 35);
            this.btn_GetFrmStop.TabIndex = 43;
            this.btn_GetFrmStop.Text = "Stop";
            this.btn_GetFrmStop.UseVisualStyleBackColor = true;
            this.btn_GetFrmStop.Click += new System.EventHandler(this.btn_GetFrmStop_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdo_Normal);
            this.groupBox1.Controls.Add(this.rdo_RunMjpeg);
            this.groupBox1.Controls.Add(this.chkBox_ResConfig);
            this.groupBox1.Controls.Add(this.chk_FrameOutput_KitReady);
            this.groupBox1.Controls.Add(this.rdo_RunH264);
            this.groupBox1.Controls.Add(this.cboBox_HostCfg_Alg);
            this.groupBox1.Controls.Add(this.numUD_HostCfg_Height);
            this.groupBox1.Controls.Add(this.chk_HostCfg_Swap);
            this.groupBox1.Controls.Add(this.rdo_RunHevc);
            this.groupBox1.Controls.Add(this.chk_HostCfg_Remap);
            this.groupBox1.Controls.Add(this.btn_GetFrmStop);
            this.groupBox1.Controls.Add(this.numUD_HostCfg_Width);
            this.groupBox1.Controls.Add(this.btn_GetFrmStart);
            this.groupBox1.Controls.Add(this.chk_HostCfg_10T16);
            this.groupBox1.Controls.Add(this.chk_HostCfg_10B);
            this.groupBox1.Controls.Add(this.chk_HostCfg_Pmode);
            this.groupBox1.Controls.Add(this.chk_FrameOutputCnt);
            this.groupBox1.Controls.Add(this.chk_FrameCompare);
            this.groupBox1.Controls.Add(this.chk_FrameSplit);
            this.groupBox1.Location = new System.Drawing.Point(4, 350);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Size = new System.Drawing.Size(756, 212);
            this.groupBox1.TabIndex = 44;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "SPI Get Frame";
            // 
            // rdo_Normal
            // 
            this.rdo_Normal.AutoSize = true;
            this.rdo_Normal.Checked = true;
            this.rdo_Normal.Location = new System.Drawing.Point(519, 28);
            this.rdo_Normal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdo_Normal.Name = "rdo_Normal";
            this.rdo_Normal.Size = new System.Drawing.Size(84, 24);
            this.rdo_Normal.TabIndex = 50;
            this.rdo_Normal.TabStop = true;
            this.rdo_Normal.Text = "Normal";
            this.rdo_Normal.UseVisualStyleBackColor = true;
            // 
            // rdo_RunMjpeg
            // 
            this.rdo_RunMjpeg.AutoSize = true;
            this.rdo_RunMjpeg.Location = new System.Drawing.Point(519, 120);
            this.rdo_RunMjpeg.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdo_RunMjpeg.Name = "rdo_RunMjpeg";
            this.rdo_RunMjpeg.Size = new System.Drawing.Size(123, 24);
            this.rdo_RunMjpeg.TabIndex = 49;
            this.rdo_RunMjpeg.Text = "Run MJPEG";
            this.rdo_RunMjpeg.UseVisualStyleBackColor = true;
            // 
            // chkBox_ResConfig
            // 
            this.chkBox_ResConfig.AutoSize = true;
            this.chkBox_ResConfig.Location = new System.Drawing.Point(321, 103);
            this.chkBox_ResConfig.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkBox_ResConfig.Name = "chkBox_ResConfig";
            this.chkBox_ResConfig.Size = new System.Drawing.Size(161, 24);
            this.chkBox_ResConfig.TabIndex = 61;
            this.chkBox_ResConfig.Text = "Resolution Config";
            this.chkBox_ResConfig.UseVisualStyleBackColor = true;
            // 
            // chk_FrameOutput_KitReady
            // 
            this.chk_FrameOutput_KitReady.AutoSize = true;
            this.chk_FrameOutput_KitReady.Location = new System.Drawing.Point(14, 140);
            this.chk_FrameOutput_KitReady.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chk_FrameOutput_KitReady.Name = "chk_FrameOutput_KitReady";
            this.chk_FrameOutput_KitReady.Size = new System.Drawing.Size(103, 24);
            this.chk_FrameOutput_KitReady.TabIndex = 60;
            this.chk_FrameOutput_KitReady.Text = "Kit Ready";
            this.chk_FrameOutput_KitReady.UseVisualStyleBackColor = true;
            // 
            // rdo_RunH264
            // 
            this.rdo_RunH264.AutoSize = true;
            this.rdo_RunH264.Location = new System.Drawing.Point(519, 89);
            this.rdo_RunH264.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdo_RunH264.Name = "rdo_RunH264";
            this.rdo_RunH264.Size = new System.Drawing.Size(107, 24);
            this.rdo_RunH264.TabIndex = 48;
            this.rdo_RunH264.Text = "Run H264";
            this.rdo_RunH264.UseVisualStyleBackColor = true;
            // 
            // cboBox_HostCfg_Alg
            // 
            this.cboBox_HostCfg_Alg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_HostCfg_Alg.FormattingEnabled = true;
            this.cboBox_HostCfg_Alg.Location = new System.Drawing.Point(321, 28);
            this.cboBox_HostCfg_Alg.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboBox_HostCfg_Alg.Name = "cboBox_HostCfg_Alg";
            this.cboBox_HostCfg_Alg.Size = new System.Drawing.Size(176, 28);
            this.cboBox_HostCfg_Alg.TabIndex = 58;
            // 
            // numUD_HostCfg_Height
            // 
            this.numUD_HostCfg_Height.Location = new System.Drawing.Point(412, 65);
            this.numUD_HostCfg_Height.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numUD_HostCfg_Height.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUD_HostCfg_Height.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_HostCfg_Height.Name = "numUD_HostCfg_Height";
            this.numUD_HostCfg_Height.Size = new System.Drawing.Size(87, 26);
            this.numUD_HostCfg_Height.TabIndex = 57;
            this.numUD_HostCfg_Height.Value = new decimal(new int[] {
            480,
            0,
            0,
            0});
            // 
            // chk_HostCfg_Swap
            // 
            this.chk_HostCfg_Swap.AutoSize = true;
            this.chk_HostCfg_Swap.Location = new System.Drawing.Point(224, 172);
            this.chk_HostCfg_Swap.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chk_HostCfg_Swap.Name = "chk_HostCfg_Swap";
            this.chk_HostCfg_Swap.Size = new System.Drawing.Size(75, 24);
            this.chk_HostCfg_Swap.TabIndex = 55;
            this.chk_HostCfg_Swap.Text = "Swap";
            this.chk_HostCfg_Swap.UseVisualStyleBackColor = true;
            // 
            // rdo_RunHevc
            // 
            this.rdo_RunHevc.AutoSize = true;
            this.rdo_RunHevc.Location = new System.Drawing.Point(519, 58);
            this.rdo_RunHevc.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rdo_RunHevc.Name = "rdo_RunHevc";
            this.rdo_RunHevc.Size = new System.Drawing.Size(113, 24);
            this.rdo_RunHevc.TabIndex = 47;
            this.rdo_RunHevc.Text = "Run HEVC";
            this.rdo_RunHevc.UseVisualStyleBackColor = true;
            // 
            // chk_HostCfg_Remap
            // 
            this.chk_HostCfg_Remap.AutoSize = true;
            this.chk_HostCfg_Remap.Location = new System.Drawing.Point(224, 140);
            this.chk_HostCfg_Remap.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chk_HostCfg_Remap.Name = "chk_HostCfg_Remap";
            this.chk_HostCfg_Remap.Size = new System.Drawing.Size(87, 24);
            this.chk_HostCfg_Remap.TabIndex = 54;
            this.chk_HostCfg_Remap.Text = "Remap";
            this.chk_HostCfg_Remap.UseVisualStyleBackColor = true;
            // 
            // numUD_HostCfg_Width
            // 
            this.numUD_HostCfg_Width.Location = new System.Drawing.Point(321, 65);
            this.numUD_HostCfg_Width.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numUD_HostCfg_Width.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUD_HostCfg_Width.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_HostCfg_Width.Name = "numUD_HostCfg_Width";
            this.numUD_HostCfg_Width.Size = new System.Drawing.Size(87, 26);
            this.numUD_HostCfg_Width.TabIndex = 56;
            this.numUD_HostCfg_Width.Value = new decimal(new int[] {
            640,
            0,
            0,
            0});
            // 
            // chk_HostCfg_10T16
            // 
            this.chk_HostCfg_10T16.AutoSize = true;
            this.chk_HostCfg_10T16.Location = new System.Drawing.Point(224, 105);
            this.chk_HostCfg_10T16.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chk_HostCfg_10T16.Name = "chk_HostCfg_10T16";
            this.chk_HostCfg_10T16.Size = new System.Drawing.Size(80, 24);
            this.chk_HostCfg_10T16.TabIndex = 53;
            this.chk_HostCfg_10T16.Text = "10T16";
            this.chk_HostCfg_10T16.UseVisualStyleBackColor = true;
            // 
            // chk_HostCfg_10B
            // 
            this.chk_HostCfg_10B.AutoSize = true;
            this.chk_HostCfg_10B.Checked = true;
            this.chk_HostCfg_10B.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_HostCfg_10B.Location = new System.Drawing.Point(224, 69);
            this.chk_HostCfg_10B.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chk_HostCfg_10B.Name = "chk_HostCfg_10B";
            this.chk_HostCfg_10B.Size = new System.Drawing.Size(64, 24);
            this.chk_HostCfg_10B.TabIndex = 52;
            this.chk_HostCfg_10B.Text = "10B";
            this.chk_HostCfg_10B.UseVisualStyleBackColor = true;
            // 
            // chk_HostCfg_Pmode
            // 
            this.chk_HostCfg_Pmode.AutoSize = true;
            this.chk_HostCfg_Pmode.Location = new System.Drawing.Point(224, 34);
            this.chk_HostCfg_Pmode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chk_HostCfg_Pmode.Name = "chk_HostCfg_Pmode";
            this.chk_HostCfg_Pmode.Size = new System.Drawing.Size(85, 24);
            this.chk_HostCfg_Pmode.TabIndex = 51;
            this.chk_HostCfg_Pmode.Text = "Pmode";
            this.chk_HostCfg_Pmode.UseVisualStyleBackColor = true;
            // 
            // chk_FrameOutputCnt
            // 
            this.chk_FrameOutputCnt.AutoSize = true;
            this.chk_FrameOutputCnt.Location = new System.Drawing.Point(14, 105);
            this.chk_FrameOutputCnt.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chk_FrameOutputCnt.Name = "chk_FrameOutputCnt";
            this.chk_FrameOutputCnt.Size = new System.Drawing.Size(131, 24);
            this.chk_FrameOutputCnt.TabIndex = 50;
            this.chk_FrameOutputCnt.Text = "Output Count";
            this.chk_FrameOutputCnt.UseVisualStyleBackColor = true;
            // 
            // chk_FrameCompare
            // 
            this.chk_FrameCompare.AutoSize = true;
            this.chk_FrameCompare.Location = new System.Drawing.Point(14, 69);
            this.chk_FrameCompare.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chk_FrameCompare.Name = "chk_FrameCompare";
            this.chk_FrameCompare.Size = new System.Drawing.Size(191, 24);
            this.chk_FrameCompare.TabIndex = 49;
            this.chk_FrameCompare.Text = "Compare Each Frame";
            this.chk_FrameCompare.UseVisualStyleBackColor = true;
            // 
            // chk_FrameSplit
            // 
            this.chk_FrameSplit.AutoSize = true;
            this.chk_FrameSplit.Checked = true;
            this.chk_FrameSplit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_FrameSplit.Location = new System.Drawing.Point(14, 34);
            this.chk_FrameSplit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chk_FrameSplit.Name = "chk_FrameSplit";
            this.chk_FrameSplit.Size = new System.Drawing.Size(163, 24);
            this.chk_FrameSplit.TabIndex = 48;
            this.chk_FrameSplit.Text = "Split Frame to File";
            this.chk_FrameSplit.UseVisualStyleBackColor = true;
            // 
            // bgWorker
            // 
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn_SpiTest);
            this.groupBox2.Location = new System.Drawing.Point(4, 5);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox2.Size = new System.Drawing.Size(756, 74);
            this.groupBox2.TabIndex = 45;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "MISC";
            // 
            // cboBox_HostCfg_Size_List
            // 
            this.cboBox_HostCfg_Size_List.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cboBox_HostCfg_Size_List.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBox_HostCfg_Size_List.FormattingEnabled = true;
            this.cboBox_HostCfg_Size_List.Items.AddRange(new object[] {
            "640 480",
            "720 480",
            "1920 1080",
            "3840 2160",
            "4096 2160",
            "------------",
            "640 350",
            "640 400",
            "640 480",
            "720 400",
            "720 480",
            "720 576",
            "800 600",
            "848 480",
            "1024 768",
            "1152 864",
            "1280 720",
            "1280 768",
            "1280 960",
            "1280 1024",
            "1360 768",
            "1400 1050",
            "1440 240",
            "1440 288",
            "1440 480",
            "1440 576",
            "1440 900",
            "1600 1200",
            "1680 1050",
            "1792 1344",
            "1856 1392",
            "1920 540",
            "1920 1080",
            "1920 1200",
            "1920 1440",
            "2880 240",
            "2880 288",
            "2880 480",
            "2880 576"});
            this.cboBox_HostCfg_Size_List.Location = new System.Drawing.Point(770, 5);
            this.cboBox_HostCfg_Size_List.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboBox_HostCfg_Size_List.Name = "cboBox_HostCfg_Size_List";
            this.cboBox_HostCfg_Size_List.Size = new System.Drawing.Size(97, 829);
            this.cboBox_HostCfg_Size_List.TabIndex = 46;
            // 
            // cboBox_HostCfg_Size_List_Multi
            // 
            this.cboBox_HostCfg_Size_List_Multi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cboBox_HostCfg_Size_List_Multi.Font = new System.Drawing.Font("Consolas", 8.25F);
            this.cboBox_HostCfg_Size_List_Multi.FormattingEnabled = true;
            this.cboBox_HostCfg_Size_List_Multi.Location = new System.Drawing.Point(872, 5);
            this.cboBox_HostCfg_Size_List_Multi.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboBox_HostCfg_Size_List_Multi.Name = "cboBox_HostCfg_Size_List_Multi";
            this.cboBox_HostCfg_Size_List_Multi.Size = new System.Drawing.Size(426, 818);
            this.cboBox_HostCfg_Size_List_Multi.TabIndex = 47;
            // 
            // AccT_VideoUtil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboBox_HostCfg_Size_List_Multi);
            this.Controls.Add(this.cboBox_HostCfg_Size_List);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox12);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "AccT_VideoUtil";
            this.Size = new System.Drawing.Size(1452, 863);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ffplay_fps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ffplay_ForceX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ffplay_Height)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ffplay_Width)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_HostCfg_Height)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_HostCfg_Width)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numUD_ffplay_ForceX;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numUD_ffplay_Height;
        private System.Windows.Forms.NumericUpDown numUD_ffplay_Width;
        private System.Windows.Forms.TextBox txtBox_Path;
        private System.Windows.Forms.Button btn_ffplay_hevc;
        private System.Windows.Forms.Button btn_ffplay_nv12;
        private System.Windows.Forms.Button btn_ffplay_p010e;
        private System.Windows.Forms.Button btn_SpiTest;
        private System.Windows.Forms.Button btn_GetFrmStart;
        private System.Windows.Forms.Button btn_GetFrmStop;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Replaced by a new instance on each Util_StartTask; the designer wires DoWork only on the
        /// first instance.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgWorker;
        private System.Windows.Forms.CheckBox chkBox_ffplay_MultiFile;
        private System.Windows.Forms.CheckBox chkBox_ffplay_AutoExit;
        private System.Windows.Forms.CheckBox chk_FrameSplit;
        private System.Windows.Forms.CheckBox chk_FrameCompare;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chk_FrameOutputCnt;
        private System.Windows.Forms.CheckBox chk_HostCfg_Pmode;
        private System.Windows.Forms.CheckBox chk_HostCfg_Remap;
        private System.Windows.Forms.CheckBox chk_HostCfg_10T16;
        private System.Windows.Forms.CheckBox chk_HostCfg_10B;
        private System.Windows.Forms.CheckBox chk_HostCfg_Swap;
        private System.Windows.Forms.NumericUpDown numUD_HostCfg_Height;
        private System.Windows.Forms.NumericUpDown numUD_HostCfg_Width;
        private System.Windows.Forms.ComboBox cboBox_HostCfg_Alg;
        private System.Windows.Forms.NumericUpDown numUD_ffplay_fps;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chk_FrameOutput_KitReady;
        private System.Windows.Forms.CheckBox chkBox_ResConfig;
        /// <summary>
        /// Each entry is "width height", parsed by FrameOut_Initiate and the Start button; the
        /// dashed entry is a separator.
        /// </summary>
        private System.Windows.Forms.ComboBox cboBox_HostCfg_Size_List;
        private System.Windows.Forms.RadioButton rdo_RunHevc;
        private System.Windows.Forms.RadioButton rdo_RunH264;
        private System.Windows.Forms.RadioButton rdo_RunMjpeg;
        private System.Windows.Forms.RadioButton rdo_Normal;
        private System.Windows.Forms.ComboBox cboBox_HostCfg_Size_List_Multi;
        private System.Windows.Forms.Button btn_ffplay_yuy2;
        private System.Windows.Forms.Button btn_ffplay_yuv444;
        private System.Windows.Forms.CheckBox chkBox_ffplay_ExtractFrame;

        /// <summary>
        /// Set to true only at the end of the constructor.
        /// </summary>
        bool bLoadOk = false;
        /// <summary>
        /// Device access shared by the capture worker and the UI-thread SPI test, with no locking
        /// between them.
        /// </summary>
        DevCyneRo dev = new DevCyneRo();
    }
}

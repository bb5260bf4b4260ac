/*
 * Turns captured video data into frame files. Split_To_Frame is the shared path for the two frame
 * buttons: it asks for an input file, makes a timestamped output folder with an _img subfolder,
 * reads width, height, max data and format from the controls, and uses GetFrameSize to turn the
 * pixel count into bytes. It then runs UsbTrace_To_Frame, which splits a text hex export into
 * frames and merges the _img outputs, or Dump_to_Frame, which cuts a binary file into fixed-size
 * chunks. These steps share instance fields, so GetFrameSize must run after nFrameSize and
 * videoFormat are set. The other two buttons repack 10-bit samples into 16-bit words and turn an
 * isochronous packet export into .bin and .hex files.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using log4net;

using DrateTo.Util;

using XPTable.Models;

using Path = System.IO.Path;

#endregion

namespace DrateTo.PrinoRex
{
    public partial class AccT_UsbTrace : UserControl
    {
        /// <summary>
        /// One logger for this class, named after its declaring type.
        /// </summary>
        private static readonly ILog log =
        LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private static ALRATRO_AccessTest instance = null;

        /// <summary>
        /// Frame counter, reset to 1 by Split_To_Frame and raised once per written frame; it is
        /// zero-padded into file names (five digits for traces, three for dumps) so that name order
        /// follows frame order.
        /// </summary>
        private int nFrameId = 0;

        /// <summary>
        /// Set by Split_To_Frame to a dot plus the enum name of the chosen format.
        /// </summary>
        private string strFileExtension = "";

        /// <summary>
        /// Set from the combo selection in Split_To_Frame, then read by GetFrameSize and
        /// UsbTrace_Save_Frame.
        /// </summary>
        private VideoFormat videoFormat;

        public AccT_UsbTrace()
        {
            // The combo box is created here, so this must come before Video_InitiateUI fills it.
            InitializeComponent();
            
            Video_InitiateUI();
        }

        private void Video_InitiateUI()
        {
            try
            {
                cboBox_Format.Items.Clear();
                // Adds one entry per VideoFormat value, wrapped in ItemEx with the enum value as
                // its tag. Split_To_Frame casts that tag back. The label shows the name, its
                // description and the bpp entry from UvcFromatAttr.BitAttr indexed by the enum's
                // integer value.
                foreach (var item in Enum.GetValues(typeof(VideoFormat)))
                {
                    cboBox_Format.Items.Add(new ItemEx(item, string.Format("{0}  ({1}, bpp={2})", item.ToString(), ((VideoFormat)item).ToDescription(), UvcFromatAttr.BitAttr[(int)(VideoFormat)item])));
                }
                // A selection exists from the start, so Split_To_Frame always finds a SelectedItem
                // to cast.
                cboBox_Format.SelectedIndex = 0;
            }
            catch (Exception ex) { log.Error(ex); }
        }

        private bool bLoadOk = false;
        /// <summary>
        /// Timestamped folder that takes the per-frame .hex and .bin files and the dump chunks.
        /// </summary>
        private string strOutputPath = "";
        /// <summary>
        /// The _img subfolder that holds the header-stripped streams MergeAllFrame joins.
        /// </summary>
        private string strOutputPath_1 = "";

        private string strInputFileName = "";
        private string strOutputFileName = "";

        /// <summary>
        /// Returns false when the dialog gives an empty name. With wLoad set, it reads the whole
        /// file into bDataBuffer with one Read call; the length is cast to int.
        /// </summary>
        private bool Util_GetInputFileName(bool wLoad = false)
        {
            // get the selected file name
            this.strInputFileName = DrateTo.Util.CaUtil.File_GetOpenFileName("files All files (*.*)|*.*");

            if(this.strInputFileName.Length == 0) return false; // canceled

            if (wLoad)
            {
                Stream stream1 = File.Open(this.strInputFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                this.bDataBuffer = new byte[stream1.Length];

                stream1.Read(this.bDataBuffer, 0, (int)stream1.Length);
                stream1.Close(); 
            }
         

            return true;
        }


        /// <summary>
        /// Reads the chosen file into memory and writes, beside it, a .b16 file in which each
        /// 10-bit sample becomes a 16-bit word with the value in the top ten bits.
        /// </summary>
        private void btnVdo_10_To_16_Click(object sender, EventArgs e)
        {
            try
            {
                if (Util_GetInputFileName(true) == false) return;

                this.strOutputFileName = this.strInputFileName + @".b16"; //
                

                // open the output
                //  
                Stream streamOutput = File.Open(this.strOutputFileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
             
                // read the 10-bits, convert to 16-bits

                int nTotalCnt_For_10 = 26542080;
                // Counts 5-byte groups within a 128-byte input row; see the skip below.
                int nCnt_For_16 = 0;
                int nCnt_DummyBytes = 512;
                
                for (int i = 0; i < bDataBuffer.Length;)
                {
                    ulong value1 = 0;
                    ulong value2 = 0;

                    // Builds a 40-bit little-endian value from five bytes: byte j lands in bits 8j
                    // to 8j+7. For bytes FF 03 00 00 00, value1 is 0x3FF, so the first sample is
                    // 1023.
                    for (int j = 0; j < 5; j++)
                    {
                        value1 += (ulong)bDataBuffer[i + j] << (j * 8);
                    }

                    // Each pass takes the low 10 bits, shifts them left by 6 to fill a 16-bit
                    // word, and pushes the earlier words up by 16. After four passes the first
                    // sample sits in bits 48 to 63 and the fourth in bits 0 to 15. Sample 1023
                    // becomes 0xFFC0.
                    for (int j = 0; j < 4; j++)
                    {
                        value2 <<= 16;
                        value2 += (value1 & 0x3ff) << 6;
                        value1 >>= 10;
                    }

                    // On a little-endian machine tmp[6] and tmp[7] are the low and high bytes of
                    // the first sample. Writing the pairs 6-7, 4-5, 2-3, 0-1 therefore emits the
                    // samples in input order, each as a little-endian 16-bit word.
                    byte[] tmp = BitConverter.GetBytes(value2);

                    streamOutput.WriteByte(tmp[6]);
                    streamOutput.WriteByte(tmp[7]);
                    streamOutput.WriteByte(tmp[4]);
                    streamOutput.WriteByte(tmp[5]);
                    streamOutput.WriteByte(tmp[2]);
                    streamOutput.WriteByte(tmp[3]);
                    streamOutput.WriteByte(tmp[0]);
                    streamOutput.WriteByte(tmp[1]);

                    nCnt_For_16++; // 2 x 8

                    i += 5; // 40bits

                    // Sixteen groups use 80 input bytes and yield 128 output bytes. The next 48
                    // bytes are skipped, so each 128-byte input row gives 128 output bytes.
                    if (nCnt_For_16 == 16)
                    {
                        nCnt_For_16 = 0;
                        i += 48; // 48byte
                    }

                    // Write
                    if ((i + nCnt_DummyBytes) % 8192 == 0)
                    {
                        for (int j = 0; j < nCnt_DummyBytes; j++)
                            streamOutput.WriteByte((byte)0); // dummy

                        i += nCnt_DummyBytes;
                    }
                } 

                streamOutput.Close();

                // ok..
                DrateTo.Util.MsgView.LogMsgTime("Convert Done.");
            }
            catch (Exception ex) { log.Error(ex); }
        }

        /// <summary>
        /// Passing true makes Split_To_Frame parse the text transfer export.
        /// </summary>
        private void btn_Xfer_to_Frame_Click(object sender, EventArgs e)
        {
            // 실제 Transfer Data
            Split_To_Frame(true);
        }

        private void btn_Dump_to_Frame_Click(object sender, EventArgs e)
        {
            // 비디오 헤더, 상태정보 포함된 Dump 형태
            Split_To_Frame(false); 
        }

        /// <summary>
        /// Frame Size를 구한다..
        /// </summary>
        private void GetFrameSize()
        {
            // Compressed formats are not raw pixels. This flag only chooses the .yuv or .bin
            // extension of the merged file.
            IsOutYuv = true;
            if (this.videoFormat == VideoFormat.MJPEG || this.videoFormat == VideoFormat.HEVC || this.videoFormat == VideoFormat.H264)
                IsOutYuv = false;

            // Scales the pixel count into bytes; formats not listed keep one byte per pixel. For
            // 4096×2160 NV12, 8,847,360 × 1.5 = 13,271,040. The field is scaled in place, so a
            // second call without resetting it would scale twice.
            switch (this.videoFormat)
            {
                case VideoFormat.RGB24_DS: // 3Byte
                case VideoFormat.P010:
                    nFrameSize = nFrameSize * 3;
                    break;
                case VideoFormat.AYUV: // 4byte + Alpha
                case VideoFormat.ARGB32_DS:
                case VideoFormat.Y410:
                case VideoFormat.Y210:
                    nFrameSize = nFrameSize * 4;
                    break;
                case VideoFormat.NV12:
                case VideoFormat.NV21:
                case VideoFormat.M420:
                case VideoFormat.Y41P:
                    nFrameSize = (int)((float)nFrameSize * 1.5);
                    break;
                case VideoFormat.YUY2:
                case VideoFormat.UYVY:
                case VideoFormat.YVYU:
                    nFrameSize = nFrameSize * 2;
                    break;
                
            }
        }

        /// <summary>
        /// 모든 프레임을 합치자..!
        /// </summary>
        private void MergeAllFrame()
        {
            // The listing is made before the merge file is created, so the merge file is never
            // read into itself. Sorting by name keeps the zero-padded frame order.
            string[] files = Directory.GetFiles(this.strOutputPath_1).OrderBy(f => f).ToArray();
            if (files == null || files.Length == 0) return;

            // Path.GetDirectoryName(files[0]) is the _img folder itself, so the merged file is
            // written there as _<input name>_merge.yuv or .bin.
            string target = String.Format(@"{0}\_{1}_merge.{2}", Path.GetDirectoryName(files[0]), Path.GetFileNameWithoutExtension(strInputFileName), (IsOutYuv ? "yuv" : "bin"));

            Stream ftarget = File.Open(target, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);

            for (int i = 0; i < files.Length; i++)
            {
                // Each frame file is read whole and appended in sorted order.
                Stream fs = File.Open(files[i], FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                byte[] bbtmp = new byte[fs.Length];
                fs.Read(bbtmp, 0, (int)fs.Length);
                fs.Close();

                ftarget.Write(bbtmp, 0, bbtmp.Length);
            }            

            ftarget.Close();
        }

        /// <summary>  
        /// Usb Transfer Hex Stream을 Frame 파일로 변환하여 준다..
        /// </summary>
        private void Split_To_Frame(bool IsTrace)
        {
            try
            {
                // Frame numbering restarts with every run.
                nFrameId = 1;

                //=====================================================================================
                this.strInputFileName = DrateTo.Util.CaUtil.File_GetOpenFileName("files All files (*.*)|*.*");
                //=====================================================================================

                if (this.strInputFileName.Length == 0) return;

                DrateTo.Util.CaUtil.ShowMsgBox_Ok("Please wait for the message window to display the \"Completed\" message.");

                // For input a.txt processed at 14:03:07, frames go to a folder a_140307 beside the
                // input, with a_140307\_img inside it.
                this.strOutputPath = string.Format("{0}{1}{2}{3}{4}", Path.GetDirectoryName(this.strInputFileName), Path.DirectorySeparatorChar, Path.GetFileNameWithoutExtension(this.strInputFileName), DateTime.Now.ToString("_HHmmss"), Path.DirectorySeparatorChar);
                this.strOutputPath_1 = this.strOutputPath + "_img" + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(this.strOutputPath);
                Directory.CreateDirectory(this.strOutputPath_1);

                DrateTo.Util.MsgView.LogMsgTime("Process {0}", this.strInputFileName);
                DrateTo.Util.MsgView.LogMsgTime("Output Path {0}", this.strOutputPath);

                // Pixel count only; GetFrameSize turns it into bytes once videoFormat is known.
                nFrameSize = (int)numUD_Width.Value * (int)numUD_Height.Value;
                // Payload bytes per packet after its 12-byte header. The default of 16 KB gives
                // 16,372.
                nMaxVideoData = ((int)numUD_MaxData.Value * 1024) - 12;


                this.videoFormat = (VideoFormat)(cboBox_Format.SelectedItem as ItemEx).Tag;
                strFileExtension = string.Format(@".{0}", this.videoFormat.ToString());

                GetFrameSize();

                // Only the trace path merges frames; the dump path leaves separate chunks.
                if (IsTrace)
                    UsbTrace_To_Frame();
                else
                    Dump_to_Frame();
               

                DrateTo.Util.MsgView.LogMsgTime("Completed");
            }
            catch (Exception ex)
            {
                // On any failure the error is logged and shown, and "Completed" is not printed.
                log.Error(ex);

                DrateTo.Util.MsgView.LogMsg("err- {0}", ex.Message.ToString());
            }
        }


        private void UsbTrace_To_Frame()
        {
            bool FindStart = false;

            string strFrameHeader = "";
            string strFrameFileName = "";
            string strFrameFileName_1 = "";
            // Scratch file beside the input that collects one frame's hex lines; it is created
            // empty here.
            string strFileTemp = strInputFileName + @".tmp";

            StreamWriter fileTmp = new StreamWriter(strFileTemp);
            fileTmp.Close();

            List<string> strTrace = File.ReadAllLines(strInputFileName).ToList();
            strTrace.RemoveAll(s => String.IsNullOrWhiteSpace(s));

            foreach (string s in strTrace)
            {
                // Each "Data @ Transfer" line starts a new frame, so the lines gathered for the
                // previous frame are saved first.
                if (s.StartsWith("Data @ Transfer"))
                {
                    if (FindStart)
                    {
                        UsbTrace_Save_Frame(fileTmp, strFileTemp, strFrameFileName, strFrameFileName_1);
                    }

                    FindStart = true;

                    // Keeps the text from two characters after '@' up to and including "ns". From
                    // "Data @ Transfer 7 120 ns, x" this gives "Transfer 7 120 ns". That text
                    // becomes part of the file names.
                    strFrameHeader = s.Substring(s.IndexOf('@') + 2);
                    strFrameHeader = strFrameHeader.Substring(0, strFrameHeader.IndexOf("ns,") + 2);

                    // Same base name in both folders, prefixed by the five-digit frame id.
                    strFrameFileName = string.Format(@"{0}{1}__{2}{3}", this.strOutputPath, nFrameId.ToString("D5"), strFrameHeader, strFileExtension);
                    strFrameFileName_1 = string.Format(@"{0}{1}__{2}{3}", this.strOutputPath_1, nFrameId.ToString("D5"), strFrameHeader, strFileExtension);
                    nFrameId++;

                    // Starts an empty scratch file for the new frame.
                    File.Delete(strFileTemp);
                    fileTmp = new StreamWriter(strFileTemp);
                    continue;
                }

                // Lines before the first header are ignored; later lines are hex text for the
                // current frame.
                if (FindStart)
                {
                    fileTmp.WriteLine(s);
                    continue;
                }
            }

            // The last frame has no following header, so it is flushed here.
            if (FindStart)
            {
                UsbTrace_Save_Frame(fileTmp, strFileTemp, strFrameFileName, strFrameFileName_1);
                File.Delete(strFileTemp);
            }
            
            MergeAllFrame();
        }

        /// <summary>
        /// Matches the control's default of 16 KB; Split_To_Frame overwrites it from the control.
        /// </summary>
        private int nMaxVideoData = (16 * 1024) - 12;

        private void UsbTrace_Save_Frame(StreamWriter fileTmp, string strFileTemp, string strFrameFileName, string strFrameFileName_1)
        {
            // Closing flushes the writer, so the read below sees every line of the frame.
            fileTmp.Close();

            StreamReader sr = new StreamReader(strFileTemp);
            string fileContent = sr.ReadToEnd();
            sr.Close();

            //======= Hex Raw =====================================
            File.Copy(strFileTemp, strFrameFileName + ".hex");
            //======= Hex Raw =====================================            

            fileContent = string.Concat(fileContent.Where(c => !Char.IsWhiteSpace(c)));
            // Whitespace was stripped just before, so the hex digits form one continuous string.
            byte[] bytes = CaConverter.HexToByteArray(fileContent);

            // write the all file
            Stream fb = File.Open(strFrameFileName + ".bin", FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            fb.Write(bytes, 0, bytes.Length); fb.Close();
            //=========================================================

            if (chk_VDO_XferOnly.Checked) return;

            int idx = 0;
            int remain = bytes.Length;
            int size = 0;
            string ext = ".bin";

            // Picks the frame-file extension from the format.
            if (videoFormat == VideoFormat.MJPEG) ext = ".jpg";
            else if (videoFormat == VideoFormat.H264) ext = ".h264";
            else if (videoFormat == VideoFormat.HEVC) ext = ".hevc";
            else ext = ".yuv";
            fb = File.Open(strFrameFileName_1 + "_remove_12bytes" + ext, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
           
            // Treats the bytes as packets of a 12-byte header plus up to nMaxVideoData payload
            // bytes. For 40,000 bytes with the default: write 16,372 from 12, then 16,372 from
            // 16,396, then the last 7,220 from 32,780.
            while (remain > 0)
            {
                // skip the 12 byte header

                idx += 12; remain -= 12;
                if (remain >= nMaxVideoData) size = nMaxVideoData;
                else size = remain; 

                // 바이너리 파일에 Write
                fb.Write(bytes, idx, size);

                idx += size; remain -= size;
            }
            fb.Close();           
        }

        /// <summary>
        /// Dump to Frame
        /// </summary>
        private void Dump_to_Frame()
        {
            // Reads the whole binary file into bDataBuffer.
            Stream stream1 = File.Open(this.strInputFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            this.bDataBuffer = new byte[stream1.Length];
            stream1.Read(this.bDataBuffer, 0, (int)stream1.Length);
            stream1.Close();

            int nIndex = 0;
            int Size = 0;
            int nRemainder = this.bDataBuffer.Length;
            // Cuts the buffer into nFrameSize chunks, and the last one may be shorter. 30,000,000
            // bytes at 13,271,040 per frame gives f_001 and f_002 full and f_003 with 3,457,920
            // bytes.
            while (nRemainder > 0)
            {
                if (nRemainder >= nFrameSize) Size = nFrameSize; // frame
                else Size = nRemainder;

                // file name
                string saveTo = string.Format("{0}f_{1}{2}", strOutputPath, nFrameId.ToString("D3"), strFileExtension); // file ext
                nFrameId++;

                Stream fs = File.Open(saveTo, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                fs.Write(this.bDataBuffer, nIndex, Size);
                fs.Close();

                nIndex = (nIndex + Size);
                nRemainder = (nRemainder - Size);
            }
        }

        /// <summary>
        /// Set by GetFrameSize; only picks the merged file's extension.
        /// </summary>
        private bool IsOutYuv = false;
        /// <summary>
        /// Pixel count, then bytes per frame once GetFrameSize has run.
        /// </summary>
        private int nFrameSize = 0;
        /// <summary>
        /// The whole input file, filled by Util_GetInputFileName or Dump_to_Frame.
        /// </summary>
        private byte[] bDataBuffer = null;


        /// <summary>
        /// @ Hex Stream Write
        /// </summary>
        /// <param name="strData"></param>
        /// <param name="sf"></param>
        /// <param name="fileTmp"></param>
        private void OutputFile(string strData, Stream sf, StreamWriter fileTmp)
        {
            // The same trimmed text goes to both outputs, so the .hex file mirrors the bytes
            // appended to the .bin file.
            strData = strData.Trim();
            byte[] bytes = CaConverter.HexToByteArray(strData);

            sf.Write(bytes, 0, bytes.Length);
            fileTmp.WriteLine(strData);
        }

        /// <summary>
        /// Only Iso
        /// File > Export > Packets
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Xfer_to_Frame_Iso_Click(object sender, EventArgs e)
        {
            // Parses the packet text export line by line and writes input.bin and input.hex beside
            // it. A "Transaction(" line is remembered. FindTrans is cleared after the next line,
            // so only that one following line is checked: exactly 50 characters means no data,
            // anything else starts a data block, writes the transaction line to .hex and marks the
            // next data row as the first.
            try
            {
                this.strInputFileName = DrateTo.Util.CaUtil.File_GetOpenFileName("files All files (*.*)|*.*");

                if (this.strInputFileName.Length == 0) return;

                Stream sf = File.Open(strInputFileName + ".bin", FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                StreamWriter fileTmp = new StreamWriter(strInputFileName + ".hex");

                bool FindTrans = false;
                bool FindData = false;
                bool FindIso8Byte = false;
                string strFrameTran = "";
                string strData = "";

                List<string> strTrace = File.ReadAllLines(strInputFileName).ToList();
                strTrace.RemoveAll(s => String.IsNullOrWhiteSpace(s));

                foreach (var s in strTrace)
                {
                    if (s.StartsWith("Transaction("))
                    {
                        FindTrans = true;
                        strFrameTran = s;
                    }
                    else
                    {
                        if (FindTrans)
                        {
                            if (s.Length == 50)
                            {
                                FindData = false;
                            }
                            else
                            {
                                FindData = true;
                                FindIso8Byte = true;
                                fileTmp.WriteLine(strFrameTran);
                            }
                        }

                        FindTrans = false;

                        if (FindData)
                        {
                            // A line with "Time" ends the block and adds a blank separator line to
                            // .hex.
                            if (s.IndexOf("Time") != -1)
                            {
                                FindData = false;
                                fileTmp.WriteLine("");
                            }

                            if (s.IndexOf("___________________________") != -1)
                            {
                                FindData = false;
                            }

                            if (FindData)
                            {
                                // A Data( line carries its bytes from column 50 to the
                                // second-to-last character. The bare label alone carries none.
                                if (s.IndexOf("_______| Data(") != -1)
                                {
                                    if (s != "_______| Data(")
                                    {
                                        strData = s.Substring(50, s.Length - 51);
                                        OutputFile(strData, sf, fileTmp);
                                    }
                                }
                                else
                                {
                                    int Pos = s.IndexOf(":");
                                    // Other data lines take the text after ": " without its last
                                    // character.
                                    strData = s.Substring(Pos + 2, s.Length - (Pos + 3));

                                    if (FindIso8Byte)
                                    {
                                        // In the first row of a transaction starting with 0C (12),
                                        // the first 36 characters (12 bytes of "XX ") are dropped,
                                        // so the 12-byte header is not written to .bin.
                                        if (strData.Substring(0,4) == "0C 8")
                                        {
                                            strData = strData.Substring(36, strData.Length - 36);
                                        }
                                        OutputFile(strData, sf, fileTmp);
                                    }
                                    else
                                    {
                                        strData = strData.Trim();
                                        OutputFile(strData, sf, fileTmp);
                                    }
                                    FindIso8Byte = false;
                                }
                            }
                        }
                    }
                }

                sf.Close();
                fileTmp.Close();

                DrateTo.Util.MsgView.LogMsgTime("ok");
            }
            catch (Exception ex) { log.Error(ex); }
        }
    }
}

/*
 * A per-port WinForms control that runs one job at a time against a device opened through
 * DevCyneRo, on a background thread, and shows the outcome in its labels and text boxes. StartTask
 * records the job type, copies the caller's MTP or OTP image or the typed serial number into
 * member buffers, and starts a BackgroundWorker. bgWorker_DoWork opens the device, branches on
 * taskType into the MTP update or check, OTP update or check, identify, access test or serial
 * read/write routines, then closes the device and posts PASS or FAIL back. The worker and UI code
 * share the member buffers and flags, so they must be set before the worker is started.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DrateTo.Hardware;
using DrateTo.Util;


namespace DrateTo.FunEmarker
{
    public class UC_Port : UserControl
    {

        /// <summary>
        /// Length in bytes of one serial number; the PCBA number sits at offset 0 and the cable
        /// number at offset SN_LEN in every 28-byte serial buffer.
        /// </summary>
        private const int SN_LEN = 14;
        /// <summary>
        /// Two serial numbers back to back (14 + 14), the size read in one go by the SN read tasks.
        /// </summary>
        private const int SN_ALL_LEN = 28;
        /// <summary>
        /// OTP bank index that the serial-number tasks read and write, separate from mBankIdx,
        /// which the firmware OTP tasks use.
        /// </summary>
        private const byte SN_OTP_BANK = 0x03;


        /// <summary>
        /// Set to this in the constructor; the Invoke_ helpers marshal their UI updates through it.
        /// </summary>
        private UC_Port instance = null;
        private FunType fun;
        /// <summary>
        /// Chosen by StartTask: true writes the serial from the PCBA box to offset 0, false writes
        /// the cable box to offset SN_LEN.
        /// </summary>
        private bool IsWritePcbaSN;

        private Panel panel_SN;
        private Panel panel_Bin;
        private TextBox txtBox_PCBA;
        private TextBox txtBox_Cable;
        private Label lab_ResultNote;
        private Label lab_PortSts;
        private Label label3;
        private Label label4;
        private Label lab_Result;
        
        private System.ComponentModel.BackgroundWorker bgWorker;
        private Label label1;
        private Label label2;
        private TextBox txtBox_PCBA_SOP2;
        private TextBox txtBox_Cable_SOP2;
        private Label lab_MsgErr;
        private TextBox txtBox_PCBA_SOP2_hex;
        private TextBox txtBox_Cable_SOP2_hex;
        private TextBox txtBox_PCBA_hex;
        private TextBox txtBox_Cable_hex;
        private Label label5;
        private SplitContainer splitCtr;
        private Label lab_MsgInfo;

        /// <summary>
        /// Positions and font sizes for lab_Result and lab_MsgErr, applied by SetFunctionType when
        /// it moves those two labels between panel_SN and panel_Bin.
        /// </summary>
        private Point LOC_SN_lab_Result = new Point(116, 99);
        private Point LOC_SN_lab_ErrMsg = new Point(3, 119);
        private Point LOC_BIN_lab_Result = new Point(0, 10);
        private Point LOC_BIN_lab_ErrMsg = new Point(3, 120);

        private float SIZE_BIN_lab_Result = 32;
        private float SIZE_SN_lab_Result = 9.75f;



        /// <summary>
        /// Device handle used by the worker and IdentifyKit; each run opens it with FindDevice and
        /// closes it afterwards.
        /// </summary>
        private DevCyneRo dev = new DevCyneRo();
        /// <summary>
        /// The thread running bgWorker_DoWork, kept so CancelTask can abort it; null when no job is
        /// running.
        /// </summary>
        private Thread workThread = null;
        /// <summary>
        /// When true, a PASS leaves lab_MsgInfo alone so the "Bank Used" text set by the OTP tasks
        /// stays visible.
        /// </summary>
        private bool IsKeepInfoMsg = false;
        /// <summary>
        /// OTP bank for firmware data; set from StartTask and possibly replaced by the auto-select
        /// scan in Task_OTP_Update.
        /// </summary>
        private byte mBankIdx = 0;

        private TaskType taskType = TaskType.Idle;
        /// <summary>
        /// Buffers shared between StartTask (which fills them) and the worker tasks (which send or
        /// compare them); mDataMTP and tmpBuf are 8192 bytes, covering the whole MTP range read by
        /// Read_MTP.
        /// </summary>
        private byte[] mDataSN = new byte[SN_ALL_LEN];
        private byte[] mDataOTP = new byte[256];
        private byte[] mDataMTP = new byte[8192];
        private byte[] tmpBuf = new byte[8192];

        /// <summary>
        /// Scratch copies of MTP sector 0: the contents read back from the device, and the rebuilt
        /// sector that Task_MTP_Update writes in its place.
        /// </summary>
        private byte[] bank0_old_MTP = new byte[256];
        private byte[] bank0_new_MTP = new byte[256];





        // Common
        public int idxPort = 0;
        /// <summary>
        /// Presence flags: IsKitExist is set by the owner and gates StartTask, IdentifyKit and the
        /// Enabled state; the NEnd/FEnd flags are results of Task_Identify.
        /// </summary>
        public bool IsKitExist = false;
        public bool IsNEndExist = false;
        public bool IsFEndExist = false;
        public bool IsOtpSelect = false;
        public bool IsAutoSelectBank = false;
        public string strDevicePath = "";
        /// <summary>
        /// Job state as seen by the owner: Busy from StartTask until UpdateResult sets Pass or
        /// Fail.
        /// </summary>
        public TaskResult taskRst = TaskResult.Busy;

        /// <summary>
        /// Receives the SOP' identify response written by Task_Identify.
        /// </summary>
        public byte[] bRspData = new byte[256];

        /// <summary>
        /// log4net logger named after the declaring type, UC_Port.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);




        public UC_Port()
        {
            InitializeComponent();
            instance = this;
            // Blanks every label and serial box so none of the designer placeholder text shows.
            ClearItem();
        }


        /// <summary>
        /// Resets the serial text boxes, hex read-back boxes and the three message labels; touches
        /// controls directly, so it must run on the UI thread.
        /// </summary>
        private void ClearItem()
        {
            IsKeepInfoMsg = false;
            lab_Result.Text = "";
            lab_MsgErr.Text = "";
            lab_MsgInfo.Text = "";
            txtBox_PCBA.Text = "";
            txtBox_Cable.Text = "";
            txtBox_PCBA_SOP2.Text = "";
            txtBox_Cable_SOP2.Text = "";

            txtBox_PCBA_hex.Text = "";
            txtBox_Cable_hex.Text = "";
            txtBox_PCBA_SOP2_hex.Text = "";
            txtBox_Cable_SOP2_hex.Text = "";
        }

        /// <summary>
        /// Clears only the hex read-back boxes, leaving typed serial numbers in place so a write
        /// task can still read them.
        /// </summary>
        private void ClearItemHex()
        {
            txtBox_PCBA_hex.Text = "";
            txtBox_Cable_hex.Text = "";
            txtBox_PCBA_SOP2_hex.Text = "";
            txtBox_Cable_SOP2_hex.Text = "";
        }


        /// <summary>
        /// Final verdict display; sets taskRst as well as the labels. On PASS the error text is
        /// cleared and the info text kept only if IsKeepInfoMsg; on FAIL the info text is cleared
        /// and the error text kept, so the last failure reason stays visible.
        /// </summary>
        private void UpdateResult(bool bResult)
        {
            if (bResult)
            {
                taskRst = TaskResult.Pass;
                lab_Result.ForeColor = Color.Green;
                lab_Result.Text = "PASS";
                lab_MsgErr.Text = "";
                if(!IsKeepInfoMsg) lab_MsgInfo.Text = "";
            }
            else
            {
                taskRst = TaskResult.Fail;
                lab_Result.ForeColor = Color.Red;
                lab_Result.Text = "FAIL";

                lab_MsgInfo.Text = "";
            }
        }


        /// <summary>
        /// Formats on the calling (worker) thread, then hands the label update to SafeInvoke; a bad
        /// format string or marshalling exception is logged rather than thrown into the task.
        /// </summary>
        private void Invoke_LogMsg(string strMsg, params object[] args)
        {
            try
            {
                string strData = string.Format(strMsg, args);
                instance.SafeInvoke((delegate ()
                {
                    lab_MsgInfo.Text = strData;
                }));
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Same as Invoke_LogMsg but targets the red error label.
        /// </summary>
        private void Invoke_LogErrMsg(string strMsg, params object[] args)
        {
            try
            {
                string strData = string.Format(strMsg, args);
                instance.SafeInvoke((delegate ()
                {
                    lab_MsgErr.Text = strData;
                }));
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Worker-side wrapper for UpdateResult, which touches controls and so must be marshalled
        /// through SafeInvoke.
        /// </summary>
        private void Invoke_UpdateResult(bool bResult)
        {
            try
            {
                instance.SafeInvoke((delegate ()
                {
                    UpdateResult(bResult);
                }));
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }



        /// <summary>
        /// Works out how many bytes of mDataMTP the firmware occupies, from the flag bit at 245 and
        /// the length bytes at 249 (high) and 248 (low), then adds 512 for the two 256-byte header
        /// sectors. With alignment the length is rounded up to whole 256-byte sectors: bytes
        /// 0x12,0x34 give (0x12+1)&lt;&lt;8 = 0x1300, plus 0x200 = 0x1500; unaligned gives 0x1234 +
        /// 0x200 = 0x1434. Low byte 0 gives 0x1200 + 0x200 = 0x1400 either way. Without the flag
        /// only the two header sectors (512) count.
        /// </summary>
        private void MTP_GetFwInfo(ref bool IsFwExist, ref int nLen, bool  alignment = true)
        {
            if ((mDataMTP[245] & 0x01)!=0)
            {
                IsFwExist = true;
                if (alignment)
                {
                    if (mDataMTP[248] == 0)
                    {
                        nLen = (mDataMTP[249] << 8);
                    }
                    else
                    {
                        nLen = (mDataMTP[249] + 1) << 8;
                    }
                }
                else
                {
                    nLen = (mDataMTP[249] << 8) + mDataMTP[248];
                }

                nLen = nLen + 256 * 2;
            }
            else
            {
                IsFwExist = false;
                nLen = 256 * 2;
            }
        }



        /// <summary>
        /// Programs mDataMTP into the device MTP: erases the sectors in use, writes firmware
        /// sectors from 0x200 and the file's first 256 bytes into sector 0x100, then rebuilds
        /// sector 0 from the file while keeping four device bytes and a fresh CRC. For
        /// BinUpdate_MTP_SopDpEn the whole sequence runs again for SOP"; any failed step returns
        /// false with the device left as it is.
        /// </summary>
        private bool Task_MTP_Update()
        {
            string strSolName;
            ushort addr = 0x0000;

            int FwInfoLen = 0;
            bool IsFwExist = false;

            bool isSOP2 = false;


            log.DebugFormat("[MTP-Update]");
            // Marker placed in byte 0xFF of the header before it is written into sector 0x100;
            // sector 0 later gets 0xA0 in the same byte.
            mDataMTP[0x00ff] = 0xA1;
            MTP_GetFwInfo(ref IsFwExist, ref FwInfoLen, true);
            // Rounded length can reach 0x10000 + 512 (length bytes 0xFF and nonzero), so this
            // keeps every address below the 8192-byte buffer.
            if (FwInfoLen > mDataMTP.Length)
            {
                Invoke_LogErrMsg("Firmware length over MTP size.");
                return false;
            }


            if (!dev.Em_Control((byte)CtrlUSBPD.CTRL_VCONN_EN))
            {
                Invoke_LogErrMsg("VconnEn Fail.");
                return false;
            }


            for (;;)
            {
                // Prefix for progress messages so the operator can tell which target is being
                // programmed.
                if (isSOP2) { strSolName = "SOP\" : "; } else { strSolName = "SOP' : "; };


                // Enters mode, applies three masked register updates with fixed values, then
                // initialises MTP access; all must succeed before any erase.
                if (!dev.Em_RegOp(isSOP2, (int)SelOp.Op_EnterMode)) { log.Error("EnterMode err"); return false; }
                if (!dev.Em_RegOp_Update(isSOP2, 0x02D8, 0xFF000000, 0x2C000000)) return false;
                if (!dev.Em_RegOp_Update(isSOP2, 0x02DC, 0xFF00FF00, 0x17002C00)) return false;
                if (!dev.Em_RegOp_Update(isSOP2, 0x02E0, 0x0000FF00, 0x00002B00)) return false;
                if (!dev.Em_RegOp(isSOP2, (int)SelOp.Op_MtpInit)) { log.Error("MtpInit err"); return false; }


                // Erase Block
                for (addr = 0x0100; addr < FwInfoLen; addr += 0x0100)
                {
                    // Erases from 0x100 up to the aligned length, leaving sector 0 untouched until
                    // the parameter step rebuilds it. Example: FwInfoLen 0x1500 erases 0x100
                    // through 0x1400.
                    Invoke_LogMsg("{0}Sector Erase: {1:X4}.", strSolName, addr);
                    if (!dev.Em_RegOp_MtpSectorErase(isSOP2, addr, 256))
                    {
                        log.ErrorFormat("MtpSectorErase err {0:X4}", addr);
                        return false;
                    }
                }



                // The firmware and header-sector writes run twice in a row on the same sectors
                // without an erase between them.
                for (int i = 0; i < 2; i++)
                {
                    if (IsFwExist)
                    {
                        // Write Block
                        for (addr = 0x0200; addr < FwInfoLen; addr += 0x0100)
                        {
                            Invoke_LogMsg("{0}Sector Write: {1:X4}", strSolName, addr);
                            // Data offset equals the device address, so sector N takes
                            // mDataMTP[N..N+255].
                            if (!dev.Em_RegOp_MtpSectorWrite(isSOP2, addr, mDataMTP, addr))
                            {
                                log.ErrorFormat("MtpSectorWrite err {0:X4}", addr);
                                Invoke_LogErrMsg("{0}Sector Write: {1:X4}.", strSolName, addr);
                                return false;
                            }
                        }
                    }

                    addr = 0x0100;
                    Invoke_LogMsg("{0}Sector Write: {1:X4}", strSolName, addr);
                    // Sector 0x100 receives file bytes 0x00-0xFF (the header with the 0xA1
                    // marker), not file bytes 0x100-0x1FF; Read_MTP undoes this mapping when
                    // reading back.
                    if (!dev.Em_RegOp_MtpSectorWrite(isSOP2, addr, mDataMTP, 0x0000))
                    {
                        log.Error("MtpSectorWrite err");
                        Invoke_LogErrMsg("{0}Sector Write: {1:X4}.", strSolName, addr);
                        // On failure the half-written header sector is erased before returning.
                        dev.Em_RegOp_MtpSectorErase(isSOP2, addr, 256);
                        return false;
                    }
                }



                // Parameter Update
                addr = 0x0000;
                Invoke_LogMsg("{0}Sector Read: {1:X4}", strSolName, addr);
                // Reads the current sector 0 so the four bytes at 0x5C-0x5F can be carried over
                // into the new copy.
                if (!dev.Em_RegOp_MtpSectorRead(isSOP2, addr, bank0_old_MTP, 0x0000))
                {
                    log.Error("MtpSectorRead err");
                    Invoke_LogErrMsg("{0}Sector Read: {1:X4}.", strSolName, addr);
                    return false;
                }


                // New sector 0 = file bytes 0x00-0xFF, then device bytes 0x5C-0x5F copied over the
                // file's, then byte 0xFF = 0xA0 and byte 0xFE = CRC-8 of bytes 0x00-0xFD.
                Array.Copy(mDataMTP, 0x0000, bank0_new_MTP, 0x0000, 0x0100);

                Array.Copy(bank0_old_MTP, 0x005C, bank0_new_MTP, 0x005C, 4);


                bank0_new_MTP[0x00ff] = 0xA0;
                // Polynomial comes from FunHwSetting.EJ899; 0xFF is passed as the last ComputeHash
                // argument and the hash covers 254 bytes, so bytes 0xFE and 0xFF themselves are
                // excluded.
                Crc8 crc = new Crc8(Crc8.ComputePolynomial(FunHwSetting.EJ899.CRC_Polynomial));
                bank0_new_MTP[0x00fe] = crc.ComputeHash(bank0_new_MTP, 0x0000, 254, 0xFF);




                Invoke_LogMsg("{0}Sector Erase: {1:X4}.", strSolName, addr);
                if (!dev.Em_RegOp_MtpSectorErase(isSOP2, addr, 256))
                {
                    log.ErrorFormat("MtpSectorErase err {0:X4}", addr);
                    return false;
                }


                // Sector 0 is written twice with the same data, after a single erase.
                Invoke_LogMsg("{0}Sector Write: {1:X4}.", strSolName, addr);
                if (!dev.Em_RegOp_MtpSectorWrite(isSOP2, addr, bank0_new_MTP, 0x0000))
                {
                    log.ErrorFormat("MtpSectorWrite err {0:X4}", addr);
                    return false;
                }


                if (!dev.Em_RegOp_MtpSectorWrite(isSOP2, addr, bank0_new_MTP, 0x0000))
                {
                    log.ErrorFormat("MtpSectorWrite err {0:X4}", addr);
                    return false;
                }


                // Leaves MTP access and the mode for this target before moving on to SOP" or
                // returning.
                if (!dev.Em_RegOp(isSOP2, (int)SelOp.Op_MtpEnd)) { log.Error("MtpEnd err"); return false; }
                if (!dev.Em_RegOp(isSOP2, (int)SelOp.Op_ExitMode)) { log.Error("ExitMode err"); return false; }

                // Runs once for SOP' and a second time only for BinUpdate_MTP_SopDpEn.
                if ((taskType != TaskType.BinUpdate_MTP_SopDpEn) || isSOP2) break;
                isSOP2 = true;
            }



            return true;
        }


        /// <summary>
        /// Reads the full 0x2000-byte MTP of one target into buff, one 256-byte sector per call,
        /// then moves sector 0x100 down to 0x00-0xFF and zeroes 0x100-0x1FF. After this buff lines
        /// up with the file image: header at 0, firmware from 0x200.
        /// </summary>
        private bool Read_MTP(bool IsSop2, byte[] buff)
        {
            if (!dev.Em_RegOp(IsSop2, (int)SelOp.Op_EnterMode)) { log.Debug("EmOp_EnterMode fail"); return false; }
            if (!dev.Em_RegOp(IsSop2, (int)SelOp.Op_MtpInit)) { log.Debug("EmOp_MtpInit fail"); return false; }

            for (ushort page = 0x0000; page < 0x2000; page += 0x0100)
            {
                if (!dev.Em_RegOp_MtpSectorRead(IsSop2, page, buff, page))
                {
                    log.Debug("Em_RegOp_MtpSectorRead fail");
                    return false;
                }
            }


            // Sector 0 as read is discarded: its slot is overwritten by the header copy from
            // 0x100, matching where Task_MTP_Update wrote the file's first 256 bytes.
            for (int i = 0; i < 0x0100; i++) buff[i] = buff[i + 0x0100];
            for (int i = 0x0100; i < 0x0200; i++) buff[i] = 0x00;


            if (!dev.Em_RegOp(IsSop2, (int)SelOp.Op_MtpEnd)) { log.Debug("EmOp_MtpEnd fail"); return false; }
            if (!dev.Em_RegOp(IsSop2, (int)SelOp.Op_ExitMode)) { log.Debug("EmOp_ExitMode fail"); return false; }
            return true;
        }

        /// <summary>
        /// Verifies the device MTP against mDataMTP without writing, for SOP' and, for
        /// BinCheck_MTP_SopDpEn, also SOP". Returns false on the first mismatching byte, after
        /// logging index, read and file values.
        /// </summary>
        private bool Task_MTP_Check()
        {
            int FwInfoLen = 0;
            bool IsFwExist = false;

            // Read FW Information

            if (!dev.Em_Control((byte)CtrlUSBPD.CTRL_VCONN_EN)) { log.Debug("EmCtrl_VconnEn fail"); return false; }



            bool IsSop2 = false;
            for(;;)
            {
                // Read_MTP fills tmpBuf, so tmpBuf holds the read-back image only until the next
                // task that uses it.
                if (!Read_MTP(IsSop2, tmpBuf))
                {
                    Invoke_LogErrMsg("Read MTP fail. ({0})", IsSop2 ? "SOP\"" : "SOP'");
                    return false;
                }



         

                // Compare Main Information
                for (int i = 0; i < 255; i++)
                {
                    if (tmpBuf[i] != mDataMTP[i])
                    {
                        log.ErrorFormat("Compare Fail- idx={0:X4}, read={1:X2}, file={2:X2}", i, tmpBuf[i], mDataMTP[i]);
                        return false;
                    }
                }


                // Unaligned length is used here, so only the exact firmware bytes are compared,
                // not the padding up to a sector boundary. Example: 0x12,0x34 compares 0x200 up to
                // 0x1434.
                MTP_GetFwInfo(ref IsFwExist, ref FwInfoLen, false);
                if(IsFwExist)
                {
                    // Compare Firmware Information
                    for (int i = 0x0200; i < FwInfoLen; i++)
                    {
                        if (tmpBuf[i] != mDataMTP[i])
                        {
                            log.ErrorFormat("Compare Fail- idx={0:X4}, read={1:X2}, file={2:X2}", i, tmpBuf[i], mDataMTP[i]);
                            return false;
                        }
                    }
                }

                // Same loop control as the update: a second pass for SOP" only in the SopDpEn
                // variant.
                if ((taskType != TaskType.BinCheck_MTP_SopDpEn) || IsSop2) break;
                IsSop2 = true;
            }


            return true;
        }


        /// <summary>
        /// Writes the 64-byte OTP image in mDataOTP to one OTP bank of SOP'. With IsAutoSelectBank
        /// the bank is chosen by reading 256 bytes and taking the first of banks 0-2 whose byte 35
        /// is zero; otherwise mBankIdx from StartTask is used. Sets IsKeepInfoMsg so the chosen
        /// bank stays shown after PASS.
        /// </summary>
        private bool Task_OTP_Update()
        {
            // get better usage otp bank
            if(IsAutoSelectBank)
            {
                Array.Clear(tmpBuf, 0, tmpBuf.Length);
                if (!dev.Em_RegOp_ReadOTP((byte)CmdOtp.OTP_CMD_MacroReadB0_
                    , 0, tmpBuf, 0, 256))
                {
                    Invoke_LogErrMsg("Read OTP Fail.");
                    return false;
                }
                byte data;
                bool IsEmptyFound = false;
                for (byte i = 0; i < 3; i++)
                {
                    // Each bank is a 64-byte block, so bank i's marker is at i*64+35 (bank 2 ->
                    // 163). A zero there counts as unused; bank 3 is never a candidate here.
                    data = tmpBuf[i * 64 + 35];
                    if (data == 0x00)
                    {
                        mBankIdx = i;
                        IsEmptyFound = true;
                        break;
                    }
                }
                if (!IsEmptyFound)
                {
                    Invoke_LogErrMsg("No Empty Bank ( Bank 0-2 )");
                    return false;
                }
            }


            if (!dev.Em_RegOp_WriteOTP((byte)CmdOtp.OTP_CMD_MacroWritB0_, mBankIdx
                , 0x00, mDataOTP, 0x00, 0x0040, true))
            {
                Invoke_LogErrMsg("Write OTP Fail.");
                return false;
            }

            IsKeepInfoMsg = true;
            Invoke_LogMsg("Bank Used : {0}", mBankIdx);
            return true;
        }
        /// <summary>
        /// Reads 256 bytes of OTP and finds the first of banks 0-3 whose byte 35 is neither 0x00
        /// nor 0xFF, then compares that bank's 64 bytes with mDataOTP. Only that first used bank is
        /// checked; a mismatch fails with its index in the error label, and no such bank fails with
        /// "No Bank Used".
        /// </summary>
        private bool Task_OTP_Check()
        {
            Array.Clear(tmpBuf, 0, tmpBuf.Length);
            if (!dev.Em_RegOp_ReadOTP((byte)CmdOtp.OTP_CMD_MacroReadB0_
                , 0, tmpBuf, 0, 256))
            {
                Invoke_LogErrMsg("Read OTP Fail.");
                return false;
            }
            byte data;
            for (int i = 0; i < 4; i++)
            {
                data = tmpBuf[i * 64 + 35];
                if ((data != 0) && (data != 0xff))
                {
                    for (int j = 0; j < 0x0040; j++ )
                    {
                        if (tmpBuf[i * 64 + j] != mDataOTP[j])
                        {
                            Invoke_LogErrMsg("Bank Used : {0}", i);
                            return false;
                        }
                    }

                    IsKeepInfoMsg = true;
                    Invoke_LogMsg("Bank Used : {0}", i);
                    return true;
                }
            }
            Invoke_LogErrMsg("No Bank Used");
            return false;
        }


        /// <summary>
        /// Sends an identify on SOP', storing the response in bRspData, then enters and exits the
        /// SOP' mode. For Identify_Sop1_Only it also reads a four-byte register into tmpBuf to set
        /// IsNEndExist and IsFEndExist; both flags are reset first, so any failure leaves them
        /// false.
        /// </summary>
        private bool Task_Identify()
        {
            IsNEndExist = false;
            IsFEndExist = false;

            Array.Clear(tmpBuf, 0, tmpBuf.Length);



            Array.Clear(bRspData, 0, bRspData.Length);
            if (!dev.Em_RegOp_Identify(false, bRspData, 0))
            {
                Invoke_LogErrMsg("SOP' Identify Fail.");
                return false;
            }



            if (!dev.Em_RegOp(false, (int)SelOp.Op_EnterMode))
            {
                Invoke_LogErrMsg("SOP' EnterMode Fail.");
                return false; 
            }

            if (taskType == TaskType.Identify_Sop1_Only)
            {
                // OTP mode reads a different register and tests the low nibble of byte 0 (0x05 ->
                // NEnd, 0x0A -> FEnd, so at most one is set); MTP mode tests bit 0x40 of bytes 2
                // and 3 separately, so both can be set.
                if (IsOtpSelect)
                {
                    if (!dev.Em_RegOp_Read(false, (int)SelOp.Reg_OtpRxIdDataByte1, 4, tmpBuf, 0)) { Invoke_LogErrMsg("Read Reg Fail."); return false; }
                    if ((tmpBuf[0] & 0x0F)==0x05) IsNEndExist = true;
                    if ((tmpBuf[0] & 0x0F)==0x0A) IsFEndExist = true;
                }
                else
                {
                    if (!dev.Em_RegOp_Read(false, (int)SelOp.Reg_MtpIdHeaderDebug, 4, tmpBuf, 0)) { Invoke_LogErrMsg("Read Reg Fail."); return false; }
                    if ((tmpBuf[2] & 0x40) == 0x40) IsNEndExist = true;
                    if ((tmpBuf[3] & 0x40) == 0x40) IsFEndExist = true;
                }
            }


            if (!dev.Em_RegOp(false, (int)SelOp.Op_ExitMode))
            {
                Invoke_LogErrMsg("SOP' ExitMode Fail.");
                return false;
            }

            return true;
        }



        /// <summary>
        /// Worker body run by the BackgroundWorker. It opens the device at strDevicePath, runs the
        /// job selected by taskType, closes the device and posts the result. Exceptions, including
        /// the abort raised by CancelTask, are logged and reported as FAIL, and workThread is
        /// always cleared.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                bool bResult = false;


                // Recorded so CancelTask on the UI thread can abort this thread.
                workThread = Thread.CurrentThread;


                // On connect failure the method returns before the switch, so neither a task nor
                // dev.Close runs.
                if (!dev.FindDevice(true, strDevicePath))
                {
                    Invoke_LogErrMsg("Connect Device Fail.");
                    Invoke_UpdateResult(false);
                    taskRst = TaskResult.Fail;
                    return;
                }

               
                switch (taskType)
                {

                    case TaskType.Identify_Sop1_Only:
                        if (Task_Identify())
                        {
                            bResult = true;
                        }
                        
                        break;



                    // Connectivity test run as one nested chain: identify, LED off/on1/on2/off
                    // with 600 ms pauses, VCONN enable, enter and exit mode on SOP' then SOP",
                    // re-enable VCONN, then a register read and write on SOP'. The first failing
                    // step sets the error label and bResult stays false.
                    case TaskType.AccessTest:

                        if (!dev.Em_Control((byte)CtrlUSBPD.CTRL_IDENTIFY))
                        {
                            Invoke_LogErrMsg("Identify Fail.");
                        }
                        else if (!dev.Em_Control((byte)CtrlLED.LED_LIGHT_OFF))
                        {
                            Invoke_LogErrMsg("LED Control Fail.");
                        }
                        else
                        {
                            Thread.Sleep(600);
                            if (!dev.Em_Control((byte)CtrlLED.LED_LIGHT_ON1))
                            {
                                Invoke_LogErrMsg("LED Control Fail.");
                            }
                            else
                            {
                                Thread.Sleep(600);
                                if (!dev.Em_Control((byte)CtrlLED.LED_LIGHT_ON2))
                                {
                                    Invoke_LogErrMsg("LED Control Fail.");
                                }
                                else
                                {
                                    Thread.Sleep(600);
                                    if (!dev.Em_Control((byte)CtrlLED.LED_LIGHT_OFF))
                                    {
                                        Invoke_LogErrMsg("LED Control Off.");
                                    }
                                    else
                                    {
                                        if (!dev.Em_Control((byte)CtrlUSBPD.CTRL_VCONN_EN))
                                        {
                                            Invoke_LogErrMsg("VconnEn Fail.");
                                        }
                                        else
                                        {
                                            Thread.Sleep(100);
                                            if (!dev.Em_RegOp(false, (int)SelOp.Op_EnterMode))
                                            {
                                                Invoke_LogErrMsg("SOP1 EnterMode Fail.");
                                            }
                                            else if (!dev.Em_RegOp(false, (int)SelOp.Op_ExitMode))
                                            {
                                                Invoke_LogErrMsg("SOP1 ExitMode Fail.");
                                            }
                                            else
                                            {
                                                if (!dev.Em_RegOp(true, (int)SelOp.Op_EnterMode))
                                                {
                                                    Invoke_LogErrMsg("SOP2 EnterMode Fail.");
                                                }
                                                else if (!dev.Em_RegOp(true, (int)SelOp.Op_ExitMode))
                                                {
                                                    Invoke_LogErrMsg("SOP2 ExitMode Fail.");
                                                }
                                                else
                                                {
                                                    if (!dev.Em_Control((byte)CtrlUSBPD.CTRL_VCONN_EN))
                                                    {
                                                        Invoke_LogErrMsg("VconnEn Fail.");
                                                    }
                                                    else
                                                    {
                                                        // Write Read
                                                        Thread.Sleep(100);
                                                        if (!dev.Em_RegOp(false, (int)SelOp.Op_EnterMode))
                                                        {
                                                            Invoke_LogErrMsg("EnterMode Fail.");
                                                        }
                                                        else if (!dev.Em_RegOp_Read(false, 0x0000, 4, mDataMTP, 0))
                                                        {
                                                            Invoke_LogErrMsg("Read Fail.");
                                                        }
                                                        else if (!dev.Em_RegOp_Write(false, 0x02CC, 0x00006478))
                                                        {
                                                            Invoke_LogErrMsg("Write Fail.");
                                                        }
                                                        else if (!dev.Em_RegOp(false, (int)SelOp.Op_ExitMode))
                                                        {
                                                            Invoke_LogErrMsg("ExitMode Fail.");
                                                        }
                                                        else bResult = true;
                                                    }
                                                
                                                }
                                            }


                                        }
                                    }
                                }
                            }
                            
                        }


                        break;






                    case TaskType.BinUpdate_MTP:
                    case TaskType.BinUpdate_MTP_SopDpEn:
                        bResult = Task_MTP_Update();
                        // The update result and image are passed to EJ9x3.Log_Update whether the
                        // update passed or failed; the first argument is false for MTP and true
                        // for OTP.
                        EJ9x3.Log_Update(false, bResult, mDataMTP);
                        break;


                    case TaskType.BinUpdate_OTP:
                        bResult = Task_OTP_Update();
                        EJ9x3.Log_Update(true, bResult, mDataOTP);

                        break;


                    case TaskType.BinCheck_MTP:
                    case TaskType.BinCheck_MTP_SopDpEn:
                        // LED is switched off before the check, then LED_LIGHT_ON1 is set on pass
                        // and LED_LIGHT_ON2 on fail; the return values of these LED calls do not
                        // affect the result.
                        dev.Em_Control((byte)CtrlLED.LED_LIGHT_OFF);
                        if (!Task_MTP_Check())
                        {
                            dev.Em_Control((byte)CtrlLED.LED_LIGHT_ON2);
                        }
                        else
                        {
                            dev.Em_Control((byte)CtrlLED.LED_LIGHT_ON1);
                            bResult = true;
                        }
                        break;


                    case TaskType.BinCheck_OTP:
                        dev.Em_Control((byte)CtrlLED.LED_LIGHT_OFF);
                        if (!Task_OTP_Check())
                        {
                            dev.Em_Control((byte)CtrlLED.LED_LIGHT_ON2);
                        }
                        else
                        {
                            dev.Em_Control((byte)CtrlLED.LED_LIGHT_ON1);
                            bResult = true;
                        }
                        break;



                    // Reads both 14-byte serials from SOP' MTP into mDataSN, showing bytes 0-13 as
                    // PCBA and 14-27 as cable, in text and hex. The SopDpEn variant repeats the
                    // read for SOP" into the same mDataSN and fills the SOP" boxes; if that second
                    // read fails the SOP' values stay displayed but the result is FAIL.
                    case TaskType.RD_MTP_SN:
                    case TaskType.RD_MTP_SN_SopDpEn:
                        log.DebugFormat("[MTP-SN-SOP1-Read]");
                        if (!dev.Em_RegOp_ReadSN(
                            false,
                            (byte)CmdMtp.MTP_CMD_ToReadSn_,
                            mDataSN, 0, SN_ALL_LEN))
                        {
                            Invoke_LogErrMsg("Read SN Fail. (SOP')");
                        }
                        else
                        {
                            log.DebugFormat("[MTP-SN-SOP1-Read]-{0:X2} {1}", idxPort, CaConverter.ToHexStringWithSpace(mDataSN, 0, SN_ALL_LEN));
                            this.SafeInvoke((delegate ()
                            {
                                txtBox_PCBA.Text = Encoding.UTF8.GetString(mDataSN, 0, SN_LEN);
                                txtBox_PCBA_hex.Text = CaConverter.ToHexString(mDataSN, 0, SN_LEN);
                                txtBox_Cable.Text = Encoding.UTF8.GetString(mDataSN, SN_LEN, SN_LEN);
                                txtBox_Cable_hex.Text = CaConverter.ToHexString(mDataSN, SN_LEN, SN_LEN);
                            }));

                            if (taskType == TaskType.RD_MTP_SN_SopDpEn)
                            {
                                log.DebugFormat("[MTP-SN-SOP2-Read]");
                                if (!dev.Em_RegOp_ReadSN(
                                    true,
                                    (byte)CmdMtp.MTP_CMD_ToReadSn_,
                                    mDataSN, 0, SN_ALL_LEN))
                                {
                                    Invoke_LogErrMsg("Read SN Fail. (SOP\")");
                                    break;
                                }
                                else
                                {
                                    log.DebugFormat("[MTP-SN-SOP2-Read]-{0:X2} {1}", idxPort, CaConverter.ToHexStringWithSpace(mDataSN, 0, SN_ALL_LEN));
                                    this.SafeInvoke((delegate ()
                                    {
                                        txtBox_PCBA_SOP2.Text = Encoding.UTF8.GetString(mDataSN, 0, SN_LEN);
                                        txtBox_PCBA_SOP2_hex.Text = CaConverter.ToHexString(mDataSN, 0, SN_LEN);
                                        txtBox_Cable_SOP2.Text = Encoding.UTF8.GetString(mDataSN, SN_LEN, SN_LEN);
                                        txtBox_Cable_SOP2_hex.Text = CaConverter.ToHexString(mDataSN, SN_LEN, SN_LEN);
                                    }));
                                }
                            }
                            bResult = true;
                        }
                        break;


                    case TaskType.WR_MTP_SN:
                    case TaskType.WR_MTP_SN_SopDpEn:
                        // Device offset within the 28-byte serial area: 0 for the PCBA serial,
                        // SN_LEN (14) for the cable serial. The 14 bytes sent always come from
                        // mDataSN[0..13], filled by StartTask.
                        byte snBank;
                        if (IsWritePcbaSN) snBank = 0;
                        else snBank = SN_LEN;
                        log.DebugFormat("[MTP-SN-SOP1-Write]");
                        if (!dev.Em_RegOp_WriteSN(
                            false,
                            (byte)CmdMtp.MTP_CMD_ToWriteSn_,
                            snBank, mDataSN, 0, SN_LEN))
                        {
                            Invoke_LogErrMsg("Write SN Fail. (SOP')");
                        }
                        else
                        {
                            // For WR_MTP_SN_SopDpEn the same serial goes to SOP" at the same
                            // offset; a SOP" failure breaks out with bResult false even though
                            // SOP' was already written.
                            if (taskType == TaskType.WR_MTP_SN_SopDpEn)
                            {
                                log.DebugFormat("[MTP-SN-SOP2-Write]");
                                if (!dev.Em_RegOp_WriteSN(
                                    true,
                                    (byte)CmdMtp.MTP_CMD_ToWriteSn_,
                                    snBank, mDataSN, 0, SN_LEN))
                                {
                                    Invoke_LogErrMsg("Write SN Fail. (SOP\")");
                                    break;
                                }

                            }
                            bResult = true;
                        }

                        break;






                    // Reads the 28-byte serial area from OTP bank SN_OTP_BANK into the first 28
                    // bytes of mDataOTP, replacing whatever OTP image was loaded there. RD_OTP_All
                    // then reads 64 bytes of bank mBankIdx into the same buffer and only logs
                    // them.
                    case TaskType.RD_OTP_SN:
                    case TaskType.RD_OTP_All:
                        log.DebugFormat("[OTP-SN-Read]");
                        if (!dev.Em_RegOp_ReadOTP((byte)CmdOtp.OTP_CMD_MacroReadB0_,
                            SN_OTP_BANK,
                            mDataOTP, 0, SN_ALL_LEN))
                        {
                            Invoke_LogErrMsg("Read OTP Fail. (SOP')");
                        }
                        else
                        {
                            log.DebugFormat("[OTP-SN-Read]-{0:X2}-{1:X2} {2}", idxPort, SN_OTP_BANK, CaConverter.ToHexStringWithSpace(mDataOTP, 0, SN_ALL_LEN));
                            this.SafeInvoke((delegate ()
                            {
                                txtBox_PCBA.Text = Encoding.UTF8.GetString(mDataOTP, 0, SN_LEN);
                                txtBox_PCBA_hex.Text = CaConverter.ToHexString(mDataOTP, 0, SN_LEN);
                                txtBox_Cable.Text = Encoding.UTF8.GetString(mDataOTP, SN_LEN, SN_LEN);
                                txtBox_Cable_hex.Text = CaConverter.ToHexString(mDataOTP, SN_LEN, SN_LEN);
                            }));

                            if (taskType == TaskType.RD_OTP_All)
                            {
                                log.DebugFormat("[OTP-FW-Read]");
                                if (!dev.Em_RegOp_ReadOTP((byte)CmdOtp.OTP_CMD_MacroReadB0_,
                                    mBankIdx,
                                    mDataOTP, 0, 64))
                                {
                                    Invoke_LogErrMsg("Read OTP Fail. (SOP')");
                                    break;
                                }
                                else
                                {
                                    log.DebugFormat("[OTP-FW-Read]-{0:X2}-{1:X2} {2}", idxPort, mBankIdx, CaConverter.ToHexStringWithSpace(mDataOTP, 0, 64));
                                }
                            }

                            bResult = true;
                        }
                        break;


                    // Writes the 14-byte serial into OTP bank SN_OTP_BANK at offset 0 (PCBA) or 14
                    // (cable). WR_OTP_All then writes the 64-byte image that StartTask copied into
                    // mDataOTP to bank mBankIdx, passing true as the last argument where the
                    // serial write passes false.
                    case TaskType.WR_OTP_SN:
                    case TaskType.WR_OTP_All:


                        byte snBankVal;


                        if (IsWritePcbaSN) snBankVal = 0;
                        else snBankVal = SN_LEN;


                        log.DebugFormat("[OTP-SN-Write]");
                        if (!dev.Em_RegOp_WriteOTP((byte)CmdOtp.OTP_CMD_MacroWritB0_,
                            SN_OTP_BANK,
                            snBankVal, 
                            mDataSN, 0, SN_LEN, false))
                        {
                            Invoke_LogErrMsg("Write SN OTP Fail. (SOP')");
                        }
                        else
                        {
                            if (taskType == TaskType.WR_OTP_All)
                            {
                                log.DebugFormat("[OTP-FW-Write]");
                                if (!dev.Em_RegOp_WriteOTP((byte)CmdOtp.OTP_CMD_MacroWritB0_,
                                    mBankIdx,
                                    0, 
                                    mDataOTP, 0, 64, true))
                                {
                                    Invoke_LogErrMsg("Write Firmware OTP Fail. (SOP')");
                                    break;
                                }
                            }
                            bResult = true;
                        }
                        
                        break;
                }

                // Reached on every path that got past the connect step, whatever the task outcome.
                dev.Close();
                Invoke_UpdateResult(bResult);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // Catches anything thrown in the task, including the abort from CancelTask, so the
                // port always ends in PASS or FAIL rather than Busy.
                Invoke_UpdateResult(false);
            }
            finally
            {
                workThread = null;
            }
        }


        /// <summary>
        /// Switches the display between the firmware layout and the serial-number layout by moving
        /// lab_Result and lab_MsgErr into the chosen panel, resizing lab_Result's font and putting
        /// that panel into splitCtr.Panel2. Any type other than BinUpdate takes the serial layout,
        /// but only SerialNumber makes panel_SN visible, so other types show neither panel.
        /// </summary>
        public void SetFunctionType(FunType funType)
        {
            try
            {
                fun = funType;
                if (fun == FunType.BinUpdate)
                {
                    panel_SN.Controls.Remove(lab_Result);
                    panel_SN.Controls.Remove(lab_MsgErr);
                    panel_Bin.Controls.Add(lab_Result);
                    panel_Bin.Controls.Add(lab_MsgErr);
                    lab_Result.Location = LOC_BIN_lab_Result;
                    lab_MsgErr.Location = LOC_BIN_lab_ErrMsg;
                    // A new Font is built from the current name and style with only the size
                    // changed.
                    lab_Result.Font = new Font(lab_Result.Font.Name, SIZE_BIN_lab_Result, lab_Result.Font.Style);
                    panel_Bin.Dock = DockStyle.Fill;
                    splitCtr.Panel2.Controls.Remove(panel_SN);
                    splitCtr.Panel2.Controls.Add(panel_Bin);
                }
                else
                {
                    panel_Bin.Controls.Remove(lab_Result);
                    panel_Bin.Controls.Remove(lab_MsgErr);
                    panel_SN.Controls.Add(lab_Result);
                    panel_SN.Controls.Add(lab_MsgErr);
                    lab_Result.Location = LOC_SN_lab_Result;
                    lab_MsgErr.Location = LOC_SN_lab_ErrMsg;
                    lab_Result.Font = new Font(lab_Result.Font.Name, SIZE_SN_lab_Result, lab_Result.Font.Style);
                    panel_SN.Dock = DockStyle.Fill;
                    splitCtr.Panel2.Controls.Remove(panel_Bin);
                    splitCtr.Panel2.Controls.Add(panel_SN);
                }

                panel_SN.Visible = (fun == FunType.SerialNumber);
                panel_Bin.Visible = (fun == FunType.BinUpdate);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }


        /// <summary>
        /// Shows a 1-based port number (idxPort 0 -&gt; "Port 1") and disables the whole control
        /// when no kit is present, also clearing old results.
        /// </summary>
        public void UpdateDeviceStatus()
        {
            if (IsKitExist)
            {
                lab_PortSts.Text = string.Format("Port {0} Status :    Ready", idxPort + 1);
            }
            else
            {
                lab_PortSts.Text = string.Format("Port {0} Status :    Not Found", idxPort + 1);
                ClearItem();
            }
            this.Enabled = IsKitExist;
        }


        public void ClearStatus()
        {
            ClearItem();
        }


        /// <summary>
        /// Aborts the running worker thread, if any; bgWorker_DoWork's catch then shows FAIL and
        /// its finally clears workThread.
        /// </summary>
        public void CancelTask()
        {
            try
            {
                if (workThread != null) workThread.Abort();
                log.Debug("CancelTask");
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }


        /// <summary>
        /// Runs on the caller's thread, not the worker: opens the device, sends the identify
        /// control and closes it. Failures are only reported through MsgView; the identify is still
        /// attempted when the connect fails.
        /// </summary>
        public void IdentifyKit()
        {
            try
            {
                if (!IsKitExist) return;

                if (!dev.FindDevice(true, strDevicePath)) MsgView.LogMsg("Connect Device Fail.");
                if (!dev.Em_Control((byte)CtrlUSBPD.CTRL_IDENTIFY)) MsgView.LogMsg("Identify Fail.");
                dev.Close();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }


        /// <summary>
        /// Entry point for every job. It records the job parameters, clears the message labels and
        /// hex boxes, loads the data the chosen task needs, then starts a fresh BackgroundWorker
        /// running bgWorker_DoWork. Returns without starting anything when no kit is present or the
        /// serial length check fails.
        /// </summary>
        public void StartTask(TaskType task, bool IsPcba, int bankIdx, byte[] bBuf)
        {
            try
            {
                if (!IsKitExist) return;

                // These fields are read by the worker, so they are all set before RunWorkerAsync.
                taskRst = TaskResult.Busy;
                IsWritePcbaSN = IsPcba;
                mBankIdx = (byte)bankIdx;
                taskType = task;

                IsKeepInfoMsg = false;
                lab_Result.Text = "";
                lab_MsgErr.Text = "";
                lab_MsgInfo.Text = "";
                ClearItemHex();

                switch (taskType)
                {
                    case TaskType.BinUpdate_MTP:
                    case TaskType.BinUpdate_MTP_SopDpEn:
                    case TaskType.BinCheck_MTP:
                    case TaskType.BinCheck_MTP_SopDpEn:
                        // MTP jobs take a full 8192-byte image; bBuf must hold at least that many
                        // bytes or Array.Copy throws and is logged here, with no job started.
                        Array.Copy(bBuf, mDataMTP, 8192);
                        break;

                    case TaskType.BinUpdate_OTP:
                    case TaskType.BinCheck_OTP:
                        // OTP jobs take only the first 64 bytes, the size of one OTP bank.
                        Array.Copy(bBuf, mDataOTP, 64);
                        break;

                    case TaskType.RD_MTP_SN:
                    case TaskType.RD_MTP_SN_SopDpEn:
                    case TaskType.RD_OTP_SN:
                    case TaskType.RD_OTP_All:
                        // Read jobs blank the serial boxes so only freshly read values appear.
                        ClearItem();
                        break;

                    case TaskType.WR_MTP_SN:
                    case TaskType.WR_MTP_SN_SopDpEn:
                    case TaskType.WR_OTP_SN:
                    case TaskType.WR_OTP_All:
                        txtBox_PCBA_SOP2.Text = "";
                        txtBox_Cable_SOP2.Text = "";
                        if (IsWritePcbaSN)
                        {
                            // The trimmed text must be exactly 14 characters; with MaxLength 14 on
                            // the box this means the whole text is the serial with no spaces at
                            // either end. On failure the job ends here with FAIL and no worker
                            // runs.
                            if (txtBox_PCBA.Text.Trim().Length != SN_LEN)
                            {
                                lab_MsgErr.Text = "SN Length Error (14 bytes).";
                                UpdateResult(false);
                                return;
                            }
                            // ASCII encoding copies one byte per character into mDataSN[0..13];
                            // characters outside ASCII become '?'.
                            Array.Copy(Encoding.ASCII.GetBytes(txtBox_PCBA.Text), 0, mDataSN, 0, SN_LEN);
                        }
                        else
                        {
                            if (txtBox_Cable.Text.Trim().Length != SN_LEN)
                            {
                                lab_MsgErr.Text = "SN Length Error (14 bytes).";
                                UpdateResult(false);
                                return;
                            }
                            Array.Copy(Encoding.ASCII.GetBytes(txtBox_Cable.Text), 0, mDataSN, 0, SN_LEN);
                        }

                        if (taskType == TaskType.WR_OTP_All)
                        {
                            // Only WR_OTP_All also needs the 64-byte firmware image for its second
                            // write.
                            Array.Copy(bBuf, mDataOTP, 64);
                        }
                        break;
                }

                // A new worker is created for each job, replacing the one built by
                // InitializeComponent, and subscribed to bgWorker_DoWork.
                bgWorker = new BackgroundWorker();
                bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
                bgWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container when disposing managed resources, then
            // lets the base control release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtBox_PCBA = new System.Windows.Forms.TextBox();
            this.txtBox_Cable = new System.Windows.Forms.TextBox();
            this.lab_ResultNote = new System.Windows.Forms.Label();
            this.lab_PortSts = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lab_Result = new System.Windows.Forms.Label();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBox_PCBA_SOP2 = new System.Windows.Forms.TextBox();
            this.txtBox_Cable_SOP2 = new System.Windows.Forms.TextBox();
            this.lab_MsgErr = new System.Windows.Forms.Label();
            this.txtBox_PCBA_SOP2_hex = new System.Windows.Forms.TextBox();
            this.txtBox_Cable_SOP2_hex = new System.Windows.Forms.TextBox();
            this.txtBox_PCBA_hex = new System.Windows.Forms.TextBox();
            this.txtBox_Cable_hex = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.splitCtr = new System.Windows.Forms.SplitContainer();
            this.panel_Bin = new System.Windows.Forms.Panel();
            this.lab_MsgInfo = new System.Windows.Forms.Label();
            this.panel_SN = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.splitCtr)).BeginInit();
            this.splitCtr.Panel1.SuspendLayout();
            this.splitCtr.Panel2.SuspendLayout();
            this.splitCtr.SuspendLayout();
            this.panel_Bin.SuspendLayout();
            this.panel_SN.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtBox_PCBA
            // 
            this.txtBox_PCBA.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox_PCBA.Location = new System.Drawing.Point(88, 2);
            this.txtBox_PCBA.MaxLength = 14;
            this.txtBox_PCBA.Name = "txtBox_PCBA";
            this.txtBox_PCBA.Size = new System.Drawing.Size(130, 23);
            this.txtBox_PCBA.TabIndex = 1;
            // 
            // txtBox_Cable
            // 
            this.txtBox_Cable.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox_Cable.Location = new System.Drawing.Point(88, 25);
            this.txtBox_Cable.MaxLength = 14;
            this.txtBox_Cable.Name = "txtBox_Cable";
            this.txtBox_Cable.Size = new System.Drawing.Size(130, 23);
            this.txtBox_Cable.TabIndex = 3;
            // 
            // lab_ResultNote
            // 
            this.lab_ResultNote.AutoSize = true;
            this.lab_ResultNote.BackColor = System.Drawing.Color.Transparent;
            this.lab_ResultNote.Location = new System.Drawing.Point(3, 100);
            this.lab_ResultNote.Name = "lab_ResultNote";
            this.lab_ResultNote.Size = new System.Drawing.Size(111, 13);
            this.lab_ResultNote.TabIndex = 4;
            this.lab_ResultNote.Text = "Read / Write Result : ";
            // 
            // lab_PortSts
            // 
            this.lab_PortSts.AutoSize = true;
            this.lab_PortSts.BackColor = System.Drawing.Color.Transparent;
            this.lab_PortSts.ForeColor = System.Drawing.Color.MediumBlue;
            this.lab_PortSts.Location = new System.Drawing.Point(3, 4);
            this.lab_PortSts.Name = "lab_PortSts";
            this.lab_PortSts.Size = new System.Drawing.Size(59, 13);
            this.lab_PortSts.TabIndex = 5;
            this.lab_PortSts.Text = "Port Status";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(3, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "SOP\' PCBA SN";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(3, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "SOP\' Cable SN";
            // 
            // lab_Result
            // 
            this.lab_Result.AutoSize = true;
            this.lab_Result.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lab_Result.Location = new System.Drawing.Point(116, 99);
            this.lab_Result.Name = "lab_Result";
            this.lab_Result.Size = new System.Drawing.Size(45, 16);
            this.lab_Result.TabIndex = 9;
            this.lab_Result.Text = "label1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(3, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "SOP\" PCBA SN";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(3, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "SOP\" Cable SN";
            // 
            // txtBox_PCBA_SOP2
            // 
            this.txtBox_PCBA_SOP2.Enabled = false;
            this.txtBox_PCBA_SOP2.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox_PCBA_SOP2.Location = new System.Drawing.Point(88, 48);
            this.txtBox_PCBA_SOP2.MaxLength = 14;
            this.txtBox_PCBA_SOP2.Name = "txtBox_PCBA_SOP2";
            this.txtBox_PCBA_SOP2.Size = new System.Drawing.Size(130, 23);
            this.txtBox_PCBA_SOP2.TabIndex = 10;
            // 
            // txtBox_Cable_SOP2
            // 
            this.txtBox_Cable_SOP2.Enabled = false;
            this.txtBox_Cable_SOP2.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox_Cable_SOP2.Location = new System.Drawing.Point(88, 71);
            this.txtBox_Cable_SOP2.MaxLength = 14;
            this.txtBox_Cable_SOP2.Name = "txtBox_Cable_SOP2";
            this.txtBox_Cable_SOP2.Size = new System.Drawing.Size(130, 23);
            this.txtBox_Cable_SOP2.TabIndex = 11;
            // 
            // lab_MsgErr
            // 
            this.lab_MsgErr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lab_MsgErr.ForeColor = System.Drawing.Color.Red;
            this.lab_MsgErr.Location = new System.Drawing.Point(3, 119);
            this.lab_MsgErr.Name = "lab_MsgErr";
            this.lab_MsgErr.Size = new System.Drawing.Size(241, 22);
            this.lab_MsgErr.TabIndex = 14;
            this.lab_MsgErr.Text = "label1";
            // 
            // txtBox_PCBA_SOP2_hex
            // 
            this.txtBox_PCBA_SOP2_hex.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox_PCBA_SOP2_hex.Location = new System.Drawing.Point(6, 198);
            this.txtBox_PCBA_SOP2_hex.MaxLength = 28;
            this.txtBox_PCBA_SOP2_hex.Name = "txtBox_PCBA_SOP2_hex";
            this.txtBox_PCBA_SOP2_hex.ReadOnly = true;
            this.txtBox_PCBA_SOP2_hex.Size = new System.Drawing.Size(212, 20);
            this.txtBox_PCBA_SOP2_hex.TabIndex = 17;
            // 
            // txtBox_Cable_SOP2_hex
            // 
            this.txtBox_Cable_SOP2_hex.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox_Cable_SOP2_hex.Location = new System.Drawing.Point(6, 217);
            this.txtBox_Cable_SOP2_hex.MaxLength = 28;
            this.txtBox_Cable_SOP2_hex.Name = "txtBox_Cable_SOP2_hex";
            this.txtBox_Cable_SOP2_hex.ReadOnly = true;
            this.txtBox_Cable_SOP2_hex.Size = new System.Drawing.Size(212, 20);
            this.txtBox_Cable_SOP2_hex.TabIndex = 18;
            // 
            // txtBox_PCBA_hex
            // 
            this.txtBox_PCBA_hex.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox_PCBA_hex.Location = new System.Drawing.Point(6, 160);
            this.txtBox_PCBA_hex.MaxLength = 28;
            this.txtBox_PCBA_hex.Name = "txtBox_PCBA_hex";
            this.txtBox_PCBA_hex.ReadOnly = true;
            this.txtBox_PCBA_hex.Size = new System.Drawing.Size(212, 20);
            this.txtBox_PCBA_hex.TabIndex = 15;
            // 
            // txtBox_Cable_hex
            // 
            this.txtBox_Cable_hex.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox_Cable_hex.Location = new System.Drawing.Point(6, 179);
            this.txtBox_Cable_hex.MaxLength = 28;
            this.txtBox_Cable_hex.Name = "txtBox_Cable_hex";
            this.txtBox_Cable_hex.ReadOnly = true;
            this.txtBox_Cable_hex.Size = new System.Drawing.Size(212, 20);
            this.txtBox_Cable_hex.TabIndex = 16;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 145);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(109, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "Read Back Hex Data";
            // 
            // splitCtr
            // 
            this.splitCtr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitCtr.Location = new System.Drawing.Point(0, 0);
            this.splitCtr.Name = "splitCtr";
            this.splitCtr.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitCtr.Panel1
            // 
            this.splitCtr.Panel1.Controls.Add(this.lab_PortSts);
            this.splitCtr.Panel1MinSize = 20;
            // 
            // splitCtr.Panel2
            // 
            this.splitCtr.Panel2.Controls.Add(this.panel_Bin);
            this.splitCtr.Panel2.Controls.Add(this.panel_SN);
            this.splitCtr.Size = new System.Drawing.Size(677, 342);
            this.splitCtr.SplitterDistance = 25;
            this.splitCtr.SplitterWidth = 1;
            this.splitCtr.TabIndex = 20;
            // 
            // panel_Bin
            // 
            this.panel_Bin.Controls.Add(this.lab_MsgInfo);
            this.panel_Bin.Location = new System.Drawing.Point(290, 12);
            this.panel_Bin.Name = "panel_Bin";
            this.panel_Bin.Size = new System.Drawing.Size(250, 231);
            this.panel_Bin.TabIndex = 22;
            // 
            // lab_MsgInfo
            // 
            this.lab_MsgInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_MsgInfo.Location = new System.Drawing.Point(3, 80);
            this.lab_MsgInfo.Name = "lab_MsgInfo";
            this.lab_MsgInfo.Size = new System.Drawing.Size(242, 34);
            this.lab_MsgInfo.TabIndex = 15;
            this.lab_MsgInfo.Text = "label1";
            // 
            // panel_SN
            // 
            this.panel_SN.Controls.Add(this.label3);
            this.panel_SN.Controls.Add(this.txtBox_Cable);
            this.panel_SN.Controls.Add(this.label5);
            this.panel_SN.Controls.Add(this.lab_ResultNote);
            this.panel_SN.Controls.Add(this.txtBox_PCBA_SOP2_hex);
            this.panel_SN.Controls.Add(this.txtBox_PCBA);
            this.panel_SN.Controls.Add(this.txtBox_Cable_SOP2_hex);
            this.panel_SN.Controls.Add(this.label4);
            this.panel_SN.Controls.Add(this.txtBox_PCBA_hex);
            this.panel_SN.Controls.Add(this.lab_Result);
            this.panel_SN.Controls.Add(this.txtBox_Cable_hex);
            this.panel_SN.Controls.Add(this.txtBox_Cable_SOP2);
            this.panel_SN.Controls.Add(this.lab_MsgErr);
            this.panel_SN.Controls.Add(this.txtBox_PCBA_SOP2);
            this.panel_SN.Controls.Add(this.label1);
            this.panel_SN.Controls.Add(this.label2);
            this.panel_SN.Location = new System.Drawing.Point(6, 12);
            this.panel_SN.Name = "panel_SN";
            this.panel_SN.Size = new System.Drawing.Size(253, 250);
            this.panel_SN.TabIndex = 21;
            // 
            // UC_Port
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitCtr);
            this.Name = "UC_Port";
            this.Size = new System.Drawing.Size(677, 342);
            this.splitCtr.Panel1.ResumeLayout(false);
            this.splitCtr.Panel1.PerformLayout();
            this.splitCtr.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitCtr)).EndInit();
            this.splitCtr.ResumeLayout(false);
            this.panel_Bin.ResumeLayout(false);
            this.panel_SN.ResumeLayout(false);
            this.panel_SN.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

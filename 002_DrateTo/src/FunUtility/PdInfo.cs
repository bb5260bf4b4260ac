/*
 * Drives a USB Power Delivery test kit through register reads and writes, either to profile an
 * attached device or to run an operator-guided audio test across power-role and data-role swaps.
 * The button handlers choose a log file and call PdMsg.Initiate. A BackgroundWorker started in the
 * constructor polls bDoAction and runs DoAction, which dispatches to GetProfile or AudioTest.
 * Those sequences are built from PD_* helpers that change kit registers through RegRead, RegWrite
 * and RegUpdate and leave their results in static flags such as IsPortReady, IsTryOk,
 * IsReceiveAccept and CurrentStatus_*. Later helpers and the result checks read those flags, so
 * the order of calls matters. AudioTest pauses in Invoke_UpdateStep, which shows a prompt on the
 * UI thread and blocks the worker until Continue or Cancel is pressed, while a 600 ms timer keeps
 * the buttons in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DrateTo.FunHwSetting;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

using DrateTo.Util;
using DrateTo.Hardware;

namespace DrateTo.FunUtility
{
    /// <summary>
    /// User control whose state is mostly static, so the worker thread, the static
    /// Invoke_UpdateStep and the UI handlers all share one set of flags, whichever instance created
    /// them.
    /// </summary>
    public class PdInfo : FeatureCtrl
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set by the constructor to the most recently built control; Invoke_UpdateStep needs it to
        /// marshal prompts, and returns false without waiting while it is null.
        /// </summary>
        private static PdInfo instance = null;
        /// <summary>
        /// Single kit handle shared by every register helper; RegInitiate prepares it at the start
        /// of each DoAction run.
        /// </summary>
        private static DevCyneRo dev = new DevCyneRo();

        /// <summary>
        /// Polled every 100 ms by bgWorker_DoWork and read by the timer; DoAction clears it in its
        /// finally block, so each time it is set true, one action runs.
        /// </summary>
        public static bool bDoAction = false;
        /// <summary>
        /// Upper bound on connect attempts in PD_Try; each attempt includes at least two 1500 ms
        /// waits, so a full failure takes more than 45 s.
        /// </summary>
        public const int TRY_CNT = 15;
        /// <summary>
        /// Poll interval in ms for the register wait loops; ThreadSleep logs only waits longer than
        /// this, so the 10 ms polls stay out of the log.
        /// </summary>
        public const int WAIT_CHANGE = 10;

        /// <summary>
        /// Value written to register 0x8014; PD_Reset_Kit sets it to 0x2B and each PD_Update_PDO
        /// decrements it before writing, so the first write after a reset is 0x2A.
        /// </summary>
        public static byte PDO = 0x2B;
        /// <summary>
        /// Only PD_Connect writes this, and only ever to true; GetProfile returns early when it is
        /// false.
        /// </summary>
        public static bool Attr_SupportPD = false;
        /// <summary>
        /// Two-bit field taken from bits 5:4 of 0x8354 in PD_Connect; GetProfile maps 1 to
        /// Revision20 and 2 to Revision30.
        /// </summary>
        public static int Attr_PD_Ver = 0;

        /// <summary>
        /// Result flags written by the PD_* helpers and read by later steps: port ready from
        /// PD_Connect, response from the capability request, ACK from PD_Issue_SVDM, try result
        /// from PD_Try, and accept from PD_Get_AllInterrupt.
        /// </summary>
        public static bool IsPortReady = false;
        public static bool IsRspOk = false;
        public static bool IsSvdmAck = false;
        public static bool IsTryOk = false;
        public static bool IsReceiveAccept = false;

        /// <summary>
        /// Bit 1 of 0x800A read before the PR swap (in PD_PR_Swap) and after it (in
        /// PD_Get_CurrentStatus); PD_Check_PR_Result needs a 0-to-1 change.
        /// </summary>
        public static bool Is_SWAP_CHG_DONE_Pre = false;
        public static bool Is_SWAP_CHG_DONE = false;
        public static bool Is_DRSWAP_CHG_DONE = false;
        /// <summary>
        /// Role snapshot refreshed only by PD_Get_CurrentStatus; PD_PR_Swap picks its swap
        /// direction from CurrentStatus_IsSource, so the status must be read before each swap.
        /// </summary>
        private static bool CurrentStatus_IsConnect = false;
        private static bool CurrentStatus_IsSource = false;
        private static bool CurrentStatus_IsDFP = false;

        private static DateTime dtStart;
        private static ushort Action_Cnt = 0;
        /// <summary>
        /// Prompt number handed to UpdateStep; the cases 161–164 and 177 select the text shown in
        /// txtBox_Note.
        /// </summary>
        private static int Action_Step = 0;
        /// <summary>
        /// Set by the Cancel and Continue buttons and polled by Invoke_UpdateStep on the worker
        /// thread; Invoke_UpdateStep resets both before each prompt.
        /// </summary>
        private static bool Action_Cancel = false;
        private static bool Action_Continue = false;
        /// <summary>
        /// When true, UpdateStep enables the OK/NG group box; Invoke_UpdateStep clears it after
        /// each wait, so callers set it again before every prompt that needs it.
        /// </summary>
        private static bool Action_SoundCheck = false;
        
        /// <summary>
        /// Scratch bytes reused by many helpers, so a value in them does not survive a call to
        /// another helper.
        /// </summary>
        private byte bTmp = 0;
        private byte bData = 0;
        private byte bMsk = 0;
        private byte bVal = 0;

        /// <summary>
        /// Little-endian 32-bit data objects read back by the last request; PD_Issue_SVDM clears it
        /// first, while the capability request only appends to it.
        /// </summary>
        private List<UInt32> SVDM_Data = new List<uint>();
        /// <summary>
        /// SVIDs taken from the Discover SVIDs reply; GetProfile sends Discover Modes once for each
        /// entry.
        /// </summary>
        private List<ushort> SVID_List = new List<ushort>();

        private System.Windows.Forms.Button btnProfile;
        private System.ComponentModel.BackgroundWorker bgWorker;
        private System.Windows.Forms.TextBox txtBox_Model;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnAudioTest_Start;
        private System.Windows.Forms.Button btnContinue;
        private System.Windows.Forms.Timer timerAction;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtBox_Note;
        private System.Windows.Forms.RadioButton rdoBtnSound_OK;
        private System.Windows.Forms.GroupBox grpBoxSoundCheck;
        private System.Windows.Forms.RadioButton rdoBtnSound_NG;
        private DrateTo.Util.LineSeparatorH lineSeparatorH2;
        private System.Windows.Forms.Label label2;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The worker starts here and its loop never exits, so it keeps polling bDoAction for the
        /// life of the process.
        /// </summary>
        public PdInfo()
        {
            this.InitializeComponent();
            instance = this;

            bDoAction = false;
            this.DisableButton();

            bgWorker.RunWorkerAsync();
        }
        

        /// <summary>
        /// Leaves only the Start buttons usable; called at construction and after Continue or
        /// Cancel so a prompt cannot be answered twice.
        /// </summary>
        private void DisableButton()
        {
            this.btnContinue.Enabled = false;
            this.btnCancel.Enabled = false;
            this.grpBoxSoundCheck.Enabled = false;
        }

        /// <summary>
        /// Blocks the calling thread, which is the worker for every caller here, and logs any wait
        /// above WAIT_CHANGE, e.g. 1500 ms from a connect but not the 10 ms polls.
        /// </summary>
        private void ThreadSleep(int cnt)
        {
            System.Threading.Thread.Sleep(cnt);

            if(cnt > WAIT_CHANGE)
                PdMsg.WriteLog("[WAIT_MS]- {0}", cnt);
        }

        /// <summary>
        /// Profile sequence: reset and basic DRP connect, then capabilities and discovery with the
        /// kit as Source and then as Sink, then three swap trials. It returns false only when a
        /// register access fails; a missing response is logged and the run goes on.
        /// </summary>
        private bool GetProfile()
        {
            bool IsSource = true;
            bool isDrSwap = false;
            string sTmp = "";

            PdMsg.WriteLog("");
            // The kit is disconnected both before and after the reset so the reset and the next
            // PDO write happen with no active link.
            if (!this.PD_Disconnect())
                return false;

            if (!this.PD_Reset_Kit())
                return false;

            if (!this.PD_Disconnect())
                return false;

            
            // After PD_Reset_Kit this writes 0x2A; the later calls in this method write 0x29,
            // 0x28, 0x27 and 0x26.
            this.PD_Update_PDO();
            PdMsg.OutInfo("Get Basic Info: Kit as DRP");
            PdMsg.WriteLog("");     // log

            if (!this.PD_Disconnect())
                return false;

            if (!this.PD_Clear_AllInterrupt())
                return false;

            if (!this.PD_Set_DRP())
                return false;

            if (!this.PD_Connect())
                return false;

            // Attr_SupportPD and Attr_PD_Ver were already set by PD_Connect; this read only logs
            // the interrupt bits and updates IsReceiveAccept.
            if(!this.PD_Get_AllInterrupt())
                return false;


            PdMsg.WriteLog("");     // log
            PdMsg.WriteLog("[Support PD (PORTSTS_READY)] {0}", (Attr_SupportPD) ? "Yes" : "No");

            // A device without PD still counts as success, with only the basic information logged.
            if (!Attr_SupportPD)
                return true;
            
            PdMsg.WriteLog("[PD Revision (P2P_REV)] {0}", (Attr_PD_Ver == 1) ? "2.0" : "3.0");
            if (Attr_PD_Ver == 1)
                PdMsg.pdSpec = SpecRevision.Revision20;
            else if (Attr_PD_Ver == 2)
                PdMsg.pdSpec = SpecRevision.Revision30;
            
            /* get basic profile: [Source/DFP, Sink/UFP] */
            /*   Source_Capabilities */
            /*   Sink_Capabilities */
            /*   Discover_Identity */
            /*   Discover_SVIDs */
            /*   Discover_Modes */
            this.PD_Update_PDO();
            // Runs twice: first with IsSource true, then with it false, leaving after the Sink
            // pass.
            IsSource = true;
            while (true)
            {
                PdMsg.WriteLog("");     // log
                PdMsg.OutInfo(string.Format("Get Capabilities: Kit as {0}", (IsSource) ? "Source/DFP" : "Sink/UFP"));
                PdMsg.WriteLog("");     // log

                if (!this.PD_Disconnect())
                    return false;

                if (!this.PD_HW_SVDM(false))
                    return false;

                if (!this.PD_Set_PowerRole(IsSource))
                    return false;

                if (!this.PD_Connect())
                    return false;

                PdMsg.WriteLog("");     // log
                // Requests the partner's Source capabilities and then its Sink capabilities on the
                // same connection.
                if (!this.PD_Issue_GetSourceSinkCap(true))
                    return false;

                if (!this.PD_Issue_GetSourceSinkCap(false))
                    return false;

                if (!this.PD_Issue_DiscoverIdentity())
                    return false;

                // Discover SVIDs and Discover Modes are sent only when Discover Identity came back
                // with an ACK; SVID_List is rebuilt by PD_Issue_DiscoverSVIDs.
                if (IsSvdmAck)
                {
                    PdMsg.WriteLog("");     // log
                    if (!this.PD_Issue_DiscoverSVIDs())
                        return false;

                    for (int i = 0; i < SVID_List.Count; i++)
                    {
                        PdMsg.WriteLog("");     // log
                        if (!this.PD_Issue_DiscoverModes(SVID_List[i]))
                            return false;
                    }
                }


                if (!IsSource)
                    break;

                IsSource = false;
            }  // end of while (true)

            PdMsg.OutInfo("DR_Swap PR_Swap Capabilities: Check AcceptInterrupt, DateRole, PowerRole, SWAP_CHG_DONE");
            // The region at the end of the loop steps through three cases: (Source, DR_Swap),
            // (Source, PR_Swap), (Sink, DR_Swap), then it leaves; Sink with PR_Swap is never
            // tried.
            IsSource = true;
            isDrSwap = true;
            while (true)
            {
                sTmp = string.Format("[Kit as {0}, Perform {1}]", (IsSource) ? "Source/DFP" : "Sink/UFP", (isDrSwap == true) ? "DR_Swap" : "PR_Swap");
                PdMsg.WriteLog("\n{0}", sTmp);
                MsgView.LogMsg(sTmp);
                this.PD_Update_PDO();

                // PD_Try fails the profile only on a register error; when the role cannot be
                // reached, IsTryOk stays false and only the interrupts are logged.
                if (!this.PD_Try(IsSource))
                    return false;

                if (!this.PD_Get_CurrentStatus())
                    return false;

                // Order matters: interrupts are cleared, the swap is issued, then status and
                // interrupts are read, because the result check uses the new role flags and the
                // accept bit.
                if (IsTryOk)
                {
                    if (!this.PD_Clear_AllInterrupt())
                        return false;

                    if (isDrSwap)
                    {
                        if (!this.PD_DR_Swap())
                            return false;
                    }
                    else
                    {
                        if (!this.PD_PR_Swap())
                            return false;
                    }

                    if (!this.PD_Get_CurrentStatus())
                    {
                        return false;
                    }

                    if (!this.PD_Get_AllInterrupt())
                        return false;

                    // The expected role after a swap is the opposite of the starting one, e.g.
                    // starting as Source/DFP, a DR swap passes only if the kit then reads as UFP.
                    if (isDrSwap)
                    {
                        this.PD_Check_DR_Result(!IsSource);
                    }
                    else
                    {
                        this.PD_Check_PR_Result(!IsSource);
                    }
                }
                else
                {
                    if (!this.PD_Get_AllInterrupt())
                        return false;
                }


                #region [Swap]
                if ((IsSource == true) && (isDrSwap == true))
                {
                    isDrSwap = false;
                }
                else if ((IsSource == true) && (isDrSwap == false))
                {
                    IsSource = false;
                    isDrSwap = true;
                }
                else
                {
                    break;
                }
                #endregion
            }

            
            return true;
        }

        /// <summary>
        /// Runs on the UI thread through Invoke_UpdateStep; it clears both sound radio buttons, so
        /// each prompt needs a fresh OK/NG choice.
        /// </summary>
        private void UpdateStep()
        {
            this.btnContinue.Enabled = true;
            this.btnCancel.Enabled = true;
            rdoBtnSound_OK.Checked = false;
            rdoBtnSound_NG.Checked = false;
            // Uses the flag as set just before Invoke_UpdateStep was called, since
            // Invoke_UpdateStep clears it only after its wait ends.
            this.grpBoxSoundCheck.Enabled = Action_SoundCheck;

            // Steps with no case here show "??" but still wait for Continue or Cancel.
            switch (Action_Step)
            {
                case 161:
                    this.txtBox_Note.Text = "移除所有Connectors ---> 接上電源 ---> 播放音樂 ---> Press Continue";
                    break;
                case 162:
                    this.txtBox_Note.Text = "接上耳機 ---> 接上Type-C --->" + Environment.NewLine
                           + Environment.NewLine
                           + "約等待10秒，檢查耳機是否有音樂? " + Environment.NewLine
                           + "如果沒有音樂，結束測試 (Press Cancel)，檢查裝置。" + Environment.NewLine
                           + "如果有音樂，Press Continue 。";

                    break;
                case 163:
                    this.txtBox_Note.Text = "約等待10秒，檢查耳機音樂 OK 或 NG. ---> Press Continue";
                    break;
                case 164:
                    this.txtBox_Note.Text = "請輸入 OK 或 NG. ---> Press Continue";
                    break;
                case 177:
                    this.txtBox_Note.Text = "接上耳機 ---> 接上Type-C ---> Press Continue";
                    break;
                default:
                    this.txtBox_Note.Text = "??";
                    break;
            }

            PdMsg.WriteLog("");
            PdMsg.WriteLog("");
            PdMsg.WriteLog("===============================================================================");
            PdMsg.WriteLog("[PROMPT]");
            PdMsg.WriteLog(this.txtBox_Note.Text);
            PdMsg.WriteLog("===============================================================================");
            PdMsg.WriteLog("");
            PdMsg.WriteLog("");

            return;
        }

        /// <summary>
        /// Two operator-guided phases: a PR swap with the kit forced to a fixed role, then a
        /// Try.SRC connect followed by a DR swap, each followed by a sound check. Any Cancel ends
        /// the action with a true result, and a register failure returns false.
        /// </summary>
        private bool AudioTest()
        {
            Action_Step = 0;
            Action_Continue = false;

            PdMsg.OutInfo("Kit: Single Data Role, UFP, Dual Power Role [Test for PR Swap]");

            // Invoke_UpdateStep returns true only on Cancel, so every prompt here is written as
            // "leave on cancel, go on on continue".
            if (Invoke_UpdateStep(161))     // 161_移除所有Connectors ---> 接上電源 ---> 播放音樂 ---> Press Continue
                return true;

            // 0x13 sets bit 1 and clears bit 2 of 0x80D0, which PD_Get_CurrentStatus logs as UFP
            // and SINGLE_ROLE; 0x1C sets bits 2–4 of 0x8002, the same bits that PD_Set_DRP sets.
            if (!RegWrite(0x80D0, 0x13))
                return false;

            if (!RegWrite(0x8002, 0x1C))
                return false;

            if (!PD_Get_CurrentStatus())
                return false;

            if (!PD_Clear_AllInterrupt())
                return false;


            if (Invoke_UpdateStep(162))     // 162_接上耳機 ---> 接上Type-C --->
            {
                // On cancel at this prompt the status is still read so the log records the final
                // port state.
                PD_Get_CurrentStatus();
                return true;
            }

            if (!PD_Get_CurrentStatus())
                return false;

            if (!PD_Clear_AllInterrupt())
                return false;

            
            // The status read just before sets CurrentStatus_IsSource, which PD_PR_Swap uses to
            // decide whether to wait for discharge.
            if (!PD_PR_Swap())
                return false;

            if (!PD_Get_CurrentStatus())
                return false;

            if (!PD_Get_AllInterrupt())
                return false;


            // Passes true: the kit is expected to have become the Source.
            this.PD_Check_PR_Result(true);

            Action_SoundCheck = true;
            if (Invoke_UpdateStep(163))     // 163_約等待10秒，檢查音樂 OK 或 NG. ---> Press Continue
                return true;

            // Repeats prompt 164 until one of the radio buttons is chosen; since UpdateStep clears
            // both buttons at each prompt, the choice must be made while that prompt is up.
            while (true)
            {
                if (!this.rdoBtnSound_OK.Checked && !this.rdoBtnSound_NG.Checked )
                {
                    Action_SoundCheck = true;
                    if (Invoke_UpdateStep(164))     // 164_請輸入 OK 或 NG. ---> Press Continue
                        return true;
                }
                else
                    break;

            }
            PdMsg.WriteLog("[USER_INPUT] Sound: {0}", (this.rdoBtnSound_OK.Checked) ? "OK" : (this.rdoBtnSound_NG.Checked) ? "NG" : "??");
            
            // The second phase does not reset the kit; PD_Try below reconfigures the role
            // registers.
            PdMsg.OutInfo("Kit: TrySource, DFP, Dual Power Role [Test for DR Swap]");

            if (Invoke_UpdateStep(161))     // 161 移除所有Connectors ---> 接上電源 ---> 播放音樂 ---> Press Continue
                return true;

            if (!PD_Disconnect())
                return false;

            if (Invoke_UpdateStep(177))     // 177_接上耳機 ---> 接上Type-C
                return true;

            // Whether the Try.SRC connect succeeded is not checked here; the DR swap runs either
            // way and its result is only logged.
            if (!PD_Try(true))
                return false;

            if (!this.PD_Get_CurrentStatus())
                return false;


            if (!this.PD_Clear_AllInterrupt())
                return false;

            if (!this.PD_DR_Swap())
                return false;

            if (!PD_Get_CurrentStatus())
                return false;

            if (!PD_Get_AllInterrupt())
                return false;

            // Passes false: starting from Source/DFP, the kit is expected to end as UFP.
            PD_Check_DR_Result(false);

            dtStart = DateTime.Now;
            Action_SoundCheck = true;

            if (Invoke_UpdateStep(163))     // 163_約等待10秒，檢查音樂，Press Continue
                return true;
            
            PdMsg.WriteLog("[USER_INPUT] Sound:{0}", (this.rdoBtnSound_OK.Checked) ? "OK" : (this.rdoBtnSound_NG.Checked) ? "NG" : "NONE");
            return true;

        }

        #region Checking Results
        /// <summary>
        /// Only logs pass or fail and always returns true, so a failed swap never stops a sequence.
        /// Pass needs an accept, the expected power role, and SWAP_CHG_DONE going from 0 before the
        /// swap to 1 after it.
        /// </summary>
        private bool PD_Check_PR_Result(bool ChgToSource)
        {
            PdMsg.WriteLog("SWAP_CHG_DONE {0:X} to {1:X}", (Is_SWAP_CHG_DONE_Pre ? 1 : 0), (Is_SWAP_CHG_DONE ? 1 : 0));

            if (IsReceiveAccept && CurrentStatus_IsSource == ChgToSource &&
                Is_SWAP_CHG_DONE && !Is_SWAP_CHG_DONE_Pre)
                PdMsg.WriteLog("PR Swap ok.");
            else
                PdMsg.WriteLog("PR Swap fail.");

            return true;
        }

        /// <summary>
        /// Unlike the PR check, this one ignores Is_DRSWAP_CHG_DONE and needs only the accept bit
        /// and the expected data role.
        /// </summary>
        private bool PD_Check_DR_Result(bool ChgToDFP)
        {
            if (IsReceiveAccept && CurrentStatus_IsDFP == ChgToDFP)
                PdMsg.WriteLog("DR Swap ok.");
            else
                PdMsg.WriteLog("DR Swap fail.");

            return true;
        }
        #endregion

        #region [Actions]
        /// <summary>
        /// Writes 0x02 to 0xF008 to reset the kit, then waits 1 s; PDO goes back to 0x2B so the
        /// next PD_Update_PDO writes 0x2A again.
        /// </summary>
        private bool PD_Reset_Kit()
        {
            PdMsg.WriteLog("Reset Tester (EJ899T_1732_4L_QFN40_Device_EVB)");
            PDO = 0x2B;
            dev.bSkipErr_RspError = true;
            if (!this.RegWrite(0xF008, 0x02))
                return false;

            this.ThreadSleep(1000);

            return true;
        }

        /// <summary>
        /// The decrement happens before the write on a byte, so repeated calls keep counting down
        /// from the last value, and AudioTest never resets it.
        /// </summary>
        private bool PD_Update_PDO()
        {
            PDO -= 1;
            if (!this.RegWrite(0x8014, PDO))
                return false;

            return true;
        }

        /// <summary>
        /// Writes 0xFF to every register listed in EJ899.Interrupt, stopping at the first failed
        /// write.
        /// </summary>
        private bool PD_Clear_AllInterrupt()
        {
            for (int i = 0; i < EJ899.Interrupt.Length; i++)
            {
                if (!this.RegWrite(EJ899.Interrupt[i], 0xFF))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Stores each register value in EJ899.RegVal_INT at the same index, which
        /// PD_Prepare_Interrupt reads later.
        /// </summary>
        private bool PD_Get_AllInterrupt()
        {
            /* read interrupt and clear after reading */

            for (int i = 0; i < EJ899.Interrupt.Length; i++)
            {
                if (!this.RegRead(EJ899.Interrupt[i], ref EJ899.RegVal_INT[i]))
                    return false;

                // Only bits 0–6 are checked, so a set bit 7 is never logged.
                for (int j = 0; j < 7; j++)
                {
                    if ((EJ899.RegVal_INT[i] & (1 << j)) != 0)
                    {
                        PdMsg.WriteLog("[INTERRUPT]- {0}", EJ899.InterruptDesc[i, j]);
                    }
                }
            }

            // IsReceiveAccept comes from bit 5 of 0x8010 as just read, so it reflects this read
            // rather than a live register.
            IsReceiveAccept = PD_Prepare_Interrupt(0x8010, 0x20);

            return true;
        }

        // addr & bitMask
        private bool PD_Prepare_Interrupt(UInt16 usAddr, byte bitMask)
        {
            // All bits of bitMask must be set, e.g. a value of 0x24 with mask 0x20 gives true; an
            // address missing from the table gives false.
            for (int i = 0; i < EJ899.Interrupt.Length; i++)
            {
                if (EJ899.Interrupt[i] == usAddr)
                {
                    if ((EJ899.RegVal_INT[i] & bitMask) == bitMask)
                        return true;
                    else
                        return false;
                }

            }

            return false;
        }


        /// <summary>
        /// Refreshes the CurrentStatus_* flags and Is_SWAP_CHG_DONE/Is_DRSWAP_CHG_DONE from five
        /// register reads and logs them; a failed read leaves the later flags as they were.
        /// </summary>
        private bool PD_Get_CurrentStatus()
        {
            string value = "";

            bTmp = 0;

            if (!RegRead(0x80DD, ref bTmp))
                return false;
            CurrentStatus_IsConnect = ((bTmp & (1 << 3)) == (1 << 3)) ? true : false;

            ///////////////////////////////////////////////////////
            bTmp = 0;
            if (!RegRead(0x8008, ref bTmp))
                return false;
            CurrentStatus_IsSource = ((bTmp & (1 << 1)) == (1 << 1)) ? true : false;

            ///////////////////////////////////////////////////////
            bTmp = 0;

            if (!RegRead(0x80DD, ref bTmp))
                return false;
            // The sense is inverted: bit 6 of 0x80DD set means UFP, clear means DFP.
            CurrentStatus_IsDFP = ((bTmp & (1 << 6)) == (1 << 6)) ? false : true;

            ///////////////////////////////////////////////////////
            bTmp = 0;
            if (!RegRead(0x800A, ref bTmp))
                return false;
            Is_SWAP_CHG_DONE = ((bTmp & (1 << 1)) == (1 << 1)) ? true : false;
            Is_DRSWAP_CHG_DONE = ((bTmp & (1 << 3)) == (1 << 3)) ? true : false;

            ///////////////////////////////////////////////////////
            bTmp = 0;
            value = "";
            if (!RegRead(0x80D0, ref bTmp))
                return false;
            // Bits 1 and 2 of 0x80D0 are the ones PD_Set_DRP and PD_Set_PowerRole write, so this
            // shows what those helpers configured.
            if ((bTmp & (1 << 1)) == 0)
                value += "TYPC_DIR_SEL=DFP ";               // DFP at CC
            else
                value += "TYPC_DIR_SEL=UFP ";               // UFP at CC

            if ((bTmp & (1 << 2)) == 0)
                value += "TYPC_DUAL_ROLE_CAP=SINGLE_ROLE";
            else
                value += "TYPC_DUAL_ROLE_CAP=DUAL_ROLE";

            ///////////////////////////////////////////////////////
            PdMsg.WriteLog("[CURRENT_STATUS] {0} {1} {2} (80D0 {3})", 
                (CurrentStatus_IsConnect)?"Connect":"Disconnect",
                (CurrentStatus_IsSource) ? "Source" : "Sink", 
                (CurrentStatus_IsDFP) ? "DFP" : "UFP", 
                value);

            return true;
        }

        /// <summary>
        /// Repeats a full disconnect/reconfigure/connect cycle until bit 1 of 0x8008 matches the
        /// wanted role. It returns false only on a register error; the outcome is left in IsTryOk.
        /// </summary>
        private bool PD_Try(bool IsSource)
        {
            IsTryOk = false;
            bool isMatched = false;
            string str = "";

            str = string.Format("[TRY_TO_CONNECT_AS] {0} Max={1}", (IsSource) ? "Source" : "Sink", TRY_CNT);
            PdMsg.WriteLog(str);
            MsgView.LogMsg(str);

            for (int i = 0; i < TRY_CNT; i++)
            {
                str = string.Format("[TRY_TO_CONNECT_AS] {0} [{1}]",(IsSource) ? "Source" : "Sink", i);
                PdMsg.WriteLog(str);
                MsgView.LogMsg(str);

                if (!PD_Disconnect())
                    return false;

                if (!PD_HW_SVDM(false))
                    return false;

                if (!PD_Set_DRP())
                    return false;

                // Bits 4 and 5 of 0x809A are set one at a time: bit 4 alone for Source, bit 5
                // alone for Sink, e.g. 0x3F becomes 0x1F for Source.
                if (IsSource)
                {
                    if (!RegUpdate(0x809A, (1 << 4) + (1 << 5), (1 << 4)))
                        return false;
                }
                else
                {
                    if (!RegUpdate(0x809A, (1 << 4) + (1 << 5), (1 << 5)))
                        return false;
                }

                if (!PD_Clear_AllInterrupt())
                    return false;

                if (!PD_Connect())
                    return false;

                // bTmp is shared scratch, also overwritten by the helpers above, so it is read
                // fresh just before the check.
                if (!RegRead(0x8008, ref bTmp))
                    return false;

                if ((bTmp & (1 << 1)) == (1 << 1) && IsSource == true)
                {
                    isMatched = true;
                    break;
                }
                if ((bTmp & (1 << 1)) == 0 && IsSource == false)
                {
                    isMatched = true;
                    break;
                }
            }

            // When all TRY_CNT attempts miss the role, IsTryOk stays false and the method still
            // returns true.
            if (!isMatched)
            { 
                IsTryOk = false;
                PdMsg.WriteLog("[TRY_TO_CONNECT_AS] {0} fail", (IsSource) ? "Source" : "Sink");
                return true;
            }


            // IsPortReady comes from the last PD_Connect, so a matched role without a ready port
            // still leaves IsTryOk false.
            if (IsPortReady)
                IsTryOk = true;

            return true;
        }

        #endregion

        /// <summary>
        /// Sets bits 6 and 7 of 0x80D3 and then waits nWaitCnt ms, 1500 by default.
        /// </summary>
        private bool PD_Disconnect(int nWaitCnt = 1500)
        {
            PdMsg.WriteLog("PD_Disconnect: 80D3[6]=1, 80D3[7]=1");
            this.bTmp = 0xc0;
            if (!this.RegUpdate(0x80d3, this.bTmp, this.bTmp))
                return false;

            this.ThreadSleep(nWaitCnt);
            
            return true;
        }

        /// <summary>
        /// Waits for attach and port ready and records PD support and revision, then samples port
        /// ready again and waits nWaitCnt ms. Not reaching ready is not an error; it only leaves
        /// IsPortReady false.
        /// </summary>
        private bool PD_Connect(int nWaitCnt = 1500)
        {
            PdMsg.WriteLog("PD_Connect: 80D3[6]=1, 80D3[7]=0");
            // Same register as PD_Disconnect: bit 6 stays set and bit 7 is cleared.
            if (!this.RegUpdate(0x80d3, (1 << 7) | (1 << 6), (1 << 6)))
                return false;

            int i = 0;
            // Up to 300 polls of 10 ms plus register time, about 3 s or more; i counts only failed
            // polls, and the loop leaves as soon as both bits are seen.
            while (i < 300)
            {
                this.ThreadSleep(WAIT_CHANGE);

                this.bData = 0;
                if (!this.RegRead(0x80dd, ref this.bData))
                    return false;

                if ((this.bData & (1 << 3)) == 0)
                {
                    i++;
                    continue;
                }

                if (!this.RegRead(0x8008, ref this.bData))
                    return false;

                if ((this.bData & (1 << 4)) == 0)
                {
                    i++;
                    continue;
                }

                Attr_SupportPD = true;

                if (!this.RegRead(0x8354, ref this.bData))
                    return false;

                // Example: 0x8354 reading 0x25 gives (0x25 & 0x30) >> 4 = 2, which GetProfile maps
                // to Revision30.
                Attr_PD_Ver = (int)(this.bData & (3 << 4)) >> 4;
                break;
            }

            // Read again after the loop, so a timeout leaves IsPortReady false while a success
            // sets it true.
            if (!this.RegRead(0x8008, ref this.bData))
                return false;

            if ((this.bData & (1 << 4)) == 0)
                IsPortReady = false;
            else
                IsPortReady = true;

            this.ThreadSleep(nWaitCnt);

            return true;
        }




        /// <summary>
        /// Sets bits 2–4 of 0x8002, and in 0x80D0 sets bit 2 and clears bit 1, which
        /// PD_Get_CurrentStatus logs as DFP and DUAL_ROLE.
        /// </summary>
        private bool PD_Set_DRP()
        {
            this.bMsk = (1 << 2) + (1 << 3) + (1 << 4);
            if (!this.RegUpdate(0x8002, bMsk, this.bMsk))
                return false;

            this.bMsk = (1 << 2) + (1 << 1);
            this.bVal = (1 << 2);
            if (!this.RegUpdate(0x80d0, this.bMsk, this.bVal))
                return false;

            return true;
        }

        /// <summary>
        /// Clears bits 2–4 of 0x8002 and bits 1, 2, 6 and 7 of 0x80D0, then sets only bit 1 for
        /// Sink, so both roles read as SINGLE_ROLE and differ only in the DFP/UFP bit.
        /// </summary>
        private bool PD_Set_PowerRole(bool IsSource)
        {
            this.bMsk = (1 << 2) + (1 << 3) + (1 << 4);
            if (!this.RegUpdate(0x8002, this.bMsk, 0))
                return false;

            if (IsSource)
            {
                this.bMsk = (1 << 1) + (1 << 2) + (1 << 6) + (1 << 7);
                this.bVal = 0;
            }
            else
            {
                this.bMsk = (1 << 1) + (1 << 2) + (1 << 6) + (1 << 7);
                this.bVal = (1 << 1);
            }
                

            if (!this.RegUpdate(0x80d0, this.bMsk, this.bVal))
                return false;

            return true;
        }

        /// <summary>
        /// Requests the partner's Source or Sink capabilities and decodes the reply into PdMsg. No
        /// response is logged and counted as success; only register failures return false.
        /// </summary>
        private bool PD_Issue_GetSourceSinkCap(bool IsSource)
        {
            IsRspOk = false;

            // Bit 2 of 0x8010 is the bit the loop below polls as the response flag, so it is
            // written before the request is sent.
            if (!this.RegWrite(0x8010, 1 << 2))
                return false;

            // Field selecting the request: 01 for Source capabilities and 11 for Sink, followed by
            // bit 3 of 0x8005 to send it.
            this.bMsk = (1 << 0) + (1 << 1);
            if (IsSource)
            {
                this.bVal = (1 << 0);
            }
            else
            {
                this.bVal = (1 << 0) + (1 << 1);
            }

            if (!this.RegUpdate(0x818F, bMsk, this.bVal))
                return false;

            this.bMsk = (1 << 3);
            if (!this.RegUpdate(0x8005, bMsk, this.bMsk))
                return false;

            // Up to 100 reads with 10 ms waits between them, about 1 s.
            for (int i = 0; i < 100; i++)
            {
                this.bData = 0;
                if (!this.RegRead(0x8010, ref this.bData))
                    return false;

                if ((bData & (1 << 2)) != 0)
                {
                    IsRspOk = true;
                    break;
                }

                this.ThreadSleep(WAIT_CHANGE);
            }


            if (IsRspOk)
            {
                byte len = 0;
                string data_obj = "";
                string do_value = "";
                ushort rAddr;

                this.bData = 0;
                if (!this.RegRead(0x8009, ref this.bData))
                    return false;

                // The object count comes from 0x8009 through CaConverter.GetBitsValue(…, 4, 3),
                // and each object is 4 bytes starting at 0x8050.
                len = CaConverter.GetBitsValue(this.bData, 4, 3);

                if (IsSource)
                    PdMsg.dataMsg = DataMessage.Source_Capabilities;
                else
                    PdMsg.dataMsg = DataMessage.Sink_Capabilities;

                // Bytes are assembled low byte first, e.g. 0x2C, 0x91, 0x01, 0x08 give the word
                // 0x0801912C, while data_obj keeps the raw order "2C910108" for PdDataObjects.
                rAddr = 0x8050;
                for (byte i = 0; i < len; i++)
                {
                    uint iData = 0;

                    this.bData = 0;
                    if (!this.RegRead(rAddr++, ref this.bData))
                        return false;

                    iData = (uint)(this.bData);
                    data_obj += string.Format("{0:X2}", this.bData);

                    this.bData = 0;
                    if (!this.RegRead(rAddr++, ref this.bData))
                        return false;

                    iData |= (uint)this.bData << 8;
                    data_obj += string.Format("{0:X2}", this.bData);

                    this.bData = 0;
                    if (!this.RegRead(rAddr++, ref this.bData))
                        return false;

                    iData |= (uint)this.bData << 16;
                    data_obj += string.Format("{0:X2}", this.bData);

                    this.bData = 0;
                    if (!this.RegRead(rAddr++, ref this.bData))
                        return false;

                    iData |= (uint)this.bData << 24;
                    data_obj += string.Format("{0:X2}", this.bData);

                    // Appended without clearing; the next PD_Issue_SVDM clears the list before
                    // using it.
                    SVDM_Data.Add(iData);
                    do_value += string.Format("{0:X8} ", iData);

                }

                PdMsg.Write_PD_Message(string.Format("Get {0} Cap]", (IsSource) ? "Source" : "Sink"));
                PdMsg.WriteLog("DO {0}\n", do_value);
                PdMsg.dataObj = new PdDataObjects(CaConverter.HexToByteArray(data_obj));
                PdMsg.Decode_PDO();
            }
            else
            {
                PdMsg.Write_PD_Message(string.Format("Get {0} Cap", (IsSource) ? "Source" : "Sink"));
                PdMsg.WriteLog("No Response\n");
            }

            return true;
        }

        /// <summary>
        /// Writes 0xFF or 0x00 to 0x8121; every caller here passes false before reconfiguring a
        /// connection.
        /// </summary>
        private bool PD_HW_SVDM(bool bEnable)
        {
            if (!this.RegWrite(0x8121, (bEnable) ? (byte)0xFF : (byte)0x00))
                return false;

            return true;
        }

        /// <summary>
        /// Sets the command and header registers and sends the request with response bit 0x01;
        /// 0x80DA and 0x80DB carry 0x00 and the timeout value here, unlike Discover Modes.
        /// </summary>
        private bool PD_Issue_DiscoverIdentity()
        {
            PdMsg.Write_PD_Message("Discover Identity");
            if (!this.RegWrite(0x80D8, 0x01))           // SVDM_CMD
                return false;

            if (!this.RegWrite(0x80D9, 0xA0))           // SVDM_HDR_ENC[7:0] = 0xA0
                return false;

            if (!this.RegWrite(0x80DA, 0x00))
                return false;

            if (!this.RegWrite(0x80DB, 0xFF))           // SVDM_REQ_TIMEOUT[7:0] = 0xFF
                return false;


            if( !this.PD_Issue_SVDM(0x01) )
                return false;

            return true;
        }

        /// <summary>
        /// After the request, every data object except the first is split into its two 16-bit
        /// halves through CaConverter.Msw and Lsw, and nonzero halves are appended to SVID_List in
        /// that order.
        /// </summary>
        private bool PD_Issue_DiscoverSVIDs()
        {
            PdMsg.Write_PD_Message("Discover SVIDs");
            SVID_List.Clear();

            if (!this.RegWrite(0x80D8, 0x02))           // SVDM_CMD
                return false;

            if (!this.RegWrite(0x80D9, 0xA0))           // SVDM_HDR_ENC[7:0] = 0xA0
                return false;

            if (!this.RegWrite(0x80DA, 0x00))
                return false;

            if (!this.RegWrite(0x80DB, 0xFF))           // SVDM_REQ_TIMEOUT[7:0] = 0xFF
                return false;

            if (!this.PD_Issue_SVDM(0x02))
                return false;

            // Check SVID_List
            for (int pos = 1; pos < SVDM_Data.Count; pos++)
            {
                if (CaConverter.Msw(SVDM_Data[pos]) != 0)
                    SVID_List.Add(CaConverter.Msw(SVDM_Data[pos]));
                if (CaConverter.Lsw(SVDM_Data[pos]) != 0)
                    SVID_List.Add(CaConverter.Lsw(SVDM_Data[pos]));
            }

            return true;
        }

        /// <summary>
        /// Same sequence as Discover Identity but with command 3, the SVID split into
        /// 0x80DA/0x80DB, and response bit 0x04.
        /// </summary>
        private bool PD_Issue_DiscoverModes(ushort usSVID)
        {
            PdMsg.Write_PD_Message("Discover Mode");
            if (!this.RegWrite(0x80D8, 0x03))           // SVDM_CMD
                return false;

            if (!this.RegWrite(0x80D9, 0xA0))           // SVDM_HDR_ENC[7:0] = 0xA0
                return false;

            // The SVID uses the two registers that the other discovery requests fill with 0x00 and
            // the timeout value.
            if (!this.RegWrite(0x80DA, CaConverter.Lsb(usSVID)))           // SVID LSB
                return false;

            if (!this.RegWrite(0x80DB, CaConverter.Msb(usSVID)))           // SVID MSB
                return false;


            if (!this.PD_Issue_SVDM(0x04))
                return false;

            return true;
        }

        /// <summary>
        /// Shared request/response step for the discovery commands; bMsk is the status bit in
        /// 0x8110 that means a reply arrived. After it returns, SVDM_Data holds the reply objects
        /// and IsSvdmAck shows whether the reply was an ACK.
        /// </summary>
        private bool PD_Issue_SVDM(byte bMsk)
        {
            byte Status = 0, NumDataObjs = 0;
            string data_obj = "", do_value = "";
            bool isAck = false;

            IsSvdmAck = false;
            // Cleared before sending, so a timeout leaves the list empty and
            // PD_Issue_DiscoverSVIDs adds no SVIDs.
            SVDM_Data.Clear();

            if (!PD_Clear_AllInterrupt())
                return false;

            // All bits of bMsk must be set in 0x8110, polled up to 100 times with 10 ms waits.
            if (!this.RegWrite(0x80DC, 0x88))    // SVDM_START
                return false;

            ///////////////////////////////////////////////
            // Waiting a ACK
            for (int chkCnt = 0; chkCnt < 100; chkCnt++)
            {
                Status = 0;
                if (!this.RegRead(0x8110, ref Status))
                    return false;

                if ((Status & bMsk) == bMsk)
                {
                    isAck = true;
                    break;
                }

                this.ThreadSleep(WAIT_CHANGE);
            }
            
            // handle timeout
            if (!isAck)
            {
                // On timeout the interrupts are logged and the method still returns true, with
                // IsSvdmAck false.
                if (!this.PD_Get_AllInterrupt())
                    return false;

                PdMsg.WriteLog("No Response for SVDM.");
                return true;
            }
            
            // The object count is a GetBitsValue field of 0x80DC; each index written back to
            // 0x80DC selects which object 0x80D4–0x80D7 return.
            if (!this.RegRead(0x80DC, ref NumDataObjs))
                return false;

            NumDataObjs = CaConverter.GetBitsValue(NumDataObjs, 4, 3);
            // total object count up to 7
            for (byte objCnt = 1; objCnt <= NumDataObjs; objCnt++)
            {
                // Indexes start at 1, so a count of 0 reads nothing and the ACK test below is
                // skipped.
                if (!this.RegWrite(0x80DC, objCnt))
                    return false;

                UInt32 iData = 0;
                Status = 0;
                if (!this.RegRead(0x80D4, ref Status))
                    return false;

                iData = (UInt32)Status;
                do_value += string.Format("{0:X2}", Status);

                if (!this.RegRead(0x80D5, ref Status))
                    return false;

                iData |= (uint)Status << 8;
                do_value += string.Format("{0:X2}", Status);

                if (!this.RegRead(0x80D6, ref Status))
                    return false;

                iData |= (uint)Status << 16;
                do_value += string.Format("{0:X2}", Status);

                if (!this.RegRead(0x80D7, ref Status))
                    return false;

                iData |= (uint)Status << 24;
                do_value += string.Format("{0:X2}", Status);

                SVDM_Data.Add(iData);           // for save SVID_List
                data_obj += string.Format("{0:X8} ", iData);

            }


            //Get VDM
            PdMsg.WriteLog("DO {0}\n", data_obj);
            PdMsg.dataObj = new PdDataObjects(CaConverter.HexToByteArray(do_value));
            PdMsg.DataMessage_VendorDefined();
            
            //ACK?
            if (PdMsg.dataObj.ObjCnt >= 1)
            {
                // ACK is judged from the first data object only, through GetBitsValue(…, 6, 2)
                // equal to 0x01; any other value leaves IsSvdmAck false.
                IsSvdmAck = (CaConverter.GetBitsValue(PdMsg.dataObj.valueList[0], 6, 2) == 0x01) ? true : false;
            }

            return true;
        }


        /// <summary>
        /// Sets bit 7 of 0x8004 and waits 500 ms; the outcome is read afterwards by
        /// PD_Get_CurrentStatus and PD_Get_AllInterrupt.
        /// </summary>
        private bool PD_DR_Swap()
        {
            PdMsg.WriteLog("*************************************************************************************************** Perform DR Swap");

            if (!RegUpdate(0x8004, (1 << 7), (1 << 7)))
                return false;

            ThreadSleep(500);

            return true;
        }

        /// <summary>
        /// Sets bit 2 of 0x8002, sends the swap through bit 1 of 0x8004 and records SWAP_CHG_DONE
        /// as it stood at that point. When the kit was Sink, it also handles discharge through
        /// 0x9090 before the final 1500 ms wait.
        /// </summary>
        private bool PD_PR_Swap()
        {
            bool chgToSource = false;

            // Depends on a PD_Get_CurrentStatus call before this method; the flag is not re-read
            // here.
            if (!CurrentStatus_IsSource)
                chgToSource = true;

            PdMsg.WriteLog("*************************************************************************************************** Perform PR Swap");

            if (!RegUpdate(0x8002, (1 << 2), (1 << 2)))
                return false;

            if (!RegUpdate(0x8004, (1 << 1), (1 << 1)))
                return false;

            bTmp = 0;
            if (!RegRead(0x800A, ref bTmp))
                return false;
            // The "before" value for PD_Check_PR_Result, read right after the swap is sent.
            Is_SWAP_CHG_DONE_Pre = ((bTmp & (1 << 1)) == (1 << 1)) ? true : false;

            //Wait for DISCHARGE_ACTIVE switch to 1 from SINK TO SOURCE.
            if (chgToSource)
            {
                DateTime begin = DateTime.Now;

                while (true)
                {
                    // Both inner and outer loops measure from the same begin, so the whole
                    // discharge handling is capped at about 2 s in total.
                    if (DateTime.Now.Subtract(begin).TotalMilliseconds > 2000)
                    {
                        break;
                    }

                    bTmp = 0;
                    if (!RegRead(0x8010, ref bTmp))
                        return false;

                    // Bit 5 of 0x8010 triggers a write of 0x01 to 0x9090; the wait then moves on
                    // to bits 5–7 of 0x81DD.
                    if ((bTmp & (1 << 5)) == (1 << 5))
                    {
                        PdMsg.WriteLog("[DISCHARGE_ACTIVE] timeout 800ms");
                        if (!RegWrite(0x9090, 0x01))
                            return false;

                        while (true)
                        {
                            if (DateTime.Now.Subtract(begin).TotalMilliseconds > 2000)
                                break;

                            bTmp = 0;
                            if (!RegRead(0x81DD, ref bTmp))
                                return false;
                            
                            // When bits 5–7 of 0x81DD all read 0, 0x02 is written to 0x9090; on
                            // the 2 s cap neither this write nor an error happens.
                            if ((bTmp & (0xE0)) == (0x00))
                            {
                                PdMsg.WriteLog("[DISCHARGE_INACTIVE]");
                                if (!RegWrite(0x9090, 0x02))
                                    return false;
                                break;
                            }

                        }

                        break;
                    }

                }
            }
            ThreadSleep(1500);

            return true;
        }

        #region [Thread]
        /// <summary>
        /// Runs one action on the worker thread. The finally block clears bDoAction, passes the
        /// result to PdMsg.Finalize and unlocks the main form even when RegInitiate fails or an
        /// exception is logged, and isOk stays false in those cases.
        /// </summary>
        private void DoAction()
        {
            log.Debug("------------------------------------------- DoAction _S");
            bool isOk = false;
            try
            {
                if (!RegInitiate())
                    return;

                DateTime begin = DateTime.Now;
                MsgView.LogMsg("------------------------------------------------------------ {0} ,_S", PdMsg.action.ToDescription());

                // Controls are locked only for the profile action, while the unlock in finally
                // runs for both.
                switch (PdMsg.action)
                {
                    case PdAction.Get_PD_Info:
                        FMain.Invoke_LockControl();
                        isOk = GetProfile();
                        break;
                    case PdAction.AudioTest:
                        isOk = AudioTest();
                        break;
                }

                TimeSpan ts = DateTime.Now.Subtract(begin);
                MsgView.LogMsg("------------------------------------------------------------ {0} ,_E  [{1} seconds]", PdMsg.action.ToDescription(), ts.TotalSeconds);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
            finally
            {
                bDoAction = false;
                log.Debug("------------------------------------------- DoAction _E");
                PdMsg.Finalize(isOk);
                FMain.Invoke_UnlockControl();
            }
        }

        /// <summary>
        /// Never returns, so the BackgroundWorker thread stays busy for the life of the process and
        /// polls bDoAction every 100 ms between actions.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            while (true)
            {
                if (bDoAction)
                    this.DoAction();
                else
                {
                    Thread.Sleep(100);
                }
            }
        }
        #endregion

        #region [Access Reg]
        /// <summary>
        /// Called at the start of each action; if either kit call fails, DoAction returns before
        /// dispatching anything.
        /// </summary>
        private bool RegInitiate()
        {
            if (!dev.InitiateKit())
                return false;

            return dev.I2CM_SetInfo(0xC0, 100, false);
        }

        /// <summary>
        /// Read-modify-write that keeps bits outside bMask, e.g. 0x5A with mask 0xC0 and bData 0xC0
        /// gives (0x5A &amp; 0x3F) | 0xC0 = 0xDA. bData is not masked, so any bit set in it is
        /// written even outside bMask.
        /// </summary>
        private bool RegUpdate(UInt16 uiAddr, byte bMask, byte bData)
        {
            byte data = 0;

            // Read
            if (!RegRead(uiAddr, ref data))
                return false;

            // Modify
            data = (byte)((data & ~(bMask)) | bData);

            // Write
            return RegWrite(uiAddr, data);
        }

        /// <summary>
        /// Every register access in this class goes through these two wrappers with the same first
        /// argument, 18.
        /// </summary>
        private bool RegRead(UInt16 uiAddr, ref byte bData)
        {
            return dev.RegRead(18, uiAddr, ref bData);
        }

        private bool RegWrite(UInt16 uiAddr, byte bData)
        {
            return dev.RegWrite(18, uiAddr, bData);
        }
        #endregion

        #region [UI]
        
        /// <summary>
        /// Runs on the UI thread every 600 ms and only changes button state; Action_Cnt is
        /// incremented on each tick.
        /// </summary>
        private void timerAction_Tick(object sender, EventArgs e)
        {
            try
            {
                Action_Cnt++;
                // While idle, the prompt buttons are disabled, Start Audio Test is enabled again
                // and the note is cleared.
                if (!bDoAction)
                {
                    this.btnCancel.Enabled = false;
                    this.btnContinue.Enabled = false;
                    this.btnAudioTest_Start.Enabled = true;
                    this.txtBox_Note.Text = "";
                    return;
                }
                else
                {
                    // After Continue is pressed, Action_Continue stays true until the next
                    // Invoke_UpdateStep resets it, so the timer does not re-enable the buttons
                    // during that time.
                    if (Action_Continue)
                        return;

                    this.btnCancel.Enabled = true;
                    this.btnContinue.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Sets the model and log file in PdMsg and starts the profile action through
        /// PdMsg.Initiate; an empty file name from the save dialog cancels the start.
        /// </summary>
        private void btnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                PdMsg.strModel = txtBox_Model.Text.Trim();
                PdMsg.strLogFile = CaUtil.File_GetSaveFileName("text files (*.txt)|*.txt|All files (*.*)|*.*",
                    string.Format("PD_Info_{0}_{1}.txt", DateTime.Now.ToString("yyyyMMdd_HHmmss"), txtBox_Model.Text.Trim()));
                if (PdMsg.strLogFile.Length == 0)
                    return;

                PdMsg.Initiate(PdAction.Get_PD_Info);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Same as the profile button but for the audio test; its own Start button is disabled
        /// until the timer sees the action end.
        /// </summary>
        private void btnAudioTest_Start_Click(object sender, EventArgs e)
        {
            try
            {
                PdMsg.strModel = txtBox_Model.Text.Trim();
                PdMsg.strLogFile = CaUtil.File_GetSaveFileName("text files (*.txt)|*.txt|All files (*.*)|*.*",
                    string.Format("Audio_{0}_{1}.txt", DateTime.Now.ToString("yyyyMMdd_HHmmss"), txtBox_Model.Text.Trim()));
                if (PdMsg.strLogFile.Length == 0)
                    return;

                PdMsg.Initiate(PdAction.AudioTest);
                this.btnAudioTest_Start.Enabled = false;

            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Only sets the flag that Invoke_UpdateStep polls; the worker picks it up within 100 ms.
        /// </summary>
        private void btnContinue_Click(object sender, EventArgs e)
        {
            Action_Continue = true;
            DisableButton();
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            Action_Cancel = true;
            DisableButton();
        }


        /// <summary>
        /// Called from the worker thread: it shows prompt step on the UI thread and blocks until
        /// Continue or Cancel is pressed. It returns true for Cancel and false for Continue, and
        /// also false without waiting if there is no instance or an exception is logged, so the
        /// caller goes on.
        /// </summary>
        public static bool Invoke_UpdateStep(int step)
        {
            try
            {
                if (instance == null)
                {
                    return false;
                }

                Action_Step = step;
                Action_Cancel = false;
                Action_Continue = false;

                // SafeInvoke is given the UI update so that UpdateStep changes the controls
                // through this control instead of from the worker thread.
                instance.SafeInvoke(() =>
                {
                    instance.UpdateStep();
                });


                // No timeout: the worker waits here as long as the prompt is up.
                while (!Action_Continue && !Action_Cancel)
                {
                    System.Threading.Thread.Sleep(100);
                }
                Action_SoundCheck = false;

                return Action_Cancel;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }

        }
        #endregion

        /// <summary>
        /// Disposes the designer container, including timerAction; bgWorker is not added to it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; timerAction is enabled here with a 600 ms interval, so it starts
        /// ticking as soon as the control is built.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnProfile = new System.Windows.Forms.Button();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.txtBox_Model = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpBoxSoundCheck = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rdoBtnSound_NG = new System.Windows.Forms.RadioButton();
            this.rdoBtnSound_OK = new System.Windows.Forms.RadioButton();
            this.txtBox_Note = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnContinue = new System.Windows.Forms.Button();
            this.btnAudioTest_Start = new System.Windows.Forms.Button();
            this.timerAction = new System.Windows.Forms.Timer(this.components);
            this.lineSeparatorH2 = new DrateTo.Util.LineSeparatorH();
            this.grpBoxSoundCheck.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnProfile
            // 
            this.btnProfile.Location = new System.Drawing.Point(207, 6);
            this.btnProfile.Name = "btnProfile";
            this.btnProfile.Size = new System.Drawing.Size(126, 23);
            this.btnProfile.TabIndex = 0;
            this.btnProfile.Text = "Get PD Information";
            this.btnProfile.UseVisualStyleBackColor = true;
            this.btnProfile.Click += new System.EventHandler(this.btnProfile_Click);
            // 
            // bgWorker
            // 
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            // 
            // txtBox_Model
            // 
            this.txtBox_Model.Location = new System.Drawing.Point(44, 7);
            this.txtBox_Model.Name = "txtBox_Model";
            this.txtBox_Model.Size = new System.Drawing.Size(157, 20);
            this.txtBox_Model.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Model";
            // 
            // grpBoxSoundCheck
            // 
            this.grpBoxSoundCheck.Controls.Add(this.label2);
            this.grpBoxSoundCheck.Controls.Add(this.rdoBtnSound_NG);
            this.grpBoxSoundCheck.Controls.Add(this.rdoBtnSound_OK);
            this.grpBoxSoundCheck.Location = new System.Drawing.Point(379, 34);
            this.grpBoxSoundCheck.Name = "grpBoxSoundCheck";
            this.grpBoxSoundCheck.Size = new System.Drawing.Size(175, 32);
            this.grpBoxSoundCheck.TabIndex = 5;
            this.grpBoxSoundCheck.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Sound Check";
            // 
            // rdoBtnSound_NG
            // 
            this.rdoBtnSound_NG.AutoSize = true;
            this.rdoBtnSound_NG.Location = new System.Drawing.Point(131, 10);
            this.rdoBtnSound_NG.Name = "rdoBtnSound_NG";
            this.rdoBtnSound_NG.Size = new System.Drawing.Size(41, 17);
            this.rdoBtnSound_NG.TabIndex = 5;
            this.rdoBtnSound_NG.TabStop = true;
            this.rdoBtnSound_NG.Text = "NG";
            this.rdoBtnSound_NG.UseVisualStyleBackColor = true;
            // 
            // rdoBtnSound_OK
            // 
            this.rdoBtnSound_OK.AutoSize = true;
            this.rdoBtnSound_OK.Location = new System.Drawing.Point(84, 10);
            this.rdoBtnSound_OK.Name = "rdoBtnSound_OK";
            this.rdoBtnSound_OK.Size = new System.Drawing.Size(40, 17);
            this.rdoBtnSound_OK.TabIndex = 4;
            this.rdoBtnSound_OK.TabStop = true;
            this.rdoBtnSound_OK.Text = "OK";
            this.rdoBtnSound_OK.UseVisualStyleBackColor = true;
            // 
            // txtBox_Note
            // 
            this.txtBox_Note.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox_Note.Location = new System.Drawing.Point(44, 69);
            this.txtBox_Note.Multiline = true;
            this.txtBox_Note.Name = "txtBox_Note";
            this.txtBox_Note.ReadOnly = true;
            this.txtBox_Note.Size = new System.Drawing.Size(510, 92);
            this.txtBox_Note.TabIndex = 11;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(298, 43);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Location = new System.Drawing.Point(217, 43);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(75, 23);
            this.btnContinue.TabIndex = 8;
            this.btnContinue.Text = "Continue";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // btnAudioTest_Start
            // 
            this.btnAudioTest_Start.Location = new System.Drawing.Point(44, 43);
            this.btnAudioTest_Start.Name = "btnAudioTest_Start";
            this.btnAudioTest_Start.Size = new System.Drawing.Size(126, 23);
            this.btnAudioTest_Start.TabIndex = 0;
            this.btnAudioTest_Start.Text = "Start Audio Test";
            this.btnAudioTest_Start.UseVisualStyleBackColor = true;
            this.btnAudioTest_Start.Click += new System.EventHandler(this.btnAudioTest_Start_Click);
            // 
            // timerAction
            // 
            this.timerAction.Enabled = true;
            this.timerAction.Interval = 600;
            this.timerAction.Tick += new System.EventHandler(this.timerAction_Tick);
            // 
            // lineSeparatorH2
            // 
            this.lineSeparatorH2.Location = new System.Drawing.Point(44, 35);
            this.lineSeparatorH2.MaximumSize = new System.Drawing.Size(2000, 2);
            this.lineSeparatorH2.MinimumSize = new System.Drawing.Size(0, 2);
            this.lineSeparatorH2.Name = "lineSeparatorH2";
            this.lineSeparatorH2.Size = new System.Drawing.Size(510, 2);
            this.lineSeparatorH2.TabIndex = 5;
            // 
            // PdInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lineSeparatorH2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grpBoxSoundCheck);
            this.Controls.Add(this.txtBox_Model);
            this.Controls.Add(this.txtBox_Note);
            this.Controls.Add(this.btnProfile);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAudioTest_Start);
            this.Controls.Add(this.btnContinue);
            this.Name = "PdInfo";
            this.Size = new System.Drawing.Size(576, 186);
            this.grpBoxSoundCheck.ResumeLayout(false);
            this.grpBoxSoundCheck.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

/*
 * Drives an I2C master through `dev` in four ways: it scans bus addresses, runs one write/read
 * built in the hex boxes, runs a typed command list, and erases, programs or dumps 24Cxx-style
 * EEPROMs page by page. Button handlers run on the UI thread. The command list runs on `bgWorker`,
 * which polls `bExec_CmdList` every 10 ms; the Execute button or each `timerLoop` tick sets the
 * flag, and the worker clears it after a run. `Get_EEPROM_Info` copies the address, clock and
 * EEPROM settings from the controls into fields that later transfers read. `devLock` keeps
 * transfers and the shared `bTxData`/`bRxData` buffers to one thread at a time. Settings come from
 * `CfgCyneRo` at construction and are written back on most control changes once `bLoadOk` is set.
 */
using System;
using System.Windows.Forms;
using Be.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Reflection;
using log4net;
using System.IO;
using System.ComponentModel;

using DrateTo.Util;
using DrateTo.Hardware;

namespace DrateTo.FunUtility
{
    public partial class I2C_Utility : FeatureCtrl
    {
        /// <summary>
        /// One logger for the whole class, named after the declaring type.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set to `this` in the constructor; `Thread_CmdList` uses it to reach controls through
        /// `SafeInvoke` from the worker thread.
        /// </summary>
        private I2C_Utility instance = null;

        /// <summary>
        /// Stays false while the constructor loads settings into the controls; the change handlers
        /// check it so that setting values in `LoadConfig` does not call `SaveConfig` with
        /// half-loaded controls.
        /// </summary>
        private bool bLoadOk = false;
        /// <summary>
        /// Every handler calls `InitiateKit` on this object before it makes `I2CM_ExecTask`
        /// transfers.
        /// </summary>
        private DevCyneRo dev = new DevCyneRo();
        // Serializes device transfers and use of the shared buffers between the UI and worker threads.
        private readonly object devLock = new object();

        /// <summary>
        /// 8-bit address form with the R/W bit position included, such as the `C0` default in
        /// `hexEditor_Addr`. It is refreshed only by `Get_EEPROM_Info`.
        /// </summary>
        private byte bSlaveAddr = 0;
        /// <summary>
        /// `CmdList` uses this field as well, so the loop path uses whatever value the last
        /// `Get_EEPROM_Info` call stored here.
        /// </summary>
        private ushort usClock = 100; // unit: K
        /// <summary>
        /// Per-line write and read byte counts for `CmdList`, reset to 0 at the start of each line.
        /// </summary>
        private ushort nTxRsp = 0;
        private ushort nRxRsp = 0;

        /// <summary>
        /// Shared transfer buffers. 300 bytes holds the 256-byte TX limit and an EEPROM page of up
        /// to 256 data bytes plus 2 address bytes.
        /// </summary>
        private byte[] bTxData = new byte[300];
        private byte[] bRxData = new byte[300];
        /// <summary>
        /// These byte providers back `hexBox_Tx`, `hexBox_Rx` and `hexBox_AckList`, so edits in a
        /// box and code changes to its provider are the same data.
        /// </summary>
        private DynamicByteProvider ProTx = new DynamicByteProvider(new byte[] { });
        private DynamicByteProvider ProRx = new DynamicByteProvider(new byte[] { });
        private DynamicByteProvider ProSlaveList = new DynamicByteProvider(new byte[] { });

        /// <summary>
        /// Request flag polled by `bgWorker_DoWork`. Setting it to true queues one run of the
        /// command list.
        /// </summary>
        private bool bExec_CmdList = false;

        //EEPROM
        private UInt32 EEPROM_Capacity = 0;
        /// <summary>
        /// Used as the step of the EEPROM page loops and as the byte count of each page transfer.
        /// </summary>
        private UInt16 EEPROM_PageSize = 0;
        private int EEPROM_WriteTime = 0;

        public I2C_Utility()
        {
            // Order matters: the controls must exist before `Initiate_Ctrl` binds the providers
            // and starts the worker, and before `LoadConfig` fills them in.
            InitializeComponent();

            instance = this;

            labScanNote.Text = "";

            Initiate_Ctrl();

            LoadConfig();

            // Only from here on do the control change handlers save settings.
            bLoadOk = true;
        }

        /// <summary>
        /// Only saves settings. The worker loop and the timers keep running.
        /// </summary>
        public override void CancelAllTask()
        {
            SaveConfig();
        }

        private void Initiate_Ctrl()
        {
            try
            {
                // Filled with 0x00 to 0x0F, so the read-only header boxes label the 16 byte
                // columns above the TX and RX boxes.
                byte[] byte0_to_15 = new byte[16];

                bExec_CmdList = false;
                lab_TxNote.Text = "";

                for (int i = 0; i < byte0_to_15.Length; i++) { byte0_to_15[i] = (byte)i; }
                this.hexBox_TxHeader.ByteProvider = new DynamicByteProvider(byte0_to_15);
                this.hexBox_RxHeader.ByteProvider = new DynamicByteProvider(byte0_to_15);

                this.hexBox_Tx.ByteProvider = ProTx;
                this.hexBox_Rx.ByteProvider = ProRx;
                this.hexBox_AckList.ByteProvider = ProSlaveList;

                // Starts the 200 ms refresh of the TX byte count. The loop timer stays off until
                // the Loop box is checked.
                this.timer.Enabled = true;
                this.timerLoop.Enabled = false;

                // Starts the endless polling loop. It is started once per instance, because
                // `RunWorkerAsync` throws while the worker is busy.
                this.bgWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }

        }

        public void LoadConfig()
        {
            try
            {
                I2CUtilityCfg config = CfgCyneRo.Load().I2CUtilityCfg;

                // Restores the saved tab only when the index exists.
                if (this.tabControl.TabCount > config.FunSelect) this.tabControl.SelectedIndex = config.FunSelect;

                // Only the first byte of the saved address is shown, as two hex digits.
                this.hexEditor_Addr.Text = config.I2C_Addr[0].ToString("X2");
                this.numUD_Clock.Value = config.I2C_Clock;
                this.txtBox_TX.Text = config.CmdList;

                //Eeprom
                CaUtil.AdjUI_ComboBox_FillEnum(config.EEPROM_Type, this.cboBox_EEPROM_Select, false);
                // These assignments fire `ValueChanged`, but `bLoadOk` is still false, so nothing
                // is saved.
                this.numUD_Eeprom_MemoryCapacity.Value = config.EEPROM_Capacity;
                this.numUD_Eeprom_PageSize.Value = config.EEPROM_PageSize;
                this.numUD_Eeprom_WriteTime.Value = config.EEPROM_WriteTime;
                CaUtil.AdjUI_FilesLocationList(config.FilePaths, I2_FilePathId.EEPROM_Program.ToString(), this.cboBox_Path_ProgramImage);
                CaUtil.AdjUI_FilesLocationList(config.FilePaths, I2_FilePathId.EEPROM_Dump.ToString(), this.cboBox_Path_DumpImage);

                // For a matched chip type this overrides the capacity, page size and write time
                // just loaded with that type's table values.
                Update_EEPROM_Info();

            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        public void SaveConfig()
        {
            // Loads the whole config file and changes only the I2C utility section before saving,
            // so other sections keep their stored values.
            try
            {
                //Scan
                CfgCyneRo config_All = CfgCyneRo.Load();
                I2CUtilityCfg config = config_All.I2CUtilityCfg;

                config.FunSelect = this.tabControl.SelectedIndex;

                // Converts the address text to bytes, so "C0" is stored as {0xC0}.
                config.I2C_Addr = CaConverter.HexToByteArray(this.hexEditor_Addr.Text);
                config.I2C_Clock = (int)this.numUD_Clock.Value;
                config.CmdList = this.txtBox_TX.Text;

                //Eeprom
                config.EEPROM_Type = (EepromType)EnumUtil.GetEnumObj(typeof(EepromType), this.cboBox_EEPROM_Select.Text, false);
                config.EEPROM_Capacity = (int)this.numUD_Eeprom_MemoryCapacity.Value;
                config.EEPROM_PageSize = (int)this.numUD_Eeprom_PageSize.Value;
                config.EEPROM_WriteTime = (int)this.numUD_Eeprom_WriteTime.Value;
                CaUtil.AdjUI_FilesLocationList_Save(config.FilePaths, I2_FilePathId.EEPROM_Program.ToString(), this.cboBox_Path_ProgramImage);
                CaUtil.AdjUI_FilesLocationList_Save(config.FilePaths, I2_FilePathId.EEPROM_Dump.ToString(), this.cboBox_Path_DumpImage);

                config_All.Save();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Copies the current controls into the fields that transfers read. It must run on the UI
        /// thread before any transfer that depends on `bSlaveAddr`, `usClock` or the EEPROM fields.
        /// </summary>
        private void Get_EEPROM_Info()
        {
            try
            {
                bSlaveAddr = CaConverter.HexToByte(this.hexEditor_Addr.Text);
                usClock = (ushort)(this.numUD_Clock.Value);
                EEPROM_Capacity = (UInt32)this.numUD_Eeprom_MemoryCapacity.Value;
                // The control is in Kbits. For example, 64 gives 64*1024/8 = 8192 bytes and 1
                // gives 128 bytes.
                EEPROM_Capacity = EEPROM_Capacity * 1024 / 8; //bits -> bytes
                EEPROM_PageSize = (ushort)this.numUD_Eeprom_PageSize.Value;
                EEPROM_WriteTime = (int)this.numUD_Eeprom_WriteTime.Value;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void Update_EEPROM_Info()
        {
            try
            {
                // The combo text is mapped back to an `EepromType` value by name.
                EepromType chipType = (EepromType)EnumUtil.GetEnumObj(typeof(EepromType), this.cboBox_EEPROM_Select.Text, false);

                // Capacity and page size are locked to the chip table. Only write time stays
                // editable.
                this.numUD_Eeprom_MemoryCapacity.Enabled = false;
                this.numUD_Eeprom_PageSize.Enabled = false;
                this.numUD_Eeprom_WriteTime.Enabled = true;

                // A type with no case here keeps the current values in the locked controls.
                switch (chipType)
                {
                    // For example, a 24C01 is 1 Kbit (128 bytes) with 8-byte pages and a 5 ms
                    // write time.
                    case EepromType._24C01:
                        this.numUD_Eeprom_MemoryCapacity.Value = 1;
                        this.numUD_Eeprom_PageSize.Value = 8;
                        this.numUD_Eeprom_WriteTime.Value = 5;
                        break;
                    case EepromType._24C02:
                        this.numUD_Eeprom_MemoryCapacity.Value = 2;
                        this.numUD_Eeprom_PageSize.Value = 8;
                        this.numUD_Eeprom_WriteTime.Value = 5;
                        break;
                    case EepromType._24C04:
                        this.numUD_Eeprom_MemoryCapacity.Value = 4;
                        this.numUD_Eeprom_PageSize.Value = 16;
                        this.numUD_Eeprom_WriteTime.Value = 5;
                        break;
                    case EepromType._24C08:
                        this.numUD_Eeprom_MemoryCapacity.Value = 8;
                        this.numUD_Eeprom_PageSize.Value = 16;
                        this.numUD_Eeprom_WriteTime.Value = 5;
                        break;
                    case EepromType._24C16:
                        this.numUD_Eeprom_MemoryCapacity.Value = 16;
                        this.numUD_Eeprom_PageSize.Value = 16;
                        this.numUD_Eeprom_WriteTime.Value = 5;
                        break;
                    // The 32 and 64 Kbit parts use 32-byte pages and 10 ms writes.
                    case EepromType._24C32:
                        this.numUD_Eeprom_MemoryCapacity.Value = 32;
                        this.numUD_Eeprom_PageSize.Value = 32;
                        this.numUD_Eeprom_WriteTime.Value = 10;
                        break;
                    case EepromType._24C64:
                        this.numUD_Eeprom_MemoryCapacity.Value = 64;
                        this.numUD_Eeprom_PageSize.Value = 32;
                        this.numUD_Eeprom_WriteTime.Value = 10;
                        break;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        #region "Control Event"
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.bLoadOk) return;
            SaveConfig();
        }

        private void hexEditor_Addr_TextChanged(object sender, EventArgs e)
        {
            if (!this.bLoadOk) return;
            // Saves only when two hex digits are present, so a partial edit is not stored.
            if (this.hexEditor_Addr.Text.Trim().Length != 2) return;
            SaveConfig();
        }

        private void numUD_Clock_ValueChanged(object sender, EventArgs e)
        {
            if (!this.bLoadOk) return;
            SaveConfig();
        }

        private void btn_Scan_Click(object sender, EventArgs e)
        {
            // Holds `devLock` for the whole scan so the command-list worker cannot use the device
            // at the same time.
            lock (devLock)
            try
            {
                bool bFound = false;
                // This local shadows the `usClock` field and reads the control directly.
                ushort usClock = (ushort)this.numUD_Clock.Value;

                // Clears the previous results before probing.
                this.ProSlaveList.DeleteBytes(0, this.ProSlaveList.Bytes.Count);

                if (!this.dev.InitiateKit())
                    throw new Exception("Initiate Kit fail.");

                // Probes every 7-bit address from 0 to 127, shifted into 8-bit form with zero TX
                // and RX bytes; a true result counts as an ACK. For example, i = 0x60 is sent as
                // 0xC0.
                for (int i = 0; i < 128; i++)
                {
                    if (this.dev.I2CM_ExecTask((byte)(i << 1), usClock, 0, 0, bTxData, bRxData, false))
                    {
                        bFound = true;
                        this.ProSlaveList.Bytes.Add((byte)(i << 1));
                    }
                }
                this.hexBox_AckList.Refresh();

                // The note is shown only when no address answered and is cleared otherwise.
                if (!bFound) { this.labScanNote.Text = "No Slave Ack."; }
                else { this.labScanNote.Text = ""; }
            }
            catch (Exception ex)
            {
                CaUtil.ShowMsgBox_Failed(ex.Message);
                log.Error(ex);
            }
        }

        //Refresh Data Count
        private void timerRefreshCtrl_Tick(object sender, EventArgs e)
        {
            // Mirrors the TX box length into the read-only counter every 200 ms. More than 256
            // bytes makes the `Value` setter throw `ArgumentOutOfRangeException`, and the catch
            // then shows the maximum and the warning.
            try
            {
                this.numUD_TxCnt.Value = ((DynamicByteProvider)this.hexBox_Tx.ByteProvider).Bytes.Count;
                this.lab_TxNote.Text = "";
            }
            catch (Exception)
            {
                this.numUD_TxCnt.Value = this.numUD_TxCnt.Maximum;
                this.lab_TxNote.Text = "len over limit";
            }
        }

        private void btn_TxCopyHex_Click(object sender, EventArgs e)
        {
            // Clipboard errors from the copy and paste buttons are ignored.
            try { this.hexBox_Tx.CopyHex(); }
            catch (Exception) { }
        }

        private void btn_TxPasteHex_Click(object sender, EventArgs e)
        {
            try { this.hexBox_Tx.PasteHex(); }
            catch (Exception) { }
        }

        private void btn_TxClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletes every byte from the provider and repaints the box.
                this.ProTx.DeleteBytes(0, this.ProTx.Bytes.Count);
                this.hexBox_Tx.Refresh();
            }
            catch (Exception) { }
        }

        private void btn_RxCopyHex_Click(object sender, EventArgs e)
        {
            try { this.hexBox_Rx.CopyHex(); }
            catch (Exception) { }
        }

        private void btn_RxPasteHex_Click(object sender, EventArgs e)
        {
            try { this.hexBox_Rx.PasteHex(); }
            catch (Exception) { }
        }

        private void btn_RxClear_Click(object sender, EventArgs e)
        {
            try
            {
                this.ProRx.DeleteBytes(0, this.ProRx.Bytes.Count);
                this.hexBox_Rx.Refresh();
            }
            catch (Exception) { }
        }

        private void btn_WriteReadExec_Click(object sender, EventArgs e)
        {
            // The lock spans the whole transfer, so the worker's command list waits until it
            // finishes.
            lock (devLock)
            try
            {
                //Execute
                ushort usTx = (ushort)this.numUD_TxCnt.Value;
                ushort usRx = (ushort)this.numUD_RxCnt.Value;

                // Refreshes `bSlaveAddr` and `usClock` for the transfer below.
                Get_EEPROM_Info();

                //Clear Exist Rx
                this.ProRx.DeleteBytes(0, this.ProRx.Bytes.Count);
                this.hexBox_Rx.Refresh();

                // A box longer than 256 bytes is refused before it is copied into the 300-byte
                // buffer.
                if (((DynamicByteProvider)this.hexBox_Tx.ByteProvider).Bytes.Count > this.numUD_TxCnt.Maximum)
                {
                    CaUtil.ShowMsgBox_Failed("TX len over limit.");
                    return;
                }
                // Copies the box contents to the front of `bTxData`. Bytes past the copied length
                // keep their earlier contents.
                Array.Copy(((DynamicByteProvider)this.hexBox_Tx.ByteProvider).Bytes.ToArray(), bTxData, ((DynamicByteProvider)this.hexBox_Tx.ByteProvider).Bytes.Count);

                if (!this.dev.InitiateKit())
                    throw new Exception("Initiate Kit fail.");

                // Sends `usTx` bytes, then reads `usRx` bytes into `bRxData`. On failure the text
                // from `ErrCode.Err_Description` becomes the message shown.
                if (!this.dev.I2CM_ExecTask(bSlaveAddr, usClock, usTx, usRx, bTxData, bRxData, false))
                    throw new Exception(ErrCode.Err_Description);

                // Only the requested number of received bytes is appended to the RX box.
                for (int i = 0; i < usRx; i++)
                {
                    this.ProRx.Bytes.Add(bRxData[i]);
                }
                this.hexBox_Rx.Refresh();
                // Turns the scroll bar off and on again after the content changes.
                this.hexBox_Rx.VScrollBarVisible = false;
                this.hexBox_Rx.VScrollBarVisible = true;

                // The log line is the address text plus a write section and a read section, each
                // added only when its count is nonzero.
                string logMsg = this.hexEditor_Addr.Text;
                if (usTx > 0)
                    logMsg += string.Format("   --W--   {0}", CaConverter.ToHexStringWithSpace(bTxData, 0, usTx));
                if (usRx > 0)
                    logMsg += string.Format("   --R--   {0}", CaConverter.ToHexStringWithSpace(bRxData, 0, usRx));
                MsgView.LogMsg(logMsg);
            }
            catch (Exception ex)
            {
                CaUtil.ShowMsgBox_Failed(ex.Message);
                log.Error(ex);
            }
        }

        private void timerLoop_Tick(object sender, EventArgs e)
        {
            // Only queues a run. A tick that arrives while a run is still in progress is absorbed,
            // because the worker clears the flag after the run.
            this.bExec_CmdList = true;
        }

        private void chkBox_Loop_CheckedChanged(object sender, EventArgs e)
        {
            lock (devLock)
            try
            {
                // The kit is set up when looping is switched on, before the first tick.
                if (this.chkBox_Loop.Checked)
                {
                    if (!this.dev.InitiateKit())
                        throw new Exception("Initiate Kit fail.");
                }
                // The interval is read only when the box is toggled; a later interval change takes
                // effect after unchecking and checking again. The control allows 2 to 10000 ms.
                this.timerLoop.Interval = (int)this.numUD_LoopInterval.Value;
                this.timerLoop.Enabled = this.chkBox_Loop.Checked;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void btn_CmdExec_Click(object sender, EventArgs e)
        {
            lock (devLock)
            try
            {
                // Refreshes `usClock`, which `CmdList` uses for every line.
                Get_EEPROM_Info();

                if (!this.dev.InitiateKit())
                    throw new Exception("Initiate Kit fail.");

                // The lock is released here, before the worker picks up the flag within about 10
                // ms and runs the list under its own lock.
                this.bExec_CmdList = true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        //Eeprom
        private void cboBox_EEPROM_Select_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs before the load check, so the chip table is applied even while `LoadConfig`
            // fills the combo.
            Update_EEPROM_Info();
            if (!this.bLoadOk) return;

            SaveConfig();
        }

        private void numUD_Eeprom_MemoryCapacity_ValueChanged(object sender, EventArgs e)
        {
            if (!this.bLoadOk) return;
            SaveConfig();
        }

        private void numUD_Eeprom_PageSize_ValueChanged(object sender, EventArgs e)
        {
            if (!this.bLoadOk) return;
            SaveConfig();
        }

        private void numUD_Eeprom_WriteTime_ValueChanged(object sender, EventArgs e)
        {
            if (!this.bLoadOk) return;
            SaveConfig();
        }

        private void cboBox_Path_ProgramImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.bLoadOk) return;
            SaveConfig();
        }

        private void cboBox_Path_DumpImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.bLoadOk) return;
            SaveConfig();
        }


        private void btn_PathSel_ProgramImage_Click(object sender, EventArgs e)
        {
            // Saves right after the dialog so the chosen path list is kept.
            CaUtil.AdjUI_OpenFile("bin files (*.bin)|*.bin|All files (*.*)|*.*", this.cboBox_Path_ProgramImage);
            SaveConfig();
        }

        private void btn_PathSel_DumpImage_Click(object sender, EventArgs e)
        {
            CaUtil.AdjUI_SaveFile("bin files (*.bin)|*.bin|All files (*.*)|*.*", this.cboBox_Path_DumpImage);
            SaveConfig();
        }

        private void btn_Erase_Click(object sender, EventArgs e)
        {
            // Erase passes no file, so the write loop sends the all-0xFF buffer to every page.
            EEPROM_Action(EEPROM_ACTION.Erase, "");
        }

        private void btn_Program_Click(object sender, EventArgs e)
        {
            // Program needs a file path; with none it shows a prompt and returns.
            if (this.cboBox_Path_ProgramImage.Text.Trim().Length == 0)
            {
                CaUtil.ShowMsgBox_Ok("Please select ProgramFile.");
                return;
            }
            EEPROM_Action(EEPROM_ACTION.Program, this.cboBox_Path_ProgramImage.Text.Trim());
        }

        private void btn_Dump_Click(object sender, EventArgs e)
        {
            // Dump needs a target path; with none it shows a prompt and returns.
            if (this.cboBox_Path_DumpImage.Text.Trim().Length == 0)
            {
                CaUtil.ShowMsgBox_Ok("Please select DumpFile.");
                return;

            }
            EEPROM_Action(EEPROM_ACTION.Dump, this.cboBox_Path_DumpImage.Text.Trim());
        }

        #endregion

        #region "Thread_CmdList"

        /// <summary>
        /// Runs on the worker thread. It reads the command text through `SafeInvoke`, runs
        /// `CmdList` under `devLock`, then posts the start time and the results back to the UI.
        /// </summary>
        private void Thread_CmdList()
        {
            try
            {
                string strCmd = "";
                List<string> rstList = new List<string>();

                instance.SafeInvoke(() => { strCmd = instance.txtBox_TX.Text.Trim(); });
                // Empty command text means nothing is run and the RX text is left as it was.
                if (strCmd.Length == 0) return;

                string strData = "";
                // The timestamp shown is taken before the list runs.
                string strTime = DateTime.Now.ToString("HH:mm:ss.fff");
                lock (devLock) strData += CmdList(strCmd, rstList);

                instance.SafeInvoke(() =>
                {
                    instance.lab_Time.Text = strTime;
                    instance.txtBox_RX.Text = strData;
                });

            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Regroups the tokens of an S line into six slots: S, address, W, data, R, count. The hex
        /// tokens after W are joined into one string. For example, "S 80 W BB CC R 10" becomes S,
        /// 80, W, BBCC, R, 10. Slots that are not filled stay "".
        /// </summary>
        public string[] CmdParse(string[] strList)
        {
            int nIndex = 0;
            bool bStack = false;
            string sItem = "";
            string sStack = "";
            string[] strRst = new string[6];
            for (int i = 0; i < strRst.Length; i++) strRst[i] = "";

            for (int i = 0; i < strList.Length; i++)
            {
                sItem = strList[i].ToUpper();
                // A keyword first closes any open W data run, then is stored itself. W opens a new
                // run.
                if (sItem == "S" || sItem == "W" || sItem == "R")
                {
                    if (bStack) {bStack = false; strRst[nIndex++] = sStack;}
                    strRst[nIndex++] = sItem;
                    if (sItem == "W") { bStack = true; sStack = ""; }
                }
                else
                {
                    if (bStack)
                    {
                        // A token is added to the W data only while the joined text is still hex.
                        // The first token that breaks this stops parsing of the rest of the line.
                        if (CaConverter.IsHexString(sStack + sItem))
                        {
                            sStack += sItem;
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        // Values outside a W run, such as the address or read count, are stored as
                        // they are.
                        strRst[nIndex++] = sItem;
                    }
                }
            }
            // Stores the W data when the line ends while a run is still open.
            if (bStack) strRst[nIndex++] = sStack;

            return strRst;
        }

        /// <summary>
        /// Runs each nonempty line of the list and returns one result line per line it runs. A line
        /// must start with S or D and have at least two tokens; other lines are skipped and produce
        /// no output. An error within a line becomes that line's result text, and the other lines
        /// still run.
        /// </summary>
        public string CmdList(string strCmdList, List<string> rstList)
        {
            byte bCmdSlaveAddr = 0;
            int nDelay = 0;
            // Holds the bytes parsed from W. When a line has no W, `nTxRsp` stays 0, so no bytes
            // are sent.
            byte[] buffTx = new byte[10];

            string echo = "";
            string strResult = "";

            string[] temp;
            string[] strArray = strCmdList.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

            int i;

            try
            {
                for (i = 0; i < strArray.Length; i++)
                {
                    try
                    {
                        bool bDelayDone = false;
                        // 0xFF is the address used when a line names no S address.
                        bCmdSlaveAddr = 0xFF;
                        nTxRsp = 0;
                        nRxRsp = 0;

                        temp = strArray[i].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries); ;
                        if (temp.Length < 2) continue;

                        echo = temp[0].ToUpper();
                        if (echo != "S" && echo != "D") continue;

                        //Support Stack
                        if (echo == "S")
                            temp = CmdParse(temp);

                        // Walks the tokens as key/value pairs, two at a time. An empty or unknown
                        // key ends the walk.
                        for (int j = 0; j < temp.Length;)
                        {
                            if (j + 1 >= temp.Length)
                                break;

                            if (string.Compare(temp[j], "S", true) == 0)
                            {
                                // The address is parsed as hex. Bad text throws, and the per-line
                                // catch turns the message into the result.
                                bCmdSlaveAddr = byte.Parse(temp[j + 1], System.Globalization.NumberStyles.HexNumber);
                            }
                            else if (string.Compare(temp[j], "W", true) == 0)
                            {
                                // When the data is not valid hex, null leaves `nTxRsp` at 0.
                                buffTx = CaConverter.Try_HexToByteArray(temp[j + 1]);
                                if (buffTx != null)
                                    nTxRsp = (ushort)buffTx.Length;
                            }
                            else if (string.Compare(temp[j], "R", true) == 0)
                            {
                                // The read count is decimal: "R 10" reads 10 bytes. Text that
                                // fails to parse gives 0.
                                ushort.TryParse(temp[j + 1], out nRxRsp);
                            }
                            else if (string.Compare(temp[j], "D", true) == 0) //Delay
                            {
                                // For example, "D 200" sleeps 200 ms while `devLock` is held, then
                                // reports "D 200" and skips the transfer.
                                if (Int32.TryParse(temp[j + 1], out nDelay))
                                {
                                    Thread.Sleep(nDelay);
                                    echo = string.Format("D {0}", nDelay);
                                    bDelayDone = true;
                                    break;
                                }
                            }
                            else
                            {
                                break;
                            }
                            j += 2;
                        }

                        // A delay line has already set its result text and makes no transfer.
                        if (bDelayDone)
                        {
                        }
                        else if (dev.I2CM_ExecTask(bCmdSlaveAddr, usClock, nTxRsp, nRxRsp, buffTx, bRxData, false))
                        {
                            // A successful line reports the address in hex, then the written bytes
                            // and the read bytes, each only when its count is nonzero.
                            echo = string.Format("[S] {0:X2}", bCmdSlaveAddr);
                            if (nTxRsp != 0)
                                echo += string.Format("  [W] {0}", CaConverter.ToHexStringWithSpace(buffTx));
                            if (nRxRsp != 0)
                                echo += string.Format("  [R] {0}", CaConverter.ToHexStringWithSpace(bRxData, 0, nRxRsp));
                        }
                        else
                        {
                            // A failed transfer echoes the source line with an "(err)" mark.
                            echo = strArray[i] + " (err)";
                        }
                    }
                    catch (Exception ex)
                    {
                        echo = ex.Message;
                    }

                    strResult += echo + Environment.NewLine;

                }
            }
            catch (Exception ex)
            {
                // An error outside the per-line handling replaces all results with its message.
                log.Error(ex);
                return ex.Message;
            }

            return strResult;
        }

        #endregion

        #region "Work Task"
        /// <summary>
        /// Polls the flag every 10 ms for the life of the control; nothing stops the loop.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            while (true)
            {
                if (bExec_CmdList)
                {
                    Thread_CmdList();
                    bExec_CmdList = false;
                }

                Thread.Sleep(10);
            }
        }
        #endregion

        #region "EEPROM Action"
        /// <summary>
        /// Types up to 24C16 use OPER_0, which sends one address byte and puts the higher address
        /// bits in the device address. 24C32 and 24C64 use OPER_1, which sends two address bytes.
        /// Any other type falls back to OPER_0.
        /// </summary>
        private EepromOpType EEPROM_Get_OpType(EepromType chipType)
        {
            switch (chipType)
            {
                case EepromType._24C01: return EepromOpType.OPER_0;
                case EepromType._24C02: return EepromOpType.OPER_0;
                case EepromType._24C04: return EepromOpType.OPER_0;
                case EepromType._24C08: return EepromOpType.OPER_0;
                case EepromType._24C16: return EepromOpType.OPER_0;
                case EepromType._24C32: return EepromOpType.OPER_1;
                case EepromType._24C64: return EepromOpType.OPER_1;
            }
            return EepromOpType.OPER_0;
        }

        private byte EEPROM_Get_DeviceAddr(EepromOpType op, uint offset)
        {
            switch (op)
            {
                case EepromOpType.OPER_0:
                    {
                        //A10 ~ A8				  
                        int t = (int)Math.Ceiling((float)(offset + EEPROM_PageSize) / 256) - 1;
                        // Clears the R/W bit and puts the block number in bits 1 to 3. With
                        // address 0xA0 and block 1 this gives 0xA2.
                        return (byte)((byte)(bSlaveAddr & 0xFE) | (byte)(t << 1));
                    }
                case EepromOpType.OPER_1:
                    // Two-byte addressing needs only the base address with the R/W bit cleared.
                    return (byte)(bSlaveAddr & 0xFE);
            }
            return 0;
        }

        private void EEPROM_Action(EEPROM_ACTION act, string strFile)
        {
            // The lock covers the whole erase, program or dump. The `finally` block below restores
            // the main form's status and controls even on failure or an early return.
            lock (devLock)
            try
            {
                try
                {
                    // Capacity and page size must be read before the buffers below are sized.
                    Get_EEPROM_Info();
                    FMain.Invoke_LockControl();

                    ushort nData = 0;
                    ushort delayTime = 512;

                    string actionMsg = "";
                    byte bDevAddr = 0;
                    byte[] bRead = new byte[EEPROM_Capacity];
                    byte[] bProgram = new byte[EEPROM_Capacity];

                    for (int i = 0; i < bRead.Length; i++) bRead[i] = 0;
                    // Program data starts as all 0xFF, so Erase writes 0xFF everywhere and a
                    // program file shorter than the chip leaves the rest at 0xFF.
                    for (int i = 0; i < bProgram.Length; i++) bProgram[i] = 0xFF;

                    EepromType chipType = (EepromType)EnumUtil.GetEnumObj(typeof(EepromType), this.cboBox_EEPROM_Select.Text, false);
                    EepromOpType opType = this.EEPROM_Get_OpType(chipType);
                    MsgView.LogMsg(string.Format("{0}   {1}   MemoryCapacity-{2} bytes   PageSize-{3} bytes   WriteTime-{4}ms", act, chipType, EEPROM_Capacity, EEPROM_PageSize, EEPROM_WriteTime));

                    if (!this.dev.InitiateKit())
                        throw new Exception("Initiate Kit failed.");

                    //Program: Read file
                    if (act == EEPROM_ACTION.Program)
                    {
                        Stream File = System.IO.File.Open(strFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                        // Reads the whole file into the buffer. A file longer than the capacity
                        // makes `Read` throw, and the failure is shown by the catch below.
                        File.Read(bProgram, 0, (int)File.Length);
                        File.Close();
                    }

                    //Program Erase: write eeprom
                    if ((act == EEPROM_ACTION.Program) || (act == EEPROM_ACTION.Erase))
                    {

                        actionMsg = "Write Data";

                        // Writes one page per step. For example, a 24C02 at 256 bytes with 8-byte
                        // pages takes 32 writes.
                        for (uint i = 0; i < EEPROM_Capacity; i += EEPROM_PageSize)
                        {
                            CaUtil.Flash_ShowProgress(actionMsg, delayTime, false, i, EEPROM_Capacity);

                            if (opType == EepromOpType.OPER_0)
                            {
                                // The frame is the low address byte then the page data. For
                                // example, offset 0x110 gives 0x10 as the first byte, and block 1
                                // goes into the device address.
                                nData = (ushort)(EEPROM_PageSize + 1);
                                bTxData[0] = (byte)(i % 256);

                                Array.Copy(bProgram, (long)i, bTxData, 1, (long)EEPROM_PageSize);
                            }
                            else
                            {
                                // The frame is the address high byte, then the low byte, then the
                                // page data. For example, offset 0x0120 gives 0x01, 0x20.
                                nData = (ushort)(EEPROM_PageSize + 2);
                                bTxData[0] = CaConverter.Msb(i);
                                bTxData[1] = CaConverter.Lsb(i);
                                Array.Copy(bProgram, (long)i, bTxData, 2, (long)EEPROM_PageSize);
                            }

                            bDevAddr = EEPROM_Get_DeviceAddr(opType, i);

                            if (!dev.I2CM_ExecTask(bDevAddr, usClock, nData, 0, bTxData, bRxData, false))
                                throw new Exception(ErrCode.Err_Description);

                            // Waits the configured write time after each page before the next
                            // transfer.
                            Thread.Sleep(this.EEPROM_WriteTime);
                        }

                        // Marks this progress phase as finished.
                        CaUtil.Flash_ShowProgress(actionMsg, delayTime, true, 0, 0);
                    }

                    //Program Dump : read eeprom
                    if ((act == EEPROM_ACTION.Program) || (act == EEPROM_ACTION.Dump))
                    {
                        actionMsg = "Read Data";

                        for (uint i = 0; i < this.EEPROM_Capacity; i += EEPROM_PageSize)
                        {
                            CaUtil.Flash_ShowProgress(actionMsg, delayTime, false, i, EEPROM_Capacity);

                            if (opType == EepromOpType.OPER_0)
                            {
                                // A read sends only the address bytes, and the same `ExecTask`
                                // call then reads back one page.
                                nData = 1;
                                bTxData[0] = (byte)(i % 256);
                            }
                            else
                            {
                                nData = 2;
                                bTxData[0] = CaConverter.Msb(i);
                                bTxData[1] = CaConverter.Lsb(i);
                            }

                            bDevAddr = EEPROM_Get_DeviceAddr(opType, i);

                            if (!dev.I2CM_ExecTask(bDevAddr, usClock, nData, EEPROM_PageSize, bTxData, bRxData, false))
                                throw new Exception(ErrCode.Err_Description);

                            // Places each page read at its offset in the image.
                            Array.Copy(bRxData, 0, bRead, i, (long)EEPROM_PageSize);
                        }

                        CaUtil.Flash_ShowProgress(actionMsg, delayTime, true, 0, 0);
                    }

                    //Program Compare
                    if (act == EEPROM_ACTION.Program)
                    {
                        // Compares the file image with the read-back image byte by byte. It stops
                        // at the first difference and reports its offset and both values.
                        for (uint i = 0; i < EEPROM_Capacity; i++)
                        {
                            if (bProgram[i] != bRead[i])
                            {
                                CaUtil.ShowMsgBox_Failed("Compare failed: offset-{0:X8} W-{1:X2} R-{2:X2}", i, bProgram[i], bRead[i]);
                                return;
                            }
                        }
                    }

                    //Dump Write File
                    if (act == EEPROM_ACTION.Dump)
                    {
                        // `FileMode.Create` replaces any existing dump file with the full read
                        // image.
                        Stream File = System.IO.File.Open(strFile, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                        File.Write(bRead, 0, bRead.Length);
                        File.Close();
                    }

                    CaUtil.ShowMsgBox_Ok("{0} Finished.", act);

                }
                catch (Exception ex)
                {
                    log.Error(ex);
                    CaUtil.ShowMsgBox_Failed("Failed. {0}", ex.Message);
                }
            }
            finally
            {
                // Runs after every path through the action, including a compare failure, so the
                // form's status is reset and its controls are unlocked again.
                FMain.Invoke_ResetStatus();
                FMain.Invoke_UnlockControl();
            }
        }

        #endregion

    }
}

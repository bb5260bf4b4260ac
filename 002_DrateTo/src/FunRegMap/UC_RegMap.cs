/*
 * Shows a device's registers as a 16-row hex grid read from a chosen start address. It also runs
 * per-chip "info" actions and command lists typed into ten tabs or loaded from a file. UI events
 * do no hardware access themselves: they set the request flags bExec_GetInfo, bExec_CmdList and
 * bExec_GetData, or queue edited bytes in regUpdateList. One BackgroundWorker loop, started in
 * Initiate_UI, polls those requests, does the reads and writes through RegMapUtil, and pushes
 * results back to controls through SafeInvoke. SetConfig must run before most handlers, because
 * they read regMap.Chip, and GetConfig copies the UI state back into that same RegMap object. The
 * bytes-per-cell setting chosen in Table_SetDisplayDigit decides both how bDataContent is packed
 * into grid cells and how an edited cell is split back into byte writes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using log4net;
using XPTable.Editors;
using XPTable.Events;
using XPTable.Models;
using DrateTo.PrinoRex;
using DrateTo.FunHwSetting;
using DrateTo.Util;

namespace DrateTo.FunRegMap
{
    public partial class UC_RegMap : UserControl
    {
        /// <summary>
        /// Number of command tabs. Initiate_UI adds one text box to each of the first CMD_COUNT tab
        /// pages, so the designer must provide at least this many pages (it adds ten).
        /// bgWorker_DoWork also reuses this value as its idle sleep in milliseconds when Loop is
        /// off.
        /// </summary>
        const int CMD_COUNT = 10;

        /// <summary>
        /// Configuration received in SetConfig and written back in GetConfig. It stays null until
        /// SetConfig runs, so handlers that read regMap.Chip before then throw, and most of them
        /// only log the exception.
        /// </summary>
        RegMap regMap = null;
        /// <summary>
        /// Shared font passed to MsgView.LogMsg for the text produced by the info actions.
        /// </summary>
        public static Font font = new Font("Consolas", 9);

        /// <summary>
        /// Currently selected info action for each chip family.
        /// cboBox_InfoType_SelectedIndexChanged sets it from the combo text and the matching
        /// Thread_GetInfo_* method reads it on the worker thread; only the field that matches
        /// regMap.Chip is ever used.
        /// </summary>
        Action_RegAddr1B action_RegAddr1B;
        Action_EJ732 action_EJ732;
        Action_EJ899 action_EJ899;
        Action_ALRATRO action_ALRATRO;

        /// <summary>
        /// Reference to this control, used by the worker-thread methods for their SafeInvoke calls;
        /// set once in the constructor.
        /// </summary>
        UC_RegMap instance = null;

        /// <summary>
        /// Load gate. It is false while the constructor or SetConfig repopulates controls, so the
        /// cboBox_RegType and cboBoxDisplayDigit change handlers return early instead of acting on
        /// half-loaded state.
        /// </summary>
        bool bLoadOk = false;
        /// <summary>
        /// Used only as the fallback chip text in the CSV log file name; set through Set_CtrlIndex.
        /// </summary>
        int CtrlIndex = 0;
        /// <summary>
        /// Bytes shown per grid cell: 1, 2 or 4. It starts at 0 so the constructor's first
        /// Table_SetDisplayDigit(1) is not skipped by that method's "unchanged" check.
        /// </summary>
        int nDisplayDigit = 0;

        /// <summary>
        /// CSV writer that chkBox_Loop_CheckedChanged opens when Loop is turned on with Log
        /// checked. Thread_CmdList appends one line per looped page run.
        /// </summary>
        StreamWriter swCmdLog = null;
        /// <summary>
        /// DictionaryEntry items (display text as Key, RegCategory as Value) built by Add_RegRange
        /// and bound as the data source of cboBox_RegType.
        /// </summary>
        System.Collections.ArrayList dataList = new System.Collections.ArrayList();
        /// <summary>
        /// One multiline text box per command tab. The index in this list equals the tab page
        /// index, and Thread_CmdList and GetConfig both rely on that.
        /// </summary>
        List<TextBox> cmdTextList = new List<TextBox>();
        /// <summary>
        /// Chooses the command source for Thread_CmdList: the file text in strFileCmd (loaded by
        /// btn_PathExec_Click) when true, otherwise the selected tab's text.
        /// </summary>
        bool IsFileCmd = false;
        string strFileCmd = "";

        #region Private Data

        /// <summary>
        /// log4net logger. Nearly every handler and worker step catches its exceptions and writes
        /// them here instead of showing them.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Work requests polled by bgWorker_DoWork. The UI thread or timers set them to true and
        /// the worker sets them to false after the task. Because the false assignment follows the
        /// run, a request raised while that same task is running is cleared along with it.
        /// </summary>
        bool bExec_GetInfo = false;
        bool bExec_CmdList = false;
        bool bExec_GetData = false;
        /// <summary>
        /// Grid read window. nRead_Addr comes from hexEdit_ReadStartAddr once all its digits are
        /// typed, and nRead_Len from numUD_ReadLen (1..256); Thread_GetData reads both on the
        /// worker thread.
        /// </summary>
        uint nRead_Addr = 0;
        int nRead_Len = 1;

        /// <summary>
        /// Single-byte writes queued by tableBin_EditingStopped on the UI thread and drained by
        /// Thread_UpdateReg on the worker. The concurrent queue lets both threads use it without
        /// extra locking.
        /// </summary>
        ConcurrentQueue<RegItem> regUpdateList = new ConcurrentQueue<RegItem>();

        #endregion

        /// <summary>
        /// Order matters here. InitializeComponent creates the controls, then Initiate_UI builds
        /// the command tabs and a first grid and starts the worker. Table_SetDisplayDigit(1) then
        /// rebuilds the grid, and only after that does bLoadOk open the change handlers.
        /// </summary>
        public UC_RegMap()
        {
            InitializeComponent();

            instance = this;

            Initiate_UI();

            // Because nDisplayDigit is still 0, this call is not skipped. It clears the rows built
            // in Initiate_UI and recreates them with 22-pixel columns, "00" placeholders and a
            // 2-digit cell editor.
            Table_SetDisplayDigit(1);

            bLoadOk = true;
        }

        #region Initiate_UI

        /// <summary>
        /// One-time setup: loop defaults, one text box per command tab, the hex cell editor, the
        /// initial grid and its size. It then resets the run state and starts the background loop.
        /// </summary>
        void Initiate_UI()
        {
            try
            {
                SetLoopText();

                // Loop
                timerLoop.Enabled = false;
                // Placeholder interval; chkBox_Loop_CheckedChanged sets the real one from
                // numUD_LoopInterval each time Loop is toggled.
                timerLoop.Interval = 1000;

                lab_Time.Text = "";

                // CmdList
                cboBox_RegType.DisplayMember = "Key";
                // These names match the Key and Value properties of the DictionaryEntry items that
                // Add_RegRange puts in dataList.
                cboBox_RegType.ValueMember = "Value";

                for (int i = 0; i < CMD_COUNT; i++)
                {
                    // Each tab gets its own filled, scrollable text box, so the command text of
                    // every tab survives switching tabs.
                    TextBox txtBox = new TextBox();
                    txtBox.Dock = DockStyle.Fill;
                    txtBox.Multiline = true;
                    txtBox.ScrollBars = ScrollBars.Both;
                    txtBox.Font = new Font("Consolas", 9);
                    cmdTextList.Add(txtBox);
                    // Uses TabPages[i] by index, so the command list order follows the tab order
                    // set in the designer.
                    tabCtrl.TabPages[i].Controls.Add(txtBox);
                }

                // Reg
                hexEdit_ReadStartAddr.Text = "0000";
                // 256 is the designer maximum of numUD_ReadLen, so a full page is read by default;
                // the ValueChanged handler copies it into nRead_Len.
                numUD_ReadLen.Value = 256;
                // bLoadOk is still false here, so the change handler this fires returns at once;
                // the constructor applies the one-byte layout explicitly afterwards.
                cboBoxDisplayDigit.SelectedIndex = 0;
                // cellEditor is a field initializer, so it already exists here. Two hex digits fit
                // the one-byte layout; Table_SetDisplayDigit later changes this to nByteCount * 2.
                cellEditor.HexEdit.MaxLength = 2;
                // Registers the hex editor for every column of the "TEXT" type, so editing any
                // data cell uses it.
                colModelBin.SetCellEditor("TEXT", cellEditor);
                tableBin.TableModel.Rows.Clear();
                tableBin.ColumnModel.Columns[0].Width = 22;
                for (int i = 1; i <= 16; i++)
                    tableBin.ColumnModel.Columns[i].Width = 22;
                // nByteCount and nColCount still hold their one-byte defaults (1 and 16) at this
                // point, so this builds 17 rows of 17 cells.
                Table_CreateTable(tableBin);
                // Fits the table to its content: the sum of the visible column widths and the
                // header-plus-rows height, each with 3 pixels added for the border.
                tableBin.Size = new Size(colModelBin.Columns.VisibleColumnsWidth + 3, tableBin.TotalRowAndHeaderHeight + 3);

                ReInitiate_UI();
                // Starts bgWorker_DoWork on a thread-pool thread, where it loops forever.
                // BackgroundWorker throws InvalidOperationException if this is called while it is
                // busy, so Initiate_UI must run only once.
                bgWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                // Any setup failure is only logged, so the control can appear with a partly built
                // grid or without the worker running.
                log.Error(ex);
            }
        }

        /// <summary>
        /// Shows in the Loop check box whether a loop would repeat the loaded file or the current
        /// tab page, based on IsFileCmd.
        /// </summary>
        public void SetLoopText()
        {
            chkBox_Loop.Text = string.Format("Loop- {0}", IsFileCmd ? "File" : "Page");
        }

        /// <summary>
        /// Sets the value used as the log file name when the chip name is empty.
        /// </summary>
        public void Set_CtrlIndex(int index)
        {
            CtrlIndex = index;
        }

        /// <summary>
        /// Clears pending requests and queued writes and stops both timers, returning the grid and
        /// loop controls to their idle look.
        /// </summary>
        public void ReInitiate_UI()
        {
            // Reset action
            bExec_GetInfo = false;
            bExec_CmdList = false;
            bExec_GetData = false;
            regUpdateList.Clear();

            // Reset UI
            btn_Start.Text = "Start";
            lab_Refresh.Visible = true;
            // If Loop was checked, unchecking it fires chkBox_Loop_CheckedChanged, which disables
            // timerLoop and re-enables the interval and Log controls.
            chkBox_Loop.Checked = false;
            timerGetData.Enabled = false;
            timerLoop.Enabled = false;
        }

        /// <summary>
        /// Copies the loop interval, the Log flag, the command file path list and every tab's
        /// trimmed text into the RegMap from SetConfig, then returns that same object. It needs
        /// SetConfig to have run first.
        /// </summary>
        public RegMap GetConfig()
        {
            regMap.LoopInterval = (int)numUD_LoopInterval.Value;
            regMap.Log = chkBox_Log.Checked;
            CaUtil.AdjUI_FilesLocationList_Save(regMap.FilePaths, "CMD", cboBox_Path);

            // The list is rebuilt from scratch, so Seq always equals the tab index 0..9 and empty
            // tabs are stored as empty strings.
            regMap.RegMap_CmdList.Clear();
            for (int i = 0; i < cmdTextList.Count; i++)
            {
                string strCmd = cmdTextList[i].Text.Trim();
                var newItem = new RegMap_CmdList();
                newItem.Seq = i;
                newItem.CmdList = strCmd;
                regMap.RegMap_CmdList.Add(newItem);
            }

            return regMap;
        }

        /// <summary>
        /// Example: a first slave byte of 0x1A, BaseAddr "40" and Len 8 give "Act: 1Ah-40h-8". Only
        /// the first slave address byte is shown.
        /// </summary>
        string I2C_Actuator_Desc(byte[] bSlaveAddr, string BaseAddr, int Len)
        {
            return string.Format("Act: {0}h-{1}h-{2}", bSlaveAddr[0].ToString("X2"), BaseAddr, Len);
        }

        /// <summary>
        /// Reloads the whole control for a new RegMap. It builds the description label, sets the
        /// refresh interval and path list, sets the address width and info actions for the chip,
        /// fills the register ranges, restores loop settings and tab texts, and finally selects the
        /// first range.
        /// </summary>
        public void SetConfig(RegMap regMap)
        {
            try
            {
                // Closes the load gate so the combo box handlers ignore the changes made while
                // repopulating.
                bLoadOk = false;

                string strDeviceName = "";
                string strMode = "";

                this.regMap = regMap;

                //=================================================================================================
                // Device name
                //

                RegMap_AccPath t_AccPath = regMap.RegMap_AccPath;
                // Matches the exact runtime type of the access path item. A type not listed leaves
                // strDeviceName empty and the label shows empty brackets.
                Type t_type = regMap.RegMap_AccPath.Item.GetType();
                if (t_type == typeof(RegAcc_EC0))
                {
                    strDeviceName = string.Format("EC0");
                }
                else if (t_type == typeof(RegAcc_EC1))
                {
                    strDeviceName = string.Format("EC1");
                }
                else if (t_type == typeof(RegAcc_EJ899_USB))
                {
                    strDeviceName = string.Format("USB_EJ899");
                }
                else if (t_type == typeof(RegAcc_EJ899_USB_I2C))
                {
                    // I2C paths also show the first slave address byte in hex and the configured
                    // clock.
                    strDeviceName = string.Format("USB_EJ899_I2C_Device  ({0}h-{1})", t_AccPath.SlaveAddr[0].ToString("X2"), t_AccPath.Clock);
                }
                else if (t_type == typeof(RegAcc_EJ732_USB))
                {
                    strDeviceName = string.Format("USB_EJ732");
                }
                else if (t_type == typeof(RegAcc_EJ732_USB_I2C))
                {
                    strDeviceName = string.Format("USB_EJ732_I2C_Device  ({0}h-{1})", t_AccPath.SlaveAddr[0].ToString("X2"), t_AccPath.Clock);
                }
                else if (t_type == typeof(RegAcc_EJ732_USB_I2C_INTERNAL))
                {
                    strDeviceName = string.Format("USB_EJ732_I2C_Device_Internal  ({0}h-{1})", t_AccPath.SlaveAddr[0].ToString("X2"), t_AccPath.Clock);
                }
                else if (t_type == typeof(RegAcc_CyneRo))
                {
                    strDeviceName = string.Format("CyneRo");
                }
                else if (t_type == typeof(RegAcc_CyneRo_CC))
                {
                    strDeviceName = string.Format("CyneRo_CC_PD");
                }
                else if (t_type == typeof(RegAcc_CyneRo_I2C))
                {
                    strDeviceName = string.Format("CyneRo_I2C_Device  ({0}h-{1})", t_AccPath.SlaveAddr[0].ToString("X2"), t_AccPath.Clock);
                }
                else if (t_type == typeof(RegAcc_CyneRo_I2C_EJ899_I2C))
                {
                    strDeviceName = string.Format("CyneRo_I2C_EJ899_I2C_Device  ({0}h-{1})", t_AccPath.SlaveAddr[0].ToString("X2"), t_AccPath.Clock);
                    RegAcc_CyneRo_I2C_EJ899_I2C t = (RegAcc_CyneRo_I2C_EJ899_I2C)t_AccPath.Item;
                    // Only this EJ899 actuator path and the PMIO0 path below add an "Act:"
                    // description, built from the item's own slave address, base address and burst
                    // length.
                    strMode = string.Format("{0}", I2C_Actuator_Desc(t.SlaveAddr, t.BaseAddr, t.BurstLen));
                }
                else if (t_type == typeof(RegAcc_CyneRo_I2C_EJ732_I2C))
                {
                    strDeviceName = string.Format("CyneRo_I2C_EJ732_I2C_Device  ({0}h-{1})", t_AccPath.SlaveAddr[0].ToString("X2"), t_AccPath.Clock);
                    RegAcc_CyneRo_I2C_EJ732_I2C t = (RegAcc_CyneRo_I2C_EJ732_I2C)t_AccPath.Item;
                    strMode = string.Format("{0:X2}h", t.SlaveAddr[0]);
                }
                else if (t_type == typeof(RegAcc_CyneRo_I2C_EJ732_I2C_INTERNAL))
                {
                    strDeviceName = string.Format("CyneRo_I2C_EJ732_I2C_Device_Internal  ({0}h-{1})", t_AccPath.SlaveAddr[0].ToString("X2"), t_AccPath.Clock);
                    RegAcc_CyneRo_I2C_EJ732_I2C_INTERNAL t = (RegAcc_CyneRo_I2C_EJ732_I2C_INTERNAL)t_AccPath.Item;
                    strMode = string.Format("{0:X2}h", t.SlaveAddr[0]);
                }
                else if (t_type == typeof(RegAcc_PMIO0_EC_I2C))
                {
                    strDeviceName = string.Format("PMIO0_EC_I2C_EJ899  ({0}h-{1})", t_AccPath.SlaveAddr[0].ToString("X2"), t_AccPath.Clock);
                    RegAcc_PMIO0_EC_I2C t = (RegAcc_PMIO0_EC_I2C)t_AccPath.Item;
                    // strMode shows the item's Config value; the EJ899 I2C variant below appends
                    // the actuator description on a new line.
                    strMode = string.Format("{0}", t.Config);
                }
                else if (t_type == typeof(RegAcc_PMIO0_EC_I2C_EJ899_I2C))
                {
                    strDeviceName = string.Format("PMIO0_EC_I2C_EJ899_I2C_EJ899  ({0}h-{1})", t_AccPath.SlaveAddr[0].ToString("X2"), t_AccPath.Clock);
                    RegAcc_PMIO0_EC_I2C_EJ899_I2C t = (RegAcc_PMIO0_EC_I2C_EJ899_I2C)t_AccPath.Item;
                    strMode = string.Format("{0}\n{1}", t.Config, I2C_Actuator_Desc(t.SlaveAddr, t.BaseAddr, t.BurstLen));
                }
                else if (t_type == typeof(RegAcc_JLink))
                {
                    // Shows the J-Link speed as text produced by CaUtil.GetHz_K.
                    strDeviceName = string.Format("JLink {0}", CaUtil.GetHz_K(((RegAcc_JLink)t_AccPath.Item).Speed));
                }
                else if (t_type == typeof(RegAcc_ALRATRO_USB))
                {
                    strDeviceName = string.Format("ALRATRO_USB");
                }

                // Device UI
                labConfig.Text = string.Format("{0}  [Interval={1}ms]  [{2}]", regMap.Chip.ToString(), regMap.AccInterval, strDeviceName);
                if (strMode.Length != 0) labConfig.Text += string.Format("  [{0}]", strMode);

                // Each timerGetData tick requests one grid read while Start is active. WinForms
                // Timer.Interval rejects values below 1, so AccInterval must be positive or the
                // rest of SetConfig is skipped and the error only logged.
                timerGetData.Interval = regMap.AccInterval;
                CaUtil.AdjUI_FilesLocationList(regMap.FilePaths, "CMD", cboBox_Path);

                // Defaults to two address digits before the chip switch widens them.
                hexEdit_ReadStartAddr.MaxLength = 2;
                hexEdit_ReadStartAddr.Text = "00";
                // Clearing prevents ranges from a previous SetConfig call from piling up in
                // cboBox_RegType.
                dataList.Clear();

                //=================================================================================================
                // Chip type
                //

                cboBox_InfoType.Items.Clear();

                // Per chip: sets the number of address digits (2, 4 or 8), fills the info action
                // list starting at the named enum member, and adds register ranges. Saturn adds
                // ranges but no info actions, so the check further down also disables
                // cboBox_RegType for it. RegAddr_2 and RegAddr_4 get neither.
                switch (regMap.Chip)
                {
                    case ChipType.EJ732:
                        hexEdit_ReadStartAddr.MaxLength = 4;
                        CaUtil.AdjUI_ComboBox_FillEnum(Action_EJ732.Get_Basic, cboBox_InfoType, false);

                        for (int i = 0; i < DrateTo.FunHwSetting.EJ732.RegCatList.Length; i++)
                        {
                            // The true flag makes Add_RegRange stop after the first 256-byte
                            // chunk, so EJ732 lists one entry per category while the other chips
                            // list every chunk.
                            Add_RegRange(DrateTo.FunHwSetting.EJ732.RegCatList[i], true);
                        }
                        break;

                    case ChipType.EJ899:
                        hexEdit_ReadStartAddr.MaxLength = 4;
                        CaUtil.AdjUI_ComboBox_FillEnum(Action_EJ899.Get_Basic, cboBox_InfoType, false);

                        for (int i = 0; i < DrateTo.FunHwSetting.EJ899.RegCatList.Length; i++)
                        {
                            Add_RegRange(DrateTo.FunHwSetting.EJ899.RegCatList[i], false);
                        }
                        // EJ899 also lists its USB buffer ranges after the category ranges.
                        for (int i = 0; i < DrateTo.FunHwSetting.EJ899.RegUsbBufList.Length; i++)
                        {
                            Add_RegRange(DrateTo.FunHwSetting.EJ899.RegUsbBufList[i], false);
                        }
                        break;

                    case ChipType.ALRATRO:
                        // ALRATRO uses 32-bit addresses, so the start address takes eight hex
                        // digits.
                        hexEdit_ReadStartAddr.MaxLength = 8;
                        hexEdit_ReadStartAddr.Text = "00000000";
                        CaUtil.AdjUI_ComboBox_FillEnum(Action_ALRATRO.Get_Basic, cboBox_InfoType, false);

                        for (int i = 0; i < ALRATRO.RegCatList.Length; i++)
                        {
                            Add_RegRange(ALRATRO.RegCatList[i], false);
                        }
                        break;

                    case ChipType.Saturn:
                        hexEdit_ReadStartAddr.MaxLength = 4;

                        for (int i = 0; i < SaturnHw.RegCatList.Length; i++)
                        {
                            Add_RegRange(SaturnHw.RegCatList[i], false);
                        }
                        break;

                    case ChipType.RegAddr_1:
                        hexEdit_ReadStartAddr.MaxLength = 2;
                        hexEdit_ReadStartAddr.Text = "00";
                        // RegAddr_1 only gets info actions starting at EJ913_Read_OTP; no ranges
                        // are added, so cboBox_RegType is bound to an empty list.
                        CaUtil.AdjUI_ComboBox_FillEnum(Action_RegAddr1B.EJ913_Read_OTP, cboBox_InfoType, false);
                        break;

                    case ChipType.RegAddr_2:
                        hexEdit_ReadStartAddr.MaxLength = 4;
                        hexEdit_ReadStartAddr.Text = "0000";
                        break;

                    case ChipType.RegAddr_4:
                        hexEdit_ReadStartAddr.MaxLength = 8;
                        hexEdit_ReadStartAddr.Text = "00000000";
                        break;
                }

                // NumericUpDown throws if the value is outside its range, so LoopInterval must lie
                // within 2..10000.
                numUD_LoopInterval.Value = regMap.LoopInterval;
                chkBox_Log.Checked = regMap.Log;

                // Chips with no info actions also have their range selector disabled, since both
                // controls follow this one test.
                if (cboBox_InfoType.Items.Count == 0)
                {
                    cboBox_InfoType.Enabled = false;
                    btnGetInfo.Enabled = false;
                    cboBox_RegType.Enabled = false;
                }
                else
                {
                    cboBox_InfoType.Enabled = true;
                    btnGetInfo.Enabled = true;
                    cboBox_RegType.Enabled = true;
                }

                // Setting null first makes the combo box rebind to dataList. That is the same
                // ArrayList object, cleared and refilled above, so assigning it again directly
                // would not refresh the list.
                cboBox_RegType.DataSource = null;
                cboBox_RegType.DisplayMember = "Key";
                cboBox_RegType.ValueMember = "Value";
                cboBox_RegType.DataSource = dataList;

                // Indexes cmdTextList by the stored order, so RegMap_CmdList must hold at most
                // CMD_COUNT entries; a longer list throws here and the error is only logged.
                for (int i = 0; i < regMap.RegMap_CmdList.Count; i++)
                {
                    cmdTextList[i].Text = regMap.RegMap_CmdList[i].CmdList;
                }

                // The gate opens before the selection so the handler runs. Going to -1 and then 0
                // fires SelectedIndexChanged even when index 0 was already selected, which copies
                // the first range's start and length into the read controls. With an empty list,
                // selecting 0 throws and only the log records it.
                bLoadOk = true;
                cboBox_RegType.SelectedIndex = -1;
                cboBox_RegType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Splits a register category into chunks that never cross a 256-byte page and adds one
        /// dataList entry per chunk. Example: 0x80F0-0x8210 becomes 80F0-80FF, 8100-81FF and
        /// 8200-8210. A category whose nEnd is 0 adds nothing, because _end starts at 0.
        /// </summary>
        void Add_RegRange(RegCategory regCat, bool IsAddFirst = false)
        {
            UInt32 addr = regCat.nStart;
            UInt32 _end = 0;
            UInt32 sum = 0;
            // Label of the whole category, for example "[8000-81FF] Name"; every chunk reuses it
            // after its own start address.
            string t_Name = string.Format("[{1:X4}-{2:X4}] {0}", regCat.Name, regCat.nStart, regCat.nEnd);
            if (regMap.Chip == ChipType.ALRATRO) t_Name = string.Format("[{1:X8}-{2:X8}] {0}", regCat.Name, regCat.nStart, regCat.nEnd);

            while (_end != regCat.nEnd)
            {
                // Last address of the page holding addr. For addr 0x80F0 this is (0x80F0 &
                // 0xFFFFFF00) + 0xFF = 0x80FF.
                sum = (addr & 0xFFFFFF00) + 0xFF;
                // Ends the chunk at the page end unless the category ends first. Once the category
                // end is taken, _end equals nEnd and the loop stops.
                if (sum < regCat.nEnd)
                {
                    _end = sum;
                }
                else
                {
                    _end = regCat.nEnd;
                }
                RegCategory t_Cat = new RegCategory(addr, _end, t_Name);
                // Each entry's key shows the chunk start ahead of the whole-range label. ALRATRO
                // uses 8 hex digits for its 32-bit addresses, other chips use 4.
                if (regMap.Chip == ChipType.ALRATRO) dataList.Add(new System.Collections.DictionaryEntry(string.Format("{1:X8} {0}", t_Name, addr), t_Cat));
                else dataList.Add(new System.Collections.DictionaryEntry(string.Format("{1:X4} {0}", t_Name, addr), t_Cat));
                // With IsAddFirst, only the first chunk is added.
                if (IsAddFirst)
                {
                    return;
                }
                // The next chunk starts right after this one, which is always at the start of a
                // new page.
                addr = _end + 1;
            }
        }

        /// <summary>
        /// Saves the grid as currently displayed to a text file, without reading the device again.
        /// It writes a header with the chip, the access path and the current time, then a column
        /// header line, then 16 rows of cell text, each prefixed with its address.
        /// </summary>
        public void SaveHex()
        {
            try
            {
                int nBytePerCol = 1;
                UInt32 addr = 0;
                string strAddrReport = "";
                string txtFilePath = CaUtil.File_GetSaveFileName("text files (*.txt)|*.txt|All files (*.*)|*.*", "");
                // An empty path means the save dialog was cancelled, and nothing is written.
                if (txtFilePath.Length == 0) return;

                // 1, 2 or 4, the same bytes-per-cell value the grid is showing.
                int nColSet = int.Parse(cboBoxDisplayDigit.Text);
                StreamWriter sw = new StreamWriter(txtFilePath);

                // The format string ends in sw.NewLine, so a blank line follows the header.
                sw.WriteLine(string.Format("{0}  AccessPath-{1}  {2}" + sw.NewLine, regMap.Chip.ToString(), RegMapUtil.Get_AccessPath_Desc(regMap),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));

                // Rounds down to the page start, for example "8123" gives 0x8100, which labels the
                // first row.
                addr = UInt32.Parse(hexEdit_ReadStartAddr.Text, System.Globalization.NumberStyles.HexNumber) & 0xFFFFFF00;
                string strLine = "";
                // The address prefix width follows the chip: 2 digits for RegAddr_1; 4 for
                // RegAddr_2, EJ899 and EJ732; 8 for every other chip, which falls into the last
                // branch.
                if (regMap.Chip == ChipType.RegAddr_1)
                {
                    nBytePerCol = 1;
                    if (nColSet == 1)
                    {
                        strLine = "    00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F";
                    }
                    else if (nColSet == 2)
                    {
                        strLine = "    00   02   04   06   08   0A   0C   0E  ";
                    }
                    else//nColSet = 4
                    {
                        strLine = "    00       04       08       0C      ";
                    }
                }
                else if (regMap.Chip == ChipType.RegAddr_2 || regMap.Chip == ChipType.EJ899 || regMap.Chip == ChipType.EJ732)
                {
                    nBytePerCol = 2;
                    if (nColSet == 1)
                    {
                        strLine = "      00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F";
                    }
                    else if (nColSet == 2)
                    {
                        strLine = "      00   02   04   06   08   0A   0C   0E  ";
                    }
                    else//nColSet = 4
                    {
                        strLine = "      00       04       08       0C      ";
                    }
                }
                else//DevType = RegAddr_4
                {
                    nBytePerCol = 4;
                    if (nColSet == 1)
                    {
                        strLine = "          00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F";
                    }
                    else if (nColSet == 2)
                    {
                        strLine = "          00   02   04   06   08   0A   0C   0E  ";
                    }
                    else//nColSet = 4
                    {
                        strLine = "          00       04       08       0C      ";
                    }
                }
                sw.WriteLine(strLine);
                // Underline of dashes with the same length as the column header line.
                sw.WriteLine("".PadRight(strLine.Length, '-'));

                // Grid rows 1..16 map to file rows 0..15; grid row 0 holds the column headers and
                // is skipped.
                for (int i = 0; i < 16; i++)
                {
                    if (nBytePerCol == 1)
                        strAddrReport = string.Format("{0:X2}:", addr);
                    else if (nBytePerCol == 2)
                        strAddrReport = string.Format("{0:X4}:", addr);
                    else
                        strAddrReport = string.Format("{0:X8}:", addr);
                    for (int j = 0; j < 16; j++)
                    {
                        // Writes as many cells as the display has columns. For example, nColSet 2
                        // lets j run 0..7 and writes eight 4-digit cells. The X2 format does
                        // nothing to a string, so each cell appears exactly as displayed.
                        if (nColSet * j < 16)
                        {
                            strAddrReport += string.Format(" {0:X2}", tableBin.TableModel.Rows[i + 1].Cells[j + 1].Text);
                        }
                        // Advances for every j, whether or not a cell was written, so each file
                        // row is 16 addresses after the previous one.
                        addr++;
                    }
                    sw.WriteLine(strAddrReport);
                }
                sw.Close();
                // Confirmation is shown only after the file is closed; any failure on the way
                // reports the exception message instead.
                CaUtil.ShowMsgBox_Ok("ok");
            }
            catch (Exception ex)
            {
                log.Error(ex);
                CaUtil.ShowMsgBox_Failed("Failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Full register dump, offered only for EJ899 and EJ732. It asks for a file name and hands
        /// the work to RegMapUtil.DumpRegister.
        /// </summary>
        public void DumpAll()
        {
            try
            {
                if (regMap.Chip != ChipType.EJ899 && regMap.Chip != ChipType.EJ732)
                {
                    CaUtil.ShowMsgBox_Failed("Chip type not supported.");
                    return;
                }

                string txtFilePath = CaUtil.File_GetSaveFileName("text files (*.txt)|*.txt|All files (*.*)|*.*", "");
                if (txtFilePath.Length == 0) return;

                RegMapUtil.DumpRegister(regMap, txtFilePath, false);
                CaUtil.ShowMsgBox_Ok("ok");
            }
            catch (Exception ex)
            {
                log.Error(ex);
                CaUtil.ShowMsgBox_Failed("Failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Address width in bytes for the current chip. The Previous and Next buttons use it to
        /// format the stepped address with 2, 4 or 8 hex digits.
        /// </summary>
        public int GetRegLen()
        {
            switch (regMap.Chip)
            {
                case ChipType.EJ899:
                case ChipType.EJ732:
                case ChipType.RegAddr_2:
                    return 2;

                case ChipType.ALRATRO:
                case ChipType.RegAddr_4:
                    return 4;

                default:
                    return 1;   //ChipType.RegAddr_1
            }
        }
        #endregion

        #region Thread

        #region Thread_GetInfo_RegAddr1B

        /// <summary>
        /// Runs the selected RegAddr_1 action on the worker thread and logs its text under a header
        /// made of the action's description and the current time. EJ913_Read_OTP is the only action
        /// handled.
        /// </summary>
        void Thread_GetInfo_RegAddr1B()
        {
            bool bLog = true;
            string strData = string.Format("\n------ {0}  ({1}) ------", EnumExtensions.ToDescription(action_RegAddr1B), DateTime.Now.ToString("HH:mm:ss"));
            Color showColor = Color.DarkBlue;
            List<RegItem> regList = new List<RegItem>();

            switch (action_RegAddr1B)
            {
                case Action_RegAddr1B.EJ913_Read_OTP:
                    strData += EJ913_Action_Read_OTP();
                    break;
            }

            if (bLog) MsgView.LogMsg(showColor, font, strData);
        }

        /// <summary>
        /// Reads registers 0x00..0xFF and prints them twice, as bytes and as 32-bit words. It then
        /// clears bits in 0x33 and 0x32 by read-modify-write and reads 256 pairs of 0xB1/0xB2. Each
        /// pair stores the 0xB2 value at the index given by the 0xB1 value, and the OTP table is
        /// printed the same two ways. Each failing step returns a short error text.
        /// </summary>
        string EJ913_Action_Read_OTP()
        {
            byte bTmpData = 0;
            byte[] bData = new byte[256];
            string strData = "";
            RegItem regItem;
            List<RegItem> regList = new List<RegItem>();
            regList.Clear();

            // Read Register
            for (int i = 0; i < 256; i++)
            {
                // One item per 8-bit address 0..255, all read in one Read_RegList call.
                regList.Add(new RegItem((UInt32)(byte)i, 0));
            }

            // On a failed read, only the error text is returned, without any dump.
            if (!RegMapUtil.Read_RegList(regMap, regList)) return "read register error.";

            // Show Register
            strData += "\n<< Register >>";
            for (int i = 0; i < 256; i++)
            {
                // A new line starts every 16 bytes with a row label such as "0x10 ".
                if (i % 16 == 0)
                {
                    strData += string.Format("\n0x{0:X2} ", i);
                }
                strData += string.Format("{0:X2} ", regList[i].Value);
            }
            strData += "\n";
            for (int i = 0; i < 256; i += 4)
            {
                if (i % 16 == 0)
                {
                    strData += string.Format("\n0x0{0:X2} ", i);
                }
                // Each group of four bytes prints with the highest address first. Example: bytes
                // 11 22 33 44 at offsets 0..3 print as "44332211".
                strData += string.Format("{3:X2}{2:X2}{1:X2}{0:X2} ", regList[i].Value, regList[i + 1].Value, regList[i + 2].Value, regList[i + 3].Value);
            }

            // Read OTP
            regList.Clear();
            regList.Add(new RegItem(0x33));
            if (!RegMapUtil.Read_RegList(regMap, regList)) return "read 0x33 error.";
            // The mask ~0x88 clears bits 7 and 3, so 0xFF becomes 0x77; the result is written back
            // to 0x33.
            bTmpData = (byte)(regList[0].Value & (~0x88));
            regList.Clear();
            regList.Add(new RegItem(0x33, bTmpData));
            if (!RegMapUtil.Write_RegList(regMap, regList)) return "write 0x33 error.";

            regList.Clear();
            regList.Add(new RegItem(0x32));
            if (!RegMapUtil.Read_RegList(regMap, regList)) return "read 0x32 error.";
            // The mask ~0x02 clears bit 1, so 0xFF becomes 0xFD, and the result is written back to
            // 0x32.
            bTmpData = (byte)(regList[0].Value & (~0x02));
            regList.Clear();
            regList.Add(new RegItem(0x32, bTmpData));
            if (!RegMapUtil.Write_RegList(regMap, regList)) return "write 0x32 error.";

            regList.Clear();

            // Items alternate 0xB1, 0xB2, giving 512 reads in one call; even positions hold 0xB1
            // and odd positions hold 0xB2.
            for (int i = 0; i < 256; i++)
            {
                regList.Add(new RegItem(0xb1));
                regList.Add(new RegItem(0xb2));
            }
            // Unlike the earlier steps, this failure returns the register dump built so far,
            // without the OTP section.
            if (!RegMapUtil.Read_RegList(regMap, regList)) return strData;

            // Walks the pairs: the 0xB1 value chooses the bData slot and the 0xB2 value fills it.
            // Slots not named by any pair stay 0.
            for (int i = 0; i < regList.Count; i += 2) bData[regList[i].Value] = regList[i + 1].Value;

            // Show OTP
            strData += "\n\n<< OTP >>";
            for (int i = 0; i < 256; i++)
            {
                if (i % 16 == 0)
                {
                    strData += string.Format("\n0x{0:X2} ", i);
                }
                strData += string.Format("{0:X2} ", bData[i]);
            }
            strData += "\n";
            for (int i = 0; i < 256; i += 4)
            {
                if (i % 16 == 0)
                {
                    strData += string.Format("\n0x0{0:X2} ", i);
                }
                strData += string.Format("{3:X2}{2:X2}{1:X2}{0:X2} ", bData[i], bData[i + 1], bData[i + 2], bData[i + 3]);
            }

            return strData;
        }
        #endregion

        #region Thread_GetInfo_EJ732

        /// <summary>
        /// Runs the selected EJ732 action and logs its output under a header. Reboot writes 1 to
        /// 0xF1F4. MCU_Start and MCU_Stop call Update_RegU8 on 0xF016 with the same second argument
        /// and the values 0 and 8. The write results are not shown, so those actions log only the
        /// header.
        /// </summary>
        void Thread_GetInfo_EJ732()
        {
            byte bTmpData = 0;
            byte nIdx = 0;
            bool bLog = true;
            string strData = string.Format("\n------ {0}  ({1}) ------", EnumExtensions.ToDescription(action_EJ732), DateTime.Now.ToString("HH:mm:ss"));
            Color showColor = Color.DarkBlue;
            List<RegItem> regList = new List<RegItem>();

            switch (action_EJ732)
            {
                case Action_EJ732.Get_Basic:
                    strData += EJ732_Action_Get_Basic();
                    break;

                case Action_EJ732.Reboot:
                    regList.Add(new RegItem(0xF1F4, 1));
                    RegMapUtil.Write_RegList(regMap, regList);
                    break;

                case Action_EJ732.MCU_Start:
                    RegMapUtil.Update_RegU8(regMap, 0xF016, 12, 0);
                    break;

                case Action_EJ732.MCU_Stop:
                    RegMapUtil.Update_RegU8(regMap, 0xF016, 12, 8);
                    break;

                case Action_EJ732.Force_REXT_0:
                    nIdx = 6;
                    bTmpData = 2;
                    RegMapUtil.Update_RegU8(regMap, 0xF195, nIdx, bTmpData);
                    break;
            }

            if (bLog) MsgView.LogMsg(showColor, font, strData);
        }

        /// <summary>
        /// Reads ten registers in one batch, then finds each by address and decodes named bit
        /// fields into text lines. A failed batch read returns an empty string.
        /// </summary>
        string EJ732_Action_Get_Basic()
        {
            byte bTmpData = 0;
            byte nIdx = 0;
            string strTmp = "";
            string strData = "";
            RegItem regItem;
            List<RegItem> regList = new List<RegItem>();
            regList.Add(new RegItem(0xF000));
            regList.Add(new RegItem(0xF1F1));
            regList.Add(new RegItem(0xF1F2));
            regList.Add(new RegItem(0xF1F3));
            regList.Add(new RegItem(0x9008));
            regList.Add(new RegItem(0x900B));
            regList.Add(new RegItem(0x90D0));
            regList.Add(new RegItem(0x90DD));
            regList.Add(new RegItem(0x9118));
            regList.Add(new RegItem(0x9119));
            if (!RegMapUtil.Read_RegList(regMap, regList)) return strData;

            //====================================
            regItem = regList.Find(r => r.Addr == 0xF000);
            strData += string.Format("\n[{0:X4}] {1:X2} Chip Version", regItem.Addr, regItem.Value);

            regItem = regList.Find(r => r.Addr == 0xF1F1);
            strData += string.Format("\n[{0:X4}] {1:X2}", regItem.Addr, regItem.Value);
            // The high nibble of 0xF1F1 is reported as FAIL_1 and the low nibble as FAIL_0, one
            // flag per bit.
            strData += string.Format(" FAIL_1 (WDG={0} FW={1} HWSET={2} HWSET_ID={3})", Util.CaConverter.GetBitStr(regItem.Value, 0x80), Util.CaConverter.GetBitStr(regItem.Value, 0x40), Util.CaConverter.GetBitStr(regItem.Value, 0x20), Util.CaConverter.GetBitStr(regItem.Value, 0x10));
            strData += string.Format("  FAIL_0 (WDG={0} FW={1} HWSET={2} HWSET_ID={3})", Util.CaConverter.GetBitStr(regItem.Value, 0x08), Util.CaConverter.GetBitStr(regItem.Value, 0x04), Util.CaConverter.GetBitStr(regItem.Value, 0x02), Util.CaConverter.GetBitStr(regItem.Value, 0x01));
            strData += "  (1b indicates check fail.)";

            regItem = regList.Find(r => r.Addr == 0xF1F2);
            strData += string.Format("\n[{0:X4}] {1:X2} ", regItem.Addr, regItem.Value);
            strData += string.Format("BOOT_DONE={0}  ", Util.CaConverter.GetBitStr(regItem.Value, 0x10));
            strData += string.Format("BOOT_CHK_OK={0}  ", Util.CaConverter.GetBitStr(regItem.Value, 0x20));

            regItem = regList.Find(r => r.Addr == 0xF1F3);
            strData += string.Format("\n[{0:X4}] {1:X2} ", regItem.Addr, regItem.Value);
            strData += string.Format("HWSET_SEL={0}", Util.CaConverter.GetBitStr(regItem.Value, 0x04));

            regItem = regList.Find(r => r.Addr == 0x9008);
            bTmpData = regItem.Value;
            strData += string.Format("\n[9008] {0:X2}", regItem.Value);
            // Bit 1 chooses between "Sink" and "Source"; bit 4 is printed as 0 or 1.
            strData += string.Format(" [1] CURMOD_SOURCE= {0}", (bTmpData & CaConverter.MaskBit(1)) == 0 ? "Sink" : "Source");
            strData += string.Format("\n          [4] PORTSTS_READY_VLD= {0}", (bTmpData & CaConverter.MaskBit(4)) == 0 ? "0" : "1");

            regItem = regList.Find(r => r.Addr == 0x900B);
            bTmpData = regItem.Value;
            strData += string.Format("\n[900B] {0:X2}", regItem.Value);
            // Takes field [7:6], matching the printed label. For example 0x80 gives 2, printed as
            // "PD3.0"; the value 3 prints an empty name.
            nIdx = CaConverter.GetBitsValue(bTmpData, 6, 2);
            if (nIdx == 0) strTmp = "R1.0";
            else if (nIdx == 1) strTmp = "R2.0";
            else if (nIdx == 2) strTmp = "PD3.0";
            else strTmp = "";
            strData += string.Format(" [7:6] PD_VERSION= {0}", strTmp);

            regItem = regList.Find(r => r.Addr == 0x90D0);
            bTmpData = regItem.Value;
            strData += string.Format("\n[90D0] {0:X2}", regItem.Value);
            strData += string.Format(" [0] TYPC_ON= {0}", ((bTmpData & CaConverter.MaskBit(0)) == 0) ? "0:not PD Type-C mode" : "1:PD Type-C mode");
            strData += string.Format("\n          [1] TYPC_DIR_SEL= {0}", ((bTmpData & CaConverter.MaskBit(1)) == 0) ? "0:Downstream Port" : "1:Upstream Port");
            strData += string.Format("\n          [2] TYPC_DUAL_ROLE_CAP= {0}", ((bTmpData & CaConverter.MaskBit(2)) == 0) ? "0:Single role" : "1:Dual role");
            strData += string.Format("\n          [3] TYPC_WAKE_OPT= {0}", ((bTmpData & CaConverter.MaskBit(3)) == 0) ? "0:connection wakeup" : "1:disconnection wakeup");
            // Field [5:4] has four values, and each one is named.
            nIdx = CaConverter.GetBitsValue(bTmpData, 4, 2);
            if (nIdx == 0) strTmp = "00:default";
            else if (nIdx == 1) strTmp = "01:medium";
            else if (nIdx == 2) strTmp = "10:high";
            else if (nIdx == 3) strTmp = "11:reserved";
            else strTmp = "";
            strData += string.Format("\n          [5:4] TYPC_CUR_MOD= {0}", strTmp);
            strData += string.Format("\n          [6] TYPC_VCSWAP_CAP= {0}", ((bTmpData & CaConverter.MaskBit(6)) == 0) ? "0:Not support Vconn swap" : "1:Support Vconn swap");
            strData += string.Format("\n          [7] TYPC_VCSRC_CAP= {0}", ((bTmpData & CaConverter.MaskBit(7)) == 0) ? "0:REJECT response to be source when Vconn swap" : "1:ACCEPT response to be source when Vconn swap");

            regItem = regList.Find(r => r.Addr == 0x90DD);
            bTmpData = regItem.Value;
            strData += string.Format("\n[90DD] {0:X2}", regItem.Value);
            strData += string.Format(" [3] PDTPC_CAB_DET= {0}", (bTmpData & CaConverter.MaskBit(3)) == 0 ? "Disconnect" : "Connect");
            strData += string.Format("\n          [6] TYPC_CURMODE_UFP= {0}", (bTmpData & CaConverter.MaskBit(6)) == 0 ? "DFP" : "UFP");

            //====================================
            return strData;
        }
        #endregion

        #region Thread_GetInfo_EJ899

        /// <summary>
        /// Runs the selected EJ899 action. Info actions append decoded text; Start_MCU and Stop_MCU
        /// write 0 or 4 to 0xF0F5; the dump actions log their header first and then log "Finish" as
        /// the final line. Verify_MTP logs its own output without the shared font, and adds a red
        /// "Error" line when err is false.
        /// </summary>
        void Thread_GetInfo_EJ899()
        {
            bool err = false;
            bool bLog = true;
            string strData = string.Format("\n------ {0}  ({1}) ------", EnumExtensions.ToDescription(action_EJ899), DateTime.Now.ToString("HH:mm:ss"));
            Color showColor = Color.DarkBlue;
            List<RegItem> regList = new List<RegItem>();

            switch (action_EJ899)
            {
                case Action_EJ899.Get_Basic:
                    strData += EJ899_Action_Get_Basic();
                    break;

                case Action_EJ899.Get_PD_Info:
                    strData += EJ899_Action_Get_PD_Info();
                    break;

                case Action_EJ899.Get_EJ899V_Info:
                    strData += EJ899_Action_Get_EJ899V_Info();
                    break;

                case Action_EJ899.Get_ADC:
                    strData += EJ899_Action_Get_ADC();
                    break;

                case Action_EJ899.Get_ALT_Mode:
                    strData += EJ899_Action_Get_ALT_Mode();
                    break;
                //============================================
                case Action_EJ899.Start_MCU:
                    regList.Add(new RegItem(0xF0F5, 0));
                    RegMapUtil.Write_RegList(regMap, regList);
                    break;

                case Action_EJ899.Stop_MCU:
                    regList.Add(new RegItem(0xF0F5, 4));
                    RegMapUtil.Write_RegList(regMap, regList);
                    break;

                case Action_EJ899.Dump_MTP:
                    MsgView.LogMsg(showColor, font, strData);
                    RegMapUtil.Dump_EJ899_MTP(regMap, "");
                    strData = "Finish";
                    break;

                case Action_EJ899.Get_Basic_Dump_MTP:
                    // Logs the basic info before the dump runs, then replaces strData so the final
                    // log line is just "Finish".
                    strData = strData + EJ899_Action_Get_Basic() + " \nDump MTP";
                    MsgView.LogMsg(showColor, font, strData);
                    RegMapUtil.Dump_EJ899_MTP(regMap, "");
                    strData = "Finish";
                    break;

                case Action_EJ899.Verify_MTP:
                    // Turns off the common log at the end, because this case writes its own
                    // messages.
                    bLog = false;
                    strData += RegMapUtil.Verify_MTP(regMap, ref err);
                    MsgView.LogMsg(showColor, strData);
                    if (err == false) MsgView.LogMsg(Color.Red, "Error");
                    break;

                // The second argument groups the clocks as 2 for 24 MHz, 3 for 12 MHz and 0 for 6
                // MHz; the third is 0..3 for DivN, Div2, Div3, Div4. The same codes appear when
                // EJ899_Action_Get_Basic decodes 0xF004 bits [3:2] and 0xF005 bits [1:0].
                case Action_EJ899.CLK_24_DivN: RegMapUtil.EJ899_ClockUpdate(regMap, 2, 0); break;
                case Action_EJ899.CLK_24_Div2: RegMapUtil.EJ899_ClockUpdate(regMap, 2, 1); break;
                case Action_EJ899.CLK_24_Div3: RegMapUtil.EJ899_ClockUpdate(regMap, 2, 2); break;
                case Action_EJ899.CLK_24_Div4: RegMapUtil.EJ899_ClockUpdate(regMap, 2, 3); break;

                case Action_EJ899.CLK_12_DivN: RegMapUtil.EJ899_ClockUpdate(regMap, 3, 0); break;
                case Action_EJ899.CLK_12_Div2: RegMapUtil.EJ899_ClockUpdate(regMap, 3, 1); break;
                case Action_EJ899.CLK_12_Div3: RegMapUtil.EJ899_ClockUpdate(regMap, 3, 2); break;
                case Action_EJ899.CLK_12_Div4: RegMapUtil.EJ899_ClockUpdate(regMap, 3, 3); break;

                case Action_EJ899.CLK_6_DivN: RegMapUtil.EJ899_ClockUpdate(regMap, 0, 0); break;
                case Action_EJ899.CLK_6_Div2: RegMapUtil.EJ899_ClockUpdate(regMap, 0, 1); break;
                case Action_EJ899.CLK_6_Div3: RegMapUtil.EJ899_ClockUpdate(regMap, 0, 2); break;
                case Action_EJ899.CLK_6_Div4: RegMapUtil.EJ899_ClockUpdate(regMap, 0, 3); break;

                default:
                    // Any action whose enum value lies numerically between LSCI_BIST_Mode and
                    // LSCN_Normal_Mode is sent with EJ899_SendCmd, so this depends on the order of
                    // the enum members.
                    if (action_EJ899 >= Action_EJ899.LSCI_BIST_Mode && action_EJ899 <= Action_EJ899.LSCN_Normal_Mode)
                    {
                        RegMapUtil.EJ899_SendCmd(action_EJ899);
                    }
                    break;
            }

            if (bLog) MsgView.LogMsg(showColor, font, strData);
        }

        /// <summary>
        /// Reads four registers and decodes chip version, main clock, clock divider and the MTP and
        /// EXTROM status fields. A failed read returns an empty string.
        /// </summary>
        string EJ899_Action_Get_Basic()
        {
            byte bTmpData = 0;
            string strData = "";
            RegItem regItem;
            List<RegItem> regList = new List<RegItem>();
            regList.Add(new RegItem(0xF000));
            regList.Add(new RegItem(0xF004));
            regList.Add(new RegItem(0xF005));
            regList.Add(new RegItem(0xF120));
            if (!RegMapUtil.Read_RegList(regMap, regList)) return strData;

            //====================================
            regItem = regList.Find(r => r.Addr == 0xF000);
            strData += string.Format("\n[F000] {0:X2} Chip Version", regItem.Value);

            regItem = regList.Find(r => r.Addr == 0xF004);
            bTmpData = regItem.Value;
            strData += string.Format("\n[F004] {0:X2} Main Clock= ", regItem.Value);
            // Example: 0xF004 = 0x08 gives field [3:2] = 2, printed as "24 MHz".
            bTmpData = CaConverter.GetBitsValue(bTmpData, 2, 2);
            if (bTmpData == 0) strData += string.Format("FRUN_CLK (6MHz)");
            else if (bTmpData == 1) strData += string.Format("120 MHz");
            else if (bTmpData == 2) strData += string.Format("24 MHz");
            else if (bTmpData == 3) strData += string.Format("12 MHz");

            regItem = regList.Find(r => r.Addr == 0xF005);
            bTmpData = regItem.Value;
            strData += string.Format("\n[F005] {0:X2} Main Clock Division Selection= ", regItem.Value);
            bTmpData = CaConverter.GetBitsValue(bTmpData, 0, 2);
            if (bTmpData == 0) strData += string.Format("No Division");
            else if (bTmpData == 1) strData += string.Format("Div2");
            else if (bTmpData == 2) strData += string.Format("Div3");
            else if (bTmpData == 3) strData += string.Format("Div4");

            regItem = regList.Find(r => r.Addr == 0xF120);
            bTmpData = regItem.Value;
            // Each three-bit field, [2:0] for MTP and [6:4] for EXTROM, reads as OK only when it
            // is zero.
            strData += string.Format("\n[F120] {0:X2}   B[2-0] {1},  B[6-4] {2}", regItem.Value,
                (Util.CaConverter.GetBitsValue(bTmpData, 0, 3) == 0) ? "MTP OK" : "MTP Fail",
                (Util.CaConverter.GetBitsValue(bTmpData, 4, 3) == 0) ? "EXTROM OK" : "EXTROM Fail");

            return strData;
        }

        /// <summary>
        /// Reads seven registers and decodes PD role, PDO count, version, Type-C settings, cable
        /// state and the last DFP and UFP state codes.
        /// </summary>
        string EJ899_Action_Get_PD_Info()
        {
            byte bTmpData = 0;
            byte nIdx = 0;
            string strTmp = "";
            string strData = "";
            RegItem regItem;
            List<RegItem> regList = new List<RegItem>();
            regList.Add(new RegItem(0x8008));
            regList.Add(new RegItem(0x8009));
            regList.Add(new RegItem(0x800B));
            regList.Add(new RegItem(0x80D0));
            regList.Add(new RegItem(0x80DD));
            regList.Add(new RegItem(0x8118));
            regList.Add(new RegItem(0x8119));
            if (!RegMapUtil.Read_RegList(regMap, regList)) return strData;

            //====================================
            regItem = regList.Find(r => r.Addr == 0x8008);
            bTmpData = regItem.Value;
            strData += string.Format("\n[8008] {0:X2}", regItem.Value);
            strData += string.Format(" [1] CURMOD_SOURCE= {0}", (bTmpData & CaConverter.MaskBit(1)) == 0 ? "Sink" : "Source");
            strData += string.Format("\n          [4] PORTSTS_READY= {0}", (bTmpData & CaConverter.MaskBit(4)) == 0 ? "0" : "1");

            regItem = regList.Find(r => r.Addr == 0x8009);
            bTmpData = regItem.Value;
            strData += string.Format("\n[8009] {0:X2}", regItem.Value);
            // Bits [6:4]; for example 0x35 gives 3.
            strData += string.Format(" [6:4] RCV_PDO_NUM= {0}", (bTmpData >> 4) & 7);

            regItem = regList.Find(r => r.Addr == 0x800B);
            bTmpData = regItem.Value;
            strData += string.Format("\n[800B] {0:X2}", regItem.Value);
            nIdx = CaConverter.GetBitsValue(bTmpData, 6, 2);
            if (nIdx == 0) strTmp = "R1.0";
            else if (nIdx == 1) strTmp = "R2.0";
            else if (nIdx == 2) strTmp = "R3.0";
            else strTmp = "";
            strData += string.Format(" [7:6] PD_VERSION= {0}", strTmp);

            regItem = regList.Find(r => r.Addr == 0x80D0);
            bTmpData = regItem.Value;
            strData += string.Format("\n[80D0] {0:X2}", regItem.Value);
            strData += string.Format(" [0] TYPC_ON= {0}", ((bTmpData & CaConverter.MaskBit(0)) == 0) ? "0:not PD Type-C mode" : "1:PD Type-C mode");
            strData += string.Format("\n          [1] TYPC_DIR_SEL= {0}", ((bTmpData & CaConverter.MaskBit(1)) == 0) ? "0:Downstream Port" : "1:Upstream Port");
            strData += string.Format("\n          [2] TYPC_DUAL_ROLE_CAP= {0}", ((bTmpData & CaConverter.MaskBit(2)) == 0) ? "0:Single role" : "1:Dual role");
            strData += string.Format("\n          [3] VBUS_CAP= {0}", CaConverter.GetBitsValue(bTmpData, 3, 1));
            nIdx = CaConverter.GetBitsValue(bTmpData, 4, 2);
            if (nIdx == 0) strTmp = "00:default";
            else if (nIdx == 1) strTmp = "01:medium";
            else if (nIdx == 2) strTmp = "10:high";
            else if (nIdx == 3) strTmp = "11:reserved";
            else strTmp = "";
            strData += string.Format("\n          [5:4] TYPC_CUR_MODE= {0}", strTmp);
            strData += string.Format("\n          [6] VCONN_SWAP_CAP= {0}", ((bTmpData & CaConverter.MaskBit(6)) == 0) ? "0:Not support Vconn swap" : "1:Support Vconn swap");
            strData += string.Format("\n          [7] VCONN_SRC_CAP= {0}", ((bTmpData & CaConverter.MaskBit(7)) == 0) ? "0:REJECT response to be source when Vconn swap" : "1: ACCEPT response to be source when Vconn swap");

            regItem = regList.Find(r => r.Addr == 0x80DD);
            bTmpData = regItem.Value;
            strData += string.Format("\n[80DD] {0:X2}", regItem.Value);
            strData += string.Format(" [3] TYPC_CAB_DET= {0}", (bTmpData & CaConverter.MaskBit(3)) == 0 ? "Disconnect" : "Connect");
            strData += string.Format("\n          [6] CURMODE_UFP= {0}", (bTmpData & CaConverter.MaskBit(6)) == 0 ? "DFP" : "UFP");

            regItem = regList.Find(r => r.Addr == 0x8118);
            bTmpData = regItem.Value;
            strData += string.Format("\n[8118] {0:X2}", regItem.Value);
            // Five-bit field. Only the values 1..15 have names; 0 and 16..31 print an empty name.
            nIdx = CaConverter.GetBitsValue(bTmpData, 0, 5);
            if (nIdx == 1) strTmp = "1:Send discover identity";
            else if (nIdx == 2) strTmp = "2:Wait for response of discover";
            else if (nIdx == 3) strTmp = "3:Evaluate response of discover identity";
            else if (nIdx == 4) strTmp = "4:Send discover SVIDs";
            else if (nIdx == 5) strTmp = "5:Wait for response of discover SVIDs";
            else if (nIdx == 6) strTmp = "6:Evaluate response of discover SVIDs";
            else if (nIdx == 7) strTmp = "7:Send discover modes";
            else if (nIdx == 8) strTmp = "8:Wait for response of discover modes";
            else if (nIdx == 9) strTmp = "9:Evaluate response of discover modes";
            else if (nIdx == 10) strTmp = "A:Send enter mode";
            else if (nIdx == 11) strTmp = "B:Wait for response of enter mode";
            else if (nIdx == 12) strTmp = "C:Evaluate response of enter mode";
            else if (nIdx == 13) strTmp = "D:Send exit mode";
            else if (nIdx == 14) strTmp = "E:Wait for response of exit mode";
            else if (nIdx == 15) strTmp = "F:Evaluate response of exit mode";
            else strTmp = "";
            strData += string.Format(" [4:0] DFP_LAST_STS= {0}", strTmp);

            regItem = regList.Find(r => r.Addr == 0x8119);
            bTmpData = regItem.Value;
            strData += string.Format("\n[8119] {0:X2}", regItem.Value);
            // Four-bit field. Only the values 1..7 have names.
            nIdx = CaConverter.GetBitsValue(bTmpData, 0, 4);
            if (nIdx == 1) strTmp = "1:Evaluate SVDM";
            else if (nIdx == 2) strTmp = "2:Respond to discover identity";
            else if (nIdx == 3) strTmp = "3:Respond to discover SVIDs";
            else if (nIdx == 4) strTmp = "4:Respond to discover modes";
            else if (nIdx == 5) strTmp = "5:Respond to enter mode";
            else if (nIdx == 6) strTmp = "6:Respond to exit mode";
            else if (nIdx == 7) strTmp = "7:Send attention";
            else strTmp = "";
            strData += string.Format(" [3:0] UFP_LAST_STS= {0}", strTmp);

            //====================================
            return strData;
        }

        /// <summary>
        /// Reads a batch of status registers and prints them one per line. It then reads each
        /// source capability as four bytes starting at 0x8014 and decodes it. The capability count
        /// comes from 0x8003 bits [2:0], so 0..7 entries. Any failed read returns an empty string,
        /// losing all the text built so far.
        /// </summary>
        string EJ899_Action_Get_EJ899V_Info()
        {
            byte bTmpData = 0;
            byte nField = 0;
            byte cap_num = 0;
            byte pcap_num = 0;
            ushort tmpAddr = 0;
            uint PDV = 0;
            uint PDI = 0;
            uint PDMI = 0;
            uint pdVoltMax = 0;
            string strTmp = "";
            string strData = "";
            RegItem regItem;
            List<RegItem> regList = new List<RegItem>();
            regList.Add(new RegItem(0xF000));
            regList.Add(new RegItem(0x80F4));
            regList.Add(new RegItem(0x80F5));
            regList.Add(new RegItem(0x80F6));
            regList.Add(new RegItem(0x80F7));
            regList.Add(new RegItem(0x80F8));
            regList.Add(new RegItem(0x80F9));
            regList.Add(new RegItem(0x8000));
            regList.Add(new RegItem(0x8003));
            regList.Add(new RegItem(0x81D9));
            regList.Add(new RegItem(0x80D3));
            regList.Add(new RegItem(0x81D6));
            regList.Add(new RegItem(0x8100));
            regList.Add(new RegItem(0x80AF));
            regList.Add(new RegItem(0x8070));
            regList.Add(new RegItem(0x8074));
            regList.Add(new RegItem(0x80D2));
            regList.Add(new RegItem(0x80B7));
            regList.Add(new RegItem(0x80BF));
            regList.Add(new RegItem(0x80BF));
            regList.Add(new RegItem(0x81E3));
            regList.Add(new RegItem(0x807B));
            regList.Add(new RegItem(0x807C));
            regList.Add(new RegItem(0x81BE));
            regList.Add(new RegItem(0x8199));
            if (!RegMapUtil.Read_RegList(regMap, regList)) return "";

            //====================================
            strData += string.Format("\n[F000] {0:X2} :: ASIC Version", regList.Find(r => r.Addr == 0xF000).Value);
            strData += string.Format("\n[80F4]-[80F9] {0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}-{5:X2} :: FAE version info", regList.Find(r => r.Addr == 0x80f4).Value, regList.Find(r => r.Addr == 0x80f5).Value, regList.Find(r => r.Addr == 0x80f6).Value, regList.Find(r => r.Addr == 0x80f7).Value, regList.Find(r => r.Addr == 0x80f8).Value, regList.Find(r => r.Addr == 0x80f9).Value);

            regItem = regList.Find(r => r.Addr == 0x8000);
            bTmpData = regItem.Value;
            // Prints "Y" only when the byte is exactly 0xFF.
            strData += string.Format("\n[8000] {0:X2} :: FW @ Lock state : {1}", bTmpData, bTmpData == 0xFF ? "Y" : "N");

            regItem = regList.Find(r => r.Addr == 0x8070);
            bTmpData = regItem.Value;
            strData += string.Format("\n[8070] {0:X2} :: tSRCTransition = {1} mS", bTmpData, bTmpData);

            regItem = regList.Find(r => r.Addr == 0x8074);
            bTmpData = regItem.Value;
            strData += string.Format("\n[8074] {0:X2} :: tSRCRdy = {1} mS", bTmpData, bTmpData);

            regItem = regList.Find(r => r.Addr == 0x807B);
            bTmpData = regItem.Value;
            nField = CaConverter.GetBitsValue(bTmpData, 5, 1);
            strData += string.Format("\n[807B] {0:X2} :: [5]={1} HW handle discharge : {2}", bTmpData, nField, nField == 1 ? "Y" : "N");

            regItem = regList.Find(r => r.Addr == 0x807c);
            bTmpData = regItem.Value;
            nField = CaConverter.GetBitsValue(bTmpData, 0, 5);
            strData += string.Format("\n[807C] {0:X2} :: [5:0]={1} SW discharge timer unit:ms", bTmpData, nField);

            regItem = regList.Find(r => r.Addr == 0x80af);
            bTmpData = regItem.Value;
            nField = CaConverter.GetBitsValue(bTmpData, 4, 2);
            if (nField == 0) strTmp = "(RXLV = 460mV)";
            else if (nField == 1) strTmp = "(RXLV = 570mV)";
            else if (nField == 2) strTmp = "(RXLV = 590mV)";
            else if (nField == 3) strTmp = "(RXLV = 700mV)";
            else strTmp = "";
            strData += string.Format("\n[80AF] {0:X2} :: [5:4]={1} BMC RX Level {2}", bTmpData, nField, strTmp);

            regItem = regList.Find(r => r.Addr == 0x80b7);
            bTmpData = regItem.Value;
            strData += string.Format("\n[80B7] {0:X2} :: [6]={1} OCP", bTmpData, CaConverter.GetBitsValue(bTmpData, 6, 1));

            regItem = regList.Find(r => r.Addr == 0x80bf);
            bTmpData = regItem.Value;
            strData += string.Format("\n[80BF] {0:X2} :: [0]={1} OVP, [1]={2} UVP", bTmpData, CaConverter.GetBitsValue(bTmpData, 0, 1), CaConverter.GetBitsValue(bTmpData, 1, 1));

            regItem = regList.Find(r => r.Addr == 0x80d2);
            bTmpData = regItem.Value;
            cap_num = CaConverter.GetBitsValue(bTmpData, 0, 4);
            pcap_num = CaConverter.GetBitsValue(bTmpData, 4, 4);
            strData += string.Format("\n[80D2] {0:X2} :: TYPEC Link debounce TMR- Connect = {1} mS, DisConnect = {2} mS", bTmpData, cap_num, pcap_num);

            regItem = regList.Find(r => r.Addr == 0x80d3);
            bTmpData = regItem.Value;
            cap_num = CaConverter.GetBitsValue(bTmpData, 6, 1);
            strData += string.Format("\n[80D3] {0:X2} :: [6]={1} {2}", bTmpData, cap_num, cap_num == 1 ? "VCONN status : OFF" : "VCONN status : ON");

            regItem = regList.Find(r => r.Addr == 0x8100);
            bTmpData = regItem.Value;
            cap_num = CaConverter.GetBitsValue(bTmpData, 0, 2);
            strData += string.Format("\n[8100] {0:X2} :: [1:0]={1} ALT Mode Status : {2}", bTmpData, cap_num, cap_num == 0 ? "OFF" : "ON");

            strData += string.Format("\n[81D6] {0:X2} :: ISNK SLEW RATE ratio", regList.Find(r => r.Addr == 0x81d6).Value);

            regItem = regList.Find(r => r.Addr == 0x81D9);
            bTmpData = regItem.Value;
            // The printed number is the raw byte multiplied by 20.
            strData += string.Format("\n[81D9] {0:X2} :: VBUS initial voltage {1} mA", bTmpData, bTmpData * 20);

            regItem = regList.Find(r => r.Addr == 0x81e3);
            bTmpData = regItem.Value;
            cap_num = CaConverter.GetBitsValue(bTmpData, 0, 2);
            strData += string.Format("\n[81E3] {0:X2} :: [1:0]={1} GPIO6 as Discharge IO : {2}", bTmpData, cap_num, cap_num == 1 ? "Y" : "N");

            //====================================
            regItem = regList.Find(r => r.Addr == 0x8003);
            bTmpData = regItem.Value;
            // cap_num, the source count, drives the loop below; pcap_num is only printed.
            cap_num = CaConverter.GetBitsValue(bTmpData, 0, 3);
            pcap_num = CaConverter.GetBitsValue(bTmpData, 4, 3);
            strData += string.Format("\n[8003] {0:X2} :: [2:0]={1} SRC Cap Number, [6:4]={2} SNK Cap Number", bTmpData, cap_num, pcap_num);

            // The first capability starts here, and each following one starts four bytes later.
            tmpAddr = 0x8014;
            // U8  CapOfSrc[0]; U8  CapOfSrc[1]; U8  CapOfSrc[2]; U8  CapOfSrc[3];
            for (int i = 1; i <= cap_num; i++)
            {
                regList.Clear();
                regList.Add(new RegItem(tmpAddr));
                // Adding 1u makes the sum a uint, so each RegItem gets the full 16-bit address.
                regList.Add(new RegItem(tmpAddr + 1u));
                regList.Add(new RegItem(tmpAddr + 2u));
                regList.Add(new RegItem(tmpAddr + 3u));
                if (!RegMapUtil.Read_RegList(regMap, regList)) return "";
                strData += string.Format("\n[{0:X4}]-[{1:X4}] {2:X2}-{3:X2}-{4:X2}-{5:X2} :: PDO_0{6} :: ",
                    tmpAddr, tmpAddr + 3, regList.Find(r => r.Addr == tmpAddr).Value, regList.Find(r => r.Addr == tmpAddr + 1).Value, regList.Find(r => r.Addr == tmpAddr + 2).Value, regList.Find(r => r.Addr == tmpAddr + 3).Value, i);

                // The first capability is printed as fixed text without decoding; the others are
                // decoded from their four bytes.
                if (i != 0x1)
                {
                    bTmpData = regList.Find(r => r.Addr == tmpAddr + 3).Value;
                    // When the top nibble of the fourth byte is 0xC, the PPS branch runs. It
                    // builds PDMI from byte 3 bit 0 (shifted left 7) plus byte 2 shifted right 1,
                    // PDI from byte 1 and PDV from the low 7 bits of byte 0, then prints them
                    // scaled by 100, 100 and 50.
                    if ((bTmpData >> 4 & 0xf) == 0xC)//PPS
                    {
                        bTmpData = regList.Find(r => r.Addr == tmpAddr + 3).Value;
                        PDMI = (uint)CaConverter.GetBitsValue(bTmpData, 0, 1) << 7;

                        bTmpData = regList.Find(r => r.Addr == tmpAddr + 2).Value;
                        PDMI += (uint)(bTmpData >> 1);

                        PDI = regList.Find(r => r.Addr == tmpAddr + 1).Value;

                        bTmpData = regList.Find(r => r.Addr == tmpAddr).Value;
                        PDV = CaConverter.GetBitsValue(bTmpData, 0, 7);
                        strData += string.Format("PPS_Vout {0}-{1} mV, {2} mA", PDI * 100, PDMI * 100, PDV * 50);
                    }
                    else
                    {
                        // Fixed branch example: bytes 2C 91 01 give a voltage of ((0x91>>2)&0x3F)
                        // + ((0x01&0xF)<<6) = 36 + 64 = 100, times 50 = 5000 mV. The current is
                        // 0x2C + ((0x91&3)<<8) = 300, times 10 = 3000 mA.
                        bTmpData = regList.Find(r => r.Addr == tmpAddr + 1).Value;
                        pdVoltMax = CaConverter.GetBitsValue(bTmpData, 2, 6);

                        bTmpData = regList.Find(r => r.Addr == tmpAddr + 2).Value;
                        pdVoltMax += (uint)CaConverter.GetBitsValue(bTmpData, 0, 4) << 6;

                        bTmpData = regList.Find(r => r.Addr == tmpAddr).Value;
                        PDV = bTmpData;//LSB 8 bits

                        bTmpData = regList.Find(r => r.Addr == tmpAddr + 1).Value;
                        PDV += (uint)CaConverter.GetBitsValue(bTmpData, 0, 2) << 8;

                        strData += string.Format("{0} mV, {1} mA", pdVoltMax * 50, PDV * 10);
                    }
                }
                else
                {
                    strData += string.Format("Default 5V/3A");
                }
                tmpAddr += 4; //nLength of Cap Description.
            }

            //====================================
            return strData;
        }

        /// <summary>
        /// Performs four select-and-read steps, labelled VMON, IMON, OTP and ID, then restores
        /// 0x81E6. Each step reads a select register, changes a field with SetBitsValue_Byte,
        /// writes it back, waits about a millisecond and reads 0x81BF. Every access is recorded in
        /// an "[R addr val]" or "[W addr val]" trace line. Any failed access returns an empty
        /// string.
        /// </summary>
        string EJ899_Action_Get_ADC()
        {
            string strData = "";
            string tmpData = "";
            List<RegItem> regList = new List<RegItem>();
            regList.Add(new RegItem(0));

            tmpData = "";
            // One RegItem is reused for every access; Value is reset to 0 before each read.
            regList[0].Addr = 0x81BE;
            regList[0].Value = 0;
            if (!RegMapUtil.Read_RegList(regMap, regList)) return "";
            tmpData += string.Format("[R {0:X4} {1:X2}]  ", regList[0].Addr, regList[0].Value);

            // The VMON, IMON, OTP and ID steps pass 0, 1, 2 and 2 as the new field value for
            // 0x81BE, each with the same two position arguments.
            regList[0].Value = CaConverter.SetBitsValue_Byte(regList[0].Value, 0, 5, 4);
            if (!RegMapUtil.Write_RegList(regMap, regList)) return "";
            tmpData += string.Format("[W {0:X4} {1:X2}]  ", regList[0].Addr, regList[0].Value);

            // A pause of about 1 ms between the select write and the read of 0x81BF.
            Thread.Sleep(1);

            regList[0].Addr = 0x81BF;
            regList[0].Value = 0;
            if (!RegMapUtil.Read_RegList(regMap, regList)) return "";
            tmpData += string.Format("[R {0:X4} {1:X2}]  ", regList[0].Addr, regList[0].Value);

            strData += string.Format("\n{0}", tmpData);
            strData += string.Format("\n-------------------------------------------------------------------- VMON :: {0:X2}", regList[0].Value);

            //=======================
            tmpData = "";
            regList[0].Addr = 0x81BE;
            regList[0].Value = 0;
            if (!RegMapUtil.Read_RegList(regMap, regList)) return "";
            tmpData += string.Format("[R {0:X4} {1:X2}]  ", regList[0].Addr, regList[0].Value);

            regList[0].Value = CaConverter.SetBitsValue_Byte(regList[0].Value, 1, 5, 4);
            if (!RegMapUtil.Write_RegList(regMap, regList)) return "";
            tmpData += string.Format("[W {0:X4} {1:X2}]  ", regList[0].Addr, regList[0].Value);

            Thread.Sleep(1);

            regList[0].Addr = 0x81BF;
            regList[0].Value = 0;
            if (!RegMapUtil.Read_RegList(regMap, regList)) return "";
            tmpData += string.Format("[R {0:X4} {1:X2}]  ", regList[0].Addr, regList[0].Value);

            strData += string.Format("\n{0}", tmpData);
            strData += string.Format("\n-------------------------------------------------------------------- IMON :: {0:X2}", regList[0].Value);

            //=======================
            tmpData = "";
            regList[0].Addr = 0x8199;
            regList[0].Value = 0;
            if (!RegMapUtil.Read_RegList(regMap, regList)) return "";
            tmpData += string.Format("[R {0:X4} {1:X2}]  ", regList[0].Addr, regList[0].Value);

            // The OTP step also rewrites a field of 0x8199 before selecting on 0x81BE.
            regList[0].Value = CaConverter.SetBitsValue_Byte(regList[0].Value, 2, 3, 2);
            if (!RegMapUtil.Write_RegList(regMap, regList)) return "";
            tmpData += string.Format("[W {0:X4} {1:X2}]  ", regList[0].Addr, regList[0].Value);;
            
            regList[0].Addr = 0x81BE;
            regList[0].Value = 0;
            if (!RegMapUtil.Read_RegList(regMap, regList)) return "";
            tmpData += string.Format("[R {0:X4} {1:X2}]  ", regList[0].Addr, regList[0].Value);

            regList[0].Value = CaConverter.SetBitsValue_Byte(regList[0].Value, 2, 5, 4);
            if (!RegMapUtil.Write_RegList(regMap, regList)) return "";
            tmpData += string.Format("[W {0:X4} {1:X2}]  ", regList[0].Addr, regList[0].Value);

            Thread.Sleep(1);

            regList[0].Addr = 0x81BF;
            regList[0].Value = 0;
            if (!RegMapUtil.Read_RegList(regMap, regList)) return "";
            tmpData += string.Format("[R {0:X4} {1:X2}]  ", regList[0].Addr, regList[0].Value);

            strData += string.Format("\n{0}", tmpData);
            strData += string.Format("\n-------------------------------------------------------------------- OTP :: {0:X2}", regList[0].Value);

            //=======================
            tmpData = "";
            regList[0].Addr = 0x81E6;
            regList[0].Value = 0;
            if (!RegMapUtil.Read_RegList(regMap, regList)) return "";
            tmpData += string.Format("[R {0:X4} {1:X2}]  ", regList[0].Addr, regList[0].Value);

            // The ID step sets a field of 0x81E6 to 1; the final block sets the same field back to
            // 0.
            regList[0].Value = CaConverter.SetBitsValue_Byte(regList[0].Value, 1, 6, 6);
            if (!RegMapUtil.Write_RegList(regMap, regList)) return "";
            tmpData += string.Format("[W {0:X4} {1:X2}]  ", regList[0].Addr, regList[0].Value);

            regList[0].Addr = 0x81BE;
            regList[0].Value = 0;
            if (!RegMapUtil.Read_RegList(regMap, regList)) return "";
            tmpData += string.Format("[R {0:X4} {1:X2}]  ", regList[0].Addr, regList[0].Value);

            regList[0].Value = CaConverter.SetBitsValue_Byte(regList[0].Value, 2, 5, 4);
            if (!RegMapUtil.Write_RegList(regMap, regList)) return "";
            tmpData += string.Format("[W {0:X4} {1:X2}]  ", regList[0].Addr, regList[0].Value);

            Thread.Sleep(1);

            regList[0].Addr = 0x81BF;
            regList[0].Value = 0;
            if (!RegMapUtil.Read_RegList(regMap, regList)) return "";
            tmpData += string.Format("[R {0:X4} {1:X2}]  ", regList[0].Addr, regList[0].Value);

            strData += string.Format("\n{0}", tmpData);
            strData += string.Format("\n-------------------------------------------------------------------- ID :: {0:X2}", regList[0].Value);

            //=======================
            tmpData = "";
            regList[0].Addr = 0x81E6;
            regList[0].Value = 0;
            if (!RegMapUtil.Read_RegList(regMap, regList)) return "";
            tmpData += string.Format("[R {0:X4} {1:X2}]  ", regList[0].Addr, regList[0].Value);

            regList[0].Value = CaConverter.SetBitsValue_Byte(regList[0].Value, 0, 6, 6);
            if (!RegMapUtil.Write_RegList(regMap, regList)) return "";
            tmpData += string.Format("[W {0:X4} {1:X2}]  ", regList[0].Addr, regList[0].Value);

            strData += string.Format("\n{0}", tmpData);
            strData += string.Format("\n-------------------------------------------------------------------- RESTORE ID'S MUX");

            return strData;
        }

        /// <summary>
        /// Reads four alt-mode registers and decodes the DP capability bits, the last DP state, the
        /// handshake flags and the mux selection. Values without a name print empty.
        /// </summary>
        string EJ899_Action_Get_ALT_Mode()
        {
            byte bTmpData = 0;
            byte nIdx = 0;
            string strTmp = "";
            string strData = "";
            RegItem regItem;
            List<RegItem> regList = new List<RegItem>();
            regList.Add(new RegItem(0x810C));
            regList.Add(new RegItem(0x811A));
            regList.Add(new RegItem(0x811B));
            regList.Add(new RegItem(0x812A));
            if (!RegMapUtil.Read_RegList(regMap, regList)) return strData;

            //====================================
            regItem = regList.Find(r => r.Addr == 0x810C);
            bTmpData = regItem.Value;
            strData += string.Format("\n[810C] {0:X2}", regItem.Value);
            strData += string.Format(" [0] DP_CAP= {0}", CaConverter.GetBitsValue(bTmpData, 0, 1));
            strData += string.Format("\n          [1] DP_UFP_CAP= {0}", (bTmpData & CaConverter.MaskBit(1)) == 0 ? "0:DFP_D" : "1:UFP_D");
            strData += string.Format("\n          [2] DP_MF_CAP= {0}", (bTmpData & CaConverter.MaskBit(2)) == 0 ? "0:DP only" : "1:SS+DP");
            strData += string.Format("\n          [3] DP_GEN2_CAP= {0}", (bTmpData & CaConverter.MaskBit(3)) == 0 ? "0:DP BR" : "1:Gen2 BR");
            strData += string.Format("\n          [4] DP_PLUG_CAP= {0}", (bTmpData & CaConverter.MaskBit(4)) == 0 ? "0:presented on Type-C Receptacle" : "1:presented on Type-C Plug");
            strData += string.Format("\n          [5] DP_AMA_CAP= {0}", (bTmpData & CaConverter.MaskBit(5)) == 0 ? "0" : "1:Support TypeC to DisplayPort Interface");
            strData += string.Format("\n          [7] DP_CONF_USBMODE= {0}", (bTmpData & CaConverter.MaskBit(7)) == 0 ? "0" : "1: Enable to handling received DP config message with USBMODE");

            regItem = regList.Find(r => r.Addr == 0x811A);
            bTmpData = regItem.Value;
            strData += string.Format("\n[811A] {0:X2}", regItem.Value);
            nIdx = CaConverter.GetBitsValue(bTmpData, 0, 4);
            if (nIdx == 1) strTmp = "1:USB configuration";
            else if (nIdx == 2) strTmp = "2:DP configuration";
            else if (nIdx == 3) strTmp = "3:Send DP status update";
            else if (nIdx == 4) strTmp = "4:Wait for response of DP status update";
            else if (nIdx == 5) strTmp = "5:Evaluate response of DP status update";
            else if (nIdx == 6) strTmp = "6:Send DP configure";
            else if (nIdx == 7) strTmp = "7:Wait for response of DP configure";
            else if (nIdx == 8) strTmp = "8:Evaluate response of DP configure";
            else if (nIdx == 9) strTmp = "9:Evaluate SVDM";
            else if (nIdx == 10) strTmp = "A:Respond to DP status update";
            else if (nIdx == 11) strTmp = "B:Respond to DP configure";
            else if (nIdx == 12) strTmp = "C:Send attention";
            else strTmp = "";
            strData += string.Format(" [3:0] DP_LAST_STS= {0}", strTmp);


            regItem = regList.Find(r => r.Addr == 0x811B);
            bTmpData = regItem.Value;
            strData += string.Format("\n[811B] {0:X2}", regItem.Value);
            strData += string.Format(" [0] ALTMODE= {0}", (bTmpData & CaConverter.MaskBit(0)) == 0 ? "0" : "1:Enter mode handshaking is completed");
            strData += string.Format("\n          [1] CUR_DPCONF= {0}", (bTmpData & CaConverter.MaskBit(1)) == 0 ? "0" : "1:DP configure handshaking is completed");

            regItem = regList.Find(r => r.Addr == 0x812A);
            bTmpData = regItem.Value;
            strData += string.Format("\n[812A] {0:X2}", regItem.Value);
            nIdx = CaConverter.GetBitsValue(bTmpData, 0, 4);
            // The branches are not in numeric order; each value still matches exactly one name.
            if (nIdx == 0) strTmp = "0:USB";
            else if (nIdx == 4) strTmp = "4:USB safe sate";
            else if (nIdx == 9) strTmp = "9:DP pin assignment C";
            else if (nIdx == 10) strTmp = "A:DP pin assignment D";
            else if (nIdx == 13) strTmp = "D:DP pin assignment A";
            else if (nIdx == 14) strTmp = "E:DP pin assignment B";
            else if (nIdx == 11) strTmp = "B:DP pin assignment E";
            else if (nIdx == 15) strTmp = "F:DP pin assignment F";
            else strTmp = "";
            strData += string.Format(" [3:0] DP_MUXSW= {0}", strTmp);

            return strData;
        }

        #endregion

        #region Thread_GetInfo_ALRATRO

        /// <summary>
        /// Runs the selected ALRATRO action. Both reset actions make three Update_Reg calls. The
        /// stop-MCU variant then retries a read of 0x40020000 up to 3000 times, sleeping 1 ms after
        /// each failure, and continues either way before changing 0x40020004 and 0x4002001C. The
        /// other MCU actions read 0x40020004, change bit 30 and write it back.
        /// </summary>
        void Thread_GetInfo_ALRATRO()
        {
            bool bLog = true;
            string strData = string.Format("\n------ {0}  ({1}) ------", EnumExtensions.ToDescription(action_ALRATRO), DateTime.Now.ToString("HH:mm:ss"));
            Color showColor = Color.DarkBlue;
            List<RegItem> regList = new List<RegItem>();

            switch (action_ALRATRO)
            {
                case Action_ALRATRO.Get_Basic:
                    strData += ALRATRO_Action_Get_Basic();
                    break;

                case Action_ALRATRO.Chip_Reset:
                case Action_ALRATRO.Chip_Reset_Stop_MCU:
                    RegMapUtil.Update_Reg(regMap, 0x40020080, 0xFF00, 0);
                    RegMapUtil.Update_Reg(regMap, 0x40020078, 1, 0);
                    RegMapUtil.Update_Reg(regMap, 0x40020240, 1, 1);

                    if (action_ALRATRO == Action_ALRATRO.Chip_Reset_Stop_MCU)
                    {
                        regList.Add(new RegItem(0x40020000));
                        // Bounded retry: it stops at the first successful read, or after 3000
                        // attempts of roughly 1 ms each.
                        for (int i = 0; i < 3000; i++)
                        {
                            if (RegMapUtil.Read_RegList(regMap, regList)) break;
                            Thread.Sleep(1);
                        }
                        regList.Clear();

                        // This updates the same bit 30 (0x40000000) of 0x40020004 that MCU_Stop
                        // sets below.
                        RegMapUtil.Update_Reg(regMap, 0x40020004, 0x40000000, 0x40000000);
                        RegMapUtil.Update_Reg(regMap, 0x4002001C, 0xFF000000, 0x00000000);
                    }
                    break;

                case Action_ALRATRO.MCU_Stop:
                    regList.Add(new RegItem(0x40020004));
                    RegMapUtil.Read_RegList(regMap, regList);
                    // Setting bit 30 keeps the other bits as just read.
                    regList[0].u32Value = regList[0].u32Value | 0x40000000;
                    RegMapUtil.Write_RegList(regMap, regList);
                    break;

                case Action_ALRATRO.MCU_Start:
                    regList.Add(new RegItem(0x40020004));
                    RegMapUtil.Read_RegList(regMap, regList);
                    // AND with 0xBFFFFFFF clears only bit 30.
                    regList[0].u32Value &= 0xBFFFFFFF;
                    RegMapUtil.Write_RegList(regMap, regList);
                    break;

                case Action_ALRATRO.MCU_Reset:
                    regList.Add(new RegItem(0x40020004));
                    RegMapUtil.Read_RegList(regMap, regList);
                    // Two writes: first with bit 30 set, then the same value with it cleared,
                    // producing a set-then-clear pulse of that bit.
                    regList[0].u32Value |= 0x40000000;
                    RegMapUtil.Write_RegList(regMap, regList);

                    regList[0].u32Value &= 0xBFFFFFFF;
                    RegMapUtil.Write_RegList(regMap, regList);
                    break;
            }

            if (bLog) MsgView.LogMsg(showColor, font, strData);
        }

        /// <summary>
        /// Reads two 32-bit registers and decodes the boot status word at 0x4002023C. Example:
        /// 0x00000012 prints HWSET_0=02 with "HW CRC fail, " and HWSET_1=01 with "ID fail, ".
        /// </summary>
        string ALRATRO_Action_Get_Basic()
        {
            UInt32 tmp = 0;
            string strTmp = "";
            string strData = "";
            RegItem regItem;
            List<RegItem> regList = new List<RegItem>();
            regList.Add(new RegItem(0x40020238));
            regList.Add(new RegItem(0x4002023C));
            if (!RegMapUtil.Read_RegList(regMap, regList)) return strData;

            //================================
            regItem = regList.Find(r => r.Addr == 0x4002023C);
            tmp = regItem.u32Value;
            strData += string.Format("\n[{0:X8}] {1:X8}", 0x4002023C, regItem.u32Value);

            strTmp = "";
            if ((tmp & 0x00000001) != 0) strTmp += "ID fail, ";
            if ((tmp & 0x00000002) != 0) strTmp += "HW CRC fail, ";
            if ((tmp & 0x00000004) != 0) strTmp += "FW CRC fail, ";
            if ((tmp & 0x00000008) != 0) strTmp += "WDG fail, ";
            // Bits [3:0] are one fail flag each for HWSET_0; bits [7:4] repeat the same four flags
            // for HWSET_1.
            strData += string.Format("\n          [3:0] Boot status of HWSET_0={0:X2} :: {1}", CaConverter.GetBitsValue(tmp, 0, 4), strTmp);
            //==========================
            strTmp = "";
            if ((tmp & 0x00000010) != 0) strTmp += "ID fail, ";
            if ((tmp & 0x00000020) != 0) strTmp += "HW CRC fail, ";
            if ((tmp & 0x00000040) != 0) strTmp += "FW CRC fail, ";
            if ((tmp & 0x00000080) != 0) strTmp += "WDG fail, ";
            strData += string.Format("\n          [7:4] Boot status of HWSET_1={0:X2} :: {1}", CaConverter.GetBitsValue(tmp, 4, 4), strTmp);
            //==========================
            strData += string.Format("\n          [8] CHK_ROM_ID_FAIL={0}", ((tmp & 0x00000100) == 0) ? "0" : "1");
            strData += string.Format("\n          [11] HWSET_SEL={0}", ((tmp & 0x00000800) == 0) ? "0" : "1");
            strData += string.Format("\n          [13] RE_BOOT_LOAD_HWSET_SEL_1={0}", ((tmp & 0x00002000) == 0) ? "0" : "1");

            return strData;
        }

        #endregion

        #region Thread_GetInfo

        /// <summary>
        /// Dispatches on chip type. Saturn, RegAddr_2 and RegAddr_4 do nothing. The catch keeps the
        /// worker loop alive, because an exception escaping to bgWorker_DoWork would end it and
        /// stop all later requests.
        /// </summary>
        void Thread_GetInfo()
        {
            try
            {
                if (regMap.Chip == ChipType.RegAddr_1)
                {
                    Thread_GetInfo_RegAddr1B();
                }
                else if (regMap.Chip == ChipType.EJ732)
                {
                    Thread_GetInfo_EJ732();
                }
                else if (regMap.Chip == ChipType.EJ899)
                {
                    Thread_GetInfo_EJ899();
                }
                else if (regMap.Chip == ChipType.ALRATRO)
                {
                    Thread_GetInfo_ALRATRO();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        #endregion

        #region Thread_CmdList

        /// <summary>
        /// Runs one command list on the worker thread, from either the loaded file or the selected
        /// tab. RegMapUtil.CmdList returns the text to show and fills txList; that list is also
        /// written to the CSV log in page mode when Log and Loop are both checked.
        /// </summary>
        void Thread_CmdList()
        {
            try
            {
                int nIdx = 0;
                string strCmd = "";
                List<string> txList = new List<string>();

                if (IsFileCmd)
                {
                    strCmd = strFileCmd;
                }
                else
                {
                    // Reads the selected tab and its text inside SafeInvoke, the same wrapper this
                    // control uses for all control access from the worker.
                    instance.SafeInvoke(() =>
                    {
                        nIdx = tabCtrl.SelectedIndex + 1;
                        strCmd = instance.cmdTextList[tabCtrl.SelectedIndex].Text.Trim();
                    });
                }

                // An empty command leaves the previous result and time on screen.
                if (strCmd.Length == 0) return;

                string strData = "";
                string strTime = DateTime.Now.ToString("HH:mm:ss.fff");
                strData += RegMapUtil.CmdList(regMap, strCmd, txList);

                if (!IsFileCmd)
                {
                    // chkBox_Log is disabled while looping, so both being checked means
                    // chkBox_Loop_CheckedChanged opened swCmdLog when Loop was turned on.
                    if (chkBox_Log.Checked && chkBox_Loop.Checked)
                    {
                        // Each CSV line is the time followed by every txList entry, each ending
                        // with ", ".
                        swCmdLog.Write(strTime + ", ");
                        foreach (string strTxData in txList)
                        {
                            swCmdLog.Write(strTxData + ", ");
                        }
                        swCmdLog.WriteLine("");
                    }
                }

                // The result text replaces, rather than appends to, the previous output.
                instance.SafeInvoke(() =>
                {
                    instance.lab_Time.Text = strTime;
                    instance.txtBox_RstData.Text = strData;
                });
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        #endregion

        #region Thread_GetData

        /// <summary>
        /// Image of one 256-byte page, indexed by the low address byte. Thread_GetData fills it and
        /// Table_UpdateContent reads it in order.
        /// </summary>
        byte[] bDataContent = new byte[256];

        /// <summary>
        /// Reads the requested window into bDataContent without crossing the page end, then redraws
        /// the grid. Example: address 0x80F0 with length 32 gives tableStart 240 and tableEnd 272,
        /// so nCount is 16 and only 80F0-80FF are read.
        /// </summary>
        void Thread_GetData()
        {
            try
            {
                int nCount = 0;
                int tableStart = (int)(nRead_Addr & 0xFF);
                int tableEnd = nRead_Len + tableStart;
                if (tableEnd > 256) nCount = 256 - tableStart; else nCount = nRead_Len;

                // Every slot starts at 0xFF, so addresses outside the window show as FF, drawn in
                // white.
                for (int i = 0; i < bDataContent.Length; i++) bDataContent[i] = 255;
                // On a failed read the grid keeps its previous content and the refresh icon stops
                // blinking.
                if (!RegMapUtil.GetTableData(regMap, nRead_Addr, nCount, bDataContent, tableStart)) return;

                instance.SafeInvoke(() =>
                {
                    instance.Table_UpdateContent();
                });
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        #endregion

        #region Thread_UpdateReg

        /// <summary>
        /// Writes queued edits in one Write_RegList call. The loop compares a growing i with a
        /// Count that shrinks as items are dequeued, so one call takes about half the queue; for
        /// example, 4 queued items means 2 are written. The worker sees Count &gt; 0 on its next
        /// pass and writes the rest.
        /// </summary>
        void Thread_UpdateReg()
        {
            try
            {
                List<RegItem> regList = new List<RegItem>();
                for (int i = 0; i < regUpdateList.Count; i++)
                {
                    RegItem rItem;
                    if (regUpdateList.TryDequeue(out rItem))
                    {
                        regList.Add(rItem);
                    }
                }
                RegMapUtil.Write_RegList(regMap, regList, true);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        #endregion

        #region BackgroundWorker Event

        /// <summary>
        /// The worker's endless loop, handling requests in a fixed order: info action, command
        /// list, queued writes, grid read. Queued writes also request a grid read, so edits are
        /// read back in the same pass.
        /// </summary>
        void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            while (true)
            {
                if (bExec_GetInfo)
                {
                    Thread_GetInfo();
                    bExec_GetInfo = false;
                }

                if (bExec_CmdList)
                {
                    Thread_CmdList();
                    bExec_CmdList = false;
                }

                if (regUpdateList.Count > 0)
                {
                    bExec_GetData = true;
                    Thread_UpdateReg();
                }

                if (bExec_GetData)
                {
                    Thread_GetData();
                    bExec_GetData = false;
                }

                // While Loop is on, each pass sleeps the loop interval, or 1 ms when it is below
                // 5. A request from a timer tick may therefore wait up to one interval before it
                // runs; otherwise each pass sleeps 10 ms.
                if (chkBox_Loop.Checked)
                {
                    if (numUD_LoopInterval.Value < 5)
                        Thread.Sleep(1);
                    else
                        Thread.Sleep((int)numUD_LoopInterval.Value);
                }
                else
                {
                    Thread.Sleep(CMD_COUNT);
                }
            }
        }

        #endregion

        #endregion

        #region Table

        /// <summary>
        /// Header background colour, restored on every focus change; nRowFocus and nColFocus stay
        /// -1 until a data cell gets focus.
        /// </summary>
        Color BkColor = Color.FromArgb(24, 80, 137);
        int nRowFocus = -1;
        int nColFocus = -1;
        /// <summary>
        /// Builds 17 rows. Row 0 holds the corner cell plus nColCount column headers. Rows 1..16
        /// hold a row label ((i-1)&lt;&lt;4, from "00" to "F0") plus 16 editable cells set to
        /// strInitData; columns beyond nColCount have zero width.
        /// </summary>
        void Table_CreateTable(Table table)
        {
            string strTemp = "";
            for (int i = 0; i <= 16; i++)
            {
                Row row = new Row();
                if (i == 0)
                {
                    for (int j = 0; j <= nColCount; j++)
                    {
                        if (j == 0)
                        {
                            // The corner cell later shows the focused cell's address, which
                            // Table_Update_CellGotFocus writes.
                            row.Cells.Add(new Cell("00"));
                            row.Cells[j].ForeColor = Color.LightBlue;
                        }
                        else
                        {
                            strTemp = "";
                            for (int k = 0; k < nByteCount; k++)
                            {
                                // Column headers list their byte offsets highest first. For
                                // example, two bytes per cell gives column 1 "0100" and column 2
                                // "0302"; four bytes gives column 1 "03020100".
                                strTemp += string.Format("{0:X2}", (((j - 1) * nByteCount) + (nByteCount - k - 1)));
                            }
                            row.Cells.Add(new Cell(strTemp));
                            row.Cells[j].ForeColor = Color.LightBlue;
                            row.Cells[j].BackColor = BkColor;
                        }
                        row.Cells[j].Editable = false;
                    }
                }
                else
                {
                    for (int j = 0; j <= 16; j++)
                    {
                        if (j == 0)
                        {
                            row.Cells.Add(new Cell(string.Format("{0:X2}", (i - 1) << 4)));
                            row.Cells[j].ForeColor = Color.LightBlue;
                            row.Cells[j].BackColor = BkColor;
                            row.Cells[j].Editable = false;
                        }
                        else
                        {
                            row.Cells.Add(new Cell(strInitData));
                            row.Cells[j].ForeColor = Color.White;
                        }
                    }
                }
                table.TableModel.Rows.Add(row);
            }
        }

        /// <summary>
        /// Clears every header highlight, then marks the focused cell's row and column headers and
        /// writes its address into the corner. Example: row 3, column 5 with two bytes per cell
        /// gives "2" followed by (5-1)*2 = 8, so "28". It then records the focus and refreshes the
        /// decimal and binary views.
        /// </summary>
        void Table_Update_CellGotFocus(Table table, int rowIdx, int colIdx, int nToolTipX, int nToolTipY)
        {
            table.TableModel.Rows[0].Cells[0].Text = "";

            for (int j = 1; j < tableBin.ColumnModel.Columns.Count; j++)
                if (table.TableModel.Rows[0].Cells[j] != null) table.TableModel.Rows[0].Cells[j].BackColor = BkColor;

            for (int i = 1; i < tableBin.TableModel.Rows.Count; i++)
                table.TableModel.Rows[i].Cells[0].BackColor = BkColor;

            // Focus on a header cell only clears the highlights; the previous focus and readouts
            // stay.
            if (rowIdx == 0 || colIdx == 0) return;

            if (table.TableModel.Rows[rowIdx].Cells[0] != null) table.TableModel.Rows[rowIdx].Cells[0].BackColor = Color.DarkBlue;
            if (table.TableModel.Rows[0].Cells[colIdx] != null) table.TableModel.Rows[0].Cells[colIdx].BackColor = Color.DarkBlue;

            int nTemp = colIdx - 1;
            nTemp *= nDisplayDigit;
            table.TableModel.Rows[0].Cells[0].Text = string.Format("{0:X}{1:X}", rowIdx - 1, nTemp);

            nRowFocus = rowIdx;
            nColFocus = colIdx;
            Table_Update_Format();
        }

        /// <summary>
        /// Shows the focused cell's value as unsigned decimal, then on the next line as signed at
        /// the current width, and fills the binary box. Example: "F0" with one byte per cell shows
        /// 240 and -16.
        /// </summary>
        public void Table_Update_Format()
        {
            // Before any data cell has focus both indexes are -1, so nothing is parsed.
            if (nRowFocus < 1 && nColFocus < 1) return;

            ulong data = ulong.Parse(tableBin.TableModel.Rows[nRowFocus].Cells[nColFocus].Text, System.Globalization.NumberStyles.HexNumber);
            txtBox_Dec.Text = data.ToString();

            txtBox_Dec.Text += Environment.NewLine;
            if (nDisplayDigit == 1) txtBox_Dec.Text += ((sbyte)data).ToString();
            else if (nDisplayDigit == 2) txtBox_Dec.Text += ((short)data).ToString();
            else if (nDisplayDigit == 4) txtBox_Dec.Text += ((int)data).ToString();

            txtBox_Bin.Text = CaConverter.ToBin(data, nDisplayDigit);
        }

        /// <summary>
        /// Walks bDataContent in order, building each cell value little-endian from nByteCount
        /// bytes. Example: bytes 34 12 with two bytes per cell give 0x1234. 16 rows times nColCount
        /// cells times nByteCount bytes always uses exactly 256 bytes.
        /// </summary>
        public void Table_UpdateContent()
        {
            int nIdx = 0;
            ulong data = 0;
            for (int i = 1; i <= 16; i++)
                for (int j = 1; j <= nColCount; j++)
                {
                    data = 0;
                    for (int nByte = 0; nByte < nByteCount; nByte++)
                    {
                        data += (ulong)bDataContent[nIdx] << (nByte * 8);
                        nIdx++;
                    }

                    // Colour code: all ones at the current width is white, zero is dark grey,
                    // anything else is goldenrod.
                    if (data == maxValue)
                        tableBin.TableModel.Rows[i].Cells[j].ForeColor = Color.White;
                    else if (data == 0)
                        tableBin.TableModel.Rows[i].Cells[j].ForeColor = Color.DarkGray;
                    else
                        tableBin.TableModel.Rows[i].Cells[j].ForeColor = Color.Goldenrod;
                    // Pads to the full width; for example 0x5 with four bytes per cell shows
                    // "00000005".
                    tableBin.TableModel.Rows[i].Cells[j].Text = string.Format("{0:X2}", data).PadLeft(nByteCount * 2, '0');
                }

            // Toggling the icon on each redraw makes it blink while live refresh is running.
            lab_Refresh.Visible = !lab_Refresh.Visible;
            Table_Update_Format();
        }

        int nByteCount = 1;
        int nColCount = 16;
        ulong maxValue = 0;
        string strInitData = "";
        /// <summary>
        /// Switches the grid to 1, 2 or 4 bytes per cell. It returns when the value is unchanged;
        /// otherwise it hides every data column, sets the per-width values, shows 16/nByteCount
        /// columns, resizes the cell editor and rebuilds all rows. Example: 4 gives 4 columns of 88
        /// pixels with "00000000" placeholders.
        /// </summary>
        public void Table_SetDisplayDigit(int nDigit)
        {
            try
            {
                if (nDisplayDigit == nDigit) return;
                nDisplayDigit = nDigit;

                int nDataWidth = 0;
                tableBin.TableModel.Rows.Clear();

                tableBin.ColumnModel.Columns[0].Width = 22;
                for (int i = 1; i <= 16; i++) tableBin.ColumnModel.Columns[i].Width = 0;

                // A value other than 1, 2 or 4 keeps the previous width values but still clears
                // and rebuilds the rows.
                switch (nDigit)
                {
                    case 1:
                        nByteCount = 1;
                        nDataWidth = 22;
                        maxValue = 0xFF;
                        strInitData = "00";
                        lab_Bin.Text = "7    3";
                        break;

                    case 2:
                        nByteCount = 2;
                        nDataWidth = 44;
                        maxValue = 0xFFFF;
                        strInitData = "0000";
                        lab_Bin.Text = "15   11   7    3";
                        break;

                    case 4:
                        nByteCount = 4;
                        nDataWidth = 88;
                        maxValue = 0xFFFFFFFF;
                        strInitData = "00000000";
                        lab_Bin.Text = "31   27   23   19   15   11   7    3";
                        break;
                }

                nColCount = 16 / nByteCount;
                ((TextBox)((HexCellEditor)colModelBin.GetCellEditor("TEXT")).HexEdit).MaxLength = nByteCount * 2;
                for (int i = 1; i <= nColCount; i++)
                    tableBin.ColumnModel.Columns[i].Width = nDataWidth;

                Table_CreateTable(tableBin);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
        #endregion

        #region timer event
        /// <summary>
        /// Timers only raise flags; the worker does the hardware access on its next pass.
        /// </summary>
        private void timerLoop_Tick(object sender, EventArgs e)
        {
            bExec_CmdList = true;
        }

        private void timerGetData_Tick(object sender, EventArgs e)
        {
            bExec_GetData = true;
        }
        #endregion

        #region Event - Info

        /// <summary>
        /// Turns the selected text back into the action enum for the current chip; the next Execute
        /// click runs it.
        /// </summary>
        private void cboBox_InfoType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (regMap.Chip)
                {
                    case ChipType.RegAddr_1:
                        action_RegAddr1B = (Action_RegAddr1B)EnumUtil.GetEnumObj(typeof(Action_RegAddr1B), cboBox_InfoType.Text, false);
                        break;
                    case ChipType.EJ732:
                        action_EJ732 = (Action_EJ732)EnumUtil.GetEnumObj(typeof(Action_EJ732), cboBox_InfoType.Text, false);
                        break;
                    case ChipType.EJ899:
                        action_EJ899 = (Action_EJ899)EnumUtil.GetEnumObj(typeof(Action_EJ899), cboBox_InfoType.Text, false);
                        break;
                    case ChipType.ALRATRO:
                        action_ALRATRO = (Action_ALRATRO)EnumUtil.GetEnumObj(typeof(Action_ALRATRO), cboBox_InfoType.Text, false);
                        break;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Copies the chosen range into the read controls: its start, formatted to the current
        /// address width, and its length nEnd + 1 - nStart. Example: 8100-81FF gives "8100" and
        /// 256. Ranges from Add_RegRange never exceed one page, so the length stays within 1..256.
        /// </summary>
        private void cboBox_RegType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!bLoadOk) return;
                if (cboBox_RegType.SelectedValue == null) return;

                RegCategory regCat = (RegCategory)cboBox_RegType.SelectedValue;
                // Setting the text fires hexEdit_ReadStartAddr_TextChanged, which updates
                // nRead_Addr; setting the length fires the handler that updates nRead_Len.
                if (hexEdit_ReadStartAddr.MaxLength == 2)
                    hexEdit_ReadStartAddr.Text = string.Format("{0:X2}", regCat.nStart);
                else if (hexEdit_ReadStartAddr.MaxLength == 4)
                    hexEdit_ReadStartAddr.Text = string.Format("{0:X4}", regCat.nStart);
                else if (hexEdit_ReadStartAddr.MaxLength == 8)
                    hexEdit_ReadStartAddr.Text = string.Format("{0:X8}", regCat.nStart);
                numUD_ReadLen.Value = regCat.nEnd + 1 - regCat.nStart;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Parses the start address only when every digit is present. For example, with MaxLength
        /// 4, typing "81" keeps the previous nRead_Addr.
        /// </summary>
        private void hexEdit_ReadStartAddr_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (hexEdit_ReadStartAddr.Text.Length != hexEdit_ReadStartAddr.MaxLength) return;
                nRead_Addr = UInt32.Parse(hexEdit_ReadStartAddr.Text, System.Globalization.NumberStyles.HexNumber);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Mirrors the length control into nRead_Len for the worker thread.
        /// </summary>
        private void numUD_ReadLen_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                nRead_Len = (int)numUD_ReadLen.Value;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// The worker runs the action selected in cboBox_InfoType on its next pass.
        /// </summary>
        private void btnGetInfo_Click(object sender, EventArgs e)
        {
            bExec_GetInfo = true;
        }

        #endregion

        #region Event - CmdList

        /// <summary>
        /// When Loop is turned on with Log checked, this closes any previous writer and opens
        /// Cmd_&lt;chip&gt;_&lt;yyyyMMdd_HHmmss&gt;.csv in CaUtil.LogDirectory with AutoFlush, so
        /// each line reaches the file as it is written. It then locks the interval and Log controls
        /// while looping and starts or stops timerLoop.
        /// </summary>
        private void chkBox_Loop_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkBox_Log.Checked && chkBox_Loop.Checked)
                {
                    if (swCmdLog != null)
                    {
                        swCmdLog.Close();
                    }

                    string sChip = regMap.Chip.ToString();
                    if (sChip.Length == 0) sChip = CtrlIndex.ToString();

                    swCmdLog = new StreamWriter(CaUtil.LogDirectory + string.Format("Cmd_{0}_{1}.csv", sChip, DateTime.Now.ToString("yyyyMMdd_HHmmss")));
                    swCmdLog.AutoFlush = true;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
            numUD_LoopInterval.Enabled = !chkBox_Loop.Checked;
            chkBox_Log.Enabled = !chkBox_Loop.Checked;
            // The interval is taken at the moment Loop is toggled, which is why its control is
            // disabled while looping.
            timerLoop.Interval = (int)numUD_LoopInterval.Value;
            timerLoop.Enabled = chkBox_Loop.Checked;
        }

        /// <summary>
        /// Runs the selected tab once and switches the source back to page mode.
        /// </summary>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            IsFileCmd = false;
            bExec_CmdList = true;
            SetLoopText();
        }

        /// <summary>
        /// Loads the whole file as one command text and runs it in file mode. A missing path does
        /// nothing. File mode stays on, so Loop and Ctrl+D repeat the file until Execute is
        /// clicked.
        /// </summary>
        private void btn_PathExec_Click(object sender, EventArgs e)
        {
            try
            {
                if (!File.Exists(cboBox_Path.Text)) return;

                StreamReader sr = File.OpenText(cboBox_Path.Text);
                strFileCmd = sr.ReadToEnd();
                sr.Close();

                IsFileCmd = true;
                bExec_CmdList = true;
                SetLoopText();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        #endregion


        #region Event - Table

        /// <summary>
        /// Ignored during loading; afterwards the grid is rebuilt with the new width and shows
        /// placeholders until the next read.
        /// </summary>
        private void cboBoxDisplayDigit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!bLoadOk) return;
                Table_SetDisplayDigit(int.Parse(cboBoxDisplayDigit.Text));
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Moves the start address back one page, keeping the digit width of the chip. Example:
        /// "8100" becomes "8000". The grid is not read again until Snapshot or the refresh timer
        /// runs.
        /// </summary>
        private void btn_Previous_Click(object sender, EventArgs e)
        {
            int len = GetRegLen();
            if (len == 1) hexEdit_ReadStartAddr.Text = (UInt32.Parse(hexEdit_ReadStartAddr.Text, System.Globalization.NumberStyles.HexNumber) - 0x100).ToString("X2");
            else if (len == 2) hexEdit_ReadStartAddr.Text = (UInt32.Parse(hexEdit_ReadStartAddr.Text, System.Globalization.NumberStyles.HexNumber) - 0x100).ToString("X4");
            else if (len == 4) hexEdit_ReadStartAddr.Text = (UInt32.Parse(hexEdit_ReadStartAddr.Text, System.Globalization.NumberStyles.HexNumber) - 0x100).ToString("X8");
        }

        /// <summary>
        /// Moves the start address forward one page; example "8100" becomes "8200".
        /// </summary>
        private void btn_Next_Click(object sender, EventArgs e)
        {
            int len = GetRegLen();
            if (len == 1) hexEdit_ReadStartAddr.Text = (UInt32.Parse(hexEdit_ReadStartAddr.Text, System.Globalization.NumberStyles.HexNumber) + 0x100).ToString("X2");
            else if (len == 2) hexEdit_ReadStartAddr.Text = (UInt32.Parse(hexEdit_ReadStartAddr.Text, System.Globalization.NumberStyles.HexNumber) + 0x100).ToString("X4");
            else if (len == 4) hexEdit_ReadStartAddr.Text = (UInt32.Parse(hexEdit_ReadStartAddr.Text, System.Globalization.NumberStyles.HexNumber) + 0x100).ToString("X8");
        }

        /// <summary>
        /// Requests a single grid read.
        /// </summary>
        private void btn_Snapshot_Click(object sender, EventArgs e)
        {
            bExec_GetData = true;
        }

        /// <summary>
        /// Toggles live refresh. Stopping also shows the refresh icon again, because
        /// Table_UpdateContent may have left it hidden.
        /// </summary>
        private void btn_Start_Click(object sender, EventArgs e)
        {
            try
            {
                if (timerGetData.Enabled)
                {
                    timerGetData.Enabled = false;
                    btn_Start.Text = "Start";
                    lab_Refresh.Visible = true;
                }
                else
                {
                    btn_Start.Text = "Stop";
                    timerGetData.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
        #endregion

        #region Event - cboBox

        /// <summary>
        /// Lets the user pick a command file into cboBox_Path.
        /// </summary>
        private void btn_PathSel_Click(object sender, EventArgs e)
        {
            CaUtil.AdjUI_OpenFile("files All files (*.*)|*.*", cboBox_Path);
        }

        #endregion

        /// <summary>
        /// Ctrl+D runs whichever source IsFileCmd currently selects, without changing it.
        /// </summary>
        private void tabCtrl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.D)
            {
                bExec_CmdList = true;
            }
        }

        #region Table Hex Edit

        /// <summary>
        /// One hex editor shared by every data cell; Initiate_UI registers it and
        /// Table_SetDisplayDigit resizes it.
        /// </summary>
        HexCellEditor cellEditor = new HexCellEditor();
        private void tableBin_CellGotFocus(object sender, CellFocusEventArgs e)
        {
            try
            {
                // Passes the cell's bottom-left corner as tooltip coordinates.
                Table_Update_CellGotFocus(tableBin, e.Row, e.Column, e.CellRect.X, e.CellRect.Y + e.CellRect.Height);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Editing from the keyboard works only while live refresh is on. A hex key starts editing
        /// the focused cell and pastes that digit: Keys.C pastes "C", D7 pastes "7" and NumPad3
        /// pastes "3".
        /// </summary>
        private void tableBin_CellKeyDown(object sender, CellKeyEventArgs e)
        {
            try
            {
                if (!timerGetData.Enabled) return;

                if (e.KeyCode >= Keys.A && e.KeyCode <= Keys.F)
                {
                    tableBin.EditCell(tableBin.FocusedCell);
                    cellEditor.HexEdit.Paste(e.KeyCode.ToString());
                }
                else if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)
                {
                    tableBin.EditCell(tableBin.FocusedCell);
                    cellEditor.HexEdit.Paste((e.KeyCode - Keys.D0).ToString());
                }
                else if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
                {
                    tableBin.EditCell(tableBin.FocusedCell);
                    cellEditor.HexEdit.Paste((e.KeyCode - Keys.NumPad0).ToString());
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Rebuilds the register's low address byte from the first character of the row label and
        /// the last character of the column header. Example: row "30" and header "0302" give 0x32.
        /// The edited text is padded to nByteCount*2 digits and one byte write per byte is queued
        /// on the page of nRead_Addr, highest address first. Example: "ABCD" at page 0x8100 writes
        /// 0x8133 = AB and 0x8132 = CD.
        /// </summary>
        private void tableBin_EditingStopped(object sender, CellEditEventArgs e)
        {
            try
            {
                string str = tableBin.TableModel.Rows[0].Cells[tableBin.FocusedCell.Column].Text;
                str = str.Substring(str.Length - 1, 1);
                str = tableBin.TableModel.Rows[tableBin.FocusedCell.Row].Cells[0].Text.Substring(0, 1) + str;

                byte regAddr = byte.Parse(str, System.Globalization.NumberStyles.HexNumber);
                str = cellEditor.HexEdit.Text;
                while (str.Length < nByteCount * 2) str = "0" + str;

                for (int i = 0; i < nByteCount; i++)
                {
                    RegItem rItem = new RegItem();
                    // Offset nByteCount - 1 - i puts the first digit pair at the highest address,
                    // matching the little-endian way Table_UpdateContent builds cell values.
                    rItem.Addr = (UInt32)((((nRead_Addr & 0xFFFFFF00) + regAddr)) + nByteCount - 1 - i);
                    rItem.Value = byte.Parse(str.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
                    regUpdateList.Enqueue(rItem);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        #endregion

    }
}

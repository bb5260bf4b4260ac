/*
 * Debug panel for EJ9x3 chips in which the UI thread only records requests in flags, fields and a
 * queue, while the single loop in bgWorker_DoWork, started from Initiate_UI, does the device
 * traffic for the table and for the one-shot jobs. Buttons store action_EJ9x3 and raise
 * bExec_GetInfo for the OTP and MTP jobs that Thread_Action dispatches; Send_PD_Message is the
 * exception and runs directly on the UI thread from btn_PdEvent_Click. Snapshot, timerGetData and
 * pending cell writes raise bExec_GetData, so Thread_EJ9x3_GetData reads 256 bytes from
 * u16StartAddr into bDataContent and marshals Table_UpdateContent back to the UI. Edited cells
 * become per-byte RegItem entries on regUpdateList, which Thread_UpdateReg writes before the next
 * read. Table_SetDisplayDigit rebuilds the grid whenever the byte grouping changes.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.ComponentModel;
using System.Collections.Concurrent;
using DrateTo.Hardware;
using DrateTo.Util;
using DrateTo.FunHwSetting;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using XPTable.Models;
using XPTable.Editors;

namespace DrateTo.FunEmarker
{
    public partial class UC_DBG : UserControl
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Static, so every UC_DBG instance shares this one device object; the register, I2C and CC
        /// calls in this class go through it.
        /// </summary>
        public static DevCyneRo dev = new DevCyneRo();

        /// <summary>
        /// Set to this in the constructor; code running on the worker thread uses it as the target
        /// of SafeInvoke so UI changes happen on the UI thread.
        /// </summary>
        private UC_DBG instance = null;

        /// <summary>
        /// Parsed from cboBox_ChipSelect; Hestia means one-byte I2C register addresses and disables
        /// page stepping, other types use two-byte addresses.
        /// </summary>
        private EJ9x3_ChipType chipSel;
        /// <summary>
        /// CC routes table reads and writes through the Em_RegOp calls; any other value uses raw
        /// I2C transfers to I2C_SlaveAddr.
        /// </summary>
        private EJ9x3_AccessPath accSel;
        /// <summary>
        /// Failure text set by the helper routines and printed by the Task_ methods on their L1
        /// failure path.
        /// </summary>
        private string strError;
        /// <summary>
        /// The one-shot job Thread_Action runs next; each button sets it before raising
        /// bExec_GetInfo.
        /// </summary>
        private Action_EJ9x3 action_EJ9x3;

        /// <summary>
        /// Stays false until the constructor finishes, so the SelectedIndex assignment inside
        /// Initiate_UI returns early in cboBoxDisplayDigit_SelectedIndexChanged instead of
        /// rebuilding the table.
        /// </summary>
        private bool bLoadOk = false;
        /// <summary>
        /// Default slave address; hexEdit_I2C_TextChanged replaces it whenever the field holds
        /// valid hex.
        /// </summary>
        private byte I2C_SlaveAddr = 0xC0;
        /// <summary>
        /// Passed to every I2CM_ExecTask call; no control in this class changes it.
        /// </summary>
        private ushort I2C_Clock = 100;

        /// <summary>
        /// Base address of the 256-byte window shown in the table; its high byte also forms the
        /// write address of an edited cell.
        /// </summary>
        private ushort u16StartAddr = 0x000;
        /// <summary>
        /// When false, Task_CC_MTP_Dump moves the second 256-byte block to the front of the image
        /// and zeroes the block after it before saving.
        /// </summary>
        private bool bDumpAll = false;
        /// <summary>
        /// Path chosen in CC_MTP_Dump; an empty result means the dialog was cancelled and no dump
        /// is queued.
        /// </summary>
        private string strFileName = "";

        /// <summary>
        /// Scratch buffers reused by the I2C helpers, which are reached only from the worker loop;
        /// each call fills just the leading bytes it passes as the write length.
        /// </summary>
        private byte[] I2CM_ExecTask_WriteBuf = new byte[300];
        private byte[] I2CM_ExecTask_ReadBuf = new byte[300];

        /// <summary>
        /// Raised by a button to run action_EJ9x3 once; the worker clears it only after
        /// Thread_Action returns.
        /// </summary>
        private bool bExec_GetInfo = false;
        /// <summary>
        /// Set by the timer tick, Snapshot or a pending register write; the worker performs one
        /// table read and then clears it.
        /// </summary>
        private bool bExec_GetData = false;
        private bool bExec_Monitor = false;

        /// <summary>
        /// Mirrors chkBox_SOP2 and is passed to every Em_RegOp call.
        /// </summary>
        private bool IsSop2 = false;

        /// <summary>
        /// Bytes per table cell (1, 2 or 4); starts at 0 so the first Table_SetDisplayDigit(1) call
        /// is not skipped by its equality check.
        /// </summary>
        private int nDisplayDigit = 0; //Table 顯示型態 

        #region OTP-I2C

        /// <summary>
        /// Offset and data are captured when Write OTP is clicked, so editing the fields later does
        /// not change a queued write.
        /// </summary>
        private byte OTP_Offset = 0x00;
        private byte[] OTP_Data = null;

        #endregion

        #region Thread Control

        /// <summary>
        /// A concurrent queue because cell edits are enqueued on the UI thread and drained by the
        /// worker thread.
        /// </summary>
        private ConcurrentQueue<RegItem> regUpdateList = new ConcurrentQueue<RegItem>();

        #endregion

        #region Table

        /// <summary>
        /// Background of the header row and header column; Table_Update_CellGotFocus restores it
        /// before highlighting the focused row and column.
        /// </summary>
        Color BkColor = System.Drawing.Color.FromArgb(24, 80, 137); //18 50 89
        /// <summary>
        /// Row and column of the last focused data cell, used by Table_Update_Format; both are -1
        /// until a data cell gets focus.
        /// </summary>
        int nRowFocus = -1;
        int nColFocus = -1;
        /// <summary>
        /// Raw bytes of the current window: index n holds the value at address u16StartAddr + n.
        /// </summary>
        byte[] bDataContent = new byte[256];

        /// <summary>
        /// A single hex editor serves every cell; its MaxLength is kept at nByteCount * 2 digits.
        /// </summary>
        XPTable.Editors.HexCellEditor cellEditor = new XPTable.Editors.HexCellEditor();

        /// <summary>
        /// After Table_SetDisplayDigit, nByteCount * nColCount is 16 in each case (1*16, 2*8, 4*4),
        /// so each row covers one 16-byte line.
        /// </summary>
        int nByteCount = 1;
        int nColCount = 16;

        /// <summary>
        /// The all-ones value of the current cell width, used to colour cells; strInitData is the
        /// text of an empty cell.
        /// </summary>
        UInt64 maxValue = 0;
        string strInitData = "";

        #endregion

        #region Monitor

        // 監控用
        List<ushort> monitorList = new List<ushort>();
        object objMonitor = new object();

        #endregion

        ////
        //// UC_DBG
        ////
        public UC_DBG()
        {
            InitializeComponent();

            // Must be set before Initiate_UI, which starts the worker that dereferences instance.
            instance = this;

            Initiate_UI();

            // nDisplayDigit is still 0 here, so this clears the rows Initiate_UI built and
            // rebuilds them in one-byte mode.
            Table_SetDisplayDigit(1);

            // From here on, changes to cboBoxDisplayDigit rebuild the table.
            bLoadOk = true;
        }

        private void UC_DBG_Load(object sender, EventArgs e)
        {
            // Toggles Scrollable on and then off after load; the final state matches the designer
            // value.
            tableBin.Scrollable = true;
            tableBin.Scrollable = false;
        }

        private void Initiate_UI()
        {
            try
            {
                IsSop2 = chkBox_SOP2.Checked;

                // The combo boxes are filled before their text is parsed back into chipSel and
                // accSel below.
                CaUtil.AdjUI_ComboBox_FillEnum(EJ9x3_ChipType.Poseidon, cboBox_ChipSelect);
                CaUtil.AdjUI_ComboBox_FillEnum(EJ9x3_AccessPath.CC, cboBox_AccessPath);

                CaUtil.AdjUI_ComboBox_FillEnum(PD_EVT.SOP_DP_CE_NEAR, cboBox_PdEvent);

                chipSel = (EJ9x3_ChipType)EnumUtil.GetEnumObj(typeof(EJ9x3_ChipType), cboBox_ChipSelect.Text);
                accSel = (EJ9x3_AccessPath)EnumUtil.GetEnumObj(typeof(EJ9x3_AccessPath), cboBox_AccessPath.Text);

                hexEdit_I2C.Text = I2C_SlaveAddr.ToString("X2");

                #region Register
                // Fires cboBoxDisplayDigit_SelectedIndexChanged, which returns at once because
                // bLoadOk is still false.
                cboBoxDisplayDigit.SelectedIndex = 0;

                // The track bar counts 100 ms steps: the designer default of 2 gives 200 ms, and
                // its range 1..50 spans 100 ms to 5 s.
                lab_AccessIntrlValue.Text = string.Format("{0} ms", trackBar_AccessIntrl.Value * 100);
                timerGetData.Interval = trackBar_AccessIntrl.Value * 100;

                #region Table

                // Two hex digits fit the initial one-byte mode; Table_SetDisplayDigit widens this
                // for larger cells.
                cellEditor.HexEdit.MaxLength = 2;
                colModelBin.SetCellEditor("TEXT", cellEditor);

                tableBin.TableModel.Rows.Clear();
                // All 17 columns start at 22 px, the label column and the 16 data columns.
                tableBin.ColumnModel.Columns[0].Width = 22;

                for (int i = 1; i <= 16; i++)
                    tableBin.ColumnModel.Columns[i].Width = 22;

                Table_CreateTable(tableBin);

                // Scrolling is off, so the control is sized to exactly the visible columns and
                // rows plus 3 pixels.
                tableBin.Size = new Size(colModelBin.Columns.VisibleColumnsWidth + 3, tableBin.TotalRowAndHeaderHeight + 3);

                #endregion
                #endregion

                // Resets the request flags and the timer before the worker starts, so its first
                // pass finds nothing to do.
                ReInitiate_UI();

                // Starts bgWorker_DoWork, whose loop has no exit condition and runs for the life
                // of the control.
                bgWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Drops any pending one-shot job, pending table read and queued cell writes, and stops
        /// periodic polling.
        /// </summary>
        public void ReInitiate_UI()
        {
            bExec_GetInfo = false;
            bExec_GetData = false;

            regUpdateList.Clear();

            btn_Start.Text = "Start";
            lab_Refresh.Visible = true;
            timerGetData.Enabled = false;
        }

        public void Update_StartAddr()
        {
            // Callers run this before each read request, so the worker reads the address currently
            // shown.
            u16StartAddr = ushort.Parse(this.hexEdit_ReadStartAddr.Text, System.Globalization.NumberStyles.HexNumber);
        }

        #region Mtp Dump

        /// <summary>
        /// Asks for the save path first; cancelling leaves the flag untouched, otherwise mode and
        /// path are stored before bExec_GetInfo is raised so the worker sees both.
        /// </summary>
        public void CC_MTP_Dump(bool IsAll)
        {
            bDumpAll = IsAll;

            strFileName = CaUtil.File_GetSaveFileName("bin files (*.bin)|*.bin|All files (*.*)|*.*", "");

            if (strFileName.Length == 0)
                return;

            action_EJ9x3 = Action_EJ9x3.CC_MTP_Dump;

            bExec_GetInfo = true;
        }

        #endregion

        #region PD Event

        public bool PD_Event_SOP_USB3()
        {
            return true;
        }

        public bool PD_Event_SOP_USB4()
        {
            return true;
        }

        /// <summary>
        /// Loads the emarker SOP receive-message registers with fixed header and payload bytes; it
        /// stops at the first failed RegWrite and returns false, leaving the bytes written so far
        /// in place.
        /// </summary>
        public bool PD_Event_SOP_TBT()
        {
            #region Emarker SOP RX Message
            if (!RegWrite(0x8344, 0x6F)) return false; //SOP RX Msg Data1 |SOP BIST Mode | Data Role | Reserved | Port Power Role | USB PD Rev front[7:6] | Cable Plug | Msg ID |
            if (!RegWrite(0x8345, 0x02)) return false; //SOP RX Msg Data2 |Reserved| USB PD Rev end[5:4] | # of DO = 4. [3:0]|
            if (!RegWrite(0x830C, 0x04)) return false; //RX MSG0 Header(RX VDM SOP) |
            if (!RegWrite(0x830D, 0x81)) return false; //RX MSG0 Discover ID Product |
            if (!RegWrite(0x830E, 0x87)) return false; //RX MSG0 Discover ID Cable |
            if (!RegWrite(0x830F, 0x80)) return false; //RX MSG0 Discover ID UFP VDO |
            if (!RegWrite(0x8310, 0x01)) return false; //RX MSG1 SoP/SoP1 RX_SOP1 Discover SVIDs Header(RX VDM SOP) | 
            if (!RegWrite(0x8311, 0x00)) return false; //RX MSG1 Payload dataObj#3 U16-1 |
            if (!RegWrite(0x8312, 0x03)) return false; //RX MSG1 Payload dataObj#3 U16-2 |
            if (!RegWrite(0x8313, 0x00)) return false; //RX MSG1 Payload dataObj#3 U16-3 |
            #endregion

            return true;
        }

        public bool PD_Event_SOP_DP_CE_NEAR()
        {
            return true;
        }

        public bool PD_Event_SOP_DP_CE_FAR()
        {
            return true;
        }

        /// <summary>
        /// Uses the same register block as PD_Event_SOP_TBT with different bytes; IsD changes only
        /// the byte written to 0x8311.
        /// </summary>
        public bool PD_Event_SOP_DP(bool IsD)
        {
            #region Emarker SOP RX Message
            if (!RegWrite(0x8344, 0x6f)) return false; //SOP RX Msg Data1 |SOP BIST Mode | Data Role | Reserved | Port Power Role | USB PD Rev front[7:6] | Cable Plug | Msg ID |
            if (!RegWrite(0x8345, 0x02)) return false; //SOP RX Msg Data2 |Reserved| USB PD Rev end[5:4] | # of DO = 4. [3:0]|
            if (!RegWrite(0x830C, 0x11)) return false; //RX MSG0 Header(RX VDM SOP)  |
            if (!RegWrite(0x830D, 0x81)) return false; //RX MSG0 Discover ID Product |
            if (!RegWrite(0x830E, 0x01)) return false; //RX MSG0 Discover ID Cable |
            if (!RegWrite(0x830F, 0xFF)) return false; //RX MSG0 Discover ID UFP VDO |
            if (!RegWrite(0x8310, 0x06)) return false; //RX MSG1 SoP/SoP1 RX_SOP Discover SVIDs Header(RX VDM SOP) |
            if (!RegWrite(0x8311, (byte)(IsD ? 0x08 : 0x04))) return false; //RX MSG1 Payload dataObj#3 U16-0 | 0x04_4Pin / 0x08_2Pin
            if (!RegWrite(0x8312, 0x00)) return false; //RX MSG1 Payload dataObj#3 U16-1 |
            if (!RegWrite(0x8313, 0x00)) return false; //RX MSG1 Payload dataObj#3 U16-2 |
            #endregion

            return true;
        }

        public bool PD_Event_SOP_DP_D_FAR()
        {
            return true;
        }

        public bool PD_Event_SOP1_TBT()
        {
            return true;
        }

        public bool PD_Event_SOP1_DP_CE_NEAR()
        {
            return true;
        }

        public bool PD_Event_SOP1_DP_CE_FAR()
        {
            return true;
        }

        public bool PD_Event_SOP1_DP_D_NEAR()
        {
            return true;
        }

        public bool PD_Event_SOP1_DP_D_FAR()
        {
            return true;
        }

        /// <summary>
        /// Saves two bits of 0x8092 and clears them, enables store-and-forward, clears the flags,
        /// loads the chosen message, writes 0x01 to 0x834F, waits 100 ms and restores the saved
        /// bits.
        /// </summary>
        public bool Send_PD_Message(PD_EVT evt)
        {
            byte bData = 0;
            byte bKeep = 0;

            if (!RegRead(0x8092, ref bData)) return false; //Record Pre DisableSOP & DisableCableReset status

            // Keeps only bits 0 and 1: a read of 0x5A gives bKeep = 0x02.
            bKeep = (byte)(bData & 0x03);

            // With mask 0x03 and value 0, only those two bits change and the rest of 0x8092 is
            // kept.
            if (!RegUpdate(0x8092, 0x03, 0x00)) return false; //Clear Pre DisableSOP & DisableCableReset status

            if (!RegUpdate(0x809A, 0x04, (byte)(1 << 2))) return false; //Set SOP Store&Forward Enable
            if (!RegWrite(0x835C, 0xFF)) return false; //Clear All SOP Received Flags
            if (!RegWrite(0x835D, 0x03)) return false; //Clear All Error flags

            // Events without a case here load no message but still reach the write to 0x834F
            // below.
            switch (evt)
            {
                case PD_EVT.SOP_TBT: //USB2 Pass-through Entry (VDM)
                    if (!PD_Event_SOP_TBT()) return false;
                    break;
                case PD_EVT.SOP_DP_CE_NEAR:
                    if (!PD_Event_SOP_DP(false)) return false;
                    break;
                case PD_EVT.SOP_DP_D_NEAR:
                    if (!PD_Event_SOP_DP(true)) return false;
                    break;
            }
            // Reached only after every earlier step succeeded; an earlier failure returns before
            // this write and before 0x8092 is restored.
            if (!RegWrite(0x834F, 0x01)) return false;

            // Blocks the calling thread, which is the UI thread when the call comes from
            // btn_PdEvent_Click.
            System.Threading.Thread.Sleep(100);

            // Writes back only the two saved bits, again under mask 0x03.
            if (!RegUpdate(0x8092, 0x03, bKeep)) return false;

            return true;
        }
        #endregion

        /// <summary>
        /// Builds 17 rows: row 0 is the header, and rows 1..16 hold data with a row label in column
        /// 0.
        /// </summary>
        private void Table_CreateTable(Table table)
        {
            string strData = "";

            for (int i = 0; i <= 16; i++)
            {
                Row ltr = new Row();

                if (i == 0)
                {
                    // The header row has nColCount + 1 cells, one label cell and one cell per
                    // visible column.
                    for (int j = 0; j <= nColCount; j++)
                    {
                        if (j == 0)
                        {
                            ltr.Cells.Add(new Cell("00"));
                            ltr.Cells[j].ForeColor = System.Drawing.Color.LightBlue;
                        }
                        else
                        {
                            strData = "";
                            for (int k = 0; k < nByteCount; k++)
                            {
                                // Lists the byte offsets of a cell highest first; with nByteCount
                                // = 4 and j = 2, k = 0..3 give 7, 6, 5, 4, so the text is
                                // "07060504".
                                strData += string.Format("{0:X2}", (j - 1) * nByteCount + (nByteCount - k - 1));
                            }

                            ltr.Cells.Add(new Cell(strData));
                            ltr.Cells[j].ForeColor = System.Drawing.Color.LightBlue;
                            ltr.Cells[j].BackColor = BkColor;
                        }

                        ltr.Cells[j].Editable = false;
                    }
                }
                else
                {
                    // Data rows always get 17 cells; the columns past nColCount stay hidden
                    // because Table_SetDisplayDigit gives them width 0.
                    for (int j = 0; j <= 16; j++)
                    {
                        if (j == 0)
                        {
                            // Label is the row's base offset: row i = 3 gives (3 - 1) << 4 = 0x20,
                            // shown as "20".
                            ltr.Cells.Add(new Cell(string.Format("{0:X2}", (i - 1) << 4)));
                            ltr.Cells[j].ForeColor = System.Drawing.Color.LightBlue;
                            ltr.Cells[j].BackColor = BkColor;
                            ltr.Cells[j].Editable = false;
                        }
                        else
                        {
                            // New data cells show the zero text of the current width until the
                            // next read fills them.
                            ltr.Cells.Add(new Cell(strInitData));
                            ltr.Cells[j].ForeColor = System.Drawing.Color.White;
                        }
                    }
                }

                table.TableModel.Rows.Add(ltr);
            }

        }

        /// <summary>
        /// Clears every header highlight first, then, for a data cell, darkens its row and column
        /// headers and writes its byte offset into the corner cell.
        /// </summary>
        private void Table_Update_CellGotFocus(Table table, int rowIdx, int colIdx, int nToolTipX, int nToolTipY)
        {
            table.TableModel.Rows[0].Cells[0].Text = "";

            for (int cur_col = 1; cur_col < tableBin.ColumnModel.Columns.Count; cur_col++)
                if (table.TableModel.Rows[0].Cells[cur_col] != null)
                    table.TableModel.Rows[0].Cells[cur_col].BackColor = BkColor;

            for (int cur_row = 1; cur_row < tableBin.TableModel.Rows.Count; cur_row++)
                table.TableModel.Rows[cur_row].Cells[0].BackColor = BkColor;

            // Header cells hold no value, so focusing one only clears the highlights.
            if (rowIdx == 0 || colIdx == 0) return;

            if (table.TableModel.Rows[rowIdx].Cells[0] != null)
                table.TableModel.Rows[rowIdx].Cells[0].BackColor = System.Drawing.Color.DarkBlue;

            if (table.TableModel.Rows[0].Cells[colIdx] != null)
                table.TableModel.Rows[0].Cells[colIdx].BackColor = System.Drawing.Color.DarkBlue;

            int nIdx_Tmp = colIdx - 1;
            nIdx_Tmp *= nDisplayDigit;
            // Row digit followed by the byte offset in the row: in two-byte mode, row 3 and column
            // 4 give (4 - 1) * 2 = 6, so the corner shows "26".
            table.TableModel.Rows[0].Cells[0].Text = string.Format("{0:X}{1:X}", (rowIdx - 1), (nIdx_Tmp));

            nRowFocus = rowIdx;
            nColFocus = colIdx;

            // Refreshes the decimal and binary views for the newly focused cell.
            Table_Update_Format();
        }

        /// <summary>
        /// Shows the focused cell as an unsigned decimal, then as a signed value of the current
        /// width, and in binary through CaConverter.ToBin.
        /// </summary>
        public void Table_Update_Format()
        {
            if (nRowFocus < 1 && nColFocus < 1) return;

            // Example: "FF" in one-byte mode gives 255 on the first line and -1 from the sbyte
            // cast on the second.
            UInt64 iData = UInt64.Parse(tableBin.TableModel.Rows[nRowFocus].Cells[nColFocus].Text, System.Globalization.NumberStyles.HexNumber);

            txtBox_Dec.Text = iData.ToString() + Environment.NewLine;
            if (nDisplayDigit == 1)
                txtBox_Dec.Text += ((sbyte)iData).ToString();
            else if (nDisplayDigit == 2)
                txtBox_Dec.Text += ((short)iData).ToString();
            else if (nDisplayDigit == 4)
                txtBox_Dec.Text += ((Int32)iData).ToString();

            txtBox_Bin.Text = CaConverter.ToBin(iData, nDisplayDigit);
        }

        /// <summary>
        /// Rebuilds every data cell from bDataContent; 16 rows * nColCount cells * nByteCount bytes
        /// always consumes all 256 bytes in order.
        /// </summary>
        public void Table_UpdateContent()
        {
            int nIdx = 0;
            UInt64 iData = 0;

            for (int i = 1; i <= 16; i++)
            {
                for (int j = 1; j <= nColCount; j++)
                {
                    iData = 0;
                    for (int k = 0; k < nByteCount; k++)
                    {
                        // Little-endian: in two-byte mode bytes 0x34 then 0x12 give 0x1234.
                        iData += ((UInt64)bDataContent[nIdx]) << k * 8;
                        nIdx++;
                    }

                    // All-ones values are white, zero is dark grey and anything else is goldenrod.
                    if (iData == maxValue)
                        tableBin.TableModel.Rows[i].Cells[j].ForeColor = System.Drawing.Color.White;
                    else if (iData == 0)
                        tableBin.TableModel.Rows[i].Cells[j].ForeColor = System.Drawing.Color.DarkGray;
                    else
                        tableBin.TableModel.Rows[i].Cells[j].ForeColor = System.Drawing.Color.Goldenrod;

                    // PadLeft widens the text to the full cell width, e.g. 0x12 in two-byte mode
                    // becomes "0012".
                    tableBin.TableModel.Rows[i].Cells[j].Text = string.Format("{0:X2}", iData).PadLeft(nByteCount * 2, '0');
                }
            }

            // Flips the refresh icon on each update, so it blinks while polling runs.
            lab_Refresh.Visible = !lab_Refresh.Visible;

            Table_Update_Format();
        }

        /// <summary>
        /// Returns early when the width is unchanged; otherwise it hides the 16 data columns,
        /// applies the settings for 1, 2 or 4 bytes, shows the first nColCount columns and rebuilds
        /// the rows with empty values.
        /// </summary>
        public void Table_SetDisplayDigit(int nDigit)
        {
            try
            {
                if (nDisplayDigit == nDigit) return;

                nDisplayDigit = nDigit;
                int nWidth = 0;

                this.tableBin.TableModel.Rows.Clear();
                this.tableBin.ColumnModel.Columns[0].Width = 22; //第0行 寬度固定

                for (int i = 1; i <= 16; i++)
                    this.tableBin.ColumnModel.Columns[i].Width = 0;

                // The combo box offers only 1 and 4; case 2 is reached only by calling this method
                // directly.
                switch (nDigit)
                {
                    case 1:
                        nByteCount = 1;
                        nWidth = 22;
                        maxValue = 255;
                        strInitData = "00";

                        lab_Bin.Text = "7    3";

                        break;
                    case 2:
                        nByteCount = 2;
                        nWidth = 44;
                        maxValue = 65535;
                        strInitData = "0000";

                        lab_Bin.Text = "15   11   7    3";

                        break;
                    case 4:
                        nByteCount = 4;
                        nWidth = 88;
                        maxValue = 4294967295;
                        strInitData = "00000000";

                        lab_Bin.Text = "31   27   23   19   15   11   7    3";

                        break;
                }

                // Four-byte mode gives 16 / 4 = 4 visible columns of 88 px each.
                nColCount = 16 / nByteCount;

                ((XPTable.Editors.HexCellEditor)colModelBin.GetCellEditor("TEXT")).HexEdit.MaxLength = nByteCount * 2;

                for (int i = 1; i <= nColCount; i++)
                    this.tableBin.ColumnModel.Columns[i].Width = nWidth;

                // The new cells show strInitData; data appears again only after the next read.
                Table_CreateTable(tableBin);

            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void tableBin_CellGotFocus(object sender, XPTable.Events.CellFocusEventArgs e)
        {
            try
            {
                Table_Update_CellGotFocus(tableBin, e.Row, e.Column, e.CellRect.X, e.CellRect.Y + e.CellRect.Height);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Only while polling runs, a hex digit key opens the focused cell's editor and pastes that
        /// digit.
        /// </summary>
        private void tableBin_CellKeyDown(object sender, XPTable.Events.CellKeyEventArgs e)
        {
            try
            {
                if (!timerGetData.Enabled) return;

                if (e.KeyCode >= Keys.A && e.KeyCode <= Keys.F)
                {
                    tableBin.EditCell(tableBin.FocusedCell);
                    // For A–F the key name is the digit itself.
                    cellEditor.HexEdit.Paste(e.KeyCode.ToString());
                }
                else if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)
                {
                    tableBin.EditCell(tableBin.FocusedCell);
                    // Keys.D0..D9 are consecutive values, so subtracting D0 yields 0–9; the keypad
                    // keys below work the same way.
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
        /// Rebuilds the cell's byte offset from its header and row label, pads the editor text to
        /// full width and enqueues one RegItem per byte.
        /// </summary>
        private void tableBin_EditingStopped(object sender, XPTable.Events.CellEditEventArgs e)
        {
            try
            {
                string strAddr = tableBin.TableModel.Rows[0].Cells[tableBin.FocusedCell.Column].Text;
                // The header's last hex digit is the lowest byte offset covered by the column,
                // e.g. "0706" gives 6.
                strAddr = strAddr.Substring(strAddr.Length - 1, 1);
                // The row label's first digit is the row's high nibble: label "30" with column
                // digit 6 gives "36".
                strAddr = tableBin.TableModel.Rows[tableBin.FocusedCell.Row].Cells[0].Text.Substring(0, 1) + strAddr;

                byte bAddr = byte.Parse(strAddr, System.Globalization.NumberStyles.HexNumber);
                strAddr = cellEditor.HexEdit.Text;

                //數值補零
                while (strAddr.Length < nByteCount * 2)
                    strAddr = "0" + strAddr;

                for (int i = 0; i < nByteCount; i++)
                {
                    RegItem regItem = new RegItem();
                    // Text pairs go highest address first: base 0x8100, bAddr 0x36 and text "1234"
                    // in two-byte mode give 0x8137 = 0x12 and 0x8136 = 0x34.
                    regItem.Addr = (uint)((u16StartAddr & 0xFF00) + bAddr + nByteCount - 1 - i);
                    regItem.Value = byte.Parse(strAddr.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);

                    regUpdateList.Enqueue(regItem);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void grpBox_PD_EVT_Paint(object sender, PaintEventArgs e)
        {
            CaUI.Style_GrpBox_Paint(sender, e, this);
        }


        ////
        //// UI_Timer
        ////
        #region UI_Timer

        #region Monitor

        private void timerGetData_Tick(object sender, EventArgs e)
        {
            // The tick only raises the flag; the read itself runs on the worker thread.
            bExec_GetData = true;
        }

        #endregion

        #endregion

        ////
        //// UI
        ////
        #region UI

        #region BtnEx

        #endregion

        #region CheckBox

        private void chkBox_SOP2_CheckedChanged(object sender, EventArgs e)
        {
            IsSop2 = chkBox_SOP2.Checked;
        }

        #endregion

        #region Btn

        private void btn_Clear_Click(object sender, EventArgs e)
        {
            txtBox_Info.Text = "";
        }

        #endregion

        #region Label_Form_Table

        #endregion

        #region UI_ComboBox

        private void cboBox_ChipSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                chipSel = (EJ9x3_ChipType)EnumUtil.GetEnumObj(typeof(EJ9x3_ChipType), cboBox_ChipSelect.Text);

                // Poseidon uses a four-digit address starting at 0x8000; other chips use two
                // digits starting at 0x00.
                if (chipSel == EJ9x3_ChipType.Poseidon)
                {
                    hexEdit_ReadStartAddr.MaxLength = 4;
                    hexEdit_ReadStartAddr.Text = 0x8000.ToString("X4");
                }
                else
                {
                    hexEdit_ReadStartAddr.MaxLength = 2;
                    hexEdit_ReadStartAddr.Text = 0x00.ToString("X2");
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void cboBox_AccessPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            accSel = (EJ9x3_AccessPath)EnumUtil.GetEnumObj(typeof(EJ9x3_AccessPath), cboBox_AccessPath.Text);
        }

        #endregion

        #region HexEdit

        private void hexEdit_I2C_TextChanged(object sender, EventArgs e)
        {
            byte bSlaveAddr;
            // Empty or non-hex text leaves the previous slave address in place.
            if (byte.TryParse(hexEdit_I2C.Text, System.Globalization.NumberStyles.HexNumber, null, out bSlaveAddr))
                I2C_SlaveAddr = bSlaveAddr;
        }

        #endregion

        #region TrackBar

        private void trackBar_AccessIntrl_ValueChanged(object sender, EventArgs e)
        {
            // Same 100 ms per step as in Initiate_UI.
            lab_AccessIntrlValue.Text = string.Format("{0} ms", trackBar_AccessIntrl.Value * 100);
            timerGetData.Interval = trackBar_AccessIntrl.Value * 100;
        }

        #endregion

        /// <summary>
        /// Moves the window back one 256-byte page; does nothing for Hestia or when the window is
        /// already at 0x8000.
        /// </summary>
        private void btn_Previous_Click(object sender, EventArgs e)
        {
            try
            {
                if (chipSel == EJ9x3_ChipType.Hestia) return;

                ushort nAddr = ushort.Parse(this.hexEdit_ReadStartAddr.Text, System.Globalization.NumberStyles.HexNumber);
                if (nAddr == 0x8000) return;

                nAddr -= 0x100;

                hexEdit_ReadStartAddr.Text = nAddr.ToString("X4");

                Update_StartAddr();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Moves the window forward one page; 0x8200 still advances to 0x8300, but from 0x8300 the
        /// sum 0x8400 is at least 0x8309, so 0x8300 is the last page.
        /// </summary>
        private void btn_Next_Click(object sender, EventArgs e)
        {
            try
            {
                if (chipSel == EJ9x3_ChipType.Hestia) return;

                ushort nAddr = ushort.Parse(this.hexEdit_ReadStartAddr.Text, System.Globalization.NumberStyles.HexNumber);
                if (nAddr + 0x100 >= 0x8309) return;

                nAddr += 0x100;

                hexEdit_ReadStartAddr.Text = nAddr.ToString("X4");

                Update_StartAddr();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void btn_Snapshot_Click(object sender, EventArgs e)
        {
            Update_StartAddr();
            // Requests one read of the current page without starting the timer.
            bExec_GetData = true;
        }

        private void btn_Start_Click(object sender, EventArgs e)
        {
            try
            {
                Update_StartAddr();

                // Toggles polling; when stopped, the refresh icon is shown steadily instead of
                // blinking.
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

        private void cboBoxDisplayDigit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignores the index change made during construction.
                if (!bLoadOk) return;

                Table_SetDisplayDigit(int.Parse(cboBoxDisplayDigit.Text));
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void btn_PdEvent_Click(object sender, EventArgs e)
        {
            try
            {
                // Sends the message on the UI thread rather than through the worker, and reports
                // the result through MsgView.
                PD_EVT evt = (PD_EVT)EnumUtil.GetEnumObj(typeof(PD_EVT), cboBox_PdEvent.Text);

                if (!Send_PD_Message(evt))
                    MsgView.LogMsgTime(Color.Red, "Send Event Fail : {0}", evt);
                else
                    MsgView.LogMsgTime("Send Event : {0}", evt);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        #region OTP-I2C

        private void btn_EJ913D_WriteOTP_Click(object sender, EventArgs e)
        {
            OTP_Offset = byte.Parse(hexEdit_OTP_Offset.Text, System.Globalization.NumberStyles.HexNumber);
            // Both fields are parsed now, and the worker writes these stored values later.
            OTP_Data = CaConverter.HexToByteArray(hexEdit_OTP_Data.Text);

            action_EJ9x3 = Action_EJ9x3.I2C_OTP_Write;

            bExec_GetInfo = true;
        }
        private void btn_EJ913D_DumpOTP_Click(object sender, EventArgs e)
        {
            // The dump uses I2C_SlaveAddr when it runs, not when the button is clicked.
            action_EJ9x3 = Action_EJ9x3.I2C_OTP_Dump;

            bExec_GetInfo = true;
        }

        #endregion

        #region OTP-CC

        private void btn_DumpOTP_CC_Click(object sender, EventArgs e)
        {
            action_EJ9x3 = Action_EJ9x3.CC_OTP_Dump;

            bExec_GetInfo = true;
        }

        #endregion

        #region MTP-CC

        private void btn_CC_MTP_Dump_Click(object sender, EventArgs e)
        {
            // Dumps only part of the MTP image: the block at 0x100 moved to the front, with
            // bDumpAll false.
            CC_MTP_Dump(false);
        }

        private void btn_CC_MTP_Dump_All_Click(object sender, EventArgs e)
        {
            CC_MTP_Dump(true);
        }

        private void btn_CC_MTP_Erase_Click(object sender, EventArgs e)
        {
            // Erases MTP over CC; Task_CC_MTP_Erase skips the first 0x100-byte sector.
            action_EJ9x3 = Action_EJ9x3.CC_MTP_Erase;

            bExec_GetInfo = true;
        }

        #endregion

        #region MTP-I2C

        private void btn_I2C_MTP_Erase_Click(object sender, EventArgs e)
        {
            // Erases MTP over I2C; Task_I2C_MTP_Erase covers sectors 0x0100 through 0x1F00.
            action_EJ9x3 = Action_EJ9x3.I2C_MTP_Erase;

            bExec_GetInfo = true;
        }

        #endregion

        #endregion

        #region Invoke

        private void Invoke_UpdateInfo(string strInfo)
        {
            // Appends text without a line break, so callers add Environment.NewLine where needed.
            instance.SafeInvoke(() =>
            {
                instance.txtBox_Info.Text += strInfo;
            });
        }

        #endregion

        ////
        //// I2C Task
        ////
        #region I2C Task

        /// <summary>
        /// 靠I2C去讀register
        /// </summary>
        /// <param name="nAddr"></param>
        /// <param name="bData"></param>
        /// <returns></returns>
        private bool RegUtil_ReadReg(byte nAddr, ref byte bData)
        {
            // One address byte is written and one byte read back from I2C_SlaveAddr.
            I2CM_ExecTask_WriteBuf[0] = nAddr;

            if (!dev.I2CM_ExecTask(I2C_SlaveAddr, I2C_Clock, 1, 1, I2CM_ExecTask_WriteBuf, I2CM_ExecTask_ReadBuf, false))
            {
                strError = "Read Register fail";
                return false;
            }
            else
            {
                bData = I2CM_ExecTask_ReadBuf[0];
            }

            return true;
        }

        private bool RegUtil_WriteReg(byte nAddr, byte bData)
        {
            // A two-byte frame with the register address first and the value second, and no read
            // phase.
            I2CM_ExecTask_WriteBuf[0] = nAddr;
            I2CM_ExecTask_WriteBuf[1] = bData;

            if (!dev.I2CM_ExecTask(I2C_SlaveAddr, I2C_Clock, 2, 0, I2CM_ExecTask_WriteBuf, I2CM_ExecTask_ReadBuf, false))
            {
                strError = "Write Register fail";
                return false;
            }

            return true;
        }

        /// <summary>
        /// VCONN Boost Enable 
        /// </summary>
        /// <returns></returns>
        private bool VCONN_Boost_Enable()
        {
            // Read-modify-write that sets only bit 2 of 0xF046 through dev, then waits 300 ms
            // before returning.
            byte bData = 0;
            if (!dev.RegRead(0x11, 0xF046, ref bData)) return false;
            bData |= 4;
            if (!dev.RegWrite(0x11, 0xF046, bData)) return false;
            Thread.Sleep(300);

            return true;
        }

        /// <summary>
        /// VCONN_Boost_Disable
        /// </summary>
        /// <returns></returns>
        private bool VCONN_Boost_Disable()
        {
            byte bData = 0;

            if (!dev.RegRead(0x11, 0xF046, ref bData)) return false;

            // 0xFB clears bit 2 only; the wait after it is 500 ms.
            bData &= 0xFB;
            if (!dev.RegWrite(0x11, 0xF046, bData)) return false;

            Thread.Sleep(500);

            return true;
        }

        /// <summary>
        /// OTP Enable Clock 
        /// </summary>
        /// <returns></returns>
        private bool OTP_EnableClock()
        {
            byte bData = 0;

            if (!RegUtil_ReadReg(0x33, ref bData)) return false;
            // 0x77 clears bits 3 and 7 of 0x33; the 0xFD mask below clears bit 1 of 0x32.
            bData &= 0x77;

            if (!RegUtil_WriteReg(0x33, bData)) return false;

            if (!RegUtil_ReadReg(0x32, ref bData)) return false;
            bData &= 0xFD;

            if (!RegUtil_WriteReg(0x32, bData)) return false;

            return true;
        }

        /// <summary>
        /// Polls bit 0 of 0x61 with no pause between reads and returns true once it is set; after
        /// 300 ms it fails with a timeout message, and a read failure ends it at once with the read
        /// error.
        /// </summary>
        private bool OTP_CheckStatus()
        {
            byte bData = 0;

            DateTime dt = DateTime.Now;
            while (true)
            {
                if (!RegUtil_ReadReg(0x61, ref bData)) return false;

                if ((bData & 0x01) == 0x01) return true;

                if (DateTime.Now.Subtract(dt).TotalMilliseconds > 300) break;
            }

            strError = "Check Status Timeout";
            return false;
        }
        private bool I2C_MTP_RegRead(ushort nAddr,ref uint u32Data)
        {
            // Bit 15 is forced on: 0x0300 is sent as bytes 0x83, 0x00, high byte first, and then
            // four bytes are read back.
            nAddr |= 0x8000;
            I2CM_ExecTask_WriteBuf[0] = (byte)(nAddr >> 8);
            I2CM_ExecTask_WriteBuf[1] = (byte)(nAddr & 0xFF);
            if (!dev.I2CM_ExecTask(I2C_SlaveAddr, I2C_Clock, 2, 4, I2CM_ExecTask_WriteBuf, I2CM_ExecTask_ReadBuf, false))
                return false;
            u32Data = CaConverter.ToUInt32(I2CM_ExecTask_ReadBuf, 0, true);

            return true;
        }

        private bool I2C_MTP_RegWrite(ushort nAddr, uint u32Data)
        {
            // A six-byte frame: two address bytes with bit 15 set, then the four bytes
            // CaConverter.U32Data_GetBytes places at index 2.
            nAddr |= 0x8000;
            I2CM_ExecTask_WriteBuf[0] = (byte)(nAddr >> 8);
            I2CM_ExecTask_WriteBuf[1] = (byte)(nAddr & 0xFF);
            CaConverter.U32Data_GetBytes(u32Data, I2CM_ExecTask_WriteBuf, 2);
            return dev.I2CM_ExecTask(I2C_SlaveAddr, I2C_Clock, 6, 0, I2CM_ExecTask_WriteBuf, I2CM_ExecTask_ReadBuf, false);
        }

        /// <summary>
        /// Writes a fixed configuration sequence and stops at the first failed write; only the
        /// value for 0x2F0 depends on IsRead.
        /// </summary>
        private bool I2C_MTP_Init(bool IsRead)
        {
            if (!I2C_MTP_RegWrite(0x02C0, 0x00000000))
            {
                return false;
            }
            if (!I2C_MTP_RegWrite(0x02C4, 0x00000000))
            {
                return false;
            }
            if (!I2C_MTP_RegWrite(0x02C8, 0x00000014))
            {
                return false;
            }
            if (!I2C_MTP_RegWrite(0x02CC, 0x00006478))
            {
                return false;
            }
            if (!I2C_MTP_RegWrite(0x02EC, 0x2200080F))
            {
                return false;
            }
            if (!I2C_MTP_RegWrite(0x02D0, 0x0000000B))
            {
                return false;
            }
            if (IsRead)
            {
                if (!I2C_MTP_RegWrite(0x2F0, 0x0000AB10))
                {
                    return false;
                }
            }
            else
            {
                if (!I2C_MTP_RegWrite(0x2F0, 0x0000AB13))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Writes 0x2F0, 0x2D0 and 0x2EC back to their closing values in this order.
        /// </summary>
        private bool I2C_MTP_End()
        {
            if (!I2C_MTP_RegWrite(0x02F0, 0x0000AB00))
            {
                return false;
            }
            if (!I2C_MTP_RegWrite(0x02D0, 0x0000000A))
            {
                return false;
            }
            if (!I2C_MTP_RegWrite(0x02EC, 0x0200080F))
            {
                return false;
            }
            return true;
        }
        private bool I2C_MTP_Erase(ushort usAddr)
        {
            uint temp = 0;
            // The sector address fills the upper 16 bits: 0x0300 gives 0x0300000B.
            if(!I2C_MTP_RegWrite(0x02D0,((uint)usAddr << 16) | 0x0000000B))
            {
                Invoke_UpdateInfo(string.Format("Erase {0:X4} fail" + Environment.NewLine, usAddr));
                return false;
            }
            // 0x2CC is written with its upper bits set and then with the value I2C_MTP_Init used.
            if (!I2C_MTP_RegWrite(0x02CC, 0x14006478))
            {
                Invoke_UpdateInfo(string.Format("Erase {0:X4} fail" + Environment.NewLine, usAddr));
                return false;
            }
            if(!I2C_MTP_RegWrite(0x02CC,0x00006478))
            {
                Invoke_UpdateInfo(string.Format("Erase {0:X4} fail" + Environment.NewLine, usAddr));
                return false;
            }
            // Polls bit 11 of 0x300 with 1 ms pauses for at most 2000 reads; after the loop,
            // either way, the sector is logged as erased.
            for(int i=0;i<2000;i++)
            {
                if(!I2C_MTP_RegRead(0x300,ref temp))
                {
                    Invoke_UpdateInfo(string.Format("Erase {0:X4} fail" + Environment.NewLine, usAddr));
                    return false;
                }
               
                if ((temp & BIT.B32(11)) == 0)
                    break;
                Thread.Sleep(1);
            }
            Invoke_UpdateInfo(string.Format("Erase {0:X4}" + Environment.NewLine, usAddr));
            return true;
        }
        #endregion

        ////
        //// OTP
        ////
        #region OTP

        #region I2C-OTP

        private bool Task_OTP_Dump(bool IsCC = false)
        {
            // IsCC fetches all 256 bytes with one Em_RegOp_ReadOTP call; the I2C path enables the
            // OTP clock, writes 0 to 0xB1, then reads 0xB2 256 times into successive bytes.
            byte[] Otp_Data = new byte[256];
            string strInfo = "";

            if (IsCC)
            {
                if (!dev.Em_RegOp_ReadOTP(0xB0, 0, Otp_Data, 0, 256))
                    goto L1;
            }
            else
            {
                if (!OTP_EnableClock()) goto L1;

                if (!RegUtil_WriteReg(0xB1, 0x00)) goto L1;

                for (int j = 0; j < 256; j++)
                {
                    // Get OTP
                    if (!RegUtil_ReadReg(0xB2, ref Otp_Data[j])) goto L1;
                }
            }

            // First table: 16 bytes per line, labelled with the offset of the line's first byte.
            strInfo += "<< OTP >>";
            strInfo += Environment.NewLine;
            strInfo += "     00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F";
            strInfo += Environment.NewLine;
            strInfo += "----------------------------------------------------";

            for (int j = 0; j < 256; j++)
            {
                if ((j % 16) == 0)
                {
                    strInfo += Environment.NewLine;
                    strInfo += string.Format("0x{0:X2} ", j);
                }

                strInfo += string.Format("{0:X2} ", Otp_Data[j]);
            }

            strInfo += Environment.NewLine;
            strInfo += Environment.NewLine;
            strInfo += "      3 2 1 0  7 6 5 4  B A 9 8  F E D C";
            strInfo += Environment.NewLine;
            strInfo += "-----------------------------------------";

            for (int j = 0; j < 256; j += 4)
            {
                if ((j % 16) == 0)
                {
                    strInfo += Environment.NewLine;
                    // The extra "0" gives three-digit labels such as 0x010.
                    strInfo += string.Format("0x0{0:X2} ", j);
                }

                // Each group of four bytes is printed in reverse order: bytes 10 20 30 40 at j = 0
                // print "40302010", matching the "3 2 1 0" heading.
                strInfo += string.Format("{3:X2}{2:X2}{1:X2}{0:X2} ", Otp_Data[j],
                                                                      Otp_Data[j + 1],
                                                                      Otp_Data[j + 2],
                                                                      Otp_Data[j + 3]);
            }

            Invoke_UpdateInfo(strInfo);

            return true;

        // The shared failure path prints strError as set by the step that failed.
        L1:
            Invoke_UpdateInfo(strError);
            return false;
        }

        /// <summary>
        /// Enables the OTP clock, writes 0x09 to 0xB0, turns boost on and writes the offset to
        /// 0xB1, then writes each byte to 0xB3 with a status poll after each; finally boost off and
        /// 0xB0 back to 0.
        /// </summary>
        private bool Task_I2C_OTP_Write()
        {
            if (!OTP_EnableClock()) goto L1;

            if (!RegUtil_WriteReg(0xB0, 0x09)) goto L1;
            if (!VCONN_Boost_Enable()) goto L1;

            if (!RegUtil_WriteReg(0xB1, OTP_Offset)) goto L1;

            for (int j = 0; j < OTP_Data.Length; j++)
            {
                if (!RegUtil_WriteReg(0xB3, OTP_Data[j])) goto L1;

                if (!OTP_CheckStatus()) goto L1;
            }
            if (!VCONN_Boost_Disable()) goto L1;
            if (!RegUtil_WriteReg(0xB0, 0x00)) goto L1;
            Invoke_UpdateInfo("Write OTP ok");

            return true;

        // Whichever step failed, boost is turned off and 0xB0 cleared here, and the results of
        // both calls are ignored.
        L1:
            VCONN_Boost_Disable();
            RegUtil_WriteReg(0xB0, 0x00);
            Invoke_UpdateInfo(strError);
            return false;
        }
        #endregion

        #region CC-OTP

        #endregion

        #region CC-MTP

        /// <summary>
        /// Enter mode (0x01), MTP init (0x10), read 0x2000 bytes, save, MTP end (0x11), exit mode
        /// (0x02); a sector read or file failure jumps to L1 without sending the end and exit
        /// operations.
        /// </summary>
        private bool Task_CC_MTP_Dump()
        {
            ushort i;
            byte[] MtpData = new byte[0x2000];

            #region Em Register OP
            if (!dev.Em_RegOp(IsSop2, 0x01))
            {
                strError = "EnterMode fail";
            }
            else if (!dev.Em_RegOp(IsSop2, 0x10)) //MTP Init
            {
                strError = "MTP Init fail";
            }
            else
            {
                // 0x2000 / 0x100 = 32 sectors, and each lands at the buffer offset equal to its
                // address.
                for (i = 0x0000; i < 0x2000; i += 0x100)
                {
                    if (!dev.Em_RegOp_MtpSectorRead(IsSop2, i, MtpData, i))
                    {
                        strError = "MTP Read fail";
                        goto L1;
                    }
                }

                // Bytes 0x100..0x1FF are copied to 0..0xFF and 0x100..0x1FF are zeroed; the rest
                // is unchanged, so the file is still 0x2000 bytes.
                if (!bDumpAll)
                {
                    for (int j = 0; j < 256; j++)
                        MtpData[j] = MtpData[j + 256];
                    for (int j = 256; j < 512; j++)
                        MtpData[j] = 0;
                }

                #region 儲存MTP
                try
                {
                    // FileMode.Create replaces any existing file at the chosen path.
                    using (Stream SourceStream = File.Open(this.strFileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                    {
                        SourceStream.Write(MtpData, 0, MtpData.Length);
                        SourceStream.Close();
                    }
                }
                catch (Exception ex)
                {
                    log.Error(ex);
                    strError = "Save MTP fail";
                    goto L1;
                }
                #endregion

                #region End Device
                if (!dev.Em_RegOp(IsSop2, 0x11)) //Emarker MTP End
                {
                    strError = "MTP End fail";
                }
                else if (!dev.Em_RegOp(IsSop2, 0x2)) //ExitMode
                {
                    strError = "ExitMode fail";
                }
                else
                {
                    Invoke_UpdateInfo("Dump MTP ok");

                    return true;
                }
                #endregion
            }
            #endregion

        L1:
            Invoke_UpdateInfo(strError);
            return false;
        }

        /// <summary>
        /// Same enter, init, end and exit framing as the dump; it erases the 31 sectors from 0x100
        /// to 0x1F00, leaving sector 0 untouched.
        /// </summary>
        private bool Task_CC_MTP_Erase()
        {

            #region Em Register OP
            if (!dev.Em_RegOp(IsSop2, 0x01))
            {
                strError = "EnterMode fail";
            }
            else if (!dev.Em_RegOp(IsSop2, 0x10)) //MTP Init
            {
                strError = "MTP Init fail";
            }
            else
            {
                for (ushort i = 0x100; i < 0x2000; i += 0x100)
                {
                    if (!dev.Em_RegOp_MtpSectorErase(IsSop2, i, 0x100))
                    {
                        strError = "MTP Erase fail";
                        goto L1;
                    }
                }

                #region End Device
                if (!dev.Em_RegOp(IsSop2, 0x11)) //Emarker MTP End
                {
                    strError = "MTP End fail";
                }
                else if (!dev.Em_RegOp(IsSop2, 0x2)) //ExitMode
                {
                    strError = "ExitMode fail";
                }
                else
                {
                    Invoke_UpdateInfo("Erase MTP ok");

                    return true;
                }
                #endregion
            }
            #endregion

        L1:
            Invoke_UpdateInfo(strError);
            return false;
        }
        /// <summary>
        /// Erases sectors 0x0100..0x1F00 inclusive (31 sectors); I2C_MTP_End runs even after a
        /// failure, and a failed end makes the result false.
        /// </summary>
        private bool Task_I2C_MTP_Erase()
        {
            bool bRet = false;
            if (!I2C_MTP_Init(false))
                goto L1;
            for(ushort i=0x0100;i<=0x1F00;i+=0x100)
            {
                if (!I2C_MTP_Erase(i))
                    goto L1;
            }

            bRet = true;
        L1:
            if (!I2C_MTP_End())
                return false;
            return bRet;
        }
        #endregion

        #endregion

        ////
        //// Table
        ////
        #region Table
        
        private bool Table_RegRead(uint nAddr, int nLen, byte[] bData)
        {
            // The CC path ignores nLen, wraps 16 Em_RegOp_Read calls in enter and exit operations,
            // and advances the destination by 16 bytes per call.
            int nDataIdx = 0;
            int nReadLen = 0;
            int nMaxLen = DevCyneRo.RegBurst_MaxLen;
            byte[] bReadBuffer = new byte[nMaxLen];

            if (accSel == EJ9x3_AccessPath.CC)
            {
                if (!dev.Em_RegOp(IsSop2, 0x01)) return false;

                for (uint i = nAddr; i < nAddr + 0x100; i += 16)
                {
                    if (!dev.Em_RegOp_Read(IsSop2, (ushort)i, 4, bData, nDataIdx)) return false;
                    nDataIdx += 16;
                }

                if (!dev.Em_RegOp(IsSop2, 0x02)) return false;

                return true;
            }
            else
            {
                // The I2C path reads in chunks of at most RegBurst_MaxLen bytes, advancing the
                // register address and destination index by the same amount each time.
                while (nLen > 0)
                {
                    if (nLen > nMaxLen)
                    {
                        nReadLen = nMaxLen;
                    }
                    else
                    {
                        nReadLen = nLen;
                    }

                    nLen -= nReadLen;

                    #region I2C Buffer
                    // Hestia takes one address byte, only the low 8 bits; other chips take two
                    // bytes, high byte first.
                    if (chipSel == EJ9x3_ChipType.Hestia)
                    {

                        I2CM_ExecTask_WriteBuf[0] = (byte)(nAddr & 0x000000FF);

                        if (!dev.I2CM_ExecTask(I2C_SlaveAddr, I2C_Clock, 1, (ushort)nReadLen, I2CM_ExecTask_WriteBuf, bReadBuffer, false)) return false;
                    }
                    else
                    {
                        I2CM_ExecTask_WriteBuf[0] = (byte)(nAddr >> 8);
                        I2CM_ExecTask_WriteBuf[1] = (byte)(nAddr & 0x000000FF);

                        if (!dev.I2CM_ExecTask(I2C_SlaveAddr, I2C_Clock, 2, (ushort)nReadLen, I2CM_ExecTask_WriteBuf, bReadBuffer, false)) return false;
                    }

                    for (int i = 0; i < nReadLen; i++)
                        bData[nDataIdx + i] = bReadBuffer[i];
                    #endregion

                    nAddr += (uint)nReadLen;
                    nDataIdx += nReadLen;
                }
            }

            return true;
        }

        /// <summary>
        /// Writes each item separately; CC does a read-modify-write of the aligned 32-bit word
        /// inside its own enter and exit operations.
        /// </summary>
        private bool Table_RegWriteList(List<RegItem> regList)
        {
            ushort nActAddr;
            uint u32data;
            byte[] tmp = new byte[sizeof(UInt32)];

            for (int i = 0; i < regList.Count; i++)
            {
                if (accSel == EJ9x3_AccessPath.CC)
                {
                    Array.Clear(tmp, 0, sizeof(UInt32));
                    u32data = 0;
                    // Clearing the low two bits aligns the address: 0x8137 becomes 0x8134.
                    nActAddr = (ushort)((regList[i].Addr >> 2) << 2);
                    if (!dev.Em_RegOp(IsSop2, 0x01))
                        return false;

                    if (!dev.Em_RegOp_Read(IsSop2, nActAddr, 0x01, tmp, 0))
                        return false;

                    // Addr % 4 picks the byte in the word, e.g. 0x8137 replaces tmp[3]; the other
                    // three bytes keep the values just read.
                    tmp[regList[i].Addr % 4] = regList[i].Value;
                    u32data = CaConverter.ToUInt32(tmp, 0, true);

                    if (!dev.Em_RegOp_Write(IsSop2, nActAddr, u32data))
                        return false;

                    if (!dev.Em_RegOp(IsSop2, 0x02)) return false;
                }
                else
                {
                    #region I2C Buffer
                    // Hestia gets a two-byte frame (low address byte and value), other chips a
                    // three-byte frame with the high address byte first.
                    if (chipSel == EJ9x3_ChipType.Hestia)
                    {
                        I2CM_ExecTask_WriteBuf[0] = (byte)(regList[i].Addr & 0x000000FF);
                        I2CM_ExecTask_WriteBuf[1] = (byte)(regList[i].Value & 0xFF);

                        if (!dev.I2CM_ExecTask(I2C_SlaveAddr, I2C_Clock, 2, 0, I2CM_ExecTask_WriteBuf, I2CM_ExecTask_ReadBuf, false)) return false;
                    }
                    else
                    {
                        I2CM_ExecTask_WriteBuf[0] = (byte)(regList[i].Addr >> 8);
                        I2CM_ExecTask_WriteBuf[1] = (byte)(regList[i].Addr & 0x000000FF);
                        I2CM_ExecTask_WriteBuf[2] = (byte)(regList[i].Value & 0xFF);

                        if (!dev.I2CM_ExecTask(I2C_SlaveAddr, I2C_Clock, 3, 0, I2CM_ExecTask_WriteBuf, I2CM_ExecTask_ReadBuf, false)) return false;
                    }
                    #endregion
                }
            }

            return true;
        }

        #endregion

        ////
        //// Thread Control
        ////
        #region Thread Control

        private void Thread_Action()
        {
            // Every job needs Em_Control(0x10) to succeed first; on failure nothing runs and the
            // caller still clears the request flag.
            if(!dev.Em_Control(0x10))
            {
                return;
            }

            // The Task_ return values are ignored; each task reports through txtBox_Info.
            switch (action_EJ9x3)
            {
                case Action_EJ9x3.CC_OTP_Dump:
                    Task_OTP_Dump(true);
                    break;

                case Action_EJ9x3.I2C_OTP_Dump:
                    Task_OTP_Dump();
                    break;

                case Action_EJ9x3.I2C_OTP_Write:
                    Task_I2C_OTP_Write();
                    break;

                case Action_EJ9x3.CC_MTP_Dump:
                    Task_CC_MTP_Dump();
                    break;

                case Action_EJ9x3.CC_MTP_Erase:
                    Task_CC_MTP_Erase();
                    break;
                case Action_EJ9x3.I2C_MTP_Erase:
                    Task_I2C_MTP_Erase();
                    break;
            }

        }

        /// <summary>
        /// Moves the queued items into a list and writes them in order; items still queued are
        /// taken on a later pass of the worker loop.
        /// </summary>
        private void Thread_UpdateReg()
        {
            try
            {
                List<RegItem> regList = new List<RegItem>();

                for (int i = 0; i < regUpdateList.Count; i++)
                {
                    RegItem reg;

                    if (regUpdateList.TryDequeue(out reg))
                    {
                        regList.Add(reg);
                    }
                }

                Table_RegWriteList(regList);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void Thread_EJ9x3_GetData()
        {
            try
            {
                // Fills the buffer with 0xFF before the device is touched.
                for (int i = 0; i < bDataContent.Length; i++)
                    bDataContent[i] = 0xFF;

                // If the control call or the read fails, the method returns without updating the
                // table, so the old values stay on screen.
                if(!dev.Em_Control(0x10))
                {
                    return;
                }

                if (!Table_RegRead(u16StartAddr, 256, bDataContent)) return;

                // The table is updated on the UI thread through SafeInvoke.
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

        /// <summary>
        /// Each pass runs the pending job first, then any queued writes, then the table read, and
        /// sleeps 10 ms.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                while (true)
                {
                    #region 一次
                    if (bExec_GetInfo)
                    {
                        // The info box is cleared before each job, so it shows only the latest
                        // job's output.
                        instance.SafeInvoke(() =>
                        {
                            instance.txtBox_Info.Text = "";
                        });

                        Thread_Action();
                        bExec_GetInfo = false;
                    }

                    if (regUpdateList.Count > 0)
                    {
                        // Raised before the writes so that this same pass re-reads the table
                        // afterwards.
                        bExec_GetData = true;
                        Thread_UpdateReg();
                    }

                    if (bExec_GetData)
                    {
                        Thread_EJ9x3_GetData();
                        bExec_GetData = false;
                    }

                    #endregion

                    Thread.Sleep(10);
                }
            }
            catch (Exception ex)
            {
                // The catch sits outside the loop, so any exception that reaches it ends the
                // worker for good.
                log.Error(ex);
            }
        }

        #endregion

        ////
        //// Reg I/O
        ////
        #region Reg I/O
        public bool RegRead(ushort uiAddr, ref byte bData)
        {
            // These wrappers, like the VCONN helpers, pass 0x11 as the first argument on every
            // call to dev.
            return dev.RegRead(0x11, uiAddr, ref bData);
        }

        public bool RegWrite(ushort uiAddr, byte bData)
        {
            return dev.RegWrite(0x11, uiAddr, bData);
        }

        public bool RegUpdate(ushort uiAddr, byte bMask, byte bData)
        {
            return dev.RegUpdate(0x11, uiAddr, bMask, bData);
        }

        public bool RegRead_Burst(ushort uiAddr, byte[] bBuffer, int nOffset, int nCount)
        {
            return dev.RegRead_Burst(0x11, uiAddr, bBuffer, nOffset, nCount);
        }

        public bool RegWrite_Burst(byte bCmd, ushort uiAddr, byte[] bBuffer, int nOffset, int nCount)
        {
            return dev.RegWrite_Burst(0x11, uiAddr, bBuffer, nOffset, nCount);
        }
        #endregion
    }
}

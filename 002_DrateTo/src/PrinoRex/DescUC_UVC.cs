/*
 * Edits a UVC descriptor configuration held in a DescUVC object inside a WinForms user control.
 * Device-wide settings sit on a left panel, formats and their frames share one XPTable grid, and
 * isochronous alternate settings fill a second grid. LoadDesc reads the object from a file, or
 * reuses the one in memory when given null, and rebuilds both grids: each format row is followed
 * by its frame rows, and each row keeps its model object in the Tag of its first cell. Selecting a
 * grid row finds the owning format row above it and copies that format's aspect, interlace and
 * color-matching values into the Format group; edits there flow back into the same object through
 * UpdateContent. SaveDesc walks both grids top to bottom to rebuild the lists and writes the file,
 * but only after a complete LoadDesc.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using System.Reflection;
using System.Globalization;

using System.Drawing;
using DrateTo.Util;
using XPTable.Events;
using XPTable.Editors;

namespace DrateTo.PrinoRex
{
    /// <summary>
    /// strPath, assigned in LoadDesc and read in SaveDesc, is not declared here and comes from the
    /// DescUC base.
    /// </summary>
    public class DescUC_UVC : DescUC
    {
        // internal logger
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Column positions in the format/frame grid. Format rows fill only columns 0 and 1, and
        /// frame rows fill column 2 onward. CreateRow_Format, CreateRow_Frame and SaveDesc must
        /// agree with these values and with the column order set in InitializeComponent.
        /// </summary>
        const int COL_IDX_FORMAT = 0;
        const int COL_IDX_DEFAULT = 1;
        const int COL_IDX_WIDTH = 2;
        const int COL_IDX_HEIGHT = 3;
        const int COL_IDX_DEFAULT_INTERVAL = 4;
        const int COL_IDX_INR = 5;
        /// <summary>
        /// First of the ten interval columns. SaveDesc reads FrameInterval[i] from column 6 + i, so
        /// i = 9 lands in column 15, the last of the sixteen columns.
        /// </summary>
        const int COL_IDX_INR_1 = 6;

        /// <summary>
        /// Column positions in the alternate-setting grid, in the order CreateRow_Alternate builds
        /// cells and SaveDesc reads them back.
        /// </summary>
        const int COL_IDX_ALT_MAXPACKETSIZE = 0;
        const int COL_IDX_ALT_ADDITIONALTRANSACTION = 1;
        const int COL_IDX_ALT_INTERVAL = 2;

        /// <summary>
        /// Columns 3 to 5 sit under the grid's SuperSpeed Endpoint label.
        /// </summary>
        const int COL_IDX_ALT_SS_MAXBURST = 3;
        const int COL_IDX_ALT_SS_ATTRIBUTES_MULT = 4;
        const int COL_IDX_ALT_SS_BYTESPERINTERVAL = 5;

        /// <summary>
        /// Descriptor being edited. LoadDesc with a path replaces it, LoadDesc(null) reuses it as
        /// it is, and SaveDesc writes it out.
        /// </summary>
        DescUVC descUVC;
        private Button btn_Delete;
        private Button btn_Add;
        private XPTable.Models.Table table;
        private XPTable.Models.ColumnModel columnModel;
        private XPTable.Models.TableModel tableModel;
        private Panel panel1;
        private Label label1;
        private ComboBox cboBox_SpecVer;
        private Label label2;
        private NumericUpDown numUD_ClockFreq;
        private Button btn_Add_Frame;
        private ComboBox cboBox_Format;
        private XPTable.Models.TextColumn txtCol_Format;
        private XPTable.Models.TextColumn txtCol_DefaultFrame;
        private XPTable.Models.TextColumn txtCol_Width;
        private XPTable.Models.TextColumn txtCol_Height;
        private XPTable.Models.TextColumn txtCol_DefaultInterval;
        private XPTable.Models.TextColumn txtCol_IntervalType;
        private XPTable.Models.TextColumn txtCol_inr1;
        private XPTable.Models.TextColumn txtCol_inr2;
        private XPTable.Models.TextColumn txtCol_inr3;
        private XPTable.Models.TextColumn txtCol_inr4;
        private XPTable.Models.TextColumn txtCol_inr5;
        private XPTable.Models.TextColumn txtCol_inr6;
        private XPTable.Models.TextColumn txtCol_inr7;
        private XPTable.Models.TextColumn txtCol_inr8;
        private XPTable.Models.TextColumn txtCol_inr9;
        private XPTable.Models.TextColumn txtCol_inr10;
        private XPTable.Models.TextColumn txtCol_Alt_MaxPacketSize;
        private XPTable.Models.TextColumn txtCol_Alt_Interval;
        private XPTable.Models.TextColumn txtCol_Alt_SS_MaxBurst;
        private XPTable.Models.TextColumn txtCol_Alt_SS_BytesPerInterval;
        private System.Windows.Forms.Button btn_Update;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numUD_AspectRatioY;
        private System.Windows.Forms.NumericUpDown numUD_AspectRatioX;
        private System.Windows.Forms.CheckBox chkBox_ISO;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cboBox_MatrixCoefficients;
        private System.Windows.Forms.ComboBox cboBox_TransferCharacteristics;
        private System.Windows.Forms.ComboBox cboBox_ColorPrimaries;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox chkBox_ColorMatching;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox grpBox_Format;
        private XPTable.Models.Table table_Alt;
        private XPTable.Models.ColumnModel columnModel_Alt;
        private XPTable.Models.TableModel tableModel_Alt;
        private System.Windows.Forms.CheckBox chkBox_FixedSizeSamples;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numUD_CompressionRatioMin;
        private System.Windows.Forms.NumericUpDown numUD_CompressionRatioMax;
        private System.Windows.Forms.Button btn_Alt_Delete;
        private System.Windows.Forms.Button btn_Alt_Add;
        private System.Windows.Forms.CheckBox chkBox_InterruptEndPoint;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private HexEditor hexEditor_InterlaceFlags;
        private XPTable.Models.HexColumn txtCol_Alt_AdditionalTransaction;
        private XPTable.Models.TextColumn txtCol_Alt_SS_Attri_Mult;
        private Panel panel2;
        private Label label7;
        private Label label8;
        private GroupBox groupBox3;
        private Label label4;
        private Label label9;
        private Button btn_Format_Down;
        private Button btn_Format_Up;
        private Label label10;
        private NumericUpDown numUD_StillCaptureMethod;
        private Button btn_Format_First;
        private Button btn_Format_End;
        private Button btn_T1;
        private Button btn_T2;
        private Button btn_T3;
        private CheckBox chkBox_Format;
        /// <summary>
        /// Gate for the change handlers. It stays false until the first LoadDesc succeeds, and
        /// table_SelectionChanged clears it while pushing a format's values into the controls, so
        /// those pushes do not write back through UpdateContent.
        /// </summary>
        private bool bLoadOk = false;
        /// <summary>
        /// Set only when LoadDesc got through every control and row; SaveDesc refuses to write a
        /// half-loaded editor over the file.
        /// </summary>
        private bool bLoadDone = false;
        /// <summary>
        /// Grid row of the current selection, and the index of the format row that owns it; the two
        /// are equal when a format row itself is selected.
        /// </summary>
        private int Selected_Idx = 0;
        private int Selected_IdxFormat = 0;
        /// <summary>
        /// Model objects taken from the Tag of the selected rows. Selected_Format is what
        /// UpdateContent writes into and what the reorder buttons look for in descUVC.formatSet.
        /// </summary>
        private UVC_Format Selected_Format = null;
        private UVC_Frame Selected_Frame = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent runs first because UI_Initiate fills lists on the controls it
        /// creates; only the main grid gets the gray header renderer.
        /// </summary>
        public DescUC_UVC()
        {
            InitializeComponent();

            table.HeaderRenderer = (XPTable.Renderers.IHeaderRenderer)CaUI.GetHeaderRenderer(CaUI.TableColor_Gray0);

            UI_Initiate();
        }


        /// <summary>
        /// With a path, loads a fresh DescUVC from that file and remembers the path. With null,
        /// redraws from the descUVC already in memory, which is how the reorder buttons refresh the
        /// grid. Any exception is logged and swallowed, leaving bLoadDone false so SaveDesc refuses
        /// to write.
        /// </summary>
        public override void LoadDesc(string strFileName)
        {
            try
            { 
                // Cleared first so that a load failing partway leaves SaveDesc blocked.
                bLoadDone = false;
                if (strFileName != null)
                { 
                    strPath = strFileName;
                    descUVC = (DescUVC)DescUtil.CFG_LoadConfig(typeof(DescUVC), strPath);

                }

                CaUtil.AdjUI_ComboBox_FillEnum(descUVC.SpecVer, cboBox_SpecVer, false);


                // NumericUpDown throws when given a value outside its Minimum and Maximum. For
                // example, a stored CompressionRatioMin of 0, below that control's minimum of 1,
                // ends the load with bLoadDone still false.
                numUD_ClockFreq.Value = descUVC.u32ClockFreq;
                numUD_StillCaptureMethod.Value = descUVC.StillCaptureMethod;
                chkBox_InterruptEndPoint.Checked = descUVC.InterruptEndpointEn;
                chkBox_FixedSizeSamples.Checked = descUVC.FixedSizeSamples;
                numUD_CompressionRatioMin.Value = descUVC.CompressionRatioMin;
                numUD_CompressionRatioMax.Value = descUVC.CompressionRatioMax;

                // Rows go in flat, each format row followed directly by its frame rows; SaveDesc
                // and table_SelectionChanged read this layout back by position.
                tableModel.Rows.Clear();
                foreach (UVC_Format format in descUVC.formatSet)
                {
                    tableModel.Rows.Add(CreateRow_Format(format));

                    for (int j=0; j< format.frameSet.Count; j++)
                    {
                        tableModel.Rows.Add(CreateRow_Frame(format.frameSet[j]));
                    }
                }

                chkBox_ISO.Checked = descUVC.IsISO;
                tableModel_Alt.Rows.Clear();
                foreach (EP_Isochronous iso in descUVC.AlternateSet)
                {
                    tableModel_Alt.Rows.Add(CreateRow_Alternate(iso));
                }
                
                // Both flags are set before the first row is selected, so the bLoadOk guard in
                // table_SelectionChanged does not skip filling the Format group.
                bLoadDone = true;
                bLoadOk = true;
                Set_TableSelection(0);
            }
            catch (Exception e)
            {
                log.Error(e);
            }
        }

        /// <summary>
        /// Writes the panel and both tables back into descUVC and then to strPath. Any exception is
        /// logged and passed on to the caller, and the file is not written, but descUVC may already
        /// hold part of the new values.
        /// </summary>
        public override void SaveDesc()
        {
            try
            {
                if (!bLoadDone)
                    throw new Exception("Descriptor was not fully loaded; file not saved.");
                // Owner for the frame rows that follow, replaced at each format row. The grid must
                // therefore start with a format row, or the first frame row hits a null here and
                // the save is abandoned after logging.
                UVC_Format format = null;

                // The version is parsed back from the combo's displayed text rather than from its
                // index.
                descUVC.SpecVer = (UVC_Version)EnumUtil.GetEnumObj(typeof(UVC_Version), cboBox_SpecVer.Text, false);
                descUVC.u32ClockFreq = (uint)numUD_ClockFreq.Value;
                descUVC.StillCaptureMethod = (byte)numUD_StillCaptureMethod.Value;
                descUVC.InterruptEndpointEn = chkBox_InterruptEndPoint.Checked;
                descUVC.FixedSizeSamples = chkBox_FixedSizeSamples.Checked;
                descUVC.CompressionRatioMin = (ushort)numUD_CompressionRatioMin.Value;
                descUVC.CompressionRatioMax = (ushort)numUD_CompressionRatioMax.Value;
                descUVC.IsISO = chkBox_ISO.Checked;

                // The alternate list is rebuilt entirely from the grid, so rows removed there
                // disappear from the saved file.
                descUVC.AlternateSet.Clear();
                foreach (XPTable.Models.Row row in tableModel_Alt.Rows)
                {
                    EP_Isochronous iso = new EP_Isochronous();

                    iso.MaxPacketSize = CaUI.TableCell_GetUInt16(row.Cells[COL_IDX_ALT_MAXPACKETSIZE]);
                    iso.AdditionalTransaction = CaUI.TableCell_GetByte(row.Cells[COL_IDX_ALT_ADDITIONALTRANSACTION]);
                    iso.Interval = CaUI.TableCell_GetByte(row.Cells[COL_IDX_ALT_INTERVAL]);
                    iso.SS_MaxBurst = CaUI.TableCell_GetByte(row.Cells[COL_IDX_ALT_SS_MAXBURST]);
                    iso.SS_Attributes_Mult = CaUI.TableCell_GetByte(row.Cells[COL_IDX_ALT_SS_ATTRIBUTES_MULT]);
                    iso.SS_BytesPerInterval = CaUI.TableCell_GetUInt16(row.Cells[COL_IDX_ALT_SS_BYTESPERINTERVAL]);

                    descUVC.AlternateSet.Add(iso);
                }

                // The format list is rebuilt in grid row order and reuses the model objects stored
                // in the rows' Tag, so values written into Selected_Format by UpdateContent are
                // kept.
                descUVC.formatSet.Clear();
                foreach(XPTable.Models.Row row in tableModel.Rows)
                {
                    // A format row is recognised by text in its first cell; frame rows are built
                    // with an empty first cell.
                    if (row.Cells[COL_IDX_FORMAT].Text != null)
                    {
                        format = (UVC_Format)(row.Cells[COL_IDX_FORMAT].Tag);

                        format.defaultFrameIndex = CaUI.TableCell_GetInt(row.Cells[COL_IDX_DEFAULT]);
                        // The format's old frames are dropped and refilled from the frame rows
                        // below it, so deleting a format row alone moves its frames to the format
                        // above. Example: rows F1, a, F2, b, c with F2 deleted save as F1 holding
                        // frames a, b and c.
                        format.frameSet.Clear();
                        descUVC.formatSet.Add(format);
                    } else
                    {
                        UVC_Frame frame = (UVC_Frame)(row.Cells[COL_IDX_FORMAT].Tag);

                        frame.width = CaUI.TableCell_GetUInt16(row.Cells[COL_IDX_WIDTH]);
                        frame.height = CaUI.TableCell_GetUInt16(row.Cells[COL_IDX_HEIGHT]);
                        frame.defaultFrameInterval = CaUI.TableCell_GetInt(row.Cells[COL_IDX_DEFAULT_INTERVAL]);
                        frame.FrameIntervalType = CaUI.TableCell_GetInt(row.Cells[COL_IDX_INR]);
                        // Copies one cell per FrameInterval entry starting at column 6; with the
                        // grid's ten interval columns, entries 0 to 9 map to columns 6 to 15.
                        for (int i=0; i<frame.FrameInterval.Length; i++)
                        {
                            frame.FrameInterval[i] = CaUI.TableCell_GetDouble(row.Cells[COL_IDX_INR_1 + i]);
                        }
                        format.frameSet.Add(frame);
                    }
                }              

                DescUtil.CFG_SaveConfig(descUVC, strPath);
            }
            catch (Exception e)
            {
                log.Error(e);
                throw;
            }
        }


        /// <summary>
        /// Fills the combos once, at construction. Each format entry is an ItemEx whose Tag is the
        /// VideoFormat that btn_Add_Format_Click reads back. Its text shows the name, the
        /// description and the bit count looked up in UvcFromatAttr.BitAttr by the enum's numeric
        /// value.
        /// </summary>
        void UI_Initiate()
        {
            try
            {
                cboBox_Format.Items.Clear();
                foreach (VideoFormat val in Enum.GetValues(typeof(VideoFormat)))
                {
                    cboBox_Format.Items.Add(new ItemEx(val, string.Format("{0}  ({1}, bpp={2})", val.ToString(), val.ToDescription(),
                        UvcFromatAttr.BitAttr[(int)val])));
                }
                // Selecting the first entry keeps SelectedItem non-null for Add Format.
                cboBox_Format.SelectedIndex = 0;

                CaUtil.AdjUI_ComboBox_FillEnum(UVC_Version.Version_10, cboBox_SpecVer, false);
                // The color-matching combos are mapped to their enums by plain casts of
                // SelectedIndex in both directions, so their item order has to line up with the
                // enum values.
                CaUtil.AdjUI_ComboBox_FillEnum(UVC15_ColorMatching_ColorPrimaries.BT_709, cboBox_ColorPrimaries, false);
                CaUtil.AdjUI_ComboBox_FillEnum(UVC15_ColorMatching_TransferCharacteristics.BT_709, cboBox_TransferCharacteristics, false);
                CaUtil.AdjUI_ComboBox_FillEnum(UVC15_ColorMatching_MatrixCoefficients.SMPTE_170M, cboBox_MatrixCoefficients, false);

            }
            catch (Exception e)
            {
                log.Error(e);
            }
        }

        /// <summary>
        /// Returns the first selected row's index, or -1 when nothing is selected. With MultiSelect
        /// on, any further selected rows are ignored.
        /// </summary>
        private int GetSelectedIndex(XPTable.Models.TableModel tabModel)
        {
            if (tabModel.Selections.SelectedItems.Length == 0) return -1;
            else return tabModel.Selections.SelectedItems[0].Index;
        }

        /// <summary>
        /// Selects cell (idx, 0), scrolls it into view and focuses the grid; returns without change
        /// when idx is greater than the row count.
        /// </summary>
        void Set_TableSelection(int idx)
        {
            if (tableModel.Rows.Count < idx) return;
            tableModel.Selections.Clear();
            tableModel.Selections.AddCell(idx, 0);
            table.EnsureVisible(idx, 0);

            table.Focus();
        }

        /// <summary>
        /// Builds a sixteen-cell row for a format: the type name and default frame index fill the
        /// first two cells, and the rest stay empty to line up with the frame columns. The format
        /// object rides in the first cell's Tag, and the light gray background marks the row as a
        /// format.
        /// </summary>
        public XPTable.Models.Row CreateRow_Format(UVC_Format format)
        {
            XPTable.Models.Row row = new XPTable.Models.Row(new XPTable.Models.Cell[] {
                    new XPTable.Models.Cell(format.fmtType.ToString()),
                    new XPTable.Models.Cell(format.defaultFrameIndex.ToString()),
                    new XPTable.Models.Cell(),                  // dummy
                    new XPTable.Models.Cell(),
                    new XPTable.Models.Cell(),
                    new XPTable.Models.Cell(),
                    new XPTable.Models.Cell(),
                    new XPTable.Models.Cell(),
                    new XPTable.Models.Cell(),
                    new XPTable.Models.Cell(),
                    new XPTable.Models.Cell(),
                    new XPTable.Models.Cell(),
                    new XPTable.Models.Cell(),
                    new XPTable.Models.Cell(),
                    new XPTable.Models.Cell(),
                    new XPTable.Models.Cell(),
                });
            row.Cells[COL_IDX_FORMAT].Tag = format;
            row.BackColor = Color.FromArgb(240, 240, 240);

            return row;
        }

        /// <summary>
        /// Builds a frame row whose first cell has no text, which is how SaveDesc and
        /// table_SelectionChanged tell it from a format row. It reads FrameInterval[0] to [9], so
        /// that array needs at least ten entries. The default-frame cell is locked because that
        /// value belongs to the format.
        /// </summary>
        public XPTable.Models.Row CreateRow_Frame(UVC_Frame frame)
        {
            XPTable.Models.Row row = new XPTable.Models.Row(new XPTable.Models.Cell[] {
                    new XPTable.Models.Cell(),                          // dummy
                    new XPTable.Models.Cell(),
                    new XPTable.Models.Cell(frame.width.ToString()),
                    new XPTable.Models.Cell(frame.height.ToString()),
                    new XPTable.Models.Cell(frame.defaultFrameInterval.ToString()),
                    new XPTable.Models.Cell(frame.FrameIntervalType.ToString()),
                    new XPTable.Models.Cell(frame.FrameInterval[0].ToString()),
                    new XPTable.Models.Cell(frame.FrameInterval[1].ToString()),
                    new XPTable.Models.Cell(frame.FrameInterval[2].ToString()),
                    new XPTable.Models.Cell(frame.FrameInterval[3].ToString()),
                    new XPTable.Models.Cell(frame.FrameInterval[4].ToString()),
                    new XPTable.Models.Cell(frame.FrameInterval[5].ToString()),
                    new XPTable.Models.Cell(frame.FrameInterval[6].ToString()),
                    new XPTable.Models.Cell(frame.FrameInterval[7].ToString()),
                    new XPTable.Models.Cell(frame.FrameInterval[8].ToString()),
                    new XPTable.Models.Cell(frame.FrameInterval[9].ToString()),
                });
            row.Cells[COL_IDX_FORMAT].Tag = frame;
            row.Cells[1].Editable = false;

            return row;
        }

        /// <summary>
        /// Six cells in COL_IDX_ALT order. No Tag is kept, because SaveDesc builds new
        /// EP_Isochronous objects from the cell text.
        /// </summary>
        public XPTable.Models.Row CreateRow_Alternate(EP_Isochronous iso)
        {
            XPTable.Models.Row row = new XPTable.Models.Row(new XPTable.Models.Cell[] {
                    new XPTable.Models.Cell(iso.MaxPacketSize.ToString()),
                    new XPTable.Models.Cell(iso.AdditionalTransaction.ToString()),
                    new XPTable.Models.Cell(iso.Interval.ToString()),
                    new XPTable.Models.Cell(iso.SS_MaxBurst.ToString()),
                    new XPTable.Models.Cell(iso.SS_Attributes_Mult.ToString()),
                    new XPTable.Models.Cell(iso.SS_BytesPerInterval.ToString()) });

            return row;
        }




        /// <summary>
        /// Copies the Format and Color Matching controls into Selected_Format, the same object held
        /// in the grid row's Tag and, after a load, in descUVC.formatSet. The interlace text is
        /// parsed as hex, so "1F" gives 31. Empty or non-hex text, or no format selected yet,
        /// throws and is only logged. A combo index of 2 becomes the enum member whose value is 2.
        /// </summary>
        private void UpdateContent()
        {
            try
            {
                Selected_Format.bAspectRatioX = (byte)numUD_AspectRatioX.Value;
                Selected_Format.bAspectRatioY = (byte)numUD_AspectRatioY.Value;
                Selected_Format.bmInterlaceFlags = byte.Parse(hexEditor_InterlaceFlags.Text, NumberStyles.HexNumber);
                Selected_Format.IsColorMatchingEn = chkBox_ColorMatching.Checked;
                Selected_Format.bColorPrimaries = (UVC15_ColorMatching_ColorPrimaries)cboBox_ColorPrimaries.SelectedIndex;
                Selected_Format.bTransferCharacteristics = (UVC15_ColorMatching_TransferCharacteristics)cboBox_TransferCharacteristics.SelectedIndex;
                Selected_Format.bMatrixCoefficients = (UVC15_ColorMatching_MatrixCoefficients)cboBox_MatrixCoefficients.SelectedIndex;

                if (Selected_Idx == Selected_IdxFormat) return;


            }
            catch (Exception e)
            {
                log.Error(e);
            }
        }

        /// <summary>
        /// Replaces the grid with one new format per VideoFormat value, always skipping Y41P and
        /// also skipping A2R10G10B10 and M420 unless chkBox_Format is checked. Each format gets one
        /// frame per frameList entry, with interval type 1, default interval 1 and the entry's rate
        /// in the first interval slot. These formats exist only in the grid until SaveDesc copies
        /// them into descUVC.
        /// </summary>
        private void GenTestingFormat(bool woScaler, FrameInfo[] frameList)
        {
            tableModel.Rows.Clear();
               
            foreach(VideoFormat fmt in Enum.GetValues(typeof(VideoFormat)))
            {
                if (fmt == VideoFormat.Y41P) continue;

                if (chkBox_Format.Checked==false)
                {
                    if (fmt == VideoFormat.A2R10G10B10) continue;
                    if (fmt == VideoFormat.M420) continue;
                }

                UVC_Format format = new UVC_Format();
                format.fmtType = fmt;
                tableModel.Rows.Add(CreateRow_Format(format));

                for (int i=0; i<frameList.Length; i++)
                {
                    UVC_Frame frame = new UVC_Frame();

                    frame.defaultFrameInterval = 1;
                    frame.FrameIntervalType = 1;
                    frame.width = frameList[i].width;
                    frame.height = frameList[i].height;
                    frame.FrameInterval[0] = frameList[i].frameRate;

                    // With woScaler set, only the first entry is used, forced to 1920x1080, and
                    // the break leaves every format with a single frame.
                    if (woScaler)
                    {
                        frame.width = 1920;
                        frame.height = 1080;
                        tableModel.Rows.Add(CreateRow_Frame(frame));
                        break;
                    } else
                    {
                        tableModel.Rows.Add(CreateRow_Frame(frame));
                    }

                   

                }
              
            }
        }

        /// <summary>
        /// Fifteen entries; under T1 each generated format gets one format row plus fifteen frame
        /// rows, while T2 takes only the first entry.
        /// </summary>
        FrameInfo[] FrameList_1 = new FrameInfo[]
        {
            new FrameInfo(640, 480, 60),
            new FrameInfo(720, 480, 60),
            new FrameInfo(720, 576, 60),
            new FrameInfo(800, 600, 60),
            new FrameInfo(1024, 768, 60),
            new FrameInfo(1280, 720, 60),
            new FrameInfo(1280, 1024, 60),
            new FrameInfo(1360, 768, 60),
            new FrameInfo(1440, 900, 60),
            new FrameInfo(1680, 1050, 60),
            new FrameInfo(1920, 1080, 60),
            new FrameInfo(2048, 1080, 60),
            new FrameInfo(2560, 1440, 60),
            new FrameInfo(3840, 2160, 60),
            new FrameInfo(4096, 2160, 60),
        };


        /// <summary>
        /// Four entries, so T3 gives each format one format row plus four frame rows.
        /// </summary>
        FrameInfo[] FrameList_2 = new FrameInfo[]
        {
            new FrameInfo(1024, 768, 60),
            new FrameInfo(1920, 1080, 60),
            new FrameInfo(3840, 2160, 60),
            new FrameInfo(4096, 2160, 60),
        };


        /// <summary>
        /// T1 uses every FrameList_1 entry, T2 the single forced 1920x1080 frame, and T3 every
        /// FrameList_2 entry.
        /// </summary>
        private void btn_T1_Click(object sender, EventArgs e)
        {
            GenTestingFormat(false, FrameList_1);
        }

        private void btn_T2_Click(object sender, EventArgs e)
        {
            GenTestingFormat(true, FrameList_1);
        }

        private void btn_T3_Click(object sender, EventArgs e)
        {
            GenTestingFormat(false, FrameList_2);
        }

        /// <summary>
        /// Inserts the new format at the selected row's index, pushing that row down, so selected
        /// row 3 gives a new row 3; appends when nothing is selected. The format is not in
        /// descUVC.formatSet until SaveDesc runs, so the reorder buttons cannot find it before
        /// then.
        /// </summary>
        private void btn_Add_Format_Click(object sender, EventArgs e)
        {
            UVC_Format format = new UVC_Format();

            format.fmtType = (VideoFormat)((ItemEx)cboBox_Format.SelectedItem).Tag;

            if (tableModel.Selections.SelectedItems.Length == 0)
                tableModel.Rows.Add(CreateRow_Format(format));
            else
                tableModel.Rows.Insert(GetSelectedIndex(tableModel), CreateRow_Format(format));
        }

        /// <summary>
        /// Uses the same placement rule as Add Format; the new frame belongs to whichever format
        /// row sits above it when the grid is saved.
        /// </summary>
        private void btn_Add_Frame_Click(object sender, EventArgs e)
        {
            UVC_Frame frame = new UVC_Frame();

            if (tableModel.Selections.SelectedItems.Length == 0)
                tableModel.Rows.Add(CreateRow_Frame(frame));
            else
                tableModel.Rows.Insert(GetSelectedIndex(tableModel), CreateRow_Frame(frame));
        }

        /// <summary>
        /// Removes only the first selected row and never the frame rows beneath a format.
        /// </summary>
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            int idx = GetSelectedIndex(tableModel);
            if (idx < 0) return;
            tableModel.Rows.RemoveAt(idx);
        }

        private void btn_Update_Click(object sender, EventArgs e)
        {
            
            UpdateContent();
        }

        /// <summary>
        /// Finds Selected_Format in descUVC.formatSet by reference, moves it to the front, then
        /// redraws with LoadDesc(null). It returns without change if the format is already first or
        /// not in the list. The grid is rebuilt from descUVC, so rows added or removed since the
        /// last load or save give way to the stored lists.
        /// </summary>
        private void btn_Format_First_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < descUVC.formatSet.Count; i++)
            {
                if (Selected_Format == descUVC.formatSet[i])
                {
                    if (i == 0) return;
                    descUVC.formatSet.RemoveAt(i);
                    descUVC.formatSet.Insert(0, Selected_Format);
                    LoadDesc(null);

                    return;
                }

            }
        }

        /// <summary>
        /// Moves one place earlier: a format at index 2 is removed and reinserted at 1, swapping
        /// with its neighbour.
        /// </summary>
        private void btn_Format_Up_Click(object sender, EventArgs e)
        {
            for (int i=0; i< descUVC.formatSet.Count; i++)
            {
                if (Selected_Format == descUVC.formatSet[i])
                {
                    if (i == 0) return;
                    descUVC.formatSet.RemoveAt(i);
                    descUVC.formatSet.Insert(i-1, Selected_Format);
                    LoadDesc(null);
                    
                    return;
                }
                    
            }
        }

        /// <summary>
        /// Moves one place later: removing at i and inserting at i + 1 puts it after the item that
        /// was at i + 1.
        /// </summary>
        private void btn_Format_Down_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < descUVC.formatSet.Count; i++)
            {
                if (Selected_Format == descUVC.formatSet[i])
                {
                    if (i == descUVC.formatSet.Count-1) return;
                    descUVC.formatSet.RemoveAt(i);
                    descUVC.formatSet.Insert(i + 1, Selected_Format);
                    LoadDesc(null);

                    return;
                }

            }
        }

        /// <summary>
        /// Moves to the end by removing and appending; a format already last returns at once.
        /// </summary>
        private void btn_Format_End_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < descUVC.formatSet.Count; i++)
            {
                if (Selected_Format == descUVC.formatSet[i])
                {
                    if (i == descUVC.formatSet.Count - 1) return;
                    descUVC.formatSet.RemoveAt(i);
                    descUVC.formatSet.Add(Selected_Format);
                    LoadDesc(null);

                    return;
                }

            }
        }

        /// <summary>
        /// These handlers do nothing before the first load or while table_SelectionChanged fills
        /// the controls; otherwise they call UpdateContent. The InterruptEndPoint and
        /// FixedSizeSamples checkboxes also land here, but UpdateContent writes only the Format and
        /// Color Matching values, so those two reach descUVC through SaveDesc.
        /// </summary>
        private void chkBox_InterruptEndPoint_CheckedChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            UpdateContent();
        }

        private void numUD_AspectRatioX_ValueChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            UpdateContent();
        }

        private void numUD_AspectRatioY_ValueChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            UpdateContent();
        }

        private void hexEditor_InterlaceFlags_TextChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            UpdateContent();
        }

        private void chkBox_FixedSizeSamples_CheckedChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            UpdateContent();
        }

        private void chkBox_ColorMatching_CheckedChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            UpdateContent();
        }

        private void cboBox_ColorPrimaries_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            UpdateContent();
        }

        private void cboBox_TransferCharacteristics_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            UpdateContent();
        }

        private void cboBox_MatrixCoefficients_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            UpdateContent();
        }

        private void table_BeginEditing(object sender, CellEditEventArgs e)
        {
            try
            {
                // When a combo editor opens on the format column, its list is refilled with every
                // VideoFormat value; the default-frame column is left as it is.
                if (e.Editor is ComboBoxCellEditor)
                {
                    switch (e.Column)
                    {
                        case COL_IDX_FORMAT:
                            ((ComboBoxCellEditor)e.Editor).Items.Clear();
                            foreach (VideoFormat val in Enum.GetValues(typeof(VideoFormat)))
                            {
                                ((ComboBoxCellEditor)e.Editor).Items.Add(val);
                            }
                            break;
                        case COL_IDX_DEFAULT:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }

        }

        /// <summary>
        /// Walks up from the selected row to the nearest row with text in its first cell. With rows
        /// F0, a, b, F1, c, selecting row 4 stops at row 3, making F1 Selected_Format and c
        /// Selected_Frame. Selecting row 3 sets only Selected_Format.
        /// </summary>
        private void table_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            try
            {
                if (!bLoadOk) return;

                if (e.NewSelectedIndicies.Length == 0) return;

                // Held off while the controls are filled, so their change events do not call
                // UpdateContent with half-copied values.
                bLoadOk = false;

                Selected_Idx = e.NewSelectedIndicies[0];
                XPTable.Models.Row row = null;

                        
                Selected_IdxFormat = Selected_Idx;
                // With no format row above, the loop ends at -1 and Selected_Format keeps its
                // earlier value.
                while (Selected_IdxFormat >= 0)
                {
                    if (tableModel.Rows[Selected_IdxFormat].Cells[COL_IDX_FORMAT].Text != null)
                    {
                        row = tableModel.Rows[Selected_IdxFormat];
                        Selected_Format = (UVC_Format)(row.Cells[COL_IDX_FORMAT].Tag);
                        break;
                    }

                    Selected_IdxFormat--;
                }

                if (Selected_Idx != Selected_IdxFormat)
                {
                    Selected_Frame = (UVC_Frame)(tableModel.Rows[Selected_Idx].Cells[COL_IDX_FORMAT].Tag);
                }

                grpBox_Format.Text = string.Format("Format- {0}", Selected_Format.fmtType.ToString());
                numUD_AspectRatioX.Value = Selected_Format.bAspectRatioX;
                numUD_AspectRatioY.Value = Selected_Format.bAspectRatioY;
                // Shown as two hex digits, so flags of 5 display as 05, matching the hex parse in
                // UpdateContent.
                hexEditor_InterlaceFlags.Text = Selected_Format.bmInterlaceFlags.ToString("X2");
                chkBox_ColorMatching.Checked = Selected_Format.IsColorMatchingEn;
                // Enum values serve directly as combo indexes, the reverse of the cast in
                // UpdateContent.
                cboBox_ColorPrimaries.SelectedIndex = (byte)Selected_Format.bColorPrimaries;
                cboBox_TransferCharacteristics.SelectedIndex = (byte)Selected_Format.bTransferCharacteristics;
                cboBox_MatrixCoefficients.SelectedIndex = (byte)Selected_Format.bMatrixCoefficients;
            }
            catch (Exception ex)
            {
                // On failure the group title falls back to plain Format.
                grpBox_Format.Text = "Format";
                log.Error(ex);
            }
            finally
            {
                // Runs on every exit, including the early returns, so bLoadOk is true whenever
                // this handler has run.
                bLoadOk = true;
            }
        }


        /// <summary>
        /// Follows the format grid's insert-before-selection rule, using a default EP_Isochronous.
        /// </summary>
        private void btn_Alt_Add_Click(object sender, EventArgs e)
        {
            EP_Isochronous desc = new EP_Isochronous();

            if (tableModel_Alt.Selections.SelectedItems.Length == 0)
                tableModel_Alt.Rows.Add(CreateRow_Alternate(desc));
            else
                tableModel_Alt.Rows.Insert(GetSelectedIndex(tableModel_Alt), CreateRow_Alternate(desc));
        }

        private void btn_Alt_Delete_Click(object sender, EventArgs e)
        {
            int idx = GetSelectedIndex(tableModel_Alt);
            if (idx < 0) return;
            tableModel_Alt.Rows.RemoveAt(idx);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Only the format-group, color-matching, FixedSizeSamples and
        /// InterruptEndPoint controls and the main grid get change handlers. The version, clock,
        /// still-capture, compression-ratio and ISO controls have none, so they reach descUVC only
        /// through SaveDesc.
        /// </summary>
        private void InitializeComponent()
        {
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder2 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer2 = new XPTable.Renderers.DragDropRenderer();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.btn_Add = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkBox_Format = new System.Windows.Forms.CheckBox();
            this.btn_T3 = new System.Windows.Forms.Button();
            this.btn_T2 = new System.Windows.Forms.Button();
            this.btn_T1 = new System.Windows.Forms.Button();
            this.btn_Format_End = new System.Windows.Forms.Button();
            this.btn_Format_First = new System.Windows.Forms.Button();
            this.btn_Format_Down = new System.Windows.Forms.Button();
            this.btn_Update = new System.Windows.Forms.Button();
            this.btn_Format_Up = new System.Windows.Forms.Button();
            this.cboBox_Format = new System.Windows.Forms.ComboBox();
            this.btn_Add_Frame = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cboBox_SpecVer = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numUD_ClockFreq = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numUD_AspectRatioY = new System.Windows.Forms.NumericUpDown();
            this.numUD_AspectRatioX = new System.Windows.Forms.NumericUpDown();
            this.chkBox_ISO = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_Alt_Delete = new System.Windows.Forms.Button();
            this.btn_Alt_Add = new System.Windows.Forms.Button();
            this.table_Alt = new XPTable.Models.Table();
            this.columnModel_Alt = new XPTable.Models.ColumnModel();
            this.txtCol_Alt_MaxPacketSize = new XPTable.Models.TextColumn();
            this.txtCol_Alt_AdditionalTransaction = new XPTable.Models.HexColumn();
            this.txtCol_Alt_Interval = new XPTable.Models.TextColumn();
            this.txtCol_Alt_SS_MaxBurst = new XPTable.Models.TextColumn();
            this.txtCol_Alt_SS_Attri_Mult = new XPTable.Models.TextColumn();
            this.txtCol_Alt_SS_BytesPerInterval = new XPTable.Models.TextColumn();
            this.tableModel_Alt = new XPTable.Models.TableModel();
            this.cboBox_ColorPrimaries = new System.Windows.Forms.ComboBox();
            this.cboBox_TransferCharacteristics = new System.Windows.Forms.ComboBox();
            this.cboBox_MatrixCoefficients = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.chkBox_ColorMatching = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.grpBox_Format = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.hexEditor_InterlaceFlags = new XPTable.Editors.HexEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.chkBox_FixedSizeSamples = new System.Windows.Forms.CheckBox();
            this.numUD_CompressionRatioMax = new System.Windows.Forms.NumericUpDown();
            this.numUD_CompressionRatioMin = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.chkBox_InterruptEndPoint = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.numUD_StillCaptureMethod = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.table = new XPTable.Models.Table();
            this.columnModel = new XPTable.Models.ColumnModel();
            this.txtCol_Format = new XPTable.Models.TextColumn();
            this.txtCol_DefaultFrame = new XPTable.Models.TextColumn();
            this.txtCol_Width = new XPTable.Models.TextColumn();
            this.txtCol_Height = new XPTable.Models.TextColumn();
            this.txtCol_DefaultInterval = new XPTable.Models.TextColumn();
            this.txtCol_IntervalType = new XPTable.Models.TextColumn();
            this.txtCol_inr1 = new XPTable.Models.TextColumn();
            this.txtCol_inr2 = new XPTable.Models.TextColumn();
            this.txtCol_inr3 = new XPTable.Models.TextColumn();
            this.txtCol_inr4 = new XPTable.Models.TextColumn();
            this.txtCol_inr5 = new XPTable.Models.TextColumn();
            this.txtCol_inr6 = new XPTable.Models.TextColumn();
            this.txtCol_inr7 = new XPTable.Models.TextColumn();
            this.txtCol_inr8 = new XPTable.Models.TextColumn();
            this.txtCol_inr9 = new XPTable.Models.TextColumn();
            this.txtCol_inr10 = new XPTable.Models.TextColumn();
            this.tableModel = new XPTable.Models.TableModel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ClockFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_AspectRatioY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_AspectRatioX)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table_Alt)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.grpBox_Format.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_CompressionRatioMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_CompressionRatioMin)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_StillCaptureMethod)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Delete
            // 
            this.btn_Delete.Location = new System.Drawing.Point(371, 2);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(75, 23);
            this.btn_Delete.TabIndex = 3;
            this.btn_Delete.Text = "Delete";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.Location = new System.Drawing.Point(223, 2);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(75, 23);
            this.btn_Add.TabIndex = 2;
            this.btn_Add.Text = "Add Format";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Format_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkBox_Format);
            this.panel1.Controls.Add(this.btn_T3);
            this.panel1.Controls.Add(this.btn_T2);
            this.panel1.Controls.Add(this.btn_T1);
            this.panel1.Controls.Add(this.btn_Format_End);
            this.panel1.Controls.Add(this.btn_Format_First);
            this.panel1.Controls.Add(this.btn_Format_Down);
            this.panel1.Controls.Add(this.btn_Update);
            this.panel1.Controls.Add(this.btn_Format_Up);
            this.panel1.Controls.Add(this.cboBox_Format);
            this.panel1.Controls.Add(this.btn_Add_Frame);
            this.panel1.Controls.Add(this.btn_Delete);
            this.panel1.Controls.Add(this.btn_Add);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(472, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(995, 27);
            this.panel1.TabIndex = 6;
            // 
            // chkBox_Format
            // 
            this.chkBox_Format.AutoSize = true;
            this.chkBox_Format.Location = new System.Drawing.Point(804, 6);
            this.chkBox_Format.Name = "chkBox_Format";
            this.chkBox_Format.Size = new System.Drawing.Size(135, 27);
            this.chkBox_Format.TabIndex = 41;
            this.chkBox_Format.Text = "A2RGB M420";
            this.chkBox_Format.UseVisualStyleBackColor = true;
            // 
            // btn_T3
            // 
            this.btn_T3.Location = new System.Drawing.Point(770, 2);
            this.btn_T3.Name = "btn_T3";
            this.btn_T3.Size = new System.Drawing.Size(32, 23);
            this.btn_T3.TabIndex = 40;
            this.btn_T3.Text = "T3";
            this.btn_T3.UseVisualStyleBackColor = true;
            this.btn_T3.Click += new System.EventHandler(this.btn_T3_Click);
            // 
            // btn_T2
            // 
            this.btn_T2.Location = new System.Drawing.Point(738, 2);
            this.btn_T2.Name = "btn_T2";
            this.btn_T2.Size = new System.Drawing.Size(32, 23);
            this.btn_T2.TabIndex = 39;
            this.btn_T2.Text = "T2";
            this.btn_T2.UseVisualStyleBackColor = true;
            this.btn_T2.Click += new System.EventHandler(this.btn_T2_Click);
            // 
            // btn_T1
            // 
            this.btn_T1.Location = new System.Drawing.Point(706, 2);
            this.btn_T1.Name = "btn_T1";
            this.btn_T1.Size = new System.Drawing.Size(32, 23);
            this.btn_T1.TabIndex = 38;
            this.btn_T1.Text = "T1";
            this.btn_T1.UseVisualStyleBackColor = true;
            this.btn_T1.Click += new System.EventHandler(this.btn_T1_Click);
            // 
            // btn_Format_End
            // 
            this.btn_Format_End.Location = new System.Drawing.Point(550, 2);
            this.btn_Format_End.Name = "btn_Format_End";
            this.btn_Format_End.Size = new System.Drawing.Size(32, 23);
            this.btn_Format_End.TabIndex = 37;
            this.btn_Format_End.Text = ">>";
            this.btn_Format_End.UseVisualStyleBackColor = true;
            this.btn_Format_End.Click += new System.EventHandler(this.btn_Format_End_Click);
            // 
            // btn_Format_First
            // 
            this.btn_Format_First.Location = new System.Drawing.Point(457, 2);
            this.btn_Format_First.Name = "btn_Format_First";
            this.btn_Format_First.Size = new System.Drawing.Size(32, 23);
            this.btn_Format_First.TabIndex = 36;
            this.btn_Format_First.Text = "<<";
            this.btn_Format_First.UseVisualStyleBackColor = true;
            this.btn_Format_First.Click += new System.EventHandler(this.btn_Format_First_Click);
            // 
            // btn_Format_Down
            // 
            this.btn_Format_Down.Location = new System.Drawing.Point(519, 2);
            this.btn_Format_Down.Name = "btn_Format_Down";
            this.btn_Format_Down.Size = new System.Drawing.Size(32, 23);
            this.btn_Format_Down.TabIndex = 35;
            this.btn_Format_Down.Text = ">";
            this.btn_Format_Down.UseVisualStyleBackColor = true;
            this.btn_Format_Down.Click += new System.EventHandler(this.btn_Format_Down_Click);
            // 
            // btn_Update
            // 
            this.btn_Update.Location = new System.Drawing.Point(592, 2);
            this.btn_Update.Name = "btn_Update";
            this.btn_Update.Size = new System.Drawing.Size(105, 23);
            this.btn_Update.TabIndex = 6;
            this.btn_Update.Text = "Update Selected";
            this.btn_Update.UseVisualStyleBackColor = true;
            this.btn_Update.Click += new System.EventHandler(this.btn_Update_Click);
            // 
            // btn_Format_Up
            // 
            this.btn_Format_Up.Location = new System.Drawing.Point(488, 2);
            this.btn_Format_Up.Name = "btn_Format_Up";
            this.btn_Format_Up.Size = new System.Drawing.Size(32, 23);
            this.btn_Format_Up.TabIndex = 34;
            this.btn_Format_Up.Text = "<";
            this.btn_Format_Up.UseVisualStyleBackColor = true;
            this.btn_Format_Up.Click += new System.EventHandler(this.btn_Format_Up_Click);
            // 
            // cboBox_Format
            // 
            this.cboBox_Format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_Format.FormattingEnabled = true;
            this.cboBox_Format.Location = new System.Drawing.Point(1, 3);
            this.cboBox_Format.Name = "cboBox_Format";
            this.cboBox_Format.Size = new System.Drawing.Size(221, 31);
            this.cboBox_Format.TabIndex = 5;
            // 
            // btn_Add_Frame
            // 
            this.btn_Add_Frame.Location = new System.Drawing.Point(297, 2);
            this.btn_Add_Frame.Name = "btn_Add_Frame";
            this.btn_Add_Frame.Size = new System.Drawing.Size(75, 23);
            this.btn_Add_Frame.TabIndex = 4;
            this.btn_Add_Frame.Text = "Add Frame";
            this.btn_Add_Frame.UseVisualStyleBackColor = true;
            this.btn_Add_Frame.Click += new System.EventHandler(this.btn_Add_Frame_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 23);
            this.label1.TabIndex = 7;
            this.label1.Text = "Version";
            // 
            // cboBox_SpecVer
            // 
            this.cboBox_SpecVer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_SpecVer.FormattingEnabled = true;
            this.cboBox_SpecVer.Location = new System.Drawing.Point(62, 4);
            this.cboBox_SpecVer.Name = "cboBox_SpecVer";
            this.cboBox_SpecVer.Size = new System.Drawing.Size(100, 31);
            this.cboBox_SpecVer.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 23);
            this.label2.TabIndex = 10;
            this.label2.Text = "ClockFreq";
            // 
            // numUD_ClockFreq
            // 
            this.numUD_ClockFreq.Location = new System.Drawing.Point(62, 27);
            this.numUD_ClockFreq.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numUD_ClockFreq.Name = "numUD_ClockFreq";
            this.numUD_ClockFreq.Size = new System.Drawing.Size(100, 29);
            this.numUD_ClockFreq.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 23);
            this.label3.TabIndex = 10;
            this.label3.Text = "bAspectRatioX";
            // 
            // numUD_AspectRatioY
            // 
            this.numUD_AspectRatioY.Location = new System.Drawing.Point(89, 44);
            this.numUD_AspectRatioY.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_AspectRatioY.Name = "numUD_AspectRatioY";
            this.numUD_AspectRatioY.Size = new System.Drawing.Size(53, 29);
            this.numUD_AspectRatioY.TabIndex = 13;
            this.numUD_AspectRatioY.ValueChanged += new System.EventHandler(this.numUD_AspectRatioY_ValueChanged);
            // 
            // numUD_AspectRatioX
            // 
            this.numUD_AspectRatioX.Location = new System.Drawing.Point(90, 20);
            this.numUD_AspectRatioX.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUD_AspectRatioX.Name = "numUD_AspectRatioX";
            this.numUD_AspectRatioX.Size = new System.Drawing.Size(52, 29);
            this.numUD_AspectRatioX.TabIndex = 12;
            this.numUD_AspectRatioX.ValueChanged += new System.EventHandler(this.numUD_AspectRatioX_ValueChanged);
            // 
            // chkBox_ISO
            // 
            this.chkBox_ISO.AutoSize = true;
            this.chkBox_ISO.Location = new System.Drawing.Point(6, 21);
            this.chkBox_ISO.Name = "chkBox_ISO";
            this.chkBox_ISO.Size = new System.Drawing.Size(129, 27);
            this.chkBox_ISO.TabIndex = 15;
            this.chkBox_ISO.Text = "Isochronous";
            this.chkBox_ISO.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.btn_Alt_Delete);
            this.groupBox1.Controls.Add(this.btn_Alt_Add);
            this.groupBox1.Controls.Add(this.chkBox_ISO);
            this.groupBox1.Controls.Add(this.table_Alt);
            this.groupBox1.Location = new System.Drawing.Point(5, 310);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(460, 398);
            this.groupBox1.TabIndex = 28;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Bulk / ISO";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.SystemColors.Control;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.ForeColor = System.Drawing.Color.DimGray;
            this.label8.Location = new System.Drawing.Point(255, 60);
            this.label8.Name = "label8";
            this.label8.Padding = new System.Windows.Forms.Padding(2);
            this.label8.Size = new System.Drawing.Size(176, 19);
            this.label8.TabIndex = 35;
            this.label8.Text = "SuperSpeed Endpoint";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.SystemColors.Control;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.ForeColor = System.Drawing.Color.DimGray;
            this.label7.Location = new System.Drawing.Point(6, 60);
            this.label7.Name = "label7";
            this.label7.Padding = new System.Windows.Forms.Padding(2);
            this.label7.Size = new System.Drawing.Size(249, 19);
            this.label7.TabIndex = 33;
            this.label7.Text = "Endpoint";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 23);
            this.label5.TabIndex = 34;
            this.label5.Text = "ISO Alternate";
            // 
            // btn_Alt_Delete
            // 
            this.btn_Alt_Delete.Location = new System.Drawing.Point(431, 55);
            this.btn_Alt_Delete.Name = "btn_Alt_Delete";
            this.btn_Alt_Delete.Size = new System.Drawing.Size(23, 23);
            this.btn_Alt_Delete.TabIndex = 33;
            this.btn_Alt_Delete.Text = "-";
            this.btn_Alt_Delete.UseVisualStyleBackColor = true;
            this.btn_Alt_Delete.Click += new System.EventHandler(this.btn_Alt_Delete_Click);
            // 
            // btn_Alt_Add
            // 
            this.btn_Alt_Add.Location = new System.Drawing.Point(431, 33);
            this.btn_Alt_Add.Name = "btn_Alt_Add";
            this.btn_Alt_Add.Size = new System.Drawing.Size(23, 23);
            this.btn_Alt_Add.TabIndex = 32;
            this.btn_Alt_Add.Text = "+";
            this.btn_Alt_Add.UseVisualStyleBackColor = true;
            this.btn_Alt_Add.Click += new System.EventHandler(this.btn_Alt_Add_Click);
            // 
            // table_Alt
            // 
            this.table_Alt.BorderColor = System.Drawing.Color.Black;
            this.table_Alt.ColumnModel = this.columnModel_Alt;
            this.table_Alt.DataMember = null;
            this.table_Alt.DataSourceColumnBinder = dataSourceColumnBinder1;
            dragDropRenderer1.ForeColor = System.Drawing.Color.Red;
            this.table_Alt.DragDropRenderer = dragDropRenderer1;
            this.table_Alt.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.table_Alt.FullRowSelect = true;
            this.table_Alt.GridColor = System.Drawing.Color.Empty;
            this.table_Alt.GridLinesContrainedToData = false;
            this.table_Alt.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.table_Alt.Location = new System.Drawing.Point(6, 79);
            this.table_Alt.MultiSelect = true;
            this.table_Alt.Name = "table_Alt";
            this.table_Alt.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.table_Alt.SelectionForeColor = System.Drawing.Color.Black;
            this.table_Alt.Size = new System.Drawing.Size(447, 313);
            this.table_Alt.TabIndex = 31;
            this.table_Alt.TableModel = this.tableModel_Alt;
            this.table_Alt.Text = "table1";
            this.table_Alt.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.table_Alt.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            // 
            // columnModel_Alt
            // 
            this.columnModel_Alt.Columns.AddRange(new XPTable.Models.Column[] {
            this.txtCol_Alt_MaxPacketSize,
            this.txtCol_Alt_AdditionalTransaction,
            this.txtCol_Alt_Interval,
            this.txtCol_Alt_SS_MaxBurst,
            this.txtCol_Alt_SS_Attri_Mult,
            this.txtCol_Alt_SS_BytesPerInterval});
            // 
            // txtCol_Alt_MaxPacketSize
            // 
            this.txtCol_Alt_MaxPacketSize.IsTextTrimmed = false;
            this.txtCol_Alt_MaxPacketSize.Resizable = false;
            this.txtCol_Alt_MaxPacketSize.Sortable = false;
            this.txtCol_Alt_MaxPacketSize.Text = "MaxPacketSize";
            this.txtCol_Alt_MaxPacketSize.Width = 86;
            // 
            // txtCol_Alt_AdditionalTransaction
            // 
            this.txtCol_Alt_AdditionalTransaction.IsTextTrimmed = false;
            this.txtCol_Alt_AdditionalTransaction.Resizable = false;
            this.txtCol_Alt_AdditionalTransaction.Sortable = false;
            this.txtCol_Alt_AdditionalTransaction.Text = "AdditionalTransaction";
            this.txtCol_Alt_AdditionalTransaction.Width = 117;
            // 
            // txtCol_Alt_Interval
            // 
            this.txtCol_Alt_Interval.IsTextTrimmed = false;
            this.txtCol_Alt_Interval.Resizable = false;
            this.txtCol_Alt_Interval.Sortable = false;
            this.txtCol_Alt_Interval.Text = "Interval";
            this.txtCol_Alt_Interval.Width = 45;
            // 
            // txtCol_Alt_SS_MaxBurst
            // 
            this.txtCol_Alt_SS_MaxBurst.IsTextTrimmed = false;
            this.txtCol_Alt_SS_MaxBurst.Resizable = false;
            this.txtCol_Alt_SS_MaxBurst.Sortable = false;
            this.txtCol_Alt_SS_MaxBurst.Text = "MaxBurst";
            this.txtCol_Alt_SS_MaxBurst.Width = 56;
            // 
            // txtCol_Alt_SS_Attri_Mult
            // 
            this.txtCol_Alt_SS_Attri_Mult.IsTextTrimmed = false;
            this.txtCol_Alt_SS_Attri_Mult.Resizable = false;
            this.txtCol_Alt_SS_Attri_Mult.Sortable = false;
            this.txtCol_Alt_SS_Attri_Mult.Text = "Mult";
            this.txtCol_Alt_SS_Attri_Mult.Width = 30;
            // 
            // txtCol_Alt_SS_BytesPerInterval
            // 
            this.txtCol_Alt_SS_BytesPerInterval.IsTextTrimmed = false;
            this.txtCol_Alt_SS_BytesPerInterval.Resizable = false;
            this.txtCol_Alt_SS_BytesPerInterval.Sortable = false;
            this.txtCol_Alt_SS_BytesPerInterval.Text = "BytesPerInterval";
            this.txtCol_Alt_SS_BytesPerInterval.Width = 91;
            // 
            // tableModel_Alt
            // 
            this.tableModel_Alt.RowHeight = 20;
            // 
            // cboBox_ColorPrimaries
            // 
            this.cboBox_ColorPrimaries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_ColorPrimaries.FormattingEnabled = true;
            this.cboBox_ColorPrimaries.Location = new System.Drawing.Point(127, 38);
            this.cboBox_ColorPrimaries.Name = "cboBox_ColorPrimaries";
            this.cboBox_ColorPrimaries.Size = new System.Drawing.Size(210, 31);
            this.cboBox_ColorPrimaries.TabIndex = 7;
            this.cboBox_ColorPrimaries.SelectedIndexChanged += new System.EventHandler(this.cboBox_ColorPrimaries_SelectedIndexChanged);
            // 
            // cboBox_TransferCharacteristics
            // 
            this.cboBox_TransferCharacteristics.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_TransferCharacteristics.FormattingEnabled = true;
            this.cboBox_TransferCharacteristics.Location = new System.Drawing.Point(127, 62);
            this.cboBox_TransferCharacteristics.Name = "cboBox_TransferCharacteristics";
            this.cboBox_TransferCharacteristics.Size = new System.Drawing.Size(210, 31);
            this.cboBox_TransferCharacteristics.TabIndex = 8;
            this.cboBox_TransferCharacteristics.SelectedIndexChanged += new System.EventHandler(this.cboBox_TransferCharacteristics_SelectedIndexChanged);
            // 
            // cboBox_MatrixCoefficients
            // 
            this.cboBox_MatrixCoefficients.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBox_MatrixCoefficients.FormattingEnabled = true;
            this.cboBox_MatrixCoefficients.Location = new System.Drawing.Point(127, 86);
            this.cboBox_MatrixCoefficients.Name = "cboBox_MatrixCoefficients";
            this.cboBox_MatrixCoefficients.Size = new System.Drawing.Size(210, 31);
            this.cboBox_MatrixCoefficients.TabIndex = 9;
            this.cboBox_MatrixCoefficients.SelectedIndexChanged += new System.EventHandler(this.cboBox_MatrixCoefficients_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(3, 41);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(121, 23);
            this.label11.TabIndex = 17;
            this.label11.Text = "ColorPrimaries";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 65);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(180, 23);
            this.label12.TabIndex = 18;
            this.label12.Text = "TransferCharacteristics";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 89);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(146, 23);
            this.label13.TabIndex = 19;
            this.label13.Text = "MatrixCoefficients";
            // 
            // chkBox_ColorMatching
            // 
            this.chkBox_ColorMatching.AutoSize = true;
            this.chkBox_ColorMatching.Location = new System.Drawing.Point(6, 21);
            this.chkBox_ColorMatching.Name = "chkBox_ColorMatching";
            this.chkBox_ColorMatching.Size = new System.Drawing.Size(87, 27);
            this.chkBox_ColorMatching.TabIndex = 20;
            this.chkBox_ColorMatching.Text = "Enable";
            this.chkBox_ColorMatching.UseVisualStyleBackColor = true;
            this.chkBox_ColorMatching.CheckedChanged += new System.EventHandler(this.chkBox_ColorMatching_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.cboBox_MatrixCoefficients);
            this.groupBox2.Controls.Add(this.chkBox_ColorMatching);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.cboBox_TransferCharacteristics);
            this.groupBox2.Controls.Add(this.cboBox_ColorPrimaries);
            this.groupBox2.Location = new System.Drawing.Point(5, 190);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(346, 113);
            this.groupBox2.TabIndex = 29;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Color Matching Descriptor";
            // 
            // grpBox_Format
            // 
            this.grpBox_Format.Controls.Add(this.label4);
            this.grpBox_Format.Controls.Add(this.hexEditor_InterlaceFlags);
            this.grpBox_Format.Controls.Add(this.label6);
            this.grpBox_Format.Controls.Add(this.numUD_AspectRatioY);
            this.grpBox_Format.Controls.Add(this.label3);
            this.grpBox_Format.Controls.Add(this.numUD_AspectRatioX);
            this.grpBox_Format.Location = new System.Drawing.Point(5, 86);
            this.grpBox_Format.Name = "grpBox_Format";
            this.grpBox_Format.Size = new System.Drawing.Size(149, 97);
            this.grpBox_Format.TabIndex = 30;
            this.grpBox_Format.TabStop = false;
            this.grpBox_Format.Text = "Format";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 23);
            this.label4.TabIndex = 30;
            this.label4.Text = "bAspectRatioY";
            // 
            // hexEditor_InterlaceFlags
            // 
            this.hexEditor_InterlaceFlags.Location = new System.Drawing.Point(111, 68);
            this.hexEditor_InterlaceFlags.MaxLength = 2;
            this.hexEditor_InterlaceFlags.Name = "hexEditor_InterlaceFlags";
            this.hexEditor_InterlaceFlags.Size = new System.Drawing.Size(30, 29);
            this.hexEditor_InterlaceFlags.TabIndex = 29;
            this.hexEditor_InterlaceFlags.TextChanged += new System.EventHandler(this.hexEditor_InterlaceFlags_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 70);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(159, 23);
            this.label6.TabIndex = 28;
            this.label6.Text = "bmInterlaceFlags(h)";
            // 
            // chkBox_FixedSizeSamples
            // 
            this.chkBox_FixedSizeSamples.AutoSize = true;
            this.chkBox_FixedSizeSamples.Location = new System.Drawing.Point(7, 22);
            this.chkBox_FixedSizeSamples.Name = "chkBox_FixedSizeSamples";
            this.chkBox_FixedSizeSamples.Size = new System.Drawing.Size(178, 27);
            this.chkBox_FixedSizeSamples.TabIndex = 21;
            this.chkBox_FixedSizeSamples.Text = "Fixed Size Samples";
            this.chkBox_FixedSizeSamples.UseVisualStyleBackColor = true;
            this.chkBox_FixedSizeSamples.CheckedChanged += new System.EventHandler(this.chkBox_FixedSizeSamples_CheckedChanged);
            // 
            // numUD_CompressionRatioMax
            // 
            this.numUD_CompressionRatioMax.Location = new System.Drawing.Point(130, 68);
            this.numUD_CompressionRatioMax.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numUD_CompressionRatioMax.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_CompressionRatioMax.Name = "numUD_CompressionRatioMax";
            this.numUD_CompressionRatioMax.Size = new System.Drawing.Size(48, 29);
            this.numUD_CompressionRatioMax.TabIndex = 25;
            this.numUD_CompressionRatioMax.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numUD_CompressionRatioMin
            // 
            this.numUD_CompressionRatioMin.Location = new System.Drawing.Point(130, 44);
            this.numUD_CompressionRatioMin.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numUD_CompressionRatioMin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_CompressionRatioMin.Name = "numUD_CompressionRatioMin";
            this.numUD_CompressionRatioMin.Size = new System.Drawing.Size(48, 29);
            this.numUD_CompressionRatioMin.TabIndex = 24;
            this.numUD_CompressionRatioMin.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 46);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(182, 23);
            this.label14.TabIndex = 22;
            this.label14.Text = "CompressionRatio Min";
            // 
            // chkBox_InterruptEndPoint
            // 
            this.chkBox_InterruptEndPoint.AutoSize = true;
            this.chkBox_InterruptEndPoint.Location = new System.Drawing.Point(168, 54);
            this.chkBox_InterruptEndPoint.Name = "chkBox_InterruptEndPoint";
            this.chkBox_InterruptEndPoint.Size = new System.Drawing.Size(178, 27);
            this.chkBox_InterruptEndPoint.TabIndex = 31;
            this.chkBox_InterruptEndPoint.Text = "Interrupt Endpoint";
            this.chkBox_InterruptEndPoint.UseVisualStyleBackColor = true;
            this.chkBox_InterruptEndPoint.CheckedChanged += new System.EventHandler(this.chkBox_InterruptEndPoint_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.numUD_StillCaptureMethod);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.chkBox_InterruptEndPoint);
            this.panel2.Controls.Add(this.cboBox_SpecVer);
            this.panel2.Controls.Add(this.grpBox_Format);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Controls.Add(this.numUD_ClockFreq);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Enabled = false;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(472, 719);
            this.panel2.TabIndex = 32;
            // 
            // numUD_StillCaptureMethod
            // 
            this.numUD_StillCaptureMethod.Location = new System.Drawing.Point(116, 53);
            this.numUD_StillCaptureMethod.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numUD_StillCaptureMethod.Name = "numUD_StillCaptureMethod";
            this.numUD_StillCaptureMethod.Size = new System.Drawing.Size(46, 29);
            this.numUD_StillCaptureMethod.TabIndex = 34;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 55);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(157, 23);
            this.label10.TabIndex = 33;
            this.label10.Text = "StillCaptureMethod";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.numUD_CompressionRatioMin);
            this.groupBox3.Controls.Add(this.numUD_CompressionRatioMax);
            this.groupBox3.Controls.Add(this.chkBox_FixedSizeSamples);
            this.groupBox3.Location = new System.Drawing.Point(166, 86);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(185, 97);
            this.groupBox3.TabIndex = 32;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Format- MJPEG";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 70);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(185, 23);
            this.label9.TabIndex = 26;
            this.label9.Text = "CompressionRatio Max";
            // 
            // table
            // 
            this.table.BorderColor = System.Drawing.Color.Black;
            this.table.ColumnModel = this.columnModel;
            this.table.DataMember = null;
            this.table.DataSourceColumnBinder = dataSourceColumnBinder2;
            this.table.Dock = System.Windows.Forms.DockStyle.Fill;
            dragDropRenderer2.ForeColor = System.Drawing.Color.Red;
            this.table.DragDropRenderer = dragDropRenderer2;
            this.table.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.table.FullRowSelect = true;
            this.table.GridColor = System.Drawing.Color.Empty;
            this.table.GridLinesContrainedToData = false;
            this.table.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.table.Location = new System.Drawing.Point(472, 27);
            this.table.MultiSelect = true;
            this.table.Name = "table";
            this.table.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.table.SelectionForeColor = System.Drawing.Color.Black;
            this.table.Size = new System.Drawing.Size(995, 692);
            this.table.TabIndex = 5;
            this.table.TableModel = this.tableModel;
            this.table.Text = "<<";
            this.table.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.table.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.table.BeginEditing += new XPTable.Events.CellEditEventHandler(this.table_BeginEditing);
            this.table.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table_SelectionChanged);
            // 
            // columnModel
            // 
            this.columnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.txtCol_Format,
            this.txtCol_DefaultFrame,
            this.txtCol_Width,
            this.txtCol_Height,
            this.txtCol_DefaultInterval,
            this.txtCol_IntervalType,
            this.txtCol_inr1,
            this.txtCol_inr2,
            this.txtCol_inr3,
            this.txtCol_inr4,
            this.txtCol_inr5,
            this.txtCol_inr6,
            this.txtCol_inr7,
            this.txtCol_inr8,
            this.txtCol_inr9,
            this.txtCol_inr10});
            // 
            // txtCol_Format
            // 
            this.txtCol_Format.Editable = false;
            this.txtCol_Format.IsTextTrimmed = false;
            this.txtCol_Format.Sortable = false;
            this.txtCol_Format.Text = "Format";
            this.txtCol_Format.Width = 83;
            // 
            // txtCol_DefaultFrame
            // 
            this.txtCol_DefaultFrame.IsTextTrimmed = false;
            this.txtCol_DefaultFrame.Sortable = false;
            this.txtCol_DefaultFrame.Text = "def frm";
            this.txtCol_DefaultFrame.Width = 47;
            // 
            // txtCol_Width
            // 
            this.txtCol_Width.IsTextTrimmed = false;
            this.txtCol_Width.Sortable = false;
            this.txtCol_Width.Text = "Width";
            this.txtCol_Width.Width = 47;
            // 
            // txtCol_Height
            // 
            this.txtCol_Height.IsTextTrimmed = false;
            this.txtCol_Height.Sortable = false;
            this.txtCol_Height.Text = "Height";
            this.txtCol_Height.Width = 47;
            // 
            // txtCol_DefaultInterval
            // 
            this.txtCol_DefaultInterval.IsTextTrimmed = false;
            this.txtCol_DefaultInterval.Sortable = false;
            this.txtCol_DefaultInterval.Text = "def inr";
            this.txtCol_DefaultInterval.Width = 47;
            // 
            // txtCol_IntervalType
            // 
            this.txtCol_IntervalType.IsTextTrimmed = false;
            this.txtCol_IntervalType.Sortable = false;
            this.txtCol_IntervalType.Text = "inr type";
            this.txtCol_IntervalType.Width = 47;
            // 
            // txtCol_inr1
            // 
            this.txtCol_inr1.IsTextTrimmed = false;
            this.txtCol_inr1.Sortable = false;
            this.txtCol_inr1.Text = "inr1";
            this.txtCol_inr1.Width = 47;
            // 
            // txtCol_inr2
            // 
            this.txtCol_inr2.IsTextTrimmed = false;
            this.txtCol_inr2.Sortable = false;
            this.txtCol_inr2.Text = "inr2";
            this.txtCol_inr2.Width = 47;
            // 
            // txtCol_inr3
            // 
            this.txtCol_inr3.IsTextTrimmed = false;
            this.txtCol_inr3.Sortable = false;
            this.txtCol_inr3.Text = "inr3";
            this.txtCol_inr3.Width = 47;
            // 
            // txtCol_inr4
            // 
            this.txtCol_inr4.IsTextTrimmed = false;
            this.txtCol_inr4.Sortable = false;
            this.txtCol_inr4.Text = "inr4";
            this.txtCol_inr4.Width = 47;
            // 
            // txtCol_inr5
            // 
            this.txtCol_inr5.IsTextTrimmed = false;
            this.txtCol_inr5.Sortable = false;
            this.txtCol_inr5.Text = "inr5";
            this.txtCol_inr5.Width = 47;
            // 
            // txtCol_inr6
            // 
            this.txtCol_inr6.IsTextTrimmed = false;
            this.txtCol_inr6.Sortable = false;
            this.txtCol_inr6.Text = "inr6";
            this.txtCol_inr6.Width = 47;
            // 
            // txtCol_inr7
            // 
            this.txtCol_inr7.IsTextTrimmed = false;
            this.txtCol_inr7.Sortable = false;
            this.txtCol_inr7.Text = "inr7";
            this.txtCol_inr7.Width = 47;
            // 
            // txtCol_inr8
            // 
            this.txtCol_inr8.IsTextTrimmed = false;
            this.txtCol_inr8.Sortable = false;
            this.txtCol_inr8.Text = "inr8";
            this.txtCol_inr8.Width = 47;
            // 
            // txtCol_inr9
            // 
            this.txtCol_inr9.IsTextTrimmed = false;
            this.txtCol_inr9.Sortable = false;
            this.txtCol_inr9.Text = "inr9";
            this.txtCol_inr9.Width = 47;
            // 
            // txtCol_inr10
            // 
            this.txtCol_inr10.IsTextTrimmed = false;
            this.txtCol_inr10.Sortable = false;
            this.txtCol_inr10.Text = "inr10";
            this.txtCol_inr10.Width = 47;
            // 
            // tableModel
            // 
            this.tableModel.RowHeight = 20;
            // 
            // DescUC_UVC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.table);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "DescUC_UVC";
            this.Size = new System.Drawing.Size(1467, 719);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ClockFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_AspectRatioY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_AspectRatioX)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table_Alt)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpBox_Format.ResumeLayout(false);
            this.grpBox_Format.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_CompressionRatioMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_CompressionRatioMin)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_StillCaptureMethod)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

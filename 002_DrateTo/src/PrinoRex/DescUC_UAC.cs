/*
 * Binds one audio-class descriptor, loaded from a file into a DescUAC object, to a form with
 * terminal settings on the left and two editable tables. LoadDesc fills the controls and rebuilds
 * both tables from the object; SaveDesc reads everything back into that same object and writes it
 * to the path that LoadDesc recorded. SaveDesc refuses to run unless the last LoadDesc finished,
 * and the column index constants must follow the designer's column order. The add and delete
 * buttons edit only the table rows; nothing reaches the object until SaveDesc.
 */
using System;
using System.Windows.Forms;
using XPTable.Models;
using DrateTo.Util;

namespace DrateTo.PrinoRex
{
	public partial class DescUC_UAC : DescUC
	{
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// The loaded descriptor; SaveDesc overwrites its edited fields and lists in place, so any
		/// other properties it holds are written back unchanged.
		/// </summary>
		private DescUAC descUAC;
		/// <summary>
		/// Set true only at the end of a LoadDesc that did not throw, so a failed load blocks
		/// SaveDesc instead of saving a half-filled or null descriptor.
		/// </summary>
		private bool bLoadOk = false;
        /// <summary>
        /// Cell positions in the alternate table; each must equal the column's place in the
        /// designer's columnModel, or SaveDesc reads the wrong cell.
        /// </summary>
        private const int COL_IDX_NRCHANNELS = 0;
        private const int COL_IDX_SUBSLOTSIZE = 1;
        private const int COL_IDX_BITRESOLUTION = 2;
        private const int COL_IDX_MAXPACKETSIZE = 3;
        private const int COL_IDX_ADDITIONALTRANSACTION = 4;
        private const int COL_IDX_INTERVAL = 5;
        private const int COL_IDX_SS_MAXBURST = 6;
        private const int COL_IDX_SS_ATTRIBUTES_MULT = 7;
        private const int COL_IDX_SS_BYTESPERINTERVAL = 8;
        private const int COL_IDX_EP_ATTRIBUTES = 9;
        private const int COL_IDX_EP_CONTROLS = 10;
        private const int COL_IDX_EP_LOCKDELAYUNITS = 11;
        private const int COL_IDX_EP_LOCKDELAY = 12;

        /// <summary>
        /// Equals the ten SampleFreq columns; both row building and saving index cells 0 to 9.
        /// </summary>
        private const int SAMPLE_FREQUENCY_COUNT = 10;

        public DescUC_UAC()
		{
			// Must run first, because the tables and combo boxes it creates are used by the next
			// lines.
			InitializeComponent();
			table.HeaderRenderer = Util.CaUI.GetHeaderRenderer(Util.CaUI.TableColor_Gray0);
            table_SampleFreq.HeaderRenderer = Util.CaUI.GetHeaderRenderer(Util.CaUI.TableColor_Gray0);

            UI_Initiate();
		}
		public override void LoadDesc(string strFileName)
		{
			try
			{
				// Cleared before anything else, so an exception anywhere below leaves saving
				// disabled; the exception is only logged, not rethrown.
				bLoadOk = false;
				strPath = strFileName;
				descUAC = (DescUAC)DescUtil.CFG_LoadConfig(typeof(DescUAC), strPath);

                // Replaces whatever UI_Initiate put in this list with just the two version
                // descriptions.
                cboBox_SpecVer.Items.Clear();
                cboBox_SpecVer.Items.Add(UAC_Version.Version_10.ToDescription());
                cboBox_SpecVer.Items.Add(UAC_Version.Version_20.ToDescription());

                cboBox_SpecVer.Text = descUAC.SpecVer.ToDescription();
                chkBox_Mixer.Checked = descUAC.MixerEn;
                chkBox_Output1.Checked = descUAC.Output1En;
                Util.CaUtil.AdjUI_ComboBox_FillEnum(descUAC.In_FunCat, cboBox_Category, false);
				Util.CaUtil.AdjUI_ComboBox_FillEnum(descUAC.In_TerminalType, cboBox_In_TerminalType, false);
                Util.CaUtil.AdjUI_ComboBox_FillEnum(descUAC.In1_TerminalType, cboBox_In1_TerminalType, false);
                numUD_In_NrChannels.Value = descUAC.In_NrChannels;
                numUD_In1_NrChannels.Value = descUAC.In1_NrChannels;
                // "X2" gives two upper-case hex digits, e.g. 10 shows as "0A", matching the
                // two-character limit of the hex edits.
                hexEdit_In_iTerminal.Text = descUAC.In_iTerminal.ToString("X2");
                hexEdit_In1_iTerminal.Text = descUAC.In1_iTerminal.ToString("X2");

                tableModel.Rows.Clear();
				foreach (UAC_Alternate iten in descUAC.AlternateSet)
				{
					tableModel.Rows.Add(CreateRow_Alternate(iten));
				}
				tableModel_SampleFreq.Rows.Clear();
				foreach (UAC_SampleFrequencyAlt freqAlt in descUAC.SampleFrequencyAltSet)
				{
					tableModel_SampleFreq.Rows.Add(CreateRow_SampleFrequency(freqAlt));
				}

				bLoadOk = true;
				// Selects row 0 of each table after loading so the add and delete buttons have a
				// target.
				Set_TableSelection(table, tableModel, 0);
				Set_TableSelection(table_SampleFreq, tableModel_SampleFreq, 0);
			}
			catch (Exception e)
			{
				log.Error(e);
			}
		}
		public override void SaveDesc()
		{
			if (!bLoadOk)
				throw new Exception("Descriptor was not fully loaded; file not saved.");
			try
			{
                // Each combo's displayed text is turned back into an enum value by
                // EnumUtil.GetEnumObj, so the texts set in LoadDesc are the ones that must map
                // back.
                descUAC.SpecVer = (UAC_Version)Util.EnumUtil.GetEnumObj(typeof(UAC_Version), cboBox_SpecVer.Text, false);
                descUAC.In_FunCat = (UAC20_FunctionCategory)Util.EnumUtil.GetEnumObj(typeof(UAC20_FunctionCategory), cboBox_Category.Text, false);
                descUAC.MixerEn = chkBox_Mixer.Checked;
                descUAC.Output1En = chkBox_Output1.Checked;
                descUAC.In_TerminalType = (UAC20_InputTerminal)Util.EnumUtil.GetEnumObj(typeof(UAC20_InputTerminal), cboBox_In_TerminalType.Text, false);
                descUAC.In1_TerminalType = (UAC20_InputTerminal)Util.EnumUtil.GetEnumObj(typeof(UAC20_InputTerminal), cboBox_In1_TerminalType.Text, false);
                descUAC.In_NrChannels = (byte)numUD_In_NrChannels.Value;
                descUAC.In1_NrChannels = (byte)numUD_In1_NrChannels.Value;
                // Parsed as hex: "1F" gives 31. Empty text throws a format error and a value above
                // FF throws an overflow; both are logged and rethrown by the catch below.
                descUAC.In_iTerminal = byte.Parse(hexEdit_In_iTerminal.Text, System.Globalization.NumberStyles.HexNumber);
                descUAC.In1_iTerminal = byte.Parse(hexEdit_In1_iTerminal.Text, System.Globalization.NumberStyles.HexNumber);
                // The list is rebuilt from the table in row order, so table order is the saved
                // order.
                descUAC.AlternateSet.Clear();
				foreach (Row row in tableModel.Rows)
				{
					UAC_Alternate alt = new UAC_Alternate();
					alt.NrChannels = Util.CaUI.TableCell_GetByte(row.Cells[COL_IDX_NRCHANNELS]);
					alt.SubslotSize = Util.CaUI.TableCell_GetByte(row.Cells[COL_IDX_SUBSLOTSIZE]);
					alt.BitResolution = Util.CaUI.TableCell_GetByte(row.Cells[COL_IDX_BITRESOLUTION]);
					alt.EP_ISO.MaxPacketSize = Util.CaUI.TableCell_GetUInt16(row.Cells[COL_IDX_MAXPACKETSIZE]);
					alt.EP_ISO.AdditionalTransaction = Util.CaUI.TableCell_GetByte(row.Cells[COL_IDX_ADDITIONALTRANSACTION]);
					alt.EP_ISO.Interval = Util.CaUI.TableCell_GetByte(row.Cells[COL_IDX_INTERVAL]);
					alt.EP_ISO.SS_MaxBurst = Util.CaUI.TableCell_GetByte(row.Cells[COL_IDX_SS_MAXBURST]);
					// Read as decimal, matching how the row builder writes this value.
					alt.EP_ISO.SS_Attributes_Mult = Util.CaUI.TableCell_GetByte(row.Cells[COL_IDX_SS_ATTRIBUTES_MULT]);
					alt.EP_ISO.SS_BytesPerInterval = Util.CaUI.TableCell_GetUInt16(row.Cells[COL_IDX_SS_BYTESPERINTERVAL]);
					// These two columns hold hex text written with "X2" by CreateRow_Alternate, so
					// they are parsed as hex, unlike the other cells.
					alt.AEP_Attributes = byte.Parse(row.Cells[COL_IDX_EP_ATTRIBUTES].Text, System.Globalization.NumberStyles.HexNumber);
					alt.AEP_Controls = byte.Parse(row.Cells[COL_IDX_EP_CONTROLS].Text, System.Globalization.NumberStyles.HexNumber);
					alt.AEP_LockDelayUnits = Util.CaUI.TableCell_GetByte(row.Cells[COL_IDX_EP_LOCKDELAYUNITS]);
					alt.AEP_LockDelay = Util.CaUI.TableCell_GetUInt16(row.Cells[COL_IDX_EP_LOCKDELAY]);
					descUAC.AlternateSet.Add(alt);
				}

				descUAC.SampleFrequencyAltSet.Clear();
				foreach (Row row in tableModel_SampleFreq.Rows)
				{
					UAC_SampleFrequencyAlt alt = new UAC_SampleFrequencyAlt();
					// Only non-blank cells become frequencies. Cells {"48000", "", "44100"} save
					// as [48000, 44100], with the gap closed.
					alt.SampleFrequency.Clear();
					for (int i = 0; i < SAMPLE_FREQUENCY_COUNT; i++)
					{
						if (row.Cells[i].Text.Trim().Length > 0)
						{
							alt.SampleFrequency.Add(UInt32.Parse(row.Cells[i].Text));
						}
					}
					// A row with every cell blank is dropped from the saved set.
					if(alt.SampleFrequency.Count > 0)
						descUAC.SampleFrequencyAltSet.Add(alt);
				}

				DescUtil.CFG_SaveConfig(descUAC, strPath);
			}
			catch (Exception e)
			{
				log.Error(e);
				// Rethrown after logging so the caller knows the file was not written.
				throw;
			}
		}
		/// <summary>
		/// Gives the combo boxes enum items and defaults before any file is loaded; LoadDesc
		/// refills them from the file.
		/// </summary>
		private void UI_Initiate()
		{
			try
			{
                Util.CaUtil.AdjUI_ComboBox_FillEnum(UAC_Version.Version_20, cboBox_SpecVer, false);
                Util.CaUtil.AdjUI_ComboBox_FillEnum(UAC20_FunctionCategory.ProAudio, cboBox_Category, false);
                Util.CaUtil.AdjUI_ComboBox_FillEnum(UAC20_InputTerminal.Microphone, cboBox_In_TerminalType, false);
                Util.CaUtil.AdjUI_ComboBox_FillEnum(UAC20_InputTerminal.Microphone, cboBox_In1_TerminalType, false);
            }
			catch (Exception e)
			{
				log.Error(e);
			}
		}
		#region Table Row
		/// <summary>
		/// Builds ten cells, the first "0" and the rest empty, then overwrites the leading ones
		/// with the list values. For [44100, 48000] the row is "44100", "48000" and eight empty
		/// cells. For an empty list the "0" stays, and SaveDesc would save it as a frequency of 0.
		/// </summary>
		private Row CreateRow_SampleFrequency(UAC_SampleFrequencyAlt freqAlt)
		{
			Row row = new Row();
			
			for (int i = 0; i < SAMPLE_FREQUENCY_COUNT; i++)
			{
				row.Cells.Add(new Cell(i == 0 ? "0" : ""));
			}
			for (int i = 0; i < freqAlt.SampleFrequency.Count; i++)
			{
				row.Cells[i].Text = freqAlt.SampleFrequency[i].ToString();
			}
			return row;
		}

		/// <summary>
		/// Cell order follows the COL_IDX constants; all values are decimal text except the two
		/// AEP_ hex cells.
		/// </summary>
		private Row CreateRow_Alternate(UAC_Alternate alt)
		{
			Row row = new Row(new Cell[] {
				new Cell(alt.NrChannels.ToString()),		//COL_IDX_NRCHANNELS = 0;
				new Cell(alt.SubslotSize.ToString()),		//COL_IDX_SUBSLOTSIZE = 1;
				new Cell(alt.BitResolution.ToString()),		//COL_IDX_BITRESOLUTION = 2;
				new Cell(alt.EP_ISO.MaxPacketSize.ToString()),				//COL_IDX_MAXPACKETSIZE = 3;
				new Cell(alt.EP_ISO.AdditionalTransaction.ToString()),		//COL_IDX_ADDITIONALTRANSACTION = 4;
				new Cell(alt.EP_ISO.Interval.ToString()),					//COL_IDX_INTERVAL = 5;
				new Cell(alt.EP_ISO.SS_MaxBurst.ToString()),				//COL_IDX_SS_MAXBURST = 6;
				new Cell(alt.EP_ISO.SS_Attributes_Mult.ToString()),			//COL_IDX_SS_ATTRIBUTES_MULT = 7;
				new Cell(alt.EP_ISO.SS_BytesPerInterval.ToString()),		//COL_IDX_SS_BYTESPERINTERVAL = 8;
				new Cell(alt.AEP_Attributes.ToString("X2")),				//COL_IDX_EP_ATTRIBUTES = 9;
				new Cell(alt.AEP_Controls.ToString("X2")),					//COL_IDX_EP_CONTROLS = 10;
				new Cell(alt.AEP_LockDelayUnits.ToString()),				//COL_IDX_EP_LOCKDELAYUNITS = 11;
				new Cell(alt.AEP_LockDelay.ToString())						//COL_IDX_EP_LOCKDELAY = 12;
			});
			// Keeps the source object on the first cell; SaveDesc builds new UAC_Alternate objects
			// from the cell texts and does not read this Tag.
			row.Cells[COL_IDX_NRCHANNELS].Tag = alt;
			return row;
		}
		#endregion
		#region Table Util
		/// <summary>
		/// Returns the row index of the first selected item, or -1 when nothing is selected.
		/// </summary>
		private int GetSelectedIndex(TableModel tableM)
		{
			if (tableM.Selections.SelectedItems.Length == 0)
				return -1;
			else
				return tableM.Selections.SelectedItems[0].Index;
		}
		private void Set_TableSelection(Table tab, TableModel tableM, int idx)
		{
			if (tableM.Rows.Count < idx)
				return;
			tableM.Selections.Clear();
			tableM.Selections.AddCell(idx, 0);
			tab.EnsureVisible(idx, 0);
			tab.Focus();
		}
		/// <summary>
		/// Adds a default alternate at the end when nothing is selected, or inserts it at the
		/// selected index, so it appears above the selected row.
		/// </summary>
		private void btn_Add_Click(object sender, EventArgs e)
		{
			UAC_Alternate alt = new UAC_Alternate();
			if (tableModel.Selections.SelectedItems.Length == 0)
				tableModel.Rows.Add(CreateRow_Alternate(alt));
			else
				tableModel.Rows.Insert(GetSelectedIndex(tableModel), CreateRow_Alternate(alt));
		}

		/// <summary>
		/// Removes only the first selected row, even when several are selected.
		/// </summary>
		private void btn_Delete_Click(object sender, EventArgs e)
		{
			int idx = GetSelectedIndex(tableModel);
			if (idx >= 0)
				tableModel.Rows.RemoveAt(idx);
		}

		private void btn_Add_SampleFreq_Click(object sender, EventArgs e)
		{
			UAC_SampleFrequencyAlt alt = new UAC_SampleFrequencyAlt();
			if (tableModel_SampleFreq.Selections.SelectedItems.Length == 0)
				tableModel_SampleFreq.Rows.Add(CreateRow_SampleFrequency(alt));
			else
				tableModel_SampleFreq.Rows.Insert(GetSelectedIndex(tableModel_SampleFreq), CreateRow_SampleFrequency(alt));
		}

		private void btn_Delete_SampleFreq_Click(object sender, EventArgs e)
		{
			int idx = GetSelectedIndex(tableModel_SampleFreq);
			if (idx >= 0)
				tableModel_SampleFreq.Rows.RemoveAt(idx);
		}
		#endregion

	}
}

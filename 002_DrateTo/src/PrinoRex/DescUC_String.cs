/*
 * Loads a string descriptor set through DescUtil into an XPTable, one row per string with its
 * index shown as two hex digits, lets the user insert and delete rows, and writes the rows back in
 * table order on save. LoadDesc must run before SaveDesc, since descStr and strPath are set only
 * there. Adding and deleting both act on the first selected row.
 */
using System;
using System.Globalization;
using XPTable.Models;
using DrateTo.Util;

namespace DrateTo.PrinoRex
{
    /// <summary>
    /// Editor for a string descriptor set: one row per string, its index in hex and its text.
    /// </summary>
    public partial class DescUC_String : DescUC
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private DescStrSet descStr;
        private const int COL_IDX_INDEX = 0;
        private const int COL_IDX_VALUE = 1;

        public DescUC_String()
        {
            InitializeComponent();
            table.HeaderRenderer = CaUI.GetHeaderRenderer(CaUI.TableColor_Gray0);
        }

        public override void LoadDesc(string strFileName)
        {
            try
            {
                strPath = strFileName;
                // If this load throws, descStr and the old rows stay as they were, because the
                // clear comes after it.
                descStr = (DescStrSet)DescUtil.CFG_LoadConfig(typeof(DescStrSet), strPath);

                tableModel.Rows.Clear();
                foreach (DescString str in descStr.DataSet)
                {
                    tableModel.Rows.Add(CreateRow(str));
                }
            }
            catch (Exception e)
            {
                log.Error(e);
            }
        }

        /// <summary>
        /// Rows are written in table order. An index cell that is not a hex byte throws into the
        /// catch, and the file is not written.
        /// </summary>
        public override void SaveDesc()
        {
            try
            {
                // The set is emptied before any cell is parsed, so a bad index cell leaves descStr
                // partly rebuilt in memory; the rethrow below lets the caller see the failure.
                descStr.DataSet.Clear();
                foreach (Row row in tableModel.Rows)
                {
                    DescString str = new DescString();
                    // HexNumber reads "1A" as 26. A value above FF throws OverflowException, and
                    // an empty cell throws FormatException.
                    str.Index = byte.Parse(row.Cells[COL_IDX_INDEX].Text, NumberStyles.HexNumber);
                    str.Value = row.Cells[COL_IDX_VALUE].Text ?? "";
                    descStr.DataSet.Add(str);
                }

                DescUtil.CFG_SaveConfig(descStr, strPath);
            }
            catch (Exception e)
            {
                log.Error(e);
                throw;
            }
        }

        private Row CreateRow(DescString str)
        {
            // For example, index 10 shows as "0A", which SaveDesc parses back to 10.
            return new Row(new Cell[] {
                new Cell(str.Index.ToString("X2")),     //COL_IDX_INDEX = 0;
                new Cell(str.Value)                     //COL_IDX_VALUE = 1;
            });
        }

        private int GetSelectedIndex()
        {
            if (tableModel.Selections.SelectedItems.Length == 0)
                return -1;
            else
                return tableModel.Selections.SelectedItems[0].Index;
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            DescString str = new DescString();
            // Inserting at the selected index puts the new row above the selection; with nothing
            // selected, it goes at the end.
            if (tableModel.Selections.SelectedItems.Length == 0)
                tableModel.Rows.Add(CreateRow(str));
            else
                tableModel.Rows.Insert(GetSelectedIndex(), CreateRow(str));
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            int idx = GetSelectedIndex();
            // -1 means nothing is selected, so nothing is removed.
            if (idx >= 0)
                tableModel.Rows.RemoveAt(idx);
        }
    }
}

/*
 * Shows a set of encoder settings in an XPTable grid, one row per entry, and writes them back to a
 * file. LoadConfig reads an EncCfgSet through DescUtil.CFG_LoadConfig, turns each EncodeCfg into a
 * row with CreateRow, pads the grid with blank numbered rows up to twelve, then shades the HEVC
 * and MJPEG columns. SaveConfig walks every row in grid order, parses each cell into a new
 * EncodeCfg and hands the whole set to DescUtil.CFG_SaveConfig. The COL_IDX constants tie both
 * directions to the column order that InitializeComponent builds.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using log4net;

using XPTable;
using XPTable.Models;
using XPTable.Renderers;
using XPTable.Editors;

using DrateTo.Util;

namespace DrateTo.PrinoRex
{
    public  partial class UC_CfgEncoder : UserControl
    {
        //==================================================================================
        private const int COL_IDX_WIDTH = 1;
        /// <summary>
        /// These indexes must match the order in which InitializeComponent adds columns to
        /// columnModel, with index 0 being the sequence column; CreateRow and the padding rows must
        /// lay out their cells in the same order.
        /// </summary>
        private const int COL_IDX_HEIGHT = 2;
        private const int COL_IDX_QP_HEVC_I = 3;
        private const int COL_IDX_QP_HEVC_P = 4;
        private const int COL_IDX_QP_HEVC_I_U2 = 5;
        private const int COL_IDX_QP_HEVC_P_U2 = 6;
        private const int COL_IDX_GOP_SIZE_HEVC = 7;
        private const int COL_IDX_QP_H264_I = 8;
        private const int COL_IDX_QP_H264_P = 9;
        private const int COL_IDX_QP_H264_I_U2 = 10;
        private const int COL_IDX_QP_H264_P_U2 = 11;
        private const int COL_IDX_GOP_SIZE_H264 = 12;
        private const int COL_IDX_QP_MJPEG = 13;
        private const int COL_IDX_QP_MJPEG_U2 = 14;

        //==================================================================================
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        //==================================================================================

        public UC_CfgEncoder()
        {
            // InitializeComponent creates table, so it must run before the header renderer is
            // assigned.
            InitializeComponent();
            //----------------------------------------------------------
            table.HeaderRenderer = (XPTable.Renderers.IHeaderRenderer)CaUI.GetHeaderRenderer(CaUI.TableColor_Gray0);
            //----------------------------------------------------------
        }

        //==================================================================================
        private Row CreateRow(int idx, EncodeCfg cfg)
        {
            // The first cell holds idx as a boxed int for the number column; every setting becomes
            // a string through ToString, in COL_IDX order.
            Row row = new Row(new Cell[]{ 
                new Cell((object)idx),
                new Cell(cfg.usWidth.ToString()),
                new Cell(cfg.usHeight.ToString()),
                new Cell(cfg.QP_HEVC_I.ToString()),
                new Cell(cfg.QP_HEVC_P.ToString()),
                new Cell(cfg.QP_HEVC_I_U2.ToString()),
                new Cell(cfg.QP_HEVC_P_U2.ToString()),
                new Cell(cfg.GOP_Size_HEVC.ToString()),
                new Cell(cfg.QP_H264_I.ToString()),
                new Cell(cfg.QP_H264_P.ToString()),
                new Cell(cfg.QP_H264_I_U2.ToString()),
                new Cell(cfg.QP_H264_P_U2.ToString()),
                new Cell(cfg.GOP_Size_H264.ToString()),
                new Cell(cfg.QP_MJPEG.ToString()),
                new Cell(cfg.QP_MJPEG_U2.ToString())
                });

            return row;
        }

        //==================================================================================
        public void LoadConfig(string strFile)
        {
            // Any exception is logged and swallowed, so the caller gets no sign of failure; if it
            // happens after Rows.Clear the grid keeps whatever rows were added so far.
            try
            {
                //------------------------------
                EncCfgSet set = (EncCfgSet)DescUtil.CFG_LoadConfig(typeof(EncCfgSet), strFile);
                //------------------------------
                tableModel.Rows.Clear();
                //------------------------------
                for (int i = 0; i < set.DataSet.Count; i++)
                {
                    // Sequence numbers start at 1, so entry 0 shows as row 1.
                    tableModel.Rows.Add(CreateRow(i + 1, set.DataSet[i]));
                }
                //------------------------------
                while (tableModel.Rows.Count < 12)
                {
                    // Fills up to twelve rows, numbering each from the count before it is added:
                    // with 5 loaded entries, rows 6 to 12 are added with 14 empty cells each. With
                    // twelve or more entries nothing is added and nothing is dropped.
                    tableModel.Rows.Add(new Row(new Cell[]{ 
                        new Cell((object)(tableModel.Rows.Count + 1)),
                        new Cell(""), new Cell(""), new Cell(""), new Cell(""), new Cell(""), new Cell(""), new Cell(""), new Cell(""), new Cell(""),
                        new Cell(""), new Cell(""), new Cell(""), new Cell(""), new Cell("")
                    }));
                }
                //------------------------------
                for (int i = 0; i < tableModel.Rows.Count; i++)
                {
                    // Shading covers every row, padding included; the width, height and H264
                    // columns keep their default color.
                    tableModel.Rows[i].Cells[COL_IDX_QP_HEVC_I].BackColor =
                    tableModel.Rows[i].Cells[COL_IDX_QP_HEVC_P].BackColor =
                    tableModel.Rows[i].Cells[COL_IDX_QP_HEVC_I_U2].BackColor =
                    tableModel.Rows[i].Cells[COL_IDX_QP_HEVC_P_U2].BackColor =
                    tableModel.Rows[i].Cells[COL_IDX_GOP_SIZE_HEVC].BackColor = Color.FromArgb(242, 242, 242);
                    //------------------------------
                    tableModel.Rows[i].Cells[COL_IDX_QP_MJPEG].BackColor =
                    tableModel.Rows[i].Cells[COL_IDX_QP_MJPEG_U2].BackColor = Color.FromArgb(242, 242, 242);
                }
                //------------------------------
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
        /// <summary>
        /// Every row is written, so blank padding rows from LoadConfig become entries as well, in
        /// grid order.
        /// </summary>
        public void SaveConfig(string strFile)
        {
            // Unlike LoadConfig, a failure here is logged and then rethrown so the caller learns
            // the save did not finish.
            try
            {
                //------------------------------
                EncCfgSet set = new EncCfgSet();
                //------------------------------
                foreach (Row row in tableModel.Rows)
                {
                    //------------------------------
                    EncodeCfg tmp = new EncodeCfg();
                    // Width, height and both GOP sizes are read as UInt16; every QP is read as a
                    // byte.
                    tmp.usWidth = CaUI.TableCell_GetUInt16(row.Cells[COL_IDX_WIDTH]);
                    tmp.usHeight = CaUI.TableCell_GetUInt16(row.Cells[COL_IDX_HEIGHT]);

                    tmp.GOP_Size_HEVC = CaUI.TableCell_GetUInt16(row.Cells[COL_IDX_GOP_SIZE_HEVC]);
                    tmp.GOP_Size_H264 = CaUI.TableCell_GetUInt16(row.Cells[COL_IDX_GOP_SIZE_H264]);

                    tmp.QP_HEVC_I = CaUI.TableCell_GetByte(row.Cells[COL_IDX_QP_HEVC_I]);
                    tmp.QP_HEVC_P = CaUI.TableCell_GetByte(row.Cells[COL_IDX_QP_HEVC_P]);
                    tmp.QP_H264_I = CaUI.TableCell_GetByte(row.Cells[COL_IDX_QP_H264_I]);
                    tmp.QP_H264_P = CaUI.TableCell_GetByte(row.Cells[COL_IDX_QP_H264_P]);
                    tmp.QP_MJPEG = CaUI.TableCell_GetByte(row.Cells[COL_IDX_QP_MJPEG]);

                    tmp.QP_HEVC_I_U2 = CaUI.TableCell_GetByte(row.Cells[COL_IDX_QP_HEVC_I_U2]);
                    tmp.QP_HEVC_P_U2 = CaUI.TableCell_GetByte(row.Cells[COL_IDX_QP_HEVC_P_U2]);
                    tmp.QP_H264_I_U2 = CaUI.TableCell_GetByte(row.Cells[COL_IDX_QP_H264_I_U2]);
                    tmp.QP_H264_P_U2 = CaUI.TableCell_GetByte(row.Cells[COL_IDX_QP_H264_P_U2]);
                    tmp.QP_MJPEG_U2 = CaUI.TableCell_GetByte(row.Cells[COL_IDX_QP_MJPEG_U2]);

                    // Entries keep grid row order, so a later LoadConfig rebuilds the rows in the
                    // same sequence.
                    set.DataSet.Add(tmp);
                    //------------------------------
                }
                //------------------------------
                DescUtil.CFG_SaveConfig(set, strFile);
                //------------------------------
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }
    }
}

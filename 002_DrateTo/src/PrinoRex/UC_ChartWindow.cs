/*
 * Lets the user view and edit up to six rectangular windows on a chart whose axes span FrameMainW
 * by FrameMainH, each drawn as a closed five-point line series whose corners can be dragged with
 * the mouse. Callers set winCnt, the starting rectangles, the colours and the fixed-mode flags,
 * then call InitiateWin, which builds the info table, the point arrays and the chart series in
 * that order. Mouse-down picks a corner and works out clamp bounds, mouse-move moves that corner
 * and rebuilds the rectangle from it and its opposite corner, and mouse-up finishes the rectangle,
 * refreshes the info row and raises ValueChanged. The shared xMin_ to yMax_ fields carry each new
 * rectangle into UpdatePoint, and CalcPointInfo turns the series back into x, y, width and height
 * lists with y measured from the top.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace DrateTo.PrinoRex
{
    public class UC_ChartWindow : UserControl
    {
        /// <summary>
        /// Raised by CalcPointInfo after a window's info row is refreshed with IsRisingEvent true,
        /// which happens when a drag is released, not while moving or on UpdateResolution and
        /// UpdatePosition.
        /// </summary>
        public event EventHandler ValueChanged = null;

        /// <summary>
        /// Each value is an index into the four colour tables below, which are ordered the same
        /// way.
        /// </summary>
        public enum WinColor
        {
            Orange,
            Blue,
            Green,
            Gray
        };

        private static readonly ILog log = LogManager.GetLogger
            (MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set by the constructor to the newest instance; bLoadOk turns true only after Initiate
        /// has finished.
        /// </summary>
        private static UC_ChartWindow instance = null;
        private static bool bLoadOk = false;

        /// <summary>
        /// Four corners plus a fifth point that repeats the first, so the line series closes the
        /// rectangle.
        /// </summary>
        private const int POINT_CNT = 5;
        private const int WIN_CNT_MAX = 6;

        /// <summary>
        /// Number of windows actually built by InitiateWin; it must not exceed WIN_CNT_MAX, because
        /// every per-window array is sized to that.
        /// </summary>
        public int winCnt = WIN_CNT_MAX;

        /// <summary>
        /// Frame size in chart units; it sets both axis ranges and the drag limits, and is read by
        /// InitiateWin and Set_ChartArea, so set it before those run.
        /// </summary>
        public int FrameMainW = 3840;
        public int FrameMainH = 2160;

        /// <summary>
        /// Clamp bounds for the dragged point in chart coordinates, set on mouse-down and applied
        /// on every mouse-move.
        /// </summary>
        private int xMin, xMax;
        private int yMin, yMax;
        /// <summary>
        /// xDiagonal and yDiagonal hold the corner opposite the dragged one, which stays put while
        /// the rectangle is rebuilt.
        /// </summary>
        private int xDiagonal, yDiagonal;
        private int xFixed, yFixed;

        /// <summary>
        /// Scratch edges of the rectangle being rebuilt; each caller sets all four before calling
        /// UpdatePoint, which copies them into the series.
        /// </summary>
        private int xMin_;
        private int xMax_;
        private int yMin_;
        private int yMax_;

        /// <summary>
        /// Each entry indexes a colour table (0 to 3); Initiate fills them and SetColor overwrites
        /// them, and they are read when labels and series are built.
        /// </summary>
        public int[] colorFont = new int[WIN_CNT_MAX];
        public int[] colorSeries = new int[WIN_CNT_MAX];
        public int[] colorMarker = new int[WIN_CNT_MAX];
        public int[] colorMarkerB = new int[WIN_CNT_MAX];
        /// <summary>
        /// A fixed window keeps its width and height, so only its point 1 can be dragged and
        /// dragging moves the whole rectangle.
        /// </summary>
        public bool[] IsFixedWin = new bool[WIN_CNT_MAX];

        /// <summary>
        /// Per-window rectangle: before InitiateWin these are the start values passed to AddPoint;
        /// afterwards CalcPointInfo rewrites them from the series, with y as the distance of the
        /// top edge from the frame's top.
        /// </summary>
        public int[] xList = new int[WIN_CNT_MAX];
        public int[] yList = new int[WIN_CNT_MAX];
        public int[] wList = new int[WIN_CNT_MAX];
        public int[] hList = new int[WIN_CNT_MAX];

        /// <summary>
        /// Start points per window, filled by AddPoint and read only by Set_Series when the series
        /// are created.
        /// </summary>
        private List<Point[]> pointList = new List<Point[]>();
        /// <summary>
        /// One series per window in the same order as the other per-window lists, so a window index
        /// addresses all of them.
        /// </summary>
        private List<Series> seriesList = new List<Series>();

        /// <summary>
        /// The four colour tables are indexed by WinColor values, through the colorFont,
        /// colorSeries, colorMarker and colorMarkerB entries.
        /// </summary>
        private System.Drawing.Color[] COLOR_FONT_LIST = new System.Drawing.Color[]
        {
            System.Drawing.Color.FromArgb(210, 50, 40),
            System.Drawing.Color.FromArgb(0, 100, 200),
            System.Drawing.Color.FromArgb(0, 120, 0),
            System.Drawing.Color.FromArgb(0, 0, 0)
        };

        private System.Drawing.Color[] COLOR_SERIES_LIST = new System.Drawing.Color[]
        {
            System.Drawing.Color.FromArgb(235, 120, 40),
            System.Drawing.Color.FromArgb(91, 155, 213),
            System.Drawing.Color.FromArgb(112, 173, 71),
            System.Drawing.Color.FromArgb(80, 80, 80)
        };

        private System.Drawing.Color[] COLOR_MARKER_LIST = new System.Drawing.Color[]
        {
            System.Drawing.Color.FromArgb(238, 215, 189),
            System.Drawing.Color.FromArgb(189, 215, 238),
            System.Drawing.Color.FromArgb(197, 224, 179),
            System.Drawing.Color.FromArgb(220, 220, 220)
        };

        private System.Drawing.Color[] COLOR_MARKERB_LIST = new System.Drawing.Color[]
        {
            System.Drawing.Color.FromArgb(210, 100, 40),
            System.Drawing.Color.FromArgb(46, 117, 181),
            System.Drawing.Color.FromArgb(83, 129, 53),
            System.Drawing.Color.FromArgb(50, 50, 50)
        };

        private ChartArea sChartArea = null;

        /// <summary>
        /// Point index and window index of the corner grabbed on mouse-down; AdjustSeries uses both
        /// while dragging.
        /// </summary>
        private int selIdx_Point = 0;
        private int selIdx_Series = 0;

        /// <summary>
        /// Non-null only during a drag; mouse-move and mouse-up use null to mean no drag is in
        /// progress.
        /// </summary>
        private DataPoint selectedDataPoint = null;

        private Chart sChart;
        private TableLayoutPanel tablePanelInfo;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because it creates the chart and table used later;
        /// Initiate then gives each window its default colour.
        /// </summary>
        public UC_ChartWindow()
        {
            InitializeComponent();

            instance = this;

            Initiate();

            bLoadOk = true;
        }

        /// <summary>
        /// Uses one WinColor for all four colour roles of window idx; it takes effect only if
        /// called before InitiateWin builds the labels and series.
        /// </summary>
        public void SetColor(int idx, WinColor color)
        {
            colorFont[idx] = (int)color;
            colorSeries[idx] = (int)color;
            colorMarker[idx] = (int)color;
            colorMarkerB[idx] = (int)color;
        }

        public void SetResizeMode(int idx, bool IsFixed)
        {
            IsFixedWin[idx] = IsFixed;
        }

        /// <summary>
        /// Keeps the top-left corner (point 1) and applies the new size. Example: point 1 at (100,
        /// 500) with W 800 and H 300 gives x 100 to 900 and y 200 to 500. The info row is updated,
        /// but no event is raised.
        /// </summary>
        public void UpdateResolution(int idx, int W, int H)
        {
            xMin_ = (int)seriesList[idx].Points[1].XValue;
            yMax_ = (int)seriesList[idx].Points[1].YValues[0];
            xMax_ = xMin_ + W;
            yMin_ = yMax_ - H;

            UpdatePoint(idx);
            CalcPointInfo(idx, true, false);
        }

        /// <summary>
        /// x and y are taken directly as the chart X of the left edge and the chart Y of the top
        /// edge, and the stored width and height are kept.
        /// </summary>
        public void UpdatePosition(int idx, int x, int y)
        {
            xMin_ = x;
            yMax_ = y;
            xMax_ = xMin_ + wList[idx];
            yMin_ = yMax_ - hList[idx];

            UpdatePoint(idx);
            CalcPointInfo(idx, true, false);
        }

        /// <summary>
        /// Must run after winCnt, the start rectangles and the colours are set. The designer's
        /// single 274-pixel row style is replaced by one 15-pixel row per window. Any exception is
        /// logged and the build stops where it failed.
        /// </summary>
        public void InitiateWin()
        {
            try
            {
                tablePanelInfo.RowCount = winCnt;
                tablePanelInfo.ColumnCount = 2;
                tablePanelInfo.RowStyles.RemoveAt(0);
                tablePanelInfo.Size = new System.Drawing.Size(tablePanelInfo.Size.Width, 15 * winCnt);
                for (int i = 0; i < winCnt; i++)
                    tablePanelInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 15));

                // Column 0 of row 0 shows the frame size; column 1 gets one label per window,
                // which CalcPointInfo later finds by position.
                string txt = string.Format("Resolution {0} x {1}", FrameMainW, FrameMainH);
                tablePanelInfo.Controls.Add(new Label() { Text = txt, ForeColor = System.Drawing.Color.Black, AutoSize = true }, 0, 0);
                for (int i = 0; i < winCnt; i++)
                {
                    tablePanelInfo.Controls.Add(new Label()
                    {
                        Text = "Resolution",
                        ForeColor = COLOR_FONT_LIST[colorFont[i]],
                        AutoSize = true
                    }, 1, i);
                }

                // Both lists are emptied first, because CreateChart appends to seriesList and the
                // indexes must match the window numbers.
                pointList.Clear();
                seriesList.Clear();
                for (int i = 0; i < winCnt; i++)
                {
                    pointList.Add(new Point[POINT_CNT]);
                    AddPoint(i, xList[i], yList[i], wList[i], hList[i]);
                }

                // Set_Series reads pointList, so the points have to be filled before the chart is
                // created.
                CreateChart();

                // Fills the info rows from the new series without raising ValueChanged.
                for (int i = 0; i < winCnt; i++)
                    CalcPointInfo(i, true, true);
            }
            catch (Exception e)
            {
                log.Error(e);
            }
        }

        /// <summary>
        /// Windows 4 and 5 wrap around to the first colours, because the index is taken modulo the
        /// four-entry tables.
        /// </summary>
        private void Initiate()
        {
            for (int i = 0; i < WIN_CNT_MAX; i++)
            {
                colorFont[i] = i % COLOR_FONT_LIST.Length;
                colorSeries[i] = i % COLOR_SERIES_LIST.Length;
                colorMarker[i] = i % COLOR_MARKER_LIST.Length;
                colorMarkerB[i] = i % COLOR_MARKERB_LIST.Length;
                IsFixedWin[i] = false;
            }
        }

        /// <summary>
        /// Reads point 1 (left, top) and points 0 and 2 for the size. Example: p0 (100, 200), p1
        /// (100, 500), p2 (900, 500) with FrameMainH 2160 gives X 100, Y 1660, W 800, H 300. The
        /// lists are updated even when IsUpdateInfo is false.
        /// </summary>
        private void CalcPointInfo(int idx, bool IsUpdateInfo, bool IsRisingEvent = true)
        {
            xList[idx] = (int)seriesList[idx].Points[1].XValue;
            yList[idx] = (int)(FrameMainH - seriesList[idx].Points[1].YValues[0]);
            wList[idx] = (int)(seriesList[idx].Points[2].XValue - seriesList[idx].Points[1].XValue);
            hList[idx] = (int)(seriesList[idx].Points[1].YValues[0] - seriesList[idx].Points[0].YValues[0]);

            if (!IsUpdateInfo) return;

            tablePanelInfo.GetControlFromPosition(1, idx).Text
                = string.Format("X={0}, Y={1}, W={2}, H={3}", xList[idx], yList[idx], wList[idx], hList[idx]);

            if (IsRisingEvent && ValueChanged != null)
                ValueChanged(this, new EventArgs());
        }

        /// <summary>
        /// Example: offX 100, offY 200, w 800, h 300 gives (100,200), (100,500), (900,500),
        /// (900,200), (100,200), so offY is the bottom edge in chart coordinates.
        /// </summary>
        private void AddPoint(int idx, int offX, int offY, int w, int h)
        {
            pointList[idx][0] = new Point(offX, offY);
            pointList[idx][1] = new Point(offX, offY + h);
            pointList[idx][2] = new Point(offX + w, offY + h);
            pointList[idx][3] = new Point(offX + w, offY);
            pointList[idx][4] = new Point(offX, offY);
        }

        /// <summary>
        /// Writes the xMin_ to yMax_ rectangle into the five points in the same corner order as
        /// AddPoint, with point 4 closing back on point 0.
        /// </summary>
        private void UpdatePoint(int idx)
        {
            seriesList[idx].Points[0].XValue = xMin_;
            seriesList[idx].Points[0].YValues[0] = yMin_;
            seriesList[idx].Points[1].XValue = xMin_;
            seriesList[idx].Points[1].YValues[0] = yMax_;
            seriesList[idx].Points[2].XValue = xMax_;
            seriesList[idx].Points[2].YValues[0] = yMax_;
            seriesList[idx].Points[3].XValue = xMax_;
            seriesList[idx].Points[3].YValues[0] = yMin_;
            seriesList[idx].Points[4].XValue = xMin_;
            seriesList[idx].Points[4].YValues[0] = yMin_;
        }

        /// <summary>
        /// Called on every mouse-move (IsDone false) and on mouse-up (IsDone true); only the
        /// mouse-up call refreshes the info row and raises ValueChanged.
        /// </summary>
        private void AdjustSeries(int idx, bool IsDone = false)
        {
            // Point 1 has already been moved, so the rest of the rectangle is placed from it using
            // the stored width and height.
            if (IsFixedWin[idx])
            {
                xMin_ = (int)seriesList[idx].Points[1].XValue;
                yMax_ = (int)seriesList[idx].Points[1].YValues[0];
                xMax_ = xMin_ + wList[idx];
                yMin_ = yMax_ - hList[idx];
            }
            else
            {
                // The opposite corner is two indexes away: 0 and 2, 1 and 3, 2 and 4, 3 and 1, 4
                // and 2.
                if (selIdx_Point > 2)
                {
                    xDiagonal = (int)seriesList[idx].Points[selIdx_Point - 2].XValue;
                    yDiagonal = (int)seriesList[idx].Points[selIdx_Point - 2].YValues[0];
                }
                else
                {
                    xDiagonal = (int)seriesList[idx].Points[selIdx_Point + 2].XValue;
                    yDiagonal = (int)seriesList[idx].Points[selIdx_Point + 2].YValues[0];
                }

                xFixed = (int)seriesList[idx].Points[selIdx_Point].XValue;
                yFixed = (int)seriesList[idx].Points[selIdx_Point].YValues[0];

                // Using min and max lets the dragged corner cross over its opposite, and the
                // rectangle stays well formed.
                xMin_ = Math.Min(xDiagonal, (int)seriesList[idx].Points[selIdx_Point].XValue);
                xMax_ = Math.Max(xDiagonal, (int)seriesList[idx].Points[selIdx_Point].XValue);
                yMin_ = Math.Min(yDiagonal, (int)seriesList[idx].Points[selIdx_Point].YValues[0]);
                yMax_ = Math.Max(yDiagonal, (int)seriesList[idx].Points[selIdx_Point].YValues[0]);

                if (IsDone)
                {
                    // On release, an odd width is made even by pulling the right edge in by one;
                    // for example x 100 to 1021 becomes 100 to 1020.
                    if ((xMax_ - xMin_) % 2 != 0)
                    {
                        xMax_ -= 1;
                    }
                }
            }

            UpdatePoint(idx);
            CalcPointInfo(idx, IsDone);
        }

        /// <summary>
        /// Bounds for a free window. Dragging the left edge allows x from 0 up to 100 short of the
        /// right edge, and dragging the right edge allows x from 100 past the left edge up to
        /// FrameMainW, so the width stays at least 100; y works the same way with 0 and FrameMainH.
        /// </summary>
        private void CalcMinMaxValue(int idx)
        {
            xMin = (int)seriesList[idx].Points[0].XValue;
            xMax = (int)seriesList[idx].Points[2].XValue;
            yMin = (int)seriesList[idx].Points[0].YValues[0];
            yMax = (int)seriesList[idx].Points[2].YValues[0];

            if (selectedDataPoint.XValue == xMin)
            {
                xMin = 0;
                xMax -= 100;
            }
            if (selectedDataPoint.XValue == xMax)
            {
                xMin += 100;
                xMax = FrameMainW;
            }
            if (selectedDataPoint.YValues[0] == yMin)
            {
                yMin = 0;
                yMax -= 100;
            }
            if (selectedDataPoint.YValues[0] == yMax)
            {
                yMin += 100;
                yMax = FrameMainH;
            }
        }

        /// <summary>
        /// Removes the designer's default area, series and legend, then builds one area and winCnt
        /// series, adding each to both seriesList and the chart.
        /// </summary>
        private void CreateChart()
        {
            try
            {
                sChart.ChartAreas.Clear();
                sChart.Series.Clear();
                sChart.Legends.Clear();
                sChart.Titles.Clear();
                sChart.Annotations.Clear();

                sChartArea = new ChartArea();
                sChart.ChartAreas.Add(sChartArea);

                for (int i = 0; i < winCnt; i++)
                {
                    seriesList.Add(new Series());
                    sChart.Series.Add(seriesList[i]);
                }

                Set_Chart(sChart);
                Set_ChartArea(sChartArea);
                for (int i = 0; i < winCnt; i++)
                {
                    Set_Series(i, seriesList[i], sChartArea);
                }
            }
            catch (Exception e)
            {
                log.Error(e);
            }
        }

        private void Set_Chart(Chart chart)
        {
            chart.BackColor = System.Drawing.Color.WhiteSmoke;
            chart.BackGradientStyle = GradientStyle.None;
            chart.BorderlineColor = System.Drawing.Color.FromArgb(0, 100, 51);
            chart.BorderlineWidth = 1;
            chart.BorderlineDashStyle = ChartDashStyle.Solid;
        }

        private void Set_ChartArea(ChartArea ca)
        {
            ca.BackColor = System.Drawing.Color.LightGray;
            ca.BackGradientStyle = GradientStyle.TopBottom;
            ca.BorderColor = System.Drawing.Color.Gray;
            ca.BorderDashStyle = ChartDashStyle.Solid;
            ca.BorderWidth = 1;

            ca.AxisX.Enabled = AxisEnabled.True;
            ca.AxisX.MajorGrid.Enabled = false;
            ca.AxisX.LineColor = System.Drawing.Color.Gray;
            ca.AxisX.MajorTickMark.Enabled = false;
            // Interval 1 with labels hidden leaves plain axis lines spanning 0 to FrameMainW and 0
            // to FrameMainH.
            ca.AxisX.IntervalType = DateTimeIntervalType.Number;
            ca.AxisX.IsStartedFromZero = true;
            ca.AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
            ca.AxisX.IsLabelAutoFit = false;
            ca.AxisX.LabelStyle.Enabled = false;  // hide axis text
            ca.AxisX.Minimum = 0;
            ca.AxisX.Maximum = FrameMainW;
            ca.AxisX.Interval = 1;

            ca.AxisY.Enabled = AxisEnabled.True;
            ca.AxisY.MajorGrid.Enabled = false;
            ca.AxisY.LineColor = System.Drawing.Color.Gray;
            ca.AxisY.MajorTickMark.Enabled = false;
            ca.AxisY.IntervalType = DateTimeIntervalType.Number;
            ca.AxisY.IsStartedFromZero = true;
            ca.AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;
            ca.AxisY.IsLabelAutoFit = false;
            ca.AxisY.LabelStyle.Enabled = false;  // hide axis text
            ca.AxisY.Minimum = 0;
            ca.AxisY.Maximum = FrameMainH;
            ca.AxisY.Interval = 1;

            ca.AxisX2.Enabled = AxisEnabled.False;
            ca.AxisY2.Enabled = AxisEnabled.False;

            // The area fills the whole chart, so pixel positions map straight onto frame
            // coordinates.
            ca.Position.X = 0;
            ca.Position.Y = 0;
            ca.Position.Width = 100;
            ca.Position.Height = 100;
        }

        private void Set_Series(int idx, Series series, ChartArea ca)
        {
            series.ChartArea = ca.Name;
            series.ChartType = SeriesChartType.Line;
            series.BorderWidth = 3;
            series.Color = COLOR_SERIES_LIST[colorSeries[idx]];
            series.XAxisType = AxisType.Primary;
            series.YAxisType = AxisType.Primary;
            series.IsValueShownAsLabel = true;
            // Chart keywords that label each point with its X and Y value, shown with no decimals.
            series.Label = "#VALX{0}, #VALY{0}";
            series.MarkerStep = 1;
            series.MarkerStyle = MarkerStyle.Circle;
            series.MarkerSize = 20;
            series.MarkerColor = COLOR_MARKER_LIST[colorMarker[idx]];
            series.MarkerBorderColor = COLOR_MARKERB_LIST[colorMarkerB[idx]];
            series.MarkerBorderWidth = 2;

            series.Points.Clear();
            for (int i = 0; i < POINT_CNT; i++)
            {
                series.Points.AddXY(pointList[idx][i].X, pointList[idx][i].Y);
            }
            // Point 0 sits under point 4, so it gets no marker and no visible label, and point 4
            // is drawn there instead.
            series.Points[0].LabelForeColor = System.Drawing.Color.Transparent;
            series.Points[0].MarkerSize = 0;
        }

        /// <summary>
        /// Finds which window and corner was hit by comparing references with each series point. If
        /// the hit is not on a point, selectedDataPoint stays null and no drag starts.
        /// </summary>
        private void chart_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                HitTestResult result = ((Chart)sender).HitTest(e.X, e.Y);
                selectedDataPoint = null;

                if (result.ChartElementType == ChartElementType.DataPoint)
                {
                    selectedDataPoint = ((DataPoint)result.Object);

                    for (int winIdx = 0; winIdx < winCnt; winIdx++)
                    {
                        for (int i = 0; i < seriesList[winIdx].Points.Count; i++)
                        {
                            if (selectedDataPoint == seriesList[winIdx].Points[i])
                            {
                                selIdx_Point = i;
                                selIdx_Series = winIdx;

                                // A fixed window can be dragged only by point 1; any other corner
                                // cancels the drag.
                                if (IsFixedWin[winIdx] == true && i != 1)
                                {
                                    selectedDataPoint = null;
                                    return;
                                }

                                // Keeps the whole fixed rectangle inside the frame. Example: W
                                // 800, H 300 in 3840 by 2160 gives point 1 an x range of 0 to 3040
                                // and a y range of 300 to 2160.
                                if (IsFixedWin[winIdx])
                                {
                                    xMin = 0;
                                    xMax = FrameMainW - wList[winIdx];
                                    yMin = hList[winIdx];
                                    yMax = FrameMainH;
                                }
                                else
                                    CalcMinMaxValue(winIdx);
                            }
                        }
                    }

                    ((Chart)sender).Cursor = Cursors.SizeAll;
                }
            }
            catch (Exception m)
            {
                log.Error(m);
            }
        }

        /// <summary>
        /// With no drag in progress, only the cursor changes to show whether a point is under the
        /// mouse.
        /// </summary>
        private void chart_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (selectedDataPoint == null)
                {
                    HitTestResult result = ((Chart)sender).HitTest(e.X, e.Y);

                    if (result.ChartElementType == ChartElementType.DataPoint)
                        ((Chart)sender).Cursor = Cursors.Hand;
                    else
                        ((Chart)sender).Cursor = Cursors.Default;
                }
                else
                {
                    // The mouse can leave the control during a drag, so the pixel is clamped to
                    // the chart before it is turned into axis values.
                    int x = e.X;
                    if (x < 0)
                        x = 0;
                    if (x > ((Chart)sender).Size.Width - 1)
                        x = ((Chart)sender).Size.Width - 1;

                    int y = e.Y;
                    if (y < 0)
                        y = 0;
                    if (y > ((Chart)sender).Size.Height - 1)
                        y = ((Chart)sender).Size.Height - 1;

                    double xVal = 0;
                    double yVal = 0;
                    xVal = ((Chart)sender).ChartAreas[0].AxisX.PixelPositionToValue(x);
                    yVal = ((Chart)sender).ChartAreas[0].AxisY.PixelPositionToValue(y);

                    // The value is clamped to the bounds set on mouse-down, so the corner cannot
                    // pass the frame edges or the minimum size.
                    xVal = Math.Min(xVal, xMax);
                    xVal = Math.Max(xVal, xMin);
                    yVal = Math.Min(yVal, yMax);
                    yVal = Math.Max(yVal, yMin);

                    selectedDataPoint.XValue = xVal;
                    selectedDataPoint.YValues[0] = yVal;

                    AdjustSeries(selIdx_Series);

                    ((Chart)sender).Invalidate();
                }
            }
            catch (Exception m)
            {
                log.Error(m);
            }
        }

        /// <summary>
        /// Hides the released point's label, ends the drag, and then finishes the rectangle with
        /// IsDone true, which raises ValueChanged.
        /// </summary>
        private void chart_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (selectedDataPoint == null)
                    return;

                selectedDataPoint.IsValueShownAsLabel = false;
                selectedDataPoint = null;

                AdjustSeries(selIdx_Series, true);

                ((Chart)sender).Invalidate();
                ((Chart)sender).Cursor = Cursors.Default;
            }
            catch (Exception m)
            {
                log.Error(m);
            }
        }

        /// <summary>
        /// Standard designer dispose, which releases the components container.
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
        /// Designer layout: the chart fills the control below a table docked at the top, and the
        /// three mouse handlers are wired to the chart; the area, legend and series created here
        /// are replaced by CreateChart.
        /// </summary>
        private void InitializeComponent()
        {
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            this.sChart = new Chart();
            this.tablePanelInfo = new TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.sChart)).BeginInit();
            this.SuspendLayout();
            // 
            // sChart
            // 
            chartArea1.Name = "ChartArea1";
            this.sChart.ChartAreas.Add(chartArea1);
            this.sChart.Dock = DockStyle.Fill;
            legend1.Name = "Legend1";
            this.sChart.Legends.Add(legend1);
            this.sChart.Location = new Point(0, 49);
            this.sChart.Margin = new Padding(4, 5, 4, 5);
            this.sChart.Name = "sChart";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.sChart.Series.Add(series1);
            this.sChart.Size = new System.Drawing.Size(848, 671);
            this.sChart.TabIndex = 3;
            this.sChart.Text = "chart1";
            this.sChart.MouseDown += new MouseEventHandler(this.chart_MouseDown);
            this.sChart.MouseMove += new MouseEventHandler(this.chart_MouseMove);
            this.sChart.MouseUp += new MouseEventHandler(this.chart_MouseUp);
            // 
            // tablePanelInfo
            // 
            this.tablePanelInfo.ColumnCount = 2;
            this.tablePanelInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tablePanelInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tablePanelInfo.Dock = DockStyle.Top;
            this.tablePanelInfo.Location = new Point(0, 0);
            this.tablePanelInfo.Name = "tablePanelInfo";
            this.tablePanelInfo.RowCount = 1;
            this.tablePanelInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 274F));
            this.tablePanelInfo.Size = new System.Drawing.Size(848, 49);
            this.tablePanelInfo.TabIndex = 0;
            // 
            // UC_ChartWindow
            // 
            this.AutoScaleDimensions = new SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.sChart);
            this.Controls.Add(this.tablePanelInfo);
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "UC_ChartWindow";
            this.Size = new System.Drawing.Size(848, 720);
            ((System.ComponentModel.ISupportInitialize)(this.sChart)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Lets the user position three rectangles over a video frame by dragging their corners. The upper
 * chart holds a cropping area, and the lower chart holds a PIP area plus a fixed-size square OSD
 * area, all in frame-pixel coordinates. Initiate builds each rectangle as a closed five-point line
 * series, styles both charts and writes the starting geometry out through ConfigChange_Refresh.
 * Mouse-down finds the grabbed corner and its allowed range, mouse-move clamps and moves it, and
 * AdjustSeries redraws the rectangle from that corner and its diagonal; mouse-up also raises
 * AvCaptureEngine.ConfigChange. Chart Y grows upward, so positions written to the capture settings
 * are flipped against the frame height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace DrateTo.PrinoRex
{
    public class UC_FunctionCtrl : UserControl
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Each rectangle is five points: four corners plus a copy of the first, so the line closes
        /// on itself.
        /// </summary>
        private const int POINT_CNT = 5;
        /// <summary>
        /// Shared indexes into seriesList, XY_Point_Init and the color arrays; the order in which
        /// CreateChart appends the series must match them.
        /// </summary>
        private const int IDX_FRM_CROP = 0;
        private const int IDX_FRM_PIP  = 1;
        private const int IDX_FRM_OSD  = 2;

        private const int CROP_WIDTH = 1920;
        private const int CROP_HEIGHT = 1080;

        /// <summary>
        /// Set by every constructor call; the static Invoke_ methods use it, so with several
        /// controls only the last one constructed receives those calls.
        /// </summary>
        private static UC_FunctionCtrl instance = null;
        private static bool bLoadOk = false;

        private System.ComponentModel.IContainer components = null;
        private Chart sChart;
        private Chart mChart;
        private TableLayoutPanel tableLayoutPanel;

        /// <summary>
        /// Line, marker fill and marker border colors, each indexed by the IDX_FRM_ constants.
        /// </summary>
        private System.Drawing.Color[] Color_Series = new Color[3]
        {
            Color.FromArgb(80, 80, 80),
            Color.FromArgb(91, 155, 213),
            Color.FromArgb(112, 173, 71)
        };
        private System.Drawing.Color[] Color_Marker = new Color[3]
        {
            Color.FromArgb(220, 220, 220),
            Color.FromArgb(189, 215, 238),
            Color.FromArgb(197, 224, 179)
        };
        private System.Drawing.Color[] Color_MarkerBorder = new Color[3]
        {
            Color.FromArgb(50, 50, 50),
            Color.FromArgb(46, 117, 181),
            Color.FromArgb(83, 129, 53)
        };
        /// <summary>
        /// Starting corners per area, filled by Add_Point in index order and copied into the series
        /// by Set_Series.
        /// </summary>
        private List<Point[]> XY_Point_Init = new List<Point[]>();
        /// <summary>
        /// Series in IDX_FRM_ order; mouse handling finds the grabbed point here by reference.
        /// </summary>
        private List<Series> seriesList = new List<Series>();

        private TextAnnotation annotation = null;
        private TextAnnotation annotationCrop = null;
        private TextAnnotation annotationCropErr = null;
        private ChartArea sChartArea = null;
        private Series sSeries_Crop = null;
        private ChartArea mChartArea = null;
        private Series mSeries_PIP = null;
        private Series mSeries_OSD = null;
        /// <summary>
        /// Crop size of the current rectangle; CropW_Adjust is CropW rounded down to a multiple of
        /// 16, and that is the width handed to the capture engine.
        /// </summary>
        private int CropW = 0;
        private int CropW_Adjust = 0;
        private int CropH = 0;

        /// <summary>
        /// Series and corner grabbed by the last mouse-down; they stay set after mouse-up, so
        /// AdjustSeries(true) can still use them.
        /// </summary>
        int selIdx_Point = 0;
        int selIdx_Series = 0;
        DataPoint selectedDataPoint = null;
        /// <summary>
        /// Allowed range for the dragged point, set on mouse-down and applied on every mouse-move.
        /// </summary>
        int xMin, xMax, yMin, yMax;
        /// <summary>
        /// Working values for AdjustSeries: the opposite corner and the dragged corner.
        /// </summary>
        int xDiagonal, yDiagonal;
        int xFixed,    yFixed;
        /// <summary>
        /// Extents of the rebuilt rectangle.
        /// </summary>
        int xMin_, xMax_, yMin_, yMax_;

        public UC_FunctionCtrl()
        {
            InitializeComponent();

            instance = this;
            bLoadOk = true;
        }

        /// <summary>
        /// Rebuilds everything from the current frame size. Order matters: Add_Point fills
        /// XY_Point_Init, which CreateChart copies into the series; the size texts need the
        /// annotations CreateChart creates; and ConfigChange_Refresh reads CropW_Adjust and CropH
        /// set by Calc_Resolution_Crop. Any failure is logged and leaves whatever was already
        /// built.
        /// </summary>
        public void Initiate()
        {
            try
            {
                // Clearing first keeps each Add_Point idx equal to its list position, and
                // CreateChart only appends to seriesList.
                seriesList.Clear();
                XY_Point_Init.Clear();

                int offX, offY, width, height;

                // Cropping Area
                offX = AvCapUtil.Cfg.frameWidth / 4; offY = AvCapUtil.Cfg.frameHeight / 4;
                // Centered half-size box: for a 1920x1080 frame this is offset 480,270 with size
                // 960x540.
                width = AvCapUtil.Cfg.frameWidth / 2; height = AvCapUtil.Cfg.frameHeight / 2;
                Add_Point(0, offX, offY, width, height);

                // PIP Area
                offX = AvCapUtil.Cfg.frameWidth / 16; offY = AvCapUtil.Cfg.frameHeight / 2;
                // Quarter-size box a sixteenth of the width in from the left, with its lower edge
                // at mid-height: 120,540 and 480x270 for a 1920x1080 frame.
                width = AvCapUtil.Cfg.frameWidth / 4; height = AvCapUtil.Cfg.frameHeight / 4;
                Add_Point(1, offX, offY, width, height);

                // OSD Area
                width = ImgUtil.Resolution; height = ImgUtil.Resolution;
                // Square of ImgUtil.Resolution whose right and top edges sit a tenth of the frame
                // in from the right and top of the chart.
                offX = AvCapUtil.Cfg.frameWidth - width - AvCapUtil.Cfg.frameWidth/10;
                offY = AvCapUtil.Cfg.frameHeight - height - AvCapUtil.Cfg.frameHeight/10;
                Add_Point(2, offX, offY, width, height);

                CreateChart();

                Calc_Resolution_Crop();
                Calc_Resolution_PIP_OSD();

                ConfigChange_Refresh();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
        /// <summary>
        /// Width is the X span from corner 1 to corner 2, and height the Y span from corner 0 to
        /// corner 1; this holds because AdjustSeries keeps the points in that order. Example: width
        /// 970 gives 970/16 = 60.625, floored to 60, so CropW_Adjust is 960; the label shows both
        /// values.
        /// </summary>
        private void Calc_Resolution_Crop()
        {
            CropW = (int)(sSeries_Crop.Points[2].XValue - sSeries_Crop.Points[1].XValue);
            CropW_Adjust = (int)(Math.Floor((decimal)CropW / 16)) * 16;
            CropH = (int)(sSeries_Crop.Points[1].YValues[0] - sSeries_Crop.Points[0].YValues[0]);
            annotationCrop.Text = $"Width={CropW} ({CropW_Adjust}), Height={CropH}";
        }
        /// <summary>
        /// The PIP area's width x height x 3 bytes must fit the PIP address range, and the OSD
        /// square's width x height x 3 bytes must fit the OSD address range. If either does not
        /// fit, the label turns dark red. Example: a 480x270 PIP needs 388800 bytes.
        /// </summary>
        private void Calc_Resolution_PIP_OSD()
        {
            int PIP_W, PIP_H, PIP_Bytes, PIP_Idealbytes;
            int OSD_W, OSD_H, OSD_Bytes, OSD_Idealbytes;

            PIP_W = (int)(mSeries_PIP.Points[2].XValue - mSeries_PIP.Points[1].XValue);
            PIP_H = (int)(mSeries_PIP.Points[1].YValues[0] - mSeries_PIP.Points[0].YValues[0]);
            PIP_Bytes = PIP_W * PIP_H * 3;
            PIP_Idealbytes = (int)(AvCapUtil.Cfg.PIP.PIP_addrEnd - AvCapUtil.Cfg.PIP.PIP_addrStart);

            OSD_W = (int)(mSeries_OSD.Points[2].XValue - mSeries_OSD.Points[1].XValue);
            OSD_H = (int)(mSeries_OSD.Points[1].YValues[0] - mSeries_OSD.Points[0].YValues[0]);
            OSD_Bytes = (int)(AvCapUtil.Cfg.PIP.OSD_addrEnd - AvCapUtil.Cfg.PIP.OSD_addrStart);
            OSD_Idealbytes = OSD_W * OSD_H * 3;

            if (PIP_Bytes > PIP_Idealbytes || OSD_Idealbytes > OSD_Bytes)
            {
                annotation.ForeColor = Color.DarkRed;
            }
            else
            {
                annotation.ForeColor = Color.DimGray;
            }

            annotation.Text = $"PIP={PIP_W}x{PIP_H}x3={PIP_Bytes}, OSD={OSD_W}x{OSD_H}x3={OSD_Idealbytes}";
        }
        /// <summary>
        /// Stores a rectangle as corners in the order bottom-left, top-left, top-right,
        /// bottom-right and back to bottom-left, with Y growing upward as on the chart. idx must
        /// equal the current list count, because the new array is appended and then addressed by
        /// idx.
        /// </summary>
        private void Add_Point(int idx, int offX, int offY, int w, int h)
        {
            XY_Point_Init.Add(new Point[POINT_CNT]);
            XY_Point_Init[idx][0] = new Point(offX, offY);
            XY_Point_Init[idx][1] = new Point(offX, offY + h);
            XY_Point_Init[idx][2] = new Point(offX + w, offY + h);
            XY_Point_Init[idx][3] = new Point(offX + w, offY);
            XY_Point_Init[idx][4] = new Point(offX, offY);
        }
        /// <summary>
        /// Copies the rectangles into the capture settings. Corner 1, the chart's top-left, gives
        /// the position, with Y flipped to a top-down origin: in a 1080 frame a corner at chart y
        /// 810 becomes 270. The crop width is the 16-aligned CropW_Adjust, and the OSD receives
        /// only a position.
        /// </summary>
        private void ConfigChange_Refresh()
        {
            AvCaptureEngine.OPT_Crop_X = (int)sSeries_Crop.Points[1].XValue;
            AvCaptureEngine.OPT_Crop_Y = AvCapUtil.Cfg.frameHeight - (int)sSeries_Crop.Points[1].YValues[0];
            AvCaptureEngine.OPT_Crop_W = CropW_Adjust;
            AvCaptureEngine.OPT_Crop_H = CropH;
            AvCapUtil.Cfg.PIP.PIP_posX = (int)mSeries_PIP.Points[1].XValue;
            AvCapUtil.Cfg.PIP.PIP_posY = AvCapUtil.Cfg.frameHeight - (int)mSeries_PIP.Points[1].YValues[0];
            AvCapUtil.Cfg.PIP.PIP_width = (int)(mSeries_PIP.Points[2].XValue - mSeries_PIP.Points[1].XValue);
            AvCapUtil.Cfg.PIP.PIP_height = (int)(mSeries_PIP.Points[1].YValues[0] - mSeries_PIP.Points[0].YValues[0]);
            AvCapUtil.Cfg.PIP.OSD_posX = (int)mSeries_OSD.Points[1].XValue;
            AvCapUtil.Cfg.PIP.OSD_posY = AvCapUtil.Cfg.frameHeight - (int)mSeries_OSD.Points[1].YValues[0];
        }
        /// <summary>
        /// Redraws the grabbed series as an axis-aligned rectangle spanned by the moved corner and
        /// its diagonal opposite, then refreshes the size label. Only with IsDone does it raise
        /// AvCaptureEngine.ConfigChange, so dragging updates just the view and releasing publishes
        /// the change.
        /// </summary>
        private void AdjustSeries(bool IsDone=false)
        {
            // The opposite corner is two steps along the five-point loop: 3 pairs with 1 and 4
            // with 2, while 0, 1 and 2 pair with 2, 3 and 4 (point 4 sits on top of point 0).
            if (selIdx_Point > 2)
            {
                xDiagonal = (int)seriesList[selIdx_Series].Points[selIdx_Point - 2].XValue;
                yDiagonal = (int)seriesList[selIdx_Series].Points[selIdx_Point - 2].YValues[0];
            }
            else
            {
                xDiagonal = (int)seriesList[selIdx_Series].Points[selIdx_Point + 2].XValue;
                yDiagonal = (int)seriesList[selIdx_Series].Points[selIdx_Point + 2].YValues[0];
            }
            xFixed = (int)seriesList[selIdx_Series].Points[selIdx_Point].XValue;
            yFixed = (int)seriesList[selIdx_Series].Points[selIdx_Point].YValues[0];

            // The OSD square keeps its size, so its opposite corner is recomputed instead of
            // staying where it was.
            if (selIdx_Series == IDX_FRM_OSD)
            {
                AdjustSeries_OSD();
            }

            // Values are cast to int here, so fractional axis values coming from the mouse are
            // truncated.
            xMin_ = Math.Min(xDiagonal, (int)seriesList[selIdx_Series].Points[selIdx_Point].XValue);
            xMax_ = Math.Max(xDiagonal, (int)seriesList[selIdx_Series].Points[selIdx_Point].XValue);
            yMin_ = Math.Min(yDiagonal, (int)seriesList[selIdx_Series].Points[selIdx_Point].YValues[0]);
            yMax_ = Math.Max(yDiagonal, (int)seriesList[selIdx_Series].Points[selIdx_Point].YValues[0]);

            // Rewriting all five points restores the corner order the other methods rely on, even
            // after a drag crosses over the opposite corner.
            seriesList[selIdx_Series].Points[0].XValue = xMin_;
            seriesList[selIdx_Series].Points[0].YValues[0] = yMin_;
            seriesList[selIdx_Series].Points[1].XValue = xMin_;
            seriesList[selIdx_Series].Points[1].YValues[0] = yMax_;
            seriesList[selIdx_Series].Points[2].XValue = xMax_;
            seriesList[selIdx_Series].Points[2].YValues[0] = yMax_;
            seriesList[selIdx_Series].Points[3].XValue = xMax_;
            seriesList[selIdx_Series].Points[3].YValues[0] = yMin_;
            seriesList[selIdx_Series].Points[4].XValue = xMin_;
            seriesList[selIdx_Series].Points[4].YValues[0] = yMin_;

            if (selIdx_Series == IDX_FRM_CROP) Calc_Resolution_Crop(); else Calc_Resolution_PIP_OSD();

            // Without IsDone the change stays inside the chart and its label.
            if (!IsDone) return;

            AvCaptureEngine.ConfigChange = true;
        }
        private void CheckSeries_CROP()
        {
            int w, h, minW, minH, maxW, maxH;

            w = Math.Abs(xFixed - xDiagonal);
            h = Math.Abs(yFixed - yDiagonal);

            minW = CROP_WIDTH / 2; minH = CROP_HEIGHT / 2;
            maxW = CROP_WIDTH * 2; maxH = CROP_HEIGHT * 2;

            if (w < minW || h < minH || w > maxW || h > maxH)
            {
                annotationCropErr.Text = $"Over Limitation: Width={minW}~{maxW}  Height={minH}~{maxH}";
                annotationCropErr.Visible = true;
            }
            else annotationCropErr.Visible = false;
        }
        /// <summary>
        /// Places the opposite corner exactly ImgUtil.Resolution away from the dragged corner on
        /// each axis, on the side where it already was, so the square moves with the drag instead
        /// of resizing. Example: with Resolution 200 and the old opposite x at 700, dragging the
        /// corner to x 950 puts the new opposite x at 750.
        /// </summary>
        private void AdjustSeries_OSD()
        {
            if (xFixed > xDiagonal)
            {
                xDiagonal = xFixed - ImgUtil.Resolution;
            }
            else
            {
                xDiagonal = xFixed + ImgUtil.Resolution;
            }

            if (yFixed > yDiagonal)
            {
                yDiagonal = yFixed - ImgUtil.Resolution;
            }
            else
            {
                yDiagonal = yFixed + ImgUtil.Resolution;
            }
        }

        /// <summary>
        /// Finds the grabbed point by reference to learn its series and corner index, then sets the
        /// drag range for that series. If the point is in no series, the indices and range stay
        /// unchanged. Crop and PIP share the same range rule.
        /// </summary>
        private void Calc_MinMax_Value()
        {
            bool found = false;

            // Search Series and point index
            for (int series = 0; series < seriesList.Count && !found; series++)
            {
                // The break leaves only this inner loop; the found check in the outer loop
                // condition ends the search.
                for (int point = 0; point < seriesList[series].Points.Count; point++)
                {
                    // if we clicked on this point, remember its indices.
                    if (selectedDataPoint == seriesList[series].Points[point])
                    {
                        selIdx_Series = series;
                        selIdx_Point = point;
                        found = true;
                        break;
                    }
                }
            }
            if (!found) return;

            // Set maximum and minimum values
            if (selIdx_Series == IDX_FRM_CROP) Calc_MinMax_Value_0();
            else if (selIdx_Series == IDX_FRM_PIP) Calc_MinMax_Value_0();
            else if (selIdx_Series == IDX_FRM_OSD) Calc_MinMax_Value_OSD();
        }
        /// <summary>
        /// Starts from the rectangle's extents and opens the grabbed corner's side out to the frame
        /// edge, while keeping it at least 100 away from the opposite side. Example: for x
        /// 480..1440 in a 1920 frame, grabbing a left corner allows 0..1340 and a right corner
        /// 580..1920. The X and Y checks both run, so one grab sets both ranges.
        /// </summary>
        private void Calc_MinMax_Value_0()
        {
            xMin = (int)seriesList[selIdx_Series].Points[0].XValue;
            xMax = (int)seriesList[selIdx_Series].Points[2].XValue;
            yMin = (int)seriesList[selIdx_Series].Points[0].YValues[0];
            yMax = (int)seriesList[selIdx_Series].Points[2].YValues[0];

            if (selectedDataPoint.XValue == xMin)
            {
                xMin = 0;
                xMax -= 100;
            }
            if (selectedDataPoint.XValue == xMax)
            {
                xMin += 100;
                xMax = AvCapUtil.Cfg.frameWidth;
            }

            if (selectedDataPoint.YValues[0] == yMin)
            {
                yMin = 0; yMax -= 100;
            }
            if (selectedDataPoint.YValues[0] == yMax)
            {
                yMin += 100;
                yMax = AvCapUtil.Cfg.frameHeight;
            }
        }
        /// <summary>
        /// Keeps the fixed-size square inside the frame: a corner on the left edge may go up to
        /// frameWidth minus Resolution, a corner on the right no lower than Resolution, and the
        /// same holds on Y for bottom and top corners.
        /// </summary>
        private void Calc_MinMax_Value_OSD()
        {
            if(selIdx_Point == 1)
            {
                xMin = 0;
                xMax = AvCapUtil.Cfg.frameWidth - ImgUtil.Resolution;
                yMin = ImgUtil.Resolution;
                yMax = AvCapUtil.Cfg.frameHeight;
            }
            else if (selIdx_Point == 2)
            {
                xMin = ImgUtil.Resolution;
                xMax = AvCapUtil.Cfg.frameWidth;
                yMin = ImgUtil.Resolution;
                yMax = AvCapUtil.Cfg.frameHeight;
            }
            else if (selIdx_Point == 3)
            {
                xMin = ImgUtil.Resolution;
                xMax = AvCapUtil.Cfg.frameWidth;
                yMin = 0;
                yMax = AvCapUtil.Cfg.frameHeight - ImgUtil.Resolution;
            }
            else if (selIdx_Point == 4)
            {
                xMin = 0;
                xMax = AvCapUtil.Cfg.frameWidth - ImgUtil.Resolution;
                yMin = 0;
                yMax = AvCapUtil.Cfg.frameHeight - ImgUtil.Resolution;
            }
        }

        // ---------------------------------------------------------
        private void CreateChart()
        {
            // Replaces everything the designer put into both charts with one area each, the series
            // for this control's rectangles and the text annotations, then styles them. Set_Series
            // needs XY_Point_Init already filled. seriesList is appended in IDX_FRM_ order, which
            // the mouse handling and the color lookup assume.
            try
            {
                // Clear the chart series, chart areas and legends collection
                sChart.ChartAreas.Clear();
                sChart.Series.Clear();
                sChart.Legends.Clear();
                sChart.Titles.Clear();
                sChart.Annotations.Clear();
                mChart.ChartAreas.Clear();
                mChart.Series.Clear();
                mChart.Legends.Clear();
                mChart.Titles.Clear();
                mChart.Annotations.Clear();

                // Add a new chart-area
                sChartArea = new ChartArea();
                // Add a new series and assign chart area name to it
                sSeries_Crop = new Series();

                // Add chart area and series for the cropping area
                sChart.ChartAreas.Add(sChartArea);
                sChart.Series.Add(sSeries_Crop);
                // Add the annotations
                annotationCrop = new TextAnnotation();
                annotationCropErr = new TextAnnotation();
                sChart.Annotations.Add(annotationCrop);
                sChart.Annotations.Add(annotationCropErr);

                // Add a new chart-area
                mChartArea = new ChartArea();
                // Add a new series and assign chart area name to it
                mSeries_PIP = new Series();
                mSeries_OSD = new Series();

                // Add chart area and series for the PIP and OSD areas
                mChart.ChartAreas.Add(mChartArea);
                mChart.Series.Add(mSeries_PIP);
                mChart.Series.Add(mSeries_OSD);
                // Add the annotation
                annotation = new TextAnnotation();
                mChart.Annotations.Add(annotation);

                Set_Chart(sChart);
                Set_Chart(mChart);
                Set_ChartArea();
                Set_Series();

                seriesList.Add(sSeries_Crop);
                seriesList.Add(mSeries_PIP);
                seriesList.Add(mSeries_OSD);

                // The crop and PIP/OSD size labels share the same font and placement; the crop
                // error label is placed apart and starts hidden.
                annotationCrop.Visible = true;
                annotationCrop.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                annotationCrop.ForeColor = Color.DimGray;
                annotationCrop.Width = 100;
                annotationCrop.AnchorX = 50;
                annotationCrop.AnchorY = 100;

                annotationCropErr.Visible = false;
                annotationCropErr.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                annotationCropErr.ForeColor = Color.DarkRed;
                annotationCropErr.Width = 100;
                annotationCropErr.AnchorX = 50;
                annotationCropErr.AnchorY = 10;

                annotation.Visible = true;
                annotation.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                annotation.ForeColor = Color.DimGray;
                annotation.Width = 100;
                annotation.AnchorX = 50;
                annotation.AnchorY = 100;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        private void Set_Chart(Chart chart)
        {
            // Set gradient.
            chart.BackColor = Color.WhiteSmoke;
            chart.BackGradientStyle = GradientStyle.None;
            // Set border.
            chart.BorderlineColor = Color.FromArgb(0, 100, 51);
            chart.BorderlineWidth = 1;
            chart.BorderlineDashStyle = ChartDashStyle.Solid;
        }
        private void Set_ChartArea()
        {
            Set_ChartArea(sChartArea);
            Set_ChartArea(mChartArea);
        }
        /// <summary>
        /// The axes span exactly 0..frameWidth and 0..frameHeight, and the area fills the whole
        /// chart, so PixelPositionToValue turns a mouse position into frame pixels. Y grows upward,
        /// which is why stored positions are flipped. Axis labels and ticks are hidden.
        /// </summary>
        private void Set_ChartArea(ChartArea ca)
        {
            // Set gradient.
            ca.BackColor = Color.LightGray;
            ca.BackGradientStyle = GradientStyle.TopBottom;
            // Set border.
            ca.BorderColor = Color.Gray;
            ca.BorderDashStyle = ChartDashStyle.Solid;
            ca.BorderWidth = 1;

            // X axis.
            ca.AxisX.Enabled = AxisEnabled.True;
            ca.AxisX.MajorGrid.Enabled = false;
            ca.AxisX.LineColor = Color.Gray;
            ca.AxisX.MajorTickMark.Enabled = false;
            ca.AxisX.IntervalType = DateTimeIntervalType.Number;
            ca.AxisX.IsStartedFromZero = true;
            ca.AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
            ca.AxisX.IsLabelAutoFit = false;
            ca.AxisX.LabelStyle.Enabled = false;
            ca.AxisX.Minimum = 0;
            ca.AxisX.Maximum = AvCapUtil.Cfg.frameWidth;
            ca.AxisX.Interval = 1;
            // Y axis.
            ca.AxisY.Enabled = AxisEnabled.True;
            ca.AxisY.MajorGrid.Enabled = false;
            ca.AxisY.LineColor = Color.Gray;
            ca.AxisY.MajorTickMark.Enabled = false;
            ca.AxisY.IntervalType = DateTimeIntervalType.Number;
            ca.AxisY.IsStartedFromZero = true;
            ca.AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;
            ca.AxisY.IsLabelAutoFit = false;
            ca.AxisY.LabelStyle.Enabled = false;
            ca.AxisY.Minimum = 0;
            ca.AxisY.Maximum = AvCapUtil.Cfg.frameHeight;
            ca.AxisY.Interval = 1;
            ca.AxisX2.Enabled = AxisEnabled.False;
            ca.AxisY2.Enabled = AxisEnabled.False;
            ca.Position.X = 0;
            ca.Position.Y = 0;
            ca.Position.Width = 100;
            ca.Position.Height = 100;
        }
        private void Set_Series()
        {
            sSeries_Crop.ChartArea = sChartArea.Name;
            mSeries_PIP.ChartArea = mChartArea.Name;
            mSeries_OSD.ChartArea = mChartArea.Name;

            Set_Series(sSeries_Crop, IDX_FRM_CROP);
            Set_Series(mSeries_PIP, IDX_FRM_PIP);
            Set_Series(mSeries_OSD, IDX_FRM_OSD);
        }
        /// <summary>
        /// Styles the series from the color tables at idx and loads its five starting points.
        /// Labels show each point's X and Y with no decimals. Point 0 repeats point 4, so its
        /// marker and label are hidden, leaving one handle per corner.
        /// </summary>
        private void Set_Series(Series series, int idx)
        {
            series.ChartType = SeriesChartType.Line;
            series.BorderWidth = 3;
            series.Color = Color_Series[idx];
            series.XAxisType = AxisType.Primary;
            series.YAxisType = AxisType.Primary;
            series.IsValueShownAsLabel = true;
            series.Label = "#VALX{0}, #VALY{0}";
            series.MarkerStep = 1;
            series.MarkerStyle = MarkerStyle.Circle;
            series.MarkerSize = 20;
            series.MarkerColor = Color_Marker[idx];
            series.MarkerBorderColor = Color_MarkerBorder[idx];
            series.MarkerBorderWidth = 2;

            series.Points.Clear();

            for (int i = 0; i < POINT_CNT; i++)
            {
                series.Points.AddXY(XY_Point_Init[idx][i].X, XY_Point_Init[idx][i].Y);
            }

            series.Points[0].LabelForeColor = Color.Transparent;
            series.Points[0].MarkerSize = 0;
        }

        // ---------------------------------------------------------
        private void chart_MouseDown(object sender, MouseEventArgs e)
        {
            // Both charts share these handlers, so the chart is taken from sender. A press on a
            // data point selects it and computes its drag range; a press elsewhere clears the
            // selection, so mouse-move only updates the cursor.
            try
            {
                // Start selecting.
                HitTestResult result = ((Chart)sender).HitTest(e.X, e.Y);

                selectedDataPoint = null;

                // Set dragging flag.
                if (result.ChartElementType == ChartElementType.DataPoint)
                {
                    selectedDataPoint = (DataPoint)result.Object;

                    // Calculate Maximum and Minimum value
                    Calc_MinMax_Value();

                    // Change cursor.
                    ((Chart)sender).Cursor = Cursors.SizeAll;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
        private void chart_MouseMove(object sender, MouseEventArgs e)
        {
            // With no selection only the hover cursor changes. Otherwise the position is clamped
            // to the chart's size, converted to frame coordinates through the chart's single area,
            // and clamped to the range from mouse-down. It is then written to the point before
            // AdjustSeries(false) reshapes the rectangle.
            try
            {
                // If selected point is NULL, call hit test and change cursor shape.
                if (selectedDataPoint == null)
                {
                    HitTestResult result = ((Chart)sender).HitTest(e.X, e.Y);
                    if (result.ChartElementType == ChartElementType.DataPoint)
                        ((Chart)sender).Cursor = Cursors.Hand;
                    else
                        ((Chart)sender).Cursor = Cursors.Default;

                    return;
                }

                // Check XY coordinate.
                int xVal = e.X;

                // Clamping to the control keeps a drag that leaves the chart pinned at its edge.
                if (xVal < 0)
                    xVal = 0;
                if (xVal > ((Chart)sender).Size.Width - 1)
                    xVal = ((Chart)sender).Size.Width - 1;

                int yVal = e.Y;
                if (yVal < 0)
                    yVal = 0;
                if (yVal > ((Chart)sender).Size.Height - 1)
                    yVal = ((Chart)sender).Size.Height - 1;

                double xNew = 0;
                double yNew = 0;
                switch(selIdx_Series)
                {
                    case IDX_FRM_CROP:
                    case IDX_FRM_PIP:
                    case IDX_FRM_OSD:
                        xNew = ((Chart)sender).ChartAreas[0].AxisX.PixelPositionToValue(xVal);
                        yNew = ((Chart)sender).ChartAreas[0].AxisY.PixelPositionToValue(yVal);
                        break;
                }

                    // The range computed at mouse-down holds for the whole drag, even as the
                    // rectangle changes.
                    xNew = Math.Min(xNew, xMax);
                xNew = Math.Max(xNew, xMin);
                yNew = Math.Min(yNew, yMax);
                yNew = Math.Max(yNew, yMin);

                // Set new XY values
                selectedDataPoint.XValue = xNew;
                selectedDataPoint.YValues[0] = yNew;

                // Refresh chart
                AdjustSeries(false);
                ((Chart)sender).Invalidate();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
        private void chart_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends a drag: the released point stops showing its label, the selection is cleared,
            // and AdjustSeries(true) uses the stored indices to finalize the shape and raise
            // ConfigChange. A release with no selection is ignored.
            try
            {
                if (selectedDataPoint == null) return;

                // Hide point label
                selectedDataPoint.IsValueShownAsLabel = false;
                selectedDataPoint = null;

                AdjustSeries(true);

                // Refresh chart
                ((Chart)sender).Invalidate();
                ((Chart)sender).Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        //----------------------------------------------------------
        public static void Invoke_Initiate()
        {
            // Runs Initiate through SafeInvoke on the last constructed control; does nothing if
            // none exists and logs any exception.
            try
            {
                if (instance == null) return;
                instance.SafeInvoke(() => { instance.Initiate(); });
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        public static void Invoke_ConfigChange()
        {
            // Runs ConfigChange_Refresh the same way, pushing the current rectangles to the
            // settings without rebuilding the charts.
            try
            {
                if (instance == null) return;
                instance.SafeInvoke(() => { instance.ConfigChange_Refresh(); });
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        //----------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks the two charts in a one-column table at half height each, the upper for cropping
        /// and the lower for PIP and OSD, and routes both charts' mouse events to the same
        /// handlers. The areas, legends and series made here are discarded by CreateChart.
        /// </summary>
        private void InitializeComponent()
        {
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            ChartArea chartArea2 = new ChartArea();
            Legend legend2 = new Legend();
            Series series2 = new Series();
            this.sChart = new Chart();
            this.mChart = new Chart();
            this.tableLayoutPanel = new TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.sChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mChart)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // sChart
            // 
            chartArea1.Name = "ChartArea1";
            this.sChart.ChartAreas.Add(chartArea1);
            this.sChart.Dock = DockStyle.Fill;
            legend1.Name = "Legend1";
            this.sChart.Legends.Add(legend1);
            this.sChart.Location = new Point(3, 3);
            this.sChart.Name = "sChart";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.sChart.Series.Add(series1);
            this.sChart.Size = new Size(559, 228);
            this.sChart.TabIndex = 3;
            this.sChart.Text = "chart1";
            this.sChart.MouseDown += new MouseEventHandler(this.chart_MouseDown);
            this.sChart.MouseMove += new MouseEventHandler(this.chart_MouseMove);
            this.sChart.MouseUp += new MouseEventHandler(this.chart_MouseUp);
            // 
            // mChart
            // 
            chartArea2.Name = "ChartArea1";
            this.mChart.ChartAreas.Add(chartArea2);
            this.mChart.Dock = DockStyle.Fill;
            legend2.Name = "Legend1";
            this.mChart.Legends.Add(legend2);
            this.mChart.Location = new Point(3, 237);
            this.mChart.Name = "mChart";
            series2.ChartArea = "ChartArea1";
            series2.Legend = "Legend1";
            series2.Name = "Series1";
            this.mChart.Series.Add(series2);
            this.mChart.Size = new Size(559, 228);
            this.mChart.TabIndex = 4;
            this.mChart.Text = "chart1";
            this.mChart.MouseDown += new MouseEventHandler(this.chart_MouseDown);
            this.mChart.MouseMove += new MouseEventHandler(this.chart_MouseMove);
            this.mChart.MouseUp += new MouseEventHandler(this.chart_MouseUp);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.mChart, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.sChart, 0, 0);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel.Size = new Size(565, 468);
            this.tableLayoutPanel.TabIndex = 5;
            // 
            // UC_FunctionCtrl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "UC_FunctionCtrl";
            this.Size = new Size(565, 468);
            ((System.ComponentModel.ISupportInitialize)(this.sChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mChart)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

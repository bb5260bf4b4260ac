// Stand-in for System.Windows.Forms.DataVisualization.Charting.Chart: a control that lays out its chart
// areas, draws their axes (grids, tick marks, formatted labels), line series with circle markers and
// point labels, and text annotations; hit-tests data points and saves the drawing as a PNG.
// Only the members the chart screens (PrinoRex/UC_AnalyzeChart, UC_ChartWindow, UC_FunctionCtrl) use.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        private const float TICK = 4;
        private const float GAP = 3;
        private const float PAD = 8;

        /// <summary>Colours of series that set none.</summary>
        private static readonly Color[] palette =
        {
            Color.SteelBlue, Color.DarkOrange, Color.ForestGreen, Color.Firebrick, Color.MediumPurple, Color.SaddleBrown,
        };

        private static readonly Regex rxBraces = new Regex(@"\{([^}]*)\}");
        private static readonly Regex rxKeyword = new Regex(@"#VAL([XY])(\{([^}]*)\})?");

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            ChartAreas = new ChartElementCollection<ChartArea>(this, "ChartArea");
            Series = new ChartElementCollection<Series>(this, "Series");
            Legends = new ChartElementCollection<Legend>(this, "Legend");
            Titles = new ChartElementCollection<Title>(this, "Title");
            Annotations = new ChartElementCollection<TextAnnotation>(this, "TextAnnotation");
        }

        public ChartElementCollection<ChartArea> ChartAreas { get; }
        public ChartElementCollection<Series> Series { get; }
        /// <summary>Kept for the callers; legends are not drawn.</summary>
        public ChartElementCollection<Legend> Legends { get; }
        /// <summary>
        /// Titles are kept but never drawn in this stub, unlike the real Chart, which draws them
        /// above the chart areas.
        /// </summary>
        public ChartElementCollection<Title> Titles { get; }
        public ChartElementCollection<TextAnnotation> Annotations { get; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BorderlineColor { get; set; } = Color.Black;
        public ChartDashStyle BorderlineDashStyle { get; set; }
        public int BorderlineWidth { get; set; } = 1;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        /// <summary>
        /// The data point whose marker (at least 3 pixels around its centre) is under (x, y); later
        /// series and points lie on top. Otherwise ChartElementType.Nothing.
        /// </summary>
        public HitTestResult HitTest(int x, int y)
        {
            // Only data points are reported here; the real Chart also returns axes, grid lines,
            // the plotting area, legends, titles and other elements with their own
            // ChartElementType.
            HitTestResult result = new HitTestResult();
            EnsureLayout();
            for (int s = Series.Count - 1; s >= 0; s--)
            {
                ChartArea area = AreaOf(Series[s]);
                if (!Series[s].Enabled || area == null) continue;
                for (int i = Series[s].Points.Count - 1; i >= 0; i--)
                {
                    DataPoint point = Series[s].Points[i];
                    PointF p = ToPixel(area, Series[s], point);
                    float r = Math.Max(point.MarkerSize / 2f, 3f);
                    if ((x - p.X) * (x - p.X) + (y - p.Y) * (y - p.Y) <= r * r)
                    {
                        result.ChartElementType = ChartElementType.DataPoint;
                        result.Object = point;
                        return result;
                    }
                }
            }
            return result;
        }

        /// <summary>Writes the chart as drawn at its current size (only PNG is asked for).</summary>
        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            using (Bitmap bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    Draw(g, new Rectangle(0, 0, bmp.Width, bmp.Height));
                }
                // The format argument is ignored and PNG is always written, unlike the real Chart,
                // which saves in the ChartImageFormat it is given.
                bmp.Save(imageFileName, ImageFormat.Png);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw(e.Graphics, ClientRectangle);
        }

        /// <summary>Lays the areas out for the current size and data, as the next paint will.</summary>
        internal void EnsureLayout()
        {
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                foreach (ChartArea area in ChartAreas) LayoutArea(g, area, ClientRectangle);
            }
        }

        private void Draw(Graphics g, Rectangle bounds)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            FillBack(g, bounds, BackColor, BackGradientStyle);
            foreach (ChartArea area in ChartAreas)
            {
                LayoutArea(g, area, bounds);
                DrawArea(g, area);
            }
            for (int i = 0; i < Series.Count; i++)
            {
                ChartArea area = AreaOf(Series[i]);
                if (Series[i].Enabled && area != null) DrawSeries(g, area, Series[i], palette[i % palette.Length], bounds);
            }
            foreach (TextAnnotation a in Annotations) DrawAnnotation(g, a, bounds);
            if (BorderlineDashStyle != ChartDashStyle.NotSet && BorderlineWidth > 0)
            {
                // Every BorderlineDashStyle other than NotSet is drawn as a solid line here,
                // whereas the real Chart draws dashes and dots for Dash, Dot and the other styles.
                using (Pen pen = new Pen(BorderlineColor, BorderlineWidth))
                {
                    float h = BorderlineWidth / 2f;
                    g.DrawRectangle(pen, bounds.X + h, bounds.Y + h, bounds.Width - BorderlineWidth, bounds.Height - BorderlineWidth);
                }
            }
        }

        /// <summary>The area a series names, or the first area when it names none.</summary>
        private ChartArea AreaOf(Series series)
        {
            foreach (ChartArea area in ChartAreas)
            {
                if (area.Name == series.ChartArea) return area;
            }
            return (string.IsNullOrEmpty(series.ChartArea) && ChartAreas.Count > 0) ? ChartAreas[0] : null;
        }

        private static Axis YAxisOf(ChartArea area, Series series)
        {
            return series.YAxisType == AxisType.Secondary ? area.AxisY2 : area.AxisY;
        }

        private static PointF ToPixel(ChartArea area, Series series, DataPoint point)
        {
            return new PointF(area.AxisX.ValueToPixel(point.XValue), YAxisOf(area, series).ValueToPixel(point.YValues[0]));
        }

        /// <summary>Auto shows X and Y, and Y2 only when a series of the area is plotted against it.</summary>
        private bool IsShown(ChartArea area, Axis axis)
        {
            if (axis.Enabled != AxisEnabled.Auto) return axis.Enabled == AxisEnabled.True;
            if (axis != area.AxisY2) return true;
            foreach (Series s in Series)
            {
                if (s.YAxisType == AxisType.Secondary && AreaOf(s) == area) return true;
            }
            return false;
        }

        /// <summary>
        /// Sets each axis's range and interval (fixed ones as given, the rest from the enabled
        /// series' data, widened to round steps), then the plotting rectangle inside the area's
        /// Position, leaving room for the shown axes' labels.
        /// </summary>
        private void LayoutArea(Graphics g, ChartArea area, Rectangle bounds)
        {
            ElementPosition pos = area.Position;
            RectangleF outer = new RectangleF(bounds.X + bounds.Width * pos.X / 100f, bounds.Y + bounds.Height * pos.Y / 100f,
                                              bounds.Width * pos.Width / 100f, bounds.Height * pos.Height / 100f);
            SetRange(area, area.AxisX, outer.Width);
            SetRange(area, area.AxisY, outer.Height);
            SetRange(area, area.AxisY2, outer.Height);

            float left = PAD, right = PAD, top = PAD, bottom = PAD;
            if (IsShown(area, area.AxisY) && area.AxisY.LabelStyle.Enabled) left += TICK + GAP + LabelsWidth(g, area.AxisY);
            if (IsShown(area, area.AxisY2) && area.AxisY2.LabelStyle.Enabled) right += TICK + GAP + LabelsWidth(g, area.AxisY2);
            if (IsShown(area, area.AxisX) && area.AxisX.LabelStyle.Enabled)
            {
                bottom += TICK + GAP + Font.GetHeight(g);
                // room for half of the first and last X label
                left = Math.Max(left, PAD + LabelsWidth(g, area.AxisX) / 2);
                right = Math.Max(right, PAD + LabelsWidth(g, area.AxisX) / 2);
            }
            area.plot = new RectangleF(outer.X + left, outer.Y + top,
                                       Math.Max(1, outer.Width - left - right), Math.Max(1, outer.Height - top - bottom));
        }

        private void SetRange(ChartArea area, Axis axis, float length)
        {
            double lo = double.MaxValue, hi = double.MinValue;
            foreach (Series s in Series)
            {
                if (!s.Enabled || AreaOf(s) != area || (axis.vertical && YAxisOf(area, s) != axis) || (!axis.vertical && axis != area.AxisX))
                    continue;
                foreach (DataPoint p in s.Points)
                {
                    double v = axis.vertical ? p.YValues[0] : p.XValue;
                    lo = Math.Min(lo, v);
                    hi = Math.Max(hi, v);
                }
            }
            if (lo > hi) { lo = 0; hi = 1; }
            if (axis.IsStartedFromZero) { lo = Math.Min(lo, 0); hi = Math.Max(hi, 0); }
            double min = axis.IsAutoMinimum ? lo : axis.Minimum;
            double max = axis.IsAutoMaximum ? hi : axis.Maximum;
            if (max <= min) max = min + 1;

            double step = axis.Interval;
            if (step <= 0)
            {
                // FixedCount aims at 5 intervals, VariableCount at one per 60 pixels.
                double count = axis.IntervalAutoMode == IntervalAutoMode.VariableCount ? Math.Max(2, length / 60) : 5;
                double raw = (max - min) / count;
                double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
                double f = raw / mag;
                step = (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * mag;
                if (axis.IsAutoMinimum) min = Math.Floor(min / step) * step;
                if (axis.IsAutoMaximum) max = Math.Ceiling(max / step) * step;
            }
            axis.min = min;
            axis.max = max;
            axis.step = step;
        }

        /// <summary>Values at which the axis has grid lines, ticks and labels: Minimum plus whole intervals.</summary>
        private static double[] Steps(Axis axis)
        {
            int n = (int)Math.Floor((axis.max - axis.min) / axis.step + 1e-9);
            if (n > 1000) return new double[0];
            double[] values = new double[n + 1];
            for (int i = 0; i <= n; i++) values[i] = Math.Round(axis.min + i * axis.step, 10);
            return values;
        }

        private float LabelsWidth(Graphics g, Axis axis)
        {
            float w = 0;
            foreach (double v in Steps(axis)) w = Math.Max(w, g.MeasureString(FormatLabel(v, axis.LabelStyle.Format), Font).Width);
            return w;
        }

        /// <summary>"{0.0} Mbps" puts the value formatted "0.0" in the text; a plain format is a .NET number format.</summary>
        private static string FormatLabel(double value, string format)
        {
            if (string.IsNullOrEmpty(format)) return value.ToString();
            if (format.IndexOf('{') < 0) return value.ToString(format);
            return rxBraces.Replace(format, m => value.ToString(m.Groups[1].Value));
        }

        private static string FormatPointLabel(Series series, DataPoint point)
        {
            if (string.IsNullOrEmpty(series.Label)) return point.YValues[0].ToString();
            // Only #VALX and #VALY, each with an optional {format}, are replaced here; other label
            // keywords such as #SERIESNAME or #PERCENT stay as literal text, unlike the real
            // Chart.
            return rxKeyword.Replace(series.Label, m => (m.Groups[1].Value == "X" ? point.XValue : point.YValues[0]).ToString(m.Groups[3].Value));
        }

        private static void FillBack(Graphics g, RectangleF r, Color color, GradientStyle style)
        {
            if (r.Width < 1 || r.Height < 1 || color.A == 0) return;
            // Only TopBottom is drawn as a gradient; other styles such as LeftRight or Center fill
            // a solid colour here, unlike the real Chart.
            if (style == GradientStyle.TopBottom)
            {
                // from the colour at the top to white at the bottom
                RectangleF rb = RectangleF.Inflate(r, 0, 1);
                using (Brush b = new LinearGradientBrush(rb, color, Color.White, LinearGradientMode.Vertical)) g.FillRectangle(b, r);
            }
            else
            {
                using (Brush b = new SolidBrush(color)) g.FillRectangle(b, r);
            }
        }

        private void DrawArea(Graphics g, ChartArea area)
        {
            RectangleF r = area.plot;
            FillBack(g, r, area.BackColor, area.BackGradientStyle);
            Axis[] axes = { area.AxisX, area.AxisY, area.AxisY2 };

            foreach (Axis axis in axes)
            {
                if (!IsShown(area, axis) || !axis.MajorGrid.Enabled) continue;
                using (Pen pen = new Pen(axis.MajorGrid.LineColor))
                {
                    foreach (double v in Steps(axis))
                    {
                        float p = axis.ValueToPixel(v);
                        if (axis.vertical) g.DrawLine(pen, r.Left, p, r.Right, p);
                        else g.DrawLine(pen, p, r.Top, p, r.Bottom);
                    }
                }
            }

            if (area.BorderDashStyle != ChartDashStyle.NotSet && area.BorderWidth > 0)
            {
                // The area border is solid for every dash style except NotSet, unlike the real
                // Chart, which honours the dash pattern.
                using (Pen pen = new Pen(area.BorderColor, area.BorderWidth)) g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
            }

            foreach (Axis axis in axes)
            {
                if (!IsShown(area, axis)) continue;
                // X along the bottom, Y on the left, Y2 on the right; ticks and labels point outward.
                float edge = axis == area.AxisX ? r.Bottom : axis == area.AxisY ? r.Left : r.Right;
                float dir = axis == area.AxisY ? -1 : 1;
                using (Pen pen = new Pen(axis.LineColor))
                {
                    if (axis.vertical) g.DrawLine(pen, edge, r.Top, edge, r.Bottom);
                    else g.DrawLine(pen, r.Left, edge, r.Right, edge);
                }
                using (Pen tick = new Pen(axis.MajorTickMark.LineColor))
                using (Brush brush = new SolidBrush(axis.LabelStyle.ForeColor))
                {
                    foreach (double v in Steps(axis))
                    {
                        float p = axis.ValueToPixel(v);
                        if (axis.MajorTickMark.Enabled)
                        {
                            if (axis.vertical) g.DrawLine(tick, edge, p, edge + dir * TICK, p);
                            else g.DrawLine(tick, p, edge, p, edge + TICK);
                        }
                        if (!axis.LabelStyle.Enabled) continue;
                        string text = FormatLabel(v, axis.LabelStyle.Format);
                        SizeF ts = g.MeasureString(text, Font);
                        if (!axis.vertical) g.DrawString(text, Font, brush, p - ts.Width / 2, edge + TICK + GAP);
                        else if (dir < 0) g.DrawString(text, Font, brush, edge - TICK - GAP - ts.Width, p - ts.Height / 2);
                        else g.DrawString(text, Font, brush, edge + TICK + GAP, p - ts.Height / 2);
                    }
                }
            }
        }

        /// <summary>
        /// The line (clipped to the plotting rectangle), then a circle marker on every MarkerStep-th
        /// point whose MarkerSize is above 0, and each shown label above its point (kept inside the chart).
        /// </summary>
        private void DrawSeries(Graphics g, ChartArea area, Series series, Color fallback, Rectangle bounds)
        {
            Color color = series.Color.IsEmpty ? fallback : series.Color;
            PointF[] pts = new PointF[series.Points.Count];
            for (int i = 0; i < pts.Length; i++) pts[i] = ToPixel(area, series, series.Points[i]);

            // Every enabled series is drawn as a line whatever its chart type; the real Chart
            // draws by each series' ChartType, whose default is Column.
            if (pts.Length > 1 && series.BorderWidth > 0)
            {
                g.SetClip(area.plot);
                using (Pen pen = new Pen(color, series.BorderWidth)) g.DrawLines(pen, pts);
                g.ResetClip();
            }

            for (int i = 0; i < pts.Length; i++)
            {
                DataPoint point = series.Points[i];
                int size = point.MarkerSize;
                // Only circle markers are drawn; other MarkerStyle values give no marker here,
                // whereas the real Chart draws squares, diamonds, triangles and crosses.
                if (series.MarkerStyle == MarkerStyle.Circle && size > 0 && i % Math.Max(1, series.MarkerStep) == 0)
                {
                    RectangleF m = new RectangleF(pts[i].X - size / 2f, pts[i].Y - size / 2f, size, size);
                    using (Brush b = new SolidBrush(series.MarkerColor.IsEmpty ? color : series.MarkerColor)) g.FillEllipse(b, m);
                    if (!series.MarkerBorderColor.IsEmpty && series.MarkerBorderWidth > 0)
                    {
                        using (Pen pen = new Pen(series.MarkerBorderColor, series.MarkerBorderWidth)) g.DrawEllipse(pen, m);
                    }
                }
                if (point.IsValueShownAsLabel)
                {
                    string text = FormatPointLabel(series, point);
                    SizeF ts = g.MeasureString(text, Font);
                    float x = Math.Max(bounds.Left, Math.Min(pts[i].X - ts.Width / 2, bounds.Right - ts.Width));
                    float y = Math.Max(bounds.Top, pts[i].Y - Math.Max(size, 0) / 2f - ts.Height);
                    using (Brush b = new SolidBrush(point.LabelForeColor)) g.DrawString(text, Font, b, x, y);
                }
            }
        }

        private void DrawAnnotation(Graphics g, TextAnnotation a, Rectangle bounds)
        {
            if (!a.Visible || string.IsNullOrEmpty(a.Text)) return;
            Font font = a.Font ?? Font;
            SizeF ts = g.MeasureString(a.Text, font);
            float w = double.IsNaN(a.Width) ? ts.Width : (float)(bounds.Width * a.Width / 100);
            float x = bounds.X + (float)(bounds.Width * a.AnchorX / 100) - w / 2;
            float y = bounds.Y + (float)(bounds.Height * a.AnchorY / 100) - ts.Height / 2;
            x = Math.Max(bounds.Left, Math.Min(x, bounds.Right - w));
            y = Math.Max(bounds.Top, Math.Min(y, bounds.Bottom - ts.Height));
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            using (Brush b = new SolidBrush(a.ForeColor))
            {
                g.DrawString(a.Text, font, b, new RectangleF(x, y, w, ts.Height), sf);
            }
        }
    }
}

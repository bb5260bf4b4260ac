// Stand-in for the element types of System.Windows.Forms.DataVisualization.Charting (chart areas, axes,
// series, data points, annotations, collections, enums): only the members the chart screens
// (PrinoRex/UC_AnalyzeChart, UC_ChartWindow, UC_FunctionCtrl) use. Mono's assembly of that name is empty stubs.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AxisEnabled { Auto, True, False }
    public enum AxisType { Primary, Secondary }
    public enum ChartDashStyle { NotSet, Solid }
    public enum ChartElementType { Nothing, DataPoint }
    public enum ChartImageFormat { Png }
    public enum ChartValueType { Auto, Double }
    public enum DateTimeIntervalType { Auto, Number }
    public enum GradientStyle { None, TopBottom }
    public enum IntervalAutoMode { FixedCount, VariableCount }
    public enum MarkerStyle { None, Circle }
    public enum SeriesChartType { Line }

    /// <summary>
    /// A named part of a chart. A change to what it shows redraws the chart that holds it.
    /// </summary>
    public abstract class ChartElement
    {
        internal Chart chart;

        public string Name { get; set; } = "";

        internal void Changed()
        {
            if (chart != null) chart.Invalidate();
        }
    }

    /// <summary>
    /// The chart's lists of parts. An unnamed part gets the first free name "Prefix1", "Prefix2", ...
    /// when added, so a series can name its chart area by the area's Name.
    /// </summary>
    public class ChartElementCollection<T> : Collection<T> where T : ChartElement
    {
        private readonly Chart chart;
        private readonly string prefix;

        internal ChartElementCollection(Chart chart, string prefix)
        {
            this.chart = chart;
            this.prefix = prefix;
        }

        protected override void InsertItem(int index, T item)
        {
            for (int n = 1; string.IsNullOrEmpty(item.Name); n++)
            {
                bool bUsed = false;
                foreach (T e in this) bUsed |= e.Name == prefix + n;
                if (!bUsed) item.Name = prefix + n;
            }
            item.chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }

        protected override void ClearItems()
        {
            foreach (T item in this) item.chart = null;
            base.ClearItems();
            chart.Invalidate();
        }
    }

    public class Legend : ChartElement
    {
    }

    public class Title : ChartElement
    {
    }

    /// <summary>
    /// Relative position of a chart area in the chart, in percent of the chart's size.
    /// </summary>
    public class ElementPosition
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; } = 100;
        public float Height { get; set; } = 100;
    }

    public class ChartArea : ChartElement
    {
        /// <summary>Plotting rectangle in pixels, from the chart's last layout.</summary>
        internal RectangleF plot;

        public ChartArea()
        {
            AxisX = new Axis(this, false);
            AxisY = new Axis(this, true);
            AxisX2 = new Axis(this, false);
            AxisY2 = new Axis(this, true);
        }

        public Axis AxisX { get; }
        public Axis AxisY { get; }
        /// <summary>Only switched off by the callers; no series uses it, so it is never drawn.</summary>
        public Axis AxisX2 { get; }
        public Axis AxisY2 { get; }
        public ElementPosition Position { get; } = new ElementPosition();
        public Color BackColor { get; set; } = Color.Transparent;
        public GradientStyle BackGradientStyle { get; set; }
        public Color BorderColor { get; set; } = Color.Black;
        public ChartDashStyle BorderDashStyle { get; set; }
        public int BorderWidth { get; set; } = 1;
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public Color LineColor { get; set; } = Color.Black;
    }

    public class TickMark : Grid
    {
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
        public Color ForeColor { get; set; } = Color.Black;
        /// <summary>A .NET number format ("0.0"), or text with the number format in braces ("{0.0} Mbps").</summary>
        public string Format { get; set; } = "";
    }

    public class Axis
    {
        private readonly ChartArea area;
        internal readonly bool vertical;
        private double minimum = double.NaN;
        private double maximum = double.NaN;
        /// <summary>Range and interval of the last layout.</summary>
        internal double min = 0, max = 1, step = 1;

        internal Axis(ChartArea area, bool vertical)
        {
            this.area = area;
            this.vertical = vertical;
        }

        public AxisEnabled Enabled { get; set; }

        /// <summary>Fixed lower end; until set, the range follows the data and this reads the last one drawn.</summary>
        public double Minimum
        {
            get { return double.IsNaN(minimum) ? min : minimum; }
            set { minimum = value; area.Changed(); }
        }

        public double Maximum
        {
            get { return double.IsNaN(maximum) ? max : maximum; }
            set { maximum = value; area.Changed(); }
        }

        internal bool IsAutoMinimum { get { return double.IsNaN(minimum); } }
        internal bool IsAutoMaximum { get { return double.IsNaN(maximum); } }

        /// <summary>Distance between grid lines, ticks and labels; 0 picks a round one.</summary>
        public double Interval { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public bool IsLabelAutoFit { get; set; } = true;
        public bool IsStartedFromZero { get; set; } = true;
        public Color LineColor { get; set; } = Color.Black;
        public Grid MajorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public LabelStyle LabelStyle { get; } = new LabelStyle();

        /// <summary>
        /// The axis value at a pixel position of the chart control (x for a horizontal axis, y for
        /// a vertical one), from the chart's current layout.
        /// </summary>
        public double PixelPositionToValue(double position)
        {
            if (area.chart != null) area.chart.EnsureLayout();
            RectangleF r = area.plot;
            double f = vertical ? (r.Bottom - position) / r.Height : (position - r.Left) / r.Width;
            return min + f * (max - min);
        }

        internal float ValueToPixel(double value)
        {
            RectangleF r = area.plot;
            double f = Math.Max(-100, Math.Min(100, (value - min) / (max - min)));
            return (float)(vertical ? r.Bottom - f * r.Height : r.Left + f * r.Width);
        }
    }

    public class Series : ChartElement
    {
        private bool enabled = true;

        public Series()
        {
            Points = new DataPointCollection(this);
        }

        /// <summary>Name of the chart area it is drawn in; empty means the first one.</summary>
        public string ChartArea { get; set; } = "";
        public string Legend { get; set; } = "";
        public SeriesChartType ChartType { get; set; }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Changed(); }
        }

        public DataPointCollection Points { get; }
        public AxisType XAxisType { get; set; }
        public AxisType YAxisType { get; set; }
        public ChartValueType XValueType { get; set; }
        public Color Color { get; set; } = Color.Empty;
        public int BorderWidth { get; set; } = 1;
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; } = 5;
        public int MarkerStep { get; set; } = 1;
        public Color MarkerColor { get; set; } = Color.Empty;
        public Color MarkerBorderColor { get; set; } = Color.Empty;
        public int MarkerBorderWidth { get; set; } = 1;
        public bool IsValueShownAsLabel { get; set; }
        /// <summary>Point label text; #VALX and #VALY (optionally with a number format in braces) give the values.</summary>
        public string Label { get; set; } = "";
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            item.series = series;
            base.InsertItem(index, item);
            series.Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            series.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.Changed();
        }
    }

    /// <summary>
    /// One point of a series. Marker size, label colour and label visibility follow the series
    /// unless set on the point.
    /// </summary>
    public class DataPoint
    {
        internal Series series;
        private double xValue;
        private int? markerSize;
        private Color? labelForeColor;
        private bool? isValueShownAsLabel;

        internal DataPoint(double xValue, double yValue)
        {
            this.xValue = xValue;
            YValues = new double[] { yValue };
        }

        public double XValue
        {
            get { return xValue; }
            set { xValue = value; if (series != null) series.Changed(); }
        }

        public double[] YValues { get; }

        public int MarkerSize
        {
            get { return markerSize ?? (series != null ? series.MarkerSize : 5); }
            set { markerSize = value; }
        }

        public Color LabelForeColor
        {
            get { return labelForeColor ?? Color.Black; }
            set { labelForeColor = value; }
        }

        public bool IsValueShownAsLabel
        {
            get { return isValueShownAsLabel ?? (series != null && series.IsValueShownAsLabel); }
            set { isValueShownAsLabel = value; }
        }
    }

    /// <summary>
    /// Text placed on the chart: centred on (AnchorX, AnchorY) in percent of the chart's size, Width
    /// in percent of its width, and kept inside the chart.
    /// </summary>
    public class TextAnnotation : ChartElement
    {
        private string text = "";
        private bool visible = true;

        public string Text
        {
            get { return text; }
            set { text = value; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public double Width { get; set; } = double.NaN;
        public double AnchorX { get; set; } = 50;
        public double AnchorY { get; set; } = 50;
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; internal set; }
        /// <summary>The DataPoint hit, or null.</summary>
        public object Object { get; internal set; }
    }
}

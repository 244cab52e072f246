// Small stand-in for the charting assembly, written for this program: areas, axes, series, points.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AxisType { Primary, Secondary }
    public enum SeriesChartType { Line }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea()
        {
            AxisX = new Axis(this);
            AxisY = new Axis(this);
            AxisY2 = new Axis(this);
        }
        public ChartArea(string name) : this() { Name = name; }

        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Axis AxisY2 { get; }
    }

    public class Axis
    {
        readonly ChartArea area;
        double minimum = double.NaN, maximum = double.NaN;

        internal Axis(ChartArea area) { this.area = area; }

        /// <summary>double.NaN: taken from the data of the enabled series on this axis.</summary>
        public double Minimum { get => minimum; set { minimum = value; area.Changed(); } }
        public double Maximum { get => maximum; set { maximum = value; area.Changed(); } }

        internal void GetRange(IEnumerable<double> values, out double min, out double max)
        {
            min = minimum;
            max = maximum;
            if (double.IsNaN(min) || double.IsNaN(max))
            {
                double lo = double.PositiveInfinity, hi = double.NegativeInfinity;
                foreach (var v in values)
                    if (!double.IsNaN(v) && !double.IsInfinity(v)) { lo = Math.Min(lo, v); hi = Math.Max(hi, v); }
                if (lo > hi) { lo = 0; hi = 1; }
                lo = Math.Min(lo, 0);
                hi = Math.Max(hi, 0);
                if (lo == hi) { lo -= 1; hi += 1; }
                if (double.IsNaN(min)) min = lo;
                if (double.IsNaN(max)) max = hi;
            }
            if (max <= min) max = min + 1;
        }
    }

    public class Series : ChartNamedElement
    {
        string chartArea = "";
        /// <summary>
        /// In this stub the chart type defaults to Line and drawing never reads it, unlike the
        /// library, whose series default to Column and are drawn by their chart type.
        /// </summary>
        SeriesChartType chartType = SeriesChartType.Line;
        /// <summary>
        /// A colour that is never set stays Color.Empty, so the line is drawn with a fully
        /// transparent pen, unlike the library, which gives such a series a colour from its
        /// palette.
        /// </summary>
        Color color;
        bool enabled = true;
        AxisType yAxisType;

        public Series() { Points = new DataPointCollection(this); }
        public Series(string name) : this() { Name = name; }

        public string ChartArea { get => chartArea; set { chartArea = value; Changed(); } }
        public SeriesChartType ChartType { get => chartType; set { chartType = value; Changed(); } }
        public Color Color { get => color; set { color = value; Changed(); } }
        public bool Enabled { get => enabled; set { enabled = value; Changed(); } }
        public AxisType YAxisType { get => yAxisType; set { yAxisType = value; Changed(); } }
        public DataPointCollection Points { get; }
    }

    public class DataPoint
    {
        public DataPoint() { }
        public DataPoint(double x, double y) { XValue = x; YValues = new[] { y }; }

        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        readonly Series series;
        internal DataPointCollection(Series series) { this.series = series; }

        public int AddXY(double x, double y)
        {
            Add(new DataPoint(x, y));
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); series.Changed(); }
        protected override void SetItem(int index, DataPoint item) { base.SetItem(index, item); series.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); series.Changed(); }
        protected override void ClearItems() { base.ClearItems(); series.Changed(); }
    }
}

// Small stand-in for the charting assembly, written for this program: only the members it uses.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            DoubleBuffered = true;
            BackColor = Color.White;
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
        }

        public ChartAreaCollection ChartAreas { get; }
        public SeriesCollection Series { get; }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int n = ChartAreas.Count;
            if (n == 0) return;
            int h = ClientSize.Height / n;
            for (int i = 0; i < n; i++)
                DrawArea(e.Graphics, ChartAreas[i], i, new Rectangle(0, i * h, ClientSize.Width, h));
        }

        void DrawArea(Graphics g, ChartArea area, int index, Rectangle r)
        {
            // A series without an area name goes to the first area.
            var series = Series.Where(s => s.Enabled && (s.ChartArea == area.Name || index == 0 && string.IsNullOrEmpty(s.ChartArea))).ToList();
            bool y2 = series.Any(s => s.YAxisType == AxisType.Secondary);
            int fh = Font.Height;
            var plot = Rectangle.FromLTRB(r.Left + 20 + 4 * fh, r.Top + fh, r.Right - (y2 ? 20 + 4 * fh : fh), r.Bottom - 2 * fh - 6);
            if (plot.Width < 2 || plot.Height < 2) return;

            area.AxisX.GetRange(series.SelectMany(s => s.Points.Select(p => p.XValue)), out double x0, out double x1);
            area.AxisY.GetRange(YValues(series, AxisType.Primary), out double y0, out double y1);
            area.AxisY2.GetRange(YValues(series, AxisType.Secondary), out double z0, out double z1);

            g.DrawRectangle(Pens.Gray, plot);
            var far = new StringFormat { Alignment = StringAlignment.Far };
            var center = new StringFormat { Alignment = StringAlignment.Center };
            // Each axis here is labelled only at its two ends and no grid lines are drawn, unlike
            // the library's chart, which labels its axes at regular intervals and shows major grid
            // lines by default.
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            g.DrawString(Label(x0), Font, Brushes.Black, plot.Left, plot.Bottom + 2, center);
            g.DrawString(Label(x1), Font, Brushes.Black, plot.Right, plot.Bottom + 2, center);
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawString(Label(y0), Font, Brushes.Black, plot.Left - 2, plot.Bottom - fh, far);
            g.DrawString(Label(y1), Font, Brushes.Black, plot.Left - 2, plot.Top, far);
            if (y2)
            {
                g.DrawLine(Pens.Black, plot.Right, plot.Top, plot.Right, plot.Bottom);
                g.DrawString(Label(z0), Font, Brushes.Black, plot.Right + 2, plot.Bottom - fh);
                g.DrawString(Label(z1), Font, Brushes.Black, plot.Right + 2, plot.Top);
            }

            var clip = g.Clip;
            g.SetClip(plot);
            foreach (var s in series)
            {
                bool sec = s.YAxisType == AxisType.Secondary;
                double lo = sec ? z0 : y0, hi = sec ? z1 : y1;
                var pts = s.Points.Where(p => p.YValues.Length > 0 && !double.IsNaN(p.YValues[0]) && !double.IsNaN(p.XValue))
                    .Select(p => new PointF(Map(p.XValue, x0, x1, plot.Left, plot.Right), Map(p.YValues[0], lo, hi, plot.Bottom, plot.Top))).ToArray();
                if (pts.Length >= 2)
                {
                    using (var pen = new Pen(s.Color))
                        g.DrawLines(pen, pts);
                }
            }
            g.Clip = clip;
        }

        static IEnumerable<double> YValues(List<Series> series, AxisType type) =>
            series.Where(s => s.YAxisType == type).SelectMany(s => s.Points.Where(p => p.YValues.Length > 0).Select(p => p.YValues[0]));

        static float Map(double v, double v0, double v1, int p0, int p1) =>
            (float)Math.Max(-1e6, Math.Min(1e6, p0 + (v - v0) / (v1 - v0) * (p1 - p0)));

        static string Label(double v) => v.ToString("G5");
    }

    public class ChartNamedElement
    {
        internal Chart Owner;
        public string Name { get; set; } = "";
        internal void Changed() => Owner?.Invalidate();
    }

    public class NamedElementCollection<T> : Collection<T> where T : ChartNamedElement, new()
    {
        readonly Chart chart;
        internal NamedElementCollection(Chart chart) { this.chart = chart; }

        /// <summary>
        /// A name already in the collection is accepted here, unlike the library's collection,
        /// which throws an ArgumentException for a duplicate name.
        /// </summary>
        public T Add(string name)
        {
            var item = new T { Name = name };
            Add(item);
            return item;
        }

        protected override void InsertItem(int index, T item) { item.Owner = chart; base.InsertItem(index, item); chart.Invalidate(); }
        protected override void SetItem(int index, T item) { item.Owner = chart; base.SetItem(index, item); chart.Invalidate(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); chart.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); chart.Invalidate(); }
    }

    public class ChartAreaCollection : NamedElementCollection<ChartArea> { internal ChartAreaCollection(Chart c) : base(c) { } }
    public class SeriesCollection : NamedElementCollection<Series> { internal SeriesCollection(Chart c) : base(c) { } }
}

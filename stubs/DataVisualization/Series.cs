// Replacement for the charting library (System.Windows.Forms.DataVisualization.Charting): its series, data points, their collections and enums.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>Only line series are drawn.</summary>
    public enum SeriesChartType
    {
        Line
    }

    /// <summary>Markers are drawn as circles.</summary>
    public enum MarkerStyle
    {
        None,
        Circle
    }

    public enum ChartElementType
    {
        Nothing,
        DataPointLabel
    }

    /// <summary>Collection that tells its owner (and so the chart) about every change.</summary>
    public abstract class ChartElementCollection<T> : Collection<T> where T : class
    {
        internal Action Changed;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Attach(item, true);
            Changed?.Invoke();
        }

        protected override void SetItem(int index, T item)
        {
            Attach(this[index], false);
            base.SetItem(index, item);
            Attach(item, true);
            Changed?.Invoke();
        }

        protected override void RemoveItem(int index)
        {
            Attach(this[index], false);
            base.RemoveItem(index);
            Changed?.Invoke();
        }

        protected override void ClearItems()
        {
            foreach (T item in this)
            {
                Attach(item, false);
            }
            base.ClearItems();
            Changed?.Invoke();
        }

        internal virtual void Attach(T item, bool on) { }
    }

    public class SeriesCollection : ChartElementCollection<Series>
    {
        private readonly Chart chart;

        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
            Changed = chart.Changed;
        }

        internal override void Attach(Series item, bool on)
        {
            item.chart = on ? chart : null;
        }
    }

    public class Series
    {
        internal Chart chart;
        private string name = "";
        private SeriesChartType chartType = SeriesChartType.Line;
        private int borderWidth = 1;
        private Color color = Color.Empty;
        private Font font;

        public Series()
        {
            Points = new DataPointCollection(this);
        }

        internal void Changed()
        {
            chart?.Changed();
        }

        /// <summary>Shown in the legend.</summary>
        public string Name { get { return name; } set { name = value; Changed(); } }
        public SeriesChartType ChartType { get { return chartType; } set { chartType = value; Changed(); } }
        /// <summary>Line width in pixels.</summary>
        public int BorderWidth { get { return borderWidth; } set { borderWidth = value; Changed(); } }
        /// <summary>Line colour; Empty draws in the chart's ForeColor.</summary>
        public Color Color { get { return color; } set { color = value; Changed(); } }
        /// <summary>Font of the point labels; null uses the chart's Font.</summary>
        public Font Font { get { return font; } set { font = value; Changed(); } }
        public DataPointCollection Points { get; }
    }

    public class DataPointCollection : ChartElementCollection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
            Changed = series.Changed;
        }

        internal override void Attach(DataPoint item, bool on)
        {
            item.series = on ? series : null;
        }

        /// <summary>Appends a point and returns its index. A NaN y leaves a gap in the line.</summary>
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValues = new[] { yValue } });
            return Count - 1;
        }
    }

    public class DataPoint
    {
        internal Series series;
        private MarkerStyle markerStyle = MarkerStyle.None;
        private Color markerColor = Color.Empty;
        private int markerBorderWidth = 1;
        private Color markerBorderColor = Color.Empty;
        private string label = "";
        private Color labelForeColor = Color.Empty;

        private void Changed()
        {
            series?.Changed();
        }

        public double XValue { get; internal set; }
        public double[] YValues { get; internal set; }
        public MarkerStyle MarkerStyle { get { return markerStyle; } set { markerStyle = value; Changed(); } }
        /// <summary>Marker fill; Empty uses the series colour.</summary>
        public Color MarkerColor { get { return markerColor; } set { markerColor = value; Changed(); } }
        public int MarkerBorderWidth { get { return markerBorderWidth; } set { markerBorderWidth = value; Changed(); } }
        /// <summary>Marker outline; Empty draws none.</summary>
        public Color MarkerBorderColor { get { return markerBorderColor; } set { markerBorderColor = value; Changed(); } }
        /// <summary>Text drawn above the point; HitTest reports it as DataPointLabel.</summary>
        public string Label { get { return label; } set { label = value; Changed(); } }
        /// <summary>Label colour; Empty uses the chart's ForeColor.</summary>
        public Color LabelForeColor { get { return labelForeColor; } set { labelForeColor = value; Changed(); } }
    }
}

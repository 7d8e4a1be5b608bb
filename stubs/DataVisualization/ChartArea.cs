// Replacement for the charting library (System.Windows.Forms.DataVisualization.Charting): the chart area, its axes, the legend, titles and the hit-test result.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The chart has exactly one area, ChartAreas[0].</summary>
    public class ChartAreaCollection : ReadOnlyCollection<ChartArea>
    {
        internal ChartAreaCollection(ChartArea area) : base(new List<ChartArea> { area }) { }
    }

    public class ChartArea
    {
        private readonly Chart chart;
        private Color backColor = Color.Empty;

        internal ChartArea(Chart chart)
        {
            this.chart = chart;
            AxisX = new Axis(chart);
            AxisY = new Axis(chart);
        }

        public Axis AxisX { get; }
        public Axis AxisY { get; }
        /// <summary>Fill of the plot rectangle.</summary>
        public Color BackColor { get { return backColor; } set { backColor = value; chart.Changed(); } }
    }

    public class Axis
    {
        private readonly Chart chart;
        private double minimum = double.NaN;
        private double maximum = double.NaN;
        private double interval;

        internal Axis(Chart chart)
        {
            this.chart = chart;
            LabelStyle = new LabelStyle(chart);
        }

        /// <summary>NaN (the default) takes the smallest value of the data.</summary>
        public double Minimum { get { return minimum; } set { minimum = value; chart.Changed(); } }
        /// <summary>NaN (the default) takes the largest value of the data.</summary>
        public double Maximum { get { return maximum; } set { maximum = value; chart.Changed(); } }
        /// <summary>Distance between tick labels and grid lines; 0 chooses one that fits.</summary>
        public double Interval { get { return interval; } set { interval = value; chart.Changed(); } }
        /// <summary>Kept only: the program sets no axis title, so none is drawn.</summary>
        public Font TitleFont { get; set; }
        /// <summary>Kept only, as TitleFont.</summary>
        public Color TitleForeColor { get; set; }
        public LabelStyle LabelStyle { get; }
    }

    /// <summary>Tick labels of an axis; they are drawn in the chart's ForeColor.</summary>
    public class LabelStyle
    {
        private readonly Chart chart;
        private Font font;

        internal LabelStyle(Chart chart)
        {
            this.chart = chart;
        }

        /// <summary>Null uses the chart's Font.</summary>
        public Font Font { get { return font; } set { font = value; chart.Changed(); } }
    }

    /// <summary>The chart has exactly one legend, Legends[0], listing every series.</summary>
    public class LegendCollection : ReadOnlyCollection<Legend>
    {
        internal LegendCollection(Legend legend) : base(new List<Legend> { legend }) { }
    }

    public class Legend
    {
        private readonly Chart chart;
        private Color backColor = Color.Empty;

        internal Legend(Chart chart)
        {
            this.chart = chart;
        }

        public Color BackColor { get { return backColor; } set { backColor = value; chart.Changed(); } }
    }

    public class TitleCollection : ChartElementCollection<Title>
    {
        internal TitleCollection(Chart chart)
        {
            Changed = chart.Changed;
        }
    }

    /// <summary>The program only clears the titles; none is ever added or drawn.</summary>
    public class Title
    {
    }

    public class HitTestResult
    {
        internal HitTestResult(ChartElementType type, int pointIndex)
        {
            ChartElementType = type;
            PointIndex = pointIndex;
        }

        public ChartElementType ChartElementType { get; }
        /// <summary>Index of the hit label's point in its series, else -1.</summary>
        public int PointIndex { get; }
    }
}

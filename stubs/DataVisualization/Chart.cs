// Replacement for the charting library (System.Windows.Forms.DataVisualization.Charting): the Chart control, drawn with GDI+.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Line chart: the legend on the right, one chart area with X and Y axes. Axis lines, tick
    /// labels and legend text use ForeColor and the axis or chart fonts.
    /// Changes only invalidate; the chart is drawn on the next paint.
    /// </summary>
    public class Chart : Control
    {
        private const float Gap = 4f;
        private const float Tick = 4f;
        private const float MarkerSize = 5f;
        private const float LegendLine = 20f;
        private static readonly Color GridColor = Color.FromArgb(90, 128, 128, 128);

        private readonly List<LabelHit> labelHits = new List<LabelHit>();
        private RectangleF plot;
        private AxisRange rangeX, rangeY;
        private bool invalidPending;

        public Chart()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Series = new SeriesCollection(this);
            ChartAreas = new ChartAreaCollection(new ChartArea(this));
            Legends = new LegendCollection(new Legend(this));
            Titles = new TitleCollection(this);
        }

        public SeriesCollection Series { get; }
        public ChartAreaCollection ChartAreas { get; }
        public LegendCollection Legends { get; }
        public TitleCollection Titles { get; }

        /// <summary>Asks for one repaint however many changes come before it.</summary>
        internal void Changed()
        {
            if (!invalidPending)
            {
                invalidPending = true;
                Invalidate();
            }
        }

        /// <summary>What lies at (x, y) as last drawn: a point label or nothing.</summary>
        public HitTestResult HitTest(int x, int y)
        {
            // Only point labels drawn in the last paint can be hit. Every other spot, including
            // axes, legend and series lines, gives Nothing, whereas the library reports those
            // elements by their own element types.
            for (int i = labelHits.Count - 1; i >= 0; i--)
            {
                if (labelHits[i].Rect.Contains(x, y))
                {
                    return new HitTestResult(ChartElementType.DataPointLabel, labelHits[i].Index);
                }
            }
            return new HitTestResult(ChartElementType.Nothing, -1);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            invalidPending = false;
            labelHits.Clear();
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            RectangleF r = new RectangleF(Gap, Gap, ClientSize.Width - 2 * Gap, ClientSize.Height - 2 * Gap);
            using (SolidBrush fore = new SolidBrush(ForeColor))
            {
                if (Series.Count > 0)
                {
                    r.Width -= DrawLegend(g, r, fore) + Gap;
                }
                DrawArea(g, ChartAreas[0], r, fore);
            }
            base.OnPaint(e);
        }

        /// <summary>Draws the legend at the top right of r and returns its width.</summary>
        private float DrawLegend(Graphics g, RectangleF r, Brush fore)
        {
            float lineH = Font.GetHeight(g) + 2;
            float textW = 0;
            foreach (Series s in Series)
            {
                textW = Math.Max(textW, g.MeasureString(s.Name, Font).Width);
            }
            float w = 3 * Gap + LegendLine + textW;
            RectangleF box = new RectangleF(r.Right - w, r.Y, w, 2 * Gap + Series.Count * lineH);
            using (SolidBrush back = new SolidBrush(Legends[0].BackColor))
            {
                g.FillRectangle(back, box);
            }
            for (int i = 0; i < Series.Count; i++)
            {
                float y = box.Y + Gap + i * lineH;
                using (Pen pen = new Pen(SeriesColor(Series[i]), Series[i].BorderWidth))
                {
                    g.DrawLine(pen, box.X + Gap, y + lineH / 2, box.X + Gap + LegendLine, y + lineH / 2);
                }
                g.DrawString(Series[i].Name, Font, fore, box.X + 2 * Gap + LegendLine, y + 1);
            }
            return w;
        }

        private void DrawArea(Graphics g, ChartArea area, RectangleF r, Brush fore)
        {
            Axis axisX = area.AxisX, axisY = area.AxisY;
            Font fontX = axisX.LabelStyle.Font ?? Font, fontY = axisY.LabelStyle.Font ?? Font;

            // Extent of the data, for the axis ends left automatic. Points with a NaN y (gaps)
            // still count for X, so that filler points keep the X axis steady.
            double x0 = double.PositiveInfinity, x1 = double.NegativeInfinity;
            double y0 = double.PositiveInfinity, y1 = double.NegativeInfinity;
            foreach (Series s in Series)
            {
                foreach (DataPoint p in s.Points)
                {
                    if (IsFinite(p.XValue))
                    {
                        x0 = Math.Min(x0, p.XValue);
                        x1 = Math.Max(x1, p.XValue);
                    }
                    if (IsDrawn(p))
                    {
                        y0 = Math.Min(y0, p.YValues[0]);
                        y1 = Math.Max(y1, p.YValues[0]);
                    }
                }
            }

            // Layout: Y labels on the left, X labels below.
            float labelHX = fontX.GetHeight(g), labelHY = fontY.GetHeight(g);
            float top = r.Y + labelHY / 2;
            float bottom = r.Bottom - labelHX - Tick;
            // Automatic ends are the exact extent of the drawn data, widened by 1 each way when
            // both are equal. The library instead by default lets a line chart's Y axis start from
            // zero.
            rangeY = AxisRange.Make(axisY, y0, y1, bottom, top, 2.5f * labelHY);
            float labelWY = 0;
            foreach (double v in rangeY.Ticks())
            {
                labelWY = Math.Max(labelWY, g.MeasureString(Format(v), fontY).Width);
            }
            double xEnd = double.IsNaN(axisX.Maximum) ? x1 : axisX.Maximum;
            float labelWX = g.MeasureString(Format(xEnd), fontX).Width;
            float left = r.X + labelWY + Tick;
            float right = r.Right - labelWX / 2;
            rangeX = AxisRange.Make(axisX, x0, x1, left, right, labelWX + 2 * Gap);
            plot = RectangleF.FromLTRB(left, top, right, bottom);
            if (plot.Width <= 0 || plot.Height <= 0)
            {
                plot = RectangleF.Empty;
                return;
            }

            using (SolidBrush back = new SolidBrush(area.BackColor))
            {
                g.FillRectangle(back, plot);
            }
            using (Pen grid = new Pen(GridColor))
            using (Pen line = new Pen(ForeColor))
            {
                // Where the ticks are closer than a label needs, only every step-th tick is labelled.
                int stepX = rangeX.LabelStep(Math.Max(labelWX, g.MeasureString(Format(rangeX.Min), fontX).Width) + 2 * Gap);
                foreach (double v in rangeX.Ticks())
                {
                    float px = rangeX.Map(v);
                    g.DrawLine(grid, px, plot.Top, px, plot.Bottom);
                    g.DrawLine(line, px, plot.Bottom, px, plot.Bottom + Tick);
                    if (rangeX.IsLabelled(v, stepX))
                    {
                        string text = Format(v);
                        SizeF size = g.MeasureString(text, fontX);
                        g.DrawString(text, fontX, fore, px - size.Width / 2, plot.Bottom + Tick);
                    }
                }
                int stepY = rangeY.LabelStep(labelHY);
                foreach (double v in rangeY.Ticks())
                {
                    float py = rangeY.Map(v);
                    g.DrawLine(grid, plot.Left, py, plot.Right, py);
                    g.DrawLine(line, plot.Left - Tick, py, plot.Left, py);
                    if (rangeY.IsLabelled(v, stepY))
                    {
                        string text = Format(v);
                        SizeF size = g.MeasureString(text, fontY);
                        g.DrawString(text, fontY, fore, plot.Left - Tick - size.Width, py - size.Height / 2);
                    }
                }
                g.DrawLine(line, plot.Left, plot.Top, plot.Left, plot.Bottom);
                g.DrawLine(line, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            }
            if (rangeX.Valid && rangeY.Valid)
            {
                DrawSeries(g);
            }
        }

        /// <summary>Lines (broken at NaN values), then markers, then point labels.</summary>
        private void DrawSeries(Graphics g)
        {
            List<PointF> run = new List<PointF>();
            g.SetClip(plot);
            // ChartType is never read. Every series is drawn as a line, broken at points whose X
            // or first Y is NaN or infinite. The library draws each series by its chart type,
            // which defaults to Column there rather than Line.
            foreach (Series s in Series)
            {
                using (Pen pen = new Pen(SeriesColor(s), s.BorderWidth) { LineJoin = LineJoin.Round })
                {
                    foreach (DataPoint p in s.Points)
                    {
                        if (IsDrawn(p))
                        {
                            run.Add(new PointF(rangeX.Map(p.XValue), rangeY.Map(p.YValues[0])));
                            continue;
                        }
                        DrawRun(g, pen, run);
                    }
                    DrawRun(g, pen, run);
                }
            }
            foreach (Series s in Series)
            {
                foreach (DataPoint p in s.Points)
                {
                    if (p.MarkerStyle != MarkerStyle.None && IsDrawn(p))
                    {
                        DrawMarker(g, s, p);
                    }
                }
            }
            g.ResetClip();
            foreach (Series s in Series)
            {
                for (int i = 0; i < s.Points.Count; i++)
                {
                    DataPoint p = s.Points[i];
                    if (!string.IsNullOrEmpty(p.Label) && IsDrawn(p))
                    {
                        DrawLabel(g, s, p, i);
                    }
                }
            }
        }

        private static void DrawRun(Graphics g, Pen pen, List<PointF> run)
        {
            if (run.Count > 1)
            {
                g.DrawLines(pen, run.ToArray());
            }
            run.Clear();
        }

        private void DrawMarker(Graphics g, Series s, DataPoint p)
        {
            RectangleF m = new RectangleF(rangeX.Map(p.XValue) - MarkerSize / 2, rangeY.Map(p.YValues[0]) - MarkerSize / 2,
                MarkerSize, MarkerSize);
            using (SolidBrush fill = new SolidBrush(p.MarkerColor.IsEmpty ? SeriesColor(s) : p.MarkerColor))
            {
                g.FillEllipse(fill, m);
            }
            if (p.MarkerBorderWidth > 0 && !p.MarkerBorderColor.IsEmpty)
            {
                using (Pen border = new Pen(p.MarkerBorderColor, p.MarkerBorderWidth))
                {
                    g.DrawEllipse(border, m);
                }
            }
        }

        /// <summary>Draws the label above its point (below it if there is no room) and keeps its rectangle for HitTest.</summary>
        private void DrawLabel(Graphics g, Series s, DataPoint p, int index)
        {
            Font font = s.Font ?? Font;
            SizeF size = g.MeasureString(p.Label, font);
            float px = rangeX.Map(p.XValue), py = rangeY.Map(p.YValues[0]);
            float half = (p.MarkerStyle != MarkerStyle.None ? MarkerSize / 2 + p.MarkerBorderWidth : s.BorderWidth / 2f) + 1;
            RectangleF rect = new RectangleF(px - size.Width / 2, py - half - size.Height, size.Width, size.Height);
            if (rect.Top < plot.Top)
            {
                rect.Y = py + half;
            }
            using (SolidBrush brush = new SolidBrush(p.LabelForeColor.IsEmpty ? ForeColor : p.LabelForeColor))
            {
                g.DrawString(p.Label, font, brush, rect.Location);
            }
            labelHits.Add(new LabelHit { Rect = rect, Index = index });
        }

        private Color SeriesColor(Series s)
        {
            return s.Color.IsEmpty ? ForeColor : s.Color;
        }

        private static bool IsDrawn(DataPoint p)
        {
            return IsFinite(p.XValue) && p.YValues.Length > 0 && IsFinite(p.YValues[0]);
        }

        private static bool IsFinite(double v)
        {
            return !double.IsNaN(v) && !double.IsInfinity(v);
        }

        private static string Format(double v)
        {
            // Tick labels always use this general format of the value rounded to six decimals in
            // the current culture. The library formats them by each axis's LabelStyle.Format,
            // which has no counterpart in this stub.
            return Math.Round(v, 6).ToString("G", CultureInfo.CurrentCulture);
        }

        private struct LabelHit
        {
            public RectangleF Rect;
            public int Index;
        }

        /// <summary>An axis between Min and Max, mapped onto the pixels P0 .. P1.</summary>
        private struct AxisRange
        {
            public double Min, Max, Interval;
            public float P0, P1;

            public bool Valid => Max > Min && !double.IsInfinity(Max - Min) && Interval > 0;

            /// <summary>Set ends win over the data; the interval, if not set, keeps ticks about 'spacing' pixels apart.</summary>
            public static AxisRange Make(Axis axis, double dataMin, double dataMax, float p0, float p1, float spacing)
            {
                AxisRange a = new AxisRange { P0 = p0, P1 = p1 };
                bool autoMin = double.IsNaN(axis.Minimum), autoMax = double.IsNaN(axis.Maximum);
                a.Min = autoMin ? dataMin : axis.Minimum;
                a.Max = autoMax ? dataMax : axis.Maximum;
                if (a.Min == a.Max)
                {
                    a.Min -= autoMin ? 1 : 0;
                    a.Max += autoMax ? 1 : 0;
                }
                a.Interval = axis.Interval;
                if (a.Interval <= 0 && a.Max > a.Min && Math.Abs(p1 - p0) > 0)
                {
                    double raw = (a.Max - a.Min) * spacing / Math.Abs(p1 - p0);
                    double pow = Math.Pow(10, Math.Floor(Math.Log10(raw)));
                    a.Interval = raw <= pow ? pow : raw <= 2 * pow ? 2 * pow : raw <= 5 * pow ? 5 * pow : 10 * pow;
                }
                return a;
            }

            public float Map(double v)
            {
                return (float)(P0 + (v - Min) * (P1 - P0) / (Max - Min));
            }

            /// <summary>How many ticks apart labels of 'size' pixels must be so that they do not overlap.</summary>
            public int LabelStep(float size)
            {
                double tickPixels = Interval * Math.Abs(P1 - P0) / (Max - Min);
                return Math.Max(1, (int)Math.Ceiling(size / tickPixels));
            }

            /// <summary>Labels go on the multiples of step * Interval.</summary>
            public bool IsLabelled(double v, int step)
            {
                return (long)Math.Round(v / Interval) % step == 0;
            }

            /// <summary>The multiples of Interval from Min to Max.</summary>
            public IEnumerable<double> Ticks()
            {
                if (!Valid)
                {
                    yield break;
                }
                double first = Math.Ceiling(Min / Interval - 1e-9) * Interval;
                int count = (int)Math.Floor((Max - first) / Interval + 1e-9);
                for (int k = 0; k <= count; k++)
                {
                    yield return first + k * Interval;
                }
            }
        }
    }
}

// Stands in for System.Windows.Forms.DataVisualization.Charting (Mono ships only a skeleton of it): a line chart control with the members ClassLibraryBase.ChartControl and TelneTec.CsvDataDisplayControl call.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        /// <summary>
        /// Line is the only chart type and, as the first value, a new series' default, whereas the
        /// library offers many types and starts a new series as Column.
        /// </summary>
        Line
    }

    public enum ChartValueType
    {
        Auto,
        Double,
        Int32,
        DateTime
    }

    public enum MarkerStyle
    {
        None,
        Circle
    }

    public class LabelStyle
    {
        /// <summary>
        /// .NET format string of the axis labels; empty for the default.
        /// </summary>
        public string Format { get; set; } = string.Empty;
    }

    public class Axis
    {
        public LabelStyle LabelStyle { get; } = new LabelStyle();
    }

    public class ChartArea
    {
        public ChartArea(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Legend
    {
        public Legend(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }

    public class Title
    {
        private string text = string.Empty;
        internal Chart Owner;

        public string Text
        {
            get { return text; }
            set { text = value; Owner?.Invalidate(); }
        }

        public Font Font { get; set; }
    }

    /// <summary>
    /// A chart's list of series, titles, ...: every change repaints the chart.
    /// </summary>
    public class ChartCollection<T> : Collection<T>
    {
        private readonly Chart owner;

        internal ChartCollection(Chart owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (item is Title)
                (item as Title).Owner = owner;
            owner.Invalidate();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            if (item is Title)
                (item as Title).Owner = owner;
            owner.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.Invalidate();
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];
        public bool IsEmpty { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>
        /// Adds a point: DateTime values are kept as OLE automation dates, numbers as doubles,
        /// text is read as an invariant-culture number (FormatException when it is none); a null
        /// or DBNull Y makes an empty point (a gap in the line).
        /// </summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            DataPoint Point = new DataPoint();
            Point.XValue = (xValue == null || xValue is DBNull) ? Count + 1 : ToDouble(xValue);
            object y = (yValue != null && yValue.Length > 0) ? yValue[0] : null;
            if (y == null || y is DBNull)
                Point.IsEmpty = true;
            else
                Point.YValues[0] = ToDouble(y);
            Add(Point);
            return Count - 1;
        }

        private static double ToDouble(object value)
        {
            if (value is DateTime)
                return ((DateTime)value).ToOADate();
            // Text is parsed as a number and throws when it is none, whereas the library takes a
            // text X value as the point's axis label.
            if (value is string)
                return double.Parse((string)value, NumberStyles.Float, CultureInfo.InvariantCulture);
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }
    }

    public class Series
    {
        public string Name { get; set; } = string.Empty;
        public SeriesChartType ChartType { get; set; }
        public int BorderWidth { get; set; } = 1;
        public bool IsVisibleInLegend { get; set; } = true;
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerStep { get; set; } = 1;
        public bool IsValueShownAsLabel { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    /// <summary>
    /// Draws its series as lines in one plot area under Titles[0], with the legend at the right.
    /// Customize is raised before each drawing.
    /// </summary>
    public class Chart : Control
    {
        private static readonly Color[] Palette =
        {
            Color.RoyalBlue, Color.OrangeRed, Color.SeaGreen, Color.DarkOrchid, Color.DarkGoldenrod,
            Color.Teal, Color.Crimson, Color.SteelBlue, Color.OliveDrab, Color.SaddleBrown
        };

        public Chart()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            Series = new ChartCollection<Series>(this);
            Titles = new ChartCollection<Title>(this);
            ChartAreas = new ChartCollection<ChartArea>(this);
            Legends = new ChartCollection<Legend>(this);
        }

        public ChartCollection<Series> Series { get; private set; }
        public ChartCollection<Title> Titles { get; private set; }
        public ChartCollection<ChartArea> ChartAreas { get; private set; }
        public ChartCollection<Legend> Legends { get; private set; }

        public event EventHandler Customize;

        private static string Label(double Value, ChartValueType Type, string Format)
        {
            if (Type == ChartValueType.DateTime)
                return DateTime.FromOADate(Value).ToString(string.IsNullOrEmpty(Format) ? "g" : Format, CultureInfo.CurrentCulture);
            if (!string.IsNullOrEmpty(Format))
                return Value.ToString(Format, CultureInfo.CurrentCulture);
            return Value.ToString("G6", CultureInfo.CurrentCulture);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Customize?.Invoke(this, EventArgs.Empty);

            Graphics g = e.Graphics;
            g.Clear(BackColor);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle area = ClientRectangle;
            area.Inflate(-8, -8);

            // Only the first title is drawn, always centred at the top, whereas the library draws
            // every title in the collection.
            if (Titles.Count > 0 && !string.IsNullOrEmpty(Titles[0].Text))
            {
                Font titleFont = Titles[0].Font ?? Font;
                Size size = TextRenderer.MeasureText(Titles[0].Text, titleFont);
                TextRenderer.DrawText(g, Titles[0].Text, titleFont, new Rectangle(area.X, area.Y, area.Width, size.Height), ForeColor, TextFormatFlags.HorizontalCenter);
                area.Y += size.Height + 4;
                area.Height -= size.Height + 4;
            }

            // The Y range runs from the data's smallest value to its largest, whereas the
            // library's Y axis starts from zero by default.
            double minX = double.MaxValue, maxX = double.MinValue, minY = double.MaxValue, maxY = double.MinValue;
            ChartValueType xType = ChartValueType.Double;
            List<Series> legend = new List<Series>();
            foreach (Series S in Series)
            {
                if (S.XValueType == ChartValueType.DateTime)
                    xType = ChartValueType.DateTime;
                if (S.IsVisibleInLegend)
                    legend.Add(S);
                foreach (DataPoint P in S.Points)
                {
                    if (P.IsEmpty)
                        continue;
                    minX = Math.Min(minX, P.XValue);
                    maxX = Math.Max(maxX, P.XValue);
                    minY = Math.Min(minY, P.YValues[0]);
                    maxY = Math.Max(maxY, P.YValues[0]);
                }
            }

            // The legend is drawn whenever a series is visible in it, ignoring the Legends
            // collection, whereas the library draws a legend only for each Legend added there.
            if (legend.Count > 0)
            {
                int width = 0;
                foreach (Series S in legend)
                    width = Math.Max(width, TextRenderer.MeasureText(S.Name, Font).Width + 24);
                int y = area.Y;
                foreach (Series S in legend)
                {
                    Color c = Palette[Series.IndexOf(S) % Palette.Length];
                    using (Pen pen = new Pen(c, 3))
                        g.DrawLine(pen, area.Right - width, y + Font.Height / 2, area.Right - width + 16, y + Font.Height / 2);
                    TextRenderer.DrawText(g, S.Name, Font, new Point(area.Right - width + 20, y), ForeColor);
                    y += TextRenderer.MeasureText(S.Name, Font).Height + 2;
                }
                area.Width -= width + 8;
            }

            if (minX > maxX)
                return;
            if (maxX == minX) { minX -= 1; maxX += 1; }
            if (maxY == minY) { minY -= 1; maxY += 1; }

            // ChartAreas supplies only the label formats, and series are drawn even when it is
            // empty, whereas the library draws a series only inside a chart area.
            string xFormat = ChartAreas.Count > 0 ? ChartAreas[0].AxisX.LabelStyle.Format : string.Empty;
            string yFormat = ChartAreas.Count > 0 ? ChartAreas[0].AxisY.LabelStyle.Format : string.Empty;
            // Both axes are split into five equal steps, whereas the library computes rounded
            // intervals.
            const int Ticks = 5;

            int yLabelWidth = 0;
            for (int i = 0; i <= Ticks; ++i)
                yLabelWidth = Math.Max(yLabelWidth, TextRenderer.MeasureText(Label(minY + (maxY - minY) * i / Ticks, ChartValueType.Double, yFormat), Font).Width);
            int xLabelHeight = TextRenderer.MeasureText(Label(minX, xType, xFormat), Font).Height;

            Rectangle plot = new Rectangle(area.X + yLabelWidth + 4, area.Y, area.Width - yLabelWidth - 4, area.Height - xLabelHeight - 4);
            if (plot.Width <= 10 || plot.Height <= 10)
                return;

            Func<double, float> px = x => plot.Left + (float)((x - minX) / (maxX - minX) * plot.Width);
            Func<double, float> py = y => plot.Bottom - (float)((y - minY) / (maxY - minY) * plot.Height);

            using (Pen grid = new Pen(Color.LightGray))
            {
                for (int i = 0; i <= Ticks; ++i)
                {
                    double yv = minY + (maxY - minY) * i / Ticks;
                    float yp = py(yv);
                    g.DrawLine(grid, plot.Left, yp, plot.Right, yp);
                    string text = Label(yv, ChartValueType.Double, yFormat);
                    Size size = TextRenderer.MeasureText(text, Font);
                    TextRenderer.DrawText(g, text, Font, new Point(plot.Left - 4 - size.Width, (int)yp - size.Height / 2), ForeColor);

                    double xv = minX + (maxX - minX) * i / Ticks;
                    float xp = px(xv);
                    g.DrawLine(grid, xp, plot.Top, xp, plot.Bottom);
                    text = Label(xv, xType, xFormat);
                    size = TextRenderer.MeasureText(text, Font);
                    int left = Math.Min(Math.Max((int)xp - size.Width / 2, area.Left), area.Right - size.Width);
                    TextRenderer.DrawText(g, text, Font, new Point(left, plot.Bottom + 4), ForeColor);
                }
            }
            g.DrawRectangle(Pens.Gray, plot);

            // ChartType is not read and every series is drawn as a line, whereas the library draws
            // each series by its ChartType.
            foreach (Series S in Series)
            {
                Color c = Palette[Series.IndexOf(S) % Palette.Length];
                using (Pen pen = new Pen(c, Math.Max(1, S.BorderWidth)))
                using (SolidBrush brush = new SolidBrush(c))
                {
                    PointF? last = null;
                    int index = 0;
                    foreach (DataPoint P in S.Points)
                    {
                        if (P.IsEmpty)
                        {
                            last = null;
                            ++index;
                            continue;
                        }
                        PointF point = new PointF(px(P.XValue), py(P.YValues[0]));
                        if (last.HasValue)
                            g.DrawLine(pen, last.Value, point);
                        bool step = index % Math.Max(1, S.MarkerStep) == 0;
                        if (S.MarkerStyle == MarkerStyle.Circle && step)
                            g.FillEllipse(brush, point.X - 3, point.Y - 3, 6, 6);
                        if (S.IsValueShownAsLabel && step)
                            TextRenderer.DrawText(g, Label(P.YValues[0], ChartValueType.Double, yFormat), Font, new Point((int)point.X + 2, (int)point.Y - Font.Height - 2), c);
                        last = point;
                        ++index;
                    }
                }
            }
        }
    }
}

// Stand-in for System.Windows.Forms.DataVisualization, whose chart Mono does not implement: only the
// members that FrmReport and Chart.cs use. It keeps what it is given and draws each title's text and
// each series as a line in its colour and width, against the X axis and its primary or secondary Y axis.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }

    public enum SeriesChartType { Line }

    public enum AxisType { Primary, Secondary }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            ChartAreas = new ElementCollection<ChartArea>(this);
            Series = new ElementCollection<Series>(this);
            Titles = new ElementCollection<Title>(this);
            Legends = new ElementCollection<Legend>(this);
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        public ElementCollection<ChartArea> ChartAreas { get; }
        public ElementCollection<Series> Series { get; }
        public ElementCollection<Title> Titles { get; }
        public ElementCollection<Legend> Legends { get; }
        public ChartDashStyle BorderlineDashStyle { get; set; }
        public Color BorderlineColor { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// The library also draws axis labels, grid lines and legends. This stub paints only
        /// titles, a plot frame and lines. It ignores Interval, legends, BorderlineColor and every
        /// chart area after the first, and it skips any series with fewer than two points.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;

            // A title without a position stands centred under the one before it; a position is in
            // percent of the chart.
            float next_y = 2;
            foreach (Title title in Titles)
            {
                Font font = title.Font ?? Font;
                SizeF size = g.MeasureString(title.Text, font);
                PointF at;
                if (title.Position.X == 0 && title.Position.Y == 0)
                {
                    at = new PointF((Width - size.Width) / 2, next_y);
                    next_y += size.Height;
                }
                else
                {
                    at = new PointF(Math.Min(Width * title.Position.X / 100, Width - size.Width),
                                    Math.Min(Height * title.Position.Y / 100, Height - size.Height));
                }
                g.DrawString(title.Text, font, Brushes.Black, at);
            }

            if (ChartAreas.Count == 0)
            {
                return;
            }
            ChartArea area = ChartAreas[0];
            RectangleF plot = new RectangleF(Width * 0.08f, Height * 0.15f, Width * 0.84f, Height * 0.72f);
            g.DrawRectangle(Pens.Black, plot.X, plot.Y, plot.Width, plot.Height);

            foreach (Series series in Series.Where(s => s.Points.Count > 1))
            {
                Axis y_axis = series.YAxisType == AxisType.Secondary ? area.AxisY2 : area.AxisY;
                PointF[] points = series.Points.Select(p => new PointF(
                    plot.X + plot.Width * (float)((p.X - area.AxisX.Minimum) / (area.AxisX.Maximum - area.AxisX.Minimum)),
                    plot.Bottom - plot.Height * (float)((p.Y - y_axis.Minimum) / (y_axis.Maximum - y_axis.Minimum)))).ToArray();
                using (Pen pen = new Pen(series.Color, series.BorderWidth))
                {
                    g.DrawLines(pen, points);
                }
            }
        }
    }

    /// <summary>
    /// The chart's areas, series, titles and legends: a change repaints the chart.
    /// </summary>
    public class ElementCollection<T> : Collection<T>
    {
        private readonly Chart owner;

        internal ElementCollection(Chart owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            owner.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.Invalidate();
        }
    }

    public class ChartArea
    {
        public ChartArea()
        {
        }

        public ChartArea(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
    }

    public class Axis
    {
        public double Minimum { get; set; }
        /// <summary>
        /// In the library, an unset Minimum or Maximum is NaN and the axis scales to the data. This
        /// stub fixes the range at 0 to 1 until it is set, so unscaled points are drawn outside the
        /// plot frame.
        /// </summary>
        public double Maximum { get; set; } = 1;
        public double Interval { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; }
        public bool IsVisibleInLegend { get; set; }
        public AxisType XAxisType { get; set; }
        public AxisType YAxisType { get; set; }
        public Color Color { get; set; }
        public int BorderWidth { get; set; } = 1;
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public void AddXY(double x, double y)
        {
            Add(new DataPoint { X = x, Y = y });
        }
    }

    public class DataPoint
    {
        public double X;
        public double Y;
    }

    public class Title
    {
        public string Text { get; set; }
        public Font Font { get; set; }
        public ElementPosition Position { get; } = new ElementPosition();
    }

    public class ElementPosition
    {
        public float X { get; set; }
        public float Y { get; set; }
    }
}

// Stand-in for ComponentOne C1Chart for WinForms (C1.Win.C1Chart): a chart group's data (series, their value arrays,
// holes, point styles). Values are kept as objects of the array's DataType, so callers can unbox them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;

namespace C1.Win.C1Chart
{
    public class ChartData
    {
        private readonly ChartDataSeriesCollection seriesList = new ChartDataSeriesCollection();
        private readonly PointStylesCollection pointStylesList = new PointStylesCollection();

        public ChartDataSeriesCollection SeriesList
        {
            get { return this.seriesList; }
        }

        public PointStylesCollection PointStylesList
        {
            get { return this.pointStylesList; }
        }

        /// <summary>The value that marks a gap in the series (null: none).</summary>
        public object Hole { get; set; }

        public ChartDataSeries this[int index]
        {
            get { return this.seriesList[index]; }
        }

        /// <summary>The largest Y value of the group's series, holes and NaN left out (0 when there is none).</summary>
        public double MaxY
        {
            get { return this.ExtremeY(Math.Max); }
        }

        /// <summary>The smallest Y value of the group's series, holes and NaN left out (0 when there is none).</summary>
        public double MinY
        {
            get { return this.ExtremeY(Math.Min); }
        }

        public void SetHole(float hole)
        {
            this.Hole = hole;
        }

        private double ExtremeY(Func<double, double, double> pick)
        {
            double? hole = this.Hole == null ? (double?)null : ChartDataArray.ToDouble(this.Hole);
            double? result = null;
            foreach (ChartDataSeries series in this.seriesList)
            {
                for (int i = 0; i < series.Y.Length; i++)
                {
                    if (series.Y[i] == null)
                    {
                        continue;
                    }

                    double value = ChartDataArray.ToDouble(series.Y[i]);
                    if (double.IsNaN(value) || value == hole)
                    {
                        continue;
                    }

                    result = result.HasValue ? pick(result.Value, value) : value;
                }
            }

            return result ?? 0d;
        }
    }

    /// <summary>The series of a group; a series may be in several groups or charts at once.</summary>
    public class ChartDataSeriesCollection : IEnumerable<ChartDataSeries>
    {
        private readonly List<ChartDataSeries> items = new List<ChartDataSeries>();

        public int Count
        {
            get { return this.items.Count; }
        }

        public ChartDataSeries this[int index]
        {
            get { return this.items[index]; }
        }

        /// <summary>Adds the series and returns its index.</summary>
        public int Add(ChartDataSeries series)
        {
            this.items.Add(series);
            return this.items.Count - 1;
        }

        public void Clear()
        {
            this.items.Clear();
        }

        public IEnumerator<ChartDataSeries> GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    public class ChartDataSeries
    {
        private readonly ChartDataArray x = new ChartDataArray();
        private readonly ChartDataArray y = new ChartDataArray();
        private readonly ChartDataArray y1 = new ChartDataArray();
        private readonly ChartDataArray y2 = new ChartDataArray();
        private readonly ChartPointArray pointData;
        private readonly LineStyle lineStyle = new LineStyle();
        private readonly SymbolStyle symbolStyle = new SymbolStyle();
        private readonly FillStyle fillStyle = new FillStyle();
        private readonly ChartDataLabel dataLabel = new ChartDataLabel();

        public ChartDataSeries()
        {
            this.pointData = new ChartPointArray(this.x, this.y);
            this.LegendEntry = true;
            this.Display = SeriesDisplayEnum.Show;
        }

        public ChartDataArray X
        {
            get { return this.x; }
        }

        public ChartDataArray Y
        {
            get { return this.y; }
        }

        public ChartDataArray Y1
        {
            get { return this.y1; }
        }

        public ChartDataArray Y2
        {
            get { return this.y2; }
        }

        /// <summary>X and Y together, as points.</summary>
        public ChartPointArray PointData
        {
            get { return this.pointData; }
        }

        public string Label { get; set; }

        public bool LegendEntry { get; set; }

        public SeriesDisplayEnum Display { get; set; }

        /// <summary>When true, the points are drawn at their index instead of their X value.</summary>
        public bool AutoEnumerate { get; set; }

        /// <summary>The number of points.</summary>
        public int Length
        {
            get { return Math.Max(this.x.Length, this.y.Length); }
        }

        public LineStyle LineStyle
        {
            get { return this.lineStyle; }
        }

        public SymbolStyle SymbolStyle
        {
            get { return this.symbolStyle; }
        }

        public FillStyle FillStyle
        {
            get { return this.fillStyle; }
        }

        public ChartDataLabel DataLabel
        {
            get { return this.dataLabel; }
        }
    }

    /// <summary>The values of one coordinate of a series, each kept as an object of <see cref="DataType"/>.</summary>
    public class ChartDataArray
    {
        private readonly List<object> values = new List<object>();
        private Type dataType;

        /// <summary>The type the values are converted to (null: kept as given). Setting it converts the values held.</summary>
        public Type DataType
        {
            get
            {
                return this.dataType;
            }

            set
            {
                this.dataType = value;
                for (int i = 0; i < this.values.Count; i++)
                {
                    this.values[i] = this.Convert(this.values[i]);
                }
            }
        }

        public int Length
        {
            get { return this.values.Count; }
        }

        public object this[int index]
        {
            get { return this.values[index]; }
            set { this.values[index] = this.Convert(value); }
        }

        public void Add(object value)
        {
            this.values.Add(this.Convert(value));
        }

        /// <summary>Replaces the values with the array's elements.</summary>
        public void CopyDataIn(Array data)
        {
            this.values.Clear();
            foreach (object value in data)
            {
                this.values.Add(this.Convert(value));
            }
        }

        /// <summary>A value as a number; dates as OLE Automation dates, as the chart plots them.</summary>
        internal static double ToDouble(object value)
        {
            if (value is DateTime)
            {
                return ((DateTime)value).ToOADate();
            }

            return System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        private object Convert(object value)
        {
            if (value == null || this.dataType == null || this.dataType.IsInstanceOfType(value))
            {
                return value;
            }

            if (this.dataType == typeof(DateTime))
            {
                return DateTime.FromOADate(ToDouble(value));
            }

            if (value is DateTime)
            {
                value = ((DateTime)value).ToOADate();
            }

            return System.Convert.ChangeType(value, this.dataType, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>A series' X and Y arrays seen as points.</summary>
    public class ChartPointArray
    {
        private readonly ChartDataArray x;
        private readonly ChartDataArray y;

        internal ChartPointArray(ChartDataArray x, ChartDataArray y)
        {
            this.x = x;
            this.y = y;
        }

        public void Add(PointF point)
        {
            this.x.Add(point.X);
            this.y.Add(point.Y);
        }

        /// <summary>Replaces the X and Y values with the points' coordinates.</summary>
        public void CopyDataIn(PointF[] points)
        {
            float[] xs = new float[points.Length];
            float[] ys = new float[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                xs[i] = points[i].X;
                ys[i] = points[i].Y;
            }

            this.x.CopyDataIn(xs);
            this.y.CopyDataIn(ys);
        }
    }

    public class ChartDataLabel
    {
        public string Text { get; set; }
    }

    public class LineStyle
    {
        public LineStyle()
        {
            this.Color = Color.Black;
            this.Thickness = 1;
        }

        public Color Color { get; set; }

        public LinePatternEnum Pattern { get; set; }

        public int Thickness { get; set; }
    }

    public class SymbolStyle
    {
        public SymbolStyle()
        {
            this.Color = Color.Black;
            this.Shape = SymbolShapeEnum.Box;
            this.Size = 5;
        }

        public SymbolShapeEnum Shape { get; set; }

        public Color Color { get; set; }

        public int Size { get; set; }
    }

    public class FillStyle
    {
        public Color Color1 { get; set; }

        public Color Color2 { get; set; }

        public FillTypeEnum FillType { get; set; }

        public HatchStyleEnum HatchStyle { get; set; }
    }

    public class PointStylesCollection : Collection<PointStyle>
    {
    }

    public delegate void PointStyleSelectEventHandler(object sender, PointStyleSelectEventArgs e);

    /// <summary>A style for the data points that its Select handlers pick (Selection = Custom).</summary>
    public class PointStyle
    {
        private readonly FillStyle fillStyle = new FillStyle();

        public PointStyleSelectionEnum Selection { get; set; }

        public FillStyle FillStyle
        {
            get { return this.fillStyle; }
        }

        public event PointStyleSelectEventHandler Select;

        /// <summary>Asks the Select handlers whether the point takes this style.</summary>
        internal bool IsSelected(int seriesIndex, int pointIndex)
        {
            PointStyleSelectEventArgs e = new PointStyleSelectEventArgs(seriesIndex, pointIndex);
            if (this.Select != null)
            {
                this.Select(this, e);
            }

            return e.Selected;
        }
    }

    public class PointStyleSelectEventArgs : EventArgs
    {
        public PointStyleSelectEventArgs(int seriesIndex, int pointIndex)
        {
            this.SeriesIndex = seriesIndex;
            this.PointIndex = pointIndex;
        }

        public int SeriesIndex { get; private set; }

        public int PointIndex { get; private set; }

        public bool Selected { get; set; }
    }
}

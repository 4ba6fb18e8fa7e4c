// Stand-in for ComponentOne C1Chart for WinForms (C1.Win.C1Chart): an axis of the chart area, its grid lines and value
// labels. Scale, text and font read back as set.
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1Chart
{
    /// <summary>
    /// An axis of the chart area keeps its settings as plain properties, and its font falls back to
    /// the chart's own font until one is set. The Auto flags start true but never act: Min, Max,
    /// UnitMajor, UnitMinor and Origin stay at what was set, 0 by default. C1Chart instead computes
    /// these values from the data while the flags are on, and it draws the axis, which this stub
    /// never does.
    /// </summary>
    public class ChartAxis
    {
        private readonly ChartArea area;
        private readonly ChartGridStyle gridMajor = new ChartGridStyle();
        private readonly ChartGridStyle gridMinor = new ChartGridStyle();
        private readonly ValueLabelsCollection valueLabels = new ValueLabelsCollection();
        private Font font;

        internal ChartAxis(ChartArea area, CompassEnum compass)
        {
            this.area = area;
            this.Compass = compass;
            this.AutoMin = this.AutoMax = this.AutoMajor = this.AutoMinor = this.AutoOrigin = true;
            this.Visible = true;
            this.Text = string.Empty;
            this.Thickness = 1;
        }

        public double Min { get; set; }

        public double Max { get; set; }

        public double UnitMajor { get; set; }

        public double UnitMinor { get; set; }

        public double Origin { get; set; }

        public bool AutoMin { get; set; }

        public bool AutoMax { get; set; }

        public bool AutoMajor { get; set; }

        public bool AutoMinor { get; set; }

        public bool AutoOrigin { get; set; }

        public bool Visible { get; set; }

        public CompassEnum Compass { get; set; }

        public AnnotationMethodEnum AnnoMethod { get; set; }

        public FormatEnum AnnoFormat { get; set; }

        public string AnnoFormatString { get; set; }

        public int AnnotationRotation { get; set; }

        public StringAlignment Alignment { get; set; }

        public RotationEnum Rotation { get; set; }

        public string Text { get; set; }

        /// <summary>The axis font; the chart's font until one is set.</summary>
        public Font Font
        {
            get { return this.font ?? this.area.Chart.Font; }
            set { this.font = value; }
        }

        public int Thickness { get; set; }

        public TickLabelsEnum TickLabels { get; set; }

        public TickMarksEnum TickMajor { get; set; }

        public TickMarksEnum TickMinor { get; set; }

        public ChartGridStyle GridMajor
        {
            get { return this.gridMajor; }
        }

        public ChartGridStyle GridMinor
        {
            get { return this.gridMinor; }
        }

        public ValueLabelsCollection ValueLabels
        {
            get { return this.valueLabels; }
        }

        /// <summary>The axis line in chart coordinates: the plot rectangle's side at the axis' compass.</summary>
        public Rectangle GetAxisRect()
        {
            Rectangle plot = this.area.PlotRectangle;
            switch (this.Compass)
            {
                case CompassEnum.North:
                    return new Rectangle(plot.Left, plot.Top, plot.Width, 0);
                case CompassEnum.West:
                    return new Rectangle(plot.Left, plot.Top, 0, plot.Height);
                case CompassEnum.East:
                    return new Rectangle(plot.Right, plot.Top, 0, plot.Height);
                default:
                    return new Rectangle(plot.Left, plot.Bottom, plot.Width, 0);
            }
        }
    }

    public class ChartGridStyle
    {
        public LinePatternEnum Pattern { get; set; }

        public bool Visible { get; set; }
    }

    /// <summary>A text shown at a value of the axis.</summary>
    public class ValueLabel
    {
        public double NumericValue { get; set; }

        public string Text { get; set; }
    }

    public class ValueLabelsCollection
    {
        private readonly List<ValueLabel> labels = new List<ValueLabel>();

        public void Add(ValueLabel label)
        {
            this.labels.Add(label);
        }

        /// <summary>Adds a label at a number or a date (kept as its OLE Automation date).</summary>
        public void Add(object value, string text)
        {
            this.labels.Add(new ValueLabel { NumericValue = ChartDataArray.ToDouble(value), Text = text });
        }
    }
}

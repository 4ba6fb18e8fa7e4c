// Stand-in for ComponentOne C1Chart for WinForms (C1.Win.C1Chart): the chart control and what hangs on it (groups,
// chart area, legend, header/footer, labels, styles). It holds what the code sets and reads it back; it draws nothing
// but its background.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Chart
{
    public class C1Chart : Control, ISupportInitialize
    {
        private readonly ChartGroups chartGroups = new ChartGroups();
        private readonly ChartArea chartArea;
        private readonly ChartLegend legend = new ChartLegend();
        private readonly ChartTitle header = new ChartTitle();
        private readonly ChartTitle footer = new ChartTitle();
        private readonly ChartLabels chartLabels = new ChartLabels();
        private readonly ChartStyle style = new ChartStyle();

        public C1Chart()
        {
            this.chartArea = new ChartArea(this);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true); // the Zentevik controls set Color.Transparent
        }

        public ChartGroups ChartGroups
        {
            get { return this.chartGroups; }
        }

        public ChartArea ChartArea
        {
            get { return this.chartArea; }
        }

        public ChartLegend Legend
        {
            get { return this.legend; }
        }

        public ChartTitle Header
        {
            get { return this.header; }
        }

        public ChartTitle Footer
        {
            get { return this.footer; }
        }

        public ChartLabels ChartLabels
        {
            get { return this.chartLabels; }
        }

        public ChartStyle Style
        {
            get { return this.style; }
        }

        public bool UseAntiAliasedText { get; set; }

        public bool UseAntiAliasedGraphics { get; set; }

        public AutoScaleMode AutoScaleMode { get; set; }

        public BorderStyle BorderStyle { get; set; }

        /// <summary>The chart's saved layout, kept as given.</summary>
        public string PropBag { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>The chart rendered on an image of the control's size.</summary>
        public Image GetImage()
        {
            // Unlike C1Chart, whose image shows the drawn chart, this bitmap holds only the
            // background fill; a zero width or height is raised to 1 because a Bitmap cannot be
            // created with an empty size.
            Bitmap image = new Bitmap(Math.Max(1, this.Width), Math.Max(1, this.Height));
            using (Graphics g = Graphics.FromImage(image))
            {
                this.Render(g);
            }

            return image;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // C1Chart paints the plot, axes, legend and labels here; this stub only clears to
            // BackColor and asks each custom point style whether it selects each point.
            this.Render(e.Graphics);
        }

        /// <summary>Fills the background and picks each data point's point style (raising PointStyle.Select).</summary>
        private void Render(Graphics g)
        {
            g.Clear(this.BackColor);
            for (int group = 0; group < 2; group++)
            {
                ChartData data = this.chartGroups[group].ChartData;
                for (int s = 0; s < data.SeriesList.Count; s++)
                {
                    for (int p = 0; p < data[s].Length; p++)
                    {
                        foreach (PointStyle pointStyle in data.PointStylesList)
                        {
                            // The first custom point style that selects a point ends the search
                            // for that point, so later styles are never asked about it.
                            if (pointStyle.Selection == PointStyleSelectionEnum.Custom && pointStyle.IsSelected(s, p))
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>The chart's two groups.</summary>
    public class ChartGroups
    {
        private readonly ChartGroup[] groups = { new ChartGroup(), new ChartGroup() };

        public ChartGroup Group0
        {
            get { return this.groups[0]; }
        }

        public ChartGroup Group1
        {
            get { return this.groups[1]; }
        }

        public ChartGroup this[int index]
        {
            get { return this.groups[index]; }
        }
    }

    public class ChartGroup
    {
        private readonly ChartData chartData = new ChartData();
        private readonly ChartBar bar = new ChartBar();

        public ChartGroup()
        {
            this.Visible = true;
        }

        public ChartData ChartData
        {
            get { return this.chartData; }
        }

        public ChartBar Bar
        {
            get { return this.bar; }
        }

        public Chart2DTypeEnum ChartType { get; set; }

        public string Name { get; set; }

        public bool ShowOutline { get; set; }

        public bool Stacked { get; set; }

        public bool Use3D { get; set; }

        public bool Visible { get; set; }
    }

    public class ChartBar
    {
        public int ClusterWidth { get; set; }

        public int ClusterOverlap { get; set; }
    }

    public class ChartArea
    {
        private readonly C1Chart chart;
        private readonly ChartAxis axisX;
        private readonly ChartAxis axisY;
        private readonly ChartAxis axisY2;
        private readonly ChartPlotArea plotArea = new ChartPlotArea();

        internal ChartArea(C1Chart chart)
        {
            this.chart = chart;
            this.axisX = new ChartAxis(this, CompassEnum.South);
            this.axisY = new ChartAxis(this, CompassEnum.West);
            this.axisY2 = new ChartAxis(this, CompassEnum.East);
            this.Margins = new ChartMargins();
        }

        public ChartAxis AxisX
        {
            get { return this.axisX; }
        }

        public ChartAxis AxisY
        {
            get { return this.axisY; }
        }

        public ChartAxis AxisY2
        {
            get { return this.axisY2; }
        }

        public ChartPlotArea PlotArea
        {
            get { return this.plotArea; }
        }

        public ChartMargins Margins { get; set; }

        public bool Inverted { get; set; }

        /// <summary>The area's size; empty means the chart's client size.</summary>
        public Size Size { get; set; }

        internal C1Chart Chart
        {
            get { return this.chart; }
        }

        /// <summary>The plot rectangle: the area less its margins.</summary>
        internal Rectangle PlotRectangle
        {
            get
            {
                Size size = this.Size.IsEmpty ? this.chart.ClientSize : this.Size;
                return Rectangle.FromLTRB(
                    this.Margins.Left,
                    this.Margins.Top,
                    size.Width - this.Margins.Right,
                    size.Height - this.Margins.Bottom);
            }
        }
    }

    public class ChartMargins
    {
        public int Left { get; set; }

        public int Top { get; set; }

        public int Right { get; set; }

        public int Bottom { get; set; }

        public void SetMargins(int left, int top, int right, int bottom)
        {
            this.Left = left;
            this.Top = top;
            this.Right = right;
            this.Bottom = bottom;
        }
    }

    public class ChartPlotArea
    {
        public Color BackColor { get; set; }
    }

    public class ChartLegend
    {
        private readonly ChartStyle style = new ChartStyle();

        public CompassEnum Compass { get; set; }

        public LegendOrientationEnum Orientation { get; set; }

        public Point Location { get; set; }

        public bool Visible { get; set; }

        public ChartStyle Style
        {
            get { return this.style; }
        }
    }

    /// <summary>The chart's header or footer.</summary>
    public class ChartTitle
    {
        public bool Visible { get; set; }
    }

    public class ChartStyle
    {
        public AlignHorzEnum HorizontalAlignment { get; set; }

        public Font Font { get; set; }

        public Color BackColor { get; set; }
    }

    public class ChartLabels
    {
        private readonly ChartLabelsCollection labelsCollection = new ChartLabelsCollection();

        public ChartLabelsCollection LabelsCollection
        {
            get { return this.labelsCollection; }
        }
    }

    public class ChartLabelsCollection
    {
        private readonly System.Collections.Generic.List<Label> labels = new System.Collections.Generic.List<Label>();

        public Label AddNewLabel()
        {
            Label label = new Label();
            this.labels.Add(label);
            return label;
        }
    }

    /// <summary>A text attached to a data point of a group's series.</summary>
    public class Label
    {
        private readonly AttachMethodData attachMethodData = new AttachMethodData();
        private readonly ChartStyle style = new ChartStyle();

        public AttachMethodEnum AttachMethod { get; set; }

        public AttachMethodData AttachMethodData
        {
            get { return this.attachMethodData; }
        }

        public LabelCompassEnum Compass { get; set; }

        public bool Connected { get; set; }

        public bool Visible { get; set; }

        public string Text { get; set; }

        public ChartStyle Style
        {
            get { return this.style; }
        }
    }

    public class AttachMethodData
    {
        public int GroupIndex { get; set; }

        public int SeriesIndex { get; set; }

        public int PointIndex { get; set; }
    }
}

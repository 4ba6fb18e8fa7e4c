/*
 * Renders one report block holding a peak flow line chart and a box showing the average. The
 * public constructor stores a PeakFlowReportLogic. When ActiveReports raises ReportStart, the
 * hosted C1Chart is fetched, filled with the logic's series and then formatted, and the average
 * text is set. Formatting must follow filling, because the Y axis scale is derived from the loaded
 * data's maximum. ShowXLabels, set before rendering, enlarges the layout to make room for date
 * labels, and ComponentHeight reports the resulting section height to the host.
 */
namespace CalveLin.ActiveReports.Therapy.Trend
{
    using System;
    using C1.Win.C1Chart;
    using CalveLin.ActiveReports.Therapy.Properties;
    using CalveLin.ActiveReports.Common.Workarounds;

    internal partial class PeakFlowReport : GrapeCity.ActiveReports.SectionReport, IComponentHeight, IGraphComponent
    {
        #region Fields

        /// <summary>
        /// Assigned from ctGraph.Control in ReportStart and null before that, so PopulateChart and
        /// FormatChart can only run after that assignment.
        /// </summary>
        private C1.Win.C1Chart.C1Chart chart;

        /// <summary>
        /// Source of the date range, chart series and average; set only through the public
        /// constructor.
        /// </summary>
        private PeakFlowReportLogic reportLogic;

        /// <summary>
        /// Read by FormatChart to decide whether rotated date annotations are drawn under the X
        /// axis.
        /// </summary>
        private bool showXTickLabels = false;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Builds the designer layout, then recolors the outer rounded background with the shared
        /// palette purple.
        /// </summary>
        private PeakFlowReport()
        {
            InitializeComponent();
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Purple;
        }

        public PeakFlowReport(PeakFlowReportLogic logic)
            : this()
        {
            this.reportLogic = logic;
        }

        #endregion Constructors

        #region Properties

        public bool ShowXLabels
        {
            get { return this.showXTickLabels; }
            // Each assignment of true grows the shapes, graph and detail section again and cuts
            // the outer corner radius to 75 percent, while false leaves the sizes as they are, so
            // this should be set once before the report runs.
            set
            {
                this.showXTickLabels = value;
                if (this.showXTickLabels)
                {
                    this.shape1.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape1.Height);
                    this.shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape2.Height);
                    this.shape2.RoundingRadius = this.shape2.RoundingRadius * 0.75f;
                    this.ctGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.ctGraph.Height);
                    this.detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.detail.Height);
                }
            }
        }

        /// <summary>
        /// Includes any growth added by ShowXLabels, since it is read straight from the detail
        /// section.
        /// </summary>
        public float ComponentHeight
        {
            get { return this.detail.Height; }
        }

        #endregion Properties

        #region Events

        /// <summary>
        /// The average is formatted to one decimal place and followed by the LPM resource text.
        /// </summary>
        private void PeakFlowReport_ReportStart(object sender, EventArgs e)
        {
            this.chart = (C1.Win.C1Chart.C1Chart)this.ctGraph.Control;
            this.PopulateChart();
            this.FormatChart();
            this.fldAvgPeakFlow.Text = this.reportLogic.FormatAverage(this.reportLogic.AveragePeakFlow, 1) + Resources.LPM;
        }

        #endregion Events

        #region Methods

        private void FormatChart()
        {
            this.chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.chart.BackColor = System.Drawing.Color.White;
            this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chart.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.chart.UseAntiAliasedText = true;
            this.chart.UseAntiAliasedGraphics = false;            
            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;

            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            this.chart.ChartArea.Inverted = false;

            this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group0.Name = "PeakFlowData";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;

            this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group1.Name = "NotUsed";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = false;

            int dayCount;
            int maxY;
            int value;

            // Counts days inclusively: a range ending 30 days after its start gives 30 + 1 = 31.
            dayCount = (int)(this.reportLogic.SelectionEndDate.ToOADate() - this.reportLogic.SelectionStartDate.ToOADate() + 1);                                    
            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.UnitMajor = 1;

            // Keeps major gridlines to about 15 at most. For 31 days, 31 / 1 > 15, so the unit
            // becomes 31 / 15 = 2, and the remainder of 1 raises it to 3, giving a gridline every
            // 3 days.
            if ((dayCount/this.chart.ChartArea.AxisX.UnitMajor) > 15)
            {
                this.chart.ChartArea.AxisX.UnitMajor = dayCount / 15;
                if (dayCount % this.chart.ChartArea.AxisX.UnitMajor > 0) this.chart.ChartArea.AxisX.UnitMajor += 1;
            }

            this.chart.ChartArea.AxisX.AutoMax = false;
            // Pads the axis 18 hours beyond each end so the first and last day's points do not sit
            // on the plot border.
            this.chart.ChartArea.AxisX.Max = this.reportLogic.SelectionEndDate.AddHours(18).ToOADate();
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.Min = this.reportLogic.SelectionStartDate.AddHours(-18).ToOADate();
            this.chart.ChartArea.AxisX.AutoMinor = false;
            // Half the major unit (3 gives 1.5); minor X ticks and gridlines are hidden anyway.
            this.chart.ChartArea.AxisX.UnitMinor = this.chart.ChartArea.AxisX.UnitMajor / 2;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            this.chart.ChartArea.AxisX.Origin = this.chart.ChartArea.AxisX.Min;
            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Text = string.Empty;
            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.None;
            this.chart.ChartArea.AxisX.TickMajor = TickMarksEnum.Inside;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisX.Visible = true;
            // Date labels are drawn only here, in short date format, at each major value and
            // rotated -60 degrees.
            if (this.showXTickLabels)
            {
                this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextToAxis;
                this.chart.ChartArea.AxisX.Alignment = System.Drawing.StringAlignment.Far;
                this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.DateShort;
                this.chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
                this.chart.ChartArea.AxisX.AnnotationRotation = -60;
            }
                       
            // Needs the series already added by PopulateChart. The maximum is truncated, then 5 is
            // added, with a floor of 50: MaxY 112.7 gives 117, and MaxY 30 gives 35, which is
            // raised to 50.
            maxY = (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 5 < 50 ? 50 : (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 5;
            this.chart.ChartArea.AxisY.AutoMajor = false;
            this.chart.ChartArea.AxisY.UnitMajor = 20;

            // Keeps the Y axis to about five major intervals. For maxY 117, 117 / 20 > 5, so the
            // unit becomes 117 / 5 = 23, and the remainder of 2 raises it to 24. For maxY 50, 50 /
            // 20 = 2.5 and the unit stays 20.
            if ((maxY/this.chart.ChartArea.AxisY.UnitMajor) > 5)
            {
                this.chart.ChartArea.AxisY.UnitMajor = maxY / 5;
                if (maxY % this.chart.ChartArea.AxisY.UnitMajor > 0) this.chart.ChartArea.AxisY.UnitMajor += 1;
            }

            this.chart.ChartArea.AxisY.AutoMax = false;
            this.chart.ChartArea.AxisY.Max = maxY;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0.0;
            this.chart.ChartArea.AxisY.AutoMinor = false;
            // Minor Y ticks fall at half the major unit (24 gives 12) and are drawn inside the
            // axis.
            this.chart.ChartArea.AxisY.UnitMinor = this.chart.ChartArea.AxisY.UnitMajor / 2;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.Origin = this.chart.ChartArea.AxisY.Min;
            this.chart.ChartArea.AxisY.Compass = CompassEnum.West;
            this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisY.GridMajor.Visible = true;
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY.Text = string.Empty;
            this.chart.ChartArea.AxisY.Thickness = 1;
            this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
            this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Inside;
            this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Inside;
            this.chart.ChartArea.AxisY.Visible = true;

            this.chart.ChartArea.AxisY.Alignment = System.Drawing.StringAlignment.Far;
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            this.chart.ChartArea.AxisY.Font = new System.Drawing.Font("Courier New", 7F, System.Drawing.FontStyle.Regular);            
            // Adds one label per major step from 0 up to Max. Each number is padded with three
            // spaces and then cut to its last four characters, so 24 becomes "  24"; in the
            // monospaced Courier New font the labels line up on the right.
            for (value = 0; value <= this.chart.ChartArea.AxisY.Max; value = value + (int)this.chart.ChartArea.AxisY.UnitMajor)
            {
                string str = string.Format("   {0}", value);
                this.chart.ChartArea.AxisY.ValueLabels.Add(value, str.Substring(str.Length - 4));
            }

            // The legend is placed but hidden; series also carry no legend entries.
            this.chart.Legend.Compass = CompassEnum.North;
            this.chart.Legend.Style.HorizontalAlignment = AlignHorzEnum.Near;
            this.chart.Legend.Visible = false;
        }

        private void PopulateChart()
        {
            // First clear out all old data series
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // Make all null values absent for both groups
            this.chart.ChartGroups.Group0.ChartData.Hole = -1.0;
            this.chart.ChartGroups.Group1.ChartData.Hole = -1.0;

            // With no ChartData the groups stay empty after clearing.
            if (this.reportLogic.ChartData != null)
            {
                // Now populate the chart with new data series
                foreach (C1.Win.C1Chart.ChartDataSeries series in this.reportLogic.ChartData.Values)
                {
                    // The series objects come from the logic's dictionary and are styled in place,
                    // so these settings also change what the logic holds.
                    series.LineStyle.Color = System.Drawing.Color.Red;                    
                    series.LineStyle.Thickness = 1;
                    
                    series.LegendEntry = false;
                    series.SymbolStyle.Shape = SymbolShapeEnum.None;
                    // Only Group0 receives data; Group1 is kept empty and hidden by FormatChart.
                    this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                }                
            }
        }

        #endregion Methods

        #region IDisposable

        /// <summary>
        /// Releases the hosted chart control through the shared helper before the designer
        /// components and base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion IDisposable        
    }
}

/*
 * Builds a section report that plots two event-index trend series over a selected date range and
 * shows their averages in text boxes beside the chart. The public constructor supplies the logic
 * object that holds the data. ShowXLabels may be set afterwards to enlarge the layout for date
 * labels. At ReportStart the hosted chart control is fetched, filled with the logic's series, then
 * formatted, and the two averages are copied into the text boxes. FormatChart reads the filled
 * data's MaxY, so the series must be added before formatting. ComponentHeight reports the detail
 * height, which includes any growth made by ShowXLabels.
 */
using C1.Win.C1Chart;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using Label = GrapeCity.ActiveReports.SectionReportModel.Label;
using CalveLin.ActiveReports.Common.Workarounds;
using CalveLin.ActiveReports.Therapy.Properties;
using System;
using System.ComponentModel;
using System.Drawing;


namespace CalveLin.ActiveReports.Therapy.Trend
{
    /// <summary>
    /// <para>The Event Indices Trend Report object.</para>
    /// </summary>
    internal class EventIndicesReport : SectionReport, IComponentHeight, IGraphComponent
    {
        #region Fields
        /// <summary>
        /// Source of the date range, chart series and averages. It is null when the report is built
        /// through the private constructor, and ReportStart dereferences it, so only the public
        /// constructor yields a report that can run.
        /// </summary>
        private EventIndicesReportLogic reportLogic;
        /// <summary>
        /// Read by FormatChart during ReportStart, so it must be set before the report starts to
        /// change the x-axis labels.
        /// </summary>
        private bool showXTickLabels = false;
        
        /// <summary>
        /// Assigned only in ReportStart from ctGraph.Control, so it is null until then.
        /// PopulateChart and FormatChart rely on it being set.
        /// </summary>
        private C1Chart chart;
        private Detail detail;
        private Container components;

        private Label labelTitle;
        private CustomControl ctGraph;
        private Label labelAverageVibratorySnoreIndex;
        private TextBox textAverageVibratorySnoreIndex;
        private Label labelAverageFlowLimitationIndex;
        private TextBox textAverageFlowLimitationIndex;
        private Shape shape1;
        private Shape shape2;
        #endregion

        #region Constructors
        /// <summary>
        /// <para>Initializes a new instance of the EventIndicesReport class.
        /// Used by the Report Designer.</para>
        /// </summary>
        private EventIndicesReport()
        {
            // Must run first, because the next line uses shape2, which is created here.
            this.InitializeComponent();
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Blue;
        }

        /// <summary>
        /// <para>Initializes a new instance of the EventIndicesReport class.</para>
        /// </summary>
        /// <param name="logic">The report logic containing the report data.</param>
        /// <remarks>
        /// <para>The preferred constructor used by the Dynamic Report Language.</para>
        /// </remarks>
        public EventIndicesReport(EventIndicesReportLogic logic)
            : this()
        {
            // Stored without checks; a null logic fails later in ReportStart.
            this.reportLogic = logic;
        }
        #endregion // Constructors

        #region Properties
        /// <summary>
        /// <para>Gets or sets a value indicating whether to show the x-axis tick labels.</para>
        /// </summary>
        public bool ShowXLabels
        {
            get
            {
                return this.showXTickLabels;
            }

            set
            {
                this.showXTickLabels = value;
                if (this.showXTickLabels)
                {
                    // Each assignment of true grows these heights again, so setting it true twice
                    // enlarges the layout twice. Setting false leaves the sizes as they are and
                    // only stops FormatChart from adding date labels.
                    this.shape1.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape1.Height);
                    this.shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape2.Height);
                    // A radius of 9.999999 from the designer becomes about 7.5 after one call.
                    this.shape2.RoundingRadius *= 0.75F; // reduce the corner rounding radius.
                    this.ctGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.ctGraph.Height);
                    this.detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.detail.Height);
                }
            }
        }
        #endregion // Properties

        #region Interface implmentations
        /// <summary>
        /// <para>Gets the height of the component as defined in its report file.</para>
        /// </summary>
        /// <returns>A float value representing the height of the component.</returns>
        public float ComponentHeight
        {
            get
            {
                // Returns the live detail height, so after ShowXLabels(true) it is the enlarged
                // value, not the 1.8 set by the designer.
                return this.detail.Height;
            }
        }
        #endregion // Interface implmentations

        #region Event handlers
        #region ReportStart
        /// <summary>
        /// <para>Handles the ReportStart event.</para>
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event arguments.</param>
        private void EventIndicesReport_ReportStart(object sender, EventArgs e)
        {
            // ctGraph's Type is set to C1Chart in InitializeComponent, so its hosted control can
            // be cast to the chart here.
            this.chart = (C1Chart)this.ctGraph.Control;
            // Population has to come before formatting, because the y-axis range is computed from
            // the data's MaxY.
            this.PopulateChart();
            this.FormatChart();
            this.textAverageFlowLimitationIndex.Value = this.reportLogic.AverageFlowLimitationIndex;
            this.textAverageVibratorySnoreIndex.Value = this.reportLogic.AverageVibratorySnoreIndex;
        }
        #endregion // ReportStart
        #endregion // Event handlers

        #region Helpers
        /// <summary>
        /// <para>Formats the chart in the report.</para>
        /// </summary>
        private void FormatChart()
        {
            int unitsToShow;

            this.chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.chart.BackColor = System.Drawing.Color.White;
            this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chart.Font = new Font("Verdana", 7.0F, FontStyle.Regular);
            this.chart.UseAntiAliasedText = true;
            this.chart.UseAntiAliasedGraphics = false;
            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            this.chart.ChartArea.Inverted = false;
            this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group0.Name = "ApneaIndexData";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;
            // Group1 is configured but hidden; PopulateChart adds every series to Group0 and
            // leaves Group1 empty.
            this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group1.Name = "NotUsed";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = false;

            //// Chart area X.
            var daysToShow = (int)(this.reportLogic.SelectionEndDate.ToOADate() - this.reportLogic.SelectionStartDate.ToOADate() + 1);

            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.UnitMajor = 1.0;
            // Widens the major step once the range exceeds 15 days, using integer division and
            // rounding up on a remainder. For 31 days: 31 / 15 = 2, then 31 % 2 = 1, so the step
            // becomes 3.
            if (daysToShow / this.chart.ChartArea.AxisX.UnitMajor > 15)
            {
                this.chart.ChartArea.AxisX.UnitMajor = daysToShow / 15;
                if (daysToShow % this.chart.ChartArea.AxisX.UnitMajor > 0)
                {
                    this.chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }

            this.chart.ChartArea.AxisX.AutoMax = false;
            // Pads the range by 18 hours on each side, so points on the first and last day sit
            // inside the plot rather than on its edges.
            this.chart.ChartArea.AxisX.Max = this.reportLogic.SelectionEndDate.AddHours(18).ToOADate();
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.Min = this.reportLogic.SelectionStartDate.AddHours(-18).ToOADate();
            this.chart.ChartArea.AxisX.AutoMinor = false;
            this.chart.ChartArea.AxisX.UnitMinor = this.chart.ChartArea.AxisX.UnitMajor / 2;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            // The x origin is pinned to the padded minimum, which places the y axis at the left
            // limit of the data range.
            this.chart.ChartArea.AxisX.Origin = this.chart.ChartArea.AxisX.Min;
            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dashed;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Text = string.Empty;
            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.None; // Hide dates.
            this.chart.ChartArea.AxisX.TickMajor = TickMarksEnum.Inside;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisX.Visible = true;

            // show x-axis ticks if requested
            if (this.showXTickLabels)
            {
                this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextToAxis; // Show dates along the bottom.
                this.chart.ChartArea.AxisX.Alignment = StringAlignment.Far;
                // Min and Max are OA dates, so annotating the values as DateTime shows calendar
                // dates.
                this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.DateTime;
                this.chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
                this.chart.ChartArea.AxisX.AnnotationRotation = -60;
            }

            //// Chart area Y.
            unitsToShow = (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 2 > 15 ? (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 2 : 15;

            this.chart.ChartArea.AxisY.AutoMajor = false;
            this.chart.ChartArea.AxisY.UnitMajor = 5.0;
            // Works like the x-axis step, with a base of 5 and a limit of 5 steps. For 32: 32 /
            // 5.0 = 6.4 > 5, so 32 / 5 = 6, and 32 % 6 = 2 rounds it up to 7. For 15 the step
            // stays at 5.
            if (unitsToShow / this.chart.ChartArea.AxisY.UnitMajor > 5)
            {
                this.chart.ChartArea.AxisY.UnitMajor = unitsToShow / 5;
                if (unitsToShow % this.chart.ChartArea.AxisY.UnitMajor > 0)
                {
                    this.chart.ChartArea.AxisY.UnitMajor += 1;
                }
            }

            this.chart.ChartArea.AxisY.AutoMax = false;
            // The top of the axis is unitsToShow itself, so it need not fall on a major tick. With
            // 32 and a step of 7, the last labelled tick is 28.
            this.chart.ChartArea.AxisY.Max = unitsToShow;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0.0;
            this.chart.ChartArea.AxisY.AutoMinor = false;
            this.chart.ChartArea.AxisY.UnitMinor = this.chart.ChartArea.AxisY.UnitMajor / 2;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.Origin = this.chart.ChartArea.AxisY.Min;
            // Places the y axis and its labels on the right side of the plot.
            this.chart.ChartArea.AxisY.Compass = CompassEnum.East;
            this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dashed;
            this.chart.ChartArea.AxisY.GridMajor.Visible = true;
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY.Text = string.Empty;
            this.chart.ChartArea.AxisY.Thickness = 1;
            this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
            this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Inside;
            this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Inside;
            this.chart.ChartArea.AxisY.Visible = true;
            this.chart.ChartArea.AxisY.Alignment = StringAlignment.Far;
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            this.chart.ChartArea.AxisY.Font = new Font("Courier New", 7.0F, FontStyle.Regular);
            // Labels every major step from 0 up to Max. The integer cast matches UnitMajor because
            // the code above only ever gives it whole values.
            for (var j = 0; j <= this.chart.ChartArea.AxisY.Max; j += (int)this.chart.ChartArea.AxisY.UnitMajor)
            {
                // Left-pads with three spaces and keeps the last four characters, so labels line
                // up right-aligned in the monospaced font. For example, 5 becomes "   5" and 28
                // becomes "  28".
                var s = string.Format("   {0}", j);
                this.chart.ChartArea.AxisY.ValueLabels.Add(j, s.Substring(s.Length - 4));
            }

            //// Setup legend.
            this.chart.Legend.Compass = CompassEnum.North;
            this.chart.Legend.Style.HorizontalAlignment = AlignHorzEnum.Center;
            this.chart.Legend.Visible = true;
        }

        /// <summary>
        /// <para>Populates the chart with data.</para>
        /// </summary>
        private void PopulateChart()
        {
            // We're taking over the series, so we need to tidy up first.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
            // Sets -1 as the chart's hole value, so data points equal to -1 are drawn as gaps
            // instead of being plotted.
            this.chart.ChartGroups.Group0.ChartData.Hole = -1;
            this.chart.ChartGroups.Group1.ChartData.Hole = -1;

            // With no chart data the groups stay empty after the clears above, and the chart draws
            // only its axes and grid.
            if (this.reportLogic.ChartData != null)
            {
                foreach (ChartDataSeries series in this.reportLogic.ChartData.Values)
                {
                    // Only these two keys are renamed from resources and given fixed colours. Any
                    // other series keeps its own label and colour but still receives the common
                    // styling below.
                    switch (series.Label)
                    {
                        case "FlowLimitationIndex":
                            series.Label = Resources.EventIndices_FlowLimitationTag;
                            series.LineStyle.Color = Color.Orange;
                            break;
                        case "VibratorySnoreIndex":
                            series.Label = Resources.EventIndices_VibratorySnoreTag;
                            series.LineStyle.Color = Color.DarkRed;
                            break;
                    }

                    series.LegendEntry = true;
                    series.LineStyle.Thickness = 1;
                    series.SymbolStyle.Shape = SymbolShapeEnum.None;

                    // Every series goes into Group0, which is the visible XY plot.
                    this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                }
            }
        }
        #endregion // Helpers

        #region ActiveReports Designer generated code

        /// <summary>
        /// <para>Cleans up the resources.</para>
        /// </summary>
        /// <param name="disposing">true to release managed resources as well.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The hosted chart is cleaned up through the workaround helper before the designer
                // components are disposed.
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code

        /// <summary>
        /// Creates and positions the controls, adds the detail section, and wires ReportStart,
        /// which is the only path that fills the chart and text boxes. The Palette colour set in
        /// the constructor replaces the shape2 colour assigned here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventIndicesReport));
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelAverageVibratorySnoreIndex = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAverageVibratorySnoreIndex = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelAverageFlowLimitationIndex = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAverageFlowLimitationIndex = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageVibratorySnoreIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageVibratorySnoreIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageFlowLimitationIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageFlowLimitationIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // labelTitle
            // 
            this.labelTitle.Border.BottomColor = System.Drawing.Color.Black;
            this.labelTitle.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelTitle.Border.LeftColor = System.Drawing.Color.Black;
            this.labelTitle.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelTitle.Border.RightColor = System.Drawing.Color.Black;
            this.labelTitle.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelTitle.Border.TopColor = System.Drawing.Color.Black;
            this.labelTitle.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelTitle.Height = 0.17F;
            this.labelTitle.HyperLink = null;
            this.labelTitle.Left = 0.07F;
            this.labelTitle.Name = "labelTitle";
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Top = 0.02F;
            this.labelTitle.Width = 5.88F;
            // 
            // labelAverageVibratorySnoreIndex
            // 
            this.labelAverageVibratorySnoreIndex.Border.BottomColor = System.Drawing.Color.Black;
            this.labelAverageVibratorySnoreIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageVibratorySnoreIndex.Border.LeftColor = System.Drawing.Color.Black;
            this.labelAverageVibratorySnoreIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageVibratorySnoreIndex.Border.RightColor = System.Drawing.Color.Black;
            this.labelAverageVibratorySnoreIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageVibratorySnoreIndex.Border.TopColor = System.Drawing.Color.Black;
            this.labelAverageVibratorySnoreIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageVibratorySnoreIndex.Height = 0.31F;
            this.labelAverageVibratorySnoreIndex.HyperLink = null;
            this.labelAverageVibratorySnoreIndex.Left = 6.021F;
            this.labelAverageVibratorySnoreIndex.Name = "labelAverageVibratorySnoreIndex";
            resources.ApplyResources(this.labelAverageVibratorySnoreIndex, "labelAverageVibratorySnoreIndex");
            this.labelAverageVibratorySnoreIndex.Top = 0.81F;
            this.labelAverageVibratorySnoreIndex.Width = 1.4F;
            // 
            // textAverageVibratorySnoreIndex
            // 
            this.textAverageVibratorySnoreIndex.Border.BottomColor = System.Drawing.Color.Black;
            this.textAverageVibratorySnoreIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageVibratorySnoreIndex.Border.LeftColor = System.Drawing.Color.Black;
            this.textAverageVibratorySnoreIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageVibratorySnoreIndex.Border.RightColor = System.Drawing.Color.Black;
            this.textAverageVibratorySnoreIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageVibratorySnoreIndex.Border.TopColor = System.Drawing.Color.Black;
            this.textAverageVibratorySnoreIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageVibratorySnoreIndex.Height = 0.15F;
            this.textAverageVibratorySnoreIndex.Left = 6.021F;
            this.textAverageVibratorySnoreIndex.Name = "textAverageVibratorySnoreIndex";
            resources.ApplyResources(this.textAverageVibratorySnoreIndex, "textAverageVibratorySnoreIndex");
            this.textAverageVibratorySnoreIndex.Top = 1.14F;
            this.textAverageVibratorySnoreIndex.Width = 1.4F; 
            // 
            // labelAverageFlowLimitationIndex
            // 
            this.labelAverageFlowLimitationIndex.Border.BottomColor = System.Drawing.Color.Black;
            this.labelAverageFlowLimitationIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageFlowLimitationIndex.Border.LeftColor = System.Drawing.Color.Black;
            this.labelAverageFlowLimitationIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageFlowLimitationIndex.Border.RightColor = System.Drawing.Color.Black;
            this.labelAverageFlowLimitationIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageFlowLimitationIndex.Border.TopColor = System.Drawing.Color.Black;
            this.labelAverageFlowLimitationIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageFlowLimitationIndex.Height = 0.31F;
            this.labelAverageFlowLimitationIndex.HyperLink = null;
            this.labelAverageFlowLimitationIndex.Left = 6.021F;
            this.labelAverageFlowLimitationIndex.Name = "labelAverageFlowLimitationIndex";
            resources.ApplyResources(this.labelAverageFlowLimitationIndex, "labelAverageFlowLimitationIndex");
            this.labelAverageFlowLimitationIndex.Top = 0.3F;
            this.labelAverageFlowLimitationIndex.Width = 1.4F;
            // 
            // textAverageFlowLimitationIndex
            // 
            this.textAverageFlowLimitationIndex.Border.BottomColor = System.Drawing.Color.Black;
            this.textAverageFlowLimitationIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageFlowLimitationIndex.Border.LeftColor = System.Drawing.Color.Black;
            this.textAverageFlowLimitationIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageFlowLimitationIndex.Border.RightColor = System.Drawing.Color.Black;
            this.textAverageFlowLimitationIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageFlowLimitationIndex.Border.TopColor = System.Drawing.Color.Black;
            this.textAverageFlowLimitationIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageFlowLimitationIndex.Height = 0.15F;
            this.textAverageFlowLimitationIndex.Left = 6.021F;
            this.textAverageFlowLimitationIndex.Name = "textAverageFlowLimitationIndex";
            resources.ApplyResources(this.textAverageFlowLimitationIndex, "textAverageFlowLimitationIndex");
            this.textAverageFlowLimitationIndex.Top = 0.63F;
            this.textAverageFlowLimitationIndex.Width = 1.4F;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.labelTitle,
            this.ctGraph,
            this.labelAverageVibratorySnoreIndex,
            this.textAverageVibratorySnoreIndex,
            this.labelAverageFlowLimitationIndex,
            this.textAverageFlowLimitationIndex});
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // shape2
            // 
            this.shape2.BackColor =  Color.FromArgb(147, 186, 223);
            this.shape2.Border.BottomColor = System.Drawing.Color.Black;
            this.shape2.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape2.Border.LeftColor = System.Drawing.Color.Black;
            this.shape2.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape2.Border.RightColor = System.Drawing.Color.Black;
            this.shape2.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape2.Border.TopColor = System.Drawing.Color.Black;
            this.shape2.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape2.Height = 1.78F;
            this.shape2.Left = 0.01F;
            this.shape2.Name = "shape2";
            this.shape2.RoundingRadius = ((GrapeCity.ActiveReports.Controls.CornersRadius)(new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F)));
            this.shape2.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            this.shape2.Top = 0.01F;
            this.shape2.Width = 7.48F;
            // 
            // shape1
            // 
            this.shape1.BackColor = System.Drawing.Color.White;
            this.shape1.Border.BottomColor = System.Drawing.Color.Black;
            this.shape1.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Border.LeftColor = System.Drawing.Color.Black;
            this.shape1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Border.RightColor = System.Drawing.Color.Black;
            this.shape1.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Border.TopColor = System.Drawing.Color.Black;
            this.shape1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Height = 1.53F;
            this.shape1.Left = 6F;
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = ((GrapeCity.ActiveReports.Controls.CornersRadius)(new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F)));
            this.shape1.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            this.shape1.Top = 0.19F;
            this.shape1.Width = 1.43F;
            
            // 
            // ctGraph
            // 
            this.ctGraph.Border.BottomColor = System.Drawing.Color.Black;
            this.ctGraph.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.ctGraph.Border.LeftColor = System.Drawing.Color.Black;
            this.ctGraph.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.ctGraph.Border.RightColor = System.Drawing.Color.Black;
            this.ctGraph.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.ctGraph.Border.TopColor = System.Drawing.Color.Black;
            this.ctGraph.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.ctGraph.Height = 1.53F;
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Metafile;
            this.ctGraph.Left = 0.07f;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.19F;
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctGraph.Width = 5.88F;
            // 
            // EventIndicesReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.EventIndicesReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageVibratorySnoreIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageVibratorySnoreIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageFlowLimitationIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageFlowLimitationIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
        #endregion
    }
}

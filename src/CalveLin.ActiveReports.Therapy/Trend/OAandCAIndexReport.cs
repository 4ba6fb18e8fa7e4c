/*
 * Draws a daily line chart that sets the clear-airway apnea index beside either the
 * obstructed-airway index or the total apnea index, with the averages of both printed in a column
 * to the right. Each public constructor stores the clear-airway logic and one of the two other
 * logic objects, then applies the x-label layout choice. When the report engine raises
 * ReportStart, the handler takes the C1Chart hosted in ctGraph, fills it with series, formats the
 * axes and then writes the averages. PopulateChart must run before FormatChart, because the y-axis
 * range is read from the data already loaded into the chart.
 */
namespace CalveLin.ActiveReports.Therapy.Trend
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;

    using C1.Win.C1Chart;
    using GrapeCity.ActiveReports;
    using GrapeCity.ActiveReports.SectionReportModel;
    using Label = GrapeCity.ActiveReports.SectionReportModel.Label;

    using CalveLin.ActiveReports.Common.Workarounds;

    /// <summary>
    /// This report shows count of Obstructed-Airway and Clear-Airway Apneas by date.
    /// </summary>
    internal class OAandCAIndexReport : SectionReport, IComponentHeight, IGraphComponent
    {
        /// <summary>
        /// Report logic layer for clear-airway events.
        /// </summary>
        private ClearAirwayApneaIndexReportLogic _clearAirwayReportLogic;

        /// <summary>
        /// Report logic layer for obstructed-airway events (null if system is not obstructed).
        /// </summary>
        private ObstructedAirwayApneaIndexReportLogic _obstructedAirwayReportLogic;

        /// <summary>
        /// Report logic layer for total apnea events (null if system is not unobstructed).
        /// </summary>
        private ApneaIndexReportLogic _apneaIndexReportLogic;

        /// <summary>
        /// Whether the x-axis tick labels are shown, which elongates the report layout.
        /// </summary>
        private bool _showXTickLabels;

        /// <summary>
        /// Null until ReportStart casts ctGraph.Control into it; PopulateChart and FormatChart both
        /// dereference it, so they can only run after that assignment.
        /// </summary>
        private C1Chart chart;
        private Detail detail;
        private System.ComponentModel.Container components = null;
        private CustomControl ctGraph;
        private Label labelTitle;
        private Label labelAverageClearAirwayApneaIndex;
        private TextBox textAverageClearAirwayApneaIndex;
        private Label labelAverageObstructedAirwayApneaIndex;
        private TextBox textAverageObstructedAirwayApneaIndex;
        /// <summary>
        /// shape1 is the white rounded box behind the averages column (left 6 in); shape2 is the
        /// rounded panel behind the whole detail section.
        /// </summary>
        private Shape shape1;
        private Shape shape2;

        /// <summary>
        /// Initializes a new instance of the <see cref="OAandCAIndexReport"/> class.
        /// </summary>
        private OAandCAIndexReport()
        {
            this.InitializeComponent();
            // Replaces the literal colour set by InitializeComponent with the shared palette blue,
            // so this assignment must come after that call.
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Blue;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OAandCAIndexReport"/> class.
        /// </summary>
        /// <param name="clearAirwayReportLogic">Report logic layer for clear-airway events.</param>
        /// <param name="obstructedAirwayReportLogic">Report logic layer for obstructed-airway events.</param>
        /// <param name="showXLabels">Whether the x-axis tick labels are made visible, which elongates
        /// the report layout.</param>
        public OAandCAIndexReport(ClearAirwayApneaIndexReportLogic clearAirwayReportLogic, ObstructedAirwayApneaIndexReportLogic obstructedAirwayReportLogic, bool showXLabels)
            : this()
        {
            // ShowXLabels is assigned last because its setter resizes controls that
            // InitializeComponent has already created; each assignment of true enlarges the layout
            // again, and false does not shrink it.
            this._clearAirwayReportLogic = clearAirwayReportLogic;
            this._obstructedAirwayReportLogic = obstructedAirwayReportLogic;
            this.ShowXLabels = showXLabels;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OAandCAIndexReport"/> class.
        /// </summary>
        /// <param name="clearAirwayReportLogic">Report logic layer for clear-airway events.</param>
        /// <param name="obstructedAirwayReportLogic">Report logic layer for total apnea events.</param>
        /// <param name="showXLabels">Whether the x-axis tick labels are made visible, which elongates
        /// the report layout.</param>
        public OAandCAIndexReport(ClearAirwayApneaIndexReportLogic clearAirwayReportLogic, ApneaIndexReportLogic obstructedAirwayReportLogic, bool showXLabels)
            : this()
        {
            this._clearAirwayReportLogic = clearAirwayReportLogic;
            // _obstructedAirwayReportLogic stays null here, and that null is what ReportStart and
            // PopulateChart test to choose the total apnea data and average instead.
            this._apneaIndexReportLogic = obstructedAirwayReportLogic;
            this.ShowXLabels = showXLabels;
        }

        /// <summary>
        /// Sets or gets if the x-axis tick labels are visible or not.
        /// </summary>
        public bool ShowXLabels
        {
            get
            {
                return this._showXTickLabels;
            }

            set
            {
                this._showXTickLabels = value;
                // Only true changes the layout: the two shapes, the graph and the detail section
                // each get their height passed through SafeIncrementDateHeight, and the panel's
                // corner radius is scaled to 0.75 of its value.
                if (this._showXTickLabels)
                {
                    this.shape1.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape1.Height);
                    this.shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape2.Height);
                    this.shape2.RoundingRadius *= 0.75F;
                    this.ctGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.ctGraph.Height);
                    this.detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.detail.Height);
                }
            }
        }

        /// <summary>
        /// To get the Height of the db control used
        /// </summary>
        public float ComponentHeight
        {
            get
            {
                // Reports the detail height, so it includes any growth applied by ShowXLabels.
                return this.detail.Height;
            }
        }

        /// <summary>
        /// Implementation of OAandCAIndexReport_ReportStart.
        /// </summary>
        /// <param name="sender">The report start communicating sender.</param>
        /// <param name="e">The event arguments.</param>
        private void OAandCAIndexReport_ReportStart(object sender, EventArgs e)
        {
            // The cast must come first; PopulateChart then fills Group0, and FormatChart sizes the
            // y axis from that group's MaxY.
            this.chart = (C1Chart)this.ctGraph.Control;
            this.PopulateChart();
            this.FormatChart();

            // One text box serves both cases: it shows the obstructed-airway average when that
            // logic is set and the total apnea average otherwise.
            if (this._obstructedAirwayReportLogic != null)
            {
                this.textAverageObstructedAirwayApneaIndex.Value = this._obstructedAirwayReportLogic.AverageObstructedAirwayApneaIndex;
            }
            else
            {
                this.textAverageObstructedAirwayApneaIndex.Value = this._apneaIndexReportLogic.AverageApneaIndex;
            }

            // _clearAirwayReportLogic is dereferenced without a null check here and in FormatChart
            // (for the selection dates), so it must be non-null.
            this.textAverageClearAirwayApneaIndex.Value = this._clearAirwayReportLogic.AverageClearAirwayApneaIndex;
        }

        /// <summary>
        /// Sets the initial parameters of the chart for this report.
        /// </summary>
        private void FormatChart()
        {
            // Set the general chart presentation properties
            this.chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.chart.BackColor = Color.White;
            this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chart.Font = new Font("Verdana", 7, FontStyle.Regular);

            this.chart.UseAntiAliasedText = true;
            this.chart.UseAntiAliasedGraphics = false;

            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;

            // Zero margins let the plot area fill the whole hosted control.
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            this.chart.ChartArea.Inverted = false;

            // Group0 carries every series added by PopulateChart; Group1 is hidden and only ever
            // cleared.
            this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XY;
            this.chart.ChartGroups.Group0.Name = "ApneaIndexData";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;

            this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XY;
            this.chart.ChartGroups.Group1.Name = "NotUsed";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = false;

            // Configure the X axis range and units
            int numberOfDays = (int)(this._clearAirwayReportLogic.SelectionEndDate.ToOADate() -
                this._clearAirwayReportLogic.SelectionStartDate.ToOADate() + 1);

            // numberOfDays counts the days of the selection inclusively: an end 30 days after the
            // start gives 30 + 1 = 31. Major ticks start at one per day.
            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.UnitMajor = 1d;

            // For more than 15 days the unit becomes the integer quotient numberOfDays / 15, plus
            // one when numberOfDays is not a multiple of that quotient: 30 gives 2 (15 ticks), 31
            // gives 2 then 3, and 16 gives 1.
            if ((numberOfDays / this.chart.ChartArea.AxisX.UnitMajor) > 15)
            {
                this.chart.ChartArea.AxisX.UnitMajor = (double)(numberOfDays / 15);
                if ((numberOfDays % this.chart.ChartArea.AxisX.UnitMajor) > 0)
                {
                    this.chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }

            // The axis runs from 18 hours (0.75 of an OADate day) before the start to 18 hours
            // after the end, so the first and last daily points sit inside the plot rather than on
            // its edges.
            this.chart.ChartArea.AxisX.AutoMax = false;
            this.chart.ChartArea.AxisX.Max =
                this._clearAirwayReportLogic.SelectionEndDate.AddHours(18).ToOADate();
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.Min =
                this._clearAirwayReportLogic.SelectionStartDate.AddHours(-18).ToOADate();
            this.chart.ChartArea.AxisX.AutoMinor = false;
            // The minor unit is set to half the major unit, but minor ticks and minor grid lines
            // stay hidden on this axis.
            this.chart.ChartArea.AxisX.UnitMinor = this.chart.ChartArea.AxisX.UnitMajor / 2;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            // Placing the origin at the padded minimum makes the y axis cross at the left edge of
            // the plot.
            this.chart.ChartArea.AxisX.Origin = this.chart.ChartArea.AxisX.Min;
            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Text = string.Empty;
            this.chart.ChartArea.AxisX.Thickness = 1;
            // Labels are off by default; the block below turns them on only when the taller layout
            // from ShowXLabels is in effect.
            this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.None;
            this.chart.ChartArea.AxisX.TickMajor = TickMarksEnum.Inside;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisX.Visible = true;

            if (this._showXTickLabels)
            {
                this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextToAxis;
                this.chart.ChartArea.AxisX.Alignment = StringAlignment.Far;
                this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.DefaultDateTime;
                this.chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
                // Date labels are rotated by 60 degrees so they fit into the extra height that
                // ShowXLabels added.
                this.chart.ChartArea.AxisX.AnnotationRotation = -60;
            }

            // Configure the Y axis range and units
            int yMax = (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 2 <= 10 ? 10 :
                (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 2;

            // yMax is the truncated data maximum plus 2, with a floor of 10: a MaxY of 3.7 gives
            // 5, which is raised to 10, and a MaxY of 14.2 gives 16.
            this.chart.ChartArea.AxisY.AutoMajor = false;
            this.chart.ChartArea.AxisY.UnitMajor = 2d;

            // The default unit of 2 holds up to yMax 10 (10 / 2 = 5 steps). Above that the unit
            // becomes yMax / 5 in integer division, plus one when yMax is not a multiple of it: 16
            // gives 3, then 16 % 3 = 1 makes it 4.
            if ((yMax / this.chart.ChartArea.AxisY.UnitMajor) > 5)
            {
                this.chart.ChartArea.AxisY.UnitMajor = (double)(yMax / 5);
                if ((yMax % this.chart.ChartArea.AxisY.UnitMajor) > 0)
                {
                    this.chart.ChartArea.AxisY.UnitMajor += 1;
                }
            }

            this.chart.ChartArea.AxisY.AutoMax = false;
            this.chart.ChartArea.AxisY.Max = yMax;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;
            this.chart.ChartArea.AxisY.AutoMinor = false;
            // Unlike the x axis, the y axis shows inside minor ticks at half the major unit.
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
            this.chart.ChartArea.AxisY.Alignment = StringAlignment.Far;
            // With ValueLabels set, only the labels added in the loop below are drawn.
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            this.chart.ChartArea.AxisY.Font = new System.Drawing.Font("Courier New", 7F, FontStyle.Regular);

            // Adds one label per major step from 0 to Max, for example 0, 4, 8, 12 and 16. Each
            // value is padded with three spaces and cut to its last four characters ("  16"), so
            // the monospaced Courier New labels line up on the right.
            for (int i = 0; i <= (int)this.chart.ChartArea.AxisY.Max; i += (int)this.chart.ChartArea.AxisY.UnitMajor)
            {
                string labelValue = string.Format(CultureInfo.CurrentCulture, "   {0}", i);
                this.chart.ChartArea.AxisY.ValueLabels.Add(i, labelValue.Substring(labelValue.Length - 4));
            }

            // Configure the legend
            this.chart.Legend.Compass = CompassEnum.North;
            // The legend sits above the plot and starts at the graph's left edge.
            this.chart.Legend.Style.HorizontalAlignment = AlignHorzEnum.LeftAtGraph;
            this.chart.Legend.Visible = true;
        }

        /// <summary>
        /// Populates the chart with data.
        /// </summary>
        private void PopulateChart()
        {
            // Clear out any previous entries in our chart.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            // Both groups are emptied first, so the chart holds only the series added below.
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // Remove null padding.
            this.chart.ChartGroups.Group0.ChartData.Hole = -1;
            // C1Chart treats values equal to Hole as gaps; -1 is set as that marker in both
            // groups.
            this.chart.ChartGroups.Group1.ChartData.Hole = -1;

            // Add the Clear-Airway Apnea Index Data
            if (this._clearAirwayReportLogic != null)
            {
                if (this._clearAirwayReportLogic.ChartData != null)
                {
                    // The series are the logic object's own instances, so the colour, label and
                    // symbol changes made here remain on them after they are added to Group0.
                    foreach (ChartDataSeries series in this._clearAirwayReportLogic.ChartData.Values)
                    {
                        series.LineStyle.Color = Color.DarkViolet;
                        series.LineStyle.Thickness = 1;
                        series.Label = CalveLin.ActiveReports.Therapy.Properties.Resources.ClearAirwayApneaLegend;
                        series.LegendEntry = true;
                        series.SymbolStyle.Shape = SymbolShapeEnum.None;
                        this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                    }
                }
            }

            // Add the Obstructed-Airway Apnea Index Data OR Apnea Index Data (for unobstructed systems)
            if (this._obstructedAirwayReportLogic != null)
            {
                if (this._obstructedAirwayReportLogic.ChartData != null)
                {
                    foreach (ChartDataSeries series in this._obstructedAirwayReportLogic.ChartData.Values)
                    {
                        series.LineStyle.Color = Color.Blue;
                        series.LineStyle.Thickness = 1;
                        series.Label = CalveLin.ActiveReports.Therapy.Properties.Resources.ObstructedAirwayApneaLegend;
                        series.LegendEntry = true;
                        series.SymbolStyle.Shape = SymbolShapeEnum.None;
                        this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                    }
                }
            }
            else if (this._apneaIndexReportLogic != null)
            {
                if (this._apneaIndexReportLogic.ChartData != null)
                {
                    foreach (ChartDataSeries series in this._apneaIndexReportLogic.ChartData.Values)
                    {
                        series.LineStyle.Color = Color.Blue;
                        series.LineStyle.Thickness = 1;
                        series.Label = CalveLin.ActiveReports.Therapy.Properties.Resources.ObstructedAirwayApneaLegend;
                        series.LegendEntry = true;
                        series.SymbolStyle.Shape = SymbolShapeEnum.None;
                        this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                    }
                }
            }
        }

        /// <summary>
        /// Dispose the components.
        /// </summary>
        /// <param name="disposing"> Boolean value to check the disposed condition. </param>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only when disposing: the hosted chart control is released
            // through the workaround helper before components and the base report are disposed.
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

        #region ActiveReports Designer generated code
        /// <summary>
        /// Designer layout in inches on an 8.5 × 11 page with a 7.5 in print width. It also
        /// subscribes the ReportStart handler and sets ctGraph to host a C1Chart rendered as a
        /// metafile.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OAandCAIndexReport));
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelAverageClearAirwayApneaIndex = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAverageClearAirwayApneaIndex = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelAverageObstructedAirwayApneaIndex = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAverageObstructedAirwayApneaIndex = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageClearAirwayApneaIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageClearAirwayApneaIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageObstructedAirwayApneaIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageObstructedAirwayApneaIndex)).BeginInit();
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
            // labelAverageClearAirwayApneaIndex
            // 
            this.labelAverageClearAirwayApneaIndex.Border.BottomColor = System.Drawing.Color.Black;
            this.labelAverageClearAirwayApneaIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageClearAirwayApneaIndex.Border.LeftColor = System.Drawing.Color.Black;
            this.labelAverageClearAirwayApneaIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageClearAirwayApneaIndex.Border.RightColor = System.Drawing.Color.Black;
            this.labelAverageClearAirwayApneaIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageClearAirwayApneaIndex.Border.TopColor = System.Drawing.Color.Black;
            this.labelAverageClearAirwayApneaIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageClearAirwayApneaIndex.Height = 0.31F;
            this.labelAverageClearAirwayApneaIndex.HyperLink = null;
            this.labelAverageClearAirwayApneaIndex.Left = 6.021F;
            this.labelAverageClearAirwayApneaIndex.Name = "labelAverageClearAirwayApneaIndex";
            resources.ApplyResources(this.labelAverageClearAirwayApneaIndex, "labelAverageClearAirwayApneaIndex");
            this.labelAverageClearAirwayApneaIndex.Top = 0.3F;
            this.labelAverageClearAirwayApneaIndex.Width = 1.4F;
            // 
            // textAverageClearAirwayApneaIndex
            // 
            this.textAverageClearAirwayApneaIndex.Border.BottomColor = System.Drawing.Color.Black;
            this.textAverageClearAirwayApneaIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageClearAirwayApneaIndex.Border.LeftColor = System.Drawing.Color.Black;
            this.textAverageClearAirwayApneaIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageClearAirwayApneaIndex.Border.RightColor = System.Drawing.Color.Black;
            this.textAverageClearAirwayApneaIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageClearAirwayApneaIndex.Border.TopColor = System.Drawing.Color.Black;
            this.textAverageClearAirwayApneaIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageClearAirwayApneaIndex.Height = 0.15F;
            this.textAverageClearAirwayApneaIndex.Left = 6.021F;
            this.textAverageClearAirwayApneaIndex.Name = "textAverageClearAirwayApneaIndex";
            resources.ApplyResources(this.textAverageClearAirwayApneaIndex, "textAverageClearAirwayApneaIndex");
            this.textAverageClearAirwayApneaIndex.Text = null;
            this.textAverageClearAirwayApneaIndex.Top = 0.63F;
            this.textAverageClearAirwayApneaIndex.Width = 1.4F;
            // 
            // labelAverageObstructedAirwayApneaIndex
            // 
            this.labelAverageObstructedAirwayApneaIndex.Border.BottomColor = System.Drawing.Color.Black;
            this.labelAverageObstructedAirwayApneaIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageObstructedAirwayApneaIndex.Border.LeftColor = System.Drawing.Color.Black;
            this.labelAverageObstructedAirwayApneaIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageObstructedAirwayApneaIndex.Border.RightColor = System.Drawing.Color.Black;
            this.labelAverageObstructedAirwayApneaIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageObstructedAirwayApneaIndex.Border.TopColor = System.Drawing.Color.Black;
            this.labelAverageObstructedAirwayApneaIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageObstructedAirwayApneaIndex.Height = 0.31F;
            this.labelAverageObstructedAirwayApneaIndex.HyperLink = null;
            this.labelAverageObstructedAirwayApneaIndex.Left = 6.021F;
            this.labelAverageObstructedAirwayApneaIndex.Name = "labelAverageObstructedAirwayApneaIndex";
            resources.ApplyResources(this.labelAverageObstructedAirwayApneaIndex, "labelAverageObstructedAirwayApneaIndex");
            this.labelAverageObstructedAirwayApneaIndex.Top = 0.81F;
            this.labelAverageObstructedAirwayApneaIndex.Width = 1.4F;
            // 
            // textAverageObstructedAirwayApneaIndex
            // 
            this.textAverageObstructedAirwayApneaIndex.Border.BottomColor = System.Drawing.Color.Black;
            this.textAverageObstructedAirwayApneaIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageObstructedAirwayApneaIndex.Border.LeftColor = System.Drawing.Color.Black;
            this.textAverageObstructedAirwayApneaIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageObstructedAirwayApneaIndex.Border.RightColor = System.Drawing.Color.Black;
            this.textAverageObstructedAirwayApneaIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageObstructedAirwayApneaIndex.Border.TopColor = System.Drawing.Color.Black;
            this.textAverageObstructedAirwayApneaIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageObstructedAirwayApneaIndex.Height = 0.15F;
            this.textAverageObstructedAirwayApneaIndex.Left = 6.021F;
            this.textAverageObstructedAirwayApneaIndex.Name = "textAverageObstructedAirwayApneaIndex";
            resources.ApplyResources(this.textAverageObstructedAirwayApneaIndex, "textAverageObstructedAirwayApneaIndex");
            this.textAverageObstructedAirwayApneaIndex.Text = null;
            this.textAverageObstructedAirwayApneaIndex.Top = 1.14F;
            this.textAverageObstructedAirwayApneaIndex.Width = 1.4F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.ctGraph,
            this.labelTitle,
            this.labelAverageClearAirwayApneaIndex,
            this.textAverageClearAirwayApneaIndex,
            this.labelAverageObstructedAirwayApneaIndex,
            this.textAverageObstructedAirwayApneaIndex});
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(186)))), ((int)(((byte)(223)))));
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
            this.shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F);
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
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F);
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
            this.ctGraph.Left = 0.07F;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.19F;
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctGraph.Width = 5.88F;
            // 
            // OAandCAIndexReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; " +
                        "font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: itali" +
                        "c; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.OAandCAIndexReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageClearAirwayApneaIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageClearAirwayApneaIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageObstructedAirwayApneaIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageObstructedAirwayApneaIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}

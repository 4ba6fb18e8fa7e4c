using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using C1.Win.C1Chart;
using DDCssLib;
using GrapeCity.ActiveReports;
using CalveLin.ActiveReports.Common.Workarounds;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PTD;

namespace CalveLin.ActiveReports.Therapy.Trend
{
    /// <summary>
    /// An Active Reports report containing a graph with the Hypopnea Index data and the record number along with the Average HI value
    /// over a given period.  
    /// </summary>
    /// <remarks>
    /// The x axis may have its tick mark labels shown to support an individual report page where additional pages
    /// follow this page.
    /// </remarks>
    internal class HypopneaIndexReport : SectionReport, IComponentHeight, CalveLin.ActiveReports.Common.IGraphComponent
    {
        #region Initialization - Local Fields

        /// <summary>
        /// bool indicating if we should show AHI values.
        /// </summary>
        private bool showAHIValue;

        /// <summary>
        /// The report logic to use for this report.  Contains the methods and logic necessary to load and process the hypopnea
        /// index data along with the average hypopnea index value.
        /// </summary>
        private HypopneaIndexReportLogic reportLogic;

        /// <summary>
        /// Indicates if the control should show the X Axis tick labels.  This should only be shown when the report is the first page
        /// and there are other pages following (as it will be part of the first page then).
        /// </summary>
        private bool showXTickLabels;

        /// <summary>
        /// The chart hosted by the graph custom control.
        /// </summary>
        private C1Chart chart;

        #endregion

        #region Constructors

        /// <summary>
        /// Default C'tor for the report.
        /// </summary>
        private HypopneaIndexReport()
        {
            this.InitializeComponent();
            // This overrides the colour set by the designer. It must come after
            // InitializeComponent, which creates shape2.
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Blue;
        }

        /// <summary>
        /// Accepts a report logic object to set the report up for its data, along with whether or not to show AHI data.
        /// </summary>
        /// <param name="logic">The report logic object to use to load the report.</param>
        /// <param name="showAHI">TRUE if we want to show Apnea Hypopnea Index.</param>
        public HypopneaIndexReport(HypopneaIndexReportLogic logic, bool showAHI)
            : this()
        {
            // ReportStart and FormatChart dereference this without a check, so it must not be
            // null.
            this.reportLogic = logic;
            this.showAHIValue = showAHI;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the flag indicating whether or not to show the x axis labels on the chart.
        /// </summary>
        /// <remarks>
        /// Setting this property to true will increase the height of the report to make room for the labels.
        /// </remarks>
        public bool ShowXLabels
        {
            get { return this.showXTickLabels; }
            set 
            { 
                this.showXTickLabels = value;

                // Each assignment of true grows these heights again and scales the radius again.
                // Assigning false leaves them unchanged. The flag is only read when the report
                // starts, so it must be set before the report runs.
                if (this.showXTickLabels == true)
                {
                    this.shape1.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape1.Height);
                    this.shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape2.Height);
                    this.shape2.RoundingRadius *= .75f;
                    this.ctGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.ctGraph.Height);
                    this.detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.detail.Height);
                }
            }
        }

        /// <summary>
        /// Property to expose the height of this type of report component.
        /// </summary>
        public float ComponentHeight { get { return this.detail.Height; } }

        #endregion

        #region ActiveReports Event Handlers

        /// <summary>
        /// Method to load the data into the report when it starts.
        /// </summary>
        /// <param name="sender">The object originating the call.</param>
        /// <param name="e">Event info</param>
        private void HypopneaIndexReport_ReportStart(object sender, EventArgs e)
        {
            // Populate the Chart
            this.chart = (C1Chart)this.ctGraph.Control;
            // This must run before FormatChart, because the Y axis maximum there is read from the
            // data that this call loads into group 0.
            this.PopulateChart();

            // Format the Chart
            this.FormatChart();

            // Fill in the average hypopnea index
            this.textAverageHypopneaIndex.Value = this.reportLogic.AverageHypopneaIndex;

            // The AHI label and value are hidden by the designer and shown only when requested at
            // construction.
            if (this.showAHIValue == true)
            {
                // Populate the AHI value
                this.textAverageAHI.Visible = true;
                this.textAverageAHI.Value = this.reportLogic.AverageAHI;
                this.labelAverageAHI.Visible = true;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Method to format the chart to look like how Hypopnea Index should look.
        /// </summary>
        private void FormatChart()
        {
            // AutoScale
            this.chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.chart.BackColor = System.Drawing.Color.White;
            this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chart.Font = new Font("Verdana", 7F, FontStyle.Regular);

            // Basic chart settings
            this.chart.UseAntiAliasedText = true;
            this.chart.UseAntiAliasedGraphics = false;  // Set to true makes the light blue line look dark blue when printed

            // Hide the Header and Footer
            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;

            // Set the chart margins
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            // Do not invert the chart
            this.chart.ChartArea.Inverted = false;

            // Setup the first chart group, which is our line data
            this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group0.Name = "HypopneaIndexData";
            this.chart.ChartGroups.Group0.ShowOutline = false;  // Hides the box around the chart groups
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;

            // Hide chart group 1 since wee don't use it in this report, we have to disable the visible flag as well
            // because there are no series defined in the group.
            this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group1.Name = "NotUsed";
            this.chart.ChartGroups.Group1.ShowOutline = false;  // Hides the box around the chart groups
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = false;

            // Setup the X Axis
            int days;
            // This counts whole days with both ends included, since OLE Automation dates count one
            // per day. For example, a start of 1 Jan and an end of 10 Jan at midnight give 9 + 1 =
            // 10. The cast drops any fractional part left by times of day.
            days = (int)(this.reportLogic.SelectionEndDate.ToOADate() - this.reportLogic.SelectionStartDate.ToOADate() + 1);

            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.UnitMajor = 1;

            // Calculate interval.  Make sure we display a maximum of 15 labels
            if (((double)days / this.chart.ChartArea.AxisX.UnitMajor) > 15)
            {
                // This is a ceiling division, so no more than 15 major ticks are drawn. For
                // example, 31 days gives 31 / 15 = 2 with remainder 1, so the step becomes 3
                // (about 10 ticks). 30 days divides evenly and keeps a step of 2, which gives
                // exactly 15 ticks.
                this.chart.ChartArea.AxisX.UnitMajor = (days / 15);
                if ((days % this.chart.ChartArea.AxisX.UnitMajor) > 0)
                {
                    this.chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }
            
            this.chart.ChartArea.AxisX.AutoMax = false;
            // This adds 18 hours of padding past each end. The first and last days then sit inside
            // the plot instead of on its edges.
            this.chart.ChartArea.AxisX.Max = this.reportLogic.SelectionEndDate.AddHours(18).ToOADate();
            
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.Min = this.reportLogic.SelectionStartDate.AddHours(-18).ToOADate();

            this.chart.ChartArea.AxisX.AutoMinor = false;
            // UnitMajor is a double, so halving it keeps fractions. A step of 3 gives minor units
            // of 1.5.
            this.chart.ChartArea.AxisX.UnitMinor = this.chart.ChartArea.AxisX.UnitMajor / 2;

            this.chart.ChartArea.AxisX.AutoOrigin = false;
            // The X origin is pinned to the padded minimum so the axis starts at the left edge of
            // the plot.
            this.chart.ChartArea.AxisX.Origin = this.chart.ChartArea.AxisX.Min;
            
            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Text = string.Empty;
            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.None;
            this.chart.ChartArea.AxisX.TickMajor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisX.Visible = true;

            if (this.showXTickLabels == true)
            {
                // Turn on x axis labels
                this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextToAxis;

                // Format the labels to sit on a 60 degree angle, with the end of the label closest to the origin
                this.chart.ChartArea.AxisX.Alignment = StringAlignment.Far;
                // Short date labels are used because the X values are OLE Automation dates.
                this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.DateShort;
                this.chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
                this.chart.ChartArea.AxisX.AnnotationRotation = -60;
            }

            // Setup the Y Axis
            int yaxismax = (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 2;
            // This keeps a minimum Y range of 0 to 5, so flat or small data still shows a readable
            // scale.
            if (yaxismax < 5)
            {
                yaxismax = 5;
            }

            this.chart.ChartArea.AxisY.AutoMajor = false;
            this.chart.ChartArea.AxisY.UnitMajor = 2;

            // Calculate interval.  Make sure we display a maximum of 5 labels
            if (((double)yaxismax / this.chart.ChartArea.AxisY.UnitMajor) > 5)
            {
                // This is a ceiling division, so no more than 5 labelled steps appear. For
                // example, a MaxY of 17.4 gives a maximum of 19. Then 19 / 2 = 9.5 is more than 5,
                // so 19 / 5 = 3 with remainder 4, and the step becomes 4 (labels 0, 4, 8, 12, 16).
                this.chart.ChartArea.AxisY.UnitMajor = (yaxismax / 5);
                if ((yaxismax % this.chart.ChartArea.AxisY.UnitMajor) > 0)
                {
                    this.chart.ChartArea.AxisY.UnitMajor += 1;
                }
            }

            this.chart.ChartArea.AxisY.AutoMax = false;
            this.chart.ChartArea.AxisY.Max = yaxismax;
            
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;

            this.chart.ChartArea.AxisY.AutoMinor = false;
            // A step of 3 gives minor ticks every 1.5.
            this.chart.ChartArea.AxisY.UnitMinor = this.chart.ChartArea.AxisY.UnitMajor / 2;

            this.chart.ChartArea.AxisY.AutoOrigin = false;
            // The Y origin is pinned to 0 so the X axis lies along the bottom.
            this.chart.ChartArea.AxisY.Origin = this.chart.ChartArea.AxisY.Min;

            this.chart.ChartArea.AxisY.Compass = CompassEnum.West;
            this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisY.GridMajor.Visible = true;
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY.Text = string.Empty;
            this.chart.ChartArea.AxisY.Thickness = 1;
            this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
            this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.Visible = true;
            this.chart.ChartArea.AxisY.Alignment = StringAlignment.Far;
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            this.chart.ChartArea.AxisY.Font = new Font("Courier New", 7F, FontStyle.Regular);

            // Need to provide labels for the Y-Axis
            for (int i = 0; i <= this.chart.ChartArea.AxisY.Max; i += (int)this.chart.ChartArea.AxisY.UnitMajor)
            {
                // The value is padded with three spaces and only the last four characters are
                // kept, which right-aligns it in a 4-character field. For example, 8 becomes "
                // 8" and 12 becomes "  12". The monospaced Courier New font set just above makes
                // these widths line up.
                string label = string.Format("   {0}", i);
                this.chart.ChartArea.AxisY.ValueLabels.Add(i, label.Substring(label.Length - 4)); // make space for 4 chars
            }

            // Hide the legends
            this.chart.Legend.Compass = CompassEnum.North;
            this.chart.Legend.Style.HorizontalAlignment = AlignHorzEnum.Center;
            this.chart.Legend.Visible = false;
        }

        /// <summary>
        /// Provides a simple, centralized way to populate data into the hypopnea index chart.
        /// </summary>
        private void PopulateChart()
        {
            // Clear the chart series list
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // C1Chart treats a Y value equal to Hole as a missing point and leaves a gap in the
            // line.
            this.chart.ChartGroups.Group0.ChartData.Hole = -1;
            this.chart.ChartGroups.Group1.ChartData.Hole = -1;

            // With no chart data, no series are added and the chart is drawn empty.
            if (this.reportLogic.ChartData != null)
            {
                // The series objects are styled in place and added as they are. After this, the
                // logic's own series carry these styles.
                foreach (ChartDataSeries series in this.reportLogic.ChartData.Values)
                {
                    series.LineStyle.Color = Color.DarkViolet;
                    series.LineStyle.Thickness = 1;
                    series.LegendEntry = false;
                    series.SymbolStyle.Shape = SymbolShapeEnum.None;
                    this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                }
            }
        }

        #endregion

        #region Destructors

        /// <summary>
        /// Standard override Dispose method.
        /// </summary>
        /// <param name="disposing">flag{boolean} indicating whether or not we are actually disposing the object. (false if waiting in the
        /// finalization queue)</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The graph is a OwnerDrawn control and custom controls don't call their dispose methods in the report
                // procedure.  Call the dispose here to manually get its resources disposed properly to avoid a huge
                // memory leak.
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);

                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            // The base class disposes last, after the custom control and the components have
            // released their resources.
            base.Dispose(disposing);
        }

        #endregion

        #region Designer Controls

        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private Container components = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelAverageHypopneaIndex;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAverageHypopneaIndex;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelAverageAHI;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAverageAHI;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HypopneaIndexReport));
            this.labelAverageHypopneaIndex = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAverageHypopneaIndex = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelAverageAHI = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAverageAHI = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageHypopneaIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageHypopneaIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // labelAverageHypopneaIndex
            // 
            this.labelAverageHypopneaIndex.Border.BottomColor = System.Drawing.Color.Black;
            this.labelAverageHypopneaIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageHypopneaIndex.Border.LeftColor = System.Drawing.Color.Black;
            this.labelAverageHypopneaIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageHypopneaIndex.Border.RightColor = System.Drawing.Color.Black;
            this.labelAverageHypopneaIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageHypopneaIndex.Border.TopColor = System.Drawing.Color.Black;
            this.labelAverageHypopneaIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageHypopneaIndex.Height = 0.31F;
            this.labelAverageHypopneaIndex.HyperLink = null;
            this.labelAverageHypopneaIndex.Left = 6.021F;
            this.labelAverageHypopneaIndex.Name = "labelAverageHypopneaIndex";
            resources.ApplyResources(this.labelAverageHypopneaIndex, "labelAverageHypopneaIndex");
            this.labelAverageHypopneaIndex.Top = 0.3F;
            this.labelAverageHypopneaIndex.Width = 1.4F;
            // 
            // textAverageHypopneaIndex
            // 
            this.textAverageHypopneaIndex.Border.BottomColor = System.Drawing.Color.Black;
            this.textAverageHypopneaIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageHypopneaIndex.Border.LeftColor = System.Drawing.Color.Black;
            this.textAverageHypopneaIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageHypopneaIndex.Border.RightColor = System.Drawing.Color.Black;
            this.textAverageHypopneaIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageHypopneaIndex.Border.TopColor = System.Drawing.Color.Black;
            this.textAverageHypopneaIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageHypopneaIndex.Height = 0.15F;
            this.textAverageHypopneaIndex.Left = 6.021F;
            this.textAverageHypopneaIndex.Name = "textAverageHypopneaIndex";
            resources.ApplyResources(this.textAverageHypopneaIndex, "textAverageHypopneaIndex");
            this.textAverageHypopneaIndex.Text = null;
            this.textAverageHypopneaIndex.Top = 0.63F;
            this.textAverageHypopneaIndex.Width = 1.4F;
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
            // labelAverageAHI
            // 
            this.labelAverageAHI.Border.BottomColor = System.Drawing.Color.Black;
            this.labelAverageAHI.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageAHI.Border.LeftColor = System.Drawing.Color.Black;
            this.labelAverageAHI.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageAHI.Border.RightColor = System.Drawing.Color.Black;
            this.labelAverageAHI.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageAHI.Border.TopColor = System.Drawing.Color.Black;
            this.labelAverageAHI.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageAHI.Height = 0.15F;
            this.labelAverageAHI.HyperLink = null;
            this.labelAverageAHI.Left = 6.021F;
            this.labelAverageAHI.Name = "labelAverageAHI";
            resources.ApplyResources(this.labelAverageAHI, "labelAverageAHI");
            this.labelAverageAHI.Top = 0.81F;
            this.labelAverageAHI.Visible = false;
            this.labelAverageAHI.Width = 1.4F;
            // 
            // textAverageAHI
            // 
            this.textAverageAHI.Border.BottomColor = System.Drawing.Color.Black;
            this.textAverageAHI.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageAHI.Border.LeftColor = System.Drawing.Color.Black;
            this.textAverageAHI.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageAHI.Border.RightColor = System.Drawing.Color.Black;
            this.textAverageAHI.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageAHI.Border.TopColor = System.Drawing.Color.Black;
            this.textAverageAHI.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageAHI.Height = 0.15F;
            this.textAverageAHI.Left = 6.021F;
            this.textAverageAHI.Name = "textAverageAHI";
            resources.ApplyResources(this.textAverageAHI, "textAverageAHI");
            this.textAverageAHI.Text = null;
            this.textAverageAHI.Top = 0.99F;
            this.textAverageAHI.Visible = false;
            this.textAverageAHI.Width = 1.4F;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.ctGraph,
            this.labelAverageHypopneaIndex,
            this.textAverageHypopneaIndex,
            this.labelTitle,
            this.labelAverageAHI,
            this.textAverageAHI});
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
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Bitmap;
            this.ctGraph.Left = 0.07F;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.19F;
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctGraph.Width = 5.88F;
            // 
            // HypopneaIndexReport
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
            this.ReportStart += new System.EventHandler(this.HypopneaIndexReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageHypopneaIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageHypopneaIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}

/*
 * Renders one report section with a leak trend chart and four average-leak figures, all taken from
 * a LeakReportLogic. The private constructor builds the designer controls, and the public one
 * stores the logic; nothing is read from it until ReportStart. On ReportStart the handler takes
 * the C1Chart hosted in ctGraph, lets PopulateChart copy and colour the logic's series, and then
 * lets FormatChart set the axes, since the Y range depends on data already loaded. ShowXLabels
 * must be set before the report runs, because it both resizes controls and is read by FormatChart.
 */
namespace CalveLin.ActiveReports.Therapy.Trend
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using C1.Win.C1Chart;
    using GrapeCity.ActiveReports;
    using CalveLin.ActiveReports.Common.Workarounds;
    using CalveLin.ActiveReports.Therapy.Properties;

    /// <summary>
    /// Provides a section report for showing the Leak chart data.
    /// </summary>
    internal class LeakReport : SectionReport, IComponentHeight, IGraphComponent 
    {
        /// <summary>
        /// Set only by the public constructor; ReportStart reads its series, selection dates,
        /// statistics and formatting helpers.
        /// </summary>
        private LeakReportLogic reportLogic;

        /// <summary>
        /// Read by FormatChart during ReportStart, so a later change has no effect on an already
        /// started report.
        /// </summary>
        private bool showXTickLabels;

        /// <summary>
        /// Null until ReportStart assigns it from ctGraph; PopulateChart and FormatChart both rely
        /// on it being set first.
        /// </summary>
        private C1Chart chart;

        /// <summary>
        /// Initializes a new instance of the <see cref="LeakReport"/> class.
        /// </summary>
        private LeakReport()
        {
            // Must run first, because it creates shape2 and every other control that is touched
            // below.
            InitializeComponent();

            // overwrite standard colors for non-essential visuals to brighten things a bit
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Orange;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LeakReport"/> class.
        /// </summary>
        /// <param name="logic">
        /// The <see cref="LeakReportLogic"/> providing the report events and data. 
        /// </param>
        public LeakReport(LeakReportLogic logic)
            : this()
        {
            this.reportLogic = logic;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the X tick labels should be shown,
        /// false by default for better comparability when used in a PDF.
        /// </summary>
        public bool ShowXLabels
        {
            get { return this.showXTickLabels; }

            set
            {
                this.showXTickLabels = value;
                // Heights grow on each assignment of true and are not restored on false, so two
                // true assignments enlarge the section twice.
                if (this.showXTickLabels)
                {
                    // increase graph height
                    this.shape1.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape1.Height);
                    this.shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape2.Height);
                    // Softens the corners of the taller shape, e.g. the designer radius of about
                    // 10 becomes about 7.5.
                    this.shape2.RoundingRadius *= 0.75f;
                    this.ctGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.ctGraph.Height);
                    this.detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.detail.Height);
                }
            }
        }

       /// <summary>
        /// Gets height of the graph component.
        /// </summary>
        public float ComponentHeight
        {
            // Reflects any growth applied by ShowXLabels, since that setter enlarges detail.
            get { return this.detail.Height; }
        }

        private void LeakReport_ReportStart(object sender, EventArgs e)
        {
            // ctGraph was declared in InitializeComponent with Type C1Chart, so its hosted control
            // can be cast directly.
            this.chart = (C1Chart)this.ctGraph.Control;

            // populate chart with multi-series data
            PopulateChart();
            // Must follow PopulateChart: the Y axis maximum is computed from Group0's MaxY, which
            // is only meaningful once the series are added.
            FormatChart();

            // populate statistics & score
            this.textAverageLeak.Text = this.reportLogic.FormatAverage(this.reportLogic.AverageLeak, 1);
            this.textAverageMaxLeak.Text = this.reportLogic.FormatAverage(this.reportLogic.AverageMaxLeak, 1);
            this.textAverageNinetyPctLeak.Text = this.reportLogic.FormatAverage(
                this.reportLogic.AverageNinetyPercentLeak, 1);
            this.textAverageLargeLeak.Text = this.reportLogic.FormatDuration(
                this.reportLogic.AverageTimeInLargeLeakPerDay);
            // Replaces the label text applied from the designer resources with the localized
            // resource string at run time.
            this.lblAverageLeak.Text = Resources.AverageTotalLeak;
        }

        private void FormatChart()
        {
            #region Chart Properties

            this.chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.chart.BackColor = System.Drawing.Color.White;
            this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chart.Font = new System.Drawing.Font("Verdana", 7F);
            this.chart.UseAntiAliasedText = true;
            this.chart.UseAntiAliasedGraphics = false;

            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;

            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            this.chart.ChartArea.Inverted = false;
            this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group0.Name = "LeakData";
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

            #endregion  // Chart Properties

            #region X axis settings

            // Inclusive day count: whole OLE date difference plus one, e.g. the 1st to the 30th
            // gives 29 + 1 = 30 days.
            int totalDays = (int)((this.reportLogic.SelectionEndDate).ToOADate() -
                this.reportLogic.SelectionStartDate.ToOADate() + 1);

            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.UnitMajor = 1.0;

            // space out the x axis labels if the date range is long
            if (totalDays / this.chart.ChartArea.AxisX.UnitMajor > 15)
            {
                // Used only above 15 days; integer division gives the step, bumped by one when the
                // step does not divide the span, e.g. 31 days: 31/15 = 2, 31 % 2 = 1, so one label
                // every 3 days.
                this.chart.ChartArea.AxisX.UnitMajor = totalDays / 15;
                if (totalDays % this.chart.ChartArea.AxisX.UnitMajor > 0)
                {
                    this.chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }

            // add some margin to X range so all points fit
            this.chart.ChartArea.AxisX.AutoMax = false;
            // Pads 18 hours past the last day so its point and step do not sit on the plot edge.
            this.chart.ChartArea.AxisX.Max = this.reportLogic.SelectionEndDate.
                AddHours(18).ToOADate();

            this.chart.ChartArea.AxisX.AutoMin = false;
            // Same 18 hour padding before the first day.
            this.chart.ChartArea.AxisX.Min = this.reportLogic.SelectionStartDate.
                AddHours(-18).ToOADate();

            this.chart.ChartArea.AxisX.AutoMinor = false;
            // Minor unit is half the major one; minor grid and ticks stay hidden, so it only
            // matters if those are enabled.
            this.chart.ChartArea.AxisX.UnitMinor = this.chart.ChartArea.AxisX.UnitMajor / 2.0;

            this.chart.ChartArea.AxisX.AutoOrigin = false;
            // Origin at Min makes the Y axis cross at the padded left edge rather than at a data
            // date.
            this.chart.ChartArea.AxisX.Origin = this.chart.ChartArea.AxisX.Min;
            
            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;

            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Text = string.Empty;
            this.chart.ChartArea.AxisX.Thickness = 1;
            // Date labels are hidden by default and turned on only in the showXTickLabels branch
            // below.
            this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.None;
            this.chart.ChartArea.AxisX.TickMajor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisX.Visible = true;

            if (this.showXTickLabels)
            {
                this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextToAxis;
                this.chart.ChartArea.AxisX.Alignment = StringAlignment.Far;
                this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.DateShort;
                this.chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
                // Short dates are rotated -60 degrees so a label every day still fits; this is why
                // ShowXLabels adds height.
                this.chart.ChartArea.AxisX.AnnotationRotation = -60;
            }

            #endregion  // X axis settings

            #region Y axis settings

            // Finding the Y axis UnitMajor, ValueLabels, and Y axis Max should all be independent operations.
            int yScore = ((int)this.chart.ChartGroups.Group0.ChartData.MaxY + 2 < 105) ?
                105 :
                (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 2;

            // yScore is at least 105, otherwise MaxY truncated plus 2, e.g. MaxY 130.6 gives 132.
            this.chart.ChartArea.AxisY.AutoMajor = false;
            this.chart.ChartArea.AxisY.UnitMajor = 21.0;

            // 105 / 21 is exactly 5 steps; above that the step is yScore/5 (integer), plus one on
            // a remainder, e.g. 132: 132/5 = 26, 132 % 26 = 2, so 27, ticks 0, 27, 54, 81, 108.
            if (yScore / this.chart.ChartArea.AxisY.UnitMajor > 5)
            {
                this.chart.ChartArea.AxisY.UnitMajor = yScore / 5;
                if (yScore % this.chart.ChartArea.AxisY.UnitMajor > 0)
                {
                    this.chart.ChartArea.AxisY.UnitMajor += 1;
                }
            }

            this.chart.ChartArea.AxisY.AutoMax = false;
            // The axis top is yScore itself, so the last labelled tick can fall below it, as 108
            // does under 132.
            this.chart.ChartArea.AxisY.Max = yScore;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;
            this.chart.ChartArea.AxisY.AutoMinor = false;
            this.chart.ChartArea.AxisY.UnitMinor = this.chart.ChartArea.AxisY.UnitMajor / 2.0;

            this.chart.ChartArea.AxisY.AutoOrigin = false;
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
            this.chart.ChartArea.AxisY.Font = new Font("Courier New", 7F);
            // One custom label per major step from 0 up to Max; UnitMajor is always a whole number
            // here, so the int cast drops nothing.
            for (int tick = 0; tick <= this.chart.ChartArea.AxisY.Max; tick += (int)this.chart.ChartArea.AxisY.UnitMajor)
            {
                string sTick = string.Format("   {0}", tick);
                // Left-pads with spaces and keeps the last four characters, so in the monospaced
                // font labels right-align, e.g. 27 gives "  27"; a value over four digits would
                // keep only its last four.
                this.chart.ChartArea.AxisY.ValueLabels.Add(tick, sTick.Substring(sTick.Length - 4));
            }

            #endregion  // Y axis settings

            #region Legend settings

            this.chart.Legend.Compass = CompassEnum.North;
            this.chart.Legend.Style.HorizontalAlignment = AlignHorzEnum.Far;
            this.chart.Legend.Visible = true;

            #endregion  // Legend settings
        }

        private void PopulateChart()
        {
            // Both groups are emptied first so a second ReportStart does not add the same series
            // twice.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
            // A value of -1 marks a gap in the data rather than a plotted point.
            this.chart.ChartGroups.Group0.ChartData.Hole = -1.0;
            this.chart.ChartGroups.Group1.ChartData.Hole = -1.0;
            
            // ChartData is null when the logic was not initialized or has been disposed; the chart
            // is then left empty.
            if (this.reportLogic.ChartData != null)
            {
                // prepare the chart
                foreach (ChartDataSeries chartDataSeries in this.reportLogic.ChartData.Values)
                {
                    // Format the series based on its type.
                    if (chartDataSeries.Label == Resources.LeakType_MaxLeak) 
                    {
                        // The labels compared here are the same resource strings LeakReportLogic
                        // uses as series labels and dictionary keys.
                        chartDataSeries.LineStyle.Color = Color.Red;
                    }
                    else if (chartDataSeries.Label == Resources.LeakType_AvgLeak)
                    {
                        chartDataSeries.LineStyle.Color = Color.Green;
                    }
                    else if (chartDataSeries.Label == Resources.LeakType_NinetyPctLeak) 
                    {
                        chartDataSeries.LineStyle.Color = Color.Blue;
                    }
                    else
                    {
                        // Any series whose label matches none of the three leak types is drawn
                        // gray.
                        chartDataSeries.LineStyle.Color = Color.Gray;
                    }

                    chartDataSeries.LineStyle.Thickness = 1;
                    chartDataSeries.LegendEntry = true;                
                    // Lines only, no point markers; every series gets a legend entry shown at the
                    // top right.
                    chartDataSeries.SymbolStyle.Shape = SymbolShapeEnum.None;

                    // All series go to Group0; Group1 stays empty and hidden, so its settings in
                    // FormatChart do not affect the output.
                    this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(chartDataSeries);
                }
            }
        }

        #region Cleanup Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// A value indicating whether to dispose of resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup only on explicit disposal; the hosted chart control goes through the
            // workaround helper before the components container.
            if (disposing)
            {
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            // Called on both paths so the base report always releases its own resources.
            base.Dispose(disposing);
        }

        #endregion  // Cleanup Methods

        #region ActiveReports Designer generated code
        private GrapeCity.ActiveReports.SectionReportModel.Label labelAverageMaxLeak;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAverageMaxLeak;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelAverageNinetyPctLeak;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAverageNinetyPctLeak;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAverageLeak;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAverageLeak;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelAverageLargeLeak;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAverageLargeLeak;
        /// <summary>
        /// Hosts the C1Chart that ReportStart retrieves and Dispose hands to the workaround helper.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// Sizes, positions and texts come from the resource file via ApplyResources; the
        /// ReportStart handler is wired here, and the constructor later overrides shape2's colour.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeakReport));
			this.labelAverageMaxLeak = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.textAverageMaxLeak = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.labelAverageNinetyPctLeak = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.textAverageNinetyPctLeak = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.lblAverageLeak = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.textAverageLeak = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.labelAverageLargeLeak = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.textAverageLargeLeak = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
			this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
			this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
			this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
			((System.ComponentModel.ISupportInitialize)(this.labelAverageMaxLeak)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textAverageMaxLeak)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelAverageNinetyPctLeak)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textAverageNinetyPctLeak)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAverageLeak)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textAverageLeak)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelAverageLargeLeak)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textAverageLargeLeak)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			resources.ApplyResources(this.labelAverageMaxLeak, "labelAverageMaxLeak");
			this.labelAverageMaxLeak.Name = "labelAverageMaxLeak";
			resources.ApplyResources(this.textAverageMaxLeak, "textAverageMaxLeak");
			this.textAverageMaxLeak.Name = "textAverageMaxLeak";
			resources.ApplyResources(this.labelTitle, "labelTitle");
			this.labelTitle.Name = "labelTitle";
			resources.ApplyResources(this.labelAverageNinetyPctLeak, "labelAverageNinetyPctLeak");
			this.labelAverageNinetyPctLeak.Name = "labelAverageNinetyPctLeak";
			resources.ApplyResources(this.textAverageNinetyPctLeak, "textAverageNinetyPctLeak");
			this.textAverageNinetyPctLeak.Name = "textAverageNinetyPctLeak";
			resources.ApplyResources(this.lblAverageLeak, "lblAverageLeak");
			this.lblAverageLeak.Name = "lblAverageLeak";
			resources.ApplyResources(this.textAverageLeak, "textAverageLeak");
			this.textAverageLeak.Name = "textAverageLeak";
			resources.ApplyResources(this.labelAverageLargeLeak, "labelAverageLargeLeak");
			this.labelAverageLargeLeak.Name = "labelAverageLargeLeak";
			resources.ApplyResources(this.textAverageLargeLeak, "textAverageLargeLeak");
			this.textAverageLargeLeak.Name = "textAverageLargeLeak";
			this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(175)))), ((int)(((byte)(0)))));
			resources.ApplyResources(this.shape2, "shape2");
			this.shape2.Name = "shape2";
			this.shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F, null, null, null, null);
			this.shape2.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
			this.shape1.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.shape1, "shape1");
			this.shape1.Name = "shape1";
			this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F, null, null, null, null);
			this.shape1.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
			resources.ApplyResources(this.ctGraph, "ctGraph");
			this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Bitmap;
			this.ctGraph.Name = "ctGraph";
			this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
			this.detail.CanShrink = true;
			this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.ctGraph,
            this.labelAverageMaxLeak,
            this.textAverageMaxLeak,
            this.labelTitle,
            this.labelAverageNinetyPctLeak,
            this.textAverageNinetyPctLeak,
            this.lblAverageLeak,
            this.textAverageLeak,
            this.labelAverageLargeLeak,
            this.textAverageLargeLeak});
			this.detail.Height = 1.86F;
			this.detail.KeepTogether = true;
			this.detail.Name = "detail";
			// 
			// LeakReport
			// 
			this.MasterReport = false;
			this.PageSettings.Margins.Bottom = 0F;
			this.PageSettings.Margins.Left = 0F;
			this.PageSettings.Margins.Right = 0F;
			this.PageSettings.Margins.Top = 0F;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 7.5F;
			this.Sections.Add(this.detail);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
                        "-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.ReportStart += new System.EventHandler(this.LeakReport_ReportStart);
			((System.ComponentModel.ISupportInitialize)(this.labelAverageMaxLeak)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textAverageMaxLeak)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelAverageNinetyPctLeak)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textAverageNinetyPctLeak)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAverageLeak)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textAverageLeak)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelAverageLargeLeak)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textAverageLargeLeak)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      }

        #endregion
    }
}

/*
 * Draws a daily exhaled tidal volume chart, plus average, high and low values, in one
 * ActiveReports detail section around a hosted C1Chart. The public constructor takes an
 * ExhaledTidalVolumeReportLogic, whose ChartData series are styled in place and added to the
 * chart. Set ShowXLabels before the report runs, because it both enlarges the layout and is read
 * later by FormatChart. On ReportStart the chart is populated first and formatted second:
 * FormatChart scales the Y axis from the loaded series and from y1Points, which PopulateChart
 * sets. The high and low fields are hidden when the logic reports -1, which it does unless its
 * parent is a VentReportLogic without ASV data.
 */
namespace CalveLin.ActiveReports.Therapy.Trend
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using C1.Win.C1Chart;

    using GrapeCity.ActiveReports.SectionReportModel;

    using CalveLin.ActiveReports.Common.Workarounds;
    using CalveLin.ActiveReports.Therapy.Properties;

    /// <summary>
    /// Report that displays the Exhaled Tidal Volume data.
    /// </summary>
    internal class ExhaledTidalVolumeReport : GrapeCity.ActiveReports.SectionReport,
                                              IComponentHeight,
                                              IGraphComponent
    {
        /// <summary>
        /// The logic backing the report.
        /// </summary>
        private ExhaledTidalVolumeReportLogic reportLogic;

        /// <summary>
        /// Indicates whether the X-axis tick labels should be displayed.
        /// </summary>
        private bool showXTickLabels;

        /// <summary>
        /// The chart.
        /// </summary>
        private C1Chart chart;

        /// <summary>
        /// Variable used to store Y1 Points. This value will be added to chart.ChartData.MaxY value if that value is
        /// less than 500.
        /// </summary>
        private int y1Points = 0;

        private System.ComponentModel.Container components;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        /// <summary>
        /// Hosts the C1Chart; ReportStart casts its Control to C1Chart and keeps the result in
        /// chart.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox fldAvgTidalVolume;
        private GrapeCity.ActiveReports.SectionReportModel.Label label2;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        /// <summary>
        /// Its Height is what ComponentHeight reports, so ShowXLabels changes that value.
        /// </summary>
        public GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        /// <summary>
        /// Coloured rounded rectangle behind shape1; ShowXLabels also shrinks its corner radius.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelHighTidalVolume;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textHighTidalVolume;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelLowTidalVolume;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textLowTidalVolume;

        /// <summary>
        /// Private constructor.
        /// </summary>
        private ExhaledTidalVolumeReport()
        {
            InitializeComponent();

            // Replaces the colour assigned in InitializeComponent with the shared palette colour.
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Aqua;
        }

        /// <summary>
        /// Constructor taking in the report logic.
        /// </summary>
        /// <param name="logic">The report logic.</param>
        public ExhaledTidalVolumeReport(ExhaledTidalVolumeReportLogic logic)
            : this()
        {
            // Every render reads from this logic, so it must already be initialized with ChartData
            // and statistics.
            this.reportLogic = logic;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the X-axis tick labels should be displayed.
        /// </summary>
        public bool ShowXLabels
        {
            get { return this.showXTickLabels; }
            set
            {
                this.showXTickLabels = value;

                // Only a true value changes the layout; the extra height gives room for the
                // rotated date labels that FormatChart turns on from the same flag.
                if (this.showXTickLabels)
                {
                    this.shape1.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape1.Height);
                    this.shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape2.Height);
                    // Scales the corner radius to three quarters of its designer value.
                    this.shape2.RoundingRadius *= 0.75f;
                    this.ctGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.ctGraph.Height);
                    // Growing the detail section keeps the taller graph and frames inside it and
                    // raises ComponentHeight.
                    this.detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.detail.Height);
                }
            }
        }

        /// <summary>
        /// Gets the component height.
        /// </summary>
        public float ComponentHeight
        {
            get { return this.detail.Height; }
        }

        /// <summary>
        /// Popululates the report fields.
        /// </summary>
        /// <param name="sender">The object that raised this event.</param>
        /// <param name="e">The event args.</param>
        private void ExhaledTidalVolumeReport_ReportStart(object sender, EventArgs e)
        {
            // The chart is fetched here, not in the constructor, so PopulateChart and FormatChart
            // work on the control instance the report renders.
            this.chart = (C1Chart)this.ctGraph.Control;

            this.PopulateChart();
            // Must follow PopulateChart: axis scaling reads Group0 MaxY and the y1Points value
            // that population sets.
            this.FormatChart();

            // Populate report fields.
            this.fldAvgTidalVolume.Text = reportLogic.FormatAverage(this.reportLogic.AverageTidalVolume, 1) +
                                           CalveLin.ActiveReports.Therapy.Properties.Resources.ML;

            // A negative value is the -1 the logic stores when it has no per-day maximum, so the
            // label and value are hidden together.
            if (this.reportLogic.MaximumTidalVolume >= 0)
            {
                this.textHighTidalVolume.Value = this.reportLogic.MaximumTidalVolume;
            }
            else
            {
                this.textHighTidalVolume.Visible = false;
                this.labelHighTidalVolume.Visible = false;
            }

            // Same rule as the maximum: -1 means no minimum, so both controls are hidden.
            if (this.reportLogic.MinimumTidalVolume >= 0)
            {
                this.textLowTidalVolume.Value = this.reportLogic.MinimumTidalVolume;
            }
            else
            {
                this.textLowTidalVolume.Visible = false;
                this.labelLowTidalVolume.Visible = false;
            }
        }

        /// <summary>
        /// Formats the attached chart assuming the data has been loaded into the chart first.
        /// </summary>
        private void FormatChart()
        {
            this.chart.AutoScaleMode = AutoScaleMode.None;
            this.chart.BackColor = Color.White;
            this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chart.Font = new Font("Verdana", 7, FontStyle.Regular);

            this.chart.UseAntiAliasedText = true;
            this.chart.UseAntiAliasedGraphics = false;

            // Setup chart to NOT show headers and footers
            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;

            // Turn off chart background border because it causes a black line on the right side of the chart
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            // With Inverted false, X runs horizontally and Y vertically.
            this.chart.ChartArea.Inverted = false;

            // Never chart in 3d
            this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group0.Name = "TidalVolumeData";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            // Group0 holds the per-day tidal volume line added by PopulateChart.
            this.chart.ChartGroups.Group0.Visible = true;

            // Group1 is for min/max graph
            this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.HiLo;
            this.chart.ChartGroups.Group1.Name = "TidalVolumeRange";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            // Group1 holds the HiLo range series, present only when the logic added it.
            this.chart.ChartGroups.Group1.Visible = true;

            // Setup chart axes
            // Start with setting up the axes, setting the min and max, adding the series, then setting up AutoMinor,
            // AutoMajor and units. This allows the chart to figure out the density based parts of the datepicker
            // without our specific recommendation, yet provides our min/max and such beforehand.
            // X Axis
            int selectionDayCount, maxValue, labelKey; 
            string s;
            DateTime selectionEndDate = this.reportLogic.SelectionEndDate;
            // Inclusive day count from the OLE Automation date difference, truncated by the cast;
            // a selection whose start and end fall on the same day gives 1.
            selectionDayCount = (int)(selectionEndDate.ToOADate() - this.reportLogic.SelectionStartDate.ToOADate() + 1);

            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.UnitMajor = 1;

            // more than 15 dates causes an error, determine if we are exceeding 15 and readjust as needed.
            if ((selectionDayCount / this.chart.ChartArea.AxisX.UnitMajor) > 15)
            {
                // Integer division then rounding up: for 31 days, 31 / 15 = 2, remainder 1, so
                // UnitMajor becomes 3 and about 10 gridlines are drawn.
                this.chart.ChartArea.AxisX.UnitMajor = selectionDayCount / 15;
                if ((selectionDayCount % this.chart.ChartArea.AxisX.UnitMajor) > 0)
                {
                    this.chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }

            this.chart.ChartArea.AxisX.AutoMax = false;
            // Max and Min pad the axis by 18 hours beyond each end of the selection.
            this.chart.ChartArea.AxisX.Max = this.reportLogic.SelectionEndDate.AddHours(18).ToOADate();

            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.Min = this.reportLogic.SelectionStartDate.AddHours(-18).ToOADate();

            this.chart.ChartArea.AxisX.AutoMinor = false;
            // Minor unit is half the major one, though minor ticks and grid stay hidden below.
            this.chart.ChartArea.AxisX.UnitMinor = this.chart.ChartArea.AxisX.UnitMajor / 2;

            this.chart.ChartArea.AxisX.AutoOrigin = false;
            this.chart.ChartArea.AxisX.Origin = this.chart.ChartArea.AxisX.Min;

            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dash;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Text = string.Empty;
            this.chart.ChartArea.AxisX.Thickness = 1;
            // Dates are hidden by default and only enabled when ShowXLabels was set.
            this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.None;
            this.chart.ChartArea.AxisX.TickMajor = TickMarksEnum.Out;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisX.Visible = true;

            if (showXTickLabels)
            {
                this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextToAxis;
                this.chart.ChartArea.AxisX.Alignment = StringAlignment.Far;
                this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.DateDayMonth;
                this.chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
                // Labels are rotated so day-month dates fit under narrow major steps.
                this.chart.ChartArea.AxisX.AnnotationRotation = -60;
            }

            // Y Axis
            maxValue = (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 50 < 500 ? 500 : ((int)this.chart.ChartGroups.Group0.ChartData.MaxY + 50);
            // maxValue is at least 500, or the line's MaxY truncated plus 50 (MaxY 620.4 gives
            // 670); it rises further when the range series needs more room, e.g. y1Points 850 wins
            // over 670.
            if (this.y1Points > maxValue)
            {   //Y1 points need to be on chart.
                maxValue = this.y1Points;
            }

            this.chart.ChartArea.AxisY.AutoMajor = false;
            this.chart.ChartArea.AxisY.UnitMajor = 200;

            // more than 5 labels does not fit, determine if we are exceeding 5 and readjust as needed.
            if ((maxValue / this.chart.ChartArea.AxisY.UnitMajor) > 5)
            {
                // Applies only above 1000: for maxValue 1234, 1234 / 5 = 246 with remainder 4, so
                // UnitMajor becomes 247 and at most five steps fit; at 500 the 200 step gives
                // labels 0, 200, 400.
                this.chart.ChartArea.AxisY.UnitMajor = maxValue / 5;
                if ((maxValue % this.chart.ChartArea.AxisY.UnitMajor) > 0)
                {
                    this.chart.ChartArea.AxisY.UnitMajor += 1;
                }
            }

            this.chart.ChartArea.AxisY.AutoMax = false;
            this.chart.ChartArea.AxisY.Max = maxValue;

            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;

            this.chart.ChartArea.AxisY.AutoMinor = false;
            // As on X, minor ticks fall halfway between major ones; here they are drawn outward.
            this.chart.ChartArea.AxisY.UnitMinor = this.chart.ChartArea.AxisY.UnitMajor / 2;

            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.Origin = this.chart.ChartArea.AxisY.Min;

            this.chart.ChartArea.AxisY.Compass = CompassEnum.West;
            this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dash;
            this.chart.ChartArea.AxisY.GridMajor.Visible = true;
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY.Text = string.Empty;
            this.chart.ChartArea.AxisY.Thickness = 1;
            this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
            this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Out;
            this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Out;
            this.chart.ChartArea.AxisY.Visible = true;
            this.chart.ChartArea.AxisY.Alignment = StringAlignment.Far;
            // ValueLabels mode means only the labels added by the loop below appear on Y.
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            // A monospaced font makes the fixed-width labels line up.
            this.chart.ChartArea.AxisY.Font = new Font("Courier New", 7, FontStyle.Regular);

            //generate Y1 value labels to line up with Y2 values.
            for (labelKey = 0; labelKey <= this.chart.ChartArea.AxisY.Max; labelKey += (int)this.chart.ChartArea.AxisY.UnitMajor)
            {
                // Right-aligns each value in a four-character field, e.g. 200 becomes " 200", so
                // the tick labels share one width.
                s = String.Format("{0, 4:d}", labelKey);
                this.chart.ChartArea.AxisY.ValueLabels.Add(labelKey, s.Substring(s.Length - 4)); 
            }

            // Y2 Axis
            this.chart.ChartArea.AxisY2.Visible = false;
            this.chart.ChartArea.AxisY2.AutoOrigin = false;
            this.chart.ChartArea.AxisY2.Min = 0;
            // Y2 stays invisible but is given the same 0 to maxValue range as Y1.
            this.chart.ChartArea.AxisY2.Max = maxValue;
            this.chart.ChartArea.AxisY2.UnitMajor = 5;
            this.chart.ChartArea.AxisY2.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisY2.TickMajor = TickMarksEnum.None;
            this.chart.ChartArea.AxisY2.AutoMajor = false;
            this.chart.ChartArea.AxisY2.AutoMin = false;
            this.chart.ChartArea.AxisY2.AutoMax = false;
            this.chart.ChartArea.AxisY2.AutoMinor = false;
            this.chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.ValueLabels;

            // Legend
            this.chart.Legend.Compass = CompassEnum.Center;
            this.chart.Legend.Style.HorizontalAlignment = AlignHorzEnum.Center;
            this.chart.Legend.Visible = true;
        }

        /// <summary>
        /// Populates the chart.
        /// </summary>
        private void PopulateChart()
        {
            // Remove all series first.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            // Both groups are cleared first so a repeated ReportStart does not add the same series
            // twice.
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group0.ChartData.Hole = -1;
            // Data points equal to -1 are treated as holes rather than plotted values.
            this.chart.ChartGroups.Group1.ChartData.Hole = -1;

            // Add the data
            if (this.reportLogic.ChartData != null)
            {
                foreach (string label in this.reportLogic.ChartData.Keys)
                {
                    // This key is the label the logic gives the HiLo series, added only for a
                    // MerlinReportLogic parent; every other key goes to Group0.
                    if (label == "Tidal Volume Range")
                    {   // Add the line to Group1
                        // The series objects belong to the logic and are restyled in place before
                        // being added.
                        this.reportLogic.ChartData[label].LineStyle.Color = Color.LightBlue;
                        this.reportLogic.ChartData[label].LineStyle.Thickness = 4;
                        this.reportLogic.ChartData[label].SymbolStyle.Shape = SymbolShapeEnum.None;
                        // The range legend appears only when the logic set this flag, i.e. no ASV
                        // data and a data source other than DreamMapper stored data.
                        if (this.reportLogic.ShowLegendForTidalVolumeRange)
                        {
                            this.reportLogic.ChartData[label].LegendEntry = true;
                            // Only the displayed label changes; the dictionary key used above
                            // stays the same.
                            this.reportLogic.ChartData[label].Label = Resources.TidalVolumeRange_Tag;
                        }
                        this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(this.reportLogic.ChartData[label]);

                        //for Y1, this value will be added to chart.ChartData.MaxY value if that value is
                        //less than 500.
                        y1Points = (int)this.chart.ChartGroups.Group1.ChartData.MaxY + 50 < 500 ? 500 : ((int)this.chart.ChartGroups.Group1.ChartData.MaxY + 50);
                    }
                    else
                    {   // Add the series to Group0
                        this.reportLogic.ChartData[label].LineStyle.Color = Color.Orange;
                        this.reportLogic.ChartData[label].LineStyle.Thickness = 1;
                        // The legend entry is off unless ShowLegend, set by the logic only for a
                        // MerlinReportLogic parent, turns it back on below.
                        this.reportLogic.ChartData[label].LegendEntry = false;
                        this.reportLogic.ChartData[label].SymbolStyle.Shape = SymbolShapeEnum.None;
                        if (this.reportLogic.ShowLegend)
                        {
                            this.reportLogic.ChartData[label].LegendEntry = true;
                            this.reportLogic.ChartData[label].Label = Resources.Tidal_Volume_Tag;
                        }
                        this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(this.reportLogic.ChartData[label]);
                    }
                }
            }
        }

        /// <summary>
        /// Dispose of the objects owned by this instance.
        /// </summary>
        /// <param name="disposing">Indicates whether the object is being disposed.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Wpf WindowsFormsHost memory-leak work around.
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);

                if (components != null)
                {
                    components.Dispose();
                }
            }

            // The base report is disposed on both the disposing and the finalizer path.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the report controls.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExhaledTidalVolumeReport));
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAvgTidalVolume = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelHighTidalVolume = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textHighTidalVolume = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelLowTidalVolume = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textLowTidalVolume = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            ((ISupportInitialize)this.labelTitle).BeginInit();
            ((ISupportInitialize)this.fldAvgTidalVolume).BeginInit();
            ((ISupportInitialize)this.label2).BeginInit();
            ((ISupportInitialize)this.labelHighTidalVolume).BeginInit();
            ((ISupportInitialize)this.textHighTidalVolume).BeginInit();
            ((ISupportInitialize)this.labelLowTidalVolume).BeginInit();
            ((ISupportInitialize)this.textLowTidalVolume).BeginInit();
            ((ISupportInitialize)this.ctGraph).BeginInit();
            ((ISupportInitialize)this).BeginInit();

            // labelTitle
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";

            // fldAvgTidalVolume
            resources.ApplyResources(this.fldAvgTidalVolume, "fldAvgTidalVolume");
            this.fldAvgTidalVolume.Name = "fldAvgTidalVolume";

            // label2
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";

            // labelHighTidalVolume
            resources.ApplyResources(this.labelHighTidalVolume, "labelHighTidalVolume");
            this.labelHighTidalVolume.Name = "labelHighTidalVolume";

            // textHighTidalVolume
            resources.ApplyResources(this.textHighTidalVolume, "textHighTidalVolume");
            this.textHighTidalVolume.Name = "textHighTidalVolume";

            // labelLowTidalVolume
            resources.ApplyResources(this.labelLowTidalVolume, "labelLowTidalVolume");
            this.labelLowTidalVolume.Name = "labelLowTidalVolume";

            // textLowTidalVolume
            resources.ApplyResources(this.textLowTidalVolume, "textLowTidalVolume");
            this.textLowTidalVolume.Name = "textLowTidalVolume";

            // shape2
            this.shape2.BackColor = Color.FromArgb(91, 187, 183);
            resources.ApplyResources(this.shape2, "shape2");
            this.shape2.Name = "shape2";
            this.shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999f, null, null, null, null);
            this.shape2.Style = ShapeType.RoundRect;

            // shape1
            this.shape1.BackColor = Color.White;
            resources.ApplyResources(this.shape1, "shape1");
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999f, null, null, null, null);
            this.shape1.Style = ShapeType.RoundRect;

            // ctGraph
            resources.ApplyResources(this.ctGraph, "ctGraph");
            this.ctGraph.ImageType = ImageTypes.Png;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Type = typeof(C1Chart);

            // detail
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(new ARControl[]
            {
                this.shape2,
                this.shape1,
                this.labelTitle,
                this.ctGraph,
                this.fldAvgTidalVolume,
                this.label2,
                this.labelHighTidalVolume,
                this.textHighTidalVolume,
                this.labelLowTidalVolume,
                this.textLowTidalVolume
            });
            this.detail.Height = 1.8f;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";

            // ExhaledTidalVolumeReport
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0f;
            this.PageSettings.Margins.Left = 0f;
            this.PageSettings.Margins.Right = 0f;
            this.PageSettings.Margins.Top = 0f;
            this.PageSettings.PaperHeight = 11f;
            this.PageSettings.PaperWidth = 8.5f;
            this.PrintWidth = 7.5f;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new EventHandler(this.ExhaledTidalVolumeReport_ReportStart);
            ((ISupportInitialize)this.labelTitle).EndInit();
            ((ISupportInitialize)this.fldAvgTidalVolume).EndInit();
            ((ISupportInitialize)this.label2).EndInit();
            ((ISupportInitialize)this.labelHighTidalVolume).EndInit();
            ((ISupportInitialize)this.textHighTidalVolume).EndInit();
            ((ISupportInitialize)this.labelLowTidalVolume).EndInit();
            ((ISupportInitialize)this.textLowTidalVolume).EndInit();
            ((ISupportInitialize)this.ctGraph).EndInit();
            ((ISupportInitialize)this).EndInit();
        }
    }
}

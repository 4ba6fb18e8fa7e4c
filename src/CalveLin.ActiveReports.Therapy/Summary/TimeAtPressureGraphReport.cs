/*
 * Renders a one-section report with a title, a date range and a C1Chart that plots cumulative
 * hours of use against pressure. The public constructor stores a TimeAtPressureGraphReportLogic.
 * When the report starts, the hosted chart is fetched, filled with the series the logic has
 * prepared, and then configured, and the title and dates are copied from the same logic. Group0
 * receives the cumulative pressure curves and their vertical 90% markers. Group1 receives
 * horizontal percentage-of-time lines, which are labelled on the right-hand axis.
 */
namespace CalveLin.ActiveReports.Therapy.Summary
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using Common.Workarounds;
    using Properties;
    using GrapeCity.ActiveReports;
    using GrapeCity.ActiveReports.SectionReportModel;
    using global::C1.Win.C1Chart;

    /// <summary>
    /// Define the time at pressure graph report.
    /// </summary>
    internal class TimeAtPressureGraphReport : SectionReport
    {
        /// <summary>
        /// The logic of this report.
        /// </summary>
        private TimeAtPressureGraphReportLogic reportLogic;

        /// <summary>
        /// The chart hosted by the graph control.
        /// </summary>
        private C1Chart chart;

        #region Constructor / Destructor / Initialize

        /// <summary>
        /// Initializes runtime fields and objects.
        /// </summary>
        private TimeAtPressureGraphReport()
        {
            // Creates the section controls and wires ReportStart; it must run before anything
            // reads shape2 or ctGraph.
            this.InitializeComponent();

            // Runs after InitializeComponent, so it replaces the White background that the
            // designer code gives the rounded rectangle.
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Purple;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeAtPressureGraphReport"/> class.
        /// </summary>
        /// <param name="logic">The logic for this Report.</param>
        public TimeAtPressureGraphReport(TimeAtPressureGraphReportLogic logic)
            : this()
        {
            // ReportStart, PopulateChart and FormatChart all dereference this field, so the report
            // has to be built through this constructor before it is run.
            this.reportLogic = logic;
        }

        /// <summary>
        /// Properly dispose of the objects managed by this report.
        /// </summary>
        /// <param name="disposing">True if we are explicity disposing, false if the GC is doing it via finalization.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed members are released only on explicit disposal; on finalization just the
            // base class runs.
            if (disposing)
            {
                // AR 3.0 workaround, clean up custom control
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);
                if (this.components != null)
                {
                    this.components.Dispose();
                }

                // Drops the reference taken from ctGraph.Control in ReportStart; this method does
                // not dispose the chart object itself.
                this.chart = null;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Event that is triggered when the report is getting ready to begin rendering.
        /// </summary>
        /// <param name="sender"> The object firing the event.</param>
        /// <param name="e"> The arguments for the event.</param>
        private void TimeAtPressureGraphReport_ReportStart(object sender, EventArgs e)
        {
            // The cast holds because InitializeComponent sets ctGraph.Type to C1Chart.
            this.chart = (C1Chart)this.ctGraph.Control;
            // Population comes first, so the AxisY2 value labels it registers are in place when
            // FormatChart switches that axis to ValueLabels annotation.
            this.PopulateChart();
            this.FormatChart();

            this.labelTitle.Text = this.reportLogic.ReportTitle;

            // Format report date fields
            this.fldDateRange.Text = this.reportLogic.StartDate.ToShortDateString() + " - " + this.reportLogic.EndDate.ToShortDateString();
        }

        #endregion

        #region Private Helpers
        /// <summary>
        /// Set the cosmetic properties of the chart.
        /// </summary>
        private void FormatChart()
        {
            this.chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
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
            this.chart.ChartGroups.Group0.Name = "HoursOfUse";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;
            this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group1.Name = "PercentOfTime";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = true;
            this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.NumericGeneral;
            this.chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
            this.chart.ChartArea.AxisX.AnnotationRotation = 0;
            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.AutoMax = false;
            // If every sample had one pressure, the logic has already widened the range by one on
            // each side (10 becomes 9..11), so the two limits are never equal.
            this.chart.ChartArea.AxisX.Max = this.reportLogic.MaximumPressure;
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.Min = this.reportLogic.MinimumPressure;
            this.chart.ChartArea.AxisX.AutoMinor = false;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            // Putting the origin at the minimum pressure makes the Y axis cross at the left edge
            // rather than at pressure zero.
            this.chart.ChartArea.AxisX.Origin = this.chart.ChartArea.AxisX.Min;
            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = false;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            // Inserts the pressure unit text into the resource format string for the axis title.
            this.chart.ChartArea.AxisX.Text = string.Format(Resources.PressureGraphLabel, this.reportLogic.GetUnitofPressure(this.reportLogic.UnitOfPressure));
            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.Both;
            this.chart.ChartArea.AxisX.TickMajor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            // One major tick per whole pressure unit.
            this.chart.ChartArea.AxisX.UnitMajor = 1;
            this.chart.ChartArea.AxisX.UnitMinor = 0.5;
            this.chart.ChartArea.AxisX.Visible = true;            
            this.chart.ChartArea.AxisY.AnnoFormat = FormatEnum.NumericGeneral;
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.Values;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            this.chart.ChartArea.AxisY.AutoMajor = false;
            this.chart.ChartArea.AxisY.AutoMax = false;

            // Totals under two hours use quarter-hour steps; longer totals use whole hours.
            if (this.reportLogic.TotalDuration.TotalHours < 2)
            {
                // Rounds down to a quarter hour and adds one, so Max always lies above the total,
                // even on an exact boundary: 1.3 h gives 1.3 − 0.05 + 0.25 = 1.5, 1.5 h gives
                // 1.75, and 0 h gives 0.25.
                this.chart.ChartArea.AxisY.Max = this.reportLogic.TotalDuration.TotalHours - (this.reportLogic.TotalDuration.TotalHours % .25) + .25;
                this.chart.ChartArea.AxisY.UnitMajor = .5;
                this.chart.ChartArea.AxisY.UnitMinor = .25;
            }
            else
            {
                // Same rounding with whole hours: 7.4 h gives 8, and 7.0 h also gives 8.
                this.chart.ChartArea.AxisY.Max = this.reportLogic.TotalDuration.TotalHours - (this.reportLogic.TotalDuration.TotalHours % 1) + 1;
                this.chart.ChartArea.AxisY.UnitMajor = 1;
                this.chart.ChartArea.AxisY.UnitMinor = .5;
            }

            // Limits the left axis to about five major intervals. Only the whole-hour branch can
            // reach this, since the quarter-hour branch tops out at a Max of 2.0, which is four
            // half-hour steps. For 37.4 h, Max is 38, (int)(38/5) is 7, and the remainder of 3
            // raises it to 8, giving ticks at 0, 8, …, 32.
            if (this.chart.ChartArea.AxisY.Max / this.chart.ChartArea.AxisY.UnitMajor > 5)
            {
                this.chart.ChartArea.AxisY.UnitMajor = (int)(this.chart.ChartArea.AxisY.Max / 5);
                if (this.chart.ChartArea.AxisY.Max % this.chart.ChartArea.AxisY.UnitMajor > 0)
                {
                    this.chart.ChartArea.AxisY.UnitMajor += 1;
                }
            }

            // The hours scale starts at zero with its origin at zero, matching the two-point 90%
            // markers, which start at Y = 0.
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;
            this.chart.ChartArea.AxisY.AutoMinor = true;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.Origin = 0;

            this.chart.ChartArea.AxisY.Compass = CompassEnum.West;
            this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Wide;
            this.chart.ChartArea.AxisY.GridMajor.Visible = false;
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY.Text = Resources.TimeAtPressureGraph_YAxisLabel;
            this.chart.ChartArea.AxisY.Thickness = 1;
            this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.Both;
            this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.Visible = true;
            // The right axis shows only the text labels registered in PopulateChart, not numbers.
            this.chart.ChartArea.AxisY2.AnnoFormat = FormatEnum.Verbose;
            this.chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY2.AnnotationRotation = 0;
            this.chart.ChartArea.AxisY2.AutoMajor = false;
            this.chart.ChartArea.AxisY2.AutoMax = false;
            // Copies the final left Max, so the percentage lines, whose Y values are in hours,
            // meet their right-hand labels at the same heights as on the hours scale.
            this.chart.ChartArea.AxisY2.Max = this.chart.ChartArea.AxisY.Max;
            this.chart.ChartArea.AxisY2.AutoMin = false;
            this.chart.ChartArea.AxisY2.Min = 0;
            this.chart.ChartArea.AxisY2.AutoMinor = false;
            this.chart.ChartArea.AxisY2.AutoOrigin = false;
            this.chart.ChartArea.AxisY2.Origin = 0;
            this.chart.ChartArea.AxisY2.Compass = CompassEnum.East;
            this.chart.ChartArea.AxisY2.GridMajor.Pattern = LinePatternEnum.Wide;
            this.chart.ChartArea.AxisY2.GridMajor.Visible = false;
            this.chart.ChartArea.AxisY2.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY2.Text = Resources.TimeAtPressureGraph_Y2AxisLabel;
            this.chart.ChartArea.AxisY2.Rotation = RotationEnum.Rotate270;
            this.chart.ChartArea.AxisY2.Thickness = 1;
            this.chart.ChartArea.AxisY2.TickLabels = TickLabelsEnum.Both;
            this.chart.ChartArea.AxisY2.TickMajor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY2.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisY2.Visible = true;            
            // Only the CPAP, IPAP and EPAP curves set LegendEntry, so the legend lists just those.
            this.chart.Legend.Visible = true;
            this.chart.Legend.Compass = CompassEnum.North;
            this.chart.Legend.Style.HorizontalAlignment = AlignHorzEnum.Near;
        }

        /// <summary>
        /// Populate the chart with data.
        /// </summary>
        private void PopulateChart()
        {
            // Emptying both groups first means the chart holds only the series added below.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
            // The chart treats points equal to the Hole value as missing; both groups use −1.
            this.chart.ChartGroups.Group0.ChartData.Hole = -1;
            this.chart.ChartGroups.Group1.ChartData.Hole = -1;
            // The logic's constructors always create this dictionary, and only its Dispose sets it
            // to null; in that case the chart is left empty.
            if (this.reportLogic.ChartData != null)
            {
                foreach (ChartDataSeries series in this.reportLogic.ChartData.Values)
                {
                    // The cases match the keys the logic builds: the pressure type names, those
                    // names plus "_90%", and the percent strings that
                    // CreatePercentOfTimeDataSeries formats with "##%".
                    switch (series.Label)
                    {
                        // Each curve pairs a pressure with the running total of hours, accumulated
                        // in the histogram's key order.
                        case "CPAP":
                        case "IPAP":
                            // The observed Pressures
                            series.LegendEntry = true;
                            series.LineStyle.Color = Color.Red;
                            series.LineStyle.Pattern = LinePatternEnum.Solid;
                            series.LineStyle.Thickness = 1;
                            series.SymbolStyle.Shape = SymbolShapeEnum.HoolowSquare;
                            series.SymbolStyle.Color = Color.Red;
                            this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                            break;
                        // A two-point vertical line at the pressure where the running total first
                        // reached 90% of the total duration, drawn from 0 up to that running
                        // total.
                        case "CPAP_90%":
                        case "IPAP_90%":
                            // 90% Percentile Line for Pressure Data
                            series.LegendEntry = false;
                            series.LineStyle.Color = Color.Red;
                            series.LineStyle.Pattern = LinePatternEnum.Solid;
                            series.LineStyle.Thickness = 1;
                            series.SymbolStyle.Shape = SymbolShapeEnum.None;
                            this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                            break;
                        // EPAP appears only in the two-histogram (bi-level) case and is drawn in
                        // blue beside the red IPAP curve.
                        case "EPAP":
                            // The Observed EPAP Pressure
                            series.LegendEntry = true;
                            series.LineStyle.Color = Color.Blue;
                            series.LineStyle.Pattern = LinePatternEnum.Solid;
                            series.LineStyle.Thickness = 1;
                            series.SymbolStyle.Shape = SymbolShapeEnum.HoolowSquare;
                            series.SymbolStyle.Color = Color.Blue;
                            this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                            break;
                        case "EPAP_90%":
                            // 90% Percentile Line for the EPAP Data
                            series.LegendEntry = false;
                            series.LineStyle.Color = Color.Blue;
                            series.LineStyle.Pattern = LinePatternEnum.Solid;
                            series.LineStyle.Thickness = 1;
                            series.SymbolStyle.Shape = SymbolShapeEnum.None;
                            this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                            break;
                        // A horizontal line from the minimum to the maximum pressure at 90% of the
                        // total hours. Y[0] is that height, so for an 8 h total the "90%" label
                        // lands at 7.2 on the right axis.
                        case "90%":
                            // 90% Time Percentile
                            series.LegendEntry = false;
                            series.LineStyle.Color = Color.DarkGreen;
                            series.LineStyle.Pattern = LinePatternEnum.Solid;
                            series.LineStyle.Thickness = 1;
                            series.SymbolStyle.Shape = SymbolShapeEnum.None;
                            this.chart.ChartArea.AxisY2.ValueLabels.Add(series.Y[0], series.Label);
                            this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(series);
                            break;
                        // The other four lines are dashed gray; for an 8 h total their labels sit
                        // at 5.6, 4.0, 2.4 and 0.8.
                        case "70%":
                        case "50%":
                        case "30%":
                        case "10%":
                            // 70,50,30,10% Time Markers
                            series.LegendEntry = false;
                            series.LineStyle.Color = Color.Gray;
                            series.LineStyle.Pattern = LinePatternEnum.Dash;
                            series.LineStyle.Thickness = 1;
                            series.SymbolStyle.Shape = SymbolShapeEnum.None;
                            this.chart.ChartArea.AxisY2.ValueLabels.Add(series.Y[0], series.Label);
                            this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(series);
                            break;
                        // Any label not listed above is not added to the chart.
                        default:
                            break;
                    }
                }
            }
        }
        #endregion

        #region ActiveReport Designer generated code

        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private System.ComponentModel.Container components;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox fldDateRange;
        /// <summary>
        /// Hosts the C1Chart instance that ReportStart reads into the chart field.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        /// <summary>
        /// Rounded-rectangle panel sized to the detail section; the constructor replaces its
        /// designer color.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeAtPressureGraphReport));
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldDateRange = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)this.labelTitle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.fldDateRange).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ctGraph).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();

            // labelTitle
            this.labelTitle.Border.BottomColor = System.Drawing.Color.Black;
            this.labelTitle.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelTitle.Border.LeftColor = System.Drawing.Color.Black;
            this.labelTitle.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelTitle.Border.RightColor = System.Drawing.Color.Black;
            this.labelTitle.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelTitle.Border.TopColor = System.Drawing.Color.Black;
            this.labelTitle.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Height = 0.17F;
            this.labelTitle.HyperLink = null;
            this.labelTitle.Left = 0.07F;
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Top = 0.02F;
            this.labelTitle.Width = 5.88F;

            // fldDateRange
            this.fldDateRange.Border.BottomColor = System.Drawing.Color.Black;
            this.fldDateRange.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldDateRange.Border.LeftColor = System.Drawing.Color.Black;
            this.fldDateRange.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldDateRange.Border.RightColor = System.Drawing.Color.Black;
            this.fldDateRange.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldDateRange.Border.TopColor = System.Drawing.Color.Black;
            this.fldDateRange.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.fldDateRange, "fldDateRange");
            this.fldDateRange.DistinctField = null;
            this.fldDateRange.Height = 0.19F;
            this.fldDateRange.Left = 0.07F;
            this.fldDateRange.MultiLine = false;
            this.fldDateRange.Name = "fldDateRange";
            this.fldDateRange.OutputFormat = resources.GetString("fldDateRange.OutputFormat");
            this.fldDateRange.SummaryGroup = null;
            this.fldDateRange.Text = null;
            this.fldDateRange.Top = 0.17F;
            this.fldDateRange.Width = 5.88F;

            // detail
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[]
            {
                this.shape2,
                this.labelTitle,
                this.fldDateRange,
                this.ctGraph
            });
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";

            // shape2
            this.shape2.BackColor = System.Drawing.Color.White;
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

            // ctGraph
            this.ctGraph.Border.BottomColor = System.Drawing.Color.Black;
            this.ctGraph.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.ctGraph.Border.LeftColor = System.Drawing.Color.Black;
            this.ctGraph.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.ctGraph.Border.RightColor = System.Drawing.Color.Black;
            this.ctGraph.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.ctGraph.Border.TopColor = System.Drawing.Color.Black;
            this.ctGraph.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.ctGraph.Height = 1.53F;
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Png;
            this.ctGraph.Left = 0.07F;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.19F;
            this.ctGraph.Type = typeof(C1Chart);
            this.ctGraph.Width = 7.37F;

            // TimeAtPressureGraphReport
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0F;
            this.PageSettings.Margins.Left = 0F;
            this.PageSettings.Margins.Right = 0F;
            this.PageSettings.Margins.Top = 0F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.TimeAtPressureGraphReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)this.labelTitle).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.fldDateRange).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ctGraph).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }

        #endregion
    }    
}

/*
 * Renders a hypopnea index trend panel as an ActiveReports section report: a rounded coloured
 * frame, a C1Chart line graph over the selected date range, and a side box showing the average
 * value, all taken from the logic object passed to the public constructor. Callers may set
 * ShowXLabels before the report runs to enlarge the section and turn on date labels, then read
 * ComponentHeight to get the resulting detail height. When the report starts, the chart control is
 * fetched and its series are loaded from the logic; only then are the axes formatted, because the
 * Y range depends on the loaded data. Dispose sends the chart control through a shared cleanup
 * routine before the designer components are released.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.ActiveReports;
using C1.Win.C1Chart;
using CalveLin.ActiveReports.Common.Workarounds;

namespace CalveLin.ActiveReports.Therapy.Trend
{
    /// <summary>
    /// Provides the capability to produce the Hypopnea Index graph.
    /// </summary>
    internal class ASV3HypopneaIndexReport : SectionReport, IComponentHeight, IGraphComponent
    {
        /// <summary>
        /// Logic for preparing the graph.
        /// </summary>
        private HypopneaIndexReportLogic reportLogic;

        /// <summary>
        /// Indicates whether or not to display labels on the x-axis.
        /// </summary>
        private bool showXTickLabels;

        /// <summary>
        /// Chart Object.
        /// </summary>
        private C1.Win.C1Chart.C1Chart chart;

        /// <summary>
        ///  Initializes a new instance of the <see cref="ASV3HypopneaIndexReport"/> class.
        /// </summary>
        private ASV3HypopneaIndexReport()
        {
            // Builds the layout. It must run before anything touches shape1, shape2, ctGraph or
            // detail, because all of them are created there.
            this.InitializeComponent();

            // Replaces the fixed colour set in the layout with the shared palette blue.
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Blue;
        }

        /// <summary>
        /// Initializes a new instance of the ASV3HypopneaIndexReport class.
        /// </summary>
        /// <param name="logic">The logic</param>
        public ASV3HypopneaIndexReport(HypopneaIndexReportLogic logic) : this()
        {
            // The logic supplies the selection dates, the chart series and the average. It is read
            // only at ReportStart and in the methods called from there, so a null logic fails when
            // the report starts rather than here.
            this.reportLogic = logic;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to display x labels.
        /// </summary>
        public bool ShowXLabels
        {
            get
            {
                return this.showXTickLabels;
            }

            set
            {
                // FormatChart reads this field at ReportStart, so the property must be set before
                // the report runs for date labels to appear.
                this.showXTickLabels = value;

                // Sizes change only on a true assignment. A false assignment stores the flag and
                // leaves every height untouched.
                if (this.showXTickLabels)
                {
                    // Increasing height to allow title to be displayed vertically.
                    this.shape1.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape1.Height);
                    this.shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape2.Height);
                    this.shape2.RoundingRadius *= 0.75f;
                    this.ctGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.ctGraph.Height);
                    // Detail is the height ComponentHeight returns, so growing it here is what
                    // lets callers that lay out panels see the enlarged size.
                    this.detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.detail.Height);
                }
            }
        }

        /// <summary>
        /// Gets the number of centimeters set aside for the Hypopnea Index section.
        /// </summary>
        public float ComponentHeight
        {
            get
            {
                // Includes any growth applied by ShowXLabels, so read it after that property is
                // set.
                return this.detail.Height;
            }
        }

        /// <summary>
        /// This method is called when the report initiates.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        private void HypopneaIndexReport_ReportStart(object sender, EventArgs e)
        {
            // ctGraph is declared with the C1Chart type in InitializeComponent, so its hosted
            // control can be cast directly. The chart field is usable only from this point on.
            this.chart = (C1.Win.C1Chart.C1Chart)this.ctGraph.Control;
            // Population must come before formatting, because FormatChart reads Group0's MaxY to
            // size the Y axis.
            this.PopulateChart();
            this.FormatChart();

            // The average comes straight from the logic and is not derived from the chart series.
            this.textAverageHypopneaIndex.Value = this.reportLogic.AverageHypopneaIndex;
        }

        /// <summary>
        /// Formats the graph.
        /// </summary>
        private void FormatChart()
        {
            // Seven is the point size of both chart fonts. XAXIS_BASELINE_UNITS, 2, is the
            // starting Y step and the divisor for the minor step on both axes.
            const int SIZE_OF_BASELINE_DATE_BLOCKS = 7;
            const int MAXIMUM_LABELS_ON_XAXIS = 15;
            const int XAXIS_BASELINE_UNITS = 2;
            // This is a number of hours added beyond each end of the selection, so the first and
            // last days sit inside the plot rather than on its edges.
            const int XAXIS_LABEL_BACK_SHIFT = 18;
            const int MINIMUM_Y_AXIS_HEIGHT = 5;
            const int MAXIMUM_Y_AXIS_LABELS = 5;

            this.chart.AutoScaleMode = AutoScaleMode.None;
            this.chart.BackColor = Color.White;
            this.chart.BorderStyle = BorderStyle.None;
            this.chart.Font = new Font("Verdana", SIZE_OF_BASELINE_DATE_BLOCKS, FontStyle.Regular);
            this.chart.UseAntiAliasedText = true;
            this.chart.UseAntiAliasedGraphics = false;
            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;
            // Zero margins let the plot area fill the whole control.
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            this.chart.ChartArea.Inverted = false;

            /// Group 0 is for the AHI data.
            this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group0.Name = "HypopneaIndexData";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;

            /// Group1 is not actually used, but must exist to prevent an error message about missing data fields when the chart is rendered.
            this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group1.Name = "NotUsed";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = false;

            // Format the X-axis.
            int selectionTime = (int)(this.reportLogic.SelectionEndDate.ToOADate() - this.reportLogic.SelectionStartDate.ToOADate() + 1.0);
            // selectionTime counts the selected days inclusively. OLE Automation dates are
            // measured in days, so a start and end 30 days apart give 31. Major ticks start at one
            // per day.
            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.UnitMajor = 1.0;
            // When there would be more than 15 ticks, the step becomes the ceiling of days / 15.
            // For 31 days, 31 / 15 is 2 by integer division and 31 % 2 leaves 1, so the step rises
            // to 3 and about 11 ticks are drawn. Selections of 15 days or fewer keep one tick per
            // day.
            if ((selectionTime / this.chart.ChartArea.AxisX.UnitMajor) > MAXIMUM_LABELS_ON_XAXIS)
            {
                this.chart.ChartArea.AxisX.UnitMajor = selectionTime / MAXIMUM_LABELS_ON_XAXIS;
                if ((selectionTime % this.chart.ChartArea.AxisX.UnitMajor) > 0)
                {
                    this.chart.ChartArea.AxisX.UnitMajor++;
                }
            }

            // Max and Min are widened by 18 hours each, which is 0.75 of an axis unit of padding
            // at each end.
            this.chart.ChartArea.AxisX.AutoMax = false;
            this.chart.ChartArea.AxisX.Max = this.reportLogic.SelectionEndDate.AddHours(XAXIS_LABEL_BACK_SHIFT).ToOADate();
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.Min = this.reportLogic.SelectionStartDate.AddHours(-XAXIS_LABEL_BACK_SHIFT).ToOADate();
            this.chart.ChartArea.AxisX.AutoMinor = false;
            // The minor step is half the major step, but minor ticks and grid lines are hidden on
            // this axis.
            this.chart.ChartArea.AxisX.UnitMinor = this.chart.ChartArea.AxisX.UnitMajor / XAXIS_BASELINE_UNITS;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            // An origin at the padded minimum puts the Y axis at the left edge of the plot.
            this.chart.ChartArea.AxisX.Origin = this.chart.ChartArea.AxisX.Min;
            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Text = string.Empty;
            this.chart.ChartArea.AxisX.Thickness = 1;
            // Date labels are off by default and are turned on below only when ShowXLabels was
            // set.
            this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.None;
            this.chart.ChartArea.AxisX.TickMajor = TickMarksEnum.Inside;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisX.Visible = true;

            // If user wants to see the dates, add them.
            if (this.showXTickLabels)
            {
                // Tick positions are OLE dates, so the DateShort format turns each tick value back
                // into a calendar date.
                this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextToAxis;
                this.chart.ChartArea.AxisX.Alignment = StringAlignment.Far;
                this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.DateShort;
                this.chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
                this.chart.ChartArea.AxisX.AnnotationRotation = -60; // http://www.componentone.com/SuperProducts/WinForms/SampleExplorer/?type=C1Chart#ctl00_body_uxSamples_63 
            }

            // Format the Y axis.
            int maxExpected = (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 2 < MINIMUM_Y_AXIS_HEIGHT ? MINIMUM_Y_AXIS_HEIGHT : (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 2;
            // maxExpected is the truncated largest Y value plus 2, with a floor of 5. A MaxY of
            // 3.7 gives 5, and a MaxY of 23.4 gives 25.
            this.chart.ChartArea.AxisY.AutoMajor = false;
            this.chart.ChartArea.AxisY.UnitMajor = XAXIS_BASELINE_UNITS;

            // Starting from a step of 2, the step is raised to the ceiling of maxExpected / 5 when
            // a step of 2 would give more than 5 intervals. For 25, 25 / 2 exceeds 5, so the step
            // is 25 / 5 = 5 with no remainder. For 29, the step is 5 plus 1 for the remainder,
            // giving 6.
            if ((maxExpected / this.chart.ChartArea.AxisY.UnitMajor) > MAXIMUM_Y_AXIS_LABELS)
            {
                this.chart.ChartArea.AxisY.UnitMajor = maxExpected / MAXIMUM_Y_AXIS_LABELS;
                if ((maxExpected % this.chart.ChartArea.AxisY.UnitMajor) > 0)
                {
                    this.chart.ChartArea.AxisY.UnitMajor++;
                }
            }

            this.chart.ChartArea.AxisY.AutoMax = false;
            // Min is fixed at 0 so the axis always starts at zero, and the origin sits on the
            // bottom edge.
            this.chart.ChartArea.AxisY.Max = maxExpected;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;
            this.chart.ChartArea.AxisY.AutoMinor = false;
            // The minor step is half the major step, so inside minor ticks fall midway between
            // labelled values; a step of 5 puts them at 2.5, 7.5 and so on.
            this.chart.ChartArea.AxisY.UnitMinor = this.chart.ChartArea.AxisY.UnitMajor / XAXIS_BASELINE_UNITS;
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
            // ValueLabels mode shows only the labels added in the loop below, with no automatic
            // annotation.
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            // Courier New is fixed width, so the space-padded labels built below line up on their
            // right edge.
            this.chart.ChartArea.AxisY.Font = new Font("Courier New", SIZE_OF_BASELINE_DATE_BLOCKS, FontStyle.Regular); // http://www.componentone.com/SuperProducts/WinForms/SampleExplorer/?type=C1Chart#ctl00_body_uxSamples_55
            // Adds one label per major step from 0 through Max inclusive. The step is always a
            // whole number of at least 2, so the cast to int is exact and the loop always
            // advances. For a Max of 25 and a step of 5, the labels are 0, 5, 10, 15, 20 and 25.
            for (int i = 0; i <= this.chart.ChartArea.AxisY.Max; i += (int)this.chart.ChartArea.AxisY.UnitMajor)
            {
                // The text is three leading spaces followed by the number, and the last four
                // characters are kept. 0 becomes three spaces and 0, and 25 becomes two spaces and
                // 25, so every label of up to four digits is four characters wide.
                var theText = String.Format("   {0}", i);
                this.chart.ChartArea.AxisY.ValueLabels.Add(i, theText.Substring(theText.Length - 4)); // Minimize label size by aggressively trimming unnecessary pad.
            }

            this.chart.Legend.Compass = CompassEnum.North;
            this.chart.Legend.Style.HorizontalAlignment = AlignHorzEnum.Center;
            // The legend is positioned but hidden, and each series also opts out of a legend entry
            // in PopulateChart.
            this.chart.Legend.Visible = false;
        }

        /// <summary>
        /// Puts the data into the chart.  This code must exist outside of dataset/table population code as the chart's content in these datafields triggers an ActiveReports 3 bug in this context.
        /// </summary>
        private void PopulateChart()
        {
            // Both lists are cleared first, so the chart holds only the series supplied by the
            // logic and nothing left over from the layout or an earlier start.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
            // Hole sets the value that C1Chart treats as a missing point. With -1, any data point
            // equal to -1 leaves a gap in the line instead of being drawn.
            this.chart.ChartGroups.Group0.ChartData.Hole = -1;
            this.chart.ChartGroups.Group1.ChartData.Hole = -1; // Not strictly necessary (as group1 is hidden), but not setting this member creates faint squiggly lines where the lines would otherwise appear underneath the legends.  Strange, but true and harmless.
            // With no data both groups stay empty, and FormatChart then sizes the Y axis from the
            // empty chart's MaxY, subject to the floor of 5.
            if (this.reportLogic.ChartData != null)
            {
                // Every series gets the same thin dark violet line, with no symbols and no legend
                // entry, before joining Group0, the only visible group.
                foreach (ChartDataSeries oneSeries in this.reportLogic.ChartData.Values)
                {
                    oneSeries.LineStyle.Color = Color.DarkViolet;
                    oneSeries.LineStyle.Thickness = 1;
                    oneSeries.LegendEntry = false;
                    oneSeries.SymbolStyle.Shape = SymbolShapeEnum.None;
                    this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(oneSeries);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only when disposing. The chart control goes through the shared
            // cleanup routine before the components, and the base class is disposed in every case.
            if (disposing)
            {
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);

                // InitializeComponent never assigns components, so it can be null here.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout per ActiveReports 3 requirements.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ASV3HypopneaIndexReport));
            this.labelAverageHypopneaIndex = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAverageHypopneaIndex = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageHypopneaIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageHypopneaIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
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
            this.labelTitle});
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(147, 186, 223);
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
            // ASV3HypopneaIndexReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight:" +
                        " normal; font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style:" +
                        " italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.HypopneaIndexReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageHypopneaIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageHypopneaIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        /// <summary>
        /// Detail report section as prescribed by ActiveReports design tools.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;

        /// <summary>
        /// Report container as prescribed by ActiveReports design tools.
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// Label called average hypopnea index, which is the tag above the computed value of this fact.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelAverageHypopneaIndex;

        /// <summary>
        /// Average hypopnea index value.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAverageHypopneaIndex;

        /// <summary>
        /// Graph title.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        
        /// <summary>
        /// Graph control.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;

        /// <summary>
        /// Report shape based on Microsoft's RoundRect.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;

        /// <summary>
        /// Report shape based on Microsoft's RoundRect.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;
    }
}

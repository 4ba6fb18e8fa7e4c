/*
 * Renders one chart section of a therapy report: a rounded orange panel holding a line chart of
 * daily leak statistics supplied by a LeakReportLogic. The constructors build the designer layout
 * and, when x labels are requested, enlarge the panel, chart and section before the report runs.
 * At ReportStart the hosted C1Chart is fetched, filled with the logic's series and then formatted,
 * with the x range taken from the logic's date selection and the y range from the largest plotted
 * value. ComponentHeight exposes the resulting section height.
 */
using System;
using System.Linq;
using System.Resources;

using C1.Win.C1Chart;

using GrapeCity.ActiveReports.SectionReportModel;

using CalveLin.ActiveReports.Common;
using CalveLin.ActiveReports.Common.Workarounds;

namespace CalveLin.ActiveReports.Therapy.HeaderPage
{
    partial class LeakReport : GrapeCity.ActiveReports.SectionReport, IComponentHeight, IGraphComponent
    {
        #region members

        /// <summary>
        /// Only the public constructor sets this; FormatChart and PopulateChart dereference it
        /// without a null check.
        /// </summary>
        private LeakReportLogic reportLogic = null;
        /// <summary>
        /// Null until ReportStart takes it from ctGraph, so FormatChart and PopulateChart can only
        /// run after that assignment.
        /// </summary>
        private C1Chart   chart;
        private bool showXTickLabels;

        #endregion

        #region constructor

        /// <summary>
        /// This constructor is used to support the graphical designer 
        /// and is not intended to be used directly in code.
        /// </summary>
        private LeakReport()
        {
            InitializeComponent();

            // Runs for both constructors, so the panel color comes from the shared palette rather
            // than the designer value.
            this.shape2.BackColor = (TemplatedTherapyDataReport.Palette.Orange);
        }

        /// <summary>
        /// Chains to the private constructor first so the controls exist before the ShowXLabels
        /// setter resizes them.
        /// </summary>
        public LeakReport(LeakReportLogic logic, bool showXLabels)
            : this()
        {
            this.reportLogic = logic;
            this.ShowXLabels = showXLabels;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets whether the tick labels are visible on the x-axis. This should 
        /// be visible if this report appears at the bottom of the pagination of reports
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

                // Each assignment of true grows the panel, chart and section again and scales the
                // corner radius by another 0.75 (10 becomes 7.5); assigning false leaves earlier
                // changes in place.
                if (this.showXTickLabels)
                {
                    this.shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape2.Height);
                    this.shape2.RoundingRadius *= (0.75f);
                    this.ctGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.ctGraph.Height);
                    this.detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.detail.Height);
                }
            }
        }

        #endregion

        #region IComponentHeight Members

        /// <summary>
        /// Returns the detail height, which includes any growth applied by ShowXLabels.
        /// </summary>
        public float ComponentHeight
        {
            get
            {
                return this.detail.Height;
            }
        }

        #endregion


        #region Event Handlers

        private void LeakReport_ReportStart(object sender, System.EventArgs e)
        {
            // ctGraph hosts a control of the designer-set type C1Chart; this cast fails if that
            // type changes.
            this.chart = (C1Chart)this.ctGraph.Control;

            // Populate before formatting: FormatChart sizes the y axis from Group0's MaxY, which
            // depends on the series added here.
            this.PopulateChart();
            this.FormatChart();
        }

        #endregion

        private void FormatChart()
        {
            const int ALIGNHORZ_CENTERRIGHT = 4,
                      COMPASS_NORTH = 0,
                      COMPASS_SOUTH = 1,
                      COMPASS_WEST = 3,
                      FORMAT_TIME_24HR = 8,
                      ANNO_METHOD_VALUELABELS = 1,
                      LINE_STYLE_DASH = 2,
                      CHART_TYPE_LINE = 0,
                      ANNO_METHOD_VALUES = 0;

            //==== Main Chart Properties ====//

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


            //==== Chart Groups ====//

            this.chart.ChartGroups.Group0.ChartType = (Chart2DTypeEnum)CHART_TYPE_LINE;
            this.chart.ChartGroups.Group0.Name = "LeakData";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;

            this.chart.ChartGroups.Group1.ChartType = (Chart2DTypeEnum)CHART_TYPE_LINE;
            this.chart.ChartGroups.Group1.Name = "NotUsed";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = false;


            // Inclusive day count from OLE Automation dates, truncated to int: a selection from
            // the 1st to the 30th gives 29 + 1 = 30.
            int numDays = (int)(this.reportLogic.SelectionEndDate.ToOADate() - this.reportLogic.SelectionStartDate.ToOADate() + 1);

            //==== X-Axis Properties ====//

            this.chart.ChartArea.AxisX.AutoMajor = false;
            chart.ChartArea.AxisX.UnitMajor = 1.0;
            // Above 15 days the major step becomes numDays / 15 by integer division, plus one when
            // numDays is not a multiple of it: 30 days gives 2, while 31 days gives 2, then 31 % 2
            // = 1, so 3.
            if ((double)numDays / chart.ChartArea.AxisX.UnitMajor > 15)
            {
                chart.ChartArea.AxisX.UnitMajor = (double)(numDays / 15);
                if (numDays % chart.ChartArea.AxisX.UnitMajor > 0)
                    chart.ChartArea.AxisX.UnitMajor += 1;
            }
            this.chart.ChartArea.AxisX.AutoMax = false;
            // Extends the visible range 18 hours after the last selected day and, below, 18 hours
            // before the first.
            this.chart.ChartArea.AxisX.Max = this.reportLogic.SelectionEndDate.AddHours(18).ToOADate();
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.Min = this.reportLogic.SelectionStartDate.AddHours(-18).ToOADate();
            this.chart.ChartArea.AxisX.AutoMinor = false;
            this.chart.ChartArea.AxisX.UnitMinor = this.chart.ChartArea.AxisX.UnitMajor / 2;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            this.chart.ChartArea.AxisX.Origin = this.chart.ChartArea.AxisX.Min;
            this.chart.ChartArea.AxisX.Compass = (CompassEnum)COMPASS_SOUTH;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = (LinePatternEnum)LINE_STYLE_DASH;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Text = string.Empty;
            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.TickLabels = (TickLabelsEnum)TickLabelsEnum.None;
            this.chart.ChartArea.AxisX.TickMajor = (TickMarksEnum)TickMarksEnum.Outside;
            this.chart.ChartArea.AxisX.TickMinor = (TickMarksEnum)TickMarksEnum.None;
            this.chart.ChartArea.AxisX.Visible = true;
            // Without this flag the x axis keeps its ticks and dashed grid but shows no text.
            if (this.showXTickLabels)
            {
                this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextToAxis;
                this.chart.ChartArea.AxisX.Alignment = System.Drawing.StringAlignment.Far;
                this.chart.ChartArea.AxisX.AnnoFormat = (FormatEnum)FORMAT_TIME_24HR;
                this.chart.ChartArea.AxisX.AnnoMethod = (AnnotationMethodEnum)ANNO_METHOD_VALUES;
                this.chart.ChartArea.AxisX.AnnotationRotation = -60;
            }

            //==== Y-Axis Properties ====//
            int cmH2O_Max = ((((int)this.chart.ChartGroups.Group0.ChartData.MaxY + 2) < 105) ? 105 : ((int)this.chart.ChartGroups.Group0.ChartData.MaxY + 2));

            // cmH2O_Max is at least 105, otherwise the truncated largest value plus 2: MaxY 40.7
            // gives 105, MaxY 130.4 gives 132.
            this.chart.ChartArea.AxisY.AutoMajor = false;
            chart.ChartArea.AxisY.UnitMajor = 21.0;
            // The 105 floor gives exactly five steps of 21 (105 / 21 = 5, not above 5). Larger
            // maxima use cmH2O_Max / 5 by integer division, plus one when that does not divide
            // evenly: 132 / 5 = 26, 132 % 26 = 2, so the step is 27 and labels run 0, 27, 54, 81,
            // 108.
            if (cmH2O_Max / chart.ChartArea.AxisY.UnitMajor > 5)
            {
                chart.ChartArea.AxisY.UnitMajor = (double)(cmH2O_Max / 5);
                if (cmH2O_Max % chart.ChartArea.AxisY.UnitMajor > 0)
                    chart.ChartArea.AxisY.UnitMajor += 1;
            }
            this.chart.ChartArea.AxisY.AutoMax = false;
            this.chart.ChartArea.AxisY.Max = cmH2O_Max;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;
            this.chart.ChartArea.AxisY.AutoMinor = false;
            this.chart.ChartArea.AxisY.UnitMinor = this.chart.ChartArea.AxisY.UnitMajor / 2;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.Origin = this.chart.ChartArea.AxisY.Min;
            this.chart.ChartArea.AxisY.Compass = (CompassEnum)COMPASS_WEST;
            this.chart.ChartArea.AxisY.GridMajor.Pattern = (LinePatternEnum)LINE_STYLE_DASH;
            this.chart.ChartArea.AxisY.GridMajor.Visible = true;
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY.Text = string.Empty;
            this.chart.ChartArea.AxisY.Thickness = 1;
            this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
            this.chart.ChartArea.AxisY.TickMajor = (TickMarksEnum)TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.TickMinor = (TickMarksEnum)TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.Visible = true;
            this.chart.ChartArea.AxisY.Alignment = System.Drawing.StringAlignment.Far;
            // With value labels, the y axis shows only the labels added in the loop below.
            this.chart.ChartArea.AxisY.AnnoMethod = (AnnotationMethodEnum)ANNO_METHOD_VALUELABELS;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            this.chart.ChartArea.AxisY.Font = new System.Drawing.Font("Courier New", 7F);

            // The int cast of the step is exact, because both branches above produce whole
            // numbers.
            for (int i = 0; i <= this.chart.ChartArea.AxisY.Max; i = i + (int)this.chart.ChartArea.AxisY.UnitMajor)
            {
                string tmp = string.Format("   {0}", i);
                // Left-pads with spaces and keeps the last four characters, so numbers right-align
                // in the fixed-width Courier New font: 21 becomes "   21", then "  21".
                this.chart.ChartArea.AxisY.ValueLabels.Add(i, tmp.Substring(tmp.Length - 4));	// Label length is always 4
            }

            //==== Legend Properties ====//

            this.chart.Legend.Compass = (CompassEnum)COMPASS_NORTH;
            this.chart.Legend.Style.HorizontalAlignment = (AlignHorzEnum)ALIGNHORZ_CENTERRIGHT;
            this.chart.Legend.Visible = true;
        }

        /// <summary>
        /// Every leak series goes into Group0; Group1 is only cleared here, and FormatChart hides
        /// it.
        /// </summary>
        private void PopulateChart()
        {
            // Clears all series from the chart control.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // Sets -1 as the hole value for both groups, so points with that value are treated as
            // gaps.
            this.chart.ChartGroups.Group0.ChartData.Hole = -1;
            this.chart.ChartGroups.Group1.ChartData.Hole = -1;

            if (this.reportLogic.ChartData != null)
            {
                foreach (ChartDataSeries chartDataSeries in this.reportLogic.ChartData.Values)
                {
                    // Matches on the same resource strings that LeakReportLogic uses as series
                    // labels; any label that is neither the max nor the average is drawn gray.
                    if (chartDataSeries.Label == Properties.Resources.LeakType_MaxLeak)
                    {
                        chartDataSeries.LineStyle.Color = System.Drawing.Color.Red;
                    }
                    else if (chartDataSeries.Label == Properties.Resources.LeakType_AvgLeak)
                    {
                        chartDataSeries.LineStyle.Color = System.Drawing.Color.Green;
                    }
                    else // Must be 90pctile leak
                    {
                        chartDataSeries.LineStyle.Color = System.Drawing.Color.Gray;
                    }

                    chartDataSeries.LineStyle.Thickness = 1;
                    chartDataSeries.LegendEntry = true;
                    chartDataSeries.SymbolStyle.Shape = SymbolShapeEnum.None;
                    chart.ChartGroups.Group0.ChartData.SeriesList.Add(chartDataSeries);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the hosted chart through the shared workaround before the designer
                // components and the base report are disposed.
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);

                if (this.components != null)
                    this.components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}

/*
 * Fills a six-row auto CPAP summary section from a TherapyDataReportLogic. InitializeComponent
 * lays out the title and rows through SummaryReportLayout. When the section is formatted,
 * detail_Format reads fixed statistics from the logic and writes their formatted text into the
 * value labels. Unlike the sibling summaries, it uses one statistic set for every logic and never
 * changes its title.
 */
using System;
using System.ComponentModel;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.ActiveReports.DataContainers;

namespace CalveLin.ActiveReports.Therapy.Summary
{
    /// <summary>
    /// The auto CPAP summary report section of the simple auto CPAP (XPAP6): the mean, 90%, average peak and maximum
    /// pressure, and the time spent at the maximum and at the minimum pressure.
    /// </summary>
    internal class AutoCpapSummaryReport : SectionReport
    {
        #region Local members

        /// <summary>
        /// Set only by the public constructor and dereferenced without a check when the section
        /// formats.
        /// </summary>
        private TherapyDataReportLogic reportLogic;
        private Detail detail;
        private Label lblAutoCpapSummary;
        private Line line1;
        private Label lblMeanPressure;
        private Label fldMeanPressure;
        private Line line2;
        private Label lblAvg90PctPressure;
        private Label fldAvg90PctPressure;
        private Line line3;
        private Label lblAvgPeakPressure;
        private Label fldAvgPeakPressure;
        private Line line4;
        private Label lblMaxPressure;
        private Label fldMaxPressure;
        private Line line5;
        private Label lblTimeAtMaxPressure;
        private Label fldTimeAtMaxPressure;
        private Line line6;
        private Label lblTimeAtMinPressure;
        private Label fldTimeAtMinPressure;
        private Line line7;

        #endregion

        #region Construction

        /// <summary>
        /// Builds only the layout; the public constructor chains here before storing the logic.
        /// </summary>
        private AutoCpapSummaryReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialized class with data.
        /// </summary>
        /// <param name="logic">The report logic providing the statistics.</param>
        public AutoCpapSummaryReport(TherapyDataReportLogic logic)
            : this()
        {
            reportLogic = logic;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Setting the numbers on the report.
        /// </summary>
        /// <param name="sender">The section owning the event.</param>
        /// <param name="e">Event arguments.</param>
        private void detail_Format(object sender, EventArgs e)
        {
            // The four pressure rows use fixed statistic types, each formatted with one decimal
            // place.
            fldMeanPressure.Text = reportLogic.FormatPressureValue(reportLogic.GetFloatStatistic(StatisticType.CpapMean), 1);
            fldAvg90PctPressure.Text = reportLogic.FormatPressureValue(reportLogic.GetFloatStatistic(StatisticType.CpapNintyPercent), 1);
            fldAvgPeakPressure.Text = reportLogic.FormatPressureValue(reportLogic.GetFloatStatistic(StatisticType.CpapAvePeak), 1);
            fldMaxPressure.Text = reportLogic.FormatPressureValue(reportLogic.GetFloatStatistic(StatisticType.CpapMax), 1);
            // The two time rows read TimeSpan statistics and go through FormatDuration instead of
            // the pressure format.
            fldTimeAtMaxPressure.Text = reportLogic.FormatDuration(reportLogic.GetTimeSpanStatistic(StatisticType.CpapMaxDuration));
            fldTimeAtMinPressure.Text = reportLogic.FormatDuration(reportLogic.GetTimeSpanStatistic(StatisticType.CpapMinDuration));
        }

        #endregion

        #region Active Reports generated code

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Row indices 0 to 5 follow the order that detail_Format fills. The detail height of 1.45
        /// is 0.2 more than the five-row bi-level section.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AutoCpapSummaryReport));
            this.detail = new Detail();
            this.lblAutoCpapSummary = new Label { Name = "lblAutoCpapSummary" };
            this.lblMeanPressure = new Label { Name = "lblMeanPressure" };
            this.fldMeanPressure = new Label { Name = "fldMeanPressure" };
            this.lblAvg90PctPressure = new Label { Name = "lblAvg90PctPressure" };
            this.fldAvg90PctPressure = new Label { Name = "fldAvg90PctPressure" };
            this.lblAvgPeakPressure = new Label { Name = "lblAvgPeakPressure" };
            this.fldAvgPeakPressure = new Label { Name = "fldAvgPeakPressure" };
            this.lblMaxPressure = new Label { Name = "lblMaxPressure" };
            this.fldMaxPressure = new Label { Name = "fldMaxPressure" };
            this.lblTimeAtMaxPressure = new Label { Name = "lblTimeAtMaxPressure" };
            this.fldTimeAtMaxPressure = new Label { Name = "fldTimeAtMaxPressure" };
            this.lblTimeAtMinPressure = new Label { Name = "lblTimeAtMinPressure" };
            this.fldTimeAtMinPressure = new Label { Name = "fldTimeAtMinPressure" };
            this.line1 = new Line { Name = "line1" };
            this.line2 = new Line { Name = "line2" };
            this.line3 = new Line { Name = "line3" };
            this.line4 = new Line { Name = "line4" };
            this.line5 = new Line { Name = "line5" };
            this.line6 = new Line { Name = "line6" };
            this.line7 = new Line { Name = "line7" };
            ((ISupportInitialize)(this)).BeginInit();
            SummaryReportLayout.InitializeTitle(resources, this.lblAutoCpapSummary, this.line1);
            SummaryReportLayout.InitializeRow(resources, 0, this.lblMeanPressure, this.fldMeanPressure, this.line2);
            SummaryReportLayout.InitializeRow(resources, 1, this.lblAvg90PctPressure, this.fldAvg90PctPressure, this.line3);
            SummaryReportLayout.InitializeRow(resources, 2, this.lblAvgPeakPressure, this.fldAvgPeakPressure, this.line4);
            SummaryReportLayout.InitializeRow(resources, 3, this.lblMaxPressure, this.fldMaxPressure, this.line5);
            SummaryReportLayout.InitializeRow(resources, 4, this.lblTimeAtMaxPressure, this.fldTimeAtMaxPressure, this.line6);
            SummaryReportLayout.InitializeRow(resources, 5, this.lblTimeAtMinPressure, this.fldTimeAtMinPressure, this.line7);
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(new ARControl[] {
            this.lblAutoCpapSummary, this.line1, this.lblMeanPressure, this.fldMeanPressure, this.line2,
            this.lblAvg90PctPressure, this.fldAvg90PctPressure, this.line3, this.lblAvgPeakPressure,
            this.fldAvgPeakPressure, this.line4, this.lblMaxPressure, this.fldMaxPressure, this.line5,
            this.lblTimeAtMaxPressure, this.fldTimeAtMaxPressure, this.line6, this.lblTimeAtMinPressure,
            this.fldTimeAtMinPressure, this.line7});
            this.detail.Height = 1.45F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            this.detail.Format += new EventHandler(this.detail_Format);
            // 
            // AutoCpapSummaryReport
            // 
            SummaryReportLayout.InitializeReport(this, this.detail);
            ((ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}

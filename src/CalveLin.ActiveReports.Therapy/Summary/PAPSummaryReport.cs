/*
 * Fills a six-row pressure and leak summary section from the report logic given to the
 * constructor. Construction lays out the title and rows through SummaryReportLayout, and every
 * label keeps the text applied from resources. When the detail section formats, detail_Format
 * reads the average, Cpap90 and MaxEpap pressure statistics, the average and maximum leak, and the
 * average AHI. It writes them, formatted, into the value labels.
 */
using System;
using System.ComponentModel;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.ActiveReports.DataContainers;

namespace CalveLin.ActiveReports.Therapy.Summary
{
    /// <summary>
    /// The PAP summary report section of the XPAP5 limited (FC5) device: the average, 90% and maximum pressure, the
    /// average and maximum leak, and the AHI.
    /// </summary>
    internal class PAPSummaryReport : SectionReport
    {
        #region Local members

        /// <summary>
        /// Supplies every value shown; set by the public constructor and read in detail_Format.
        /// </summary>
        private TherapyDataReportLogic reportLogic;
        private Detail detail;
        private Label lblPAPSummary;
        private Line line1;
        private Label lblAvgPressure;
        private Label fldAvgPressure;
        private Line line2;
        private Label lblAvg90PctPressure;
        private Label fldAvg90PctPressure;
        private Line line3;
        private Label lblMaxPressure;
        private Label fldMaxPressure;
        private Line line4;
        private Label lblAvgLeak;
        private Label fldAvgLeak;
        private Line line5;
        private Label lblMaxLeak;
        private Label fldMaxLeak;
        private Line line6;
        private Label lblAvgAHI;
        private Label fldAvgAHI;
        private Line line7;

        #endregion

        #region Construction

        /// <summary>
        /// Builds the controls only; the public constructor chains here so the layout exists before
        /// the logic is stored.
        /// </summary>
        private PAPSummaryReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialized class with data.
        /// </summary>
        /// <param name="logic">The report logic providing the statistics.</param>
        /// <param name="changeLabel">Whether the section title may be changed; the PAP title does not change.</param>
        public PAPSummaryReport(TherapyDataReportLogic logic, bool changeLabel)
            : this()
        {
            // Not checked for null; a null logic fails only when the detail section formats.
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
            // Pressure, leak and AHI values each pass through the logic's matching formatter, so
            // units and rounding follow the logic rather than this class.
            fldAvgPressure.Text = reportLogic.FormatPressureValue(reportLogic.GetFloatStatistic(StatisticType.AvgCPAP), 1);
            fldAvg90PctPressure.Text = reportLogic.FormatPressureValue(reportLogic.GetFloatStatistic(StatisticType.Cpap90), 1);
            fldMaxPressure.Text = reportLogic.FormatPressureValue(reportLogic.GetFloatStatistic(StatisticType.MaxEpap), 1);
            fldAvgLeak.Text = reportLogic.FormatLeakValue(reportLogic.GetFloatStatistic(StatisticType.LeakAvg), 1);
            fldMaxLeak.Text = reportLogic.FormatLeakValue(reportLogic.GetFloatStatistic(StatisticType.MaxLeak), 1);
            fldAvgAHI.Text = reportLogic.FormatAverage(reportLogic.GetFloatStatistic(StatisticType.AvgAhi), 1);
        }

        #endregion

        #region Active Reports generated code

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Six rows: row 5's rule lands at 0.2 × 7 = 1.4 inches, inside the 1.45 inch detail
        /// height. KeepTogether keeps the section on one page, and the control names key the
        /// resource lookup.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PAPSummaryReport));
            this.detail = new Detail();
            this.lblPAPSummary = new Label { Name = "lblPAPSummary" };
            this.lblAvgPressure = new Label { Name = "lblAvgPressure" };
            this.fldAvgPressure = new Label { Name = "fldAvgPressure" };
            this.lblAvg90PctPressure = new Label { Name = "lblAvg90PctPressure" };
            this.fldAvg90PctPressure = new Label { Name = "fldAvg90PctPressure" };
            this.lblMaxPressure = new Label { Name = "lblMaxPressure" };
            this.fldMaxPressure = new Label { Name = "fldMaxPressure" };
            this.lblAvgLeak = new Label { Name = "lblAvgLeak" };
            this.fldAvgLeak = new Label { Name = "fldAvgLeak" };
            this.lblMaxLeak = new Label { Name = "lblMaxLeak" };
            this.fldMaxLeak = new Label { Name = "fldMaxLeak" };
            this.lblAvgAHI = new Label { Name = "lblAvgAHI" };
            this.fldAvgAHI = new Label { Name = "fldAvgAHI" };
            this.line1 = new Line { Name = "line1" };
            this.line2 = new Line { Name = "line2" };
            this.line3 = new Line { Name = "line3" };
            this.line4 = new Line { Name = "line4" };
            this.line5 = new Line { Name = "line5" };
            this.line6 = new Line { Name = "line6" };
            this.line7 = new Line { Name = "line7" };
            ((ISupportInitialize)(this)).BeginInit();
            SummaryReportLayout.InitializeTitle(resources, this.lblPAPSummary, this.line1);
            SummaryReportLayout.InitializeRow(resources, 0, this.lblAvgPressure, this.fldAvgPressure, this.line2);
            SummaryReportLayout.InitializeRow(resources, 1, this.lblAvg90PctPressure, this.fldAvg90PctPressure, this.line3);
            SummaryReportLayout.InitializeRow(resources, 2, this.lblMaxPressure, this.fldMaxPressure, this.line4);
            SummaryReportLayout.InitializeRow(resources, 3, this.lblAvgLeak, this.fldAvgLeak, this.line5);
            SummaryReportLayout.InitializeRow(resources, 4, this.lblMaxLeak, this.fldMaxLeak, this.line6);
            SummaryReportLayout.InitializeRow(resources, 5, this.lblAvgAHI, this.fldAvgAHI, this.line7);
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(new ARControl[] {
            this.lblPAPSummary, this.line1, this.lblAvgPressure, this.fldAvgPressure, this.line2,
            this.lblAvg90PctPressure, this.fldAvg90PctPressure, this.line3, this.lblMaxPressure, this.fldMaxPressure,
            this.line4, this.lblAvgLeak, this.fldAvgLeak, this.line5, this.lblMaxLeak, this.fldMaxLeak, this.line6,
            this.lblAvgAHI, this.fldAvgAHI, this.line7});
            this.detail.Height = 1.45F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            this.detail.Format += new EventHandler(this.detail_Format);
            // 
            // PAPSummaryReport
            // 
            SummaryReportLayout.InitializeReport(this, this.detail);
            ((ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}

/*
 * Fills a one-section summary block with four values from the report logic: average,
 * 90th-percentile and maximum pressure, plus the value of StatisticType.Parameter1 in the AHI row.
 * InitializeComponent lays out a title and four label/value rows through SummaryReportLayout and
 * wires detail_Format to the detail section. Each time that section formats, detail_Format reads
 * the statistics from the logic given to the public constructor.
 */
using System;
using System.ComponentModel;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.ActiveReports.DataContainers;

namespace CalveLin.ActiveReports.Therapy.Summary
{
    /// <summary>
    /// The auto CPAP summary report section of the XPAP5 (Torch) device: the average, 90% and maximum pressure and the
    /// AHI.
    /// </summary>
    internal class TorchAutoSummaryReport : SectionReport
    {
        #region Local members

        /// <summary>
        /// Set only by the public constructor. detail_Format dereferences it, so an instance built
        /// through the private constructor alone has no logic to read.
        /// </summary>
        private TherapyDataReportLogic reportLogic;
        private Detail detail;
        private Label lblTorchAutoSummary;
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
        private Label lblAvgAHI;
        private Label fldAvgAHI;
        private Line line5;

        #endregion

        #region Construction

        private TorchAutoSummaryReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialized class with data.
        /// </summary>
        /// <param name="logic">The report logic providing the statistics.</param>
        /// <param name="changeLabel">Whether the section title may be changed; the Torch title does not change.</param>
        public TorchAutoSummaryReport(TherapyDataReportLogic logic, bool changeLabel)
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
            // Each row fetches its statistic and formats it in the same step, so the text reflects
            // the logic's state when the section formats, not when the report was built.
            fldAvgPressure.Text = reportLogic.FormatPressureValue(reportLogic.GetFloatStatistic(StatisticType.PressureAverage), 1);
            fldAvg90PctPressure.Text = reportLogic.FormatPressureValue(reportLogic.GetFloatStatistic(StatisticType.PressureP90), 1);
            fldMaxPressure.Text = reportLogic.FormatPressureValue(reportLogic.GetFloatStatistic(StatisticType.PressureMaxMax), 1);
            // The AHI row reads StatisticType.Parameter1 and goes through FormatAverage, while the
            // three pressure rows above use FormatPressureValue.
            fldAvgAHI.Text = reportLogic.FormatAverage(reportLogic.GetFloatStatistic(StatisticType.Parameter1), 1);
        }

        #endregion

        #region Active Reports generated code

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows 0 to 3 go to SummaryReportLayout.InitializeRow in display order. With KeepTogether
        /// and a detail height of 1.05, the title and the four rows print as one block, and
        /// CanShrink lets the block shrink.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TorchAutoSummaryReport));
            this.detail = new Detail();
            this.lblTorchAutoSummary = new Label { Name = "lblTorchAutoSummary" };
            this.lblAvgPressure = new Label { Name = "lblAvgPressure" };
            this.fldAvgPressure = new Label { Name = "fldAvgPressure" };
            this.lblAvg90PctPressure = new Label { Name = "lblAvg90PctPressure" };
            this.fldAvg90PctPressure = new Label { Name = "fldAvg90PctPressure" };
            this.lblMaxPressure = new Label { Name = "lblMaxPressure" };
            this.fldMaxPressure = new Label { Name = "fldMaxPressure" };
            this.lblAvgAHI = new Label { Name = "lblAvgAHI" };
            this.fldAvgAHI = new Label { Name = "fldAvgAHI" };
            this.line1 = new Line { Name = "line1" };
            this.line2 = new Line { Name = "line2" };
            this.line3 = new Line { Name = "line3" };
            this.line4 = new Line { Name = "line4" };
            this.line5 = new Line { Name = "line5" };
            ((ISupportInitialize)(this)).BeginInit();
            SummaryReportLayout.InitializeTitle(resources, this.lblTorchAutoSummary, this.line1);
            SummaryReportLayout.InitializeRow(resources, 0, this.lblAvgPressure, this.fldAvgPressure, this.line2);
            SummaryReportLayout.InitializeRow(resources, 1, this.lblAvg90PctPressure, this.fldAvg90PctPressure, this.line3);
            SummaryReportLayout.InitializeRow(resources, 2, this.lblMaxPressure, this.fldMaxPressure, this.line4);
            SummaryReportLayout.InitializeRow(resources, 3, this.lblAvgAHI, this.fldAvgAHI, this.line5);
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(new ARControl[] {
            this.lblTorchAutoSummary, this.line1, this.lblAvgPressure, this.fldAvgPressure, this.line2,
            this.lblAvg90PctPressure, this.fldAvg90PctPressure, this.line3, this.lblMaxPressure, this.fldMaxPressure,
            this.line4, this.lblAvgAHI, this.fldAvgAHI, this.line5});
            this.detail.Height = 1.05F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            this.detail.Format += new EventHandler(this.detail_Format);
            // 
            // TorchAutoSummaryReport
            // 
            SummaryReportLayout.InitializeReport(this, this.detail);
            ((ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}

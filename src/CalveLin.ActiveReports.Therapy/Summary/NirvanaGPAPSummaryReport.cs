/*
 * Fills a short pressure summary section from the report logic given to the constructor.
 * Construction lays out a title and five label-value rows through SummaryReportLayout. When the
 * detail section formats, detail_Format writes the set and mean pressure, the time in apnea and in
 * large leak, and the AHI into the value labels. For a CPAP-check logic the title is rebuilt from
 * resource strings; otherwise it keeps its designer text.
 */
using System;
using System.ComponentModel;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.Properties;

namespace CalveLin.ActiveReports.Therapy.Summary
{
    /// <summary>
    /// The summary report section of Nirvana CPAP or CPAP-check days run with a gradual start (GPAP): the set pressure,
    /// the last pressure reached, the time in apnea and in large leak, and the AHI.
    /// </summary>
    internal class NirvanaGPAPSummaryReport : SectionReport
    {
        #region Local members

        /// <summary>
        /// Supplies every value shown; set by the public constructor and read in detail_Format.
        /// </summary>
        private TherapyDataReportLogic reportLogic;
        private Detail detail;
        private Label lblGPAPSummary;
        private Line line1;
        private Label lblSetPressure;
        private Label fldSetPressure;
        private Line line2;
        private Label lblPressure;
        private Label fldPressure;
        private Line line3;
        private Label lblAvgTimeInApnea;
        private Label fldAvgTimeInApnea;
        private Line line4;
        private Label lblAvgTimeLargeLeak;
        private Label fldAvgTimeLargeLeak;
        private Line line5;
        private Label lblAvgAHI;
        private Label fldAvgAHI;
        private Line line6;

        #endregion

        #region Construction

        /// <summary>
        /// Builds the controls only; the public constructor chains here so the layout exists before
        /// the logic is stored.
        /// </summary>
        private NirvanaGPAPSummaryReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialized class with data.
        /// </summary>
        /// <param name="logic">The report logic providing the statistics.</param>
        /// <param name="changeLabel">Whether the section title may be changed; the GPAP summary only shows Nirvana data, whose title stays.</param>
        public NirvanaGPAPSummaryReport(TherapyDataReportLogic logic, bool changeLabel)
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
            // The runtime type picks the title: a NirvanaCPAPCheckReportLogic gets the check title
            // plus the common section title, and any other logic keeps the text applied from
            // resources at layout time.
            if (reportLogic is NirvanaCPAPCheckReportLogic)
            {
                lblGPAPSummary.Text = Resources.SummarySection_CPAPCheck + " " + Resources.SummarySection_Title;
            }

            // Overwrites the designer text of the first row label with the gradual-start pressure
            // name and a colon on every format.
            lblSetPressure.Text = Resources.PressureType_GPAP + ":";
            // Pressures, durations and AHI each go through the logic's own formatter, so units and
            // rounding follow the logic.
            fldSetPressure.Text = reportLogic.FormatPressureValue(reportLogic.GetFloatStatistic(StatisticType.CpapPressureSetting), 1);
            fldPressure.Text = reportLogic.FormatPressureValue(reportLogic.GetFloatStatistic(StatisticType.CpapPressureMean), 1);
            fldAvgTimeInApnea.Text = reportLogic.FormatDuration(reportLogic.GetTimeSpanStatistic(StatisticType.TimeInApnea));
            fldAvgTimeLargeLeak.Text = reportLogic.FormatDuration(reportLogic.GetTimeSpanStatistic(StatisticType.TimeInLargeLeak));
            fldAvgAHI.Text = reportLogic.FormatAverage(reportLogic.GetFloatStatistic(StatisticType.Ahi), 1);
        }

        #endregion

        #region Active Reports generated code

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Five rows: row 4's rule lands at 0.2 × 6 = 1.2 inches, inside the 1.25 inch detail
        /// height. The control names key the resource lookup done by ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NirvanaGPAPSummaryReport));
            this.detail = new Detail();
            this.lblGPAPSummary = new Label { Name = "lblGPAPSummary" };
            this.lblSetPressure = new Label { Name = "lblSetPressure" };
            this.fldSetPressure = new Label { Name = "fldSetPressure" };
            this.lblPressure = new Label { Name = "lblPressure" };
            this.fldPressure = new Label { Name = "fldPressure" };
            this.lblAvgTimeInApnea = new Label { Name = "lblAvgTimeInApnea" };
            this.fldAvgTimeInApnea = new Label { Name = "fldAvgTimeInApnea" };
            this.lblAvgTimeLargeLeak = new Label { Name = "lblAvgTimeLargeLeak" };
            this.fldAvgTimeLargeLeak = new Label { Name = "fldAvgTimeLargeLeak" };
            this.lblAvgAHI = new Label { Name = "lblAvgAHI" };
            this.fldAvgAHI = new Label { Name = "fldAvgAHI" };
            this.line1 = new Line { Name = "line1" };
            this.line2 = new Line { Name = "line2" };
            this.line3 = new Line { Name = "line3" };
            this.line4 = new Line { Name = "line4" };
            this.line5 = new Line { Name = "line5" };
            this.line6 = new Line { Name = "line6" };
            ((ISupportInitialize)(this)).BeginInit();
            SummaryReportLayout.InitializeTitle(resources, this.lblGPAPSummary, this.line1);
            SummaryReportLayout.InitializeRow(resources, 0, this.lblSetPressure, this.fldSetPressure, this.line2);
            SummaryReportLayout.InitializeRow(resources, 1, this.lblPressure, this.fldPressure, this.line3);
            SummaryReportLayout.InitializeRow(resources, 2, this.lblAvgTimeInApnea, this.fldAvgTimeInApnea, this.line4);
            SummaryReportLayout.InitializeRow(resources, 3, this.lblAvgTimeLargeLeak, this.fldAvgTimeLargeLeak, this.line5);
            SummaryReportLayout.InitializeRow(resources, 4, this.lblAvgAHI, this.fldAvgAHI, this.line6);
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(new ARControl[] {
            this.lblGPAPSummary, this.line1, this.lblSetPressure, this.fldSetPressure, this.line2, this.lblPressure,
            this.fldPressure, this.line3, this.lblAvgTimeInApnea, this.fldAvgTimeInApnea, this.line4,
            this.lblAvgTimeLargeLeak, this.fldAvgTimeLargeLeak, this.line5, this.lblAvgAHI, this.fldAvgAHI, this.line6});
            this.detail.Height = 1.25F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            this.detail.Format += new EventHandler(this.detail_Format);
            // 
            // NirvanaGPAPSummaryReport
            // 
            SummaryReportLayout.InitializeReport(this, this.detail);
            ((ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}

/*
 * Fills a four-row CPAP summary section from a TherapyDataReportLogic. InitializeComponent lays
 * out the title and rows through SummaryReportLayout. When the section is formatted, detail_Format
 * picks the statistic set that matches the runtime type of the logic, adjusts the labels for
 * Nirvana Q-only or CPAP-check data, and then writes each formatted value into its row. Entry i of
 * the chosen array fills row i.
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
    /// The CPAP summary report section: the pressure setting, the time in apnea and in large leak, and the AHI of the
    /// CPAP days (XPAP, OmniLab or Nirvana CPAP and CPAP-check).
    /// </summary>
    internal class CPAPSummaryReport : SectionReport
    {
        #region Local members

        // The statistics shown, in row order, as each logic computes them.
        private static readonly StatisticType[] XpapStatistics = { StatisticType.CPAPSetting, StatisticType.AverageTimeInApneaPerDay, StatisticType.AverageTimeInLargeLeakPerDay, StatisticType.ApneaHypopneaIndex };
        /// <summary>
        /// Same four positions as XpapStatistics; detail_Format reads indices 0 to 3, so a shorter
        /// array throws.
        /// </summary>
        private static readonly StatisticType[] OmniLabStatistics = { StatisticType.LastCpapPressureSetting, StatisticType.AverageTimeInApneaPerDay, StatisticType.AverageTimeInLargeLeakPerDay, StatisticType.AverageAHI };
        /// <summary>
        /// Shared by the Nirvana CPAP and CPAP-check logics, so both read the same statistic types.
        /// </summary>
        private static readonly StatisticType[] NirvanaStatistics = { StatisticType.CpapPressureSetting, StatisticType.TimeInApnea, StatisticType.TimeInLargeLeak, StatisticType.Ahi };

        /// <summary>
        /// Stored by the public constructor and used without a null check when the section formats.
        /// </summary>
        private TherapyDataReportLogic reportLogic;
        private bool _changeLabel;
        private Detail detail;
        private Label lblCPAPSummary;
        private Line line1;
        private Label lblCPAP;
        private Label fldCPAP;
        private Line line2;
        private Label lblAvgTimeInApnea;
        private Label fldAvgTimeInApnea;
        private Line line3;
        private Label lblAvgTimeLargeLeak;
        private Label fldAvgTimeLargeLeak;
        private Line line4;
        private Label lblAvgAHI;
        private Label fldAvgAHI;
        private Line line5;

        #endregion

        #region Construction

        private CPAPSummaryReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialized class with data.
        /// </summary>
        /// <param name="logic">The report logic providing the statistics.</param>
        /// <param name="changeLabel">Whether the section title may be changed.</param>
        public CPAPSummaryReport(TherapyDataReportLogic logic, bool changeLabel)
            : this()
        {
            reportLogic = logic;
            _changeLabel = changeLabel;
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
            // Any logic that is not OmniLab starts with the XPAP set; the Nirvana branches below
            // can replace it.
            StatisticType[] statistics = reportLogic is OmniLabCPAPReportLogic ? OmniLabStatistics : XpapStatistics;
            NirvanaCPAPReportLogic nirvanaLogic = reportLogic as NirvanaCPAPReportLogic;
            // The CPAP-check case is tested only when the logic is not a NirvanaCPAPReportLogic,
            // because the second branch is an else-if.
            NirvanaCPAPCheckReportLogic checkLogic = reportLogic as NirvanaCPAPCheckReportLogic;
            if (nirvanaLogic != null)
            {
                statistics = NirvanaStatistics;
                // The title is replaced only with permission, Q data present and no Nirvana data;
                // nothing resets it afterwards.
                if (_changeLabel && nirvanaLogic.HasQData && !nirvanaLogic.HasNirvanaData)
                {
                    lblCPAPSummary.Text = Resources.Q_CPAPSummary_Title;
                }
            }
            else if (checkLogic != null)
            {
                statistics = NirvanaStatistics;
                // The CPAP-check branch ignores _changeLabel and always relabels. The title is two
                // resource strings joined by a space, and the pressure row label gets a trailing
                // colon.
                lblCPAPSummary.Text = Resources.SummarySection_CPAPCheck + " " + Resources.SummarySection_Title;
                lblCPAP.Text = Resources.PressureType_CPAPCheckSetting + ":";
            }

            // The pressure setting uses one decimal place; the time rows at indices 1 and 2 must
            // be TimeSpan statistics.
            fldCPAP.Text = reportLogic.FormatPressureValue(reportLogic.GetFloatStatistic(statistics[0]), 1);
            fldAvgTimeInApnea.Text = reportLogic.FormatDuration(reportLogic.GetTimeSpanStatistic(statistics[1]));
            fldAvgTimeLargeLeak.Text = reportLogic.FormatDuration(reportLogic.GetTimeSpanStatistic(statistics[2]));
            // The AHI uses FormatAverage with one decimal place.
            fldAvgAHI.Text = reportLogic.FormatAverage(reportLogic.GetFloatStatistic(statistics[3]), 1);
        }

        #endregion

        #region Active Reports generated code

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Row indices 0 to 3 follow the order that detail_Format fills. The height of 1.05 fits
        /// four rows, and each added row in the sibling sections adds 0.2: 1.25, 1.45 and 1.65.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CPAPSummaryReport));
            this.detail = new Detail();
            this.lblCPAPSummary = new Label { Name = "lblCPAPSummary" };
            this.lblCPAP = new Label { Name = "lblCPAP" };
            this.fldCPAP = new Label { Name = "fldCPAP" };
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
            ((ISupportInitialize)(this)).BeginInit();
            SummaryReportLayout.InitializeTitle(resources, this.lblCPAPSummary, this.line1);
            SummaryReportLayout.InitializeRow(resources, 0, this.lblCPAP, this.fldCPAP, this.line2);
            SummaryReportLayout.InitializeRow(resources, 1, this.lblAvgTimeInApnea, this.fldAvgTimeInApnea, this.line3);
            SummaryReportLayout.InitializeRow(resources, 2, this.lblAvgTimeLargeLeak, this.fldAvgTimeLargeLeak, this.line4);
            SummaryReportLayout.InitializeRow(resources, 3, this.lblAvgAHI, this.fldAvgAHI, this.line5);
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(new ARControl[] {
            this.lblCPAPSummary, this.line1, this.lblCPAP, this.fldCPAP, this.line2, this.lblAvgTimeInApnea, this.fldAvgTimeInApnea,
            this.line3, this.lblAvgTimeLargeLeak, this.fldAvgTimeLargeLeak, this.line4, this.lblAvgAHI, this.fldAvgAHI, this.line5});
            this.detail.Height = 1.05F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            this.detail.Format += new EventHandler(this.detail_Format);
            // 
            // CPAPSummaryReport
            // 
            SummaryReportLayout.InitializeReport(this, this.detail);
            ((ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}

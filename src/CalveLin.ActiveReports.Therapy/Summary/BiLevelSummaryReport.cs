/*
 * Fills a five-row bi-level summary section from a TherapyDataReportLogic. InitializeComponent
 * lays out the title and rows through SummaryReportLayout. When the section is formatted,
 * detail_Format picks the statistic set that matches the runtime type of the logic and writes each
 * formatted value into its row. Entry i of the chosen array fills row i. A Nirvana logic with only
 * Q data may also retitle the section, if the caller allows it.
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
    /// The bi-level summary report section: the IPAP and EPAP settings, the time in apnea and in large leak, and the
    /// AHI of the bi-level days (XPAP, OmniLab or Nirvana).
    /// </summary>
    internal class BiLevelSummaryReport : SectionReport
    {
        #region Local members

        // The statistics shown, in row order, as each logic computes them.
        private static readonly StatisticType[] XpapStatistics = { StatisticType.IPAPSetting, StatisticType.EPAPSetting, StatisticType.AverageTimeInApneaPerDay, StatisticType.AverageTimeInLargeLeakPerDay, StatisticType.ApneaHypopneaIndex };
        /// <summary>
        /// Same positions as XpapStatistics; because detail_Format reads by index, each array needs
        /// at least five entries in this order.
        /// </summary>
        private static readonly StatisticType[] OmniLabStatistics = { StatisticType.LastIpapPressureSetting, StatisticType.LastEpapPressureSetting, StatisticType.AverageTimeInApneaPerDay, StatisticType.AverageTimeInLargeLeakPerDay, StatisticType.AverageAHI };
        /// <summary>
        /// Entries 2 and 3 must be duration statistics, since those rows are read with
        /// GetTimeSpanStatistic.
        /// </summary>
        private static readonly StatisticType[] NirvanaStatistics = { StatisticType.IpapPressureSetting, StatisticType.EpapPressureSetting, StatisticType.TimeInApnea, StatisticType.TimeInLargeLeak, StatisticType.Ahi };

        /// <summary>
        /// Stored by the public constructor and used unchecked in detail_Format.
        /// </summary>
        private TherapyDataReportLogic reportLogic;
        /// <summary>
        /// Only read when the logic is a Nirvana bi-level logic.
        /// </summary>
        private bool _changeLabel;
        private Detail detail;
        private Label lblBiLevelSummary;
        private Line line1;
        private Label lblIPAP;
        private Label fldIPAP;
        private Line line2;
        private Label lblEPAP;
        private Label fldEPAP;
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
        /// Builds only the layout; the public constructor chains here.
        /// </summary>
        private BiLevelSummaryReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialized class with data.
        /// </summary>
        /// <param name="logic">The report logic providing the statistics.</param>
        /// <param name="changeLabel">Whether the section title may be changed.</param>
        public BiLevelSummaryReport(TherapyDataReportLogic logic, bool changeLabel)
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
            // Any logic that is not OmniLab falls back to the XPAP set; the Nirvana test below may
            // override it.
            StatisticType[] statistics = reportLogic is OmnilabBiLevelReportLogic ? OmniLabStatistics : XpapStatistics;
            NirvanaBiLevelReportLogic nirvanaLogic = reportLogic as NirvanaBiLevelReportLogic;
            if (nirvanaLogic != null)
            {
                statistics = NirvanaStatistics;
                // The title changes only with permission, Q data present and no Nirvana data.
                // Nothing restores it afterwards.
                if (_changeLabel && nirvanaLogic.HasQData && !nirvanaLogic.HasNirvanaData)
                {
                    lblBiLevelSummary.Text = Resources.Q_BiLevelSummary_Title;
                }
            }

            // IPAP and EPAP come from indices 0 and 1 and are formatted with one decimal place.
            fldIPAP.Text = reportLogic.FormatPressureValue(reportLogic.GetFloatStatistic(statistics[0]), 1);
            fldEPAP.Text = reportLogic.FormatPressureValue(reportLogic.GetFloatStatistic(statistics[1]), 1);
            // Apnea and large-leak times are TimeSpan statistics, formatted by FormatDuration.
            fldAvgTimeInApnea.Text = reportLogic.FormatDuration(reportLogic.GetTimeSpanStatistic(statistics[2]));
            fldAvgTimeLargeLeak.Text = reportLogic.FormatDuration(reportLogic.GetTimeSpanStatistic(statistics[3]));
            // The AHI uses FormatAverage with one decimal place.
            fldAvgAHI.Text = reportLogic.FormatAverage(reportLogic.GetFloatStatistic(statistics[4]), 1);
        }

        #endregion

        #region Active Reports generated code

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Row indices 0 to 4 match the order used in detail_Format. The height of 1.25 fits the
        /// title plus five rows.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BiLevelSummaryReport));
            this.detail = new Detail();
            this.lblBiLevelSummary = new Label { Name = "lblBiLevelSummary" };
            this.lblIPAP = new Label { Name = "lblIPAP" };
            this.fldIPAP = new Label { Name = "fldIPAP" };
            this.lblEPAP = new Label { Name = "lblEPAP" };
            this.fldEPAP = new Label { Name = "fldEPAP" };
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
            SummaryReportLayout.InitializeTitle(resources, this.lblBiLevelSummary, this.line1);
            SummaryReportLayout.InitializeRow(resources, 0, this.lblIPAP, this.fldIPAP, this.line2);
            SummaryReportLayout.InitializeRow(resources, 1, this.lblEPAP, this.fldEPAP, this.line3);
            SummaryReportLayout.InitializeRow(resources, 2, this.lblAvgTimeInApnea, this.fldAvgTimeInApnea, this.line4);
            SummaryReportLayout.InitializeRow(resources, 3, this.lblAvgTimeLargeLeak, this.fldAvgTimeLargeLeak, this.line5);
            SummaryReportLayout.InitializeRow(resources, 4, this.lblAvgAHI, this.fldAvgAHI, this.line6);
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(new ARControl[] {
            this.lblBiLevelSummary, this.line1, this.lblIPAP, this.fldIPAP, this.line2, this.lblEPAP, this.fldEPAP,
            this.line3, this.lblAvgTimeInApnea, this.fldAvgTimeInApnea, this.line4, this.lblAvgTimeLargeLeak,
            this.fldAvgTimeLargeLeak, this.line5, this.lblAvgAHI, this.fldAvgAHI, this.line6});
            this.detail.Height = 1.25F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            this.detail.Format += new EventHandler(this.detail_Format);
            // 
            // BiLevelSummaryReport
            // 
            SummaryReportLayout.InitializeReport(this, this.detail);
            ((ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}

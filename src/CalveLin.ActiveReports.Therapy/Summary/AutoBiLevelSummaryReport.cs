/*
 * Fills a seven-row auto bi-level summary section from a TherapyDataReportLogic.
 * InitializeComponent builds the title and each label, value and separator row through
 * SummaryReportLayout. When the section is formatted, detail_Format picks the statistic set that
 * matches the runtime type of the logic, asks the logic for each value and writes the formatted
 * text into the value labels. Each statistic array and the rows share one order, so entry i of the
 * chosen array always fills row i. A Nirvana logic that has only Q data may also retitle the
 * section, if the caller allows it.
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
    /// The auto bi-level summary report section: the average 90% and the maximum EPAP and IPAP, the time in apnea and
    /// in large leak, and the AHI of the auto bi-level days (XPAP, OmniLab or Nirvana).
    /// </summary>
    internal class AutoBiLevelSummaryReport : SectionReport
    {
        #region Local members

        // The statistics shown, in row order, as each logic computes them.
        private static readonly StatisticType[] XpapStatistics = { StatisticType.EpapNintyPctMean, StatisticType.IpapNintyPctMean, StatisticType.EpapMax, StatisticType.IpapMax, StatisticType.TimeInApnea, StatisticType.TimeInLargeLeak, StatisticType.TotalAHI };
        /// <summary>
        /// Same seven positions as XpapStatistics, named as the OmniLab logic computes them.
        /// detail_Format reads by index, so reordering an entry moves its value into another row,
        /// and an array shorter than seven throws when the section formats.
        /// </summary>
        private static readonly StatisticType[] OmniLabStatistics = { StatisticType.MAXEPAP_STATISTIC_TYPE, StatisticType.MAXIPAP_STATISTIC_TYPE, StatisticType.TTIMAXEPAP_STATISTIC_TYPE, StatisticType.TTIMAXIPAP_STATISTIC_TYPE, StatisticType.AOADURATION_STATISTIC_TYPE, StatisticType.LLD_STATISTIC_TYPE, StatisticType.AHI_STATISTIC_TYPE };
        /// <summary>
        /// Entries 4 and 5 must be duration statistics here too, because rows 4 and 5 are read with
        /// GetTimeSpanStatistic on every logic.
        /// </summary>
        private static readonly StatisticType[] NirvanaStatistics = { StatisticType.Nonsquare90thPercentileEpapWeightedAvg, StatisticType.Nonsquare90thPercentileIpapWeightedAvg, StatisticType.Nonsquare95thPercentileEpapMax, StatisticType.Nonsquare95thPercentileIpapMax, StatisticType.TimeInApnea, StatisticType.TimeInLargeLeak, StatisticType.ApneaHypopneaIndex };

        /// <summary>
        /// Set only by the public constructor and used without a null check in detail_Format, so a
        /// null logic fails when the section formats.
        /// </summary>
        private TherapyDataReportLogic reportLogic;
        /// <summary>
        /// Only consulted for a Nirvana logic; when it is false the title keeps its resource text.
        /// </summary>
        private bool _changeLabel;
        private Detail detail;
        private Label lblAutoBiLevelSummary;
        private Line line1;
        private Label lblAvg90PctEPAP;
        private Label fldAvg90PctEPAP;
        private Line line2;
        private Label lblAvg90PctIPAP;
        private Label fldAvg90PctIPAP;
        private Line line3;
        private Label lblMaxEPAP;
        private Label fldMaxEPAP;
        private Line line4;
        private Label lblMaxIPAP;
        private Label fldMaxIPAP;
        private Line line5;
        private Label lblAvgTimeInApnea;
        private Label fldAvgTimeInApnea;
        private Line line6;
        private Label lblAvgTimeLargeLeak;
        private Label fldAvgTimeLargeLeak;
        private Line line7;
        private Label lblAvgAHI;
        private Label fldAvgAHI;
        private Line line8;

        #endregion

        #region Construction

        /// <summary>
        /// Builds only the layout; the public constructor chains here so the controls exist before
        /// the logic is stored.
        /// </summary>
        private AutoBiLevelSummaryReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialized class with data.
        /// </summary>
        /// <param name="logic">The report logic providing the statistics.</param>
        /// <param name="changeLabel">Whether the section title may be changed.</param>
        public AutoBiLevelSummaryReport(TherapyDataReportLogic logic, bool changeLabel)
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
            // Any logic that is not OmniLab, including other subclasses, falls back to
            // XpapStatistics; the Nirvana test below can still override that choice.
            StatisticType[] statistics = reportLogic is OmniLabAutoBiLevelReportlogic ? OmniLabStatistics : XpapStatistics;
            NirvanaAutoBiLevelReportLogic nirvanaLogic = reportLogic as NirvanaAutoBiLevelReportLogic;
            if (nirvanaLogic != null)
            {
                statistics = NirvanaStatistics;
                // The title changes only when all three hold: for example HasQData true and
                // HasNirvanaData true keeps the default title. Nothing resets it afterwards, so a
                // changed title stays for later formats of this instance.
                if (_changeLabel && nirvanaLogic.HasQData && !nirvanaLogic.HasNirvanaData)
                {
                    lblAutoBiLevelSummary.Text = Resources.Q_AutoBiLevelSummary_Title;
                }
            }

            // Pressures are formatted with one decimal place; the statistic for each row comes
            // from the array chosen above.
            fldAvg90PctEPAP.Text = reportLogic.FormatPressureValue(reportLogic.GetFloatStatistic(statistics[0]), 1);
            fldAvg90PctIPAP.Text = reportLogic.FormatPressureValue(reportLogic.GetFloatStatistic(statistics[1]), 1);
            fldMaxEPAP.Text = reportLogic.FormatPressureValue(reportLogic.GetFloatStatistic(statistics[2]), 1);
            fldMaxIPAP.Text = reportLogic.FormatPressureValue(reportLogic.GetFloatStatistic(statistics[3]), 1);
            fldAvgTimeInApnea.Text = reportLogic.FormatDuration(reportLogic.GetTimeSpanStatistic(statistics[4]));
            fldAvgTimeLargeLeak.Text = reportLogic.FormatDuration(reportLogic.GetTimeSpanStatistic(statistics[5]));
            // The AHI uses FormatAverage rather than the pressure format, still with one decimal
            // place.
            fldAvgAHI.Text = reportLogic.FormatAverage(reportLogic.GetFloatStatistic(statistics[6]), 1);
        }

        #endregion

        #region Active Reports generated code

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Row indices 0 to 6 must match the statistic order used in detail_Format. The detail
        /// height of 1.65 fits the title plus seven rows, and the Format handler wired here is what
        /// fills the values.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AutoBiLevelSummaryReport));
            this.detail = new Detail();
            this.lblAutoBiLevelSummary = new Label { Name = "lblAutoBiLevelSummary" };
            this.lblAvg90PctEPAP = new Label { Name = "lblAvg90PctEPAP" };
            this.fldAvg90PctEPAP = new Label { Name = "fldAvg90PctEPAP" };
            this.lblAvg90PctIPAP = new Label { Name = "lblAvg90PctIPAP" };
            this.fldAvg90PctIPAP = new Label { Name = "fldAvg90PctIPAP" };
            this.lblMaxEPAP = new Label { Name = "lblMaxEPAP" };
            this.fldMaxEPAP = new Label { Name = "fldMaxEPAP" };
            this.lblMaxIPAP = new Label { Name = "lblMaxIPAP" };
            this.fldMaxIPAP = new Label { Name = "fldMaxIPAP" };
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
            this.line7 = new Line { Name = "line7" };
            this.line8 = new Line { Name = "line8" };
            ((ISupportInitialize)(this)).BeginInit();
            SummaryReportLayout.InitializeTitle(resources, this.lblAutoBiLevelSummary, this.line1);
            SummaryReportLayout.InitializeRow(resources, 0, this.lblAvg90PctEPAP, this.fldAvg90PctEPAP, this.line2);
            SummaryReportLayout.InitializeRow(resources, 1, this.lblAvg90PctIPAP, this.fldAvg90PctIPAP, this.line3);
            SummaryReportLayout.InitializeRow(resources, 2, this.lblMaxEPAP, this.fldMaxEPAP, this.line4);
            SummaryReportLayout.InitializeRow(resources, 3, this.lblMaxIPAP, this.fldMaxIPAP, this.line5);
            SummaryReportLayout.InitializeRow(resources, 4, this.lblAvgTimeInApnea, this.fldAvgTimeInApnea, this.line6);
            SummaryReportLayout.InitializeRow(resources, 5, this.lblAvgTimeLargeLeak, this.fldAvgTimeLargeLeak, this.line7);
            SummaryReportLayout.InitializeRow(resources, 6, this.lblAvgAHI, this.fldAvgAHI, this.line8);
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(new ARControl[] {
            this.lblAutoBiLevelSummary, this.line1, this.lblAvg90PctEPAP, this.fldAvg90PctEPAP, this.line2,
            this.lblAvg90PctIPAP, this.fldAvg90PctIPAP, this.line3, this.lblMaxEPAP, this.fldMaxEPAP, this.line4,
            this.lblMaxIPAP, this.fldMaxIPAP, this.line5, this.lblAvgTimeInApnea, this.fldAvgTimeInApnea, this.line6,
            this.lblAvgTimeLargeLeak, this.fldAvgTimeLargeLeak, this.line7, this.lblAvgAHI, this.fldAvgAHI, this.line8});
            this.detail.Height = 1.65F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            this.detail.Format += new EventHandler(this.detail_Format);
            // 
            // AutoBiLevelSummaryReport
            // 
            SummaryReportLayout.InitializeReport(this, this.detail);
            ((ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}

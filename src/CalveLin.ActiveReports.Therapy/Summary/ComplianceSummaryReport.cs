/*
 * Fills one summary section with compliance figures read from the report logic given to the
 * constructor. Construction builds a fixed layout through SummaryReportLayout: a title and
 * fourteen label-value rows, each with a rule below it. When the detail section formats,
 * detail_Format reads the logic's statistics and writes formatted text into the value labels. It
 * also rewrites three row labels so they include the minimum compliance hours. The logic has to be
 * set before the report runs, because the handler dereferences it on every format.
 */
using System;
using System.ComponentModel;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.ActiveReports.DataContainers;

namespace CalveLin.ActiveReports.Therapy.Summary
{
    /// <summary>
    /// The compliance summary report section: the days of the report range with and without device usage, the usage
    /// totals and averages, and the share of days that reach the minimum compliance hours. Under a best-30-days report
    /// the range shown is that of the best 30 days.
    /// </summary>
    internal class ComplianceSummaryReport : SectionReport
    {
        #region Local members

        /// <summary>
        /// Source of every figure and formatter; set only by the public constructor and read only
        /// in detail_Format.
        /// </summary>
        private TherapyDataReportLogic reportLogic;
        private Detail detail;
        private Label lblComplianceSummary;
        /// <summary>
        /// line1 is the rule under the title; lineN for N of 2 and up sits under row N-2, so line15
        /// closes the last row.
        /// </summary>
        private Line line1;
        private Label lblDateRange;
        private Label fldDateRange;
        private Line line2;
        private Label lblTotalDays;
        private Label fldTotalDays;
        private Line line3;
        private Label lblDaysUsed;
        private Label fldDaysUsed;
        private Line line4;
        private Label lblDaysNotUsed;
        private Label fldDaysNotUsed;
        private Line line5;
        private Label lblDaysExcluded;
        private Label fldDaysExcluded;
        private Line line6;
        private Label lblPctDaysUsed;
        private Label fldPctDaysUsed;
        private Line line7;
        private Label lblCumulativeUsage;
        private Label fldCumulativeUsage;
        private Line line8;
        private Label lblMaxUsage;
        private Label fldMaxUsage;
        private Line line9;
        private Label lblAvgUsageAllDays;
        private Label fldAvgUsageAllDays;
        private Line line10;
        private Label lblAvgUsageDaysUsed;
        private Label fldAvgUsageDaysUsed;
        private Line line11;
        private Label lblMinUsage;
        private Label fldMinUsage;
        private Line line12;
        private Label lblDaysGEHours;
        private Label fldDaysGEHours;
        private Line line13;
        private Label lblPctGEHours;
        private Label fldPctGEHours;
        private Line line14;
        private Label lblPctLTHours;
        private Label fldPctLTHours;
        private Line line15;

        #endregion

        #region Construction

        /// <summary>
        /// Builds the controls only; the public constructor chains here so the layout exists before
        /// the logic is stored.
        /// </summary>
        private ComplianceSummaryReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialized class with data.
        /// </summary>
        /// <param name="logic">The report logic providing the statistics.</param>
        public ComplianceSummaryReport(TherapyDataReportLogic logic)
            : this()
        {
            // Not checked for null; a null logic fails only later, when the detail section
            // formats.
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
            // The designer texts of these three labels serve as format templates, and the hours go
            // into their {0} placeholder. A text without a placeholder shows unchanged. A missing
            // resource gives a null format, and string.Format throws.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ComplianceSummaryReport));
            lblDaysGEHours.Text = string.Format(resources.GetString("lblDaysGEHours.Text"), reportLogic.MinimumComplianceHours);
            lblPctGEHours.Text = string.Format(resources.GetString("lblPctGEHours.Text"), reportLogic.MinimumComplianceHours);
            lblPctLTHours.Text = string.Format(resources.GetString("lblPctLTHours.Text"), reportLogic.MinimumComplianceHours);

            // With a best-30 range the bounds shown are that window's, not the user's selection;
            // both branches use the current culture's short date joined by " - ".
            if (reportLogic.IsBest30inRangeDateRange)
            {
                fldDateRange.Text = reportLogic.Best30inRangeStartDate.ToShortDateString() + " - " + reportLogic.Best30inRangeEndDate.ToShortDateString();
            }
            else
            {
                fldDateRange.Text = reportLogic.SelectionStartDate.ToShortDateString() + " - " + reportLogic.SelectionEndDate.ToShortDateString();
            }

            // Day counts come from the logic as time spans, so they go through FormatDays instead
            // of a numeric formatter.
            fldTotalDays.Text = FormatDays(StatisticType.TotalPeriodDays);
            fldDaysUsed.Text = FormatDays(StatisticType.DaysUsed);
            fldDaysNotUsed.Text = FormatDays(StatisticType.DaysNonCompliance);
            fldDaysExcluded.Text = FormatDays(StatisticType.DaysExcluded);
            // Percentages and durations are formatted by the logic itself, so their units and
            // rounding follow it rather than this class.
            fldPctDaysUsed.Text = reportLogic.FormatPercent(reportLogic.GetDoubleStatistic(StatisticType.UsagePercentage), 1);
            fldCumulativeUsage.Text = reportLogic.FormatDuration(reportLogic.GetTimeSpanStatistic(StatisticType.TotalUsageDuration));
            fldMaxUsage.Text = reportLogic.FormatDuration(reportLogic.GetTimeSpanStatistic(StatisticType.MaxUsageDuration));
            fldAvgUsageAllDays.Text = reportLogic.FormatDuration(reportLogic.GetTimeSpanStatistic(StatisticType.AverageUsageDuration));
            fldAvgUsageDaysUsed.Text = reportLogic.FormatDuration(reportLogic.GetTimeSpanStatistic(StatisticType.AverageUsageWithUsage));
            fldMinUsage.Text = reportLogic.FormatDuration(reportLogic.GetTimeSpanStatistic(StatisticType.MinUsageDuration));
            fldDaysGEHours.Text = FormatDays(StatisticType.DaysWithUsageMCH);
            fldPctGEHours.Text = reportLogic.FormatPercent(reportLogic.GetDoubleStatistic(StatisticType.UsagePercentageWithMCH), 1);
            fldPctLTHours.Text = reportLogic.FormatPercent(reportLogic.GetDoubleStatistic(StatisticType.UsagePercentageNormalized), 1);
        }

        /// <summary>
        /// Gets a count of days the logic holds as a time span, as a whole number.
        /// </summary>
        /// <param name="type">The statistic holding the days.</param>
        /// <returns>The number of days.</returns>
        private string FormatDays(StatisticType type)
        {
            // The cast truncates toward zero: a span of 29.75 days prints 29, so a part day never
            // rounds up to a whole one; the digits follow the current culture.
            return ((int)reportLogic.GetTimeSpanStatistic(type).TotalDays).ToString(System.Globalization.CultureInfo.CurrentCulture);
        }

        #endregion

        #region Active Reports generated code

        /// <summary>
        /// Only passes on to the base report; nothing in this class is released on its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control names matter because ApplyResources looks up each label's text and properties by
        /// its Name. Row k gets its top at 0.2 × (k + 1) + 0.02 and its rule at 0.2 × (k + 2). Row
        /// 13's rule therefore falls at 3.0 inches, which the 3.05 inch detail height just clears,
        /// so an added row needs a larger height. The Format handler is wired here, so
        /// detail_Format runs only on instances built by this method.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ComplianceSummaryReport));
            this.detail = new Detail();
            this.lblComplianceSummary = new Label { Name = "lblComplianceSummary" };
            this.lblDateRange = new Label { Name = "lblDateRange" };
            this.fldDateRange = new Label { Name = "fldDateRange" };
            this.lblTotalDays = new Label { Name = "lblTotalDays" };
            this.fldTotalDays = new Label { Name = "fldTotalDays" };
            this.lblDaysUsed = new Label { Name = "lblDaysUsed" };
            this.fldDaysUsed = new Label { Name = "fldDaysUsed" };
            this.lblDaysNotUsed = new Label { Name = "lblDaysNotUsed" };
            this.fldDaysNotUsed = new Label { Name = "fldDaysNotUsed" };
            this.lblDaysExcluded = new Label { Name = "lblDaysExcluded" };
            this.fldDaysExcluded = new Label { Name = "fldDaysExcluded" };
            this.lblPctDaysUsed = new Label { Name = "lblPctDaysUsed" };
            this.fldPctDaysUsed = new Label { Name = "fldPctDaysUsed" };
            this.lblCumulativeUsage = new Label { Name = "lblCumulativeUsage" };
            this.fldCumulativeUsage = new Label { Name = "fldCumulativeUsage" };
            this.lblMaxUsage = new Label { Name = "lblMaxUsage" };
            this.fldMaxUsage = new Label { Name = "fldMaxUsage" };
            this.lblAvgUsageAllDays = new Label { Name = "lblAvgUsageAllDays" };
            this.fldAvgUsageAllDays = new Label { Name = "fldAvgUsageAllDays" };
            this.lblAvgUsageDaysUsed = new Label { Name = "lblAvgUsageDaysUsed" };
            this.fldAvgUsageDaysUsed = new Label { Name = "fldAvgUsageDaysUsed" };
            this.lblMinUsage = new Label { Name = "lblMinUsage" };
            this.fldMinUsage = new Label { Name = "fldMinUsage" };
            this.lblDaysGEHours = new Label { Name = "lblDaysGEHours" };
            this.fldDaysGEHours = new Label { Name = "fldDaysGEHours" };
            this.lblPctGEHours = new Label { Name = "lblPctGEHours" };
            this.fldPctGEHours = new Label { Name = "fldPctGEHours" };
            this.lblPctLTHours = new Label { Name = "lblPctLTHours" };
            this.fldPctLTHours = new Label { Name = "fldPctLTHours" };
            this.line1 = new Line { Name = "line1" };
            this.line2 = new Line { Name = "line2" };
            this.line3 = new Line { Name = "line3" };
            this.line4 = new Line { Name = "line4" };
            this.line5 = new Line { Name = "line5" };
            this.line6 = new Line { Name = "line6" };
            this.line7 = new Line { Name = "line7" };
            this.line8 = new Line { Name = "line8" };
            this.line9 = new Line { Name = "line9" };
            this.line10 = new Line { Name = "line10" };
            this.line11 = new Line { Name = "line11" };
            this.line12 = new Line { Name = "line12" };
            this.line13 = new Line { Name = "line13" };
            this.line14 = new Line { Name = "line14" };
            this.line15 = new Line { Name = "line15" };
            ((ISupportInitialize)(this)).BeginInit();
            SummaryReportLayout.InitializeTitle(resources, this.lblComplianceSummary, this.line1);
            SummaryReportLayout.InitializeRow(resources, 0, this.lblDateRange, this.fldDateRange, this.line2);
            SummaryReportLayout.InitializeRow(resources, 1, this.lblTotalDays, this.fldTotalDays, this.line3);
            SummaryReportLayout.InitializeRow(resources, 2, this.lblDaysUsed, this.fldDaysUsed, this.line4);
            SummaryReportLayout.InitializeRow(resources, 3, this.lblDaysNotUsed, this.fldDaysNotUsed, this.line5);
            SummaryReportLayout.InitializeRow(resources, 4, this.lblDaysExcluded, this.fldDaysExcluded, this.line6);
            SummaryReportLayout.InitializeRow(resources, 5, this.lblPctDaysUsed, this.fldPctDaysUsed, this.line7);
            SummaryReportLayout.InitializeRow(resources, 6, this.lblCumulativeUsage, this.fldCumulativeUsage, this.line8);
            SummaryReportLayout.InitializeRow(resources, 7, this.lblMaxUsage, this.fldMaxUsage, this.line9);
            SummaryReportLayout.InitializeRow(resources, 8, this.lblAvgUsageAllDays, this.fldAvgUsageAllDays, this.line10);
            SummaryReportLayout.InitializeRow(resources, 9, this.lblAvgUsageDaysUsed, this.fldAvgUsageDaysUsed, this.line11);
            SummaryReportLayout.InitializeRow(resources, 10, this.lblMinUsage, this.fldMinUsage, this.line12);
            SummaryReportLayout.InitializeRow(resources, 11, this.lblDaysGEHours, this.fldDaysGEHours, this.line13);
            SummaryReportLayout.InitializeRow(resources, 12, this.lblPctGEHours, this.fldPctGEHours, this.line14);
            SummaryReportLayout.InitializeRow(resources, 13, this.lblPctLTHours, this.fldPctLTHours, this.line15);
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(new ARControl[] {
            this.lblComplianceSummary, this.line1, this.lblDateRange, this.fldDateRange, this.line2, this.lblTotalDays,
            this.fldTotalDays, this.line3, this.lblDaysUsed, this.fldDaysUsed, this.line4, this.lblDaysNotUsed,
            this.fldDaysNotUsed, this.line5, this.lblDaysExcluded, this.fldDaysExcluded, this.line6, this.lblPctDaysUsed,
            this.fldPctDaysUsed, this.line7, this.lblCumulativeUsage, this.fldCumulativeUsage, this.line8,
            this.lblMaxUsage, this.fldMaxUsage, this.line9, this.lblAvgUsageAllDays, this.fldAvgUsageAllDays, this.line10,
            this.lblAvgUsageDaysUsed, this.fldAvgUsageDaysUsed, this.line11, this.lblMinUsage, this.fldMinUsage,
            this.line12, this.lblDaysGEHours, this.fldDaysGEHours, this.line13, this.lblPctGEHours, this.fldPctGEHours,
            this.line14, this.lblPctLTHours, this.fldPctLTHours, this.line15});
            this.detail.Height = 3.05F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            this.detail.Format += new EventHandler(this.detail_Format);
            // 
            // ComplianceSummaryReport
            // 
            SummaryReportLayout.InitializeReport(this, this.detail);
            ((ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}

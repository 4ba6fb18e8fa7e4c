/*
 * Builds and fills a one-section report that summarizes device usage compliance over a selected
 * date range. InitializeComponent creates the labels and rule lines in a single detail band and
 * hooks detail_Format to it. When the band is formatted, detail_Format reads statistics from the
 * TherapyDataReportLogic given to the public constructor and writes formatted text into the value
 * labels. Rendering needs that logic object, because the private constructor leaves reportLogic
 * unset.
 */
namespace CalveLin.ActiveReports.Therapy.Summary
{
    using GrapeCity.ActiveReports;
    using GrapeCity.ActiveReports.SectionReportModel;
    using CalveLin.ActiveReports.DataContainers;
    using CalveLin.ActiveReports.Therapy.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;

    public class VentComplianceSummary : SectionReport
    {
        #region Data Members

        // logic class to compute and hold values for output to the report
        private TherapyDataReportLogic reportLogic;
        private Detail detail;
        private Label lblComplianceSummary;
        private Line line1;
        private Line line2;
        private Label fldDateRange;
        private Line line3;
        private Line line4;
        private Label lblPercentDaysWithDeviceUsage;
        private Line line5;
        private Label fldPctWithUsage;
        private Line line6;
        private Label lblAvgUsageAllDays;
        private Label fldAvgUsageAllDays;
        private Label lblAvgUsageDaysUsed;
        private Label fldAvgUsageDaysUsed;
        private Label lblPctGTHours;
        private Label fldPctUsageGTHours;
        private Label lblDateRange;

        #endregion

        #region Construction

        // prevent the default constructor from being used; we require 
        // the reporting logic class engine to be passed in
        private VentComplianceSummary()
        {
            // The public constructor chains here, so the layout and the Format hookup exist before
            // reportLogic is assigned.
            this.InitializeComponent();
        }

        /// <summary>
        /// Constructor which requires the report logic engine
        /// </summary>
        /// <param name="logic">active object for this report to consume</param>
        public VentComplianceSummary(TherapyDataReportLogic logic)
            : this()
        {
            this.reportLogic = logic;
        }

        /// <summary>
        /// Reads four duration and two percentage statistics, then formats each through
        /// reportLogic's FormatDuration and FormatPercent before writing it into its label.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VentComplianceSummary));
            // The resource text is a template whose placeholder takes the minimum compliance
            // hours. This runs at format time because InitializeComponent runs before reportLogic
            // is assigned.
            this.lblPctGTHours.Text = string.Format(resources.GetString("lblPctGTHours.Text"), this.reportLogic.MinimumComplianceHours);
            resources = null;

            TimeSpan totalDuration = reportLogic.GetTimeSpanStatistic(StatisticType.TotalUsageDuration);
            TimeSpan excludeDuration = reportLogic.GetTimeSpanStatistic(StatisticType.DaysExcluded);
            TimeSpan avgAllDays = reportLogic.GetTimeSpanStatistic(StatisticType.AverageUsageDuration);
            TimeSpan avgUsageDays = reportLogic.GetTimeSpanStatistic(StatisticType.AverageUsageWithUsage);
            double pctWithUsage = reportLogic.GetDoubleStatistic(StatisticType.UsagePercentage);
            double pctGtX = reportLogic.GetDoubleStatistic(StatisticType.UsagePercentageWithMCH);

            // Any excluded time, even part of a day, switches to the template that takes the
            // excluded duration as a fourth argument. A zero excluded duration uses the
            // three-argument template.
            if (excludeDuration.TotalDays > 0)
            {
                this.fldDateRange.Text = string.Format(
                    Resources.TotalDurationWithExcludedDaysTemplate,
                    this.reportLogic.SelectionStartDate.ToShortDateString(),
                    this.reportLogic.SelectionEndDate.ToShortDateString(),
                    this.reportLogic.FormatDuration(totalDuration),
                    this.reportLogic.FormatDuration(excludeDuration)
                    );
            }
            else
            {
                this.fldDateRange.Text = string.Format(
                    Resources.TotalDurationTemplate,
                    this.reportLogic.SelectionStartDate.ToShortDateString(),
                    this.reportLogic.SelectionEndDate.ToShortDateString(),
                    this.reportLogic.FormatDuration(totalDuration)
                    );
            }

            // Both percentage fields pass the same 1 to FormatPercent, so they are displayed
            // alike.
            this.fldPctWithUsage.Text = this.reportLogic.FormatPercent(pctWithUsage, 1);
            this.fldAvgUsageAllDays.Text = this.reportLogic.FormatDuration(avgAllDays);
            this.fldAvgUsageDaysUsed.Text = this.reportLogic.FormatDuration(avgUsageDays);
            this.fldPctUsageGTHours.Text = this.reportLogic.FormatPercent(pctGtX, 1);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #region ActiveReport Designer generated code
        /// <summary>
        /// Labels sit at Left 0 and values at Left 4.25, with rows 0.2 apart starting at Top 0.22.
        /// Lines from 0.2 to 1.2 separate the rows.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VentComplianceSummary));
            this.lblComplianceSummary = new Label();
            this.fldDateRange = new Label();
            this.lblPercentDaysWithDeviceUsage = new Label();
            this.fldPctWithUsage = new Label();
            this.lblAvgUsageAllDays = new Label();
            this.fldAvgUsageAllDays = new Label();
            this.lblAvgUsageDaysUsed = new Label();
            this.fldAvgUsageDaysUsed = new Label();
            this.lblPctGTHours = new Label();
            this.fldPctUsageGTHours = new Label();
            this.lblDateRange = new Label();
            this.detail = new Detail();
            this.line1 = new Line();
            this.line2 = new Line();
            this.line3 = new Line();
            this.line4 = new Line();
            this.line5 = new Line();
            this.line6 = new Line();
            ((ISupportInitialize)(this.lblComplianceSummary)).BeginInit();
            ((ISupportInitialize)(this.fldDateRange)).BeginInit();
            ((ISupportInitialize)(this.lblPercentDaysWithDeviceUsage)).BeginInit();
            ((ISupportInitialize)(this.fldPctWithUsage)).BeginInit();
            ((ISupportInitialize)(this.lblAvgUsageAllDays)).BeginInit();
            ((ISupportInitialize)(this.fldAvgUsageAllDays)).BeginInit();
            ((ISupportInitialize)(this.lblAvgUsageDaysUsed)).BeginInit();
            ((ISupportInitialize)(this.fldAvgUsageDaysUsed)).BeginInit();
            ((ISupportInitialize)(this.lblPctGTHours)).BeginInit();
            ((ISupportInitialize)(this.fldPctUsageGTHours)).BeginInit();
            ((ISupportInitialize)(this.lblDateRange)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            // 
            // lblComplianceSummary
            // 
            resources.ApplyResources(this.lblComplianceSummary, "lblComplianceSummary");
            this.lblComplianceSummary.Height = 0.1875F;
            this.lblComplianceSummary.HyperLink = null;
            this.lblComplianceSummary.Left = 0F;
            this.lblComplianceSummary.Name = "lblComplianceSummary";
            this.lblComplianceSummary.Top = 0F;
            this.lblComplianceSummary.Width = 6.4375F;
            // 
            // fldDateRange
            // 
            resources.ApplyResources(this.fldDateRange, "fldDateRange");
            this.fldDateRange.Height = 0.15F;
            this.fldDateRange.HyperLink = null;
            this.fldDateRange.Left = 4.25F;
            this.fldDateRange.Name = "fldDateRange";
            this.fldDateRange.Top = 0.22F;
            this.fldDateRange.Width = 3.22F;
            // 
            // lblPercentDaysWithDeviceUsage
            // 
            resources.ApplyResources(this.lblPercentDaysWithDeviceUsage, "lblPercentDaysWithDeviceUsage");
            this.lblPercentDaysWithDeviceUsage.Height = 0.15F;
            this.lblPercentDaysWithDeviceUsage.HyperLink = null;
            this.lblPercentDaysWithDeviceUsage.Left = 0F;
            this.lblPercentDaysWithDeviceUsage.Name = "lblPercentDaysWithDeviceUsage";
            this.lblPercentDaysWithDeviceUsage.Top = 0.42F;
            this.lblPercentDaysWithDeviceUsage.Width = 3.1875F;
            // 
            // fldPctWithUsage
            // 
            resources.ApplyResources(this.fldPctWithUsage, "fldPctWithUsage");
            this.fldPctWithUsage.Height = 0.15F;
            this.fldPctWithUsage.HyperLink = null;
            this.fldPctWithUsage.Left = 4.25F;
            this.fldPctWithUsage.Name = "fldPctWithUsage";
            this.fldPctWithUsage.Top = 0.42F;
            this.fldPctWithUsage.Width = 3.22F;
            // 
            // lblAvgUsageAllDays
            // 
            resources.ApplyResources(this.lblAvgUsageAllDays, "lblAvgUsageAllDays");
            this.lblAvgUsageAllDays.Height = 0.15F;
            this.lblAvgUsageAllDays.HyperLink = null;
            this.lblAvgUsageAllDays.Left = 0F;
            this.lblAvgUsageAllDays.Name = "lblAvgUsageAllDays";
            this.lblAvgUsageAllDays.Top = 0.62F;
            this.lblAvgUsageAllDays.Width = 3.1875F;
            // 
            // fldAvgUsageAllDays
            // 
            resources.ApplyResources(this.fldAvgUsageAllDays, "fldAvgUsageAllDays");
            this.fldAvgUsageAllDays.Height = 0.15F;
            this.fldAvgUsageAllDays.HyperLink = null;
            this.fldAvgUsageAllDays.Left = 4.25F;
            this.fldAvgUsageAllDays.Name = "fldAvgUsageAllDays";
            this.fldAvgUsageAllDays.Top = 0.62F;
            this.fldAvgUsageAllDays.Width = 3.22F;
            // 
            // lblAvgUsageDaysUsed
            // 
            resources.ApplyResources(this.lblAvgUsageDaysUsed, "lblAvgUsageDaysUsed");
            this.lblAvgUsageDaysUsed.Height = 0.15F;
            this.lblAvgUsageDaysUsed.HyperLink = null;
            this.lblAvgUsageDaysUsed.Left = 0F;
            this.lblAvgUsageDaysUsed.Name = "lblAvgUsageDaysUsed";
            this.lblAvgUsageDaysUsed.Top = 0.82F;
            this.lblAvgUsageDaysUsed.Width = 3.1875F;
            // 
            // fldAvgUsageDaysUsed
            // 
            resources.ApplyResources(this.fldAvgUsageDaysUsed, "fldAvgUsageDaysUsed");
            this.fldAvgUsageDaysUsed.Height = 0.15F;
            this.fldAvgUsageDaysUsed.HyperLink = null;
            this.fldAvgUsageDaysUsed.Left = 4.25F;
            this.fldAvgUsageDaysUsed.Name = "fldAvgUsageDaysUsed";
            this.fldAvgUsageDaysUsed.Top = 0.82F;
            this.fldAvgUsageDaysUsed.Width = 3.22F;
            // 
            // lblPctGTHours
            // 
            resources.ApplyResources(this.lblPctGTHours, "lblPctGTHours");
            this.lblPctGTHours.Height = 0.15F;
            this.lblPctGTHours.HyperLink = null;
            this.lblPctGTHours.Left = 0F;
            this.lblPctGTHours.Name = "lblPctGTHours";
            this.lblPctGTHours.Top = 1.02F;
            this.lblPctGTHours.Width = 3.1875F;
            // 
            // fldPctUsageGTHours
            // 
            resources.ApplyResources(this.fldPctUsageGTHours, "fldPctUsageGTHours");
            this.fldPctUsageGTHours.Height = 0.15F;
            this.fldPctUsageGTHours.HyperLink = null;
            this.fldPctUsageGTHours.Left = 4.25F;
            this.fldPctUsageGTHours.Name = "fldPctUsageGTHours";
            this.fldPctUsageGTHours.Top = 1.02F;
            this.fldPctUsageGTHours.Width = 3.22F;
            // 
            // lblDateRange
            // 
            resources.ApplyResources(this.lblDateRange, "lblDateRange");
            this.lblDateRange.Height = 0.15F;
            this.lblDateRange.HyperLink = null;
            this.lblDateRange.Left = 0F;
            this.lblDateRange.Name = "lblDateRange";
            this.lblDateRange.Top = 0.22F;
            this.lblDateRange.Width = 3.1875F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new ARControl[] {
            this.lblComplianceSummary,
            this.line1,
            this.line2,
            this.fldDateRange,
            this.line3,
            this.line4,
            this.lblPercentDaysWithDeviceUsage,
            this.line5,
            this.fldPctWithUsage,
            this.line6,
            this.lblAvgUsageAllDays,
            this.fldAvgUsageAllDays,
            this.lblAvgUsageDaysUsed,
            this.fldAvgUsageDaysUsed,
            this.lblPctGTHours,
            this.fldPctUsageGTHours,
            this.lblDateRange});
            this.detail.Height = 1.207F;
            this.detail.Name = "detail";
            this.detail.Format += new EventHandler(this.detail_Format);
            // 
            // line1
            // 
            this.line1.Border.BottomColor = Color.Black;
            this.line1.Border.BottomStyle = BorderLineStyle.None;
            this.line1.Border.LeftColor = Color.Black;
            this.line1.Border.LeftStyle = BorderLineStyle.None;
            this.line1.Border.RightColor = Color.Black;
            this.line1.Border.RightStyle = BorderLineStyle.None;
            this.line1.Border.TopColor = Color.Black;
            this.line1.Border.TopStyle = BorderLineStyle.None;
            this.line1.Height = 0F;
            this.line1.Left = 0F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.2F;
            this.line1.Width = 7.5F;
            this.line1.X1 = 0F;
            this.line1.X2 = 7.5F;
            this.line1.Y1 = 0.2F;
            this.line1.Y2 = 0.2F;
            // 
            // line2
            // 
            this.line2.Border.BottomColor = Color.Black;
            this.line2.Border.BottomStyle = BorderLineStyle.None;
            this.line2.Border.LeftColor = Color.Black;
            this.line2.Border.LeftStyle = BorderLineStyle.None;
            this.line2.Border.RightColor = Color.Black;
            this.line2.Border.RightStyle = BorderLineStyle.None;
            this.line2.Border.TopColor = Color.Black;
            this.line2.Border.TopStyle = BorderLineStyle.None;
            this.line2.Height = 0F;
            this.line2.Left = 0F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.4F;
            this.line2.Width = 7.5F;
            this.line2.X1 = 0F;
            this.line2.X2 = 7.5F;
            this.line2.Y1 = 0.4F;
            this.line2.Y2 = 0.4F;
            // 
            // line3
            // 
            this.line3.Border.BottomColor = Color.Black;
            this.line3.Border.BottomStyle = BorderLineStyle.None;
            this.line3.Border.LeftColor = Color.Black;
            this.line3.Border.LeftStyle = BorderLineStyle.None;
            this.line3.Border.RightColor = Color.Black;
            this.line3.Border.RightStyle = BorderLineStyle.None;
            this.line3.Border.TopColor = Color.Black;
            this.line3.Border.TopStyle = BorderLineStyle.None;
            this.line3.Height = 0F;
            this.line3.Left = 0F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.6F;
            this.line3.Width = 7.5F;
            this.line3.X1 = 0F;
            this.line3.X2 = 7.5F;
            this.line3.Y1 = 0.6F;
            this.line3.Y2 = 0.6F;
            // 
            // line4
            // 
            this.line4.Border.BottomColor = Color.Black;
            this.line4.Border.BottomStyle = BorderLineStyle.None;
            this.line4.Border.LeftColor = Color.Black;
            this.line4.Border.LeftStyle = BorderLineStyle.None;
            this.line4.Border.RightColor = Color.Black;
            this.line4.Border.RightStyle = BorderLineStyle.None;
            this.line4.Border.TopColor = Color.Black;
            this.line4.Border.TopStyle = BorderLineStyle.None;
            this.line4.Height = 0F;
            this.line4.Left = 0F;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 0.8F;
            this.line4.Width = 7.5F;
            this.line4.X1 = 0F;
            this.line4.X2 = 7.5F;
            this.line4.Y1 = 0.8F;
            this.line4.Y2 = 0.8F;
            // 
            // line5
            // 
            this.line5.Border.BottomColor = Color.Black;
            this.line5.Border.BottomStyle = BorderLineStyle.None;
            this.line5.Border.LeftColor = Color.Black;
            this.line5.Border.LeftStyle = BorderLineStyle.None;
            this.line5.Border.RightColor = Color.Black;
            this.line5.Border.RightStyle = BorderLineStyle.None;
            this.line5.Border.TopColor = Color.Black;
            this.line5.Border.TopStyle = BorderLineStyle.None;
            this.line5.Height = 0F;
            this.line5.Left = 0F;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 1F;
            this.line5.Width = 7.5F;
            this.line5.X1 = 0F;
            this.line5.X2 = 7.5F;
            this.line5.Y1 = 1F;
            this.line5.Y2 = 1F;
            // 
            // line6
            // 
            this.line6.Border.BottomColor = Color.Black;
            this.line6.Border.BottomStyle = BorderLineStyle.None;
            this.line6.Border.LeftColor = Color.Black;
            this.line6.Border.LeftStyle = BorderLineStyle.None;
            this.line6.Border.RightColor = Color.Black;
            this.line6.Border.RightStyle = BorderLineStyle.None;
            this.line6.Border.TopColor = Color.Black;
            this.line6.Border.TopStyle = BorderLineStyle.None;
            this.line6.Height = 0F;
            this.line6.Left = 0F;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 1.2F;
            this.line6.Width = 7.5F;
            this.line6.X1 = 0F;
            this.line6.X2 = 7.5F;
            this.line6.Y1 = 1.2F;
            this.line6.Y2 = 1.2F;
            // 
            // VentComplianceSummary
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            ((ISupportInitialize)(this.lblComplianceSummary)).EndInit();
            ((ISupportInitialize)(this.fldDateRange)).EndInit();
            ((ISupportInitialize)(this.lblPercentDaysWithDeviceUsage)).EndInit();
            ((ISupportInitialize)(this.fldPctWithUsage)).EndInit();
            ((ISupportInitialize)(this.lblAvgUsageAllDays)).EndInit();
            ((ISupportInitialize)(this.fldAvgUsageAllDays)).EndInit();
            ((ISupportInitialize)(this.lblAvgUsageDaysUsed)).EndInit();
            ((ISupportInitialize)(this.fldAvgUsageDaysUsed)).EndInit();
            ((ISupportInitialize)(this.lblPctGTHours)).EndInit();
            ((ISupportInitialize)(this.fldPctUsageGTHours)).EndInit();
            ((ISupportInitialize)(this.lblDateRange)).EndInit();
            ((ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}

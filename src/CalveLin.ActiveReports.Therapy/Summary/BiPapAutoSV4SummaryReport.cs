/*
 * Lays out a one-section summary table of therapy statistics as caption/value label pairs
 * separated by horizontal rules, using the GrapeCity ActiveReports section model. The public
 * constructor chains to the designer setup, which builds every control from the class's resource
 * file, then stores the report-logic object and a flag. When the report starts, the handler pulls
 * ten statistics from that logic object and writes their formatted text into the value labels. For
 * international offices it also swaps one caption for a resource string.
 */
using System;
using System.Collections.Generic;
using GrapeCity.ActiveReports;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.Properties;
using CalveLin.TherapyDataContainers.Utilities;

namespace CalveLin.ActiveReports.Therapy.Summary
{
    /// <summary>
    /// Summary section required by BiPap AutoSV Therapy Mode.
    /// This is ASV4.
    /// </summary>
    internal class BiPapAutoSV4SummaryReport : GrapeCity.ActiveReports.SectionReport
    {
        /// <summary>
        /// The only section added to the report, so every control lives here.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;

        /// <summary>
        /// Fields prefixed lbl hold captions and fields prefixed fld hold values; both are plain
        /// Label controls, and the fld text is written only at ReportStart.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        private GrapeCity.ActiveReports.SectionReportModel.Line line1;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAvgEPAPPressure;
        private GrapeCity.ActiveReports.SectionReportModel.Label fld90PercentEpapPressure;
        private GrapeCity.ActiveReports.SectionReportModel.Line line2;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAvgPctPeriodicBreathing;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldPctNightInCSR;
        private GrapeCity.ActiveReports.SectionReportModel.Line line3;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAvgTimeInLargeLeak;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldAvgTimeInLargeLeak;
        private GrapeCity.ActiveReports.SectionReportModel.Line line4;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAvgBreathRate;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldAvgBreathRate;
        private GrapeCity.ActiveReports.SectionReportModel.Line line5;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAverageMinuteVentilation;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldAvgMinuteVent;
        private GrapeCity.ActiveReports.SectionReportModel.Line line6;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAvgAHI;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldAvgAHI;
        private GrapeCity.ActiveReports.SectionReportModel.Line line7;
        private GrapeCity.ActiveReports.SectionReportModel.Line line8;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAveragePercentNightinLargeLeak;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldPercentNightLL;
        private GrapeCity.ActiveReports.SectionReportModel.Label lbl90PercentPS;
        private GrapeCity.ActiveReports.SectionReportModel.Label fld90PercentPS;
        private GrapeCity.ActiveReports.SectionReportModel.Line line9;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAveragePressureSupport;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldAvgPS;
        private GrapeCity.ActiveReports.SectionReportModel.Line line10;
        private GrapeCity.ActiveReports.SectionReportModel.Line line11;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAverageEPAP;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldAvgEPAP;

        /// <summary>
        /// Read by the ReportStart handler, so it must be set before the report runs or that
        /// handler throws.
        /// </summary>
        private TherapyDataReportLogic ReportLogic { get; set; }
        private bool ShowFlexStting { get; set; }

        /// <summary>
        /// The this() chain runs InitializeComponent first, so all controls exist before these
        /// properties are assigned; logic is not checked for null here.
        /// </summary>
        public BiPapAutoSV4SummaryReport(TherapyDataReportLogic logic, bool showFlexSeting)
            : this()
        {
            this.ReportLogic = logic;
            this.ShowFlexStting = showFlexSeting;
        }

        private BiPapAutoSV4SummaryReport()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Fires once per run because InitializeComponent wires it to ReportStart. All values are
        /// read first, then formatted.
        /// </summary>
        private void BiPapAutoSV4SummaryReport_ReportStart(object sender, EventArgs e)
        {
            float averageEPAP = this.ReportLogic.GetFloatStatistic(StatisticType.AvgEPAP);
            float averagePressureSupport = this.ReportLogic.GetFloatStatistic(StatisticType.AvgPressureSupport);
            float value90PercentEPAP = this.ReportLogic.GetFloatStatistic(StatisticType.Ninety90PctEPAP);
            float value90PercentPressureSupport = this.ReportLogic.GetFloatStatistic(StatisticType.Ninety90PctPressureSupport);
            float csrPct = this.ReportLogic.GetFloatStatistic(StatisticType.AvgNightPB);
            // The one TimeSpan statistic; it goes through FormatDuration rather than a numeric
            // formatter.
            TimeSpan largeLeakDurationAvg = this.ReportLogic.GetTimeSpanStatistic(StatisticType.AvgLargeLeakTime);
            float percentNightLL = this.ReportLogic.GetFloatStatistic(StatisticType.LargeLeakPct);
            float averageBreathRate = this.ReportLogic.GetFloatStatistic(StatisticType.BreathRate);
            float averageAHI = this.ReportLogic.GetFloatStatistic(StatisticType.ApneaHypopneaIndex);
            float averageMinuteVentilation = this.ReportLogic.GetFloatStatistic(StatisticType.AverageMinuteVent);

            // Every numeric field passes 1 as the second argument, so all values share the same
            // precision setting.
            this.fldAvgEPAP.Text = this.ReportLogic.FormatPressureValue(averageEPAP, 1);
            this.fldAvgPS.Text = this.ReportLogic.FormatPressureValue(averagePressureSupport, 1);
            this.fld90PercentEpapPressure.Text = this.ReportLogic.FormatPressureValue(value90PercentEPAP, 1);
            this.fld90PercentPS.Text = this.ReportLogic.FormatPressureValue(value90PercentPressureSupport, 1);
            this.fldPctNightInCSR.Text = this.ReportLogic.FormatPercent(csrPct, 1);
            this.fldAvgTimeInLargeLeak.Text = this.ReportLogic.FormatDuration(largeLeakDurationAvg);
            this.fldPercentNightLL.Text = this.ReportLogic.FormatPercent(percentNightLL, 1);
            // The unit suffix is concatenated with no separator, so any spacing must come from the
            // resource string; AHI and minute ventilation get no suffix.
            this.fldAvgBreathRate.Text = this.ReportLogic.FormatAverage(averageBreathRate, 1) + Resources.BPM;
            this.fldAvgAHI.Text = this.ReportLogic.FormatAverage(averageAHI, 1);
            this.fldAvgMinuteVent.Text = this.ReportLogic.FormatAverage(averageMinuteVentilation, 1);

            // The caption's default text was applied from resources in InitializeComponent, and
            // this runs later, so the override wins.
            if (this.ReportLogic.IsOfficeInternational)
            {
                //Verify that the Avg PeriodicBreathingLabel has CSR since we only show
                //this regional variance in the 80.4% pathway.
                this.lblAvgPctPeriodicBreathing.Text = Resources.CSR_ASVSummary;
            }

        }

        /// <summary>
        /// Attached to the detail Format event but does nothing.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {

        }


        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

		#region ActiveReport Designer generated code
		/// <summary>
		/// ApplyResources looks up each control's text and placement by the key passed with it, so
		/// renaming a control requires renaming its resource keys. The eleven rules run from 0 to
		/// 7.5 inches, matching PrintWidth on 8.5-inch paper, and sit at 0.25-inch steps from
		/// 0.1875 to 2.6875. The detail height of about 2.93 inches leaves room below the last
		/// rule, and KeepTogether keeps the section on one page.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BiPapAutoSV4SummaryReport));
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAvgEPAPPressure = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fld90PercentEpapPressure = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAvgPctPeriodicBreathing = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldPctNightInCSR = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAvgTimeInLargeLeak = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAvgTimeInLargeLeak = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAvgBreathRate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAvgBreathRate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAverageMinuteVentilation = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAvgMinuteVent = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAvgAHI = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAvgAHI = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAveragePercentNightinLargeLeak = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldPercentNightLL = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lbl90PercentPS = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fld90PercentPS = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAveragePressureSupport = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAvgPS = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAverageEPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAvgEPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line2 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line3 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line4 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line5 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line6 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line7 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line8 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line9 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line10 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line11 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgEPAPPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fld90PercentEpapPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgPctPeriodicBreathing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPctNightInCSR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgTimeInLargeLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgTimeInLargeLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgBreathRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgBreathRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAverageMinuteVentilation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgMinuteVent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAveragePercentNightinLargeLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPercentNightLL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl90PercentPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fld90PercentPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAveragePressureSupport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAverageEPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgEPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            // 
            // lblAvgEPAPPressure
            // 
            resources.ApplyResources(this.lblAvgEPAPPressure, "lblAvgEPAPPressure");
            this.lblAvgEPAPPressure.Name = "lblAvgEPAPPressure";
            // 
            // fld90PercentEpapPressure
            // 
            resources.ApplyResources(this.fld90PercentEpapPressure, "fld90PercentEpapPressure");
            this.fld90PercentEpapPressure.Name = "fld90PercentEpapPressure";
            // 
            // lblAvgPctPeriodicBreathing
            // 
            resources.ApplyResources(this.lblAvgPctPeriodicBreathing, "lblAvgPctPeriodicBreathing");
            this.lblAvgPctPeriodicBreathing.Name = "lblAvgPctPeriodicBreathing";
            // 
            // fldPctNightInCSR
            // 
            resources.ApplyResources(this.fldPctNightInCSR, "fldPctNightInCSR");
            this.fldPctNightInCSR.Name = "fldPctNightInCSR";
            // 
            // lblAvgTimeInLargeLeak
            // 
            resources.ApplyResources(this.lblAvgTimeInLargeLeak, "lblAvgTimeInLargeLeak");
            this.lblAvgTimeInLargeLeak.Name = "lblAvgTimeInLargeLeak";
            // 
            // fldAvgTimeInLargeLeak
            // 
            resources.ApplyResources(this.fldAvgTimeInLargeLeak, "fldAvgTimeInLargeLeak");
            this.fldAvgTimeInLargeLeak.Name = "fldAvgTimeInLargeLeak";
            // 
            // lblAvgBreathRate
            // 
            resources.ApplyResources(this.lblAvgBreathRate, "lblAvgBreathRate");
            this.lblAvgBreathRate.Name = "lblAvgBreathRate";
            // 
            // fldAvgBreathRate
            // 
            resources.ApplyResources(this.fldAvgBreathRate, "fldAvgBreathRate");
            this.fldAvgBreathRate.Name = "fldAvgBreathRate";
            // 
            // lblAverageMinuteVentilation
            // 
            resources.ApplyResources(this.lblAverageMinuteVentilation, "lblAverageMinuteVentilation");
            this.lblAverageMinuteVentilation.Name = "lblAverageMinuteVentilation";
            // 
            // fldAvgMinuteVent
            // 
            resources.ApplyResources(this.fldAvgMinuteVent, "fldAvgMinuteVent");
            this.fldAvgMinuteVent.Name = "fldAvgMinuteVent";
            // 
            // lblAvgAHI
            // 
            resources.ApplyResources(this.lblAvgAHI, "lblAvgAHI");
            this.lblAvgAHI.Name = "lblAvgAHI";
            // 
            // fldAvgAHI
            // 
            resources.ApplyResources(this.fldAvgAHI, "fldAvgAHI");
            this.fldAvgAHI.Name = "fldAvgAHI";
            // 
            // lblAveragePercentNightinLargeLeak
            // 
            resources.ApplyResources(this.lblAveragePercentNightinLargeLeak, "lblAveragePercentNightinLargeLeak");
            this.lblAveragePercentNightinLargeLeak.Name = "lblAveragePercentNightinLargeLeak";
            // 
            // fldPercentNightLL
            // 
            resources.ApplyResources(this.fldPercentNightLL, "fldPercentNightLL");
            this.fldPercentNightLL.Name = "fldPercentNightLL";
            // 
            // lbl90PercentPS
            // 
            resources.ApplyResources(this.lbl90PercentPS, "lbl90PercentPS");
            this.lbl90PercentPS.Name = "lbl90PercentPS";
            // 
            // fld90PercentPS
            // 
            resources.ApplyResources(this.fld90PercentPS, "fld90PercentPS");
            this.fld90PercentPS.Name = "fld90PercentPS";
            // 
            // lblAveragePressureSupport
            // 
            resources.ApplyResources(this.lblAveragePressureSupport, "lblAveragePressureSupport");
            this.lblAveragePressureSupport.Name = "lblAveragePressureSupport";
            // 
            // fldAvgPS
            // 
            resources.ApplyResources(this.fldAvgPS, "fldAvgPS");
            this.fldAvgPS.Name = "fldAvgPS";
            // 
            // lblAverageEPAP
            // 
            resources.ApplyResources(this.lblAverageEPAP, "lblAverageEPAP");
            this.lblAverageEPAP.Name = "lblAverageEPAP";
            // 
            // fldAvgEPAP
            // 
            resources.ApplyResources(this.fldAvgEPAP, "fldAvgEPAP");
            this.fldAvgEPAP.Name = "fldAvgEPAP";
            // 
            // line1
            // 
            resources.ApplyResources(this.line1, "line1");
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.X1 = 0F;
            this.line1.X2 = 7.5F;
            this.line1.Y1 = 0.1875F;
            this.line1.Y2 = 0.1875F;
            // 
            // line2
            // 
            resources.ApplyResources(this.line2, "line2");
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.X1 = 0F;
            this.line2.X2 = 7.5F;
            this.line2.Y1 = 1.1875F;
            this.line2.Y2 = 1.1875F;
            // 
            // line3
            // 
            resources.ApplyResources(this.line3, "line3");
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.X1 = 0F;
            this.line3.X2 = 7.5F;
            this.line3.Y1 = 1.4375F;
            this.line3.Y2 = 1.4375F;
            // 
            // line4
            // 
            resources.ApplyResources(this.line4, "line4");
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.X1 = 0F;
            this.line4.X2 = 7.5F;
            this.line4.Y1 = 1.6875F;
            this.line4.Y2 = 1.6875F;
            // 
            // line5
            // 
            resources.ApplyResources(this.line5, "line5");
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.X1 = 0F;
            this.line5.X2 = 7.5F;
            this.line5.Y1 = 2.1875F;
            this.line5.Y2 = 2.1875F;
            // 
            // line6
            // 
            resources.ApplyResources(this.line6, "line6");
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.X1 = 0F;
            this.line6.X2 = 7.5F;
            this.line6.Y1 = 2.4375F;
            this.line6.Y2 = 2.4375F;
            // 
            // line7
            // 
            resources.ApplyResources(this.line7, "line7");
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.X1 = 0F;
            this.line7.X2 = 7.5F;
            this.line7.Y1 = 2.6875F;
            this.line7.Y2 = 2.6875F;
            // 
            // line8
            // 
            resources.ApplyResources(this.line8, "line8");
            this.line8.LineWeight = 1F;
            this.line8.Name = "line8";
            this.line8.X1 = 0F;
            this.line8.X2 = 7.5F;
            this.line8.Y1 = 1.9375F;
            this.line8.Y2 = 1.9375F;
            // 
            // line9
            // 
            resources.ApplyResources(this.line9, "line9");
            this.line9.LineWeight = 1F;
            this.line9.Name = "line9";
            this.line9.X1 = 0F;
            this.line9.X2 = 7.5F;
            this.line9.Y1 = 0.9375F;
            this.line9.Y2 = 0.9375F;
            // 
            // line10
            // 
            resources.ApplyResources(this.line10, "line10");
            this.line10.LineWeight = 1F;
            this.line10.Name = "line10";
            this.line10.X1 = 0F;
            this.line10.X2 = 7.5F;
            this.line10.Y1 = 0.6875F;
            this.line10.Y2 = 0.6875F;
            // 
            // line11
            // 
            resources.ApplyResources(this.line11, "line11");
            this.line11.LineWeight = 1F;
            this.line11.Name = "line11";
            this.line11.X1 = 0F;
            this.line11.X2 = 7.5F;
            this.line11.Y1 = 0.4375F;
            this.line11.Y2 = 0.4375F;
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.labelTitle,
            this.line1,
            this.lblAvgEPAPPressure,
            this.fld90PercentEpapPressure,
            this.line2,
            this.lblAvgPctPeriodicBreathing,
            this.fldPctNightInCSR,
            this.line3,
            this.lblAvgTimeInLargeLeak,
            this.fldAvgTimeInLargeLeak,
            this.line4,
            this.lblAvgBreathRate,
            this.fldAvgBreathRate,
            this.line5,
            this.lblAverageMinuteVentilation,
            this.fldAvgMinuteVent,
            this.line6,
            this.lblAvgAHI,
            this.fldAvgAHI,
            this.line7,
            this.line8,
            this.lblAveragePercentNightinLargeLeak,
            this.fldPercentNightLL,
            this.lbl90PercentPS,
            this.fld90PercentPS,
            this.line9,
            this.lblAveragePressureSupport,
            this.fldAvgPS,
            this.line10,
            this.line11,
            this.lblAverageEPAP,
            this.fldAvgEPAP});
            this.detail.Height = 2.927083F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // BiPapAutoSV4SummaryReport
            // 
            this.MasterReport = false;
            resources.ApplyResources(this, "$this");
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-" +
                        "size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.BiPapAutoSV4SummaryReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgEPAPPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fld90PercentEpapPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgPctPeriodicBreathing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPctNightInCSR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgTimeInLargeLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgTimeInLargeLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgBreathRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgBreathRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAverageMinuteVentilation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgMinuteVent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAveragePercentNightinLargeLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPercentNightLL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl90PercentPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fld90PercentPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAveragePressureSupport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAverageEPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgEPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
		#endregion
	}
}

/*
 * Fills a single-band ActiveReports section with averaged auto-CPAP statistics. The public
 * constructor runs InitializeComponent through this(), which builds the labels and horizontal
 * rules from embedded resources and attaches detail_Format to the detail band's Format event. The
 * constructor then stores the report logic and the title flag. When the band formats,
 * detail_Format reads each statistic from that logic, writes its formatted text into the value
 * labels, and may change the section title depending on the logic's subtype and its data flags.
 */
using System;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.Properties;
using CalveLin.TherapyDataContainers;

namespace CalveLin.ActiveReports.Therapy.Summary
{
    /// <summary>
    /// The REMstarAutoCPAP summary report section.
    /// </summary>
    internal class REMstarAutoSummaryReport: GrapeCity.ActiveReports.SectionReport
    {
        #region Local members

        /// <summary>
        /// Source of every statistic and formatter used in detail_Format; its runtime type also
        /// decides whether the title changes.
        /// </summary>
        private TherapyDataReportLogic reportLogic;
        /// <summary>
        /// When false, the title keeps the text applied from resources.
        /// </summary>
        private bool _changeLabel;
        private Label lblRemStarAutoSummary;
        private Line line1;
        private Label lblAutoCPAPMeanPressure;
        private Label fldAutoCPAPMeanPressure;
        private Line line2;
        private Label lblAutoCPAPAvg;
        private Line line3;
        private Label fldAvgCPAPPeakAvgPressure;
        private Label lblAvg90PctPressure;
        private Line line4;
        private Label fldAvg90PctPressure;
        private Label lblAvgTimeLargeLeak;
        private Line line6;
        private Label fldAvgTimeLargeLeak;
        private Label lblAvgAHI;
        private Label fldAvgAHI;
        private Line line7;
        private Detail detail;

        #endregion

        #region Construction

        /// <summary>
        /// Reached only through the public constructor's this() chain, so all controls exist before
        /// the fields are assigned.
        /// </summary>
        private REMstarAutoSummaryReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialized class with data.
        /// </summary>
        /// <param name="logic">The report logic providing the statistics.</param>
        /// <param name="changeLabel">Whether the section title may be changed.</param>
        public REMstarAutoSummaryReport( TherapyDataReportLogic logic, bool changeLabel ) 
            : this()
        {
            // Not null-checked here; detail_Format dereferences it on every Format event.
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
            // Retrieve CPAP statistics.
            float cpapMeanPressure = reportLogic.GetFloatStatistic(StatisticType.CPAPMeanPressureAvgAllNights);
            float cpapAvgPeakAvgPressure = reportLogic.GetFloatStatistic(StatisticType.CPAPAvgPeakAvgPressure);
            float cpapAvg90PctPressure = reportLogic.GetFloatStatistic(StatisticType.CPAP90PercentileAvgAllNights);

            TimeSpan CPAPTotalLargeLeaksTimeAvg = reportLogic.GetTimeSpanStatistic(StatisticType.CPAPTotalLargeLeaksTimeAvg);

            float duration24HourIndexAvg = reportLogic.GetFloatStatistic(StatisticType.Duration24HourIndexAvg);

            // Set fields.
            if( reportLogic is NirvanaAutoCPAPReportLogic && _changeLabel &&
                ( ( NirvanaAutoCPAPReportLogic ) reportLogic ).HasQData && ! ( ( NirvanaAutoCPAPReportLogic ) reportLogic ).HasNirvanaData )
            {
                // Appends the resource title to the existing title text instead of replacing it.
                this.lblRemStarAutoSummary.Text += " " + Resources.SummarySection_Title;
            }
            if( reportLogic is NirvanaAutoTrialReportLogic && _changeLabel && 
               ( ( NirvanaAutoTrialReportLogic ) reportLogic ).HasQData && ! ( ( NirvanaAutoTrialReportLogic ) reportLogic ).HasNirvanaData )
            {
                // Replaces the whole title; because this check runs after the append above, its
                // text wins if both conditions hold.
                this.lblRemStarAutoSummary.Text = Resources.SummarySection_AutoTrial + " " + Resources.SummarySection_Title;
            } 
            // Each value is formatted by the logic object, so its units and rounding come from
            // that object rather than from this report.
            fldAutoCPAPMeanPressure.Text = reportLogic.FormatPressureValue(cpapMeanPressure, 1);
            fldAvg90PctPressure.Text = reportLogic.FormatPressureValue(cpapAvg90PctPressure, 1);
            fldAvgCPAPPeakAvgPressure.Text = reportLogic.FormatPressureValue(cpapAvgPeakAvgPressure, 1);
            fldAvgTimeLargeLeak.Text = reportLogic.FormatDuration(CPAPTotalLargeLeaksTimeAvg);
            fldAvgAHI.Text = reportLogic.FormatAverage(duration24HourIndexAvg, 1);
      }
        #endregion

        #region Active Reports generated code

        protected override void Dispose( bool disposing )
        {
            // Disposes the designer container only when called from Dispose() rather than a
            // finalizer, and only if it was created.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region Controls

        private System.ComponentModel.Container components;
        #endregion
        /// <summary>
        /// Creates every control and applies its resource text and placement between BeginInit and
        /// EndInit, then attaches detail_Format. The six rules sit 0.2 inch apart, from Y=0.2 to
        /// Y=1.2, across the 7.5-inch print width, inside the 1.25-inch detail band.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(REMstarAutoSummaryReport));
            this.lblRemStarAutoSummary = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAutoCPAPMeanPressure = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAutoCPAPMeanPressure = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAutoCPAPAvg = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAvgCPAPPeakAvgPressure = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAvg90PctPressure = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAvg90PctPressure = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAvgTimeLargeLeak = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAvgTimeLargeLeak = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAvgAHI = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAvgAHI = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.line2 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line3 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line4 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line6 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line7 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line1 = new Line();
            ((System.ComponentModel.ISupportInitialize)(this.lblRemStarAutoSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAutoCPAPMeanPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAutoCPAPMeanPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAutoCPAPAvg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgCPAPPeakAvgPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvg90PctPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvg90PctPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgTimeLargeLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgTimeLargeLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblRemStarAutoSummary
            // 
            resources.ApplyResources(this.lblRemStarAutoSummary, "lblRemStarAutoSummary");
            this.lblRemStarAutoSummary.Name = "lblRemStarAutoSummary";
            // 
            // lblAutoCPAPMeanPressure
            // 
            resources.ApplyResources(this.lblAutoCPAPMeanPressure, "lblAutoCPAPMeanPressure");
            this.lblAutoCPAPMeanPressure.Name = "lblAutoCPAPMeanPressure";
            // 
            // fldAutoCPAPMeanPressure
            // 
            resources.ApplyResources(this.fldAutoCPAPMeanPressure, "fldAutoCPAPMeanPressure");
            this.fldAutoCPAPMeanPressure.Name = "fldAutoCPAPMeanPressure";
            // 
            // lblAutoCPAPAvg
            // 
            resources.ApplyResources(this.lblAutoCPAPAvg, "lblAutoCPAPAvg");
            this.lblAutoCPAPAvg.Name = "lblAutoCPAPAvg";
            // 
            // fldAvgCPAPPeakAvgPressure
            // 
            resources.ApplyResources(this.fldAvgCPAPPeakAvgPressure, "fldAvgCPAPPeakAvgPressure");
            this.fldAvgCPAPPeakAvgPressure.Name = "fldAvgCPAPPeakAvgPressure";
            // 
            // lblAvg90PctPressure
            // 
            resources.ApplyResources(this.lblAvg90PctPressure, "lblAvg90PctPressure");
            this.lblAvg90PctPressure.Name = "lblAvg90PctPressure";
            // 
            // fldAvg90PctPressure
            // 
            resources.ApplyResources(this.fldAvg90PctPressure, "fldAvg90PctPressure");
            this.fldAvg90PctPressure.Name = "fldAvg90PctPressure";
            // 
            // lblAvgTimeLargeLeak
            // 
            resources.ApplyResources(this.lblAvgTimeLargeLeak, "lblAvgTimeLargeLeak");
            this.lblAvgTimeLargeLeak.Name = "lblAvgTimeLargeLeak";
            // 
            // fldAvgTimeLargeLeak
            // 
            resources.ApplyResources(this.fldAvgTimeLargeLeak, "fldAvgTimeLargeLeak");
            this.fldAvgTimeLargeLeak.Name = "fldAvgTimeLargeLeak";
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
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblAvgAHI,
            this.fldAvgAHI,
            this.lblRemStarAutoSummary,
            this.lblAutoCPAPMeanPressure,
            this.fldAutoCPAPMeanPressure,
            this.line2,
            this.lblAutoCPAPAvg,
            this.line3,
            this.fldAvgCPAPPeakAvgPressure,
            this.lblAvg90PctPressure,
            this.line4,
            this.fldAvg90PctPressure,
            this.lblAvgTimeLargeLeak,
            this.line6,
            this.fldAvgTimeLargeLeak,
            this.line7,
            this.line1});
            this.detail.Height = 1.25F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // line2
            // 
            resources.ApplyResources(this.line2, "line2");
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.X1 = 0F;
            this.line2.X2 = 7.5F;
            this.line2.Y1 = 0.4F;
            this.line2.Y2 = 0.4F;
            // 
            // line3
            // 
            resources.ApplyResources(this.line3, "line3");
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.X1 = 0F;
            this.line3.X2 = 7.5F;
            this.line3.Y1 = 0.6F;
            this.line3.Y2 = 0.6F;
            // 
            // line4
            // 
            resources.ApplyResources(this.line4, "line4");
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.X1 = 0F;
            this.line4.X2 = 7.5F;
            this.line4.Y1 = 0.8F;
            this.line4.Y2 = 0.8F;
            // 
            // line6
            // 
            resources.ApplyResources(this.line6, "line6");
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.X1 = 0F;
            this.line6.X2 = 7.5F;
            this.line6.Y1 = 1F;
            this.line6.Y2 = 1F;
            // 
            // line7
            // 
            resources.ApplyResources(this.line7, "line7");
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.X1 = 0F;
            this.line7.X2 = 7.5F;
            this.line7.Y1 = 1.2F;
            this.line7.Y2 = 1.2F;
            // 
            // line1
            // 
            resources.ApplyResources(this.line1, "line1");
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.X1 = 0F;
            this.line1.X2 = 7.5F;
            this.line1.Y1 = 0.2F;
            this.line1.Y2 = 0.2F;
            // 
            // REMstarAutoSummaryReport
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0F;
            this.PageSettings.Margins.Left = 0F;
            this.PageSettings.Margins.Right = 0F;
            this.PageSettings.Margins.Top = 0F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
                "nt-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: i" +
                "talic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.lblRemStarAutoSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAutoCPAPMeanPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAutoCPAPMeanPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAutoCPAPAvg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgCPAPPeakAvgPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvg90PctPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvg90PctPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgTimeLargeLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgTimeLargeLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}

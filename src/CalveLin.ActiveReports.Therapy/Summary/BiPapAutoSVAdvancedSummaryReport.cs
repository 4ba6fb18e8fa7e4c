/*
 * Builds a one-section ActiveReports summary page of six therapy averages, each a caption label
 * and a value label separated by horizontal rules. The private constructor runs the designer
 * setup, and the public one chains to it and then stores the TherapyDataReportLogic that supplies
 * both the statistics and their formatting. When the detail section formats, detail_Format pulls
 * each statistic from that logic, formats it and writes it into the matching value label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.SectionReportModel;

using CalveLin.ActiveReports;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.TherapyDataContainers;

using CalveLin.ActiveReports.Therapy.Properties;

namespace CalveLin.ActiveReports.Therapy.Summary
{
    internal class BiPapAutoSVAdvancedSummaryReport : SectionReport
    {
        /// <summary>
        /// Sole source of statistic values, number formatting and the office-international flag
        /// used by detail_Format.
        /// </summary>
        private TherapyDataReportLogic reportLogic;

        private BiPapAutoSVAdvancedSummaryReport()
            : base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Chaining to the private constructor creates and lays out every control before the logic
        /// is stored, so the labels exist by the time the detail section formats.
        /// </summary>
        public BiPapAutoSVAdvancedSummaryReport( TherapyDataReportLogic logic )
            : this()
        {
            reportLogic = logic;
        }

        private void BiPapAutoSVAdvancedSummaryReport_ReportStart( object sender, EventArgs e )
        {
        }

        /// <summary>
        /// Fetches all six statistics first, then formats them: pressure, minute ventilation,
        /// percent, breath rate and AHI are each formatted with a precision argument of 1, and
        /// large-leak time is a TimeSpan formatted by FormatDuration.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            float avgEpapPressure = reportLogic.GetFloatStatistic(StatisticType.AvgEpapPressure);
            float avgPctNightCSR = reportLogic.GetFloatStatistic(StatisticType.AvgPctNightSpentCSR);
            TimeSpan avgTimeInLargeLeak = reportLogic.GetTimeSpanStatistic(StatisticType.AvgTimeInLargeLeak);
            float avgBreathRate = reportLogic.GetFloatStatistic(StatisticType.AvgBreathRate);
            float ahi = reportLogic.GetFloatStatistic(StatisticType.AvgAHI_OA_H);
            float minVent = reportLogic.GetFloatStatistic(StatisticType.AvgMinuteVent);

            fldAvgEpapPressure.Text = reportLogic.FormatPressureValue(avgEpapPressure, 1);
            fldAvgMinuteVent.Text = reportLogic.FormatAverage(minVent, 1);
            fldPctNightInCSR.Text = reportLogic.FormatPercent(avgPctNightCSR, 1);
            // The breath-rate unit text from Resources.BPM is appended after formatting, so it is
            // not part of the number formatting.
            fldAvgBreathRate.Text = reportLogic.FormatAverage(avgBreathRate, 1) + Resources.BPM;
            fldAvgAHI.Text = reportLogic.FormatAverage(ahi, 1);
            fldAvgTimeInLargeLeak.Text = reportLogic.FormatDuration(avgTimeInLargeLeak);

            // Only international offices get the Resources.CSR_ASVSummary caption; otherwise the
            // caption keeps the text loaded from resources in InitializeComponent.
            if (reportLogic.IsOfficeInternational)
            {
                lblAvgPctPeriodicBreathing.Text = Resources.CSR_ASVSummary;
            }
        }

        #region Methods
        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
        }
        #endregion

        #region ActiveReports Designer generated code
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        private GrapeCity.ActiveReports.SectionReportModel.Line line1;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAvgEPAPPressure;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldAvgEpapPressure;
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

        /// <summary>
        /// Text and placement of each label come from the resource file, keyed by control name. The
        /// rules span the full 7.5-inch print width, 0.2 inch apart from 0.19 to 1.39, inside the
        /// 1.5-inch detail height.
        /// </summary>
        private void InitializeComponent()
        {
    		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BiPapAutoSVAdvancedSummaryReport));
    		this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
    		this.lblAvgEPAPPressure = new GrapeCity.ActiveReports.SectionReportModel.Label();
    		this.fldAvgEpapPressure = new GrapeCity.ActiveReports.SectionReportModel.Label();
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
    		this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
    		this.line2 = new GrapeCity.ActiveReports.SectionReportModel.Line();
    		this.line3 = new GrapeCity.ActiveReports.SectionReportModel.Line();
    		this.line4 = new GrapeCity.ActiveReports.SectionReportModel.Line();
    		this.line5 = new GrapeCity.ActiveReports.SectionReportModel.Line();
    		this.line6 = new GrapeCity.ActiveReports.SectionReportModel.Line();
    		this.line7 = new GrapeCity.ActiveReports.SectionReportModel.Line();
    		this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
    		((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblAvgEPAPPressure)).BeginInit();
    		((System.ComponentModel.ISupportInitialize)(this.fldAvgEpapPressure)).BeginInit();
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
    		// fldAvgEpapPressure
    		//
    		resources.ApplyResources(this.fldAvgEpapPressure, "fldAvgEpapPressure");
    		this.fldAvgEpapPressure.Name = "fldAvgEpapPressure";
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
    		// line1
    		//
    		resources.ApplyResources(this.line1, "line1");
    		this.line1.LineWeight = 1F;
    		this.line1.Name = "line1";
    		this.line1.X1 = 0F;
    		this.line1.X2 = 7.5F;
    		this.line1.Y1 = 0.19F;
    		this.line1.Y2 = 0.19F;
    		//
    		// line2
    		//
    		resources.ApplyResources(this.line2, "line2");
    		this.line2.LineWeight = 1F;
    		this.line2.Name = "line2";
    		this.line2.X1 = 0F;
    		this.line2.X2 = 7.5F;
    		this.line2.Y1 = 0.39F;
    		this.line2.Y2 = 0.39F;
    		//
    		// line3
    		//
    		resources.ApplyResources(this.line3, "line3");
    		this.line3.LineWeight = 1F;
    		this.line3.Name = "line3";
    		this.line3.X1 = 0F;
    		this.line3.X2 = 7.5F;
    		this.line3.Y1 = 0.59F;
    		this.line3.Y2 = 0.59F;
    		//
    		// line4
    		//
    		resources.ApplyResources(this.line4, "line4");
    		this.line4.LineWeight = 1F;
    		this.line4.Name = "line4";
    		this.line4.X1 = 0F;
    		this.line4.X2 = 7.5F;
    		this.line4.Y1 = 0.79F;
    		this.line4.Y2 = 0.79F;
    		//
    		// line5
    		//
    		resources.ApplyResources(this.line5, "line5");
    		this.line5.LineWeight = 1F;
    		this.line5.Name = "line5";
    		this.line5.X1 = 0F;
    		this.line5.X2 = 7.5F;
    		this.line5.Y1 = 0.99F;
    		this.line5.Y2 = 0.99F;
    		//
    		// line6
    		//
    		resources.ApplyResources(this.line6, "line6");
    		this.line6.LineWeight = 1F;
    		this.line6.Name = "line6";
    		this.line6.X1 = 0F;
    		this.line6.X2 = 7.5F;
    		this.line6.Y1 = 1.19F;
    		this.line6.Y2 = 1.19F;
    		//
    		// line7
    		//
    		resources.ApplyResources(this.line7, "line7");
    		this.line7.LineWeight = 1F;
    		this.line7.Name = "line7";
    		this.line7.X1 = 0F;
    		this.line7.X2 = 7.5F;
    		this.line7.Y1 = 1.39F;
    		this.line7.Y2 = 1.39F;
    		//
    		// detail
    		//
    		this.detail.CanShrink = true;
    		this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
                    this.labelTitle,
                    this.line1,
                    this.lblAvgEPAPPressure,
                    this.fldAvgEpapPressure,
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
                    this.line7});
    		this.detail.Height = 1.5F;
    		this.detail.KeepTogether = true;
    		this.detail.Name = "detail";
    		this.detail.Format += new System.EventHandler(this.detail_Format);
    		//
    		// BiPapAutoSVAdvancedSummaryReport
    		//
    		this.MasterReport = false;
    		resources.ApplyResources(this, "$this");
    		this.PageSettings.PaperHeight = 11F;
    		this.PageSettings.PaperWidth = 8.5F;
    		this.PrintWidth = 7.5F;
    		this.Sections.Add(this.detail);
    		this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
    		this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
    		this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
    		this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
    		this.ReportStart += new System.EventHandler(this.BiPapAutoSVAdvancedSummaryReport_ReportStart);
    		((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.lblAvgEPAPPressure)).EndInit();
    		((System.ComponentModel.ISupportInitialize)(this.fldAvgEpapPressure)).EndInit();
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
    		((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}

/*
 * Lays out the histogram page of one session: a header with the session's start date and total
 * AHI, one hidden group section for each pressure kind, and a legend footer. The public
 * constructor runs the designer layout first and then InitializeChart. InitializeChart reads the
 * logic's ChartData and, for each CPAP, IPAP or EPAP entry, hosts a HistogramChart sub-report,
 * shows the matching section and sizes that section to the chart.
 */
using System;
using System.Collections.Generic;
using GrapeCity.ActiveReports;
using CalveLin.TherapyDataContainers.PSTD.V6;

namespace CalveLin.ActiveReports.Therapy.DailyDetails
{
    /// <summary>
    /// Histogram (time and events at each pressure) of one XPAP session on the daily details page.
    /// </summary>
    internal class HistogramReport : SectionReport
    {
        /// <summary>
        /// Logic of the session histogram.
        /// </summary>
        private HistogramReportLogic histogramReportLogic;

        /// <summary>
        /// Builds the controls only. The public constructor chains to this first, because
        /// InitializeChart writes into the controls it creates.
        /// </summary>
        private HistogramReport()
        {
            // Required by designer support
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the HistogramReport class.
        /// </summary>
        /// <param name="logic">Logic of the session histogram.</param>
        public HistogramReport(HistogramReportLogic logic) : this()
        {
            histogramReportLogic = logic;
            InitializeChart();
        }

        /// <summary>
        /// Fills the header and one histogram table per pressure kind of the session.
        /// </summary>
        private void InitializeChart()
        {
            // Info must be a SessionInfoV6, or the cast throws InvalidCastException; the date uses
            // the current culture's short date pattern.
            this.fldStartDate.Text = ((SessionInfoV6)histogramReportLogic.Info).StartTime.ToShortDateString();
            // N1 gives one decimal place with group separators, for example 12.34 becomes "12.3".
            fldTotalAHI.Text = histogramReportLogic.TotalAHI.ToString("N1");

            // With no chart data, every pressure section keeps the Visible = false set by the
            // designer, so only the header and the legend print.
            if (histogramReportLogic.ChartData != null)
            {
                foreach (string key in histogramReportLogic.ChartData.Keys)
                {
                    IDictionary<string, double> pressureData = histogramReportLogic.ChartData[key];

                    // Keys other than these three are skipped. The sections print in their fixed
                    // layout order IPAP, EPAP, CPAP, whatever order the keys come in.
                    switch (key)
                    {
                        case "CPAP":
                            this.srptCPAP.Report = new HistogramChart(pressureData, histogramReportLogic.NinetyPctField, typeof(HistogramChart.CPAP), HistogramSection.SleepTherapy);
                            CPAPSection.Visible = true;
                            // The section takes the height of the chart's own section named
                            // "detail" so the whole table fits; the lookup needs HistogramChart to
                            // have a section by that name.
                            CPAPSection.Height = srptCPAP.Report.Sections["detail"].Height;
                            break;

                        case "IPAP":
                            this.srptIPAP.Report = new HistogramChart(pressureData, histogramReportLogic.NinetyPctField, typeof(HistogramChart.IPAP), HistogramSection.SleepTherapy);
                            IPAPSection.Visible = true;
                            IPAPSection.Height = srptIPAP.Report.Sections["detail"].Height;
                            break;

                        case "EPAP":
                            // EPAP reads NinetyPctField1, while CPAP and IPAP read NinetyPctField.
                            this.srptEPAP.Report = new HistogramChart(pressureData, histogramReportLogic.NinetyPctField1, typeof(HistogramChart.EPAP), HistogramSection.SleepTherapy);
                            EPAPSection.Visible = true;
                            EPAPSection.Height = srptEPAP.Report.Sections["detail"].Height;
                            break;
                    }
                }
            }
        }

        private void HistogramReport_ReportStart(object sender, EventArgs e)
        {
        }

        #region ActiveReports Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(CalveLin.ActiveReports.Therapy.DailyDetails.HistogramReport));
            this.lblDailyEventsPerHour = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldStartDate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblTotalAHI = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldTotalAHI = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblLegend = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblLegendInfo = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.HistogramChartHeader = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.HistogramChartFooter = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.IPAPSection = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.srptIPAP = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.groupFooter1 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.EPAPSection = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.srptEPAP = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.groupFooter2 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.CPAPSection = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.srptCPAP = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.groupFooter3 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.lblDailyEventsPerHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldTotalAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLegend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLegendInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblDailyEventsPerHour
            // 
            this.lblDailyEventsPerHour.Border.BottomColor = System.Drawing.Color.Black;
            this.lblDailyEventsPerHour.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblDailyEventsPerHour.Border.LeftColor = System.Drawing.Color.Black;
            this.lblDailyEventsPerHour.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblDailyEventsPerHour.Border.RightColor = System.Drawing.Color.Black;
            this.lblDailyEventsPerHour.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblDailyEventsPerHour.Border.TopColor = System.Drawing.Color.Black;
            this.lblDailyEventsPerHour.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblDailyEventsPerHour.Height = 0.1875F;
            this.lblDailyEventsPerHour.HyperLink = null;
            this.lblDailyEventsPerHour.Left = 0F;
            this.lblDailyEventsPerHour.Name = "lblDailyEventsPerHour";
            resources.ApplyResources(this.lblDailyEventsPerHour, "lblDailyEventsPerHour");
            this.lblDailyEventsPerHour.Top = 0F;
            this.lblDailyEventsPerHour.Width = 3.4375F;
            // 
            // fldStartDate
            // 
            this.fldStartDate.Border.BottomColor = System.Drawing.Color.Black;
            this.fldStartDate.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldStartDate.Border.LeftColor = System.Drawing.Color.Black;
            this.fldStartDate.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldStartDate.Border.RightColor = System.Drawing.Color.Black;
            this.fldStartDate.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldStartDate.Border.TopColor = System.Drawing.Color.Black;
            this.fldStartDate.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldStartDate.Height = 0.15F;
            this.fldStartDate.HyperLink = null;
            this.fldStartDate.Left = 0F;
            this.fldStartDate.Name = "fldStartDate";
            resources.ApplyResources(this.fldStartDate, "fldStartDate");
            this.fldStartDate.Top = 0.1875F;
            this.fldStartDate.Width = 2.19F;
            // 
            // lblTotalAHI
            // 
            this.lblTotalAHI.Border.BottomColor = System.Drawing.Color.Black;
            this.lblTotalAHI.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblTotalAHI.Border.LeftColor = System.Drawing.Color.Black;
            this.lblTotalAHI.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblTotalAHI.Border.RightColor = System.Drawing.Color.Black;
            this.lblTotalAHI.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblTotalAHI.Border.TopColor = System.Drawing.Color.Black;
            this.lblTotalAHI.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblTotalAHI.Height = 0.1875F;
            this.lblTotalAHI.HyperLink = null;
            this.lblTotalAHI.Left = 5.79F;
            this.lblTotalAHI.Name = "lblTotalAHI";
            resources.ApplyResources(this.lblTotalAHI, "lblTotalAHI");
            this.lblTotalAHI.Top = 0.125F;
            this.lblTotalAHI.Width = 1.19F;
            // 
            // fldTotalAHI
            // 
            this.fldTotalAHI.Border.BottomColor = System.Drawing.Color.Black;
            this.fldTotalAHI.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldTotalAHI.Border.LeftColor = System.Drawing.Color.Black;
            this.fldTotalAHI.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldTotalAHI.Border.RightColor = System.Drawing.Color.Black;
            this.fldTotalAHI.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldTotalAHI.Border.TopColor = System.Drawing.Color.Black;
            this.fldTotalAHI.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldTotalAHI.Height = 0.1875F;
            this.fldTotalAHI.HyperLink = null;
            this.fldTotalAHI.Left = 7F;
            this.fldTotalAHI.Name = "fldTotalAHI";
            resources.ApplyResources(this.fldTotalAHI, "fldTotalAHI");
            this.fldTotalAHI.Text = null;
            this.fldTotalAHI.Top = 0.125F;
            this.fldTotalAHI.Width = 0.4375F;
            // 
            // lblLegend
            // 
            this.lblLegend.Border.BottomColor = System.Drawing.Color.Black;
            this.lblLegend.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblLegend.Border.LeftColor = System.Drawing.Color.Black;
            this.lblLegend.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblLegend.Border.RightColor = System.Drawing.Color.Black;
            this.lblLegend.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblLegend.Border.TopColor = System.Drawing.Color.Black;
            this.lblLegend.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblLegend.Height = 0.45F;
            this.lblLegend.HyperLink = null;
            this.lblLegend.Left = 0F;
            this.lblLegend.Name = "lblLegend";
            resources.ApplyResources(this.lblLegend, "lblLegend");
            this.lblLegend.Top = 0F;
            this.lblLegend.Width = 0.75F;
            // 
            // lblLegendInfo
            // 
            this.lblLegendInfo.Border.BottomColor = System.Drawing.Color.Black;
            this.lblLegendInfo.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblLegendInfo.Border.LeftColor = System.Drawing.Color.Black;
            this.lblLegendInfo.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblLegendInfo.Border.RightColor = System.Drawing.Color.Black;
            this.lblLegendInfo.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblLegendInfo.Border.TopColor = System.Drawing.Color.Black;
            this.lblLegendInfo.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblLegendInfo.Height = 0.45F;
            this.lblLegendInfo.HyperLink = null;
            this.lblLegendInfo.Left = 0.75F;
            this.lblLegendInfo.Name = "lblLegendInfo";
            resources.ApplyResources(this.lblLegendInfo, "lblLegendInfo");
            this.lblLegendInfo.Top = 0F;
            this.lblLegendInfo.Width = 6.688F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Height = 0.01041667F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // HistogramChartHeader
            // 
            this.HistogramChartHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblDailyEventsPerHour,
            this.fldStartDate,
            this.lblTotalAHI,
            this.fldTotalAHI});
            this.HistogramChartHeader.GroupKeepTogether = GrapeCity.ActiveReports.SectionReportModel.GroupKeepTogether.FirstDetail;
            this.HistogramChartHeader.Height = 0.38F;
            this.HistogramChartHeader.KeepTogether = true;
            this.HistogramChartHeader.Name = "HistogramChartHeader";
            // 
            // HistogramChartFooter
            // 
            this.HistogramChartFooter.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape1,
            this.lblLegendInfo,
            this.lblLegend});
            this.HistogramChartFooter.Height = 0.5729167F;
            this.HistogramChartFooter.KeepTogether = true;
            this.HistogramChartFooter.Name = "HistogramChartFooter";
            // 
            // shape1
            // 
            this.shape1.Border.BottomColor = System.Drawing.Color.Black;
            this.shape1.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Border.LeftColor = System.Drawing.Color.Black;
            this.shape1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Border.RightColor = System.Drawing.Color.Black;
            this.shape1.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Border.TopColor = System.Drawing.Color.Black;
            this.shape1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Height = 0.46F;
            this.shape1.Left = 0F;
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F);
            this.shape1.Top = 0F;
            this.shape1.Width = 7.45F;
            // 
            // IPAPSection
            // 
            this.IPAPSection.CanShrink = true;
            this.IPAPSection.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.srptIPAP});
            this.IPAPSection.Height = 0.188F;
            this.IPAPSection.KeepTogether = true;
            this.IPAPSection.Name = "IPAPSection";
            this.IPAPSection.Visible = false;
            // 
            // srptIPAP
            // 
            this.srptIPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.srptIPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptIPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.srptIPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptIPAP.Border.RightColor = System.Drawing.Color.Black;
            this.srptIPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptIPAP.Border.TopColor = System.Drawing.Color.Black;
            this.srptIPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptIPAP.CloseBorder = false;
            this.srptIPAP.Height = 0.1875F;
            this.srptIPAP.Left = 0F;
            this.srptIPAP.Name = "srptIPAP";
            this.srptIPAP.Report = null;
            this.srptIPAP.Top = 0F;
            this.srptIPAP.Width = 7.5F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // EPAPSection
            // 
            this.EPAPSection.CanShrink = true;
            this.EPAPSection.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.srptEPAP});
            this.EPAPSection.Height = 0.188F;
            this.EPAPSection.KeepTogether = true;
            this.EPAPSection.Name = "EPAPSection";
            this.EPAPSection.Visible = false;
            // 
            // srptEPAP
            // 
            this.srptEPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.srptEPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptEPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.srptEPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptEPAP.Border.RightColor = System.Drawing.Color.Black;
            this.srptEPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptEPAP.Border.TopColor = System.Drawing.Color.Black;
            this.srptEPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptEPAP.CloseBorder = false;
            this.srptEPAP.Height = 0.1875F;
            this.srptEPAP.Left = 0F;
            this.srptEPAP.Name = "srptEPAP";
            this.srptEPAP.Report = null;
            this.srptEPAP.Top = 0F;
            this.srptEPAP.Width = 7.5F;
            // 
            // groupFooter2
            // 
            this.groupFooter2.Height = 0F;
            this.groupFooter2.Name = "groupFooter2";
            // 
            // CPAPSection
            // 
            this.CPAPSection.CanShrink = true;
            this.CPAPSection.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.srptCPAP});
            this.CPAPSection.Height = 0.188F;
            this.CPAPSection.KeepTogether = true;
            this.CPAPSection.Name = "CPAPSection";
            this.CPAPSection.Visible = false;
            // 
            // srptCPAP
            // 
            this.srptCPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.srptCPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptCPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.srptCPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptCPAP.Border.RightColor = System.Drawing.Color.Black;
            this.srptCPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptCPAP.Border.TopColor = System.Drawing.Color.Black;
            this.srptCPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptCPAP.CloseBorder = false;
            this.srptCPAP.Height = 0.1875F;
            this.srptCPAP.Left = 0F;
            this.srptCPAP.Name = "srptCPAP";
            this.srptCPAP.Report = null;
            this.srptCPAP.Top = 0F;
            this.srptCPAP.Width = 7.5F;
            // 
            // groupFooter3
            // 
            this.groupFooter3.Height = 0F;
            this.groupFooter3.Name = "groupFooter3";
            // 
            // HistogramReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.HistogramChartHeader);
            this.Sections.Add(this.IPAPSection);
            this.Sections.Add(this.EPAPSection);
            this.Sections.Add(this.CPAPSection);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter3);
            this.Sections.Add(this.groupFooter2);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.HistogramChartFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size:" +
                        " 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                        "lic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.HistogramReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.lblDailyEventsPerHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldTotalAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLegend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLegendInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        #region ActiveReports Designer generated fields

        /// <summary>
        /// Nearly zero high; the printed content lives in the group headers and footers around it.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader HistogramChartHeader;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter HistogramChartFooter;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblDailyEventsPerHour;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldStartDate;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTotalAHI;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldTotalAHI;
        /// <summary>
        /// Hidden by the designer; InitializeChart shows it only when ChartData has an IPAP entry,
        /// and the same holds for the EPAP and CPAP sections.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader IPAPSection;
        /// <summary>
        /// Zero-height footers. Sections adds them in reverse order of their headers, so each
        /// closes its own group: IPAP is outermost and CPAP innermost, all inside
        /// HistogramChartHeader.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter1;
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader EPAPSection;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter2;
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader CPAPSection;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter3;
        private GrapeCity.ActiveReports.SectionReportModel.SubReport srptIPAP;
        private GrapeCity.ActiveReports.SectionReportModel.SubReport srptEPAP;
        private GrapeCity.ActiveReports.SectionReportModel.SubReport srptCPAP;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblLegend;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblLegendInfo;

        #endregion 
    }
}

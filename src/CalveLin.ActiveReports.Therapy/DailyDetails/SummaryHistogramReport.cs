/*
 * Builds a printable summary page of pressure-mode histograms with ActiveReports. The public
 * constructor first lays out the designer sections, then copies the date span and AHI from the
 * report logic and fills the IPAP, EPAP and CPAP subreport slots from the logic's chart data. Each
 * mode section is hidden by default and is shown only when its mode has data. Two disposal paths,
 * the Disposed event handler and the Dispose override, both release the subreport list and set it
 * to null, so whichever runs second skips it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;

namespace CalveLin.ActiveReports.Therapy.DailyDetails
{
    /// <summary>
    /// Summary histogram report for pressure modes
    /// </summary>
    internal class SummaryHistogramReport : GrapeCity.ActiveReports.SectionReport
    {
        /// <summary>
        /// The Summary Logic.
        /// </summary>
        private SummaryHistogramReportLogic summaryHistogramReportLogic;

        /// <summary>
        /// The subreports for the summary histogram report
        /// </summary>
        private IList<GrapeCity.ActiveReports.SectionReport> subReports;

        /// <summary>
        /// Report's Detail Section
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;

        /// <summary>
        /// The components for the summary histogram report
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// The Summary histogram header.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader SummaryHistogramHeader;

        /// <summary>
        /// The Summary histogram footer.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter SummaryHistogramFooter;

        /// <summary>
        /// The label 1.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;

        /// <summary>
        /// The fldSummaryDateSpan.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label fldSummaryDateSpan;

        /// <summary>
        /// The label 3.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label label3;

        /// <summary>
        /// The fldSummaryTotalAHI.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label fldSummaryTotalAHI;

        /// <summary>
        /// The label 5.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label label5;

        /// <summary>
        /// The label 6.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label label6;

        /// <summary>
        /// The shape 1.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;

        /// <summary>
        /// The label 7.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label label7;

        /// <summary>
        /// The srptSummaryDetails.
        /// </summary>
        public GrapeCity.ActiveReports.SectionReportModel.SubReport srptSummaryDetails;

        /// <summary>
        /// The IPAP Section.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader IPAPSection;

        /// <summary>
        /// The groupFooter 1.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter1;

        /// <summary>
        /// The EPAP Section.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader EPAPSection;

        /// <summary>
        /// The groupFooter 2.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter2;

        /// <summary>
        /// The CPAP Section.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader CPAPSection;

        /// <summary>
        /// The groupFooter 3.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter3;

        /// <summary>
        /// Hosts the IPAP histogram; its Report stays null unless InitializeChart finds an "IPAP"
        /// entry.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.SubReport srptIPAP;

        /// <summary>
        /// Hosts the EPAP histogram; its Report stays null unless InitializeChart finds an "EPAP"
        /// entry.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.SubReport srptEPAP;

        /// <summary>
        /// Hosts the CPAP histogram; its Report stays null unless InitializeChart finds a "CPAP"
        /// entry.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.SubReport srptCPAP;

        /// <summary>
        /// Prevents a default instance of the <see cref = "SummaryHistogramReport" /> class from being created.
        /// </summary>
        private SummaryHistogramReport()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            // The handler is attached after InitializeComponent, so every instance, through either
            // constructor, cleans up its logic and subreports when disposed.
            this.Disposed += ActiveReport3_Disposed;
        }

        /// <summary>
        /// SummaryHistogramReport constructor
        /// </summary>
        /// <param name="logic">Report logic used</param>
        public SummaryHistogramReport(SummaryHistogramReportLogic logic) : this()
        {
            // The logic must be set before InitializeChart, which reads its times, AHI and chart
            // data.
            this.summaryHistogramReportLogic = logic;
            // Runs after this() has built the controls, because InitializeChart writes to labels,
            // subreports and sections that InitializeComponent creates.
            this.InitializeChart();
        }

        /// <summary>
        /// Initialize Data-Charts.
        /// </summary>
        private void InitializeChart()
        {
            // Binds the report to the subreport list field.
            this.DataSource = this.subReports;

            // Uses the current culture's short date format for both ends of the span, joined by "
            // - ".
            this.fldSummaryDateSpan.Text = this.summaryHistogramReportLogic.StartTime.ToShortDateString() + " - " + this.summaryHistogramReportLogic.EndTime.ToShortDateString();
            // N1 gives one decimal with group separators; for example 1234.56 prints as "1,234.6"
            // under an English culture.
            this.fldSummaryTotalAHI.Text = this.summaryHistogramReportLogic.TotalAHI.ToString("N1");
            // Without chart data, no histogram is created and all three mode sections keep their
            // designer default of hidden.
            if (summaryHistogramReportLogic.ChartData != null)
            {
                foreach (string mode in summaryHistogramReportLogic.ChartData.Keys)
                {
                    IDictionary<string, double> data = summaryHistogramReportLogic.ChartData[mode];
                    // Keys are matched exactly and case-sensitively. Any other key, such as
                    // "cpap", is skipped. The print order comes from the section order in
                    // InitializeComponent (IPAP, EPAP, CPAP), not from the order of the dictionary
                    // keys.
                    switch (mode)
                    {
                        case "CPAP":
                            // CPAP takes NinetyPctField, while IPAP and EPAP below take
                            // NinetyPctField2 and NinetyPctField1, so each mode pairs with its own
                            // field.
                            this.srptCPAP.Report = new HistogramChart(data, summaryHistogramReportLogic.NinetyPctField, typeof(HistogramChart.CPAP), HistogramSection.SleepTherapy);
                            this.CPAPSection.Visible = true;
                            // Sizes the group header to the chart's own "detail" section, so the
                            // header fits the chart. This depends on HistogramChart having a
                            // section with that name.
                            this.CPAPSection.Height = this.srptCPAP.Report.Sections["detail"].Height;
                            break;
                        case "IPAP":
                            this.srptIPAP.Report = new HistogramChart(data, summaryHistogramReportLogic.NinetyPctField2, typeof(HistogramChart.IPAP), HistogramSection.SleepTherapy);
                            this.IPAPSection.Visible = true;
                            this.IPAPSection.Height = this.srptIPAP.Report.Sections["detail"].Height;
                            break;
                        case "EPAP":
                            this.srptEPAP.Report = new HistogramChart(data, summaryHistogramReportLogic.NinetyPctField1, typeof(HistogramChart.EPAP), HistogramSection.SleepTherapy);
                            this.EPAPSection.Visible = true;
                            this.EPAPSection.Height = this.srptEPAP.Report.Sections["detail"].Height;
                            break;
                    }
                    
                }

            }

            // Hides the AHI caption and value, so the text set above does not appear on the page.
            this.label3.Visible = false;
            this.fldSummaryTotalAHI.Visible = false;
        }

        /// <summary>
        /// Handle the report Disposed event.
        /// </summary>
        /// <param name="sender">Object raised the event</param>
        /// <param name="e">Event args</param>
        private void ActiveReport3_Disposed(object sender, EventArgs e)
        {
            // Drops this report's reference to the logic object; the logic itself is not disposed
            // here.
            if (this.summaryHistogramReportLogic != null)
            {
                this.summaryHistogramReportLogic = null;
            }

            if (subReports != null)
            {
                // Disposes each subreport so its resources are released along with this report.
                foreach (GrapeCity.ActiveReports.SectionReport subreport in this.subReports)
                {
                    try
                    {
                        // Failures are swallowed so one subreport that throws does not stop the
                        // rest from being disposed.
                        subreport.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                }

                this.subReports.Clear();
                // Setting the list to null makes the Dispose override skip it if that override
                // runs after this handler.
                this.subReports = null;
            }
        }

        /// <summary>
        /// Handle the report Start
        /// </summary>
        /// <param name="sender">Object raised the event</param>
        /// <param name="e">Event args</param>
        private void SummaryHistogramReport_ReportStart(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Bool indicating if the object is disposing</param>
        protected override void Dispose(bool disposing)
        {
            // Managed subreports and components are released only on explicit disposal, not from a
            // finalizer.
            if (disposing)
            {
                if (this.subReports != null)
                {
                    foreach (GrapeCity.ActiveReports.SectionReport subreport in this.subReports)
                    {
                        // Null entries in the list are skipped instead of throwing.
                        if (subreport != null)
                        {
                            if (subreport.Document != null)
                            {
                                // The rendered document of each subreport is disposed before the
                                // subreport that produced it.
                                subreport.Document.Dispose();
                            }

                            subreport.Dispose();
                        }
                    }

                    this.subReports.Clear();
                    // Setting the list to null prevents the Disposed handler from disposing the
                    // same subreports a second time.
                    this.subReports = null;
                }

                if (components != null)
                {
                    // Releases the designer component container when one exists.
                    components.Dispose();
                }
            }

            // The base class is always called, whether or not disposing is true, so its own
            // cleanup runs in both cases.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support 
        /// </summary>
        #region ActiveReports Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SummaryHistogramReport));
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldSummaryDateSpan = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldSummaryTotalAHI = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label5 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label6 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label7 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.srptSummaryDetails = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.srptIPAP = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.srptEPAP = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.srptCPAP = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.SummaryHistogramHeader = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.SummaryHistogramFooter = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.IPAPSection = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.groupFooter1 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.EPAPSection = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.groupFooter2 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.CPAPSection = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.groupFooter3 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldSummaryDateSpan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldSummaryTotalAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // label1
            // 
            this.label1.Border.BottomColor = global::System.Drawing.Color.Black;
            this.label1.Border.BottomStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label1.Border.LeftColor = global::System.Drawing.Color.Black;
            this.label1.Border.LeftStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label1.Border.RightColor = global::System.Drawing.Color.Black;
            this.label1.Border.RightStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label1.Border.TopColor = global::System.Drawing.Color.Black;
            this.label1.Border.TopStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label1.Height = 0.18F;
            this.label1.HyperLink = null;
            this.label1.Left = 0F;
            this.label1.Name = "label1";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Top = 0.1F;
            this.label1.Width = 4F;
            // 
            // fldSummaryDateSpan
            // 
            this.fldSummaryDateSpan.Border.BottomColor = global::System.Drawing.Color.Black;
            this.fldSummaryDateSpan.Border.BottomStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldSummaryDateSpan.Border.LeftColor = global::System.Drawing.Color.Black;
            this.fldSummaryDateSpan.Border.LeftStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldSummaryDateSpan.Border.RightColor = global::System.Drawing.Color.Black;
            this.fldSummaryDateSpan.Border.RightStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldSummaryDateSpan.Border.TopColor = global::System.Drawing.Color.Black;
            this.fldSummaryDateSpan.Border.TopStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldSummaryDateSpan.Height = 0.15F;
            this.fldSummaryDateSpan.HyperLink = null;
            this.fldSummaryDateSpan.Left = 0F;
            this.fldSummaryDateSpan.Name = "fldSummaryDateSpan";
            resources.ApplyResources(this.fldSummaryDateSpan, "fldSummaryDateSpan");
            this.fldSummaryDateSpan.Top = 0.3F;
            this.fldSummaryDateSpan.Width = 2.19F;
            // 
            // label3
            // 
            this.label3.Border.BottomColor = global::System.Drawing.Color.Black;
            this.label3.Border.BottomStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label3.Border.LeftColor = global::System.Drawing.Color.Black;
            this.label3.Border.LeftStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label3.Border.RightColor = global::System.Drawing.Color.Black;
            this.label3.Border.RightStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label3.Border.TopColor = global::System.Drawing.Color.Black;
            this.label3.Border.TopStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label3.Height = 0.19F;
            this.label3.HyperLink = null;
            this.label3.Left = 5.58F;
            this.label3.Name = "label3";
            resources.ApplyResources(this.label3, "label3");
            this.label3.Top = 0.25F;
            this.label3.Width = 1.375F;
            // 
            // fldSummaryTotalAHI
            // 
            this.fldSummaryTotalAHI.Border.BottomColor = global::System.Drawing.Color.Black;
            this.fldSummaryTotalAHI.Border.BottomStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldSummaryTotalAHI.Border.LeftColor = global::System.Drawing.Color.Black;
            this.fldSummaryTotalAHI.Border.LeftStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldSummaryTotalAHI.Border.RightColor = global::System.Drawing.Color.Black;
            this.fldSummaryTotalAHI.Border.RightStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldSummaryTotalAHI.Border.TopColor = global::System.Drawing.Color.Black;
            this.fldSummaryTotalAHI.Border.TopStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldSummaryTotalAHI.Height = 0.19F;
            this.fldSummaryTotalAHI.HyperLink = null;
            this.fldSummaryTotalAHI.Left = 7F;
            this.fldSummaryTotalAHI.Name = "fldSummaryTotalAHI";
            resources.ApplyResources(this.fldSummaryTotalAHI, "fldSummaryTotalAHI");
            this.fldSummaryTotalAHI.Text = null;
            this.fldSummaryTotalAHI.Top = 0.25F;
            this.fldSummaryTotalAHI.Width = 0.43F;
            // 
            // label5
            // 
            this.label5.Border.BottomColor = global::System.Drawing.Color.Black;
            this.label5.Border.BottomStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label5.Border.LeftColor = global::System.Drawing.Color.Black;
            this.label5.Border.LeftStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label5.Border.RightColor = global::System.Drawing.Color.Black;
            this.label5.Border.RightStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label5.Border.TopColor = global::System.Drawing.Color.Black;
            this.label5.Border.TopStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label5.Height = 0.1041667F;
            this.label5.HyperLink = null;
            this.label5.Left = 0F;
            this.label5.Name = "label5";
            resources.ApplyResources(this.label5, "label5");
            this.label5.Text = null;
            this.label5.Top = 0F;
            this.label5.Width = 0.6770833F;
            // 
            // label6
            // 
            this.label6.Border.BottomColor = global::System.Drawing.Color.Black;
            this.label6.Border.BottomStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label6.Border.LeftColor = global::System.Drawing.Color.Black;
            this.label6.Border.LeftStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label6.Border.RightColor = global::System.Drawing.Color.Black;
            this.label6.Border.RightStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label6.Border.TopColor = global::System.Drawing.Color.Black;
            this.label6.Border.TopStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label6.Height = 0.448F;
            this.label6.HyperLink = null;
            this.label6.Left = 0.875F;
            this.label6.Name = "label6";
            resources.ApplyResources(this.label6, "label6");
            this.label6.Top = 0F;
            this.label6.Width = 6.563F;
            // 
            // label7
            // 
            this.label7.Border.BottomColor = global::System.Drawing.Color.Black;
            this.label7.Border.BottomStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label7.Border.LeftColor = global::System.Drawing.Color.Black;
            this.label7.Border.LeftStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label7.Border.RightColor = global::System.Drawing.Color.Black;
            this.label7.Border.RightStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label7.Border.TopColor = global::System.Drawing.Color.Black;
            this.label7.Border.TopStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label7.Height = 0.3125F;
            this.label7.HyperLink = null;
            this.label7.Left = 0F;
            this.label7.Name = "label7";
            resources.ApplyResources(this.label7, "label7");
            this.label7.Top = 0F;
            this.label7.Width = 0.875F;
            // 
            // srptSummaryDetails
            // 
            this.srptSummaryDetails.Border.BottomColor = global::System.Drawing.Color.Black;
            this.srptSummaryDetails.Border.BottomStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptSummaryDetails.Border.LeftColor = global::System.Drawing.Color.Black;
            this.srptSummaryDetails.Border.LeftStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptSummaryDetails.Border.RightColor = global::System.Drawing.Color.Black;
            this.srptSummaryDetails.Border.RightStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptSummaryDetails.Border.TopColor = global::System.Drawing.Color.Black;
            this.srptSummaryDetails.Border.TopStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptSummaryDetails.CloseBorder = false;
            this.srptSummaryDetails.Height = 0.1875F;
            this.srptSummaryDetails.Left = 0F;
            this.srptSummaryDetails.Name = "srptSummaryDetails";
            this.srptSummaryDetails.Report = null;
            this.srptSummaryDetails.Top = 0F;
            this.srptSummaryDetails.Width = 7.5F;
            // 
            // srptIPAP
            // 
            this.srptIPAP.Border.BottomColor = global::System.Drawing.Color.Black;
            this.srptIPAP.Border.BottomStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptIPAP.Border.LeftColor = global::System.Drawing.Color.Black;
            this.srptIPAP.Border.LeftStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptIPAP.Border.RightColor = global::System.Drawing.Color.Black;
            this.srptIPAP.Border.RightStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptIPAP.Border.TopColor = global::System.Drawing.Color.Black;
            this.srptIPAP.Border.TopStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptIPAP.CloseBorder = false;
            this.srptIPAP.Height = 0.1875F;
            this.srptIPAP.Left = 0F;
            this.srptIPAP.Name = "srptIPAP";
            this.srptIPAP.Report = null;
            this.srptIPAP.Top = 0F;
            this.srptIPAP.Width = 7.5F;
            // 
            // srptEPAP
            // 
            this.srptEPAP.Border.BottomColor = global::System.Drawing.Color.Black;
            this.srptEPAP.Border.BottomStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptEPAP.Border.LeftColor = global::System.Drawing.Color.Black;
            this.srptEPAP.Border.LeftStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptEPAP.Border.RightColor = global::System.Drawing.Color.Black;
            this.srptEPAP.Border.RightStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptEPAP.Border.TopColor = global::System.Drawing.Color.Black;
            this.srptEPAP.Border.TopStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptEPAP.CloseBorder = false;
            this.srptEPAP.Height = 0.1875F;
            this.srptEPAP.Left = 0F;
            this.srptEPAP.Name = "srptEPAP";
            this.srptEPAP.Report = null;
            this.srptEPAP.Top = 0F;
            this.srptEPAP.Width = 7.5F;
            // 
            // srptCPAP
            // 
            this.srptCPAP.Border.BottomColor = global::System.Drawing.Color.Black;
            this.srptCPAP.Border.BottomStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptCPAP.Border.LeftColor = global::System.Drawing.Color.Black;
            this.srptCPAP.Border.LeftStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptCPAP.Border.RightColor = global::System.Drawing.Color.Black;
            this.srptCPAP.Border.RightStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptCPAP.Border.TopColor = global::System.Drawing.Color.Black;
            this.srptCPAP.Border.TopStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.srptCPAP.CloseBorder = false;
            this.srptCPAP.Height = 0.1875F;
            this.srptCPAP.Left = 0F;
            this.srptCPAP.Name = "srptCPAP";
            this.srptCPAP.Report = null;
            this.srptCPAP.Top = 0F;
            this.srptCPAP.Width = 7.5F;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.srptSummaryDetails});
            this.detail.Height = 0F;
            this.detail.Name = "detail";
            this.detail.Visible = false;
            // 
            // SummaryHistogramHeader
            // 
            this.SummaryHistogramHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.label1,
            this.fldSummaryDateSpan,
            this.label3,
            this.fldSummaryTotalAHI,
            this.label5});
            this.SummaryHistogramHeader.GroupKeepTogether = GrapeCity.ActiveReports.SectionReportModel.GroupKeepTogether.All;
            this.SummaryHistogramHeader.Height = 0.4633333F;
            this.SummaryHistogramHeader.Name = "SummaryHistogramHeader";
            // 
            // SummaryHistogramFooter
            // 
            this.SummaryHistogramFooter.CanShrink = true;
            this.SummaryHistogramFooter.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape1,
            this.label6,
            this.label7});
            this.SummaryHistogramFooter.Height = 0.458F;
            this.SummaryHistogramFooter.KeepTogether = true;
            this.SummaryHistogramFooter.Name = "SummaryHistogramFooter";
            // 
            // shape1
            // 
            this.shape1.Border.BottomColor = global::System.Drawing.Color.Black;
            this.shape1.Border.BottomStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Border.LeftColor = global::System.Drawing.Color.Black;
            this.shape1.Border.LeftStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Border.RightColor = global::System.Drawing.Color.Black;
            this.shape1.Border.RightStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Border.TopColor = global::System.Drawing.Color.Black;
            this.shape1.Border.TopStyle = global::GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Height = 0.448F;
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
            this.IPAPSection.Height = 0.1979167F;
            this.IPAPSection.KeepTogether = true;
            this.IPAPSection.Name = "IPAPSection";
            this.IPAPSection.Visible = false;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0.01041667F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Visible = false;
            // 
            // EPAPSection
            // 
            this.EPAPSection.CanShrink = true;
            this.EPAPSection.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.srptEPAP});
            this.EPAPSection.Height = 0.1979167F;
            this.EPAPSection.KeepTogether = true;
            this.EPAPSection.Name = "EPAPSection";
            this.EPAPSection.Visible = false;
            // 
            // groupFooter2
            // 
            this.groupFooter2.Height = 0F;
            this.groupFooter2.Name = "groupFooter2";
            this.groupFooter2.Visible = false;
            // 
            // CPAPSection
            // 
            this.CPAPSection.CanShrink = true;
            this.CPAPSection.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.srptCPAP});
            this.CPAPSection.Height = 0.1770833F;
            this.CPAPSection.KeepTogether = true;
            this.CPAPSection.Name = "CPAPSection";
            this.CPAPSection.Visible = false;
            // 
            // groupFooter3
            // 
            this.groupFooter3.Height = 0.02083333F;
            this.groupFooter3.Name = "groupFooter3";
            this.groupFooter3.Visible = false;
            // 
            // SummaryHistogramReport
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0F;
            this.PageSettings.Margins.Left = 0F;
            this.PageSettings.Margins.Right = 0F;
            this.PageSettings.Margins.Top = 0F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.SummaryHistogramHeader);
            this.Sections.Add(this.IPAPSection);
            this.Sections.Add(this.EPAPSection);
            this.Sections.Add(this.CPAPSection);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter3);
            this.Sections.Add(this.groupFooter2);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.SummaryHistogramFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-" +
                        "size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style:" +
                        " italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.SummaryHistogramReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldSummaryDateSpan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldSummaryTotalAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

    }
}

/*
 * Builds a report page that shows a date range and up to three pressure histograms taken from a
 * logic object supplied at construction. InitializeComponent lays out a header, three hidden group
 * headers that each hold one subreport, a zero-height detail, and a footer. When the report
 * starts, the handler fills the header text and, for each recognised key in ChartData, attaches a
 * new HistogramChart to the matching subreport and reveals its section. Sections with no matching
 * key stay hidden, so the page shows only the histograms that have data.
 */
namespace CalveLin.ActiveReports.Therapy.NirvanaDetails
{
    internal class NirvanaSummaryHistogramReport : GrapeCity.ActiveReports.SectionReport
    {
        /// <summary>
        /// NirvanaSummaryHistogramReportLogic is class providing all logic
        /// methods for NirvanaSummaryHistogramReport. Design and logic of this
        /// class have been split in order to keep the logic outside the design.
        /// Design is kept as clean as possible. in order to enable any developer
        /// to customize the algorithm easily.
        /// </summary>
        private NirvanaSummaryHistogramReportLogic nirvanaSummaryHistogramReportLogic;
        /// <summary>
        /// The detail section has zero height, so the visible content comes from the group headers
        /// and footers.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;

        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader SummaryHistogramHeader;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter SummaryHistogramFooter;
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldSummaryDateSpan;
        private GrapeCity.ActiveReports.SectionReportModel.Label label3;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldSummaryTotalAHI;
        /// <summary>
        /// Sections print in the order IPAP, EPAP, CPAP, because that is the order
        /// InitializeComponent adds them. The order of keys in ChartData does not change this.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader IPAPSection;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter1;
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader EPAPSection;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter2;
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader CPAPSection;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter3;
        private GrapeCity.ActiveReports.SectionReportModel.SubReport srptIPAP;
        private GrapeCity.ActiveReports.SectionReportModel.SubReport srptEPAP;
        private GrapeCity.ActiveReports.SectionReportModel.SubReport srptCPAP;
        private GrapeCity.ActiveReports.SectionReportModel.Label label7;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Label label6;

        /// <summary>
        /// Builds only the designed layout. The public constructor chains here so that all controls
        /// exist before the logic object is stored.
        /// </summary>
        private NirvanaSummaryHistogramReport()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// public Constructor definition for NirvanaSummaryHistogramReport
        /// class.
        /// </summary>
        /// <param name="logic">Model object for Sumamry report</param>
        public NirvanaSummaryHistogramReport(NirvanaSummaryHistogramReportLogic logic)
            : this()
        {
            // ReportStart reads this field without a null check, so a null logic throws when the
            // report starts rather than here.
            this.nirvanaSummaryHistogramReportLogic = logic;
        }


        /// <summary>
        /// Handles ReportStart event for Summary Histogram Report.
        /// </summary>
        /// <param name="sender">Report object</param>
        /// <param name="e">event arguments</param>
        private void NirvanaSummaryHistogramReport_ReportStart(object sender, System.EventArgs e)
        {
            // Both dates use the current culture's short date pattern, joined by " - ".
            this.fldSummaryDateSpan.Text = this.nirvanaSummaryHistogramReportLogic.StartTime.ToShortDateString() + " - " + this.nirvanaSummaryHistogramReportLogic.EndTime.ToShortDateString();
            // "N1" gives one decimal place with group separators. For example, 1234.56 becomes
            // "1,234.6" under an English culture.
            this.fldSummaryTotalAHI.Text = this.nirvanaSummaryHistogramReportLogic.TotalAHI.ToString("N1");

            // When ChartData is null, no subreport is set and all three pressure sections stay
            // hidden.
            if (this.nirvanaSummaryHistogramReportLogic.ChartData != null)
            {
                foreach (string key in this.nirvanaSummaryHistogramReportLogic.ChartData.Keys)
                {
                    System.Collections.Generic.IDictionary<string, double> data = this.nirvanaSummaryHistogramReportLogic.ChartData[key];
                    // Keys must match exactly, including case. Any other key is skipped. Each
                    // pressure type passes a different percentile field to its chart: CPAP uses
                    // NinetyPctField, EPAP uses NinetyPctField1 and IPAP uses NinetyPctField2.
                    switch (key)
                    {
                        case "CPAP":
                            this.srptCPAP.Report = new CalveLin.ActiveReports.Therapy.DailyDetails.HistogramChart(data, this.nirvanaSummaryHistogramReportLogic.NinetyPctField, typeof(CalveLin.ActiveReports.Therapy.DailyDetails.HistogramChart.CPAP), HistogramSection.QSeries);
                            this.CPAPSection.Visible = true;
                            break;
                        case "IPAP":
                            this.srptIPAP.Report = new CalveLin.ActiveReports.Therapy.DailyDetails.HistogramChart(data, this.nirvanaSummaryHistogramReportLogic.NinetyPctField2, typeof(CalveLin.ActiveReports.Therapy.DailyDetails.HistogramChart.IPAP), HistogramSection.QSeries);
                            this.IPAPSection.Visible = true;
                            break;
                        case "EPAP":
                            this.srptEPAP.Report = new CalveLin.ActiveReports.Therapy.DailyDetails.HistogramChart(data, this.nirvanaSummaryHistogramReportLogic.NinetyPctField1, typeof(CalveLin.ActiveReports.Therapy.DailyDetails.HistogramChart.EPAP), HistogramSection.QSeries);
                            this.EPAPSection.Visible = true;
                            break;
                    }
                }
            }
            
            // The total is still formatted above, but its caption and value are both hidden, so it
            // never prints.
            this.label3.Visible = false;
            this.fldSummaryTotalAHI.Visible = false;
        }

      
        /// <summary>
        /// Dispose method addresses any resources clean up
        /// </summary>
        /// <param name="disposing">bool based clean up needed</param>
        protected override void Dispose(bool disposing)
        {
            // The class holds no resources of its own, so it only calls the base disposal.
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NirvanaSummaryHistogramReport));
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldSummaryDateSpan = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldSummaryTotalAHI = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label7 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label6 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.SummaryHistogramHeader = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.SummaryHistogramFooter = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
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
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldSummaryDateSpan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldSummaryTotalAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // label1
            // 
            this.label1.Border.BottomColor = System.Drawing.Color.Black;
            this.label1.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label1.Border.LeftColor = System.Drawing.Color.Black;
            this.label1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label1.Border.RightColor = System.Drawing.Color.Black;
            this.label1.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label1.Border.TopColor = System.Drawing.Color.Black;
            this.label1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label1.Height = 0.188F;
            this.label1.HyperLink = null;
            this.label1.Left = 0F;
            this.label1.Name = "label1";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Top = 0.04F;
            this.label1.Width = 4F;
            // 
            // fldSummaryDateSpan
            // 
            this.fldSummaryDateSpan.Border.BottomColor = System.Drawing.Color.Black;
            this.fldSummaryDateSpan.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldSummaryDateSpan.Border.LeftColor = System.Drawing.Color.Black;
            this.fldSummaryDateSpan.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldSummaryDateSpan.Border.RightColor = System.Drawing.Color.Black;
            this.fldSummaryDateSpan.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldSummaryDateSpan.Border.TopColor = System.Drawing.Color.Black;
            this.fldSummaryDateSpan.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldSummaryDateSpan.Height = 0.15F;
            this.fldSummaryDateSpan.HyperLink = null;
            this.fldSummaryDateSpan.Left = 0F;
            this.fldSummaryDateSpan.Name = "fldSummaryDateSpan";
            resources.ApplyResources(this.fldSummaryDateSpan, "fldSummaryDateSpan");
            this.fldSummaryDateSpan.Top = 0.23F;
            this.fldSummaryDateSpan.Width = 2.19F;
            // 
            // label3
            // 
            this.label3.Border.BottomColor = System.Drawing.Color.Black;
            this.label3.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label3.Border.LeftColor = System.Drawing.Color.Black;
            this.label3.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label3.Border.RightColor = System.Drawing.Color.Black;
            this.label3.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label3.Border.TopColor = System.Drawing.Color.Black;
            this.label3.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label3.Height = 0.1875F;
            this.label3.HyperLink = null;
            this.label3.Left = 5.875F;
            this.label3.Name = "label3";
            resources.ApplyResources(this.label3, "label3");
            this.label3.Top = 0.125F;
            this.label3.Width = 1.1875F;
            // 
            // fldSummaryTotalAHI
            // 
            this.fldSummaryTotalAHI.Border.BottomColor = System.Drawing.Color.Black;
            this.fldSummaryTotalAHI.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldSummaryTotalAHI.Border.LeftColor = System.Drawing.Color.Black;
            this.fldSummaryTotalAHI.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldSummaryTotalAHI.Border.RightColor = System.Drawing.Color.Black;
            this.fldSummaryTotalAHI.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldSummaryTotalAHI.Border.TopColor = System.Drawing.Color.Black;
            this.fldSummaryTotalAHI.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldSummaryTotalAHI.Height = 0.188F;
            this.fldSummaryTotalAHI.HyperLink = null;
            this.fldSummaryTotalAHI.Left = 7.0625F;
            this.fldSummaryTotalAHI.Name = "fldSummaryTotalAHI";
            resources.ApplyResources(this.fldSummaryTotalAHI, "fldSummaryTotalAHI");
            this.fldSummaryTotalAHI.Text = null;
            this.fldSummaryTotalAHI.Top = 0.125F;
            this.fldSummaryTotalAHI.Width = 0.43F;
            // 
            // label7
            // 
            this.label7.Border.BottomColor = System.Drawing.Color.Black;
            this.label7.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label7.Border.LeftColor = System.Drawing.Color.Black;
            this.label7.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label7.Border.RightColor = System.Drawing.Color.Black;
            this.label7.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label7.Border.TopColor = System.Drawing.Color.Black;
            this.label7.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label7.Height = 0.45F;
            this.label7.HyperLink = null;
            this.label7.Left = 0F;
            this.label7.Name = "label7";
            resources.ApplyResources(this.label7, "label7");
            this.label7.Top = 0F;
            this.label7.Width = 0.75F;
            // 
            // label6
            // 
            this.label6.Border.BottomColor = System.Drawing.Color.Black;
            this.label6.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label6.Border.LeftColor = System.Drawing.Color.Black;
            this.label6.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label6.Border.RightColor = System.Drawing.Color.Black;
            this.label6.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label6.Border.TopColor = System.Drawing.Color.Black;
            this.label6.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label6.Height = 0.45F;
            this.label6.HyperLink = null;
            this.label6.Left = 0.75F;
            this.label6.Name = "label6";
            resources.ApplyResources(this.label6, "label6");
            this.label6.Top = 0F;
            this.label6.Width = 6.6875F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Height = 0F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // SummaryHistogramHeader
            // 
            this.SummaryHistogramHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.label1,
            this.fldSummaryDateSpan,
            this.label3,
            this.fldSummaryTotalAHI});
            this.SummaryHistogramHeader.GroupKeepTogether = GrapeCity.ActiveReports.SectionReportModel.GroupKeepTogether.FirstDetail;
            this.SummaryHistogramHeader.Height = 0.38F;
            this.SummaryHistogramHeader.KeepTogether = true;
            this.SummaryHistogramHeader.Name = "SummaryHistogramHeader";
            // 
            // SummaryHistogramFooter
            // 
            this.SummaryHistogramFooter.CanShrink = true;
            this.SummaryHistogramFooter.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape1,
            this.label6,
            this.label7});
            this.SummaryHistogramFooter.Height = 0.5625F;
            this.SummaryHistogramFooter.KeepTogether = true;
            this.SummaryHistogramFooter.Name = "SummaryHistogramFooter";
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
            this.IPAPSection.Height = 0.198F;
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
            this.EPAPSection.Height = 0.198F;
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
            this.CPAPSection.Height = 0.198F;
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
            // NirvanaSummaryHistogramReport
            // 
            this.MasterReport = false;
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
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.NirvanaSummaryHistogramReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldSummaryDateSpan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldSummaryTotalAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}

/*
 * Lays out a one-section report page holding two subreports, a histogram chart and a statistics
 * report, both built from one OximetryHistogramReportLogic. The public constructor first runs the
 * designer layout through the private constructor. It then attaches the two subreports and resizes
 * the detail section so that it fits the taller of their detail sections.
 */
using System;
using System.ComponentModel;

namespace CalveLin.ActiveReports.Therapy.OximetryDetails;
/// <summary>
/// OximetryHistogramDetailsReportPage is the top level report only to initialize the ActiveReport.
/// </summary>
internal class OximetryHistogramDetailsReportPage : GrapeCity.ActiveReports.SectionReport
{
    /// <summary>
    /// Shared by both subreports, so the chart and the statistics show the same data.
    /// </summary>
    private OximetryHistogramReportLogic reportLogic;
    private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
    private GrapeCity.ActiveReports.SectionReportModel.SubReport srptHistogramChart;
    private GrapeCity.ActiveReports.SectionReportModel.SubReport srptHistogramStatistics;
    private GrapeCity.ActiveReports.SectionReportModel.Label label1;
    private GrapeCity.ActiveReports.SectionReportModel.Label label2;
    private GrapeCity.ActiveReports.SectionReportModel.Label label3;
    private GrapeCity.ActiveReports.SectionReportModel.Label label4;
    private GrapeCity.ActiveReports.SectionReportModel.Shape shapeWarningLabel;
    private GrapeCity.ActiveReports.SectionReportModel.Label lblSt2;
    private GrapeCity.ActiveReports.SectionReportModel.Label lblSt1;
    private GrapeCity.ActiveReports.SectionReportModel.Label labelLS;

    private OximetryHistogramDetailsReportPage()
    {
        InitializeComponent();
    }

    public OximetryHistogramDetailsReportPage(OximetryHistogramReportLogic logic)
        : this()
    {
        reportLogic = logic;
        // This must run after InitializeComponent, because it uses the subreport controls and the
        // detail section that InitializeComponent creates.
        InitializeReports();
    }

    private void InitializeReports()
    {
        this.srptHistogramChart.Report = new OximetryHistogramReport(reportLogic) as GrapeCity.ActiveReports.SectionReport;
        // Both subreports are assigned before the height adjustment below, which reads each one's
        // detail section. Example: with a designer height of 3.760417 and subreport heights of 2.5
        // and 3.0, the new height is 1.760417 + 3.0 = 4.760417.
        this.srptHistogramStatistics.Report = new OximetryStatisticsReport(reportLogic) as GrapeCity.ActiveReports.SectionReport;
             
        // there are two subreports inside details, so take the higher value
        // detail - durationLine height should be preserved, excluded from calculated height
        this.detail.Height = (this.detail.Height -2) + Math.Max(this.srptHistogramChart.Report.Sections["detail"].Height,
                                                            this.srptHistogramStatistics.Report.Sections["detail"].Height);
    }

    /// <summary>
    /// InitializeComponent subscribes this to ReportStart, and it does nothing.
    /// </summary>
    private void OximetryHistogramDetailsReportPage_ReportStart(object sender, EventArgs e)
    {
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
    }

    #region ActiveReport Designer generated code

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OximetryHistogramDetailsReportPage));
        this.srptHistogramChart = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
        this.srptHistogramStatistics = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
        this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
        this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
        this.label3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
        this.label4 = new GrapeCity.ActiveReports.SectionReportModel.Label();
        this.lblSt2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
        this.lblSt1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
        this.labelLS = new GrapeCity.ActiveReports.SectionReportModel.Label();
        this.shapeWarningLabel = new GrapeCity.ActiveReports.SectionReportModel.Shape();
        this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
        ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblSt2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblSt1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.labelLS)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        // 
        // srptHistogramChart
        // 
        this.srptHistogramChart.CloseBorder = false;
        resources.ApplyResources(this.srptHistogramChart, "srptHistogramChart");
        this.srptHistogramChart.Name = "srptHistogramChart";
        this.srptHistogramChart.Report = null;
        // 
        // srptHistogramStatistics
        // 
        this.srptHistogramStatistics.CloseBorder = false;
        resources.ApplyResources(this.srptHistogramStatistics, "srptHistogramStatistics");
        this.srptHistogramStatistics.Name = "srptHistogramStatistics";
        this.srptHistogramStatistics.Report = null;
        // 
        // label1
        // 
        resources.ApplyResources(this.label1, "label1");
        this.label1.Name = "label1";
        // 
        // label2
        // 
        resources.ApplyResources(this.label2, "label2");
        this.label2.Name = "label2";
        // 
        // label3
        // 
        resources.ApplyResources(this.label3, "label3");
        this.label3.Name = "label3";
        // 
        // label4
        // 
        resources.ApplyResources(this.label4, "label4");
        this.label4.Name = "label4";
        // 
        // lblSt2
        // 
        resources.ApplyResources(this.lblSt2, "lblSt2");
        this.lblSt2.Name = "lblSt2";
        // 
        // lblSt1
        // 
        resources.ApplyResources(this.lblSt1, "lblSt1");
        this.lblSt1.Name = "lblSt1";
        // 
        // labelLS
        // 
        resources.ApplyResources(this.labelLS, "labelLS");
        this.labelLS.Name = "labelLS";
        // 
        // shapeWarningLabel
        // 
        resources.ApplyResources(this.shapeWarningLabel, "shapeWarningLabel");
        this.shapeWarningLabel.Name = "shapeWarningLabel";
        this.shapeWarningLabel.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F, null, null, null, null);
        // 
        // detail
        // 
        this.detail.CanShrink = true;
        this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.srptHistogramChart,
            this.srptHistogramStatistics,
            this.label1,
            this.label2,
            this.label3,
            this.label4,
            this.shapeWarningLabel,
            this.lblSt2,
            this.lblSt1,
            this.labelLS});
        this.detail.Height = 3.760417F;
        this.detail.KeepTogether = true;
        this.detail.Name = "detail";
        // 
        // OximetryHistogramDetailsReportPage
        //
        this.MasterReport = false;
        resources.ApplyResources(this, "$this");
        this.PageSettings.Margins.Bottom = 0.25F;
        this.PageSettings.Margins.Left = 0.5F;
        this.PageSettings.Margins.Right = 0.25F;
        this.PageSettings.Margins.Top = 0.25F;
        this.PageSettings.PaperHeight = 11F;
        this.PageSettings.PaperWidth = 8.5F;
        this.PrintWidth = 7.5F;
        this.Sections.Add(this.detail);
        this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
        this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
        this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
        this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
        this.ReportStart += new System.EventHandler(this.OximetryHistogramDetailsReportPage_ReportStart);
        ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblSt2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblSt1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.labelLS)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
    }
    #endregion
}

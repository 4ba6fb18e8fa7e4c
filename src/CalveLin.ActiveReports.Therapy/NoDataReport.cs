/*
 * Shows one of two bold 14pt messages placed at the same spot on a half-inch band. The choice
 * between them is made when the report starts, from the flag given at construction. The
 * parameterless constructor leaves the flag false, so that report shows the general no-data
 * message.
 */
using System;
using GrapeCity.ActiveReports;

namespace CalveLin.ActiveReports.Therapy
{
    /// <summary>
    /// The message page of a therapy report without data: no data at all for the range, or
    /// (<c>dailyDetailsOnly</c>) no daily details where the summary pages do have data.
    /// </summary>
    internal class NoDataReport : SectionReport
    {
        private readonly bool dailyDetailsOnly;

        public NoDataReport()
        {
            InitializeComponent();
        }

        /// <param name="dailyDetailsOnly">true when only the daily details are missing.</param>
        public NoDataReport(bool dailyDetailsOnly) : this()
        {
            this.dailyDetailsOnly = dailyDetailsOnly;
        }

        private void NoDataReport_ReportStart(object sender, EventArgs e)
        {
            // The two labels overlap exactly, so only one may be visible, and the flag picks
            // which.
            lblNoData.Visible = !dailyDetailsOnly;
            lblNoDailyData.Visible = dailyDetailsOnly;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NoDataReport));
            this.lblNoData = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblNoDailyData = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            ((System.ComponentModel.ISupportInitialize)(this.lblNoData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNoDailyData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblNoData
            // 
            this.lblNoData.Height = 0.3F;
            this.lblNoData.HyperLink = null;
            this.lblNoData.Left = 0F;
            this.lblNoData.Name = "lblNoData";
            resources.ApplyResources(this.lblNoData, "lblNoData");
            this.lblNoData.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lblNoData.Top = 0.1F;
            this.lblNoData.Width = 7.5F;
            // 
            // lblNoDailyData
            // 
            this.lblNoDailyData.Height = 0.3F;
            this.lblNoDailyData.HyperLink = null;
            this.lblNoDailyData.Left = 0F;
            this.lblNoDailyData.Name = "lblNoDailyData";
            resources.ApplyResources(this.lblNoDailyData, "lblNoDailyData");
            this.lblNoDailyData.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lblNoDailyData.Top = 0.1F;
            this.lblNoDailyData.Visible = false;
            this.lblNoDailyData.Width = 7.5F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblNoData,
            this.lblNoDailyData});
            this.detail.Height = 0.5F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // NoDataReport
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
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-" +
                        "size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style" +
                        ": italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.NoDataReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.lblNoData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNoDailyData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private System.ComponentModel.Container components;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblNoData;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblNoDailyData;
    }
}

/*
 * Lays out a header band with a title, a date range and a comfort picture, and fills these from a
 * DateAndComfortImageReportLogic when the report starts. The private constructor builds the
 * controls first. The public constructor then stores the logic, so ReportStart can read it.
 * Disposing the report drops that reference.
 */
using System;
using GrapeCity.ActiveReports;

namespace CalveLin.ActiveReports.Therapy
{
    /// <summary>
    /// The top of a daily details page: its title, the date and time range of the day's sessions and
    /// the image of the comfort (flex) setting of the day's last session.
    /// </summary>
    internal class DateAndComfortImageReport : SectionReport
    {
        /// <summary>
        /// Only the public constructor sets this, and Disposed clears it. ReportStart reads it, so
        /// the report must run before it is disposed.
        /// </summary>
        private DateAndComfortImageReportLogic reportLogic;

        private DateAndComfortImageReport()
        {
            InitializeComponent();
            Disposed += new EventHandler(ActiveReport3_Disposed);
        }

        public DateAndComfortImageReport(DateAndComfortImageReportLogic logic) : this()
        {
            reportLogic = logic;
        }

        private void DateAndComfortImageReport_ReportStart(object sender, EventArgs e)
        {
            lblTitle.Text = reportLogic.Title;
            fldDateRange.Text = reportLogic.ReportDateRange;

            // The picture is shown only when the logic supplies an image. Otherwise it is hidden,
            // and the 1.25-inch slot at the right stays blank.
            if (reportLogic.DaysFirstFlexType != null)
            {
                imgComfort.Image = reportLogic.DaysFirstFlexType;
                imgComfort.Visible = true;
            }
            else
            {
                imgComfort.Visible = false;
            }
        }

        private void ActiveReport3_Disposed(object sender, EventArgs e)
        {
            reportLogic = null;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateAndComfortImageReport));
            this.lblTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldDateRange = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.imgComfort = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldDateRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgComfort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblTitle
            // 
            this.lblTitle.Height = 0.3F;
            this.lblTitle.HyperLink = null;
            this.lblTitle.Left = 0F;
            this.lblTitle.Name = "lblTitle";
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Top = 0F;
            this.lblTitle.Width = 4.5F;
            // 
            // fldDateRange
            // 
            this.fldDateRange.Height = 0.2F;
            this.fldDateRange.HyperLink = null;
            this.fldDateRange.Left = 0F;
            this.fldDateRange.Name = "fldDateRange";
            resources.ApplyResources(this.fldDateRange, "fldDateRange");
            this.fldDateRange.Top = 0.32F;
            this.fldDateRange.Width = 4.5F;
            // 
            // imgComfort
            // 
            this.imgComfort.Height = 0.5F;
            this.imgComfort.Image = null;
            this.imgComfort.ImageData = null;
            this.imgComfort.Left = 6.25F;
            this.imgComfort.LineWeight = 0F;
            this.imgComfort.Name = "imgComfort";
            this.imgComfort.PictureAlignment = GrapeCity.ActiveReports.SectionReportModel.PictureAlignment.TopLeft;
            this.imgComfort.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Zoom;
            this.imgComfort.Top = 0.02F;
            this.imgComfort.Width = 1.25F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblTitle,
            this.fldDateRange,
            this.imgComfort});
            this.detail.Height = 0.55F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // DateAndComfortImageReport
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
            this.ReportStart += new System.EventHandler(this.DateAndComfortImageReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldDateRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgComfort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private System.ComponentModel.Container components;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTitle;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldDateRange;
        private GrapeCity.ActiveReports.SectionReportModel.Picture imgComfort;
    }
}

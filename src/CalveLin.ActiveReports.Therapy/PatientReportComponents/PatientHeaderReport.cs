/*
 * Section report that draws the patient report header: title, patient name, date range and, when
 * enabled, an NHS number. InitializeComponent lays out the controls and hooks ReportStart, where
 * HeaderPage_ReportStart fills them from the TherapyDataReportLogic given to the public
 * constructor. The font family is chosen from the resource-applied font, and a footer section is
 * shown only when the logic reports no data.
 */
using GrapeCity.ActiveReports;
using System;
using System.ComponentModel;
using System.Drawing;

namespace CalveLin.ActiveReports.Therapy.PatientReportComponents
{
    /// <summary>
    /// Header section of the patient report.
    /// </summary>
    internal class PatientHeaderReport : GrapeCity.ActiveReports.SectionReport
    {
        /// <summary>
        /// Source of every value written at ReportStart. It is set by the public constructor and
        /// cleared when the report is disposed.
        /// </summary>
        private TherapyDataReportLogic reportLogic;

        #region Auto Generated Code
        
        private PatientHeaderReport()
        {
           InitializeComponent();
           Disposed += new EventHandler(ActiveReport3_Disposed);
        }
        #endregion
  
        /// <summary>
        /// Chains to the private constructor, so the controls and the ReportStart handler exist
        /// before the logic is stored.
        /// </summary>
        public PatientHeaderReport(TherapyDataReportLogic logic) : this()
        {
            this.reportLogic = logic;   
        }

        private void HeaderPage_ReportStart(object sender, EventArgs e)
        {
            fldPatientName.Text = reportLogic.ReportPatientName;
            lblReportTitle.Text = reportLogic.ReportTitle;

            // When NHS numbers are off, both the caption and the value are hidden rather than left
            // blank.
            if (reportLogic.UseNHSNumber)
            {
                fldNHS.Text = Encore.Utilities.Utility.FormatNHSNumber(reportLogic.PatientDemographics.PatientReference, false);

            }
            else
            {
                lblNHS.Visible = false;
                fldNHS.Visible = false;
            }

            // The font family loaded from resources decides which family is used. Anything other
            // than Arial Unicode MS switches to CentraleSans-Bold in bold; otherwise Arial Unicode
            // MS is kept in regular weight. Sizes are 13, 8 and 25 either way.
            if (!string.Equals(fldPatientName.Font.Name, "Arial Unicode MS", StringComparison.Ordinal))
            {
                fldPatientName.Font = new Font("CentraleSans-Bold", 13, FontStyle.Bold);
                fldDateRange.Font = new Font("CentraleSans-Bold", 8);
                lblReportTitle.Font = new Font("CentraleSans-Bold", 25, FontStyle.Bold);
            }
            else
            {
                fldPatientName.Font = new Font("Arial Unicode MS", 13, FontStyle.Regular);
                fldDateRange.Font = new Font("Arial Unicode MS", 8);
                lblReportTitle.Font = new Font("Arial Unicode MS", 25, FontStyle.Regular);
            }
            // Shows the best-30 range when that flag is set, otherwise the user's selection.
            if (reportLogic.IsBest30inRangeDateRange)
            {
                fldDateRange.Text = reportLogic.Best30inRangeStartDate.ToShortDateString() + " - " + reportLogic.Best30inRangeEndDate.ToShortDateString();
            }
            else
            {
                fldDateRange.Text = reportLogic.SelectionStartDate.ToShortDateString() + " - " + reportLogic.SelectionEndDate.ToShortDateString();
            }
            // The footer is visible only when there is no data.
            noDataAvailableSection.Visible = !reportLogic.HasData;

        }

        private void ActiveReport3_Disposed(object sender, EventArgs e)
        {
            // Drops the reference so the logic object is not kept alive by this report.
            reportLogic = null;
        }

        protected override void Dispose(bool disposing)
        {
            // components can be null here, because InitializeComponent never assigns it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientHeaderReport));
            this.fldPatientName = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldDateRange = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblReportTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblNHS = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldNHS = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.patientHeaderSection = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.noDataAvailableSection = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.fldPatientName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldDateRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNHS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldNHS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // fldPatientName
            // 
            this.fldPatientName.Border.BottomColor = System.Drawing.Color.Black;
            this.fldPatientName.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldPatientName.Border.LeftColor = System.Drawing.Color.Black;
            this.fldPatientName.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldPatientName.Border.RightColor = System.Drawing.Color.Black;
            this.fldPatientName.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldPatientName.Border.TopColor = System.Drawing.Color.Black;
            this.fldPatientName.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldPatientName.Height = 0.26F;
            this.fldPatientName.HyperLink = null;
            this.fldPatientName.Left = 4.40F;
            this.fldPatientName.Name = "fldPatientName";
            resources.ApplyResources(this.fldPatientName, "fldPatientName");
            this.fldPatientName.Top = 0.0F;
            this.fldPatientName.Width = 3.125F;
            // 
            // fldDateRange
            // 
            this.fldDateRange.Border.BottomColor = System.Drawing.Color.Black;
            this.fldDateRange.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldDateRange.Border.LeftColor = System.Drawing.Color.Black;
            this.fldDateRange.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldDateRange.Border.RightColor = System.Drawing.Color.Black;
            this.fldDateRange.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldDateRange.Border.TopColor = System.Drawing.Color.Black;
            this.fldDateRange.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldDateRange.Height = 0.15F;
            this.fldDateRange.HyperLink = null;
            this.fldDateRange.Left = 5.6875F;
            this.fldDateRange.Name = "fldDateRange";
            resources.ApplyResources(this.fldDateRange, "fldDateRange");
            this.fldDateRange.Top = 0.37F;
            this.fldDateRange.Width = 1.83F;
            // 
            // lblReportTitle
            // 
            this.lblReportTitle.Border.BottomColor = System.Drawing.Color.Black;
            this.lblReportTitle.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblReportTitle.Border.LeftColor = System.Drawing.Color.Black;
            this.lblReportTitle.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblReportTitle.Border.RightColor = System.Drawing.Color.Black;
            this.lblReportTitle.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblReportTitle.Border.TopColor = System.Drawing.Color.Black;
            this.lblReportTitle.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblReportTitle.Height = 0.4375F;
            this.lblReportTitle.HyperLink = null;
            this.lblReportTitle.Left = 0.0F;
            this.lblReportTitle.Name = "lblReportTitle";
            resources.ApplyResources(this.lblReportTitle, "lblReportTitle");
            this.lblReportTitle.Top = 0.0F;
            this.lblReportTitle.Width = 3.375F;
            // 
            // lblNHS
            // 
            this.lblNHS.Border.BottomColor = System.Drawing.Color.Black;
            this.lblNHS.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblNHS.Border.LeftColor = System.Drawing.Color.Black;
            this.lblNHS.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblNHS.Border.RightColor = System.Drawing.Color.Black;
            this.lblNHS.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblNHS.Border.TopColor = System.Drawing.Color.Black;
            this.lblNHS.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblNHS.Height = 0.15F;
            this.lblNHS.HyperLink = null;
            this.lblNHS.Left = 5.80F;
            this.lblNHS.Name = "lblNHS";
            this.lblNHS.RightToLeft = true;
            resources.ApplyResources(this.lblNHS, "lblNHS");
            this.lblNHS.Top = 0.23F;
            this.lblNHS.Width = 1.0F;
            // 
            // fldNHS
            // 
            this.fldNHS.Border.BottomColor = System.Drawing.Color.Black;
            this.fldNHS.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldNHS.Border.LeftColor = System.Drawing.Color.Black;
            this.fldNHS.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldNHS.Border.RightColor = System.Drawing.Color.Black;
            this.fldNHS.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldNHS.Border.TopColor = System.Drawing.Color.Black;
            this.fldNHS.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldNHS.Height = 0.125F;
            this.fldNHS.HyperLink = null;
            this.fldNHS.Left = 6.80F;
            this.fldNHS.Name = "fldNHS";
            resources.ApplyResources(this.fldNHS, "fldNHS");
            this.fldNHS.Top = 0.23F;
            this.fldNHS.Width = 0.85F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Height = 0F;
            this.detail.Name = "detail";
            this.detail.Visible = false;


            // 
            // patientHeaderSection
            // 
            this.patientHeaderSection.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblReportTitle,
            this.fldPatientName,
            this.fldDateRange,
            this.lblNHS,
            this.fldNHS });
            this.patientHeaderSection.Height = 0.525F;
            this.patientHeaderSection.KeepTogether = true;
            this.patientHeaderSection.Name = "patientHeaderSection";

            // 
            // noDataAvailableSection
            // 
            this.noDataAvailableSection.Height = 0.09375F;
            this.noDataAvailableSection.KeepTogether = true;
            this.noDataAvailableSection.Name = "noDataAvailableSection";
            this.noDataAvailableSection.Visible = false;
            // 
            // PatientHeaderReport
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0F;
            this.PageSettings.Margins.Left = 0F;
            this.PageSettings.Margins.Right = 0F;
            this.PageSettings.Margins.Top = 0F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.529167F;
            this.Sections.Add(this.patientHeaderSection);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.noDataAvailableSection);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-" +
                        "size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style" +
                        ": italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(HeaderPage_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.fldPatientName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldDateRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNHS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldNHS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private System.ComponentModel.Container components;
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader patientHeaderSection;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblReportTitle;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldPatientName;
        /// <summary>
        /// Public, unlike the other controls, so code outside this class can reach the date-range
        /// label.
        /// </summary>
        public GrapeCity.ActiveReports.SectionReportModel.Label fldDateRange;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblNHS;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldNHS;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter noDataAvailableSection;
    }
}

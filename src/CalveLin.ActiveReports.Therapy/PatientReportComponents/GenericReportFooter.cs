/*
 * Lays out a footer strip for use as a subreport: a logo, a printed-by label, the current date,
 * the software version and a page-number field, all in the report footer. The header and detail
 * sections have zero height. The public constructor first runs the private one, which builds the
 * controls in InitializeComponent and then loads the logo. It then fills the date and version from
 * the supplied logic object. When the report starts, the page-number format is replaced with a
 * resource string. On disposal the logic reference is dropped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using GrapeCity.ActiveReports.SectionReportModel;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document;
using CalveLin.ActiveReports.Therapy.Properties;

#pragma warning disable 1591

namespace CalveLin.ActiveReports.Therapy.PatientReportComponents
{
    /// <summary>
    /// This is the class containg the code (base behind) for the standard reports report footer.
    /// It is used as a subreport.
    /// </summary>
    internal class GenericReportFooter : GrapeCity.ActiveReports.SectionReport
    {
        /// <summary>
        /// Set up events and classes.
        /// </summary>
        private GenericReportFooter()
        {
            // Required for ActiveReports Designer support
            InitializeComponent();

            // hook the disposal.
            this.Disposed += new EventHandler(ActiveReport3_Disposed);

            // This must come after InitializeComponent, because that method sets Image to null and
            // would overwrite a logo assigned earlier.
            this.pictureLogo.Image = Resources.RILogo;
        }

        /// <summary>
        /// Publicly available constructor.
        /// </summary>
        /// <param name="logic">TherapyDataReportLogic object.</param>
        public GenericReportFooter(TherapyDataReportLogic logic) : this()
        {
            // Within this class the reference is read only for the version text below. The
            // Disposed handler later sets it to null.
            _reportLogic = logic;

            // Print and software versions.
            this.fldPrintedDate.Value = System.DateTime.Today.ToShortDateString();
            // The date is taken when the footer object is constructed, not when pages render. It
            // uses the current culture's short date pattern, so the same day prints differently
            // under different locales.
            this.fldSoftwareVersion.Text = _reportLogic.SoftwareVersion;
        }

        /// <summary>
        /// Report has started.
        /// </summary>
        private void GenericReportFooter_ReportStart(object sender, EventArgs e)
        {
            // This is an immediate change, but needs to happen before the first page renders.
            this.fldPageNumbers.FormatString = Resources.Page;
        }

        /// <summary>
        /// Dispose of the report object.
        /// </summary>
        private void ActiveReport3_Disposed(object sender, EventArgs e)
        {
            // Remove reference to reportLogic (so it can be GC'd)
            _reportLogic = null;
        }

        /// <summary>
        /// Default dispose method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on the explicit Dispose path. The finalizer
            // path, where disposing is false, leaves managed objects alone.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            // The base call runs on both paths so the report releases its own resources whichever
            // way disposal started.
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code
        /// <summary>
        /// Required method for ActiveReports Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenericReportFooter));
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.reportHeader1 = new GrapeCity.ActiveReports.SectionReportModel.ReportHeader();
            this.reportFooter1 = new GrapeCity.ActiveReports.SectionReportModel.ReportFooter();
            this.pictureLogo = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.fldSoftwareVersion = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.fldPageNumbers = new GrapeCity.ActiveReports.SectionReportModel.ReportInfo();
            this.lblPrintedBy = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldPrintedDate = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldSoftwareVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPageNumbers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrintedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPrintedDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Height = 0F;
            this.detail.Name = "detail";
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.pictureLogo,
            this.fldSoftwareVersion,
            this.fldPageNumbers,
            this.lblPrintedBy,
            this.fldPrintedDate});
            this.reportFooter1.Height = 0.3583333F;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // pictureLogo
            // 
            this.pictureLogo.Border.BottomColor = System.Drawing.Color.Black;
            this.pictureLogo.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.pictureLogo.Border.LeftColor = System.Drawing.Color.Black;
            this.pictureLogo.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.pictureLogo.Border.RightColor = System.Drawing.Color.Black;
            this.pictureLogo.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.pictureLogo.Border.TopColor = System.Drawing.Color.Black;
            this.pictureLogo.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.pictureLogo.Height = 0.3F;
            this.pictureLogo.Image = null;
            this.pictureLogo.ImageData = null;
            this.pictureLogo.Left = 0F;
            this.pictureLogo.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.pictureLogo.LineWeight = 0F;
            this.pictureLogo.Name = "pictureLogo";
            this.pictureLogo.PictureAlignment = GrapeCity.ActiveReports.SectionReportModel.PictureAlignment.TopLeft;
            this.pictureLogo.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Stretch;
            this.pictureLogo.Top = 0F;
            this.pictureLogo.Width = 1F;
            // 
            // fldSoftwareVersion
            // 
            this.fldSoftwareVersion.Border.BottomColor = System.Drawing.Color.Black;
            this.fldSoftwareVersion.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldSoftwareVersion.Border.LeftColor = System.Drawing.Color.Black;
            this.fldSoftwareVersion.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldSoftwareVersion.Border.RightColor = System.Drawing.Color.Black;
            this.fldSoftwareVersion.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldSoftwareVersion.Border.TopColor = System.Drawing.Color.Black;
            this.fldSoftwareVersion.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldSoftwareVersion.Height = 0.15F;
            this.fldSoftwareVersion.Left = 1.9375F;
            this.fldSoftwareVersion.Name = "fldSoftwareVersion";
            resources.ApplyResources(this.fldSoftwareVersion, "fldSoftwareVersion");
            this.fldSoftwareVersion.Top = 0F;
            this.fldSoftwareVersion.Width = 3.5F;
            // 
            // fldPageNumbers
            // 
            this.fldPageNumbers.Border.BottomColor = System.Drawing.Color.Black;
            this.fldPageNumbers.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldPageNumbers.Border.LeftColor = System.Drawing.Color.Black;
            this.fldPageNumbers.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldPageNumbers.Border.RightColor = System.Drawing.Color.Black;
            this.fldPageNumbers.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldPageNumbers.Border.TopColor = System.Drawing.Color.Black;
            this.fldPageNumbers.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldPageNumbers.FormatString = "Page {PageNumber} of {PageCount}";
            this.fldPageNumbers.Height = 0.15F;
            this.fldPageNumbers.Left = 5.5F;
            this.fldPageNumbers.Name = "fldPageNumbers";
            resources.ApplyResources(this.fldPageNumbers, "fldPageNumbers");
            this.fldPageNumbers.Top = 0F;
            this.fldPageNumbers.Width = 2F;
            // 
            // lblPrintedBy
            // 
            this.lblPrintedBy.Border.BottomColor = System.Drawing.Color.Black;
            this.lblPrintedBy.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPrintedBy.Border.LeftColor = System.Drawing.Color.Black;
            this.lblPrintedBy.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPrintedBy.Border.RightColor = System.Drawing.Color.Black;
            this.lblPrintedBy.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPrintedBy.Border.TopColor = System.Drawing.Color.Black;
            this.lblPrintedBy.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPrintedBy.Height = 0.15F;
            this.lblPrintedBy.HyperLink = null;
            this.lblPrintedBy.Left = 1.0625F;
            this.lblPrintedBy.Name = "lblPrintedBy";
            resources.ApplyResources(this.lblPrintedBy, "lblPrintedBy");
            this.lblPrintedBy.Top = 0F;
            this.lblPrintedBy.Width = 0.75F;
            // 
            // fldPrintedDate
            // 
            this.fldPrintedDate.Border.BottomColor = System.Drawing.Color.Black;
            this.fldPrintedDate.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldPrintedDate.Border.LeftColor = System.Drawing.Color.Black;
            this.fldPrintedDate.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldPrintedDate.Border.RightColor = System.Drawing.Color.Black;
            this.fldPrintedDate.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldPrintedDate.Border.TopColor = System.Drawing.Color.Black;
            this.fldPrintedDate.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldPrintedDate.Height = 0.15F;
            this.fldPrintedDate.Left = 1.0625F;
            this.fldPrintedDate.Name = "fldPrintedDate";
            resources.ApplyResources(this.fldPrintedDate, "fldPrintedDate");
            this.fldPrintedDate.Top = 0.125F;
            this.fldPrintedDate.Width = 0.75F;
            // 
            // @__document
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0F;
            this.PageSettings.Margins.Left = 0F;
            this.PageSettings.Margins.Right = 0F;
            this.PageSettings.Margins.Top = 0F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
                        "nt-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic" +
                        "; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.GenericReportFooter_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldSoftwareVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPageNumbers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrintedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPrintedDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        #region Private Variables and Properties

        /// <summary>
        /// TherapyDataReportLogic object which provides access to report data.
        /// </summary>
        private TherapyDataReportLogic _reportLogic = null;

        /// <summary>
        /// Detail section of the report.
        /// </summary>
        private Detail detail = null;

        /// <summary>
        /// Needed for InitializeComponent() call.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Report header section.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.ReportHeader reportHeader1;

        /// <summary>
        /// Report footer section.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.ReportFooter reportFooter1;

        /// <summary>
        /// Picture object containing the company logo.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Picture pictureLogo;

        /// <summary>
        /// TextBox containing Software version information for the application which generated the report.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox fldSoftwareVersion;

        /// <summary>
        /// ReportInfo object providing page numbers.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.ReportInfo fldPageNumbers;

        /// <summary>
        /// Label for the 'Printed By' string.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label lblPrintedBy;

        /// <summary>
        /// TextBox containing the data the report was last printed.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox fldPrintedDate;
        #endregion
    }
}

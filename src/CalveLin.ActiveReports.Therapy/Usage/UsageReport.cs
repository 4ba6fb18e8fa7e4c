/*
 * Lays out one report page that shows up to two monthly pattern-of-use graphs side by side. Each
 * graph gets a month label above it, and a divider line appears only when the second column is
 * filled. When built with a positive page index, the constructor calls Initialize. Initialize
 * clears the designer controls, then calls BuildPOU for each month listed for that page. BuildPOU
 * places the month in column 1 or 2, draws a PouCtrl off-screen from the settings and filtered
 * days that InitPou loads from reportLogic, and reduces the bitmap to _pouPalette. It then sizes
 * the picture control in inches. Dispose frees the pictures' bitmaps.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Imaging;
using Encore.Exception;
using Encore.Utilities;
using GrapeCity.ActiveReports.SectionReportModel;
using GrapeCity.ActiveReports;

using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.WinControls;
#endregion

namespace CalveLin.ActiveReports.Therapy.Usage
{
    //---------------------- UsageReport Class ------------------------------

    internal class UsageReport : GrapeCity.ActiveReports.SectionReport
    {
        /// <summary>
        /// Supplies the months per page, the day records and the drawing settings. Both public
        /// constructors set it, and it is read only when Initialize runs with a positive page
        /// index.
        /// </summary>
        private UsageReportLogic reportLogic;
        /// <summary>
        /// Stays 0 when the single-argument constructor is used, so that report keeps the designer
        /// layout and draws no graphs.
        /// </summary>
        private int pageIndex;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private System.ComponentModel.Container components;
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader groupHeader1;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter1;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblPageTitle;
        private GrapeCity.ActiveReports.SectionReportModel.Picture imgMonth2;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldMonth1;
        private GrapeCity.ActiveReports.SectionReportModel.Label fldMonth2;
        private GrapeCity.ActiveReports.SectionReportModel.Line line1;
        private GrapeCity.ActiveReports.SectionReportModel.Picture imgMonth1;

        #region Constructors

        /// <summary>
        /// Builds the designer controls. Both public constructors chain here, so the controls exist
        /// before Initialize touches them.
        /// </summary>
        private UsageReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor for incorporating all logic for running the report.
        /// </summary>
        /// <param name="logic"> The reportLogic object containing everything for the report outside of formatting it.</param>
        public UsageReport(UsageReportLogic logic)
            : this()
        {
            // Initialize is not called here, so labels, pictures and the detail height keep their
            // designer values.
            reportLogic = logic;
        }

        /// <summary>
        /// Constructor to be called when Groups Header needs to be created.
        /// </summary>
        /// <param name="logic"></param>
        public UsageReport(UsageReportLogic logic, int page)
            : this()
        {
            reportLogic = logic;
            pageIndex = page;
            // Runs after both fields are assigned, because Initialize reads pageIndex and
            // reportLogic.UsageMonths.
            Initialize();
        }
        #endregion

        #region ActiveReports boilerplate
        private void UsageReport_ReportStart(object sender, System.EventArgs eArgs)
        {

        }
        #endregion

        #region Private Implementation

        /// <summary>
        /// Core Report Graph Population
        /// </summary>
        private void Initialize() {
            // Only positive indices draw graphs; a page index of 0 or below leaves the designer
            // layout untouched.
            if(pageIndex > 0) {
                //Reset values on page month/year/graph
                line1.Visible = false;
                // Clearing first leaves a column with no month blank, and keeps line1 hidden
                // unless a second-column month turns it back on.
                fldMonth1.Text = string.Empty;
                fldMonth2.Text = string.Empty;
                imgMonth1.Visible = false;
                imgMonth2.Visible = false;

                //Paints an image for each month on the page
                foreach(var item in reportLogic.UsageMonths[pageIndex]) {
                    // Each month chooses its own column through month.Column, so the list order
                    // does not set placement. If two months share a column, the later one
                    // overwrites the earlier label and picture.
                    BuildPOU(item);
                }

                // 0.31 in is the pictures' top offset in the designer layout. Adding the taller
                // picture makes the section just fit both graphs. Example: heights of 1.2 and 0.5
                // give 0.31 + 1.2 = 1.51 in. A hidden picture still counts with whatever height it
                // last had.
                detail.Height = 0.31f + Math.Max(imgMonth1.Height, imgMonth2.Height);
            }
        }

        /// <summary>
        /// Build up a compliance session pattern of use graph.
        /// </summary>
        private void BuildPOU(UsageMonth month)
        {
            // Stays null until the switch picks the picture for the month's column; any other
            // column throws before a control is built.
            var picCtrl = (Picture)null;

            switch (month.Column)
            {
                case 1:
                    // Formats as the full month name, a comma and the four-digit year, using the
                    // current culture.
                    fldMonth1.Text = month.MonthStart.ToString("MMMM, yyyy");
                    imgMonth1.Visible = true;
                    picCtrl = imgMonth1;
                    break;
                case 2:
                    fldMonth2.Text = month.MonthStart.ToString("MMMM, yyyy");
                    imgMonth2.Visible = true;
                    // The divider is shown only once the right-hand column holds a graph, so a
                    // page with one month has no stray line.
                    line1.Visible = true;
                    picCtrl = imgMonth2;
                    break;
                default:
                    // Thrown for any column other than 1 or 2, before a PouCtrl is created.
                    throw new Encore.Exception.EncoreNetException("Patterns of use column not in range");
            }

            // The combine-pseudo-sessions and blower-time settings come from reportLogic, so every
            // graph in the report is drawn with the same rules.
            var pou = new PouCtrl(reportLogic.ShouldCombinePsuedoSessions);
            pou.ReportComplianceByBlowerTime = reportLogic.ReportComplianceByBlowerTime;
            
            // Width is in pixels, not inches; later lines divide it by the image resolution. At 96
            // dpi, 355 px comes to about 3.70 in, which matches the designer width of the picture
            // controls.
            pou.Width = 355;
            pou.DayWidth = 216;
            pou.HourSkipper = 2;
            pou.DayHeight = 25;
            // The graph's day starts at the hour set in reportLogic, not at midnight.
            pou.StartHour = reportLogic.StartOfDayHour;
            // InitPou loads the minimum hours and the month's days into the control before InitUI
            // is called on it.
            InitPou(pou, month);
            pou.InitUI();
            pou.BorderStyle = System.Windows.Forms.BorderStyle.None;

            // The using block disposes the full-colour bitmap once it has been quantized. The
            // picture keeps only the quantized copy, and Dispose releases that copy later.
            using (Image b = pou.GetImage())
            {
                // Quantize image to make the DataDynamics control able to write to disk in a byte[].
                Encore.Utilities.Quantizer q = new PaletteQuantizer(_pouPalette);
                // _pouPalette is the colour list handed to PaletteQuantizer. Editing it changes
                // the colours the stored image can hold.
                picCtrl.Image = q.Quantize(b);
            }

            // Converts pixels to inches, since report controls are sized in inches. Example: 355
            // px / 96 dpi is about 3.70 in. The height follows from whatever pou.Height is after
            // InitUI.
            picCtrl.Width = pou.Width / picCtrl.Image.HorizontalResolution;
            picCtrl.Height = pou.Height / picCtrl.Image.VerticalResolution;

            // The divider matches the picture built most recently. When both columns are filled,
            // the month processed last sets its length.
            line1.Height = picCtrl.Height;

            // Disposed only after its pixel size has been read on the lines above.
            pou.Dispose();
        }

        /// <summary>
        /// Fills the PouCtrl with the minimum-compliance setting and with only the day records that
        /// fall inside the given month.
        /// </summary>
        private void InitPou(PouCtrl pou, UsageMonth month)
        {
            // Clears the control's state before any settings or days are added to it.
            pou.Reset();

            // A value of zero or less leaves the control's own minimum in place. The int cast
            // truncates, so 4.9 hours becomes 4.
            if (reportLogic.MinimumComplianceHours > 0)
            {
                pou.MinTherapyHours = (int)reportLogic.MinimumComplianceHours;
            }

            // Include only sessions for this month in the POU
            DateTime startdt = month.MonthStart.Date;
            // Both bounds are compared by Date and both are inclusive, so any time of day on
            // MonthStart or MonthEnd is ignored.
            DateTime enddt = month.MonthEnd.Date;

            // The same day collection is scanned once for every month drawn, and only days inside
            // the range are kept.
            foreach (var day in reportLogic.POUDays)
            {
                if (day.Date >= startdt && day.Date <= enddt)
                {
                    // If this is the best 30 day report and this day is a best 30 day, clear the best 30 day flag because this date falls
                    // in the date range for this report.  This will cause the images to be solid in the pattern of use
                    if (((day.Flags & POUDay.POUDayFlags.BestThirty) == POUDay.POUDayFlags.BestThirty) && (reportLogic.IsBest30inRangeDateRange))
                    {
                        // XOR clears the bit only because the test above has already confirmed it
                        // is set; without that test, XOR would set it instead. Example: BestThirty
                        // combined with another flag leaves just the other flag. The assignment
                        // compiles on the foreach variable, so POUDay is a reference type, and the
                        // cleared flag persists in reportLogic.POUDays for later uses.
                        day.Flags ^= POUDay.POUDayFlags.BestThirty;
                    }
                    // The control receives the same day object, not a copy, with its flags already
                    // adjusted.
                    pou.Days.Add(day);
                }
            }
        }
        #endregion Private Implementation

        #region Overrides

        /// <summary>
        /// Clean up the remaining resources used by this object.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only when disposing is true. The pictures' images are the
            // quantized bitmaps assigned in BuildPOU.
            if (disposing)
            {
                if (imgMonth1.Image != null)
                {
                    // Setting the property to null after disposing means a second Dispose call
                    // will not touch the freed bitmap again.
                    imgMonth1.Image.Dispose();
                    imgMonth1.Image = null;
                }
                if (imgMonth2.Image != null)
                {
                    imgMonth2.Image.Dispose();
                    imgMonth2.Image = null;
                }
                if (components != null)
                    components.Dispose();
            }
            // The base report is always disposed, whether or not disposing is true.
            base.Dispose(disposing);
        }
        #endregion Overrides

        #region Component Designer generated code

        /// <summary>
        /// Builds the layout in inches. The month labels sit at left 0 and 4, the pictures start
        /// 0.31 down, and line1 is a vertical line at about 3.74 between the columns. The detail
        /// section is kept together and may shrink. The group header holding the title repeats on
        /// each page, the footer is hidden, the margins are 0, and the print width is 7.5 in on an
        /// 8.5 by 11 page. Initialize and BuildPOU assume these top and left offsets.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsageReport));
            this.fldMonth1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldMonth2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPageTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.imgMonth2 = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.imgMonth1 = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.groupHeader1 = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.groupFooter1 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.fldMonth1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldMonth2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPageTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgMonth2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgMonth1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // fldMonth1
            // 
            this.fldMonth1.Border.BottomColor = System.Drawing.Color.Black;
            this.fldMonth1.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldMonth1.Border.LeftColor = System.Drawing.Color.Black;
            this.fldMonth1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldMonth1.Border.RightColor = System.Drawing.Color.Black;
            this.fldMonth1.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldMonth1.Border.TopColor = System.Drawing.Color.Black;
            this.fldMonth1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.fldMonth1, "fldMonth1");
            this.fldMonth1.Height = 0.17f;
            this.fldMonth1.HyperLink = null;
            this.fldMonth1.Left = 0f;
            this.fldMonth1.Name = "fldMonth1";
            this.fldMonth1.Text = null;
            this.fldMonth1.Top = 0f;
            this.fldMonth1.Width = 3.5f;
            // 
            // fldMonth2
            // 
            this.fldMonth2.Border.BottomColor = System.Drawing.Color.Black;
            this.fldMonth2.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldMonth2.Border.LeftColor = System.Drawing.Color.Black;
            this.fldMonth2.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldMonth2.Border.RightColor = System.Drawing.Color.Black;
            this.fldMonth2.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldMonth2.Border.TopColor = System.Drawing.Color.Black;
            this.fldMonth2.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.fldMonth2, "fldMonth2");
            this.fldMonth2.Height = 0.17f;
            this.fldMonth2.HyperLink = null;
            this.fldMonth2.Left = 4f;
            this.fldMonth2.Name = "fldMonth2";
            this.fldMonth2.Text = null;
            this.fldMonth2.Top = 0f;
            this.fldMonth2.Width = 3.5f;
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Border.BottomColor = System.Drawing.Color.Black;
            this.lblPageTitle.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPageTitle.Border.LeftColor = System.Drawing.Color.Black;
            this.lblPageTitle.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPageTitle.Border.RightColor = System.Drawing.Color.Black;
            this.lblPageTitle.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPageTitle.Border.TopColor = System.Drawing.Color.Black;
            this.lblPageTitle.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
            this.lblPageTitle.Height = 0.19f;
            this.lblPageTitle.HyperLink = null;
            this.lblPageTitle.Left = 0f;
            this.lblPageTitle.Name = "lblPageTitle";
            this.lblPageTitle.Top = 0f;
            this.lblPageTitle.Width = 5f;
            // 
            // imgMonth2
            // 
            this.imgMonth2.Border.BottomColor = System.Drawing.Color.Black;
            this.imgMonth2.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.imgMonth2.Border.LeftColor = System.Drawing.Color.Black;
            this.imgMonth2.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.imgMonth2.Border.RightColor = System.Drawing.Color.Black;
            this.imgMonth2.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.imgMonth2.Border.TopColor = System.Drawing.Color.Black;
            this.imgMonth2.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.imgMonth2, "imgMonth2");
            this.imgMonth2.Height = 0.5f;
            this.imgMonth2.Image = null;
            this.imgMonth2.ImageData = null;
            this.imgMonth2.Left = 3.783333F;
            this.imgMonth2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.imgMonth2.LineWeight = 0f;
            this.imgMonth2.Name = "imgMonth2";
            this.imgMonth2.PictureAlignment = GrapeCity.ActiveReports.SectionReportModel.PictureAlignment.TopLeft;
            this.imgMonth2.Top = 0.31f;
            this.imgMonth2.Width = 3.7f;
            // 
            // imgMonth1
            // 
            this.imgMonth1.Border.BottomColor = System.Drawing.Color.Black;
            this.imgMonth1.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.imgMonth1.Border.LeftColor = System.Drawing.Color.Black;
            this.imgMonth1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.imgMonth1.Border.RightColor = System.Drawing.Color.Black;
            this.imgMonth1.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.imgMonth1.Border.TopColor = System.Drawing.Color.Black;
            this.imgMonth1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.imgMonth1, "imgMonth1");
            this.imgMonth1.Height = 0.5f;
            this.imgMonth1.Image = null;
            this.imgMonth1.ImageData = null;
            this.imgMonth1.Left = 0f;
            this.imgMonth1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.imgMonth1.LineWeight = 0f;
            this.imgMonth1.Name = "imgMonth1";
            this.imgMonth1.PictureAlignment = GrapeCity.ActiveReports.SectionReportModel.PictureAlignment.TopLeft;
            this.imgMonth1.Top = 0.3125F;
            this.imgMonth1.Width = 3.7F;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0f;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.imgMonth2,
            this.fldMonth1,
            this.fldMonth2,
            this.line1,
            this.imgMonth1});
            this.detail.Height = 0.8958333F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // line1
            // 
            this.line1.AnchorBottom = true;
            this.line1.Border.BottomColor = System.Drawing.Color.Black;
            this.line1.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line1.Border.LeftColor = System.Drawing.Color.Black;
            this.line1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line1.Border.RightColor = System.Drawing.Color.Black;
            this.line1.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line1.Border.TopColor = System.Drawing.Color.Black;
            this.line1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line1.Height = 0.4975F;
            this.line1.Left = 3.741667F;
            this.line1.LineWeight = 1f;
            this.line1.Name = "line1";
            this.line1.Top = 0.3125F;
            this.line1.Width = 0f;
            this.line1.X1 = 3.741667F;
            this.line1.X2 = 3.741667F;
            this.line1.Y1 = 0.3125F;
            this.line1.Y2 = 0.81F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblPageTitle});
            this.groupHeader1.GroupKeepTogether = GrapeCity.ActiveReports.SectionReportModel.GroupKeepTogether.FirstDetail;
            this.groupHeader1.Height = 0.2f;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = GrapeCity.ActiveReports.SectionReportModel.RepeatStyle.OnPage;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0f;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Visible = false;
            // 
            // UsageReport
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0f;
            this.PageSettings.Margins.Left = 0f;
            this.PageSettings.Margins.Right = 0f;
            this.PageSettings.Margins.Top = 0f;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.ShowParameterUI = false;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; f" +
                        "ont-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
                        "ic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.fldMonth1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldMonth2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPageTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgMonth2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgMonth1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion Component Designer generated code

        #region Constants

        /// <summary>
        /// The fixed colour table that BuildPOU passes to PaletteQuantizer. It opens with opaque
        /// black and ends with a fully transparent entry, with opaque groups between them that
        /// carry their own comments.
        /// </summary>
        private static readonly Color[] _pouPalette = 
            new Color[] { 
                Color.FromArgb(255, 0, 0, 0),
                // compliant sessions
                Color.FromArgb(255, 6, 134, 0),
                Color.FromArgb(255, 9, 137, 0),
                Color.FromArgb(255, 13, 141, 0),
                Color.FromArgb(255, 17, 145, 0),
                Color.FromArgb(255, 21, 149, 0),
                Color.FromArgb(255, 25, 153, 0),
                Color.FromArgb(255, 29, 157, 0),
                Color.FromArgb(255, 33, 161, 0),
                Color.FromArgb(255, 37, 165, 0),
                Color.FromArgb(255, 41, 169, 0),
                Color.FromArgb(255, 45, 173, 0),
                Color.FromArgb(255, 49, 177, 0),
                Color.FromArgb(255, 53, 181, 0),
                Color.FromArgb(255, 57, 185, 0),
                Color.FromArgb(255, 61, 189, 0),
                // compliant psuedo sessions
                Color.FromArgb(255, 52, 180, 70),
                Color.FromArgb(255, 57, 185, 70),
                Color.FromArgb(255, 60, 188, 70),
                Color.FromArgb(255, 53, 181, 116),
                Color.FromArgb(255, 60, 188, 116),
                // unused psuedo sessions
                Color.FromArgb(255, 97, 181, 0),
                Color.FromArgb(255, 101, 188, 0),
                Color.FromArgb(255, 102, 189, 70),
                // compliant SVP & B sesisons
                Color.FromArgb(255, 65, 193, 0),
                Color.FromArgb(255, 69, 197, 0),
                Color.FromArgb(255, 73, 201, 0),
                Color.FromArgb(255, 77, 205, 0),
                Color.FromArgb(255, 81, 209, 0),
                Color.FromArgb(255, 85, 213, 0),
                Color.FromArgb(255, 89, 217, 0),
                Color.FromArgb(255, 93, 221, 0),
                // unused clinical manual therapy sessions
                Color.FromArgb(255, 105, 193, 0),
                Color.FromArgb(255, 107, 196, 0),
                Color.FromArgb(255, 108, 197, 0),
                Color.FromArgb(255, 110, 201, 0),
                Color.FromArgb(255, 112, 203, 0),
                Color.FromArgb(255, 113, 204, 0),
                Color.FromArgb(255, 117, 210, 0),
                // compliant PRC sessions
                Color.FromArgb(255, 97, 225, 0),
                Color.FromArgb(255, 101, 229, 0),
                Color.FromArgb(255, 105, 233, 0),
                Color.FromArgb(255, 109, 237, 0),
                Color.FromArgb(255, 113, 241, 0),
                Color.FromArgb(255, 117, 245, 0),
                Color.FromArgb(255, 121, 249, 0),
                Color.FromArgb(255, 124, 252, 0),
                // compliant psuedo session PRC trumps B & S
                Color.FromArgb(255, 67, 195, 70),
                Color.FromArgb(255, 73, 201, 70),
                Color.FromArgb(255, 76, 204, 70),
                Color.FromArgb(255, 66, 194, 116),
                Color.FromArgb(255, 68, 196, 116),
                Color.FromArgb(255, 74, 202, 116),
                Color.FromArgb(255, 77, 205, 116),
                Color.FromArgb(255, 80, 208, 116),
                // compliant short bar became nincomp psuedo session with SVP
                Color.FromArgb(255, 53, 194, 155),
                Color.FromArgb(255, 56, 196, 155),
                Color.FromArgb(255, 62, 201, 155),
                // esi backup & follow-on that are merged becuase  of pseudo rule
                Color.FromArgb(255, 53, 207, 191),
                Color.FromArgb(255, 58, 210, 191),
                // noncompliant psuedo sessions with POP
                Color.FromArgb(255, 66, 204, 155),
                Color.FromArgb(255, 70, 208, 155),
                Color.FromArgb(255, 72, 209, 155),
                Color.FromArgb(255, 77, 214, 155),
                // noncomplaint psuedo sessions with ESI
                Color.FromArgb(255, 65, 214, 191),
                Color.FromArgb(255, 69, 217, 191),
                Color.FromArgb(255, 76, 221, 191),
                Color.FromArgb(255, 80, 224, 191),
                // non compliant psuedo sessions with Vibe
                Color.FromArgb(255, 105, 204, 155),
                Color.FromArgb(255, 112, 212, 155),
                Color.FromArgb(255, 100, 221, 191),
                Color.FromArgb(255, 112, 220, 191),
                Color.FromArgb(255, 109, 228, 191),
                // noncompliant clinical sessions
                Color.FromArgb(255, 93, 216, 223),
                Color.FromArgb(255, 98, 220, 223),
                Color.FromArgb(255, 103, 223, 223),
                Color.FromArgb(255, 110, 228, 223),
                Color.FromArgb(255, 113, 230, 223),
                Color.FromArgb(255, 115, 232, 223),
                Color.FromArgb(255, 116, 232, 223),
                // compliant long bar psuedo became noncompliant session 
                Color.FromArgb(255, 141, 0, 0),
                Color.FromArgb(255, 148, 0, 0),
                Color.FromArgb(255, 155, 0, 0),
                Color.FromArgb(255, 163, 0, 0),
                Color.FromArgb(255, 171, 0, 0),
                Color.FromArgb(255, 179, 0, 0),
                Color.FromArgb(255, 187, 0, 0),
                // compliant long bar psuedo session with backup
                Color.FromArgb(255, 179, 0, 70),
                Color.FromArgb(255, 189, 0, 70),
                // compliant long bar followed by ESI
                Color.FromArgb(255, 181, 0, 116),
                Color.FromArgb(255, 186, 0, 116),
                // Incomplete Session Types
                Color.FromArgb(255, 193, 0, 0),
                Color.FromArgb(255, 197, 0, 0),
                Color.FromArgb(255, 201, 0, 0),
                Color.FromArgb(255, 205, 0, 0),
                Color.FromArgb(255, 209, 0, 0),
                Color.FromArgb(255, 213, 0, 0),
                Color.FromArgb(255, 217, 0, 0),
                Color.FromArgb(255, 221, 0, 0),
                Color.FromArgb(255, 227, 0, 0),
                Color.FromArgb(255, 235, 0, 0),
                Color.FromArgb(255, 243, 0, 0),
                Color.FromArgb(255, 254, 0, 0),
                Color.FromArgb(255, 195, 0, 70),
                Color.FromArgb(255, 204, 0, 70),
                Color.FromArgb(255, 210, 0, 70),
                Color.FromArgb(255, 219, 0, 70),
                Color.FromArgb(255, 196, 0, 116),
                Color.FromArgb(255, 202, 0, 116),
                Color.FromArgb(255, 210, 0, 116),
                Color.FromArgb(255, 216, 0, 116),
                Color.FromArgb(255, 228, 0, 116),
                Color.FromArgb(255, 232, 0, 116),
                Color.FromArgb(255, 220, 70, 0),
                Color.FromArgb(255, 227, 70, 0),
                Color.FromArgb(255, 232, 70, 0),
                Color.FromArgb(255, 237, 116, 0),
                Color.FromArgb(255, 241, 116, 0),
                Color.FromArgb(255, 172, 70, 155),
                Color.FromArgb(255, 177, 70, 155),
                Color.FromArgb(255, 188, 70, 155),
                Color.FromArgb(255, 189, 116, 191),
                Color.FromArgb(255, 195, 70, 155),
                Color.FromArgb(255, 204, 70, 155),
                Color.FromArgb(255, 212, 70, 155),
                Color.FromArgb(255, 222, 70, 155),
                Color.FromArgb(255, 197, 116, 191),
                Color.FromArgb(255, 203, 116, 191),
                Color.FromArgb(255, 209, 116, 191),
                Color.FromArgb(255, 217, 116, 191),
                Color.FromArgb(255, 228, 70, 155),
                Color.FromArgb(255, 228, 116, 155),
                // Incomplete psuedo session:  clinical tools & compliant backup
                Color.FromArgb(255, 134, 182, 0),
                Color.FromArgb(255, 136, 186, 0),
                Color.FromArgb(255, 138, 189, 0),
                Color.FromArgb(255, 133, 179, 116),
                Color.FromArgb(255, 140, 193, 0),
                Color.FromArgb(255, 142, 198, 0),
                Color.FromArgb(255, 143, 201, 0),
                Color.FromArgb(255, 148, 210, 0),
                Color.FromArgb(255, 169, 197, 0),
                Color.FromArgb(255, 171, 203, 0),
                Color.FromArgb(255, 173, 209, 0),
                Color.FromArgb(255, 175, 213, 0),
                Color.FromArgb(255, 140, 194, 70),
                Color.FromArgb(255, 142, 197, 116),
                Color.FromArgb(255, 147, 208, 116),
                // Incomplete psuedo session: Incomplete PRC and compliant backup / ESI
                Color.FromArgb(255, 238, 155, 70),
                Color.FromArgb(255, 245, 155, 70),
                Color.FromArgb(255, 248, 155, 70),
                Color.FromArgb(255, 236, 191, 116),
                Color.FromArgb(255, 244, 191, 116),
                Color.FromArgb(255, 255, 191, 116),
                Color.FromArgb(255, 200, 213, 0),
                Color.FromArgb(255, 202, 217, 0),
                Color.FromArgb(255, 203, 220, 0),
                Color.FromArgb(255, 204, 222, 0),
                Color.FromArgb(255, 204, 224, 0),
                Color.FromArgb(255, 201, 226, 70),
                Color.FromArgb(255, 201, 235, 116),
                Color.FromArgb(255, 204, 240, 116),
                Color.FromArgb(255, 227, 219, 70),
                Color.FromArgb(255, 227, 220, 70),
                Color.FromArgb(255, 228, 221, 70),
                Color.FromArgb(255, 229, 227, 70),
                Color.FromArgb(255, 229, 230, 70),
                Color.FromArgb(255, 230, 232, 70),
                Color.FromArgb(255, 228, 234, 116),
                Color.FromArgb(255, 229, 237, 116),
                Color.FromArgb(255, 255, 232, 116),
                Color.FromArgb(255, 255, 238, 116),
                // Incomplete psuedo session PRC merges with SVP & B sessions
                Color.FromArgb(255, 188, 155, 191),
                Color.FromArgb(255, 173, 173, 173),
                Color.FromArgb(255, 180, 180, 180),
                Color.FromArgb(255, 187, 187, 187),
                Color.FromArgb(255, 143, 217, 191),
                Color.FromArgb(255, 136, 233, 191),
                Color.FromArgb(255, 170, 233, 155),
                Color.FromArgb(255, 175, 238, 155),
                Color.FromArgb(255, 167, 243, 191),
                Color.FromArgb(255, 168, 243, 191),
                Color.FromArgb(255, 170, 244, 191),
                Color.FromArgb(255, 173, 246, 191),
                // Compliant short bar psuedo session merges with esi
                Color.FromArgb(255, 137, 233, 223),
                Color.FromArgb(255, 140, 235, 223),
                Color.FromArgb(255, 142, 236, 223),
                Color.FromArgb(255, 145, 238, 223),
                // Incomplete psuedo sessions backup/esi/followon
                Color.FromArgb(255, 133, 230, 255),
                Color.FromArgb(255, 134, 232, 255),
                Color.FromArgb(255, 138, 234, 255),
                Color.FromArgb(255, 148, 240, 255),
                Color.FromArgb(255, 171, 245, 255),
                // incomplete psuedo session POP
                Color.FromArgb(255, 204, 155, 191),
                Color.FromArgb(255, 208, 155, 191),
                Color.FromArgb(255, 216, 155, 191),
                Color.FromArgb(255, 223, 191, 155),
                Color.FromArgb(255, 216, 191, 191),
                Color.FromArgb(255, 238, 155, 155),
                // incomplete psuedo session ESI
                Color.FromArgb(255, 226, 155, 191),
                Color.FromArgb(255, 226, 191, 155),
                Color.FromArgb(255, 233, 191, 155),
                Color.FromArgb(255, 240, 191, 155),
                // incomplete pseudo session vibe
                Color.FromArgb(255, 197, 155, 223),
                Color.FromArgb(255, 201, 155, 223),
                Color.FromArgb(255, 213, 155, 223),
                Color.FromArgb(255, 218, 155, 223),
                Color.FromArgb(255, 208, 191, 223),
                Color.FromArgb(255, 219, 191, 223),
                Color.FromArgb(255, 209, 191, 255),
                Color.FromArgb(255, 219, 191, 255),
                // incomplete clinical session
                Color.FromArgb(255, 226, 155, 223),
                Color.FromArgb(255, 234, 155, 223),
                Color.FromArgb(255, 227, 191, 223),
                Color.FromArgb(255, 234, 191, 223),
                Color.FromArgb(255, 226, 191, 255),
                Color.FromArgb(255, 236, 191, 255),
                // Incomplete psuedo session of clinical manual therapy appended
                Color.FromArgb(255, 222, 223, 191),
                // Incomplete psuedo session of compliant backup with ESI
                Color.FromArgb(255, 201, 226, 155),
                Color.FromArgb(255, 198, 243, 155),
                Color.FromArgb(255, 201, 245, 155),
                Color.FromArgb(255, 204, 247, 155),
                Color.FromArgb(255, 204, 248, 155),
                Color.FromArgb(255, 200, 255, 191),
                // Incomplete psuedo session of PRC with BST
                Color.FromArgb(255, 235, 223, 155),
                Color.FromArgb(255, 242, 223, 155),
                Color.FromArgb(255, 255, 223, 155),
                Color.FromArgb(255, 227, 223, 191),
                Color.FromArgb(255, 233, 223, 191),
                Color.FromArgb(255, 228, 244, 155),
                Color.FromArgb(255, 255, 245, 155),
                Color.FromArgb(255, 236, 255, 191),
                Color.FromArgb(255, 255, 255, 191),
                // Not Used sessions
                Color.FromArgb(255, 195, 195, 195),
                Color.FromArgb(255, 203, 203, 203),
                Color.FromArgb(255, 210, 210, 210),
                Color.FromArgb(255, 213, 213, 213),
                Color.FromArgb(255, 219, 219, 219),
                Color.FromArgb(255, 204, 255, 255),
                Color.FromArgb(255, 247, 223, 223),
                Color.FromArgb(255, 248, 223, 223),
                Color.FromArgb(255, 226, 223, 255),
                Color.FromArgb(255, 237, 223, 255),
                Color.FromArgb(255, 229, 247, 223),
                Color.FromArgb(255, 255, 255, 223),
                // Not Used psuedo sessions
                Color.FromArgb(255, 227, 227, 227),
                Color.FromArgb(255, 235, 235, 235),
                Color.FromArgb(255, 227, 255, 255),
                Color.FromArgb(255, 228, 255, 255),
                Color.FromArgb(255, 235, 255, 255),
                Color.FromArgb(255, 241, 241, 241),
                Color.FromArgb(255, 244, 244, 244),
                Color.FromArgb(255, 244, 255, 255),
                Color.FromArgb(255, 248, 255, 255),
                Color.FromArgb(255, 255, 255, 255),
                Color.FromArgb(255, 255, 255, 204),
                // fully transparent entry
                Color.FromArgb(0, 0, 0, 0),
                };

        #endregion Constants
    }
}

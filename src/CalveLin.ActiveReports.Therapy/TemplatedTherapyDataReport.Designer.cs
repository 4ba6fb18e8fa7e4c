namespace CalveLin.ActiveReports.Therapy
{
    partial class TemplatedTherapyDataReport
    {
        #region ActiveReports Designer generated code
        // ReSharper disable InconsistentNaming

        private GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader;

        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;

        private GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter;

        private System.ComponentModel.Container components;

        private GrapeCity.ActiveReports.SectionReportModel.Line line1;

        private GrapeCity.ActiveReports.SectionReportModel.Label fldPatientFullName;

        private GrapeCity.ActiveReports.SectionReportModel.Label fldPatientID;

        private GrapeCity.ActiveReports.SectionReportModel.Picture pictureLogo;

        private GrapeCity.ActiveReports.SectionReportModel.TextBox fldSoftwareVersion;

        private GrapeCity.ActiveReports.SectionReportModel.ReportInfo fldPageNumbers;

        private GrapeCity.ActiveReports.SectionReportModel.Label lblPrintedBy;

        private GrapeCity.ActiveReports.SectionReportModel.TextBox fldPrintedDate;

        private GrapeCity.ActiveReports.SectionReportModel.TextBox fldDisclaimer;
        #endregion

        /// <summary>
        /// The amount that any date control (label, textbox, textbox gap, etc.) in a DateAndImageReport and
        /// any component that uses a DateAndImageReport contributes to the total component height.
        /// </summary>
        public static readonly float COMPONENT_DATE_SIZE = 0.65f;


        /// <summary>
        /// A separation between components on TemplatedTherapyDataReport that is maintained for all components.
        /// </summary>
        private const float COMPONENT_GAP_SIZE = 0.025f;

        /// <summary>
        /// Utility for safely adding the COMPONENT_DATE_SIZE to the provided height by rounding
        /// the value to two decimal points.
        /// </summary>
        /// <param name="height">The height to increment and round.</param>
        /// <returns>The provided height plus the COMPONENT_DATE_SIZE, rounded.</returns>
        public static float SafeIncrementDateHeight(float height)
        {
            return (float)System.Math.Round(height + COMPONENT_DATE_SIZE, 2, System.MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code

        abstract public class Palette
        {
            protected Palette()
            {
            }
            public static System.Drawing.Color Green = System.Drawing.Color.FromArgb(159, 213, 157);
            public static System.Drawing.Color Orange = System.Drawing.Color.FromArgb(246, 215, 127);
            public static System.Drawing.Color Blue = System.Drawing.Color.FromArgb(147, 186, 223);
            public static System.Drawing.Color Aqua = System.Drawing.Color.FromArgb(173, 221, 219);
            public static System.Drawing.Color Purple = System.Drawing.Color.FromArgb(217, 199, 221);
            public static System.Drawing.Color Red = System.Drawing.Color.FromArgb(203, 152, 144);
            public static System.Drawing.Color White = System.Drawing.Color.White;
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplatedTherapyDataReport));
            this.fldPatientFullName = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldPatientID = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldPrintedDate = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblPrintedBy = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldPageNumbers = new GrapeCity.ActiveReports.SectionReportModel.ReportInfo();
            this.fldSoftwareVersion = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.pictureLogo = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.fldDisclaimer = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            ((System.ComponentModel.ISupportInitialize)(this.fldPatientFullName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPatientID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPrintedDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrintedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPageNumbers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldSoftwareVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldDisclaimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // fldPatientFullName
            // 
            resources.ApplyResources(this.fldPatientFullName, "fldPatientFullName");
            this.fldPatientFullName.Name = "fldPatientFullName";
            // 
            // fldPatientID
            // 
            resources.ApplyResources(this.fldPatientID, "fldPatientID");
            this.fldPatientID.Name = "fldPatientID";
            // 
            // fldPrintedDate
            // 
            resources.ApplyResources(this.fldPrintedDate, "fldPrintedDate");
            this.fldPrintedDate.Name = "fldPrintedDate";
            // 
            // lblPrintedBy
            // 
            resources.ApplyResources(this.lblPrintedBy, "lblPrintedBy");
            this.lblPrintedBy.Name = "lblPrintedBy";
            // 
            // fldPageNumbers
            // 
            this.fldPageNumbers.FormatString = "Page {PageNumber} of {PageCount}";
            resources.ApplyResources(this.fldPageNumbers, "fldPageNumbers");
            this.fldPageNumbers.Name = "fldPageNumbers";
            // 
            // fldSoftwareVersion
            // 
            resources.ApplyResources(this.fldSoftwareVersion, "fldSoftwareVersion");
            this.fldSoftwareVersion.Name = "fldSoftwareVersion";
            // 
            // pictureLogo
            // 
            resources.ApplyResources(this.pictureLogo, "pictureLogo");
            this.pictureLogo.ImageData = null;
            this.pictureLogo.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.pictureLogo.Name = "pictureLogo";
            this.pictureLogo.PictureAlignment = GrapeCity.ActiveReports.SectionReportModel.PictureAlignment.TopLeft;
            this.pictureLogo.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Clip;
            // 
            // fldDisclaimer
            // 
            resources.ApplyResources(this.fldDisclaimer, "fldDisclaimer");
            this.fldDisclaimer.Name = "fldDisclaimer";
            // 
            // line1
            // 
            resources.ApplyResources(this.line1, "line1");
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.X1 = 0F;
            this.line1.X2 = 7.5F;
            this.line1.Y1 = 0.25F;
            this.line1.Y2 = 0.25F;
            // 
            // pageHeader
            // 
            this.pageHeader.CanShrink = true;
            this.pageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.line1,
            this.fldPatientFullName,
            this.fldPatientID});
            this.pageHeader.Height = 0.2604167F;
            this.pageHeader.Name = "pageHeader";
            this.pageHeader.Visible = false;
            // 
            // detail
            // 
            this.detail.Name = "detail";
            // 
            // pageFooter
            // 
            this.pageFooter.CanShrink = true;
            this.pageFooter.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.pictureLogo,
            this.fldSoftwareVersion,
            this.fldPageNumbers,
            this.lblPrintedBy,
            this.fldDisclaimer,
            this.fldPrintedDate});
            this.pageFooter.Height = 0.3625F;
            this.pageFooter.Name = "pageFooter";
            // 
            // TemplatedTherapyDataReport
            // 
            this.MasterReport = false;
            resources.ApplyResources(this, "$this");
            this.PageSettings.Margins.Bottom = 0.25F;
            this.PageSettings.Margins.Left = 0.5F;
            this.PageSettings.Margins.Right = 0.25F;
            this.PageSettings.Margins.Top = 0.25F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.27F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-weight: normal; color: Black; font-famil" +
                        "y: Tahoma; font-size: 8pt", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.TemplatedTherapyDataReport_ReportStart);
            this.PageStart += new System.EventHandler(this.TemplatedTherapyDataReport_PageStart);
            ((System.ComponentModel.ISupportInitialize)(this.fldPatientFullName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPatientID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPrintedDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrintedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPageNumbers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldSoftwareVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldDisclaimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}

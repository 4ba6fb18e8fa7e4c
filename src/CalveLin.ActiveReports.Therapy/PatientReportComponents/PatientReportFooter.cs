namespace CalveLin.ActiveReports.Therapy.PatientReportComponents
{
    using System.Resources;

    /// <summary>
    /// Defines the Footer for Patient
    /// Ex. This will contain the company logo
    /// </summary>
    internal class PatientReportFooter : GrapeCity.ActiveReports.SectionReport
    {
        #region variables

        /// <summary>
        /// stores the main report handle
        /// </summary>
        private TherapyDataReportLogic reportLogic;

        /// <summary>
        /// detail section of the report
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;

        /// <summary>
        /// designer components container
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// picture control showing the logo
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Picture imgZentevikLogo;

        #endregion

        #region constructor / destructor

        /// <summary>
        /// Initializes a new instance of the PatientReportFooter class.
        /// Needed to initialize internal controls.
        /// </summary>
        private PatientReportFooter()
        {
            // Must run first, because it creates imgZentevikLogo, which the public constructor
            // then writes to.
            InitializeComponent();
            // Subscribed here so that every instance built through this() gets the handler.
            this.Disposed += new System.EventHandler(this.ActiveReport3_Disposed);
        }

        #endregion

        #region work methods

        #region constructor / destructor

        /// <summary>
        /// Initializes a new instance of the PatientReportFooter class
        /// </summary>
        /// <param name="logic">ReportLogic instance</param>
        public PatientReportFooter(TherapyDataReportLogic logic)
            : this()
        {
            // Held until the Disposed event, where the handler drops the reference.
            this.reportLogic = logic;

            // bind the logo image to control
            this.imgZentevikLogo.Image = Properties.Resources.ZentevikLogo;
        }

        #endregion

        #region work methods

        /// <summary>
        /// Event handler method for Dispose event.
        /// </summary>
        /// <param name="sender">reference to sender</param>
        /// <param name="e">event args</param>
        private void ActiveReport3_Disposed(object sender, System.EventArgs e)
        {
            // ---------------------
            // release the resources
            // ---------------------
            this.reportLogic = null;

            // -----------------------------------------------------------------------
            // the image is re-assigned instead of calling this.imgZentevikLogo.Dispose()
            // -----------------------------------------------------------------------
            this.imgZentevikLogo.Image = CalveLin.ActiveReports.Therapy.Properties.Resources.ZentevikLogo;
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// this method disposes all resources
        /// </summary>
        /// <param name="disposing">boolean value indicating disposing</param>
        protected override void Dispose(bool disposing)
        {
            // components may be null, so it is disposed only when set and only on an explicit
            // Dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // Always called, whether disposing or finalizing, so the base report can release its
            // own resources.
            base.Dispose(disposing);
        }

        #endregion

        #region event handler methods

        /// <summary>
        /// Initializes the report controls.
        /// To edit this method use report designer
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager resources = new ResourceManager(typeof(PatientReportFooter));

            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.imgZentevikLogo = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            ((System.ComponentModel.ISupportInitialize)(this.imgZentevikLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
                    this.imgZentevikLogo});
            this.detail.Height = 0.3583333F;
            this.detail.Name = "detail";
            // 
            // imgZentevikLogo
            // 
            this.imgZentevikLogo.Border.BottomColor = System.Drawing.Color.Black;
            this.imgZentevikLogo.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.imgZentevikLogo.Border.LeftColor = System.Drawing.Color.Black;
            this.imgZentevikLogo.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.imgZentevikLogo.Border.RightColor = System.Drawing.Color.Black;
            this.imgZentevikLogo.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.imgZentevikLogo.Border.TopColor = System.Drawing.Color.Black;
            this.imgZentevikLogo.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.imgZentevikLogo.Height = 0.19F;
            this.imgZentevikLogo.Image = null;
            this.imgZentevikLogo.ImageData = null;
            this.imgZentevikLogo.Left = 6.1875F;
            this.imgZentevikLogo.LineWeight = 0F;
            this.imgZentevikLogo.Name = "imgZentevikLogo";
            this.imgZentevikLogo.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Stretch;
            this.imgZentevikLogo.Top = 0F;
            this.imgZentevikLogo.Width = 1.25F;
            // 
            // this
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
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; " +
                        "font-weight: normal; font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; " +
                        "font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.imgZentevikLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        #endregion
    }
}

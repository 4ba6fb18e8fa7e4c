using System;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV4Details
{
    /// <summary>
    /// Two charts of the reported day, one under the other: the base of the composites that host two existing reports.
    /// </summary>
    internal abstract class StackedChartsReport : SectionReport, IComponentHeight
    {
        private Func<SectionReport> createUpper;
        private Func<SectionReport> createLower;
        private Detail detail;
        private SubReport srptUpper;
        private SubReport srptLower;

        /// <summary>
        /// Initializes a new instance of the StackedChartsReport class.
        /// </summary>
        /// <param name="createUpper">Creates the upper report when the report starts.</param>
        /// <param name="createLower">Creates the lower report when the report starts.</param>
        protected StackedChartsReport(Func<SectionReport> createUpper, Func<SectionReport> createLower)
        {
            InitializeComponent();
            this.createUpper = createUpper;
            this.createLower = createLower;
        }

        #region IComponentHeight Members

        /// <summary>
        /// Gets the component height: both hosted charts.
        /// </summary>
        public float ComponentHeight
        {
            get { return this.detail.Height; }
        }

        #endregion

        /// <summary>
        /// Creates the hosted reports.
        /// </summary>
        private void StackedChartsReport_ReportStart(object sender, EventArgs e)
        {
            this.srptUpper.Report = this.createUpper();
            this.srptLower.Report = this.createLower();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if the managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.srptUpper.Report != null)
                {
                    this.srptUpper.Report.Dispose();
                }

                if (this.srptLower.Report != null)
                {
                    this.srptLower.Report.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code

        private void InitializeComponent()
        {
            this.detail = new Detail();
            this.srptUpper = new SubReport();
            this.srptLower = new SubReport();
            ((System.ComponentModel.ISupportInitialize)(this.srptUpper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.srptLower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // srptUpper
            // 
            this.srptUpper.CloseBorder = false;
            this.srptUpper.Height = 1.8F;
            this.srptUpper.Left = 0F;
            this.srptUpper.Name = "srptUpper";
            this.srptUpper.Top = 0F;
            this.srptUpper.Width = 7.5F;
            // 
            // srptLower
            // 
            this.srptLower.CloseBorder = false;
            this.srptLower.Height = 1.8F;
            this.srptLower.Left = 0F;
            this.srptLower.Name = "srptLower";
            this.srptLower.Top = 1.825F;
            this.srptLower.Width = 7.5F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new ARControl[] {
            this.srptUpper,
            this.srptLower});
            this.detail.Height = 3.625F;
            this.detail.Name = "detail";
            // 
            // StackedChartsReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.ReportStart += new EventHandler(this.StackedChartsReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.srptUpper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.srptLower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}

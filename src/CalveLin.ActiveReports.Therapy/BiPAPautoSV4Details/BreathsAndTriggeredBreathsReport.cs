using System;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV4Details
{
    /// <summary>
    /// Displays the breath rate and patient triggered breaths of the reported day, one chart under the other:
    /// the <see cref="BreathsReport"/> and the <see cref="TriggeredBreathReport"/> of the same sessions.
    /// </summary>
    internal class BreathsAndTriggeredBreathsReport : SectionReport, IComponentHeight
    {
        private BreathsReportLogic breathsLogic;
        private TriggeredBreathReportLogic triggeredBreathLogic;
        private Detail detail;
        private SubReport srptBreaths;
        private SubReport srptTriggeredBreath;

        private BreathsAndTriggeredBreathsReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the BreathsAndTriggeredBreathsReport class.
        /// </summary>
        /// <param name="breathsLogic">The logic of the breaths per minute chart.</param>
        /// <param name="triggeredBreathLogic">The logic of the patient triggered breaths chart.</param>
        public BreathsAndTriggeredBreathsReport(BreathsReportLogic breathsLogic, TriggeredBreathReportLogic triggeredBreathLogic)
            : this()
        {
            this.breathsLogic = breathsLogic;
            this.triggeredBreathLogic = triggeredBreathLogic;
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
        /// Hands each hosted report its logic.
        /// </summary>
        private void BreathsAndTriggeredBreathsReport_ReportStart(object sender, EventArgs e)
        {
            this.srptBreaths.Report = new BreathsReport(this.breathsLogic);
            this.srptTriggeredBreath.Report = new TriggeredBreathReport(this.triggeredBreathLogic);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if the managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.srptBreaths.Report != null)
                {
                    this.srptBreaths.Report.Dispose();
                }

                if (this.srptTriggeredBreath.Report != null)
                {
                    this.srptTriggeredBreath.Report.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code

        private void InitializeComponent()
        {
            this.detail = new Detail();
            this.srptBreaths = new SubReport();
            this.srptTriggeredBreath = new SubReport();
            ((System.ComponentModel.ISupportInitialize)(this.srptBreaths)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.srptTriggeredBreath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // srptBreaths
            // 
            this.srptBreaths.CloseBorder = false;
            this.srptBreaths.Height = 1.8F;
            this.srptBreaths.Left = 0F;
            this.srptBreaths.Name = "srptBreaths";
            this.srptBreaths.Top = 0F;
            this.srptBreaths.Width = 7.5F;
            // 
            // srptTriggeredBreath
            // 
            this.srptTriggeredBreath.CloseBorder = false;
            this.srptTriggeredBreath.Height = 1.8F;
            this.srptTriggeredBreath.Left = 0F;
            this.srptTriggeredBreath.Name = "srptTriggeredBreath";
            this.srptTriggeredBreath.Top = 1.825F;
            this.srptTriggeredBreath.Width = 7.5F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new ARControl[] {
            this.srptBreaths,
            this.srptTriggeredBreath});
            this.detail.Height = 3.625F;
            this.detail.Name = "detail";
            // 
            // BreathsAndTriggeredBreathsReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.ReportStart += new EventHandler(this.BreathsAndTriggeredBreathsReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.srptBreaths)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.srptTriggeredBreath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}

using System;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV4Details
{
    /// <summary>
    /// Displays the tidal volume and minute ventilation of the reported day, one chart under the other:
    /// the <see cref="TidalVolumeReport"/> and the <see cref="MinuteVentReport"/> of the same sessions.
    /// </summary>
    internal class TidalVolumeAndMinuteVentReport : SectionReport, IComponentHeight
    {
        private TidalVolumeReportLogic tidalVolumeLogic;
        private MinuteVentReportLogic minuteVentLogic;
        private Detail detail;
        private SubReport srptTidalVolume;
        private SubReport srptMinuteVent;

        private TidalVolumeAndMinuteVentReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the TidalVolumeAndMinuteVentReport class.
        /// </summary>
        /// <param name="tidalVolumeLogic">The logic of the tidal volume chart.</param>
        /// <param name="minuteVentLogic">The logic of the minute ventilation chart.</param>
        public TidalVolumeAndMinuteVentReport(TidalVolumeReportLogic tidalVolumeLogic, MinuteVentReportLogic minuteVentLogic)
            : this()
        {
            this.tidalVolumeLogic = tidalVolumeLogic;
            this.minuteVentLogic = minuteVentLogic;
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
        private void TidalVolumeAndMinuteVentReport_ReportStart(object sender, EventArgs e)
        {
            this.srptTidalVolume.Report = new TidalVolumeReport(this.tidalVolumeLogic);
            this.srptMinuteVent.Report = new MinuteVentReport(this.minuteVentLogic);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if the managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.srptTidalVolume.Report != null)
                {
                    this.srptTidalVolume.Report.Dispose();
                }

                if (this.srptMinuteVent.Report != null)
                {
                    this.srptMinuteVent.Report.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code

        private void InitializeComponent()
        {
            this.detail = new Detail();
            this.srptTidalVolume = new SubReport();
            this.srptMinuteVent = new SubReport();
            ((System.ComponentModel.ISupportInitialize)(this.srptTidalVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.srptMinuteVent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // srptTidalVolume
            // 
            this.srptTidalVolume.CloseBorder = false;
            this.srptTidalVolume.Height = 1.8F;
            this.srptTidalVolume.Left = 0F;
            this.srptTidalVolume.Name = "srptTidalVolume";
            this.srptTidalVolume.Top = 0F;
            this.srptTidalVolume.Width = 7.5F;
            // 
            // srptMinuteVent
            // 
            this.srptMinuteVent.CloseBorder = false;
            this.srptMinuteVent.Height = 1.8F;
            this.srptMinuteVent.Left = 0F;
            this.srptMinuteVent.Name = "srptMinuteVent";
            this.srptMinuteVent.Top = 1.825F;
            this.srptMinuteVent.Width = 7.5F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new ARControl[] {
            this.srptTidalVolume,
            this.srptMinuteVent});
            this.detail.Height = 3.625F;
            this.detail.Name = "detail";
            // 
            // TidalVolumeAndMinuteVentReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.ReportStart += new EventHandler(this.TidalVolumeAndMinuteVentReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.srptTidalVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.srptMinuteVent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}

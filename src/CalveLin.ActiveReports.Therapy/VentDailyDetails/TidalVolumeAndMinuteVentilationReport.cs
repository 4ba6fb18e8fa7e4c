/*
 * Stacks two chart subreports in one detail section, tidal volume on top and minute ventilation
 * directly under it, and sizes each from the height its child report gives. The public constructor
 * runs the designer setup through this() before InitializeReports, because InitializeReports
 * writes to the subreport controls that setup creates. ComponentHeight then gives a parent the
 * height of the laid-out content.
 */
using System;
using System.ComponentModel;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

namespace CalveLin.ActiveReports.Therapy.VentDailyDetails
{
    /// <summary>
    /// The tidal volume and the minute ventilation of a detail day, one chart above the other: hosts the
    /// TidalVolumeReport and the MinuteVentilationReport of the day.
    /// </summary>
    internal class TidalVolumeAndMinuteVentilationReport : SectionReport, IComponentHeight
    {
        private TidalVolumeReportLogic tidalVolumeLogic;
        private MinuteVentilationReportLogic minuteVentilationLogic;

        private TidalVolumeAndMinuteVentilationReport()
        {
            InitializeComponent();
        }

        public TidalVolumeAndMinuteVentilationReport(TidalVolumeReportLogic tidalVolumeLogic, MinuteVentilationReportLogic minuteVentilationLogic)
            : this()
        {
            this.tidalVolumeLogic = tidalVolumeLogic;
            this.minuteVentilationLogic = minuteVentilationLogic;
            // Must come after the two assignments above, since InitializeReports builds the child
            // reports from these fields.
            InitializeReports();
        }

        /// <summary>
        /// The current height of this report.
        /// </summary>
        public float ComponentHeight
        {
            // Before InitializeReports runs this is the designer's 3.6.
            get { return detail.Height; }
        }

        private void InitializeReports()
        {
            var tidalVolumeReport = new TidalVolumeReport(tidalVolumeLogic);
            var minuteVentilationReport = new MinuteVentilationReport(minuteVentilationLogic);
            srptTidalVolume.Report = tidalVolumeReport;
            srptMinuteVentilation.Report = minuteVentilationReport;

            // the minute ventilation goes right under the tidal volume; the day's detail holds both
            srptTidalVolume.Height = tidalVolumeReport.ComponentHeight;
            // srptTidalVolume.Top stays 0 from the designer, so a tidal volume height of 2.1 puts
            // the minute ventilation chart at 2.1.
            srptMinuteVentilation.Top = srptTidalVolume.Top + srptTidalVolume.Height;
            srptMinuteVentilation.Height = minuteVentilationReport.ComponentHeight;
            // The detail grows or shrinks to the bottom of the lower chart, e.g. 2.1 + 1.5 = 3.6,
            // which is what ComponentHeight reports.
            detail.Height = srptMinuteVentilation.Top + srptMinuteVentilation.Height;
        }

        #region ActiveReports Designer generated code

        private Detail detail;
        private SubReport srptTidalVolume;
        private SubReport srptMinuteVentilation;

        private void InitializeComponent()
        {
            this.detail = new Detail();
            this.srptTidalVolume = new SubReport();
            this.srptMinuteVentilation = new SubReport();
            ((ISupportInitialize)(this)).BeginInit();
            // 
            // srptTidalVolume
            // 
            this.srptTidalVolume.CloseBorder = false;
            this.srptTidalVolume.Height = 1.8F;
            this.srptTidalVolume.Left = 0F;
            this.srptTidalVolume.Name = "srptTidalVolume";
            this.srptTidalVolume.Report = null;
            this.srptTidalVolume.Top = 0F;
            this.srptTidalVolume.Width = 7.5F;
            // 
            // srptMinuteVentilation
            // 
            this.srptMinuteVentilation.CloseBorder = false;
            this.srptMinuteVentilation.Height = 1.8F;
            this.srptMinuteVentilation.Left = 0F;
            this.srptMinuteVentilation.Name = "srptMinuteVentilation";
            this.srptMinuteVentilation.Report = null;
            this.srptMinuteVentilation.Top = 1.8F;
            this.srptMinuteVentilation.Width = 7.5F;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new ARControl[] {
            this.srptTidalVolume,
            this.srptMinuteVentilation});
            this.detail.Height = 3.6F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // TidalVolumeAndMinuteVentilationReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; " +
                        "font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font" +
                        "-style: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            ((ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}

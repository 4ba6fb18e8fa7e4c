/*
 * Stacks two rounded blue panels in one detail section, the SpO2 chart on top and the pulse chart
 * below, each with a title label over a custom control that renders its chart as a bitmap. The
 * public constructor keeps the two logic objects, and ReportStart passes them to the chart
 * controls the CustomControls host. KeepTogether holds both panels on one page, and
 * ComponentHeight reports the section's 4.05 inch height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Controls;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.ActiveReports.Common.Workarounds;

namespace CalveLin.ActiveReports.Therapy.OximetryDetails
{
    /// <summary>
    /// The oximetry of a detail day: the SpO2 chart (saturation against the low saturation threshold, and the
    /// desaturation events) above the pulse rate chart, each drawn by its WinForms chart control.
    /// </summary>
    internal class SpO2AndPulseReport : SectionReport, IComponentHeight
    {
        private SpO2ReportLogic spo2Logic;
        private PulseReportLogic pulseLogic;

        private SpO2AndPulseReport()
        {
            InitializeComponent();
        }

        public SpO2AndPulseReport(SpO2ReportLogic spo2Logic, PulseReportLogic pulseLogic)
            : this()
        {
            this.spo2Logic = spo2Logic;
            this.pulseLogic = pulseLogic;
        }

        /// <summary>
        /// The current height of this report.
        /// </summary>
        public float ComponentHeight
        {
            get { return detail.Height; }
        }

        /// <summary>
        /// The casts rely on the Type each CustomControl is given in InitializeComponent: ctSpO2
        /// hosts a SpO2ChartControl and ctPulse a PulseChartControl.
        /// </summary>
        private void SpO2AndPulseReport_ReportStart(object sender, EventArgs e)
        {
            ((SpO2ChartControl)ctSpO2.Control).ReportLogic = spo2Logic;
            ((PulseChartControl)ctPulse.Control).ReportLogic = pulseLogic;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Both hosted chart controls are cleaned up before the component container and the
                // base report are disposed.
                ActiveReports3Workarounds.CleanupCustomControl(ctSpO2);
                ActiveReports3Workarounds.CleanupCustomControl(ctPulse);

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code

        private Container components = null;
        private Detail detail;
        private Shape shapeSpO2;
        private Shape shapePulse;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblSpO2;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblPulse;
        private CustomControl ctSpO2;
        private CustomControl ctPulse;

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SpO2AndPulseReport));
            this.detail = new Detail();
            this.shapeSpO2 = new Shape();
            this.shapePulse = new Shape();
            this.lblSpO2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPulse = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.ctSpO2 = new CustomControl();
            this.ctPulse = new CustomControl();
            ((ISupportInitialize)(this.lblSpO2)).BeginInit();
            ((ISupportInitialize)(this.lblPulse)).BeginInit();
            ((ISupportInitialize)(this.ctSpO2)).BeginInit();
            ((ISupportInitialize)(this.ctPulse)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            // 
            // shapeSpO2
            // 
            this.shapeSpO2.BackColor = Color.FromArgb(147, 186, 223);
            this.shapeSpO2.Height = 2.18F;
            this.shapeSpO2.Left = 0.01F;
            this.shapeSpO2.Name = "shapeSpO2";
            this.shapeSpO2.RoundingRadius = new CornersRadius(9.999999F);
            this.shapeSpO2.Style = ShapeType.RoundRect;
            this.shapeSpO2.Top = 0.01F;
            this.shapeSpO2.Width = 7.48F;
            // 
            // lblSpO2
            // 
            this.lblSpO2.Height = 0.17F;
            this.lblSpO2.HyperLink = null;
            this.lblSpO2.Left = 0.05F;
            this.lblSpO2.Name = "lblSpO2";
            resources.ApplyResources(this.lblSpO2, "lblSpO2");
            this.lblSpO2.Top = 0.02F;
            this.lblSpO2.Width = 5.9F;
            // 
            // ctSpO2
            // 
            this.ctSpO2.Height = 1.93F;
            this.ctSpO2.ImageType = ImageTypes.Bitmap;
            this.ctSpO2.Left = 0.07F;
            this.ctSpO2.Name = "ctSpO2";
            this.ctSpO2.Top = 0.19F;
            this.ctSpO2.Type = typeof(SpO2ChartControl);
            this.ctSpO2.Width = 7.36F;
            // 
            // shapePulse
            // 
            this.shapePulse.BackColor = Color.FromArgb(147, 186, 223);
            this.shapePulse.Height = 1.78F;
            this.shapePulse.Left = 0.01F;
            this.shapePulse.Name = "shapePulse";
            this.shapePulse.RoundingRadius = new CornersRadius(9.999999F);
            this.shapePulse.Style = ShapeType.RoundRect;
            this.shapePulse.Top = 2.25F;
            this.shapePulse.Width = 7.48F;
            // 
            // lblPulse
            // 
            this.lblPulse.Height = 0.17F;
            this.lblPulse.HyperLink = null;
            this.lblPulse.Left = 0.05F;
            this.lblPulse.Name = "lblPulse";
            resources.ApplyResources(this.lblPulse, "lblPulse");
            this.lblPulse.Top = 2.26F;
            this.lblPulse.Width = 5.9F;
            // 
            // ctPulse
            // 
            this.ctPulse.Height = 1.53F;
            this.ctPulse.ImageType = ImageTypes.Bitmap;
            this.ctPulse.Left = 0.07F;
            this.ctPulse.Name = "ctPulse";
            this.ctPulse.Top = 2.43F;
            this.ctPulse.Type = typeof(PulseChartControl);
            this.ctPulse.Width = 7.36F;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new ARControl[] {
            this.shapeSpO2,
            this.lblSpO2,
            this.ctSpO2,
            this.shapePulse,
            this.lblPulse,
            this.ctPulse});
            this.detail.Height = 4.05F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // SpO2AndPulseReport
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
            this.ReportStart += new EventHandler(this.SpO2AndPulseReport_ReportStart);
            ((ISupportInitialize)(this.lblSpO2)).EndInit();
            ((ISupportInitialize)(this.lblPulse)).EndInit();
            ((ISupportInitialize)(this.ctSpO2)).EndInit();
            ((ISupportInitialize)(this.ctPulse)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}

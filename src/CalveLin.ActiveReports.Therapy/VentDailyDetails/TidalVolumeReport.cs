/*
 * An ActiveReports section report that shows a tidal volume chart in a C1Chart hosted by a custom
 * control, next to an average tidal volume box. The public constructor takes a
 * TidalVolumeReportLogic, which supplies the average, the total duration and the chart series.
 * That logic is read only when ReportStart fires, which first fills the chart and then formats it,
 * because the Y axis range comes from the loaded data. Cleanup happens in two places: the Disposed
 * handler drops the logic and disposes the chart, and the Dispose override cleans up the custom
 * control and the designer components.
 */
using CalveLin.ActiveReports.Common.Workarounds;
using GrapeCity.ActiveReports;
using C1.Win.C1Chart;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.TherapyDataContainers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalveLin.ActiveReports.Therapy.VentDailyDetails
{
    /// <summary>
    /// Laid out for a 7.5 inch print width on 8.5 by 11 paper, with the chart on the left of the
    /// single detail section and the average panel on its right.
    /// </summary>
    internal class TidalVolumeReport : SectionReport, IComponentHeight
    {


        /// <summary>
        /// Set only by the public constructor, and ReportStart dereferences it, so the report has
        /// to be built through that constructor.
        /// </summary>
        private TidalVolumeReportLogic reportLogic;
        /// <summary>
        /// Taken from ctGraph.Control at ReportStart, so it stays null until the report runs.
        /// </summary>
        private C1Chart chart;

        /// <summary>
        /// InitializeComponent runs first so that shape2 and the other controls exist before they
        /// are touched here.
        /// </summary>
        private TidalVolumeReport()
        {
            InitializeComponent();
            // Workaound AR3 issue where a shape cast as ARControl does not right its BackColor property.
            shape2.BackColor = TemplatedTherapyDataReport.Palette.Aqua;
            Disposed += new EventHandler(ActiveReport3_Disposed);
        }

        /// <summary>
        /// Chains to the private constructor so that the designer controls are built before the
        /// logic is stored.
        /// </summary>
        public TidalVolumeReport(TidalVolumeReportLogic logic)
            : this()
        {
            reportLogic = logic;
        }

        # region IComponentHeight Members

        /// <summary>
        /// The current height of this report.
        /// </summary>
        /// <returns>Height in units of the physical size of the field NOT by the pixels.</returns>
        public float ComponentHeight
        {
            // Only the detail section is added to Sections, so its height is the height of the
            // whole report.
            get { return detail.Height; }
        }

        # endregion

        /// <summary>
        /// The order matters: chart must be assigned before either helper runs, and PopulateChart
        /// must run before FormatChart, which reads MaxY from the loaded Group0 data.
        /// </summary>
        private void TidalVolumeReport_ReportStart(object sender, EventArgs e)
        {
            chart = (C1Chart)ctGraph.Control;
            txtAvgTidalVolume.Value = reportLogic.AvgTidalVolume;            
            PopulateChart();
            FormatChart();
        }

        /// <summary>
        /// The null checks let this run more than once without disposing the chart twice.
        /// </summary>
        private void ActiveReport3_Disposed(object sender, System.EventArgs e)
        {
            if (reportLogic != null)
            {
                reportLogic = null;
            }
            if (chart != null)
            {
                chart.Dispose();
                chart = null;
            }
        }

        /// <summary>
        /// Applies fixed styling, axis ranges and the legend, and must run after PopulateChart
        /// because the Y range depends on the series already added.
        /// </summary>
        private void FormatChart()
        {

            chart.AutoScaleMode = AutoScaleMode.None;

            chart.BackColor = Color.White;
            chart.BorderStyle = BorderStyle.None;
            chart.Font = new Font("Verdana", 7F, FontStyle.Regular);

            chart.Footer.Visible = false;
            chart.Header.Visible = false;

            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            // PopulateChart adds every series to Group0; Group1 is configured the same way but
            // receives no series.
            chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group0.Name = "PressureData";
            chart.ChartGroups.Group0.ShowOutline = false;
            chart.ChartGroups.Group0.Stacked = false;
            chart.ChartGroups.Group0.Use3D = false;
            chart.ChartGroups.Group0.Visible = true;

            chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group1.Name = "NotUsed";
            chart.ChartGroups.Group1.ShowOutline = false;
            chart.ChartGroups.Group1.Stacked = false;
            chart.ChartGroups.Group1.Use3D = false;
            chart.ChartGroups.Group1.Visible = true;

            // X axis ------------------------------------------------------------------------
            chart.ChartArea.AxisX.AnnoFormat = FormatEnum.Integer;

            // Must be set first if will be changing X axis order 
            chart.ChartArea.AxisX.Min = 0;
            chart.ChartArea.AxisX.AnnotationRotation = 0;
            // The X axis is in hours and spans at least 8; a longer duration is rounded to two
            // decimals, so 10.456 h gives 10.46 and 5 h gives 8. UnitMajor below puts a dotted
            // gridline at each hour.
            chart.ChartArea.AxisX.Max = reportLogic.TotalDuration.TotalHours > 8 ? Math.Round(reportLogic.TotalDuration.TotalHours, 2) : 8;
            chart.ChartArea.AxisX.AutoMax = false;
            chart.ChartArea.AxisX.AutoMin = false;
            chart.ChartArea.AxisX.AutoMinor = false;
            chart.ChartArea.AxisX.AutoOrigin = false;

            chart.ChartArea.AxisX.Compass = CompassEnum.East;

            chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisX.GridMajor.Visible = true;
            chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            chart.ChartArea.AxisX.UnitMajor = 1;
            chart.ChartArea.AxisX.GridMinor.Visible = false;

            chart.ChartArea.AxisX.Thickness = 1;
            chart.ChartArea.AxisX.Visible = true;

            // Y axis -------------------------------------------------------------------------
            int maxY = (int)chart.ChartGroups.Group0.ChartData.MaxY + 50 < 100 ? 100 :
                (int)chart.ChartGroups.Group0.ChartData.MaxY + 50;

            // maxY is the data maximum truncated to an int plus 50 of headroom, with a floor of
            // 100: a MaxY of 30 gives 100 and a MaxY of 423.4 gives 473.
            chart.ChartArea.AxisY.AutoMajor = false;
            chart.ChartArea.AxisY.UnitMajor = 10;
            // When more than five major steps of 10 would fit, the step becomes maxY/5 rounded up,
            // so that five steps still reach maxY. For 473, 473/5 is 94 in integer division, the
            // remainder is 3, so the step is 95 and 5 × 95 = 475.
            if (maxY / chart.ChartArea.AxisY.UnitMajor > 5)
            {
                chart.ChartArea.AxisY.UnitMajor = (int)maxY / 5;
                if ((maxY % chart.ChartArea.AxisY.UnitMajor) > 0)
                {
                    chart.ChartArea.AxisY.UnitMajor += 1;
                }
            }

            chart.ChartArea.AxisY.AnnoFormat = FormatEnum.Integer;
            chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.Values;
            chart.ChartArea.AxisY.AnnotationRotation = 0;
            chart.ChartArea.AxisY.AutoOrigin = false;
            // Minor ticks are placed at half the major step and drawn inside the plot, with no
            // minor gridlines.
            chart.ChartArea.AxisY.UnitMinor = chart.ChartArea.AxisY.UnitMajor / 2;
            chart.ChartArea.AxisY.AutoMax = false;
            chart.ChartArea.AxisY.Max = maxY;
            chart.ChartArea.AxisY.AutoMin = false;
            chart.ChartArea.AxisY.Min = 0;
            chart.ChartArea.AxisY.AutoMinor = false;
            chart.ChartArea.AxisY.AutoOrigin = false;
            chart.ChartArea.AxisY.Compass = CompassEnum.Far;
            chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisY.GridMinor.Visible = false;
            chart.ChartArea.AxisY.Text = "";
            chart.ChartArea.AxisY.Thickness = 1;
            chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.Inside;
            chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Inside;
            chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Inside;
            chart.ChartArea.AxisY.Visible = true;

            // The secondary Y axis is hidden and pinned to 0..25 without ticks, so it does not
            // affect the plotted data.
            chart.ChartArea.AxisY2.Visible = false;
            chart.ChartArea.AxisY2.TickMinor = TickMarksEnum.None;
            chart.ChartArea.AxisY2.TickMajor = TickMarksEnum.None;
            chart.ChartArea.AxisY2.Max = 25;
            chart.ChartArea.AxisY2.Min = 0;
            chart.ChartArea.AxisY2.AutoMajor = false;
            chart.ChartArea.AxisY2.AutoMin = false;
            chart.ChartArea.AxisY2.AutoMax = false;
            chart.ChartArea.AxisY2.AutoMinor = false;
            chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.ValueLabels;

            // Legend -------------------------------------------------------------------------
            chart.Legend.Compass = CompassEnum.Far;
            chart.Legend.Orientation = LegendOrientationEnum.Horizontal;
            // The legend is shown, but every series added in PopulateChart has LegendEntry turned
            // off.
            chart.Legend.Location = new Point(35, -8);
            chart.Legend.Visible = true;


        }

        /// <summary>
        /// Clears both groups and then adds each series from every TidalVolume key to Group0 with
        /// its styling. When ChartData is null, the chart is left empty.
        /// </summary>
        private void PopulateChart()
        {
            chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            if (reportLogic.ChartData != null)
            {
                foreach (TidalVolume tidalVol in reportLogic.ChartData.Keys)
                {
                    IList<ChartDataSeries> curvelist = reportLogic.ChartData[tidalVol];

                    for (int j = 0; j < curvelist.Count; j++)
                    {
                        switch(tidalVol)
                        {
                            case TidalVolume.TVolume: 
                                    // TidalVolume curve is two discrete lines, draw helper symbols for each data point
                                    if (curvelist[j].Length == 1)
                                    {
                                        // A single-point series cannot form a line segment, so it
                                        // is marked with a gold horizontal-line symbol instead.
                                        // Longer series are drawn as 1 px gold lines without
                                        // symbols.
                                        curvelist[j].SymbolStyle.Color = Color.Gold;
                                        curvelist[j].SymbolStyle.Shape = SymbolShapeEnum.HorizontalLine;

                                        curvelist[j].LineStyle.Color = Color.Gold;
                                    }
                                    else
                                    {
                                        curvelist[j].LineStyle.Color = Color.Gold;
                                        curvelist[j].LineStyle.Thickness = 1;
                                        curvelist[j].SymbolStyle.Shape = SymbolShapeEnum.None;
                                    }
                                    curvelist[j].Label = "TidalVolume";
                                    break;
                            // Any key other than TVolume is drawn in gray and labelled "UnKnown".
                            default:
                                        curvelist[j].LineStyle.Color = Color.Gray;
                                        curvelist[j].Label = "UnKnown";
                                        break;
                        }
                    
                        curvelist[j].LineStyle.Pattern = LinePatternEnum.Solid;
                        curvelist[j].LegendEntry = false; // we create seprate legend labels

                        curvelist[j].Display = SeriesDisplayEnum.Show;
                        // Data values of -1 are treated as holes and drawn as gaps rather than as
                        // points.
                        chart.ChartGroups.Group0.ChartData.SetHole(-1.00F);
                        chart.ChartGroups.Group0.ChartData.SeriesList.Add(curvelist[j]);
                    }
                }
            }
        }


        /// <summary>
        /// Dispose the controls contained in this section to work around an ActiveReports 3 issue where
        /// a memory use spike occurs when derived sections are released by the application.
        /// Our basic sections contain C1Charts - which is a potential source of larger memory spikes
        /// not the custom ActiveReports that are on top of the sections.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only when disposing is true; the base class is disposed last in
            // either case.
            if (disposing)
            {
                ActiveReports3Workarounds.CleanupCustomControl(ctGraph);

                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private GrapeCity.ActiveReports.SectionReportModel.Label lblTidalVolume = null;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail = null;

        #region ActiveReports Designer generated code

        private System.ComponentModel.Container components = null;

        private GrapeCity.ActiveReports.SectionReportModel.Label lblAvgTidalVolume;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAvgTidalVolume;
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;
        /// <summary>
        /// Label text comes from the resource file through ApplyResources, and the ReportStart
        /// handler that fills the chart is wired up here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TidalVolumeReport));
            this.lblTidalVolume = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAvgTidalVolume = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtAvgTidalVolume = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.lblTidalVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgTidalVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgTidalVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblTidalVolume
            // 
            this.lblTidalVolume.Border.BottomColor = System.Drawing.Color.Black;
            this.lblTidalVolume.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblTidalVolume.Border.LeftColor = System.Drawing.Color.Black;
            this.lblTidalVolume.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblTidalVolume.Border.RightColor = System.Drawing.Color.Black;
            this.lblTidalVolume.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblTidalVolume.Border.TopColor = System.Drawing.Color.Black;
            this.lblTidalVolume.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblTidalVolume.Height = 0.17F;
            this.lblTidalVolume.HyperLink = null;
            this.lblTidalVolume.Left = 0.05F;
            this.lblTidalVolume.Name = "lblTidalVolume";
            resources.ApplyResources(this.lblTidalVolume, "lblTidalVolume");
            this.lblTidalVolume.Top = 0.02F;
            this.lblTidalVolume.Width = 5.9F;
            // 
            // lblAvgTidalVolume
            // 
            this.lblAvgTidalVolume.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAvgTidalVolume.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgTidalVolume.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAvgTidalVolume.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgTidalVolume.Border.RightColor = System.Drawing.Color.Black;
            this.lblAvgTidalVolume.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgTidalVolume.Border.TopColor = System.Drawing.Color.Black;
            this.lblAvgTidalVolume.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgTidalVolume.Height = 0.31F;
            this.lblAvgTidalVolume.HyperLink = null;
            this.lblAvgTidalVolume.Left = 6.021F;
            this.lblAvgTidalVolume.Name = "lblAvgTidalVolume";
            resources.ApplyResources(this.lblAvgTidalVolume, "lblAvgTidalVolume");
            this.lblAvgTidalVolume.Top = 0.3F;
            this.lblAvgTidalVolume.Width = 1.4F;
            // 
            // txtAvgTidalVolume
            // 
            this.txtAvgTidalVolume.Border.BottomColor = System.Drawing.Color.Black;
            this.txtAvgTidalVolume.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgTidalVolume.Border.LeftColor = System.Drawing.Color.Black;
            this.txtAvgTidalVolume.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgTidalVolume.Border.RightColor = System.Drawing.Color.Black;
            this.txtAvgTidalVolume.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgTidalVolume.Border.TopColor = System.Drawing.Color.Black;
            this.txtAvgTidalVolume.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgTidalVolume.Height = 0.15F;
            this.txtAvgTidalVolume.Left = 6.021F;
            this.txtAvgTidalVolume.Name = "txtAvgTidalVolume";
            resources.ApplyResources(this.txtAvgTidalVolume, "txtAvgTidalVolume");
            this.txtAvgTidalVolume.Text = null;
            this.txtAvgTidalVolume.Top = 0.63F;
            this.txtAvgTidalVolume.Width = 1.4F;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.lblTidalVolume,
            this.ctGraph,
            this.lblAvgTidalVolume,
            this.txtAvgTidalVolume});
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(187)))), ((int)(((byte)(183)))));
            this.shape2.Border.BottomColor = System.Drawing.Color.Black;
            this.shape2.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape2.Border.LeftColor = System.Drawing.Color.Black;
            this.shape2.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape2.Border.RightColor = System.Drawing.Color.Black;
            this.shape2.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape2.Border.TopColor = System.Drawing.Color.Black;
            this.shape2.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape2.Height = 1.78F;
            this.shape2.Left = 0.01F;
            this.shape2.Name = "shape2";
            this.shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F);
            this.shape2.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            this.shape2.Top = 0.01F;
            this.shape2.Width = 7.48F;
            // 
            // shape1
            // 
            this.shape1.BackColor = System.Drawing.Color.White;
            this.shape1.Border.BottomColor = System.Drawing.Color.Black;
            this.shape1.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Border.LeftColor = System.Drawing.Color.Black;
            this.shape1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Border.RightColor = System.Drawing.Color.Black;
            this.shape1.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Border.TopColor = System.Drawing.Color.Black;
            this.shape1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Height = 1.53F;
            this.shape1.Left = 6F;
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F);
            this.shape1.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            this.shape1.Top = 0.19F;
            this.shape1.Width = 1.43F;
            // 
            // ctGraph
            // 
            this.ctGraph.Border.BottomColor = System.Drawing.Color.Black;
            this.ctGraph.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.ctGraph.Border.LeftColor = System.Drawing.Color.Black;
            this.ctGraph.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.ctGraph.Border.RightColor = System.Drawing.Color.Black;
            this.ctGraph.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.ctGraph.Border.TopColor = System.Drawing.Color.Black;
            this.ctGraph.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.ctGraph.Height = 1.53F;
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Bitmap;
            this.ctGraph.Left = 0.07F;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.19F;
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctGraph.Width = 5.88F;
            // 
            // TidalVolumeReport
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
            this.ReportStart += new System.EventHandler(this.TidalVolumeReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.lblTidalVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgTidalVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgTidalVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}

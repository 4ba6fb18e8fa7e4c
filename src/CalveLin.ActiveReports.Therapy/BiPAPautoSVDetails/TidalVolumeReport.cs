/*
 * Renders one report section that plots tidal volume data from a TidalVolumeReportLogic on a C1
 * chart, with the average tidal volume shown in a box beside it. The public constructor stores the
 * logic. When the report starts, the ReportStart handler takes the chart from the custom control,
 * writes the average into the text box, adds the series and then formats the chart. PopulateChart
 * must run before FormatChart, because FormatChart reads the plotted data's MaxY to size the Y
 * axis. ComponentHeight gives a host the height of the single detail section.
 */
namespace CalveLin.ActiveReports.Therapy.BiPAPautoSVDetails {
    using System;
    using System.Drawing;
    using System.Collections.Generic;
    using DDCssLib;
    using GrapeCity.ActiveReports;
    using GrapeCity.ActiveReports.Document.Section;
    using GrapeCity.ActiveReports.SectionReportModel;
    using C1.Win.C1Chart;
    using CalveLin.ActiveReports.Common.Workarounds;

    /// <summary>
    /// Summary description for TidalVolume.
    /// </summary>
    internal class TidalVolumeReport : GrapeCity.ActiveReports.SectionReport, IComponentHeight {
        #region Instance variables

        /// <summary>
        /// Supplies AvgTidalVolume, TotalDuration and ChartData. Only the public constructor sets
        /// it; the private constructor alone leaves it null, and ReportStart would then fail on the
        /// first use.
        /// </summary>
        private TidalVolumeReportLogic reportLogic;
        private C1.Win.C1Chart.C1Chart chart;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private System.ComponentModel.Container components = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTidalVolume;
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAverageTidalVolume;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTidalVolume;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// Builds the controls through the designer code. Every other member depends on those
        /// controls existing.
        /// </summary>
        private TidalVolumeReport() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Replaces the colour the designer gave shape2 with the shared palette colour. This
            // must come after InitializeComponent, which creates shape2 and sets its own
            // BackColor.
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Aqua;
        }

        /// <summary>
        /// Chains to the private constructor so the controls exist before the logic is stored.
        /// </summary>
        public TidalVolumeReport(TidalVolumeReportLogic logic)
            : this() {
            this.reportLogic = logic;
        }

        private void TidalVolumeReport_ReportStart(object sender, System.EventArgs e) {
            // ctGraph's Type is set to C1Chart in InitializeComponent, so its hosted control can
            // be cast. The chart field stays null until this line runs, so PopulateChart and
            // FormatChart must not be called before it.
            this.chart = (C1Chart)ctGraph.Control;
            this.txtTidalVolume.Value = reportLogic.AvgTidalVolume;
            PopulateChart();
            FormatChart();
        }

        #endregion

        #region IComponentHeight Members

        /// <summary>
        /// Reports the detail section's designed height of 1.8 inches. The section has CanShrink
        /// set, so the rendered height may differ.
        /// </summary>
        public float ComponentHeight { get { return detail.Height; } }

        #endregion

        #region Private methods
        private void FormatChart() {
            /* Remove the Border */
            this.chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.chart.BackColor = Color.White;
            this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chart.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group0.Name = "PressureData";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;
            this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group1.Name = "NotUsed";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = true;
            /* X - Axis */
            this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.General;
            this.chart.ChartArea.AxisX.Min = 0.0; //Define the graph to always start from 0.
            this.chart.ChartArea.AxisX.AnnotationRotation = 0;
            // Sets the axis end in hours, with a floor of 8. For example, 5.3 hours gives 8 and
            // 10.2 hours gives Math.Ceiling 11.
            this.chart.ChartArea.AxisX.Max = reportLogic.TotalDuration.TotalHours > 8 ? Math.Ceiling(reportLogic.TotalDuration.TotalHours) : 8; //Default To 8hrs when data duration is less than 8 hrs.
            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.UnitMajor = 1; //Default to display unit
            // Widens the major unit so that no more than about 24 gridlines are drawn. Hours are
            // truncated here, whereas the axis end above is rounded up. For example, 61 hours
            // gives 61/1 > 24, so the unit becomes 61/24 = 2 by integer division; 61 % 2 = 1, so
            // the unit becomes 3.
            int timeDuration = (int)reportLogic.TotalDuration.TotalHours;
            if (timeDuration / chart.ChartArea.AxisX.UnitMajor > 24) {
                chart.ChartArea.AxisX.UnitMajor = timeDuration / 24;
                if (timeDuration % chart.ChartArea.AxisX.UnitMajor > 0) {
                    chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }
            this.chart.ChartArea.AxisX.AutoMax = false;
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.AutoMinor = false;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            this.chart.ChartArea.AxisX.Compass = CompassEnum.South; //LabelsBelow
            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.Visible = true;
            /* Y - Axis */
            int maxY;
            // Adds 50 to the largest plotted value and enforces a floor of 100. For example, a
            // MaxY of 487.4 gives 487 + 50 = 537. This reads the series that PopulateChart added.
            maxY = (int)chart.ChartGroups.Group0.ChartData.MaxY + 50 < 100 ? 100 : (int)chart.ChartGroups.Group0.ChartData.MaxY + 50;
            chart.ChartArea.AxisY.AutoMajor = false;
            chart.ChartArea.AxisY.UnitMajor = 10;
            // Because maxY is at least 100, maxY/10 is always above 5, so this branch always runs.
            // It aims for about five major steps. For example, 537/5 = 107 by integer division;
            // 537 % 107 = 2, so the unit becomes 108. For maxY = 100 the unit is 20 with no
            // remainder.
            if (maxY / chart.ChartArea.AxisY.UnitMajor > 5) {
                chart.ChartArea.AxisY.UnitMajor = maxY / 5;
                if (maxY % chart.ChartArea.AxisY.UnitMajor > 0) {
                    chart.ChartArea.AxisY.UnitMajor += 1;
                }
            }
            this.chart.ChartArea.AxisY.AnnoFormat = FormatEnum.General;
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.Values;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            // Halves the final major unit, so a major unit of 108 gives minor ticks every 54.
            this.chart.ChartArea.AxisY.UnitMinor = chart.ChartArea.AxisY.UnitMajor / 2;
            this.chart.ChartArea.AxisY.AutoMax = false;
            this.chart.ChartArea.AxisY.Max = maxY;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0.0;
            this.chart.ChartArea.AxisY.AutoMinor = false;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.Compass = CompassEnum.North;
            this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY.Text = "";
            this.chart.ChartArea.AxisY.Thickness = 1;
            this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NoneAlignLeft;
            this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Cross;
            this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Cross;
            this.chart.ChartArea.AxisY.Visible = true;
            /* Y2 Axis*/
            this.chart.ChartArea.AxisY2.Visible = false;
            this.chart.ChartArea.AxisY2.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisY2.TickMajor = TickMarksEnum.None;
            this.chart.ChartArea.AxisY2.Max = 25.0;
            this.chart.ChartArea.AxisY2.Min = 0;
            this.chart.ChartArea.AxisY2.AutoMajor = false;
            this.chart.ChartArea.AxisY2.AutoMin = false;
            this.chart.ChartArea.AxisY2.AutoMax = false;
            this.chart.ChartArea.AxisY2.AutoMinor = false;
            this.chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            /* Legend */
            this.chart.Legend.Compass = CompassEnum.North;
            this.chart.Legend.Orientation = LegendOrientationEnum.NorthEast;
            this.chart.Legend.Location = new Point(35, -8);
            this.chart.Legend.Visible = true;
        }

        private void PopulateChart() {

            // Empties both groups so that a repeated ReportStart does not stack duplicate series.
            // Only Group0 is refilled.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
            ChartDataSeries aSeries;
            // A null ChartData leaves the chart with no series. FormatChart still runs on the
            // empty data.
            if (reportLogic.ChartData != null) {
                foreach (TidalVolume series in reportLogic.ChartData.Keys) {
                    aSeries = reportLogic.ChartData[series];
                    //Plotting varies, dynamic style is not applicable
                    switch (series) {
                        case TidalVolume.TVolume:
                            // A single point cannot form a line, so it is marked with a gold star
                            // symbol. Longer series are drawn as a 1-pixel gold line with no
                            // symbols.
                            if (aSeries.Length == 1) {
                                aSeries.SymbolStyle.Color = Color.Gold;
                                aSeries.SymbolStyle.Shape = SymbolShapeEnum.Star1;
                                aSeries.LineStyle.Color = Color.Gold;
                            } else {
                                aSeries.LineStyle.Color = Color.Gold;
                                aSeries.LineStyle.Thickness = 1;
                                aSeries.SymbolStyle.Shape = SymbolShapeEnum.None;
                            }
                            aSeries.Label = "TidalVolume";
                            break;
                        // Any other key is drawn as a gray line labelled "UnKnown".
                        default:
                            aSeries.LineStyle.Color = Color.Gray;
                            aSeries.Label = "UnKnown";
                            break;
                    }
                    aSeries.LineStyle.Pattern = LinePatternEnum.Solid;
                    aSeries.LegendEntry = false;
                    aSeries.Display = SeriesDisplayEnum.Show;
                    // Sets -1 as the group's hole value, so points with that value are left out of
                    // the plot and break the line instead of being drawn. The same value is set
                    // again on every pass through the loop.
                    this.chart.ChartGroups.Group0.ChartData.SetHole(-1f);
                    this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(aSeries);
                }
            }
        }
        #endregion
        #region ActiveReports Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Cleans up the custom chart control before the container's components are disposed,
            // and only when disposing explicitly.
            if (disposing) {
                // WEIRD: http://www.gcpowertools.com.cn/developernet_faq/533.htm.
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);

                //  in active report 3.1, this is all that is needed to get rid of the charts, documentMap, scriptsMap, didn't look too anywhere else
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code
        /// <summary>
        /// Creates the controls and places them in inches inside the one detail section. It also
        /// hooks ReportStart, the only path that fills and formats the chart.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TidalVolumeReport));
            this.lblTidalVolume = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAverageTidalVolume = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtTidalVolume = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.lblTidalVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAverageTidalVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTidalVolume)).BeginInit();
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
            this.lblTidalVolume.Left = 0.07F;
            this.lblTidalVolume.Name = "lblTidalVolume";
            resources.ApplyResources(this.lblTidalVolume, "lblTidalVolume");
            this.lblTidalVolume.Top = 0.02F;
            this.lblTidalVolume.Width = 5.88F;
            // 
            // lblAverageTidalVolume
            // 
            this.lblAverageTidalVolume.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAverageTidalVolume.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAverageTidalVolume.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAverageTidalVolume.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAverageTidalVolume.Border.RightColor = System.Drawing.Color.Black;
            this.lblAverageTidalVolume.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAverageTidalVolume.Border.TopColor = System.Drawing.Color.Black;
            this.lblAverageTidalVolume.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAverageTidalVolume.Height = 0.31F;
            this.lblAverageTidalVolume.HyperLink = null;
            this.lblAverageTidalVolume.Left = 6.021F;
            this.lblAverageTidalVolume.Name = "lblAverageTidalVolume";
            resources.ApplyResources(this.lblAverageTidalVolume, "lblAverageTidalVolume");
            this.lblAverageTidalVolume.Top = 0.3F;
            this.lblAverageTidalVolume.Width = 1.4F;
            // 
            // txtTidalVolume
            // 
            this.txtTidalVolume.Border.BottomColor = System.Drawing.Color.Black;
            this.txtTidalVolume.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtTidalVolume.Border.LeftColor = System.Drawing.Color.Black;
            this.txtTidalVolume.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtTidalVolume.Border.RightColor = System.Drawing.Color.Black;
            this.txtTidalVolume.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtTidalVolume.Border.TopColor = System.Drawing.Color.Black;
            this.txtTidalVolume.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtTidalVolume.Height = 0.15F;
            this.txtTidalVolume.Left = 6.021F;
            this.txtTidalVolume.Name = "txtTidalVolume";
            resources.ApplyResources(this.txtTidalVolume, "txtTidalVolume");
            this.txtTidalVolume.Text = null;
            this.txtTidalVolume.Top = 0.63F;
            this.txtTidalVolume.Width = 1.4F;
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
            this.lblAverageTidalVolume,
            this.txtTidalVolume});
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
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Metafile;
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
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fon" +
                        "t-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; " +
                        "", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.TidalVolumeReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.lblTidalVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAverageTidalVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTidalVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        #endregion
    }
}

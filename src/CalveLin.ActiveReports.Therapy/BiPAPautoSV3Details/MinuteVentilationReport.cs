/*
 * Lays out and renders a minute-ventilation panel: a C1Chart hosted in a custom control, a heading
 * label, and a text box showing an average value, drawn over two rounded rectangles. All data
 * comes from the logic object passed to the public constructor, which supplies AvgMinuteVent,
 * TotalDuration and ChartData. When the report starts, the handler takes the chart from the custom
 * control, fills the average box, adds the data series and only then formats the axes, because the
 * Y-axis range is derived from the series already added. The report's height for the host layout
 * is the detail section's height.
 */
namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV3Details
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using C1.Win.C1Chart;

    using GrapeCity.ActiveReports;
    using GrapeCity.ActiveReports.SectionReportModel;

    using CalveLin.ActiveReports.Common.Workarounds;

    /// <summary>
    /// Therapy Minute Ventilation Report 
    /// </summary>
    internal class MinuteVentilationReport : SectionReport, IComponentHeight
    {
        /// <summary>
        /// Data source for the chart, the axis range and the average box; it is assigned after
        /// InitializeComponent and read during ReportStart, so it must be set before the report
        /// runs.
        /// </summary>
        private MinuteVentilationReportLogic reportLogic;
        /// <summary>
        /// Stays null until ReportStart casts the custom control's hosted control; PopulateChart
        /// and FormatChart depend on it being set first.
        /// </summary>
        private C1.Win.C1Chart.C1Chart chart;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private System.ComponentModel.Container components;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblMinuteVent;
        private CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAvgMinuteVent;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAvgMinuteVent;
        private Shape shape1;
        private Shape shape2;

        /// <summary>
        /// Builds the controls through InitializeComponent, then replaces shape2's designer colour
        /// with the shared palette colour.
        /// </summary>
        private MinuteVentilationReport()
        {
            this.InitializeComponent();
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Aqua;
        }

        /// <summary>
        /// Chains to the private constructor so every control exists before the logic object is
        /// stored.
        /// </summary>
        public MinuteVentilationReport(MinuteVentilationReportLogic logic) : this()
        {
            this.reportLogic = logic;
        }

        #region IComponentHeight Members

        /// <summary>
        /// Reports the detail section's designed height, 1.8 as set in InitializeComponent.
        /// </summary>
        public float ComponentHeight
        {
            get
            {
                return this.detail.Height;
            }
        }
        #endregion

        private void MinuteVentilationReport_ReportStart(object sender, EventArgs e)
        {
            this.chart = (C1Chart)this.ctGraph.Control;
            this.txtAvgMinuteVent.Value = this.reportLogic.AvgMinuteVent;
            // Must come before FormatChart, which reads Group0's MaxY to size the Y axis.
            this.PopulateChart();
            this.FormatChart();
        }

        private void FormatChart()
        {
            this.chart.AutoScaleMode = AutoScaleMode.None;
            this.chart.BackColor = Color.White;
            this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chart.Font = new Font("Verdana", 7F, FontStyle.Regular);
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

            this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.Numeric;
            this.chart.ChartArea.AxisX.Min = 0;
            this.chart.ChartArea.AxisX.AnnotationRotation = 0;
            // The X axis covers at least 8 hours; longer sessions round up to whole hours, so 9.2
            // hours gives a maximum of 10.
            this.chart.ChartArea.AxisX.Max = this.reportLogic.TotalDuration.TotalHours > 8 ? Math.Ceiling(this.reportLogic.TotalDuration.TotalHours) : 8;
            this.chart.ChartArea.AxisX.AutoMax = false;
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.AutoMinor = false;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            this.chart.ChartArea.AxisX.Compass = CompassEnum.East;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisX.UnitMajor = 1;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.Visible = true;

            // MaxY is truncated to an int; values up to 10 give an axis top of 10, larger ones get
            // 2 added, so a MaxY of 13.7 gives 15.
            var maxValue = (int)this.chart.ChartGroups.Group0.ChartData.MaxY <= 10 ? 10 : (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 2;
            this.chart.ChartArea.AxisY.AutoMajor = false;
            this.chart.ChartArea.AxisY.UnitMajor = 2;

            // The major step starts at 2; if that gives more than five steps, the step becomes
            // maxValue / 5 by integer division, plus 1 if it does not divide evenly. Examples: 15
            // gives a step of 3, 17 gives 4, and 10 keeps a step of 2.
            if (maxValue / this.chart.ChartArea.AxisY.UnitMajor > 5)
            {
                this.chart.ChartArea.AxisY.UnitMajor = maxValue / 5;

                if (maxValue % this.chart.ChartArea.AxisY.UnitMajor > 0)
                {
                    this.chart.ChartArea.AxisY.UnitMajor += 1.0;
                }
            }

            this.chart.ChartArea.AxisY.AnnoFormat = FormatEnum.Numeric;
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.Values;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            // Minor ticks fall halfway between major ticks.
            this.chart.ChartArea.AxisY.UnitMinor = this.chart.ChartArea.AxisY.UnitMajor / 2;
            this.chart.ChartArea.AxisY.AutoMax = false;
            this.chart.ChartArea.AxisY.Max = maxValue;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;
            this.chart.ChartArea.AxisY.AutoMinor = false;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.Compass = CompassEnum.West;
            this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY.Text = string.Empty;
            this.chart.ChartArea.AxisY.Thickness = 1;
            this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.LabelsOutside;
            this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.Visible = true;
            this.chart.ChartArea.AxisY.Alignment = StringAlignment.Far;
            // This later assignment is the one in effect, so Y-axis annotations come from the
            // ValueLabels filled below.
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;

            // Adds a label at 0, one step, two steps and so on, up to Max. Each label is
            // left-padded with three spaces and then cut to its last four characters, so 4 becomes
            // "   4" and 12 becomes "  12", which right-aligns the labels.
            for (int i = 0; i <= this.chart.ChartArea.AxisY.Max; i = i + (int)this.chart.ChartArea.AxisY.UnitMajor)
            {
                var strLabel = string.Format("   {0}", i);
                this.chart.ChartArea.AxisY.ValueLabels.Add(i, strLabel.Substring(strLabel.Length - 4));
            }

            // The secondary axis is hidden and fixed at 0 to 25 so it never rescales with the
            // data.
            this.chart.ChartArea.AxisY2.Visible = false;
            this.chart.ChartArea.AxisY2.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisY2.TickMajor = TickMarksEnum.None;
            this.chart.ChartArea.AxisY2.Max = 25;
            this.chart.ChartArea.AxisY2.Min = 0;
            this.chart.ChartArea.AxisY2.AutoMajor = false;
            this.chart.ChartArea.AxisY2.AutoMin = false;
            this.chart.ChartArea.AxisY2.AutoMax = false;
            this.chart.ChartArea.AxisY2.AutoMinor = false;
            this.chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.ValueLabels;

            this.chart.Legend.Compass = CompassEnum.West;
            this.chart.Legend.Orientation = LegendOrientationEnum.Automatic;
            // The legend sits at a fixed offset, but every series added in PopulateChart sets
            // LegendEntry to false.
            this.chart.Legend.Location = new Point(35, -8);
            this.chart.Legend.Visible = true;
        }

        private void PopulateChart()
        {
            // Both groups are cleared so that running the report again does not stack duplicate
            // series.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // With no ChartData, the chart is left with no series.
            if (this.reportLogic.ChartData != null)
            {
                foreach (MinuteVent type in this.reportLogic.ChartData.Keys)
                {
                    var data = this.reportLogic.ChartData[type];

                    switch (type)
                    {
                        case MinuteVent.MVent:
                            // A one-point series has nothing to draw a line between, so it is
                            // drawn as a gold dot instead.
                            if (data.Length == 1)
                            {
                                data.SymbolStyle.Color = Color.Gold;
                                data.SymbolStyle.Shape = SymbolShapeEnum.Dot;
                                data.LineStyle.Color = Color.Gold;
                            }
                            else
                            {
                                data.LineStyle.Color = Color.Gold;
                                data.LineStyle.Thickness = 1;
                                data.SymbolStyle.Shape = SymbolShapeEnum.None;
                            }

                            data.Label = "MVent"; 
                            break;
                        // Any other key gets a grey line labelled "UnKnown".
                        default:
                            data.LineStyle.Color = Color.Gray;
                            data.Label = "UnKnown"; 
                            break;
                    }

                    data.LineStyle.Pattern = LinePatternEnum.Solid;
                    data.LegendEntry = false;
                    data.Display = SeriesDisplayEnum.AllVisible;

                    // Marks -1 as the hole value, so points carrying -1 become gaps in the plotted
                    // line; every series goes into Group0.
                    this.chart.ChartGroups.Group0.ChartData.SetHole(-1f);
                    this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(data);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The hosted chart is released through the workaround helper before the container and
            // the base report are disposed.
            if (disposing)
            {
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places every control at fixed positions within a 1.8-high detail section, using the
        /// shapes as rounded backgrounds behind the chart and the average box. It also wires the
        /// ReportStart handler that loads and formats the chart.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MinuteVentilationReport));
            this.lblMinuteVent = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAvgMinuteVent = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtAvgMinuteVent = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinuteVent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgMinuteVent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgMinuteVent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblMinuteVent
            // 
            this.lblMinuteVent.Border.BottomColor = System.Drawing.Color.Black;
            this.lblMinuteVent.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMinuteVent.Border.LeftColor = System.Drawing.Color.Black;
            this.lblMinuteVent.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMinuteVent.Border.RightColor = System.Drawing.Color.Black;
            this.lblMinuteVent.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMinuteVent.Border.TopColor = System.Drawing.Color.Black;
            this.lblMinuteVent.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMinuteVent.Height = 0.17F;
            this.lblMinuteVent.HyperLink = null;
            this.lblMinuteVent.Left = 0.07F;
            this.lblMinuteVent.Name = "lblMinuteVent";
            resources.ApplyResources(this.lblMinuteVent, "lblMinuteVent");
            this.lblMinuteVent.Top = 0.02F;
            this.lblMinuteVent.Width = 5.88F;
            // 
            // lblAvgMinuteVent
            // 
            this.lblAvgMinuteVent.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAvgMinuteVent.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgMinuteVent.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAvgMinuteVent.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgMinuteVent.Border.RightColor = System.Drawing.Color.Black;
            this.lblAvgMinuteVent.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgMinuteVent.Border.TopColor = System.Drawing.Color.Black;
            this.lblAvgMinuteVent.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgMinuteVent.Height = 0.31F;
            this.lblAvgMinuteVent.HyperLink = null;
            this.lblAvgMinuteVent.Left = 6.021F;
            this.lblAvgMinuteVent.Name = "lblAvgMinuteVent";
            resources.ApplyResources(this.lblAvgMinuteVent, "lblAvgMinuteVent");
            this.lblAvgMinuteVent.Top = 0.3F;
            this.lblAvgMinuteVent.Width = 1.4F;
            // 
            // txtAvgMinuteVent
            // 
            this.txtAvgMinuteVent.Border.BottomColor = System.Drawing.Color.Black;
            this.txtAvgMinuteVent.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgMinuteVent.Border.LeftColor = System.Drawing.Color.Black;
            this.txtAvgMinuteVent.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgMinuteVent.Border.RightColor = System.Drawing.Color.Black;
            this.txtAvgMinuteVent.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgMinuteVent.Border.TopColor = System.Drawing.Color.Black;
            this.txtAvgMinuteVent.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgMinuteVent.Height = 0.15F;
            this.txtAvgMinuteVent.Left = 6.021F;
            this.txtAvgMinuteVent.Name = "txtAvgMinuteVent";
            resources.ApplyResources(this.txtAvgMinuteVent, "txtAvgMinuteVent");
            this.txtAvgMinuteVent.Text = null;
            this.txtAvgMinuteVent.Top = 0.63F;
            this.txtAvgMinuteVent.Width = 1.4F;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.lblMinuteVent,
            this.ctGraph,
            this.lblAvgMinuteVent,
            this.txtAvgMinuteVent});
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
            this.shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F, 9.999999F, 9.999999F, 9.999999F);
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
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F, 9.999999F, 9.999999F, 9.999999F);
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
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Emz;
            this.ctGraph.Left = 0.07F;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.19F;
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctGraph.Width = 5.88F;
            // 
            // MinuteVentilationReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size" +
                        ": 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                        "lic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.MinuteVentilationReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.lblMinuteVent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgMinuteVent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgMinuteVent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}

/*
 * Renders a trend section that draws a percent-of-night line chart in a hosted C1Chart and shows
 * the period average beside it, with the data supplied by a PercentOfNightInCSRReportLogic. The
 * designer layout is built in the constructor, and ShowXLabels must be set before the report runs
 * because it resizes the section and is read again when the chart is formatted. At ReportStart the
 * chart control is taken from ctGraph, filled with the logic's series, and then formatted, with
 * axis ranges derived from the selection dates and the plotted maximum. ComponentHeight exposes
 * the section height, which includes any extra height added for date labels.
 */
namespace CalveLin.ActiveReports.Therapy.Trend
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using C1.Win.C1Chart;
    using Common.Workarounds;
    using GrapeCity.ActiveReports;
    using Resources = Properties.Resources;

    /// <summary>
    /// ActiveReports section report for the Percentage Of Night In CSR graph.
    /// </summary>
    [CLSCompliant(false)]
    internal class PercentOfNightInCSRReport : SectionReport, IComponentHeight, IGraphComponent
    {
        /// <summary>
        /// Supplies the series, the selection dates, the average statistic and the international
        /// flag; it is first used at ReportStart, so a null value fails only then.
        /// </summary>
        private PercentOfNightInCSRReportLogic reportLogic;
        /// <summary>
        /// Backing value for ShowXLabels; FormatChart reads it to decide whether date annotations
        /// are drawn on the x axis.
        /// </summary>
        private bool showXTickLabels;
        /// <summary>
        /// Set from ctGraph.Control at ReportStart; it is null before that event.
        /// </summary>
        private C1Chart chart;

        private PercentOfNightInCSRReport()
        {
            this.InitializeComponent();

            // Replaces the teal colour set by the designer with the shared palette colour, so this
            // panel matches the other trend sections.
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Aqua;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PercentOfNightInCSRReport"/> class that displays the Percentage Of Night In CSR graph.
        /// </summary>
        /// <param name="logic"><see cref="PercentOfNightInCSRReportLogic"/> instance.</param>
        public PercentOfNightInCSRReport(PercentOfNightInCSRReportLogic logic) : this()
        {
            this.reportLogic = logic;
        }

        /// <summary>
        /// Gets or sets a value indicating whether x-axis tick labels are visible or not.
        /// </summary>
        public bool ShowXLabels
        {
            get { return this.showXTickLabels; }

            set
            {
                // Only the true case changes the layout: each time true is assigned, the backing
                // shape, the panel, the graph and the section are grown, and the panel's corner
                // radius is reduced to 75%.
                this.showXTickLabels = value;

                if (this.showXTickLabels)
                {
                    this.shape1.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape1.Height);
                    this.shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape2.Height);
                    this.shape2.RoundingRadius *= .75f;
                    this.ctGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.ctGraph.Height);
                    this.detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.detail.Height);
                }
            }
        }

        /// <summary>
        /// Gets the height of the graph in inches.
        /// </summary>
        public float ComponentHeight
        {
            // Includes any height added through ShowXLabels, so callers stacking sections should
            // read it after that property is set.
            get { return this.detail.Height; }
        }

        private void PercentOfNightInCSRReport_ReportStart(object sender, EventArgs e)
        {
            // The custom control hosts a C1Chart, as declared in InitializeComponent through
            // ctGraph.Type.
            this.chart = (C1Chart)this.ctGraph.Control;
            // Populating must come first because FormatChart reads Group0's MaxY to size the y
            // axis; formatting an empty chart would base the range on no data.
            this.PopulateChart();
            this.FormatChart();
            
            this.fldAvgPctOfNightInCSR.Text = this.reportLogic.FormatPercent(this.reportLogic.AveragePercentOfNightInCSR, 1);

            // When this flag is false, the label text stays as the designer resources applied it.
            if (this.reportLogic.IsOfficeInternational)
            {
                this.label1.Text = Resources.CSR_TrendHeader;
                this.label2.Text = Resources.CSR_TrendAvg;
            }
        }

        private void FormatChart()
        {
            this.chart.AutoScaleMode = AutoScaleMode.None;
            this.chart.BackColor = Color.White;
            this.chart.BorderStyle = BorderStyle.None;
            this.chart.Font = new Font("Verdana", 7F, FontStyle.Regular);
            this.chart.UseAntiAliasedText = true;
            this.chart.UseAntiAliasedGraphics = false;
            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            this.chart.ChartArea.Inverted = false;
            this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group0.Name = "PctOfNightInCSRData";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;
            this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group1.Name = "NotUsed";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = false;

            int numDays;
            int maxValue;
            string label;

            // Counts days inclusively from the OLE Automation dates, and the cast drops any
            // fractional day; a start and end 30 days apart give 31.
            numDays = (int)((this.reportLogic.SelectionEndDate.ToOADate() - this.reportLogic.SelectionStartDate.ToOADate()) + 1);

            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.UnitMajor = 1;
            // Spans of up to 15 days keep one gridline per day. Otherwise the unit is numDays /
            // 15, bumped by one when it does not divide numDays evenly: 31 days give 2, then 31 %
            // 2 = 1, so 3; 16 days give 1 with no remainder, so 1.
            if ((numDays / this.chart.ChartArea.AxisX.UnitMajor) > 15)
            {
                this.chart.ChartArea.AxisX.UnitMajor = numDays / 15;
                if ((numDays % this.chart.ChartArea.AxisX.UnitMajor) > 0)
                {
                    this.chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }
            this.chart.ChartArea.AxisX.AutoMax = false;
            // The 18-hour padding on both ends keeps the first and last day's points off the plot
            // edges.
            this.chart.ChartArea.AxisX.Max = this.reportLogic.SelectionEndDate.AddHours(18).ToOADate();
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.Min = this.reportLogic.SelectionStartDate.AddHours(-18).ToOADate();
            this.chart.ChartArea.AxisX.AutoMinor = false;
            // Minor ticks are hidden, so this half unit only keeps the minor setting consistent
            // with the major one.
            this.chart.ChartArea.AxisX.UnitMinor = this.chart.ChartArea.AxisX.UnitMajor / 2;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            this.chart.ChartArea.AxisX.Origin = this.chart.ChartArea.AxisX.Min;
            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Text = string.Empty;
            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.None;
            this.chart.ChartArea.AxisX.TickMajor = TickMarksEnum.Inside;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisX.Visible = true;
            if (this.showXTickLabels)
            {
                this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextToAxis;
                this.chart.ChartArea.AxisX.Alignment = StringAlignment.Far;
                this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.TimeDayShortMonth;
                this.chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
                this.chart.ChartArea.AxisX.AnnotationRotation = -60;
            }

            // The y axis reaches at least 50 and otherwise sits 5 above the truncated data
            // maximum; a MaxY of 72.4 gives 77.
            maxValue = (((int)this.chart.ChartGroups.Group0.ChartData.MaxY + 5) < 50) ? 50 : (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 5;

            this.chart.ChartArea.AxisY.AutoMajor = false;
            this.chart.ChartArea.AxisY.UnitMajor = 20;
            // The major unit starts at 20 and widens only when that would produce more than five
            // intervals. For example, a maxValue of 130 gives 130 / 5 = 26 with no remainder, so
            // the labels run 0, 26, 52, 78, 104, 130. A maxValue of 77 keeps 20.
            if ((maxValue / this.chart.ChartArea.AxisY.UnitMajor) > 5)
            {
                this.chart.ChartArea.AxisY.UnitMajor = maxValue / 5;

                if ((maxValue % this.chart.ChartArea.AxisY.UnitMajor) > 0)
                {
                    this.chart.ChartArea.AxisY.UnitMajor += 1;
                }
            }

            this.chart.ChartArea.AxisY.AutoMax = false;
            this.chart.ChartArea.AxisY.Max = maxValue;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;
            this.chart.ChartArea.AxisY.AutoMinor = false;
            this.chart.ChartArea.AxisY.UnitMinor = this.chart.ChartArea.AxisY.UnitMajor / 2;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.Origin = this.chart.ChartArea.AxisY.Min;
            this.chart.ChartArea.AxisY.Compass = CompassEnum.West;
            this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisY.GridMajor.Visible = true;
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY.Text = string.Empty;
            this.chart.ChartArea.AxisY.Thickness = 1;
            this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
            this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Inside;
            this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Inside;
            this.chart.ChartArea.AxisY.Visible = true;
            this.chart.ChartArea.AxisY.Alignment = StringAlignment.Far;
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            // A fixed-width font is used so the padded labels built below line up on the right.
            this.chart.ChartArea.AxisY.Font = new Font("Courier New", 7F, FontStyle.Regular);

            // Setup the value labels for Y axis...
            for (int i = 0; i <= this.chart.ChartArea.AxisY.Max; i = i + ((int)this.chart.ChartArea.AxisY.UnitMajor))
            {                
                // Prefixing three spaces and keeping the last four characters right-aligns each
                // label to width four: 0 becomes "   0" and 20 becomes "  20".
                label = string.Format("   {0}", i);
                this.chart.ChartArea.AxisY.ValueLabels.Add(i, label.Substring(label.Length - 4));
            }

            // These settings have no visible effect while the legend is hidden.
            this.chart.Legend.Compass = CompassEnum.North;
            this.chart.Legend.Style.HorizontalAlignment = AlignHorzEnum.Center;
            this.chart.Legend.Visible = false;
        }

        private void PopulateChart()
        {
            // Both groups are cleared so a repeated ReportStart does not add the series twice;
            // Group1 is never filled and stays hidden.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
            // A value of -1 in the data is treated as a hole, so the chart draws no point for it
            // and breaks the line there.
            this.chart.ChartGroups.Group0.ChartData.Hole = -1;
            this.chart.ChartGroups.Group1.ChartData.Hole = -1;

            // ChartData stays null until the logic's Initialize runs, and in that case the chart
            // is left empty.
            if (this.reportLogic.ChartData != null)
            {
                // The logic's Initialize adds a single step series keyed by its label. Its styling
                // is changed on that same object before it is attached to Group0.
                foreach (ChartDataSeries item in this.reportLogic.ChartData.Values)
                {
                    item.LineStyle.Color = Color.Purple;
                    item.LineStyle.Thickness = 1;
                    item.LegendEntry = false;
                    item.SymbolStyle.Shape = SymbolShapeEnum.None;
                    this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(item);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">A value of <c>true</c> indicates that the managed resources should be disposed; otherwise, the managed and unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The hosted chart control is cleaned up before the designer container is
                // disposed; reportLogic is not disposed here.
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);

                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code

        ////Required by the ActiveReport designer
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;

        ////Required by the ActiveReport designer
        private System.ComponentModel.Container components = null;

        private GrapeCity.ActiveReports.SectionReportModel.Label label1;

        /// <summary>
        /// Hosts the C1Chart, which is rendered as a metafile; its height grows together with the
        /// section when ShowXLabels is set.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;

        private GrapeCity.ActiveReports.SectionReportModel.Label label2;

        private GrapeCity.ActiveReports.SectionReportModel.TextBox fldAvgPctOfNightInCSR;

        /// <summary>
        /// White rounded box at the right edge, behind label2 and the average value.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;

        /// <summary>
        /// Full-width rounded background panel; its colour comes from the palette in the
        /// constructor rather than from the designer value.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;

        /// <summary>
        /// Required method for ActiveReports Designer support - do not modify the
        /// contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PercentOfNightInCSRReport));
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAvgPctOfNightInCSR = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgPctOfNightInCSR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // label1
            // 
            this.label1.Border.BottomColor = System.Drawing.Color.Black;
            this.label1.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label1.Border.LeftColor = System.Drawing.Color.Black;
            this.label1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label1.Border.RightColor = System.Drawing.Color.Black;
            this.label1.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label1.Border.TopColor = System.Drawing.Color.Black;
            this.label1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label1.Height = 0.17f;
            this.label1.HyperLink = null;
            this.label1.Left = 0.07f;
            this.label1.Name = "label1";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Top = 0.02f;
            this.label1.Width = 5.88f;
            // 
            // label2
            // 
            this.label2.Border.BottomColor = System.Drawing.Color.Black;
            this.label2.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label2.Border.LeftColor = System.Drawing.Color.Black;
            this.label2.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label2.Border.RightColor = System.Drawing.Color.Black;
            this.label2.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label2.Border.TopColor = System.Drawing.Color.Black;
            this.label2.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label2.Height = 0.31f;
            this.label2.HyperLink = null;
            this.label2.Left = 6.021f;
            this.label2.Name = "label2";
            resources.ApplyResources(this.label2, "label2");
            this.label2.Top = 0.3f;
            this.label2.Width = 1.4f;
            // 
            // fldAvgPctOfNightInCSR
            // 
            this.fldAvgPctOfNightInCSR.Border.BottomColor = System.Drawing.Color.Black;
            this.fldAvgPctOfNightInCSR.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAvgPctOfNightInCSR.Border.LeftColor = System.Drawing.Color.Black;
            this.fldAvgPctOfNightInCSR.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAvgPctOfNightInCSR.Border.RightColor = System.Drawing.Color.Black;
            this.fldAvgPctOfNightInCSR.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAvgPctOfNightInCSR.Border.TopColor = System.Drawing.Color.Black;
            this.fldAvgPctOfNightInCSR.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAvgPctOfNightInCSR.Height = 0.15f;
            this.fldAvgPctOfNightInCSR.Left = 6.021f;
            this.fldAvgPctOfNightInCSR.MultiLine = false;
            this.fldAvgPctOfNightInCSR.Name = "fldAvgPctOfNightInCSR";
            resources.ApplyResources(this.fldAvgPctOfNightInCSR, "fldAvgPctOfNightInCSR");
            this.fldAvgPctOfNightInCSR.Top = 0.63f;
            this.fldAvgPctOfNightInCSR.Width = 1.4f;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.label1,
            this.ctGraph,
            this.label2,
            this.fldAvgPctOfNightInCSR});
            this.detail.Height = 1.8f;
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
            this.shape2.Height = 1.78f;
            this.shape2.Left = 0.01f;
            this.shape2.Name = "shape2";
            this.shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F);
            this.shape2.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            this.shape2.Top = 0.01f;
            this.shape2.Width = 7.48f;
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
            this.shape1.Height = 1.53f;
            this.shape1.Left = 6F;
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F);
            this.shape1.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            this.shape1.Top = 0.19f;
            this.shape1.Width = 1.43f;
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
            this.ctGraph.Height = 1.53f;
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Metafile;
            this.ctGraph.Left = 0.07f;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.19f;
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctGraph.Width = 5.88f;
            // 
            // PercentOfNightInCSRReport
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
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
                        "-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-sty" +
                        "le: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.PercentOfNightInCSRReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgPctOfNightInCSR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}

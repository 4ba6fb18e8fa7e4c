/*
 * Builds a one-section report that charts the RERA index series from ReraIndexReportLogic in a
 * hosted C1Chart and shows the average index in a side panel. The public constructor takes the
 * logic object, and ShowXLabels may then enlarge the layout to make room for date labels. When
 * ReportStart fires, the chart is fetched from ctGraph, filled by PopulateChart and then shaped by
 * FormatChart. That order matters because FormatChart sizes the Y axis from the data already
 * loaded. ComponentHeight exposes the detail height so callers can see the size after any
 * enlargement.
 */
namespace CalveLin.ActiveReports.Therapy.Trend
{
    using System;
    using C1.Win.C1Chart;

    internal partial class ReraIndexReport : GrapeCity.ActiveReports.SectionReport, IComponentHeight, IGraphComponent
    {
        // Bag of report logic providing data and information for filling in the report
        private ReraIndexReportLogic reportLogic;

        // Tag to indicate whether or not to show x axis tick labels
        private bool showXTickLabels = false;

        // Report chart
        private C1.Win.C1Chart.C1Chart chart;

        /// <summary>
        /// InitializeComponent creates shape2, so it has to run before the palette colour replaces
        /// the designer's fixed blue.
        /// </summary>
        private ReraIndexReport()
        {
            InitializeComponent();
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Blue;
        }

        /// <summary>
        /// Initializes a new instance of the ReraIndexReport class.
        /// </summary>
        /// <param name="logic">Report logic with data and information for filling in the report</param>
        public ReraIndexReport(ReraIndexReportLogic logic) : this()
        {
            // The logic is stored without a null check. The ReportStart handler later reads
            // ChartData, the selection dates and AverageRERAIndex from it.
            this.reportLogic = logic;
        }

        /// <summary>
        /// This must be set before the report runs, because FormatChart reads showXTickLabels when
        /// it decides whether to draw date labels.
        /// </summary>
        public bool ShowXLabels
        {
            get { return this.showXTickLabels; }
            set
            {
                this.showXTickLabels = value;
                // Only true changes the layout. Each assignment of true grows the shapes, the
                // graph and the section again, and assigning false leaves the current heights as
                // they are.
                if (this.showXTickLabels)
                {
                    this.shape1.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape1.Height);
                    this.shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape2.Height);
                    this.shape2.RoundingRadius *= 0.75f;
                    this.ctGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.ctGraph.Height);
                    this.detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.detail.Height);
                }
            }
        }

        #region IComponentHeight Member
        /// <summary>
        /// Returns the detail height, so any growth applied through ShowXLabels shows up here.
        /// </summary>
        public float ComponentHeight
        {
            get
            {
                return this.detail.Height;
            }
        }

        #endregion

        #region Events

        private void ReraIndexReport_ReportStart(object sender, EventArgs e)
        {
            this.chart = (C1.Win.C1Chart.C1Chart)this.ctGraph.Control;
            // PopulateChart must come first, since FormatChart reads Group0's MaxY to choose the
            // Y-axis range.
            this.PopulateChart();
            this.FormatChart();

            // Summary Informations of the Report
            this.textAverageRERAIndex.Value = this.reportLogic.AverageRERAIndex;
        }

        private void FormatChart()
        {
            this.chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.chart.BackColor = System.Drawing.Color.White;
            this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chart.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.chart.UseAntiAliasedText = true;
            this.chart.UseAntiAliasedGraphics = false;
            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            this.chart.ChartArea.Inverted = false;

            // Chart Group 0: HypopneaRERAIndexData
            this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group0.Name = "HypopneaRERAIndexData";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;

            // Chart Group 1: Not Used
            this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group1.Name = "NotUsed";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = false;

            // Counts whole days with both ends included. For example, the 1st to the 31st of a
            // month gives 30 + 1 = 31.
            int span;
            span = (int)((this.reportLogic.SelectionEndDate.ToOADate() -
                        this.reportLogic.SelectionStartDate.ToOADate()) + 1);

            // X-Axis (Date Time)
            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.UnitMajor = 1;
            // This caps the axis at about 15 major ticks. With span 31, 31/1 > 15, so UnitMajor =
            // 31/15 = 2 by integer division. The remainder 31 % 2 = 1, so it is raised to 3.
            if ((span / this.chart.ChartArea.AxisX.UnitMajor) > 15)
            {
                this.chart.ChartArea.AxisX.UnitMajor = span / 15;
                if ((span % this.chart.ChartArea.AxisX.UnitMajor) > 0)
                {
                    this.chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }

            this.chart.ChartArea.AxisX.AutoMax = false;
            // Padding each end by 18 hours keeps points on the first and last day away from the
            // plot edges.
            this.chart.ChartArea.AxisX.Max = this.reportLogic.SelectionEndDate.AddHours(18).ToOADate();
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.Min = this.reportLogic.SelectionStartDate.AddHours(-18).ToOADate();
            this.chart.ChartArea.AxisX.AutoMinor = false;
            // Minor units are half a major unit, but minor ticks and grid lines are hidden on this
            // axis.
            this.chart.ChartArea.AxisX.UnitMinor = this.chart.ChartArea.AxisX.UnitMajor / 2.0;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            this.chart.ChartArea.AxisX.Origin = this.chart.ChartArea.AxisX.Min;
            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Text = string.Empty;
            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.None;
            this.chart.ChartArea.AxisX.TickMajor = TickMarksEnum.Cross;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisX.Visible = true;
            // X-axis date labels appear only when ShowXLabels was set to true. Otherwise the axis
            // shows tick marks and grid lines only.
            if (this.showXTickLabels)
            {
                this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextToAxis;
                this.chart.ChartArea.AxisX.Alignment = System.Drawing.StringAlignment.Far;
                this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.TimeDetail7;
                this.chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
                this.chart.ChartArea.AxisX.AnnotationRotation = -60;
            }

            // Y-Axis (RERA Index Value)
            int top;
            int val;
            // top is (int)MaxY + 2, but never below 5. For MaxY 17.4, top = 19. Then 19/2 > 5, so
            // UnitMajor = 19/5 = 3, and the remainder 1 raises it to 4. That gives labels 0, 4, 8,
            // 12 and 16, with the axis maximum at 19. For MaxY 2, top = 5 and UnitMajor stays 2.
            top = (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 2 < 5 ? 5 : (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 2;
            this.chart.ChartArea.AxisY.AutoMajor = false;
            this.chart.ChartArea.AxisY.UnitMajor = 2;
            if ((top / this.chart.ChartArea.AxisY.UnitMajor) > 5)
            {
                this.chart.ChartArea.AxisY.UnitMajor = top / 5;
                if ((top % this.chart.ChartArea.AxisY.UnitMajor) > 0)
                {
                    this.chart.ChartArea.AxisY.UnitMajor += 1;
                }
            }

            this.chart.ChartArea.AxisY.AutoMax = false;
            this.chart.ChartArea.AxisY.Max = top;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;
            this.chart.ChartArea.AxisY.AutoMinor = false;
            this.chart.ChartArea.AxisY.UnitMinor = this.chart.ChartArea.AxisY.UnitMajor / 2.0;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.Origin = this.chart.ChartArea.AxisY.Min;
            this.chart.ChartArea.AxisY.Compass = CompassEnum.West;
            this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisY.GridMajor.Visible = true;
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY.Text = string.Empty;
            this.chart.ChartArea.AxisY.Thickness = 1;
            this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
            this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Cross;
            this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Cross;
            this.chart.ChartArea.AxisY.Visible = true;
            this.chart.ChartArea.AxisY.Alignment = System.Drawing.StringAlignment.Far;
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            // A fixed-width font lines up the right-padded value labels built below.
            this.chart.ChartArea.AxisY.Font = new System.Drawing.Font("Courier New", 7F, System.Drawing.FontStyle.Regular);
            
            // Fill in value labels, formatted with leading spaces up to 4 characters.
            for (val = 0; val <= this.chart.ChartArea.AxisY.Max; val += (int)this.chart.ChartArea.AxisY.UnitMajor)
            {
                // Left-padding to at least four characters and keeping the last four gives
                // equal-width labels. For example, 7 becomes "   7" and 12 becomes "  12".
                string s = string.Format("   {0}", val);
                this.chart.ChartArea.AxisY.ValueLabels.Add(val, s.Substring(s.Length - 4));
            }

            // Chart Legend
            this.chart.Legend.Compass = CompassEnum.North;
            // Each series is added with LegendEntry turned off in PopulateChart.
            this.chart.Legend.Style.HorizontalAlignment = AlignHorzEnum.Center;
            this.chart.Legend.Visible = true;
        }

        private void PopulateChart()
        {
            // Clearing both groups first stops series from piling up if ReportStart runs again on
            // the same chart.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // Sets -1 as the chart's Hole value, so data points equal to -1 are drawn as gaps
            // rather than plotted.
            this.chart.ChartGroups.Group0.ChartData.Hole = -1;
            this.chart.ChartGroups.Group1.ChartData.Hole = -1;

            // If ChartData is null, the chart is left with no series. FormatChart then sizes the Y
            // axis from an empty group.
            if (this.reportLogic.ChartData != null)
            {
                foreach (ChartDataSeries series in this.reportLogic.ChartData.Values)
                {
                    // Only the series labelled "RERA Index" is renamed from resources and drawn
                    // brown. Renaming the series object does not change its key in the logic's
                    // dictionary. Every series, whatever its label, gets a thin line and no
                    // symbols, and goes into Group0.
                    switch (series.Label)
                    {
                        case "RERA Index":
                            series.Label = Properties.Resources.HYRE_RERATag;
                            series.LineStyle.Color = System.Drawing.Color.Brown;
                            break;
                        default:
                            break;
                    }
                    series.LineStyle.Thickness = 1;
                    series.LegendEntry = false;
                    series.SymbolStyle.Shape = SymbolShapeEnum.None;
                    this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                }
            }
        }

        #endregion Events

        /// <summary>
        /// Creates the six controls, applies localized resources and positions, and adds them all
        /// to the single detail section. It then registers ReportStart, which drives chart setup at
        /// run time.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReraIndexReport));
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAverageRERAIndex = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblRERAIndex = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageRERAIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRERAIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // labelTitle
            // 
            this.labelTitle.Border.BottomColor = System.Drawing.Color.Black;
            this.labelTitle.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelTitle.Border.LeftColor = System.Drawing.Color.Black;
            this.labelTitle.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelTitle.Border.RightColor = System.Drawing.Color.Black;
            this.labelTitle.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelTitle.Border.TopColor = System.Drawing.Color.Black;
            this.labelTitle.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelTitle.Height = 0.17F;
            this.labelTitle.HyperLink = null;
            this.labelTitle.Left = 0.07F;
            this.labelTitle.Name = "labelTitle";
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Top = 0.02F;
            this.labelTitle.Width = 5.88F;
            // 
            // textAverageRERAIndex
            // 
            this.textAverageRERAIndex.Border.BottomColor = System.Drawing.Color.Black;
            this.textAverageRERAIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageRERAIndex.Border.LeftColor = System.Drawing.Color.Black;
            this.textAverageRERAIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageRERAIndex.Border.RightColor = System.Drawing.Color.Black;
            this.textAverageRERAIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageRERAIndex.Border.TopColor = System.Drawing.Color.Black;
            this.textAverageRERAIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageRERAIndex.Height = 0.15F;
            this.textAverageRERAIndex.Left = 6.021F;
            this.textAverageRERAIndex.Name = "textAverageRERAIndex";
            resources.ApplyResources(this.textAverageRERAIndex, "textAverageRERAIndex");
            this.textAverageRERAIndex.Text = null;
            this.textAverageRERAIndex.Top = 0.63F;
            this.textAverageRERAIndex.Width = 1.4F;
            // 
            // lblRERAIndex
            // 
            this.lblRERAIndex.Border.BottomColor = System.Drawing.Color.Black;
            this.lblRERAIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblRERAIndex.Border.LeftColor = System.Drawing.Color.Black;
            this.lblRERAIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblRERAIndex.Border.RightColor = System.Drawing.Color.Black;
            this.lblRERAIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblRERAIndex.Border.TopColor = System.Drawing.Color.Black;
            this.lblRERAIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblRERAIndex.Height = 0.31F;
            this.lblRERAIndex.HyperLink = null;
            this.lblRERAIndex.Left = 6.021F;
            this.lblRERAIndex.Name = "lblRERAIndex";
            resources.ApplyResources(this.lblRERAIndex, "lblRERAIndex");
            this.lblRERAIndex.Top = 0.3F;
            this.lblRERAIndex.Width = 1.4F;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.ctGraph,
            this.labelTitle,
            this.textAverageRERAIndex,
            this.lblRERAIndex});
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(186)))), ((int)(((byte)(223)))));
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
            // ReraIndexReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: " +
                        "10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.ReraIndexReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageRERAIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRERAIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}

/*
 * Draws the daily AHI trend in a C1Chart hosted by a custom control, beside a white panel showing
 * the average and maximum AHI. At report start the chart is taken from the control, filled with
 * the logic's series and then formatted. The X axis spans the selection with 18 hours of margin on
 * both ends, and the Y axis starts at 0 and reaches at least 10. ShowXLabels must be set before
 * the report runs, because its setter grows the layout and FormatChart reads it to turn on date
 * labels; ComponentHeight reports the grown height.
 */
namespace CalveLin.ActiveReports.Therapy.Trend
{
    using System;
    using System.Drawing;
    using C1.Win.C1Chart;
    using CalveLin.ActiveReports.Therapy.HeaderPage;
    using CalveLin.ActiveReports.Therapy.Properties;

    /// <summary>
    /// The Apnea-Hypopnea Index trend: the AHI of each day, with its time weighted average and its maximum.
    /// </summary>
    internal class ApneaHypopneaIndexReport : GrapeCity.ActiveReports.SectionReport, IComponentHeight, IGraphComponent
    {
        private ApneaHypopneaIndexLogic reportLogic;

        private bool showXTickLabels;

        private C1Chart chart;

        private ApneaHypopneaIndexReport()
        {
            InitializeComponent();
        }

        public ApneaHypopneaIndexReport(ApneaHypopneaIndexLogic logic)
            : this()
        {
            this.reportLogic = logic;
        }

        public bool ShowXLabels
        {
            get { return this.showXTickLabels; }
            // Only true changes the layout, and each true set grows it again by 0.65 inch; setting
            // false afterwards leaves the heights as they are. With the designer sizes, detail
            // goes from 1.8 to 2.45, shape2 from 1.78 to 2.43, and ctGraph and shape1 from 1.53 to
            // 2.18.
            set
            {
                this.showXTickLabels = value;
                if (this.showXTickLabels)
                {
                    this.shape1.Height = WithDateHeight(this.shape1.Height);
                    this.shape2.Height = WithDateHeight(this.shape2.Height);
                    // Shrinks shape2's corner radius to three quarters on each true set.
                    this.shape2.RoundingRadius *= 0.75f;
                    this.ctGraph.Height = WithDateHeight(this.ctGraph.Height);
                    this.detail.Height = WithDateHeight(this.detail.Height);
                }
            }
        }

        public float ComponentHeight
        {
            get { return this.detail.Height; }
        }

        /// <summary>
        /// Adds the height of the date labels (TemplatedTherapyDataReport.COMPONENT_DATE_SIZE), rounded to two decimals as
        /// TemplatedTherapyDataReport.SafeIncrementDateHeight does; written out so that this report builds without
        /// TemplatedTherapyDataReport, which waits for ReportComponentFactory.
        /// </summary>
        private static float WithDateHeight(float height)
        {
            // Rounding to two decimals, midpoint away from zero, keeps a sum such as 1.8 + 0.65 at
            // 2.45 rather than a float near it.
            return (float)Math.Round(height + 0.65f, 2, MidpointRounding.AwayFromZero);
        }

        private void ApneaHypopneaIndexReport_ReportStart(object sender, EventArgs e)
        {
            // PopulateChart must run before FormatChart, because FormatChart sizes the Y axis from
            // the MaxY of Group0's series.
            this.chart = (C1Chart)this.ctGraph.Control;
            this.PopulateChart();
            this.FormatChart();

            this.labelTitle.Text = Resources.ApneaHypopneaIndex_AHI;
            this.labelAverageAHI.Text = Resources.Trend_AverageAHI;
            this.labelMaxAHI.Text = Resources.MaxAHI;
            this.textAverageAHI.Text = this.reportLogic.FormatAverage(this.reportLogic.AverageAHI, 1);
            this.textMaxAHI.Text = this.reportLogic.FormatAverage(this.reportLogic.MaxAHI, 1);
        }

        private void FormatChart()
        {
            // The chart keeps no header, footer, border, legend or area margins, so the plot uses
            // the whole control.
            this.chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.chart.BackColor = Color.White;
            this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chart.Font = new Font("Verdana", 7F, FontStyle.Regular);
            this.chart.UseAntiAliasedText = true;
            this.chart.UseAntiAliasedGraphics = false;
            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            this.chart.ChartArea.Inverted = false;

            this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group0.Name = "ApneaHypopneaIndexData";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;

            // Group1 is hidden and gets no series; all data goes into Group0.
            this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group1.Name = "NotUsed";
            this.chart.ChartGroups.Group1.Visible = false;

            // X axis: the days of the selection, at most 15 labels
            int dayCount = (int)(this.reportLogic.SelectionEndDate.ToOADate() - this.reportLogic.SelectionStartDate.ToOADate() + 1);
            // dayCount, above, counts both ends of the selection from the OLE Automation dates, so
            // a 30-day selection gives 30 rather than 29.
            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.UnitMajor = 1;
            // Over 15 days the step becomes dayCount / 15 in whole days, plus 1 when that step
            // does not divide dayCount: 30 days gives 2, while 31 gives 2, which leaves 1, so 3.
            if (dayCount / this.chart.ChartArea.AxisX.UnitMajor > 15)
            {
                this.chart.ChartArea.AxisX.UnitMajor = dayCount / 15;
                if (dayCount % this.chart.ChartArea.AxisX.UnitMajor > 0)
                {
                    this.chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }

            this.chart.ChartArea.AxisX.AutoMax = false;
            // The axis starts 18 hours before the first day and ends 18 hours after the last, so
            // the end points sit inside the plot rather than on its edges.
            this.chart.ChartArea.AxisX.Max = this.reportLogic.SelectionEndDate.AddHours(18).ToOADate();
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.Min = this.reportLogic.SelectionStartDate.AddHours(-18).ToOADate();
            this.chart.ChartArea.AxisX.AutoMinor = false;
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
            this.chart.ChartArea.AxisX.TickMajor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisX.Visible = true;
            // Date labels appear only when ShowXLabels was true by report start; they sit under
            // the axis at each major tick value, as short dates rotated by -60 degrees.
            if (this.showXTickLabels)
            {
                this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextToAxis;
                this.chart.ChartArea.AxisX.Alignment = StringAlignment.Far;
                this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.DateShort;
                this.chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
                this.chart.ChartArea.AxisX.AnnotationRotation = -60;
            }

            // Y axis: events per hour from 0, at least up to 10, at most 5 labels
            int maxValue = (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 2 <= 10 ? 10 : (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 2;
            // maxValue, above, truncates MaxY and adds 2, with 10 as the floor: a top value of 7.4
            // gives 9, so 10, and 23.6 gives 25.
            this.chart.ChartArea.AxisY.AutoMajor = false;
            this.chart.ChartArea.AxisY.UnitMajor = 2;
            // Above 10, the step becomes maxValue / 5 in whole numbers, plus 1 when that does not
            // divide maxValue. So 25 gives 5; 27 gives 5, which leaves 2, so 6; and 11 gives 2,
            // which leaves 1, so 3.
            if (maxValue / this.chart.ChartArea.AxisY.UnitMajor > 5)
            {
                this.chart.ChartArea.AxisY.UnitMajor = maxValue / 5;
                if (maxValue % this.chart.ChartArea.AxisY.UnitMajor > 0)
                {
                    this.chart.ChartArea.AxisY.UnitMajor += 1;
                }
            }

            this.chart.ChartArea.AxisY.AutoMax = false;
            // The top is maxValue itself, which need not be a multiple of the step; with 27 and a
            // step of 6 the scale ends at 27.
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
            this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.Visible = true;
            this.chart.ChartArea.AxisY.Alignment = StringAlignment.Far;
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            this.chart.ChartArea.AxisY.Font = new Font("Courier New", 7F, FontStyle.Regular);
            // Labels go at 0, the step, twice the step and so on up to Max. Three leading spaces
            // and the last four characters right-align each number in four places, and the
            // fixed-width Courier New keeps them in line: 5 becomes "   5" and 10 becomes "  10".
            for (int value = 0; value <= this.chart.ChartArea.AxisY.Max; value += (int)this.chart.ChartArea.AxisY.UnitMajor)
            {
                string label = string.Format("   {0}", value);
                this.chart.ChartArea.AxisY.ValueLabels.Add(value, label.Substring(label.Length - 4));
            }

            this.chart.Legend.Visible = false;
        }

        private void PopulateChart()
        {
            // Both lists are emptied first, so only the logic's current series are drawn.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // days without data are -1: gaps in the line
            this.chart.ChartGroups.Group0.ChartData.Hole = -1f;
            this.chart.ChartGroups.Group1.ChartData.Hole = -1f;

            // Without ChartData the chart keeps no series; otherwise every series goes into Group0
            // as a thin dark blue line with no symbols and no legend entry.
            if (this.reportLogic.ChartData != null)
            {
                foreach (ChartDataSeries series in this.reportLogic.ChartData.Values)
                {
                    series.LineStyle.Color = Color.DarkBlue;
                    series.LineStyle.Thickness = 1;
                    series.LegendEntry = false;
                    series.SymbolStyle.Shape = SymbolShapeEnum.None;
                    this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The hosted chart is cleaned up before the component container and the base
                // report are disposed.
                CalveLin.ActiveReports.Common.Workarounds.ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code

        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private System.ComponentModel.Container components = null;
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelAverageAHI;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAverageAHI;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelMaxAHI;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textMaxAHI;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;

        private void InitializeComponent()
        {
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelAverageAHI = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAverageAHI = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelMaxAHI = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textMaxAHI = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelMaxAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMaxAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // labelTitle
            // 
            this.labelTitle.Height = 0.17F;
            this.labelTitle.Left = 0.07F;
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Top = 0.02F;
            this.labelTitle.Width = 5.88F;
            // 
            // labelAverageAHI
            // 
            this.labelAverageAHI.Height = 0.31F;
            this.labelAverageAHI.Left = 6.021F;
            this.labelAverageAHI.Name = "labelAverageAHI";
            this.labelAverageAHI.Top = 0.3F;
            this.labelAverageAHI.Width = 1.4F;
            // 
            // textAverageAHI
            // 
            this.textAverageAHI.Height = 0.15F;
            this.textAverageAHI.Left = 6.021F;
            this.textAverageAHI.Name = "textAverageAHI";
            this.textAverageAHI.Top = 0.63F;
            this.textAverageAHI.Width = 1.4F;
            // 
            // labelMaxAHI
            // 
            this.labelMaxAHI.Height = 0.31F;
            this.labelMaxAHI.Left = 6.021F;
            this.labelMaxAHI.Name = "labelMaxAHI";
            this.labelMaxAHI.Top = 0.9F;
            this.labelMaxAHI.Width = 1.4F;
            // 
            // textMaxAHI
            // 
            this.textMaxAHI.Height = 0.15F;
            this.textMaxAHI.Left = 6.021F;
            this.textMaxAHI.Name = "textMaxAHI";
            this.textMaxAHI.Top = 1.23F;
            this.textMaxAHI.Width = 1.4F;
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(186)))), ((int)(((byte)(223)))));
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
            this.ctGraph.Height = 1.53F;
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Bitmap;
            this.ctGraph.Left = 0.07F;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.19F;
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctGraph.Width = 5.88F;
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
            this.labelAverageAHI,
            this.textAverageAHI,
            this.labelMaxAHI,
            this.textMaxAHI});
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // ApneaHypopneaIndexReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; " +
                        "font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic" +
                        "; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.ApneaHypopneaIndexReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelMaxAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMaxAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}

/*
 * Lays out a one-section trend report with a title, an average apnea index value, an optional
 * average AHI value inside its frame, and a C1Chart hosted in a custom control. Everything comes
 * from an ApneaIndexReportLogic. When the report starts, PopulateChart copies the logic's series
 * into the chart's first group, and FormatChart then sets the axes from the selection dates and
 * the plotted maximum. The constructors decide whether the AHI controls show and set the Y-axis
 * floor. ShowXLabels must be set before the report runs, because it resizes the section and is
 * read during formatting.
 */
namespace CalveLin.ActiveReports.Therapy.Trend
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    using C1.Win.C1Chart;

    using GrapeCity.ActiveReports;
    using GrapeCity.ActiveReports.Document;
    using GrapeCity.ActiveReports.SectionReportModel;

    using CalveLin.ActiveReports.Common.Workarounds;
    using CalveLin.ActiveReports.Therapy.Properties;

    using Section = GrapeCity.ActiveReports.SectionReportModel.Section;

    /// <summary>
    /// Defines the <see cref="ApneaIndexReport" />.
    /// </summary>
    internal class ApneaIndexReport : SectionReport, IComponentHeight, IGraphComponent
    {
        /// <summary>
        /// Defines the chart.
        /// </summary>
        private C1Chart chart;

        /// <summary>
        /// Defines the components.
        /// </summary>
        private Container components = null;

        /// <summary>
        /// Defines the detail.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;

        /// <summary>
        /// Defines the labelTitle.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;

        /// <summary>
        /// Defines the labelAverageApneaIndex.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelAverageApneaIndex;

        /// <summary>
        /// Defines the textAverageApneaIndex.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAverageApneaIndex;

        /// <summary>
        /// Defines the ctGraph.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;

        /// <summary>
        /// Defines the textAverageAHI.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAverageAHI;

        /// <summary>
        /// Defines the labelAverageAHI.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelAverageAHI;

        /// <summary>
        /// Defines the shape1.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;

        /// <summary>
        /// Defines the shapeAHI.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shapeAHI;

        /// <summary>
        /// Defines the shape2.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;

        /// <summary>
        /// Defines the showXTickLabels.
        /// </summary>
        private bool showXTickLabels;

        /// <summary>
        /// Defines the reportLabel.
        /// </summary>
        private string reportLabel = string.Empty;

        /// <summary>
        /// Defines the reportLogic.
        /// </summary>
        private ApneaIndexReportLogic reportLogic;

        /// <summary>
        /// Defines the reportTitle.
        /// </summary>
        private string reportTitle = string.Empty;

        /// <summary>
        /// Defines the yAxisMax.
        /// </summary>
        private int yAxisMax = 10;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApneaIndexReport"/> class.
        /// </summary>
        private ApneaIndexReport()
        {
            // The designer-built controls must exist before the constructor touches them; the
            // palette blue then replaces the colour the designer gave shape2.
            this.InitializeComponent();
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Blue;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApneaIndexReport"/> class.
        /// </summary>
        /// <param name="logic">The logic<see cref="ApneaIndexReportLogic"/>.</param>
        public ApneaIndexReport(ApneaIndexReportLogic logic)
            : this()
        {
            this.reportLogic = logic;
            // This overload always hides the AHI frame, value and label, and lowers the Y-axis
            // floor from 10 to 5.
            this.shapeAHI.Visible = false;
            this.textAverageAHI.Visible = false;
            this.labelAverageAHI.Visible = false;
            this.yAxisMax = 5;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApneaIndexReport"/> class.
        /// </summary>
        /// <param name="logic">The logic<see cref="ApneaIndexReportLogic"/>.</param>
        /// <param name="title">The title<see cref="string"/>.</param>
        /// <param name="label">The label<see cref="string"/>.</param>
        public ApneaIndexReport(ApneaIndexReportLogic logic, string title, string label)
            : this()
        {
            this.reportLogic = logic;
            this.reportTitle = title;
            // The AHI controls are hidden only when the title equals the apnea index title
            // resource; any other title keeps them visible with a Y-axis floor of 10.
            // String.Equals here is ordinal and case-sensitive, and a null title throws
            // NullReferenceException.
            if (this.reportTitle.Equals(Resources.ApneaIndexReportTitle))
            {
                this.shapeAHI.Visible = false;
                this.textAverageAHI.Visible = false;
                this.labelAverageAHI.Visible = false;
                this.yAxisMax = 5;
            }

            this.reportLabel = label;
        }

        /// <summary>
        /// Gets a value indicating whether ShowXLabels.
        /// </summary>
        public bool ShowXLabels
        {
            get
            {
                return this.showXTickLabels;
            }

            set
            {
                this.showXTickLabels = value;
                // Setting true enlarges both frame shapes, the chart control and the section to
                // make room for date labels, and tightens shape2's corner rounding. Each
                // assignment of true applies this growth again; false leaves the sizes unchanged.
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

        /// <summary>
        /// Gets the ComponentHeight.
        /// </summary>
        public float ComponentHeight => this.detail.Height;

        /// <summary>
        /// The ApneaIndexReport_ReportStart.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void ApneaIndexReport_ReportStart(object sender, System.EventArgs e)
        {
            // The custom control hosts the C1Chart type named by ctGraph.Type in
            // InitializeComponent.
            this.chart = (C1Chart)this.ctGraph.Control;

            // Population must come before formatting, because FormatChart sizes the Y axis from
            // the plotted data's MaxY.
            this.PopulateChart();
            this.FormatChart();

            // An empty title or label leaves the text that the designer resources gave those
            // labels.
            if (this.reportTitle != string.Empty)
            {
                this.labelTitle.Text = this.reportTitle;
            }

            if (this.reportLabel != string.Empty)
            {
                this.labelAverageApneaIndex.Text = this.reportLabel;
            }

            // Both averages are written even when the AHI text box is hidden.
            this.textAverageApneaIndex.Value = this.reportLogic.AverageApneaIndex;
            this.textAverageAHI.Value = this.reportLogic.AverageAHI;
        }

        /// <summary>
        /// Formats the chart.
        /// </summary>
        private void FormatChart()
        {
            this.chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.chart.BackColor = System.Drawing.Color.White;
            this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chart.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.chart.UseAntiAliasedText = true;
            this.chart.UseAntiAliasedGraphics = false;

            // Set the Header and Footer properties.
            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;

            // Set the ChartArea default properties.
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            this.chart.ChartArea.Inverted = false;

            // Reset the first group (used for the apnea index data)
            this.chart.ChartGroups.Group0.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group0.Name = "ApneaIndexData";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;

            // Reset the second group (not used)
            this.chart.ChartGroups.Group1.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group1.Name = "NotUsed";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = false;

            // The day count comes from OLE Automation dates and includes both end days; the cast
            // drops any fraction, so a selection of 1 Mar to 31 Mar gives 31.
            int numberOfDays = (int)(this.reportLogic.SelectionEndDate.ToOADate() - this.reportLogic.SelectionStartDate.ToOADate() + 1);
            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.UnitMajor = 1;
            // Above 15 days, the major unit becomes the ceiling of days / 15, so the span divides
            // into at most 15 major steps. For example, 31 days gives 31 / 15 = 2 with remainder
            // 1, so the unit is 3; 30 days gives exactly 2.
            if ((numberOfDays / this.chart.ChartArea.AxisX.UnitMajor) > 15)
            {
                this.chart.ChartArea.AxisX.UnitMajor = numberOfDays / 15;
                if ((numberOfDays % this.chart.ChartArea.AxisX.UnitMajor) > 0)
                {
                    this.chart.ChartArea.AxisX.UnitMajor = this.chart.ChartArea.AxisX.UnitMajor + 1;
                }
            }

            this.chart.ChartArea.AxisX.AutoMax = false;
            // The axis runs from 18 hours before the first day to 18 hours after the last. A point
            // 12 hours beyond an end date therefore still lies inside the axis, with 6 hours to
            // spare.
            this.chart.ChartArea.AxisX.Max = this.reportLogic.SelectionEndDate.AddHours(18).ToOADate();
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.Min = this.reportLogic.SelectionStartDate.AddHours(-18).ToOADate();
            this.chart.ChartArea.AxisX.AutoMinor = false;
            this.chart.ChartArea.AxisX.UnitMinor = this.chart.ChartArea.AxisX.UnitMajor / 2;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            // The origin sits at Min, so the Y axis crosses at the left edge of the plot.
            this.chart.ChartArea.AxisX.Origin = this.chart.ChartArea.AxisX.Min;
            this.chart.ChartArea.AxisX.Compass = C1.Win.C1Chart.CompassEnum.South;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.Dot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Text = string.Empty;
            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.TickLabels = C1.Win.C1Chart.TickLabelsEnum.None;
            this.chart.ChartArea.AxisX.TickMajor = C1.Win.C1Chart.TickMarksEnum.Outside;
            this.chart.ChartArea.AxisX.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;
            this.chart.ChartArea.AxisX.Visible = true;
            // Date tick labels appear only when ShowXLabels was set true before the report
            // started; otherwise the axis keeps TickLabels None from above.
            if (this.showXTickLabels)
            {
                this.chart.ChartArea.AxisX.TickLabels = C1.Win.C1Chart.TickLabelsEnum.NextToAxis;
                this.chart.ChartArea.AxisX.Alignment = StringAlignment.Far;
                this.chart.ChartArea.AxisX.AnnoFormat = C1.Win.C1Chart.FormatEnum.DateShort;
                this.chart.ChartArea.AxisX.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.Values;
                this.chart.ChartArea.AxisX.AnnotationRotation = -60;
            }

            // The Y maximum is the larger of the floor (5 or 10) and the truncated data maximum
            // plus 2. For example, a MaxY of 17.4 with a floor of 5 gives 19.
            int maxValue = (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 2 < this.yAxisMax ? this.yAxisMax : (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 2;
            this.chart.ChartArea.AxisY.AutoMajor = false;
            this.chart.ChartArea.AxisY.UnitMajor = 2;
            // Above 10, the major unit becomes the ceiling of max / 5, with integer division
            // first. For example, 19 / 5 = 3 with remainder 1, so the unit is 4, giving labels 0,
            // 4, 8, 12 and 16. At a maximum of 5 or 10, the unit stays 2.
            if ((maxValue / this.chart.ChartArea.AxisY.UnitMajor) > 5)
            {
                this.chart.ChartArea.AxisY.UnitMajor = maxValue / 5;
                if ((maxValue % this.chart.ChartArea.AxisY.UnitMajor) > 0)
                {
                    this.chart.ChartArea.AxisY.UnitMajor = this.chart.ChartArea.AxisY.UnitMajor + 1;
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
            this.chart.ChartArea.AxisY.Compass = C1.Win.C1Chart.CompassEnum.West;
            this.chart.ChartArea.AxisY.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.Dot;
            this.chart.ChartArea.AxisY.GridMajor.Visible = true;
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY.Text = string.Empty;
            this.chart.ChartArea.AxisY.Thickness = 1;
            this.chart.ChartArea.AxisY.TickLabels = C1.Win.C1Chart.TickLabelsEnum.NextToAxis;
            this.chart.ChartArea.AxisY.TickMajor = C1.Win.C1Chart.TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.TickMinor = C1.Win.C1Chart.TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.Visible = true;
            this.chart.ChartArea.AxisY.Alignment = StringAlignment.Far;
            this.chart.ChartArea.AxisY.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            this.chart.ChartArea.AxisY.Font = new System.Drawing.Font("Courier New", 7F, System.Drawing.FontStyle.Regular);
            // The major unit is always at least 2 here, so the loop advances. Each label is
            // left-padded with spaces and cut to its last four characters; in the monospaced font
            // this gives a fixed width. Numbers with five or more digits keep only their last four
            // digits.
            for (int i = 0; i <= this.chart.ChartArea.AxisY.Max; i += (int)this.chart.ChartArea.AxisY.UnitMajor)
            {
                string valueLabel = string.Format("   {0}", i);
                this.chart.ChartArea.AxisY.ValueLabels.Add(i, valueLabel.Substring(valueLabel.Length - 4));
            }

            // Remove the legend so its space doesn't offset the Y-axis.
            this.chart.Legend.Compass = C1.Win.C1Chart.CompassEnum.North;
            this.chart.Legend.Style.HorizontalAlignment = C1.Win.C1Chart.AlignHorzEnum.Center;
            this.chart.Legend.Visible = false;
        }

        /// <summary>
        /// Puts our data in to the C1 Charts ChartDataSertes objects.
        /// </summary>
        private void PopulateChart()
        {
            // Both groups are emptied first so that no series from an earlier run remains; only
            // the first group receives data.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // set the chart->ChartData object's Hole value to -1 which tells C1Charts to display data only.
            // default hole property value is NaN which means that C1Chart will "extrapolate" other points and display something we don't want
            this.chart.ChartGroups.Group0.ChartData.Hole = -1;
            this.chart.ChartGroups.Group1.ChartData.Hole = -1;

            // ChartData is null before the logic's Initialize has run and after the logic is
            // disposed, and in either case the chart stays empty.
            if (this.reportLogic.ChartData != null)
            {
                foreach (ChartDataSeries chartData in this.reportLogic.ChartData.Values)
                {
                    // The styling is applied to the logic's own series objects before they are
                    // added: a thin blue line with no symbols and no legend entry.
                    chartData.LineStyle.Color = System.Drawing.Color.Blue;
                    chartData.LineStyle.Thickness = 1;
                    chartData.LegendEntry = false;
                    chartData.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
                    this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(chartData);
                }
            }
        }

        /// <inheritdoc cref="Dispose(bool)"/>
        protected override void Dispose(bool disposing)
        {
            // The hosted chart is cleaned up through the workaround helper only on an explicit
            // dispose; base.Dispose runs in both cases.
            if (disposing)
            {
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);

                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The InitializeComponent.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ApneaIndexReport));

            this.labelAverageApneaIndex = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAverageApneaIndex = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAverageAHI = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelAverageAHI = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shapeAHI = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageApneaIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageApneaIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

            // labelAverageApneaIndex
            resources.ApplyResources(this.labelAverageApneaIndex, "labelAverageApneaIndex");
            this.labelAverageApneaIndex.Name = "labelAverageApneaIndex";

            // textAverageApneaIndex
            resources.ApplyResources(this.textAverageApneaIndex, "textAverageApneaIndex");
            this.textAverageApneaIndex.Name = "textAverageApneaIndex";

            // labelTitle
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";

            // textAverageAHI
            resources.ApplyResources(this.textAverageAHI, "textAverageAHI");
            this.textAverageAHI.Name = "textAverageAHI";

            // labelAverageAHI
            resources.ApplyResources(this.labelAverageAHI, "labelAverageAHI");
            this.labelAverageAHI.Name = "labelAverageAHI";

            // shape2
            this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(186)))), ((int)(((byte)(223)))));
            resources.ApplyResources(this.shape2, "shape2");
            this.shape2.Name = "shape2";
            this.shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F, null, null, null, null);
            this.shape2.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;

            // shape1
            this.shape1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.shape1, "shape1");
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F, null, null, null, null);
            this.shape1.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;

            // shapeAHI
            resources.ApplyResources(this.shapeAHI, "shapeAHI");
            this.shapeAHI.LineWeight = 2F;
            this.shapeAHI.Name = "shapeAHI";
            this.shapeAHI.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F, null, null, null, null);

            // ctGraph
            resources.ApplyResources(this.ctGraph, "ctGraph");
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Bitmap;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);

            // detail
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.shapeAHI,
            this.ctGraph,
            this.labelAverageApneaIndex,
            this.textAverageApneaIndex,
            this.labelTitle,
            this.textAverageAHI,
            this.labelAverageAHI});
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";

            // ApneaIndexReport
            this.MasterReport = false;
            resources.ApplyResources(this, "$this");
            this.PageSettings.Margins.Bottom = 0F;
            this.PageSettings.Margins.Left = 0F;
            this.PageSettings.Margins.Right = 0F;
            this.PageSettings.Margins.Top = 0F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; " +
                        "font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: " +
                        "italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.ApneaIndexReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageApneaIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageApneaIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}

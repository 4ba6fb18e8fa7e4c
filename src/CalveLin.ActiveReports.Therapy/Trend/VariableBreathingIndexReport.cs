/*
 * Renders a section-report block with a chart of the logic's series over the selected date range,
 * next to a box showing the series average. Everything it shows comes from the
 * VariableBreathingIndexReportLogic passed to its public constructor. When the report starts, the
 * chart control is taken from the embedded custom control and filled with the logic's series. Its
 * axes are then scaled from the date range and the largest plotted value. ShowXLabels should be
 * set before the report runs: it changes section heights at once, and FormatChart reads it again
 * when formatting the x axis.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.ActiveReports.Common.Workarounds;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.Properties;
using CalveLin.TherapyDataContainers;
using C1.Win.C1Chart;
using Font = System.Drawing.Font;
using SystemColor = System.Drawing.Color;
using StringAlignment = System.Drawing.StringAlignment;
using Color= System.Drawing.Color;
using ShapeType=GrapeCity.ActiveReports.SectionReportModel.ShapeType;

#endregion //Using Directives

namespace CalveLin.ActiveReports.Therapy.Trend
{
    internal class VariableBreathingIndexReport:
        SectionReport,
        IComponentHeight,
        IGraphComponent
    {
        #region Local Variables

        /// <summary>
        /// Source of the selection dates, chart series and average value; only the public
        /// constructor sets it, so an instance built through the private constructor alone leaves
        /// it null.
        /// </summary>
        private VariableBreathingIndexReportLogic reportLogic;
        /// <summary>
        /// Read by FormatChart at report start to decide whether date tick labels are drawn under
        /// the x axis.
        /// </summary>
        private bool showXTickLabels;
        /// <summary>
        /// Assigned in ReportStart from ctGraph.Control; PopulateChart and FormatChart both use it,
        /// so neither can run before that assignment.
        /// </summary>
        private C1Chart chart;

        #endregion //Local Variables

        /// <summary>
        /// Runs InitializeComponent and then replaces the designer colour of shape2 with the shared
        /// palette colour.
        /// </summary>
        private VariableBreathingIndexReport()
        {
            InitializeComponent();
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Aqua;
        }

        public VariableBreathingIndexReport(VariableBreathingIndexReportLogic logic):
            this()
        {
            reportLogic = logic;
        }

        /// <summary>
        /// Setting true passes the heights of both shapes, the chart and the detail section through
        /// SafeIncrementDateHeight and scales the outer shape's corner radius by 0.75. Setting
        /// false changes no layout, and each further true assignment applies the changes again, so
        /// it should be set once.
        /// </summary>
        public bool ShowXLabels
        {
            get { return showXTickLabels; }
            set
            {
                showXTickLabels = value;

                if (showXTickLabels) {
                    shape1.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(shape1.Height);
                    shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(shape2.Height);
                    shape2.RoundingRadius *= 0.75f;
                    ctGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(ctGraph.Height);
                    detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(detail.Height);
                }
            }
        }

        /// <summary>
        /// Returns the detail section height, which already includes any change made by
        /// ShowXLabels.
        /// </summary>
        public float ComponentHeight
        {
            get { return detail.Height; }
        }

        private void VariableBreathingIndexReport_ReportStart(object sender, EventArgs e)
        {
            chart = (C1Chart)ctGraph.Control;
            // PopulateChart must come before FormatChart because the y-axis range is computed from
            // the MaxY of the series just added.
            PopulateChart();
            FormatChart();

            // Read from the logic's statistic when the report starts, not when the logic is
            // created.
            textAverageVariableBreathingIndex.Value = reportLogic.AverageVariableBreathingIndex;
        }

        /// <summary>
        /// Applies fixed styling and computes both axes. The x axis covers the selection in OLE
        /// Automation day units, widened by 18 hours on each side. The y axis starts at zero and
        /// ends a little above the largest value.
        /// </summary>
        private void FormatChart()
        {
            double min, max, majorTick;
            int xAxisRange, yAxisRange, yAxisStep;
            string yAxisLabel;

            chart.AutoScaleMode = AutoScaleMode.None;
            chart.BackColor = Color.White;
            chart.BorderStyle = BorderStyle.None;
            chart.Font = new Font("Verdana", 7, System.Drawing.FontStyle.Regular);
            chart.UseAntiAliasedText = true;
            chart.UseAntiAliasedGraphics = false;

            chart.Footer.Visible = false;
            chart.Header.Visible = false;

            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            chart.ChartArea.Inverted = false;

            // Only Group0 holds data; Group1 below is configured but hidden, and PopulateChart
            // leaves it empty.
            chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group0.Name = "VariableBreathingIndexData";
            chart.ChartGroups.Group0.ShowOutline = false;
            chart.ChartGroups.Group0.Stacked = false;
            chart.ChartGroups.Group0.Use3D = false;
            chart.ChartGroups.Group0.Visible = true;

            chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group1.Name = "NotUsed";
            chart.ChartGroups.Group1.ShowOutline = false;
            chart.ChartGroups.Group1.Stacked = false;
            chart.ChartGroups.Group1.Use3D = false;
            chart.ChartGroups.Group1.Visible = false;

            // Inclusive day count, truncated to whole days: a selection from the 1st to the 31st
            // of a month gives 31 - 1 + 1 = 31.
            xAxisRange = (int)(reportLogic.SelectionEndDate.ToOADate() - reportLogic.SelectionStartDate.ToOADate() + 1);
            chart.ChartArea.AxisX.AutoMajor = false;
            chart.ChartArea.AxisX.UnitMajor = 1;
            // Up to 15 days keep a 1-day step. Above that, the step is the range divided by 15 in
            // integer division, plus one if the range is not a multiple of that step. For 31 days,
            // 31 / 15 = 2 and 31 % 2 = 1, so major gridlines fall every 3 days.
            if ((xAxisRange / chart.ChartArea.AxisX.UnitMajor) > 15)
            {
                chart.ChartArea.AxisX.UnitMajor = (double)(xAxisRange / 15);
                if (((xAxisRange) % chart.ChartArea.AxisX.UnitMajor) > 0)
                {
                    chart.ChartArea.AxisX.UnitMajor += 1.0;
                }
            }

            chart.ChartArea.AxisX.AutoMax = false;
            max = reportLogic.SelectionEndDate.AddHours(18).ToOADate();
            chart.ChartArea.AxisX.Max = max;

            chart.ChartArea.AxisX.AutoMin = false;
            min = reportLogic.SelectionStartDate.AddHours(-18).ToOADate();
            chart.ChartArea.AxisX.Min = min;

            chart.ChartArea.AxisX.AutoMinor = false;
            chart.ChartArea.AxisX.UnitMinor = chart.ChartArea.AxisX.UnitMajor / 2;

            chart.ChartArea.AxisX.AutoOrigin = false;
            // Origin at the padded minimum places the crossing with the y axis at the left edge of
            // the plot.
            chart.ChartArea.AxisX.Origin = chart.ChartArea.AxisX.Min;
            chart.ChartArea.AxisX.Compass = CompassEnum.South;

            chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisX.GridMajor.Visible = true;

            chart.ChartArea.AxisX.GridMinor.Visible = false;
            chart.ChartArea.AxisX.Text = string.Empty;
            chart.ChartArea.AxisX.Thickness = 1;
            chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.None;
            chart.ChartArea.AxisX.TickMajor = TickMarksEnum.Outside;
            chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            chart.ChartArea.AxisX.Visible = true;
            // Date labels, rotated -60 degrees, appear only when ShowXLabels was set; otherwise
            // TickLabels stays None from above.
            if (showXTickLabels)
            {
                chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextToAxis;
                chart.ChartArea.AxisX.Alignment = StringAlignment.Far;
                chart.ChartArea.AxisX.AnnoFormat = FormatEnum.DateManual;
                chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
                chart.ChartArea.AxisX.AnnotationRotation = -60;
            }



            // Truncated largest plotted value plus 2, with a floor of 5: MaxY 18.3 gives 20, and
            // MaxY 2 gives 5.
            yAxisRange = ((int)chart.ChartGroups.Group0.ChartData.MaxY + 2) < 5 ? 5 : ((int)chart.ChartGroups.Group0.ChartData.MaxY + 2);
            chart.ChartArea.AxisY.AutoMajor = false;
            chart.ChartArea.AxisY.UnitMajor = 2;
            // A step of 2 is kept while the range is 10 or less. Above that, the step is range / 5
            // in integer division, plus one if the range is not a multiple of it. Range 20 gives a
            // step of 4. Range 23 gives 4, then 23 % 4 = 3 raises it to 5.
            if ((yAxisRange / chart.ChartArea.AxisY.UnitMajor) > 5)
            {
                chart.ChartArea.AxisY.UnitMajor = (double)(yAxisRange / 5);
                if (((yAxisRange) % chart.ChartArea.AxisY.UnitMajor) > 0)
                {
                    chart.ChartArea.AxisY.UnitMajor += 1.0;
                }
            }

            chart.ChartArea.AxisY.AutoMax = false;
            max = yAxisRange;
            chart.ChartArea.AxisY.Max = max;

            chart.ChartArea.AxisY.AutoMin = false;
            min = 0;
            chart.ChartArea.AxisY.Min = min;

            chart.ChartArea.AxisY.AutoMinor = false;
            chart.ChartArea.AxisY.UnitMinor = chart.ChartArea.AxisY.UnitMajor / 2;

            chart.ChartArea.AxisY.AutoOrigin = false;
            chart.ChartArea.AxisY.Origin = chart.ChartArea.AxisY.Min;
            chart.ChartArea.AxisY.Compass = CompassEnum.West;

            chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisY.GridMajor.Visible = true;

            chart.ChartArea.AxisY.GridMinor.Visible = false;
            chart.ChartArea.AxisY.Text = string.Empty;
            chart.ChartArea.AxisY.Thickness = 1;
            chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
            chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Outside;
            chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Outside;
            chart.ChartArea.AxisY.Visible = true;
            chart.ChartArea.AxisY.Alignment = StringAlignment.Far;
            // With ValueLabels, the y axis shows only the labels added in the loop below.
            chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            chart.ChartArea.AxisY.AnnotationRotation = 0;

            chart.ChartArea.AxisY.Font = new Font("Courier New", 7, System.Drawing.FontStyle.Regular);
            // Adds one label per major step from 0 to Max. Each value is prefixed with three
            // spaces and cut to its last four characters, so in monospaced Courier New 4 becomes "
            // 4" and 12 becomes "  12", right-aligning the numbers. Values of five or more digits
            // keep only their last four.
            for (majorTick = 0; majorTick <= chart.ChartArea.AxisY.Max; majorTick += (int)chart.ChartArea.AxisY.UnitMajor)
            {
                yAxisStep = (int)majorTick;
                yAxisLabel = string.Format("   {0}", yAxisStep);
                chart.ChartArea.AxisY.ValueLabels.Add(yAxisStep, yAxisLabel.Substring(yAxisLabel.Length - 4)); ;
            }

            chart.Legend.Compass = CompassEnum.North;
            chart.Legend.Style.HorizontalAlignment = AlignHorzEnum.Center;
            chart.Legend.Visible = false;
        }

        /// <summary>
        /// Clears both groups first, so a repeated run does not stack series. Each series from the
        /// logic is restyled in place as a thin dark blue line without symbols or legend entry,
        /// then added to Group0. If ChartData is null, the chart stays empty.
        /// </summary>
        private void PopulateChart()
        {
            chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // With Hole set to -1, C1Chart treats data points equal to -1 as gaps rather than
            // plotted values.
            chart.ChartGroups.Group0.ChartData.Hole = -1;
            chart.ChartGroups.Group1.ChartData.Hole = -1;

            if (reportLogic.ChartData != null)
            {
                foreach (ChartDataSeries series in reportLogic.ChartData.Values)
                {
                    series.LineStyle.Color = Color.DarkBlue;
                    series.LineStyle.Thickness = 1;
                    series.LegendEntry = false;
                    series.SymbolStyle.Shape = SymbolShapeEnum.None;
                    chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                }
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Bug 88159: CustomControl objects that use WinForm controls need to be explicitly 
                // cleaned up or else they can leak memory.
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);

                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VariableBreathingIndexReport));
            this.labelAverageVariableBreathingIndex = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAverageVariableBreathingIndex = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageVariableBreathingIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageVariableBreathingIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // labelAverageVariableBreathingIndex
            // 
            this.labelAverageVariableBreathingIndex.Border.BottomColor = System.Drawing.Color.Black;
            this.labelAverageVariableBreathingIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageVariableBreathingIndex.Border.LeftColor = System.Drawing.Color.Black;
            this.labelAverageVariableBreathingIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageVariableBreathingIndex.Border.RightColor = System.Drawing.Color.Black;
            this.labelAverageVariableBreathingIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageVariableBreathingIndex.Border.TopColor = System.Drawing.Color.Black;
            this.labelAverageVariableBreathingIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageVariableBreathingIndex.Height = 0.31f;
            this.labelAverageVariableBreathingIndex.HyperLink = null;
            this.labelAverageVariableBreathingIndex.Left = 6.021f;
            this.labelAverageVariableBreathingIndex.Name = "labelAverageVariableBreathingIndex";
            resources.ApplyResources(this.labelAverageVariableBreathingIndex, "labelAverageVariableBreathingIndex");
            this.labelAverageVariableBreathingIndex.Top = 0.3f;
            this.labelAverageVariableBreathingIndex.Width = 1.4f;
            // 
            // textAverageVariableBreathingIndex
            // 
            this.textAverageVariableBreathingIndex.Border.BottomColor = System.Drawing.Color.Black;
            this.textAverageVariableBreathingIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageVariableBreathingIndex.Border.LeftColor = System.Drawing.Color.Black;
            this.textAverageVariableBreathingIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageVariableBreathingIndex.Border.RightColor = System.Drawing.Color.Black;
            this.textAverageVariableBreathingIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageVariableBreathingIndex.Border.TopColor = System.Drawing.Color.Black;
            this.textAverageVariableBreathingIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageVariableBreathingIndex.Height = 0.15f;
            this.textAverageVariableBreathingIndex.Left = 6.021f;
            this.textAverageVariableBreathingIndex.Name = "textAverageVariableBreathingIndex";
            resources.ApplyResources(this.textAverageVariableBreathingIndex, "textAverageVariableBreathingIndex");
            this.textAverageVariableBreathingIndex.Text = null;
            this.textAverageVariableBreathingIndex.Top = 0.63f;
            this.textAverageVariableBreathingIndex.Width = 1.4f;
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
            this.labelTitle.Height = 0.17f;
            this.labelTitle.HyperLink = null;
            this.labelTitle.Left = 0.07f;
            this.labelTitle.Name = "labelTitle";
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Top = 0.02f;
            this.labelTitle.Width = 5.88f;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.ctGraph,
            this.labelAverageVariableBreathingIndex,
            this.textAverageVariableBreathingIndex,
            this.labelTitle});
            this.detail.Height = 1.8f;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(91, 187, 183);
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
            this.shape2.Style = ShapeType.RoundRect;
            this.shape2.Top = 0.01f;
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
            this.shape1.Height = 1.53f;
            this.shape1.Left = 6f;
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F);
            this.shape1.Style = ShapeType.RoundRect;
            this.shape1.Top = 0.19f;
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
            this.ctGraph.Height = 1.53f;
            this.ctGraph.ImageType = ImageTypes.Png;
            this.ctGraph.Left = 0.07f;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.19f;
            this.ctGraph.Type = typeof(C1Chart);
            this.ctGraph.Width = 5.88f;
            // 
            // VariableBreathingIndexReport
            // 
            this.MasterReport = false;

            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);

            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.VariableBreathingIndexReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageVariableBreathingIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageVariableBreathingIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion ActiveReports Designer generated code

        #region ActiveReports desiger embedded hack
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        #endregion
        private System.ComponentModel.Container components;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelAverageVariableBreathingIndex;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAverageVariableBreathingIndex;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private Shape shape1;
        private Shape shape2;
    }
}

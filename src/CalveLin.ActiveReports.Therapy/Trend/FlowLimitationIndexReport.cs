/*
 * Draws the daily flow limitation index as a brown line chart inside a hosted chart control, with
 * a side panel showing the period average. All data comes from the logic object passed to the
 * public constructor: the series, the selected start and end dates, and the average. When the
 * report starts, the chart is taken from the custom control, filled with the logic's series, and
 * then its axes are scaled to the date range and to the largest data value. ShowXLabels has to be
 * set before the report runs, because it changes the layout heights and is read again when the X
 * axis is formatted.
 */
using CalveLin.ActiveReports.Common.Workarounds;

namespace CalveLin.ActiveReports.Therapy.Trend
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using GrapeCity.ActiveReports;
    using GrapeCity.ActiveReports.SectionReportModel;
    using C1.Win.C1Chart;

    internal class FlowLimitationIndexReport : SectionReport, IComponentHeight, IGraphComponent
    {
        /// <summary>
        /// Only the public constructor assigns this; the ReportStart handler dereferences it
        /// without a null check.
        /// </summary>
        private FlowLimitationIndexReportLogic reportLogic;
        private bool showXTickLabels;
        private C1Chart chart;
        private Detail detail;
        private System.ComponentModel.Container components;
        private CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelFlowLimitationIndex;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        private Shape shape1;
        private Shape shape2;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAverageFlowLimitationIndex;

        /**************************************************************************************************/

        private FlowLimitationIndexReport()
        {
            this.InitializeComponent();
            // Has to follow InitializeComponent, which gives shape2 a fixed designer colour that
            // this palette colour replaces.
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Blue;
        }

        /**************************************************************************************************/

        public FlowLimitationIndexReport(FlowLimitationIndexReportLogic logic)
            : this()
        {
            this.reportLogic = logic;
        }

        /**************************************************************************************************/

        public bool ShowXLabels
        {
            get
            {
                return this.showXTickLabels;
            }

            set
            {
                // Setting true passes both shapes, the graph and the section through
                // SafeIncrementDateHeight and scales the outer shape's corners to 75 %. Setting
                // false reverts nothing, and each further true assignment applies the change
                // again.
                this.showXTickLabels = value;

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

        /**************************************************************************************************/

        public float ComponentHeight
        {
            get
            {
                // Reflects any height change made by ShowXLabels, so read it after that property
                // is set.
                return this.detail.Height;
            }
        }

        /**************************************************************************************************/

        private void FlowLimitationIndexReport_ReportStart(object sender, EventArgs e)
        {
            // The cast relies on ctGraph.Type being set to C1Chart in InitializeComponent.
            this.chart = (C1Chart)this.ctGraph.Control;

            // PopulateChart must run first, because FormatChart reads Group0.ChartData.MaxY to
            // size the Y axis.
            this.PopulateChart();
            this.FormatChart();

            this.textAverageFlowLimitationIndex.Value = this.reportLogic.AverageFlowLimitationIndex;
        }

        /**************************************************************************************************/

        private void FormatChart()
        {
            this.chart.AutoScaleMode = AutoScaleMode.None;
            this.chart.BackColor = Color.White;
            this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chart.Font = new Font("Verdana", 7F, FontStyle.Regular);

            this.chart.UseAntiAliasedText = true;
            this.chart.UseAntiAliasedGraphics = false;

            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            this.chart.ChartArea.Inverted = false;

            // Only Group0 carries data; Group1 is configured but kept hidden and empty.
            this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group0.Name = "FlowLimitationIndexData";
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

            // Counts the selected days inclusively. For example, start on the 1st and end on the
            // 30th gives 29 + 1 = 30. The int cast drops any fraction left by time-of-day parts.
            var numberOfDays = (int)(this.reportLogic.SelectionEndDate.ToOADate() - this.reportLogic.SelectionStartDate.ToOADate() + 1);

            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.UnitMajor = 1;

            // Widens the major X step when there would be more than 15 of them. For 31 days, 31 /
            // 15 = 2 by integer division, and 31 % 2 = 1, so the step becomes 3. For 40 days, 40 /
            // 15 = 2 and 40 % 2 = 0, so the step stays 2.
            if (numberOfDays / this.chart.ChartArea.AxisX.UnitMajor > 15)
            {
                this.chart.ChartArea.AxisX.UnitMajor = numberOfDays / 15;
                if (numberOfDays % this.chart.ChartArea.AxisX.UnitMajor > 0)
                {
                    this.chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }

            this.chart.ChartArea.AxisX.AutoMax = false;
            // Pads the axis by 18 hours on each side, so the first and last days sit inside the
            // plot rather than on its edges.
            this.chart.ChartArea.AxisX.Max = this.reportLogic.SelectionEndDate.AddHours(18).ToOADate();

            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.Min = this.reportLogic.SelectionStartDate.AddHours(-18).ToOADate();
            this.chart.ChartArea.AxisX.AutoMinor = false;
            // Half the major step, for example 3 becomes 1.5; minor X ticks and grid lines are
            // hidden anyway.
            this.chart.ChartArea.AxisX.UnitMinor = this.chart.ChartArea.AxisX.UnitMajor / 2;

            this.chart.ChartArea.AxisX.AutoOrigin = false;
            this.chart.ChartArea.AxisX.Origin = this.chart.ChartArea.AxisX.Min;
            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;

            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Text = string.Empty;
            this.chart.ChartArea.AxisX.Thickness = 1;
            // X labels are off by default and are turned on below only when ShowXLabels is true,
            // as short dates rotated -60 degrees into the extra height that property added.
            this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.None;
            this.chart.ChartArea.AxisX.TickMajor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisX.Visible = true;

            if (this.showXTickLabels)
            {
                this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextToAxis;
                this.chart.ChartArea.AxisX.Alignment = StringAlignment.Far;
                this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.DateShortDate;
                this.chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
                this.chart.ChartArea.AxisX.AnnotationRotation = -60;
            }

            // The Y maximum is the integer part of the data maximum plus 2, but never below 5. For
            // example, MaxY 7.6 gives 9, and MaxY 1.2 gives 3, which is raised to 5.
            var maximumValue = (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 2 < 5 ? 5 : (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 2;

            this.chart.ChartArea.AxisY.AutoMajor = false;
            this.chart.ChartArea.AxisY.UnitMajor = 2;

            // The step starts at 2 and is widened when that would give more than 5 intervals. For
            // a maximum of 23, 23 / 2 = 11.5 > 5, so the step becomes 23 / 5 = 4; 23 % 4 = 3, so
            // it is bumped to 5. For a maximum of 9, 9 / 2 = 4.5, so the step stays 2. The step is
            // always a whole number of at least 2, which keeps the label loop below finite.
            if (maximumValue / this.chart.ChartArea.AxisY.UnitMajor > 5)
            {
                this.chart.ChartArea.AxisY.UnitMajor = maximumValue / 5;
                if (maximumValue % this.chart.ChartArea.AxisY.UnitMajor > 0)
                {
                    this.chart.ChartArea.AxisY.UnitMajor += 1;
                }
            }

            this.chart.ChartArea.AxisY.AutoMax = false;
            this.chart.ChartArea.AxisY.Max = maximumValue;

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
            // With ValueLabels, only the labels added in the loop below appear on the Y axis.
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            this.chart.ChartArea.AxisY.Font = new Font("Courier New", 7F, FontStyle.Regular);

            // Labels every major step from 0 up to Max, for example 0, 5, 10, 15, 20 for a step of
            // 5 and a maximum of 23.
            for (int i = 0; i <= this.chart.ChartArea.AxisY.Max; i = i + (int)this.chart.ChartArea.AxisY.UnitMajor)
            {
                // Left-pads to four characters by prefixing three spaces and keeping the last
                // four. For example, 5 becomes "   5" and 20 becomes "  20", so the labels line up
                // right-aligned in the monospaced Courier New font.
                var label = "   " + i;
                this.chart.ChartArea.AxisY.ValueLabels.Add(i, label.Substring(label.Length - 4));
            }

            this.chart.Legend.Compass = CompassEnum.North;
            this.chart.Legend.Style.HorizontalAlignment = AlignHorzEnum.General;
            this.chart.Legend.Visible = false;
        }

        /**************************************************************************************************/

        private void PopulateChart()
        {
            // Clearing both groups means a repeated ReportStart does not add the series twice.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // The chart treats a data value of -1 as a hole, so such points leave a gap in the
            // line instead of dropping to -1.
            this.chart.ChartGroups.Group0.ChartData.Hole = -1;
            this.chart.ChartGroups.Group1.ChartData.Hole = -1;

            // With no chart data, both groups stay empty and the Y axis is scaled from whatever
            // MaxY the empty group reports.
            if (this.reportLogic.ChartData != null)
            {
                foreach (var series in this.reportLogic.ChartData.Values)
                {
                    // Styles the logic's own series objects in place and then adds those same
                    // instances to Group0, so the styling is visible through the logic's
                    // dictionary as well.
                    series.LineStyle.Color = Color.Brown;
                    series.LineStyle.Thickness = 1;
                    series.LegendEntry = false;
                    series.SymbolStyle.Shape = SymbolShapeEnum.None;
                    this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                }
            }
        }

        /**************************************************************************************************/

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The hosted chart control is released through the workaround helper before the
                // designer components are disposed.
                ActiveReports3Workarounds.CleanupCustomControl(ctGraph);

                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /**************************************************************************************************/

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FlowLimitationIndexReport));
            this.labelFlowLimitationIndex = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAverageFlowLimitationIndex = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.labelFlowLimitationIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageFlowLimitationIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // labelFlowLimitationIndex
            // 
            this.labelFlowLimitationIndex.Border.BottomColor = System.Drawing.Color.Black;
            this.labelFlowLimitationIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelFlowLimitationIndex.Border.LeftColor = System.Drawing.Color.Black;
            this.labelFlowLimitationIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelFlowLimitationIndex.Border.RightColor = System.Drawing.Color.Black;
            this.labelFlowLimitationIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelFlowLimitationIndex.Border.TopColor = System.Drawing.Color.Black;
            this.labelFlowLimitationIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelFlowLimitationIndex.Height = 0.5F;
            this.labelFlowLimitationIndex.HyperLink = null;
            this.labelFlowLimitationIndex.Left = 6.021F;
            this.labelFlowLimitationIndex.Name = "labelFlowLimitationIndex";
            resources.ApplyResources(this.labelFlowLimitationIndex, "labelFlowLimitationIndex");
            this.labelFlowLimitationIndex.Top = 0.3F;
            this.labelFlowLimitationIndex.Width = 1.4F;
            // 
            // textAverageFlowLimitationIndex
            // 
            this.textAverageFlowLimitationIndex.Border.BottomColor = System.Drawing.Color.Black;
            this.textAverageFlowLimitationIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageFlowLimitationIndex.Border.LeftColor = System.Drawing.Color.Black;
            this.textAverageFlowLimitationIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageFlowLimitationIndex.Border.RightColor = System.Drawing.Color.Black;
            this.textAverageFlowLimitationIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageFlowLimitationIndex.Border.TopColor = System.Drawing.Color.Black;
            this.textAverageFlowLimitationIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageFlowLimitationIndex.Height = 0.15F;
            this.textAverageFlowLimitationIndex.Left = 6.021F;
            this.textAverageFlowLimitationIndex.Name = "textAverageFlowLimitationIndex";
            resources.ApplyResources(this.textAverageFlowLimitationIndex, "textAverageFlowLimitationIndex");
            this.textAverageFlowLimitationIndex.Text = null;
            this.textAverageFlowLimitationIndex.Top = 0.82F;
            this.textAverageFlowLimitationIndex.Width = 1.4F;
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
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.ctGraph,
            this.labelFlowLimitationIndex,
            this.textAverageFlowLimitationIndex,
            this.labelTitle});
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
            // FlowLimitationIndexReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
                        "-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
                        "ic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.FlowLimitationIndexReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.labelFlowLimitationIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageFlowLimitationIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}

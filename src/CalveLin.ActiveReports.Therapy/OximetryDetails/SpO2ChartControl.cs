/*
 * Draws the saturation report as three stacked C1Chart controls: a one-line legend strip, the SpO2
 * line chart and a narrow band of desaturation events. Setting ReportLogic raises
 * ReportLogicChanged. Its handler clears every series, rebuilds them from SpO2ReportLogic data and
 * rescales the axes; a null logic leaves all charts empty. The Layout handler sizes the three
 * charts to the client area and then calls AlignChartAxes. That method pads the chart margins
 * until both X axes start and end at the same pixel, so each hour lines up vertically across the
 * two charts.
 */
using C1.Win.C1Chart;
using CalveLin.ActiveReports.Therapy.Properties;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalveLin.ActiveReports.Therapy.OximetryDetails
{
    internal partial class SpO2ChartControl : UserControl
    {
        /// <summary>
        /// Only the ReportLogic setter writes this field, so every change also raises
        /// ReportLogicChanged.
        /// </summary>
        private SpO2ReportLogic m_reportLogic;

        public SpO2ChartControl()
        {
            this.InitializeComponent();

            // Subscribed in the constructor, so this redraw runs before any handler added later by
            // outside code.
            this.ReportLogicChanged += this.SpO2ChartControl_ReportLogicChanged;
        }

        public event EventHandler ReportLogicChanged;

        public SpO2ReportLogic ReportLogic
        {
            get
            {
                return this.m_reportLogic;
            }

            set
            {
                this.m_reportLogic = value;

                // Reads the delegate into a local first, so a subscriber removed between the check
                // and the call cannot cause a null invocation.
                var handler = this.ReportLogicChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        private void SpO2ChartControl_ReportLogicChanged(object sender, EventArgs e)
        {
            if (sender == null)
            {
                throw new ArgumentNullException("sender");
            }

            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            // Group 0 of SpO2Chart holds the threshold and saturation lines, and group 1 holds the
            // filled copy. All four lists are cleared, so reassigning ReportLogic does not stack
            // series.
            this.SpO2Chart.ChartGroups[0].ChartData.SeriesList.Clear();
            this.SpO2Chart.ChartGroups[1].ChartData.SeriesList.Clear();
            this.DesaturationChart.ChartGroups[0].ChartData.SeriesList.Clear();
            this.LegendChart.ChartGroups[0].ChartData.SeriesList.Clear();

            if (this.ReportLogic != null)
            {
                // NaN is treated as a hole in every group, so NaN points in the data break the
                // lines into separate segments.
                this.SpO2Chart.ChartGroups[0].ChartData.Hole = double.NaN;
                this.SpO2Chart.ChartGroups[1].ChartData.Hole = double.NaN;
                this.DesaturationChart.ChartGroups[0].ChartData.Hole = double.NaN;
                this.LegendChart.ChartGroups[0].ChartData.Hole = double.NaN;

                var thresholdChartData = new ChartDataSeries();
                thresholdChartData.Label = Resources.SpO2ChartControl_LowSaturationDataSeries_Label;
                thresholdChartData.SymbolStyle.Shape = SymbolShapeEnum.None;
                thresholdChartData.LineStyle.Color = Color.FromArgb(228, 196, 99);
                thresholdChartData.PointData.Add(new PointF(0, this.ReportLogic.LowSaturationThreshold));
                // The right end uses the same formula as the X axis maximum set below, so the
                // threshold line always spans the full plot width.
                thresholdChartData.PointData.Add(new PointF((float)Math.Max(8d, Math.Round(this.ReportLogic.Duration.TotalHours, 2)), this.ReportLogic.LowSaturationThreshold));
                this.SpO2Chart.ChartGroups[0].ChartData.SeriesList.Add(thresholdChartData);

                var saturationAboveThreshold = new ChartDataSeries();
                // Above-threshold and below-threshold saturation are separate series with the same
                // label and color, so together they draw as one green trace.
                saturationAboveThreshold.PointData.CopyDataIn(this.ReportLogic.SaturationAboveLowSaturationThresholdChartData.ToArray());
                saturationAboveThreshold.Label = Resources.SpO2ChartControl_SaturationChartData_Label;
                saturationAboveThreshold.LineStyle.Color = Color.FromArgb(6, 155, 10);
                saturationAboveThreshold.SymbolStyle.Shape = SymbolShapeEnum.None;
                this.SpO2Chart.ChartGroups[0].ChartData.SeriesList.Add(saturationAboveThreshold);

                var saturationBelowThreshold = new ChartDataSeries();
                saturationBelowThreshold.PointData.CopyDataIn(this.ReportLogic.SaturationBelowLowSaturationThresholdChartData.ToArray());
                saturationBelowThreshold.Label = Resources.SpO2ChartControl_SaturationChartData_Label;
                saturationBelowThreshold.LineStyle.Color = Color.FromArgb(6, 155, 10);
                saturationBelowThreshold.SymbolStyle.Shape = SymbolShapeEnum.None;
                this.SpO2Chart.ChartGroups[0].ChartData.SeriesList.Add(saturationBelowThreshold);

                var saturationBelowThreshold2 = new ChartDataSeries();
                saturationBelowThreshold2.PointData.CopyDataIn(this.ReportLogic.SaturationBelowLowSaturationThresholdChartData.ToArray());
                saturationBelowThreshold2.Label = Resources.SpO2ChartControl_SaturationChartData_Label;
                saturationBelowThreshold2.LineStyle.Color = Color.FromArgb(6, 155, 10);
                // A second copy of the below-threshold data goes into group 1 with a fill color;
                // that group's chart type comes from the designer property bag.
                saturationBelowThreshold2.FillStyle.Color1 = Color.FromArgb(255, 224, 160);
                saturationBelowThreshold2.FillStyle.Color2 = Color.FromArgb(255, 224, 160);
                saturationBelowThreshold2.SymbolStyle.Shape = SymbolShapeEnum.None;
                this.SpO2Chart.ChartGroups[1].ChartData.SeriesList.Add(saturationBelowThreshold2);

                var desaturationEvents = new ChartDataSeries();
                // Events are drawn as 10-pixel thick segments with horizontal-line symbols on
                // their own chart, whose Y range is fixed below.
                desaturationEvents.PointData.CopyDataIn(this.ReportLogic.DesaturationEventChartData.ToArray());
                desaturationEvents.Label = Resources.SpO2ChartControl_DesaturationEventChartData_Label;
                desaturationEvents.LineStyle.Color = Color.FromArgb(255, 192, 0);
                desaturationEvents.LineStyle.Pattern = LinePatternEnum.Solid;
                desaturationEvents.LineStyle.Thickness = 10;
                desaturationEvents.SymbolStyle.Shape = SymbolShapeEnum.HorizontalLine;
                desaturationEvents.SymbolStyle.Color = Color.FromArgb(255, 192, 0);
                desaturationEvents.SymbolStyle.Size = 10;
                this.DesaturationChart.ChartGroups[0].ChartData.SeriesList.Add(desaturationEvents);

                // The legend strip lists one entry each for saturation, threshold and events by
                // adding those same series objects to its own group.
                this.LegendChart.ChartGroups[0].ChartData.SeriesList.Add(saturationAboveThreshold);
                this.LegendChart.ChartGroups[0].ChartData.SeriesList.Add(thresholdChartData);
                this.LegendChart.ChartGroups[0].ChartData.SeriesList.Add(desaturationEvents);

                // MinY includes the threshold series in group 0, so the axis always reaches down
                // to the threshold. For example, MinY 83 gives floor(82/10)*10 = 80, while the top
                // is fixed at 100 and the bottom never goes below 0.
                var min = Math.Max(10d * Math.Floor((this.SpO2Chart.ChartGroups[0].ChartData.MinY - 1d) / 10d), 0d);
                var max = 100d;
                var majorUnits = 10d;
                // Widens the step by 10 until there are at most 5 major intervals. For example,
                // min 40 gives a 60-wide range: a step of 10 would need 6 intervals, so the step
                // becomes 20 with 3.
                while ((max - min) / majorUnits > 5d)
                {
                    majorUnits += 10d;
                }

                // Both charts get the same X range, so AlignChartAxes only has to match their
                // pixel edges for the hours to line up.
                this.SpO2Chart.ChartArea.AxisX.Origin = 0;
                this.SpO2Chart.ChartArea.AxisX.Min = 0;
                this.SpO2Chart.ChartArea.AxisX.Max = Math.Max(8d, Math.Round(this.ReportLogic.Duration.TotalHours, 2));
                this.SpO2Chart.ChartArea.AxisX.UnitMajor = 1;

                this.DesaturationChart.ChartArea.AxisX.Origin = 0;
                this.DesaturationChart.ChartArea.AxisX.Min = 0;
                this.DesaturationChart.ChartArea.AxisX.Max = Math.Max(8d, Math.Round(this.ReportLogic.Duration.TotalHours, 2));
                this.DesaturationChart.ChartArea.AxisX.UnitMajor = 1;

                this.SpO2Chart.ChartArea.AxisY.Origin = min;
                this.SpO2Chart.ChartArea.AxisY.Min = min;
                this.SpO2Chart.ChartArea.AxisY.Max = max;
                this.SpO2Chart.ChartArea.AxisY.UnitMajor = majorUnits;
                this.SpO2Chart.ChartArea.AxisY.UnitMinor = this.SpO2Chart.ChartArea.AxisY.UnitMajor / 2;

                // AxisY2 gets the same scale as AxisY, so both sides of the chart show identical
                // saturation values.
                this.SpO2Chart.ChartArea.AxisY2.Origin = min;
                this.SpO2Chart.ChartArea.AxisY2.Min = min;
                this.SpO2Chart.ChartArea.AxisY2.Max = max;
                this.SpO2Chart.ChartArea.AxisY2.UnitMajor = majorUnits;
                this.SpO2Chart.ChartArea.AxisY2.UnitMinor = this.SpO2Chart.ChartArea.AxisY2.UnitMajor / 2;

                // The event band uses a fixed -1..1 range that does not depend on the data.
                this.DesaturationChart.ChartArea.AxisY.Origin = -1;
                this.DesaturationChart.ChartArea.AxisY.Min = -1;
                this.DesaturationChart.ChartArea.AxisY.Max = 1;
                this.DesaturationChart.ChartArea.AxisY.UnitMajor = 1;
                this.DesaturationChart.ChartArea.AxisY.UnitMinor = this.SpO2Chart.ChartArea.AxisY.UnitMajor / 2;
            }
        }

        private void SpO2ChartControl_Layout(object sender, LayoutEventArgs e)
        {
            if (sender == null)
            {
                throw new ArgumentNullException("sender");
            }

            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            // Whole control layout
            int controlWidth, controlHeight;
            // Sizes are taken from the client area, so borders are excluded.
            controlWidth = this.ClientRectangle.Width;
            controlHeight = this.ClientRectangle.Height;

            // Legend chart
            this.LegendChart.Location = new System.Drawing.Point(0, 0);
            this.LegendChart.Width = controlWidth;
            // The legend is a 12-pixel strip across the top.
            this.LegendChart.Height = 12;

            // SpO2 line chart
            this.SpO2Chart.Location = new System.Drawing.Point(0, 12);
            this.SpO2Chart.Width = controlWidth;
            // Starts just under the legend. With a 262-pixel-high client, the height is 262 - 12 -
            // 17 = 233, so the chart ends at y 245.
            this.SpO2Chart.Height = controlHeight - 12 - 17;

            // Desaturation events chart
            this.DesaturationChart.Location = new System.Drawing.Point(0, controlHeight - 38);
            // Placed 38 pixels above the bottom edge with a height of 53. With a 262-pixel client
            // it spans y 224 to 277, overlapping the lower part of SpO2Chart.
            this.DesaturationChart.Width = controlWidth;
            this.DesaturationChart.Height = 53;

            // Adjust ChartArea's size to match control size, because this property
            // doesn't work correctly otherwise ...
            this.SpO2Chart.ChartArea.Size = this.SpO2Chart.Size - new System.Drawing.Size(0, 10);
            // Each chart area is kept 10 pixels shorter than its chart.
            this.DesaturationChart.ChartArea.Size = this.DesaturationChart.Size - new System.Drawing.Size(0, 10);

            // ... margins must be reset as well.
            this.SpO2Chart.ChartArea.Margins.Left = 0;
            // Margins go back to zero on every layout pass because AlignChartAxes only adds to
            // them; without the reset, the padding would grow with each resize.
            this.SpO2Chart.ChartArea.Margins.Right = 0;
            this.DesaturationChart.ChartArea.Margins.Left = 0;
            this.DesaturationChart.ChartArea.Margins.Right = 0;

            // Runs last, because alignment depends on the sizes and margins set just above.
            this.AlignChartAxes();
        }

        private void AlignChartAxes()
        {
            // SpO2Chart is passed as chart1 and the event chart as chart2.
            AlignChartAxes(this.SpO2Chart, this.DesaturationChart);
        }

        private static void AlignChartAxes(C1Chart chart1, C1Chart chart2)
        {
            if (chart1 == null)
            {
                throw new ArgumentNullException("chart1");
            }

            if (chart2 == null)
            {
                throw new ArgumentNullException("chart2");
            }

            // Each chart is rendered to an image that is disposed at once; the call matters only
            // for its effect on the chart before GetAxisRect is read below.
            using (var img1 = chart1.GetImage())
            using (var img2 = chart2.GetImage())
            {
                // Ignore img1 and img2 ...
            }

            var chart1Axis = chart1.ChartArea.AxisX.GetAxisRect();
            var chart2Axis = chart2.ChartArea.AxisX.GetAxisRect();

            // A coordinate of -1 is taken to mean an axis rectangle is not available, and in that
            // case no margin is changed.
            if (chart1Axis.X != -1 &&
                chart1Axis.Y != -1 &&
                chart2Axis.X != -1 &&
                chart2Axis.Y != -1)
            {
                // Pads whichever chart's axis starts further left. For example, Left 40 against 25
                // adds 15 to chart2's left margin, while 20 against 30 gives -10 and adds 10 to
                // chart1's.
                var left = chart1Axis.Left - chart2Axis.Left;
                if (left > 0)
                {
                    chart2.ChartArea.Margins.Left += left;
                }
                else
                {
                    chart1.ChartArea.Margins.Left -= left; // "Left" is negative, so this actually sums!
                }

                // Pads whichever chart's axis ends further right. For example, Right 500 against
                // 480 adds 20 to chart1's right margin, and a negative difference grows chart2's
                // margin instead.
                var right = chart1Axis.Right - chart2Axis.Right;
                if (right > 0)
                {
                    chart1.ChartArea.Margins.Right += right;
                }
                else
                {
                    chart2.ChartArea.Margins.Right -= right; // "Right" is negative, so this actually sums!
                }
            }
        }
    }
}

/*
 * Draws a single pulse line chart from a PulseReportLogic. Setting ReportLogic raises
 * ReportLogicChanged, and the constructor wires that event to a handler which clears the series,
 * copies in PulseChartData and rescales both axes. Setting ReportLogic to null just leaves the
 * chart empty. The X axis is in hours and spans at least eight; the Y axis snaps to multiples of
 * five around the data.
 */
using C1.Win.C1Chart;
using CalveLin.ActiveReports.Therapy.Properties;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalveLin.ActiveReports.Therapy.OximetryDetails
{
    internal partial class PulseChartControl : UserControl
    {
        private PulseReportLogic m_reportLogic;

        public PulseChartControl()
        {
            // Creates Chart, which the change handler reads, so this must run before the handler
            // can fire.
            this.InitializeComponent();

            this.ReportLogicChanged += this.PulseChartControl_ReportLogicChanged;
        }

        public event EventHandler ReportLogicChanged;

        public PulseReportLogic ReportLogic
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

        private void PulseChartControl_ReportLogicChanged(object sender, EventArgs e)
        {
            if (sender == null)
            {
                throw new ArgumentNullException("sender");
            }

            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            // Old series are removed on every assignment, so setting ReportLogic repeatedly does
            // not stack lines.
            this.Chart.ChartGroups[0].ChartData.SeriesList.Clear();

            if (this.ReportLogic != null)
            {
                // NaN is treated as a hole, so the NaN points that PulseChartData holds at wavelet
                // edges and artifacts break the line into segments instead of being drawn.
                this.Chart.ChartGroups[0].ChartData.Hole = double.NaN;

                var saturationChartData = new ChartDataSeries();
                saturationChartData.PointData.CopyDataIn(this.ReportLogic.PulseChartData.ToArray());
                saturationChartData.SymbolStyle.Shape = SymbolShapeEnum.None;
                saturationChartData.LineStyle.Color = Color.FromArgb(13, 8, 233);
                this.Chart.ChartGroups[0].ChartData.SeriesList.Add(saturationChartData);

                // Pads the data by one and snaps outward to multiples of five, with min clamped at
                // 0. For example, MinY 62 and MaxY 118 give min 60 and max 120.
                var min = Math.Max(5d * Math.Floor((this.Chart.ChartGroups[0].ChartData.MinY - 1d) / 5d), 0d);
                var max = 5d * Math.Ceiling((this.Chart.ChartGroups[0].ChartData.MaxY + 1d) / 5d);
                var majorUnits = 5d;
                // Widens the tick step by 5 until there are at most 10 major intervals. A 60..120
                // range needs 12 steps of 5, so the step becomes 10 and gives 6 intervals.
                while ((max - min) / majorUnits > 10d)
                {
                    majorUnits += 5d;
                }

                this.Chart.ChartArea.AxisX.Origin = 0;
                this.Chart.ChartArea.AxisX.Min = 0;
                // Hours relative to the start, rounded to two decimals with a floor of 8. For
                // example, 9.456 h gives 9.46 and 5 h gives 8.
                this.Chart.ChartArea.AxisX.Max = Math.Max(8d, Math.Round(this.ReportLogic.Duration.TotalHours, 2));
                this.Chart.ChartArea.AxisX.UnitMajor = 1;

                this.Chart.ChartArea.AxisY.Origin = min;
                this.Chart.ChartArea.AxisY.Min = min;
                this.Chart.ChartArea.AxisY.Max = max;
                this.Chart.ChartArea.AxisY.UnitMajor = majorUnits;
                this.Chart.ChartArea.AxisY.UnitMinor = this.Chart.ChartArea.AxisY.UnitMajor / 2;
            }
        }

        private void Chart_Layout(object sender, LayoutEventArgs e)
        {
            // Adjust ChartArea's size to match control size
            this.Chart.ChartArea.Size = this.Chart.Size;
        }
    }
}

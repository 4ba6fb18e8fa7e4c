/*
 * Renders a peak-flow chart section. When the report starts, it takes the hosted C1Chart, puts the
 * logic object's average peak flow in the text box, fills chart group 0 with the logic's series
 * and then sets up the axes and legend. The order matters: FormatChart sizes the Y axis from the
 * data already loaded into group 0, so it must run after PopulateChart. ComponentHeight exposes
 * the detail section's height to the code that lays out the parent report.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1Chart;
using GrapeCity.ActiveReports;

using CalveLin.ActiveReports.Common.Workarounds;
using CalveLin.TherapyDataContainers.Base;

namespace CalveLin.ActiveReports.Therapy.BiPAPautoSVDetails
{
    internal partial class PeakFlowReport : SectionReport, IComponentHeight
    {
        /// <summary>
        /// Builds the designer layout, then replaces the designer's fixed background colour on
        /// shape2 with the shared purple from the palette.
        /// </summary>
        private PeakFlowReport()
        {
            InitializeComponent();
            shape2.BackColor = TemplatedTherapyDataReport.Palette.Purple;
        }

        /// <summary>
        /// The logic object supplies the average, the series and the total duration, and it is read
        /// only when ReportStart fires.
        /// </summary>
        public PeakFlowReport(PeakFlowReportLogic logic)
            : this()
        {
            this.reportLogic = logic;
        }

        public float ComponentHeight
        {
            get
            {
                // This is the height set in the designer (1.8 inches), not a measured rendered
                // height.
                return this.detail.Height;
            }
        }

        /// <param name="sender"> Event argument, unused. </param>
        /// <param name="e"> Event argument, unused. </param>
        /// <remarks>
        /// ActiveReports requires this signature, and this is directly used as an event handler.
        /// </remarks>
        private void PeakFlowReport_ReportStart(object sender, EventArgs e)
        {
            // The chart instance is reached through the custom control when the report starts, so
            // chart is null before this event.
            this.chart = (C1Chart)this.ctGraph.Control;
            this.txtAvgPeakFlow.Value = this.reportLogic.AvgPeakFlow;
            this.PopulateChart();
            this.FormatChart();
        }

        private void FormatChart()
        {
            this.chart.AutoScaleMode = AutoScaleMode.None;
            this.chart.BackColor = Color.White;
            this.chart.BorderStyle = BorderStyle.None;
            this.chart.Font = new Font("Verdana", 7f, FontStyle.Regular);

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

            ChartAxis axis = this.chart.ChartArea.AxisX;
            axis.AnnoFormat = FormatEnum.General;
            axis.Min = 0;
            axis.AnnotationRotation = 0;
            // The X axis is in hours and shows at least 8. Longer durations are rounded up, so 9.2
            // hours gives a maximum of 10.
            axis.Max = this.reportLogic.TotalDuration.TotalHours > 8 ? Math.Ceiling(this.reportLogic.TotalDuration.TotalHours) : 8;
            axis.AutoMajor = false;
            axis.UnitMajor = 1;
            // This truncates, while Max above rounds up. If there are more than 24 one-hour steps,
            // the step becomes totalHours / 24 in integer division, plus 1 if there is a
            // remainder. For 61 hours: 61 / 24 = 2, and 61 % 2 = 1, so the step is 3.
            int totalHours = (int)this.reportLogic.TotalDuration.TotalHours;
            if (totalHours / axis.UnitMajor > 24)
            {
                axis.UnitMajor = totalHours / 24;
                if (totalHours % axis.UnitMajor > 0)
                {
                    axis.UnitMajor = axis.UnitMajor + 1;
                }
            }
            axis.AutoMax = false;
            axis.AutoMin = false;
            axis.AutoMinor = false;
            axis.AutoOrigin = false;
            axis.Compass = CompassEnum.West;
            axis.GridMajor.Pattern = LinePatternEnum.Dot;
            axis.GridMajor.Visible = true;
            axis.TickMinor = TickMarksEnum.None;
            axis.GridMinor.Visible = false;
            axis.Thickness = 1;
            axis.Visible = true;

            // Adds 50 units of headroom above the highest data value, with a floor of 100. A MaxY
            // of 73.4 gives 123, and a MaxY of 20 gives 100.
            int maxY = ((int)this.chart.ChartGroups.Group0.ChartData.MaxY + 50 < 100) ? 100 : (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 50;

            axis = this.chart.ChartArea.AxisY;
            axis.AutoMajor = false;
            axis.UnitMajor = 10;
            // A step of 10 is kept only when the range has at most 5 steps. Otherwise maxY / 5 is
            // worked out in integers and raised by 1 if there is a remainder. For 123: 24 with
            // remainder 3, so the step is 25 and the minor step is 12.5. For 100 the step is 20.
            if (maxY / axis.UnitMajor > 5)
            {
                axis.UnitMajor = maxY / 5;

                if (maxY % axis.UnitMajor > 0)
                {
                    axis.UnitMajor = axis.UnitMajor + 1;
                }
            }
            axis.AnnoFormat = FormatEnum.General;
            axis.AnnoMethod = AnnotationMethodEnum.Values;
            axis.AnnotationRotation = 0;
            axis.AutoOrigin = false;
            axis.UnitMinor = axis.UnitMajor / 2;
            axis.AutoMax = false;
            axis.Max = maxY;
            axis.AutoMin = false;
            axis.Min = 0;
            axis.AutoMinor = false;
            axis.AutoOrigin = false;
            axis.Compass = CompassEnum.NorthWest;
            axis.GridMajor.Pattern = LinePatternEnum.Dot;

            axis.GridMinor.Visible = false;
            axis.Text = "";
            axis.Thickness = 1;
            axis.TickLabels = TickLabelsEnum.NextToAxis;
            axis.TickMajor = TickMarksEnum.Outside;
            axis.TickMinor = TickMarksEnum.Outside;
            axis.Visible = true;

            // The secondary axis is hidden and fixed to 0–25. PopulateChart adds series only to
            // group 0.
            axis = this.chart.ChartArea.AxisY2;
            axis.Visible = false;
            axis.TickMinor = TickMarksEnum.None;
            axis.TickMajor = TickMarksEnum.None;
            axis.Max = 25;
            axis.Min = 0;
            axis.AutoMajor = false;
            axis.AutoMin = false;
            axis.AutoMax = false;
            axis.AutoMinor = false;
            axis.AnnoMethod = AnnotationMethodEnum.ValueLabels;

            ChartLegend legend = this.chart.Legend;
            legend.Compass = CompassEnum.NorthWest;
            legend.Orientation = LegendOrientationEnum.East;
            legend.Location = new Point(35, -8);
            legend.Visible = true;
        }

        private void PopulateChart()
        {
            // Clearing both groups first means the chart holds only the series added below.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // If ChartData is null, no series are added and the chart is left empty.
            if (this.reportLogic.ChartData != null)
            {
                foreach (PeakFlow pf in this.reportLogic.ChartData.Keys)
                {
                    ChartDataSeries series = this.reportLogic.ChartData[pf];
                    switch (pf)
                    {
                        case PeakFlow.PFlow:
                            {
                                // A one-point series cannot draw a line, so it is shown as a red
                                // cross symbol. Longer series are drawn as a thin red line with no
                                // symbols.
                                if (series.Length == 1)
                                {
                                    series.SymbolStyle.Color = Color.Red;
                                    series.SymbolStyle.Shape = SymbolShapeEnum.Cross;
                                    series.LineStyle.Color = Color.Red;
                                }
                                else
                                {
                                    series.LineStyle.Color = Color.Red;
                                    series.LineStyle.Thickness = 1;
                                    series.SymbolStyle.Shape = SymbolShapeEnum.None;
                                }
                                series.Label = "TidalVolume";
                            }
                            break;

                        // Any other key is still plotted, in gray with the "UnKnown" label.
                        default:
                            {
                                series.LineStyle.Color = Color.Gray;
                                series.Label = "UnKnown";
                            }

                            break;
                    }

                    series.LineStyle.Pattern = LinePatternEnum.Solid;
                    series.LegendEntry = false;
                    series.Display = SeriesDisplayEnum.Show;
                    // Marks -1 as the hole value, so points with that value are left out of the
                    // plot. It is set again on each pass, always with the same value.
                    this.chart.ChartGroups.Group0.ChartData.SetHole(-1f);

                    this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                }
            }
        }

        #region Instance Data

        /// <summary>
        /// This is set by the public constructor and read during ReportStart.
        /// </summary>
        PeakFlowReportLogic reportLogic = null;
        /// <summary>
        /// This holds the hosted chart once ReportStart has run. PopulateChart and FormatChart both
        /// use it.
        /// </summary>
        C1Chart chart = null;
        #endregion
    }
}

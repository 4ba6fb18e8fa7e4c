/*
 * Builds one landscape page of a section report: a bordered band holding a start-time label on the
 * left and a chart on the right, separated by a vertical line. The page gets its data from a
 * WaveformReportPageLogic passed to the public constructor. When the report starts, the handler
 * takes the chart instance out of the custom-control host, writes StartTime into the label, calls
 * PopulateChart to sort the logic's ChartData series into the two chart groups and attach event
 * labels, and then calls FormatChart to fix axis ranges, grids and value labels. Dispose passes
 * the chart host to a shared cleanup helper before the base report is disposed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Chart;
using DDCssLib;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using CalveLin.ActiveReports.Common.Workarounds;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.ActiveReports.Therapy.Properties;
using CalveLin.TherapyDataContainers.Base;

namespace CalveLin.ActiveReports.Therapy.WaveformReport {
    /// <summary>
    /// This class is used to create one page of the Waveform overlay report
    /// </summary>
    internal class WaveformReportPage : SectionReport {

        #region Private Attributes

        /// <summary>
        /// Reference to the logic object for the waveform report page
        /// </summary>
        private WaveformReportPageLogic reportLogic;

        /// <summary>
        /// An instance of chart to be added in this report
        /// </summary>
        private C1Chart chart;
        /// <summary>
        /// The report's only section; InitializeComponent adds all four page controls to it and
        /// adds it to Sections.
        /// </summary>
        private Detail detail;
        /// <summary>
        /// Dispose calls Dispose on this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// Host whose Type is set to C1Chart in InitializeComponent; at report start its Control
        /// property is cast to C1Chart and stored in the chart field, so that cast depends on the
        /// Type setting staying in place.
        /// </summary>
        private CustomControl ctGraph;
        /// <summary>
        /// Rounded frame at 0,0 that is 10.4375 in wide and 0.7 in tall, drawn around the whole
        /// band.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        /// <summary>
        /// Vertical divider at x = 0.9375 in. It sits between the time label, which ends at 0.0625
        /// + 0.8125 = 0.875 in, and the chart host, which starts at 1 in.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Line line1;
        /// <summary>
        /// Text comes from reportLogic.StartTime in the ReportStart handler, so each page shows the
        /// start time its logic object supplies.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTime;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor to create a report
        /// </summary>
        private WaveformReportPage() {
            // Creates the controls and hooks ReportStart. The public constructor chains here first
            // and only then stores reportLogic, so the logic is in place before the report is run.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor to create a report
        /// </summary>
        public WaveformReportPage(WaveformReportPageLogic logic)
            : this() {
            // Create a local report logic object
            this.reportLogic = logic;
        }

        #endregion

        #region Events

        /// <summary>
        /// This event is used to format, populate the chart and set the label
        /// for each report page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WaveformReportPage_ReportStart(object sender, System.EventArgs e) {
            // Get instance of chart
            this.chart = (C1Chart)this.ctGraph.Control;

            // Set StartTime on page
            this.lblTime.Text = this.reportLogic.StartTime;

            // Populate the chart with data
            this.PopulateChart();

            // Format the chart
            this.FormatChart();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// This method initializes the formatting for the chart
        /// </summary>
        private void FormatChart() {
            // Graph Title
            this.chart.AutoScaleMode = AutoScaleMode.Font;
            // Removes the border, header, footer and chart-area margins so the plot uses the full
            // 9.39 x 0.6 in host area.
            this.chart.BackColor = Color.White;
            this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chart.Font = new Font("Verdana", 7, FontStyle.Regular);
            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            // Fow Data Group
            this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.Step;
            // Group 0 draws steps, where each value is held flat until the next point.
            // PopulateChart places the Flow and Pulse series here.
            this.chart.ChartGroups.Group0.Name = "FlowData";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;

            // Pressure Data Group
            this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            // Group 1 is an XY plot. PopulateChart places the pressure series (IPAP, EPAP, CPAP)
            // and every event-type series here, and the event labels refer to this group by
            // GroupIndex 1.
            this.chart.ChartGroups.Group1.Name = "PressureData";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = true;

            // X axis line
            this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.NoFormat;
            this.chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
            this.chart.ChartArea.AxisX.AnnotationRotation = 0;
            // Fixed X range of 0 to 1800 with a major unit of 300 gives six dashed grid intervals,
            // since 1800 / 300 = 6. All series on the page are plotted against this same span.
            this.chart.ChartArea.AxisX.Max = 1800;
            this.chart.ChartArea.AxisX.Min = 0;
            this.chart.ChartArea.AxisX.Origin = 0;

            // The Auto flags are turned off so the chart keeps the fixed Min, Max, Origin and
            // major unit instead of deriving them from the data.
            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.UnitMajor = 300;
            this.chart.ChartArea.AxisX.AutoMax = false;
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.AutoMinor = false;
            this.chart.ChartArea.AxisX.AutoOrigin = false;

            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dash;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            // With tick labels turned off, the X axis shows only outside major ticks and dashed
            // grid lines and prints no numbers.
            this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.None;
            this.chart.ChartArea.AxisX.TickMajor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.Visible = true;

            // Y axis line
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            this.chart.ChartArea.AxisY.Origin = 0;

            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.AutoMax = false;
            // The left axis is fixed to 0 to 100. With AnnoMethod set to ValueLabels, only the
            // labels added below are printed as annotations.
            this.chart.ChartArea.AxisY.Max = 100;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;
            // The DeviceDataSource chooses which resource pair labels the top (100) and bottom (0)
            // of the left axis. M20_40 uses the _80 strings, and every other source uses the plain
            // ones.
            if (this.reportLogic.DeviceDataSource == DeviceDataSource.M20_40) {
                // Limits for 20 series and system one 40 series
                this.chart.ChartArea.AxisY.ValueLabels.Add(100, Resources.WaveReportGraph_Max_80);
                this.chart.ChartArea.AxisY.ValueLabels.Add(0, Resources.WaveReportGraph_Min_80);
            }
            else {
                // Other models
                this.chart.ChartArea.AxisY.ValueLabels.Add(100, Resources.WaveReportGraph_Max);
                this.chart.ChartArea.AxisY.ValueLabels.Add(0, Resources.WaveReportGraph_Min);
            }

            // The middle label at 50 is shared by all device sources and is added after the
            // device-specific top and bottom labels.
            this.chart.ChartArea.AxisY.ValueLabels.Add(50, Resources.WaveReportGraph_0);

            this.chart.ChartArea.AxisY.AutoMinor = false;
            this.chart.ChartArea.AxisY.AutoOrigin = false;

            this.chart.ChartArea.AxisY.Compass = CompassEnum.West;
            // The left axis grid uses a dash-dot pattern, while the X axis and right axis grids
            // use dash, so the horizontal lines can be told apart.
            this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.DashDot;
            this.chart.ChartArea.AxisY.GridMajor.Visible = true;
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY.Text = "";
            this.chart.ChartArea.AxisY.Thickness = 1;
            // The Values setting makes the three value labels visible. Major ticks are off and
            // minor ticks point outside.
            this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.Values;
            this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.None;
            this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.UnitMajor = 20;
            this.chart.ChartArea.AxisY.Visible = true;
            this.chart.ChartArea.AxisY.Font = new Font("Courier New", (float)7.5, FontStyle.Regular);

            // Second axis line
            this.chart.ChartArea.AxisY2.AnnoFormat = FormatEnum.NoFormat;
            this.chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY2.AnnotationRotation = 0;

            this.chart.ChartArea.AxisY2.AutoMajor = false;
            this.chart.ChartArea.AxisY2.AutoMax = false;
            // The right axis uses the same 0 to 100 range as the left axis, so one data coordinate
            // is at the same height on both axes.
            this.chart.ChartArea.AxisY2.Max = 100;
            this.chart.ChartArea.AxisY2.AutoMin = false;
            this.chart.ChartArea.AxisY2.Min = 0;
            // Each right-axis label is built by string.Format from a resource format string with
            // UnitOfPressure as its argument. The labels are placed at 100, 52.3 and 0 on the 0 to
            // 100 scale.
            this.chart.ChartArea.AxisY2.ValueLabels.Add(
                100,
                string.Format(CalveLin.ActiveReports.Therapy.Properties.Resources.WavePressure_5, this.reportLogic.UnitOfPressure));
            this.chart.ChartArea.AxisY2.ValueLabels.Add(
                52.3,
                string.Format(CalveLin.ActiveReports.Therapy.Properties.Resources.WavePressure_3, this.reportLogic.UnitOfPressure));
            this.chart.ChartArea.AxisY2.ValueLabels.Add(
                0,
                string.Format(CalveLin.ActiveReports.Therapy.Properties.Resources.WavePressure_0, this.reportLogic.UnitOfPressure));

            this.chart.ChartArea.AxisY2.AutoMinor = false;
            this.chart.ChartArea.AxisY2.AutoOrigin = false;
            this.chart.ChartArea.AxisY2.Origin = 0;

            this.chart.ChartArea.AxisY2.Compass = CompassEnum.East;
            this.chart.ChartArea.AxisY2.GridMajor.Pattern = LinePatternEnum.Dash;
            // The major unit is 10 and the minor unit is 5, but TickMinor is None below, so only
            // the major ticks and dashed grid lines appear.
            this.chart.ChartArea.AxisY2.UnitMajor = 10;
            this.chart.ChartArea.AxisY2.UnitMinor = 5;
            this.chart.ChartArea.AxisY2.GridMajor.Visible = true;
            this.chart.ChartArea.AxisY2.GridMinor.Visible = false;
            // The axis title is the pressure unit text, rotated 270 degrees and centred so it runs
            // vertically along the east edge.
            this.chart.ChartArea.AxisY2.Text = this.reportLogic.UnitOfPressure;
            this.chart.ChartArea.AxisY2.Rotation = RotationEnum.Rotate270;
            this.chart.ChartArea.AxisY2.Alignment = StringAlignment.Center;
            this.chart.ChartArea.AxisY2.Thickness = 1;
            this.chart.ChartArea.AxisY2.TickLabels = TickLabelsEnum.Values;
            this.chart.ChartArea.AxisY2.TickMajor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY2.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisY2.Visible = true;
            this.chart.ChartArea.AxisY2.Font = new Font("Courier New", (float)7.5, FontStyle.Regular);

            // The legend sits on the west side in vertical orientation, shifted by Location (35,
            // -8) from its default position.
            this.chart.Legend.Compass = CompassEnum.West;
            this.chart.Legend.Orientation = LegendOrientationEnum.Vertical;
            this.chart.Legend.Location = new Point(35, -8);
            this.chart.Legend.Visible = true;
        }

        /// <summary>
        /// This method populates the chart with data
        /// </summary>
        private void PopulateChart() {
            // clear the series completely before repopulating them
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            // Both groups are emptied before new series are added, so a second run on the same
            // chart does not stack series from an earlier pass on top of the new ones.
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
            // Setting the hole value to -1 makes data points equal to -1 count as gaps, so they
            // are not plotted.
            this.chart.ChartGroups.Group0.ChartData.Hole = -1;
            this.chart.ChartGroups.Group1.ChartData.Hole = -1;

            // If the ChartData is not null, proceed to populate the chart
            if (this.reportLogic.ChartData != null) {
                // Holds the position returned by the last SeriesList.Add. The label blocks use it
                // as SeriesIndex so labels attach to the series that was just added. For example,
                // if group 1 already holds two series, the next Add returns 2, and that series'
                // labels point at series 2.
                int index = 0;

                // add every series in the dictionary...
                foreach (WaveformType series in this.reportLogic.ChartData.Keys) {
                    // ... to it's respective group
                    List<ChartDataSeries> dataSeries = this.reportLogic.ChartData[series];

                    // if we have any data points for this series add them ...
                    for (int i = 0; i < dataSeries.Count; ++i) {

                        // format each ChartDataSeries and Label object
                        switch (series) {
                        // A Flow series with a single point is drawn as a SteelBlue triangle
                        // marker on a green line. A longer series is drawn as a plain solid
                        // SteelBlue line with no markers. Both go into the step group 0.
                        case WaveformType.Flow:
                            if (dataSeries[i].Length == 1) {
                                dataSeries[i].SymbolStyle.Color = Color.SteelBlue;
                                dataSeries[i].SymbolStyle.Shape = SymbolShapeEnum.TriangleN;
                                dataSeries[i].LineStyle.Color = Color.Green;
                                dataSeries[i].LineStyle.Pattern = LinePatternEnum.Solid;
                            }
                            else {
                                dataSeries[i].LineStyle.Color = Color.SteelBlue;
                                dataSeries[i].LineStyle.Thickness = 1;
                                dataSeries[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                dataSeries[i].LineStyle.Pattern = LinePatternEnum.Solid;
                            }

                            this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(dataSeries[i]);
                            break;
                        // IPAP, EPAP and CPAP are drawn the same way apart from line colour (red,
                        // dark blue, red): a solid line of thickness 1 with black square markers
                        // of size 3, in pressure group 1.
                        case WaveformType.IPAP:
                            dataSeries[i].LineStyle.Color = Color.Red;
                            dataSeries[i].LineStyle.Thickness = 1;
                            dataSeries[i].LineStyle.Pattern = LinePatternEnum.Solid;
                            dataSeries[i].SymbolStyle.Shape = SymbolShapeEnum.Square;
                            dataSeries[i].SymbolStyle.Color = Color.Black;
                            dataSeries[i].SymbolStyle.Size = 3;
                            this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(dataSeries[i]);
                            break;
                        case WaveformType.EPAP:
                            dataSeries[i].LineStyle.Color = Color.DarkBlue;
                            dataSeries[i].LineStyle.Thickness = 1;
                            dataSeries[i].SymbolStyle.Shape = SymbolShapeEnum.Square;
                            dataSeries[i].SymbolStyle.Size = 3;
                            dataSeries[i].SymbolStyle.Color = Color.Black;
                            dataSeries[i].LineStyle.Pattern = LinePatternEnum.Solid;
                            this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(dataSeries[i]);
                            break;
                        case WaveformType.CPAP:
                            dataSeries[i].LineStyle.Color = Color.Red;
                            dataSeries[i].LineStyle.Thickness = 1;
                            dataSeries[i].SymbolStyle.Shape = SymbolShapeEnum.Square;
                            dataSeries[i].SymbolStyle.Color = Color.Black;
                            dataSeries[i].SymbolStyle.Size = 3;
                            dataSeries[i].LineStyle.Pattern = LinePatternEnum.Solid;
                            this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(dataSeries[i]);
                            break;
                        // Pulse series go into the step group 0 with the Flow data, not the
                        // pressure group, and use red five-point stars of size 6.
                        case WaveformType.Pulse:
                            dataSeries[i].SymbolStyle.Color = Color.Red;
                            dataSeries[i].SymbolStyle.Shape = SymbolShapeEnum.Star5;
                            dataSeries[i].SymbolStyle.Size = 6;
                            dataSeries[i].LineStyle.Pattern = LinePatternEnum.DashDot;
                            index = this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(dataSeries[i]);
                            break;
                        // The CA series is drawn with tiny triangle markers of size 1 and added to
                        // group 1. The returned index is kept so the labels below can point at
                        // this series.
                        case WaveformType.CA:
                            dataSeries[i].SymbolStyle.Color = Color.DarkSalmon;
                            dataSeries[i].SymbolStyle.Shape = SymbolShapeEnum.TriangleN;
                            dataSeries[i].SymbolStyle.Size = 1;
                            dataSeries[i].LineStyle.Pattern = LinePatternEnum.DashDot;
                            index = this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(dataSeries[i]);

                            // Check for LabelInfo
                            List<int> labelIndexes = new List<int>();
                            // LabelInfo maps a type to point indexes inside its series. If CA has
                            // no entry, TryGetValue returns false and no labels are created. This
                            // block runs once for each CA series, so the same index list is
                            // applied to every CA series added.
                            if (this.reportLogic.LabelInfo.TryGetValue(WaveformType.CA, out labelIndexes)) {
                                // add to chart window
                                for (int j = 0; j < labelIndexes.Count; ++j) {
                                    // create the CA labels to be added to the chart
                                    C1.Win.C1Chart.Label label = this.chart.ChartLabels.LabelsCollection.AddNewLabel();
                                    // DataIndex attachment ties the label to a point by group,
                                    // series and point index. GroupIndex 1 must match the group
                                    // the series was added to, or the label lands on the wrong
                                    // series. North places the text above the point, and Connected
                                    // false draws no connector line.
                                    label.AttachMethod = AttachMethodEnum.DataIndex;
                                    label.AttachMethodData.GroupIndex = 1;
                                    label.AttachMethodData.SeriesIndex = index;
                                    label.AttachMethodData.PointIndex = labelIndexes[j];
                                    label.Compass = LabelCompassEnum.North;
                                    label.Connected = false;
                                    label.Style.Font = new Font("Tahoma", 5);
                                    label.Visible = true;
                                    label.Text = Resources.FlagsReportGraph_CA;
                                }
                            }
                            break;
                        // OA follows the same pattern as CA, using DarkGreen markers and the
                        // FlagsReportGraph_OA text for labels at the indexes LabelInfo holds for
                        // OA.
                        case WaveformType.OA:
                            dataSeries[i].SymbolStyle.Color = Color.DarkGreen;
                            dataSeries[i].SymbolStyle.Shape = SymbolShapeEnum.TriangleN;
                            dataSeries[i].SymbolStyle.Size = 1;
                            dataSeries[i].LineStyle.Pattern = LinePatternEnum.DashDot;
                            index = this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(dataSeries[i]);

                            // Check for LabelInfo
                            List<int> labelIndexes2 = new List<int>();
                            if (this.reportLogic.LabelInfo.TryGetValue(WaveformType.OA, out labelIndexes2)) {
                                // add to chart window
                                for (int j = 0; j < labelIndexes2.Count; ++j) {
                                    // create the OA labels to be added to the chart
                                    C1.Win.C1Chart.Label label = this.chart.ChartLabels.LabelsCollection.AddNewLabel();
                                    label.AttachMethod = AttachMethodEnum.DataIndex;
                                    // GroupIndex 1 matches the group 1 Add a few lines above, and
                                    // SeriesIndex is the value that Add returned.
                                    label.AttachMethodData.GroupIndex = 1;
                                    label.AttachMethodData.SeriesIndex = index;
                                    label.AttachMethodData.PointIndex = labelIndexes2[j];
                                    label.Compass = LabelCompassEnum.North;
                                    label.Connected = false;
                                    label.Style.Font = new Font("Tahoma", 5);
                                    label.Visible = true;
                                    label.Text = Resources.FlagsReportGraph_OA;
                                }
                            }
                            break;
                        // H follows the same pattern, using DarkBlue markers and the
                        // FlagsReportGraph_H text for labels at LabelInfo's H indexes.
                        case WaveformType.H:
                            dataSeries[i].SymbolStyle.Color = Color.DarkBlue;
                            dataSeries[i].SymbolStyle.Shape = SymbolShapeEnum.TriangleN;
                            dataSeries[i].SymbolStyle.Size = 1;
                            dataSeries[i].LineStyle.Pattern = LinePatternEnum.DashDot;
                            index = this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(dataSeries[i]);

                            // Check for LabelInfo
                            List<int> labelIndexes3 = new List<int>();
                            if (this.reportLogic.LabelInfo.TryGetValue(WaveformType.H, out labelIndexes3)) {
                                // add to chart window
                                for (int j = 0; j < labelIndexes3.Count; ++j) {
                                    // create the H labels to be added to the chart
                                    C1.Win.C1Chart.Label label = this.chart.ChartLabels.LabelsCollection.AddNewLabel();
                                    label.AttachMethod = AttachMethodEnum.DataIndex;
                                    label.AttachMethodData.GroupIndex = 1;
                                    label.AttachMethodData.SeriesIndex = index;
                                    label.AttachMethodData.PointIndex = labelIndexes3[j];
                                    label.Compass = LabelCompassEnum.North;
                                    label.Connected = false;
                                    label.Style.Font = new Font("Tahoma", 5);
                                    label.Visible = true;
                                    label.Text = Resources.FlagsReportGraph_H;
                                }
                            }
                            break;
                        // FL follows the same pattern, using DeepPink markers and the
                        // FlagsReportGraph_FL text for labels at LabelInfo's FL indexes.
                        case WaveformType.FL:
                            dataSeries[i].SymbolStyle.Color = Color.DeepPink;
                            dataSeries[i].SymbolStyle.Shape = SymbolShapeEnum.TriangleN;
                            dataSeries[i].SymbolStyle.Size = 1;
                            dataSeries[i].LineStyle.Pattern = LinePatternEnum.DashDot;
                            index = this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(dataSeries[i]);

                            // Check for LabelInfo
                            List<int> labelIndexes4 = new List<int>();
                            if (this.reportLogic.LabelInfo.TryGetValue(WaveformType.FL, out labelIndexes4)) {
                                // add to chart window
                                for (int j = 0; j < labelIndexes4.Count; ++j) {
                                    // create the FL labels to be added to the chart
                                    C1.Win.C1Chart.Label label = this.chart.ChartLabels.LabelsCollection.AddNewLabel();
                                    label.AttachMethod = AttachMethodEnum.DataIndex;
                                    label.AttachMethodData.GroupIndex = 1;
                                    label.AttachMethodData.SeriesIndex = index;
                                    label.AttachMethodData.PointIndex = labelIndexes4[j];
                                    label.Compass = LabelCompassEnum.North;
                                    label.Connected = false;
                                    label.Style.Font = new Font("Tahoma", 5);
                                    label.Visible = true;
                                    label.Text = Resources.FlagsReportGraph_FL;
                                }
                            }
                            break;
                        // VS follows the same pattern, using Yellow markers and the
                        // FlagsReportGraph_VS text for labels at LabelInfo's VS indexes.
                        case WaveformType.VS:
                            dataSeries[i].SymbolStyle.Color = Color.Yellow;
                            dataSeries[i].SymbolStyle.Shape = SymbolShapeEnum.TriangleN;
                            dataSeries[i].SymbolStyle.Size = 1;
                            dataSeries[i].LineStyle.Pattern = LinePatternEnum.DashDot;
                            index = this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(dataSeries[i]);

                            // Check for LabelInfo
                            List<int> labelIndexes5 = new List<int>();
                            if (this.reportLogic.LabelInfo.TryGetValue(WaveformType.VS, out labelIndexes5)) {
                                // add to chart window
                                for (int j = 0; j < labelIndexes5.Count; ++j) {
                                    // create the VS labels to be added to the chart
                                    C1.Win.C1Chart.Label label = this.chart.ChartLabels.LabelsCollection.AddNewLabel();
                                    label.AttachMethod = AttachMethodEnum.DataIndex;
                                    label.AttachMethodData.GroupIndex = 1;
                                    label.AttachMethodData.SeriesIndex = index;
                                    label.AttachMethodData.PointIndex = labelIndexes5[j];
                                    label.Compass = LabelCompassEnum.North;
                                    label.Connected = false;
                                    label.Style.Font = new Font("Tahoma", 5);
                                    label.Visible = true;
                                    label.Text = Resources.FlagsReportGraph_VS;
                                }
                            }
                            break;
                        // RE follows the same pattern, using Orange markers and the
                        // FlagsReportGraph_RE text for labels at LabelInfo's RE indexes.
                        case WaveformType.RE:
                            dataSeries[i].SymbolStyle.Color = Color.Orange;
                            dataSeries[i].SymbolStyle.Shape = SymbolShapeEnum.TriangleN;
                            dataSeries[i].SymbolStyle.Size = 1;
                            dataSeries[i].LineStyle.Pattern = LinePatternEnum.DashDot;
                            index = this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(dataSeries[i]);

                            // Check for LabelInfo
                            List<int> labelIndexes6 = new List<int>();
                            if (this.reportLogic.LabelInfo.TryGetValue(WaveformType.RE, out labelIndexes6)) {
                                // add to chart window
                                for (int j = 0; j < labelIndexes6.Count; ++j) {
                                    // create the RE labels to be added to the chart
                                    C1.Win.C1Chart.Label label = this.chart.ChartLabels.LabelsCollection.AddNewLabel();
                                    label.AttachMethod = AttachMethodEnum.DataIndex;
                                    label.AttachMethodData.GroupIndex = 1;
                                    label.AttachMethodData.SeriesIndex = index;
                                    label.AttachMethodData.PointIndex = labelIndexes6[j];
                                    label.Compass = LabelCompassEnum.North;
                                    label.Connected = false;
                                    label.Style.Font = new Font("Tahoma", 5);
                                    label.Visible = true;
                                    label.Text = Resources.FlagsReportGraph_RE;
                                }
                            }
                            break;
                        // LL, VB and PB use large five-point stars of size 65 in light colours,
                        // added to group 1 without any text labels. LL uses a dash line pattern,
                        // and VB and PB use dash-dot.
                        case WaveformType.LL:
                            dataSeries[i].SymbolStyle.Color = Color.LightGray;
                            dataSeries[i].SymbolStyle.Shape = SymbolShapeEnum.Star5;
                            dataSeries[i].SymbolStyle.Size = 65;
                            dataSeries[i].LineStyle.Pattern = LinePatternEnum.Dash;
                            index = this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(dataSeries[i]);
                            break;
                        // Unlike its neighbours, this case does not store the Add result in index.
                        case WaveformType.VB:
                            dataSeries[i].SymbolStyle.Color = Color.LightBlue;
                            dataSeries[i].SymbolStyle.Shape = SymbolShapeEnum.Star5;
                            dataSeries[i].SymbolStyle.Size = 65;
                            dataSeries[i].LineStyle.Pattern = LinePatternEnum.DashDot;
                            this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(dataSeries[i]);
                            break;
                        case WaveformType.PB:
                            dataSeries[i].SymbolStyle.Color = Color.LightGreen;
                            dataSeries[i].SymbolStyle.Shape = SymbolShapeEnum.Star5;
                            dataSeries[i].SymbolStyle.Size = 65;
                            dataSeries[i].LineStyle.Pattern = LinePatternEnum.DashDot;
                            index = this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(dataSeries[i]);
                            break;
                        }


                        // make it so this series won't have a legend entry in this page
                        // this way we don't have multiple duplicated entries in the legend
                        dataSeries[i].LegendEntry = false;

                        // show this series
                        dataSeries[i].Display = SeriesDisplayEnum.Show;

                        // Reapplies -1 as the hole value on both groups after each series is
                        // processed, so gap handling stays at -1 for all series added so far. A
                        // WaveformType not matched by the switch still reaches these lines, but
                        // its series is not added to either group.
                        this.chart.ChartGroups.Group0.ChartData.SetHole(-1.0f);
                        this.chart.ChartGroups.Group1.ChartData.SetHole(-1.0f);
                    }
                }
            }
        }

        #endregion

        #region ActiveReports Designer generated code

        /// <summary>
        /// When disposing is true, the chart host is handed to the cleanup helper, then the
        /// components container is disposed if it exists, and the base report is disposed last in
        /// every case.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                // Runs before base.Dispose so the chart host is processed while the report still
                // owns it.
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the page in inches. The detail band is 0.71 in tall and can shrink. The chart
        /// host starts at x = 1 in and is 9.39 in wide, ending at 10.39 in, inside the 10.4375 in
        /// frame. The host renders as a metafile. The page is landscape with a 10.5 in print width
        /// and 0.25 in side margins, 11.0 in in total. The last step hooks ReportStart, which
        /// drives the whole flow of data into the chart.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaveformReportPage));
            this.lblTime = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            ((System.ComponentModel.ISupportInitialize)(this.lblTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblTime
            // 
            this.lblTime.Border.BottomColor = System.Drawing.Color.Black;
            this.lblTime.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblTime.Border.LeftColor = System.Drawing.Color.Black;
            this.lblTime.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblTime.Border.RightColor = System.Drawing.Color.Black;
            this.lblTime.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblTime.Border.TopColor = System.Drawing.Color.Black;
            this.lblTime.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblTime.Height = 0.25F;
            this.lblTime.HyperLink = null;
            this.lblTime.Left = 0.0625F;
            this.lblTime.Name = "lblTime";
            resources.ApplyResources(this.lblTime, "lblTime");
            this.lblTime.Top = 0.25F;
            this.lblTime.Width = 0.8125F;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape1,
            this.ctGraph,
            this.line1,
            this.lblTime});
            this.detail.Height = 0.71F;
            this.detail.Name = "detail";
            // 
            // shape1
            // 
            this.shape1.Border.BottomColor = System.Drawing.Color.Black;
            this.shape1.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Border.LeftColor = System.Drawing.Color.Black;
            this.shape1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Border.RightColor = System.Drawing.Color.Black;
            this.shape1.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Border.TopColor = System.Drawing.Color.Black;
            this.shape1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Height = 0.7F;
            this.shape1.Left = 0F;
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F);
            this.shape1.Top = 0F;
            this.shape1.Width = 10.4375F;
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
            this.ctGraph.Height = 0.6F;
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Metafile;
            this.ctGraph.Left = 1F;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.0625F;
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctGraph.Width = 9.39F;
            // 
            // line1
            // 
            this.line1.Border.BottomColor = System.Drawing.Color.Black;
            this.line1.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line1.Border.LeftColor = System.Drawing.Color.Black;
            this.line1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line1.Border.RightColor = System.Drawing.Color.Black;
            this.line1.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line1.Border.TopColor = System.Drawing.Color.Black;
            this.line1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.line1.Height = 0.6875F;
            this.line1.Left = 0.9375F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0F;
            this.line1.Width = 0F;
            this.line1.X1 = 0.9375F;
            this.line1.X2 = 0.9375F;
            this.line1.Y1 = 0F;
            this.line1.Y2 = 0.6875F;
            // 
            // WaveformReportPage
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0.18F;
            this.PageSettings.Margins.Left = 0.25F;
            this.PageSettings.Margins.Right = 0.25F;
            this.PageSettings.Margins.Top = 0.18F;
            this.PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Landscape;
            this.PageSettings.PaperHeight = 11.69F;
            this.PageSettings.PaperWidth = 8.27F;
            this.PrintWidth = 10.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
                        "-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.WaveformReportPage_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.lblTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}

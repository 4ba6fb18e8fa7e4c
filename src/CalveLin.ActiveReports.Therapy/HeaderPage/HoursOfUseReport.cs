/*
 * Lays out one report section showing a daily hours-of-use bar chart with therapy-setting lines
 * over it, drawn by a C1Chart hosted in an ActiveReports custom control on a rounded, colored
 * frame. The public constructor builds the designer layout, picks the frame color, takes the chart
 * out of ctGraph and calls PopulateChart. PopulateChart loads each series from the logic object
 * into bar group 0 or plot group 1, attaches span labels and builds the mode legend text.
 * FormatChart runs later, from the ReportStart event, and sizes the axes from the selection dates
 * and the loaded data. It also hooks the per-point callback that colors the bars. ShowXLabels
 * changes the layout at once but affects the axis labels only if set before the report starts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Chart;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using Encore.Logger;
using Encore.Utilities;
using CalveLin.ActiveReports.Common.Workarounds;

namespace CalveLin.ActiveReports.Therapy.HeaderPage
{
    /// <summary>
    /// Summary description for HoursOfUseReport.
    /// </summary>
    internal class HoursOfUseReport : SectionReport, IComponentHeight, IGraphComponent
    {
        /// <summary>
        /// Supplies the series, selection dates, span data and compliance thresholds; set once in
        /// the public constructor and read by every other method.
        /// </summary>
        private HoursOfUseReportLogic reportLogic;
        /// <summary>
        /// Backing field for ShowXLabels; FormatChart reads it at report start to decide whether
        /// the X axis gets date labels.
        /// </summary>
        private bool showXTickLabels;
        /// <summary>
        /// Chart instance taken from ctGraph in the constructor, so PopulateChart and FormatChart
        /// work on the same object.
        /// </summary>
        private C1Chart chart;

        private Detail detail;
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null unless set elsewhere; Dispose
        /// checks for null before disposing it.
        /// </summary>
        private Container components = null;
        /// <summary>
        /// Host control whose Type is C1Chart; its Control property is the chart cached in the
        /// chart field, and it renders as a metafile.
        /// </summary>
        private CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblGraphHeader;
        /// <summary>
        /// Shows the comma-separated therapy-mode legend when several mode spans exist; otherwise
        /// PopulateChart hides it and sets its height to zero.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelDeviceModeLegend;
        /// <summary>
        /// Rounded-rectangle frame behind the chart; the constructor replaces its designer color
        /// based on the last therapy mode.
        /// </summary>
        private Shape shape2;

        /// <summary>
        /// Only builds the designer layout; the public constructor chains here so shape2 and
        /// ctGraph exist before it touches them.
        /// </summary>
        private HoursOfUseReport()
        {
            //
            // Required for Win32.Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: this() creates the controls, then the chart is taken from ctGraph and
        /// filled, while axis formatting waits for ReportStart when the data is already loaded.
        /// </summary>
        public HoursOfUseReport(HoursOfUseReportLogic logic)
            : this()
        {
            this.reportLogic = logic;

            // Orange frame when TherapyDataReportLogic.IsUDFVentMode is true for the last mode,
            // variant and device data source, green otherwise.
            if (TherapyDataReportLogic.IsUDFVentMode(logic.LastTherapyMode, logic.LastModeVariant, logic.GetLastDeviceDataSoruce()))
            {
                shape2.BackColor = TemplatedTherapyDataReport.Palette.Orange;
            }
            else
            {
                shape2.BackColor = TemplatedTherapyDataReport.Palette.Green;
            }    

            // Relies on ctGraph.Type being C1Chart, as InitializeComponent sets it; any other type
            // would make this cast throw.
            chart = (C1Chart)ctGraph.Control;
            PopulateChart();
        }

        /// <summary>
        /// Gets or sets a value indicating whether the time axis should be labeled or a legend should be added.
        /// </summary>
        public bool ShowXLabels
        {
            get { return this.showXTickLabels; }
            // Only a true value changes layout, and each true assignment grows the heights again;
            // assigning false never shrinks them, so the property should be set at most once.
            set
            {
                this.showXTickLabels = value;
                if (this.showXTickLabels)
                {
                    // If the time axis is labeled, enlarge the controls to make room
                    // for the labels.
                    this.shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape2.Height);
                    // Corner radius is cut to three quarters, so the designer radius of about 10
                    // becomes about 7.5.
                    this.shape2.RoundingRadius *= (float)0.75;
                    // The frame, chart and detail section are all grown through the same helper,
                    // so they stay in proportion to each other.
                    this.ctGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.ctGraph.Height);
                    this.detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.detail.Height);
                    // The legend label moves down by the same increment so it stays below the
                    // taller chart; its X position is kept.
                    this.labelDeviceModeLegend.Location = new PointF(this.labelDeviceModeLegend.Location.X, TemplatedTherapyDataReport.SafeIncrementDateHeight(this.labelDeviceModeLegend.Location.Y));
                }
            }

        }

        /// <summary>
        /// Reports the detail section height, which includes any growth from ShowXLabels, for
        /// callers that stack components by height.
        /// </summary>
        public float ComponentHeight
        {
            get { return this.detail.Height; }
        }

        #region Events

        /// <summary>
        /// Wired to ReportStart in InitializeComponent; by then the constructor has run
        /// PopulateChart, so the MaxY that FormatChart reads reflects the loaded series.
        /// </summary>
        private void HoursOfUseReport_ReportStart(object sender, EventArgs e)
        {
            this.FormatChart(); // This is here due to a known bug in AR.NET where the height and width are not set until the runtime has been set up
        }

        /// <summary>
        /// Raised by the chart for each point because the point style uses custom selection; the
        /// color is chosen from the series label, and the style is applied to every point.
        /// </summary>
        private void ComplianceHoursPointStyle_Select(object sender, PointStyleSelectEventArgs e)
        {
            PointStyle pointStyle = sender as PointStyle;
            // e.SeriesIndex is looked up in Group0 only, since FormatChart adds this style to
            // Group0's point style list.
            ChartDataSeries chartDataSeries = this.chart.ChartGroups.Group0.ChartData[e.SeriesIndex];

            switch (chartDataSeries.Label)
            {
                // Y holds the default bar value; Y2 replaces it when compliance is reported by
                // blower time.
                case "HoursOfUse":
                    // for compliance by using blower time?  If so, the value of the data point is in the "Y2" list
                    double barValue = Convert.ToDouble(chartDataSeries.Y[e.PointIndex]);
                    if (this.reportLogic.ReportComplianceByBlowerTime)
                    {
                        barValue = Convert.ToDouble(chartDataSeries.Y2[e.PointIndex]);
                    }

                    // color bars red if below the minimum compliance hours, green otherwise
                    if (barValue < this.reportLogic.MinimumComplianceHours)
                    {
                        // The comparison is strict: with a minimum of 4, a 3.9-hour bar is red and
                        // a 4.0-hour bar is green.
                        pointStyle.FillStyle.Color1 = Color.Red;
                    }
                    else
                    {
                        pointStyle.FillStyle.Color1 = Color.Green;
                    }
                    break;

                case "BlowerHours":
                    // Blower-hour bars are black whatever their value.
                    pointStyle.FillStyle.Color1 = Color.Black;
                    break;

                // Any other series keeps its color but is still selected below.
                default:
                    break;
            }
            
            // Selecting every point makes the style, and so the colors set above, apply to the
            // whole Group0 data.
            e.Selected = true;
        }

        #endregion Events

        #region Methods

        /// <summary>
        /// Format the chart for the report.
        /// </summary>
        private void FormatChart()
        {
            //
            // Add a mandatory compliance PointStyle to display the compliance bars by compliance/non-compliance
            //
            PointStyle complianceHoursPointStyle = new PointStyle();
            // Custom selection makes the chart call the Select handler per point; the handler is
            // hooked before the style is added to Group0 below.
            complianceHoursPointStyle.Selection = PointStyleSelectionEnum.Custom;
            complianceHoursPointStyle.Select += new PointStyleSelectEventHandler(this.ComplianceHoursPointStyle_Select);

            this.chart.AutoScaleMode = AutoScaleMode.None; // All sizes and positions are working units
            this.chart.BackColor = Color.White;
            this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chart.Font = new Font("Verdana", 7, FontStyle.Regular);
            this.chart.UseAntiAliasedText = true;
            this.chart.UseAntiAliasedGraphics = false;

            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;

            // Zero margins let the plot fill ctGraph, which shares its 0.07-inch left offset with
            // the header and legend labels.
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            this.chart.ChartArea.Inverted = false;

            //
            // Hours of Use Bar Chart
            //
            this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.Bar;
            this.chart.ChartGroups.Group0.Name = "ComplianceHours";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            // Stacking makes the HoursOfUse and BlowerHours series in Group0 pile up per day
            // instead of standing side by side.
            this.chart.ChartGroups.Group0.Stacked = true;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;
            this.chart.ChartGroups.Group0.ChartData.PointStylesList.Add(complianceHoursPointStyle);
            this.chart.ChartGroups.Group0.Bar.ClusterWidth = 25;            
            this.chart.ChartGroups.Group0.Bar.ClusterOverlap = 0;
            
            //
            // Therapy Mode Line Chart
            //
            this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group1.Name = "TherapyModes";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = true;

            // X Axis
            int daysCount = (int)(this.reportLogic.SelectionEndDate.ToOADate() - this.reportLogic.SelectionStartDate.ToOADate() + 1);
            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.UnitMajor = 1;
            // Spreads ticks for long ranges: 16 days gives 16 / 15 = 1 with no remainder, so the
            // unit stays 1; 31 days gives 2 with remainder 1, so the unit becomes 3.
            if ((daysCount / this.chart.ChartArea.AxisX.UnitMajor) > 15)
            {
                this.chart.ChartArea.AxisX.UnitMajor = daysCount / 15;
                if ((daysCount % this.chart.ChartArea.AxisX.UnitMajor) > 0)
                {
                    this.chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }
            this.chart.ChartArea.AxisX.AutoMax = false;
            // Ends the axis 18 hours past the last day and starts it 18 hours before the first,
            // leaving room on each side of the first and last day values.
            this.chart.ChartArea.AxisX.Max = this.reportLogic.SelectionEndDate.AddHours(18).ToOADate();
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.Min = this.reportLogic.SelectionStartDate.AddHours(-18).ToOADate();
            this.chart.ChartArea.AxisX.AutoMinor = false;
            // Half the major unit, e.g. 3 becomes 1.5; the minor grid and ticks are hidden on this
            // axis.
            this.chart.ChartArea.AxisX.UnitMinor = this.chart.ChartArea.AxisX.UnitMajor / 2;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            // Origin at Min places the Y axis crossing at the left edge of the range.
            this.chart.ChartArea.AxisX.Origin = this.chart.ChartArea.AxisX.Min;
            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Text = String.Empty;
            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.None;
            this.chart.ChartArea.AxisX.TickMajor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisX.Visible = true;
            // Date labels appear only if ShowXLabels was true before ReportStart; otherwise the
            // axis keeps TickLabels None.
            if (this.showXTickLabels)
            {
                this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextTo;
                this.chart.ChartArea.AxisX.Alignment = StringAlignment.Far; // Align labels with ticks
                this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.DateShort;
                this.chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values; // Dates are annotated from the axis values
                this.chart.ChartArea.AxisX.AnnotationRotation = -60; // Draw at a 60 degree angle, making the text the most compact
            }

            // Y Axis
            int maxTherapyHours = (int)this.chart.ChartGroups.Group1.ChartData.MaxY + 2 < 15 ? 15 : (int)this.chart.ChartGroups.Group1.ChartData.MaxY + 2;
            this.chart.ChartArea.AxisY.AutoMajor = false;
            this.chart.ChartArea.AxisY.UnitMajor = 5;
            // Keeps about ten major ticks: Max 15 keeps unit 5; Max 60 gives 60 / 10 = 6 with no
            // remainder, so unit 6; Max 63 gives 6 with remainder 3, so unit 7.
            if ((maxTherapyHours / this.chart.ChartArea.AxisY.UnitMajor) > 10)
            {
                this.chart.ChartArea.AxisY.UnitMajor = maxTherapyHours / 10;
                if ((maxTherapyHours % this.chart.ChartArea.AxisY.UnitMajor) > 0)
                {
                    this.chart.ChartArea.AxisY.UnitMajor += 1;
                }
            }
            this.chart.ChartArea.AxisY.AutoMax = false;
            this.chart.ChartArea.AxisY.Max = maxTherapyHours;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;
            this.chart.ChartArea.AxisY.AutoMinor = false;
            // Half the major unit, e.g. 5 becomes 2.5; unlike the X axis, minor ticks are drawn
            // outside.
            this.chart.ChartArea.AxisY.UnitMinor = this.chart.ChartArea.AxisY.UnitMajor / 2;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.Origin = this.chart.ChartArea.AxisY.Min;
            this.chart.ChartArea.AxisY.Compass = CompassEnum.West;
            this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisY.GridMajor.Visible = true;
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY.Text = String.Empty;
            this.chart.ChartArea.AxisY.Alignment = StringAlignment.Center;
            this.chart.ChartArea.AxisY.Thickness = 1;
            this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextTo;
            this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.Visible = true;
            // Numeric values label the axis when HasBiPapAutoSVAdvancedData is set; otherwise
            // fixed-width value labels are built below.
            if (reportLogic.HasBiPapAutoSVAdvancedData)
            {
                //
                // Blower/Hours Y-Axis displays a decimal number
                //
                this.chart.ChartArea.AxisY.AnnoFormat = FormatEnum.NumericFixed;
                this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.Values;
                this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            }
            else
            {
                //
                // For sleep hours report (Hours of Use), the Y-Axis value labels should be +4 characters wide (right-justified),
                // align to the same decimal place as activation count Y-Axis values
                //
                this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
                this.chart.ChartArea.AxisY.AnnotationRotation = 0;
                // Adds a label at each major tick from 0 to Max; the step is always at least 5,
                // because the unit starts at 5 and is only replaced when Max exceeds 50. For
                // example, unit 5 and Max 15 give 0, 5, 10 and 15.
                for (int i = 0; i <= this.chart.ChartArea.AxisY.Max; i += (int)this.chart.ChartArea.AxisY.UnitMajor)
                {
                    // Pads with three spaces and keeps the last four characters, so 5 becomes "
                    // 5" and 10 becomes "  10", right-aligned to one width.
                    string format = String.Format("   {0}", i);
                    this.chart.ChartArea.AxisY.ValueLabels.Add(i, format.Substring(format.Length - 4));
                }
            }

            // The right-hand axis shares the 0 to Max range but is hidden, so its tick and format
            // settings show only if it is made visible.
            this.chart.ChartArea.AxisY2.AutoMajor = true;
            this.chart.ChartArea.AxisY2.AutoMinor = true;
            this.chart.ChartArea.AxisY2.AutoMax = false;
            this.chart.ChartArea.AxisY2.Max = maxTherapyHours;
            this.chart.ChartArea.AxisY2.AutoMin = false;
            this.chart.ChartArea.AxisY2.Min = 0;
            this.chart.ChartArea.AxisY2.AutoOrigin = false;
            this.chart.ChartArea.AxisY2.Origin = this.chart.ChartArea.AxisY2.Min;
            this.chart.ChartArea.AxisY2.Compass = CompassEnum.East;
            this.chart.ChartArea.AxisY2.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisY2.GridMajor.Visible = false;
            this.chart.ChartArea.AxisY2.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY2.Text = "";
            this.chart.ChartArea.AxisY2.Thickness = 1;
            this.chart.ChartArea.AxisY2.TickLabels = TickLabelsEnum.NextTo;
            this.chart.ChartArea.AxisY2.TickMajor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY2.TickMinor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY2.Visible = false;

            this.chart.ChartArea.AxisY2.AnnoFormat = FormatEnum.NumericFixed;
            this.chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.Values;
            this.chart.ChartArea.AxisY2.AnnotationRotation = 0;

            //
            // Turn the legend off - we build it using 'Text on the usability page'
            //
            this.chart.Legend.Visible = false;
            // Compass and orientation take effect only if the legend is turned back on.
            this.chart.Legend.Compass = CompassEnum.North;
            this.chart.Legend.Orientation = LegendOrientationEnum.TopLeftHorz;
        }

        /// <summary>
        /// Render the data into the chart control.
        /// </summary>
        private void PopulateChart()
        {
            // Index of the most recently added series; each label attaches to the series just
            // added through it.
            int dataIdx = 0;
            // Counts therapy-mode series that received a label; its parity alternates label
            // placement so neighboring labels are less likely to overlap.
            int spanCount = 0;
            C1.Win.C1Chart.Label dateLabel;
            // Collects unique "tag = label" entries, joined by commas, for the legend label.
            string deviceModeLegend = "";
            bool useLabel = false;
            
            //
            // Determine number of days included in report
            //
            int reportDays = (int)Utility.DateDiff(Utility.DatePart.Day, this.reportLogic.SelectionStartDate, this.reportLogic.SelectionEndDate) + 1;

            // First remove data and labels if there is any
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
            // Points whose value equals -1 are treated as holes, leaving gaps in the bars and
            // lines.
            this.chart.ChartGroups.Group0.ChartData.Hole = -1;
            this.chart.ChartGroups.Group1.ChartData.Hole = -1;

            //
            // Render the chart
            //
            foreach (ChartDataSeries chartDataItem in this.reportLogic.ChartData.Values)
            {
                switch (chartDataItem.Label)
                {
                    // The two bar series go to Group0, where the Select handler reads them by the
                    // same labels.
                    case "HoursOfUse":
                        chartDataItem.LegendEntry = false;
                        dataIdx = this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(chartDataItem);
                        break;

                    case "BlowerHours":
                        chartDataItem.LegendEntry = false;
                        dataIdx = this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(chartDataItem);
                        break;

                    // The compliance threshold is a thin black line with no markers, drawn in
                    // Group1.
                    case "MinimumComplianceHours":
                        {
                            chartDataItem.LegendEntry = false;
                            chartDataItem.LineStyle.Color = Color.Black;
                            chartDataItem.LineStyle.Thickness = 1;
                            chartDataItem.SymbolStyle.Shape = SymbolShapeEnum.None;
                            dataIdx = this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(chartDataItem);
                        }
                        break;
                        
                    case "HumidifierSetting":
                        {
                            chartDataItem.LegendEntry = false;
                            chartDataItem.LineStyle.Color = Color.Blue;
                            chartDataItem.LineStyle.Thickness = 1;
                            chartDataItem.SymbolStyle.Shape = SymbolShapeEnum.None;
                            dataIdx = this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(chartDataItem);

                            // Label used for this chart
                            dateLabel = this.chart.ChartLabels.LabelsCollection.AddNewLabel();
                            dateLabel.AttachMethod = AttachMethodEnum.DataIndex;
                            dateLabel.AttachMethodData.GroupIndex = 1;
                            dateLabel.AttachMethodData.SeriesIndex = dataIdx;
                            dateLabel.AttachMethodData.PointIndex = 0;
                            dateLabel.Compass = LabelCompassEnum.North;
                            dateLabel.Connected = false;
                            dateLabel.Visible = true;
                            dateLabel.Text = this.reportLogic.HumidifierSettingSpanData.Label;

                            // Position the label at the end of the first span (if there are more than 3 days in the report and this label
                            // isn't already near the end of the chart).
                            if (reportDays > 3 && this.reportLogic.HumidifierSettingSpanData.RelativeStartPosition > (reportDays * 0.6))
                            {
                                dateLabel.AttachMethodData.PointIndex = this.reportLogic.HumidifierSettingSpanData.EndDataPointIndex;
                                dateLabel.Compass = LabelCompassEnum.NorthWest;
                                dateLabel.Style.HorizontalAlignment = AlignHorzEnum.Right;
                            }
                        }
                        break;

                    // Same pattern as the humidifier series, with an orange line and its own span
                    // data.
                    case "FlexSetting":
                        {
                            chartDataItem.LegendEntry = false;
                            chartDataItem.LineStyle.Color = Color.Orange;
                            chartDataItem.LineStyle.Thickness = 1;
                            chartDataItem.SymbolStyle.Shape = SymbolShapeEnum.None;
                            dataIdx = this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(chartDataItem);

                            // Label used for this chart
                            dateLabel = this.chart.ChartLabels.LabelsCollection.AddNewLabel();
                            dateLabel.AttachMethod = AttachMethodEnum.DataIndex;
                            dateLabel.AttachMethodData.GroupIndex = 1;
                            dateLabel.AttachMethodData.SeriesIndex = dataIdx;
                            dateLabel.AttachMethodData.PointIndex = 0;
                            dateLabel.Compass = LabelCompassEnum.North;
                            dateLabel.Connected = false;
                            dateLabel.Visible = true;
                            dateLabel.Text = this.reportLogic.FlexSettingSpanData.Label;

                            // Position the label at the end of the first span (if there are more than 3 days in the report and this label
                            // isn't already near the end of the chart).
                            if (reportDays > 3 && this.reportLogic.FlexSettingSpanData.RelativeStartPosition > (reportDays * 0.6))
                            {
                                dateLabel.AttachMethodData.PointIndex = this.reportLogic.FlexSettingSpanData.EndDataPointIndex;
                                dateLabel.Compass = LabelCompassEnum.NorthWest;
                                dateLabel.Style.HorizontalAlignment = AlignHorzEnum.Right;
                            }
                        }
                        break;

                    // Any other label is treated as a therapy-mode series: a red line with green
                    // diamond markers.
                    default:
                        {
                            //
                            // Display Therapy Modes (S, PS, SP, ST, PST, T, CPAP, IPAP, APAP)
                            //
                            chartDataItem.LegendEntry = false;
                            chartDataItem.LineStyle.Color = Color.Red;
                            chartDataItem.LineStyle.Thickness = 1;
                            chartDataItem.SymbolStyle.Shape = SymbolShapeEnum.Diamond;
                            chartDataItem.SymbolStyle.Color = Color.Green;
                            dataIdx = this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(chartDataItem);

                            // Add a therapy mode label (like "CPAP=10.0 / EPAP=10.0\n1/1/09 - 1/5/09
                            if (this.reportLogic.TherapyModeSpanData.ContainsKey(chartDataItem.Label))
                            {
                                SpanInfo span = this.reportLogic.TherapyModeSpanData[chartDataItem.Label];

                                // Label used for this chart
                                dateLabel = this.chart.ChartLabels.LabelsCollection.AddNewLabel();
                                dateLabel.AttachMethod = AttachMethodEnum.DataIndex;
                                dateLabel.AttachMethodData.GroupIndex = 1;
                                dateLabel.AttachMethodData.SeriesIndex = dataIdx;
                                dateLabel.AttachMethodData.PointIndex = 0;
                                
                                // Even-counted spans put the label above the point, odd ones to
                                // its left.
                                if (spanCount % 2 == 0)
                                {
                                    dateLabel.Compass = LabelCompassEnum.North;
                                }
                                else
                                {
                                    dateLabel.Compass = LabelCompassEnum.West;
                                }
                                dateLabel.Connected = false;
                                dateLabel.Visible = true;

                                // With several spans the chart shows only the short tag and the
                                // full text goes to the legend; with one span the full label is
                                // drawn on the chart.
                                if (this.reportLogic.TherapyModeSpanData.Count > 1)
                                {
                                    // For the sake of the chart, we only want "CPAP=10.0" to display, and all unique spans will appear in the legend.
                                    dateLabel.Text = span.Tag;
                                    
                                    // This ensures that no duplicate legend entries are created
                                    string tmpLegend = span.Tag + " = " + span.Label;
                
                                    // The duplicate check is a substring Contains, so an entry
                                    // whose text already appears inside the legend is not added
                                    // again.
                                    if (deviceModeLegend == "")
                                    {
                                        deviceModeLegend = tmpLegend;
                                    }
                                    else if (!deviceModeLegend.Contains(tmpLegend))
                                    {
                                        //separator is a comma
                                        deviceModeLegend = deviceModeLegend + ", " + tmpLegend;
                                    }
                                    useLabel = true;                                    
                                }
                                else
                                {
                                    dateLabel.Text = span.Label;
                                }

                                // If there are more than 5 days in the report display the label at the end of the span (otherwise the span label will
                                // stay at the beginning since the second span should end on the last day of the report).
                                if (reportDays > 5)
                                {
                                    if ((this.reportLogic.TherapyModeSpanData.Count > 1 && span.RelativeStartPosition > (reportDays * 0.95)) ||
                                         this.reportLogic.TherapyModeSpanData.Count == 1 && span.RelativeStartPosition > (reportDays * 0.75))
                                    {
                                        dateLabel.AttachMethodData.PointIndex = span.EndDataPointIndex;
                                        // Moved labels keep the alternation: even spans go
                                        // up-left, odd spans down-left.
                                        if (spanCount % 2 == 0)
                                        {
                                            dateLabel.Compass = LabelCompassEnum.NorthWest;
                                        }
                                        else
                                        {
                                            dateLabel.Compass = LabelCompassEnum.SouthWest;
                                        }
                                        dateLabel.Style.HorizontalAlignment = AlignHorzEnum.Right;
                                    }
                                }
                                spanCount++;
                            }
                        }
                        break;
                }
            }
            
            // Render the TherapyModeLegend if needed
            if (useLabel)
            {                
                // Shown only when at least one span took the multi-span path that fills the legend
                // text.
                labelDeviceModeLegend.Text = deviceModeLegend;
                 labelDeviceModeLegend.Visible = true;
            }
            else
            {
                // The chart "Hours Used", "Mask On Time" and "TherapyModeLegend"  are inside of an 8" x 1.4" rectangle and
                // ActiveReports doesn't allow for more than one row and column.  And we need to move 0.15" lower when the legend is not there.
                labelDeviceModeLegend.Visible = false;
                // Runs in the constructor, before any ShowXLabels change, so the legend row's
                // space goes to the chart instead.
                labelDeviceModeLegend.Height = 0;
                ctGraph.Height += (float)0.15;
            }
        }

        #endregion Methods

        /// <summary>
        /// Releases the hosted chart through CleanupCustomControl before disposing components and
        /// the base report; this happens only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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

        #region ActiveReports Designer generated code

        /// <summary>
        /// Designer layout in inches: the 1.8-inch detail holds the 1.78-inch frame, a header at
        /// the top, the 1.4-inch chart from 0.19, and the legend at 1.59, just below the chart. The
        /// label texts come from resources, and it wires ReportStart, which triggers FormatChart.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HoursOfUseReport));
            this.lblGraphHeader = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelDeviceModeLegend = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.lblGraphHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelDeviceModeLegend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblGraphHeader
            // 
            this.lblGraphHeader.Border.BottomColor = System.Drawing.Color.Black;
            this.lblGraphHeader.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblGraphHeader.Border.LeftColor = System.Drawing.Color.Black;
            this.lblGraphHeader.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblGraphHeader.Border.RightColor = System.Drawing.Color.Black;
            this.lblGraphHeader.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblGraphHeader.Border.TopColor = System.Drawing.Color.Black;
            this.lblGraphHeader.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblGraphHeader.Height = 0.17F;
            this.lblGraphHeader.HyperLink = null;
            this.lblGraphHeader.Left = 0.07F;
            this.lblGraphHeader.Name = "lblGraphHeader";
            resources.ApplyResources(this.lblGraphHeader, "lblGraphHeader");
            this.lblGraphHeader.Top = 0.02F;
            this.lblGraphHeader.Width = 5.88F;
            // 
            // labelDeviceModeLegend
            // 
            this.labelDeviceModeLegend.Border.BottomColor = System.Drawing.Color.Black;
            this.labelDeviceModeLegend.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelDeviceModeLegend.Border.LeftColor = System.Drawing.Color.Black;
            this.labelDeviceModeLegend.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelDeviceModeLegend.Border.RightColor = System.Drawing.Color.Black;
            this.labelDeviceModeLegend.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelDeviceModeLegend.Border.TopColor = System.Drawing.Color.Black;
            this.labelDeviceModeLegend.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelDeviceModeLegend.Height = 0.17F;
            this.labelDeviceModeLegend.HyperLink = null;
            this.labelDeviceModeLegend.Left = 0.07F;
            this.labelDeviceModeLegend.Name = "labelDeviceModeLegend";
            resources.ApplyResources(this.labelDeviceModeLegend, "labelDeviceModeLegend");
            this.labelDeviceModeLegend.Top = 1.59F;
            this.labelDeviceModeLegend.Width = 5.88F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.ctGraph,
            this.lblGraphHeader,
            this.labelDeviceModeLegend});
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(171)))), ((int)(((byte)(60)))));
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
            this.ctGraph.Height = 1.4F;
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.MetaFile;
            this.ctGraph.Left = 0.07F;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.19F;
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctGraph.Width = 5.88F;
            // 
            // HoursOfUseReport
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
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
                        "nt-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: it" +
                        "alic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.HoursOfUseReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.lblGraphHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelDeviceModeLegend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}

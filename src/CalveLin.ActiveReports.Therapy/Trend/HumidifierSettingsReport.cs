/*
 * Builds a one-section report that charts humidification settings over a selected date range, with
 * a legend made of labels next to the title. The public constructor takes a
 * HumidifierSettingsReportLogic, which supplies the date range, one series for each
 * HumidificationDataSeries key, and the modes used to pick the background color. Setting
 * ShowXLabels grows the background shape, the chart and the detail section, and a host report
 * reads the result through ComponentHeight. ShowXLabels must be set before the report runs,
 * because ReportStart calls PopulateChart and then FormatChart, and FormatChart reads ShowXLabels
 * to decide whether date labels are drawn. Dispose releases the hosted chart control.
 */
namespace CalveLin.ActiveReports.Therapy.Trend
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using DDCssLib;
    using GrapeCity.ActiveReports;
    using GrapeCity.ActiveReports.Document.Section;
    using GrapeCity.ActiveReports.SectionReportModel;
    using CalveLin.ActiveReports.Common.Workarounds;
    using CalveLin.ActiveReports.Therapy.Properties;
    using CalveLin.TherapyDataContainers;

    using C1.Win.C1Chart;

    /// <summary>
    /// Represents an ActiveReport for data from devices with Humidifiers.
    /// </summary>
    internal class HumidifierSettingsReport : SectionReport, IComponentHeight, IGraphComponent
    {
        #region Fields

        /// <summary>
        /// Reference to the business logic object performing computations.
        /// </summary>
        private HumidifierSettingsReportLogic reportLogic;

        /// <summary>
        /// A reusable reference to the chart control on the report.
        /// </summary>
        private C1Chart chart;

        /// <summary>
        /// If true, the X axis tick labels will be shown.
        /// </summary>
        private bool showXTickLabels;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the HumidifierSettingsReport class.
        /// </summary>
        /// <param name="logic">Business logic object.</param>
        public HumidifierSettingsReport(HumidifierSettingsReportLogic logic)
            : this()
        {
            // The logic object is kept for ReportStart, which reads its ChartData, selection
            // dates, HasXPAP6Data and MethodGraphed.
            this.reportLogic = logic;            

            // The background color is chosen once, here, from the last therapy mode, mode variant
            // and data source: orange when IsUDFVentMode is true, green otherwise. It replaces the
            // color set in InitializeComponent.
            if (TherapyDataReportLogic.IsUDFVentMode(logic.LastTherapyMode, logic.LastModeVariant, logic.GetLastDeviceDataSoruce()))
            {
                this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Orange;
            }
            else
            {               
                this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Green;
            }
        }

        /// <summary>
        /// Initializes a new instance of the HumidifierSettingsReport class.
        /// </summary>
        private HumidifierSettingsReport()
        {
            // The public constructor chains to this one through this(), so every control,
            // including shape2, exists before the public constructor body assigns its color.
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show X labels.
        /// </summary>
        public bool ShowXLabels
        {
            get
            {
                // Returns only the stored flag; it says nothing about how many times the setter
                // has grown the layout.
                return this.showXTickLabels;
            }

            set
            {
                // The flag is stored first because FormatChart reads it back through the getter
                // during ReportStart, so an assignment made after the report has started no longer
                // changes the axis labels.
                this.showXTickLabels = value;
                /* we will always 'get' the height of this subreport and reset its value- the challenge here
                 * is that we intergrade the subreport into its final document merely as data by passing the entire
                 * detail section object around. We cannot count on the actual height of the 'report' we passed to 
                 * be the actual height of that section, we can only trust the height that is assigned to it at the time--
                 * and the only information we have available about it will be that height, so we need to be clever when
                 * comparing placement of different controls on the implementing report--they will all rely upon referencing 
                 * a shared named object as a lead (ie; "upper right"), so when we increase the height of those objects in order
                 * to accomodate the presence of X axis scale labels, we need to make sure that the surrounding reports place
                 * items correctly, or risk clipping their labels and/or content in an ugly way.
                 */
               
                if (this.showXTickLabels)
                {
                    // Only a true value changes the layout. shape2, ctGraph and the detail section
                    // each grow through the same SafeIncrementDateHeight helper, so they stay in
                    // step. Assigning true again grows them again, and assigning false leaves the
                    // current heights as they are.
                    this.shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape2.Height);
                    // The corner radius is scaled to three quarters of its current value; the
                    // designer value of about 10 becomes about 7.5 after the first true
                    // assignment.
                    this.shape2.RoundingRadius = this.shape2.RoundingRadius * 0.75f;

                    this.ctGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.ctGraph.Height);
                    // The detail section grows too, because ComponentHeight returns detail.Height
                    // and the host report lays out its other content around that figure.
                    this.detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.detail.Height);
                }
            }
        }

        /// <summary>
        /// Gets the height of the detail section of this report, thus the height of this component.
        /// </summary>
        public float ComponentHeight
        {
            // This includes any growth applied by ShowXLabels, so read it after that property is
            // set; the designer value is 1.8.
            get { return this.detail.Height; }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Called when the report needs to be populated with data.
        /// This is usually when Run is called, or the report is redrawn.
        /// </summary>
        /// <param name="sender">Sending report object.</param>
        /// <param name="e">Arguments for event.</param>        
        private void HumidifierSettingsReport_ReportStart(object sender, EventArgs e)
        {
            // The CustomControl is created with Type C1Chart in InitializeComponent, so this cast
            // yields the live chart. PopulateChart and FormatChart both work on it through the
            // chart field, so this line must run before either of them.
            this.chart = (C1Chart)this.ctGraph.Control;

            // Series are loaded before groups and axes are formatted; FormatChart touches only
            // groups, axes and chart settings, so the series styles set here remain.
            this.PopulateChart();

            this.FormatChart();

            // The no-data message appears only when exactly one method was graphed and it is
            // HumidifierNotInstalled. With several methods, or none, the label stays hidden as the
            // designer left it.
            if (this.reportLogic.MethodGraphed.Count == 1 && this.reportLogic.MethodGraphed[0] == HumidificationMethod.HumidifierNotInstalled)
            {
                this.labelNoDataAvailable.Text = Resources.HumidificationMethod_NoData;
                this.labelNoDataAvailable.Visible = true;
            }
        }

        #endregion

        #region UI generation

        /// <summary>
        /// Formats the chart colors and settings.
        /// </summary>
        private void FormatChart()
        {
            // These fix the chart's look: no auto scaling, a white background, no border and a 7
            // point Verdana font, with antialiased text but not antialiased graphics.
            this.chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.chart.BackColor = System.Drawing.Color.White;
            this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chart.Font = new Font("Verdana", 7, FontStyle.Regular);
            this.chart.UseAntiAliasedText = true;
            this.chart.UseAntiAliasedGraphics = false;

            // Header and footer are hidden; the title and legend come from the report's own labels
            // instead.
            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;

            this.chart.ChartArea.Margins.SetMargins(15, 0, 0, 0);
            this.chart.ChartArea.Inverted = false;

            // Group0 draws the setting series as unstacked 2D bars; each cluster takes 95 percent
            // of its slot, and series within a cluster do not overlap.
            this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.Bar;
            this.chart.ChartGroups.Group0.Name = "PressureSupport";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;
            this.chart.ChartGroups.Group0.Bar.ClusterWidth = 95;
            this.chart.ChartGroups.Group0.Bar.ClusterOverlap = 0;

            // the markers for humidifier not connected, and machine off--drawing is done by code to force height
            this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group1.Name = "NotUsed";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = true;

            // This is the inclusive day count of the selection: the OLE Automation date difference
            // plus one, truncated to int. A start and end 13 days apart give 14, and equal start
            // and end dates give 1.
            int rangeInDays = (int)(this.reportLogic.SelectionEndDate.ToOADate() - this.reportLogic.SelectionStartDate.ToOADate() + 1);

            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.UnitMajor = 1.00D;
            // One gridline per day is kept for ranges up to 15 days. Longer ranges get a wider
            // step: the day count divided by 15 with integer division, plus one more day when the
            // range does not divide evenly by that step. For 31 days, 31 / 15 = 2 and 31 % 2 = 1,
            // so the step becomes 3; for 45 days, 45 / 15 = 3 and 45 % 3 = 0, so it stays 3.
            if ((rangeInDays / this.chart.ChartArea.AxisX.UnitMajor) > 15)
            {
                // at one gridline per day, we have too much data to show, spread the gridlines out instead
                this.chart.ChartArea.AxisX.UnitMajor = rangeInDays / 15;
                if (rangeInDays % this.chart.ChartArea.AxisX.UnitMajor > 0)
                {
                    this.chart.ChartArea.AxisX.UnitMajor = this.chart.ChartArea.AxisX.UnitMajor + 1.0D;
                }
            }

            this.chart.ChartArea.AxisX.AutoMax = false;
            // The axis runs 18 hours past each end of the selection, so points at the first and
            // last dates sit 0.75 of a day inside the plot edges instead of on them.
            this.chart.ChartArea.AxisX.Max = this.reportLogic.SelectionEndDate.AddHours(18).ToOADate();
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.Min = this.reportLogic.SelectionStartDate.AddHours(-18).ToOADate();

            this.chart.ChartArea.AxisX.AutoMinor = false;
            // The minor unit is half the major step, for example 1.5 days when the step is 3.
            // Minor gridlines and minor ticks are turned off below, so it does not draw.
            this.chart.ChartArea.AxisX.UnitMinor = this.chart.ChartArea.AxisX.UnitMajor / 2;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            // The origin is pinned to the padded minimum, so the axis starts where the plot area
            // starts.
            this.chart.ChartArea.AxisX.Origin = this.chart.ChartArea.AxisX.Min;

            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dash;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Text = string.Empty;
            this.chart.ChartArea.AxisX.Thickness = 1;
            // Tick labels default to none here; the ShowXLabels block below turns them on,
            // matching the extra height the setter added.
            this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.None;
            this.chart.ChartArea.AxisX.TickMajor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisX.Visible = true;

            // format the Date (not time) displays on the axis
            if (this.ShowXLabels)
            {
                this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextToAxis;

                // thse two go together
                this.chart.ChartArea.AxisX.Alignment = StringAlignment.Far;
                // The short date format is applied to the raw axis values, which are OLE
                // Automation dates from ToOADate, so each major tick is shown as a date.
                this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.DateShort;

                this.chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
                // Labels rotated by -60 degrees need vertical room below the axis, which is the
                // room the ShowXLabels setter added to the chart and the section.
                this.chart.ChartArea.AxisX.AnnotationRotation = -60;
            }

            this.chart.ChartArea.AxisY.AutoMax = false;
            // The Y axis spans 0 to 6 in steps of 1 and starts at 0, one step more than the 0 to 5
            // range shown by the labels below.
            this.chart.ChartArea.AxisY.Max = 6.00D;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0.00D;
            this.chart.ChartArea.AxisY.AutoMinor = false;
            this.chart.ChartArea.AxisY.UnitMinor = 1.00D;
            this.chart.ChartArea.AxisY.UnitMajor = 1.00D;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.Origin = this.chart.ChartArea.AxisY.Min;
            
            this.chart.ChartArea.AxisY.Compass = CompassEnum.West;
            this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dash;
            this.chart.ChartArea.AxisY.GridMajor.Visible = true;
            this.chart.ChartArea.AxisY.GridMinor.Visible = true;
            this.chart.ChartArea.AxisY.Thickness = 1;
            this.chart.ChartArea.AxisY.Text = string.Empty;            

            this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
            this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.Visible = true;

            // custom value labels
            this.chart.ChartArea.AxisY.Alignment = StringAlignment.Center;
            // Value labels replace the numbers, and each position shows the number one lower. A
            // bar reaching 3 is labelled "2", position 6 shows "5", and position 0 is blank.
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            this.chart.ChartArea.AxisY.ValueLabels.Add(0, string.Empty);
            this.chart.ChartArea.AxisY.ValueLabels.Add(1, "0");
            this.chart.ChartArea.AxisY.ValueLabels.Add(2, "1");
            this.chart.ChartArea.AxisY.ValueLabels.Add(3, "2");
            this.chart.ChartArea.AxisY.ValueLabels.Add(4, "3");
            this.chart.ChartArea.AxisY.ValueLabels.Add(5, "4");
            this.chart.ChartArea.AxisY.ValueLabels.Add(6, "5");

            // The secondary Y axis is configured as a 0 to 5 numeric scale on the east side, but
            // it is hidden further down, so it draws nothing.
            this.chart.ChartArea.AxisY2.AutoMajor = false;
            this.chart.ChartArea.AxisY2.UnitMajor = 1.00D;
            this.chart.ChartArea.AxisY2.UnitMinor = 1.00D;

            this.chart.ChartArea.AxisY2.AnnoFormat = FormatEnum.NumericGeneral;
            this.chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.Values;

            this.chart.ChartArea.AxisY2.AutoMax = false;
            this.chart.ChartArea.AxisY2.Max = 5.00D;
            this.chart.ChartArea.AxisY2.AutoMin = false;
            this.chart.ChartArea.AxisY2.Min = 0.00D;
            this.chart.ChartArea.AxisY2.AutoMinor = false;
            this.chart.ChartArea.AxisY2.AutoOrigin = false;
            this.chart.ChartArea.AxisY2.Origin = this.chart.ChartArea.AxisY2.Min;
            
            this.chart.ChartArea.AxisY2.Compass = CompassEnum.East;
            this.chart.ChartArea.AxisY2.GridMajor.Pattern = LinePatternEnum.Dash;
            this.chart.ChartArea.AxisY2.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY2.Alignment = StringAlignment.Center;
            this.chart.ChartArea.AxisY2.Thickness = 1;
            this.chart.ChartArea.AxisY2.Text = string.Empty;
            
            this.chart.ChartArea.AxisY2.TickLabels = TickLabelsEnum.NextToAxis;
            this.chart.ChartArea.AxisY2.TickMajor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY2.TickMinor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY2.Visible = false;

            this.chart.Legend.Compass = CompassEnum.North;
            this.chart.Legend.Style.HorizontalAlignment = AlignHorzEnum.Center;
            // The chart's own legend is hidden; the visible legend is the set of color and text
            // labels that PopulateChart reveals.
            this.chart.Legend.Visible = false;
        }

        /// <summary>
        /// Populates the chart with all the data contained in the chart collection.
        /// </summary>
        private void PopulateChart()
        {
            // Reset chart control back to initial state
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            // Both groups are emptied before series are added, so a second ReportStart, such as a
            // redraw, does not add the same series again.
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
            // Hole sets the data value the chart treats as a gap; both groups use -1.
            this.chart.ChartGroups.Group0.ChartData.Hole = -1;
            this.chart.ChartGroups.Group1.ChartData.Hole = -1;

            // order for drawing in the graph is not necessarily the display order as in getting displayed in top to bottom paging
            this.labelClassicText.Text = this.reportLogic.HasXPAP6Data ? Resources.HumidificationMode_F : Resources.HumidificationMode_C;
            this.labelSystemOneText.Text = this.reportLogic.HasXPAP6Data ? Resources.HumidificationMode_A : Resources.HumidificationMode_SO;

            // With null or empty ChartData nothing is added, both groups stay empty, and every
            // legend label keeps its designer state of hidden.
            if (this.reportLogic.ChartData != null && this.reportLogic.ChartData.Count > 0)
            {
                ChartDataSeries cdsTemp;
                
                // Keys are copied into a list and sorted by their enum values, so series are added
                // in a fixed order whatever order the dictionary enumerates them in.
                List<HumidificationDataSeries> dataSeries = new List<HumidificationDataSeries>(this.reportLogic.ChartData.Keys);
                dataSeries.Sort();
                foreach (HumidificationDataSeries currentData in dataSeries)
                {
                    // Each case takes its series from ChartData, styles it and adds it to a group.
                    // Error and Passover go to Group1, the XY plot; every other case goes to
                    // Group0 as bars. Keys with no case are skipped.
                    switch (currentData)
                    {
                        case HumidificationDataSeries.Classic:
                            cdsTemp = this.reportLogic.ChartData[currentData];
                            cdsTemp.Label = Resources.C_DialSetting;
                            cdsTemp.LineStyle.Color = System.Drawing.Color.Orange;
                            cdsTemp.Display = SeriesDisplayEnum.Show;
                            this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(cdsTemp);
                            this.labelClassicColor.Visible = true;
                            this.labelClassicText.Visible = true;
                            break;
                        // Each Varies case keeps the color of its plain counterpart and adds a
                        // dark upward diagonal hatch fill and a cross symbol. It also reveals the
                        // shared imgSettingVaried and labelVaryText entry.
                        case HumidificationDataSeries.ClassicVaries:
                            cdsTemp = this.reportLogic.ChartData[currentData];
                            cdsTemp.Label = Resources.C_DialSetting;
                            cdsTemp.LineStyle.Color = System.Drawing.Color.Orange;
                            cdsTemp.FillStyle.FillType = FillTypeEnum.Pattern;
                            cdsTemp.FillStyle.HatchStyle = HatchStyleEnum.DarkUpwardDiagonal;
                            cdsTemp.SymbolStyle.Shape = SymbolShapeEnum.Cross;
                            cdsTemp.Display = SeriesDisplayEnum.Show;
                            this.labelClassicColor.Visible = true;
                            this.labelClassicText.Visible = true;
                            // Every Varies case sets the same image and label, so several Varies
                            // series still produce a single legend entry.
                            this.imgSettingVaried.Image = Resources.zebra;
                            this.imgSettingVaried.Visible = true;
                            this.labelVaryText.Visible = true;
                            this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(cdsTemp);
                            break;
                        // Error points are drawn as red vertical-line symbols in Group1. No Label
                        // is set, so their legend entry comes only from labelErrorColor and
                        // labelErrorText.
                        case HumidificationDataSeries.Error:
                            cdsTemp = this.reportLogic.ChartData[currentData];
                            cdsTemp.LineStyle.Color = System.Drawing.Color.Red;
                            cdsTemp.SymbolStyle.Shape = SymbolShapeEnum.VerticalLine;
                            cdsTemp.Display = SeriesDisplayEnum.Show;

                            cdsTemp.SymbolStyle.Color = System.Drawing.Color.Red;
                            cdsTemp.LineStyle.Thickness = 1;                            
                            cdsTemp.LineStyle.Pattern = LinePatternEnum.Solid;

                            this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(cdsTemp);
                            this.labelErrorColor.Visible = true;
                            this.labelErrorText.Visible = true;
                            break;
                        case HumidificationDataSeries.Passover:
                            cdsTemp = this.reportLogic.ChartData[currentData];
                            // Black horizontal-line symbols set these Group1 points apart from the
                            // red vertical lines of Error, and unlike Error this series is given a
                            // Label.
                            cdsTemp.LineStyle.Color = System.Drawing.Color.Black; 
                            cdsTemp.SymbolStyle.Shape = SymbolShapeEnum.HorizontalLine;
                            cdsTemp.Display = SeriesDisplayEnum.Show;
                            
                            // these are the same as Error type data series, but overridden.
                            cdsTemp.SymbolStyle.Color = System.Drawing.Color.Black;
                            cdsTemp.LineStyle.Thickness = 1;
                            cdsTemp.LineStyle.Pattern = LinePatternEnum.Solid;
                            cdsTemp.Label = Resources.HumidificationMethod_Passover;
                            this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(cdsTemp);
                            this.labelPassOverColor.Visible = true;
                            this.labelPassoverText.Visible = true;
                            break;
                        // Heated tube series are drawn in Group0: blue for humidity and red for
                        // temperature.
                        case HumidificationDataSeries.HeatedTubeHumidity:
                            cdsTemp = this.reportLogic.ChartData[currentData];
                            cdsTemp.Label = Resources.HT_HumidityLevel;
                            cdsTemp.LineStyle.Color = System.Drawing.Color.Blue;
                            cdsTemp.Display = SeriesDisplayEnum.Show;
                            this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(cdsTemp);
                            this.labelHTHumidityColor.Visible = true;
                            this.labelHTHumidityText.Visible = true;
                            break;
                        case HumidificationDataSeries.HeatedTubeHumidityVaries:
                            cdsTemp = this.reportLogic.ChartData[currentData];
                            cdsTemp.Label =  Resources.HT_HumidityLevel;
                            cdsTemp.LineStyle.Color = System.Drawing.Color.Blue;
                            cdsTemp.Display = SeriesDisplayEnum.Show;
                            cdsTemp.FillStyle.FillType = FillTypeEnum.Pattern;
                            cdsTemp.FillStyle.HatchStyle = HatchStyleEnum.DarkUpwardDiagonal;
                            cdsTemp.SymbolStyle.Shape = SymbolShapeEnum.Cross;
                            this.labelHTHumidityColor.Visible = true;
                            this.labelHTHumidityText.Visible = true;
                            this.imgSettingVaried.Image = Resources.zebra;
                            this.imgSettingVaried.Visible = true;
                            this.labelVaryText.Visible = true;                            
                            this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(cdsTemp);
                            break;
                        case HumidificationDataSeries.HeatedTubeTemperature:
                            cdsTemp = this.reportLogic.ChartData[currentData];
                            cdsTemp.Label = Resources.HT_Temperature;
                            cdsTemp.LineStyle.Color = System.Drawing.Color.Red;
                            cdsTemp.Display = SeriesDisplayEnum.Show;
                            // Symbols are turned off for the plain temperature series; its Varies
                            // counterpart uses the cross symbol, like the other Varies series.
                            cdsTemp.SymbolStyle.Shape = SymbolShapeEnum.None;
                            this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(cdsTemp);
                            this.labelHTTempColor.Visible = true;
                            this.labelHTTempText.Visible = true;
                            break;
                        case HumidificationDataSeries.HeatedTubeTemperatureVaries:
                            cdsTemp = this.reportLogic.ChartData[currentData];
                            cdsTemp.Label = Resources.HT_Temperature;
                            cdsTemp.LineStyle.Color = System.Drawing.Color.Red;
                            cdsTemp.Display = SeriesDisplayEnum.Show;
                            cdsTemp.FillStyle.FillType = FillTypeEnum.Pattern;
                            cdsTemp.FillStyle.HatchStyle = HatchStyleEnum.DarkUpwardDiagonal;
                            cdsTemp.SymbolStyle.Shape = SymbolShapeEnum.Cross;
                            this.labelHTTempColor.Visible = true;
                            this.labelHTTempText.Visible = true;
                            this.imgSettingVaried.Image = Resources.zebra;
                            this.imgSettingVaried.Visible = true;
                            this.labelVaryText.Visible = true;
                            this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(cdsTemp);
                            break;
                        // SystemOne dial settings are dark green bars and reveal
                        // labelSystemOneText, whose text was chosen from HasXPAP6Data above.
                        case HumidificationDataSeries.SystemOne:
                            cdsTemp = this.reportLogic.ChartData[currentData];
                            cdsTemp.Label = Resources.SO_DialSetting;
                            cdsTemp.Display = SeriesDisplayEnum.Show;
                            cdsTemp.LineStyle.Color = System.Drawing.Color.DarkGreen;
                            this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(cdsTemp);
                            this.labelSystemOneColor.Visible = true;
                            this.labelSystemOneText.Visible = true;
                            break;
                        case HumidificationDataSeries.SystemOneVaries:
                            cdsTemp = this.reportLogic.ChartData[currentData];
                            cdsTemp.Label = Resources.SO_DialSetting;
                            cdsTemp.Display = SeriesDisplayEnum.Show;
                            cdsTemp.LineStyle.Color = System.Drawing.Color.DarkGreen;
                            cdsTemp.FillStyle.FillType = FillTypeEnum.Pattern;
                            cdsTemp.FillStyle.HatchStyle = HatchStyleEnum.DarkUpwardDiagonal;
                            cdsTemp.SymbolStyle.Shape = SymbolShapeEnum.Cross;
                            this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(cdsTemp);
                            this.labelSystemOneColor.Visible = true;
                            this.labelSystemOneText.Visible = true;
                            this.imgSettingVaried.Image = Resources.zebra;
                            this.imgSettingVaried.Visible = true;
                            this.labelVaryText.Visible = true;
                            break;
                        // Disconnected and Invalid series get identical styling in Group0: dark
                        // violet, line thickness 1 and no symbol. Neither one makes a legend label
                        // visible.
                        case HumidificationDataSeries.Disconnected:
                            cdsTemp = this.reportLogic.ChartData[currentData];
                            cdsTemp.Display = SeriesDisplayEnum.Show;
                            cdsTemp.LineStyle.Color = System.Drawing.Color.DarkViolet;
                            cdsTemp.SymbolStyle.Shape = SymbolShapeEnum.None;
                            cdsTemp.LineStyle.Thickness = 1;
                            this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(cdsTemp);
                            break;
                        case HumidificationDataSeries.Invalid:
                            cdsTemp = this.reportLogic.ChartData[currentData];
                            cdsTemp.Display = SeriesDisplayEnum.Show;
                            cdsTemp.LineStyle.Color = System.Drawing.Color.DarkViolet;
                            cdsTemp.SymbolStyle.Shape = SymbolShapeEnum.None;
                            cdsTemp.LineStyle.Thickness = 1;
                            this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(cdsTemp);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Cleans up the hosted chart control and the designer components.
        /// </summary>
        /// <param name="disposing">If true, clean up resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only when disposing is true. The hosted chart is released
            // through ActiveReports3Workarounds.CleanupCustomControl before the components
            // container is disposed, and the base class is disposed in either case.
            if (disposing)
            {
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);

                // components may be null, so it is checked before Dispose is called.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion
               
        #region Component Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HumidifierSettingsReport));
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelHTTempColor = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelHTTempText = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelHTHumidityColor = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelHTHumidityText = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelClassicColor = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelSystemOneColor = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelErrorColor = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelPassOverColor = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelNoDataAvailable = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelClassicText = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelSystemOneText = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelErrorText = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelPassoverText = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelVaryText = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.imgSettingVaried = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelHTTempColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelHTTempText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelHTHumidityColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelHTHumidityText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelClassicColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelSystemOneColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelErrorColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelPassOverColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelNoDataAvailable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelClassicText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelSystemOneText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelErrorText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelPassoverText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelVaryText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSettingVaried)).BeginInit();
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
            // labelHTTempColor
            // 
            this.labelHTTempColor.Border.BottomColor = System.Drawing.Color.Black;
            this.labelHTTempColor.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelHTTempColor.Border.LeftColor = System.Drawing.Color.Black;
            this.labelHTTempColor.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelHTTempColor.Border.RightColor = System.Drawing.Color.Black;
            this.labelHTTempColor.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelHTTempColor.Border.TopColor = System.Drawing.Color.Black;
            this.labelHTTempColor.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelHTTempColor.Height = 0.08F;
            this.labelHTTempColor.HyperLink = null;
            this.labelHTTempColor.Left = 0.07F;
            this.labelHTTempColor.Name = "labelHTTempColor";
            resources.ApplyResources(this.labelHTTempColor, "labelHTTempColor");
            this.labelHTTempColor.Text = null;
            this.labelHTTempColor.Top = 0.221F;
            this.labelHTTempColor.Visible = false;
            this.labelHTTempColor.Width = 0.13F;
            // 
            // labelHTTempText
            // 
            this.labelHTTempText.Border.BottomColor = System.Drawing.Color.Black;
            this.labelHTTempText.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelHTTempText.Border.LeftColor = System.Drawing.Color.Black;
            this.labelHTTempText.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelHTTempText.Border.RightColor = System.Drawing.Color.Black;
            this.labelHTTempText.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelHTTempText.Border.TopColor = System.Drawing.Color.Black;
            this.labelHTTempText.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelHTTempText.Height = 0.17F;
            this.labelHTTempText.HyperLink = null;
            this.labelHTTempText.Left = 0.238F;
            this.labelHTTempText.Name = "labelHTTempText";
            resources.ApplyResources(this.labelHTTempText, "labelHTTempText");
            this.labelHTTempText.Top = 0.188F;
            this.labelHTTempText.Visible = false;
            this.labelHTTempText.Width = 2.1F;
            // 
            // labelHTHumidityColor
            // 
            this.labelHTHumidityColor.Border.BottomColor = System.Drawing.Color.Black;
            this.labelHTHumidityColor.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelHTHumidityColor.Border.LeftColor = System.Drawing.Color.Black;
            this.labelHTHumidityColor.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelHTHumidityColor.Border.RightColor = System.Drawing.Color.Black;
            this.labelHTHumidityColor.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelHTHumidityColor.Border.TopColor = System.Drawing.Color.Black;
            this.labelHTHumidityColor.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelHTHumidityColor.Height = 0.08F;
            this.labelHTHumidityColor.HyperLink = null;
            this.labelHTHumidityColor.Left = 0.07F;
            this.labelHTHumidityColor.Name = "labelHTHumidityColor";
            resources.ApplyResources(this.labelHTHumidityColor, "labelHTHumidityColor");
            this.labelHTHumidityColor.Text = null;
            this.labelHTHumidityColor.Top = 0.4F;
            this.labelHTHumidityColor.Visible = false;
            this.labelHTHumidityColor.Width = 0.13F;
            // 
            // labelHTHumidityText
            // 
            this.labelHTHumidityText.Border.BottomColor = System.Drawing.Color.Black;
            this.labelHTHumidityText.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelHTHumidityText.Border.LeftColor = System.Drawing.Color.Black;
            this.labelHTHumidityText.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelHTHumidityText.Border.RightColor = System.Drawing.Color.Black;
            this.labelHTHumidityText.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelHTHumidityText.Border.TopColor = System.Drawing.Color.Black;
            this.labelHTHumidityText.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelHTHumidityText.Height = 0.17F;
            this.labelHTHumidityText.HyperLink = null;
            this.labelHTHumidityText.Left = 0.238F;
            this.labelHTHumidityText.Name = "labelHTHumidityText";
            resources.ApplyResources(this.labelHTHumidityText, "labelHTHumidityText");
            this.labelHTHumidityText.Top = 0.3666667F;
            this.labelHTHumidityText.Visible = false;
            this.labelHTHumidityText.Width = 2.1F;
            // 
            // labelClassicColor
            // 
            this.labelClassicColor.Border.BottomColor = System.Drawing.Color.Black;
            this.labelClassicColor.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelClassicColor.Border.LeftColor = System.Drawing.Color.Black;
            this.labelClassicColor.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelClassicColor.Border.RightColor = System.Drawing.Color.Black;
            this.labelClassicColor.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelClassicColor.Border.TopColor = System.Drawing.Color.Black;
            this.labelClassicColor.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelClassicColor.Height = 0.08F;
            this.labelClassicColor.HyperLink = null;
            this.labelClassicColor.Left = 2.5F;
            this.labelClassicColor.Name = "labelClassicColor";
            resources.ApplyResources(this.labelClassicColor, "labelClassicColor");
            this.labelClassicColor.Text = null;
            this.labelClassicColor.Top = 0.221F;
            this.labelClassicColor.Visible = false;
            this.labelClassicColor.Width = 0.13F;
            // 
            // labelSystemOneColor
            // 
            this.labelSystemOneColor.Border.BottomColor = System.Drawing.Color.Black;
            this.labelSystemOneColor.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelSystemOneColor.Border.LeftColor = System.Drawing.Color.Black;
            this.labelSystemOneColor.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelSystemOneColor.Border.RightColor = System.Drawing.Color.Black;
            this.labelSystemOneColor.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelSystemOneColor.Border.TopColor = System.Drawing.Color.Black;
            this.labelSystemOneColor.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelSystemOneColor.Height = 0.08F;
            this.labelSystemOneColor.HyperLink = null;
            this.labelSystemOneColor.Left = 2.5F;
            this.labelSystemOneColor.Name = "labelSystemOneColor";
            resources.ApplyResources(this.labelSystemOneColor, "labelSystemOneColor");
            this.labelSystemOneColor.Text = null;
            this.labelSystemOneColor.Top = 0.4F;
            this.labelSystemOneColor.Visible = false;
            this.labelSystemOneColor.Width = 0.13F;
            // 
            // labelErrorColor
            // 
            this.labelErrorColor.Border.BottomColor = System.Drawing.Color.Black;
            this.labelErrorColor.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelErrorColor.Border.LeftColor = System.Drawing.Color.Black;
            this.labelErrorColor.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelErrorColor.Border.RightColor = System.Drawing.Color.Black;
            this.labelErrorColor.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelErrorColor.Border.TopColor = System.Drawing.Color.Black;
            this.labelErrorColor.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelErrorColor.Height = 0.12F;
            this.labelErrorColor.HyperLink = null;
            this.labelErrorColor.Left = 4.5F;
            this.labelErrorColor.Name = "labelErrorColor";
            resources.ApplyResources(this.labelErrorColor, "labelErrorColor");
            this.labelErrorColor.Top = 0.188F;
            this.labelErrorColor.Visible = false;
            this.labelErrorColor.Width = 0.13F;
            // 
            // labelPassOverColor
            // 
            this.labelPassOverColor.Border.BottomColor = System.Drawing.Color.Black;
            this.labelPassOverColor.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelPassOverColor.Border.LeftColor = System.Drawing.Color.Black;
            this.labelPassOverColor.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelPassOverColor.Border.RightColor = System.Drawing.Color.Black;
            this.labelPassOverColor.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelPassOverColor.Border.TopColor = System.Drawing.Color.Black;
            this.labelPassOverColor.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelPassOverColor.Height = 0.12F;
            this.labelPassOverColor.HyperLink = null;
            this.labelPassOverColor.Left = 4.5F;
            this.labelPassOverColor.Name = "labelPassOverColor";
            resources.ApplyResources(this.labelPassOverColor, "labelPassOverColor");
            this.labelPassOverColor.Top = 0.375F;
            this.labelPassOverColor.Visible = false;
            this.labelPassOverColor.Width = 0.13F;
            // 
            // labelNoDataAvailable
            // 
            this.labelNoDataAvailable.Border.BottomColor = System.Drawing.Color.Black;
            this.labelNoDataAvailable.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelNoDataAvailable.Border.LeftColor = System.Drawing.Color.Black;
            this.labelNoDataAvailable.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelNoDataAvailable.Border.RightColor = System.Drawing.Color.Black;
            this.labelNoDataAvailable.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelNoDataAvailable.Border.TopColor = System.Drawing.Color.Black;
            this.labelNoDataAvailable.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelNoDataAvailable.Height = 0.17F;
            this.labelNoDataAvailable.HyperLink = null;
            this.labelNoDataAvailable.Left = 2.333332F;
            this.labelNoDataAvailable.Name = "labelNoDataAvailable";
            resources.ApplyResources(this.labelNoDataAvailable, "labelNoDataAvailable");
            this.labelNoDataAvailable.Top = 0.2833333F;
            this.labelNoDataAvailable.Visible = false;
            this.labelNoDataAvailable.Width = 2F;
            // 
            // labelClassicText
            // 
            this.labelClassicText.Border.BottomColor = System.Drawing.Color.Black;
            this.labelClassicText.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelClassicText.Border.LeftColor = System.Drawing.Color.Black;
            this.labelClassicText.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelClassicText.Border.RightColor = System.Drawing.Color.Black;
            this.labelClassicText.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelClassicText.Border.TopColor = System.Drawing.Color.Black;
            this.labelClassicText.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelClassicText.Height = 0.17F;
            this.labelClassicText.HyperLink = null;
            this.labelClassicText.Left = 2.6875F;
            this.labelClassicText.Name = "labelClassicText";
            resources.ApplyResources(this.labelClassicText, "labelClassicText");
            this.labelClassicText.Top = 0.1875F;
            this.labelClassicText.Visible = false;
            this.labelClassicText.Width = 1.7F;
            // 
            // labelSystemOneText
            // 
            this.labelSystemOneText.Border.BottomColor = System.Drawing.Color.Black;
            this.labelSystemOneText.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelSystemOneText.Border.LeftColor = System.Drawing.Color.Black;
            this.labelSystemOneText.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelSystemOneText.Border.RightColor = System.Drawing.Color.Black;
            this.labelSystemOneText.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelSystemOneText.Border.TopColor = System.Drawing.Color.Black;
            this.labelSystemOneText.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelSystemOneText.Height = 0.17F;
            this.labelSystemOneText.HyperLink = null;
            this.labelSystemOneText.Left = 2.6875F;
            this.labelSystemOneText.Name = "labelSystemOneText";
            resources.ApplyResources(this.labelSystemOneText, "labelSystemOneText");
            this.labelSystemOneText.Top = 0.375F;
            this.labelSystemOneText.Visible = false;
            this.labelSystemOneText.Width = 1.7F;
            // 
            // labelErrorText
            // 
            this.labelErrorText.Border.BottomColor = System.Drawing.Color.Black;
            this.labelErrorText.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelErrorText.Border.LeftColor = System.Drawing.Color.Black;
            this.labelErrorText.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelErrorText.Border.RightColor = System.Drawing.Color.Black;
            this.labelErrorText.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelErrorText.Border.TopColor = System.Drawing.Color.Black;
            this.labelErrorText.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelErrorText.Height = 0.17F;
            this.labelErrorText.HyperLink = null;
            this.labelErrorText.Left = 4.6875F;
            this.labelErrorText.Name = "labelErrorText";
            resources.ApplyResources(this.labelErrorText, "labelErrorText");
            this.labelErrorText.Top = 0.1875F;
            this.labelErrorText.Visible = false;
            this.labelErrorText.Width = 1.2F;
            // 
            // labelPassoverText
            // 
            this.labelPassoverText.Border.BottomColor = System.Drawing.Color.Black;
            this.labelPassoverText.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelPassoverText.Border.LeftColor = System.Drawing.Color.Black;
            this.labelPassoverText.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelPassoverText.Border.RightColor = System.Drawing.Color.Black;
            this.labelPassoverText.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelPassoverText.Border.TopColor = System.Drawing.Color.Black;
            this.labelPassoverText.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelPassoverText.Height = 0.17F;
            this.labelPassoverText.HyperLink = null;
            this.labelPassoverText.Left = 4.6875F;
            this.labelPassoverText.Name = "labelPassoverText";
            resources.ApplyResources(this.labelPassoverText, "labelPassoverText");
            this.labelPassoverText.Top = 0.375F;
            this.labelPassoverText.Visible = false;
            this.labelPassoverText.Width = 1.2F;
            // 
            // labelVaryText
            // 
            this.labelVaryText.Border.BottomColor = System.Drawing.Color.Black;
            this.labelVaryText.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelVaryText.Border.LeftColor = System.Drawing.Color.Black;
            this.labelVaryText.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelVaryText.Border.RightColor = System.Drawing.Color.Black;
            this.labelVaryText.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelVaryText.Border.TopColor = System.Drawing.Color.Black;
            this.labelVaryText.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelVaryText.Height = 0.17F;
            this.labelVaryText.HyperLink = null;
            this.labelVaryText.Left = 6F;
            this.labelVaryText.Name = "labelVaryText";
            resources.ApplyResources(this.labelVaryText, "labelVaryText");
            this.labelVaryText.Top = 0.1875F;
            this.labelVaryText.Visible = false;
            this.labelVaryText.Width = 1.4F;
            // 
            // imgSettingVaried
            // 
            this.imgSettingVaried.Border.BottomColor = System.Drawing.Color.Black;
            this.imgSettingVaried.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.imgSettingVaried.Border.LeftColor = System.Drawing.Color.Black;
            this.imgSettingVaried.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.imgSettingVaried.Border.RightColor = System.Drawing.Color.Black;
            this.imgSettingVaried.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.imgSettingVaried.Border.TopColor = System.Drawing.Color.Black;
            this.imgSettingVaried.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.imgSettingVaried.Height = 0.15F;
            this.imgSettingVaried.Image = null;
            this.imgSettingVaried.ImageData = null;
            this.imgSettingVaried.Left = 5.875F;
            this.imgSettingVaried.LineColor = System.Drawing.Color.White;
            this.imgSettingVaried.LineWeight = 0F;
            this.imgSettingVaried.Name = "imgSettingVaried";
            this.imgSettingVaried.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Zoom;
            this.imgSettingVaried.Top = 0.1875F;
            this.imgSettingVaried.Visible = false;
            this.imgSettingVaried.Width = 0.1F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.labelTitle,
            this.labelNoDataAvailable,
            this.ctGraph,
            this.labelHTTempColor,
            this.labelHTTempText,
            this.labelHTHumidityColor,
            this.labelHTHumidityText,
            this.labelClassicColor,
            this.labelClassicText,
            this.labelSystemOneColor,
            this.labelSystemOneText,
            this.labelErrorColor,
            this.labelErrorText,
            this.labelPassOverColor,
            this.labelPassoverText,
            this.labelVaryText,
            this.imgSettingVaried});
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
            this.ctGraph.Height = 1.21F;
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Bitmap;
            this.ctGraph.Left = 0.07F;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.54F;
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctGraph.Width = 5.88F;
            // 
            // HumidifierSettingsReport
            // 
            this.MasterReport = false;            
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
                        "-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.HumidifierSettingsReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelHTTempColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelHTTempText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelHTHumidityColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelHTHumidityText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelClassicColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelSystemOneColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelErrorColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelPassOverColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelNoDataAvailable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelClassicText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelSystemOneText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelErrorText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelPassoverText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelVaryText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSettingVaried)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        /// <summary>
        /// The report's only section, added to Sections in InitializeComponent; it holds every
        /// control, and its Height is what ComponentHeight returns.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        /// <summary>
        /// Container disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.Container components;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        /// <summary>
        /// Host for the C1Chart. ReportStart reads its Control into the chart field, ShowXLabels
        /// can grow its height, and Dispose releases it through the workaround helper.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelHTTempColor;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelHTTempText;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelHTHumidityColor;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelHTHumidityText;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelClassicColor;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelClassicText;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelSystemOneColor;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelSystemOneText;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelErrorColor;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelErrorText;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelPassOverColor;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelPassoverText;
        /// <summary>
        /// ReportStart shows this label only in the single HumidifierNotInstalled case, after
        /// replacing its text from resources.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelNoDataAvailable;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelVaryText;
        /// <summary>
        /// Shared legend entry for all Varies series; PopulateChart assigns its image, because
        /// InitializeComponent leaves it null.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Picture imgSettingVaried;
        /// <summary>
        /// Rounded background rectangle listed first among the section's controls. The constructor
        /// sets its color, and ShowXLabels can grow its height and shrink its corner radius.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;
    }
}

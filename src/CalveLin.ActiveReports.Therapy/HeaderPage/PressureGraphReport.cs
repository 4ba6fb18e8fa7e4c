/*
 * Renders a pressure-over-time chart as one band of a larger therapy report. The band holds a
 * rounded background shape, a title label and a custom control that hosts a C1Chart. A
 * PressureGraphReportLogic passed to the constructor supplies the selected start and end dates and
 * a dictionary of chart series keyed by PressureType. When the report starts, the handler takes
 * the chart from the custom control, PopulateChart labels, colours and adds every series, and
 * FormatChart then sets the axis ranges and tick spacing from the date span and the largest
 * plotted value. ShowXLabels must be set before the report runs, because it resizes the band and
 * FormatChart reads the same flag.
 */
namespace CalveLin.ActiveReports.Therapy.HeaderPage
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using C1.Win.C1Chart;
    using GrapeCity.ActiveReports;
    using GrapeCity.ActiveReports.SectionReportModel;
    using DDCssLib;
    using CalveLin.ActiveReports.Therapy.Properties;
    using CalveLin.ActiveReports.Common.Workarounds;

    /// <summary>
    /// Therapy Pressure Graph Report.
    /// </summary>
    internal class PressureGraphReport : SectionReport, IComponentHeight, IGraphComponent
    {
        /// <summary>
        /// Supplies SelectionStartDate, SelectionEndDate and the ChartData dictionary; it is set
        /// only by the public constructor and read during ReportStart.
        /// </summary>
        private PressureGraphReportLogic reportLogic;
        /// <summary>
        /// Backing flag for ShowXLabels; FormatChart reads it to decide whether the X axis shows
        /// rotated date labels.
        /// </summary>
        private bool showXTickLabels;
        /// <summary>
        /// Assigned from ctGraph.Control in the ReportStart handler, so PopulateChart and
        /// FormatChart work only after that assignment.
        /// </summary>
        private C1Chart chart;
        private System.Resources.ResourceManager _resManager;

        #region ActiveReports Designer generated code
        private Detail detail;
        private System.ComponentModel.Container components;
        private CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelPressureGraphTitle;
        private Shape shape2;
        
        /// <summary>
        /// InitializeComponent has to run first because it creates shape2, whose designer colour is
        /// then replaced by the shared palette colour.
        /// </summary>
        private PressureGraphReport()
        {
            InitializeComponent();
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Purple;
            this._resManager = new System.Resources.ResourceManager("CalveLin.ActiveReports.Therapy.Properties.Resources", typeof(Resources).Assembly);

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="logic"></param>
        public PressureGraphReport(PressureGraphReportLogic logic)
        :this()
        {
            // The chained this() call has already built the controls, so only the logic still
            // needs to be stored.
            this.reportLogic = logic;
        }

        /// <summary>
        /// Should be set before the report runs. Every assignment of true grows the band again, and
        /// assigning false does not shrink it back.
        /// </summary>
        public bool ShowXLabels
        {
            get { return showXTickLabels; }
            set
            {
                showXTickLabels = value;
                // Only the true case changes the layout; the shape, chart and detail band each go
                // through the same height helper so they stay in step, and the corner radius is
                // scaled to 0.75 of its value.
                if (showXTickLabels)
                {
                    this.shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape2.Height);
                    this.shape2.RoundingRadius = this.shape2.RoundingRadius * .75f;
                    this.ctGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.ctGraph.Height);
                    this.detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.detail.Height);
                }
            }
        }

        #region IComponentHeight Members

        /// <summary>
        /// Returns the detail band height, including any growth from ShowXLabels, so a host can lay
        /// this component out.
        /// </summary>
        public float ComponentHeight
        {
            get { return this.detail.Height; }
        }

        #endregion

        #endregion

        #region ReportStart Event Handler
        /// <summary>
        /// ReportStart Event Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PressureGraphReport_ReportStart(object sender, System.EventArgs e)
        {
            // The cast holds because InitializeComponent sets ctGraph.Type to C1Chart.
            // PopulateChart runs before FormatChart because FormatChart reads Group0's MaxY, which
            // depends on the series added here.
            chart = (C1Chart)ctGraph.Control;
            PopulateChart();
            FormatChart();
        }
     
        /// <summary>
        /// Format the pressure graph
        /// </summary>
        private void FormatChart()
        {
            // Applies the chart's look and axis scaling; it expects both the chart and the series
            // to be in place already.
            this.chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.chart.BackColor = System.Drawing.Color.White;
            this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chart.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.chart.UseAntiAliasedText = true;
            this.chart.UseAntiAliasedGraphics = false;
            // the footer was causing the graph to not be vertically centered
            chart.Footer.Visible = false;
            // With the header hidden and the margins set to zero, the plot fills the hosted
            // control, and the report's own label serves as the title.
            chart.Header.Visible = false;
            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            chart.ChartArea.Inverted = false;

            // set up the groups
            chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            // Group 0 holds every series that PopulateChart adds.
            chart.ChartGroups.Group0.Name = "PressureData";
            chart.ChartGroups.Group0.ShowOutline = false;
            chart.ChartGroups.Group0.Stacked = false;
            chart.ChartGroups.Group0.Use3D = false;
            chart.ChartGroups.Group0.Visible = true;
            chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            // Group 1 is kept hidden; PopulateChart only clears it and never adds to it.
            chart.ChartGroups.Group1.Name = "NotUsed";
            chart.ChartGroups.Group1.ShowOutline = false;
            chart.ChartGroups.Group1.Stacked = false;
            chart.ChartGroups.Group1.Use3D = false;
            chart.ChartGroups.Group1.Visible = false;

            // show the legend
            chart.Legend.Compass = CompassEnum.East;
            chart.Legend.Style.HorizontalAlignment = AlignHorzEnum.Right;
            chart.Legend.Visible = true;

            //Adjust the axis ranges to the mode being graphed
            int numDaysToGraph;
            DateTime dStart = this.reportLogic.SelectionEndDate;
            // Counts days inclusively from the OLE Automation date difference. A start and end 29
            // days apart give 30. Any fractional part is truncated by the int cast.
            numDaysToGraph = (int)(dStart.ToOADate() - this.reportLogic.SelectionStartDate.ToOADate() + 1);
            int totalYheightMax;
            // Sets the Y maximum to the truncated largest value plus 2, with a floor of 12. A MaxY
            // of 8.6 gives 10, which becomes 12; a MaxY of 17.3 gives 19.
            totalYheightMax = (int)chart.ChartGroups.Group0.ChartData.MaxY + 2 < 12 ? (12) : ((int)chart.ChartGroups.Group0.ChartData.MaxY + 2);

            //limit the x axis to at most 15 major tick marks
            chart.ChartArea.AxisX.AutoMajor = false;
            chart.ChartArea.AxisX.UnitMajor = 1d;
            // UnitMajor is a double, so this is real division. One-day spacing is kept while the
            // span is 15 days or less.
            if (numDaysToGraph / chart.ChartArea.AxisX.UnitMajor > 15)
            {
                // numDaysToGraph / 15 is integer division, and the next step rounds it up. For 31
                // days, 31/15 = 2 and 31 % 2 = 1, so the spacing becomes 3 days.
                chart.ChartArea.AxisX.UnitMajor = numDaysToGraph / 15;
                if (numDaysToGraph % chart.ChartArea.AxisX.UnitMajor > 0)
                {
                    chart.ChartArea.AxisX.UnitMajor = chart.ChartArea.AxisX.UnitMajor + 1;
                }
            }

            //Adjust the axis ranges to the mode being graphed
            chart.ChartArea.AxisX.AutoMax = false;
            // The axis is padded by 18 hours on each side, so the first and last day's points fall
            // inside the plot and not on its edges.
            chart.ChartArea.AxisX.Max = this.reportLogic.SelectionEndDate.AddHours(18).ToOADate();
            chart.ChartArea.AxisX.AutoMin = false;
            chart.ChartArea.AxisX.Min = this.reportLogic.SelectionStartDate.AddHours(-18).ToOADate();

            chart.ChartArea.AxisX.AutoMinor = false;
            chart.ChartArea.AxisX.UnitMinor = chart.ChartArea.AxisX.UnitMajor / 2;
            chart.ChartArea.AxisX.AutoOrigin = false;
            // The X origin sits at the padded minimum, and the axis is drawn along the top
            // (North).
            chart.ChartArea.AxisX.Origin = chart.ChartArea.AxisX.Min;
            chart.ChartArea.AxisX.Compass = CompassEnum.North;
            chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisX.GridMajor.Visible = true;
            chart.ChartArea.AxisX.GridMinor.Visible = false;
            chart.ChartArea.AxisX.Text = string.Empty;
            chart.ChartArea.AxisX.Thickness = 1;
            // Tick labels are off by default; the block below turns them on only when ShowXLabels
            // was set.
            chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NoLabels;
            chart.ChartArea.AxisX.TickMajor = TickMarksEnum.Outside;
            chart.ChartArea.AxisX.TickMinor = TickMarksEnum.NoMarks;
            chart.ChartArea.AxisX.Visible = true;
            if (showXTickLabels)
            {
                // Dates are shown next to the axis at the tick values, in the manual date format
                // and rotated by -60 degrees.
                chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextToAxis;
                chart.ChartArea.AxisX.Alignment = StringAlignment.Far;
                chart.ChartArea.AxisX.AnnoFormat = FormatEnum.DateManual;
                chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
                chart.ChartArea.AxisX.AnnotationRotation = -60;
            }


            //Setup the Y height
            int maxHeight;
            maxHeight = totalYheightMax;
            chart.ChartArea.AxisY.AutoMajor = false;
            // The Y axis starts with a spacing of 4. It switches to about a fifth of the range
            // only when 4 would give more than five major steps.
            chart.ChartArea.AxisY.UnitMajor = 4;

            // maxHeight / UnitMajor is real division here. With maxHeight 12, 12/4 = 3, so the
            // spacing stays 4 and ticks fall at 0, 4, 8 and 12.
            if (maxHeight / chart.ChartArea.AxisY.UnitMajor > 5)
            {
                // Integer division followed by a round-up. With maxHeight 27, 27/4 = 6.75 exceeds
                // 5, so 27/5 = 5 and 27 % 5 = 2, which makes the spacing 6. With 30 the spacing is
                // exactly 6.
                chart.ChartArea.AxisY.UnitMajor = maxHeight / 5;
                if (maxHeight % chart.ChartArea.AxisY.UnitMajor > 0)
                {
                    chart.ChartArea.AxisY.UnitMajor = chart.ChartArea.AxisY.UnitMajor + 1;
                }
            }

            chart.ChartArea.AxisY.AutoMax = false;
            chart.ChartArea.AxisY.Max = maxHeight;
            chart.ChartArea.AxisY.AutoMin = false;
            // The Y axis is pinned to start at zero, and the origin follows it.
            chart.ChartArea.AxisY.Min = 0;
            chart.ChartArea.AxisY.AutoMinor = false;
            // Minor spacing is half the major spacing; minor tick marks are drawn, but the minor
            // grid is hidden.
            chart.ChartArea.AxisY.UnitMinor = chart.ChartArea.AxisY.UnitMajor / 2;
            chart.ChartArea.AxisY.AutoOrigin = false;
            chart.ChartArea.AxisY.Origin = chart.ChartArea.AxisY.Min;
            chart.ChartArea.AxisY.Compass = CompassEnum.West;
            chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisY.GridMajor.Visible = true;
            chart.ChartArea.AxisY.GridMinor.Visible = false;
            chart.ChartArea.AxisY.Text = string.Empty;
            chart.ChartArea.AxisY.Alignment = StringAlignment.Center;
            chart.ChartArea.AxisY.Thickness = 1;
            chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
            chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Outside;
            chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Outside;
            chart.ChartArea.AxisY.Visible = true;
            // ValueLabels mode shows text only at the values added in the loop below.
            chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            chart.ChartArea.AxisY.AnnotationRotation = 0;

            string tempVal;
            // The step is always at least 4, because a larger range is only divided when maxHeight
            // exceeds 20, so the loop ends. The maximum gets a label only when it is a multiple of
            // the step, for example 27 with a step of 6 is labelled only up to 24.
            for (int i = 0; i <= chart.ChartArea.AxisY.Max; i += (int)chart.ChartArea.AxisY.UnitMajor)
            {
                // Pads the number on the left and keeps the last three characters, so the labels
                // line up on the right: 4 becomes "  4" and 12 becomes " 12".
                tempVal = string.Format("   {0}", i);
                this.chart.ChartArea.AxisY.ValueLabels.Add(i, tempVal.Substring(tempVal.Length-3));
            }
        }

        /// <summary>
        /// Populate the fields in the chart
        /// </summary>
        private void PopulateChart()
        {
            // Clear out the series
            chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            // Both groups are cleared before any series is added, so the chart holds only this
            // run's series.
            chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
            // -1 is the Y value that the chart treats as a gap and not as a point.
            chart.ChartGroups.Group0.ChartData.Hole = -1;   // let chart deal with missing values
            chart.ChartGroups.Group1.ChartData.Hole = -1;   // let chart deal with missing values
            // Only the first GPAP or GPAPCheck series met gets the label and a legend entry. Later
            // ones are drawn in the same green but stay out of the legend, so the legend shows one
            // GPAP line. Which series is first depends on the dictionary's enumeration order.
            bool oneGPAP = true;

            foreach (PressureType ptype in this.reportLogic.ChartData.Keys)
            {
                ChartDataSeries series = this.reportLogic.ChartData[ptype];
                // Every series gets these defaults: a thin line, no point symbols and a legend
                // entry. The switch below sets its label and colour and can turn the legend entry
                // off.
                series.LineStyle.Thickness = 1;
                series.LegendEntry = true;
                series.SymbolStyle.Shape = SymbolShapeEnum.None;

                // Several types share a colour, for example Orange for MaxAPAP, NinetyPercentIPAP,
                // AvgPeakIPAP and the CPAP settings. The pressure-support labels come from
                // resources without the _Tag suffix.
                switch (ptype)
                {
                        // Fixed Pressure
                    case PressureType.CPAP:
                        series.Label = Resources.PressureType_CPAP_Tag;
                        series.LineStyle.Color = System.Drawing.Color.Red;
                        break;
                    case PressureType.IPAP:
                        series.Label = Resources.PressureType_IPAP_Tag;
                        series.LineStyle.Color = System.Drawing.Color.Maroon;
                        break;
                    case PressureType.EPAP:
                        series.Label = Resources.PressureType_EPAP_Tag;
                        series.LineStyle.Color = System.Drawing.Color.Blue;
                        break;

                    // Auto Pressure
                    case PressureType.APAP:
                        series.Label = Resources.PressureType_APAP_Tag;
                        series.LineStyle.Color = System.Drawing.Color.Purple;
                        break;
                    case PressureType.MinAPAP:
                        series.Label = Resources.PressureType_MinAPAP_Tag;
                        series.LineStyle.Color = System.Drawing.Color.Magenta;
                        break;
                    case PressureType.MaxAPAP:
                        series.Label = Resources.PressureType_MaxAPAP_Tag;
                        series.LineStyle.Color = System.Drawing.Color.Orange;
                        break;
                    case PressureType.NinetyPercentAPAP:
                        series.Label = Resources.PressureType_NinetyPercentAPAP_Tag;
                        series.LineStyle.Color = System.Drawing.Color.Black;
                        break;
                    case PressureType.MinEPAP:
                        series.Label = Resources.PressureType_MinEPAP_Tag;
                        series.LineStyle.Color = System.Drawing.Color.Magenta;
                        break;

                    case PressureType.MaxIPAP:
                        series.Label = Resources.PressureType_MaxIPAP_Tag;
                        series.LineStyle.Color = System.Drawing.Color.DarkOliveGreen;
                        break;
                    case PressureType.NinetyPercentIPAP:
                        series.Label = Resources.PressureType_NinetyPercentIPAP_Tag;
                        series.LineStyle.Color = System.Drawing.Color.Orange;
                        break;
                    case PressureType.NinetyPercentEPAP:
                        series.Label = Resources.PressureType_NinetyPercentEPAP_Tag;
                        series.LineStyle.Color = System.Drawing.Color.DarkTurquoise;
                        break;

                    // Pressure Settings
                    case PressureType.MinIPAPSetting:
                        series.Label = Resources.PressureType_MinIPAPSetting_Tag;
                        series.LineStyle.Color = System.Drawing.Color.Pink;
                        break;
                    case PressureType.EPAPSetting:
                        series.Label = Resources.PressureType_EPAPSetting_Tag;
                        series.LineStyle.Color = System.Drawing.Color.Blue;
                        break;
                    case PressureType.MaxIPAPSetting:
                        series.Label = Resources.PressureType_MaxIPAPSetting_Tag;
                        series.LineStyle.Color = System.Drawing.Color.DarkOliveGreen;
                        break;
                    case PressureType.AvgPeakIPAP:
                        series.Label = Resources.PressureType_AvgPeakIPAP_Tag;
                        series.LineStyle.Color = System.Drawing.Color.Orange;
                        break;
                    case PressureType.MinSetting:
                        series.Label = Resources.PressureType_MinSetting_Tag;
                        series.LineStyle.Color = System.Drawing.Color.Maroon;
                        break;
                    case PressureType.MaxSetting:
                        series.Label = Resources.PressureType_MaxSetting_Tag;
                        series.LineStyle.Color = System.Drawing.Color.Blue;
                        break;

                    // GPAP
                    case PressureType.GPAP:
                    case PressureType.GPAPCheck:
                        if (oneGPAP == true)
                        {
                            series.Label = Resources.PressureType_GPAP_Tag;
                            series.LegendEntry = true;
                            oneGPAP = false;
                        }
                        else
                        {
                            series.LegendEntry = false;
                        }
                        series.LineStyle.Color = System.Drawing.Color.Green;
                        break;

                    // Constant Pressure Setting
                    case PressureType.CPAPSetting:
                        series.Label = Resources.PressureType_CPAPSetting_Tag;
                        series.LineStyle.Color = System.Drawing.Color.Orange;
                        break;
                    case PressureType.CPAPCheckSetting:
                        series.Label = Resources.PressureType_CPAPCheckSetting_Tag;
                        series.LineStyle.Color = System.Drawing.Color.Orange;
                        break;
                        
                        // Pressure Support
                    case PressureType.PAP:
                        series.Label = Resources.PressureType_PAP;
                        series.LineStyle.Color = System.Drawing.Color.Purple;
                        break;
                    case PressureType.MinPAP:
                        series.Label = Resources.PressureType_MinPAP;
                        series.LineStyle.Color = System.Drawing.Color.Magenta;
                        break;
                    case PressureType.MaxPAP:
                        series.Label = Resources.PressureType_MaxPAP;
                        series.LineStyle.Color = System.Drawing.Color.Orange;
                        break;
                    case PressureType.NinetyPercentPAP:
                        series.Label = Resources.PressureType_NinetyPctPAP;
                        series.LineStyle.Color = System.Drawing.Color.Black;
                        break;
                    // An unrecognised type is still plotted, but in gray, with no label and no
                    // legend entry.
                    default:
                        series.LineStyle.Color = System.Drawing.Color.Gray;
                        series.LegendEntry = false;
                        break;
                }
                // Every series, including those left out of the legend, is drawn in group 0.
                this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
            }
        }
        #endregion

        #region ActiveReports Generated Code

        /// <summary>
        /// Runs only when disposing: the custom control hosting the chart is cleaned up first, then
        /// the designer container, then the base report.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                ActiveReports3Workarounds.CleanupCustomControl(ctGraph);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region ActiveReport Designer generated code

        /// <summary>
        /// Builds the designer layout, with sizes in inches. The detail band is kept together on
        /// one page. The title text comes from the resource file through ApplyResources. The shape
        /// colour set here is overwritten in the constructor. Wiring ReportStart here is what
        /// triggers the chart to be populated and formatted.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PressureGraphReport));
            this.labelPressureGraphTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.labelPressureGraphTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // labelPressureGraphTitle
            // 
            this.labelPressureGraphTitle.Border.BottomColor = System.Drawing.Color.Black;
            this.labelPressureGraphTitle.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelPressureGraphTitle.Border.LeftColor = System.Drawing.Color.Black;
            this.labelPressureGraphTitle.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelPressureGraphTitle.Border.RightColor = System.Drawing.Color.Black;
            this.labelPressureGraphTitle.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelPressureGraphTitle.Border.TopColor = System.Drawing.Color.Black;
            this.labelPressureGraphTitle.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelPressureGraphTitle.Height = 0.17F;
            this.labelPressureGraphTitle.HyperLink = null;
            this.labelPressureGraphTitle.Left = 0.07F;
            this.labelPressureGraphTitle.Name = "labelPressureGraphTitle";
            resources.ApplyResources(this.labelPressureGraphTitle, "labelPressureGraphTitle");
            this.labelPressureGraphTitle.Top = 0.02F;
            this.labelPressureGraphTitle.Width = 5.88F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.ctGraph,
            this.labelPressureGraphTitle});
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(179, 144, 187);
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
            this.ctGraph.Height = 1.53F;
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Png;
            this.ctGraph.Left = 0.07F;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.19F;
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctGraph.Width = 5.88F;
            // 
            // PressureGraphReport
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
            this.ShowParameterUI = false;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.PressureGraphReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.labelPressureGraphTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
        #endregion
    }
}

/*
 * Renders a pressure sub-report: a chart of pressure series over therapy hours, plus text boxes
 * for the 90% EPAP and average PS values. The public constructor stores the logic object and fills
 * the heading with the pressure unit. When the report raises ReportStart, the handler takes the
 * C1Chart hosted in ctGraph, formats its axes and legend, adds the series from the logic's
 * ChartData dictionary, and then writes the two summary values. reportLogic must be set before
 * ReportStart, because FormatChart reads TotalDuration from it.
 */
namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV3Details
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using C1.Win.C1Chart;
    using DataEngine = CalveLin.TherapyDataContainers.Utilities;
    using GrapeCity.ActiveReports;
    using GrapeCity.ActiveReports.SectionReportModel;
    using CalveLin.ActiveReports.Common.Workarounds;
    using Properties = CalveLin.ActiveReports.Therapy.Properties;
    #endregion

    /// <summary>
    /// This class implements a line chart of the pressure values and pressure settings over the therapy time
    /// </summary>
    internal class PressureGraphReport : SectionReport
    {
        #region Fields

        #region Private Fields
        
        /// <summary>
        /// Source of the pressure unit, total duration, chart series and summary values; only the
        /// public constructor assigns it.
        /// </summary>
        PressureGraphReportLogic reportLogic;
        /// <summary>
        /// The C1Chart instance inside ctGraph, captured in PressureGraphReport_Start; FormatChart
        /// and PopulateChart both use it, so it must be set before either runs.
        /// </summary>
        C1Chart chart;
        
        #endregion


        #endregion

        #region Construction / Destruction
        /// <summary>
        /// Builds the designer controls; the public constructor chains here, so every instance gets
        /// the same layout before any logic is attached.
        /// </summary>
        private PressureGraphReport()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the palette colour replaces the fixed ARGB
            // background that the designer code gives shape2.
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Purple;
        }

        /// <summary>
        /// Constructor of the sub report taking the logic that supplies the pressure data
        /// </summary>
        /// <param name="logic">Logic supplying the pressure data of the graph</param>
        public PressureGraphReport(PressureGraphReportLogic logic)
            : this()
        {
            // Kept for PressureGraphReport_Start, which runs later and reads duration, chart data
            // and summary values from it.
            reportLogic = logic;
            // The heading comes from a resource format string whose placeholder receives the unit
            // name that the logic returns for its own UnitOfPressure.
            this.label1.Text = string.Format(CalveLin.ActiveReports.Therapy.Properties.Resources.PressureGraphLabel, reportLogic.GetUnitofPressure(reportLogic.UnitOfPressure));

        }
        #endregion

        #region Properties
        /// <summary>
        /// Height of the detail section, which the designer sets to 1.8; it is the only section
        /// added to the report.
        /// </summary>
        public float ComponentHeight
        {
            get
            {
                // Reads the live section height, so a change made in InitializeComponent shows up
                // here without further edits.
                return this.detail.Height;
            }
        }
        #endregion

        #region Events handling
        /// <summary>
        /// This event handler is called when the report starts.  At this time, we format and populate the chart,
        /// and fill in the 90% EPAP and average PS values
        /// </summary>
        private void PressureGraphReport_Start(object sender, System.EventArgs e)
        {
            // The cast holds because InitializeComponent sets ctGraph.Type to C1Chart, so the
            // hosted control is a chart.
            this.chart = (C1.Win.C1Chart.C1Chart)this.ctGraph.Control;
            // Axis ranges and chart groups are configured before PopulateChart attaches series to
            // Group0 and Group1.
            FormatChart();
            PopulateChart();

            // The summary values are assigned directly from the logic object, with no formatting
            // here.
            this.txtninetypercentEPAP.Value = this.reportLogic.NinetyPercentEPAP;
            this.txtAvgPS.Value = this.reportLogic.AveragePS;
        }


        #endregion

        #region Methods
        /// <summary>
        /// This method formats the C1Chart control
        /// </summary>
        private void FormatChart()
        {
            #region Base Chart
            //Chart Properties
            this.chart.AutoScaleMode = AutoScaleMode.None;
            // Chart-wide appearance: white background, no border, 7-point Verdana for annotations.
            this.chart.BackColor = Color.White;
            this.chart.BorderStyle = BorderStyle.None;
            this.chart.Font = new Font("Verdana", 7.00f, FontStyle.Regular);

            //Headers and footers
            this.chart.Footer.Visible = false;
            // Header and footer are hidden; label1 above the chart serves as the title instead.
            this.chart.Header.Visible = false;

            //Set the margins to zero to start off
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            //1st Chart Group Settings
            this.chart.ChartGroups.Group0.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlotLine;
            // Group0 holds every series except IPAPRange, drawn as XY lines.
            this.chart.ChartGroups.Group0.Name = "PressureData";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;

            //2nd Chart Group Settings
            this.chart.ChartGroups.Group1.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.Bar;
            // Group1 receives only the IPAPRange series, drawn as bars.
            this.chart.ChartGroups.Group1.Name = "IpapRange";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = true;

            //X-Axis Layout (Hours)
            this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.General;
            this.chart.ChartArea.AxisX.Min = 0;
            this.chart.ChartArea.AxisX.AnnotationRotation = 0;
            // The X axis always spans at least 8 hours; longer sessions round up to whole hours,
            // e.g. 9.2 h gives a maximum of 10.
            this.chart.ChartArea.AxisX.Max = reportLogic.TotalDuration.TotalHours > 8 ? Math.Ceiling(reportLogic.TotalDuration.TotalHours) : 8;
            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.UnitMajor = 1;
            // Truncated hours set the grid spacing, e.g. 9.8 h becomes 9.
            int hours = (int)reportLogic.TotalDuration.TotalHours;
            // With a unit of 1 this condition holds from 25 whole hours upward, so 24 or fewer
            // hours keep one gridline per hour.
            if (hours / this.chart.ChartArea.AxisX.UnitMajor > 24)
            {
                // Integer division picks the new unit, e.g. 60 h gives 60 / 24 = 2.
                this.chart.ChartArea.AxisX.UnitMajor = hours / 24;
                // A remainder adds one to the unit, e.g. 49 h gives 49 / 24 = 2, and 49 % 2 = 1
                // raises it to 3; 60 % 2 = 0 keeps 2.
                if (hours % this.chart.ChartArea.AxisX.UnitMajor > 0)
                {
                    this.chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }
            // Automatic scaling is turned off so the Min, Max and UnitMajor values set above are
            // kept.
            this.chart.ChartArea.AxisX.AutoMax = false;
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.AutoMinor = false;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.DashDot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.Visible = true;

            #region Y-Axis Layout (P[ressure)
            //Y-Axis Layout (Pressure)
            this.chart.ChartArea.AxisY.AutoMajor = false;
            // The Y axis is fixed at 0 to 30 with major ticks every 5 and minor ticks every 2.5,
            // whatever the data values.
            this.chart.ChartArea.AxisY.UnitMajor = 5;
            this.chart.ChartArea.AxisY.AutoMax = false;
            this.chart.ChartArea.AxisY.Max = 30;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;
            this.chart.ChartArea.AxisY.Origin = this.chart.ChartArea.AxisY.Min;
            this.chart.ChartArea.AxisY.AutoMinor = false;
            this.chart.ChartArea.AxisY.UnitMinor = 2.5;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.Compass = CompassEnum.West;
            this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.DashDot;
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY.Text = "";
            this.chart.ChartArea.AxisY.Thickness = 1;
            this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.Numbers;
            this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Inside;
            this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Inside;
            this.chart.ChartArea.AxisY.Visible = true;
            this.chart.ChartArea.AxisY.Alignment = StringAlignment.Far;
            // ValueLabels mode means only the labels added in the loop below are shown on the Y
            // axis.
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            // Adds labels at 0, 5, 10 … 30, seven in all; the step is read back from UnitMajor, so
            // changing that unit changes the label positions.
            for (int i = 0; i <= this.chart.ChartArea.AxisY.Max; i += (int)this.chart.ChartArea.AxisY.UnitMajor)
            {
                // Three leading spaces, then the last four characters, give right-aligned labels
                // of width four: "   30" becomes "  30" and "   5" stays "   5".
                string tickLabel = String.Format("   {0}", i);
                this.chart.ChartArea.AxisY.ValueLabels.Add(i, tickLabel.Substring(tickLabel.Length - 4));
            }
            #endregion

            #region Y2-Axis Layout
            // The hidden secondary axis repeats the primary scale of 0 to 30 with units 5 and 2.5,
            // and draws no ticks.
            this.chart.ChartArea.AxisY2.Visible = false;
            this.chart.ChartArea.AxisY2.AutoOrigin = false;
            this.chart.ChartArea.AxisY2.Min = 0;
            this.chart.ChartArea.AxisY2.Max = 30;
            this.chart.ChartArea.AxisY2.UnitMajor = 5;
            this.chart.ChartArea.AxisY2.UnitMinor = 2.5;
            this.chart.ChartArea.AxisY2.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisY2.TickMajor = TickMarksEnum.None;
            this.chart.ChartArea.AxisY2.AutoMajor = false;
            this.chart.ChartArea.AxisY2.AutoMin = false;
            this.chart.ChartArea.AxisY2.AutoMax = false;
            this.chart.ChartArea.AxisY2.AutoMinor = false;
            this.chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            #endregion

            //Legend Layout
            this.chart.Legend.Compass = CompassEnum.West;
            this.chart.Legend.Style.HorizontalAlignment = AlignHorzEnum.Right;
            // The legend sits on the west side at a fixed offset with a negative top, which places
            // it slightly above its default position.
            this.chart.Legend.Location = new System.Drawing.Point(35, -8);
            this.chart.Legend.Visible = true;
            #endregion

        }

        /// <summary>
        /// This method populates the chart
        /// </summary>
        private void PopulateChart()
        {
            // Both groups are emptied first, so running the population again does not add
            // duplicate series.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // When ChartData is null, the chart keeps its axes but shows no series.
            if (this.reportLogic.ChartData != null)
            {
                ChartDataSeries data;

                foreach (PressureType pType in reportLogic.ChartData.Keys)
                {
                    // Each value is a ChartDataSeries that the logic has already built; this
                    // method only styles it and assigns it to a group.
                    data = reportLogic.ChartData[pType];

                    switch (pType)
                    {
                        case PressureType.EPAP:
                            // A one-point series gets an X marker so it stays visible; longer
                            // series draw a plain line with no symbols.
                            if (data.Length == 1)
                            {
                                data.SymbolStyle.Color = Color.Blue;
                                data.SymbolStyle.Shape = SymbolShapeEnum.X1;
                                data.LineStyle.Color = Color.Blue;
                            }
                            else
                            {

                                data.LineStyle.Color = Color.Blue;
                                data.LineStyle.Thickness = 1;
                                data.SymbolStyle.Shape = SymbolShapeEnum.None;
                            }
                            data.Label = Properties.Resources.PressureType_EPAP_Tag;
                            break;
                        case PressureType.IPAP:
                            if (data.Length == 1)
                            {
                                // For a single IPAP point the marker is maroon and the line colour
                                // red; multi-point IPAP lines are maroon.
                                data.SymbolStyle.Color = Color.Maroon;
                                data.SymbolStyle.Shape = SymbolShapeEnum.X1;
                                data.LineStyle.Color = Color.Red;
                            }
                            else
                            {

                                data.LineStyle.Color = Color.Maroon;
                                data.LineStyle.Thickness = 1;
                                data.SymbolStyle.Shape = SymbolShapeEnum.None;
                            }
                            data.Label = Properties.Resources.PressureType_IPAP_Tag;
                            break;

                        case PressureType.IPAPRange:
                            if (data.Length == 1)
                            {
                                data.SymbolStyle.Color = Color.LightBlue;
                                data.SymbolStyle.Shape = SymbolShapeEnum.X1;
                                data.LineStyle.Color = Color.LightBlue;
                            }
                            else
                            {
                                data.LineStyle.Color = Color.LightBlue;
                                // The IPAPRange line is four units thick, compared with one for
                                // the other multi-point series.
                                data.LineStyle.Thickness = 4;
                                data.SymbolStyle.Shape = SymbolShapeEnum.None;
                            }
                            data.Label = Properties.Resources.PressureType_IPAPRange_Tag;
                            break;

                        case PressureType.MaxPressureSetting:
                            if (data.Length == 1)
                            {
                                // A single maximum-pressure point has a deep pink marker and a
                                // pink line colour.
                                data.SymbolStyle.Color = Color.DeepPink;
                                data.SymbolStyle.Shape = SymbolShapeEnum.X1;
                                data.LineStyle.Color = Color.Pink;
                            }
                            else
                            {
                                data.LineStyle.Color = Color.DeepPink;
                                data.LineStyle.Thickness = 1;
                                data.SymbolStyle.Shape = SymbolShapeEnum.None;
                            }
                            data.Label = Properties.Resources.PressureType_MaxPressureSetting_Tag;
                            break;

                        case PressureType.MinEPAPSetting:
                            if (data.Length == 1)
                            {
                                // A minimum EPAP setting is drawn in green in both the
                                // single-point and multi-point cases.
                                data.SymbolStyle.Color = Color.Green;
                                data.SymbolStyle.Shape = SymbolShapeEnum.X1;
                                data.LineStyle.Color = Color.Green;
                            }
                            else
                            {
                                data.LineStyle.Color = Color.Green;
                                data.LineStyle.Thickness = 1;
                                data.SymbolStyle.Shape = SymbolShapeEnum.None;
                            }
                            data.Label = Properties.Resources.PressureType_MinEPAP_Tag;
                            break;

                        default:
                              // Unknown pressure types get a grey line and the literal label
                              // "Undefined"; their symbol style is left unchanged.
                              data.LineStyle.Color = Color.Gray;
                              data.Label = "Undefined";
                            break;
                    }
                    // These settings apply to every series after the per-type styling, so all
                    // lines are solid and all appear in the legend.
                    data.LineStyle.Pattern = LinePatternEnum.Solid;
                    data.LegendEntry = true;
                    data.Display = SeriesDisplayEnum.AllSeries;

                    // Only IPAPRange goes to the bar group; every other type goes to the line
                    // group.
                    if (pType == PressureType.IPAPRange)
                    {
                        // Data points equal to -1 are treated as holes and are not plotted; the
                        // call repeats on each pass with the same value.
                        chart.ChartGroups.Group1.ChartData.SetHole(-1f);
                        chart.ChartGroups.Group1.ChartData.SeriesList.Add(data);
                    }
                    else
                    {
                        chart.ChartGroups.Group0.ChartData.SetHole(-1f);
                        chart.ChartGroups.Group0.ChartData.SeriesList.Add(data);
                    }
                }
            }
        }
        #endregion

        #region Disposal
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Resources are released only on an explicit dispose; the custom chart control is
            // cleaned up before the designer components.
            if (disposing)
            {
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);
                if (components != null)
                    components.Dispose();
            }
            // The base report is disposed last, after its own hosted controls.
            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code
        /// <summary>
        /// Hosts the C1Chart at 5.88 by 1.53 and is rendered as a bitmap; Dispose cleans it up
        /// through the workaround helper.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        /// <summary>
        /// The single section of this report; ComponentHeight reads its height.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private System.ComponentModel.Container components = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblninetypercentEPAP;
        /// <summary>
        /// Filled with NinetyPercentEPAP at report start.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtninetypercentEPAP;
        /// <summary>
        /// Filled with AveragePS at report start.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAvgPS;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAveragePS;
        /// <summary>
        /// Heading above the chart; the public constructor overwrites its resource text with the
        /// unit-specific string.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        /// <summary>
        /// Rounded background panel behind the whole section; its colour is replaced in the private
        /// constructor.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PressureGraphReport));
            this.lblninetypercentEPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtninetypercentEPAP = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtAvgPS = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblAveragePS = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.lblninetypercentEPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtninetypercentEPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAveragePS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.lblninetypercentEPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.lblninetypercentEPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblninetypercentEPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.lblninetypercentEPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblninetypercentEPAP.Border.RightColor = System.Drawing.Color.Black;
            this.lblninetypercentEPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblninetypercentEPAP.Border.TopColor = System.Drawing.Color.Black;
            this.lblninetypercentEPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblninetypercentEPAP.Height = 0.31f;
            this.lblninetypercentEPAP.HyperLink = null;
            this.lblninetypercentEPAP.Left = 6.021f;
            this.lblninetypercentEPAP.Name = "lblninetypercentEPAP";
            resources.ApplyResources(this.lblninetypercentEPAP, "lblninetypercentEPAP");
            this.lblninetypercentEPAP.Top = 0.8f;
            this.lblninetypercentEPAP.Width = 1.4f;
            this.txtninetypercentEPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.txtninetypercentEPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtninetypercentEPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.txtninetypercentEPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtninetypercentEPAP.Border.RightColor = System.Drawing.Color.Black;
            this.txtninetypercentEPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtninetypercentEPAP.Border.TopColor = System.Drawing.Color.Black;
            this.txtninetypercentEPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtninetypercentEPAP.Height = 0.15f;
            this.txtninetypercentEPAP.Left = 6.021f;
            this.txtninetypercentEPAP.Name = "txtninetypercentEPAP";
            resources.ApplyResources(this.txtninetypercentEPAP, "txtninetypercentEPAP");
            this.txtninetypercentEPAP.Text = null;
            this.txtninetypercentEPAP.Top = 1.13f;
            this.txtninetypercentEPAP.Width = 1.4f;
            this.txtAvgPS.Border.BottomColor = System.Drawing.Color.Black;
            this.txtAvgPS.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgPS.Border.LeftColor = System.Drawing.Color.Black;
            this.txtAvgPS.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgPS.Border.RightColor = System.Drawing.Color.Black;
            this.txtAvgPS.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgPS.Border.TopColor = System.Drawing.Color.Black;
            this.txtAvgPS.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgPS.Height = 0.15f;
            this.txtAvgPS.Left = 6.021f;
            this.txtAvgPS.Name = "txtAvgPS";
            resources.ApplyResources(this.txtAvgPS, "txtAvgPS");
            this.txtAvgPS.Text = null;
            this.txtAvgPS.Top = 0.63f;
            this.txtAvgPS.Width = 1.4f;
            this.lblAveragePS.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAveragePS.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAveragePS.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAveragePS.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAveragePS.Border.RightColor = System.Drawing.Color.Black;
            this.lblAveragePS.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAveragePS.Border.TopColor = System.Drawing.Color.Black;
            this.lblAveragePS.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAveragePS.Height = 0.31f;
            this.lblAveragePS.HyperLink = null;
            this.lblAveragePS.Left = 6.021f;
            this.lblAveragePS.Name = "lblAveragePS";
            resources.ApplyResources(this.lblAveragePS, "lblAveragePS");
            this.lblAveragePS.Top = 0.3f;
            this.lblAveragePS.Width = 1.4f;
            this.label1.Border.BottomColor = System.Drawing.Color.Black;
            this.label1.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label1.Border.LeftColor = System.Drawing.Color.Black;
            this.label1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label1.Border.RightColor = System.Drawing.Color.Black;
            this.label1.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label1.Border.TopColor = System.Drawing.Color.Black;
            this.label1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label1.Height = 0.17f;
            this.label1.HyperLink = null;
            this.label1.Left = 0.07f;
            this.label1.Name = "label1";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Top = 0.02f;
            this.label1.Width = 5.88f;
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0f;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.ctGraph,
            this.lblninetypercentEPAP,
            this.txtninetypercentEPAP,
            this.txtAvgPS,
            this.lblAveragePS,
            this.label1});
            this.detail.Height = 1.8f;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(144)))), ((int)(((byte)(187)))));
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
            this.shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(new System.Nullable<float>(9.999999f));
            this.shape2.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            this.shape2.Top = 0.01f;
            this.shape2.Width = 7.48f;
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
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(new System.Nullable<float>(9.999999f));
            this.shape1.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            this.shape1.Top = 0.19f;
            this.shape1.Width = 1.43f;
            this.ctGraph.Border.BottomColor = System.Drawing.Color.Black;
            this.ctGraph.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.ctGraph.Border.LeftColor = System.Drawing.Color.Black;
            this.ctGraph.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.ctGraph.Border.RightColor = System.Drawing.Color.Black;
            this.ctGraph.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.ctGraph.Border.TopColor = System.Drawing.Color.Black;
            this.ctGraph.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.ctGraph.Height = 1.53f;
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Bitmap;
            this.ctGraph.Left = 0.07f;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.19f;
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctGraph.Width = 5.88f;
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5f;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.PressureGraphReport_Start);
            ((System.ComponentModel.ISupportInitialize)(this.lblninetypercentEPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtninetypercentEPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAveragePS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}

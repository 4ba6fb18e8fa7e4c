/*
 * Builds a one-section report block that draws flag series as a scatter chart next to a column of
 * per-flag averages and an AHI value, all read from a FlagsReportLogic instance. The public
 * constructor takes that logic object, takes the C1Chart hosted in ctGraph and loads its series.
 * When the report starts, MerlinFlagsReport_Start reloads the series and sets the axes, scales and
 * legend. It then fills the text boxes and moves the rows to fit whichever of the FL and RE flags
 * are present. The Y axis labels and the text rows share one order, so they must change together;
 * disposal releases the chart and drops the logic reference.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using C1.Win.C1Chart;
using DDCssLib;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.ActiveReports.Therapy.Properties;

using WorkaroundsCommon = CalveLin.ActiveReports.Common.Workarounds;

namespace CalveLin.ActiveReports.Therapy.VentDailyDetails
{
    /// <summary>
    /// Implements IComponentHeight so a host can read how tall this block is through
    /// ComponentHeight.
    /// </summary>
    internal class MerlinFlagsReport : SectionReport, IComponentHeight
    {
        /// <summary>
        /// Source of every chart series, average and flag switch; set once by the public
        /// constructor and nulled on disposal, so each method that reads it must run between those
        /// two points.
        /// </summary>
        FlagsReportLogic reportLogic;
        /// <summary>
        /// The C1Chart held inside ctGraph, cached so PopulateChart and FormatChart reach it
        /// without casting; disposed and nulled in ActiveReport3_Disposed.
        /// </summary>
        C1Chart chart;

        /// <summary>
        /// The only section of the report; its height is what ComponentHeight returns.
        /// </summary>
        Detail detail;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        private MerlinFlagsReport()
        {
            // Must run first, since it creates every control the later lines touch, shape2
            // included.
            InitializeComponent();

            // Set the colors as defined already for the pressure graphs
            shape2.BackColor = TemplatedTherapyDataReport.Palette.Blue;

            // Hooks the cleanup that disposes the cached chart; Dispose(bool) handles ctGraph and
            // the designer components on its own.
            base.Disposed += new EventHandler(ActiveReport3_Disposed);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public MerlinFlagsReport(FlagsReportLogic logic)
            : this()
        {          
            // Order matters here: chart and reportLogic must both be set before PopulateChart,
            // which dereferences each of them. The cast holds because InitializeComponent sets
            // ctGraph.Type to C1Chart.
            chart = (C1Chart)ctGraph.Control;
            reportLogic = logic;
            // Series are loaded now and again in MerlinFlagsReport_Start, which does no harm
            // because PopulateChart clears both chart groups before adding.
            PopulateChart();
        }

        /// <summary>
        /// Height of the report part rendered as a component
        /// </summary>
        public float ComponentHeight
        {
            get
            {
                // Returns the detail height, 1.99 as set in InitializeComponent unless other code
                // changes it.
                return detail.Height;
            }
        }
        #region Private methods

        /// <summary>
        /// Runs on ReportStart, wired in InitializeComponent, so reportLogic and chart are already
        /// set by then. Series are reloaded before FormatChart sets the axes around them.
        /// </summary>
        private void MerlinFlagsReport_Start(object sender, EventArgs e)
        {
            PopulateChart();
            FormatChart();

            textAHI.Value = reportLogic.AHI;
            textH.Value = reportLogic.AvgH;
            textOA.Value = reportLogic.AvgOA;
            textVS.Value = reportLogic.AvgVS;
            textPB.Value = reportLogic.AvgPB;
            textCA.Value = reportLogic.AvgCA;
            txtRE.Value = reportLogic.AvgRE;
            textFL.Value = reportLogic.AvgFL;

            // Swaps the PB row's label for the CSR wording; FormatChart makes the same switch for
            // the chart's top Y label.
            if (reportLogic.IsOfficeInternational)
            {
                lblPB.Text = Resources.CSR_QFlag;
            }

            // Rows sit 0.154 apart and VS always ends at 1.301, so adding a row moves the start
            // upward. With both FL and RE, CA starts at 0.531 and six rows fit: CA, OA, H, RE, FL,
            // VS. This order matches the chart's Y labels read from top to bottom, so keep the two
            // in step. With neither flag no branch runs, and the designer positions and visibility
            // stay as they are.
            if (reportLogic.HasFL_Flag && reportLogic.HasRE_Flag)
            {
                lblCA.Top = (float)0.531;
                textCA.Top = (float)0.531;

                labelOA.Top = (float)0.685;
                textOA.Top = (float)0.685;

                labelH.Top = (float)0.839;
                textH.Top = (float)0.839;

                lblRE.Top = (float)0.993;
                txtRE.Top = (float)0.993;

                lblFL.Top = (float)1.147;
                textFL.Top = (float)1.147;

                labelVS.Top = (float)1.301;
                textVS.Top = (float)1.301;

                // The legend text is picked per flag combination and per office setting, giving
                // six possible texts across the three branches.
                if (reportLogic.IsOfficeInternational)
                {
                    lblLegend.Text = Resources.CSR_QSleepTherapyLegend;
                }
                else
                {
                    lblLegend.Text = Resources.PB_QSleepTherapyLegend;
                }
            }
            else if (reportLogic.HasRE_Flag)
            {
                lblFL.Visible = false;
                textFL.Visible = false;

                lblCA.Top = (float)0.685;
                textCA.Top = (float)0.685;

                labelOA.Top = (float)0.839;
                textOA.Top = (float)0.839;

                labelH.Top = (float)0.993;
                textH.Top = (float)0.993;

                lblRE.Top = (float)1.147;
                txtRE.Top = (float)1.147;

                labelVS.Top = (float)1.301;
                textVS.Top = (float)1.301;

                if (reportLogic.IsOfficeInternational)
                {
                    lblLegend.Text = Resources.CSR_MerlinSleepTherapyFlags_Legend;
                }
                else
                {
                    lblLegend.Text = Resources.PB_MerlinSleepTherapyFlags_Legend;
                }
            }
            else if (reportLogic.HasFL_Flag)
            {
                lblRE.Visible = false;
                txtRE.Visible = false;

                lblCA.Top = (float)0.685;
                textCA.Top = (float)0.685;

                labelOA.Top = (float)0.839;
                textOA.Top = (float)0.839;

                labelH.Top = (float)0.993;
                textH.Top = (float)0.993;

                lblFL.Top = (float)1.147;
                textFL.Top = (float)1.147;

                labelVS.Top = (float)1.301;
                textVS.Top = (float)1.301;

                if (reportLogic.IsOfficeInternational)
                {
                    lblLegend.Text = Resources.CSR_ASV3SleepTherapyFlags_Legend;
                }
                else
                {
                    lblLegend.Text = Resources.PB_ASV3SleepTherapyFlags_Legend;
                }
            }
        }

        /// <summary>
        /// Drops the logic reference and disposes the cached chart; the null checks make a second
        /// call do nothing.
        /// </summary>
        private void ActiveReport3_Disposed(object sender, EventArgs e)
        {
            if (reportLogic != null)
            {
                reportLogic = null;
            }
            if (chart != null)
            {
                chart.Dispose();
                chart = null;
            }
        }

        /// <summary>
        /// Sets the chart's look, both axes and the legend from reportLogic; chart must already be
        /// set, since every line goes through it.
        /// </summary>
        private void FormatChart()
        {
            chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            chart.BackColor = Color.White;
            chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            chart.Font = new System.Drawing.Font("Verdana", 7, FontStyle.Regular);
            chart.Footer.Visible = false;
            chart.Header.Visible = false;
            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.Scatter;
            chart.ChartGroups.Group0.Name = "PressureData";
            chart.ChartGroups.Group0.ShowOutline = false;
            chart.ChartGroups.Group0.Stacked = false;
            chart.ChartGroups.Group0.Use3D = false;
            chart.ChartGroups.Group0.Visible = true;

            chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.Scatter;
            chart.ChartGroups.Group1.Name = "NotUsed";
            chart.ChartGroups.Group1.ShowOutline = false;
            chart.ChartGroups.Group1.Stacked = false;
            chart.ChartGroups.Group1.Use3D = false;
            chart.ChartGroups.Group1.Visible = true;

            chart.ChartArea.AxisX.AnnoFormat = FormatEnum.FreeFormat;
            chart.ChartArea.AxisX.AnnotationRotation = 0;
            // The X axis is in hours and starts at 0. Max is 8 for runs up to 8 hours, otherwise
            // the full length rounded to two places, e.g. 9.456 hours gives 9.46.
            chart.ChartArea.AxisX.Min = 0;
            
            //CR 2234 - Overflow error in Daily details chart
            if (reportLogic.TotalDuration.TotalHours > 8)
            {
                chart.ChartArea.AxisX.Max = Math.Round(reportLogic.TotalDuration.TotalHours,2);                
            }
            else
            {
                chart.ChartArea.AxisX.Max = 8;                
            }          

            chart.ChartArea.AxisX.AutoMajor = false;
            chart.ChartArea.AxisX.UnitMajor = 1;
            // Ticks start one hour apart. If that would give more than 24 ticks, the step becomes
            // ceil(hours/24), plus one when it does not divide the hours evenly. E.g. 50 hours:
            // ceil(2.08) = 3, 50 % 3 = 2, so the step is 4; 48 hours gives 2 and stays 2. Hours
            // are truncated to an int first, so 24.9 hours keeps a step of 1.
            int totalHours = (int)reportLogic.TotalDuration.TotalHours;
            if (totalHours / chart.ChartArea.AxisX.UnitMajor > 24)
            {
                chart.ChartArea.AxisX.UnitMajor = Math.Ceiling(totalHours / (double)24);
                if (totalHours % chart.ChartArea.AxisX.UnitMajor > 0)
                {
                    chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }
            chart.ChartArea.AxisX.AutoMax = false;
            chart.ChartArea.AxisX.AutoMin = false;
            chart.ChartArea.AxisX.AutoMinor = false;
            chart.ChartArea.AxisX.AutoOrigin = false;
            chart.ChartArea.AxisX.Compass = CompassEnum.South;
            chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisX.GridMajor.Visible = true;
            chart.ChartArea.AxisX.GridMinor.Visible = false;
            chart.ChartArea.AxisX.Thickness = 1;
            chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            chart.ChartArea.AxisX.Visible = true;

            chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            chart.ChartArea.AxisY.AnnotationRotation = 0;
            chart.ChartArea.AxisY.AutoMajor = false;

            // With both FL and RE there are seven Y labels and Max is 7; in every other case Max
            // is 6.
            if (reportLogic.HasFL_Flag && reportLogic.HasRE_Flag)
            {
                chart.ChartArea.AxisY.Max = 7;
            }
            else
            {
                chart.ChartArea.AxisY.Max = 6;
            }
            chart.ChartArea.AxisY.AutoMin = false;
            chart.ChartArea.AxisY.Min = 0;
            chart.ChartArea.AxisY.AutoMinor = false;
            chart.ChartArea.AxisY.AutoOrigin = false;
            chart.ChartArea.AxisY.Compass = CompassEnum.North;
            chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisY.GridMinor.Visible = false;
            chart.ChartArea.AxisY.Thickness = 1;
            chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.YLabels;
            chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Inside;
            chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Inside;
            chart.ChartArea.AxisY.Text = "";
            
            // Y value labels are numbered from 1 upward in a fixed order: VS, then FL and RE when
            // present, then H, OA, CA, and PB or CSR last. With both flags that runs from VS = 1
            // to PB = 7; with only RE, RE takes 2 and PB ends at 6.
            int i = 1;
            chart.ChartArea.AxisY.ValueLabels.Add(i, Resources.FlagsReportGraph_VS);
            i++;

            if (reportLogic.HasFL_Flag)
            {
                chart.ChartArea.AxisY.ValueLabels.Add(i, Resources.FlagsReportGraph_FL);
                i++;
            }

            if (reportLogic.HasRE_Flag)
            {
                chart.ChartArea.AxisY.ValueLabels.Add(i, Resources.FlagsReportGraph_RE);
                i++;
            }

            chart.ChartArea.AxisY.ValueLabels.Add(i, Resources.FlagsReportGraph_H);
            i++;
            chart.ChartArea.AxisY.ValueLabels.Add(i, Resources.FlagsReportGraph_OA);
            i++;
            chart.ChartArea.AxisY.ValueLabels.Add(i, Resources.FlagsReportGraph_CA);
            i++;

            if (reportLogic.IsOfficeInternational)
            {
                chart.ChartArea.AxisY.ValueLabels.Add(i, " " + Resources.FlagsReportGraph_CSR);
            }
            else
            {
                chart.ChartArea.AxisY.ValueLabels.Add(i, " " + Resources.FlagsReportGraph_PB);
            }

            chart.ChartArea.AxisY.Visible = true;
            // The secondary Y axis gets a fixed 0 to 5 range but stays hidden.
            chart.ChartArea.AxisY2.Max = 5;
            chart.ChartArea.AxisY2.Min = 0;

            chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            chart.ChartArea.AxisY2.Visible = false;

            chart.Legend.Compass = CompassEnum.North;
            chart.Legend.Orientation = LegendOrientationEnum.Vertical;
            chart.Legend.Location = new System.Drawing.Point(35, -8);
            chart.Legend.Visible = true;
        }

        /// <summary>
        /// Copies each flag type's series from reportLogic.ChartData into Group0 and styles them by
        /// flag type. Both groups are cleared first, so repeated calls do not duplicate series; a
        /// null ChartData leaves the chart empty.
        /// </summary>
        private void PopulateChart()
        {
            chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            try
            {
                if (reportLogic.ChartData != null)
                {
                    System.Collections.Generic.IList<ChartDataSeries> seriesList;

                    // Each key maps to a list of series, and every series in that list gets the
                    // same styling for its flag type.
                    foreach (FlagType flagType in reportLogic.ChartData.Keys)
                    {
                        seriesList = reportLogic.ChartData[flagType];

                        for (int i = 0; i < seriesList.Count; i++)
                        {
                            // Plain flag types get their own color and a label. Each B-prefixed
                            // type gets the same light grey (234, 234, 234) and no label, and any
                            // other type is only turned grey.
                            switch (flagType)
                            {
                                case FlagType.PB:
                                    seriesList[i].SymbolStyle.Color = Color.DarkGreen;
                                    seriesList[i].LineStyle.Pattern = LinePatternEnum.ShortDash;
                                    seriesList[i].SymbolStyle.Shape = SymbolShapeEnum.Star3;
                                    seriesList[i].Label = Resources.FlagsReportGraph_PB;
                                    break;
                                case FlagType.BPB:
                                    seriesList[i].SymbolStyle.Color = Color.FromArgb(234, 234, 234);
                                    seriesList[i].LineStyle.Pattern = LinePatternEnum.ShortDash;
                                    seriesList[i].SymbolStyle.Shape = SymbolShapeEnum.Star3;
                                    break;
                                case FlagType.CA:
                                    seriesList[i].SymbolStyle.Color = Color.DarkViolet;
                                    seriesList[i].LineStyle.Pattern = LinePatternEnum.ShortDash;
                                    seriesList[i].SymbolStyle.Shape = SymbolShapeEnum.Star3;
                                    seriesList[i].Label = Resources.FlagsReportGraph_CA;
                                    break;
                                case FlagType.BPA:
                                    seriesList[i].SymbolStyle.Color = Color.FromArgb(234, 234, 234);
                                    seriesList[i].LineStyle.Pattern = LinePatternEnum.ShortDash;
                                    seriesList[i].SymbolStyle.Shape = SymbolShapeEnum.Star3;
                                    break;
                                case FlagType.OA:
                                    seriesList[i].SymbolStyle.Color = Color.Blue;
                                    seriesList[i].LineStyle.Pattern = LinePatternEnum.ShortDash;
                                    seriesList[i].SymbolStyle.Shape = SymbolShapeEnum.Star3;
                                    seriesList[i].Label = Resources.FlagsReportGraph_OA;
                                    break;
                                case FlagType.BOA:
                                    seriesList[i].SymbolStyle.Color = Color.FromArgb(234, 234, 234);
                                    seriesList[i].LineStyle.Pattern = LinePatternEnum.ShortDash;
                                    seriesList[i].SymbolStyle.Shape = SymbolShapeEnum.Star3;
                                    break;
                                case FlagType.HY:
                                    seriesList[i].SymbolStyle.Color = Color.DarkBlue;
                                    seriesList[i].LineStyle.Pattern = LinePatternEnum.ShortDash;
                                    seriesList[i].SymbolStyle.Shape = SymbolShapeEnum.Star3;
                                    seriesList[i].Label = Resources.FlagsReportGraph_H;
                                    break;
                                case FlagType.BHY:
                                    seriesList[i].SymbolStyle.Color = Color.FromArgb(234, 234, 234);
                                    seriesList[i].LineStyle.Pattern = LinePatternEnum.ShortDash;
                                    seriesList[i].SymbolStyle.Shape = SymbolShapeEnum.Star3;
                                    break;
                                case FlagType.RE:
                                    seriesList[i].SymbolStyle.Color = Color.Orange;
                                    seriesList[i].LineStyle.Pattern = LinePatternEnum.ShortDash;
                                    seriesList[i].SymbolStyle.Shape = SymbolShapeEnum.Star3;
                                    seriesList[i].Label = Resources.FlagsReportGraph_FL;
                                    break;
                                case FlagType.BRE:
                                    seriesList[i].SymbolStyle.Color = Color.FromArgb(234, 234, 234);
                                    seriesList[i].LineStyle.Pattern = LinePatternEnum.ShortDash;
                                    seriesList[i].SymbolStyle.Shape = SymbolShapeEnum.Star3;
                                    break;
                                case FlagType.VS:
                                    seriesList[i].SymbolStyle.Color = Color.DarkRed;
                                    seriesList[i].LineStyle.Pattern = LinePatternEnum.ShortDash;
                                    seriesList[i].SymbolStyle.Shape = SymbolShapeEnum.Star3;
                                    seriesList[i].Label = Resources.FlagsReportGraph_VS;
                                    break;
                                case FlagType.BVS:
                                    seriesList[i].SymbolStyle.Color = Color.FromArgb(234, 234, 234);
                                    seriesList[i].LineStyle.Pattern = LinePatternEnum.ShortDash;
                                    seriesList[i].SymbolStyle.Shape = SymbolShapeEnum.Star3;
                                    break;
                                case FlagType.FL:
                                    seriesList[i].SymbolStyle.Color = Color.Brown;
                                    seriesList[i].LineStyle.Pattern = LinePatternEnum.ShortDash;
                                    seriesList[i].SymbolStyle.Shape = SymbolShapeEnum.Star3;
                                    seriesList[i].Label = Resources.FlagsReportGraph_FL;
                                    break;
                                case FlagType.BFL:
                                    seriesList[i].SymbolStyle.Color = Color.FromArgb(234, 234, 234);
                                    seriesList[i].LineStyle.Pattern = LinePatternEnum.ShortDash;
                                    seriesList[i].SymbolStyle.Shape = SymbolShapeEnum.Star3;
                                    break;
                                default:
                                    seriesList[i].SymbolStyle.Color = Color.Gray;
                                    break;
                            }

                            // Keeps each series out of the chart legend and sets -1 as Group0's
                            // hole value before adding the series.
                            seriesList[i].LegendEntry = false;
                            seriesList[i].Display = SeriesDisplayEnum.Show;
                            chart.ChartGroups.Group0.ChartData.SetHole(-1f);
                            chart.ChartGroups.Group0.ChartData.SeriesList.Add(seriesList[i]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the loading: series added before it stay in Group0, and no
                // exception leaves this method.
                string err = ex.Message;
            }
        }

        #endregion

        private void MerlinFlagsReport_ReportStart(object sender, EventArgs e)
        {
        }
        #region ActiveReports Designer generated code
        /// <summary>
        /// Method that gets called when the designer determines that the control needs to be removed.
        /// Should only free resources that are held by this instance of the report
        /// </summary>
        /// <param name="disposing"></param>
        /// <see cref="GrapeCity.ActiveReports.SectionReport.Dispose(bool)"/>
        protected override void Dispose(bool disposing)
        {
            // ctGraph and the designer components are released only on an explicit dispose; base
            // disposal runs in both cases.
            if (disposing)
            {
                WorkaroundsCommon.ActiveReports3Workarounds.CleanupCustomControl(ctGraph);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        private TextBox textAHI;
        private TextBox textOA;
        private TextBox textH;
        private TextBox textVS;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelOA;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelH;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelVS;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelAHI;
        /// <summary>
        /// Hosts the C1Chart: InitializeComponent sets its Type, and the public constructor reads
        /// its Control as the chart.
        /// </summary>
        private CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblPB;
        private TextBox textPB;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblCA;
        private TextBox textCA;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblRE;
        private TextBox txtRE;
        private Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblLegend;
        private Shape shape2;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblFL;
        private TextBox textFL;

        /// <summary>
        /// Creates every control and applies its localized settings from the resource file by name.
        /// It places them all in the detail section, which is 1.99 high and kept together, sets a
        /// print width of 7.5 and wires ReportStart to MerlinFlagsReport_Start. The color shape2
        /// gets here is replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MerlinFlagsReport));
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAHI = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textOA = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textH = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textVS = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelOA = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelH = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelVS = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelAHI = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPB = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textPB = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblCA = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textCA = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblRE = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtRE = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblLegend = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblFL = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textFL = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textVS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelOA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelVS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLegend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            // 
            // textAHI
            // 
            resources.ApplyResources(this.textAHI, "textAHI");
            this.textAHI.Name = "textAHI";
            // 
            // textOA
            // 
            resources.ApplyResources(this.textOA, "textOA");
            this.textOA.Name = "textOA";
            // 
            // textH
            // 
            resources.ApplyResources(this.textH, "textH");
            this.textH.Name = "textH";
            // 
            // textVS
            // 
            resources.ApplyResources(this.textVS, "textVS");
            this.textVS.Name = "textVS";
            // 
            // labelOA
            // 
            resources.ApplyResources(this.labelOA, "labelOA");
            this.labelOA.Name = "labelOA";
            // 
            // labelH
            // 
            resources.ApplyResources(this.labelH, "labelH");
            this.labelH.Name = "labelH";
            // 
            // labelVS
            // 
            resources.ApplyResources(this.labelVS, "labelVS");
            this.labelVS.Name = "labelVS";
            // 
            // labelAHI
            // 
            resources.ApplyResources(this.labelAHI, "labelAHI");
            this.labelAHI.Name = "labelAHI";
            // 
            // lblPB
            // 
            resources.ApplyResources(this.lblPB, "lblPB");
            this.lblPB.Name = "lblPB";
            // 
            // textPB
            // 
            resources.ApplyResources(this.textPB, "textPB");
            this.textPB.Name = "textPB";
            // 
            // lblCA
            // 
            resources.ApplyResources(this.lblCA, "lblCA");
            this.lblCA.Name = "lblCA";
            // 
            // textCA
            // 
            resources.ApplyResources(this.textCA, "textCA");
            this.textCA.Name = "textCA";
            // 
            // lblRE
            // 
            resources.ApplyResources(this.lblRE, "lblRE");
            this.lblRE.Name = "lblRE";
            // 
            // txtRE
            // 
            resources.ApplyResources(this.txtRE, "txtRE");
            this.txtRE.Name = "txtRE";
            // 
            // lblLegend
            // 
            resources.ApplyResources(this.lblLegend, "lblLegend");
            this.lblLegend.Name = "lblLegend";
            // 
            // lblFL
            // 
            resources.ApplyResources(this.lblFL, "lblFL");
            this.lblFL.Name = "lblFL";
            // 
            // textFL
            // 
            resources.ApplyResources(this.textFL, "textFL");
            this.textFL.Name = "textFL";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(186)))), ((int)(((byte)(223)))));
            resources.ApplyResources(this.shape2, "shape2");
            this.shape2.Name = "shape2";
            this.shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F, null, null, null, null);
            this.shape2.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            // 
            // shape1
            // 
            this.shape1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.shape1, "shape1");
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F, null, null, null, null);
            this.shape1.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            // 
            // ctGraph
            // 
            resources.ApplyResources(this.ctGraph, "ctGraph");
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Bitmap;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.labelTitle,
            this.ctGraph,
            this.textAHI,
            this.textOA,
            this.textH,
            this.textVS,
            this.labelOA,
            this.labelH,
            this.labelVS,
            this.labelAHI,
            this.lblPB,
            this.textPB,
            this.lblCA,
            this.textCA,
            this.lblRE,
            this.txtRE,
            this.lblLegend,
            this.lblFL,
            this.textFL});
            this.detail.Height = 1.99F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // MerlinFlagsReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
                            "nt-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic" +
                            "", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.MerlinFlagsReport_Start);
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textVS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelOA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelVS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLegend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}

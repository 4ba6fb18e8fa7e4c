/*
 * Builds a report section that shows therapy flag events as a chart hosted in a custom control,
 * next to text boxes with summary values, all taken from a FlagsReportLogic. The logic object
 * comes in through the public constructor. When the report starts, FlagReport_Start takes the
 * hosted chart, sets up its axes and legend in FormatChart, and loads the logic's series in
 * PopulateChart. It then copies the averages into the text boxes. The detail section's height is
 * exposed through IComponentHeight, and Dispose releases the hosted chart through a helper before
 * disposing the component container.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1Chart;
using GrapeCity.ActiveReports.SectionReportModel;
using GrapeCity.ActiveReports;

using CalveLin.ActiveReports.Common.Workarounds;

namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV4Details
{
    /// <summary>
    /// Displays flags data.
    /// </summary>
    internal class FlagsReport : SectionReport, IComponentHeight
    {
        /// <summary>
        /// Source of every value the report shows. Only the public constructor assigns it, and
        /// FlagReport_Start, FormatChart and PopulateChart all read it, so the report must be built
        /// through that constructor before it runs.
        /// </summary>
        private FlagsReportLogic reportLogic;        
        /// <summary>
        /// Assigned from ctGraph.Control at the start of FlagReport_Start. FormatChart and
        /// PopulateChart use it without a null check, so they must not be called before that
        /// assignment.
        /// </summary>
        private C1Chart chart;
        private Detail detail;
        private System.ComponentModel.Container components = null;
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAHI;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textFL;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textOA;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textH;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textVS;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelFL;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelOA;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelH;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelVS;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelAHI;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblPB;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textPB;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblPA;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textPA;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblLegendInfo;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;

        private FlagsReport()
        {
            // InitializeComponent creates shape2, so it must run before the next statement. The
            // palette colour then replaces the RGB value the designer code sets.
            InitializeComponent();

            // store palette
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Blue;
        }

        /// <summary>
        /// Chains to the private constructor so the layout exists before the logic is stored.
        /// Nothing in it checks logic for null.
        /// </summary>
        public FlagsReport(FlagsReportLogic logic) : this()
        {
            reportLogic = logic;            
        }

        #region IComponentHeight Members

        /// <summary>
        /// Returns the detail section's designed Height (1.99 from InitializeComponent), whatever
        /// the rendered height turns out to be. The section has CanShrink set.
        /// </summary>
        public float ComponentHeight
        {
            get
            {
                return this.detail.Height;
            }
        }

        #endregion

        /// <summary>
        /// Wired to ReportStart in InitializeComponent. The cast must come first because both chart
        /// helpers dereference this.chart. The summary values are assigned after the chart is
        /// built.
        /// </summary>
        private void FlagReport_Start(object sender, EventArgs e)
        {
            this.chart = (C1Chart)this.ctGraph.Control;
            FormatChart();
            PopulateChart();

            this.textAHI.Value = reportLogic.AHI;
            this.textFL.Value = reportLogic.AvgFL;
            this.textH.Value = reportLogic.AvgH;
            this.textOA.Value = reportLogic.AvgOA;
            this.textVS.Value = reportLogic.AvgVS;

            this.textPB.Value = reportLogic.AvgPB;
            // The PA text box is filled from AvgCA, pairing it with the CA row of the chart.
            this.textPA.Value = reportLogic.AvgCA;

            // For international offices, the PB label and the legend note are swapped for other
            // resource strings. FormatChart makes the matching swap for the chart's row-6 label.
            if(reportLogic.IsOfficeInternational)
            {
                this.lblPB.Text = Properties.Resources.CSR_QFlag;
                this.lblLegendInfo.Text = Properties.Resources.CSR_QSleepTherapyLegend;
            }
        }

        /// <summary>
        /// Handles all chart format setup.
        /// </summary>
        private void FormatChart()
        {
            // Sets every axis, grid and legend property by hand, with auto-scaling turned off, so
            // the layout comes only from these values and reportLogic.TotalDuration.
            this.chart.AutoScaleMode = AutoScaleMode.Font;
            this.chart.BackColor = System.Drawing.Color.White;
            this.chart.BorderStyle = BorderStyle.None;
            this.chart.Font = new System.Drawing.Font("Verdana", 7F,
                System.Drawing.FontStyle.Regular);

            // general properties
            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            // group 0 -- pressure data
            this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group0.Name = "PressureData";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;

            // group 1 -- not used
            this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group1.Name = "NotUsed";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = true;

            // chart area -- axis X
            this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.HourMN;
            this.chart.ChartArea.AxisX.AnnotationRotation = 0;
            this.chart.ChartArea.AxisX.Min = 0;

            // The X axis always spans at least 8 hours. Longer sessions round up to the next whole
            // hour, so 9.2 hours gives a max of 10 and 5 hours gives 8.
            this.chart.ChartArea.AxisX.Max = (this.reportLogic.TotalDuration.TotalHours > 8) ? Math.Ceiling(this.reportLogic.TotalDuration.TotalHours) : 8;
            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.UnitMajor = 1;
            
            // Truncated to whole hours, so 25.9 becomes 25. This count, not the rounded axis max,
            // decides the tick spacing below.
            int totalHours = (int)this.reportLogic.TotalDuration.TotalHours;
            // Widens the major unit once more than 24 one-hour ticks would fit. With 50 hours,
            // ceil(50/24) = 3, and since 50 % 3 = 2 the unit becomes 4. With 48 hours the unit
            // stays ceil(2.0) = 2 because 48 % 2 = 0.
            if (totalHours / this.chart.ChartArea.AxisX.UnitMajor > 24)
            {
                this.chart.ChartArea.AxisX.UnitMajor = Math.Ceiling(totalHours / 24.0);
                if (totalHours % this.chart.ChartArea.AxisX.UnitMajor > 0)
                    this.chart.ChartArea.AxisX.UnitMajor += 1;
            }
            // Turning off AutoMax and AutoMin keeps the Min and Max set above from being
            // overridden.
            this.chart.ChartArea.AxisX.AutoMax = false;
            this.chart.ChartArea.AxisX.AutoMin = false;            
            this.chart.ChartArea.AxisX.AutoMinor = false;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dash;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisX.Visible = true;

            // chart area -- axis Y (left)
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            this.chart.ChartArea.AxisY.AutoMajor = false;
            this.chart.ChartArea.AxisY.Max = 7;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;
            this.chart.ChartArea.AxisY.AutoMinor = false;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.Compass = CompassEnum.West;
            this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dash;
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY.Thickness = 1;
            this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.Inside;
            this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.Text = "";

            // set up custom labels
            if (this.reportLogic.IsOfficeInternational)
                this.chart.ChartArea.AxisY.ValueLabels.Add(6, Properties.Resources.FlagsReportGraph_CSR);
            else
                this.chart.ChartArea.AxisY.ValueLabels.Add(6, Properties.Resources.FlagsReportGraph_PB);

            // Rows from top to bottom are 6, then CA, OA, H, FL and VS at 1.
            this.chart.ChartArea.AxisY.ValueLabels.Add(5, Properties.Resources.FlagsReportGraph_CA);
            this.chart.ChartArea.AxisY.ValueLabels.Add(4, Properties.Resources.FlagsReportGraph_OA);
            this.chart.ChartArea.AxisY.ValueLabels.Add(3, Properties.Resources.FlagsReportGraph_H);
            this.chart.ChartArea.AxisY.ValueLabels.Add(2, Properties.Resources.FlagsReportGraph_FL);
            this.chart.ChartArea.AxisY.ValueLabels.Add(1, Properties.Resources.FlagsReportGraph_VS);

            this.chart.ChartArea.AxisY.Visible = true;

            // chart area -- axis Y2 (right)
            this.chart.ChartArea.AxisY2.Max = 5;
            this.chart.ChartArea.AxisY2.Min = 0;
            this.chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY2.Visible = true;

            // legend
            this.chart.Legend.Compass = CompassEnum.West;
            this.chart.Legend.Orientation = LegendOrientationEnum.Horizontal;
            // Fixed legend position with a negative Y offset. Series added in PopulateChart turn
            // off their legend entries, so the legend does not list them.
            this.chart.Legend.Location = new System.Drawing.Point(35,-8);            
            this.chart.Legend.Visible = true;
        }

        /// <summary>
        /// Populate series to the chart.
        /// </summary>
        private void PopulateChart()
        {
            // Both groups are emptied before loading, so repeated runs start clean. Only Group0
            // receives series afterwards.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            try
            {
                // A null ChartData leaves the chart with axes but no series, and the text boxes
                // are still filled.
                if (reportLogic.ChartData != null)
                {
                    // Every series under each flag type is styled by that type and then appended
                    // to Group0 in dictionary enumeration order.
                    foreach (FlagType flagtype in reportLogic.ChartData.Keys)
                    {
                        IList<ChartDataSeries> list = reportLogic.ChartData[flagtype];
                        for (int x = 0; x < list.Count; x++)
                        {
                            // Each primary type (PB, CA, OA, HY, FL, VS) gets its own colour and a
                            // resource label. Each matching B-prefixed type gets the light grey
                            // FromArgb(234, 234, 234) and no label. Any other type only gets Gray,
                            // with the line pattern and symbol shape left as supplied.
                            switch (flagtype)
                            {
                                case FlagType.PB:
                                    list[x].SymbolStyle.Color = System.Drawing.Color.DarkGreen;
                                    list[x].LineStyle.Pattern = LinePatternEnum.Solid;
                                    list[x].SymbolStyle.Shape = SymbolShapeEnum.Dot;
                                    list[x].Label = Properties.Resources.FlagsReportGraph_PB;
                                    break;
                                case FlagType.BPB:
                                    list[x].SymbolStyle.Color = System.Drawing.Color.FromArgb(234, 234, 234);
                                    list[x].LineStyle.Pattern = LinePatternEnum.Solid;
                                    list[x].SymbolStyle.Shape = SymbolShapeEnum.Dot;
                                    break;
                                case FlagType.CA:
                                    list[x].SymbolStyle.Color = System.Drawing.Color.DarkViolet;
                                    list[x].LineStyle.Pattern = LinePatternEnum.Solid;
                                    list[x].SymbolStyle.Shape = SymbolShapeEnum.Dot;
                                    list[x].Label = Properties.Resources.FlagsReportGraph_CA;
                                    break;
                                case FlagType.BPA:
                                    list[x].SymbolStyle.Color = System.Drawing.Color.FromArgb(234, 234, 234);
                                    list[x].LineStyle.Pattern = LinePatternEnum.Solid;
                                    list[x].SymbolStyle.Shape = SymbolShapeEnum.Dot;
                                    break;
                                case FlagType.OA:
                                    list[x].SymbolStyle.Color = System.Drawing.Color.Blue;
                                    list[x].LineStyle.Pattern = LinePatternEnum.Solid;
                                    list[x].SymbolStyle.Shape = SymbolShapeEnum.Dot;
                                    list[x].Label = Properties.Resources.FlagsReportGraph_OA;
                                    break;
                                case FlagType.BOA:
                                    list[x].SymbolStyle.Color = System.Drawing.Color.FromArgb(234, 234, 234);
                                    list[x].LineStyle.Pattern = LinePatternEnum.Solid;
                                    list[x].SymbolStyle.Shape = SymbolShapeEnum.Dot;
                                    break;
                                case FlagType.HY:
                                    list[x].SymbolStyle.Color = System.Drawing.Color.DarkBlue;
                                    list[x].LineStyle.Pattern = LinePatternEnum.Solid;
                                    list[x].SymbolStyle.Shape = SymbolShapeEnum.Dot;
                                    list[x].Label = Properties.Resources.FlagsReportGraph_H;
                                    break;
                                case FlagType.BHY:
                                    list[x].SymbolStyle.Color = System.Drawing.Color.FromArgb(234, 234, 234);
                                    list[x].LineStyle.Pattern = LinePatternEnum.Solid;
                                    list[x].SymbolStyle.Shape = SymbolShapeEnum.Dot;
                                    break;
                                case FlagType.FL:
                                    list[x].SymbolStyle.Color = System.Drawing.Color.Orange;
                                    list[x].LineStyle.Pattern = LinePatternEnum.Solid;
                                    list[x].SymbolStyle.Shape = SymbolShapeEnum.Dot;
                                    list[x].Label = Properties.Resources.FlagsReportGraph_FL;
                                    break;
                                case FlagType.BFL:
                                    list[x].SymbolStyle.Color = System.Drawing.Color.FromArgb(234, 234, 234);
                                    list[x].LineStyle.Pattern = LinePatternEnum.Solid;
                                    list[x].SymbolStyle.Shape = SymbolShapeEnum.Dot;
                                    break;
                                case FlagType.VS:
                                    list[x].SymbolStyle.Color = System.Drawing.Color.DarkRed;
                                    list[x].LineStyle.Pattern = LinePatternEnum.Solid;
                                    list[x].SymbolStyle.Shape = SymbolShapeEnum.Dot;
                                    list[x].Label = Properties.Resources.FlagsReportGraph_VS;
                                    break;
                                case FlagType.BVS:
                                    list[x].SymbolStyle.Color = System.Drawing.Color.FromArgb(234, 234, 234);
                                    list[x].LineStyle.Pattern = LinePatternEnum.Solid;
                                    list[x].SymbolStyle.Shape = SymbolShapeEnum.Dot;
                                    break;
                                default:
                                    list[x].SymbolStyle.Color = System.Drawing.Color.Gray;
                                    break;
                            }
                            // Applied to every series whatever its type, so none shows up in the
                            // chart legend.
                            list[x].LegendEntry = false;
                            list[x].Display = SeriesDisplayEnum.All;
                            // Sets -1 as Group0's hole value, so points equal to -1 are treated as
                            // gaps. It runs on every iteration but always sets the same value.
                            this.chart.ChartGroups.Group0.ChartData.SetHole(-1f);
                            this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(list[x]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {                
                // An exception stops further series from being added. Series already added stay on
                // the chart, and FlagReport_Start goes on to fill the text boxes.
                string s = ex.Message;
            }
        }

        /// <summary>
        /// Runs only when disposing is true. The hosted chart control is released through
        /// ActiveReports3Workarounds before the component container, and base disposal runs in all
        /// cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The helper receives the CustomControl wrapper, not the chart field, which is
                // never disposed directly here.
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);

                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup. Positions and sizes come from the resource file through
        /// ApplyResources. The detail section is created with Height 1.99 and KeepTogether.
        /// ReportStart is wired to FlagReport_Start here, so that handler runs only because this
        /// method is called from the constructor.
        /// </summary>
        private void InitializeComponent()
        {
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlagsReport));
            this.textAHI = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textFL = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textOA = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textH = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textVS = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelFL = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelOA = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelH = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelVS = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelAHI = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPB = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textPB = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblPA = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textPA = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblLegendInfo = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            ((System.ComponentModel.ISupportInitialize)(this.textAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textVS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelFL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelOA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelVS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLegendInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // textAHI
            // 
            resources.ApplyResources(this.textAHI, "textAHI");
            this.textAHI.Name = "textAHI";
            // 
            // textFL
            // 
            resources.ApplyResources(this.textFL, "textFL");
            this.textFL.Name = "textFL";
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
            // labelFL
            // 
            resources.ApplyResources(this.labelFL, "labelFL");
            this.labelFL.Name = "labelFL";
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
            this.lblPB.DataField = "";
            this.lblPB.Name = "lblPB";
            // 
            // textPB
            // 
            resources.ApplyResources(this.textPB, "textPB");
            this.textPB.DataField = "";
            this.textPB.Name = "textPB";
            // 
            // lblPA
            // 
            resources.ApplyResources(this.lblPA, "lblPA");
            this.lblPA.Name = "lblPA";
            // 
            // textPA
            // 
            resources.ApplyResources(this.textPA, "textPA");
            this.textPA.Name = "textPA";
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            // 
            // lblLegendInfo
            // 
            resources.ApplyResources(this.lblLegendInfo, "lblLegendInfo");
            this.lblLegendInfo.Name = "lblLegendInfo";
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
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Object;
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
            this.textFL,
            this.textOA,
            this.textH,
            this.textVS,
            this.labelFL,
            this.labelOA,
            this.labelH,
            this.labelVS,
            this.labelAHI,
            this.lblPB,
            this.textPB,
            this.lblPA,
            this.textPA,
            this.lblLegendInfo});
            this.detail.Height = 1.99F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // FlagsReport
            // 
            this.MasterReport = false;
            resources.ApplyResources(this, "$this");
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: " +
                "normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: " +
                        "italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.FlagReport_Start);
            ((System.ComponentModel.ISupportInitialize)(this.textAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textVS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelFL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelOA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelVS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLegendInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }        

    }
}

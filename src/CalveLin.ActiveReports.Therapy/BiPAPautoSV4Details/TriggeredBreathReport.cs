using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1Chart;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.ActiveReports.Common.Workarounds;

// NOTES:
// This code is made up of several parts.
// 1st, there is the ComponentHeight property.  This is used to compute a height for the sub-report.  This is a fixed height, and leveraged by the parent report to define how much space this sub-report will take up.
// 2nd, TriggeredBreathReport_ReportStart event handler.  This is the code that formats the graph control that is being hosted as a custom control on the ReportSection.
//      There is quite a bit of formatting to maintain the 'look' consistent with the other reports.  If the c1 chart needs to be changed (formatting, series, plots, etc.) this
//      is where that process will happen.
// 3rd, Finally there is a bit in the "Designer" section as well.  If the chart's 'look' is being changed (e.g. we want to host up a secondary chart and display it as well, etc.)
//      the layout in the designer may have to be modified.


namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV4Details
{
    /// <summary>
    /// Sub-Report for the Triggered Breaths 
    /// </summary>
    internal class TriggeredBreathReport : SectionReport, IComponentHeight
    {
        /// <summary>
        /// Report logic that triggered this report.
        /// </summary>
        private TriggeredBreathReportLogic reportLogic;

        /// <summary>
        /// A hosted control that was loaded at runtime that encloses all the chart and plot logic.
        /// </summary>
        private C1Chart chart;

        /// <summary>
        /// Default constructor that builds the designer layout.
        /// </summary>
        private TriggeredBreathReport()
        {
            InitializeComponent();
            // This overrides the color set in InitializeComponent, so it must come after that
            // call. It keeps the frame color in step with the shared palette.
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Aqua;
        }

        /// <summary>
        /// Constructor that takes the logic to initialize the report.
        /// </summary>
        /// <param name="logic">This TriggeredBreath Detail Report logic data.</param>
        public TriggeredBreathReport(TriggeredBreathReportLogic logic)
            : this()
        {
            // reportLogic must not be null, because ReportStart reads AvgTriggeredBreath,
            // ChartData and TotalDuration from it. The private constructor leaves it unset.
            this.reportLogic = logic;
        }

        /// <summary>
        /// Gets the height of the top-level section.  This is used by the parent report to reserve space for this control.
        /// </summary>
        public float ComponentHeight
        {
            get
            {
                // This is the fixed designer height of the detail section (1.8). Changing the
                // layout in InitializeComponent changes the space the parent reserves.
                return this.detail.Height;

            }
        }

        /// <summary>
        /// Call back for when the report starts to be rendered.  Logic for report treatment
        ///  (e.g. population of values, finishing graph control, etc.) is set up here.
        /// </summary>
        private void TriggeredBreathReport_ReportStart(object sender, EventArgs e)
        {
            // The hosted C1Chart is fetched first; both PopulateChart and FormatChart dereference
            // this.chart.
            this.chart = (C1Chart)this.ctGraph.Control;

            // Stats Data
            this.txtAvgPatientTriggeredBreath.Value = reportLogic.AvgTriggeredBreath;

            // PopulateChart must run before FormatChart, because the Y-axis maximum is computed
            // from Group0's MaxY, which only reflects the series once they have been added.
            PopulateChart();

            FormatChart();
        }


        /// <summary>
        /// Format the chart (axes, groups and legend).
        /// </summary>
        private void FormatChart()
        {
            // override auto scale property of the control
            this.chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.chart.BackColor = System.Drawing.Color.White;
            this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chart.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);

            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;

            // set plot area to fit in control
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            // Series of plots ("options" "traces" etc.)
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

            // X Axis formatting
            this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.GeneralNumber;            
            this.chart.ChartArea.AxisX.Min = 0;
            this.chart.ChartArea.AxisX.AnnotationRotation = 0;

            // The X axis is in hours and always spans at least 8. Longer sessions are rounded up
            // to a whole hour, so 9.2 hours gives 10. Exactly 8 stays 8.
            if (this.reportLogic.TotalDuration.TotalHours > 8)
            {
                this.chart.ChartArea.AxisX.Max = Math.Ceiling(this.reportLogic.TotalDuration.TotalHours);
            }
            else
            {
                this.chart.ChartArea.AxisX.Max = 8;
            }
            // The Auto flags are turned off so the explicit Min, Max and unit values above are
            // kept rather than recalculated.
            this.chart.ChartArea.AxisX.AutoMax = false;
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.AutoMinor = false;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisX.UnitMajor = 1;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.Visible = true;

            // Y Axis formatting
            int max = ((int)this.chart.ChartGroups.Group0.ChartData.MaxY <= 100) ? 100 : ((int)this.chart.ChartGroups.Group0.ChartData.MaxY + 5);   
            this.chart.ChartArea.AxisY.AutoMajor = false;    
            this.chart.ChartArea.AxisY.UnitMajor = 10;

            // The first computed max is never below 100, so max / 10 is at least 10 and this
            // branch always replaces the unit of 10. The result is about five major divisions.
            if ((max / this.chart.ChartArea.AxisY.UnitMajor) > 5)
            {
                // This is integer division of max. For MaxY = 132, max = 137 and 137 / 5 = 27.
                this.chart.ChartArea.AxisY.UnitMajor = max / 5;

                // The unit is rounded up whenever five units would fall short of max. Here 137 %
                // 27 = 2, so the unit becomes 28. For max = 100 the unit stays 20.
                if ((max % this.chart.ChartArea.AxisY.UnitMajor) > 0)
                {
                    this.chart.ChartArea.AxisY.UnitMajor += 1;
                }               
            }
            this.chart.ChartArea.AxisY.AnnoFormat = FormatEnum.GeneralNumber;
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.Values;
           
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;        
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            // Minor ticks sit halfway between major ticks, for example 28 gives 14.
            this.chart.ChartArea.AxisY.UnitMinor = this.chart.ChartArea.AxisY.UnitMajor / 2;
            this.chart.ChartArea.AxisY.AutoMax = false;
            // Max is max itself, not a multiple of the unit, so the top gridline can sit below the
            // axis end.
            this.chart.ChartArea.AxisY.Max = max;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;
            this.chart.ChartArea.AxisY.AutoMinor = false;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.Compass = CompassEnum.West;
            this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY.Text = string.Empty;
            this.chart.ChartArea.AxisY.Thickness = 1;
            this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
            this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.Visible = true;

            // AxisY2 formatting
            this.chart.ChartArea.AxisY2.Visible = false;
            this.chart.ChartArea.AxisY2.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisY2.TickMajor = TickMarksEnum.None;                      
            // AxisY2 is hidden, but it still gets a fixed 0 to 25 range with auto scaling off.
            this.chart.ChartArea.AxisY2.Max = 25;
            this.chart.ChartArea.AxisY2.Min = 0;
            this.chart.ChartArea.AxisY2.AutoMajor = false;
            this.chart.ChartArea.AxisY2.AutoMin = false;
            this.chart.ChartArea.AxisY2.AutoMax = false;
            this.chart.ChartArea.AxisY2.AutoMinor = false;
            this.chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.ValueLabels;

            // lLegend formatting
            this.chart.Legend.Compass = CompassEnum.West;
            this.chart.Legend.Orientation = LegendOrientationEnum.Horizontal;
            // The legend is placed at a fixed offset with a negative Y, so it lies in the top
            // margin left free by the zero chart margins.
            this.chart.Legend.Location = new System.Drawing.Point(35, -8);
            this.chart.Legend.Visible = true;
        
        }

        /// <summary>
        /// Callback to populate the data for the graph's "plot"
        /// </summary>
        private void PopulateChart()
        {
            // existing series must be cleared
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            // Both groups are emptied, but every series below is added to Group0 only.
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // Populate the chart data up with the trigger / unknown data
            if (this.reportLogic.ChartData != null)
            {
                // For every mode type we have ("Trigger or Unknown") available
                foreach (TriggeredBreath mode in this.reportLogic.ChartData.Keys)
                {

                    // Find and then add the graphed data for that trigger or unknown type.
                    IList<ChartDataSeries> series = this.reportLogic.ChartData[mode];

                    // An empty list for a mode adds nothing. If ChartData is null, the chart is
                    // left with no series.
                    for (int i = 0; i < series.Count; i++)
                    {
                        // For all "series" of data
                        switch (mode)
                        {
                            // If this is a Triggered Breath
                            case TriggeredBreath.TBreath:
                                // If it has a length of 1 sample (few PSTDs in which we get ONE value for the length) then it needs special formatting so it can be seen
                                if (series[i].Length == 1)
                                {
                                    // A one-sample series cannot be drawn as a line, so it is
                                    // given a visible symbol instead.
                                    series[i].SymbolStyle.Color = System.Drawing.Color.Maroon;

                                    // Give it a symbol so it can be seen.
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.Star4;
                                    series[i].LineStyle.Color = System.Drawing.Color.Gold;
                                }
                                else
                                {
                                    // This should connect the dots and show standard data as a line.
                                    series[i].LineStyle.Color = System.Drawing.Color.Maroon;
                                    series[i].LineStyle.Thickness = 1; 
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                            }

                                series[i].Label = "TriggerdBreath";
                                break;

                            // Otherwise this is an unknown breath type
                            default:

                                // This is the "Unknown Breath Type" series
                                series[i].LineStyle.Color = System.Drawing.Color.Gray;
                                series[i].Label = "UnKnown";
                                break;

                        }
                    
                        // Standard Series elements
                        series[i].LineStyle.Pattern = LinePatternEnum.Solid;
                        // Each series is hidden from the legend, even though the legend itself is
                        // made visible in FormatChart.
                        series[i].LegendEntry = false;
                        series[i].Display = SeriesDisplayEnum.Show;

                        // Connect the series into a contiguous chain.
                        this.chart.ChartGroups.Group0.ChartData.SetHole(-1f);

                        this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series[i]);
                    }
                }                
            }
        }

        /// <summary>
        /// Clean up
        /// </summary>
        /// <param name="disposing">Disposing?</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The hosted chart control is cleaned up before the designer components are
                // disposed.
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the controls exposed from the designer.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TriggeredBreathReport));

            this.lblPatientTriggeredBreaths = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAvgPatientTriggeredBreaths = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtAvgPatientTriggeredBreath = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.lblPatientTriggeredBreaths)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgPatientTriggeredBreaths)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgPatientTriggeredBreath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblPatientTriggeredBreaths
            // 
            this.lblPatientTriggeredBreaths.Border.BottomColor = System.Drawing.Color.Black;
            this.lblPatientTriggeredBreaths.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPatientTriggeredBreaths.Border.LeftColor = System.Drawing.Color.Black;
            this.lblPatientTriggeredBreaths.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPatientTriggeredBreaths.Border.RightColor = System.Drawing.Color.Black;
            this.lblPatientTriggeredBreaths.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPatientTriggeredBreaths.Border.TopColor = System.Drawing.Color.Black;
            this.lblPatientTriggeredBreaths.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPatientTriggeredBreaths.Height = 0.17F;
            this.lblPatientTriggeredBreaths.HyperLink = null;
            this.lblPatientTriggeredBreaths.Left = 0.07F;
            this.lblPatientTriggeredBreaths.Name = "lblPatientTriggeredBreaths";
            resources.ApplyResources(this.lblPatientTriggeredBreaths, "lblPatientTriggeredBreaths");
            this.lblPatientTriggeredBreaths.Top = 0.02F;
            this.lblPatientTriggeredBreaths.Width = 5.88F;
            // 
            // lblAvgPatientTriggeredBreaths
            // 
            this.lblAvgPatientTriggeredBreaths.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAvgPatientTriggeredBreaths.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgPatientTriggeredBreaths.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAvgPatientTriggeredBreaths.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgPatientTriggeredBreaths.Border.RightColor = System.Drawing.Color.Black;
            this.lblAvgPatientTriggeredBreaths.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgPatientTriggeredBreaths.Border.TopColor = System.Drawing.Color.Black;
            this.lblAvgPatientTriggeredBreaths.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgPatientTriggeredBreaths.Height = 0.31F;
            this.lblAvgPatientTriggeredBreaths.HyperLink = null;
            this.lblAvgPatientTriggeredBreaths.Left = 6.021F;
            this.lblAvgPatientTriggeredBreaths.Name = "lblAvgPatientTriggeredBreaths";
            resources.ApplyResources(this.lblAvgPatientTriggeredBreaths, "lblAvgPatientTriggeredBreaths");
            this.lblAvgPatientTriggeredBreaths.Top = 0.3F;
            this.lblAvgPatientTriggeredBreaths.Width = 1.4F;
            // 
            // txtAvgPatientTriggeredBreath
            // 
            this.txtAvgPatientTriggeredBreath.Border.BottomColor = System.Drawing.Color.Black;
            this.txtAvgPatientTriggeredBreath.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgPatientTriggeredBreath.Border.LeftColor = System.Drawing.Color.Black;
            this.txtAvgPatientTriggeredBreath.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgPatientTriggeredBreath.Border.RightColor = System.Drawing.Color.Black;
            this.txtAvgPatientTriggeredBreath.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgPatientTriggeredBreath.Border.TopColor = System.Drawing.Color.Black;
            this.txtAvgPatientTriggeredBreath.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgPatientTriggeredBreath.Height = 0.15F;
            this.txtAvgPatientTriggeredBreath.Left = 6.021F;
            this.txtAvgPatientTriggeredBreath.Name = "txtAvgPatientTriggeredBreath";
            resources.ApplyResources(this.txtAvgPatientTriggeredBreath, "txtAvgPatientTriggeredBreath");
            this.txtAvgPatientTriggeredBreath.Text = null;
            this.txtAvgPatientTriggeredBreath.Top = 0.63F;
            this.txtAvgPatientTriggeredBreath.Width = 1.4F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.ctGraph,
            this.lblPatientTriggeredBreaths,
            this.lblAvgPatientTriggeredBreaths,
            this.txtAvgPatientTriggeredBreath});
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(187)))), ((int)(((byte)(183)))));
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
            // shape1
            // 
            this.shape1.BackColor = System.Drawing.Color.White;
            this.shape1.Border.BottomColor = System.Drawing.Color.Black;
            this.shape1.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Border.LeftColor = System.Drawing.Color.Black;
            this.shape1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Border.RightColor = System.Drawing.Color.Black;
            this.shape1.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Border.TopColor = System.Drawing.Color.Black;
            this.shape1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Height = 1.53F;
            this.shape1.Left = 6F;
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F);
            this.shape1.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            this.shape1.Top = 0.19F;
            this.shape1.Width = 1.43F;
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
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Enhanced;
            this.ctGraph.Left = 0.07F;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.19F;
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctGraph.Width = 5.88F;
            // 
            // TriggeredBreathReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
                        "nt-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
                        "ic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.TriggeredBreathReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.lblPatientTriggeredBreaths)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgPatientTriggeredBreaths)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgPatientTriggeredBreath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #region Controls exposed from the designer
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblPatientTriggeredBreaths;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAvgPatientTriggeredBreaths;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAvgPatientTriggeredBreath;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private System.ComponentModel.Container components;
        #endregion

    }
}

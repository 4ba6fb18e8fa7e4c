/*
 * Builds one section of a trend report: a bar chart of daily average pressure support plus text
 * boxes for the average, high and low values, all taken from a PressureSupportReportLogic passed
 * to the constructor. When the report starts, the handler takes the C1Chart hosted in ctGraph1,
 * fills it with the logic's series, then sets up its axes, and then fills or hides the text boxes.
 * PopulateChart must run before FormatChart, because FormatChart sizes the Y axis from the data
 * already loaded into the chart. ShowXLabels should be set before the report runs, since it
 * changes control heights that ComponentHeight reports and that FormatChart reads through the
 * tick-label flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1Chart;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.ActiveReports.Common.Workarounds;
using CalveLin.ActiveReports.Therapy.Properties;

namespace CalveLin.ActiveReports.Therapy.Trend
{
    class PressureSupportReport : SectionReport, IComponentHeight, IGraphComponent
    {
        /// <summary>
        /// Source of the chart series, the statistics, the selected date range and the pressure
        /// unit.
        /// </summary>
        private PressureSupportReportLogic reportLogic;
        /// <summary>
        /// Read by FormatChart to decide whether the X axis shows rotated date labels.
        /// </summary>
        private bool showXTickLabels;
        /// <summary>
        /// Null until ReportStart fetches the chart hosted in ctGraph1.
        /// </summary>
        private C1Chart chart1;

        /// <summary>
        /// Builds the controls only; the public constructor chains here and then supplies the
        /// logic.
        /// </summary>
        private PressureSupportReport()
        {
            InitializeComponent();
        }

        public PressureSupportReport(PressureSupportReportLogic logic)
            : this()
        {
            this.reportLogic = logic;

            // Replaces the designer's default color on shape2: aqua when the last therapy mode
            // counts as a UDF vent mode, purple in every other case.
            if (TherapyDataReportLogic.IsUDFVentMode(logic.LastTherapyMode, logic.LastModeVariant, logic.GetLastDeviceDataSoruce()))
            {
                this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Aqua;
            }
            else
            {
                this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Purple;
            }
        }

        public bool ShowXLabels
        {
            get
            {
                return this.showXTickLabels;
            }
            set
            {
                // Assigning false changes only the flag; it does not shrink sizes that were
                // enlarged before.
                this.showXTickLabels = value;

                // Each assignment of true enlarges the frame, the chart host and the detail band
                // again, and scales the rounding radius by 0.75 again.
                if (this.showXTickLabels == true)
                {
                    this.shape1.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape1.Height);
                    this.shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape2.Height);
                    this.shape2.RoundingRadius *= 0.75F;
                    this.ctGraph1.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.ctGraph1.Height);
                    this.detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.detail.Height);
                }
            }
        }

        #region IComponentHeight Members

        /// <summary>
        /// Returns the detail band height, so it includes any growth added by ShowXLabels.
        /// </summary>
        public float ComponentHeight
        {
            get
            {
                return this.detail.Height;
            }
        }

        #endregion

        private void PressureSupportAndPressureReport_ReportStart(object sender, EventArgs e)
        {
            // InitializeComponent sets ctGraph1.Type to C1Chart, so the hosted control can be cast
            // to that type.
            this.chart1 = (C1Chart)this.ctGraph1.Control;
            // The data goes in first because FormatChart reads the loaded data's MaxY to size the
            // Y axis.
            this.PopulateChart();
            this.FormatChart(this.chart1);

            // An average of exactly 0 is shown as "N/A" rather than as a number.
            if (this.reportLogic.AveragePressureSupport == 0)
            {
                this.textAveragePressureSupport.Value = "N/A";
            }
            else
            {
                this.textAveragePressureSupport.Value = this.reportLogic.AveragePressureSupport;
            }

            // The logic sets -1 when no min/max is computed, and any value that is not positive
            // hides both the value and its label.
            if (this.reportLogic.MaxPressureSupport > 0)
            {
                this.textHighPressureSupport.Value = this.reportLogic.MaxPressureSupport;
            }
            else
            {
                this.textHighPressureSupport.Visible = false;
                this.labelHighPressureSupport.Visible = false;
            }

            if (this.reportLogic.MinPressureSupport > 0)
            {
                this.textLowPressureSupport.Value = this.reportLogic.MinPressureSupport;
            }
            else
            {
                this.textLowPressureSupport.Visible = false;
                this.labelLowPressureSupport.Visible = false;
            }
            // Fills the resource format string with the name of the logic's current pressure unit.
            this.labelPS.Text = string.Format(Resources.PressureSupportGraphLabel,
                                              this.reportLogic.GetUnitofPressure(this.reportLogic.UnitOfPressure));
        }

        #region GraphForm

        private void FormatChart(C1Chart chart)
        {
            int maxY = 12;

            //Group 0: Bar graph
            chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.Bar;
            chart.ChartGroups.Group0.Name = "PressureSupport";
            chart.ChartGroups.Group0.ShowOutline = false;
            chart.ChartGroups.Group0.Stacked = true;
            chart.ChartGroups.Group0.Use3D = false;
            chart.ChartGroups.Group0.Visible = true;
            chart.ChartGroups.Group0.Bar.ClusterWidth = 25;
            chart.ChartGroups.Group0.Bar.ClusterOverlap = 0;
            chart.ChartArea.AxisY.Text = Resources.PressureSupportGraphLabel;

            // Headroom of 2 above the tallest bar, with a floor of 12: a MaxY of 15.7 gives
            // (int)15 + 2 = 17, and a MaxY of 8 gives 10, which is raised to 12.
            maxY = ((int)chart.ChartGroups.Group0.ChartData.MaxY + 2 < 12) ? 12 : (int)chart.ChartGroups.Group0.ChartData.MaxY + 2;

            //Graph Area
            chart.AutoScaleMode = AutoScaleMode.None;
            chart.BackColor = Color.White;
            chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            chart.Font = new Font("Verdana", 7f, FontStyle.Regular);
            chart.UseAntiAliasedText = true;
            chart.UseAntiAliasedGraphics = false; //using anti-aliasing causes label:graph background color separation to be too blurry when printed.
            chart.Footer.Visible = false;
            chart.Header.Visible = false;

            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            chart.ChartArea.Inverted = false;

            //Group 1: not used
            chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group1.Name = "NotUsed";
            chart.ChartGroups.Group1.ShowOutline = false;
            chart.ChartGroups.Group1.Stacked = false;
            chart.ChartGroups.Group1.Use3D = false;
            chart.ChartGroups.Group1.Visible = false;

            ///////////////
            //Axes settings
            int daysInTrendRange = (int)(this.reportLogic.SelectionEndDate.ToOADate() - this.reportLogic.SelectionStartDate.ToOADate() + 1);
            
            //x-axis
            chart.ChartArea.AxisX.AutoMajor = false;
            chart.ChartArea.AxisX.UnitMajor = 1;
            // The tick spacing starts at one day and widens when there are more than 15 days. For
            // example, 31 days gives 31 / 15 = 2 by integer division; the remainder 31 % 2 = 1
            // then bumps the spacing to 3.
            if (daysInTrendRange / chart.ChartArea.AxisX.UnitMajor > 15) //display at most 15 ticks
            {
                chart.ChartArea.AxisX.UnitMajor = daysInTrendRange / 15;

                if (daysInTrendRange % chart.ChartArea.AxisX.UnitMajor > 0)
                {
                    chart.ChartArea.AxisX.UnitMajor += 1; //make last tick always visible so it does not appear like we do not have all data!
                }
            }
            chart.ChartArea.AxisX.AutoMax = false;
            // Widens the axis by 18 hours on each side so the bars on the first and last days are
            // not clipped at the plot edges.
            chart.ChartArea.AxisX.Max = this.reportLogic.SelectionEndDate.AddHours(18).ToOADate();
            chart.ChartArea.AxisX.AutoMin = false;
            chart.ChartArea.AxisX.Min = this.reportLogic.SelectionStartDate.AddHours(-18).ToOADate();
            chart.ChartArea.AxisX.AutoMinor = false;
            chart.ChartArea.AxisX.UnitMinor = chart.ChartArea.AxisX.UnitMajor / 2;
            chart.ChartArea.AxisX.AutoOrigin = false;
            // The origin sits at the padded minimum, so the axis starts 18 hours before the first
            // day.
            chart.ChartArea.AxisX.Origin = chart.ChartArea.AxisX.Min;
            chart.ChartArea.AxisX.Compass = CompassEnum.South;
            chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisX.GridMajor.Visible = true;
            chart.ChartArea.AxisX.GridMinor.Visible = false;
            chart.ChartArea.AxisX.Text = string.Empty;
            chart.ChartArea.AxisX.Thickness = 1;
            // Labels are off by default and turned on below only when showXTickLabels is set.
            chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.None;
            chart.ChartArea.AxisX.TickMajor = TickMarksEnum.Inside;
            chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            chart.ChartArea.AxisX.Visible = true;

            if (this.showXTickLabels)
            {
                chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextToAxis;
                chart.ChartArea.AxisX.Alignment = StringAlignment.Far;
                chart.ChartArea.AxisX.AnnoFormat = FormatEnum.DateManual; //just tells the graph we have a datetime, not string!
                chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
                chart.ChartArea.AxisX.AnnotationRotation = -60;
            }

            //y-axis
            chart.ChartArea.AxisY.AutoMajor = false;
            chart.ChartArea.AxisY.UnitMajor = 5;
            // The same capping as on the X axis. A maxY of 12 keeps the spacing at 5 (12 / 5 =
            // 2.4, not over 5). A maxY of 37 gives 37 / 5 = 7, and the remainder 37 % 7 = 2 bumps
            // the spacing to 8.
            if (maxY / chart.ChartArea.AxisY.UnitMajor > 5) //display at most 5 ticks
            {
                chart.ChartArea.AxisY.UnitMajor = maxY / 5;
                
                if (maxY % chart.ChartArea.AxisY.UnitMajor > 0)
                {
                    chart.ChartArea.AxisY.UnitMajor += 1; //make last tick always visible so it does not appear like we do not have all data!
                }
            }
            chart.ChartArea.AxisY.AutoMax = false;
            chart.ChartArea.AxisY.Max = maxY;
            chart.ChartArea.AxisY.AutoMin = false;
            chart.ChartArea.AxisY.Min = 0;
            chart.ChartArea.AxisY.AutoMinor = false;
            // With the default spacing of 5, minor ticks fall every 2.5 units.
            chart.ChartArea.AxisY.UnitMinor = chart.ChartArea.AxisY.UnitMajor / 2;
            chart.ChartArea.AxisY.AutoOrigin = false;
            chart.ChartArea.AxisY.Origin = chart.ChartArea.AxisY.Min;
            chart.ChartArea.AxisY.Compass = CompassEnum.West;
            chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisY.GridMajor.Visible = true;
            chart.ChartArea.AxisY.GridMinor.Visible = false;
            chart.ChartArea.AxisY.Text = string.Empty;
            chart.ChartArea.AxisY.Thickness = 1;
            chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
            chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Inside;
            chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Inside;
            chart.ChartArea.AxisY.Visible = true;
            chart.ChartArea.AxisY.Alignment = StringAlignment.Far;
            // ValueLabels shows only the labels added in the loop below, not values generated
            // automatically.
            chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            chart.ChartArea.AxisY.AnnotationRotation = 0;
            chart.ChartArea.AxisY.Font = new Font("Courier New", 7, FontStyle.Regular);
            //add manual labels with appropriate leading spaces
            for (int i = 0; i <= chart.ChartArea.AxisY.Max; i += (int) chart.ChartArea.AxisY.UnitMajor)
            {
                // Pads on the left and keeps the last 4 characters, so 5 becomes "   5" and 16
                // becomes "  16". In the monospaced Courier New font this right-aligns the labels.
                string pad = string.Format("   {0}", i);
                chart.ChartArea.AxisY.ValueLabels.Add(i, pad.Substring(pad.Length - 4));
            }
            
            //Legend Settings
            chart.Legend.Compass = CompassEnum.North;
            chart.Legend.Style.HorizontalAlignment = AlignHorzEnum.Center;
            chart.Legend.Visible = true;
        }

        private void PopulateChart()
        {
            // Both groups are emptied first so that running the report again does not add the same
            // series twice.
            this.chart1.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart1.ChartGroups.Group1.ChartData.SeriesList.Clear();

            //prevent from drawing data points on every 1 day on x-axis
            this.chart1.ChartGroups.Group0.ChartData.Hole = -1;
            this.chart1.ChartGroups.Group1.ChartData.Hole = -1;

            if (this.reportLogic.ChartData != null)
            {
                foreach (ChartDataSeries series in this.reportLogic.ChartData.Values)
                {
                    // Only the series keyed "PessureSupport" (the same spelling the logic uses
                    // when creating it) is relabelled, colored and added to the bar group; any
                    // other series is styled but never added to the chart.
                    switch (series.Label)
                    {
                        case "PessureSupport":
                            series.Label = Resources.PressureSupport_AvgPS;
                            series.LineStyle.Color = Color.Olive;
                            series.SymbolStyle.Shape = SymbolShapeEnum.None;

                            this.chart1.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                            break;
                    }

                    // Runs for every series, whether or not it was added to the chart.
                    series.LegendEntry = true;
                    series.LineStyle.Thickness = 1;

                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The hosted chart control is released through the shared workaround helper before
                // the designer components are disposed.
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph1);

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: positions and texts come from the resource file, and shape1 and shape2
        /// are rounded rectangles behind the chart. The detail band has a height of 1.8 and is kept
        /// together on one page. The ReportStart handler is wired up here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PressureSupportReport));
            this.labelAveragePressureSupport = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAveragePressureSupport = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelPS = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelHighPressureSupport = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textHighPressureSupport = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelLowPressureSupport = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textLowPressureSupport = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph1 = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            ((System.ComponentModel.ISupportInitialize)(this.labelAveragePressureSupport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAveragePressureSupport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelHighPressureSupport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textHighPressureSupport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLowPressureSupport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textLowPressureSupport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // labelAveragePressureSupport
            // 
            resources.ApplyResources(this.labelAveragePressureSupport, "labelAveragePressureSupport");
            this.labelAveragePressureSupport.Name = "labelAveragePressureSupport";
            // 
            // textAveragePressureSupport
            // 
            resources.ApplyResources(this.textAveragePressureSupport, "textAveragePressureSupport");
            this.textAveragePressureSupport.Name = "textAveragePressureSupport";
            // 
            // labelPS
            // 
            resources.ApplyResources(this.labelPS, "labelPS");
            this.labelPS.Name = "labelPS";
            // 
            // labelHighPressureSupport
            // 
            resources.ApplyResources(this.labelHighPressureSupport, "labelHighPressureSupport");
            this.labelHighPressureSupport.Name = "labelHighPressureSupport";
            // 
            // textHighPressureSupport
            // 
            resources.ApplyResources(this.textHighPressureSupport, "textHighPressureSupport");
            this.textHighPressureSupport.Name = "textHighPressureSupport";
            // 
            // labelLowPressureSupport
            // 
            resources.ApplyResources(this.labelLowPressureSupport, "labelLowPressureSupport");
            this.labelLowPressureSupport.Name = "labelLowPressureSupport";
            // 
            // textLowPressureSupport
            // 
            resources.ApplyResources(this.textLowPressureSupport, "textLowPressureSupport");
            this.textLowPressureSupport.Name = "textLowPressureSupport";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(144)))), ((int)(((byte)(187)))));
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
            // ctGraph1
            // 
            resources.ApplyResources(this.ctGraph1, "ctGraph1");
            this.ctGraph1.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Bitmap;
            this.ctGraph1.Name = "ctGraph1";
            this.ctGraph1.Type = typeof(C1.Win.C1Chart.C1Chart);
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.ctGraph1,
            this.labelAveragePressureSupport,
            this.textAveragePressureSupport,
            this.labelPS,
            this.labelHighPressureSupport,
            this.textHighPressureSupport,
            this.labelLowPressureSupport,
            this.textLowPressureSupport});
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // PressureSupportReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; f" +
            "ont-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-" +
            "style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.PressureSupportAndPressureReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.labelAveragePressureSupport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAveragePressureSupport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelHighPressureSupport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textHighPressureSupport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLowPressureSupport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textLowPressureSupport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private System.ComponentModel.Container components;


        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph1;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelAveragePressureSupport;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAveragePressureSupport;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelPS;
        private Shape shape1;
        private Shape shape2;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelHighPressureSupport;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textHighPressureSupport;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelLowPressureSupport;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textLowPressureSupport;
    }
}

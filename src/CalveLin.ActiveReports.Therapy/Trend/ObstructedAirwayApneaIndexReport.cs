/*
 * Draws a trend chart of the obstructed airway apnea index across a selected date range and shows
 * the average value for the period beside it. The public constructor takes a logic object, which
 * supplies the series, the selection dates and the average. At ReportStart the handler takes the
 * C1Chart from the custom control, adds the series, and then formats the axes. Formatting must
 * follow population, because the Y range is worked out from the data already loaded into the
 * chart. ShowXLabels must be set before the report runs, since it resizes the layout and
 * FormatChart reads the flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

using C1.Win.C1Chart;
using GrapeCity.ActiveReports;
using CalveLin.ActiveReports.DataContainers;

namespace CalveLin.ActiveReports.Therapy.Trend
{
    internal class ObstructedAirwayApneaIndexReport : SectionReport, IComponentHeight, IGraphComponent
    {
        #region Private Member Variables

        /// <summary>
        /// Set only by the public constructor; read at ReportStart for the series, the date range
        /// and the average.
        /// </summary>
        private ObstructedAirwayApneaIndexReportLogic reportLogic;
        /// <summary>
        /// Read by FormatChart to decide whether the x-axis shows tick labels.
        /// </summary>
        private bool showXTickLabels;

        #endregion

        #region ActiveReports Member Variables

        /// <summary>
        /// Stays null until ReportStart takes it from ctGraph.
        /// </summary>
        private C1Chart chart;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private Container components = null;
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelAverageObstructedAirwayApneaIndex;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAverageObstructedAirwayApneaIndex;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;

        #endregion

        #region Initialization

        /// <summary>
        /// Hide default constructor.
        /// </summary>
        private ObstructedAirwayApneaIndexReport()
        {
            // The designer layout must exist before shape2 can be recolored.
            InitializeComponent();

            shape2.BackColor = TemplatedTherapyDataReport.Palette.Blue;
        }

        /// <summary>
        /// Runs the private constructor first, so the controls exist before the logic is stored.
        /// </summary>
        public ObstructedAirwayApneaIndexReport(ObstructedAirwayApneaIndexReportLogic logic)
            : this()
        {
            this.reportLogic = logic;
        }
        #endregion

        /// <summary>
        /// Gets and sets the display of x-axis tick labels.
        /// </summary>
        public bool ShowXLabels
        {
            get { return showXTickLabels; }
            set
            {
                showXTickLabels = value;
                // Only a true value changes the layout. Each assignment of true grows the shapes,
                // the graph and the section again.
                if (showXTickLabels == true)
                {
                    // The heights pass through SafeIncrementDateHeight so the x-axis labels that
                    // FormatChart turns on have room below the plot.
                    shape1.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(shape1.Height);
                    shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(shape2.Height);
                    // Shrinks the backdrop's corner radius to three quarters of its current value.
                    shape2.RoundingRadius = shape2.RoundingRadius * 0.75F;
                    ctGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(ctGraph.Height);
                    detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(detail.Height);
                }
            }
        }

        /// <summary>
        /// Returns the total height of the component which, in the detail section, 
        /// equals the height of the section itself.
        /// </summary>
        public float ComponentHeight { get { return detail.Height; } }

        #region Event Handlers

        /// <summary>
        /// Handles the report start event.  At the start of a report, retrieves the chart.
        /// Calls routines to populate and format the chart. Sets the average value.
        /// </summary>
        /// <param name="sender">Object that sent the event.</param>
        /// <param name="e">Event arguments.</param>
        private void ObstructedAirwayApneaIndexReport_ReportStart(object sender, EventArgs e)
        {
            // ctGraph.Type is C1Chart in InitializeComponent, so this cast matches the hosted
            // control.
            chart = (C1Chart)ctGraph.Control;

            // Population comes first, because FormatChart reads ChartData.MaxY to size the Y axis.
            PopulateChart();
            FormatChart();

            textAverageObstructedAirwayApneaIndex.Value = reportLogic.AverageObstructedAirwayApneaIndex;
        }

        #endregion

        #region Chart Methods

        /// <summary>
        /// Provides all the attributes of the chart: background color, grid, text colors, axis format, etc.
        /// </summary>
        private void FormatChart()     
        {
            chart.AutoScaleMode = AutoScaleMode.None;
            chart.BackColor = Color.White;
            chart.BorderStyle = BorderStyle.None;
            chart.Font = new Font("Verdana", 7F, FontStyle.Regular);
            chart.UseAntiAliasedText = true;
            chart.UseAntiAliasedGraphics = false;

            chart.Footer.Visible = false;
            chart.Header.Visible = false;
            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            chart.ChartArea.Inverted = false;
            // Group0 carries the data series. Group1 is configured but stays hidden and empty.
            chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group0.Name = "ApneaIndexData";
            chart.ChartGroups.Group0.ShowOutline = false;
            chart.ChartGroups.Group0.Stacked = false;
            chart.ChartGroups.Group0.Use3D = false;
            chart.ChartGroups.Group0.Visible = true;
            chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group1.Name = "NotUsed";
            chart.ChartGroups.Group1.ShowOutline = false;
            chart.ChartGroups.Group1.Stacked = false;
            chart.ChartGroups.Group1.Use3D = false;
            chart.ChartGroups.Group1.Visible = false;

            int numberOfdays;
            // Counts inclusive days as an OLE Automation date difference plus one. A start and end
            // at the same time of day 30 days apart gives 31.
            numberOfdays = (int)(reportLogic.SelectionEndDate.ToOADate() - reportLogic.SelectionStartDate.ToOADate() + 1);

            // X-axis
            chart.ChartArea.AxisX.AutoMajor = false;
            chart.ChartArea.AxisX.UnitMajor = 1;
            // The major step becomes the ceiling of days/15, so there are at most 15 intervals.
            // For 31 days, 31/15 gives 2 with remainder 1, so the step is 3. For 30 days the step
            // stays 2.
            if ((double)(numberOfdays / chart.ChartArea.AxisX.UnitMajor) > 15)
            {
                chart.ChartArea.AxisX.UnitMajor = numberOfdays / 15;
                if ((numberOfdays % chart.ChartArea.AxisX.UnitMajor) > 0)
                {
                    chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }
            chart.ChartArea.AxisX.AutoMax = false;
            // Padding each end by 18 hours keeps the first and last daily points off the plot
            // edges.
            chart.ChartArea.AxisX.Max = reportLogic.SelectionEndDate.AddHours(18).ToOADate();
            chart.ChartArea.AxisX.AutoMin = false;
            chart.ChartArea.AxisX.Min = reportLogic.SelectionStartDate.AddHours(-18).ToOADate();
            chart.ChartArea.AxisX.AutoMinor = false;
            // UnitMajor is a double, so a step of 3 gives a minor unit of 1.5. X minor ticks and
            // grid are switched off anyway.
            chart.ChartArea.AxisX.UnitMinor = chart.ChartArea.AxisX.UnitMajor / 2;
            chart.ChartArea.AxisX.AutoOrigin = false;
            chart.ChartArea.AxisX.Origin = chart.ChartArea.AxisX.Min;
            chart.ChartArea.AxisX.Compass = CompassEnum.South;
            chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisX.GridMajor.Visible = true;
            chart.ChartArea.AxisX.GridMinor.Visible = false;
            chart.ChartArea.AxisX.Text = String.Empty;
            chart.ChartArea.AxisX.Thickness = 1;
            // Labels are hidden by default and turned on just below when ShowXLabels was set.
            chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.None;
            chart.ChartArea.AxisX.TickMajor = TickMarksEnum.Outside;
            chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            chart.ChartArea.AxisX.Visible = true;
            if (showXTickLabels == true)
            {
                chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextToAxis;
                chart.ChartArea.AxisX.Alignment = StringAlignment.Far;
                chart.ChartArea.AxisX.AnnoFormat = FormatEnum.DateManual;
                chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
                chart.ChartArea.AxisX.AnnotationRotation = -60;
            }

            // Y-axis
            int maxY;
            // Takes the integer part of the data maximum, adds 2, and never goes below 10. A
            // maximum of 13.4 gives 15, and 6 gives 10.
            maxY = (int)chart.ChartGroups.Group0.ChartData.MaxY + 2 <= 10 ? 10
                    : (int)chart.ChartGroups.Group0.ChartData.MaxY + 2;
            chart.ChartArea.AxisY.AutoMajor = false;
            chart.ChartArea.AxisY.UnitMajor= 2;
            // The step becomes the ceiling of maxY/5, so there are at most five intervals. 15
            // gives 3, 17 gives 4 (labels 0 to 16), and 10 keeps a step of 2.
            if ((double)(maxY / chart.ChartArea.AxisY.UnitMajor) > 5)
            {
                chart.ChartArea.AxisY.UnitMajor = maxY / 5;
                if ((maxY % chart.ChartArea.AxisY.UnitMajor) > 0)
                {
                    chart.ChartArea.AxisY.UnitMajor += 1;
                }
            }
            chart.ChartArea.AxisY.AutoMax = false;
            chart.ChartArea.AxisY.Max = maxY;
            chart.ChartArea.AxisY.AutoMin = false;
            chart.ChartArea.AxisY.Min = 0;
            chart.ChartArea.AxisY.AutoMinor = false;
            chart.ChartArea.AxisY.UnitMinor = chart.ChartArea.AxisY.UnitMajor / 2;
            chart.ChartArea.AxisY.AutoOrigin = false;
            chart.ChartArea.AxisY.Origin = chart.ChartArea.AxisY.Min;
            chart.ChartArea.AxisY.Compass = CompassEnum.West;
            chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisY.GridMajor.Visible = true;
            chart.ChartArea.AxisY.GridMinor.Visible = false;
            chart.ChartArea.AxisY.Text = String.Empty;
            chart.ChartArea.AxisY.Thickness = 1;
            chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
            chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Outside;
            chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Outside;
            chart.ChartArea.AxisY.Visible = true;
            chart.ChartArea.AxisY.Alignment = StringAlignment.Far;
            chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            chart.ChartArea.AxisY.AnnotationRotation = 0;
            chart.ChartArea.AxisY.Font = new Font("Courier New", 7F, FontStyle.Regular);
            // Writes one value label at each major step from 0 up to Max. With AnnoMethod set to
            // ValueLabels, only these labels appear.
            for (int i = 0; i <= chart.ChartArea.AxisY.Max; i += (int)chart.ChartArea.AxisY.UnitMajor)
            {
                // Pads with three spaces and keeps the last four characters. With the Courier New
                // font, "   5" and "  12" line up on the right.
                String labelText = String.Format("   {0}", i);
                chart.ChartArea.AxisY.ValueLabels.Add(i, labelText.Substring(labelText.Length - 4));
            }

            // Legend
            chart.Legend.Compass = CompassEnum.North;
            chart.Legend.Style.HorizontalAlignment = AlignHorzEnum.Left;
            // Each series also has LegendEntry off, so no legend shows.
            chart.Legend.Visible = false;
        }

        /// <summary>
        /// Populates a chart area with data gathered from the data containers, setting
        /// the x and y coordinates.
        /// </summary>
        private void PopulateChart()
        {
            // Clearing both groups stops series from piling up if ReportStart runs again.
            chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
            // A data value of -1 is treated as a hole, so the chart leaves a gap there instead of
            // plotting it.
            chart.ChartGroups.Group0.ChartData.Hole = -1.0;
            chart.ChartGroups.Group1.ChartData.Hole = -1.0;

            // When the logic has no dictionary, the chart stays empty and FormatChart uses its
            // minimum Y range of 10.
            if (reportLogic.ChartData != null)
            {
                foreach (ChartDataSeries series in reportLogic.ChartData.Values)
                {
                    // The logic's series objects are styled in place as a thin blue line with no
                    // symbols, then added to Group0.
                    series.LineStyle.Color = Color.Blue;
                    series.LineStyle.Thickness = 1;
                    series.LegendEntry = false;
                    series.SymbolStyle.Shape = SymbolShapeEnum.None;
                    chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                }
            }
        }
        #endregion

        #region Clean-up
        /// <summary>
        /// Clean up resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup releases the hosted chart control through the workaround helper
            // before disposing the container.
            if (disposing)
            {
                CalveLin.ActiveReports.Common.Workarounds.ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region ActiveReports Designer Generated Code
        /// <summary>
        /// Lays out the chart on the left, a white rounded panel on the right holding the average
        /// label and value, and a full-width rounded backdrop behind them, all in a 1.8-inch detail
        /// section kept on one page. It also wires the ReportStart handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObstructedAirwayApneaIndexReport));
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelAverageObstructedAirwayApneaIndex = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAverageObstructedAirwayApneaIndex = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageObstructedAirwayApneaIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageObstructedAirwayApneaIndex)).BeginInit();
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
            // labelAverageObstructedAirwayApneaIndex
            // 
            this.labelAverageObstructedAirwayApneaIndex.Border.BottomColor = System.Drawing.Color.Black;
            this.labelAverageObstructedAirwayApneaIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageObstructedAirwayApneaIndex.Border.LeftColor = System.Drawing.Color.Black;
            this.labelAverageObstructedAirwayApneaIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageObstructedAirwayApneaIndex.Border.RightColor = System.Drawing.Color.Black;
            this.labelAverageObstructedAirwayApneaIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageObstructedAirwayApneaIndex.Border.TopColor = System.Drawing.Color.Black;
            this.labelAverageObstructedAirwayApneaIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageObstructedAirwayApneaIndex.Height = 0.31F;
            this.labelAverageObstructedAirwayApneaIndex.HyperLink = null;
            this.labelAverageObstructedAirwayApneaIndex.Left = 6.021F;
            this.labelAverageObstructedAirwayApneaIndex.Name = "labelAverageObstructedAirwayApneaIndex";
            resources.ApplyResources(this.labelAverageObstructedAirwayApneaIndex, "labelAverageObstructedAirwayApneaIndex");
            this.labelAverageObstructedAirwayApneaIndex.Top = 0.3F;
            this.labelAverageObstructedAirwayApneaIndex.Width = 1.4F;
            // 
            // textAverageObstructedAirwayApneaIndex
            // 
            this.textAverageObstructedAirwayApneaIndex.Border.BottomColor = System.Drawing.Color.Black;
            this.textAverageObstructedAirwayApneaIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageObstructedAirwayApneaIndex.Border.LeftColor = System.Drawing.Color.Black;
            this.textAverageObstructedAirwayApneaIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageObstructedAirwayApneaIndex.Border.RightColor = System.Drawing.Color.Black;
            this.textAverageObstructedAirwayApneaIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageObstructedAirwayApneaIndex.Border.TopColor = System.Drawing.Color.Black;
            this.textAverageObstructedAirwayApneaIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageObstructedAirwayApneaIndex.Height = 0.15F;
            this.textAverageObstructedAirwayApneaIndex.Left = 6.021F;
            this.textAverageObstructedAirwayApneaIndex.Name = "textAverageObstructedAirwayApneaIndex";
            resources.ApplyResources(this.textAverageObstructedAirwayApneaIndex, "textAverageObstructedAirwayApneaIndex");
            this.textAverageObstructedAirwayApneaIndex.Top = 0.63F;
            this.textAverageObstructedAirwayApneaIndex.Width = 1.4F;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.ctGraph,
            this.labelTitle,
            this.labelAverageObstructedAirwayApneaIndex,
            this.textAverageObstructedAirwayApneaIndex});
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(186)))), ((int)(((byte)(223)))));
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
            this.shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(new float?(9.999999F));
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
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(new float?(9.999999F));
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
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Emf;
            this.ctGraph.Left = 0.07F;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.19F;
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctGraph.Width = 5.88F;
            // 
            // ObstructedAirwayApneaIndexReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
                        "nt-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: i" +
                        "talic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.ObstructedAirwayApneaIndexReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageObstructedAirwayApneaIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageObstructedAirwayApneaIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}

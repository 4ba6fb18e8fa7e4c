/*
 * Builds a one-section leak report: a chart of the leak series beside a box showing the average
 * leak value. The private constructor lays out the controls and connects the ReportStart handler.
 * The public constructor stores the logic object and the legend flag. ShowXLabels must be set
 * before the report runs, because it enlarges the layout and FormatChart reads its flag. On report
 * start, the chart is taken from the custom control, PopulateChart adds the leak series to data
 * group 0, and FormatChart then sizes both axes from that data, so the two calls must run in that
 * order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CalveLin.ActiveReports.Common.Workarounds;
using CalveLin.TherapyDataContainers;

using C1.Win.C1Chart;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

using RDL = CalveLin.ActiveReports.DataContainers;
using System.Drawing;
using Encore.Exception;
using CalveLin.ActiveReports.Therapy.Properties;
using Encore.Logger;

namespace CalveLin.ActiveReports.Therapy.Trend
{

    /// <summary>
    /// This class shows the vent leak data report.
    /// </summary>
    internal class VentLeakReport : SectionReport, IComponentHeight, IGraphComponent
    {
        #region Data members

        /// <summary>
        /// Logic for vent leak report
        /// </summary>
        private VentLeakReportLogic reportLogic;

        /// <summary>
        /// Whether to show x ticks 
        /// </summary>
        private bool showXTickLabels;

        /// <summary>
        /// Whether to show legend
        /// </summary>
        private bool showLegend;

        /// <summary>
        /// The chart itself
        /// </summary>
        private C1Chart chart = null;

        /// <summary>
        /// The only section of the report. It holds every control, and its height is what
        /// ComponentHeight reports.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private System.ComponentModel.Container components;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAverageleak;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAverageLeak;
        /// <summary>
        /// Hosts the C1Chart instance. Its Type is set to C1Chart in InitializeComponent, which
        /// lets the report-start handler cast Control to C1Chart.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        /// <summary>
        /// White rounded rectangle at the same top and height as the graph, sitting behind the
        /// average leak label and text box.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        /// <summary>
        /// Rounded rectangle covering the whole section as the coloured background. It is added
        /// first, so it is drawn beneath the other controls.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;

        #endregion Data members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the VentLeakReport class.
        /// </summary>
        private VentLeakReport()
            : base()
        {
            InitializeComponent();

            // Must run after InitializeComponent, which creates shape2 and gives it a fixed colour
            // that this line replaces with the shared palette orange.
            shape2.BackColor = TemplatedTherapyDataReport.Palette.Orange;
        }

        /// <summary>
        /// Initializes a new instance of the VentLeakReport class.
        /// </summary>
        /// <param name="logic">Therapy data report logic to use for report.</param>
        /// <param name="showLegendEntry">True to show legend entries, false to hide.</param>
        public VentLeakReport(VentLeakReportLogic logic, bool showLegendEntry)
            : this()
        {
            this.reportLogic = logic;
            this.showLegend = showLegendEntry;
        }

        #endregion Constructors

        #region IComponentHeight methods

        /// <summary>
        /// Get or set indication of whether to show xTickLebels.  Adds one line of report space.
        /// </summary>
        public bool ShowXLabels
        {
            get { return this.showXTickLabels; }
            // Each assignment of true grows the heights again, and assigning false does not shrink
            // them. Set it once, before the report starts.
            set 
            { 
                this.showXTickLabels = value;
                if (this.showXTickLabels)
                {
                    // The background shapes, the graph and the section all grow together through
                    // the shared helper, so the shapes still frame the taller graph.
                    this.shape1.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(shape1.Height);
                    this.shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(shape2.Height);
                    // Shrinks the background's corner radius to three quarters as the shape
                    // becomes taller.
                    this.shape2.RoundingRadius *= 0.75f;
                    this.ctGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.ctGraph.Height);
                    this.detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.detail.Height);
                }
            }
        }

        /// <summary>
        /// Component height once text update is complete
        /// </summary>
        public float ComponentHeight
        {
            get
            {
                // Includes any extra height added by ShowXLabels, so read it after that property
                // is set.
                return this.detail.Height;
            }
        }
        #endregion

        #region Event handling

        /// <summary>
        /// Handle start of report event
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void ApneaIndexReport_ReportStart(object sender, EventArgs e)
        {
            // Must come first, because both PopulateChart and FormatChart work on the chart field.
            chart = (C1Chart)this.ctGraph.Control;
            PopulateChart();
            // Runs after PopulateChart because the y-axis range is taken from the MaxY of the data
            // that PopulateChart added.
            FormatChart();
            
            // The average comes from the logic's statistic. The label text is replaced from
            // resources at run time.
            textAverageLeak.Value = this.reportLogic.AverageLeak;
            lblAverageleak.Text = Resources.AverageTotalLeak;
        }
        
        /// <summary>
        /// Format the chart
        /// </summary>
        private void FormatChart()
        {
            // Constant chart settings
            this.chart.AutoScaleMode = AutoScaleMode.None;
            this.chart.BackColor = System.Drawing.Color.White;
            this.chart.BorderStyle = BorderStyle.None;
            this.chart.Font = new Font("Verdana", 7F, FontStyle.Regular);
            this.chart.UseAntiAliasedText = true;
            this.chart.UseAntiAliasedGraphics = false;
            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;
            // Zero margins let the plot fill the custom control's area.
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            this.chart.ChartArea.Inverted = false;

            this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group0.Name = "LeakData";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;

            // Group 1 is configured but hidden, and PopulateChart empties it, so all plotted data
            // sits in group 0.
            this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group1.Name = "NotUsed";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = false;

            // x-axis
            // Min and max choices need to be made icw the data points for each series

            int daySpanParts;                   // days in selection
            int yHighestPoint;                  // highest point in y-axis
            int yAxisPartValue;                 // part of y for assigning tick value labels
            const int MAX_LABELS = 15;


            DateTime SelectionEndDate = this.reportLogic.SelectionEndDate;
            // Counts the selected days inclusively from their OLE Automation dates; for example,
            // Jan 1 to Jan 31 gives 30 + 1 = 31. The int cast drops any fraction of a day.
            daySpanParts = (int) ((SelectionEndDate.ToOADate()) - (this.reportLogic.SelectionStartDate.ToOADate()) + 1);
            this.chart.ChartArea.AxisX.AutoMajor = false;

            this.chart.ChartArea.AxisX.UnitMajor = 1;

            // The maximum number of labels on the X Axis is 15 and minimum is 1
            if (daySpanParts / this.chart.ChartArea.AxisX.UnitMajor > MAX_LABELS)
            {
                // For 31 days, 31 / 15 = 2 by integer division. The remainder 31 % 2 = 1 raises
                // the step to 3, giving about 11 labels. A span of 15 days or fewer keeps one
                // label per day.
                this.chart.ChartArea.AxisX.UnitMajor = (daySpanParts / MAX_LABELS);
                if (daySpanParts % this.chart.ChartArea.AxisX.UnitMajor > 0)
                    this.chart.ChartArea.AxisX.UnitMajor += 1;
            }

            // x-axis max choice
            this.chart.ChartArea.AxisX.AutoMax = false;
            // The axis extends 18 hours past the last day and, below, 18 hours before the first
            // day, so the end points are not drawn on the plot edge. Both limits are OLE
            // Automation dates, matching the date values on the x-axis.
            this.chart.ChartArea.AxisX.Max = this.reportLogic.SelectionEndDate.AddHours(18).ToOADate();

            // x-axis min choice
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.Min = this.reportLogic.SelectionStartDate.AddHours(-18).ToOADate();

            this.chart.ChartArea.AxisX.AutoMinor = false;
            // Half the major step, e.g. 1.5 days for a 3-day step. The minor grid and minor ticks
            // are hidden on this axis anyway.
            this.chart.ChartArea.AxisX.UnitMinor = this.chart.ChartArea.AxisX.UnitMajor / 2;

            this.chart.ChartArea.AxisX.AutoOrigin = false;
            this.chart.ChartArea.AxisX.Origin = this.chart.ChartArea.AxisX.Min;

            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;

            chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;

            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Text = string.Empty;
            this.chart.ChartArea.AxisX.Thickness = 1;
            // Dates are hidden by default and shown only when ShowXLabels has enlarged the layout
            // to make room for them.
            this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.None;
            this.chart.ChartArea.AxisX.TickMajor = TickMarksEnum.Inside;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisX.Visible = true;

            if (this.showXTickLabels)
            {
                this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextToAxis;
                this.chart.ChartArea.AxisX.Alignment = StringAlignment.Far;
                this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.DateShort;
                this.chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
                // The short dates are rotated 60 degrees so long selections still fit under the
                // narrow graph.
                this.chart.ChartArea.AxisX.AnnotationRotation = -60;
            }

            // y-axis
            // Min and max choices need to be made icw the data points for each series
            yHighestPoint = ((int)this.chart.ChartGroups.Group0.ChartData.MaxY <= 100)
                          ? 100 : (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 20;
            

            this.chart.ChartArea.AxisY.AutoMajor = false;
            this.chart.ChartArea.AxisY.UnitMajor = 50;
            // The top is at least 100, with a 50 step (0, 50, 100). For a MaxY of 287, the top is
            // 307. Since 307 / 50 > 5, the step becomes 307 / 5 = 61, then 62 because of the
            // remainder, and the top becomes 310. This yields exactly five major divisions.
            if (yHighestPoint / this.chart.ChartArea.AxisY.UnitMajor > 5)
            {
                this.chart.ChartArea.AxisY.UnitMajor = (yHighestPoint / 5);
                if (yHighestPoint % this.chart.ChartArea.AxisY.UnitMajor > 0)
                    this.chart.ChartArea.AxisY.UnitMajor += 1;
                // Rounds the top up to five whole steps, so the last value label falls exactly on
                // the axis maximum.
                yHighestPoint = (int)(this.chart.ChartArea.AxisY.UnitMajor * 5);//Fix to the 5 ticks.

            }

            this.chart.ChartArea.AxisY.AutoMax = false;
            this.chart.ChartArea.AxisY.Max = yHighestPoint;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;
            this.chart.ChartArea.AxisY.AutoMinor = false;
            // Half the major step, truncated wherever the cast to int is applied.
            this.chart.ChartArea.AxisY.UnitMinor = this.chart.ChartArea.AxisY.UnitMajor / 2;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.Origin = this.chart.ChartArea.AxisY.Min;
            this.chart.ChartArea.AxisY.Compass = CompassEnum.West;
            chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisY.GridMajor.Visible = true;
            
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY.Text = string.Empty;
            this.chart.ChartArea.AxisY.Thickness = 1;
            this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
            this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Inside;
            this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Inside;
            this.chart.ChartArea.AxisY.Visible = true;
            this.chart.ChartArea.AxisY.Alignment = StringAlignment.Far;
            // ValueLabels mode shows only the labels added by the loop below, not values computed
            // by the chart.
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            // A monospaced font makes the padded labels line up at the right edge.
            this.chart.ChartArea.AxisY.Font = new Font("Courier New", 7F, FontStyle.Regular);

            //y-axis tick labels
            string strValue;
            // Steps by the integer major unit from 0 up to and including Max. With the 62 step
            // above, it adds 0, 62, 124, 186, 248 and 310.
            for (yAxisPartValue = 0; yAxisPartValue <= this.chart.ChartArea.AxisY.Max; yAxisPartValue += (int)this.chart.ChartArea.AxisY.UnitMajor)
            {
                strValue = String.Format("   {0}", yAxisPartValue);
                // Pads with three spaces and keeps the last four characters, right-aligning each
                // label to width four. For example, 50 becomes "  50" and 0 becomes "   0".
                this.chart.ChartArea.AxisY.ValueLabels.Add(yAxisPartValue, strValue.Substring(strValue.Length - 4)); 
            }


            // legend
            this.chart.Legend.Compass = CompassEnum.North;
            this.chart.Legend.Style.HorizontalAlignment = AlignHorzEnum.Center;
            // The legend's visibility follows the same flag that PopulateChart used for each
            // series' LegendEntry.
            if (!this.showLegend)
            {
                this.chart.Legend.Visible = false;
            }
            else
            {
                this.chart.Legend.Visible = true;
            }
        }

        /// <summary>
        /// Put together the data.
        /// </summary>
        private void PopulateChart()
        {
            // Clear out any list items in the charts.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            // Both series lists are emptied first, so running the report again does not stack
            // duplicate series.
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group0.ChartData.Hole = -1;
            // With -1 set as the hole value on both groups, any point equal to -1 is treated as
            // missing data and left undrawn.
            this.chart.ChartGroups.Group1.ChartData.Hole = -1;  

            // Populate the leak data area.        
            if (this.reportLogic.ChartData != null)
            {
                // ChartData stays null until the logic has been initialized; in that case nothing
                // is added and the chart has no series.
                foreach (ChartDataSeries series in this.reportLogic.ChartData.Values)
                {
                    switch (series.Label)
                    {
                        // Only the series keyed as "AverageLeak" is plotted; all other series are
                        // skipped by the default case.
                        case "AverageLeak":
                            series.LineStyle.Color = Color.Green;
                            series.LineStyle.Thickness = 1;
                            if (this.showLegend)
                            {
                                series.LegendEntry = true;
                            }
                            else
                            {
                                series.LegendEntry = false;
                            }
                            series.SymbolStyle.Shape = SymbolShapeEnum.None;
                            // Renames the shared series object in place. The dictionary key keeps
                            // its old name, but the object's Label no longer matches this case
                            // afterwards.
                            series.Label = Resources.TotalLeakLabel;
                            // The series object is handed to the chart itself rather than copied,
                            // so the style changes above also apply to the logic's instance.
                            this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                            
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        #endregion Event handling

        #region Standard Dispose method

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Clean up custom control
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion Standard Dispose method

        #region Standard Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VentLeakReport));
            this.lblAverageleak = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAverageLeak = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.lblAverageleak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblAverageleak
            // 
            this.lblAverageleak.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAverageleak.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAverageleak.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAverageleak.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAverageleak.Border.RightColor = System.Drawing.Color.Black;
            this.lblAverageleak.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAverageleak.Border.TopColor = System.Drawing.Color.Black;
            this.lblAverageleak.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAverageleak.Height = 0.31F;
            this.lblAverageleak.HyperLink = null;
            this.lblAverageleak.Left = 6.021F;
            this.lblAverageleak.Name = "lblAverageleak";
            resources.ApplyResources(this.lblAverageleak, "lblAverageleak");
            this.lblAverageleak.Top = 0.3F;
            this.lblAverageleak.Width = 1.4F;
            // 
            // textAverageLeak
            // 
            this.textAverageLeak.Border.BottomColor = System.Drawing.Color.Black;
            this.textAverageLeak.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageLeak.Border.LeftColor = System.Drawing.Color.Black;
            this.textAverageLeak.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageLeak.Border.RightColor = System.Drawing.Color.Black;
            this.textAverageLeak.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageLeak.Border.TopColor = System.Drawing.Color.Black;
            this.textAverageLeak.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageLeak.Height = 0.15F;
            this.textAverageLeak.Left = 6.021F;
            this.textAverageLeak.Name = "textAverageLeak";
            resources.ApplyResources(this.textAverageLeak, "textAverageLeak");
            this.textAverageLeak.Top = 0.63F;
            this.textAverageLeak.Width = 1.4F;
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
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.ctGraph,
            this.lblAverageleak,
            this.textAverageLeak,
            this.labelTitle});
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(175)))), ((int)(((byte)(0)))));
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
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Bitmap;
            this.ctGraph.Left = 0.07F;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.19F;
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctGraph.Width = 5.88F;
            // 
            // VentLeakReport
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
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; " +
                        "font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
                        "ic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.ApneaIndexReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.lblAverageleak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion Standard Windows Form Designer generated code

    }
}

/*
 * Builds a one-section report that plots flag events as coloured dots on a C1Chart, hosted in the
 * ctGraph custom control, beside a small panel of index values. The public constructor takes a
 * FlagsReportLogic and chains to the private one, which builds the layout and hooks disposal. When
 * ActiveReports raises ReportStart, FlagReport_Start takes the chart from the host control. It
 * sizes the axes from the logic's TotalDuration, adds one series per entry in the logic's
 * ChartData, and copies the averages into the text boxes. Teardown is split: the Disposed handler
 * drops the logic and disposes the chart, while the Dispose override cleans the custom control and
 * the component container.
 */
namespace CalveLin.ActiveReports.Therapy.DailyDetails
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using C1.Win.C1Chart;
    using GrapeCity.ActiveReports;
    using GrapeCity.ActiveReports.Document;
    using GrapeCity.ActiveReports.SectionReportModel;
    using CalveLin.ActiveReports.Common.Workarounds;
    using CalveLin.ActiveReports.Therapy.Properties;

    /// <summary>
    /// Flags report
    /// </summary>
    internal class FlagsReport : SectionReport, IComponentHeight
    {
        #region Private Fields

        /// <summary>
        /// Business logic component
        /// </summary>
        private FlagsReportLogic reportLogic;

        /// <summary>
        /// chart control
        /// </summary>
        private C1Chart chart;

        #endregion Private Fields

        #region Designer Fields

        /// <summary>
        /// Container for report components
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// Detail
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;

        /// <summary>
        /// Indices label
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelIndices;

        /// <summary>
        /// AHI value
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAHI;

        /// <summary>
        /// NR value
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textNR;

        /// <summary>
        /// FL value
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textFL;

        /// <summary>
        /// OA value
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textOA;

        /// <summary>
        /// H value
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textH;

        /// <summary>
        /// VS value
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textVS;

        /// <summary>
        /// NR label
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelNR;

        /// <summary>
        /// FL label
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelFL;

        /// <summary>
        /// OA label
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelOA;

        /// <summary>
        /// H label
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelH;

        /// <summary>
        /// VS label
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelVS;

        /// <summary>
        /// AHI label
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelAHI;

        /// <summary>
        /// Graph host control
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;

        /// <summary>
        /// Indices background shape
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;

        /// <summary>
        /// Title label
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;

        /// <summary>
        /// Legend information label
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label lblLegendInfo;

        /// <summary>
        /// Section background shape
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;

        #endregion Designer Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the FlagsReport class
        /// This is used by ActiveReports Designer
        /// </summary>
        private FlagsReport()
        {
            // InitializeComponent must run first, because it creates shape2 and the other controls
            // and wires FlagReport_Start to ReportStart; touching shape2 before it would throw.
            this.InitializeComponent();
            // Replaces the RGB background that the designer code gives shape2 with the shared
            // palette colour, so this section matches the other therapy reports.
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Blue;
            // Subscribed once per instance in the private constructor, so every construction path,
            // including the designer one, gets the teardown handler.
            this.Disposed += this.ActiveReport3_Disposed;
        }

        /// <summary>
        /// Initializes a new instance of the FlagsReport class
        /// </summary>
        /// <param name="logic">business logic</param>
        public FlagsReport(FlagsReportLogic logic)
            : this()
        {
            // The logic must be non-null before the report runs, because FlagReport_Start and
            // FormatChart dereference it without a check.
            this.reportLogic = logic;
        }

        #endregion Constructors

        /// <summary>
        /// Gets total height of the section containing chart
        /// </summary>
        public float ComponentHeight
        {
            // Reports the designer height of the detail section, 1.99 in the report's units, so a
            // containing report can reserve space for this block.
            get
            {
                // Returns the Height property as set, not a measured height after CanShrink has
                // taken effect.
                return this.detail.Height;
            }
        }

        /// <summary>
        /// FlagReport_Start
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argument</param>
        private void FlagReport_Start(object sender, EventArgs e)
        {
            // The chart can only be fetched here, after the host control has created its C1Chart
            // instance. It must be assigned before FormatChart and PopulateChart, which both work
            // through this.chart; formatting runs before populating so the series land on
            // configured axes.
            this.chart = (C1Chart)this.ctGraph.Control;
            this.FormatChart();
            this.PopulateChart();

            // Each value is handed over as the logic returns it; any display formatting comes from
            // the text box settings applied from resources.
            this.textAHI.Value = this.reportLogic.AHI;
            this.textFL.Value = this.reportLogic.AvgFL;
            this.textH.Value = this.reportLogic.AvgH;
            this.textNR.Value = this.reportLogic.AvgNR;
            this.textOA.Value = this.reportLogic.AvgOA;
            this.textVS.Value = this.reportLogic.AvgVS;
        }

        /// <summary>
        /// Clean up Dispose event
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">argument</param>
        private void ActiveReport3_Disposed(object sender, EventArgs e)
        {
            // dispose of the report logic reference.
            if (this.reportLogic != null)
            {
                // Only the reference is released; the logic object itself is not disposed here.
                this.reportLogic = null;
            }

            // dispose of the chart.
            if (this.chart != null)
            {
                // The chart is disposed and then nulled, so a second Disposed notification skips
                // this block.
                this.chart.Dispose();
                this.chart = null;
            }
        }

        /// <summary>
        /// Build and format the flags chart
        /// </summary>
        private void FormatChart()
        {
            // Font-based scaling plus a fixed 7pt Verdana font keeps annotation sizes steady when
            // the control is rendered to a bitmap.
            this.chart.AutoScaleMode = AutoScaleMode.Font;
            this.chart.BackColor = Color.White;
            this.chart.BorderStyle = BorderStyle.None;
            this.chart.Font = new Font("Verdana", 7f, FontStyle.Regular);
            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;
            // Zero margins let the plot area fill the 5.88 by 1.45 host control.
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            // chart group 0
            this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group0.Name = "PressureData";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;

            // chart group 1
            this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            // Group1 is configured and visible but never receives series; PopulateChart only
            // clears it.
            this.chart.ChartGroups.Group1.Name = "NotUsed";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = true;

            // x-axis properties
            this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.FloatingPoint;
            this.chart.ChartArea.AxisX.AnnotationRotation = 0;
            // The X axis counts hours from the start of the recording, so it begins at 0.
            this.chart.ChartArea.AxisX.Min = 0;

            // added condition to check whether chart range is more than 8 hours 
            // to avoid overlapping of labels if trend range is less than 8 hours.
            if (this.reportLogic.TotalDuration.TotalHours > 8)
            {
                // Rounds up so the last partial hour still fits; for example, 9.2 hours gives a
                // maximum of 10.
                this.chart.ChartArea.AxisX.Max = Math.Ceiling(this.reportLogic.TotalDuration.TotalHours);
            }
            else
            {
                // Any duration up to 8 hours, including zero, gets a fixed 8-hour axis, so short
                // recordings do not spread a few hourly labels across the width.
                this.chart.ChartArea.AxisX.Max = 8;
            }

            this.chart.ChartArea.AxisX.AutoMajor = false;
            // Starts with one major gridline and label per hour; the block below widens this for
            // long recordings.
            this.chart.ChartArea.AxisX.UnitMajor = 1;
            // The cast truncates, so 9.7 hours becomes 9. The tick-spacing logic below uses whole
            // hours, while the axis maximum above uses the ceiling.
            int totalHours = (int)this.reportLogic.TotalDuration.TotalHours;

            //// limit the number of intervals to 24.
            if ((totalHours / this.chart.ChartArea.AxisX.UnitMajor) > 24)
            {
                // Applies only when totalHours is 25 or more. For 50 hours, 50/24 is about 2.08,
                // which rounds up to 3. Because 50 % 3 is 2, the remainder check below raises it
                // to 4. For 48 hours the result is 2 and the remainder is 0, so it stays 2.
                this.chart.ChartArea.AxisX.UnitMajor = Math.Ceiling((double)totalHours / (double)24);

                // increase the UnitMajor to the next integer so we don't exceed total duration
                if ((totalHours % this.chart.ChartArea.AxisX.UnitMajor) > 0)
                {
                    this.chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }

            // Automatic scaling is switched off so the explicit Min, Max and UnitMajor set above
            // are not recalculated by the chart.
            this.chart.ChartArea.AxisX.AutoMax = false;
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.AutoMinor = false;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;

            // vertical grid lines
            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.DashDot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisX.Visible = true;

            // y-axis properties
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            this.chart.ChartArea.AxisY.AutoMajor = false;
            // The Y axis is fixed to 0 to 5 so that each flag type has its own row at a
            // whole-number position.
            this.chart.ChartArea.AxisY.Max = 5;

            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;
            this.chart.ChartArea.AxisY.AutoMinor = false;
            this.chart.ChartArea.AxisY.AutoOrigin = false;

            this.chart.ChartArea.AxisY.Compass = CompassEnum.West;

            // horizontal grid lines
            this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.DashDot;
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY.Thickness = 1;
            this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
            this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Outside;

            // Y-axis labels
            this.chart.ChartArea.AxisY.ValueLabels.Add(1, Resources.FlagsReportGraph_VS);
            // Rows are labelled bottom to top in this order: VS at 1, H at 2, OA at 3, FL at 4 and
            // NR at 5.
            this.chart.ChartArea.AxisY.ValueLabels.Add(2, Resources.FlagsReportGraph_H);
            this.chart.ChartArea.AxisY.ValueLabels.Add(3, Resources.FlagsReportGraph_OA);
            this.chart.ChartArea.AxisY.ValueLabels.Add(4, Resources.FlagsReportGraph_FL);
            this.chart.ChartArea.AxisY.ValueLabels.Add(5, Resources.FlagsReportGraph_NR);
            this.chart.ChartArea.AxisY.Visible = true;

            // right axis
            this.chart.ChartArea.AxisY2.Max = 5;
            // The right axis uses the same 0 to 5 range as the left, so both sides line up with
            // the same rows.
            this.chart.ChartArea.AxisY2.Min = 0;
            this.chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY2.Visible = true;

            this.chart.Legend.Compass = CompassEnum.West;
            this.chart.Legend.Orientation = LegendOrientationEnum.Horizontal;
            // The legend is docked west and then nudged by this fixed offset; the point is in
            // chart control coordinates.
            this.chart.Legend.Location = new Point(35, -8);
        }

        /// <summary>
        /// Populate the chart wth data
        /// </summary>
        private void PopulateChart()
        {
            // Both groups are emptied first so the chart holds only the series added in this pass.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // When the logic has no chart data, the chart keeps its formatted axes and grid but
            // shows no points.
            if (this.reportLogic.ChartData != null)
            {
                foreach (FlagType flagType in this.reportLogic.ChartData.Keys)
                {
                    // The series comes straight from the logic's dictionary and is styled here
                    // before being added, so the logic supplies the data points and this method
                    // supplies only appearance.
                    ChartDataSeries chartData = this.reportLogic.ChartData[flagType];

                    // set flag color
                    switch (flagType)
                    {
                        // Each known flag type gets a fixed colour; any other FlagType value falls
                        // to the default branch and is drawn in gray.
                        case FlagType.VS:
                            {
                                chartData.SymbolStyle.Color = Color.Orange;
                                break;
                            }

                        case FlagType.H:
                            {
                                chartData.SymbolStyle.Color = Color.DarkBlue;
                                break;
                            }

                        case FlagType.OA:
                            {
                                chartData.SymbolStyle.Color = Color.DarkGreen;
                                break;
                            }

                        case FlagType.FL:
                            {
                                chartData.SymbolStyle.Color = Color.DarkRed;
                                break;
                            }

                        case FlagType.NR:
                            {
                                chartData.SymbolStyle.Color = Color.Brown;
                                break;
                            }

                        default:
                            {
                                chartData.SymbolStyle.Color = Color.Gray;
                                break;
                            }
                    }

                    // set line type to none
                    chartData.LineStyle.Pattern = LinePatternEnum.None;

                    // set symbol to dot
                    chartData.SymbolStyle.Shape = SymbolShapeEnum.Dot;

                    // add the trend to the charts
                    this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(chartData);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false</param>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only on an explicit Dispose; from a finalizer only the base
            // class cleanup below runs.
            if (disposing)
            {
                // Custom Control Workaround
                //// Workaround : Clean up the control that has been allocated in Custom Control                     
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);

                // The container is guarded because nothing in this class is guaranteed to have
                // created it.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            // Called on both paths so the SectionReport base class always releases its own
            // resources.
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with code editor
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlagsReport));
            this.labelIndices = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAHI = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textNR = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textFL = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textOA = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textH = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textVS = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelNR = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelFL = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelOA = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelH = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelVS = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelAHI = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblLegendInfo = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.labelIndices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textNR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textVS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelNR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelFL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelOA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelVS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLegendInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // labelIndices
            // 
            this.labelIndices.Border.BottomColor = System.Drawing.Color.Black;
            this.labelIndices.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelIndices.Border.LeftColor = System.Drawing.Color.Black;
            this.labelIndices.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelIndices.Border.RightColor = System.Drawing.Color.Black;
            this.labelIndices.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelIndices.Border.TopColor = System.Drawing.Color.Black;
            this.labelIndices.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelIndices.Height = 0.15F;
            this.labelIndices.HyperLink = null;
            this.labelIndices.Left = 6.188F;
            this.labelIndices.Name = "labelIndices";
            resources.ApplyResources(this.labelIndices, "labelIndices");
            this.labelIndices.Top = 0.494F;
            this.labelIndices.Width = 0.925F;
            // 
            // textAHI
            // 
            this.textAHI.Border.BottomColor = System.Drawing.Color.Black;
            this.textAHI.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAHI.Border.LeftColor = System.Drawing.Color.Black;
            this.textAHI.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAHI.Border.RightColor = System.Drawing.Color.Black;
            this.textAHI.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAHI.Border.TopColor = System.Drawing.Color.Black;
            this.textAHI.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAHI.Height = 0.15F;
            this.textAHI.Left = 6.65F;
            this.textAHI.Name = "textAHI";
            resources.ApplyResources(this.textAHI, "textAHI");
            this.textAHI.Text = null;
            this.textAHI.Top = 1.415F;
            this.textAHI.Width = 0.45F;
            // 
            // textNR
            // 
            this.textNR.Border.BottomColor = System.Drawing.Color.Black;
            this.textNR.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textNR.Border.LeftColor = System.Drawing.Color.Black;
            this.textNR.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textNR.Border.RightColor = System.Drawing.Color.Black;
            this.textNR.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textNR.Border.TopColor = System.Drawing.Color.Black;
            this.textNR.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textNR.Height = 0.15F;
            this.textNR.Left = 6.65F;
            this.textNR.Name = "textNR";
            resources.ApplyResources(this.textNR, "textNR");
            this.textNR.Text = null;
            this.textNR.Top = 0.661F;
            this.textNR.Width = 0.45F;
            // 
            // textFL
            // 
            this.textFL.Border.BottomColor = System.Drawing.Color.Black;
            this.textFL.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textFL.Border.LeftColor = System.Drawing.Color.Black;
            this.textFL.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textFL.Border.RightColor = System.Drawing.Color.Black;
            this.textFL.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textFL.Border.TopColor = System.Drawing.Color.Black;
            this.textFL.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textFL.Height = 0.15F;
            this.textFL.Left = 6.65F;
            this.textFL.Name = "textFL";
            resources.ApplyResources(this.textFL, "textFL");
            this.textFL.Text = null;
            this.textFL.Top = 0.815F;
            this.textFL.Width = 0.45F;
            // 
            // textOA
            // 
            this.textOA.Border.BottomColor = System.Drawing.Color.Black;
            this.textOA.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textOA.Border.LeftColor = System.Drawing.Color.Black;
            this.textOA.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textOA.Border.RightColor = System.Drawing.Color.Black;
            this.textOA.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textOA.Border.TopColor = System.Drawing.Color.Black;
            this.textOA.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textOA.Height = 0.15F;
            this.textOA.Left = 6.65F;
            this.textOA.Name = "textOA";
            resources.ApplyResources(this.textOA, "textOA");
            this.textOA.Text = null;
            this.textOA.Top = 0.969F;
            this.textOA.Width = 0.45F;
            // 
            // textH
            // 
            this.textH.Border.BottomColor = System.Drawing.Color.Black;
            this.textH.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textH.Border.LeftColor = System.Drawing.Color.Black;
            this.textH.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textH.Border.RightColor = System.Drawing.Color.Black;
            this.textH.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textH.Border.TopColor = System.Drawing.Color.Black;
            this.textH.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textH.Height = 0.15F;
            this.textH.Left = 6.65F;
            this.textH.Name = "textH";
            resources.ApplyResources(this.textH, "textH");
            this.textH.Text = null;
            this.textH.Top = 1.115F;
            this.textH.Width = 0.45F;
            // 
            // textVS
            // 
            this.textVS.Border.BottomColor = System.Drawing.Color.Black;
            this.textVS.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textVS.Border.LeftColor = System.Drawing.Color.Black;
            this.textVS.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textVS.Border.RightColor = System.Drawing.Color.Black;
            this.textVS.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textVS.Border.TopColor = System.Drawing.Color.Black;
            this.textVS.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textVS.Height = 0.15F;
            this.textVS.Left = 6.65F;
            this.textVS.Name = "textVS";
            resources.ApplyResources(this.textVS, "textVS");
            this.textVS.Text = null;
            this.textVS.Top = 1.261F;
            this.textVS.Width = 0.45F;
            // 
            // labelNR
            // 
            this.labelNR.Border.BottomColor = System.Drawing.Color.Black;
            this.labelNR.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelNR.Border.LeftColor = System.Drawing.Color.Black;
            this.labelNR.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelNR.Border.RightColor = System.Drawing.Color.Black;
            this.labelNR.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelNR.Border.TopColor = System.Drawing.Color.Black;
            this.labelNR.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelNR.Height = 0.15F;
            this.labelNR.HyperLink = null;
            this.labelNR.Left = 6.188F;
            this.labelNR.Name = "labelNR";
            resources.ApplyResources(this.labelNR, "labelNR");
            this.labelNR.Top = 0.661F;
            this.labelNR.Width = 0.45F;
            // 
            // labelFL
            // 
            this.labelFL.Border.BottomColor = System.Drawing.Color.Black;
            this.labelFL.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelFL.Border.LeftColor = System.Drawing.Color.Black;
            this.labelFL.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelFL.Border.RightColor = System.Drawing.Color.Black;
            this.labelFL.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelFL.Border.TopColor = System.Drawing.Color.Black;
            this.labelFL.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelFL.Height = 0.15F;
            this.labelFL.HyperLink = null;
            this.labelFL.Left = 6.188F;
            this.labelFL.Name = "labelFL";
            resources.ApplyResources(this.labelFL, "labelFL");
            this.labelFL.Top = 0.815F;
            this.labelFL.Width = 0.45F;
            // 
            // labelOA
            // 
            this.labelOA.Border.BottomColor = System.Drawing.Color.Black;
            this.labelOA.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelOA.Border.LeftColor = System.Drawing.Color.Black;
            this.labelOA.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelOA.Border.RightColor = System.Drawing.Color.Black;
            this.labelOA.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelOA.Border.TopColor = System.Drawing.Color.Black;
            this.labelOA.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelOA.Height = 0.15F;
            this.labelOA.HyperLink = null;
            this.labelOA.Left = 6.188F;
            this.labelOA.Name = "labelOA";
            resources.ApplyResources(this.labelOA, "labelOA");
            this.labelOA.Top = 0.969F;
            this.labelOA.Width = 0.45F;
            // 
            // labelH
            // 
            this.labelH.Border.BottomColor = System.Drawing.Color.Black;
            this.labelH.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelH.Border.LeftColor = System.Drawing.Color.Black;
            this.labelH.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelH.Border.RightColor = System.Drawing.Color.Black;
            this.labelH.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelH.Border.TopColor = System.Drawing.Color.Black;
            this.labelH.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelH.Height = 0.15F;
            this.labelH.HyperLink = null;
            this.labelH.Left = 6.188F;
            this.labelH.Name = "labelH";
            resources.ApplyResources(this.labelH, "labelH");
            this.labelH.Top = 1.115F;
            this.labelH.Width = 0.45F;
            // 
            // labelVS
            // 
            this.labelVS.Border.BottomColor = System.Drawing.Color.Black;
            this.labelVS.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelVS.Border.LeftColor = System.Drawing.Color.Black;
            this.labelVS.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelVS.Border.RightColor = System.Drawing.Color.Black;
            this.labelVS.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelVS.Border.TopColor = System.Drawing.Color.Black;
            this.labelVS.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelVS.Height = 0.15F;
            this.labelVS.HyperLink = null;
            this.labelVS.Left = 6.188F;
            this.labelVS.Name = "labelVS";
            resources.ApplyResources(this.labelVS, "labelVS");
            this.labelVS.Top = 1.261F;
            this.labelVS.Width = 0.45F;
            // 
            // labelAHI
            // 
            this.labelAHI.Border.BottomColor = System.Drawing.Color.Black;
            this.labelAHI.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAHI.Border.LeftColor = System.Drawing.Color.Black;
            this.labelAHI.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAHI.Border.RightColor = System.Drawing.Color.Black;
            this.labelAHI.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAHI.Border.TopColor = System.Drawing.Color.Black;
            this.labelAHI.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAHI.Height = 0.15F;
            this.labelAHI.HyperLink = null;
            this.labelAHI.Left = 6.188F;
            this.labelAHI.Name = "labelAHI";
            resources.ApplyResources(this.labelAHI, "labelAHI");
            this.labelAHI.Top = 1.415F;
            this.labelAHI.Width = 0.45F;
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
            // lblLegendInfo
            // 
            this.lblLegendInfo.Border.BottomColor = System.Drawing.Color.Black;
            this.lblLegendInfo.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblLegendInfo.Border.LeftColor = System.Drawing.Color.Black;
            this.lblLegendInfo.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblLegendInfo.Border.RightColor = System.Drawing.Color.Black;
            this.lblLegendInfo.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblLegendInfo.Border.TopColor = System.Drawing.Color.Black;
            this.lblLegendInfo.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblLegendInfo.Height = 0.313F;
            this.lblLegendInfo.HyperLink = null;
            this.lblLegendInfo.Left = 0.07F;
            this.lblLegendInfo.Name = "lblLegendInfo";
            resources.ApplyResources(this.lblLegendInfo, "lblLegendInfo");
            this.lblLegendInfo.Top = 1.65F;
            this.lblLegendInfo.Width = 7.37F;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.labelIndices,
            this.textAHI,
            this.textNR,
            this.textFL,
            this.textOA,
            this.textH,
            this.textVS,
            this.labelNR,
            this.labelFL,
            this.labelOA,
            this.labelH,
            this.labelVS,
            this.labelAHI,
            this.ctGraph,
            this.labelTitle,
            this.lblLegendInfo});
            this.detail.Height = 1.99F;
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
            this.shape2.Height = 1.97F;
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
            this.shape1.Height = 1.45F;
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
            this.ctGraph.Height = 1.45F;
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Bitmap;
            this.ctGraph.Left = 0.07F;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.19F;
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctGraph.Width = 5.88F;
            // 
            // FlagsReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: nor" +
                        "mal; font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; fon" +
                        "t-style: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.FlagReport_Start);
            ((System.ComponentModel.ISupportInitialize)(this.labelIndices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textNR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textVS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelNR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelFL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelOA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelVS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLegendInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion ActiveReports Designer generated code
    }
}

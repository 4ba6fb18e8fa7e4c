/*
 * Builds one detail band for a section report: a C1Chart scatter plot of flag events across the
 * session's hours, with a side panel of four summary values and a footer label. A FlagsReportLogic
 * passed to the public constructor supplies the total duration, chart series grouped by flag type
 * and the summary values. The private constructor only lays out the controls. When the report
 * starts, the chart hosted in ctGraph is taken out, its axes are sized from the duration, the
 * series are styled and added, and then the text boxes are filled. The chart is released in the
 * Disposed handler, and the hosting control is released in Dispose(bool).
 */
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using C1.Win.C1Chart;
using CalveLin.ActiveReports.Therapy.Properties;
using CalveLin.TherapyDataContainers.PTD;
using CalveLin.ActiveReports.Common.Workarounds;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CalveLin.ActiveReports.Therapy.VentDailyDetails
{
    /// <summary>
    /// Defines the <see cref="FlagsReport" /> class
    /// </summary>
    internal class FlagsReport : SectionReport, IComponentHeight
    {
        #region Fields

        /// <summary>
        /// Embeded report logic class instance
        /// </summary>
        private FlagsReportLogic reportLogic;

        /// <summary>
        /// C1Chart object embaded on this report
        /// </summary>
        private C1Chart chart;

        /// <summary>
        /// Detail section instance.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private Container components;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        /// <summary>
        /// lblPA and textPA form the first row of the summary panel; at report start textPA
        /// receives the logic's AvgCA value.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label lblPA;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textPA;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelOA;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textOA;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelH;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textH;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelAHI;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAHI;
        /// <summary>
        /// ctGraph is created with Type C1Chart; FlagReport_Start reads its Control to get the
        /// chart instance that FormatChart and PopulateChart configure.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        /// <summary>
        /// shape1 is the white rounded box behind the summary labels and values, at the right of
        /// the band.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        /// <summary>
        /// label1 is a full-width label along the bottom of the band; its text comes from the
        /// resource file.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        /// <summary>
        /// shape2 is the rounded background panel covering nearly the whole detail band, drawn
        /// behind the other controls.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Default constructor
        /// </summary>
        private FlagsReport()
        {
            // InitializeComponent has to run first because it creates shape2 and the other
            // controls used below.
            this.InitializeComponent();

            // Replaces the background colour set in InitializeComponent with the shared palette
            // blue.
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Blue;

            // The chart taken from ctGraph is disposed by this handler, so the subscription must
            // be in place before the report runs.
            this.Disposed += this.ActiveReport3_Disposed;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns the dynamic height of the section, used for calculating number of sections per page by ReportManager
        /// </summary>
        public float ComponentHeight
        {
            // Callers that lay out sections use this value to work out how many fit on a page.
            get
            {
                // Returns the band height of 1.99 set in InitializeComponent; nothing in this
                // class changes it afterwards.
                return this.detail.Height;
            }
        }

        #endregion

        #region Parameterized Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FlagsReport" /> class.
        /// </summary>
        /// <param name="logic">The logic.</param>
        public FlagsReport(FlagsReportLogic logic)
            : this()
        {
            // FlagReport_Start and FormatChart dereference this field without a null check, so the
            // logic must be non-null before the report runs.
            this.reportLogic = logic;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Handles the Start event of the FlagReport control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void FlagReport_Start(object sender, EventArgs e)
        {
            // Get the chart from the ctGraph custom control
            this.chart = this.ctGraph.Control as C1Chart;

            // Format the chart
            this.FormatChart();

            // Populate the chart
            this.PopulateChart();

            // Set some summary text flags fields.
            this.textAHI.Value = this.reportLogic.AHI;
            // These values are assigned exactly as the logic returns them; no formatting is
            // applied here.
            this.textH.Value = this.reportLogic.AvgH;
            this.textOA.Value = this.reportLogic.AvgOA;
            // textPA, which sits beside lblPA, shows the logic's AvgCA value.
            this.textPA.Value = this.reportLogic.AvgCA;
        }

        /// <summary>
        /// Activeports 3 Dispose (IDispose) won't fire automatically on a useless object compared to AR2
        /// This is only fired if you call Close() on the report directly which virtually no one does.
        /// 
        /// This code manually calls Dispose on our embedded reports since they are not reachable to the
        /// main framework because we don't use the normal API to call them.
        /// </summary>
        private void ActiveReport3_Disposed(object sender, EventArgs e)
        {
            // Only the reference is dropped. The logic object itself is not disposed here.
            if (this.reportLogic != null)
            {
                // Cleanup the report logic instance
                this.reportLogic = null;
            }

            // The chart is null when the report never started, because it is only fetched in
            // FlagReport_Start.
            if (this.chart != null)
            {
                // Cleanup the chart on this instance, it was referenced so the ctGraph can't clean it.
                this.chart.Dispose();
                // Clearing the field means a later Disposed call skips the chart instead of
                // disposing it again.
                this.chart = null;
            }
        }

        /// <summary>
        /// Formats the chart.
        /// </summary>
        private void FormatChart()
        {
            // Basic C1 Chart setup
            this.chart.AutoScaleMode = AutoScaleMode.Font;

            // No chart area background color
            this.chart.BackColor = Color.White;

            // We are making boarder none (since it shows weird in report)
            this.chart.BorderStyle = BorderStyle.None;

            // Set the Font to scale down as needed
            this.chart.Font = new Font("Verdana", 7f, FontStyle.Regular);

            // Visibility off for Header and Footer
            this.chart.Footer.Visible = false;
            // Hiding the header and footer, together with the zero margins below, gives the whole
            // control area to the plot.
            this.chart.Header.Visible = false;

            // Set the Chart Area Margins to zero, this will fit the chart better into the space provided.
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            // Pressure chart section
            this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            // Group0 is the only group that PopulateChart adds series to.
            this.chart.ChartGroups.Group0.Name = "PressureData";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;

            // Not Used then unused
            this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            // Group1 is configured and visible, but PopulateChart only clears its series list and
            // never adds to it.
            this.chart.ChartGroups.Group1.Name = "NotUsed";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = true;

            // X Axis 
            this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.Decimal;
            // The X axis is in hours, starting at 0.
            this.chart.ChartArea.AxisX.AnnotationRotation = 0;
            this.chart.ChartArea.AxisX.Min = 0;

            // Sessions longer than 8 hours get an axis that ends at the duration rounded to two
            // decimals, for example 9.257 h becomes 9.26. Sessions of 8 hours or less, including
            // zero, keep a fixed 8-hour axis.
            if (this.reportLogic.TotalDuration.TotalHours > 8)
            {
                this.chart.ChartArea.AxisX.Max = Math.Round(this.reportLogic.TotalDuration.TotalHours, 2);
            }
            else
            {
                // this is an arbitrary max value, it could be best 24hrs but not if it goes past that value (ie DTS can go 33 hours in a day)
                this.chart.ChartArea.AxisX.Max = 8;
            }

            // AutoMajor is off, so the major unit stays exactly as assigned.
            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.UnitMajor = 1;

            // based on 24 hours at 1 hour unit major, if duration greater than 24 hrs update unit major by 1/24 of duration
            int hours = (int)this.reportLogic.TotalDuration.TotalHours; 
            // hours is TotalHours truncated, for example 30.5 h gives 30. Because 30 / 1 > 24, the
            // unit becomes Ceiling(30/24) = 2, and 30 % 2 = 0 leaves it at 2. For 50 h,
            // Ceiling(50/24) = 3 and 50 % 3 = 2, so the unit rises to 4.
            if ((hours / this.chart.ChartArea.AxisX.UnitMajor) > 24)
            {
                this.chart.ChartArea.AxisX.UnitMajor = Math.Ceiling((double)hours / 24);

                // A leftover means the last tick would fall short of the final hour, so the unit
                // is widened by one more hour.
                if ((hours % this.chart.ChartArea.AxisX.UnitMajor) > 0)
                {
                    // to show end of graph fully round up to fill whole hour
                    this.chart.ChartArea.AxisX.UnitMajor = this.chart.ChartArea.AxisX.UnitMajor + 1;
                }
            }

            // With the auto settings off, the Min, Max and unit values set above are the ones
            // used.
            this.chart.ChartArea.AxisX.AutoMax = false;
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.AutoMinor = false;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;


            // Sets the major unit to 1 whatever the duration-based calculation above produced, so
            // ticks and grid lines fall every hour.
            this.chart.ChartArea.AxisX.UnitMajor = 1;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.Visible = true;

            // Y Axis

            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            this.chart.ChartArea.AxisY.AutoMajor = false;
            // A fixed range of 0 to 8, with rows labelled at 5, 3 and 1, leaves space between and
            // above the rows.
            this.chart.ChartArea.AxisY.Max = 8;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;
            this.chart.ChartArea.AxisY.AutoMinor = false;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.Compass = CompassEnum.West;
            this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY.Thickness = 1;
            this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
            this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Inside;
            this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Inside;
            this.chart.ChartArea.AxisY.Text = string.Empty;
            // The labels reuse the same resource strings that PopulateChart assigns as series
            // labels for CA, OA and H.
            this.chart.ChartArea.AxisY.ValueLabels.Add(5, Resources.FlagsReportGraph_CA);
            this.chart.ChartArea.AxisY.ValueLabels.Add(3, Resources.FlagsReportGraph_OA);
            this.chart.ChartArea.AxisY.ValueLabels.Add(1, Resources.FlagsReportGraph_H);
            this.chart.ChartArea.AxisY.Visible = true;

            // Y2 Axis

            this.chart.ChartArea.AxisY2.Max = 5;
            this.chart.ChartArea.AxisY2.Min = 0;
            // It is set to value-label annotation, but no value labels are added to it here.
            this.chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            // The legend is placed and shown after this, but every series added in PopulateChart
            // has LegendEntry set to false.
            this.chart.ChartArea.AxisY2.Visible = true;

            // Set the legend location, valid options are Custom, North/NorthEast/NorthWest, South/SouthEast/SouthWest, East, West
            this.chart.Legend.Compass = CompassEnum.West;

            // Options are Auto/Vertical/Horizontal/Staggered
            this.chart.Legend.Orientation = LegendOrientationEnum.Staggered;

            // Which cool location pixel based locations are available to place the legend
            this.chart.Legend.Location = new System.Drawing.Point(35, -8);

            // Show the legend
            this.chart.Legend.Visible = true;
        }

        /// <summary>
        /// Populates the chart.
        /// </summary>
        private void PopulateChart()
        {
            // Both groups are emptied first, so running the method again does not stack duplicate
            // series.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // Any exception while reading ChartData or adding series is caught and ignored. Series
            // added before the failure stay on the chart.
            try
            {
                // Verify if any chart data has been collected and set chart automatically sets based off reports
                if (this.reportLogic.ChartData != null)
                {
                    // A null ChartData leaves the chart empty. Each flag type maps to a list that
                    // can hold several series.
                    foreach (FlagType eventFlagType in this.reportLogic.ChartData.Keys)
                    {
                        // The series objects come from the logic and are restyled in place before
                        // being added to the chart.
                        IList<ChartDataSeries> chartDataSeries = this.reportLogic.ChartData[eventFlagType];

                        // Need to process each flag differently (ie colors for severity)
                        for (int k = 0; k < chartDataSeries.Count; k++)
                        {
                            // CA, OA and HY get their own colours and a label. Their B-prefixed
                            // counterparts get light grey and no label. Any other type only gets
                            // grey and keeps its existing line pattern and symbol shape.
                            switch (eventFlagType)
                            {
                                case FlagType.CA:
                                    chartDataSeries[k].SymbolStyle.Color = Color.DarkViolet;
                                    chartDataSeries[k].LineStyle.Pattern = LinePatternEnum.None;
                                    chartDataSeries[k].SymbolStyle.Shape = SymbolShapeEnum.Dot;
                                    chartDataSeries[k].Label = Resources.FlagsReportGraph_CA;
                                    break;
                                case FlagType.BPA:
                                    // The same light grey is used for all three B-prefixed types.
                                    chartDataSeries[k].SymbolStyle.Color = Color.FromArgb(234, 234, 234);
                                    chartDataSeries[k].LineStyle.Pattern = LinePatternEnum.None;
                                    chartDataSeries[k].SymbolStyle.Shape = SymbolShapeEnum.Dot;
                                    break;
                                case FlagType.OA:
                                    chartDataSeries[k].SymbolStyle.Color = Color.Blue;
                                    chartDataSeries[k].LineStyle.Pattern = LinePatternEnum.None;
                                    chartDataSeries[k].SymbolStyle.Shape = SymbolShapeEnum.Dot;
                                    chartDataSeries[k].Label = Resources.FlagsReportGraph_OA;
                                    break;
                                case FlagType.BOA:
                                    chartDataSeries[k].SymbolStyle.Color = Color.FromArgb(234, 234, 234);
                                    chartDataSeries[k].LineStyle.Pattern = LinePatternEnum.None;
                                    chartDataSeries[k].SymbolStyle.Shape = SymbolShapeEnum.Dot;
                                    break;
                                case FlagType.HY:
                                    chartDataSeries[k].SymbolStyle.Color = Color.DarkBlue;
                                    chartDataSeries[k].LineStyle.Pattern = LinePatternEnum.None;
                                    chartDataSeries[k].SymbolStyle.Shape = SymbolShapeEnum.Dot;
                                    chartDataSeries[k].Label = Resources.FlagsReportGraph_H;
                                    break;
                                case FlagType.BHY:
                                    chartDataSeries[k].SymbolStyle.Color = Color.FromArgb(234, 234, 234);
                                    chartDataSeries[k].LineStyle.Pattern = LinePatternEnum.None;
                                    chartDataSeries[k].SymbolStyle.Shape = SymbolShapeEnum.Dot;
                                    break;
                                default:
                                    chartDataSeries[k].SymbolStyle.Color = Color.Gray;
                                    break;
                            }

                            // Hiding every series from the legend keeps the legend free of these
                            // entries, even for series that were given a Label above.
                            chartDataSeries[k].LegendEntry = false;
                            // Display is forced to Show so that each series is drawn whatever
                            // display state it arrived with.
                            chartDataSeries[k].Display = SeriesDisplayEnum.Show;

                            // Clear out any previous holes so the data prints fully
                            this.chart.ChartGroups.Group0.ChartData.SetHole(-1f);

                            // Add the series to the collection
                            this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(chartDataSeries[k]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is only stored in a local variable; nothing is logged or rethrown.
                string statusMsg = ex.Message;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup only runs for an explicit dispose, not during finalization.
            if (disposing)
            {
                // ActiveReports 3 workaround to cleanup the control hosted in the ActiveX section,
                // only needed for disposal, not GC finalization
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);

                // components is only disposed when it has been assigned.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            // The base class disposal always runs, whichever branch was taken.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlagsReport));
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPA = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textPA = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelOA = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textOA = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelH = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textH = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelAHI = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAHI = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelOA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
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
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Height = 0.17F;
            this.labelTitle.HyperLink = null;
            this.labelTitle.Left = 0.07F;
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Top = 0.02F;
            this.labelTitle.Width = 5.88F;
            // 
            // lblPA
            // 
            this.lblPA.Border.BottomColor = System.Drawing.Color.Black;
            this.lblPA.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPA.Border.LeftColor = System.Drawing.Color.Black;
            this.lblPA.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPA.Border.RightColor = System.Drawing.Color.Black;
            this.lblPA.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPA.Border.TopColor = System.Drawing.Color.Black;
            this.lblPA.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.lblPA, "lblPA");
            this.lblPA.Height = 0.15F;
            this.lblPA.HyperLink = null;
            this.lblPA.Left = 6.188F;
            this.lblPA.Name = "lblPA";
            this.lblPA.Top = 0.567F;
            this.lblPA.Width = 0.45F;
            // 
            // textPA
            // 
            this.textPA.Border.BottomColor = System.Drawing.Color.Black;
            this.textPA.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textPA.Border.LeftColor = System.Drawing.Color.Black;
            this.textPA.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textPA.Border.RightColor = System.Drawing.Color.Black;
            this.textPA.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textPA.Border.TopColor = System.Drawing.Color.Black;
            this.textPA.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.textPA, "textPA");
            this.textPA.DistinctField = null;
            this.textPA.Height = 0.15F;
            this.textPA.Left = 6.65F;
            this.textPA.Name = "textPA";
            this.textPA.SummaryGroup = null;
            this.textPA.Text = null;
            this.textPA.Top = 0.567F;
            this.textPA.Width = 0.45F;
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
            resources.ApplyResources(this.labelOA, "labelOA");
            this.labelOA.Height = 0.15F;
            this.labelOA.HyperLink = null;
            this.labelOA.Left = 6.188F;
            this.labelOA.Name = "labelOA";
            this.labelOA.Top = 0.721F;
            this.labelOA.Width = 0.45F;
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
            resources.ApplyResources(this.textOA, "textOA");
            this.textOA.DistinctField = null;
            this.textOA.Height = 0.15F;
            this.textOA.Left = 6.65F;
            this.textOA.Name = "textOA";
            this.textOA.SummaryGroup = null;
            this.textOA.Text = null;
            this.textOA.Top = 0.721F;
            this.textOA.Width = 0.45F;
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
            resources.ApplyResources(this.labelH, "labelH");
            this.labelH.Height = 0.15F;
            this.labelH.HyperLink = null;
            this.labelH.Left = 6.188F;
            this.labelH.Name = "labelH";
            this.labelH.Top = 0.875F;
            this.labelH.Width = 0.45F;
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
            resources.ApplyResources(this.textH, "textH");
            this.textH.DistinctField = null;
            this.textH.Height = 0.15F;
            this.textH.Left = 6.65F;
            this.textH.Name = "textH";
            this.textH.SummaryGroup = null;
            this.textH.Text = null;
            this.textH.Top = 0.875F;
            this.textH.Width = 0.45F;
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
            resources.ApplyResources(this.labelAHI, "labelAHI");
            this.labelAHI.Height = 0.15F;
            this.labelAHI.HyperLink = null;
            this.labelAHI.Left = 6.188F;
            this.labelAHI.Name = "labelAHI";
            this.labelAHI.Top = 1.029F;
            this.labelAHI.Width = 0.45F;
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
            resources.ApplyResources(this.textAHI, "textAHI");
            this.textAHI.DistinctField = null;
            this.textAHI.Height = 0.15F;
            this.textAHI.Left = 6.65F;
            this.textAHI.Name = "textAHI";
            this.textAHI.SummaryGroup = null;
            this.textAHI.Text = null;
            this.textAHI.Top = 1.029F;
            this.textAHI.Width = 0.45F;
            // 
            // label1
            // 
            this.label1.Border.BottomColor = System.Drawing.Color.Black;
            this.label1.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label1.Border.LeftColor = System.Drawing.Color.Black;
            this.label1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label1.Border.RightColor = System.Drawing.Color.Black;
            this.label1.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label1.Border.TopColor = System.Drawing.Color.Black;
            this.label1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Height = 0.313F;
            this.label1.HyperLink = null;
            this.label1.Left = 0.07F;
            this.label1.Name = "label1";
            this.label1.Top = 1.65F;
            this.label1.Width = 7.37F;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.labelTitle,
            this.lblPA,
            this.textPA,
            this.labelOA,
            this.textOA,
            this.labelH,
            this.textH,
            this.labelAHI,
            this.textAHI,
            this.ctGraph,
            this.label1});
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
            this.shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(new System.Nullable<float>(9.999999F));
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
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(new System.Nullable<float>(9.999999F));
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
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
                        "-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                        "lic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.FlagReport_Start);
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelOA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}

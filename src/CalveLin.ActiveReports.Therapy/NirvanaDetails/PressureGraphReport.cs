/*
 * Builds a one-section pressure report: a chart of pressure series plotted against hours, with a
 * side panel of average and mode pressure figures. The public constructor stores a
 * PressureGraphReportLogic and uses it at once to fill the title. Everything else runs when
 * ReportStart fires. That handler takes the chart hosted in ctGraph and sets its axes from the
 * logic's duration and maximum Y value. It then sorts each series from ChartData into one of two
 * chart groups by pressure type, with a fixed colour per type, and fills the side-panel labels.
 * Dispose passes the chart host to a shared cleanup helper.
 */
namespace CalveLin.ActiveReports.Therapy.NirvanaDetails
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using C1.Win.C1Chart;
    using GrapeCity.ActiveReports;
    using CalveLin.ActiveReports.Common.Workarounds;
    using CalveLin.ActiveReports.Therapy.Properties;

    /// <summary>
    /// PressureGraphReport class.
    /// </summary>
    internal class PressureGraphReport : SectionReport, IComponentHeight
    {
        #region Fields

        /// <summary>
        /// The PressureGraphReportLogic instance.
        /// </summary>
        private PressureGraphReportLogic reportLogic;

        /// <summary>
        /// The chart.
        /// </summary>
        private C1Chart chart;

        /// <summary>
        /// Section that holds every control below; its Height, set to 1.8 in InitializeComponent,
        /// is what ComponentHeight reports.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        /// <summary>
        /// Disposed in Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// Title label; its designer text is replaced in the public constructor with the formatted
        /// pressure caption.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        /// <summary>
        /// Report-side host whose Type is C1Chart; ReportStart reads its Control to get the live
        /// chart instance stored in the chart field.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        /// <summary>
        /// The caption and value pairs below share Left 6.021 and width 1.4, so they stack inside
        /// the white shape1 panel at the right of the chart.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelAverageNinetyPctPressure;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAverageNinetyPctPressure;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelAvgPressure;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAvgPressure;
        /// <summary>
        /// This caption and its value start hidden and are shown only when the logic reports a mode
        /// variant pressure of zero or more.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelModeVariantPressure;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox modeVariantPressure;
        /// <summary>
        /// Header label placed right of the title; it starts hidden and is shown only when the
        /// logic's ShowModeLabel is true.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelModeVariant;
        /// <summary>
        /// shape2 is the rounded background covering the whole section, and shape1 is the white
        /// rounded panel behind the statistics; shape2 is added to the section first so it sits
        /// beneath the rest.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Prevents a default instance of the <see cref="PressureGraphReport" /> class from being created.
        /// </summary>
        private PressureGraphReport()
        {
            // Must run first, because the statement after it and the public constructor both touch
            // controls that only exist once InitializeComponent has created them.
            this.InitializeComponent();

            // This is unfortunate but c1 charts default palette uses a color that gets converted to double.NaN the report designer.
            // If this color is prepresent, report designer fails with an unexplained message.
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Purple;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PressureGraphReport" /> class.
        /// </summary>
        /// <param name="logic">
        /// The PressureGraphReportLogic instance.
        /// </param>
        public PressureGraphReport(PressureGraphReportLogic logic)
            : this()
        {
            // Stored for ReportStart, which reads every chart and label value from it when the
            // report runs.
            this.reportLogic = logic;
            // The unit text comes from the logic's own UnitOfPressure and is slotted into the
            // resource caption's format placeholder. This overrides any title text that
            // ApplyResources set during initialization.
            this.labelTitle.Text = string.Format(Resources.PressureGraphLabel, this.reportLogic.GetUnitofPressure(this.reportLogic.UnitOfPressure));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the height of this component.
        /// </summary>
        public float ComponentHeight
        {
            // Returns the designed section height of 1.8 and does not reflect any shrinking at
            // render time, even though the section has CanShrink set.
            get { return this.detail.Height; }
        }

        #endregion

        #region Methods

        #region Private Methods

        /// <summary>
        /// Handles the ReportStart event of the PressureGraphReport control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="EventArgs" /> instance containing the event data.
        /// </param>
        private void PressureGraphReport_ReportStart(object sender, EventArgs e)
        {
            // The chart field stays null until this assignment, so FormatChart and PopulateChart
            // must run after it.
            this.chart = (C1Chart)this.ctGraph.Control;
            this.FormatChart();
            this.PopulateChart();

            // The first average value is shown only when its caption is non-empty, so a type with
            // no such statistic leaves both lines of the pair blank.
            this.labelAverageNinetyPctPressure.Value = this.reportLogic.AveragePressure1Text;
            if (this.labelAverageNinetyPctPressure.Value.Equals(string.Empty))
            {
                this.textAverageNinetyPctPressure.Value = string.Empty;
            }
            else
            {
                this.textAverageNinetyPctPressure.Value = this.reportLogic.AveragePressure1;
            }

            // The second value is blanked in two cases: the caption is empty, or the logic's
            // ShowPressure2Value flag is false. In the second case the caption can still appear
            // with no number under it.
            this.labelAvgPressure.Value = this.reportLogic.AveragePressure2Text;
            if (this.labelAvgPressure.Value.Equals(string.Empty) || this.reportLogic.ShowPressure2Value == false)
            {
                this.textAvgPressure.Value = string.Empty;
            }
            else
            {
                this.textAvgPressure.Value = this.reportLogic.AveragePressure2;
            }

            // A negative mode variant pressure leaves both controls hidden, as set in
            // InitializeComponent; zero counts as a real value and is shown.
            if (this.reportLogic.ModeVariantPressure >= 0)
            {
                this.labelModeVariantPressure.Visible = true;
                this.modeVariantPressure.Visible = true;
                this.labelModeVariantPressure.Value = this.reportLogic.ModeVariantPressureText;
                this.modeVariantPressure.Value = this.reportLogic.ModeVariantPressure;
            }

            // When ShowModeLabel is false the label keeps its hidden default and its resource
            // text.
            if (this.reportLogic.ShowModeLabel)
            {
                this.labelModeVariant.Visible = true;
                // Without a variant the text reads "Mode: X"; with one it reads "Mode: X - V",
                // using the localized mode caption for the first part.
                if (string.IsNullOrEmpty(this.reportLogic.TherapyModeVariant))
                {
                    this.labelModeVariant.Text = string.Format("{0}: {1}", Resources.ModeLabel, this.reportLogic.TherapyMode);
                }
                else
                {
                    this.labelModeVariant.Text = string.Format("{0}: {1} - {2}", Resources.ModeLabel, this.reportLogic.TherapyMode, this.reportLogic.TherapyModeVariant);
                }
            }
        }

        /// <summary>
        /// Formats the chart.
        /// </summary>
        private void FormatChart()
        {
            // Every axis setting below turns off the matching Auto flag so that the fixed ranges
            // and intervals take effect instead of ones derived from the data.
            this.chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.chart.BackColor = System.Drawing.Color.White;
            this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // Fixed 7-point Verdana is the base font for the chart's axis labels and legend.
            this.chart.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);

            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;

            // Zero margins let the plot fill the hosted control, which is sized 5.88 by 1.53 in
            // the report layout.
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            // Format Group0
            this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            // Group0 draws as an XY line plot and receives the series of the measured and set
            // pressure types in PopulateChart.
            this.chart.ChartGroups.Group0.Name = "PressureData";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;

            // Format Group1
            this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.Step;
            // Group1 draws as steps, suited to values that hold until the next change;
            // PopulateChart routes the min and max limit series here.
            this.chart.ChartGroups.Group1.Name = "PressureDataPoint";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = true;

            // Format AxisX
            this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.DecimalOnly;
            // The X axis is measured in hours from zero.
            this.chart.ChartArea.AxisX.Min = 0d;
            this.chart.ChartArea.AxisX.AnnotationRotation = 0;

            // The axis always covers at least 8 hours; longer sessions round up to the next whole
            // hour. For example, 5.5 hours gives a maximum of 8, and 9.2 hours gives 10.
            if (this.reportLogic.TotalDuration.TotalHours > 8)
            {
                this.chart.ChartArea.AxisX.Max = Math.Ceiling(this.reportLogic.TotalDuration.TotalHours);
            }
            else
            {
                this.chart.ChartArea.AxisX.Max = 8;
            }

            this.chart.ChartArea.AxisX.AutoMajor = false;
            // Default grid spacing is one hour, which is kept unless the check below finds too
            // many hours to label.
            this.chart.ChartArea.AxisX.UnitMajor = 1;

            // Reduce the frequency of labels shown if AxisX is too crowded
            int totalHours = (int)this.reportLogic.TotalDuration.TotalHours;
            // Example with 50 hours: 50 > 24, so the unit becomes ceiling(50/24) = 3; 50 % 3 = 2
            // is non-zero, so the unit becomes 4. With 48 hours the unit becomes 2 and stays 2,
            // since 48 % 2 = 0. Twenty-four hours or fewer keep the one-hour spacing.
            if ((totalHours / this.chart.ChartArea.AxisX.UnitMajor) > 24)
            {
                this.chart.ChartArea.AxisX.UnitMajor = Math.Ceiling(((double)totalHours) / 24);

                if ((totalHours % this.chart.ChartArea.AxisX.UnitMajor) > 0)
                {
                    this.chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }

            this.chart.ChartArea.AxisX.AutoMax = false;
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.AutoMinor = false;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            // South places the X axis along the bottom of the plot.
            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;

            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;

            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;

            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.Visible = true;

            // Format AxisY
            this.chart.ChartArea.AxisY.AnnoFormat = FormatEnum.DecimalOnly;
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.Values;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            this.chart.ChartArea.AxisY.AutoMajor = false;
            // Major ticks every 5 pressure units and inside minor ticks every 2.5, from 0 up to
            // the logic's MaxYAxis.
            this.chart.ChartArea.AxisY.UnitMajor = 5;
            this.chart.ChartArea.AxisY.AutoMax = false;
            this.chart.ChartArea.AxisY.Max = this.reportLogic.MaxYAxis;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;
            this.chart.ChartArea.AxisY.AutoMinor = false;
            this.chart.ChartArea.AxisY.UnitMinor = 2.5;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.Compass = CompassEnum.West;

            this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;

            // The Y axis has no title because the report's title label already carries the
            // pressure unit.
            this.chart.ChartArea.AxisY.Text = string.Empty;
            this.chart.ChartArea.AxisY.Thickness = 1;

            this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
            this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Inside;
            this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Inside;
            this.chart.ChartArea.AxisY.Visible = true;

            // The secondary Y axis is hidden but given the same 0 to MaxYAxis range and 5-unit
            // spacing as the primary axis.
            this.chart.ChartArea.AxisY2.Visible = false;
            this.chart.ChartArea.AxisY2.AutoOrigin = false;
            this.chart.ChartArea.AxisY2.Min = 0;
            this.chart.ChartArea.AxisY2.Max = this.reportLogic.MaxYAxis;
            this.chart.ChartArea.AxisY2.UnitMajor = 5;
            this.chart.ChartArea.AxisY2.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisY2.TickMajor = TickMarksEnum.None;
            this.chart.ChartArea.AxisY2.AutoMajor = false;
            this.chart.ChartArea.AxisY2.AutoMin = false;
            this.chart.ChartArea.AxisY2.AutoMax = false;
            this.chart.ChartArea.AxisY2.AutoMinor = false;
            this.chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.ValueLabels;

            // Format Legend
            this.chart.Legend.Compass = CompassEnum.West;
            this.chart.Legend.Orientation = LegendOrientationEnum.Horizontal;
            this.chart.Legend.Location = new System.Drawing.Point(35, -8);
            this.chart.Legend.Visible = true;
        }

        /// <summary>
        /// Populates the chart.
        /// </summary>
        private void PopulateChart()
        {
            // Clearing both groups first means the chart holds only the series added below, so
            // series lists the host control already had are never plotted.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // Shared across every key in the loop, so only the first series found among GPAP,
            // GPAPCheck and MaxEZAutoStart gets the GPAP caption.
            bool firstGPAPSeries = true;

            // With no chart data both groups stay empty and only the formatted axes are drawn.
            if (this.reportLogic.ChartData != null)
            {
                foreach (PressureType type in this.reportLogic.ChartData.Keys)
                {
                    // The ChartDataSeries objects from the logic are restyled in place and added
                    // to the chart directly, so the logic's series and the chart's share the same
                    // instances.
                    IList<ChartDataSeries> series = this.reportLogic.ChartData[type];
                    for (int i = 0; i < series.Count; i++)
                    {
                        // Each case uses the same pattern with its own colour and caption: a
                        // series with a single point gets a circle symbol, because one point draws
                        // no line; longer series get a 1-pixel line and no symbols. The group a
                        // series goes to depends only on its type.
                        switch (type)
                        {
                            #region PressureType.CPAP
                            case PressureType.CPAP:
                                if (series[i].Length == 1)
                                {
                                    series[i].SymbolStyle.Color = System.Drawing.Color.Red;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.Circle;
                                    series[i].LineStyle.Color = System.Drawing.Color.Red;
                                }
                                else
                                {
                                    series[i].LineStyle.Color = System.Drawing.Color.Red;
                                    series[i].LineStyle.Thickness = 1;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }

                                series[i].Label = Resources.PressureType_CPAP_Tag;
                                this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series[i]);
                                break;
                            #endregion

                            #region PressureType.GPAP
                            // Three types share one colour and one legend caption, so they read as
                            // a single GPAP trace.
                            case PressureType.GPAP:
                            case PressureType.GPAPCheck:
                            case PressureType.MaxEZAutoStart:
                                if (series[i].Length == 1)
                                {
                                    series[i].SymbolStyle.Color = System.Drawing.Color.Green;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.Circle;
                                    series[i].LineStyle.Color = System.Drawing.Color.Green;
                                }
                                else
                                {
                                    series[i].LineStyle.Color = System.Drawing.Color.Green;
                                    series[i].LineStyle.Thickness = 1;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }

                                if (firstGPAPSeries)
                                {
                                    series[i].Label = Resources.PressureType_GPAP_Tag;
                                    series[i].LegendEntry = true;
                                    firstGPAPSeries = false;
                                }
                                else
                                {
                                    series[i].LegendEntry = false;
                                }

                                this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series[i]);
                                break;
                            #endregion

                            #region PressureType.CPAPSetting
                            // CPAPSetting and CPAPCheckSetting use the same orange but keep
                            // separate captions.
                            case PressureType.CPAPSetting:
                                if (series[i].Length == 1)
                                {
                                    series[i].SymbolStyle.Color = System.Drawing.Color.Orange;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.Circle;
                                    series[i].LineStyle.Color = System.Drawing.Color.Orange;
                                }
                                else
                                {
                                    series[i].LineStyle.Color = System.Drawing.Color.Orange;
                                    series[i].LineStyle.Thickness = 1;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }

                                series[i].Label = Resources.PressureType_CPAPSetting_Tag;
                                this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series[i]);
                                break;
                            #endregion

                            #region PressureType.CPAPCheckSetting
                            case PressureType.CPAPCheckSetting:
                                if (series[i].Length == 1)
                                {
                                    series[i].SymbolStyle.Color = System.Drawing.Color.Orange;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.Circle;
                                    series[i].LineStyle.Color = System.Drawing.Color.Orange;
                                }
                                else
                                {
                                    series[i].LineStyle.Color = System.Drawing.Color.Orange;
                                    series[i].LineStyle.Thickness = 1;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }

                                series[i].Label = Resources.PressureType_CPAPCheckSetting_Tag;
                                this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series[i]);
                                break;
                            #endregion

                            #region PressureType.IPAP
                            case PressureType.IPAP:
                                if (series[i].Length == 1)
                                {
                                    series[i].SymbolStyle.Color = System.Drawing.Color.Maroon;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.Circle;
                                    series[i].LineStyle.Color = System.Drawing.Color.Maroon;
                                }
                                else
                                {
                                    series[i].LineStyle.Color = System.Drawing.Color.Maroon;
                                    series[i].LineStyle.Thickness = 1;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }

                                series[i].Label = Resources.PressureType_IPAP_Tag;
                                this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series[i]);
                                break;
                            #endregion

                            #region PressureType.EPAP
                            case PressureType.EPAP:
                                if (series[i].Length == 1)
                                {
                                    series[i].SymbolStyle.Color = System.Drawing.Color.Blue;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.Circle;
                                    series[i].LineStyle.Color = System.Drawing.Color.Blue;
                                }
                                else
                                {
                                    series[i].LineStyle.Color = System.Drawing.Color.Blue;
                                    series[i].LineStyle.Thickness = 1;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }

                                series[i].Label = Resources.PressureType_EPAP_Tag;
                                this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series[i]);
                                break;
                            #endregion

                            #region PressureType.APAP
                            // APAP is the last type routed to Group0; every case from MinAPAP on
                            // goes to the step-drawn Group1.
                            case PressureType.APAP:
                                if (series[i].Length == 1)
                                {
                                    series[i].SymbolStyle.Color = System.Drawing.Color.Purple;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.Circle;
                                    series[i].LineStyle.Color = System.Drawing.Color.Purple;
                                }
                                else
                                {
                                    series[i].LineStyle.Color = System.Drawing.Color.Purple;
                                    series[i].LineStyle.Thickness = 1;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }

                                series[i].Label = Resources.PressureType_APAP_Tag;
                                this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series[i]);
                                break;
                            #endregion

                            #region PressureType.MinAPAP
                            // MinAPAP and MinEPAP share magenta, and MaxAPAP shares orange with
                            // the CPAP setting types, so those series are told apart by their
                            // captions.
                            case PressureType.MinAPAP:
                                if (series[i].Length == 1)
                                {
                                    series[i].SymbolStyle.Color = System.Drawing.Color.Magenta;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.Circle;
                                    series[i].LineStyle.Color = System.Drawing.Color.Magenta;
                                }
                                else
                                {
                                    series[i].LineStyle.Color = System.Drawing.Color.Magenta;
                                    series[i].LineStyle.Thickness = 1;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }

                                series[i].Label = Resources.PressureType_MinAPAP_Tag;
                                this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(series[i]);
                                break;
                            #endregion

                            #region PressureType.MaxAPAP
                            case PressureType.MaxAPAP:
                                if (series[i].Length == 1)
                                {
                                    series[i].SymbolStyle.Color = System.Drawing.Color.Orange;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.Circle;
                                    series[i].LineStyle.Color = System.Drawing.Color.Orange;
                                }
                                else
                                {
                                    series[i].LineStyle.Color = System.Drawing.Color.Orange;
                                    series[i].LineStyle.Thickness = 1;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }

                                series[i].Label = Resources.PressureType_MaxAPAP_Tag;
                                this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(series[i]);
                                break;
                            #endregion

                            #region PressureType.MinEPAP
                            case PressureType.MinEPAP:
                                if (series[i].Length == 1)
                                {
                                    series[i].SymbolStyle.Color = System.Drawing.Color.Magenta;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.Circle;
                                    series[i].LineStyle.Color = System.Drawing.Color.Magenta;
                                }
                                else
                                {
                                    series[i].LineStyle.Color = System.Drawing.Color.Magenta;
                                    series[i].LineStyle.Thickness = 1;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }

                                series[i].Label = Resources.PressureType_MinEPAP_Tag;
                                this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(series[i]);
                                break;
                            #endregion

                            #region PressureType.MaxIPAP
                            case PressureType.MaxIPAP:
                                if (series[i].Length == 1)
                                {
                                    series[i].SymbolStyle.Color = System.Drawing.Color.DarkOliveGreen;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.Circle;
                                    series[i].LineStyle.Color = System.Drawing.Color.DarkOliveGreen;
                                }
                                else
                                {
                                    series[i].LineStyle.Color = System.Drawing.Color.DarkOliveGreen;
                                    series[i].LineStyle.Thickness = 1;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }

                                series[i].Label = Resources.PressureType_MaxIPAP_Tag;
                                this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(series[i]);
                                break;
                            #endregion

                            #region PressureType.MinSetting
                            case PressureType.MinSetting:
                                if (series[i].Length == 1)
                                {
                                    series[i].SymbolStyle.Color = System.Drawing.Color.Maroon;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.Circle;
                                    series[i].LineStyle.Color = System.Drawing.Color.Maroon;
                                }
                                else
                                {
                                    series[i].LineStyle.Color = System.Drawing.Color.Maroon;
                                    series[i].LineStyle.Thickness = 1;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }

                                series[i].Label = Resources.PressureType_MinSetting_Tag;
                                this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(series[i]);
                                break;
                            #endregion

                            #region PressureType.MaxSetting
                            case PressureType.MaxSetting:
                                if (series[i].Length == 1)
                                {
                                    series[i].SymbolStyle.Color = System.Drawing.Color.Blue;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.Circle;
                                    series[i].LineStyle.Color = System.Drawing.Color.Blue;
                                }
                                else
                                {
                                    series[i].LineStyle.Color = System.Drawing.Color.Blue;
                                    series[i].LineStyle.Thickness = 1;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }

                                series[i].Label = Resources.PressureType_MaxSetting_Tag;
                                this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(series[i]);
                                break;
                            #endregion
                            // A type with no case gets a gray line and the fixed caption
                            // "Undefined", but this branch adds it to neither group.
                            default:
                                {
                                    series[i].LineStyle.Color = System.Drawing.Color.Gray;
                                    series[i].Label = "Undefined";
                                    break;
                                }
                        }

                        // Applied to every series whatever its type, after the per-type styling.
                        series[i].LineStyle.Pattern = LinePatternEnum.Solid;

                        // Whatever the switch set, LegendEntry ends up true only for the first
                        // series in each type's list, so the legend shows at most one entry per
                        // pressure type.
                        if (i == 0)
                        {
                            series[i].LegendEntry = true;
                        }
                        else
                        {
                            series[i].LegendEntry = false;
                        }

                        series[i].Display = SeriesDisplayEnum.Normal;

                        // Data points equal to -1 are treated as holes and leave gaps in the drawn
                        // lines. The value is set on both groups on every pass through the loop.
                        this.chart.ChartGroups.Group0.ChartData.SetHole(-1f);
                        this.chart.ChartGroups.Group1.ChartData.SetHole(-1f);
                    }
                }
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// See <see cref="ActiveReports.Document.PageDocument" /> for details.
        /// </summary>
        /// <param name="disposing">
        /// A value indicating whether to dispose of the service.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Resources owned by the report are released only on explicit disposal;
            // finalizer-driven calls go straight to the base class.
            if (disposing)
            {
                // The chart host is handed to the shared workaround helper before the component
                // container and base report are disposed.
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PressureGraphReport));
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelAverageNinetyPctPressure = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAverageNinetyPctPressure = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelAvgPressure = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAvgPressure = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelModeVariantPressure = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.modeVariantPressure = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelModeVariant = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageNinetyPctPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageNinetyPctPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAvgPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAvgPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelModeVariantPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modeVariantPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelModeVariant)).BeginInit();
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
            this.labelTitle.Width = 2.5F;
            // 
            // labelAverageNinetyPctPressure
            // 
            this.labelAverageNinetyPctPressure.Border.BottomColor = System.Drawing.Color.Black;
            this.labelAverageNinetyPctPressure.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageNinetyPctPressure.Border.LeftColor = System.Drawing.Color.Black;
            this.labelAverageNinetyPctPressure.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageNinetyPctPressure.Border.RightColor = System.Drawing.Color.Black;
            this.labelAverageNinetyPctPressure.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageNinetyPctPressure.Border.TopColor = System.Drawing.Color.Black;
            this.labelAverageNinetyPctPressure.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageNinetyPctPressure.Height = 0.31F;
            this.labelAverageNinetyPctPressure.HyperLink = null;
            this.labelAverageNinetyPctPressure.Left = 6.021F;
            this.labelAverageNinetyPctPressure.Name = "labelAverageNinetyPctPressure";
            resources.ApplyResources(this.labelAverageNinetyPctPressure, "labelAverageNinetyPctPressure");
            this.labelAverageNinetyPctPressure.Top = 0.215F;
            this.labelAverageNinetyPctPressure.Width = 1.4F;
            // 
            // textAverageNinetyPctPressure
            // 
            this.textAverageNinetyPctPressure.Border.BottomColor = System.Drawing.Color.Black;
            this.textAverageNinetyPctPressure.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageNinetyPctPressure.Border.LeftColor = System.Drawing.Color.Black;
            this.textAverageNinetyPctPressure.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageNinetyPctPressure.Border.RightColor = System.Drawing.Color.Black;
            this.textAverageNinetyPctPressure.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageNinetyPctPressure.Border.TopColor = System.Drawing.Color.Black;
            this.textAverageNinetyPctPressure.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageNinetyPctPressure.Height = 0.15F;
            this.textAverageNinetyPctPressure.Left = 6.021F;
            this.textAverageNinetyPctPressure.Name = "textAverageNinetyPctPressure";
            resources.ApplyResources(this.textAverageNinetyPctPressure, "textAverageNinetyPctPressure");
            this.textAverageNinetyPctPressure.Text = null;
            this.textAverageNinetyPctPressure.Top = 0.542F;
            this.textAverageNinetyPctPressure.Width = 1.4F;
            // 
            // labelAvgPressure
            // 
            this.labelAvgPressure.Border.BottomColor = System.Drawing.Color.Black;
            this.labelAvgPressure.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAvgPressure.Border.LeftColor = System.Drawing.Color.Black;
            this.labelAvgPressure.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAvgPressure.Border.RightColor = System.Drawing.Color.Black;
            this.labelAvgPressure.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAvgPressure.Border.TopColor = System.Drawing.Color.Black;
            this.labelAvgPressure.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAvgPressure.Height = 0.31F;
            this.labelAvgPressure.HyperLink = null;
            this.labelAvgPressure.Left = 6.021F;
            this.labelAvgPressure.Name = "labelAvgPressure";
            resources.ApplyResources(this.labelAvgPressure, "labelAvgPressure");
            this.labelAvgPressure.Top = 0.705F;
            this.labelAvgPressure.Width = 1.4F;
            // 
            // textAvgPressure
            // 
            this.textAvgPressure.Border.BottomColor = System.Drawing.Color.Black;
            this.textAvgPressure.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAvgPressure.Border.LeftColor = System.Drawing.Color.Black;
            this.textAvgPressure.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAvgPressure.Border.RightColor = System.Drawing.Color.Black;
            this.textAvgPressure.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAvgPressure.Border.TopColor = System.Drawing.Color.Black;
            this.textAvgPressure.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAvgPressure.Height = 0.15F;
            this.textAvgPressure.Left = 6.021F;
            this.textAvgPressure.Name = "textAvgPressure";
            resources.ApplyResources(this.textAvgPressure, "textAvgPressure");
            this.textAvgPressure.Text = null;
            this.textAvgPressure.Top = 1.025F;
            this.textAvgPressure.Width = 1.4F;
            // 
            // labelModeVariantPressure
            // 
            this.labelModeVariantPressure.Border.BottomColor = System.Drawing.Color.Black;
            this.labelModeVariantPressure.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelModeVariantPressure.Border.LeftColor = System.Drawing.Color.Black;
            this.labelModeVariantPressure.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelModeVariantPressure.Border.RightColor = System.Drawing.Color.Black;
            this.labelModeVariantPressure.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelModeVariantPressure.Border.TopColor = System.Drawing.Color.Black;
            this.labelModeVariantPressure.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelModeVariantPressure.Height = 0.31F;
            this.labelModeVariantPressure.HyperLink = null;
            this.labelModeVariantPressure.Left = 6.021F;
            this.labelModeVariantPressure.Name = "labelModeVariantPressure";
            resources.ApplyResources(this.labelModeVariantPressure, "labelModeVariantPressure");
            this.labelModeVariantPressure.Top = 1.198F;
            this.labelModeVariantPressure.Visible = false;
            this.labelModeVariantPressure.Width = 1.4F;
            // 
            // modeVariantPressure
            // 
            this.modeVariantPressure.Border.BottomColor = System.Drawing.Color.Black;
            this.modeVariantPressure.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.modeVariantPressure.Border.LeftColor = System.Drawing.Color.Black;
            this.modeVariantPressure.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.modeVariantPressure.Border.RightColor = System.Drawing.Color.Black;
            this.modeVariantPressure.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.modeVariantPressure.Border.TopColor = System.Drawing.Color.Black;
            this.modeVariantPressure.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.modeVariantPressure.Height = 0.15F;
            this.modeVariantPressure.Left = 6.021F;
            this.modeVariantPressure.Name = "modeVariantPressure";
            resources.ApplyResources(this.modeVariantPressure, "modeVariantPressure");
            this.modeVariantPressure.Text = null;
            this.modeVariantPressure.Top = 1.528F;
            this.modeVariantPressure.Visible = false;
            this.modeVariantPressure.Width = 1.4F;
            // 
            // labelModeVariant
            // 
            this.labelModeVariant.Border.BottomColor = System.Drawing.Color.Black;
            this.labelModeVariant.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelModeVariant.Border.LeftColor = System.Drawing.Color.Black;
            this.labelModeVariant.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelModeVariant.Border.RightColor = System.Drawing.Color.Black;
            this.labelModeVariant.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelModeVariant.Border.TopColor = System.Drawing.Color.Black;
            this.labelModeVariant.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelModeVariant.Height = 0.17F;
            this.labelModeVariant.HyperLink = null;
            this.labelModeVariant.Left = 2.55F;
            this.labelModeVariant.Name = "labelModeVariant";
            resources.ApplyResources(this.labelModeVariant, "labelModeVariant");
            this.labelModeVariant.Top = 0.02F;
            this.labelModeVariant.Visible = false;
            this.labelModeVariant.Width = 3.4F;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.labelTitle,
            this.ctGraph,
            this.labelAverageNinetyPctPressure,
            this.textAverageNinetyPctPressure,
            this.labelAvgPressure,
            this.textAvgPressure,
            this.labelModeVariantPressure,
            this.modeVariantPressure,
            this.labelModeVariant});
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(144)))), ((int)(((byte)(187)))));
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
            // PressureGraphReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-s" +
                        "ize: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.PressureGraphReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageNinetyPctPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageNinetyPctPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAvgPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAvgPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelModeVariantPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modeVariantPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelModeVariant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
        #endregion
    }
}

/*
 * Draws a one-section report that plots alarm events over time on a hosted C1Chart, framed by a
 * colored rounded rectangle, with a title label above the chart and a legend label below it. The
 * public constructor takes a VentilatorAlarmsReportLogic. That object supplies the series, the
 * total duration, the last mode details and the AlarmsToShow choice, and the frame color is chosen
 * from it at construction. When the report starts, the chart is taken from the custom control,
 * filled from the logic's ChartData and then formatted. Both labels then get text chosen by the
 * same AlarmsToShow value. The logic reference and the chart are released when the report is
 * disposed.
 */
using System;
using System.Collections.Generic;

using C1.Win.C1Chart;

using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

using CalveLin.ActiveReports.Common.Workarounds;
using CalveLin.ActiveReports.Therapy.Properties;

namespace CalveLin.ActiveReports.Therapy.VentDailyDetails
{
    /// <summary>
    /// Implements IComponentHeight by reporting the detail section's designed height rather than
    /// any measured height.
    /// </summary>
    internal class VentilatorAlarmsReport : SectionReport, IComponentHeight
    {
        #region Private Data Members

        /// <summary>
        /// Supplies ChartData, TotalDuration, the last mode details and AlarmsToShow. It must be
        /// non-null by the time ReportStart runs, since every step of that handler reads it. It is
        /// cleared to null in the Disposed handler.
        /// </summary>
        private VentilatorAlarmsReportLogic reportLogic;
        /// <summary>
        /// The C1Chart hosted by ctGraph, cached in ReportStart so PopulateChart and FormatChart
        /// can reach it. It is null before ReportStart and after disposal.
        /// </summary>
        private C1Chart chart;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        /// <summary>
        /// Designer component container, disposed in Dispose(bool) only when it is not null.
        /// </summary>
        private System.ComponentModel.Container components;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblVentilatorAlarms;
        /// <summary>
        /// Custom control whose Type is C1Chart; its Control property yields the chart instance
        /// that ReportStart casts and caches.
        /// </summary>
        private CustomControl ctGraph;
        /// <summary>
        /// Text below the chart, set in ReportStart to the legend resource that matches
        /// AlarmsToShow.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        /// <summary>
        /// Rounded rectangle framing the whole section; its back color set in InitializeComponent
        /// is replaced by the constructors.
        /// </summary>
        private Shape shape2;

        #endregion Private Data Members

        #region Constructor(s)

        /// <summary>
        /// InitializeComponent must run first because shape2 does not exist until it has. Red is
        /// the default frame color, which the public constructor may replace. Being private, this
        /// constructor is reachable only through the public one, so reportLogic is always set
        /// before ReportStart.
        /// </summary>
        private VentilatorAlarmsReport()
        {
            this.InitializeComponent();

            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Red;

            Disposed += this.ActiveReport3_Disposed;
        }

        /// <summary>
        /// Chains to the private constructor, then stores the logic and chooses the frame color.
        /// The logic is dereferenced here at once, so passing null throws during construction.
        /// </summary>
        public VentilatorAlarmsReport(VentilatorAlarmsReportLogic logic)
            : this()
        {
            this.reportLogic = logic;

            // Orange when IsUDFVentMode returns true for the last therapy mode, mode variant and
            // device data source; red for every other result.
            if (TherapyDataReportLogic.IsUDFVentMode(logic.LastTherapyMode, logic.LastModeVariant, logic.GetLastDeviceDataSoruce()))
            {
                this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Orange;
            }
            else
            {
                this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Red;
            }
        }
        #endregion Constructor(s)

        #region IComponentHeight Members

        /// <summary>
        /// Returns detail.Height, which InitializeComponent sets to 1.99 (inches in the report
        /// model); nothing else is added to it.
        /// </summary>
        public float ComponentHeight
        {
            get { return this.detail.Height; }
        }

        #endregion

        /// <summary>
        /// Handler wired to ReportStart in InitializeComponent. Order matters: the chart must be
        /// cached before PopulateChart and FormatChart, because both dereference it. PopulateChart
        /// clears and refills the series first. FormatChart then sets the axes and the Y value
        /// labels for the same AlarmsToShow value that the label text below is chosen from.
        /// </summary>
        private void VentilatorAlarmsReport_ReportStart(object sender, EventArgs e)
        {
            chart = (C1Chart)this.ctGraph.Control;

            PopulateChart();

            FormatChart();

            // Both synchrony variants share the all-alarms legend. Any value not listed here falls
            // through to the default legend resource.
            switch (reportLogic.AlarmsToShow)
            {
                case ShowAlarms.ShowSynchronyAlarms:
                case ShowAlarms.ShowSynchronyPlusAlarms:
                    this.label1.Text = Resources.VentAlarms_ShowAllAlarms_Legend;
                    break;
                case ShowAlarms.ShowMerlinAlarms:
                    this.label1.Text = Resources.VentAlarms_ShowMerlinAlarms_Legend;
                    break;
                case ShowAlarms.ShowOmnilabAlarms:
                    this.label1.Text = Resources.VentAlarms_ShowOmnilabAlarms_Legend;
                    break;
                case ShowAlarms.ShowDSVentAlarms:
                    this.label1.Text = Resources.VentAlarms_ShowDSVentAlarms_Legend;
                    break;
                default:
                    this.label1.Text = Resources.VentAlarms_ShowAlarmsFalse_Legend;
                    break;
            }

            // Only the Omnilab set uses the Alarms title resource; every other AlarmsToShow value
            // keeps the VentilatorAlarms title.
            if (reportLogic.AlarmsToShow == ShowAlarms.ShowOmnilabAlarms)
            {
                this.lblVentilatorAlarms.Text = Resources.VentAlarms_Alarms_Title;
            }
            else
            {
                this.lblVentilatorAlarms.Text = Resources.VentAlarms_VentilatorAlarms_Title;
            }
        }

        /// <summary>
        /// Subscribed to Disposed in the private constructor. It drops the logic reference and
        /// disposes the cached chart, then nulls it so a second call does nothing to the chart.
        /// </summary>
        private void ActiveReport3_Disposed(object sender, EventArgs e)
        {
            if (reportLogic != null)
            {
                reportLogic = null;
            }

            if (this.chart != null)
            {
                this.chart.Dispose();
                this.chart = null;
            }
        }

        /// <summary>
        /// Sets the chart's look and both axes. The X axis runs from 0 to the recording length in
        /// hours, never less than 8. The Y axis is a fixed row scale whose integer values 1 to N
        /// carry the acronyms of the chosen alarm set. It must run after the chart is cached, and
        /// it only adds value labels without clearing existing ones.
        /// </summary>
        private void FormatChart()
        {
            chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            chart.BackColor = System.Drawing.Color.White;
            chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            chart.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);

            chart.Footer.Visible = false;
            chart.Header.Visible = false;

            // Zero margins let the plot area fill the whole control.
            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            // XY plot type, so every series places its points by its own X and Y values rather
            // than by index.
            chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group0.Name = "PressureData";
            chart.ChartGroups.Group0.ShowOutline = false;
            chart.ChartGroups.Group0.Stacked = false;
            chart.ChartGroups.Group0.Use3D = false;
            chart.ChartGroups.Group0.Visible = true;

            // Integer annotation combined with UnitMajor 1 below gives one labelled dotted grid
            // line per whole hour.
            chart.ChartArea.AxisX.AnnoFormat = FormatEnum.DecimalInt;
            chart.ChartArea.AxisX.AnnotationRotation = 0;

            // Example: 10.4567 hours gives an axis maximum of 10.46. A duration of 5 hours, or
            // exactly 8 hours, gives 8, so short recordings still span eight hourly divisions.
            if (this.reportLogic.TotalDuration.TotalHours > 8.0)
            {
                chart.ChartArea.AxisX.Max = Math.Round(this.reportLogic.TotalDuration.TotalHours, 2);
            }
            else
            {
                chart.ChartArea.AxisX.Max = 8.0;
            }

            // The automatic flags are cleared so the explicit Max above and Min below are used
            // instead of limits computed from the data.
            chart.ChartArea.AxisX.AutoMax = false;
            chart.ChartArea.AxisX.AutoMin = false;
            chart.ChartArea.AxisX.AutoMinor = false;
            chart.ChartArea.AxisX.AutoOrigin = false;
            chart.ChartArea.AxisX.Compass = CompassEnum.North;
            chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisX.GridMajor.Visible = true;
            chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            chart.ChartArea.AxisX.UnitMajor = 1;
            chart.ChartArea.AxisX.Min = 0;
            chart.ChartArea.AxisX.GridMinor.Visible = false;
            chart.ChartArea.AxisX.Thickness = 1;
            chart.ChartArea.AxisX.Visible = true;

            // With ValueLabels annotation the Y axis shows only the labels added in the switch
            // below, at their integer values, instead of numbers.
            chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            chart.ChartArea.AxisY.AnnotationRotation = 0;
            chart.ChartArea.AxisY.AutoMajor = false;
            chart.ChartArea.AxisY.AutoOrigin = false;
            chart.ChartArea.AxisY.AutoMax = false;
            chart.ChartArea.AxisY.AutoMin = false;
            chart.ChartArea.AxisY.AutoMinor = false;
            chart.ChartArea.AxisY.Compass = CompassEnum.West;
            chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisY.GridMinor.Visible = false;
            chart.ChartArea.AxisY.Text = "";
            chart.ChartArea.AxisY.Thickness = 1;
            chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NearTicks; ;
            chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Inside;
            chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Inside;

            // Each case sets Max to its highest labelled row, so the top row sits on the axis
            // edge, and Min 0 leaves an unlabelled row at the bottom. Example: the default case
            // labels rows 1 and 2 and sets Max to 2. Row order differs per set; the Omnilab set
            // puts LWS and LSS on rows 1 and 2 and moves AP to row 3. The series Y values must use
            // the same numbering for points to line up with these labels.
            switch (reportLogic.AlarmsToShow)
            {
                case ShowAlarms.ShowSynchronyAlarms:
                case ShowAlarms.ShowSynchronyPlusAlarms:
                    chart.ChartArea.AxisY.Max = 7;
                    chart.ChartArea.AxisY.Min = 0.0;
                    chart.ChartArea.AxisY.ValueLabels.Add(1, Resources.VentAlarmsAcronyms_AP);
                    chart.ChartArea.AxisY.ValueLabels.Add(2, Resources.VentAlarmsAcronyms_PD);
                    chart.ChartArea.AxisY.ValueLabels.Add(3, Resources.VentAlarmsAcronyms_LMV);
                    chart.ChartArea.AxisY.ValueLabels.Add(4, Resources.VentAlarmsAcronyms_LTV);
                    chart.ChartArea.AxisY.ValueLabels.Add(5, Resources.VentAlarmsAcronyms_LPS);
                    chart.ChartArea.AxisY.ValueLabels.Add(6, Resources.VentAlarmsAcronyms_LP);
                    chart.ChartArea.AxisY.ValueLabels.Add(7, Resources.VentAlarmsAcronyms_HP);
                    break;
                case ShowAlarms.ShowMerlinAlarms:
                    chart.ChartArea.AxisY.Max = 5;
                    chart.ChartArea.AxisY.Min = 0;
                    chart.ChartArea.AxisY.ValueLabels.Add(1, Resources.VentAlarmsAcronyms_AP);
                    chart.ChartArea.AxisY.ValueLabels.Add(2, Resources.VentAlarmsAcronyms_PD);
                    chart.ChartArea.AxisY.ValueLabels.Add(3, Resources.VentAlarmsAcronyms_LMV);
                    chart.ChartArea.AxisY.ValueLabels.Add(4, Resources.VentAlarmsAcronyms_LTV);
                    chart.ChartArea.AxisY.ValueLabels.Add(5, Resources.VentAlarmsAcronyms_HBR);
                    break;
                case ShowAlarms.ShowOmnilabAlarms:
                    chart.ChartArea.AxisY.Max = 7;
                    chart.ChartArea.AxisY.Min = 0.0;
                    chart.ChartArea.AxisY.ValueLabels.Add(1, Resources.VentAlarmsAcronyms_LWS);
                    chart.ChartArea.AxisY.ValueLabels.Add(2, Resources.VentAlarmsAcronyms_LSS);
                    chart.ChartArea.AxisY.ValueLabels.Add(3, Resources.VentAlarmsAcronyms_AP);
                    chart.ChartArea.AxisY.ValueLabels.Add(4, Resources.VentAlarmsAcronyms_PD);
                    chart.ChartArea.AxisY.ValueLabels.Add(5, Resources.VentAlarmsAcronyms_LMV);
                    chart.ChartArea.AxisY.ValueLabels.Add(6, Resources.VentAlarmsAcronyms_LTV);
                    chart.ChartArea.AxisY.ValueLabels.Add(7, Resources.VentAlarmsAcronyms_HBR);
                    break;
                case ShowAlarms.ShowDSVentAlarms:
                    chart.ChartArea.AxisY.Max = 4;
                    chart.ChartArea.AxisY.Min = 0;
                    chart.ChartArea.AxisY.ValueLabels.Add(1, Resources.VentAlarmsAcronyms_AP);
                    chart.ChartArea.AxisY.ValueLabels.Add(2, Resources.VentAlarmsAcronyms_PD);
                    chart.ChartArea.AxisY.ValueLabels.Add(3, Resources.VentAlarmsAcronyms_LMV);
                    chart.ChartArea.AxisY.ValueLabels.Add(4, Resources.VentAlarmsAcronyms_LTV);
                    break;
                default:
                    chart.ChartArea.AxisY.Max = 2;
                    chart.ChartArea.AxisY.Min = 0;
                    chart.ChartArea.AxisY.ValueLabels.Add(1, Resources.VentAlarmsAcronyms_AP);
                    chart.ChartArea.AxisY.ValueLabels.Add(2, Resources.VentAlarmsAcronyms_PD);
                    break;
            }
            chart.ChartArea.AxisY.Visible = true;

            // Legend placed west at a fixed offset. PopulateChart sets LegendEntry false on every
            // series, so it lists no series.
            chart.Legend.Compass = CompassEnum.West;
            chart.Legend.Orientation = LegendOrientationEnum.Horizontal;
            chart.Legend.Location = new System.Drawing.Point(35, -8);
            chart.Legend.Visible = true;
        }

        /// <summary>
        /// Replaces the chart's series with those in reportLogic.ChartData and styles each one by
        /// its alarm-type key. A null ChartData leaves the chart empty after the clear. The series
        /// objects are the logic's own, so the styles are set on them directly.
        /// </summary>
        private void PopulateChart()
        {
            // Clearing first keeps a repeated ReportStart from adding the same series twice.
            chart.ChartGroups.Group0.ChartData.SeriesList.Clear();

            if (reportLogic.ChartData != null)
            {
                foreach (AlarmType alarmType in reportLogic.ChartData.Keys)
                {
                    IList<ChartDataSeries> series = reportLogic.ChartData[alarmType];

                    for (int i = 0; i < series.Count; i++)
                    {
                        // Event types get a distinct color, a Triangle1 symbol, no connecting line
                        // and their acronym as label. Each matching Band type gets the shared
                        // 234,234,234 color, a Triangle1 symbol, no line and no label. Any other
                        // key only gets gray, keeping its existing shape and line pattern.
                        switch (alarmType)
                        {
                            case AlarmType.Apnea:
                                {
                                    if (series[i].Length == 1)
                                    {
                                        series[i].SymbolStyle.Color = System.Drawing.Color.Blue;
                                        series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                        series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    }
                                    else
                                    {
                                        series[i].SymbolStyle.Color = System.Drawing.Color.Blue;
                                        series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                        series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    }
                                    // The label text is the same resource used as this alarm's
                                    // Y-axis value label in FormatChart.
                                    series[i].Label = Resources.VentAlarmsAcronyms_AP;
                                    break;
                                }
                            case AlarmType.ApneaBand:
                                {
                                    series[i].SymbolStyle.Color = System.Drawing.Color.FromArgb(234, 234, 234);
                                    series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                    break;
                                }
                            // HighPressure and LowSpO2 both use Green, and LowPressureSupport and
                            // HighRespiratoryRate both use DarkTurquoise. Within each pair the
                            // series differ only by their label and the row they sit on.
                            case AlarmType.HighPressure:
                                {
                                    if (series[i].Length == 1)
                                    {
                                        series[i].SymbolStyle.Color = System.Drawing.Color.Green;
                                        series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                        series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    }
                                    else
                                    {
                                        series[i].SymbolStyle.Color = System.Drawing.Color.Green;
                                        series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                        series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    }
                                    series[i].Label = Resources.VentAlarmsAcronyms_HP;
                                    break;
                                }
                            case AlarmType.HighPressureBand:
                                {
                                    series[i].SymbolStyle.Color = System.Drawing.Color.FromArgb(234, 234, 234);
                                    series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                    break;
                                }
                            case AlarmType.LowMinuteVent:
                                {
                                    if (series[i].Length == 1)
                                    {
                                        series[i].SymbolStyle.Color = System.Drawing.Color.Red;
                                        series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                        series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    }
                                    else
                                    {
                                        series[i].SymbolStyle.Color = System.Drawing.Color.Red;
                                        series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                        series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    }
                                    series[i].Label = Resources.VentAlarmsAcronyms_LMV;
                                    break;
                                }
                            case AlarmType.LowMinuteVentBand:
                                {
                                    series[i].SymbolStyle.Color = System.Drawing.Color.FromArgb(234, 234, 234);
                                    series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                    break;
                                }
                            case AlarmType.LowPressure:
                                {
                                    if (series[i].Length == 1)
                                    {
                                        series[i].SymbolStyle.Color = System.Drawing.Color.DarkMagenta;
                                        series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                        series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    }
                                    else
                                    {
                                        series[i].SymbolStyle.Color = System.Drawing.Color.DarkMagenta;
                                        series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                        series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    }
                                    series[i].Label = Resources.VentAlarmsAcronyms_LP;
                                    break;
                                }
                            case AlarmType.LowPressureBand:
                                {
                                    series[i].SymbolStyle.Color = System.Drawing.Color.FromArgb(234, 234, 234);
                                    series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                    break;
                                }
                            case AlarmType.LowPressureSupport:
                                {
                                    if (series[i].Length == 1)
                                    {
                                        series[i].SymbolStyle.Color = System.Drawing.Color.DarkTurquoise;
                                        series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                        series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    }
                                    else
                                    {
                                        series[i].SymbolStyle.Color = System.Drawing.Color.DarkTurquoise;
                                        series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                        series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    }
                                    series[i].Label = Resources.VentAlarmsAcronyms_LPS;
                                    break;
                                }
                            case AlarmType.LowPressureSupportBand:
                                {
                                    series[i].SymbolStyle.Color = System.Drawing.Color.FromArgb(234, 234, 234);
                                    series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                    break;
                                }
                            case AlarmType.LowTidalVolume:
                                {
                                    if (series[i].Length == 1)
                                    {
                                        series[i].SymbolStyle.Color = System.Drawing.Color.DarkViolet;
                                        series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                        series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    }
                                    else
                                    {
                                        series[i].SymbolStyle.Color = System.Drawing.Color.DarkViolet;
                                        series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                        series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    }
                                    series[i].Label = Resources.VentAlarmsAcronyms_LTV;
                                    break;
                                }
                            case AlarmType.LowTidalVolumeBand:
                                {
                                    series[i].SymbolStyle.Color = System.Drawing.Color.FromArgb(234, 234, 234);
                                    series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                    break;
                                }
                            case AlarmType.PatientDisconnect:
                                {
                                    if (series[i].Length == 1)
                                    {
                                        series[i].SymbolStyle.Color = System.Drawing.Color.Pink;
                                        series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                        series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    }
                                    else
                                    {
                                        series[i].SymbolStyle.Color = System.Drawing.Color.Pink;
                                        series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                        series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    }
                                    series[i].Label = Resources.VentAlarmsAcronyms_PD;
                                    break;
                                }
                            case AlarmType.PatientDisconnectBand:
                                {
                                    series[i].SymbolStyle.Color = System.Drawing.Color.FromArgb(234, 234, 234);
                                    series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                    break;
                                }
                            case AlarmType.HighRespiratoryRate:
                                {
                                    if (series[i].Length == 1)
                                    {
                                        series[i].SymbolStyle.Color = System.Drawing.Color.DarkTurquoise;
                                        series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                        series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    }
                                    else
                                    {
                                        series[i].SymbolStyle.Color = System.Drawing.Color.DarkTurquoise;
                                        series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                        series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    }
                                    series[i].Label = Resources.VentAlarmsAcronyms_HBR;
                                    break;
                                }
                            case AlarmType.HighRespiratoryRateBand:
                                {
                                    series[i].SymbolStyle.Color = System.Drawing.Color.FromArgb(234, 234, 234);
                                    series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                    break;
                                }
                            // LSS here, and LWS for LowSpO2 below, are named on the Y axis only by
                            // the Omnilab set in FormatChart.
                            case AlarmType.LossOfSpO2Signal:
                                {
                                    if (series[i].Length == 1)
                                    {
                                        series[i].SymbolStyle.Color = System.Drawing.Color.BlueViolet;
                                        series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                        series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    }
                                    else
                                    {
                                        series[i].SymbolStyle.Color = System.Drawing.Color.BlueViolet;
                                        series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                        series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    }
                                    series[i].Label = Resources.VentAlarmsAcronyms_LSS;
                                    break;
                                }
                            case AlarmType.LossOfSpO2SignalBand:
                                {
                                    series[i].SymbolStyle.Color = System.Drawing.Color.FromArgb(234, 234, 234);
                                    series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                    break;
                                }
                            case AlarmType.LowSpO2:
                                {
                                    if (series[i].Length == 1)
                                    {
                                        series[i].SymbolStyle.Color = System.Drawing.Color.Green;
                                        series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                        series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    }
                                    else
                                    {
                                        series[i].SymbolStyle.Color = System.Drawing.Color.Green;
                                        series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                        series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    }
                                    series[i].Label = Resources.VentAlarmsAcronyms_LWS;
                                    break;
                                }
                            case AlarmType.LowSpO2Band:
                                {
                                    series[i].SymbolStyle.Color = System.Drawing.Color.FromArgb(234, 234, 234);
                                    series[i].LineStyle.Pattern = LinePatternEnum.None;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.Triangle1;
                                    break;
                                }
                            // Unknown alarm types are still added to the chart, just gray, so no
                            // series from ChartData is dropped.
                            default:
                                {
                                    series[i].SymbolStyle.Color = System.Drawing.Color.Gray;
                                    break;
                                }
                        }
                        // LegendEntry false keeps every series out of the chart legend. Display
                        // Both allows symbols and lines, but the styled cases above set the line
                        // pattern to None, so those series show only their triangles.
                        series[i].LegendEntry = false;
                        series[i].Display = SeriesDisplayEnum.Both;
                        // Data values equal to -1 are treated as holes (gaps) rather than plotted
                        // points. The setting belongs to the group's ChartData, so setting it once
                        // per series leaves the same value.
                        chart.ChartGroups.Group0.ChartData.SetHole(-1f);
                        // Adding to Group0 places the series on the XY plot that FormatChart
                        // configures.
                        chart.ChartGroups.Group0.ChartData.SeriesList.Add(series[i]);
                    }
                }
            }
        }

        #region Active Reports Designer generated code

        /// <summary>
        /// When disposing, it passes ctGraph to ActiveReports3Workarounds.CleanupCustomControl and
        /// disposes the container, then calls the base Dispose in every case. The cached chart is
        /// released separately by the Disposed handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ActiveReports3Workarounds.CleanupCustomControl(ctGraph);

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code
        /// <summary>
        /// Lays out one detail section, 1.99 high on an 8.5 by 11 page, all in inches. The frame
        /// shape2 is 1.97 high, the title label sits at the top, ctGraph spans 0.19 to 1.64, and
        /// label1 starts just below at 1.65. The section is kept together on one page and may
        /// shrink. ReportStart is subscribed here, so all chart setup depends on this method having
        /// run.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VentilatorAlarmsReport));
            this.lblVentilatorAlarms = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.lblVentilatorAlarms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblVentilatorAlarms
            // 
            this.lblVentilatorAlarms.Border.BottomColor = System.Drawing.Color.Black;
            this.lblVentilatorAlarms.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblVentilatorAlarms.Border.LeftColor = System.Drawing.Color.Black;
            this.lblVentilatorAlarms.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblVentilatorAlarms.Border.RightColor = System.Drawing.Color.Black;
            this.lblVentilatorAlarms.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblVentilatorAlarms.Border.TopColor = System.Drawing.Color.Black;
            this.lblVentilatorAlarms.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.lblVentilatorAlarms, "lblVentilatorAlarms");
            this.lblVentilatorAlarms.Height = 0.17F;
            this.lblVentilatorAlarms.HyperLink = null;
            this.lblVentilatorAlarms.Left = 0.07F;
            this.lblVentilatorAlarms.Name = "lblVentilatorAlarms";
            this.lblVentilatorAlarms.Top = 0.02F;
            this.lblVentilatorAlarms.Width = 5.88F;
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
            this.lblVentilatorAlarms,
            this.ctGraph,
            this.label1});
            this.detail.Height = 1.99F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(50)))), ((int)(((byte)(34)))));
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
            this.shape2.Tag = global::CalveLin.ActiveReports.Therapy.Properties.Resources.String1;
            this.shape2.Top = 0.01F;
            this.shape2.Width = 7.48F;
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
            // VentilatorAlarmsReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.510417F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.VentilatorAlarmsReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.lblVentilatorAlarms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        #endregion Active Reports Designer generated code
    }
}

/*
 * Builds a report block that plots therapy pressure data on a C1Chart hosted in a custom control.
 * Beside the chart, a side panel lists up to two pressure summary values chosen by therapy mode,
 * under a mode header. The public constructor runs InitializeComponent through the private one,
 * then stores the logic object and uses it to set the background color and chart caption. When the
 * report starts, the ReportStart handler takes the chart from the custom control and fills the
 * side panel and header. It then calls PopulateChart to load series from the logic's ChartData
 * into two chart groups, and FormatChart to size the axes from that loaded data. The logic
 * reference and the chart are shared state that the Disposed handler releases, while
 * ComponentHeight gives a containing report the detail section height.
 */
namespace CalveLin.ActiveReports.Therapy.VentDailyDetails
{
    #region Namespaces

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    using C1.Win.C1Chart;

    using GrapeCity.ActiveReports;

    using CalveLin.ActiveReports.Common.Workarounds;
    using CalveLin.ActiveReports.Therapy.Properties;

    #endregion

    /// <summary>
    /// Report section that plots the pressure data in a C1 chart and shows the
    /// pressure values that apply to the therapy mode.
    /// </summary>
    internal class MerlinPressureGraphReport : SectionReport, IComponentHeight
    {
        /// <summary>
        /// The report logic.
        /// </summary>
        private MerlinPressureGraphReportLogic reportLogic;

        /// <summary>
        /// A reference to the C1Chart.
        /// </summary>
        private C1.Win.C1Chart.C1Chart chart;

        /// <summary>
        /// Detail section that holds every control; its height, 1.771 inches as laid out in
        /// InitializeComponent, is the value ComponentHeight reports.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Chart caption at the top left; the constructor fills its resource format string with the
        /// unit of pressure.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        /// <summary>
        /// Custom report control whose Type is C1Chart and whose output is rendered as a PNG image;
        /// ReportStart casts its Control into the chart field.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblPressure3;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtPressure3;
        /// <summary>
        /// First of the side-panel label and value slots; the mode switch in ReportStart decides
        /// its caption and value, or leaves it hidden.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label lblPressure1;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtPressure1;
        /// <summary>
        /// Second slot caption; it is shown for every listed mode group except the last one, where
        /// only the first slot is filled.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label lbPressure2;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtPressure2;
        /// <summary>
        /// White rounded panel to the right of the chart, starting at 6.0 inches, on which the
        /// pressure labels and text boxes sit.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        /// <summary>
        /// Full-width rounded background behind the whole block; the constructor replaces its
        /// designer color depending on the vent mode.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;
        /// <summary>
        /// Top header that shows the therapy mode and, when one is present, its variant.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelModeHeader;

        /// <summary>
        /// Prevent instantiation of an empty report.  Initialize components after
        /// a valid report logic is passed in.  Add callback for Dispose so
        /// clean-up can occur in event delegate
        /// </summary>
        private MerlinPressureGraphReport()
        {
            // Creates the controls, their layout and the ReportStart subscription; it must run
            // before the public constructor touches shape2 and label1, which only exist after this
            // call.
            this.InitializeComponent();

            // The Disposed handler drops the logic reference and disposes the chart that
            // ReportStart obtained.
            this.Disposed += this.ActiveReport3_Disposed;
        }

        /// <summary>
        /// Initializes a new instance of MerlinPressureGraphReport class.
        /// </summary>
        /// <param name="logic">
        /// The logic.
        /// </param>
        public MerlinPressureGraphReport(MerlinPressureGraphReportLogic logic)
            : this()
        {
            // Kept for ReportStart, PopulateChart and FormatChart, which all read from it later; a
            // null logic fails on the next line, where its properties are read.
            this.reportLogic = logic;

            // The vent mode is judged from the last therapy mode, mode variant and device data
            // source that the logic reports; UDF vent modes get the aqua background and all others
            // purple, overriding the color InitializeComponent set.
            if (TherapyDataReportLogic.IsUDFVentMode(logic.LastTherapyMode, logic.LastModeVariant, logic.GetLastDeviceDataSoruce()))
            {
                shape2.BackColor = TemplatedTherapyDataReport.Palette.Aqua;
            }
            else
            {
                shape2.BackColor = TemplatedTherapyDataReport.Palette.Purple;
            }

            // Resources.PressureGraphLabel is a format string; its placeholder receives the unit
            // text that GetUnitofPressure returns for the logic's UnitOfPressure setting.
            this.label1.Text = string.Format(Resources.PressureGraphLabel, this.reportLogic.GetUnitofPressure(this.reportLogic.UnitOfPressure));

        }

        #region IComponentHeight Members

        /// <summary>
        /// Reports the designed detail section height, not the height of any content rendered into
        /// it.
        /// </summary>
        public float ComponentHeight
        {
            get
            {
                return this.detail.Height;
            }
        }

        #endregion // IComponentHeight Members

        /// <summary>
        /// Event handler fired before report layout is begun.
        /// </summary>
        /// <param name="sender">
        /// Event sender.
        /// </param>
        /// <param name="e">
        /// Event arguments.
        /// </param>
        private void MerlinPressureGraphReport_ReportStart(object sender, EventArgs e)
        {
            // The chart field is first assigned here, so PopulateChart, FormatChart and the chart
            // cleanup in the Disposed handler all depend on ReportStart having run.
            this.chart = (C1.Win.C1Chart.C1Chart)this.ctGraph.Control;

            // set up the pressure labels and text boxes
            this.lblPressure1.Visible = false;
            // Every slot starts hidden, so a mode the switch below does not list, including
            // NoMapping, leaves the side panel empty.
            this.lbPressure2.Visible = false;
            this.lblPressure3.Visible = false;
            this.txtPressure1.Visible = false;
            this.txtPressure2.Visible = false;
            this.txtPressure3.Visible = false;

            // Each group of modes chooses resource captions and reportLogic values for the slots;
            // the numbers go into the text box Value, not its Text.
            switch (this.reportLogic.Mode)
            {
                // ASV auto modes show average pressure support in slot one and 90 percent EPAP in
                // slot two.
                case TherapyDataContainers.TherapyModes.ASVAutoEPAPPlusST:
                case TherapyDataContainers.TherapyModes.ASVAutoEPAPPlusT:
                case TherapyDataContainers.TherapyModes.ASVAutoPlusCPAP:
                case TherapyDataContainers.TherapyModes.ASVAutoPlusST:
                case TherapyDataContainers.TherapyModes.ASVAutoPlusT:
                    this.lblPressure1.Text = Resources.PressureType_AvgPS;
                    this.lblPressure1.Visible = true;
                    this.txtPressure1.Value = this.reportLogic.AveragePS;
                    this.txtPressure1.Visible = true;

                    this.lbPressure2.Text = Resources.PressureType_NinetyPercentEPAPPressure_Tag;
                    this.lbPressure2.Visible = true;
                    this.txtPressure2.Value = this.reportLogic.NinetyPercentEPAP;
                    this.txtPressure2.Visible = true;
                    break;

                // These modes show 90 percent IPAP above 90 percent EPAP.
                case TherapyDataContainers.TherapyModes.ASVAutoCPAP:
                case TherapyDataContainers.TherapyModes.ASVCPAP:
                case TherapyDataContainers.TherapyModes.PCASVAutoPlusCPAP:
                case TherapyDataContainers.TherapyModes.PCCPAPPlusAutoForAutoPlusCPAP:
                case TherapyDataContainers.TherapyModes.VAPCPAP:
                    this.lblPressure1.Text = Resources.PressureType_NinetyPercentIPAPPressure_Tag;
                    this.lblPressure1.Visible = true;
                    this.txtPressure1.Value = this.reportLogic.NinetyPercentIPAP;
                    this.txtPressure1.Visible = true;

                    this.lbPressure2.Text = Resources.PressureType_NinetyPercentEPAPPressure_Tag;
                    this.lbPressure2.Visible = true;
                    this.txtPressure2.Value = this.reportLogic.NinetyPercentEPAP;
                    this.txtPressure2.Visible = true;
                    break;

                // These modes show 90 percent CPAP under the 90 percent APAP caption, then average
                // CPAP under the APAP average caption.
                case TherapyDataContainers.TherapyModes.APAPPlusCPAP:
                case TherapyDataContainers.TherapyModes.AutoCPAP:
                case TherapyDataContainers.TherapyModes.ThreeLevelAPAPPlusCPAP:
                case TherapyDataContainers.TherapyModes.PCAutoCPAP:
                case TherapyDataContainers.TherapyModes.PCAutoEPAPPlusST:
                    this.lblPressure1.Text = Resources.PressureType_NinetyPercentAPAP_Pressure;
                    this.lblPressure1.Visible = true;
                    this.txtPressure1.Value = this.reportLogic.NinetyPctCPAP;
                    this.txtPressure1.Visible = true;

                    this.lbPressure2.Text = Resources.PressureType_APAP_Average;
                    this.lbPressure2.Visible = true;
                    this.txtPressure2.Value = this.reportLogic.AverageCPAP;
                    this.txtPressure2.Visible = true;
                    break;

                // Bilevel modes show average IPAP and average EPAP with the average captions.
                case TherapyDataContainers.TherapyModes.APSV:
                case TherapyDataContainers.TherapyModes.APSVPlusCPAP:
                case TherapyDataContainers.TherapyModes.APSVSTPlusCPAP:
                case TherapyDataContainers.TherapyModes.APSVTPlusCPAP:
                case TherapyDataContainers.TherapyModes.AutoEPAP:
                case TherapyDataContainers.TherapyModes.AutoEPAPPlusST:
                case TherapyDataContainers.TherapyModes.AutoEPAPPlusT:
                case TherapyDataContainers.TherapyModes.AutoST:
                case TherapyDataContainers.TherapyModes.AutoST_AVAPS:
                case TherapyDataContainers.TherapyModes.AutoST_eFlex:
                case TherapyDataContainers.TherapyModes.ObservationalMode:
                case TherapyDataContainers.TherapyModes.PCAPAc:
                case TherapyDataContainers.TherapyModes.ST:
                case TherapyDataContainers.TherapyModes.Timed:
                case TherapyDataContainers.TherapyModes.PCOpenLoop:
                    this.lblPressure1.Text = Resources.PressureType_IPAP_Average;
                    this.lblPressure1.Visible = true;
                    this.txtPressure1.Value = this.reportLogic.AverageIPAP;
                    this.txtPressure1.Visible = true;

                    this.lbPressure2.Text = Resources.PressureType_EPAP_Average;
                    this.lbPressure2.Visible = true;
                    this.txtPressure2.Value = this.reportLogic.AverageEPAP;
                    this.txtPressure2.Visible = true;
                    break;
                // Same values as the group above, average IPAP and EPAP, but under the plain IPAP
                // and EPAP captions.
                case TherapyDataContainers.TherapyModes.APAP:
                case TherapyDataContainers.TherapyModes.AutoPlusCPAP:
                case TherapyDataContainers.TherapyModes.AutoPlusST:
                    this.lblPressure1.Text = Resources.PressureType_IPAP;
                    this.lblPressure1.Visible = true;
                    this.txtPressure1.Value = this.reportLogic.AverageIPAP;
                    this.txtPressure1.Visible = true;

                    this.lbPressure2.Text = Resources.PressureType_EPAP;
                    this.lbPressure2.Visible = true;
                    this.txtPressure2.Value = this.reportLogic.AverageEPAP;
                    this.txtPressure2.Visible = true;
                    break;
                // These modes fill only the first slot, with average CPAP under the APAP average
                // caption; slot two stays hidden.
                case TherapyDataContainers.TherapyModes.AVAPS:
                case TherapyDataContainers.TherapyModes.CPAP:
                case TherapyDataContainers.TherapyModes.PCAVAPSPlusCPAP:
                case TherapyDataContainers.TherapyModes.PCChoicePlusAVAPS:
                case TherapyDataContainers.TherapyModes.S:
                    this.lblPressure1.Text = Resources.PressureType_APAP_Average;
                    this.lblPressure1.Visible = true;
                    this.txtPressure1.Value = this.reportLogic.AverageCPAP;
                    this.txtPressure1.Visible = true;
                    break;
                // Nothing is shown here; because the switch has no default case, any other mode
                // value also leaves both slots hidden.
                case TherapyDataContainers.TherapyModes.NoMapping:
                    break;
            }

            // With a null or empty variant the header reads ModeLabel, a colon and the mode;
            // otherwise " - " and the variant are appended, so mode X with variant Y gives
            // "ModeLabel: X - Y".
            if (string.IsNullOrEmpty(this.reportLogic.TherapyModeVariant))
            {
                this.labelModeHeader.Text = string.Format(CultureInfo.CurrentCulture, "{0}: {1}", Resources.ModeLabel, this.reportLogic.TherapyMode);
            }
            else
            {
                this.labelModeHeader.Text = string.Format(CultureInfo.CurrentCulture, "{0}: {1} - {2}", Resources.ModeLabel, this.reportLogic.TherapyMode, this.reportLogic.TherapyModeVariant);
            }

            // now lets load the data and plot the chart
            this.PopulateChart();
            // FormatChart reads the Y maximum of the series PopulateChart has just added, so this
            // order must stay; reversed, the Y axis would be sized before any data is loaded.
            this.FormatChart();
        }

        /// <summary>
        /// Event handler to release the C1 Chart resources to prevent memory leaks.
        /// </summary>
        /// <param name="sender">
        /// The event sender.
        /// </param>
        /// <param name="e">
        /// The event arguments.
        /// </param>
        private void ActiveReport3_Disposed(object sender, EventArgs e)
        {
            // Clearing the reference releases the logic and its chart data even if the report
            // object itself is still held elsewhere.
            if (this.reportLogic != null)
            {
                // remove logic reference after report is generated.
                this.reportLogic = null;
            }

            // The chart is only set once ReportStart has run, so a report disposed without running
            // skips this; nulling the field keeps a repeated Disposed call from disposing the
            // chart twice.
            if (this.chart != null)
            {
                this.chart.Dispose();
                this.chart = null;
            }
        }

        /// <summary>
        /// Formats the Chart properties.
        /// Set the custom control visible and set type of C1Chart.
        /// Set optimum value for chart parameters for Detail tab display
        /// </summary>
        private void FormatChart()
        {
            // Turns off Windows Forms automatic scaling for the chart, so the sizes set here are
            // used as given.
            this.chart.AutoScaleMode = AutoScaleMode.None;
            this.chart.BackColor = Color.White;

            // Used to remove the border around the chart
            this.chart.BorderStyle = BorderStyle.None;
            // A fixed 7-point font keeps annotations and the legend compact inside the 1.53 inch
            // tall control.
            this.chart.Font = new Font("Verdana", 7);
            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;
            // Zero margins let the plot area use the whole control, along with the header and
            // footer hidden above.
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            // Group0 is an XY plot that PopulateChart fills with every line series: IPAP, EPAP,
            // CPAP, APAP and the min and max settings.
            this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group0.Name = "PressureData";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;

            // Group1 is a HiLo group that holds only the IPAP range series, which PopulateChart
            // draws with line thickness 4.
            this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.HiLo;
            this.chart.ChartGroups.Group1.Name = "IpapRange";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = true;
            // The X axis is measured in hours and always starts at 0.
            this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.NumericGeneral;
            this.chart.ChartArea.AxisX.Min = 0;
            this.chart.ChartArea.AxisX.AnnotationRotation = 0;

            // max is 8 unless report duration is larger
            if (this.reportLogic.TotalDuration.TotalHours > 8.0)
            {
                // The maximum is rounded to two decimals, so 30.456 hours gives 30.46; eight hours
                // or fewer keeps a fixed maximum of 8.
                this.chart.ChartArea.AxisX.Max = Math.Round(this.reportLogic.TotalDuration.TotalHours, 2);
            }
            else
            {
                this.chart.ChartArea.AxisX.Max = 8;
            }

            this.chart.ChartArea.AxisX.AutoMajor = false;
            // One gridline per hour to start with; the step is widened below for long reports.
            this.chart.ChartArea.AxisX.UnitMajor = 1;

            // 1-hour interval is too many if one month
            int hoursInReport = (int)this.reportLogic.TotalDuration.TotalHours;

            // hoursInReport truncates TotalHours, so 50.9 becomes 50; only when one-hour steps
            // would give more than 24 gridlines is the step recomputed.
            if ((hoursInReport / this.chart.ChartArea.AxisX.UnitMajor) > 24)
            {
                // The step becomes hours divided by 24, rounded up, plus one more hour if the
                // hours do not divide evenly by it. For example, 50 hours gives ceil(2.08) = 3,
                // and 50 % 3 = 2, so the step is 4; 720 hours (30 days) gives 30 with no
                // remainder, so the step stays 30.
                this.chart.ChartArea.AxisX.UnitMajor = Math.Ceiling(hoursInReport / 24.0);
                if ((hoursInReport % this.chart.ChartArea.AxisX.UnitMajor) > 0)
                {
                    this.chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }

            // With all automatic scaling off, the X range and step computed above are used as
            // given instead of being derived from the data.
            this.chart.ChartArea.AxisX.AutoMax = false;
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.AutoMinor = false;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.Visible = true;
            this.chart.ChartArea.AxisY.AnnoFormat = FormatEnum.NumericGeneral;
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.Values;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;

            this.chart.ChartArea.AxisY.AutoMajor = false;
            // This step of 10 is replaced by 4 a few lines down and then by the computed step.
            this.chart.ChartArea.AxisY.UnitMajor = 10;

            this.chart.ChartArea.AxisY.AutoMax = false;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;
            // iMaxY is the Group0 data maximum truncated to an int, plus 2, but never less than
            // 25: a peak of 18.7 gives 25 and a peak of 30.4 gives 32. Group1's IPAP range data is
            // not part of this maximum.
            int iMaxY = ((int)this.chart.ChartGroups.Group0.ChartData.MaxY + 2) < 25 ? 25 : (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 2;
            this.chart.ChartArea.AxisY.AutoMajor = false;
            this.chart.ChartArea.AxisY.UnitMajor = 4;

            // Since iMaxY is at least 25 and 25 / 4 = 6.25, this test passes every time. The step
            // becomes iMaxY / 5 in integer division, plus one if that leaves a remainder: 25 gives
            // exactly 5, while 32 gives 6 with remainder 2, so 7.
            if ((iMaxY / this.chart.ChartArea.AxisY.UnitMajor) > 5)
            {
                this.chart.ChartArea.AxisY.UnitMajor = iMaxY / 5;
                if ((iMaxY % this.chart.ChartArea.AxisY.UnitMajor) > 0)
                {
                    this.chart.ChartArea.AxisY.UnitMajor += 1;
                }
            }

            this.chart.ChartArea.AxisY.AutoMinor = false;
            // Half the major step, so 5 gives 2.5 and 7 gives 3.5; only minor tick marks use it,
            // because minor gridlines are hidden below.
            this.chart.ChartArea.AxisY.UnitMinor = this.chart.ChartArea.AxisY.UnitMajor / 2;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.Compass = CompassEnum.North;
            this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;

            // Used for eliminating additional grid lines between major and minor units
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY.Text = string.Empty;
            this.chart.ChartArea.AxisY.Thickness = 1;

            this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;

            this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.Visible = true;

            // to get extra space on plot area
            this.chart.ChartArea.AxisY.Max = iMaxY;

            // set right axis to be the same size as left axis
            this.chart.ChartArea.AxisY2.Visible = false;
            this.chart.ChartArea.AxisY2.AutoOrigin = false;
            this.chart.ChartArea.AxisY2.Min = 0;
            this.chart.ChartArea.AxisY2.Max = iMaxY;
            this.chart.ChartArea.AxisY2.UnitMajor = 5;
            this.chart.ChartArea.AxisY2.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisY2.TickMajor = TickMarksEnum.None;
            this.chart.ChartArea.AxisY2.AutoMajor = false;
            this.chart.ChartArea.AxisY2.AutoMin = false;
            this.chart.ChartArea.AxisY2.AutoMax = false;
            this.chart.ChartArea.AxisY2.AutoMinor = false;
            // This axis is set to annotate only from its ValueLabels collection, and it stays
            // invisible.
            this.chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.ValueLabels;

            this.chart.Legend.Compass = CompassEnum.North;
            this.chart.Legend.Orientation = LegendOrientationEnum.Horizontal;

            // The legend is a single row placed at a fixed offset; because PopulateChart flags
            // only the first series of each type, it lists each pressure type once.
            this.chart.Legend.Location = new Point(35, -8);
            this.chart.Legend.Visible = true;
        }

        /// <summary>
        /// Populate the C1 chart with the input data.
        /// </summary>
        private void PopulateChart()
        {
            // remove any pre-existing values since a new report may be generated
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            // Group1 is cleared as well because the IPAP range series are kept there, not in
            // Group0.
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // Without chart data both groups stay empty and no hole value is set; FormatChart
            // still runs afterwards on the empty chart.
            if (this.reportLogic.ChartData != null)
            {
                // ChartData maps each pressure type to a list of series, and every series of one
                // type gets the same color, label and target group.
                foreach (PressureType value in this.reportLogic.ChartData.Keys)
                {
                    // walk through the data by key
                    IList<ChartDataSeries> data = this.reportLogic.ChartData[value];

                    // add all series belonging to the pressure type
                    for (int i = 0; i < data.Count; i++)
                    {
                        switch (value)
                        {
                            case PressureType.IPAP:
                                // A single-point series cannot form a line, so it is shown as a
                                // cross symbol in the type's color; longer series are drawn as
                                // width-1 lines with no symbols. Every type below follows this
                                // pattern.
                                if (data[i].Length == 1)
                                {
                                    data[i].SymbolStyle.Color = Color.Maroon;
                                    data[i].SymbolStyle.Shape = SymbolShapeEnum.Cross;
                                    data[i].LineStyle.Color = Color.Maroon;
                                }
                                else
                                {
                                    data[i].LineStyle.Color = Color.Maroon;
                                    data[i].LineStyle.Thickness = 1;
                                    data[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }

                                // Every IPAP series carries this label, but only the first one is
                                // flagged for the legend after the switch.
                                data[i].Label = Resources.PressureType_IPAP_Tag;
                                this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(data[i]);
                                break;

                            case PressureType.EPAP:
                                if (data[i].Length == 1)
                                {
                                    data[i].SymbolStyle.Color = Color.Blue;
                                    data[i].SymbolStyle.Shape = SymbolShapeEnum.Cross;
                                    data[i].LineStyle.Color = Color.Blue;
                                }
                                else
                                {
                                    data[i].LineStyle.Color = Color.Blue;
                                    data[i].LineStyle.Thickness = 1;
                                    data[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }

                                data[i].Label = Resources.PressureType_EPAP_Tag;
                                this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(data[i]);
                                break;

                            case PressureType.CPAP:
                                if (data[i].Length == 1)
                                {
                                    data[i].SymbolStyle.Color = Color.Red;
                                    data[i].SymbolStyle.Shape = SymbolShapeEnum.Cross;
                                    data[i].LineStyle.Color = Color.Red;
                                }
                                else
                                {
                                    data[i].LineStyle.Color = Color.Red;
                                    data[i].LineStyle.Thickness = 1;
                                    data[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }

                                data[i].Label = Resources.PressureType_CPAP_Tag;
                                this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(data[i]);
                                break;

                            case PressureType.APAP:
                                if (data[i].Length == 1)
                                {
                                    data[i].SymbolStyle.Color = Color.Purple;
                                    data[i].SymbolStyle.Shape = SymbolShapeEnum.Cross;
                                    data[i].LineStyle.Color = Color.Purple;
                                }
                                else
                                {
                                    data[i].LineStyle.Color = Color.Purple;
                                    data[i].LineStyle.Thickness = 1;
                                    data[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }

                                data[i].Label = Resources.PressureType_APAP_Tag;
                                this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(data[i]);
                                break;

                            // IPAP range is the only type that goes into the HiLo group, and its
                            // multi-point series use line thickness 4 rather than 1.
                            case PressureType.IPAPRange:
                                if (data[i].Length == 1)
                                {
                                    data[i].SymbolStyle.Color = Color.LightBlue;
                                    data[i].SymbolStyle.Shape = SymbolShapeEnum.Cross;
                                    data[i].LineStyle.Color = Color.LightBlue;
                                }
                                else
                                {
                                    data[i].LineStyle.Color = Color.LightBlue;
                                    data[i].LineStyle.Thickness = 4;
                                    data[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }

                                data[i].Label = Resources.PressureType_IPAPRange_Tag;
                                this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(data[i]);
                                break;
                            case PressureType.MaxAPAP:
                                if (data[i].Length == 1)
                                {
                                    data[i].SymbolStyle.Color = Color.Orange;
                                    data[i].SymbolStyle.Shape = SymbolShapeEnum.Cross;
                                    data[i].LineStyle.Color = Color.Orange;
                                }
                                else
                                {
                                    data[i].LineStyle.Color = Color.Orange;
                                    data[i].LineStyle.Thickness = 1;
                                    data[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }

                                data[i].Label = Resources.PressureType_MaxAPAP_Tag;
                                this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(data[i]);
                                break;

                            case PressureType.MaxIPAP:
                                if (data[i].Length == 1)
                                {
                                    data[i].SymbolStyle.Color = Color.DarkOliveGreen;
                                    data[i].SymbolStyle.Shape = SymbolShapeEnum.Cross;
                                    data[i].LineStyle.Color = Color.DarkOliveGreen;
                                }
                                else
                                {
                                    data[i].LineStyle.Color = Color.DarkOliveGreen;
                                    data[i].LineStyle.Thickness = 1;
                                    data[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }

                                data[i].Label = Resources.PressureType_MaxIPAPSetting_Tag;
                                this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(data[i]);
                                break;

                            // A single-point max pressure setting series uses DeepPink for its
                            // symbol and Pink for its line style, while multi-point series use
                            // DeepPink lines.
                            case PressureType.MaxPressureSetting:
                                if (data[i].Length == 1)
                                {
                                    data[i].SymbolStyle.Color = Color.DeepPink;
                                    data[i].SymbolStyle.Shape = SymbolShapeEnum.Cross;
                                    data[i].LineStyle.Color = Color.Pink;
                                }
                                else
                                {
                                    data[i].LineStyle.Color = Color.DeepPink;
                                    data[i].LineStyle.Thickness = 1;
                                    data[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }

                                data[i].Label = Resources.PressureType_MaxPressureSetting_Tag;
                                this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(data[i]);
                                break;

                            case PressureType.MinAPAP:
                                if (data[i].Length == 1)
                                {
                                    data[i].SymbolStyle.Color = Color.Magenta;
                                    data[i].SymbolStyle.Shape = SymbolShapeEnum.Cross;
                                    data[i].LineStyle.Color = Color.Magenta;
                                }
                                else
                                {
                                    data[i].LineStyle.Color = Color.Magenta;
                                    data[i].LineStyle.Thickness = 1;
                                    data[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }

                                data[i].Label = Resources.PressureType_MinAPAP_Tag;
                                this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(data[i]);
                                break;

                            case PressureType.MinEPAPSetting:
                                if (data[i].Length == 1)
                                {
                                    data[i].SymbolStyle.Color = Color.Green;
                                    data[i].SymbolStyle.Shape = SymbolShapeEnum.Cross;
                                    data[i].LineStyle.Color = Color.Green;
                                }
                                else
                                {
                                    data[i].LineStyle.Color = Color.Green;
                                    data[i].LineStyle.Thickness = 1;
                                    data[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }

                                data[i].Label = Resources.PressureType_MinEPAP_Tag;
                                this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(data[i]);
                                break;

                            // Any other pressure type gets a gray line and the label "Undefined"
                            // but is added to neither group, so it is not drawn.
                            default:
                                data[i].LineStyle.Color = Color.Gray;
                                data[i].Label = "Undefined";
                                break;
                        }

                        // Set after the switch, so every series of every type draws a solid line.
                        data[i].LineStyle.Pattern = LinePatternEnum.Solid;

                        // Only the first series of each type appears in the legend, so a type
                        // split into three series shows one legend entry rather than three.
                        if (i == 0)
                        {
                            data[i].LegendEntry = true;
                        }
                        else
                        {
                            data[i].LegendEntry = false;
                        }

                        data[i].Display = SeriesDisplayEnum.Show;
                    }
                }

                // Both groups use -1 as their hole value, so data points holding -1 are treated as
                // gaps rather than plotted.
                this.chart.ChartGroups.Group0.ChartData.SetHole(-1f);
                this.chart.ChartGroups.Group1.ChartData.SetHole(-1f);
            }
        }

        /// <summary>
        /// Event call back for formatting report.
        /// </summary>
        /// <param name="sender">
        /// The event sender.
        /// </param>
        /// <param name="e">
        /// The event arguments.
        /// </param>
        private void detail_Format(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clean-up resources.
        /// This procedure comes from the .Designer
        /// </summary>
        /// <param name="disposing">
        /// The disposing.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only for an explicit Dispose, and the custom control is
            // released before the component container is disposed.
            if (disposing)
            {
                // Active Reports 3 Workaround: Release the control to avoid a tear-down bug
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            // Base disposal runs in every case, after this class's own cleanup.
            base.Dispose(disposing);
        }
        #region ActiveReports Designer generated code

        /// <summary>
        /// Gives a control a black border with no line style.
        /// </summary>
        /// <param name="control">
        /// The control to set up.
        /// </param>
        private static void SetDefaultBorder(GrapeCity.ActiveReports.SectionReportModel.ARControl control)
        {
            // All four sides are set to black with no line style, so no border is drawn; each
            // control in the layout passes through this helper.
            control.Border.BottomColor = Color.Black;
            control.Border.BottomStyle = BorderLineStyle.None;
            control.Border.LeftColor = Color.Black;
            control.Border.LeftStyle = BorderLineStyle.None;
            control.Border.RightColor = Color.Black;
            control.Border.RightStyle = BorderLineStyle.None;
            control.Border.TopColor = Color.Black;
            control.Border.TopStyle = BorderLineStyle.None;
        }

        /// <summary>
        /// Places a pressure label of the side panel.
        /// </summary>
        private static void LayoutPressureLabel(ComponentResourceManager resources, GrapeCity.ActiveReports.SectionReportModel.Label label, string name, float top)
        {
            // Resources are applied first, so the fixed size and position set after them take
            // effect over any layout values from the resource file.
            SetDefaultBorder(label);
            resources.ApplyResources(label, name);
            label.Height = 0.31f;
            label.HyperLink = null;
            // At 6.021 inches with a width of 1.4, the label sits just inside shape1, which starts
            // at 6.0 and is 1.43 wide.
            label.Left = 6.021f;
            label.Name = name;
            label.Top = top;
            label.Width = 1.4f;
        }

        /// <summary>
        /// Places a pressure value text box of the side panel.
        /// </summary>
        private static void LayoutPressureTextBox(ComponentResourceManager resources, GrapeCity.ActiveReports.SectionReportModel.TextBox textBox, string name, float top)
        {
            SetDefaultBorder(textBox);
            resources.ApplyResources(textBox, name);
            // Value boxes are 0.15 inches high, against 0.31 for labels, and each sits just under
            // its label: slot one at 0.215 and 0.542, slot two at 0.705 and 1.025, slot three at
            // 1.198 and 1.528.
            textBox.Height = 0.15f;
            textBox.Left = 6.021f;
            textBox.Name = name;
            textBox.SummaryGroup = null;
            textBox.Text = null;
            textBox.Top = top;
            textBox.Width = 1.4f;
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MerlinPressureGraphReport));
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPressure3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtPressure3 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblPressure1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtPressure1 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lbPressure2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtPressure2 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            this.labelModeHeader = new GrapeCity.ActiveReports.SectionReportModel.Label();
            ((ISupportInitialize)this.label1).BeginInit();
            ((ISupportInitialize)this.lblPressure3).BeginInit();
            ((ISupportInitialize)this.txtPressure3).BeginInit();
            ((ISupportInitialize)this.lblPressure1).BeginInit();
            ((ISupportInitialize)this.txtPressure1).BeginInit();
            ((ISupportInitialize)this.lbPressure2).BeginInit();
            ((ISupportInitialize)this.txtPressure2).BeginInit();
            ((ISupportInitialize)this.labelModeHeader).BeginInit();
            ((ISupportInitialize)this.ctGraph).BeginInit();
            ((ISupportInitialize)this).BeginInit();

            // label1
            SetDefaultBorder(this.label1);
            resources.ApplyResources(this.label1, "label1");
            this.label1.Height = 0.188f;
            this.label1.HyperLink = null;
            this.label1.Left = 0.0625f;
            this.label1.Name = "label1";
            this.label1.Top = 0f;
            this.label1.Width = 2.563f;

            // pressure labels and values
            LayoutPressureLabel(resources, this.lblPressure3, "lblPressure3", 1.198f);
            LayoutPressureTextBox(resources, this.txtPressure3, "txtPressure3", 1.528f);
            LayoutPressureLabel(resources, this.lblPressure1, "lblPressure1", 0.215f);
            LayoutPressureTextBox(resources, this.txtPressure1, "txtPressure1", 0.542f);
            LayoutPressureLabel(resources, this.lbPressure2, "lbPressure2", 0.705f);
            LayoutPressureTextBox(resources, this.txtPressure2, "txtPressure2", 1.025f);

            // labelModeHeader
            SetDefaultBorder(this.labelModeHeader);
            resources.ApplyResources(this.labelModeHeader, "labelModeHeader");
            this.labelModeHeader.Height = 0.1875f;
            this.labelModeHeader.HyperLink = null;
            this.labelModeHeader.Left = 2.625f;
            this.labelModeHeader.Name = "labelModeHeader";
            this.labelModeHeader.Top = 0f;
            this.labelModeHeader.Width = 3.3125f;

            // detail
            this.detail.ColumnSpacing = 0f;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[]
            {
                this.shape2,
                this.shape1,
                this.label1,
                this.ctGraph,
                this.lblPressure3,
                this.txtPressure3,
                this.lblPressure1,
                this.txtPressure1,
                this.lbPressure2,
                this.txtPressure2,
                this.labelModeHeader
            });
            this.detail.Height = 1.771f;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            this.detail.Format += this.detail_Format;

            // shape2
            this.shape2.BackColor = Color.FromArgb(179, 144, 187);
            SetDefaultBorder(this.shape2);
            this.shape2.Height = 1.78f;
            this.shape2.Left = 0.01f;
            this.shape2.Name = "shape2";
            this.shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999f);
            this.shape2.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            this.shape2.Top = 0.01f;
            this.shape2.Width = 7.48f;

            // shape1
            this.shape1.BackColor = Color.White;
            SetDefaultBorder(this.shape1);
            this.shape1.Height = 1.53f;
            this.shape1.Left = 6f;
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999f);
            this.shape1.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            this.shape1.Top = 0.19f;
            this.shape1.Width = 1.43f;

            // ctGraph
            SetDefaultBorder(this.ctGraph);
            this.ctGraph.Height = 1.53f;
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Png;
            this.ctGraph.Left = 0.07f;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.19f;
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctGraph.Width = 5.88f;

            // labelModeHeader is set up a second time after its placement
            SetDefaultBorder(this.labelModeHeader);
            this.labelModeHeader.Height = 0.1875f;
            this.labelModeHeader.HyperLink = null;
            this.labelModeHeader.Left = 2.625f;
            this.labelModeHeader.Name = "labelModeHeader";
            resources.ApplyResources(this.labelModeHeader, "labelModeHeader");
            this.labelModeHeader.Top = 0f;
            this.labelModeHeader.Width = 3.3125f;

            // report
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11f;
            this.PageSettings.PaperWidth = 8.5f;
            this.PrintWidth = 7.5f;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += this.MerlinPressureGraphReport_ReportStart;
            ((ISupportInitialize)this.label1).EndInit();
            ((ISupportInitialize)this.lblPressure3).EndInit();
            ((ISupportInitialize)this.txtPressure3).EndInit();
            ((ISupportInitialize)this.lblPressure1).EndInit();
            ((ISupportInitialize)this.txtPressure1).EndInit();
            ((ISupportInitialize)this.lbPressure2).EndInit();
            ((ISupportInitialize)this.txtPressure2).EndInit();
            ((ISupportInitialize)this.labelModeHeader).EndInit();
            ((ISupportInitialize)this.ctGraph).EndInit();
            ((ISupportInitialize)this).EndInit();
        }

        #endregion
    }
}

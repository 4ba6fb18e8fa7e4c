/*
 * Builds a printable oximetry histogram: a chart of five oximetry ranges, plus a table of actual
 * and percentage time for each range. An OximetryHistogramReportLogic supplies the data, the
 * formatting helpers and the validity flag. When the ReportStart event fires, the chart is taken
 * from the hosting custom control, filled with series, styled, and then the table labels are
 * written. Percent-of-time series go to bar group Group0, which is scaled 0–100% on AxisY.
 * Actual-time series go to XY group Group1, which is scaled on AxisY2 from the total recorded
 * time. Without valid histogram data, the chart is hidden and a no-data label is shown instead.
 */
using System;
using System.Collections.Generic;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using C1.Win.C1Chart;
using System.Windows.Forms;
using System.Drawing;
using CalveLin.ActiveReports.Common.Workarounds;
using Label = GrapeCity.ActiveReports.SectionReportModel.Label;
using Line = GrapeCity.ActiveReports.SectionReportModel.Line;


namespace CalveLin.ActiveReports.Therapy.OximetryDetails
{
    /// <summary>
    /// Section report with a single detail section; all runtime work is driven by the ReportStart
    /// handler wired in InitializeComponent.
    /// </summary>
    internal class OximetryHistogramReport : GrapeCity.ActiveReports.SectionReport 
    {
        #region Fields
        /// <summary>
        /// Source of histogram data, chart series and formatting. It is read without null checks on
        /// every ReportStart path, so the report must be built through the public constructor.
        /// </summary>
        OximetryHistogramReportLogic reportLogic;
        #endregion

        #region Constructor
        /// <summary>
        /// Chains to the private constructor, so every control already exists before the logic
        /// object is stored.
        /// </summary>
        public OximetryHistogramReport(OximetryHistogramReportLogic logic)
            : this()
        {
            reportLogic = logic;
        }

        /// <summary>
        /// Kept private so that callers cannot create the report without a logic object.
        /// </summary>
        private OximetryHistogramReport()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        /// <summary>
        /// The chart field is assigned only here, and PopulateChart and FormatChart both use it, so
        /// the cast must come first. SetHistogramValues runs whether or not the data is valid; it
        /// checks only for a null dictionary.
        /// </summary>
        private void OximetryHistogramReport_ReportStart(object sender, EventArgs e)
        {
            // The cast holds because InitializeComponent sets ctGraph.Type to C1Chart.
            chart = (C1.Win.C1Chart.C1Chart)this.ctGraph.Control;
            PopulateChart();
            FormatChart();
            SetHistogramValues();
        }

        private void SetHistogramValues()
        {
            // With no dictionary, the ten value labels keep the text applied from resources.
            if (!(reportLogic.OximetryHistogramData == null))
            {
                OximetryHistogramRange histValue;
                // Each key fills the actual-time and percent labels of one range. A range absent
                // from the dictionary leaves its labels unchanged.
                foreach (OximetryRange range in reportLogic.OximetryHistogramData.Keys)
                {
                    histValue = reportLogic.OximetryHistogramData[range];

                    switch (range)
                    {
                        case OximetryRange.Oximetry_Range1:

                            lblActualTimeRange1.Value = reportLogic.FormatTimeSpan(histValue.ActualTime);
                            lblPercentTimeRange1.Value = reportLogic.FormatPercent(histValue.PercentageTime, 1);
                            break;

                        case OximetryRange.Oximetry_Range2:

                            lblActualTimeRange2.Value =reportLogic.FormatTimeSpan(histValue.ActualTime);
                            lblPercentTimeRange2.Value = reportLogic.FormatPercent(histValue.PercentageTime, 1);

                            break;

                        case OximetryRange.Oximetry_Range3:

                            lblActualTimeRange3.Value = reportLogic.FormatTimeSpan(histValue.ActualTime);
                            lblPercentTimeRange3.Value = reportLogic.FormatPercent(histValue.PercentageTime, 1);
                            break;

                        case OximetryRange.Oximetry_Range4:

                            lblActualTimeRange4.Value = reportLogic.FormatTimeSpan(histValue.ActualTime);
                            lblPercentTimeRange4.Value = reportLogic.FormatPercent(histValue.PercentageTime, 1);
                            break;

                        case OximetryRange.Oximetry_Range5:

                            lblActualTimeRange5.Value = reportLogic.FormatTimeSpan(histValue.ActualTime);
                            lblPercentTimeRange5.Value = reportLogic.FormatPercent(histValue.PercentageTime, 1);
                            break;

                        // Enum values other than the five ranges write nothing.
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Either styles the whole chart or swaps it for the no-data label. Nothing here clears
        /// series, so PopulateChart's own validity check keeps the two methods consistent.
        /// </summary>
        private void FormatChart()
        {
            if (reportLogic.HasValidHistogramData)
            {
                //AutoScaleMode auto scales all fonts if autoscaleBaseSize is set in view constructor of all the reports
                //this is IMP... do not change the value
                this.chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.chart.BackColor = Color.White;
                this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.chart.Font = new Font("Verdana", (float)(7), FontStyle.Regular);
                this.chart.UseAntiAliasedText = true;
                this.chart.UseAntiAliasedGraphics = false;
                this.chart.Footer.Visible = false;
                this.chart.Header.Visible = false;
                this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
                this.chart.ChartArea.Inverted = false;

                // 
                // chart.ChartGroups.Group0
                // 
                this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.Bar;
                // In C1Chart, Group0 is plotted against AxisY, so these bars share the fixed 0–100
                // percent scale set below.
                this.chart.ChartGroups.Group0.Name = "Percent";
                this.chart.ChartGroups.Group0.ShowOutline = false;
                this.chart.ChartGroups.Group0.Stacked = true;
                this.chart.ChartGroups.Group0.Use3D = false;
                this.chart.ChartGroups.Group0.Visible = true;
                this.chart.ChartGroups.Group0.Bar.ClusterWidth = 25;
                this.chart.ChartGroups.Group0.Bar.ClusterOverlap = 0;

                // 
                // chart.ChartGroups.Group1
                // 
                this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
                // Group1 is plotted against AxisY2, so the actual-time series uses the time scale
                // computed below rather than the percent scale.
                this.chart.ChartGroups.Group1.Name = "Actual Time";
                this.chart.ChartGroups.Group1.ShowOutline = false;
                this.chart.ChartGroups.Group1.Stacked = true;
                this.chart.ChartGroups.Group1.Use3D = false;
                this.chart.ChartGroups.Group1.Visible = true;
                this.chart.ChartArea.PlotArea.BackColor = Color.LightYellow;

                // 
                // chart.ChartArea.AxisX
                // 
                this.chart.ChartArea.AxisX.AutoMax = false;
                // Limit to 5 only in histogram, removed the extra range (i.e., from 5 to 6)
                this.chart.ChartArea.AxisX.Max = 5.5;
                // With the X range fixed at 0.5–5.5, the bars at x = 1…5 each sit centred in a
                // one-unit slot. The value labels added below name those five positions.
                this.chart.ChartArea.AxisX.AutoMin = false;
                this.chart.ChartArea.AxisX.Min = 0.5;
                this.chart.ChartArea.AxisX.AutoMinor = false;
                this.chart.ChartArea.AxisX.AutoOrigin = false;
                this.chart.ChartArea.AxisX.Compass = CompassEnum.South;
                this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
                this.chart.ChartArea.AxisX.Text = String.Empty;
                this.chart.ChartArea.AxisX.Thickness = 1;
                this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextToAxis;
                this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
                this.chart.ChartArea.AxisX.Visible = true;
                this.chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.ValueLabels;
                this.chart.ChartArea.AxisX.UnitMajor = 1;
                this.chart.ChartArea.AxisX.ValueLabels.Add(1, Properties.Resources.OximetryRange_1);
                this.chart.ChartArea.AxisX.ValueLabels.Add(2, Properties.Resources.OximetryRange_2);
                this.chart.ChartArea.AxisX.ValueLabels.Add(3, Properties.Resources.OximetryRange_3);
                this.chart.ChartArea.AxisX.ValueLabels.Add(4, Properties.Resources.OximetryRange_4);
                this.chart.ChartArea.AxisX.ValueLabels.Add(5, Properties.Resources.OximetryRange_5);

                // 
                // chart.ChartArea.AxisY
                // 
                this.chart.ChartArea.AxisY.AutoMajor = false;
                // Y is fixed at 0–100 with majors every 10 and minors every 5. The format string
                // appends a literal percent sign, so 40 is shown as "40%".
                this.chart.ChartArea.AxisY.UnitMajor = 10;
                this.chart.ChartArea.AxisY.AnnoFormat = FormatEnum.NumericGeneral;
                this.chart.ChartArea.AxisY.AnnoFormatString = "0'%'";
                this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.Values;
                this.chart.ChartArea.AxisY.AutoMax = false;
                this.chart.ChartArea.AxisY.Max = 100;
                this.chart.ChartArea.AxisY.AutoMin = false;
                this.chart.ChartArea.AxisY.Min = 0;
                this.chart.ChartArea.AxisY.AutoMinor = false;
                this.chart.ChartArea.AxisY.UnitMinor = chart.ChartArea.AxisY.UnitMajor / 2;
                this.chart.ChartArea.AxisY.AutoOrigin = false;
                this.chart.ChartArea.AxisY.Origin = chart.ChartArea.AxisY.Min;
                this.chart.ChartArea.AxisY.Compass = CompassEnum.West;
                this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
                this.chart.ChartArea.AxisY.GridMajor.Visible = true;
                this.chart.ChartArea.AxisY.GridMinor.Visible = false;
                this.chart.ChartArea.AxisY.Text = Properties.Resources.OximetryHistogram_Y1Axislabel;
                this.chart.ChartArea.AxisY.Alignment = StringAlignment.Center;
                this.chart.ChartArea.AxisY.Thickness = 1;
                this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
                this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Outside;
                this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.None;
                this.chart.ChartArea.AxisY.Visible = true;

                // 
                // chart.ChartArea.AxisY2
                // 
                this.chart.ChartArea.AxisY2.AutoMajor = true;
                this.chart.ChartArea.AxisY2.AutoMinor = true;
                this.chart.ChartArea.AxisY2.AutoMax = false;

                // set y2-axis max(and the units formats accordingly)
                int totalMinutesAndSeconds;
                // Picks the unit of the secondary axis. If TotalOximetryTime is below 1, minutes
                // are used. If the minutes truncate to 0 (e.g. 0.6 → 0), seconds are used instead.
                // Otherwise TotalOximetryTime is used directly. Each branch sets its own
                // axis-title resource, and totalMinutesAndSeconds holds the truncated maximum in
                // the chosen unit.
                if (reportLogic.TotalOximetryTime < 1f)
                {
                    totalMinutesAndSeconds = (int)reportLogic.TotalOximetryTimeInMinutes;
                    
                    if (totalMinutesAndSeconds == 0)
                    {
                        totalMinutesAndSeconds = (int)reportLogic.TotalOximetryTimeInSeconds;
                        this.chart.ChartArea.AxisY2.Max = (double)reportLogic.TotalOximetryTimeInSeconds;
                        this.chart.ChartArea.AxisY2.Text = Properties.Resources.OximetryHistogram_Y2AxisLabel2;
                        this.chart.ChartArea.AxisY2.Max = (double)reportLogic.TotalOximetryTimeInSeconds;
                    }
                    else
                    {
                        this.chart.ChartArea.AxisY2.Max = (double)reportLogic.TotalOximetryTimeInMinutes;
                        this.chart.ChartArea.AxisY2.Text = Properties.Resources.OximetryHistogram_Y2AxisLabel1;
                    }
                }
                else
                {
                    totalMinutesAndSeconds = (int)reportLogic.TotalOximetryTime;
                    this.chart.ChartArea.AxisY2.Max = (double)reportLogic.TotalOximetryTime;
                    this.chart.ChartArea.AxisY2.Text = Properties.Resources.OximetryHistogram_Y2AxisLabel;
                }


                // Automatic spacing is turned off only after Max is known; the spacing starts at
                // one unit per tick.
                this.chart.ChartArea.AxisY2.AutoMajor = false;
                this.chart.ChartArea.AxisY2.UnitMajor = 1;

                // reset unit major based on max time... 
                totalMinutesAndSeconds++;
                // Keeps the axis to about ten major ticks. For a maximum of 37 the count becomes
                // 38, and 38 / 1 > 10, so UnitMajor = ceil(3.8) = 4, giving ticks 0, 4, …, 36. For
                // a maximum of 9 the count is 10, which is not greater than 10, so ticks stay one
                // unit apart.
                if ((totalMinutesAndSeconds / this.chart.ChartArea.AxisY2.UnitMajor) > 10)
                {
                    this.chart.ChartArea.AxisY2.UnitMajor = (int)Math.Ceiling((double)totalMinutesAndSeconds / 10);
                }

                // Pins the minimum and origin at zero so time bars start from the baseline that
                // the percent axis also uses.
                this.chart.ChartArea.AxisY2.AutoMin = false;
                this.chart.ChartArea.AxisY2.Min = 0;
                this.chart.ChartArea.AxisY2.AutoOrigin = false;
                this.chart.ChartArea.AxisY2.Origin = chart.ChartArea.AxisY2.Min;
                this.chart.ChartArea.AxisY2.Compass = CompassEnum.East;
                this.chart.ChartArea.AxisY2.GridMajor.Pattern = LinePatternEnum.Dot;
                this.chart.ChartArea.AxisY2.GridMajor.Visible = false;
                this.chart.ChartArea.AxisY2.GridMinor.Visible = false;
                this.chart.ChartArea.AxisY2.Thickness = 1;
                this.chart.ChartArea.AxisY2.TickLabels = TickLabelsEnum.NextToAxis;
                this.chart.ChartArea.AxisY2.TickMajor = TickMarksEnum.Outside;
                this.chart.ChartArea.AxisY2.TickMinor = TickMarksEnum.None;
                this.chart.ChartArea.AxisY2.Alignment = StringAlignment.Center;
                this.chart.ChartArea.AxisY2.Visible = true;
                this.chart.ChartArea.AxisY2.AnnoFormat = FormatEnum.NumericNone;
                this.chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.Values;
                this.chart.ChartArea.AxisY2.AnnotationRotation = 0;
                this.chart.ChartArea.AxisY2.Rotation = RotationEnum.Rotate270;

                // 
                // chart.Legend
                // 
                this.chart.Legend.Visible = false;
                this.chart.Legend.Compass = CompassEnum.North;
                this.chart.Legend.Orientation = LegendOrientationEnum.Auto;
            }
            else
            {
                // lblNoPatientDetected starts hidden in InitializeComponent, so this branch is the
                // only place it appears.
                this.ctGraph.Visible = false;
                this.lblNoPatientDetected.Visible = true;
            }
        }
        /// <summary>
        /// Replaces the series of both chart groups with those from the logic's ChartData. It runs
        /// only for valid data, matching FormatChart's check.
        /// </summary>
        private void PopulateChart()
        {
            if (reportLogic.HasValidHistogramData)
            {
                // Clear the existing legend values...
                this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
                this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
                // In C1Chart, Hole is the data value treated as missing, so points equal to -1 are
                // left out instead of drawn.
                this.chart.ChartGroups.Group0.ChartData.Hole = -1;
                this.chart.ChartGroups.Group1.ChartData.Hole = -1;

                // A null dictionary leaves both groups empty after the clear above.
                if (!(reportLogic.ChartData == null))
                {
                    ChartDataSeries cds;

                    // The series type decides the target group. Other types are skipped, and a
                    // duplicate type cannot occur because the keys come from a dictionary.
                    foreach (OximetryHistogramType type in reportLogic.ChartData.Keys)
                    {
                        cds = reportLogic.ChartData[type];
                        switch (type)
                        {
                            case OximetryHistogramType.PercentTime:
                                
                                // Explicitly set the first set (i.e., OximetryHistogramType.PercentTime) to Blue (#0000FF)
                                cds.FillStyle.Color1 = System.Drawing.Color.Blue;
                                // The colour is set on the series object taken from the dictionary
                                // before it joins Group0.
                                this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(cds);
                                break;
                            case OximetryHistogramType.ActualTime:
                                this.chart.ChartGroups.Group1.ChartData.SeriesList.Add(cds);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }
        #endregion

        #region IDisposable Support


        /// <summary>
        /// The control workaround runs before components and the base report are disposed, and only
        /// on the disposing path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {

                //the workaround prevents the ActiveReports data-bound chart control from
                //leaking while loading or preparing the report.  The control should be
                //cleanup in Dispose but the control gets garbage collection before Dispose
                //is called.
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);
                // Guards the components container, which may not have been created.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

    #region ActiveReports Designer generated code
    private Label label1;
    private Label label2;
    private Label lblPercentTimeRange1;
    private Label lblPercentTimeRange2;
    private Label lblPercentTimeRange3;
    private Label lblPercentTimeRange4;
    private Label lblPercentTimeRange5;
    private Label lblActualTimeRange1;
    private Label lblActualTimeRange2;
    private Label lblActualTimeRange3;
    private Label lblActualTimeRange4;
    private Label lblActualTimeRange5;
    public Label lblrange5;
	private Label lblrange4;
    private Label lblRange3;
    private Label lblRange2;
    private Label label4;
    private Label lblHeader;
    private Label lblFooter;
    private Label lblNoPatientDetected;
    /// <summary>
    /// Not created in InitializeComponent; it is set in ReportStart from ctGraph.Control.
    /// </summary>
    private C1Chart chart;
    /// <summary>
    /// Hosts the C1Chart inside the report and renders it as a bitmap.
    /// </summary>
    private CustomControl ctGraph;
    private Shape shape1;
    private Line line2;
    private Line line3;
    private Line line4;
    private Line line5;
    private Line line6;
    private Line line1;
    private Line line7;
    /// <summary>
    /// The only section of the report; KeepTogether keeps the chart and table on one page.
    /// </summary>
    private Detail detail; private System.ComponentModel.IContainer components;

    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OximetryHistogramReport));
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPercentTimeRange1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPercentTimeRange2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPercentTimeRange3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPercentTimeRange4 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPercentTimeRange5 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblActualTimeRange1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblActualTimeRange2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblActualTimeRange3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblActualTimeRange4 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblActualTimeRange5 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblrange5 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblrange4 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblRange3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblRange2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label4 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblHeader = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblFooter = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblNoPatientDetected = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.line2 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line3 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line4 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line5 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line6 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line7 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPercentTimeRange1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPercentTimeRange2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPercentTimeRange3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPercentTimeRange4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPercentTimeRange5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActualTimeRange1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActualTimeRange2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActualTimeRange3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActualTimeRange4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActualTimeRange5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblrange5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblrange4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRange3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRange2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNoPatientDetected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lblPercentTimeRange1
            // 
            resources.ApplyResources(this.lblPercentTimeRange1, "lblPercentTimeRange1");
            this.lblPercentTimeRange1.Name = "lblPercentTimeRange1";
            // 
            // lblPercentTimeRange2
            // 
            resources.ApplyResources(this.lblPercentTimeRange2, "lblPercentTimeRange2");
            this.lblPercentTimeRange2.Name = "lblPercentTimeRange2";
            // 
            // lblPercentTimeRange3
            // 
            resources.ApplyResources(this.lblPercentTimeRange3, "lblPercentTimeRange3");
            this.lblPercentTimeRange3.Name = "lblPercentTimeRange3";
            // 
            // lblPercentTimeRange4
            // 
            resources.ApplyResources(this.lblPercentTimeRange4, "lblPercentTimeRange4");
            this.lblPercentTimeRange4.Name = "lblPercentTimeRange4";
            // 
            // lblPercentTimeRange5
            // 
            resources.ApplyResources(this.lblPercentTimeRange5, "lblPercentTimeRange5");
            this.lblPercentTimeRange5.Name = "lblPercentTimeRange5";
            // 
            // lblActualTimeRange1
            // 
            resources.ApplyResources(this.lblActualTimeRange1, "lblActualTimeRange1");
            this.lblActualTimeRange1.Name = "lblActualTimeRange1";
            // 
            // lblActualTimeRange2
            // 
            resources.ApplyResources(this.lblActualTimeRange2, "lblActualTimeRange2");
            this.lblActualTimeRange2.Name = "lblActualTimeRange2";
            // 
            // lblActualTimeRange3
            // 
            resources.ApplyResources(this.lblActualTimeRange3, "lblActualTimeRange3");
            this.lblActualTimeRange3.Name = "lblActualTimeRange3";
            // 
            // lblActualTimeRange4
            // 
            resources.ApplyResources(this.lblActualTimeRange4, "lblActualTimeRange4");
            this.lblActualTimeRange4.Name = "lblActualTimeRange4";
            // 
            // lblActualTimeRange5
            // 
            resources.ApplyResources(this.lblActualTimeRange5, "lblActualTimeRange5");
            this.lblActualTimeRange5.Name = "lblActualTimeRange5";
            // 
            // lblrange5
            // 
            resources.ApplyResources(this.lblrange5, "lblrange5");
            this.lblrange5.Name = "lblrange5";
            // 
            // lblrange4
            // 
            resources.ApplyResources(this.lblrange4, "lblrange4");
            this.lblrange4.Name = "lblrange4";
            // 
            // lblRange3
            // 
            resources.ApplyResources(this.lblRange3, "lblRange3");
            this.lblRange3.Name = "lblRange3";
            // 
            // lblRange2
            // 
            resources.ApplyResources(this.lblRange2, "lblRange2");
            this.lblRange2.Name = "lblRange2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lblHeader
            // 
            resources.ApplyResources(this.lblHeader, "lblHeader");
            this.lblHeader.Name = "lblHeader";
            // 
            // lblFooter
            // 
            resources.ApplyResources(this.lblFooter, "lblFooter");
            this.lblFooter.Name = "lblFooter";
            // 
            // lblNoPatientDetected
            // 
            resources.ApplyResources(this.lblNoPatientDetected, "lblNoPatientDetected");
            this.lblNoPatientDetected.Name = "lblNoPatientDetected";
            this.lblNoPatientDetected.Visible = false;
            // 
            // ctGraph
            // 
            resources.ApplyResources(this.ctGraph, "ctGraph");
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Bitmap;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            // 
            // shape1
            // 
            resources.ApplyResources(this.shape1, "shape1");
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F, null, null, null, null);
            // 
            // line2
            // 
            resources.ApplyResources(this.line2, "line2");
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.X1 = 0.95F;
            this.line2.X2 = 0.95F;
            this.line2.Y1 = 2.125F;
            this.line2.Y2 = 3.25F;
            // 
            // line3
            // 
            resources.ApplyResources(this.line3, "line3");
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.X1 = 1.55F;
            this.line3.X2 = 1.55F;
            this.line3.Y1 = 2.125F;
            this.line3.Y2 = 3.28F;
            // 
            // line4
            // 
            resources.ApplyResources(this.line4, "line4");
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.X1 = 2.17F;
            this.line4.X2 = 2.17F;
            this.line4.Y1 = 2.125F;
            this.line4.Y2 = 3.28F;
            // 
            // line5
            // 
            resources.ApplyResources(this.line5, "line5");
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.X1 = 2.78F;
            this.line5.X2 = 2.78F;
            this.line5.Y1 = 2.125F;
            this.line5.Y2 = 3.28F;
            // 
            // line6
            // 
            resources.ApplyResources(this.line6, "line6");
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.X1 = 3.35F;
            this.line6.X2 = 3.35F;
            this.line6.Y1 = 2.125F;
            this.line6.Y2 = 3.25F;
            // 
            // line1
            // 
            resources.ApplyResources(this.line1, "line1");
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.X1 = 0F;
            this.line1.X2 = 3.9F;
            this.line1.Y1 = 2.875F;
            this.line1.Y2 = 2.875F;
            // 
            // line7
            // 
            resources.ApplyResources(this.line7, "line7");
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.X1 = 0F;
            this.line7.X2 = 3.9F;
            this.line7.Y1 = 2.5F;
            this.line7.Y2 = 2.5F;
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.ctGraph,
            this.shape1,
            this.line2,
            this.line3,
            this.line4,
            this.line5,
            this.line6,
            this.line1,
            this.label1,
            this.label2,
            this.lblPercentTimeRange1,
            this.lblPercentTimeRange2,
            this.lblPercentTimeRange3,
            this.lblPercentTimeRange4,
            this.lblPercentTimeRange5,
            this.lblActualTimeRange1,
            this.lblActualTimeRange2,
            this.lblActualTimeRange3,
            this.lblActualTimeRange4,
            this.lblActualTimeRange5,
            this.line7,
            this.lblrange5,
            this.lblrange4,
            this.lblRange3,
            this.lblRange2,
            this.label4,
            this.lblHeader,
            this.lblFooter,
            this.lblNoPatientDetected});
            this.detail.Height = 3.322917F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // OximetryHistogramReport
            // 
            this.MasterReport = false;
            resources.ApplyResources(this, "$this");
            this.PageSettings.Margins.Bottom = 0F;
            this.PageSettings.Margins.Left = 0F;
            this.PageSettings.Margins.Right = 0F;
            this.PageSettings.Margins.Top = 0F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 3.920834F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; f" +
                        "ont-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
                        "ic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.OximetryHistogramReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPercentTimeRange1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPercentTimeRange2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPercentTimeRange3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPercentTimeRange4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPercentTimeRange5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActualTimeRange1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActualTimeRange2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActualTimeRange3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActualTimeRange4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActualTimeRange5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblrange5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblrange4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRange3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRange2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNoPatientDetected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

    }
        #endregion
    }
}

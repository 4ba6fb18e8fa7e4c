/*
 * Builds a leak sub-report that, when the report starts, fills summary fields and an XY chart from
 * a LeakReportLogic. The public constructor first runs the hidden one, which creates the designer
 * controls and recolours shape2, and then stores the logic. At ReportStart the handler takes the
 * chart out of the custom control, chooses label text by the leak display mode, and writes the
 * rounded averages and large-leak figures. It then calls PopulateChart, which styles each series
 * and adds it to the first chart group, and FormatChart, which sets the axes from the night's
 * duration and the largest event value. Dispose releases the chart control before the designer
 * components.
 */
#region Organization using Statements // (Alt+F7: Organize Usings)
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1Chart;
using GrapeCity.ActiveReports;
using CalveLin.ActiveReports.Common.Workarounds;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.Properties;
using GrapeCity.ActiveReports.SectionReportModel;
#endregion

namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV4Details
{
    /// <summary>
    /// Allows creation of a sub-report to the Leak report.
    /// This report shows the leak information graphically.
    /// </summary>
    internal class LeakReport : SectionReport, IComponentHeight
    {
        /// <summary>
        /// Set only by the public constructor, and read without a null check at ReportStart; a
        /// report built through the hidden constructor alone would fail there.
        /// </summary>
        private LeakReportLogic reportLogic;
        /// <summary>
        /// Assigned at ReportStart; PopulateChart and FormatChart both dereference it, so they must
        /// run after that assignment.
        /// </summary>
        private C1Chart chart;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private System.ComponentModel.Container components;
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelLargeLeak;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAverageLeak;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtLargeLeakMins;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAvgLeak;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtLargeLeakPct;
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        private GrapeCity.ActiveReports.SectionReportModel.Label label9;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelNormal;
        private GrapeCity.ActiveReports.SectionReportModel.Label label5;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelLL;
        private GrapeCity.ActiveReports.SectionReportModel.Label label25;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelLeakType;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;
        private GrapeCity.ActiveReports.SectionReportModel.Label label2;

        /// <summary>
        /// Hidden constructor.
        /// </summary>
        private LeakReport()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which creates shape2 and gives it a fixed colour;
            // this line replaces that colour with the shared palette's orange.
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Orange;
        }

        /// <summary>
        /// Creates the leak report.
        /// </summary>
        /// <param name="logic">Logic of the leak report.</param>
        public LeakReport(LeakReportLogic logic)
            : this()
        {
            // The chained this() call runs first, so every control exists before the logic is
            // stored.
            reportLogic = logic;
        }



        #region Event Handlers

        /// <summary>
        /// Define the event handler which fills in the report when it is started.
        /// </summary>
        /// <param name="sender">Sender of the report.</param>
        /// <param name="e">Different event arguments.</param>
        private void LeakReport_ReportStart(object sender, EventArgs e)
        {
            // The cast holds because InitializeComponent sets ctGraph.Type to C1Chart.
            chart = (C1Chart)ctGraph.Control;

            // Only the unintended-leak mode replaces the title and leak-type label; in every other
            // mode they keep their designer resource text.
            if (reportLogic.LeaksDisplayedInReport == LeakDisplayed.ShowUnintended)
            {
                labelTitle.Text = Resources.LeakType_UnintendedLeak;
                labelLeakType.Text = Resources.UnintendedLeakLabel;
                lblAverageLeak.Text = Resources.AverageUnintentionalLeak;
            }
            else
            {
                lblAverageLeak.Text = Resources.AverageTotalLeak;
            }

            double avgLeakValue = Math.Round(reportLogic.AvgLeak, 1);
            // The value is rounded before it is clamped, e.g. 12.34 shows 12.3 and -2.36 becomes
            // -2.4 and then shows 0.
            txtAvgLeak.Value = avgLeakValue < 0 ? 0 : avgLeakValue; // Do not show negative values

            // Rounded to two places and turned into text with the current culture before going
            // into the format string, e.g. 3.456 gives "3.46".
            txtLargeLeakPct.Text = string.Format(Resources.PercentOfNight,
                Math.Round(reportLogic.LargeLeakPercent, 2).ToString());

            // Rounded to one place; unlike the average, it is not clamped at zero.
            txtLargeLeakMins.Value = Math.Round(reportLogic.LargeLeak, 1);

            // Fill the chart and update the parameters.
            this.PopulateChart();
            // Both calls act on the chart assigned at the top of this handler, so they cannot move
            // above that line.
            this.FormatChart();

        }


        #endregion

        #region Implementation of IComponentHeight
        /// <summary>
        /// Gets the height of the sub-report control.
        /// </summary>
        public float ComponentHeight
        {
            // Returns the detail section's height, which InitializeComponent sets to 1.8.
            get { return detail.Height; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Format the chart.
        /// </summary>
        private void FormatChart()
        {
            // Gives fixed fonts, margins and axis ranges so the chart does not scale itself to the
            // data.
            chart.AutoScaleMode = AutoScaleMode.None;
            chart.BackColor = Color.White;
            chart.BorderStyle = BorderStyle.None;
            chart.Font = new Font("Verdana", 7, FontStyle.Regular);
            chart.Footer.Visible = false;
            chart.Header.Visible = false;
            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            // Set up the prescription data group
            chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group0.Name = "PressureData";
            chart.ChartGroups.Group0.ShowOutline = false;
            chart.ChartGroups.Group0.Stacked = false;
            chart.ChartGroups.Group0.Use3D = false;
            chart.ChartGroups.Group0.Visible = true;
            chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group1.Name = "NotUsed";
            chart.ChartGroups.Group1.ShowOutline = false;
            chart.ChartGroups.Group1.Stacked = false;
            chart.ChartGroups.Group1.Use3D = false;
            chart.ChartGroups.Group1.Visible = true;

            // Setup the x-axis
            chart.ChartArea.AxisX.AnnoFormat = FormatEnum.Hour12;
            chart.ChartArea.AxisX.Min = 0;
            chart.ChartArea.AxisX.AnnotationRotation = 0;

            // If the total hours is more than 8 use the total hours, otherwise the max is 8.
            if (reportLogic.TotalDuration.TotalHours > 8)
            {
                // The axis always shows at least eight hours; a longer night is rounded up to
                // whole hours, e.g. 9.2 hours gives a maximum of 10 and 6.5 hours gives 8.
                chart.ChartArea.AxisX.Max = Math.Ceiling(reportLogic.TotalDuration.TotalHours);
            }
            else
            {
                chart.ChartArea.AxisX.Max = 8;
            }
            chart.ChartArea.AxisX.AutoMajor = false;
            // Seeded to 1 so the check below compares whole hours against the 24-tick limit.
            chart.ChartArea.AxisX.UnitMajor = 1; // Initialize the unit major for comparison in the next step
            // Truncates, e.g. 9.9 hours becomes 9, so tick spacing is worked out from whole hours
            // while the axis maximum above is rounded up.
            int chartDurationInHours = (int)reportLogic.TotalDuration.TotalHours;

            // If more than 24 tick marks will be shown, we want to show 24 tick marks and then label the appropriate ones.
            // Reset the UnitMajor and figure out how many hours to move between tick marks.
            if ((chartDurationInHours / chart.ChartArea.AxisX.UnitMajor) > 24)
            {
                // Integer division gives the hours per tick, and any remainder adds one hour so
                // the ticks span the whole night; e.g. 50 hours gives 50 / 24 = 2 with no
                // remainder, so 2; 61 hours gives 2 with remainder 1, so 3.
                chart.ChartArea.AxisX.UnitMajor = chartDurationInHours / 24;

                // Handle the last tick mark if there is a remainder.
                if ((chartDurationInHours % chart.ChartArea.AxisX.UnitMajor) > 0)
                {
                    chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }
            // With the automatic settings turned off, the chart keeps the Min, Max and UnitMajor
            // set above instead of recomputing them from the data.
            chart.ChartArea.AxisX.AutoMax = false;
            chart.ChartArea.AxisX.AutoMin = false;
            chart.ChartArea.AxisX.AutoMinor = false;
            chart.ChartArea.AxisX.AutoOrigin = false;
            chart.ChartArea.AxisX.Compass = CompassEnum.South;
            chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisX.GridMajor.Visible = true;
            chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            chart.ChartArea.AxisX.GridMinor.Visible = false;
            chart.ChartArea.AxisX.Thickness = 1;
            chart.ChartArea.AxisX.Visible = true;

            // Setup the y-axis
            for (int i = 50; i < reportLogic.MaxEventValue; i = i + 50)
            {
                // Labels go at each multiple of 50 strictly below MaxEventValue, e.g. a maximum of
                // 175 gives 50, 100 and 150.
                chart.ChartArea.AxisY.ValueLabels.Add(i, i.ToString());
            }

            // A blank label sits at the maximum, so the top of the axis carries a tick position
            // but no number; with a maximum of 150 the loop stops at 100 and 150 gets only this
            // blank.
            chart.ChartArea.AxisY.ValueLabels.Add(reportLogic.MaxEventValue, "  ");
            // Makes the axis show only the value labels added above instead of computed numbers.
            chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            chart.ChartArea.AxisY.AnnotationRotation = 0;
            chart.ChartArea.AxisY.AutoOrigin = false;
            chart.ChartArea.AxisY.UnitMajor = 50;
            chart.ChartArea.AxisY.AutoMax = false;
            chart.ChartArea.AxisY.Max = reportLogic.MaxEventValue;
            chart.ChartArea.AxisY.AutoMin = false;
            chart.ChartArea.AxisY.Min = 0;
            chart.ChartArea.AxisY.AutoMinor = false;
            chart.ChartArea.AxisY.AutoOrigin = false;
            chart.ChartArea.AxisY.Compass = CompassEnum.West;
            chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisY.GridMinor.Visible = false;
            chart.ChartArea.AxisY.Text = "";
            chart.ChartArea.AxisY.Thickness = 1;
            chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
            chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Outside;
            chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Outside;
            chart.ChartArea.AxisY.Visible = true;
            // The secondary y-axis is hidden, but its range and ticks are still fixed so that it
            // does not scale itself.
            chart.ChartArea.AxisY2.Visible = false;
            chart.ChartArea.AxisY2.TickMinor = TickMarksEnum.None;
            chart.ChartArea.AxisY2.TickMajor = TickMarksEnum.None;
            chart.ChartArea.AxisY2.Max = 25;
            chart.ChartArea.AxisY2.Min = 0;
            chart.ChartArea.AxisY2.AutoMajor = false;
            chart.ChartArea.AxisY2.AutoMin = false;
            chart.ChartArea.AxisY2.AutoMax = false;
            chart.ChartArea.AxisY2.AutoMinor = false;
            chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.ValueLabels;

            // Setup the legend
            chart.Legend.Compass = CompassEnum.West;
            chart.Legend.Orientation = LegendOrientationEnum.Horizontal;
            // A fixed location with a negative y places the legend just above the western edge of
            // the plot.
            chart.Legend.Location = new Point(35, -8);
            chart.Legend.Visible = true;
        }

        /// <summary>
        /// Populate the chart with the given data.
        /// </summary>
        private void PopulateChart()
        {
            // Both groups are cleared so series from an earlier run are not left in the chart;
            // only Group0 gets series added below.
            chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // With no chart data, the chart is left empty but is still formatted afterwards.
            if (reportLogic.ChartData != null)
            {
                foreach (LeakType lType in reportLogic.ChartData.Keys)
                {
                    // Each leak type maps to a list of series, and each series in that list is
                    // styled by the type and then added to the chart.
                    IList<ChartDataSeries> leakSeriesList = reportLogic.ChartData[lType];

                    for (int i = 0; i < leakSeriesList.Count; i++)
                    {
                        switch (lType)
                        {
                            case LeakType.Leak:
                                // Set the leak versus leaks serires so it is obvious where data is stored.
                                if (leakSeriesList[i].Length == 1)
                                {
                                    // A one-point series is drawn as a dark-blue dot with no line,
                                    // since a single point cannot form a line; longer series are
                                    // drawn as solid dark-blue lines.
                                    leakSeriesList[i].SymbolStyle.Color = Color.DarkBlue;
                                    leakSeriesList[i].SymbolStyle.Shape = SymbolShapeEnum.Dot;
                                    leakSeriesList[i].LineStyle.Color = Color.Green;

                                    leakSeriesList[i].LineStyle.Pattern = LinePatternEnum.NoLine;
                                }
                                else
                                {
                                    leakSeriesList[i].LineStyle.Color = Color.DarkBlue;
                                    leakSeriesList[i].LineStyle.Thickness = 1;
                                    leakSeriesList[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                    leakSeriesList[i].LineStyle.Pattern = LinePatternEnum.Solid;
                                }
                                leakSeriesList[i].Label = Resources.LeakLabel;
                                leakSeriesList[i].LegendEntry = false;
                                break;
                            case LeakType.UnintendedLeak:
                                // Styled the same way as LeakType.Leak; only the label text
                                // differs.
                                if (leakSeriesList[i].Length == 1)
                                {
                                    leakSeriesList[i].SymbolStyle.Color = Color.DarkBlue;
                                    leakSeriesList[i].SymbolStyle.Shape = SymbolShapeEnum.Dot;
                                    leakSeriesList[i].LineStyle.Color = Color.Green;

                                    leakSeriesList[i].LineStyle.Pattern = LinePatternEnum.NoLine;
                                }
                                else
                                {
                                    leakSeriesList[i].LineStyle.Color = Color.DarkBlue;
                                    leakSeriesList[i].LineStyle.Thickness = 1;
                                    leakSeriesList[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                    leakSeriesList[i].LineStyle.Pattern = LinePatternEnum.Solid;
                                }
                                leakSeriesList[i].Label = Resources.UnintendedLeakLabel;
                                leakSeriesList[i].LegendEntry = false;
                                break;
                            // Large-leak series always get black box symbols with a double line
                            // pattern, whatever their length.
                            case LeakType.LargeLeak:
                                if (leakSeriesList[i].Length == 1)
                                {
                                    leakSeriesList[i].SymbolStyle.Color = Color.Black;
                                    leakSeriesList[i].SymbolStyle.Shape = SymbolShapeEnum.Box;
                                    leakSeriesList[i].LineStyle.Pattern = LinePatternEnum.Double;
                                }
                                else
                                {
                                    leakSeriesList[i].SymbolStyle.Color = Color.Black;
                                    leakSeriesList[i].SymbolStyle.Shape = SymbolShapeEnum.Box;
                                    leakSeriesList[i].LineStyle.Pattern = LinePatternEnum.Double;
                                }
                                leakSeriesList[i].Label = Resources.LargeLeakLabel;
                                leakSeriesList[i].LegendEntry = false;
                                break;
                            // Band series get light-green box symbols and the normal-leak label,
                            // with no check of their length.
                            case LeakType.BandWithoutLL:
                                leakSeriesList[i].SymbolStyle.Color = Color.LightGreen;
                                leakSeriesList[i].SymbolStyle.Shape = SymbolShapeEnum.Box;
                                leakSeriesList[i].LineStyle.Pattern = LinePatternEnum.Double;
                                leakSeriesList[i].Label = Resources.NormalLeakLabel;
                                leakSeriesList[i].LegendEntry = false;
                                break;
                            // Any other leak type is drawn in grey and has no label set.
                            default:
                                leakSeriesList[i].LineStyle.Color = Color.Gray;
                                leakSeriesList[i].LegendEntry = false;
                                break;
                        }
                        // Each case above sets LegendEntry to false, so no added series appears in
                        // the legend.
                        leakSeriesList[i].Display = SeriesDisplayEnum.Normal;
                        // Points equal to -1 are treated as holes, which leaves gaps in the
                        // plotted lines; the same value is set again for every series.
                        chart.ChartGroups.Group0.ChartData.SetHole(-1f);
                        chart.ChartGroups.Group0.ChartData.SeriesList.Add(leakSeriesList[i]);
                    }
                }
            }
        }

        #endregion



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The chart control is released first, then the designer components, and the base
                // report last.
                ActiveReports3Workarounds.CleanupCustomControl(ctGraph);

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Active Reports Designer generated code

        /// <summary>
        /// Creates each control, applies its localised layout and text from resources, puts all of
        /// them into the single detail section and attaches the ReportStart handler. The BeginInit
        /// and EndInit calls wrap the setup so each control completes its initialisation at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeakReport));
            this.labelLargeLeak = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAverageLeak = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtLargeLeakMins = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtAvgLeak = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtLargeLeakPct = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label9 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelNormal = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label5 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelLL = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label25 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelLeakType = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            ((System.ComponentModel.ISupportInitialize)(this.labelLargeLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAverageLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLargeLeakMins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLargeLeakPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelNormal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLeakType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // labelLargeLeak
            // 
            resources.ApplyResources(this.labelLargeLeak, "labelLargeLeak");
            this.labelLargeLeak.Name = "labelLargeLeak";
            // 
            // lblAverageLeak
            // 
            this.lblAverageLeak.DataField = "";
            resources.ApplyResources(this.lblAverageLeak, "lblAverageLeak");
            this.lblAverageLeak.Name = "lblAverageLeak";
            // 
            // txtLargeLeakMins
            // 
            resources.ApplyResources(this.txtLargeLeakMins, "txtLargeLeakMins");
            this.txtLargeLeakMins.Name = "txtLargeLeakMins";
            // 
            // txtAvgLeak
            // 
            resources.ApplyResources(this.txtAvgLeak, "txtAvgLeak");
            this.txtAvgLeak.Name = "txtAvgLeak";
            // 
            // txtLargeLeakPct
            // 
            this.txtLargeLeakPct.DataField = "";
            resources.ApplyResources(this.txtLargeLeakPct, "txtLargeLeakPct");
            this.txtLargeLeakPct.Name = "txtLargeLeakPct";
            // 
            // label1
            // 
            this.label1.DataField = "";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // labelNormal
            // 
            resources.ApplyResources(this.labelNormal, "labelNormal");
            this.labelNormal.Name = "labelNormal";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // labelLL
            // 
            resources.ApplyResources(this.labelLL, "labelLL");
            this.labelLL.Name = "labelLL";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // labelLeakType
            // 
            resources.ApplyResources(this.labelLeakType, "labelLeakType");
            this.labelLeakType.Name = "labelLeakType";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // shape2
            // 
            this.shape2.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(175)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.shape2, "shape2");
            this.shape2.Name = "shape2";
            this.shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F, null, null, null, null);
            this.shape2.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.Ellipse;
            // 
            // shape1
            // 
            this.shape1.BackColor = global::System.Drawing.Color.White;
            resources.ApplyResources(this.shape1, "shape1");
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F, null, null, null, null);
            this.shape1.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.Ellipse;
            // 
            // ctGraph
            // 
            resources.ApplyResources(this.ctGraph, "ctGraph");
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.OLE;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.label2,
            this.shape1,
            this.ctGraph,
            this.labelLargeLeak,
            this.lblAverageLeak,
            this.txtLargeLeakMins,
            this.txtAvgLeak,
            this.txtLargeLeakPct,
            this.label1,
            this.labelTitle,
            this.label9,
            this.labelNormal,
            this.label5,
            this.labelLL,
            this.label25,
            this.labelLeakType});
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // LeakReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.LeakReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.labelLargeLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAverageLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLargeLeakMins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLargeLeakPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelNormal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLeakType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}

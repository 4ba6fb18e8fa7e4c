/*
 * Builds one section of a leak report: a block of figures about average and large leak, plus a
 * chart hosted in a custom control. A LeakReportLogic is passed to the public constructor, and
 * every value shown is read from it. When the report starts, the handler fills the labels and text
 * boxes, adds the series from the logic's ChartData to the chart, and then sets up the axes from
 * the session duration and MaxEventValue. The chart field is only assigned in that handler, so
 * both chart methods depend on running after it. ComponentHeight exposes the detail section's
 * height, and Dispose releases the hosted chart before the designer container.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using C1.Win.C1Chart;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.ActiveReports.Common.Workarounds;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.NirvanaDetails;
using CalveLin.ActiveReports.Therapy.Properties;
using System.Windows.Forms;

namespace CalveLin.ActiveReports.Therapy.NirvanaDetails {

    /// <summary>
    /// A single detail section whose labels take their layout and default text from resources, with
    /// some text overridden at report start.
    /// </summary>
    internal class LeakReport : SectionReport, IComponentHeight {
        /// <summary>
        /// Source of every figure and chart series; assigned only by the public constructor.
        /// </summary>
        private LeakReportLogic reportLogic;
        /// <summary>
        /// The chart instance behind ctGraph, cached at report start so the populate and format
        /// methods can reach it.
        /// </summary>
        private C1.Win.C1Chart.C1Chart chart;

        /// <summary>
        /// Only reachable through the public constructor, which chains here so the designer
        /// controls exist before the logic is stored.
        /// </summary>
        private LeakReport() {
            InitializeComponent();
        }

        public LeakReport(LeakReportLogic logic)
            : this() {
            reportLogic = logic;
        }

        private void LeakReport_ReportStart(object sender, EventArgs e) {
            // The cast matches because InitializeComponent sets ctGraph.Type to C1Chart.
            chart = (C1.Win.C1Chart.C1Chart)this.ctGraph.Control;

            // Only the unintentional case changes the title and leak-type label; otherwise they
            // keep the text applied from resources, and only the average label changes.
            if (this.reportLogic.LeaksDisplayedInReport == LeakDisplayed.UnintentionalLeak) {
                this.labelTitle.Text = Resources.LeakType_UnintendedLeak;
                this.labelLeakType.Text = Resources.UnintendedLeakLabel;

                this.lblAverageLeak.Text = Resources.AverageUnintentionalLeak;
            }
            else {
                this.lblAverageLeak.Text = Resources.AverageTotalLeak;
            }

            // Rounded to one decimal for display, for example an average of 23.46 becomes 23.5.
            this.txtAvgLeak.Value = Math.Round((double)this.reportLogic.AvgLeak, 1);
            // The percentage is rounded to two decimals, converted to text with the current
            // culture, and placed into the PercentOfNight format string; 12.348 appears as 12.35.
            this.txtLargeLeakPct.Text = String.Format(Resources.PercentOfNight, Math.Round(this.reportLogic.LargeLeakPercent, 2).ToString());
            // FormatAverage is given one as its second argument, and the Minutes resource is
            // appended after a space.
            this.txtLargeLeakMins.Value = this.reportLogic.FormatAverage(this.reportLogic.LargeLeak, 1) + " " + Resources.Minutes;

            // These two labels act as legend swatches; label3 uses the same green as the
            // BandWithoutLL series in PopulateChart.
            this.labelLLSymbol.BackColor = Color.FromArgb(155, 236, 180);
            this.label3.BackColor = Color.FromArgb(32, 170, 73);

            // Series are added before the axes are configured; both methods use the chart field
            // assigned above.
            this.PopulateChart();
            this.FormatChart();
        }

        /// <summary>
        /// Reads the detail section's height, which InitializeComponent sets to 1.8.
        /// </summary>
        public float ComponentHeight {
            get { return this.detail.Height; }
        }

        /// <summary>
        /// Styles the chart and fixes both axes by hand, so the plotted range does not depend on
        /// the data.
        /// </summary>
        private void FormatChart() {
            chart.AutoScaleMode = AutoScaleMode.None;
            chart.BackColor = System.Drawing.Color.White;
            chart.BorderStyle = BorderStyle.None;
            chart.Font = new Font("Verdana", 7F, FontStyle.Regular);

            // Due to some strange scaling issues when running on Vista (but not Windows XP)
            // requiring that the graph be RESIZED in order to view the data.  We decided to 
            // eliminate the header (chart title) from this section of the report.
            //

            chart.Footer.Visible = false;
            chart.Header.Visible = false;
            // With zero margins, the plot area fills the whole hosted control.
            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            // Group0 receives every series added in PopulateChart; Group1 is configured here but
            // is left empty after PopulateChart clears it.
            this.chart.ChartGroups.Group0.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group0.Name = "PressureData";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;
            this.chart.ChartGroups.Group1.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group1.Name = "NotUsed";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = true;

            this.chart.ChartArea.AxisX.AnnoFormat = C1.Win.C1Chart.FormatEnum.Free;
            this.chart.ChartArea.AxisX.Min = 0;

            this.chart.ChartArea.AxisX.AnnotationRotation = 0;

            // Display the hours based on the longest session duration

            int i, j;

            // The X axis is in hours and always spans at least 8; a longer duration is rounded up
            // to a whole hour, so 9.2 hours gives a maximum of 10.
            if (this.reportLogic.TotalDuration.TotalHours > 8)
            {
                this.chart.ChartArea.AxisX.Max = Math.Ceiling(this.reportLogic.TotalDuration.TotalHours);
            }
            else
            {
                this.chart.ChartArea.AxisX.Max = 8;
            }
            
            
            
            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.UnitMajor = 1;
            // Truncated hour count, used only to limit how many major ticks are drawn.
            i = (int)(this.reportLogic.TotalDuration.TotalHours);

            // Keeps major ticks to about 24: with 55 hours, the integer division 55/24 gives a
            // unit of 2, and because 55 % 2 leaves a remainder the unit rises to 3.
            if ((i / this.chart.ChartArea.AxisX.UnitMajor) > 24)
            {
                this.chart.ChartArea.AxisX.UnitMajor = i / 24;

                if ((i % this.chart.ChartArea.AxisX.UnitMajor) > 0)
                    this.chart.ChartArea.AxisX.UnitMajor += 1;
            }            
            // Automatic scaling is switched off so the manual minimum, maximum and unit set here
            // are kept.
            this.chart.ChartArea.AxisX.AutoMax = false;
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.AutoMinor = false;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            this.chart.ChartArea.AxisX.Compass = C1.Win.C1Chart.CompassEnum.South;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.DashDot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.Visible = true;

            // Numbered labels go every 20 and stay strictly below MaxEventValue; with a maximum of
            // 100 they are 20, 40, 60 and 80, and with a maximum of 20 or less there are none.
            for (j = 20; j < reportLogic.MaxEventValue; j += 20) {
                this.chart.ChartArea.AxisY.ValueLabels.Add(j, j.ToString());
            }

            // The top of the axis is labelled with the large-leak acronym instead of its number.
            this.chart.ChartArea.AxisY.ValueLabels.Add(reportLogic.MaxEventValue, Resources.LargeLeakAcronym);

            // Using ValueLabels means only the labels added above are drawn on the Y axis.
            chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;

            chart.ChartArea.AxisY.AnnotationRotation = 0;

            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.UnitMajor = 20;
            this.chart.ChartArea.AxisY.AutoMax = false;
            // The Y range runs from 0 to MaxEventValue, which puts the acronym label at the top
            // edge.
            this.chart.ChartArea.AxisY.Max = this.reportLogic.MaxEventValue;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;
            this.chart.ChartArea.AxisY.AutoMinor = false;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.Compass = C1.Win.C1Chart.CompassEnum.West;
            this.chart.ChartArea.AxisY.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.DashDot;
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY.Text = "";
            this.chart.ChartArea.AxisY.Thickness = 1;
            this.chart.ChartArea.AxisY.TickLabels = C1.Win.C1Chart.TickLabelsEnum.Outside;
            this.chart.ChartArea.AxisY.TickMajor = C1.Win.C1Chart.TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.TickMinor = C1.Win.C1Chart.TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.Visible = true;

            // The secondary Y axis is hidden, and its range and ticks are fixed so they stay
            // constant.
            this.chart.ChartArea.AxisY2.Visible = false;
            this.chart.ChartArea.AxisY2.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;
            this.chart.ChartArea.AxisY2.TickMajor = C1.Win.C1Chart.TickMarksEnum.None;
            this.chart.ChartArea.AxisY2.Max = 25;
            this.chart.ChartArea.AxisY2.Min = 0;
            this.chart.ChartArea.AxisY2.AutoMajor = false;
            this.chart.ChartArea.AxisY2.AutoMin = false;
            this.chart.ChartArea.AxisY2.AutoMax = false;
            this.chart.ChartArea.AxisY2.AutoMinor = false;
            this.chart.ChartArea.AxisY2.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.ValueLabels;

            this.chart.Legend.Compass = C1.Win.C1Chart.CompassEnum.West;
            this.chart.Legend.Orientation = C1.Win.C1Chart.LegendOrientationEnum.Auto;
            // The legend is shown at a fixed offset, but every series gets LegendEntry false in
            // PopulateChart, so no series adds an entry to it.
            this.chart.Legend.Location = new System.Drawing.Point(35, -8);
            this.chart.Legend.Visible = true;
        }

        /// <summary>
        /// Populates the chart with data.
        /// <para>Does nothing if the data container is <c>null</c>.</para>
        /// </summary>
        private void PopulateChart() {
            // Clear any series from the chart.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            // Both groups are cleared first, so only the series added below remain on the chart.
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // With no data the chart stays empty, but FormatChart still sets up its axes
            // afterwards.
            if (reportLogic.ChartData != null) {
                // Each key decides the styling for its list of series, and the series objects
                // taken from the logic are styled and added to the chart directly.
                foreach (LeakType leak in reportLogic.ChartData.Keys) {
                    IList<ChartDataSeries> data = reportLogic.ChartData[leak];
                    for (int i = 0; i < data.Count; i++) {
                        switch (leak) {
                            case LeakType.Leak: // Leak based on the report setting should get drawn as "Leak" or "Unintended Leak".
                                // A one-point series cannot form a line, so it is drawn as a dark
                                // blue dash symbol; longer series are drawn as thin solid dark
                                // blue lines without symbols.
                                if (data[i].Length == 1) {
                                    data[i].SymbolStyle.Color = Color.DarkBlue;
                                    data[i].SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Dash;
                                    data[i].LineStyle.Color = Color.Green;
                                    data[i].LineStyle.Pattern = LinePatternEnum.Solid;
                                }
                                else {
                                    data[i].LineStyle.Color = System.Drawing.Color.DarkBlue;
                                    data[i].LineStyle.Thickness = 1;
                                    data[i].SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
                                    data[i].LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
                                }
                                data[i].Label = Resources.LeakLabel;
                                data[i].LegendEntry = false;

                                break;
                            // Styled the same way as Leak, and differs only in the label text.
                            case LeakType.UnintendedLeak: // Unintended leak based on the report setting should get drawn as "Leak" or "Unintended Leak".
                                if (data[i].Length == 1) {
                                    data[i].SymbolStyle.Color = Color.DarkBlue;
                                    data[i].SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Dash;
                                    data[i].LineStyle.Color = Color.Green;
                                    data[i].LineStyle.Pattern = LinePatternEnum.Solid;
                                }
                                else {
                                    data[i].LineStyle.Color = System.Drawing.Color.DarkBlue;
                                    data[i].LineStyle.Thickness = 1;
                                    data[i].SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
                                    data[i].LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
                                }
                                data[i].Label = Resources.UnintendedLeakLabel;
                                data[i].LegendEntry = false;

                                break;
                            // Large leak points are drawn as light green squares with dotted
                            // lines, whatever the series length.
                            case LeakType.LargeLeak:
                                if (data[i].Length == 1) {
                                    data[i].SymbolStyle.Color = Color.FromArgb(146, 235, 172);
                                    data[i].SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Square;
                                    data[i].LineStyle.Pattern = LinePatternEnum.Dot;
                                }
                                else {
                                    data[i].SymbolStyle.Color = Color.FromArgb(146, 235, 172);
                                    data[i].SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Square;
                                    data[i].LineStyle.Pattern = LinePatternEnum.Dot;
                                }
                                data[i].Label = Resources.LargeLeakLabel;
                                data[i].LegendEntry = false;

                                break;
                            // Drawn in the same darker green as the label3 swatch set at report
                            // start.
                            case LeakType.BandWithoutLL:
                                data[i].SymbolStyle.Color = Color.FromArgb(32, 170, 73);
                                data[i].SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Square;
                                data[i].LineStyle.Pattern = LinePatternEnum.Dot;
                                data[i].Label = Resources.NormalLeakLabel;
                                data[i].LegendEntry = false;

                                break;
                            // Blower time is drawn as black squares, and no label is set for it.
                            case LeakType.BlowerTime:
                                data[i].SymbolStyle.Color = Color.Black;
                                data[i].SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Square;
                                data[i].LineStyle.Pattern = LinePatternEnum.Dot;
                                data[i].LegendEntry = false;

                                break;
                            // Any other key gets a gray line and keeps the chart's default symbol.
                            default:
                                data[i].LineStyle.Color = System.Drawing.Color.Gray;
                                data[i].LegendEntry = false;

                                break;
                        }

                        data[i].Display = SeriesDisplayEnum.Show;
                        // Data points equal to -1 are treated as holes in Group0 and are not
                        // drawn, so a series can have gaps; the same value is set on every pass.
                        this.chart.ChartGroups.Group0.ChartData.SetHole(-1.0F);

                        // Every series goes into Group0, whatever its key.
                        this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(data[i]);
                    }
                }
            }

        }

        /// <summary>
        /// On disposing, the hosted chart is cleaned up with the shared workaround first, then the
        /// designer container, then the base report.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                ActiveReports3Workarounds.CleanupCustomControl(ctGraph);
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeakReport));
            this.labelLargeLeak = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAverageLeak = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtLargeLeakMins = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtAvgLeak = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtLargeLeakPct = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelLargeLeakPct = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label9 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelNormal = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelLLSymbol = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelLL = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label25 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelLeakType = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelBreathingNotDetected = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.labelLargeLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAverageLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLargeLeakMins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLargeLeakPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLargeLeakPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelNormal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLLSymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLeakType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelBreathingNotDetected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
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
            resources.ApplyResources(this.txtLargeLeakPct, "txtLargeLeakPct");
            this.txtLargeLeakPct.Name = "txtLargeLeakPct";
            // 
            // labelLargeLeakPct
            // 
            resources.ApplyResources(this.labelLargeLeakPct, "labelLargeLeakPct");
            this.labelLargeLeakPct.Name = "labelLargeLeakPct";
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
            // labelLLSymbol
            // 
            resources.ApplyResources(this.labelLLSymbol, "labelLLSymbol");
            this.labelLLSymbol.Name = "labelLLSymbol";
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
            // labelBreathingNotDetected
            // 
            resources.ApplyResources(this.labelBreathingNotDetected, "labelBreathingNotDetected");
            this.labelBreathingNotDetected.Name = "labelBreathingNotDetected";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.label2,
            this.shape1,
            this.labelLargeLeak,
            this.lblAverageLeak,
            this.txtLargeLeakMins,
            this.txtAvgLeak,
            this.txtLargeLeakPct,
            this.ctGraph,
            this.labelLargeLeakPct,
            this.labelTitle,
            this.label9,
            this.labelNormal,
            this.labelLLSymbol,
            this.labelLL,
            this.label25,
            this.labelLeakType,
            this.labelBreathingNotDetected,
            this.label3});
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(175)))), ((int)(((byte)(0)))));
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
            // ctGraph
            // 
            resources.ApplyResources(this.ctGraph, "ctGraph");
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Gdi;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            // 
            // LeakReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: " +
                        "normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                        "lic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.LeakReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.labelLargeLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAverageLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLargeLeakMins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLargeLeakPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLargeLeakPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelNormal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLLSymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLeakType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelBreathingNotDetected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
        private GrapeCity.ActiveReports.SectionReportModel.Label labelLargeLeak;

        private System.ComponentModel.Container components;


        private GrapeCity.ActiveReports.SectionReportModel.Label lblAverageLeak;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtLargeLeakMins;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAvgLeak;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtLargeLeakPct;
        /// <summary>
        /// Hosts the C1Chart that the chart field points to at report start.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelLargeLeakPct;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        private GrapeCity.ActiveReports.SectionReportModel.Label label9;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelNormal;
        /// <summary>
        /// Its colour is set at report start.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelLLSymbol;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelLL;
        private GrapeCity.ActiveReports.SectionReportModel.Label label25;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelLeakType;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelBreathingNotDetected;
        /// <summary>
        /// Its colour is set at report start to match the BandWithoutLL series.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label label3;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        /// <summary>
        /// Public, and its height is what ComponentHeight returns.
        /// </summary>
        public GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;
        private GrapeCity.ActiveReports.SectionReportModel.Label label2;
    }
}

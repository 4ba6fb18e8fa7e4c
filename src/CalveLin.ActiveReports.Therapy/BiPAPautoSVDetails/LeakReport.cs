/*
 * Builds a leak summary section of a report: three values (average leak, large-leak minutes and
 * the large-leak percentage of the night) and a C1Chart of leak series hosted in a CustomControl.
 * Every value comes from the LeakReportLogic passed to the public constructor. When the report
 * starts, the handler fetches the chart from its host, fills the text controls, then adds the
 * series (PopulateChart) and sets axes and styling (FormatChart). Both chart methods depend on the
 * chart field being assigned first. The detail section's height is exposed through
 * IComponentHeight so callers can lay out this section.
 */
using System.Windows.Forms;
using C1.Win.C1Chart;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using Controls = GrapeCity.ActiveReports.Controls;
using Label = GrapeCity.ActiveReports.SectionReportModel.Label;
using TextBox = GrapeCity.ActiveReports.SectionReportModel.TextBox;
using CalveLin.ActiveReports.Common.Workarounds;
using CalveLin.ActiveReports.DataContainers;
using Math = System.Math;

namespace CalveLin.ActiveReports.Therapy.BiPAPautoSVDetails
{
    internal class LeakReport : SectionReport, IComponentHeight
    {
        /// <summary>
        /// Only the public constructor sets this, and the ReportStart handler and both chart
        /// methods read it without a null check.
        /// </summary>
        private LeakReportLogic reportLogic;
        /// <summary>
        /// Null until ReportStart pulls the hosted control out of ctGraph, so neither chart method
        /// may run earlier.
        /// </summary>
        private C1Chart chart;
        private Detail detail;
        private System.ComponentModel.Container components;
        private Label lblLeak;
        private CustomControl ctGraph;
        private Label lblLargeLeak;
        private TextBox txtLargeLeakMins;
        private TextBox txtLargeLeakPct;
        private Label lblAverageLeak;
        private TextBox txtAvgLeak;
        private Shape shape1;
        private Shape shape2;

        private LeakReport()
        {
            InitializeComponent();
            // Replaces the fixed colour that InitializeComponent gives shape2 with the shared
            // palette orange, which is why it must come after InitializeComponent.
            shape2.BackColor = TemplatedTherapyDataReport.Palette.Orange;
        }

        public LeakReport(LeakReportLogic logic) : this()
        {
            reportLogic = logic;
        }

        private void LeakReport_ReportStart(object sender, System.EventArgs e)
        {
            chart = (C1Chart)ctGraph.Control;
            // Negative averages are clamped, so -1.2 is shown as 0.0, while positive values pass
            // through unchanged.
            txtAvgLeak.Value = reportLogic.AvgLeak < 0 ? 0.0 : reportLogic.AvgLeak;
            // Rounds to two decimals before formatting into the resource pattern, so 12.3456
            // becomes "12.35".
            txtLargeLeakPct.Text = string.Format(Properties.Resources.PercentOfNight, Math.Round(reportLogic.LargeLeakPercent, 2).ToString());
            txtLargeLeakMins.Value = reportLogic.LargeLeak;
            // The caption follows which leak kind the logic says is shown, so it matches the
            // series that PopulateChart labels as total or unintended leak.
            lblAverageLeak.Text = reportLogic.LeaksDisplayedInReport == LeakDisplayed.Leak ? Properties.Resources.AverageTotalLeak : Properties.Resources.AverageUnintentionalLeak;
            PopulateChart();
            FormatChart();
        }

        #region IComponentHeight Members

        public float ComponentHeight
        {
            // Reports the design height of the detail section, 1.8 as set in InitializeComponent.
            get { return this.detail.Height; }
        }

        #endregion

        private void FormatChart()
        {
            chart.AutoScaleMode = AutoScaleMode.None;
            chart.BackColor = System.Drawing.Color.White;
            chart.BorderStyle = BorderStyle.None;
            chart.Font = new System.Drawing.Font(@"Verdana", 7.0f, System.Drawing.FontStyle.Regular);

            chart.Footer.Visible = false;
            chart.Header.Visible = false;

            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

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

            // Configure chart X Axis
            chart.ChartArea.AxisX.AnnoFormat = FormatEnum.Numeric;
            chart.ChartArea.AxisX.Min = 0.0;
            chart.ChartArea.AxisX.AnnotationRotation = 0;
            // The X axis is in hours and is never shorter than 8. Longer durations round up to the
            // next whole hour, so 9.2 hours gives 10 and 6 hours gives 8.
            chart.ChartArea.AxisX.Max = reportLogic.TotalDuration.TotalHours > 8.0 ? Math.Ceiling(reportLogic.TotalDuration.TotalHours) : 8.0;
            chart.ChartArea.AxisX.AutoMajor = false;
            chart.ChartArea.AxisX.UnitMajor = 1.0;

            // Truncated hours keep one grid line per hour unless that would exceed 24 lines. Then
            // the step becomes hours/24 (integer division), plus one if it does not divide evenly.
            // For 50 hours the step is 2, and for 49 hours 49/24 = 2 and 49 % 2 = 1, so the step
            // is 3.
            int hours = (int)reportLogic.TotalDuration.TotalHours;
            if ((hours / chart.ChartArea.AxisX.UnitMajor) > 24.0)
            {
                chart.ChartArea.AxisX.UnitMajor = (hours / 24);
                if ((hours % chart.ChartArea.AxisX.UnitMajor) > 0.0)
                {
                    chart.ChartArea.AxisX.UnitMajor += 1.0;
                }
            }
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

            // Configure chart Y Axis

            // Add value labels for the middle
            for (int i = 50; i < reportLogic.MaxEventValue; i += 50)
            {
                // Labels every multiple of 50 strictly below MaxEventValue. With a maximum of 200
                // this adds 50, 100 and 150, and the top value gets the acronym instead.
                chart.ChartArea.AxisY.ValueLabels.Add(i, i.ToString());
            }

            // The axis top, equal to the Max set below, is labelled with the large-leak acronym
            // rather than a number.
            chart.ChartArea.AxisY.ValueLabels.Add(reportLogic.MaxEventValue, Properties.Resources.LargeLeakAcronym);

            // With ValueLabels annotation only the labels added above appear on the Y axis, not
            // automatic numbers.
            chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            chart.ChartArea.AxisY.AnnotationRotation = 0;
            chart.ChartArea.AxisY.AutoOrigin = false;
            chart.ChartArea.AxisY.UnitMajor = 50;
            chart.ChartArea.AxisY.AutoMax = false;
            chart.ChartArea.AxisY.Max = reportLogic.MaxEventValue;
            chart.ChartArea.AxisY.AutoMin = false;
            chart.ChartArea.AxisY.Min = 0.0;
            chart.ChartArea.AxisY.AutoMinor = false;
            chart.ChartArea.AxisY.AutoOrigin = false;
            chart.ChartArea.AxisY.Compass = CompassEnum.West;
            chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisY.GridMinor.Visible = false;
            chart.ChartArea.AxisY.Text = "";
            chart.ChartArea.AxisY.Thickness = 1;
            chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
            chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Inside;
            chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Inside;
            chart.ChartArea.AxisY.Visible = true;

            chart.ChartArea.AxisY2.Visible = false;
            chart.ChartArea.AxisY2.TickMinor = TickMarksEnum.None;
            chart.ChartArea.AxisY2.TickMajor = TickMarksEnum.None;
            chart.ChartArea.AxisY2.Max = 25.0;
            chart.ChartArea.AxisY2.Min = 0.0;
            chart.ChartArea.AxisY2.AutoMajor = false;
            chart.ChartArea.AxisY2.AutoMin = false;
            chart.ChartArea.AxisY2.AutoMax = false;
            chart.ChartArea.AxisY2.AutoMinor = false;
            chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.ValueLabels;

            chart.Legend.Compass = CompassEnum.West;
            chart.Legend.Orientation = LegendOrientationEnum.Horizontal;
            chart.Legend.Location = new System.Drawing.Point(35, -8);
            chart.Legend.Visible = true;
        }

        private void PopulateChart()
        {
            // Clearing both groups first keeps series from piling up if this runs more than once
            // on the same chart.
            chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // With no chart data the chart keeps no series, but FormatChart still sets up its
            // axes.
            if (reportLogic.ChartData != null)
            {
                foreach (LeakType leakType in reportLogic.ChartData.Keys)
                {
                    ChartDataSeries series = reportLogic.ChartData[leakType];

                    switch (leakType)
                    {
                        case LeakType.Leak:

                            // A one-point series gets a dot symbol so the lone point is drawn as a
                            // mark.
                            if (series.Length == 1)
                            {
                                series.SymbolStyle.Color = System.Drawing.Color.Green;
                                series.SymbolStyle.Shape = SymbolShapeEnum.Dot;
                                series.LineStyle.Color = System.Drawing.Color.Green;
                                series.LineStyle.Pattern = LinePatternEnum.Solid;
                            }
                            else
                            {
                                series.LineStyle.Color = System.Drawing.Color.Green;
                                series.LineStyle.Thickness = 1;
                                series.SymbolStyle.Shape = SymbolShapeEnum.None;
                                series.LineStyle.Pattern = LinePatternEnum.Solid;
                            }
                            // This label and the unintended-leak label appear in the legend,
                            // because LegendEntry is true for both.
                            series.Label = Properties.Resources.TotalLeakLabel;
                            series.LegendEntry = true;

                            break;
                        case LeakType.UnintendedLeak:
                            series.LineStyle.Color = System.Drawing.Color.Green;
                            series.LineStyle.Thickness = 1;
                            series.SymbolStyle.Shape = SymbolShapeEnum.None;
                            series.LineStyle.Pattern = LinePatternEnum.Solid;
                            series.Label = Properties.Resources.UnintendedLeakLabel;
                            series.LegendEntry = true;
                            break;
                        // Large-leak points are blue diamonds with a custom line pattern and are
                        // kept out of the legend.
                        case LeakType.LargeLeak:
                            if (series.Length == 1)
                            {
                                series.SymbolStyle.Color = System.Drawing.Color.Blue;
                                series.SymbolStyle.Shape = SymbolShapeEnum.Diamond;
                                series.LineStyle.Pattern = LinePatternEnum.Custom;
                            }
                            else
                            {
                                series.SymbolStyle.Color = System.Drawing.Color.Blue;
                                series.SymbolStyle.Shape = SymbolShapeEnum.Diamond;
                                series.LineStyle.Pattern = LinePatternEnum.Custom;
                            }
                            series.Label = Properties.Resources.LargeLeakLabel;
                            series.LegendEntry = false;
                            break;
                        // Unrecognised leak types are drawn in gray with a generic label and no
                        // LegendEntry setting.
                        default:
                            series.LineStyle.Color = System.Drawing.Color.Gray;
                            series.Label = Properties.Resources.UnknownLabel;
                            break;
                    }

                    series.Display = SeriesDisplayEnum.Show;

                    // Marks -1 as the hole value, so data points equal to -1 are treated as gaps.
                    // Every series goes into Group0, and Group1 is left empty.
                    chart.ChartGroups.Group0.ChartData.SetHole(-1.0f);
                    chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                //dispose of any items that may have handles
                ctGraph.CleanupCustomControl();
                if (components != null)
                {
                    components.Dispose();
                }    
            }
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: positions and sizes come from the report's resources, and
        /// ReportStart is wired to the handler that fills the controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeakReport));
            this.lblLeak = new Label();
            this.lblLargeLeak = new Label();
            this.txtLargeLeakMins = new TextBox();
            this.txtLargeLeakPct = new TextBox();
            this.lblAverageLeak = new Label();
            this.txtAvgLeak = new TextBox();
            this.detail = new Detail();
            this.shape2 = new Shape();
            this.shape1 = new Shape();
            this.ctGraph = new CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.lblLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLargeLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLargeLeakMins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLargeLeakPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAverageLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblLeak
            // 
            resources.ApplyResources(this.lblLeak, "lblLeak");
            this.lblLeak.Name = "lblLeak";
            // 
            // lblLargeLeak
            // 
            resources.ApplyResources(this.lblLargeLeak, "lblLargeLeak");
            this.lblLargeLeak.Name = "lblLargeLeak";
            // 
            // txtLargeLeakMins
            // 
            resources.ApplyResources(this.txtLargeLeakMins, "txtLargeLeakMins");
            this.txtLargeLeakMins.Name = "txtLargeLeakMins";
            // 
            // txtLargeLeakPct
            // 
            resources.ApplyResources(this.txtLargeLeakPct, "txtLargeLeakPct");
            this.txtLargeLeakPct.Name = "txtLargeLeakPct";
            // 
            // lblAverageLeak
            // 
            resources.ApplyResources(this.lblAverageLeak, "lblAverageLeak");
            this.lblAverageLeak.Name = "lblAverageLeak";
            // 
            // txtAvgLeak
            // 
            resources.ApplyResources(this.txtAvgLeak, "txtAvgLeak");
            this.txtAvgLeak.Name = "txtAvgLeak";
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(new ARControl[] {
            this.shape2,
            this.shape1,
            this.lblLeak,
            this.ctGraph,
            this.lblLargeLeak,
            this.txtLargeLeakMins,
            this.txtLargeLeakPct,
            this.lblAverageLeak,
            this.txtAvgLeak});
            this.detail.Height = 1.8f;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(175)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.shape2, "shape2");
            this.shape2.Name = "shape2";
            this.shape2.RoundingRadius = new Controls.CornersRadius(9.999999F, null, null, null, null);
            this.shape2.Style = ShapeType.RoundRect;
            // 
            // shape1
            // 
            this.shape1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.shape1, "shape1");
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = new Controls.CornersRadius(9.999999F, null, null, null, null);
            this.shape1.Style = ShapeType.RoundRect;
            // 
            // ctGraph
            // 
            resources.ApplyResources(this.ctGraph, "ctGraph");
            this.ctGraph.ImageType = ImageTypes.Mask | ImageTypes.Bitmap;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Type = typeof(C1Chart);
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
            ((System.ComponentModel.ISupportInitialize)(this.lblLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLargeLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLargeLeakMins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLargeLeakPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAverageLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}

/*
 * Renders one report section with a line chart of breaths per minute over the therapy duration,
 * next to text boxes for the average breath rate and the current backup rate setting. The data
 * comes from the BreathsReportLogic passed to the public constructor. The ReportStart handler
 * fills the text boxes, then calls PopulateChart and then FormatChart. That order is needed
 * because the Y-axis range is computed from the data already loaded into chart group 0.
 * ComponentHeight reports the detail section height so a containing report can lay this component
 * out.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Chart;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.ActiveReports.Common.Workarounds;
using CalveLin.ActiveReports.Therapy.Properties;
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.Base.Enums;
using Label = GrapeCity.ActiveReports.SectionReportModel.Label;
using TextBox = GrapeCity.ActiveReports.SectionReportModel.TextBox;

namespace CalveLin.ActiveReports.Therapy.BiPAPautoSVDetails
{
    /// <summary>
    /// BreathsReport.
    /// </summary>
    internal class BreathsReport : SectionReport, IComponentHeight
    {
        /// <summary>
        /// Set only by the public constructor; ReportStart dereferences it without a null check, so
        /// the report must be built through that constructor.
        /// </summary>
        private BreathsReportLogic reportLogic;
        /// <summary>
        /// Null until ReportStart takes it from the hosted control; PopulateChart and FormatChart
        /// rely on it being assigned first.
        /// </summary>
        private C1Chart chart;

        /// <summary>
        /// Initializes a new instance of the BreathsReport class.
        /// </summary>
        private BreathsReport()
        {
            // Must run first because it creates shape2 and the other controls used below.
            InitializeComponent();
            // Replaces the background colour set by the designer code with the shared palette
            // colour, since InitializeComponent has already run.
            shape2.BackColor = TemplatedTherapyDataReport.Palette.Aqua;
        }

        /// <summary>
        /// Initializes a new instance of the BreathsReport class.
        /// </summary>
        /// <param name="logic">The logic.</param>
        public BreathsReport(BreathsReportLogic logic)
            : this()
        {
            // The private constructor has already built the controls, so this only attaches the
            // data source.
            this.reportLogic = logic;
        }

        #region IComponentHeight Members

        /// <summary>
        /// Gets height of this component.
        /// </summary>
        /// <value>
        /// The height of the component.
        /// </value>
        public float ComponentHeight { get { return detail.Height; } }

        #endregion

        /// <summary>
        /// Handles the ReportStart event of the BreathsReport control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BreathsReport_ReportStart(object sender, EventArgs e)
        {
            // ctGraph is declared with Type C1Chart in InitializeComponent, which is why its
            // hosted control can be cast directly.
            chart = (C1Chart)ctGraph.Control;

            txtAvgBreaths.Value = reportLogic.AvgBreathsPerMinute;

            // The setting is an int compared against the enum values cast to int; any other value
            // is shown as a number with the BPM resource appended, for example 12 becomes "12"
            // followed by that suffix.
            switch (reportLogic.CurrentBackUpRateSetting)
            {
                case (int)BackupRateType.Off:
                    txtCurrentBackUpRate.Value = Resources.BackupRateSetting_Off;
                    break;
                case (int)BackupRateType.Auto:
                    txtCurrentBackUpRate.Value = Resources.BackupRateSetting_Auto;
                    break;
                default:
                    txtCurrentBackUpRate.Value = reportLogic.CurrentBackUpRateSetting + Resources.BPM;
                    break;
            }

            // Populating before formatting matters: FormatChart reads Group0.ChartData.MaxY to
            // size the Y axis, which would not reflect the data if the series were added later.
            PopulateChart();
            FormatChart();
        }

        /// <summary>
        /// Formats the chart.
        /// </summary>
        private void FormatChart()
        {
            chart.AutoScaleMode = AutoScaleMode.None;

            chart.BackColor = Color.White;
            chart.BorderStyle = BorderStyle.None;
            chart.Font = new Font("Verdana", 7, FontStyle.Regular);

            chart.Footer.Visible = false;
            chart.Header.Visible = false;

            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            //Configure Group0 for Pressure Data
            chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group0.Name = "PressureData";
            chart.ChartGroups.Group0.ShowOutline = false;
            chart.ChartGroups.Group0.Stacked = false;
            chart.ChartGroups.Group0.Use3D = false;
            chart.ChartGroups.Group0.Visible = true;

            //Add Group1 for the secondary axis info
            chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            // Group1 is configured and visible, but PopulateChart only clears its series and adds
            // none.
            chart.ChartGroups.Group1.Name = "NotUsed";
            chart.ChartGroups.Group1.ShowOutline = false;
            chart.ChartGroups.Group1.Stacked = false;
            chart.ChartGroups.Group1.Use3D = false;
            chart.ChartGroups.Group1.Visible = true;

            #region X Axis

            chart.ChartArea.AxisX.AnnoFormat = FormatEnum.Decimal1;
            chart.ChartArea.AxisX.Min = 0;
            chart.ChartArea.AxisX.AnnotationRotation = 0;
            // The X axis is in hours and is at least 8 wide; longer durations round up, so 10.3
            // hours gives a maximum of 11 and 5 hours gives 8.
            chart.ChartArea.AxisX.Max = reportLogic.TotalDuration.TotalHours > 8 ? Math.Ceiling(reportLogic.TotalDuration.TotalHours) : 8;
            chart.ChartArea.AxisX.AutoMajor = false;
            chart.ChartArea.AxisX.UnitMajor = 1;
            // Truncated to whole hours for the grid spacing below, so 10.9 hours counts as 10.
            var totalHours = (int)reportLogic.TotalDuration.TotalHours;

            // When there would be more than 24 hourly gridlines, the step widens by integer
            // division and rounds up on a remainder; for 49 hours, 49 / 24 = 2 and 49 % 2 = 1, so
            // the step becomes 3 hours.
            if ((totalHours / chart.ChartArea.AxisX.UnitMajor) > 24)
            {
                chart.ChartArea.AxisX.UnitMajor = totalHours / 24;

                if ((totalHours % chart.ChartArea.AxisX.UnitMajor) > 0)
                {
                    chart.ChartArea.AxisX.UnitMajor = chart.ChartArea.AxisX.UnitMajor + 1;
                }
            }

            chart.ChartArea.AxisX.AutoMax = false;
            chart.ChartArea.AxisX.AutoMin = false;
            chart.ChartArea.AxisX.AutoMinor = false;
            chart.ChartArea.AxisX.AutoOrigin = false;
            chart.ChartArea.AxisX.Compass = CompassEnum.East;
            chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisX.GridMajor.Visible = true;
            chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            chart.ChartArea.AxisX.GridMinor.Visible = false;
            chart.ChartArea.AxisX.Thickness = 1;
            chart.ChartArea.AxisX.Visible = true;

            #endregion X Axis

            #region Y Axis

            // The Y maximum is the truncated data maximum plus 2, but never below 25; MaxY 30.7
            // gives 32, and MaxY 10 gives 12, which is raised to 25.
            var maxYValue = (int)chart.ChartGroups.Group0.ChartData.MaxY + 2 < 25 ? 25 : (int)chart.ChartGroups.Group0.ChartData.MaxY + 2;
            chart.ChartArea.AxisY.AutoMajor = false;
            chart.ChartArea.AxisY.UnitMajor = 10;

            // The default step of 10 is kept up to a maximum of 50; above that the step is max / 5
            // in integer math, rounded up on a remainder, so a maximum of 62 gives 62 / 5 = 12
            // with remainder 2, and the step becomes 13.
            if ((maxYValue / chart.ChartArea.AxisY.UnitMajor) > 5)
            {
                chart.ChartArea.AxisY.UnitMajor = maxYValue / 5;

                if ((maxYValue % chart.ChartArea.AxisY.UnitMajor) > 0)
                {
                    chart.ChartArea.AxisY.UnitMajor = chart.ChartArea.AxisY.UnitMajor + 1;
                }
            }
            chart.ChartArea.AxisY.AnnoFormat = FormatEnum.Decimal1;
            chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.Values;
            chart.ChartArea.AxisY.AnnotationRotation = 0;
            chart.ChartArea.AxisY.AutoOrigin = false;
            // Minor ticks fall halfway between major ones, so a step of 13 gives minor ticks every
            // 6.5.
            chart.ChartArea.AxisY.UnitMinor = chart.ChartArea.AxisY.UnitMajor / 2;
            chart.ChartArea.AxisY.AutoMax = false;
            chart.ChartArea.AxisY.Max = maxYValue;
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

            // With advanced data, numeric annotations are replaced by value labels that are
            // right-aligned and padded to a fixed width.
            if (reportLogic.HasBiPapAutoSVAdvancedData)
            {
                chart.ChartArea.AxisY.Alignment = StringAlignment.Far;
                chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
                chart.ChartArea.AxisY.AnnotationRotation = 0;

                // The loop steps by the major unit, which the code above keeps at 10 or more, so
                // labels land on 0, 10, 20 and so on up to the axis maximum.
                for (var lbl = 0; lbl <= chart.ChartArea.AxisY.Max; lbl += (int)chart.ChartArea.AxisY.UnitMajor)
                {
                    // Three leading spaces followed by keeping only the last four characters gives
                    // each label four characters: 5 becomes "   5" and 120 becomes " 120".
                    var labelStr = String.Format("   {0}", lbl);
                    chart.ChartArea.AxisY.ValueLabels.Add(lbl, labelStr.Substring(labelStr.Length - 4));
                }
            }

            #endregion Y Axis

            #region Secondary Y Axis

            // The secondary axis is hidden and fixed at 0 to 25, so it never auto-scales to the
            // data.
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

            #endregion Secondary Y Axis

            // The legend is made visible here, but PopulateChart sets LegendEntry to false on
            // every series it adds.
            chart.Legend.Compass = CompassEnum.West;
            chart.Legend.Orientation = LegendOrientationEnum.Layout2Col;
            chart.Legend.Location = new Point(35, -8);
            chart.Legend.Visible = true;
        }

        /// <summary>
        /// Populate the chart with the breaths data.
        /// </summary>
        private void PopulateChart()
        {
            // Both groups are cleared first so that running ReportStart again does not stack
            // duplicate series.
            chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // When ChartData is null, no series are added and the chart is formatted with empty
            // data.
            if (reportLogic.ChartData != null)
            {
                foreach (var type in reportLogic.ChartData.Keys)
                {
                    var series = reportLogic.ChartData[type];

                    switch (type)
                    {
                        case BreathsType.BreathPerMinute:
                            // A series with a single point has no line segment to draw, so that
                            // point is shown as a dot symbol instead.
                            if (series.Length == 1)
                            {
                                series.SymbolStyle.Color = Color.DarkRed;
                                series.SymbolStyle.Shape = SymbolShapeEnum.Dot;
                                series.LineStyle.Color = Color.Blue;
                            }
                            else
                            {
                                series.LineStyle.Color = Color.DarkRed;
                                series.LineStyle.Thickness = 1;
                                series.SymbolStyle.Shape = SymbolShapeEnum.None;
                            }

                            series.Label = "BreathsPErMinute";
                            break;

                        default:
                            series.LineStyle.Color = Color.Gray;
                            series.Label = "UnKnown";
                            break;
                    }

                    // These settings apply to every series, whichever case of the switch above was
                    // taken.
                    series.LineStyle.Pattern = LinePatternEnum.Solid;
                    series.LegendEntry = false;
                    series.Display = SeriesDisplayEnum.Show;

                    // Marks -1 as the hole value for group 0, so data points equal to -1 are
                    // treated as gaps rather than plotted as values.
                    chart.ChartGroups.Group0.ChartData.SetHole(-1F);

                    // Every series, including ones of an unrecognised type, goes into Group0, the
                    // group whose MaxY drives the Y-axis range.
                    chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                }
            }
        }

        #region ActiveReports Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">If true, than dispose.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The hosted chart control is released through the shared workaround helper before
                // the component container and the base report are disposed.
                ActiveReports3Workarounds.CleanupCustomControl(ctGraph);

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// This method will initialize the label and design components for this page.
        /// </summary>
        /// <remarks>NOTE: The following procedure is required by the ActiveReports
        /// Designer  It can be modified using the ActiveReports Designer.  
        /// Modifications using the code editor are likely to be lost when
        /// the  Designer regenerates the code.</remarks>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(BreathsReport));
            lblAvgBreaths = new Label();
            txtAvgBreaths = new TextBox();
            lblCurrentBackUp = new Label();
            txtCurrentBackUpRate = new TextBox();
            lblBreathsPerMinute = new Label();
            detail = new Detail();
            shape2 = new Shape();
            shape1 = new Shape();
            ctGraph = new CustomControl();
            ((ISupportInitialize)(lblAvgBreaths)).BeginInit();
            ((ISupportInitialize)(txtAvgBreaths)).BeginInit();
            ((ISupportInitialize)(lblCurrentBackUp)).BeginInit();
            ((ISupportInitialize)(txtCurrentBackUpRate)).BeginInit();
            ((ISupportInitialize)(lblBreathsPerMinute)).BeginInit();
            ((ISupportInitialize)(ctGraph)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            // 
            // lblAvgBreaths
            // 
            lblAvgBreaths.Border.BottomColor = Color.Black;
            lblAvgBreaths.Border.BottomStyle = BorderLineStyle.None;
            lblAvgBreaths.Border.LeftColor = Color.Black;
            lblAvgBreaths.Border.LeftStyle = BorderLineStyle.None;
            lblAvgBreaths.Border.RightColor = Color.Black;
            lblAvgBreaths.Border.RightStyle = BorderLineStyle.None;
            lblAvgBreaths.Border.TopColor = Color.Black;
            lblAvgBreaths.Border.TopStyle = BorderLineStyle.None;
            resources.ApplyResources(lblAvgBreaths, "lblAvgBreaths");
            lblAvgBreaths.Height = 0.31F;
            lblAvgBreaths.HyperLink = null;
            lblAvgBreaths.Left = 6.021F;
            lblAvgBreaths.Name = "lblAvgBreaths";
            lblAvgBreaths.Top = 0.3F;
            lblAvgBreaths.Width = 1.4F;
            // 
            // txtAvgBreaths
            // 
            txtAvgBreaths.Border.BottomColor = Color.Black;
            txtAvgBreaths.Border.BottomStyle = BorderLineStyle.None;
            txtAvgBreaths.Border.LeftColor = Color.Black;
            txtAvgBreaths.Border.LeftStyle = BorderLineStyle.None;
            txtAvgBreaths.Border.RightColor = Color.Black;
            txtAvgBreaths.Border.RightStyle = BorderLineStyle.None;
            txtAvgBreaths.Border.TopColor = Color.Black;
            txtAvgBreaths.Border.TopStyle = BorderLineStyle.None;
            resources.ApplyResources(txtAvgBreaths, "txtAvgBreaths");
            txtAvgBreaths.DistinctField = null;
            txtAvgBreaths.Height = 0.15F;
            txtAvgBreaths.Left = 6.021F;
            txtAvgBreaths.Name = "txtAvgBreaths";
            txtAvgBreaths.SummaryGroup = null;
            txtAvgBreaths.Text = null;
            txtAvgBreaths.Top = 0.63F;
            txtAvgBreaths.Width = 1.4F;
            // 
            // lblCurrentBackUp
            // 
            lblCurrentBackUp.Border.BottomColor = Color.Black;
            lblCurrentBackUp.Border.BottomStyle = BorderLineStyle.None;
            lblCurrentBackUp.Border.LeftColor = Color.Black;
            lblCurrentBackUp.Border.LeftStyle = BorderLineStyle.None;
            lblCurrentBackUp.Border.RightColor = Color.Black;
            lblCurrentBackUp.Border.RightStyle = BorderLineStyle.None;
            lblCurrentBackUp.Border.TopColor = Color.Black;
            lblCurrentBackUp.Border.TopStyle = BorderLineStyle.None;
            resources.ApplyResources(lblCurrentBackUp, "lblCurrentBackUp");
            lblCurrentBackUp.Height = 0.31F;
            lblCurrentBackUp.HyperLink = null;
            lblCurrentBackUp.Left = 6.021F;
            lblCurrentBackUp.Name = "lblCurrentBackUp";
            lblCurrentBackUp.Top = 0.8F;
            lblCurrentBackUp.Width = 1.4F;
            // 
            // txtCurrentBackUpRate
            // 
            txtCurrentBackUpRate.Border.BottomColor = Color.Black;
            txtCurrentBackUpRate.Border.BottomStyle = BorderLineStyle.None;
            txtCurrentBackUpRate.Border.LeftColor = Color.Black;
            txtCurrentBackUpRate.Border.LeftStyle = BorderLineStyle.None;
            txtCurrentBackUpRate.Border.RightColor = Color.Black;
            txtCurrentBackUpRate.Border.RightStyle = BorderLineStyle.None;
            txtCurrentBackUpRate.Border.TopColor = Color.Black;
            txtCurrentBackUpRate.Border.TopStyle = BorderLineStyle.None;
            resources.ApplyResources(txtCurrentBackUpRate, "txtCurrentBackUpRate");
            txtCurrentBackUpRate.DistinctField = null;
            txtCurrentBackUpRate.Height = 0.15F;
            txtCurrentBackUpRate.Left = 6.021F;
            txtCurrentBackUpRate.Name = "txtCurrentBackUpRate";
            txtCurrentBackUpRate.SummaryGroup = null;
            txtCurrentBackUpRate.Text = null;
            txtCurrentBackUpRate.Top = 1.13F;
            txtCurrentBackUpRate.Width = 1.4F;
            // 
            // lblBreathsPerMinute
            // 
            lblBreathsPerMinute.Border.BottomColor = Color.Black;
            lblBreathsPerMinute.Border.BottomStyle = BorderLineStyle.None;
            lblBreathsPerMinute.Border.LeftColor = Color.Black;
            lblBreathsPerMinute.Border.LeftStyle = BorderLineStyle.None;
            lblBreathsPerMinute.Border.RightColor = Color.Black;
            lblBreathsPerMinute.Border.RightStyle = BorderLineStyle.None;
            lblBreathsPerMinute.Border.TopColor = Color.Black;
            lblBreathsPerMinute.Border.TopStyle = BorderLineStyle.None;
            resources.ApplyResources(lblBreathsPerMinute, "lblBreathsPerMinute");
            lblBreathsPerMinute.Height = 0.17F;
            lblBreathsPerMinute.HyperLink = null;
            lblBreathsPerMinute.Left = 0.07F;
            lblBreathsPerMinute.Name = "lblBreathsPerMinute";
            lblBreathsPerMinute.Top = 0.02F;
            lblBreathsPerMinute.Width = 5.88F;
            // 
            // detail
            // 
            detail.CanShrink = true;
            detail.ColumnSpacing = 0F;
            detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            shape2,
            shape1,
            ctGraph,
            lblAvgBreaths,
            txtAvgBreaths,
            lblCurrentBackUp,
            txtCurrentBackUpRate,
            lblBreathsPerMinute});
            detail.Height = 1.8F;
            detail.KeepTogether = true;
            detail.Name = "detail";
            // 
            // shape2
            // 
            shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(187)))), ((int)(((byte)(183)))));
            shape2.Border.BottomColor = Color.Black;
            shape2.Border.BottomStyle = BorderLineStyle.None;
            shape2.Border.LeftColor = Color.Black;
            shape2.Border.LeftStyle = BorderLineStyle.None;
            shape2.Border.RightColor = Color.Black;
            shape2.Border.RightStyle = BorderLineStyle.None;
            shape2.Border.TopColor = Color.Black;
            shape2.Border.TopStyle = BorderLineStyle.None;
            shape2.Height = 1.78F;
            shape2.Left = 0.01F;
            shape2.Name = "shape2";
            shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F);
            shape2.Style = ShapeType.RoundRect;
            shape2.Top = 0.01F;
            shape2.Width = 7.48F;
            // 
            // shape1
            // 
            shape1.BackColor = System.Drawing.Color.White;
            shape1.Border.BottomColor = Color.Black;
            shape1.Border.BottomStyle = BorderLineStyle.None;
            shape1.Border.LeftColor = Color.Black;
            shape1.Border.LeftStyle = BorderLineStyle.None;
            shape1.Border.RightColor = Color.Black;
            shape1.Border.RightStyle = BorderLineStyle.None;
            shape1.Border.TopColor = Color.Black;
            shape1.Border.TopStyle = BorderLineStyle.None;
            shape1.Height = 1.53F;
            shape1.Left = 6F;
            shape1.Name = "shape1";
            shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F);
            shape1.Style = ShapeType.RoundRect;
            shape1.Top = 0.19F;
            shape1.Width = 1.43F;
            // 
            // ctGraph
            // 
            ctGraph.Border.BottomColor = Color.Black;
            ctGraph.Border.BottomStyle = BorderLineStyle.None;
            ctGraph.Border.LeftColor = Color.Black;
            ctGraph.Border.LeftStyle = BorderLineStyle.None;
            ctGraph.Border.RightColor = Color.Black;
            ctGraph.Border.RightStyle = BorderLineStyle.None;
            ctGraph.Border.TopColor = Color.Black;
            ctGraph.Border.TopStyle = BorderLineStyle.None;
            ctGraph.Height = 1.53F;
            ctGraph.ImageType = ImageTypes.Png;
            ctGraph.Left = 0.07F;
            ctGraph.Name = "ctGraph";
            ctGraph.Top = 0.19F;
            ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            ctGraph.Width = 5.88F;
            // 
            // BreathsReport
            // 
            MasterReport = false;
            PageSettings.PaperHeight = 11F;
            PageSettings.PaperWidth = 8.5F;
            PrintWidth = 7.5F;
            Sections.Add(detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            ReportStart += new EventHandler(this.BreathsReport_ReportStart);
            ((ISupportInitialize)(lblAvgBreaths)).EndInit();
            ((ISupportInitialize)(txtAvgBreaths)).EndInit();
            ((ISupportInitialize)(lblCurrentBackUp)).EndInit();
            ((ISupportInitialize)(txtCurrentBackUpRate)).EndInit();
            ((ISupportInitialize)(lblBreathsPerMinute)).EndInit();
            ((ISupportInitialize)(ctGraph)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
        }

        private Detail detail;
        private Container components;
        /// <summary>
        /// Hosts the C1Chart instance; the chart is rendered into the report as a PNG image.
        /// </summary>
        private CustomControl ctGraph;
        /// <summary>
        /// The label controls get their text from the resource file in InitializeComponent, while
        /// the two text boxes are filled in ReportStart.
        /// </summary>
        private Label lblAvgBreaths;
        private TextBox txtAvgBreaths;
        private Label lblCurrentBackUp;
        private TextBox txtCurrentBackUpRate;
        private Label lblBreathsPerMinute;
        private Shape shape1;
        private Shape shape2;

        #endregion
    }
}

/*
 * Builds one report block with a line chart of index series on the left and three averages on the
 * right, all taken from a supplied logic object. The public constructor stores that object and
 * chains to the private one, which builds the layout. ShowXLabels grows the shapes, graph and
 * section when turned on, and its flag is read again while the chart is formatted. On ReportStart
 * the hosted chart is fetched, filled by PopulateChart, then configured by FormatChart, and the
 * average text boxes are set. ComponentHeight reports the section height after any such growth.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Chart;
using GrapeCity.ActiveReports.SectionReportModel;
using Label = GrapeCity.ActiveReports.SectionReportModel.Label;
using TextBox = GrapeCity.ActiveReports.SectionReportModel.TextBox;

using CalveLin.ActiveReports.Common.Workarounds;
using CalveLin.ActiveReports.Therapy.Properties;

namespace CalveLin.ActiveReports.Therapy.Trend
{
    /// <summary>
    /// Summary description for HypopneaRERAIndexReport.
    /// </summary>
    internal class HypopneaRERAIndexReport : GrapeCity.ActiveReports.SectionReport, IComponentHeight, IGraphComponent
    {
        #region Fields

        /// <summary>
        /// Supplies the chart series, the selection start and end dates, and the three averages; it
        /// is read only during ReportStart.
        /// </summary>
        private HypopneaRERAIndexReportLogic reportLogic;
        /// <summary>
        /// FormatChart reads this during ReportStart, so it must be set before the report runs to
        /// change the X axis.
        /// </summary>
        private bool showXTickLabels;

        /// <summary>
        /// Assigned from ctGraph.Control at report start; PopulateChart and FormatChart both depend
        /// on that assignment having happened.
        /// </summary>
        private C1Chart chart;
        private Detail detail;
        private System.ComponentModel.Container components;
        private Label labelHypopneaIndex;
        private TextBox textAverageHypopneaIndex;
        private Label labelTitle;
        private CustomControl ctGraph;
        private Label lblRERAIndex;
        private TextBox textAverageRERAIndex;
        private TextBox textAverageAHI;
        private Shape shape1;
        private Shape shape2;
        private Shape shapeAHI;
        
        #endregion

        public Label labelAverageAHI;


        private HypopneaRERAIndexReport()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Runs after InitializeComponent, so it replaces the designer's background colour with
            // the shared palette colour.
            shape2.BackColor = TemplatedTherapyDataReport.Palette.Blue;
        }

        public HypopneaRERAIndexReport(HypopneaRERAIndexReportLogic logic)
            : this()
        {
            reportLogic = logic;
        }

        public bool ShowXLabels
        {
            get { return showXTickLabels; }
            set
            {
                showXTickLabels = value;
                // Only true grows the layout; setting false later does not shrink it back.
                if (showXTickLabels)
                {
                    this.shape1.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape1.Height);
                    this.shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape2.Height);
                    // Scales the background's corner radius to three quarters as it grows taller.
                    this.shape2.RoundingRadius *= 0.75f;

                    this.ctGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.ctGraph.Height);
                    this.detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.detail.Height);
                }
            }
        }

        public float ComponentHeight
        {
            // Because this is the detail height, it includes the growth added by ShowXLabels.
            get { return this.detail.Height; }
        }

        private void HypopneaRERAIndexReport_ReportStart(object sender, System.EventArgs e)
        {
            this.chart = (C1.Win.C1Chart.C1Chart)this.ctGraph.Control;

            // PopulateChart must come first, because FormatChart sizes the Y axis from the loaded
            // data's MaxY.
            this.PopulateChart();
            this.FormatChart();
            this.textAverageHypopneaIndex.Value = reportLogic.AverageHypopneaIndex;
            this.textAverageRERAIndex.Value = reportLogic.AverageRERAIndex;
            this.textAverageAHI.Value = reportLogic.AverageApneaHypopneaIndex;
        }

        private void FormatChart()
        {
            chart.AutoScaleMode = AutoScaleMode.None;
            chart.BackColor = Color.White;
            chart.BorderStyle = BorderStyle.None;
            chart.Font = new Font("Verdana", 7, FontStyle.Regular);
            chart.UseAntiAliasedText = true;
            chart.UseAntiAliasedGraphics = false;
            chart.Footer.Visible = false;
            chart.Header.Visible = false;
            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            chart.ChartArea.Inverted = false;

            chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group0.Name = "HypopneaRERAIndexData";
            chart.ChartGroups.Group0.ShowOutline = false;
            chart.ChartGroups.Group0.Stacked = false;
            chart.ChartGroups.Group0.Use3D = false;
            chart.ChartGroups.Group0.Visible = true;
            // Group1 stays hidden and empty; PopulateChart adds every series to Group0.
            chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group1.Name = "NotUsed";
            chart.ChartGroups.Group1.ShowOutline = false;
            chart.ChartGroups.Group1.Stacked = false;
            chart.ChartGroups.Group1.Use3D = false;
            chart.ChartGroups.Group1.Visible = false;

            int daysOfTherapy;
            // Inclusive day count from OLE Automation dates, with any fraction dropped by the int
            // cast: a start and end on the same midnight gives 1, and the 1st to the 10th gives
            // 10.
            daysOfTherapy = (int)(this.reportLogic.SelectionEndDate.ToOADate() - this.reportLogic.SelectionStartDate.ToOADate() + 1);

            chart.ChartArea.AxisX.AutoMajor = false;
            chart.ChartArea.AxisX.UnitMajor = 1;
            // Above 15 days the major step widens: 50 days gives 50/15 = 3 by integer division,
            // and 50 % 3 = 2 raises it to 4; 40 days gives 2 with no remainder.
            if (daysOfTherapy / chart.ChartArea.AxisX.UnitMajor > 15)
            {
                chart.ChartArea.AxisX.UnitMajor = (double)(daysOfTherapy / 15);
                if (daysOfTherapy % chart.ChartArea.AxisX.UnitMajor > 0)
                {
                    chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }
            chart.ChartArea.AxisX.AutoMax = false;
            // Extends the X range 18 hours past the end date and, below, 18 hours before the start
            // date, with the origin at that padded start.
            chart.ChartArea.AxisX.Max = reportLogic.SelectionEndDate.AddHours(18).ToOADate();
            chart.ChartArea.AxisX.AutoMin = false;
            chart.ChartArea.AxisX.Min = reportLogic.SelectionStartDate.AddHours(-18).ToOADate();
            chart.ChartArea.AxisX.AutoMinor = false;
            chart.ChartArea.AxisX.UnitMinor = chart.ChartArea.AxisX.UnitMajor / 2;
            chart.ChartArea.AxisX.AutoOrigin = false;
            chart.ChartArea.AxisX.Origin = chart.ChartArea.AxisX.Min;
            chart.ChartArea.AxisX.Compass = CompassEnum.South;
            chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisX.GridMajor.Visible = true;
            chart.ChartArea.AxisX.GridMinor.Visible = false;
            chart.ChartArea.AxisX.Text = string.Empty;
            chart.ChartArea.AxisX.Thickness = 1;
            chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.None;
            chart.ChartArea.AxisX.TickMajor = TickMarksEnum.Inside;
            chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            chart.ChartArea.AxisX.Visible = true;
            // Date tick labels, rotated -60 degrees, appear only when ShowXLabels was set;
            // otherwise the X axis shows ticks and gridlines without labels.
            if (showXTickLabels)
            {
                chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextToAxis;
                chart.ChartArea.AxisX.Alignment = StringAlignment.Far;
                chart.ChartArea.AxisX.AnnoFormat = FormatEnum.GeneralDate;
                chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
                chart.ChartArea.AxisX.AnnotationRotation = -60;
            }

            // Truncates the data maximum to an int, adds 2 and applies a floor of 5: MaxY 1.7
            // gives 3, which is raised to 5, and MaxY 21.4 gives 23.
            int mostCpapUsageHour = (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 2 < 5 ? 5 : (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 2;
            chart.ChartArea.AxisY.AutoMajor = false;
            chart.ChartArea.AxisY.UnitMajor = 2;
            // Keeps a step of 2 unless that gives more than 5 steps: for 23, 23/2 = 11.5, so the
            // step becomes 23/5 = 4, and the remainder 3 raises it to 5.
            if (mostCpapUsageHour / chart.ChartArea.AxisY.UnitMajor > 5)
            {
                chart.ChartArea.AxisY.UnitMajor = (double)(mostCpapUsageHour / 5);
                if (mostCpapUsageHour % chart.ChartArea.AxisY.UnitMajor > 0)
                {
                    chart.ChartArea.AxisY.UnitMajor += 1;
                }
            }
            chart.ChartArea.AxisY.AutoMax = false;
            chart.ChartArea.AxisY.Max = mostCpapUsageHour;
            chart.ChartArea.AxisY.AutoMin = false;
            chart.ChartArea.AxisY.Min = 0;
            chart.ChartArea.AxisY.AutoMinor = false;
            chart.ChartArea.AxisY.UnitMinor = chart.ChartArea.AxisY.UnitMajor / 2;
            chart.ChartArea.AxisY.AutoOrigin = false;
            chart.ChartArea.AxisY.Origin = chart.ChartArea.AxisY.Min;
            chart.ChartArea.AxisY.Compass = CompassEnum.West;
            chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisY.GridMajor.Visible = true;
            chart.ChartArea.AxisY.GridMinor.Visible = false;
            chart.ChartArea.AxisY.Text = string.Empty;
            chart.ChartArea.AxisY.Thickness = 1;
            chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
            chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Inside;
            chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Inside;
            chart.ChartArea.AxisY.Visible = true;

            chart.ChartArea.AxisY.Alignment = StringAlignment.Far;
            chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            chart.ChartArea.AxisY.AnnotationRotation = 0;
            chart.ChartArea.AxisY.Font = new Font("Courier New", 7, FontStyle.Regular);
            // Places a text label at each major step from 0 to Max, which for a Max of 23 and a
            // step of 5 means 0, 5, 10, 15 and 20.
            for (int i = 0; i <= chart.ChartArea.AxisY.Max; i = i + (int)chart.ChartArea.AxisY.UnitMajor)
            {
                // Left-pads with spaces and keeps the last four characters, so 5 becomes "   5"
                // and 14 becomes "  14", and the labels line up in the monospaced font.
                string label = string.Format("   {0}", i);
                chart.ChartArea.AxisY.ValueLabels.Add(i, label.Substring(label.Length - 4));
            }

            // Puts the legend above the plot, listing each series added with LegendEntry set.
            chart.Legend.Compass = CompassEnum.North;
            chart.Legend.Style.HorizontalAlignment = AlignHorzEnum.Justify;
            chart.Legend.Visible = true;
        }

        private void PopulateChart()
        {
            // Empties both groups before loading, so only the series from the logic object are
            // plotted.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
            // Sets -1 as the chart's hole value, so data points equal to -1 are treated as gaps
            // rather than plotted.
            this.chart.ChartGroups.Group0.ChartData.Hole = -1;
            this.chart.ChartGroups.Group1.ChartData.Hole = -1;

            // A null ChartData leaves the chart without series, while ReportStart still fills in
            // the averages.
            if (this.reportLogic.ChartData != null)
            {
                // The series objects come from the logic object and are changed in place, so their
                // new labels and styles stay on that object's series.
                foreach (C1.Win.C1Chart.ChartDataSeries cd in reportLogic.ChartData.Values)
                {
                    // Only these two exact labels are renamed from resources and given a fixed
                    // colour; any other series keeps its label and colour but still gets the
                    // common style below.
                    switch (cd.Label)
                    {
                        case "Hypopnea Index":
                            cd.Label = Resources.HYRE_HypopneaTag;
                            cd.LineStyle.Color = System.Drawing.Color.DarkBlue;
                            break;
                        case "RERA Index":
                            cd.Label = Resources.HYRE_RERATag;
                            cd.LineStyle.Color = System.Drawing.Color.Brown;
                            break;
                        default:
                            break;
                    }

                    // Every series is drawn as a one-pixel line without point symbols and is
                    // listed in the legend.
                    cd.LineStyle.Thickness = 1;
                    cd.LegendEntry = true;
                    cd.SymbolStyle.Shape = SymbolShapeEnum.None;
                    chart.ChartGroups.Group0.ChartData.SeriesList.Add(cd);
                }
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the hosted chart control through the shared helper before the designer
                // components are disposed.
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Lays out the rounded background, the white right-hand panel holding the three averages,
        /// and the chart to its left, and hooks ReportStart.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HypopneaRERAIndexReport));
            this.labelHypopneaIndex = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAverageHypopneaIndex = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblRERAIndex = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAverageRERAIndex = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelAverageAHI = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAverageAHI = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shapeAHI = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.labelHypopneaIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageHypopneaIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRERAIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageRERAIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // labelHypopneaIndex
            // 
            this.labelHypopneaIndex.Border.BottomColor = System.Drawing.Color.Black;
            this.labelHypopneaIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelHypopneaIndex.Border.LeftColor = System.Drawing.Color.Black;
            this.labelHypopneaIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelHypopneaIndex.Border.RightColor = System.Drawing.Color.Black;
            this.labelHypopneaIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelHypopneaIndex.Border.TopColor = System.Drawing.Color.Black;
            this.labelHypopneaIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.labelHypopneaIndex, "labelHypopneaIndex");
            this.labelHypopneaIndex.Height = 0.31F;
            this.labelHypopneaIndex.HyperLink = null;
            this.labelHypopneaIndex.Left = 6.021F;
            this.labelHypopneaIndex.Name = "labelHypopneaIndex";
            this.labelHypopneaIndex.Top = 0.23F;
            this.labelHypopneaIndex.Width = 1.4F;
            // 
            // textAverageHypopneaIndex
            // 
            this.textAverageHypopneaIndex.Border.BottomColor = System.Drawing.Color.Black;
            this.textAverageHypopneaIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageHypopneaIndex.Border.LeftColor = System.Drawing.Color.Black;
            this.textAverageHypopneaIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageHypopneaIndex.Border.RightColor = System.Drawing.Color.Black;
            this.textAverageHypopneaIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageHypopneaIndex.Border.TopColor = System.Drawing.Color.Black;
            this.textAverageHypopneaIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.textAverageHypopneaIndex, "textAverageHypopneaIndex");
            this.textAverageHypopneaIndex.DistinctField = null;
            this.textAverageHypopneaIndex.Height = 0.15F;
            this.textAverageHypopneaIndex.Left = 6.021F;
            this.textAverageHypopneaIndex.Name = "textAverageHypopneaIndex";
            this.textAverageHypopneaIndex.SummaryGroup = null;
            this.textAverageHypopneaIndex.Text = null;
            this.textAverageHypopneaIndex.Top = 0.56F;
            this.textAverageHypopneaIndex.Width = 1.4F;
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
            // lblRERAIndex
            // 
            this.lblRERAIndex.Border.BottomColor = System.Drawing.Color.Black;
            this.lblRERAIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblRERAIndex.Border.LeftColor = System.Drawing.Color.Black;
            this.lblRERAIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblRERAIndex.Border.RightColor = System.Drawing.Color.Black;
            this.lblRERAIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblRERAIndex.Border.TopColor = System.Drawing.Color.Black;
            this.lblRERAIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.lblRERAIndex, "lblRERAIndex");
            this.lblRERAIndex.Height = 0.31F;
            this.lblRERAIndex.HyperLink = null;
            this.lblRERAIndex.Left = 6.021F;
            this.lblRERAIndex.Name = "lblRERAIndex";
            this.lblRERAIndex.Top = 0.74F;
            this.lblRERAIndex.Width = 1.4F;
            // 
            // textAverageRERAIndex
            // 
            this.textAverageRERAIndex.Border.BottomColor = System.Drawing.Color.Black;
            this.textAverageRERAIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageRERAIndex.Border.LeftColor = System.Drawing.Color.Black;
            this.textAverageRERAIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageRERAIndex.Border.RightColor = System.Drawing.Color.Black;
            this.textAverageRERAIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageRERAIndex.Border.TopColor = System.Drawing.Color.Black;
            this.textAverageRERAIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.textAverageRERAIndex, "textAverageRERAIndex");
            this.textAverageRERAIndex.DistinctField = null;
            this.textAverageRERAIndex.Height = 0.15F;
            this.textAverageRERAIndex.Left = 6.021F;
            this.textAverageRERAIndex.Name = "textAverageRERAIndex";
            this.textAverageRERAIndex.SummaryGroup = null;
            this.textAverageRERAIndex.Text = null;
            this.textAverageRERAIndex.Top = 1.07F;
            this.textAverageRERAIndex.Width = 1.4F;
            // 
            // labelAverageAHI
            // 
            this.labelAverageAHI.Border.BottomColor = System.Drawing.Color.Black;
            this.labelAverageAHI.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageAHI.Border.LeftColor = System.Drawing.Color.Black;
            this.labelAverageAHI.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageAHI.Border.RightColor = System.Drawing.Color.Black;
            this.labelAverageAHI.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageAHI.Border.TopColor = System.Drawing.Color.Black;
            this.labelAverageAHI.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.labelAverageAHI, "labelAverageAHI");
            this.labelAverageAHI.Height = 0.17F;
            this.labelAverageAHI.HyperLink = null;
            this.labelAverageAHI.Left = 6.12F;
            this.labelAverageAHI.Name = "labelAverageAHI";
            this.labelAverageAHI.Top = 1.292F;
            this.labelAverageAHI.Width = 1.2F;
            // 
            // textAverageAHI
            // 
            this.textAverageAHI.Border.BottomColor = System.Drawing.Color.Black;
            this.textAverageAHI.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageAHI.Border.LeftColor = System.Drawing.Color.Black;
            this.textAverageAHI.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageAHI.Border.RightColor = System.Drawing.Color.Black;
            this.textAverageAHI.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageAHI.Border.TopColor = System.Drawing.Color.Black;
            this.textAverageAHI.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.textAverageAHI, "textAverageAHI");
            this.textAverageAHI.DistinctField = null;
            this.textAverageAHI.Height = 0.17F;
            this.textAverageAHI.Left = 6.12F;
            this.textAverageAHI.Name = "textAverageAHI";
            this.textAverageAHI.SummaryGroup = null;
            this.textAverageAHI.Text = null;
            this.textAverageAHI.Top = 1.463F;
            this.textAverageAHI.Width = 1.2F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.shapeAHI,
            this.textAverageAHI,
            this.labelAverageAHI,
            this.ctGraph,
            this.labelHypopneaIndex,
            this.textAverageHypopneaIndex,
            this.labelTitle,
            this.lblRERAIndex,
            this.textAverageRERAIndex});
            this.detail.Height = 1.8F;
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
            // shapeAHI
            // 
            this.shapeAHI.Border.BottomColor = System.Drawing.Color.Black;
            this.shapeAHI.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shapeAHI.Border.LeftColor = System.Drawing.Color.Black;
            this.shapeAHI.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shapeAHI.Border.RightColor = System.Drawing.Color.Black;
            this.shapeAHI.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shapeAHI.Border.TopColor = System.Drawing.Color.Black;
            this.shapeAHI.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shapeAHI.Height = 0.38F;
            this.shapeAHI.Left = 6.102F;
            this.shapeAHI.LineWeight = 2F;
            this.shapeAHI.Name = "shapeAHI";
            this.shapeAHI.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F);
            this.shapeAHI.Top = 1.263F;
            this.shapeAHI.Width = 1.24F;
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
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Png;
            this.ctGraph.Left = 0.07F;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.19F;
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctGraph.Width = 5.88F;
            // 
            // HypopneaRERAIndexReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.ScriptLanguage = "VB.NET";
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
            "-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic;" +
            " ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.HypopneaRERAIndexReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.labelHypopneaIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageHypopneaIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRERAIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageRERAIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}

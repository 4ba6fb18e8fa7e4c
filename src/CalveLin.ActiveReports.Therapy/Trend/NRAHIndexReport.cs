/*
 * Lays out a one-section report that draws the NRAH index series from NRAHIndexReportLogic in a
 * hosted C1Chart and prints the average NRAH index beside it. The caller builds it with a logic
 * object and may set ShowXLabels. ShowXLabels must be set before ReportStart fires, because
 * FormatChart reads the flag then. At ReportStart the chart is taken from the custom control,
 * filled with the logic's series, then scaled. Filling comes first because the Y scale reads the
 * maximum of the loaded data. ComponentHeight reports the detail height, which ShowXLabels may
 * have grown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.ActiveReports;
using CalveLin.ActiveReports.Common.Workarounds;
using DDCssLib;

namespace CalveLin.ActiveReports.Therapy.Trend
{
    /// <summary>
    /// Summary description for NRAHIndexReport.
    /// </summary>
    internal class NRAHIndexReport : SectionReport, IComponentHeight, IGraphComponent
    {
        /// <summary>
        /// Supplies the chart series, selection dates and average. Only the public constructor sets
        /// it, so it is null if the private constructor is used alone.
        /// </summary>
        private NRAHIndexReportLogic reportLogic;
        private bool showXTickLabels;

        /// <summary>
        /// Stays null until ReportStart fetches it from ctGraph. PopulateChart and FormatChart must
        /// not run before that.
        /// </summary>
        private C1.Win.C1Chart.C1Chart chart;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private System.ComponentModel.Container components = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelAverageNRAHIndex;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAverageNRAHIndex;
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;

        private NRAHIndexReport()
        {
            InitializeComponent();

            // Replaces the designer colour of the rounded background panel, which spans the whole
            // section behind the chart and the white average box, with the shared palette blue.
            shape2.BackColor = TemplatedTherapyDataReport.Palette.Blue;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NRAHIndexReport"/> class.
        /// </summary>
        /// <param name="logic">The logic controlling the report.</param>
        public NRAHIndexReport(NRAHIndexReportLogic logic)
            : this()
        {
            reportLogic = logic;
        }

        /// <summary>
        /// Gets or sets a Boolean value that indicates if the x-axis tick time labels should be displayed on the graph.
        /// </summary>
        /// <value>True to display the tick times, else False to hide them.</value>
        public bool ShowXLabels
        {
            get { return showXTickLabels; }
            set
            {
                showXTickLabels = value;
                // Increase the control heights to accommodate for the tick time labels when it should be displayed.
                if (showXTickLabels)
                {
                    // Each true assignment adds one date-label increment to the panels, the graph
                    // and the section together, so their bottoms stay aligned.
                    shape1.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(shape1.Height);
                    shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(shape2.Height);
                    // Shrinks the corner radius to three quarters as the background panel grows
                    // taller.
                    shape2.RoundingRadius *= 0.75f;
                    ctGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(ctGraph.Height);
                    detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(detail.Height);
                }
            }
        }

        /// <summary>
        /// Gets the total height of all the controls that need to be displayed for this component.
        /// Required for components to be completely displayed.
        /// </summary>
        /// <value>The total height of the section.</value>
        public float ComponentHeight
        {
            // Reports the section height, including any growth added by ShowXLabels, so the host
            // can reserve enough space for the whole component.
            get { return detail.Height; }
        }

        #region Report Event Handlers

        private void NRAHIndexReport_ReportStart(object sender, EventArgs e)
        {
            // The designer sets the custom control's Type to C1Chart, so this cast gets the live
            // chart instance that the two helpers then configure.
            chart = (C1.Win.C1Chart.C1Chart)ctGraph.Control;
            PopulateChart();
            // Must follow PopulateChart, since the Y-axis maximum is derived from MaxY of the
            // series just loaded.
            FormatChart();

            this.textAverageNRAHIndex.Value = reportLogic.AverageNRAHIndex;
        }

        private void FormatChart()
        {
            chart.AutoScaleMode = AutoScaleMode.None;
            chart.BackColor = Color.White;
            chart.BorderStyle = BorderStyle.None;
            chart.Font = new Font("Verdana", 7.0f, FontStyle.Regular);
            chart.UseAntiAliasedText = true;
            chart.UseAntiAliasedGraphics = false;
            chart.Footer.Visible = false;
            chart.Header.Visible = false;
            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            chart.ChartArea.Inverted = false;
            chart.ChartGroups.Group0.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group0.Name = "NRAHData";
            chart.ChartGroups.Group0.ShowOutline = false;
            chart.ChartGroups.Group0.Stacked = false;
            chart.ChartGroups.Group0.Use3D = false;
            chart.ChartGroups.Group0.Visible = true;
            chart.ChartGroups.Group1.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group1.Name = "NotUsed";
            chart.ChartGroups.Group1.ShowOutline = false;
            chart.ChartGroups.Group1.Stacked = false;
            chart.ChartGroups.Group1.Use3D = false;
            // The second chart group gets no series and is hidden.
            chart.ChartGroups.Group1.Visible = false;

            // Counts the selected days inclusively as whole OLE Automation day numbers. A start
            // and end ten days apart give 11.
            int range = (int)(reportLogic.SelectionEndDate.ToOADate() - reportLogic.SelectionStartDate.ToOADate() + 1);

            chart.ChartArea.AxisX.AutoMajor = false;
            chart.ChartArea.AxisX.UnitMajor = 1d;
            // Keeps the X axis to roughly 15 major steps or fewer. For 31 days, 31/15 gives 2 by
            // integer division, and the remainder of 1 bumps it to 3, giving about 10 steps. For
            // 30 days the step stays 2.
            if (range / chart.ChartArea.AxisX.UnitMajor > 15d)
            {
                chart.ChartArea.AxisX.UnitMajor = range / 15;
                if (range % chart.ChartArea.AxisX.UnitMajor > 0d)
                {
                    chart.ChartArea.AxisX.UnitMajor += 1d;
                }
            }

            chart.ChartArea.AxisX.AutoMax = false;
            // Pads each end by 18 hours so the first and last days' points sit inside the plot
            // rather than on its border.
            chart.ChartArea.AxisX.Max = reportLogic.SelectionEndDate.AddHours(18d).ToOADate();
            chart.ChartArea.AxisX.AutoMin = false;
            chart.ChartArea.AxisX.Min = reportLogic.SelectionStartDate.AddHours(-18d).ToOADate();
            chart.ChartArea.AxisX.AutoMinor = false;
            chart.ChartArea.AxisX.UnitMinor = chart.ChartArea.AxisX.UnitMajor / 2d;
            chart.ChartArea.AxisX.AutoOrigin = false;
            // Puts the origin at the padded left edge so the Y axis is drawn there.
            chart.ChartArea.AxisX.Origin = chart.ChartArea.AxisX.Min;
            chart.ChartArea.AxisX.Compass = C1.Win.C1Chart.CompassEnum.South;
            chart.ChartArea.AxisX.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.Dash;
            chart.ChartArea.AxisX.GridMajor.Visible = true;
            chart.ChartArea.AxisX.GridMinor.Visible = false;
            chart.ChartArea.AxisX.Text = string.Empty;
            chart.ChartArea.AxisX.Thickness = 1;
            chart.ChartArea.AxisX.TickLabels = C1.Win.C1Chart.TickLabelsEnum.None;
            chart.ChartArea.AxisX.TickMajor = C1.Win.C1Chart.TickMarksEnum.Outside;
            chart.ChartArea.AxisX.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;
            chart.ChartArea.AxisX.Visible = true;
            // Date labels are off by default and are turned on only when ShowXLabels set the flag
            // and made room for them. The -60 degree rotation keeps the short dates from
            // overlapping.
            if (showXTickLabels)
            {
                chart.ChartArea.AxisX.TickLabels = C1.Win.C1Chart.TickLabelsEnum.NextToAxis;
                chart.ChartArea.AxisX.Alignment = StringAlignment.Far;
                chart.ChartArea.AxisX.AnnoFormat = C1.Win.C1Chart.FormatEnum.DateShort;
                chart.ChartArea.AxisX.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.Values;
                chart.ChartArea.AxisX.AnnotationRotation = -60;
            }

            // Sets the Y ceiling to the data maximum truncated plus 2, never below 5. A MaxY of
            // 12.4 gives 14, and a MaxY of 2 gives 5.
            int max = (int)chart.ChartGroups.Group0.ChartData.MaxY + 2 < 5 ? 5 : (int)chart.ChartGroups.Group0.ChartData.MaxY + 2;
            chart.ChartArea.AxisY.AutoMajor = false;
            chart.ChartArea.AxisY.UnitMajor = 2d;
            // Splits the axis into about five major steps once the ceiling exceeds 10. A ceiling
            // of 22 gives 22/5 = 4, and the remainder of 2 bumps it to 5. A ceiling of 14 gives 2
            // with no remainder. The step is therefore never below 2, and the label loop always
            // advances.
            if (max / chart.ChartArea.AxisY.UnitMajor > 5d)
            {
                chart.ChartArea.AxisY.UnitMajor = max / 5;
                if (max % chart.ChartArea.AxisY.UnitMajor > 0)
                {
                    chart.ChartArea.AxisY.UnitMajor += 1d;
                }
            }
            chart.ChartArea.AxisY.AutoMax = false;
            chart.ChartArea.AxisY.Max = max;
            chart.ChartArea.AxisY.AutoMin = false;
            chart.ChartArea.AxisY.Min = 0;
            chart.ChartArea.AxisY.AutoMinor = false;
            chart.ChartArea.AxisY.UnitMinor = chart.ChartArea.AxisY.UnitMajor / 2d;
            chart.ChartArea.AxisY.AutoOrigin = false;
            chart.ChartArea.AxisY.Origin = chart.ChartArea.AxisY.Min;
            chart.ChartArea.AxisY.Compass = C1.Win.C1Chart.CompassEnum.West;
            chart.ChartArea.AxisY.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.Dash;
            chart.ChartArea.AxisY.GridMajor.Visible = true;
            chart.ChartArea.AxisY.GridMinor.Visible = false;
            chart.ChartArea.AxisY.Text = string.Empty;
            chart.ChartArea.AxisY.Thickness = 1;
            chart.ChartArea.AxisY.TickLabels = C1.Win.C1Chart.TickLabelsEnum.NextToAxis;
            chart.ChartArea.AxisY.TickMajor = C1.Win.C1Chart.TickMarksEnum.Outside;
            chart.ChartArea.AxisY.TickMinor = C1.Win.C1Chart.TickMarksEnum.Outside;
            chart.ChartArea.AxisY.Visible = true;
            chart.ChartArea.AxisY.Alignment = StringAlignment.Far;
            // Y annotations come only from the ValueLabels collection filled below, not from
            // computed values.
            chart.ChartArea.AxisY.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.ValueLabels;
            chart.ChartArea.AxisY.AnnotationRotation = 0;
            chart.ChartArea.AxisY.Font = new Font("Courier New", 7.0f, FontStyle.Regular);
            for (int i = 0; i <= chart.ChartArea.AxisY.Max; i += (int)chart.ChartArea.AxisY.UnitMajor)
            {
                // Left-pads with spaces and keeps the last four characters, so in the monospaced
                // Courier New font the numbers right-align. For example, 5 becomes "   5" and 20
                // becomes "  20".
                string s = string.Format("   {0}", i);
                chart.ChartArea.AxisY.ValueLabels.Add(i, s.Substring(s.Length - 4));
            }

            chart.Legend.Compass = C1.Win.C1Chart.CompassEnum.North;
            chart.Legend.Style.HorizontalAlignment = C1.Win.C1Chart.AlignHorzEnum.Center;
            chart.Legend.Visible = false;
        }

        private void PopulateChart()
        {
            // Clears both groups first so a repeated ReportStart does not duplicate series.
            chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
            // Data points equal to -1 are plotted as gaps instead of values.
            chart.ChartGroups.Group0.ChartData.Hole = -1;
            chart.ChartGroups.Group1.ChartData.Hole = -1;

            // When the logic has built no data, the chart is left empty and Y scaling falls back
            // to the floor of 5.
            if (reportLogic.ChartData != null)
            {
                // Restyles the logic's series in place as a plain blue one-pixel line without
                // symbols or legend entries, all in the first group.
                foreach (C1.Win.C1Chart.ChartDataSeries series in reportLogic.ChartData.Values)
                {
                    series.LineStyle.Color = Color.Blue;
                    series.LineStyle.Thickness = 1;
                    series.LegendEntry = false;
                    series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
                    chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                }
            }
        }

        #endregion Report Event Handlers

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed, false if only unmanaged resources should be released.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the hosted chart control through the shared workaround helper before
                // the designer components are disposed.
                ActiveReports3Workarounds.CleanupCustomControl(ctGraph);

                if(components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NRAHIndexReport));
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelAverageNRAHIndex = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAverageNRAHIndex = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageNRAHIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageNRAHIndex)).BeginInit();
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
            this.labelTitle.Height = 0.17f;
            this.labelTitle.HyperLink = null;
            this.labelTitle.Left = 0.07f;
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Top = 0.02f;
            this.labelTitle.Width = 5.88f;
            // 
            // labelAverageNRAHIndex
            // 
            this.labelAverageNRAHIndex.Border.BottomColor = System.Drawing.Color.Black;
            this.labelAverageNRAHIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageNRAHIndex.Border.LeftColor = System.Drawing.Color.Black;
            this.labelAverageNRAHIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageNRAHIndex.Border.RightColor = System.Drawing.Color.Black;
            this.labelAverageNRAHIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageNRAHIndex.Border.TopColor = System.Drawing.Color.Black;
            this.labelAverageNRAHIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.labelAverageNRAHIndex, "labelAverageNRAHIndex");
            this.labelAverageNRAHIndex.Height = 0.44f;
            this.labelAverageNRAHIndex.HyperLink = null;
            this.labelAverageNRAHIndex.Left = 6.021f;
            this.labelAverageNRAHIndex.Name = "labelAverageNRAHIndex";
            this.labelAverageNRAHIndex.Top = 0.2f;
            this.labelAverageNRAHIndex.Width = 1.4f;
            // 
            // textAverageNRAHIndex
            // 
            this.textAverageNRAHIndex.Border.BottomColor = System.Drawing.Color.Black;
            this.textAverageNRAHIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageNRAHIndex.Border.LeftColor = System.Drawing.Color.Black;
            this.textAverageNRAHIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageNRAHIndex.Border.RightColor = System.Drawing.Color.Black;
            this.textAverageNRAHIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageNRAHIndex.Border.TopColor = System.Drawing.Color.Black;
            this.textAverageNRAHIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.textAverageNRAHIndex, "textAverageNRAHIndex");
            this.textAverageNRAHIndex.DistinctField = null;
            this.textAverageNRAHIndex.Height = 0.15f;
            this.textAverageNRAHIndex.Left = 6.021f;
            this.textAverageNRAHIndex.Name = "textAverageNRAHIndex";
            this.textAverageNRAHIndex.SummaryGroup = null;
            this.textAverageNRAHIndex.Text = null;
            this.textAverageNRAHIndex.Top = 0.66f;
            this.textAverageNRAHIndex.Width = 1.4f;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.ctGraph,
            this.labelTitle,
            this.labelAverageNRAHIndex,
            this.textAverageNRAHIndex});
            this.detail.Height = 1.8f;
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
            this.shape2.Height = 1.78f;
            this.shape2.Left = 0.01f;
            this.shape2.Name = "shape2";
            this.shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F);
            this.shape2.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            this.shape2.Top = 0.01f;
            this.shape2.Width = 7.48f;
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
            this.shape1.Height = 1.53f;
            this.shape1.Left = 6F;
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F);
            this.shape1.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            this.shape1.Top = 0.19f;
            this.shape1.Width = 1.43f;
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
            this.ctGraph.Height = 1.53f;
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Png;
            this.ctGraph.Left = 0.07f;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.19f;
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctGraph.Width = 5.88f;
            // 
            // NRAHIndexReport
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0F;
            this.PageSettings.Margins.Left = 0F;
            this.PageSettings.Margins.Right = 0F;
            this.PageSettings.Margins.Top = 0F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
            "nt-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: i" +
            "talic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.NRAHIndexReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageNRAHIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageNRAHIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}

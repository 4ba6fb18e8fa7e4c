/*
 * Renders a section report with a step chart of each day's percent of night in PB, using the
 * series built by PercentOfNightInPBReportLogic, plus an optional average value. The ReportStart
 * handler, wired in InitializeComponent, takes the chart from the custom control, fills it with
 * the logic's series, then sets up its axes, and finally either shows or hides the average.
 * Filling must come before formatting, because the Y axis range is sized from the largest plotted
 * value. ShowXLabels has to be set before the report runs, since its setter resizes the section
 * and FormatChart reads the same flag.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

using C1.Win.C1Chart;

using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.DataParsing.Common;


// for ActiveReports Pro fix
using CalveLin.ActiveReports.Common.Workarounds;

namespace CalveLin.ActiveReports.Therapy.Trend
{
	/// <summary>
	/// Summary description for PercentOfNightInPBReport.
	/// </summary>
	internal class PercentOfNightInPBReport : SectionReport, IComponentHeight, IGraphComponent
	{
        private PercentOfNightInPBReportLogic reportLogic;
        private bool showXTickLabels;
        private C1.Win.C1Chart.C1Chart chart;
        private Detail detail;

		private System.ComponentModel.Container components = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        private CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAvgPctOfNightInPB;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox fldAvgPctOfNightInPB;
        private Shape shape1;
        private Shape shape2;

		/// <summary>
		/// Runs the designer setup first, then replaces the designer's fixed background colour on
		/// shape2 with the shared palette colour.
		/// </summary>
		private PercentOfNightInPBReport()
		{
			InitializeComponent();

            // Palette color
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Aqua;
		}

        /// <summary>
        /// Construct the report given the logic
        /// </summary>
        /// <param name="logic">Percent of night in PB report logic</param>
        public PercentOfNightInPBReport(PercentOfNightInPBReportLogic logic): this()
        {
            // The logic is only read later, in ReportStart, so it must be supplied before the
            // report is run.
            this.reportLogic = logic;
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not the X axis labels should be shown
        /// </summary>
        public bool ShowXLabels
        {
            get { return showXTickLabels; }
            set 
            {
                this.showXTickLabels = value;
                // Setting true makes room for the rotated date labels by growing the frames, graph
                // and section through SafeIncrementDateHeight, and cuts shape2's corner radius to
                // 75%. Each assignment of true applies this growth again, and assigning false
                // leaves the sizes as they are.
                if (this.showXTickLabels)
                {
                    this.shape1.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape1.Height);
                    this.shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape2.Height);
                    shape2.RoundingRadius = shape2.RoundingRadius * 0.75f;
                    this.ctGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.ctGraph.Height);
                    this.detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.detail.Height);
                }
            }
        }

        /// <summary>
        /// Gets the Height of this component
        /// </summary>
        public float ComponentHeight
        {
            // This is the section height, so it already includes any growth applied by
            // ShowXLabels.
            get { return this.detail.Height; }
        }

        /// <summary>
        /// Run the display.
        /// </summary>
        /// <param name="sender">Who is running the display</param>
        /// <param name="e">Context parameters</param>
		private void PercentOfNightInPBReport_ReportStart(object sender, System.EventArgs e)
		{
            // The cast holds because InitializeComponent sets the control's Type to C1Chart.
            this.chart = (C1Chart) ctGraph.Control;
            // PopulateChart must run first: FormatChart reads Group0.ChartData.MaxY to size the Y
            // axis.
            PopulateChart();
            FormatChart();
            // When the parent has the statistic, the average is shown with one decimal place;
            // otherwise the label and the value are both hidden.
            if (this.reportLogic.ShowAveragePercentOfNightInPB)
            {
                fldAvgPctOfNightInPB.Text = this.reportLogic.FormatPercent(this.reportLogic.AveragePercentOfNightInPB, 1);
            }
            else
            {
                this.fldAvgPctOfNightInPB.Visible = false;
                this.lblAvgPctOfNightInPB.Visible = false;
            }

            // For international offices, the header and average label texts are swapped for
            // resource strings.
            if (this.reportLogic.IsOfficeInternational)
            {
                this.label1.Text = CalveLin.ActiveReports.Therapy.Properties.Resources.CSR_TrendHeader;
                this.lblAvgPctOfNightInPB.Text = CalveLin.ActiveReports.Therapy.Properties.Resources.CSR_TrendAvg;
            }
		}

        /// <summary>
        /// Format the chart. Called once at report creation time.
        /// </summary>
        private void FormatChart()
        {
            //General chart Formatting
            chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            chart.BackColor = Color.White;
            chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            chart.Font = new System.Drawing.Font("Verdana", (float)7, System.Drawing.FontStyle.Regular);
            chart.UseAntiAliasedText = true;
            chart.UseAntiAliasedGraphics = false;

            //chart footer
            chart.Footer.Visible = false;

            //chart header
            chart.Header.Visible = false;

            //These 3 control the positioning of the chart area. When all 3 are set to 0
            //then the chart area that we see in design view is about the same as the 
            //chart area that we see in print preview
            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            
            //because the data is drawn as steps with no "zero" chart data, everything should be the same
            //so don't bother inverting the chart
            chart.ChartArea.Inverted = false;
            
            //chart attributes

            // Setup the data set
            chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            // Group0 is the only group that receives series in PopulateChart.
            chart.ChartGroups.Group0.Name = "PctOfNightInPBData";
            chart.ChartGroups.Group0.ShowOutline = false;
            chart.ChartGroups.Group0.Stacked = false;
            chart.ChartGroups.Group0.Use3D = false;
            chart.ChartGroups.Group0.Visible = true;

            // setup a group that doen't contain any data, so that the missing values(-1) line in the other group
            // doesn't draw a flattened line.
            chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group1.Name = "NotUsed";
            chart.ChartGroups.Group1.ShowOutline = false;
            chart.ChartGroups.Group1.Stacked = false;
            chart.ChartGroups.Group1.Use3D = false;
            chart.ChartGroups.Group1.Visible = false;

            int days;
            int bigy;
            int ticy;
            string numAtCursor;

            //x-axis
            days = (int) (this.reportLogic.SelectionEndDate.ToOADate() - this.reportLogic.SelectionStartDate.ToOADate() + 1);

            // Determine the right value of UnitMajor so that the axis 
            // fits within 15 tick labels
            chart.ChartArea.AxisX.AutoMajor = false;
            // Days is an inclusive count, taken as the OADate difference plus one. One-day ticks
            // are kept up to 15 days; beyond that the step is days divided by 15, rounded up when
            // there is a remainder. For example, 10 days keeps a step of 1, and 30 days gives a
            // step of 2.
            chart.ChartArea.AxisX.UnitMajor = 1;
            if ((days / chart.ChartArea.AxisX.UnitMajor) > 15)
            {
                chart.ChartArea.AxisX.UnitMajor = days / 15;
                if ((days % chart.ChartArea.AxisX.UnitMajor) > 0)
                {
                    chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }

            // extend the axis by 18 hours on both ends so the first and last days are fully drawn
            chart.ChartArea.AxisX.AutoMax = false;
            // Min also serves as the X origin below, so the axis starts 18 hours before the first
            // selected day.
            chart.ChartArea.AxisX.Max = this.reportLogic.SelectionEndDate.AddHours(18).ToOADate();
            chart.ChartArea.AxisX.AutoMin = false;
            chart.ChartArea.AxisX.Min = this.reportLogic.SelectionStartDate.AddHours(-18).ToOADate();

            chart.ChartArea.AxisX.AutoMinor = false;
            chart.ChartArea.AxisX.UnitMinor = chart.ChartArea.AxisX.UnitMajor / 2;
            chart.ChartArea.AxisX.AutoOrigin = false;
            chart.ChartArea.AxisX.Origin = chart.ChartArea.AxisX.Min;
            chart.ChartArea.AxisX.Compass = CompassEnum.South;
            chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dash;           
            chart.ChartArea.AxisX.GridMajor.Visible = true;           
            chart.ChartArea.AxisX.GridMinor.Visible = false;           
            chart.ChartArea.AxisX.Text = string.Empty;
            chart.ChartArea.AxisX.Thickness = 1;
            // Tick labels are off by default and are only turned on in the branch below.
            chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.None;
            chart.ChartArea.AxisX.TickMajor = TickMarksEnum.Inside;
            chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            chart.ChartArea.AxisX.Visible = true;

            // Date labels are drawn next to the axis and rotated by -60 degrees so that up to 15
            // of them fit across the width.
            if (this.showXTickLabels)
            {
                chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextToAxis;
                chart.ChartArea.AxisX.Alignment = System.Drawing.StringAlignment.Far;
                chart.ChartArea.AxisX.AnnoFormat = FormatEnum.Date;
                chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
                chart.ChartArea.AxisX.AnnotationRotation = -60;
            }

            //y-axis
            bigy = (int)(chart.ChartGroups.Group0.ChartData.MaxY + 5) < 50 ? 50 : (int)(chart.ChartGroups.Group0.ChartData.MaxY + 5);

            // The Y maximum is the data maximum plus 5, truncated to an int, with 50 as the lowest
            // value. The step starts at 20; when that would give more than 5 major ticks, the step
            // becomes the maximum divided by 5, rounded up when there is a remainder. At the
            // default of 50 the step stays 20.
            chart.ChartArea.AxisY.AutoMajor = false;
            chart.ChartArea.AxisY.UnitMajor = 20;

            // limit the axis to at most 5 major tick marks
            if ((bigy / chart.ChartArea.AxisY.UnitMajor) > 5)
            {
                chart.ChartArea.AxisY.UnitMajor = bigy / 5;
                if ((bigy % chart.ChartArea.AxisY.UnitMajor) > 0)
                {
                    chart.ChartArea.AxisY.UnitMajor += 1;
                }
            }

            // Fixing Min at 0 with the origin there keeps the -1 hole values below the visible
            // range.
            chart.ChartArea.AxisY.AutoMax = false;
            chart.ChartArea.AxisY.Max = bigy;
            chart.ChartArea.AxisY.AutoMin = false; 
            chart.ChartArea.AxisY.Min = 0;
            chart.ChartArea.AxisY.AutoMinor = false;
            chart.ChartArea.AxisY.UnitMinor = chart.ChartArea.AxisY.UnitMajor / 2;
            chart.ChartArea.AxisY.AutoOrigin = false;
            chart.ChartArea.AxisY.Origin = chart.ChartArea.AxisY.Min;
            chart.ChartArea.AxisY.Compass = CompassEnum.West;
            chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dash;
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
            chart.ChartArea.AxisY.Font = new System.Drawing.Font("Courier New", 7, FontStyle.Regular);
            // Labels are written for 0, step, 2·step and so on up to Max. Each number is
            // left-padded and cut to its last 4 characters, so 40 becomes "  40". In the
            // monospaced Courier font this right-aligns all the labels.
            for (ticy = 0; ticy <= chart.ChartArea.AxisY.Max; ticy += (int)(chart.ChartArea.AxisY.UnitMajor))
            { 
                numAtCursor = string.Concat("   ", ticy);
                chart.ChartArea.AxisY.ValueLabels.Add(ticy, numAtCursor.Substring(numAtCursor.Length - 4));
            }

            //chart legend
            chart.Legend.Compass = CompassEnum.North;
            chart.Legend.Style.HorizontalAlignment = AlignHorzEnum.Left;
            chart.Legend.Visible = false;
        }

        /// <summary>
        /// Populate the chart. Called once at report creation time.
        /// </summary>
        private void PopulateChart()
        {
            // Both groups are cleared so that rerunning the report does not add the series twice.
            // Setting Hole to -1 makes the chart treat -1 values as missing points instead of
            // plotting them.
            chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
            chart.ChartGroups.Group0.ChartData.Hole = -1;
            chart.ChartGroups.Group1.ChartData.Hole = -1;

            if (this.reportLogic.ChartData != null)
            {
                // Every series from the logic gets the same thin dark green line with no symbols
                // and no legend entry, and is added only to Group0.
                foreach (ChartDataSeries series in this.reportLogic.ChartData.Values)
                {
                    // color, width
                    series.LineStyle.Color = System.Drawing.Color.DarkGreen;
                    series.LineStyle.Thickness = 1;

                    // Lagend entry, symbol
                    series.LegendEntry = false;
                    series.SymbolStyle.Shape = SymbolShapeEnum.None;

                    this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                }
            }
        }

        /// <summary>
        /// Dispose of this object
        /// </summary>
        /// <param name="disposing">explicit call or garbage collected.</param>
        protected override void Dispose(bool disposing)
        {
            // The custom control is cleaned up through the workaround helper before the designer
            // components are disposed. Base disposal runs whatever the value of disposing.
            if (disposing)
            {
                // for ActiveReports Pro fix
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);

                if (components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PercentOfNightInPBReport));
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAvgPctOfNightInPB = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAvgPctOfNightInPB = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgPctOfNightInPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgPctOfNightInPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblAvgPctOfNightInPB
            // 
            resources.ApplyResources(this.lblAvgPctOfNightInPB, "lblAvgPctOfNightInPB");
            this.lblAvgPctOfNightInPB.DataField = "";
            this.lblAvgPctOfNightInPB.Name = "lblAvgPctOfNightInPB";
            // 
            // fldAvgPctOfNightInPB
            // 
            resources.ApplyResources(this.fldAvgPctOfNightInPB, "fldAvgPctOfNightInPB");
            this.fldAvgPctOfNightInPB.MultiLine = false;
            this.fldAvgPctOfNightInPB.Name = "fldAvgPctOfNightInPB";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(187)))), ((int)(((byte)(183)))));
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
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.label1,
            this.ctGraph,
            this.lblAvgPctOfNightInPB,
            this.fldAvgPctOfNightInPB});
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // PercentOfNightInPBReport
            // 
            this.MasterReport = false;
            resources.ApplyResources(this, "$this");
            this.PageSettings.Margins.Bottom = 0F;
            this.PageSettings.Margins.Left = 0F;
            this.PageSettings.Margins.Right = 0F;
            this.PageSettings.Margins.Top = 0F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
                        "nt-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: itali" +
                        "c", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.PercentOfNightInPBReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgPctOfNightInPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgPctOfNightInPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
	}
}

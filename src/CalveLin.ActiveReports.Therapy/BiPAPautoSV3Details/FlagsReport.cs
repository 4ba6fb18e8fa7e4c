/*
 * Builds a report section that shows nightly averages of sleep therapy flags as text and plots
 * flag events over time in a scatter chart. The private constructor lays out the designer
 * controls; the public one also stores the FlagsReportLogic that supplies every value shown. When
 * the report starts, the handler takes the chart hosted in ctGraph and fills the text boxes. It
 * then fills the chart's series through PopulateChart and sets its axes and legend through
 * FormatChart, and both work on the shared chart field. Dispose runs a cleanup helper on the
 * hosted chart control before the base report is disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalveLin.ActiveReports.Common;
using CalveLin.ActiveReports.Common.Workarounds;
using CalveLin.ActiveReports.Therapy;
using CalveLin.ActiveReports.Therapy.Properties;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using GrapeCity.ActiveReports.Document.Section;

namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV3Details
{
	/// <summary>
	/// Reports its height to callers through IComponentHeight so they can place it inside a larger
	/// report.
	/// </summary>
	internal class FlagsReport : SectionReport, IComponentHeight
	{
		#region Designer Constructors

		/// <summary>
		/// Runs the designer setup, then replaces the shape2 color that InitializeComponent
		/// assigned with the shared palette blue, so this line must stay after InitializeComponent.
		/// </summary>
		private FlagsReport()
		{
			InitializeComponent();
			shape2.BackColor = TemplatedTherapyDataReport.Palette.Blue;
		}

		#endregion

		#region Fields
		/// <summary>
		/// Supplies averages, total duration, chart series and the office flag; the ReportStart
		/// handler reads it without a null check, so it must be set before the report runs.
		/// </summary>
		private FlagsReportLogic reportLogic;
		#endregion

		#region Constructors

		/// <summary>
		/// Chains to the private constructor, so the controls exist before the logic is stored.
		/// </summary>
		public FlagsReport(FlagsReportLogic logic) : this()
		{
			reportLogic = logic;
		}
		#endregion

		#region Properties
		
		/// <summary>
		/// Returns the designed height of the detail section, 2.05 as set in InitializeComponent.
		/// </summary>
		public float ComponentHeight
		{
			get { return this.detail.Height; }
		}

		#endregion

		#region Event Handlers
		/// <summary>
		/// Wired to ReportStart in InitializeComponent; it fills every control before any section
		/// is rendered.
		/// </summary>
		private void FlagsReport_ReportStart(object sender, EventArgs e)
		{
			// The chart field is not created by the designer, so this cast must come before
			// PopulateChart and FormatChart, which both use it.
			chart = (C1.Win.C1Chart.C1Chart)ctGraph.Control;
			// Rounds to two decimals before inserting into the resource format string, e.g.
			// 12.3456 becomes "12.35" under the current culture.
			txtPB.Text = string.Format(Resources.PercentOfNight, Math.Round(reportLogic.AvgPctPB, 2).ToString());
			txtOA.Value = reportLogic.AvgOA;
			txtH.Value = reportLogic.AvgHypopnea;
			txtAHI.Value = reportLogic.AvgAHI;
			txtVS.Value = reportLogic.AvgVS;
			txtFL.Value = reportLogic.AvgFL;
			txtPA.Value = reportLogic.AvgPA;

			this.PopulateChart();
			this.FormatChart();

			// For international offices the PB caption and legend text are swapped for their CSR
			// versions, matching the swap on the chart's sixth Y label in FormatChart.
			if (reportLogic.IsOfficeInternational)
			{
				lblPB.Text = Resources.FlagsReportGraph_CSR;
				label1.Text = Resources.CSR_ASV3SleepTherapyFlags_Legend;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Sets the fixed look of the chart: hidden header and footer, zero margins, scatter
		/// groups, axes scaled to the night's duration and a horizontal legend.
		/// </summary>
		private void FormatChart()
		{
			chart.AutoScaleMode = AutoScaleMode.None;
			chart.BackColor = Color.White;
			chart.BorderStyle = BorderStyle.None;
			chart.Font = new Font(@"Verdana", 7, FontStyle.Regular);
			chart.Footer.Visible = false;			
			chart.Header.Visible = false;

			chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

			chart.ChartGroups.Group0.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.Scatter;
			chart.ChartGroups.Group0.Name = @"PressureData";
			chart.ChartGroups.Group0.ShowOutline = false;
			chart.ChartGroups.Group0.Stacked = false;
			chart.ChartGroups.Group0.Use3D = false;
			chart.ChartGroups.Group0.Visible = true;

			chart.ChartGroups.Group1.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.Scatter;
			chart.ChartGroups.Group1.Name = @"NotUsed";
			chart.ChartGroups.Group1.ShowOutline = false;
			chart.ChartGroups.Group1.Stacked = false;
			chart.ChartGroups.Group1.Use3D = false;
			chart.ChartGroups.Group1.Visible = true;

			chart.ChartArea.AxisX.AnnoFormat = C1.Win.C1Chart.FormatEnum.FreeFormat;
			chart.ChartArea.AxisX.AnnotationRotation = 0;

			TimeSpan duration = reportLogic.TotalDuration;

			// The X axis always spans at least eight hours; a longer duration is rounded up to a
			// whole hour, e.g. 9.2 hours gives a maximum of 10.
			if (duration.TotalHours > 8.0)
				chart.ChartArea.AxisX.Max = Math.Ceiling(reportLogic.TotalDuration.TotalHours);
			else
				chart.ChartArea.AxisX.Max = 8.0;

			chart.ChartArea.AxisX.AutoMajor = false;
			chart.ChartArea.AxisX.UnitMajor = 1.0;
			// Keeps the major tick count near 24 or below for long durations by widening the tick
			// step. For 53 hours, 53 / 1 is over 24, so the step becomes 53 / 24 = 2 by integer
			// division, and since 53 % 2 = 1 it is raised to 3.
			int tempVal = (int)reportLogic.TotalDuration.TotalHours;
			if (tempVal / chart.ChartArea.AxisX.UnitMajor > 24)
			{
				chart.ChartArea.AxisX.UnitMajor = (double)(tempVal/24);
				if ((tempVal % chart.ChartArea.AxisX.UnitMajor) > 0)
					chart.ChartArea.AxisX.UnitMajor++;
			}

			chart.ChartArea.AxisX.AutoMax = false;
			chart.ChartArea.AxisX.AutoMin = false;
			chart.ChartArea.AxisX.AutoMinor = false;
			chart.ChartArea.AxisX.AutoOrigin = false;
			chart.ChartArea.AxisX.Compass = C1.Win.C1Chart.CompassEnum.South;
			chart.ChartArea.AxisX.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.Dot;
			chart.ChartArea.AxisX.GridMajor.Visible = true;
			chart.ChartArea.AxisX.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;
			chart.ChartArea.AxisX.Min = (double)0.0;
			chart.ChartArea.AxisX.GridMinor.Visible = false;
			chart.ChartArea.AxisX.Thickness = 1;
			chart.ChartArea.AxisX.Visible = true;

			chart.ChartArea.AxisY.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.ValueLabels;
			chart.ChartArea.AxisY.AnnotationRotation = 0;
			chart.ChartArea.AxisY.AutoMajor = false;
			chart.ChartArea.AxisY.AutoOrigin = false;
			chart.ChartArea.AxisY.AutoMax = false;
			// The Y axis runs from 0 to 6, so each flag kind gets its own labelled row from 1 to
			// 6.
			chart.ChartArea.AxisY.Max = 6.0;
			chart.ChartArea.AxisY.AutoMin = false;
			chart.ChartArea.AxisY.Min = 0.0; // 0 is not a flag
			chart.ChartArea.AxisY.AutoMinor = false;
			chart.ChartArea.AxisY.AutoOrigin = false;
			chart.ChartArea.AxisY.Compass = C1.Win.C1Chart.CompassEnum.West;
			chart.ChartArea.AxisY.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.Dot;
			chart.ChartArea.AxisY.GridMinor.Visible = false;
			chart.ChartArea.AxisY.Text = "";
			chart.ChartArea.AxisY.Thickness = 1;
			chart.ChartArea.AxisY.TickLabels = C1.Win.C1Chart.TickLabelsEnum.Outside;
			chart.ChartArea.AxisY.TickMajor = C1.Win.C1Chart.TickMarksEnum.Outside;
			chart.ChartArea.AxisY.TickMinor = C1.Win.C1Chart.TickMarksEnum.Outside;
			// Rows from bottom to top: 1 VS, 2 FL, 3 H, 4 OA, 5 CA, 6 PB or CSR.
			chart.ChartArea.AxisY.ValueLabels.Add(1, Resources.FlagsReportGraph_VS);
			chart.ChartArea.AxisY.ValueLabels.Add(2, Resources.FlagsReportGraph_FL);
			chart.ChartArea.AxisY.ValueLabels.Add(3, Resources.FlagsReportGraph_H);
			chart.ChartArea.AxisY.ValueLabels.Add(4, Resources.FlagsReportGraph_OA);
			chart.ChartArea.AxisY.ValueLabels.Add(5, Resources.FlagsReportGraph_CA);
			// The label gets a leading space, and its text depends on the same office flag used in
			// the ReportStart handler.
			chart.ChartArea.AxisY.ValueLabels.Add(6, reportLogic.IsOfficeInternational ? " " + Resources.FlagsReportGraph_CSR : " " + Resources.FlagsReportGraph_PB);
			chart.ChartArea.AxisY.Visible = true;
			chart.ChartArea.AxisY.Alignment = StringAlignment.Far;
			chart.ChartArea.AxisY.AnnotationRotation = 0;

			// The second Y axis is hidden, but it is set to manual scaling with value labels so it
			// adds no ticks of its own.
			chart.ChartArea.AxisY2.Visible = false;
			chart.ChartArea.AxisY2.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;
			chart.ChartArea.AxisY2.TickMajor = C1.Win.C1Chart.TickMarksEnum.None;
			chart.ChartArea.AxisY2.AutoMajor = false;
			chart.ChartArea.AxisY2.AutoMin = false;
			chart.ChartArea.AxisY2.AutoMax = false;
			chart.ChartArea.AxisY2.AutoMinor = false;
			chart.ChartArea.AxisY2.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.ValueLabels;

			chart.Legend.Compass = C1.Win.C1Chart.CompassEnum.West;
			chart.Legend.Orientation = C1.Win.C1Chart.LegendOrientationEnum.Horizontal;
			// Places the legend by a fixed offset, with a negative Y so it sits just above the
			// plot area.
			chart.Legend.Location = new Point(35, -8);
			chart.Legend.Visible = true;
		}

		/// <summary>
		/// Clears both chart groups, then styles each series from the logic by its flag type and
		/// adds it to Group0; Group1 stays empty. If ChartData is null the chart is left with no
		/// series.
		/// </summary>
		private void PopulateChart()
		{
			chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
			chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

			if (reportLogic.ChartData != null)
			{
				foreach (FlagType flag in reportLogic.ChartData.Keys)
				{
					C1.Win.C1Chart.ChartDataSeries dps = reportLogic.ChartData[flag];

					switch (flag)
					{
						// Flag kinds whose names start with B are drawn in light gray (234, 234,
						// 234) and get no label. OAH and CAH share the dark green hypopnea style.
						case FlagType.PB:
							dps.SymbolStyle.Color = Color.Red;
							dps.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Circle;
							dps.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.DashDotDot;
							dps.Label = Resources.FlagsReportGraph_PB;
							break;
						case FlagType.BPB:
							dps.SymbolStyle.Color = Color.FromArgb(234, 234, 234);
							dps.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.DashDotDot;
							dps.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Circle;
							break;
						case FlagType.CA:
							dps.SymbolStyle.Color = Color.DarkBlue;
							dps.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Circle;
							dps.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.DashDotDot;
							dps.Label = Resources.FlagsReportGraph_CA;
							break;
						case FlagType.BPA:
							dps.SymbolStyle.Color = Color.FromArgb(234, 234, 234);
							dps.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.DashDotDot;
							dps.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Circle;
							break;
						case FlagType.OA:
							dps.SymbolStyle.Color = Color.Blue;
							dps.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Circle;
							dps.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.DashDotDot;
							dps.Label = Resources.FlagsReportGraph_OA;
							break;
						case FlagType.BOA:
							dps.SymbolStyle.Color = Color.FromArgb(234, 234, 234);
							dps.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.DashDotDot;
							dps.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Circle;
							break;
						case FlagType.OAH:
						case FlagType.CAH:
							dps.SymbolStyle.Color = Color.DarkGreen;
							dps.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Circle;
							dps.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.DashDotDot;
							dps.Label = Resources.FlagsReportGraph_H;
							break;
						case FlagType.BHY:
							dps.SymbolStyle.Color = Color.FromArgb(234, 234, 234);
							dps.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.DashDotDot;
							dps.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Circle;
							break;
						case FlagType.FL:
							dps.SymbolStyle.Color = Color.Orange;
							dps.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Circle;
							dps.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.DashDotDot;
							dps.Label = Resources.FlagsReportGraph_FL;
							break;
						case FlagType.BFL:
							dps.SymbolStyle.Color = Color.FromArgb(234, 234, 234);
							dps.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.DashDotDot;
							dps.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Circle;
							break;
						case FlagType.VS:
							dps.SymbolStyle.Color = Color.Violet;
							dps.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Circle;
							dps.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.DashDotDot;
							dps.Label = Resources.FlagsReportGraph_VS;
							break;
						case FlagType.BVS:
							dps.SymbolStyle.Color = Color.FromArgb(234, 234, 234);
							dps.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.DashDotDot;
							dps.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Circle;
							break;
						// Any other flag type is drawn gray and labelled "UnKnown", so new flag
						// kinds still appear.
						default:
							dps.SymbolStyle.Color = Color.Gray;
							dps.Label = @"UnKnown";
							break;
					}
					// No series gets its own legend entry.
					dps.LegendEntry = false;
					dps.Display = C1.Win.C1Chart.SeriesDisplayEnum.Normal;
					// Marks -1 as the hole value for Group0, so points with that value are not
					// drawn; it is set again on each pass with the same value.
					chart.ChartGroups.Group0.ChartData.SetHole(-1.0f);

					chart.ChartGroups.Group0.ChartData.SeriesList.Add(dps);
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only when disposing: the hosted chart control is cleaned up through the workaround
			// helper first, then the designer container, then the base report.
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
		#endregion

		#region ActiveReports Designer generated code
        private GrapeCity.ActiveReports.SectionReportModel.Label lblSleepTherapyFlags;
        /// <summary>
        /// Hosts a C1Chart instance that is drawn into the report; ReportStart reads it through the
        /// Control property.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblPB;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtPB;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblIndices;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblOA;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblH;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAHI;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtOA;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtH;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAHI;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblVS;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtVS;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblFL;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtFL;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblPA;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtPA;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Line line1;
		private C1.Win.C1Chart.C1Chart chart;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;
        /// <summary>
        /// Stays null in the InitializeComponent shown here, hence the null check in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region ActiveReport Designer generated code

        /// <summary>
        /// Creates every control, applies positions and text from the resource file keyed by
        /// control name, sets an 8.5 by 11 page with a 7.5 print width, and hooks up the
        /// ReportStart handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlagsReport));
            this.lblSleepTherapyFlags = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPB = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtPB = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblIndices = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblOA = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblH = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAHI = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtOA = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtH = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtAHI = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblVS = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtVS = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblFL = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtFL = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblPA = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtPA = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            ((System.ComponentModel.ISupportInitialize)(this.lblSleepTherapyFlags)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIndices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblSleepTherapyFlags
            // 
            resources.ApplyResources(this.lblSleepTherapyFlags, "lblSleepTherapyFlags");
            this.lblSleepTherapyFlags.Name = "lblSleepTherapyFlags";
            // 
            // lblPB
            // 
            resources.ApplyResources(this.lblPB, "lblPB");
            this.lblPB.Name = "lblPB";
            // 
            // txtPB
            // 
            resources.ApplyResources(this.txtPB, "txtPB");
            this.txtPB.Name = "txtPB";
            // 
            // lblIndices
            // 
            resources.ApplyResources(this.lblIndices, "lblIndices");
            this.lblIndices.DataField = "";
            this.lblIndices.Name = "lblIndices";
            // 
            // lblOA
            // 
            resources.ApplyResources(this.lblOA, "lblOA");
            this.lblOA.Name = "lblOA";
            // 
            // lblH
            // 
            resources.ApplyResources(this.lblH, "lblH");
            this.lblH.Name = "lblH";
            // 
            // lblAHI
            // 
            resources.ApplyResources(this.lblAHI, "lblAHI");
            this.lblAHI.Name = "lblAHI";
            // 
            // txtOA
            // 
            resources.ApplyResources(this.txtOA, "txtOA");
            this.txtOA.Name = "txtOA";
            // 
            // txtH
            // 
            resources.ApplyResources(this.txtH, "txtH");
            this.txtH.Name = "txtH";
            // 
            // txtAHI
            // 
            resources.ApplyResources(this.txtAHI, "txtAHI");
            this.txtAHI.Name = "txtAHI";
            // 
            // lblVS
            // 
            resources.ApplyResources(this.lblVS, "lblVS");
            this.lblVS.Name = "lblVS";
            // 
            // txtVS
            // 
            resources.ApplyResources(this.txtVS, "txtVS");
            this.txtVS.Name = "txtVS";
            // 
            // lblFL
            // 
            resources.ApplyResources(this.lblFL, "lblFL");
            this.lblFL.Name = "lblFL";
            // 
            // txtFL
            // 
            resources.ApplyResources(this.txtFL, "txtFL");
            this.txtFL.Name = "txtFL";
            // 
            // lblPA
            // 
            resources.ApplyResources(this.lblPA, "lblPA");
            this.lblPA.Name = "lblPA";
            // 
            // txtPA
            // 
            resources.ApplyResources(this.txtPA, "txtPA");
            this.txtPA.Name = "txtPA";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(186)))), ((int)(((byte)(223)))));
            resources.ApplyResources(this.shape2, "shape2");
            this.shape2.Name = "shape2";
            this.shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(10F, null, null, null, null);
            this.shape2.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            // 
            // shape1
            // 
            this.shape1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.shape1, "shape1");
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(10F, null, null, null, null);
            this.shape1.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            // 
            // ctGraph
            // 
            resources.ApplyResources(this.ctGraph, "ctGraph");
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Draw;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            // 
            // line1
            // 
            resources.ApplyResources(this.line1, "line1");
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.X1 = 6F;
            this.line1.X2 = 7.438333F;
            this.line1.Y1 = 0.5783333F;
            this.line1.Y2 = 0.5783333F;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.lblSleepTherapyFlags,
            this.ctGraph,
            this.lblPB,
            this.txtPB,
            this.lblIndices,
            this.lblOA,
            this.lblH,
            this.lblAHI,
            this.txtOA,
            this.txtH,
            this.txtAHI,
            this.lblVS,
            this.txtVS,
            this.lblFL,
            this.txtFL,
            this.lblPA,
            this.txtPA,
            this.line1,
            this.label1});
            this.detail.Height = 2.05F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // FlagsReport
            // 
            this.MasterReport = false;
            resources.ApplyResources(this, "$this");
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-" +
                        "size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style" +
                        ": italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.FlagsReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.lblSleepTherapyFlags)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIndices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        #endregion
    }
}

/*
 * Draws a report block with a line chart of the percent of patient-triggered breaths across the
 * selected date range, plus text fields for the average, high and low values, all taken from the
 * logic object given to the constructor. ShowXLabels has to be set before the report runs, because
 * it enlarges the layout and FormatChart later reads the same flag. At ReportStart the embedded
 * chart control is fetched, filled and then formatted. Filling comes first because the Y-axis
 * range is worked out from the loaded data. High and low are hidden when the logic returns a
 * negative value, and Dispose releases the embedded chart control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using C1.Win.C1Chart;

using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Controls;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.SectionReportModel;

using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Common.Workarounds;


namespace CalveLin.ActiveReports.Therapy.Trend
{
	internal class PercentOfPatientTriggeredBreathsReport : SectionReport, IComponentHeight, IGraphComponent
	{
		private PercentOfPatientTriggeredBreathsReportLogic             reportLogic;
		private bool                                                    showXTickLabels;
		private C1.Win.C1Chart.C1Chart                                  chart;


		/// <summary>
		/// Builds the designer layout, then replaces shape2's designer colour with the shared
		/// palette colour. It is reached only through the public constructor, so reportLogic is set
		/// before ReportStart can use it.
		/// </summary>
		private PercentOfPatientTriggeredBreathsReport()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			shape2.BackColor = TemplatedTherapyDataReport.Palette.Aqua;
		}


		/// <summary>
		/// The logic is stored without a null check, and ReportStart dereferences it
		/// unconditionally.
		/// </summary>
		public PercentOfPatientTriggeredBreathsReport(PercentOfPatientTriggeredBreathsReportLogic  logic) : 
            this()
		{
			reportLogic = logic;
		}


		public bool ShowXLabels
		{
			get
			{
				return showXTickLabels;
			}
			// Only a true value changes the layout, and each true assignment grows the heights and
			// shrinks the corner radius again. Assigning false leaves the earlier growth in place.
			set
			{
				showXTickLabels = value;

				if (showXTickLabels)
				{
                    this.shape1.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(shape1.Height);
                    this.shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(shape2.Height);
                    this.shape2.RoundingRadius *= 0.75f;
                    this.ctGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(ctGraph.Height);
                    this.detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(detail.Height);
				}
			}
		}


        /// <summary>
        /// Returns the detail height, including any growth applied by ShowXLabels.
        /// </summary>
        public float ComponentHeight
        {
            get
            {
                return this.detail.Height;
            }
        }


		#region ActiveReports Events
		/// <summary>
		/// chart must be assigned before PopulateChart and FormatChart, which both use it.
		/// PopulateChart must run first, because FormatChart sizes the Y axis from ChartData.MaxY.
		/// </summary>
		private void PercentOfPatientTriggeredBreathsReport_ReportStart(object sender, System.EventArgs e)
		{

			chart = (C1.Win.C1Chart.C1Chart)ctGraph.Control;
			PopulateChart();
			FormatChart();

            this.fldAvgPctOfPatientTriggeredBreaths.Text = this.reportLogic.FormatPercent(this.reportLogic.AveragePercentOfPatientTriggeredBreaths, 1);

            // The logic reports -1 when no high or low is available, so a negative value hides
            // both the value and its label.
            if (this.reportLogic.MaximumPctTriggeredBreaths >= 0)
            {
                this.textHighPctTriggered.Value = this.reportLogic.FormatPercent(this.reportLogic.MaximumPctTriggeredBreaths, 1);
            }
            else
            {
                this.textHighPctTriggered.Visible = false;
                this.labelHighPctTriggered.Visible = false;
            }

            if (this.reportLogic.MinimumPctTriggeredBreaths >= 0)
            {
                this.textLowPctTriggered.Value = this.reportLogic.FormatPercent(this.reportLogic.MinimumPctTriggeredBreaths, 1);
            }
            else
            {
                this.textLowPctTriggered.Visible = false;
                this.labelLowPctTriggered.Visible = false;
            }
		}
		#endregion


		/// <summary>
		/// Configures Group0 as the visible XY plot and hides Group1. The X axis is pinned to the
		/// selected dates with one tick per day, coarsened when the range is long. The Y axis is
		/// pinned from 0 to a data-derived maximum, labelled with fixed-width value labels.
		/// </summary>
		private void FormatChart()
		{
			chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			chart.BackColor = Color.White;
			chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
			chart.Font = new System.Drawing.Font("Verdana", 7, System.Drawing.FontStyle.Regular);
			chart.UseAntiAliasedText = true;
			chart.UseAntiAliasedGraphics = false;
			chart.Footer.Visible = false;
			chart.Header.Visible = false;
			chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
			chart.ChartArea.Inverted = false;

			chart.ChartGroups.Group0.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;
			chart.ChartGroups.Group0.Name = "PctOfNightInCSRData";
			chart.ChartGroups.Group0.ShowOutline = false;
			chart.ChartGroups.Group0.Stacked = false;
			chart.ChartGroups.Group0.Use3D = false;
			chart.ChartGroups.Group0.Visible = true;

			chart.ChartGroups.Group1.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;
			chart.ChartGroups.Group1.Name = "NotUsed";
			chart.ChartGroups.Group1.ShowOutline = false;
			chart.ChartGroups.Group1.Stacked = false;
			chart.ChartGroups.Group1.Use3D = false;
			chart.ChartGroups.Group1.Visible = false;

			int                 daySpan, max;
			string              temp;

			// Counts the days inclusively, so a start and end 30 days apart gives daySpan 31.
			daySpan = (int)(reportLogic.SelectionEndDate.ToOADate() - reportLogic.SelectionStartDate.ToOADate() + 1);

			chart.ChartArea.AxisX.AutoMajor = false;
			chart.ChartArea.AxisX.UnitMajor = 1.0;
			// This keeps the number of major ticks at about 15 or fewer. For daySpan 31: 31/15 = 2
			// by integer division, and 31 % 2 = 1 bumps the unit to 3, giving about 11 ticks.
			if (daySpan / chart.ChartArea.AxisX.UnitMajor > 15)
			{
				chart.ChartArea.AxisX.UnitMajor = daySpan / 15;
				if (daySpan % chart.ChartArea.AxisX.UnitMajor > 0)
				{
					chart.ChartArea.AxisX.UnitMajor += 1;
				}
			}
			chart.ChartArea.AxisX.AutoMax = false;
			// The 18-hour padding on each side keeps the first and last daily points off the plot
			// edges.
			chart.ChartArea.AxisX.Max = reportLogic.SelectionEndDate.AddHours(18).ToOADate();
			chart.ChartArea.AxisX.AutoMin = false;
			chart.ChartArea.AxisX.Min = reportLogic.SelectionStartDate.AddHours(-18).ToOADate();
			chart.ChartArea.AxisX.AutoMinor = false;
			chart.ChartArea.AxisX.UnitMinor = chart.ChartArea.AxisX.UnitMajor / 2;
			chart.ChartArea.AxisX.AutoOrigin = false;
			chart.ChartArea.AxisX.Origin = chart.ChartArea.AxisX.Min;
			chart.ChartArea.AxisX.Compass = C1.Win.C1Chart.CompassEnum.North;
			chart.ChartArea.AxisX.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.Dot;
			chart.ChartArea.AxisX.GridMajor.Visible = true;
			chart.ChartArea.AxisX.GridMinor.Visible = false;
			chart.ChartArea.AxisX.Text = string.Empty;
			chart.ChartArea.AxisX.Thickness = 1;
			chart.ChartArea.AxisX.TickLabels = C1.Win.C1Chart.TickLabelsEnum.None;
			chart.ChartArea.AxisX.TickMajor = C1.Win.C1Chart.TickMarksEnum.Outside;
			chart.ChartArea.AxisX.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;
			chart.ChartArea.AxisX.Visible = true;

			// X tick labels appear only when ShowXLabels was set true before the report ran. They
			// are rotated -60 degrees to fit the extra height that setter added.
			if (showXTickLabels)
			{
                chart.ChartArea.AxisX.TickLabels = C1.Win.C1Chart.TickLabelsEnum.NextToAxis;
				chart.ChartArea.AxisX.Alignment = StringAlignment.Far;
				chart.ChartArea.AxisX.AnnoFormat = C1.Win.C1Chart.FormatEnum.DateNumericDateTime;
				chart.ChartArea.AxisX.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.Values;
				chart.ChartArea.AxisX.AnnotationRotation = -60;
			}
			// A data maximum of 100 or less gives an axis top of 100. Above that, the truncated
			// maximum plus 5 is used, so 112.7 gives 117.
			max = (int)chart.ChartGroups.Group0.ChartData.MaxY <= 100 ? 100 : (int)chart.ChartGroups.Group0.ChartData.MaxY + 5;

			chart.ChartArea.AxisY.AutoMajor = false;
			chart.ChartArea.AxisY.UnitMajor = 50.0;
			// The 50-unit step is kept unless max exceeds 250. For example, with 303: 303/5 = 60
			// by integer division, and 303 % 60 = 3 bumps the step to 61.
			if (max / chart.ChartArea.AxisY.UnitMajor > 5)
			{
				chart.ChartArea.AxisY.UnitMajor = max / 5;
				if (max % chart.ChartArea.AxisY.UnitMajor > 0)
				{
					chart.ChartArea.AxisY.UnitMajor += 1;
				}
			}
			chart.ChartArea.AxisY.AutoMax = false;
			chart.ChartArea.AxisY.Max = max;
			chart.ChartArea.AxisY.AutoMin = false;
			chart.ChartArea.AxisY.Min = 0;
			chart.ChartArea.AxisY.AutoMinor = false;
			chart.ChartArea.AxisY.UnitMinor = chart.ChartArea.AxisY.UnitMajor / 2.0;
			chart.ChartArea.AxisY.AutoOrigin = false;
			chart.ChartArea.AxisY.Origin = chart.ChartArea.AxisY.Min;
			chart.ChartArea.AxisY.Compass = C1.Win.C1Chart.CompassEnum.West;
			chart.ChartArea.AxisY.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.Dot;
			chart.ChartArea.AxisY.GridMajor.Visible = true;
			chart.ChartArea.AxisY.GridMinor.Visible = false;
			chart.ChartArea.AxisY.Text = string.Empty;
			chart.ChartArea.AxisY.Thickness = 1;
			chart.ChartArea.AxisY.TickLabels = C1.Win.C1Chart.TickLabelsEnum.NextToAxis;
			chart.ChartArea.AxisY.TickMajor = C1.Win.C1Chart.TickMarksEnum.Outside;
			chart.ChartArea.AxisY.TickMinor = C1.Win.C1Chart.TickMarksEnum.Outside;
			chart.ChartArea.AxisY.Visible = true;
			chart.ChartArea.AxisY.Alignment = StringAlignment.Far;
			chart.ChartArea.AxisY.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.ValueLabels;
			chart.ChartArea.AxisY.AnnotationRotation = 0;
			chart.ChartArea.AxisY.Font = new System.Drawing.Font("Courier New", 7, System.Drawing.FontStyle.Regular);
            // Adds one label per major step from 0 up to Max, each padded with three spaces and
            // then cut to its last four characters, so 50 becomes "  50". Because AnnoMethod is
            // ValueLabels, only these labels are drawn; with Max 117 the labels are 0, 50 and 100.
            for (int i = 0; i <= chart.ChartArea.AxisY.Max; i += (int)chart.ChartArea.AxisY.UnitMajor)
            {
                temp = string.Format("   {0}", i);
                chart.ChartArea.AxisY.ValueLabels.Add(i, temp.Substring(temp.Length - 4));
            }
			chart.Legend.Compass = C1.Win.C1Chart.CompassEnum.East;
			chart.Legend.Style.HorizontalAlignment = C1.Win.C1Chart.AlignHorzEnum.Center;
			chart.Legend.Visible = false;
		}

		/// <summary>
		/// Clears both groups before adding series, and sets -1 as each group's Hole value. Every
		/// series from the logic is restyled in place (purple, thin, no symbols, no legend entry)
		/// and added to Group0 only, so Group1 stays empty. A null ChartData leaves the chart
		/// empty.
		/// </summary>
		private void PopulateChart()
		{
			chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
			chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

			chart.ChartGroups.Group0.ChartData.Hole = -1;
			chart.ChartGroups.Group1.ChartData.Hole = -1;


			if (reportLogic.ChartData != null)
			{
				foreach (C1.Win.C1Chart.ChartDataSeries cds in reportLogic.ChartData.Values)
				{
					cds.LineStyle.Color = System.Drawing.Color.Purple;
					cds.LineStyle.Thickness = 1;
					cds.LegendEntry = false;
					cds.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
					chart.ChartGroups.Group0.ChartData.SeriesList.Add(cds);
				}
			}
		}

        /// <summary>
        /// The custom chart control goes through the shared workaround cleanup before the designer
        /// components and the base report are disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CalveLin.ActiveReports.Common.Workarounds.ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code

        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private System.ComponentModel.IContainer components;
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        /// <summary>
        /// Hosts a C1Chart instance (see Type in InitializeComponent), which is rendered as a
        /// metafile image and read back in ReportStart.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label label2;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox fldAvgPctOfPatientTriggeredBreaths;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;

         
        /// <summary>
        /// Most positions and texts come from the resource file. The detail height of 1.8 is the
        /// base that ShowXLabels grows. The ReportStart handler that drives chart setup is wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PercentOfPatientTriggeredBreathsReport));
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAvgPctOfPatientTriggeredBreaths = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelHighPctTriggered = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textHighPctTriggered = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelLowPctTriggered = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textLowPctTriggered = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgPctOfPatientTriggeredBreaths)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelHighPctTriggered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textHighPctTriggered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLowPctTriggered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textLowPctTriggered)).BeginInit();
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
            // fldAvgPctOfPatientTriggeredBreaths
            // 
            resources.ApplyResources(this.fldAvgPctOfPatientTriggeredBreaths, "fldAvgPctOfPatientTriggeredBreaths");
            this.fldAvgPctOfPatientTriggeredBreaths.MultiLine = false;
            this.fldAvgPctOfPatientTriggeredBreaths.Name = "fldAvgPctOfPatientTriggeredBreaths";
            // 
            // labelHighPctTriggered
            // 
            resources.ApplyResources(this.labelHighPctTriggered, "labelHighPctTriggered");
            this.labelHighPctTriggered.Name = "labelHighPctTriggered";
            // 
            // textHighPctTriggered
            // 
            resources.ApplyResources(this.textHighPctTriggered, "textHighPctTriggered");
            this.textHighPctTriggered.MultiLine = false;
            this.textHighPctTriggered.Name = "textHighPctTriggered";
            // 
            // labelLowPctTriggered
            // 
            resources.ApplyResources(this.labelLowPctTriggered, "labelLowPctTriggered");
            this.labelLowPctTriggered.Name = "labelLowPctTriggered";
            // 
            // textLowPctTriggered
            // 
            resources.ApplyResources(this.textLowPctTriggered, "textLowPctTriggered");
            this.textLowPctTriggered.MultiLine = false;
            this.textLowPctTriggered.Name = "textLowPctTriggered";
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
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Meta;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.label1,
            this.ctGraph,
            this.label2,
            this.fldAvgPctOfPatientTriggeredBreaths,
            this.labelHighPctTriggered,
            this.textHighPctTriggered,
            this.labelLowPctTriggered,
            this.textLowPctTriggered});
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // PercentOfPatientTriggeredBreathsReport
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
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
                        "-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                        "lic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.PercentOfPatientTriggeredBreathsReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgPctOfPatientTriggeredBreaths)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelHighPctTriggered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textHighPctTriggered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLowPctTriggered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textLowPctTriggered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
        /// <summary>
        /// These high and low controls are hidden together with their labels when the logic has no
        /// value for them.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelHighPctTriggered;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textHighPctTriggered;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelLowPctTriggered;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textLowPctTriggered;
	}
}

/*
 * Builds a report section that draws pressure over time as a line chart, with two summary values
 * in a white panel to its right. The public constructor stores a PressureGraphReportLogic and
 * fills the title from its pressure unit. InitializeComponent lays out the detail section and
 * hooks ReportStart. When the report starts, the handler takes the C1Chart hosted in ctGraph,
 * loads series from the logic, then sets up the axes, and copies the average texts into the side
 * panel. Disposal drops the logic reference and disposes the chart.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.ActiveReports;
using CalveLin.ActiveReports.Common.Workarounds;
using C1.Win.C1Chart;

namespace CalveLin.ActiveReports.Therapy.DailyDetails
{
	/// <summary>
	/// ComponentHeight serves the IComponentHeight contract by returning the designed detail
	/// height.
	/// </summary>
	internal class PressureGraphReport : SectionReport, CalveLin.ActiveReports.Therapy.IComponentHeight
	{
		/// <summary>
		/// Supplies the chart series, total duration, pressure unit and the average texts and
		/// values; it is set to null when the report is disposed.
		/// </summary>
		private PressureGraphReportLogic reportLogic;
		/// <summary>
		/// Hosted chart taken from ctGraph when the report starts; it is null before then and after
		/// disposal.
		/// </summary>
		C1Chart chart;

		/// <summary>
		/// Runs only the designer setup and never sets reportLogic, so callers must use the public
		/// constructor; the start handler and the title line both dereference the logic.
		/// </summary>
		private PressureGraphReport()
		{
			// Required by the WinForms Designer
			InitializeComponent();
			// Replaces the fixed RGB back color set in InitializeComponent with the shared palette
			// colour, so it must run after InitializeComponent.
			this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Purple;
			this.Disposed += new System.EventHandler(this.ActiveReport3_Disposed);

		}

		public PressureGraphReport(PressureGraphReportLogic logic)
			: this()
		{
			this.reportLogic = logic;
			// The resource format string receives the unit text, which the logic derives from its
			// own UnitOfPressure value.
			label1.Text = string.Format(Properties.Resources.PressureGraphLabel, this.reportLogic.GetUnitofPressure(this.reportLogic.UnitOfPressure));
		}
	

		/// <summary>
		/// Reads the section's Height property (1.8 as designed) rather than a measured size,
		/// although the detail is marked CanShrink.
		/// </summary>
		public float ComponentHeight
		{
			get { return detail.Height; }
		}


		private void PressureGraphReport_Start(object sender, EventArgs e)
		{
			// The cast holds because ctGraph.Type is set to C1Chart in InitializeComponent.
			this.chart = (C1Chart)this.ctGraph.Control;

			// Series must be loaded first because FormatChart reads Group0.ChartData.MaxY to size
			// the Y axis.
			this.PopulateChart();
			this.FormatChart();

			// These run after PopulateChart, which may already have hidden textAvgPressure when a
			// CPAP series is present.
			this.labelAverageNinetyPctPressure.Value = reportLogic.AveragePressure1Text;
			this.textAverageNinetyPctPressure.Value = reportLogic.AveragePressure1;

			this.labelAvgPressure.Value = reportLogic.AveragePressure2Text;
			this.textAvgPressure.Value = reportLogic.AveragePressure2;

		}

		/// <summary>
		/// Releases the chart instance and the logic reference; Dispose(bool) separately cleans up
		/// the ctGraph host control.
		/// </summary>
		private void ActiveReport3_Disposed(object sender, System.EventArgs e)
		{
			if (this.reportLogic != null)
			{
				this.reportLogic = null;
			}
			if (this.chart != null)
			{
				this.chart.Dispose();
				this.chart = null;
			}
		}

		/// <summary>
		/// Sets fonts, axes, grid and legend; the X range comes from the logic's duration and the Y
		/// range from the series already loaded.
		/// </summary>
		private void FormatChart()
		{
			this.chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.chart.BackColor = System.Drawing.Color.White;
			this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.chart.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);

			this.chart.Footer.Visible = false;
			this.chart.Header.Visible = false;

			
			this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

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

			this.chart.ChartArea.AxisX.AnnoFormat = C1.Win.C1Chart.FormatEnum.Decimal0;
			this.chart.ChartArea.AxisX.Min = 0.0;
			this.chart.ChartArea.AxisX.AnnotationRotation = 0;

			// The X axis always spans at least 8 hours, and longer sessions are rounded up to a
			// whole hour: 5.5 h gives 8, and 9.2 h gives 10.
			if (reportLogic.TotalDuration.TotalHours > 8)
			{
				this.chart.ChartArea.AxisX.Max = Math.Ceiling(this.reportLogic.TotalDuration.TotalHours);
			}
			else
			{
				this.chart.ChartArea.AxisX.Max = 8;
			}

			//Manual Toggle of the axis Labels
			this.chart.ChartArea.AxisX.AutoMajor = false;
			// Starts with one gridline per hour; the block below widens the spacing when that
			// would give more than 24 intervals.
			this.chart.ChartArea.AxisX.UnitMajor = 1.0;

			//Added in second condition for 24 seperation
			int numOfHrs = (int)this.reportLogic.TotalDuration.TotalHours;
			// Example: 30 hours gives 30/1 > 24, so UnitMajor = ceil(30/24) = 2, and 30 % 2 = 0
			// leaves it at 2. For 50 hours, ceil(50/24) = 3 and 50 % 3 = 2, so it becomes 4. Up to
			// 24 hours keeps the spacing at 1.
			if ((numOfHrs / chart.ChartArea.AxisX.UnitMajor) > 24)
			{
				chart.ChartArea.AxisX.UnitMajor = Math.Ceiling(numOfHrs / (double)24);
				if (numOfHrs % chart.ChartArea.AxisX.UnitMajor > 0)
					chart.ChartArea.AxisX.UnitMajor += 1.0;
			}

			this.chart.ChartArea.AxisX.AutoMax = false;
			this.chart.ChartArea.AxisX.AutoMin = false;
			this.chart.ChartArea.AxisX.AutoMinor = false;
			this.chart.ChartArea.AxisX.AutoOrigin = false;
			// North places the X axis and its hour labels along the top edge of the plot.
			this.chart.ChartArea.AxisX.Compass = C1.Win.C1Chart.CompassEnum.North;
			this.chart.ChartArea.AxisX.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.Dot;
			this.chart.ChartArea.AxisX.GridMajor.Visible = true;
			this.chart.ChartArea.AxisX.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;
			this.chart.ChartArea.AxisX.GridMinor.Visible = false;
			this.chart.ChartArea.AxisX.Thickness = 1;
			this.chart.ChartArea.AxisX.Visible = true;

			this.chart.ChartArea.AxisY.AnnoFormat = C1.Win.C1Chart.FormatEnum.Decimal0;
			this.chart.ChartArea.AxisY.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.Values;
			this.chart.ChartArea.AxisY.AnnotationRotation = 0;

			this.chart.ChartArea.AxisY.AutoMajor = false;
			// Major ticks fall every 5 units and minor ticks every 2.5, so one minor tick sits
			// between labelled values.
			this.chart.ChartArea.AxisY.UnitMajor = 5.0;

			this.chart.ChartArea.AxisY.AutoMax = false;
            // The Y maximum never drops below 25. When the data exceed it, 2 units of headroom are
            // added: a MaxY of 28 gives 30, and a MaxY of 20 gives 25.
            if (this.chart.ChartGroups.Group0.ChartData.MaxY > 25)
            {
                this.chart.ChartArea.AxisY.Max = this.chart.ChartGroups.Group0.ChartData.MaxY + 2; ;
            }
            else
            {
                this.chart.ChartArea.AxisY.Max = 25;
            }

			this.chart.ChartArea.AxisY.AutoMin = false;
			this.chart.ChartArea.AxisY.Min = 0.0;
			this.chart.ChartArea.AxisY.AutoMinor = false;
			this.chart.ChartArea.AxisY.UnitMinor = 2.5;
			this.chart.ChartArea.AxisY.AutoOrigin = false;
			this.chart.ChartArea.AxisY.Compass = C1.Win.C1Chart.CompassEnum.West;
			this.chart.ChartArea.AxisY.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.Dot;
			this.chart.ChartArea.AxisY.GridMinor.Visible = false;
			this.chart.ChartArea.AxisY.Text = "";
			this.chart.ChartArea.AxisY.Thickness = 1;
			this.chart.ChartArea.AxisY.TickLabels = C1.Win.C1Chart.TickLabelsEnum.NextToAxis;
			this.chart.ChartArea.AxisY.TickMajor = C1.Win.C1Chart.TickMarksEnum.Inside;
			this.chart.ChartArea.AxisY.TickMinor = C1.Win.C1Chart.TickMarksEnum.Inside;
			this.chart.ChartArea.AxisY.Visible = true;

			// The secondary Y axis is hidden; its range is fixed at 0 to 30 and it is not tied to
			// the data.
			this.chart.ChartArea.AxisY2.Visible = false;
			this.chart.ChartArea.AxisY2.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;
			this.chart.ChartArea.AxisY2.TickMajor = C1.Win.C1Chart.TickMarksEnum.None;
			this.chart.ChartArea.AxisY2.Max = 30.0;
			this.chart.ChartArea.AxisY2.Min = 0.0;
			this.chart.ChartArea.AxisY2.AutoMajor = false;
			this.chart.ChartArea.AxisY2.AutoMin = false;
			this.chart.ChartArea.AxisY2.AutoMax = false;
			this.chart.ChartArea.AxisY2.AutoMinor = false;
			this.chart.ChartArea.AxisY2.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.ValueLabels;

			this.chart.Legend.Compass = C1.Win.C1Chart.CompassEnum.West;
			this.chart.Legend.Orientation = C1.Win.C1Chart.LegendOrientationEnum.Auto;
			this.chart.Legend.Location = new Point(35, -8);
			this.chart.Legend.Visible = true;
		}

		/// <summary>
		/// For now it will populate data for Top Graph only
		/// </summary>
		private void PopulateChart()
		{
			// Both groups are cleared first so that running the start handler again does not stack
			// duplicate series.
			this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
			this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

			// When the logic has no chart data, the chart gets no series, but FormatChart still
			// runs.
			if (this.reportLogic.ChartData != null)
			{
				ChartDataSeries series;

				// Each series object comes straight from the logic's dictionary and is styled in
				// place before being added, so legend order follows the dictionary's key order.
				foreach (PressureType type in this.reportLogic.ChartData.Keys)
				{
					series = this.reportLogic.ChartData[type];

					switch (type)
					{
						case PressureType.CPAP:
							// A single-point series cannot draw a line, so it is shown as a box
							// marker. Series with more points draw a 1-pixel line with no markers.
							// Every named case below follows this pattern.
							if (series.Length == 1)
							{
								series.SymbolStyle.Color = Color.Red;
								series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Box;
								series.LineStyle.Color = Color.Red;
							}
							else
							{
								series.LineStyle.Color = Color.Red;
								series.LineStyle.Thickness = 1;
								series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
							}
                            // The presence of a CPAP series hides the second average value box;
                            // labelAvgPressure itself stays visible.
                            textAvgPressure.Visible = false;
							series.Label = CalveLin.ActiveReports.Therapy.Properties.Resources.PressureType_CPAP_Tag;
							break;

						case PressureType.IPAP:
							if (series.Length == 1)
							{
								series.SymbolStyle.Color = Color.Maroon;
								series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Box;
								series.LineStyle.Color = Color.Maroon;
							}
							else
							{
								series.LineStyle.Color = Color.Maroon;
								series.LineStyle.Thickness = 1;
								series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
							}
							series.Label = CalveLin.ActiveReports.Therapy.Properties.Resources.PressureType_IPAP_Tag;
							break;

						case PressureType.EPAP:
							if (series.Length == 1)
							{
								series.SymbolStyle.Color = Color.Blue;
								series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Box;
								series.LineStyle.Color = Color.Blue;
							}
							else
							{
								series.LineStyle.Color = Color.Blue;
								series.LineStyle.Thickness = 1;
								series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
							}
							series.Label = CalveLin.ActiveReports.Therapy.Properties.Resources.PressureType_EPAP_Tag;
							break;

						case PressureType.APAP:
							if (series.Length == 1)
							{
								series.SymbolStyle.Color = Color.Purple;
								series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Box;
								series.LineStyle.Color = Color.Purple;
							}
							else
							{
								series.LineStyle.Color = Color.Purple;
                                series.LineStyle.Thickness = 1;
								series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
							}
							series.Label = CalveLin.ActiveReports.Therapy.Properties.Resources.PressureType_APAP_Tag;
							break;

						// MinAPAP and MinEPAP both use magenta, and MaxAPAP and NinetyPercentIPAP
						// both use orange, so those pairs can only be told apart by their legend
						// labels.
						case PressureType.MinAPAP:
							if (series.Length == 1)
							{
								series.SymbolStyle.Color = Color.Magenta;
								series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Box;
								series.LineStyle.Color = Color.Magenta;
							}
							else
							{
								series.LineStyle.Color = Color.Magenta;
								series.LineStyle.Thickness = 1;
								series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
							}
							series.Label = CalveLin.ActiveReports.Therapy.Properties.Resources.PressureType_MinAPAP_Tag;
							break;

						case PressureType.MaxAPAP:
							if (series.Length == 1)
							{
								series.SymbolStyle.Color = Color.Orange;
								series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Box;
								series.LineStyle.Color = Color.Orange;
							}
							else
							{
								series.LineStyle.Color = Color.Orange;
								series.LineStyle.Thickness = 1;
								series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
							}
							series.Label = CalveLin.ActiveReports.Therapy.Properties.Resources.PressureType_MaxAPAP_Tag;
							break;

						case PressureType.NinetyPercentAPAP:
							if (series.Length == 1)
							{
								series.SymbolStyle.Color = Color.Black;
								series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Box;
								series.LineStyle.Color = Color.Black;
							}
							else
							{
								series.LineStyle.Color = Color.Black;
								series.LineStyle.Thickness = 1;
								series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
							}
							series.Label = CalveLin.ActiveReports.Therapy.Properties.Resources.PressureType_NinetyPercentAPAP_Tag;
							break;

						case PressureType.MinEPAP:
							if (series.Length == 1)
							{
								series.SymbolStyle.Color = Color.Magenta;
								series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Box;
								series.LineStyle.Color = Color.Magenta;
							}
							else
							{
								series.LineStyle.Color = Color.Magenta;
								series.LineStyle.Thickness = 1;
								series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
							}
							series.Label = CalveLin.ActiveReports.Therapy.Properties.Resources.PressureType_MinEPAP_Tag;
							break;

						case PressureType.MaxIPAP:
							if (series.Length == 1)
							{
								series.SymbolStyle.Color = Color.DarkOliveGreen;
								series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Box;
								series.LineStyle.Color = Color.DarkOliveGreen;
							}
							else
							{
								series.LineStyle.Color = Color.DarkOliveGreen;
								series.LineStyle.Thickness = 1;
								series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
							}
							series.Label = CalveLin.ActiveReports.Therapy.Properties.Resources.PressureType_MaxIPAP_Tag;
							break;

						case PressureType.NinetyPercentIPAP:
							if (series.Length == 1)
							{
								series.SymbolStyle.Color = Color.Orange;
								series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Box;
								series.LineStyle.Color = Color.Orange;
							}
							else
							{
								series.LineStyle.Color = Color.Orange;
								series.LineStyle.Thickness = 1;
								series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
							}
							series.Label = CalveLin.ActiveReports.Therapy.Properties.Resources.PressureType_NinetyPercentIPAP_Tag;
							break;

						case PressureType.NinetyPercentEPAP:
							if (series.Length == 1)
							{
								series.SymbolStyle.Color = Color.DarkTurquoise;
								series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Box;
								series.LineStyle.Color = Color.DarkTurquoise;
							}
							else
							{
								series.LineStyle.Color = Color.DarkTurquoise;
								series.LineStyle.Thickness = 1;
								series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
							}
							series.Label = CalveLin.ActiveReports.Therapy.Properties.Resources.PressureType_NinetyPercentEPAP_Tag;
							break;

						// Any other pressure type is drawn gray with the literal label
						// "Undefined", and its symbol style is left unchanged.
						default:
							series.LineStyle.Color = Color.Gray;
							series.Label = "Undefined";
							break;
					}
					series.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
					series.LegendEntry = true;
					series.Display = C1.Win.C1Chart.SeriesDisplayEnum.ShowItem;
					// Marks -1 as the hole value, so points carrying -1 are not plotted and break
					// the line. It is reapplied on each pass with the same value.
					chart.ChartGroups.Group0.ChartData.SetHole(-1f);
					this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
				}
			}
		}

		#region ActiveReports Designer generated code
		/// <summary>
		/// For a managed dispose, the custom chart host is cleaned up through the workaround helper
		/// before the container's components are disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region ActiveReport Designer generated code
		/// <summary>
		/// Designer-created report controls; the value fields and labels are filled in the start
		/// handler, and label1 in the public constructor.
		/// </summary>
		private GrapeCity.ActiveReports.SectionReportModel.Label labelAverageNinetyPctPressure = null;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox textAverageNinetyPctPressure = null;
		private GrapeCity.ActiveReports.SectionReportModel.Label labelAvgPressure = null;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox textAvgPressure = null;
		private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph = null;
		private GrapeCity.ActiveReports.SectionReportModel.Shape shape1 = null;
		private GrapeCity.ActiveReports.SectionReportModel.Label label1 = null;
		private GrapeCity.ActiveReports.SectionReportModel.Shape shape2 = null;
		private GrapeCity.ActiveReports.SectionReportModel.Detail detail = null;
        private System.ComponentModel.Container components = null;
		#endregion
		/// <summary>
		/// Positions are in inches. The graph and title share a left edge of 0.07 and a width of
		/// 5.88. The value column starts at 6.021, inside the white rounded panel at 6.0, and the
		/// coloured rounded background spans 7.48. The last step hooks ReportStart to the start
		/// handler.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PressureGraphReport));
			this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
			this.labelAverageNinetyPctPressure = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.textAverageNinetyPctPressure = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.labelAvgPressure = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.textAvgPressure = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
			this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
			this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
			this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			((System.ComponentModel.ISupportInitialize)(this.labelAverageNinetyPctPressure)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textAverageNinetyPctPressure)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelAvgPressure)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textAvgPressure)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.labelAverageNinetyPctPressure,
            this.textAverageNinetyPctPressure,
            this.labelAvgPressure,
            this.textAvgPressure,
            this.ctGraph,
            this.label1});
			this.detail.Height = 1.8F;
			this.detail.KeepTogether = true;
			this.detail.Name = "detail";
			this.detail.CanShrink = true;
			// 
			// labelAverageNinetyPctPressure
			// 
			this.labelAverageNinetyPctPressure.Border.BottomColor = System.Drawing.Color.Black;
			this.labelAverageNinetyPctPressure.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.labelAverageNinetyPctPressure.Border.LeftColor = System.Drawing.Color.Black;
			this.labelAverageNinetyPctPressure.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.labelAverageNinetyPctPressure.Border.RightColor = System.Drawing.Color.Black;
			this.labelAverageNinetyPctPressure.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.labelAverageNinetyPctPressure.Border.TopColor = System.Drawing.Color.Black;
			this.labelAverageNinetyPctPressure.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.labelAverageNinetyPctPressure.Height = 0.31F;
			this.labelAverageNinetyPctPressure.HyperLink = null;
			this.labelAverageNinetyPctPressure.Left = 6.021F;
			this.labelAverageNinetyPctPressure.Name = "labelAverageNinetyPctPressure";
			resources.ApplyResources(this.labelAverageNinetyPctPressure, "labelAverageNinetyPctPressure");
			this.labelAverageNinetyPctPressure.Top = 0.3F;
			this.labelAverageNinetyPctPressure.Width = 1.4F;
			// 
			// textAverageNinetyPctPressure
			// 
			this.textAverageNinetyPctPressure.Border.BottomColor = System.Drawing.Color.Black;
			this.textAverageNinetyPctPressure.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.textAverageNinetyPctPressure.Border.LeftColor = System.Drawing.Color.Black;
			this.textAverageNinetyPctPressure.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.textAverageNinetyPctPressure.Border.RightColor = System.Drawing.Color.Black;
			this.textAverageNinetyPctPressure.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.textAverageNinetyPctPressure.Border.TopColor = System.Drawing.Color.Black;
			this.textAverageNinetyPctPressure.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.textAverageNinetyPctPressure.Height = 0.15F;
			this.textAverageNinetyPctPressure.Left = 6.021F;
			this.textAverageNinetyPctPressure.Name = "textAverageNinetyPctPressure";
			resources.ApplyResources(this.textAverageNinetyPctPressure, "textAverageNinetyPctPressure");
			this.textAverageNinetyPctPressure.Text = null;
			this.textAverageNinetyPctPressure.Top = 0.63F;
			this.textAverageNinetyPctPressure.Width = 1.4F;
			// 
			// labelAvgPressure
			// 
			this.labelAvgPressure.Border.BottomColor = System.Drawing.Color.Black;
			this.labelAvgPressure.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.labelAvgPressure.Border.LeftColor = System.Drawing.Color.Black;
			this.labelAvgPressure.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.labelAvgPressure.Border.RightColor = System.Drawing.Color.Black;
			this.labelAvgPressure.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.labelAvgPressure.Border.TopColor = System.Drawing.Color.Black;
			this.labelAvgPressure.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.labelAvgPressure.Height = 0.31F;
			this.labelAvgPressure.HyperLink = null;
			this.labelAvgPressure.Left = 6.021F;
			this.labelAvgPressure.Name = "labelAvgPressure";
			resources.ApplyResources(this.labelAvgPressure, "labelAvgPressure");
			this.labelAvgPressure.Top = 0.81F;
			this.labelAvgPressure.Width = 1.4F;
			// 
			// textAvgPressure
			// 
			this.textAvgPressure.Border.BottomColor = System.Drawing.Color.Black;
			this.textAvgPressure.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.textAvgPressure.Border.LeftColor = System.Drawing.Color.Black;
			this.textAvgPressure.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.textAvgPressure.Border.RightColor = System.Drawing.Color.Black;
			this.textAvgPressure.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.textAvgPressure.Border.TopColor = System.Drawing.Color.Black;
			this.textAvgPressure.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.textAvgPressure.Height = 0.15F;
			this.textAvgPressure.Left = 6.021F;
			this.textAvgPressure.Name = "textAvgPressure";
			resources.ApplyResources(this.textAvgPressure, "textAvgPressure");
			this.textAvgPressure.Text = null;
			this.textAvgPressure.Top = 1.14F;
			this.textAvgPressure.Width = 1.4F;
			// 
			// shape2
			// 
			this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(144)))), ((int)(((byte)(187)))));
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
			this.shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(((System.Nullable<float>)(9.999999F)), null, null, null);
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
			this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(((System.Nullable<float>)(9.999999F)), null, null, null);
			this.shape1.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
			this.shape1.Top = 0.19F;
			this.shape1.Width = 1.43F;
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
			this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Bitmap;
			this.ctGraph.Left = 0.07F;
			this.ctGraph.Name = "ctGraph";
			this.ctGraph.Top = 0.19F;
			this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
			this.ctGraph.Width = 5.88F;
			// 
			// label1
			// 
			this.label1.Border.BottomColor = System.Drawing.Color.Black;
			this.label1.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.label1.Border.LeftColor = System.Drawing.Color.Black;
			this.label1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.label1.Border.RightColor = System.Drawing.Color.Black;
			this.label1.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.label1.Border.TopColor = System.Drawing.Color.Black;
			this.label1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.label1.Height = 0.17F;
			this.label1.HyperLink = null;
			this.label1.Left = 0.07F;
			this.label1.Name = "label1";
			resources.ApplyResources(this.label1, "label1");
			this.label1.Top = 0.02F;
			this.label1.Width = 5.88F;
			// 
			// PressureGraphReport
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 7.5F;
			this.Sections.Add(this.detail);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fon" +
                        "t-size: 10pt; color: Black; ", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
                        "ic; ", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
			this.ReportStart += new System.EventHandler(this.PressureGraphReport_Start);
			((System.ComponentModel.ISupportInitialize)(this.labelAverageNinetyPctPressure)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textAverageNinetyPctPressure)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelAvgPressure)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textAvgPressure)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}

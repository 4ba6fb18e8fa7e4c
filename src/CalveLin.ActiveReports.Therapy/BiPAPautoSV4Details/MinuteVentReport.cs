/*
 * Builds a section report that draws minute ventilation as a chart inside a hosted C1Chart and
 * shows an average value in a side panel. A logic object passed to the constructor supplies the
 * average, the series to plot keyed by category, and the total duration. When the report starts,
 * the handler gets the chart from the custom control, fills the text box, adds the series and only
 * then formats the axes, because the Y range is computed from the data already loaded. The detail
 * section's height is exposed through ComponentHeight, and Dispose cleans up the hosted chart
 * before releasing designer components.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using C1.Win.C1Chart;
using DDCssLib;
using CalveLin.ActiveReports.Common;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.ActiveReports.Common.Workarounds;
using System.Drawing;

#endregion

namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV4Details
{
	/// <summary>
	/// Minute ventilation graph report.
	/// </summary>
	internal class MinuteVentReport : SectionReport, IComponentHeight
	{
		#region Constructor(s)

		/// <summary>
		/// Builds the designer controls, then replaces the background colour the designer gave
		/// shape2 with the shared palette colour; the public constructor chains here so controls
		/// exist before the logic is stored.
		/// </summary>
		MinuteVentReport()
		{
            InitializeComponent();

            shape2.BackColor = TemplatedTherapyDataReport.Palette.Aqua;
        }

		/// <summary>
		/// The logic is only stored here and first read in the ReportStart handler, so a null logic
		/// surfaces there as a NullReferenceException rather than at construction.
		/// </summary>
		public MinuteVentReport(MinuteVentReportLogic logic) : this()
		{
			reportLogic = logic;
		}

		#endregion

		#region IComponentHeight members

		/// <summary>
		/// Reports the detail section's height, which the designer sets to 1.80, so a container can
		/// place this report.
		/// </summary>
		public float ComponentHeight
		{
			get
			{
				return detail.Height;
			}
		}

		#endregion IComponentHeigh members

		#region Private Methods

        /// <summary>
        /// Wired to ReportStart in InitializeComponent; the chart field must be taken from ctGraph
        /// before the two helpers use it, and PopulateChart must run first because FormatChart
        /// reads the loaded data's MaxY.
        /// </summary>
        private void MinuteVentilationReport_ReportStart(object sender, EventArgs e)
        {
            chart = (C1Chart)ctGraph.Control;

            this.txtAvgMinuteVent.Value = reportLogic.AvgMinuteVent;

            PopulateChart();
            FormatChart();
        }


		private void FormatChart()
		{
			chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			chart.BackColor = Color.White;
            chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            chart.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);

            chart.Footer.Visible = false;
            chart.Header.Visible = false;

            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            #region Group 0

            chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group0.Name = "PressureData";
            chart.ChartGroups.Group0.ShowOutline = false;
            chart.ChartGroups.Group0.Stacked = false;
            chart.ChartGroups.Group0.Use3D = false;
            chart.ChartGroups.Group0.Visible = true;

            #endregion

            #region Group 1 -- Set to not used for now

            chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group1.Name = "NotUsed";
            chart.ChartGroups.Group1.ShowOutline = false;
            chart.ChartGroups.Group1.Stacked = false;
            chart.ChartGroups.Group1.Use3D = false;
            chart.ChartGroups.Group1.Visible = true;

            #endregion

            #region X-Axis Settings

            this.chart.ChartArea.AxisX.AnnoFormat = C1.Win.C1Chart.FormatEnum.FloatingDecimal;
            this.chart.ChartArea.AxisX.Min = 0;
            this.chart.ChartArea.AxisX.AnnotationRotation = 0;

            // The X axis, in hours, always spans at least 8; longer durations round up to a whole
            // hour, so 9.2 hours gives a maximum of 10 and 6 hours stays at 8, with one major
            // gridline per hour.
            if (reportLogic.TotalDuration.TotalHours > 8)
            {
                this.chart.ChartArea.AxisX.Max = Math.Ceiling(reportLogic.TotalDuration.TotalHours);
            }
            else
            {
                this.chart.ChartArea.AxisX.Max = 8;
            }

            this.chart.ChartArea.AxisX.AutoMax = false;
            this.chart.ChartArea.AxisX.AutoMin = false;

            this.chart.ChartArea.AxisX.AutoMinor = false;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;
            this.chart.ChartArea.AxisX.UnitMajor = 1;

            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.Visible = true;

            #endregion

            #region Y-Axis Settings

            // Truncates the data maximum and uses 10 when that is 10 or less, otherwise adds 2 of
            // headroom; a MaxY of 14.7 gives 14 + 2 = 16.
            int MaxYVal = ((int)chart.ChartGroups.Group0.ChartData.MaxY <= 10) ? 10 : ((int)chart.ChartGroups.Group0.ChartData.MaxY + 2);

            this.chart.ChartArea.AxisY.AutoMajor = false;
            this.chart.ChartArea.AxisY.UnitMajor = 2;
            // Starts at a step of 2 and widens it only when that would give more than 5 intervals;
            // for 16, 16 / 2 = 8 intervals, so the step becomes the integer 16 / 5 = 3, the
            // remainder of 1 bumps it to 4, and labels fall at 0, 4, 8, 12, 16, while a maximum of
            // 10 keeps the step of 2.
            if (MaxYVal / this.chart.ChartArea.AxisY.UnitMajor > 5)
            {
                this.chart.ChartArea.AxisY.UnitMajor = MaxYVal / 5;
                // Must round up towards 5 annotations. Can't round down!
                if (MaxYVal % this.chart.ChartArea.AxisY.UnitMajor > 0) 
                    this.chart.ChartArea.AxisY.UnitMajor = this.chart.ChartArea.AxisY.UnitMajor + 1;
            }
            this.chart.ChartArea.AxisY.AnnoFormat = FormatEnum.FloatingDecimal;
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.Values;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            // Minor ticks sit halfway between major ones, so a step of 4 gives minor ticks every
            // 2.
            this.chart.ChartArea.AxisY.UnitMinor = this.chart.ChartArea.AxisY.UnitMajor / 2;
            this.chart.ChartArea.AxisY.AutoMax = false;
            this.chart.ChartArea.AxisY.Max = MaxYVal;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;
            this.chart.ChartArea.AxisY.AutoMinor = false;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.Compass = CompassEnum.West;
            this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY.Text = "";
            this.chart.ChartArea.AxisY.Thickness = 1;
            this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.Outside;
            this.chart.ChartArea.AxisY.TickMajor = C1.Win.C1Chart.TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.TickMinor = C1.Win.C1Chart.TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.Visible = true;

            #endregion

            #region Y-Axis 2 Settings

            // The secondary Y axis is hidden; its fixed 0 to 25 range and value-label annotation
            // only matter if it is made visible.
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

            #endregion

            #region Legend Settings

            this.chart.Legend.Compass = C1.Win.C1Chart.CompassEnum.West;
            this.chart.Legend.Orientation = C1.Win.C1Chart.LegendOrientationEnum.Horizontal;
            this.chart.Legend.Location = new Point(35, -8);
            this.chart.Legend.Visible = true;

            #endregion
        }

        private void PopulateChart()
        {
            #region Initialize

            // Both groups are emptied so a repeated ReportStart does not stack duplicate series;
            // only Group0 is filled below, leaving Group1 empty.
            chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
            
            #endregion


            #region Populate Pressure Data
            
            // With no chart data the chart stays empty but FormatChart still sets the axes.
            if (reportLogic.ChartData != null)
            {
                foreach (MinuteVent vent in reportLogic.ChartData.Keys)
                {
                    IList<ChartDataSeries> plotPoints = reportLogic.ChartData[vent];
                    for (int i = 0; i < plotPoints.Count; i++)
                    {
                        switch (vent)
                        {
                            case MinuteVent.MVent: 
                                // A one-point series cannot draw a line segment, so it is shown as
                                // a gold dot; longer series are drawn as a thin gold line with no
                                // symbols.
                                if (plotPoints[i].Length == 1)
                                {
                                    plotPoints[i].SymbolStyle.Color = Color.Gold;
                                    plotPoints[i].SymbolStyle.Shape = SymbolShapeEnum.Dot;
                                    plotPoints[i].LineStyle.Color = Color.Gold;
                                }
                                else
                                {
                                    plotPoints[i].LineStyle.Color = Color.Gold;
                                    plotPoints[i].LineStyle.Thickness = 1;
                                    plotPoints[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }
                                plotPoints[i].Label = "MVent";
                            break;

                            // Any category other than MVent is still plotted, in gray, under a
                            // generic label.
                            default: plotPoints[i].LineStyle.Color = Color.Gray;
                                     plotPoints[i].Label = "UnKnown"; 
                            break;
                        }

                        plotPoints[i].LineStyle.Pattern = LinePatternEnum.Solid;
                        plotPoints[i].LegendEntry = false;
                        plotPoints[i].Display = SeriesDisplayEnum.Show;

                        // Values of -1 are treated as holes, so those points are skipped and the
                        // line breaks there instead of dropping to -1; setting it inside the loop
                        // repeats the same value for each series.
                        chart.ChartGroups.Group0.ChartData.SetHole(-1f);
                        chart.ChartGroups.Group0.ChartData.SeriesList.Add(plotPoints[i]);
                    }
                }
            }
            

            #endregion
        }


		#endregion

		#region Overridden Methods

		/// <summary>
		/// The hosted chart is cleaned up through the workaround helper before the component
		/// container is disposed, and only on an explicit dispose.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
        CalveLin.ActiveReports.Common.Workarounds.ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region ActiveReports Designer generated code

        /// <summary>
        /// Lays out the chart across the left 5.88 inches and the average label and value in a
        /// white rounded panel at the right, both over the full-width rounded background, and hooks
        /// ReportStart to the handler above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MinuteVentReport));
            this.lblMinuteVent = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAvgMinuteVent = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtAvgMinuteVent = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinuteVent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgMinuteVent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgMinuteVent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblMinuteVent
            // 
            this.lblMinuteVent.Border.BottomColor = System.Drawing.Color.Black;
            this.lblMinuteVent.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMinuteVent.Border.LeftColor = System.Drawing.Color.Black;
            this.lblMinuteVent.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMinuteVent.Border.RightColor = System.Drawing.Color.Black;
            this.lblMinuteVent.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMinuteVent.Border.TopColor = System.Drawing.Color.Black;
            this.lblMinuteVent.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMinuteVent.Height = 0.17F;
            this.lblMinuteVent.HyperLink = null;
            this.lblMinuteVent.Left = 0.07F;
            this.lblMinuteVent.Name = "lblMinuteVent";
            resources.ApplyResources(this.lblMinuteVent, "lblMinuteVent");
            this.lblMinuteVent.Top = 0.02F;
            this.lblMinuteVent.Width = 5.88F;
            // 
            // lblAvgMinuteVent
            // 
            this.lblAvgMinuteVent.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAvgMinuteVent.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgMinuteVent.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAvgMinuteVent.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgMinuteVent.Border.RightColor = System.Drawing.Color.Black;
            this.lblAvgMinuteVent.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgMinuteVent.Border.TopColor = System.Drawing.Color.Black;
            this.lblAvgMinuteVent.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgMinuteVent.Height = 0.31F;
            this.lblAvgMinuteVent.HyperLink = null;
            this.lblAvgMinuteVent.Left = 6.021F;
            this.lblAvgMinuteVent.Name = "lblAvgMinuteVent";
            resources.ApplyResources(this.lblAvgMinuteVent, "lblAvgMinuteVent");
            this.lblAvgMinuteVent.Top = 0.30F;
            this.lblAvgMinuteVent.Width = 1.4F;
            // 
            // txtAvgMinuteVent
            // 
            this.txtAvgMinuteVent.Border.BottomColor = System.Drawing.Color.Black;
            this.txtAvgMinuteVent.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgMinuteVent.Border.LeftColor = System.Drawing.Color.Black;
            this.txtAvgMinuteVent.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgMinuteVent.Border.RightColor = System.Drawing.Color.Black;
            this.txtAvgMinuteVent.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgMinuteVent.Border.TopColor = System.Drawing.Color.Black;
            this.txtAvgMinuteVent.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgMinuteVent.Height = 0.15F;
            this.txtAvgMinuteVent.Left = 6.021F;
            this.txtAvgMinuteVent.Name = "txtAvgMinuteVent";
            resources.ApplyResources(this.txtAvgMinuteVent, "txtAvgMinuteVent");
            this.txtAvgMinuteVent.Text = null;
            this.txtAvgMinuteVent.Top = 0.63F;
            this.txtAvgMinuteVent.Width = 1.4F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.ctGraph,
            this.lblMinuteVent,
            this.lblAvgMinuteVent,
            this.txtAvgMinuteVent});
            this.detail.Height = 1.80F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(187)))), ((int)(((byte)(183)))));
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
            this.shape1.Left = 6.00F;
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F);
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
            // MinuteVentReport
            //
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.MinuteVentilationReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.lblMinuteVent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgMinuteVent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgMinuteVent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion ActiveReports Designer generated code

		/// <summary>
		/// Set once by the public constructor and read during ReportStart by the handler and both
		/// chart helpers.
		/// </summary>
		private MinuteVentReportLogic reportLogic;
        /// <summary>
        /// Null until the ReportStart handler takes it from ctGraph.Control; FormatChart and
        /// PopulateChart depend on that having happened.
        /// </summary>
        private C1.Win.C1Chart.C1Chart chart;
        private Detail detail;
        private System.ComponentModel.Container components;
        private CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblMinuteVent;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAvgMinuteVent;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAvgMinuteVent;
        private Shape shape1;
        private Shape shape2;
	}
}

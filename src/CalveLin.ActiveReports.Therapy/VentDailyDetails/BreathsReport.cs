/*
 * Renders one ActiveReports detail band holding a step chart of breaths-per-minute series, plus a
 * box showing the average breaths per minute. The public constructor takes a BreathsReportLogic,
 * which supplies ChartData, TotalDuration and AvgBreathsPerMinute. On ReportStart the report takes
 * the C1Chart hosted by ctGraph, fills the average box, loads the series and then formats the
 * axes. Formatting has to come after loading because the Y-axis range is computed from the loaded
 * data's MaxY. Cleanup is split in two: the Disposed handler drops the logic and disposes the
 * chart, while Dispose(bool) cleans up the custom-control host and the designer components.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using C1.Win.C1Chart;
using GrapeCity.ActiveReports.SectionReportModel;
using Label = GrapeCity.ActiveReports.SectionReportModel.Label;
using CalveLin.ActiveReports.Common.Workarounds;
using GrapeCity.ActiveReports;
using DDCssLib;
using System.Drawing;

namespace CalveLin.ActiveReports.Therapy.VentDailyDetails
{
    internal class BreathsReport : SectionReport, IComponentHeight
    {
        /// <summary>
        /// Supplies chart series, duration and average; reset to null by the Disposed handler, so
        /// the report cannot be run again after disposal.
        /// </summary>
        private BreathsReportLogic _reportLogic;
        /// <summary>
        /// Assigned from ctGraph.Control only in ReportStart, so it is null before that event and
        /// after Disposed; PopulateChart and FormatChart depend on it being set.
        /// </summary>
        private C1Chart _chart;

        private Detail detail;
        private Container components;
        private Label lblBreathsPerMinute;
        private CustomControl ctGraph;
        private Label label2;
        private TextBox txtAvgBreaths;
        private Shape shape1;
        private Shape shape2;

        /// <summary>
        /// Builds the designer layout; being private, it is reached only through the constructor
        /// that takes the logic.
        /// </summary>
        private BreathsReport()
        {
            InitializeComponent();

            // set the background color of the graph panel
            shape2.BackColor = TemplatedTherapyDataReport.Palette.Aqua;

            // Hooks the chart cleanup, which runs when the report raises Disposed.
            Disposed += new EventHandler(ActiveReport3_Disposed);
        }

        public BreathsReport(BreathsReportLogic logic) : this()
        {
            _reportLogic = logic;
        }

        #region IComponentHeight Members

        /// <summary>
        /// Reports the detail band's Height, which InitializeComponent sets to 1.8.
        /// </summary>
        public float ComponentHeight
        {
            get
            { 
                return detail.Height;
            }
        }

        #endregion

        /// <summary>
        /// Applies layout, axis and legend settings; it reads Group0's data to size the Y axis, so
        /// it must run after PopulateChart.
        /// </summary>
        private void FormatChart()
        {
            this._chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this._chart.BackColor = Color.White;
            this._chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._chart.Font = new Font("Verdana", 7, FontStyle.Regular);

            // Chart Layout
            this._chart.Footer.Visible = false;
            this._chart.Header.Visible = false;
            this._chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            // Left Axis display properties.
            _chart.ChartGroups.Group0.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.Step;
            this._chart.ChartGroups.Group0.Name = "PressureData";
            this._chart.ChartGroups.Group0.ShowOutline = false;
            this._chart.ChartGroups.Group0.Stacked = false;
            this._chart.ChartGroups.Group0.Use3D = false;
            this._chart.ChartGroups.Group0.Visible = true;
            this._chart.ChartGroups.Group1.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.Step;
            this._chart.ChartGroups.Group1.Name = "NotUsed";
            this._chart.ChartGroups.Group1.ShowOutline = false;
            this._chart.ChartGroups.Group1.Stacked = false;
            this._chart.ChartGroups.Group1.Use3D = false;
            this._chart.ChartGroups.Group1.Visible = true;

            // X-Axis display properties.
            this._chart.ChartArea.AxisX.AnnoFormat = C1.Win.C1Chart.FormatEnum.Decimal;
            this._chart.ChartArea.AxisX.Min = 0;
            this._chart.ChartArea.AxisX.AnnotationRotation = 0;
            // The X axis spans at least 8 hours; longer sessions widen it to the duration rounded
            // to two decimals, e.g. 10.456 h gives a maximum of 10.46, while 5 h stays at 8.
            if (_reportLogic.TotalDuration.TotalHours > 8.0)
            {
                this._chart.ChartArea.AxisX.Max = Math.Round(_reportLogic.TotalDuration.TotalHours, 2);
            }
            else
            {
                this._chart.ChartArea.AxisX.Max = 8.0;
            }
            this._chart.ChartArea.AxisX.AutoMax = false;
            this._chart.ChartArea.AxisX.AutoMin = false;
            this._chart.ChartArea.AxisX.AutoMinor = false;
            this._chart.ChartArea.AxisX.AutoOrigin = false;
            this._chart.ChartArea.AxisX.Compass = C1.Win.C1Chart.CompassEnum.West;
            this._chart.ChartArea.AxisX.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.Dash;
            this._chart.ChartArea.AxisX.GridMajor.Visible = true;
            this._chart.ChartArea.AxisX.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;
            this._chart.ChartArea.AxisX.UnitMajor = 1;
            this._chart.ChartArea.AxisX.GridMinor.Visible = false;
            this._chart.ChartArea.AxisX.Thickness = 1;
            this._chart.ChartArea.AxisX.Visible = true;

            // Y-Axis display properties
            int newMaxYWithMargin = Math.Max((int)_chart.ChartGroups.Group0.ChartData.MaxY + 2, 25);

            this._chart.ChartArea.AxisY.AutoMajor = false;
            this._chart.ChartArea.AxisY.UnitMajor = 5;
            // Keeps the Y axis to about five major divisions: once max/5 exceeds 5, the step
            // becomes max/5 rounded up. For 39, 39/5 is 7 with a remainder of 4, so the step
            // becomes 8; for 25 the step stays at 5.
            if ((newMaxYWithMargin / _chart.ChartArea.AxisY.UnitMajor) > 5)
            {
                _chart.ChartArea.AxisY.UnitMajor = newMaxYWithMargin / 5;
                if ((newMaxYWithMargin % _chart.ChartArea.AxisY.UnitMajor) > 0)
                    _chart.ChartArea.AxisY.UnitMajor += 1;
            }
            this._chart.ChartArea.AxisY.AnnoFormat = FormatEnum.Decimal;
            this._chart.ChartArea.AxisY.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.Values;
            this._chart.ChartArea.AxisY.AnnotationRotation = 0;
            this._chart.ChartArea.AxisY.AutoOrigin = false;
            // Minor ticks fall halfway between major ticks, e.g. every 4 when the major step is 8.
            this._chart.ChartArea.AxisY.UnitMinor = this._chart.ChartArea.AxisY.UnitMajor / 2;
            this._chart.ChartArea.AxisY.AutoMax = false;
            this._chart.ChartArea.AxisY.Max = newMaxYWithMargin;
            this._chart.ChartArea.AxisY.AutoMin = false;
            this._chart.ChartArea.AxisY.Min = 0;
            this._chart.ChartArea.AxisY.AutoMinor = false;
            this._chart.ChartArea.AxisY.AutoOrigin = false;
            this._chart.ChartArea.AxisY.Compass = C1.Win.C1Chart.CompassEnum.North;
            this._chart.ChartArea.AxisY.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.Dash;
            this._chart.ChartArea.AxisY.GridMinor.Visible = false;
            this._chart.ChartArea.AxisY.Text = "";
            this._chart.ChartArea.AxisY.Thickness = 1;
            this._chart.ChartArea.AxisY.TickLabels = C1.Win.C1Chart.TickLabelsEnum.NextToAxis;
            this._chart.ChartArea.AxisY.TickMajor = C1.Win.C1Chart.TickMarksEnum.Outside;
            this._chart.ChartArea.AxisY.TickMinor = C1.Win.C1Chart.TickMarksEnum.Outside;
            this._chart.ChartArea.AxisY.Visible = true;
            // The secondary Y axis is hidden but pinned to a fixed 0–25 range, so it never
            // auto-scales.
            this._chart.ChartArea.AxisY2.Visible = false;
            this._chart.ChartArea.AxisY2.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;
            this._chart.ChartArea.AxisY2.TickMajor = C1.Win.C1Chart.TickMarksEnum.None;
            this._chart.ChartArea.AxisY2.Max = 25;
            this._chart.ChartArea.AxisY2.Min = 0;
            this._chart.ChartArea.AxisY2.AutoMajor = false;
            this._chart.ChartArea.AxisY2.AutoMin = false;
            this._chart.ChartArea.AxisY2.AutoMax = false;
            this._chart.ChartArea.AxisY2.AutoMinor = false;
            this._chart.ChartArea.AxisY2.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.ValueLabels;

            this._chart.Legend.Compass = CompassEnum.North;
            this._chart.Legend.Orientation = C1.Win.C1Chart.LegendOrientationEnum.TopRight;
            this._chart.Legend.Location = new System.Drawing.Point(35, -8);
            this._chart.Legend.Visible = true;
        }

        /// <summary>
        /// Clears both chart groups, then styles each series from the logic's ChartData in place
        /// and adds it to Group0 only, so Group1 stays empty. When ChartData is null the chart is
        /// left with no series.
        /// </summary>
        private void PopulateChart()
        {
            _chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            _chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            if (this._reportLogic.ChartData != null)
            {
                foreach (BreathsType key in _reportLogic.ChartData.Keys)
                {
                    IList<ChartDataSeries> series = _reportLogic.ChartData[key];
                    for (int i = 0; i < series.Count; i++)
                    {
                        switch (key)
                        {
                            case BreathsType.BreathPerMinute:
                                // A series with a single point gets a dark red dot symbol so that
                                // it stays visible; longer series are drawn as a 1-pt dark red
                                // line with no symbols.
                                if (series[i].Length == 1)
                                {
                                    series[i].SymbolStyle.Color = Color.DarkRed;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.Dot;
                                    series[i].LineStyle.Color = Color.Blue;
                                }
                                else
                                {
                                    series[i].LineStyle.Color = Color.DarkRed;
                                    series[i].LineStyle.Thickness = 1;
                                    series[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }
                                series[i].Label = "BreathsPerMinute";
                                break;
                            // Any key other than BreathPerMinute is still plotted, but in gray and
                            // labelled "Unknown".
                            default:
                                series[i].LineStyle.Color = System.Drawing.Color.Gray;
                                series[i].Label = "Unknown";
                                break;
                        }

                        series[i].LineStyle.Pattern = LinePatternEnum.Solid;
                        // Series are kept out of the legend, even though FormatChart makes the
                        // legend visible.
                        series[i].LegendEntry = false;
                        series[i].Display = SeriesDisplayEnum.Show;
                        // Tells the chart to treat -1 data values as holes, which leaves gaps
                        // instead of plotted points; it is set again on every pass with the same
                        // value.
                        _chart.ChartGroups.Group0.ChartData.SetHole(-1f);
                        _chart.ChartGroups.Group0.ChartData.SeriesList.Add(series[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Runs once per report run: it binds the chart field first, because PopulateChart and
        /// FormatChart both need it, and it loads the data before formatting for the Y-axis sizing.
        /// </summary>
        private void BreathsReport_ReportStart(object sender, EventArgs e)
        {
            _chart = (C1Chart)ctGraph.Control;
            txtAvgBreaths.Value = _reportLogic.AvgBreathsPerMinute;
            PopulateChart();
            FormatChart();
        }

        /// <summary>
        /// Releases the logic reference, then disposes the chart explicitly, since the chart
        /// control does not reliably dispose its base Control resources by itself.
        /// </summary>
        private void ActiveReport3_Disposed(object sender, EventArgs e)
        {
            if (_reportLogic != null)
            {
                _reportLogic = null;
            }

            // The C1Chart control doesn't properly implement the Microsoft-recommended
            // Dispose pattern, and thus when the report is disposed it fails to call the
            // parent Control.Dispose implementation. This results in a memory leak due to
            // several unmanaged objects owned by the base Control that then are not
            // disposed. Here we clean up the C1Chart control to try and explicitly call
            // its Dispose method, while accounting for the fact that it doesn't 
            // consistently handle this properly, according to
            // http://www.componentone.com/SuperPages/C1Chart/UserGuide/Topics/Dispose_Problems.html

            if (this._chart != null)
            {
                this._chart.Dispose();
                this._chart = null;
            }
        }

        /// <summary>
        /// On explicit disposal, cleans up the ctGraph host and the designer components before the
        /// base report disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ActiveReports3Workarounds.CleanupCustomControl(ctGraph);

                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BreathsReport));
			this.lblBreathsPerMinute = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.txtAvgBreaths = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
			this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
			this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
			this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
			((System.ComponentModel.ISupportInitialize)(this.lblBreathsPerMinute)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAvgBreaths)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// lblBreathsPerMinute
			// 
			this.lblBreathsPerMinute.Border.BottomColor = System.Drawing.Color.Black;
			this.lblBreathsPerMinute.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.lblBreathsPerMinute.Border.LeftColor = System.Drawing.Color.Black;
			this.lblBreathsPerMinute.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.lblBreathsPerMinute.Border.RightColor = System.Drawing.Color.Black;
			this.lblBreathsPerMinute.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.lblBreathsPerMinute.Border.TopColor = System.Drawing.Color.Black;
			this.lblBreathsPerMinute.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.lblBreathsPerMinute.Height = 0.17F;
			this.lblBreathsPerMinute.HyperLink = null;
			this.lblBreathsPerMinute.Left = 0.07F;
			this.lblBreathsPerMinute.Name = "lblBreathsPerMinute";
			resources.ApplyResources(this.lblBreathsPerMinute, "lblBreathsPerMinute");
			this.lblBreathsPerMinute.Top = 0.02F;
			this.lblBreathsPerMinute.Width = 5.88F;
			// 
			// label2
			// 
			this.label2.Border.BottomColor = System.Drawing.Color.Black;
			this.label2.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.label2.Border.LeftColor = System.Drawing.Color.Black;
			this.label2.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.label2.Border.RightColor = System.Drawing.Color.Black;
			this.label2.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.label2.Border.TopColor = System.Drawing.Color.Black;
			this.label2.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.label2.Height = 0.31F;
			this.label2.HyperLink = null;
			this.label2.Left = 6.021F;
			this.label2.Name = "label2";
			resources.ApplyResources(this.label2, "label2");
			this.label2.Top = 0.3F;
			this.label2.Width = 1.4F;
			// 
			// txtAvgBreaths
			// 
			this.txtAvgBreaths.Border.BottomColor = System.Drawing.Color.Black;
			this.txtAvgBreaths.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.txtAvgBreaths.Border.LeftColor = System.Drawing.Color.Black;
			this.txtAvgBreaths.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.txtAvgBreaths.Border.RightColor = System.Drawing.Color.Black;
			this.txtAvgBreaths.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.txtAvgBreaths.Border.TopColor = System.Drawing.Color.Black;
			this.txtAvgBreaths.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.txtAvgBreaths.Height = 0.15F;
			this.txtAvgBreaths.Left = 6.021F;
			this.txtAvgBreaths.Name = "txtAvgBreaths";
			resources.ApplyResources(this.txtAvgBreaths, "txtAvgBreaths");
			this.txtAvgBreaths.Text = null;
			this.txtAvgBreaths.Top = 0.63F;
			this.txtAvgBreaths.Width = 1.4F;
			// 
			// detail
			// 
			this.detail.CanShrink = true;
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.lblBreathsPerMinute,
            this.ctGraph,
            this.label2,
            this.txtAvgBreaths});
			this.detail.Height = 1.8F;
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
			this.shape1.Left = 6F;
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
			// BreathsReport
			// 
			this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
			this.Sections.Add(this.detail);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; f" +
                        "ont-size: 10pt; color: Black; ", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic;" +
                        " ", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
			this.ReportStart += new System.EventHandler(this.BreathsReport_ReportStart);
			((System.ComponentModel.ISupportInitialize)(this.lblBreathsPerMinute)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAvgBreaths)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}

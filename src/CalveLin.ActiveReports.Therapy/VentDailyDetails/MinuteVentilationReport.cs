/*
 * Renders one report section that shows a minute ventilation chart beside a boxed average value,
 * all drawn from a MinuteVentilationReportLogic supplied at construction. When the report starts,
 * the hosted C1Chart is taken from the custom control, the average text is filled in, and the
 * logic's series are styled and loaded. Only after that are the axes scaled, because the Y range
 * is computed from the loaded data. Disposal releases the chart, the logic reference and the
 * custom control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Chart;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Controls;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.ActiveReports.Common.Workarounds;

namespace CalveLin.ActiveReports.Therapy.VentDailyDetails
{
    internal class MinuteVentilationReport : SectionReport, IComponentHeight
    {
        /// <summary>
        /// Supplies AvgMinuteVent, TotalDuration and ChartData at report start; it is read without
        /// null checks there, so it must be set before the report runs.
        /// </summary>
        private MinuteVentilationReportLogic reportLogic;
        /// <summary>
        /// Null until ReportStart casts ctGraph's hosted control to it; the Disposed handler checks
        /// for null because the report may be disposed without ever running.
        /// </summary>
        private C1Chart chart;
        private Detail detail;
        private Container components;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblMinuteVent;
        private CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAvgMinuteVent;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAvgMinuteVent;
        private Shape shape1;
        private Shape shape2;

        /// <summary>
        /// Builds the designer layout and hooks disposal; the public constructor chains here, so
        /// every instance gets both.
        /// </summary>
        private MinuteVentilationReport()
        {
            InitializeComponent();
            // Replaces the designer's background color with the shared palette color, so the
            // palette decides the final look.
            shape2.BackColor = TemplatedTherapyDataReport.Palette.Aqua;
            Disposed += ActiveReport3_Disposed;
        }

        public MinuteVentilationReport(MinuteVentilationReportLogic logic) : this()
        {
            reportLogic = logic;
        }

        /// <summary>
        /// Reports the detail section's height so callers can place this report as a sub-component.
        /// </summary>
        public float ComponentHeight
        {
            get { return detail.Height; }
        }

        /// <summary>
        /// Order matters: FormatChart reads ChartData.MaxY to size the Y axis, so PopulateChart
        /// must run first.
        /// </summary>
        private void MinuteVentilationReport_ReportStart(object sender, EventArgs e)
        {
            chart = (C1Chart)ctGraph.Control;
            // Rounds to one decimal before display, e.g. 7.46 becomes 7.5.
            txtAvgMinuteVent.Value = (float)Math.Round((double)reportLogic.AvgMinuteVent, 1);
            PopulateChart();
            FormatChart();
        }

        /// <summary>
        /// Drops the logic reference and disposes the chart, nulling it so a second Disposed call
        /// does not dispose it again.
        /// </summary>
        private void ActiveReport3_Disposed(object sender, EventArgs e)
        {
            if (reportLogic != null)
            {
                reportLogic = null;
            }
            if (chart != null)
            {
                chart.Dispose();
                chart = null;
            }
        }

        private void FormatChart()
        {
            chart.AutoScaleMode = AutoScaleMode.None;
            chart.BackColor = Color.White;
            chart.BorderStyle = BorderStyle.None;
            chart.Font = new Font("Verdana", 7f, FontStyle.Regular);
            chart.Footer.Visible = false;
            chart.Header.Visible = false;
            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            // Group1 gets the same settings, but PopulateChart adds series only to Group0, so
            // Group1 stays empty.
            chart.ChartGroups.Group0.ChartType = (Chart2DTypeEnum)11;
            chart.ChartGroups.Group0.Name = "PressureData";
            chart.ChartGroups.Group0.ShowOutline = false;
            chart.ChartGroups.Group0.Stacked = false;
            chart.ChartGroups.Group0.Use3D = false;
            chart.ChartGroups.Group0.Visible = true;

            chart.ChartGroups.Group1.ChartType = (Chart2DTypeEnum)11;
            chart.ChartGroups.Group1.Name = "NotUsed";
            chart.ChartGroups.Group1.ShowOutline = false;
            chart.ChartGroups.Group1.Stacked = false;
            chart.ChartGroups.Group1.Use3D = false;
            chart.ChartGroups.Group1.Visible = true;

            chart.ChartArea.AxisX.AnnoFormat = (FormatEnum)2;
            chart.ChartArea.AxisX.Min = 0d;
            chart.ChartArea.AxisX.AnnotationRotation = 0;
            // The X axis covers at least 8 hours; longer sessions extend it to the duration
            // rounded to two decimals, e.g. 10.456 h gives 10.46, while 5 h stays at 8. With
            // UnitMajor 1 there is one gridline per hour.
            chart.ChartArea.AxisX.Max = reportLogic.TotalDuration.TotalHours > 8d ? Math.Round(reportLogic.TotalDuration.TotalHours, 2) : 8d;
            chart.ChartArea.AxisX.AutoMax = false;
            chart.ChartArea.AxisX.AutoMin = false;
            chart.ChartArea.AxisX.AutoMinor = false;
            chart.ChartArea.AxisX.AutoOrigin = false;
            chart.ChartArea.AxisX.Compass = CompassEnum.South;
            chart.ChartArea.AxisX.GridMajor.Pattern = (LinePatternEnum)2;
            chart.ChartArea.AxisX.GridMajor.Visible = true;
            chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            chart.ChartArea.AxisX.UnitMajor = 1d;
            chart.ChartArea.AxisX.GridMinor.Visible = false;
            chart.ChartArea.AxisX.Thickness = 1;
            chart.ChartArea.AxisX.Visible = true;

            // Truncates the data maximum and adds 2 of headroom above 10, otherwise fixes it at
            // 10. For example, MaxY 14.7 gives 16, and 9.2 gives 10.
            int maxY = (int)chart.ChartGroups.Group0.ChartData.MaxY <= 10 ? 10 : (int)chart.ChartGroups.Group0.ChartData.MaxY + 2;
            chart.ChartArea.AxisY.AutoMajor = false;
            chart.ChartArea.AxisY.UnitMajor = 2d;
            // Keeps at most about five major Y ticks. For maxY 16: 16/2 = 8 > 5, so the unit
            // becomes 16/5 = 3 by integer division; 16 % 3 = 1, so it rises to 4, giving ticks 0,
            // 4, 8, 12, 16. For maxY 10, 10/2 = 5 is not above 5, so the unit stays 2.
            if (maxY / chart.ChartArea.AxisY.UnitMajor > 5d)
            {
                chart.ChartArea.AxisY.UnitMajor = maxY / 5;
                if (maxY % chart.ChartArea.AxisY.UnitMajor > 0d)
                {
                    chart.ChartArea.AxisY.UnitMajor += 1d;
                }
            }
            chart.ChartArea.AxisY.AnnoFormat = (FormatEnum)2;
            chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.Values;
            chart.ChartArea.AxisY.AnnotationRotation = 0;
            chart.ChartArea.AxisY.AutoOrigin = false;
            // Minor Y ticks fall halfway between major ones.
            chart.ChartArea.AxisY.UnitMinor = chart.ChartArea.AxisY.UnitMajor / 2d;
            chart.ChartArea.AxisY.AutoMax = false;
            chart.ChartArea.AxisY.Max = maxY;
            chart.ChartArea.AxisY.AutoMin = false;
            chart.ChartArea.AxisY.Min = 0d;
            chart.ChartArea.AxisY.AutoMinor = false;
            chart.ChartArea.AxisY.AutoOrigin = false;
            chart.ChartArea.AxisY.Compass = CompassEnum.North;
            chart.ChartArea.AxisY.GridMajor.Pattern = (LinePatternEnum)2;
            chart.ChartArea.AxisY.GridMinor.Visible = false;
            chart.ChartArea.AxisY.Text = "";
            chart.ChartArea.AxisY.Thickness = 1;
            chart.ChartArea.AxisY.TickLabels = (TickLabelsEnum)3;
            chart.ChartArea.AxisY.TickMajor = (TickMarksEnum)2;
            chart.ChartArea.AxisY.TickMinor = (TickMarksEnum)2;
            chart.ChartArea.AxisY.Visible = true;

            // The secondary Y axis is hidden and pinned to 0–25 so auto-scaling cannot change it.
            chart.ChartArea.AxisY2.Visible = false;
            chart.ChartArea.AxisY2.TickMinor = TickMarksEnum.None;
            chart.ChartArea.AxisY2.TickMajor = TickMarksEnum.None;
            chart.ChartArea.AxisY2.Max = 25d;
            chart.ChartArea.AxisY2.Min = 0d;
            chart.ChartArea.AxisY2.AutoMajor = false;
            chart.ChartArea.AxisY2.AutoMin = false;
            chart.ChartArea.AxisY2.AutoMax = false;
            chart.ChartArea.AxisY2.AutoMinor = false;
            chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.ValueLabels;

            chart.Legend.Compass = CompassEnum.North;
            chart.Legend.Orientation = (LegendOrientationEnum)3;
            chart.Legend.Location = new Point(35, -8);
            chart.Legend.Visible = true;
        }

        /// <summary>
        /// Clears both groups so the chart shows only the current logic's data; if ChartData is
        /// null the chart is left without series.
        /// </summary>
        private void PopulateChart()
        {
            chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
            if (reportLogic.ChartData != null)
            {
                IList<ChartDataSeries> seriesList;
                int index;
                foreach (MinuteVent ventType in reportLogic.ChartData.Keys)
                {
                    seriesList = reportLogic.ChartData[ventType];
                    for (index = 0; index < seriesList.Count; index++)
                    {
                        if (ventType == MinuteVent.MVent)
                        {
                            // A one-point series cannot draw a line, so it is shown as a gold
                            // symbol instead.
                            if (seriesList[index].Length == 1)
                            {
                                seriesList[index].SymbolStyle.Color = Color.Gold;
                                seriesList[index].SymbolStyle.Shape = (SymbolShapeEnum)8;
                                seriesList[index].LineStyle.Color = Color.Gold;
                            }
                            else
                            {
                                seriesList[index].LineStyle.Color = Color.Gold;
                                seriesList[index].LineStyle.Thickness = 1;
                                seriesList[index].SymbolStyle.Shape = SymbolShapeEnum.None;
                            }
                            seriesList[index].Label = "MVent";
                        }
                        else
                        {
                            seriesList[index].LineStyle.Color = Color.Gray;
                            seriesList[index].Label = "UnKnown";
                        }
                        seriesList[index].LineStyle.Pattern = LinePatternEnum.Solid;
                        // No series adds a legend entry.
                        seriesList[index].LegendEntry = false;
                        seriesList[index].Display = SeriesDisplayEnum.Show;
                        // Marks -1 as the hole value, so points equal to -1 leave a gap in the
                        // line instead of being plotted.
                        chart.ChartGroups.Group0.ChartData.SetHole(-1f);
                        chart.ChartGroups.Group0.ChartData.SeriesList.Add(seriesList[index]);
                    }
                }
            }
        }

        /// <summary>
        /// Releases the custom control through the workaround helper before the designer components
        /// and the base report are disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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

        /// <summary>
        /// Designer layout. Positions are in inches; the chart and title share a left edge and
        /// width, and the average label and text box sit on the white shape at the right. It also
        /// wires ReportStart, so the chart is filled only in instances built through this method.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MinuteVentilationReport));
            lblMinuteVent = new GrapeCity.ActiveReports.SectionReportModel.Label();
            lblAvgMinuteVent = new GrapeCity.ActiveReports.SectionReportModel.Label();
            txtAvgMinuteVent = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            detail = new Detail();
            shape2 = new Shape();
            shape1 = new Shape();
            ctGraph = new CustomControl();
            ((ISupportInitialize)lblMinuteVent).BeginInit();
            ((ISupportInitialize)lblAvgMinuteVent).BeginInit();
            ((ISupportInitialize)txtAvgMinuteVent).BeginInit();
            ((ISupportInitialize)ctGraph).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            // 
            // lblMinuteVent
            // 
            lblMinuteVent.Border.BottomColor = Color.Black;
            lblMinuteVent.Border.BottomStyle = BorderLineStyle.None;
            lblMinuteVent.Border.LeftColor = Color.Black;
            lblMinuteVent.Border.LeftStyle = BorderLineStyle.None;
            lblMinuteVent.Border.RightColor = Color.Black;
            lblMinuteVent.Border.RightStyle = BorderLineStyle.None;
            lblMinuteVent.Border.TopColor = Color.Black;
            lblMinuteVent.Border.TopStyle = BorderLineStyle.None;
            lblMinuteVent.Height = 0.17f;
            lblMinuteVent.HyperLink = null;
            lblMinuteVent.Left = 0.07f;
            lblMinuteVent.Name = "lblMinuteVent";
            resources.ApplyResources(lblMinuteVent, "lblMinuteVent");
            lblMinuteVent.Top = 0.02f;
            lblMinuteVent.Width = 5.88f;
            // 
            // lblAvgMinuteVent
            // 
            lblAvgMinuteVent.Border.BottomColor = Color.Black;
            lblAvgMinuteVent.Border.BottomStyle = BorderLineStyle.None;
            lblAvgMinuteVent.Border.LeftColor = Color.Black;
            lblAvgMinuteVent.Border.LeftStyle = BorderLineStyle.None;
            lblAvgMinuteVent.Border.RightColor = Color.Black;
            lblAvgMinuteVent.Border.RightStyle = BorderLineStyle.None;
            lblAvgMinuteVent.Border.TopColor = Color.Black;
            lblAvgMinuteVent.Border.TopStyle = BorderLineStyle.None;
            lblAvgMinuteVent.Height = 0.31f;
            lblAvgMinuteVent.HyperLink = null;
            lblAvgMinuteVent.Left = 6.021f;
            lblAvgMinuteVent.Name = "lblAvgMinuteVent";
            resources.ApplyResources(lblAvgMinuteVent, "lblAvgMinuteVent");
            lblAvgMinuteVent.Top = 0.3f;
            lblAvgMinuteVent.Width = 1.4f;
            // 
            // txtAvgMinuteVent
            // 
            txtAvgMinuteVent.Border.BottomColor = Color.Black;
            txtAvgMinuteVent.Border.BottomStyle = BorderLineStyle.None;
            txtAvgMinuteVent.Border.LeftColor = Color.Black;
            txtAvgMinuteVent.Border.LeftStyle = BorderLineStyle.None;
            txtAvgMinuteVent.Border.RightColor = Color.Black;
            txtAvgMinuteVent.Border.RightStyle = BorderLineStyle.None;
            txtAvgMinuteVent.Border.TopColor = Color.Black;
            txtAvgMinuteVent.Border.TopStyle = BorderLineStyle.None;
            txtAvgMinuteVent.Height = 0.15f;
            txtAvgMinuteVent.Left = 6.021f;
            txtAvgMinuteVent.Name = "txtAvgMinuteVent";
            resources.ApplyResources(txtAvgMinuteVent, "txtAvgMinuteVent");
            txtAvgMinuteVent.Text = null;
            txtAvgMinuteVent.Top = 0.63f;
            txtAvgMinuteVent.Width = 1.4f;
            // 
            // detail
            // 
            detail.CanShrink = true;
            detail.ColumnSpacing = 0f;
            detail.Controls.AddRange(new ARControl[] { shape2, shape1, lblMinuteVent, ctGraph, lblAvgMinuteVent, txtAvgMinuteVent });
            detail.Height = 1.8f;
            detail.KeepTogether = true;
            detail.Name = "detail";
            // 
            // shape2
            // 
            shape2.BackColor = Color.FromArgb(91, 187, 183);
            shape2.Border.BottomColor = Color.Black;
            shape2.Border.BottomStyle = BorderLineStyle.None;
            shape2.Border.LeftColor = Color.Black;
            shape2.Border.LeftStyle = BorderLineStyle.None;
            shape2.Border.RightColor = Color.Black;
            shape2.Border.RightStyle = BorderLineStyle.None;
            shape2.Border.TopColor = Color.Black;
            shape2.Border.TopStyle = BorderLineStyle.None;
            shape2.Height = 1.78f;
            shape2.Left = 0.01f;
            shape2.Name = "shape2";
            shape2.RoundingRadius = new CornersRadius(new float?(9.999999f));
            shape2.Style = ShapeType.RoundRect;
            shape2.Top = 0.01f;
            shape2.Width = 7.48f;
            // 
            // shape1
            // 
            shape1.BackColor = Color.White;
            shape1.Border.BottomColor = Color.Black;
            shape1.Border.BottomStyle = BorderLineStyle.None;
            shape1.Border.LeftColor = Color.Black;
            shape1.Border.LeftStyle = BorderLineStyle.None;
            shape1.Border.RightColor = Color.Black;
            shape1.Border.RightStyle = BorderLineStyle.None;
            shape1.Border.TopColor = Color.Black;
            shape1.Border.TopStyle = BorderLineStyle.None;
            shape1.Height = 1.53f;
            shape1.Left = 6f;
            shape1.Name = "shape1";
            shape1.RoundingRadius = new CornersRadius(new float?(9.999999f));
            shape1.Style = ShapeType.RoundRect;
            shape1.Top = 0.19f;
            shape1.Width = 1.43f;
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
            ctGraph.Height = 1.53f;
            ctGraph.ImageType = ImageTypes.Png;
            ctGraph.Left = 0.07f;
            ctGraph.Name = "ctGraph";
            ctGraph.Top = 0.19f;
            ctGraph.Type = typeof(C1Chart);
            ctGraph.Width = 5.88f;
            // 
            // MinuteVentilationReport
            // 
            MasterReport = false;
            PageSettings.PaperHeight = 11f;
            PageSettings.PaperWidth = 8.5f;
            PrintWidth = 7.5f;
            Sections.Add(detail);
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            ReportStart += MinuteVentilationReport_ReportStart;
            ((ISupportInitialize)lblMinuteVent).EndInit();
            ((ISupportInitialize)lblAvgMinuteVent).EndInit();
            ((ISupportInitialize)txtAvgMinuteVent).EndInit();
            ((ISupportInitialize)ctGraph).EndInit();
            ((ISupportInitialize)this).EndInit();
        }
    }
}

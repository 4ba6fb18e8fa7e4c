/*
 * A section report draws one detail band holding a step chart of peak-flow series and the average
 * peak flow, both taken from a PeakFlowReportLogic. The public constructor runs designer setup,
 * recolors the background shape and stores the logic object. When ActiveReports raises
 * ReportStart, the hosted C1Chart is fetched from the custom control, filled by PopulateChart and
 * then styled by FormatChart. That order matters because FormatChart reads Group0's MaxY to size
 * the Y axis. Disposal releases the chart and the logic reference, while Dispose(bool) cleans up
 * the custom control and the component container.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

using CalveLin.ActiveReports.Common.Workarounds;

using C1.Win.C1Chart;

namespace CalveLin.ActiveReports.Therapy.VentDailyDetails
{
    internal class PeakFlowReport : SectionReport, IComponentHeight
    {
        private PeakFlowReportLogic reportLogic;

        /// <summary>
        /// Reachable only through the public constructor's this() chain, so designer setup always
        /// runs before the logic is stored.
        /// </summary>
        private PeakFlowReport()
        {
            InitializeComponent();
            // Replaces the designer's fixed purple with the shared palette value after
            // InitializeComponent has set the original.
            shape2.BackColor = TemplatedTherapyDataReport.Palette.Purple;
            this.Disposed += new EventHandler(this.ActiveReport3_Disposed);
        }
        public PeakFlowReport(PeakFlowReportLogic logic)
            : this()
        {
            // The logic is not null-checked here, but ReportStart dereferences it, so a null
            // argument fails only when the report starts.
            reportLogic = logic;
        }
        public float ComponentHeight
        {
            // Returns the detail section's Height property, 1.8 as set in InitializeComponent
            // unless changed elsewhere.
            get { return detail.Height; }
        }
        private void PeakFlowReport_ReportStart(object sender, EventArgs e)
        {
            // This is the only place the chart field is assigned, so PopulateChart and FormatChart
            // cannot run before ReportStart.
            chart = (C1Chart)ctGraph.Control;

            txtAvgPeakFlow.Value = reportLogic.AvgPeakFlow;

            // Series must be added first: FormatChart computes the Y-axis range from the data
            // already in Group0.
            PopulateChart();

            FormatChart();
        }
        /// <summary>
        /// Releases the chart created for the custom control and drops the logic reference when the
        /// report is disposed.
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
            chart.Font = new Font("Verdana", 7, FontStyle.Regular);
            chart.Footer.Visible = false;
            chart.Header.Visible = false;
            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            // Initialize ChartGroups:
            chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.Step;

            chart.ChartGroups.Group0.Name = "PressureData";
            chart.ChartGroups.Group0.ShowOutline = false;
            chart.ChartGroups.Group0.Stacked = false;
            chart.ChartGroups.Group0.Use3D = false;
            chart.ChartGroups.Group0.Visible = true;

            chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.Step;
            chart.ChartGroups.Group1.Name = "NotUsed";
            chart.ChartGroups.Group1.ShowOutline = false;
            chart.ChartGroups.Group1.Stacked = false;
            chart.ChartGroups.Group1.Use3D = false;
            chart.ChartGroups.Group1.Visible = true;

            chart.ChartArea.AxisX.AnnoFormat = FormatEnum.Fixed0;
            
            chart.ChartArea.AxisX.Min = 0;
            chart.ChartArea.AxisX.AnnotationRotation = 0;

            // The X axis is in hours, with a minimum span of eight. For example, 10.456 hours
            // gives a maximum of 10.46, while 5 hours keeps the maximum at 8.
            if (reportLogic.TotalDuration.TotalHours > 8)
            {
                chart.ChartArea.AxisX.Max = System.Math.Round(reportLogic.TotalDuration.TotalHours, 2);
            }
            else
            {
                chart.ChartArea.AxisX.Max = 8; //Fixed X-Axis scale 8 hours
            }
            chart.ChartArea.AxisX.AutoMax = false;
            chart.ChartArea.AxisX.AutoMin = false;
            chart.ChartArea.AxisX.AutoMinor = false;
            chart.ChartArea.AxisX.AutoOrigin = false;
            chart.ChartArea.AxisX.Compass = CompassEnum.South;
            chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dash;
            chart.ChartArea.AxisX.GridMajor.Visible = true;
            chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            chart.ChartArea.AxisX.UnitMajor = 1.0;
            chart.ChartArea.AxisX.GridMinor.Visible = false;
            chart.ChartArea.AxisX.Thickness = 1;
            chart.ChartArea.AxisX.Visible = true;

            // Truncates MaxY to an int, then pads it. MaxY 80 gives 100, and MaxY 230 gives 280,
            // so the range is never below 100.
            int MaxRangeForY = ((int)chart.ChartGroups.Group0.ChartData.MaxY < 100) ? 100 : (int)chart.ChartGroups.Group0.ChartData.MaxY + 50;

            chart.ChartArea.AxisY.AutoMajor = false;

            chart.ChartArea.AxisY.UnitMajor = 10;                            //We find the size of the tick. Default is 10.
            // Caps the grid at roughly five major rows. For 280, 280/10 is 28, so the unit becomes
            // 280/5 = 56 with no remainder. For 333, the integer division gives 66 and 333 % 66 =
            // 3, so the unit is bumped to 67.
            if ((MaxRangeForY / chart.ChartArea.AxisY.UnitMajor) > 5)        //Smart Graph. More than 5 rows, scale up. 
            {
                chart.ChartArea.AxisY.UnitMajor = MaxRangeForY / 5;
                if ((MaxRangeForY % chart.ChartArea.AxisY.UnitMajor) > 0)
                {
                    chart.ChartArea.AxisY.UnitMajor += 1;
                }
            }

            chart.ChartArea.AxisY.AnnoFormat = FormatEnum.Fixed0;
            chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.Values;
            chart.ChartArea.AxisY.AnnotationRotation = 0;
            chart.ChartArea.AxisY.AutoOrigin = false;
            // The minor unit is half the major one, for example 28 when the major unit is 56.
            chart.ChartArea.AxisY.UnitMinor = chart.ChartArea.AxisY.UnitMajor / 2;
            chart.ChartArea.AxisY.AutoMax = false;
            chart.ChartArea.AxisY.Max = MaxRangeForY;
            chart.ChartArea.AxisY.AutoMin = false;
            chart.ChartArea.AxisY.Min = 0;
            chart.ChartArea.AxisY.AutoMinor = false;
            chart.ChartArea.AxisY.AutoOrigin = false;
            chart.ChartArea.AxisY.Compass = CompassEnum.West;
            chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dash;
            chart.ChartArea.AxisY.GridMinor.Visible = false;
            chart.ChartArea.AxisY.Text = "";
            chart.ChartArea.AxisY.Thickness = 1;
            chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.Both;
            chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Inside;
            chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Inside;
            chart.ChartArea.AxisY.Visible = true;

            // The secondary Y axis is hidden but still pinned to a fixed 0–25 range with no ticks.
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

            chart.Legend.Compass = CompassEnum.West;
            // Manual orientation lets the fixed Location below place the legend instead of the
            // chart laying it out.
            chart.Legend.Orientation = LegendOrientationEnum.Manual;
            chart.Legend.Location = new Point(35, -8);
            chart.Legend.Visible = true;
        }

        private void PopulateChart()
        {
            // Both groups are emptied so that re-running ReportStart does not duplicate series;
            // only Group0 is refilled below.
            chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
            if (reportLogic.ChartData != null)
            {
                foreach (PeakFlow flowType in reportLogic.ChartData.Keys)
                {
                    // Each PeakFlow key can map to several series, and every one of them is styled
                    // and added in turn.
                    IList<ChartDataSeries> peakFlowChart = reportLogic.ChartData[flowType];
                    for (int i = 0; i < peakFlowChart.Count; i++)
                    {
                        switch (flowType)
                        {
                            case PeakFlow.PFlow:
                                // A single-point series has no line segment to draw, so it gets a
                                // red cross marker to stay visible.
                                if (peakFlowChart[i].Length == 1)   //When there is only a single value in the series
                                {
                                    peakFlowChart[i].SymbolStyle.Color = Color.Red; 
                                    peakFlowChart[i].SymbolStyle.Shape = SymbolShapeEnum.Cross; 
                                    peakFlowChart[i].LineStyle.Color = Color.Red; 
                                }
                                else
                                {
                                    peakFlowChart[i].LineStyle.Color = Color.Red;
                                    peakFlowChart[i].LineStyle.Thickness = 1;
                                    peakFlowChart[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }
                                peakFlowChart[i].Label = "PeakFlow";
                                break;
                            // Any PeakFlow value other than PFlow is drawn in gray and labeled
                            // "UnKnown".
                            default:
                                peakFlowChart[i].LineStyle.Color = Color.Gray;
                                peakFlowChart[i].Label = "UnKnown";
                                break;
                        }
                        peakFlowChart[i].LineStyle.Pattern = LinePatternEnum.Solid;
                        peakFlowChart[i].LegendEntry = false;          //Series will NOT appear in the legend
                        peakFlowChart[i].Display = SeriesDisplayEnum.Show;

                        // Sets -1 as Group0's hole value so those points are left out of the plot
                        // as gaps. It is reset to the same value on every iteration.
                        chart.ChartGroups.Group0.ChartData.SetHole(-1.0f);
                        // The series objects owned by the logic are added directly, so the styling
                        // above changes the logic's own series instances.
                        chart.ChartGroups.Group0.ChartData.SeriesList.Add(peakFlowChart[i]);
                    }
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The custom control is cleaned up before the component container and the base
                // report are disposed.
                ActiveReports3Workarounds.CleanupCustomControl(ctGraph);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code
        private GrapeCity.ActiveReports.SectionReportModel.Label lblPeakFlow;
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAvgPeakFlow;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAvgPeakFlow;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;
        private Detail detail = null;
        private Container components = null;
        /// <summary>
        /// Holds the C1Chart hosted by ctGraph. It is null until ReportStart and is set back to
        /// null after disposal.
        /// </summary>
        private C1Chart chart;

        /// <summary>
        /// Lays out the band in inches: a rounded purple background, a white rounded panel on the
        /// right for the average, and the chart control beside it. Label texts come from the
        /// resource manager, and the method wires ReportStart to PeakFlowReport_ReportStart.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PeakFlowReport));
            this.lblPeakFlow = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAvgPeakFlow = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtAvgPeakFlow = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.lblPeakFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgPeakFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgPeakFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblPeakFlow
            // 
            this.lblPeakFlow.Border.BottomColor = System.Drawing.Color.Black;
            this.lblPeakFlow.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPeakFlow.Border.LeftColor = System.Drawing.Color.Black;
            this.lblPeakFlow.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPeakFlow.Border.RightColor = System.Drawing.Color.Black;
            this.lblPeakFlow.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPeakFlow.Border.TopColor = System.Drawing.Color.Black;
            this.lblPeakFlow.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPeakFlow.Height = 0.17F;
            this.lblPeakFlow.HyperLink = null;
            this.lblPeakFlow.Left = 0.07F;
            this.lblPeakFlow.Name = "lblPeakFlow";
            resources.ApplyResources(this.lblPeakFlow, "lblPeakFlow");
            this.lblPeakFlow.Top = 0.02F;
            this.lblPeakFlow.Width = 5.88F;
            // 
            // lblAvgPeakFlow
            // 
            this.lblAvgPeakFlow.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAvgPeakFlow.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgPeakFlow.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAvgPeakFlow.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgPeakFlow.Border.RightColor = System.Drawing.Color.Black;
            this.lblAvgPeakFlow.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgPeakFlow.Border.TopColor = System.Drawing.Color.Black;
            this.lblAvgPeakFlow.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgPeakFlow.Height = 0.31F;
            this.lblAvgPeakFlow.HyperLink = null;
            this.lblAvgPeakFlow.Left = 6.021F;
            this.lblAvgPeakFlow.Name = "lblAvgPeakFlow";
            resources.ApplyResources(this.lblAvgPeakFlow, "lblAvgPeakFlow");
            this.lblAvgPeakFlow.Top = 0.3F;
            this.lblAvgPeakFlow.Width = 1.4F;
            // 
            // txtAvgPeakFlow
            // 
            this.txtAvgPeakFlow.Border.BottomColor = System.Drawing.Color.Black;
            this.txtAvgPeakFlow.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgPeakFlow.Border.LeftColor = System.Drawing.Color.Black;
            this.txtAvgPeakFlow.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgPeakFlow.Border.RightColor = System.Drawing.Color.Black;
            this.txtAvgPeakFlow.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgPeakFlow.Border.TopColor = System.Drawing.Color.Black;
            this.txtAvgPeakFlow.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgPeakFlow.Height = 0.15F;
            this.txtAvgPeakFlow.Left = 6.021F;
            this.txtAvgPeakFlow.Name = "txtAvgPeakFlow";
            resources.ApplyResources(this.txtAvgPeakFlow, "txtAvgPeakFlow");
            this.txtAvgPeakFlow.Text = null;
            this.txtAvgPeakFlow.Top = 0.63F;
            this.txtAvgPeakFlow.Width = 1.4F;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.lblPeakFlow,
            this.ctGraph,
            this.lblAvgPeakFlow,
            this.txtAvgPeakFlow});
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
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
            // PeakFlowReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; " +
                        "font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; " +
                        "", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.PeakFlowReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.lblPeakFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgPeakFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgPeakFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}

/*
 * Renders one detail band that shows a breaths-per-minute chart beside two summary values, all
 * taken from a BreathsReportLogic. The public constructor runs the designer setup and then stores
 * the logic object. The ReportStart handler takes the chart out of the hosted custom control,
 * fills both text boxes, adds the series, and then formats the axes. That order matters because
 * FormatChart sizes the Y axis from the data already in Group0. ComponentHeight exposes the band
 * height, and Dispose cleans up the hosted chart before the designer components.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using CalveLin.ActiveReports.Common;
using CalveLin.ActiveReports.Common.Workarounds;

using CalveLin.TherapyDataContainers.Base;
using CalveLin.TherapyDataContainers.PTD;

using CalveLin.ActiveReports.Therapy.Properties;

using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document;

using C1.Win.C1Chart;
using Encore.Logger;

namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV4Details
{
    /// <summary>
    /// Displays the Breaths Detail
    /// </summary>
    internal class BreathsReport : SectionReport, IComponentHeight
    {
        /// <summary>
        /// Assigned only by the public constructor, so a report built through the private
        /// constructor alone would have no logic when ReportStart dereferences it.
        /// </summary>
        private BreathsReportLogic reportLogic;
        private C1.Win.C1Chart.C1Chart chart;
       
        
        private BreathsReport()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates shape2 and gives it a fixed designer
            // colour that this line replaces with the palette colour.
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Aqua;
        }

        /// <summary>
        /// Chains to the private constructor so that every control exists before the logic is
        /// stored.
        /// </summary>
        public BreathsReport(BreathsReportLogic logic) : this()
        {
            reportLogic = logic;
        }

        private void BreathsReport_ReportStart(object sender, EventArgs e)
        {
            // PopulateChart and FormatChart both work through this field, so it must be assigned
            // before either of them runs.
            chart = (C1.Win.C1Chart.C1Chart)ctGraph.Control;

            txtAvgBreaths.Value = reportLogic.AvgBreathsPerMinute;
            // A setting of 0 shows the Off text and 1 shows the Auto text. Any other value, such
            // as 12, becomes "12" joined directly to the BPM resource string.
            switch (reportLogic.CurrentBackUpRateSetting)
            {
                case 0:
                    txtCurrentBackUpRate.Value = CalveLin.ActiveReports.Therapy.Properties.Resources.BackupRateSetting_Off;
                    break;
                case 1:
                    txtCurrentBackUpRate.Value = CalveLin.ActiveReports.Therapy.Properties.Resources.BackupRateSetting_Auto;
                    break;
                default:
                    txtCurrentBackUpRate.Value = string.Concat(reportLogic.CurrentBackUpRateSetting, CalveLin.ActiveReports.Therapy.Properties.Resources.BPM);
                    break;
            }
            
            // Series are added first because FormatChart reads Group0's MaxY to choose the Y-axis
            // range.
            this.PopulateChart();
            this.FormatChart();

        }

        #region IComponentHeight Members

        public float ComponentHeight
        {
            get
            {
                // Returns the designer height of the detail band, which is 1.8.
                return detail.Height;
            }
            
        }

        #endregion

        private void FormatChart() 
        {
                      
            chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            chart.BackColor = Color.White;
            chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            chart.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
           
            chart.Footer.Visible = false;
            chart.Header.Visible = false;
           
            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            
            chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group0.Name = "PressureData";
            chart.ChartGroups.Group0.ShowOutline = false;
            chart.ChartGroups.Group0.Stacked = false;
            chart.ChartGroups.Group0.Use3D = false;
            chart.ChartGroups.Group0.Visible = true;

            chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            // PopulateChart clears Group1 and adds no series to it, so this group is styled but
            // stays empty.
            chart.ChartGroups.Group1.Name = "NotUsed";
            chart.ChartGroups.Group1.ShowOutline = false;
            chart.ChartGroups.Group1.Stacked = false;
            chart.ChartGroups.Group1.Use3D = false;
            chart.ChartGroups.Group1.Visible = true;

           
            //AXIS X
            chart.ChartArea.AxisX.AnnoFormat = FormatEnum.General;
            chart.ChartArea.AxisX.Min = 0;
            chart.ChartArea.AxisX.AnnotationRotation = 0;

            // The X axis is in hours from 0 and spans at least 8. Longer runs round up to a whole
            // hour, so 9.2 hours gives a maximum of 10, while exactly 8 hours keeps 8.
            if (reportLogic.TotalDuration.TotalHours > 8)
            {
                chart.ChartArea.AxisX.Max = Math.Ceiling(reportLogic.TotalDuration.TotalHours ); 
                
            }
            else
            {
                chart.ChartArea.AxisX.Max = 8;
            }
            chart.ChartArea.AxisX.AutoMax = false;
            chart.ChartArea.AxisX.AutoMin = false;
            chart.ChartArea.AxisX.AutoMinor = false;
            chart.ChartArea.AxisX.AutoOrigin = false;
            chart.ChartArea.AxisX.Compass = CompassEnum.South;

            chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisX.GridMajor.Visible = true;
            
            chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
           
           
            // One major grid line per hour, with minor ticks switched off.
            chart.ChartArea.AxisX.UnitMajor = 1;

            chart.ChartArea.AxisX.GridMinor.Visible = false;
            chart.ChartArea.AxisX.Thickness = 1;
            chart.ChartArea.AxisX.Visible = true;

            

            //Axis Y
            int maxY;
            // The top of the scale is the data maximum truncated to an int plus 2, with a floor of
            // 25. For example, a MaxY of 30.7 gives 32, and a MaxY of 10 gives 12, which is raised
            // to 25.
            if ((int)chart.ChartGroups.Group0.ChartData.MaxY + 2 < 25)
            {
                maxY = 25 ;
            }
            else
            {
                maxY = (int)chart.ChartGroups.Group0.ChartData.MaxY + 2;
            }
            chart.ChartArea.AxisY.AutoMajor = false;
            chart.ChartArea.AxisY.UnitMajor = 5;
            // The major step starts at 5 and is widened only when that would give more than five
            // intervals. For maxY 32, 32/5 is 6.4, so the step becomes the integer 32/5, which is
            // 6. Because 32 % 6 leaves 2, the step rounds up to 7. For maxY 25 the step stays 5,
            // and for maxY 30 the step becomes exactly 6.
            if (maxY / chart.ChartArea.AxisY.UnitMajor > 5)
            {
                chart.ChartArea.AxisY.UnitMajor = (maxY/5);  
               if (maxY % chart.ChartArea.AxisY.UnitMajor > 0)
               {
                   chart.ChartArea.AxisY.UnitMajor = chart.ChartArea.AxisY.UnitMajor + 1;
               }
            }
            chart.ChartArea.AxisY.AnnoFormat = FormatEnum.General;
            chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.Values;


            chart.ChartArea.AxisY.AnnotationRotation = 0;
            chart.ChartArea.AxisY.AutoOrigin = false;
            // Minor ticks fall at half the major step, so a step of 7 puts them every 3.5.
            chart.ChartArea.AxisY.UnitMinor = chart.ChartArea.AxisY.UnitMajor / 2;
            chart.ChartArea.AxisY.AutoMax = false;
            chart.ChartArea.AxisY.Max = maxY;
            chart.ChartArea.AxisY.AutoMin = false;
            chart.ChartArea.AxisY.Min = 0;
            chart.ChartArea.AxisY.AutoMinor = false;
            chart.ChartArea.AxisY.AutoOrigin = false;
            chart.ChartArea.AxisY.Compass = CompassEnum.West;

            chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisY.GridMinor.Visible = false;

            chart.ChartArea.AxisY.Text = "";

            chart.ChartArea.AxisY.Thickness = 1;

            chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.Near;
            chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Outside;
            chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Outside;

            chart.ChartArea.AxisY.Visible = true;



            //Axis Y2-- not used
            chart.ChartArea.AxisY2.Visible = false;
            chart.ChartArea.AxisY2.TickMinor = TickMarksEnum.None;
            chart.ChartArea.AxisY2.TickMajor = TickMarksEnum.None;
            
            chart.ChartArea.AxisY2.Max = 25.00;
            chart.ChartArea.AxisY2.Min = 0;

            chart.ChartArea.AxisY2.AutoMajor = false;
            chart.ChartArea.AxisY2.AutoMin = false;
            chart.ChartArea.AxisY2.AutoMax = false;
            chart.ChartArea.AxisY2.AutoMinor = false;
            chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.ValueLabels;

            chart.Legend.Compass = CompassEnum.West;
            chart.Legend.Orientation = LegendOrientationEnum.Vertical;
            chart.Legend.Location = new System.Drawing.Point(35, -8);
            chart.Legend.Visible = true;
            
        }

        private void PopulateChart()
        {
            // Both groups are emptied so that each run rebuilds the chart from ChartData alone.
            // When ChartData is null, the chart keeps no series.
            chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
            if (reportLogic.ChartData != null)
            {
                foreach (BreathsType pressurePanel in reportLogic.ChartData.Keys)
                {
                    // Each BreathsType key maps to a list of series, and every series in that list
                    // goes into Group0.
                    IList<ChartDataSeries> chartSeries = reportLogic.ChartData[pressurePanel];
                    for (int i = 0; i < chartSeries.Count; i++)
                    {
                        switch (pressurePanel)
                        {
                            case BreathsType.BreathPerMinute:
                                // A series with a single point cannot draw a line, so it is shown
                                // as a dark red circle symbol. Longer series are drawn as a thin
                                // dark red line with no symbols.
                                if(chartSeries[i].Length == 1)
                                {
                                 
                                    chartSeries[i].SymbolStyle.Color = Color.DarkRed;
                                    chartSeries[i].SymbolStyle.Shape = SymbolShapeEnum.Circle;
                                   
                                   
                                    chartSeries[i].LineStyle.Color = Color.Blue;
                                }
                                else
                                {
                                    chartSeries[i].LineStyle.Color= Color.DarkRed;
                                    chartSeries[i].LineStyle.Thickness = 1;
                                    chartSeries[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }
                                chartSeries[i].Label = "BreathsPerMinute";
                                break;
                            // Any other key is drawn in grey under the label "UnKnown".
                            default:
                                chartSeries[i].LineStyle.Color = Color.Gray;
                                chartSeries[i].Label = "UnKnown";
                                break;
                        }
                        chartSeries[i].LineStyle.Pattern = LinePatternEnum.Solid;
                        // Every series is kept out of the legend.
                        chartSeries[i].LegendEntry = false;
                        chartSeries[i].Display = SeriesDisplayEnum.Normal;

                        // Makes -1 the hole value for Group0, so data points equal to -1 are left
                        // as gaps. It runs once per series but sets the same value each time.
                        chart.ChartGroups.Group0.ChartData.SetHole(-1F);

                       
                        chart.ChartGroups.Group0.ChartData.SeriesList.Add(chartSeries[i]);
                                              
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The hosted chart is cleaned up through the workaround helper before the designer
                // components and the base report are disposed.
                ActiveReports3Workarounds.CleanupCustomControl(ctGraph);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code
        private System.ComponentModel.Container components = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblBreathsPerMinute;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAvgBreaths;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAvgBreaths;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblCurrentBackUp;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtCurrentBackUpRate;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;

        /// <summary>
        /// Lays out the chart and its title label on the left and the two label and value pairs on
        /// a white rounded panel at the right, all over a rounded background shape. It then adds
        /// every control to the single detail band and wires ReportStart to its handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BreathsReport));
            this.lblBreathsPerMinute = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAvgBreaths = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtAvgBreaths = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblCurrentBackUp = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtCurrentBackUpRate = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.lblBreathsPerMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgBreaths)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgBreaths)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCurrentBackUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentBackUpRate)).BeginInit();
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
            resources.ApplyResources(this.lblBreathsPerMinute, "lblBreathsPerMinute");
            this.lblBreathsPerMinute.Height = 0.17F;
            this.lblBreathsPerMinute.HyperLink = null;
            this.lblBreathsPerMinute.Left = 0.07F;
            this.lblBreathsPerMinute.Name = "lblBreathsPerMinute";
            this.lblBreathsPerMinute.Top = 0.02F;
            this.lblBreathsPerMinute.Width = 5.88F;
            // 
            // lblAvgBreaths
            // 
            this.lblAvgBreaths.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAvgBreaths.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgBreaths.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAvgBreaths.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgBreaths.Border.RightColor = System.Drawing.Color.Black;
            this.lblAvgBreaths.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgBreaths.Border.TopColor = System.Drawing.Color.Black;
            this.lblAvgBreaths.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.lblAvgBreaths, "lblAvgBreaths");
            this.lblAvgBreaths.Height = 0.31F;
            this.lblAvgBreaths.HyperLink = null;
            this.lblAvgBreaths.Left = 6.021F;
            this.lblAvgBreaths.Name = "lblAvgBreaths";
            this.lblAvgBreaths.Top = 0.3F;
            this.lblAvgBreaths.Width = 1.4F;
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
            resources.ApplyResources(this.txtAvgBreaths, "txtAvgBreaths");
            this.txtAvgBreaths.DistinctField = null;
            this.txtAvgBreaths.Height = 0.15F;
            this.txtAvgBreaths.Left = 6.021F;
            this.txtAvgBreaths.Name = "txtAvgBreaths";
            this.txtAvgBreaths.SummaryGroup = null;
            this.txtAvgBreaths.Text = null;
            this.txtAvgBreaths.Top = 0.63F;
            this.txtAvgBreaths.Width = 1.4F;
            // 
            // lblCurrentBackUp
            // 
            this.lblCurrentBackUp.Border.BottomColor = System.Drawing.Color.Black;
            this.lblCurrentBackUp.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblCurrentBackUp.Border.LeftColor = System.Drawing.Color.Black;
            this.lblCurrentBackUp.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblCurrentBackUp.Border.RightColor = System.Drawing.Color.Black;
            this.lblCurrentBackUp.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblCurrentBackUp.Border.TopColor = System.Drawing.Color.Black;
            this.lblCurrentBackUp.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.lblCurrentBackUp, "lblCurrentBackUp");
            this.lblCurrentBackUp.Height = 0.31F;
            this.lblCurrentBackUp.HyperLink = null;
            this.lblCurrentBackUp.Left = 6.021F;
            this.lblCurrentBackUp.Name = "lblCurrentBackUp";
            this.lblCurrentBackUp.Top = 0.8F;
            this.lblCurrentBackUp.Width = 1.4F;
            // 
            // txtCurrentBackUpRate
            // 
            this.txtCurrentBackUpRate.Border.BottomColor = System.Drawing.Color.Black;
            this.txtCurrentBackUpRate.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtCurrentBackUpRate.Border.LeftColor = System.Drawing.Color.Black;
            this.txtCurrentBackUpRate.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtCurrentBackUpRate.Border.RightColor = System.Drawing.Color.Black;
            this.txtCurrentBackUpRate.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtCurrentBackUpRate.Border.TopColor = System.Drawing.Color.Black;
            this.txtCurrentBackUpRate.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.txtCurrentBackUpRate, "txtCurrentBackUpRate");
            this.txtCurrentBackUpRate.DistinctField = null;
            this.txtCurrentBackUpRate.Height = 0.15F;
            this.txtCurrentBackUpRate.Left = 6.021F;
            this.txtCurrentBackUpRate.Name = "txtCurrentBackUpRate";
            this.txtCurrentBackUpRate.SummaryGroup = null;
            this.txtCurrentBackUpRate.Text = null;
            this.txtCurrentBackUpRate.Top = 1.13F;
            this.txtCurrentBackUpRate.Width = 1.4F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.lblBreathsPerMinute,
            this.ctGraph,
            this.lblAvgBreaths,
            this.txtAvgBreaths,
            this.lblCurrentBackUp,
            this.txtCurrentBackUpRate});
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(91, 187, 183);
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
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Png;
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
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.BreathsReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.lblBreathsPerMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgBreaths)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgBreaths)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCurrentBackUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentBackUpRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
       
        #endregion
    }
}

/*
 * Builds a pressure section for a therapy report: a chart of pressure series plus side values for
 * average PS, ninety-percent EPAP, an optional OptiStart pressure and an optional mode header. The
 * public constructor stores a PressureGraphReportLogic, which supplies every value, on top of the
 * designer layout built by the private constructor. When ReportStart fires, the C1Chart is taken
 * from the hosted custom control, its axes, groups and legend are set up, and then one series per
 * entry of the logic's ChartData, keyed by PressureType, is styled and added. Dispose releases the
 * hosted chart through a shared helper before disposing the container.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Chart;
using GrapeCity.ActiveReports;
using CalveLin.ActiveReports.Common.Workarounds;
using CalveLin.ActiveReports.Therapy.Properties;
using Label=GrapeCity.ActiveReports.SectionReportModel.Label;

namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV4Details
{
    /// <summary>
    /// A subreport whose ComponentHeight gives a parent report the detail section's height for
    /// layout.
    /// </summary>
    internal class PressureGraphReport : SectionReport, IComponentHeight
    {

        /// <summary>
        /// Source of every value shown in this report; set only by the public constructor and read
        /// during ReportStart, so it must be assigned before the report runs.
        /// </summary>
        private PressureGraphReportLogic reportLogic;
        /// <summary>
        /// Filled from ctGraph.Control at the start of ReportStart; FormatChart and PopulateChart
        /// both read it, so neither may run before that assignment.
        /// </summary>
        private C1Chart chart;

        /// <summary>
        /// Builds the designer layout, then replaces shape2's designer background with the shared
        /// palette purple so the frame matches the other therapy sections.
        /// </summary>
        private PressureGraphReport()
        {
            InitializeComponent();
            shape2.BackColor = TemplatedTherapyDataReport.Palette.Purple;
        }

        public PressureGraphReport(PressureGraphReportLogic logic)
            : this()
        {
            reportLogic = logic;
            // The title takes the pressure-unit text from the logic, formatted from its
            // UnitOfPressure value, into the resource pattern.
            label1.Text = string.Format(Resources.PressureGraphLabel, reportLogic.GetUnitofPressure(reportLogic.UnitOfPressure));
        }

        #region IComponentHeight members

        /// <summary>
        /// Reports the detail section height, which the designer sets to 1.770833, not the measured
        /// height of the rendered content.
        /// </summary>
        public float ComponentHeight
        {
            get { return detail.Height; }
        }

        #endregion

        /// <summary>
        /// Runs once when the report starts: it binds the chart, fills the summary text boxes,
        /// formats and then populates the chart, and finally shows the optional OptiStart and mode
        /// controls.
        /// </summary>
        private void PressureGraphReport_ReportStart(object sender, EventArgs e)
        {
            chart = (C1Chart)ctGraph.Control;

            txtAvgPS.Value = reportLogic.AveragePS;
            txtninetypercentEPAP.Value = reportLogic.NinetyPercentEPAP;

            // Formatting sets the chart type of each group before PopulateChart adds series to
            // those groups.
            this.FormatChart();
            this.PopulateChart();

            // Both OptiStart controls are hidden in the designer; a negative OptiStartPressure
            // leaves them hidden, while zero or more shows the logic's caption and value.
            if (reportLogic.OptiStartPressure >= 0)
            {
                labelOptiStartPressure.Visible = true;
                textOptiStartPressure.Visible = true;
                labelOptiStartPressure.Value = reportLogic.OptiStartPressureText;
                textOptiStartPressure.Value = reportLogic.OptiStartPressure;
            }

            if (reportLogic.ShowModeLabel)
            {
                this.labelModeHeader.Visible = true;
                // With no variant the header reads "<ModeLabel>: <mode>"; with a variant it reads
                // "<ModeLabel>: <mode> - <variant>".
                if (String.IsNullOrEmpty(reportLogic.TherapyModeVariant))
                {
                    this.labelModeHeader.Text = String.Format(@"{0}: {1}", Resources.ModeLabel, reportLogic.TherapyMode);                    
                }
                else
                {
                    this.labelModeHeader.Text = String.Format(@"{0}: {1} - {2}", Resources.ModeLabel, reportLogic.TherapyMode, reportLogic.TherapyModeVariant);                    
                }
            }
        }

        /// <summary>
        /// Sets fixed scales and styling on the chart; every Auto flag is turned off so that the
        /// explicit Min, Max and unit values are the ones used.
        /// </summary>
        private void FormatChart()
        {
            chart.AutoScaleMode = AutoScaleMode.None;
            chart.BackColor = Color.White;
            chart.BorderStyle = BorderStyle.None;
            chart.Font = new Font("Verdana", 7f, FontStyle.Regular);
            chart.Footer.Visible = false;
            chart.Header.Visible = false;
            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            // Group0 is an XY plot for the line series (EPAP, IPAP and the settings); Group1 is a
            // HiLo group that receives only the IPAPRange series.
            chart.ChartGroups.Group0.ChartType = global::C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group0.Name = "PressureData";
            chart.ChartGroups.Group0.ShowOutline = false;
            chart.ChartGroups.Group0.Stacked = false;
            chart.ChartGroups.Group0.Use3D = false;
            chart.ChartGroups.Group0.Visible = true;
            chart.ChartGroups.Group1.ChartType = global::C1.Win.C1Chart.Chart2DTypeEnum.HiLo;            
            chart.ChartGroups.Group1.Name = "IpapRange";
            chart.ChartGroups.Group1.ShowOutline = false;
            chart.ChartGroups.Group1.Stacked = false;
            chart.ChartGroups.Group1.Use3D = false;
            chart.ChartGroups.Group1.Visible = true;
            chart.ChartArea.AxisX.AnnoFormat = global::C1.Win.C1Chart.FormatEnum.DateDouble;            
            chart.ChartArea.AxisX.Min = 0;
            chart.ChartArea.AxisX.AnnotationRotation = 0;
            // The X axis always spans at least 8 hours; longer sessions are rounded up to a whole
            // hour, so 9.2 hours gives a maximum of 10.
            if(reportLogic.TotalDuration.TotalHours > 8)
            {
                chart.ChartArea.AxisX.Max = Math.Ceiling(reportLogic.TotalDuration.TotalHours);
            }
            else
            {
                chart.ChartArea.AxisX.Max = 8;
            }
            chart.ChartArea.AxisX.AutoMajor = false;
            chart.ChartArea.AxisX.UnitMajor = 1;    
            // Truncates toward zero, so 30.7 hours counts as 30; this count only drives the label
            // spacing below, not the axis maximum.
            int noOfHours = (int)(reportLogic.TotalDuration.TotalHours);        

            // There's an odd limit in C1Chart axis labels; if you have too many of them, the label text
            // slides off the edge of the graph and colides with the IPAP line. So we cap it at 24 labels.
            if ((noOfHours / chart.ChartArea.AxisX.UnitMajor) > 24)
            {
                // Spaces labels so there are at most about 24; for 30 hours the step becomes
                // ceil(30/24)=2, and 30 % 2 is 0, so it stays 2. For 50 hours it becomes
                // ceil(50/24)=3, and 50 % 3 is 2, so it is raised to 4.
                chart.ChartArea.AxisX.UnitMajor = Math.Ceiling((double)noOfHours / 24);           

                if ((noOfHours%(double)chart.ChartArea.AxisX.UnitMajor) > 0)
                {
                    chart.ChartArea.AxisX.UnitMajor +=  1;
                }
            }

            chart.ChartArea.AxisX.AutoMax = false;
            chart.ChartArea.AxisX.AutoMin = false;
            chart.ChartArea.AxisX.AutoMinor = false;
            chart.ChartArea.AxisX.AutoOrigin = false;
            chart.ChartArea.AxisX.Compass = global::C1.Win.C1Chart.CompassEnum.South;
            chart.ChartArea.AxisX.GridMajor.Pattern = global::C1.Win.C1Chart.LinePatternEnum.Dot;
            chart.ChartArea.AxisX.GridMajor.Visible = true;
            chart.ChartArea.AxisX.TickMinor = global::C1.Win.C1Chart.TickMarksEnum.None;
            chart.ChartArea.AxisX.GridMinor.Visible = false;
            chart.ChartArea.AxisX.Thickness = 1;
            chart.ChartArea.AxisX.Visible = true;
            // The left axis is fixed at 0 to 30 with labels every 5 and outside minor ticks every
            // 2.5, whatever the data range.
            chart.ChartArea.AxisY.AnnoFormat = global::C1.Win.C1Chart.FormatEnum.DateDouble;
            chart.ChartArea.AxisY.AnnoMethod = global::C1.Win.C1Chart.AnnotationMethodEnum.Values;
            chart.ChartArea.AxisY.AnnotationRotation = 0;
            chart.ChartArea.AxisY.AutoMajor = false;
            chart.ChartArea.AxisY.UnitMajor = 5;
            chart.ChartArea.AxisY.AutoMax = false;
            chart.ChartArea.AxisY.Max = 30;
            chart.ChartArea.AxisY.AutoMin = false;
            chart.ChartArea.AxisY.Min = 0;
            chart.ChartArea.AxisY.AutoMinor = false;
            chart.ChartArea.AxisY.UnitMinor = 2.5d;
            chart.ChartArea.AxisY.AutoOrigin = false;
            chart.ChartArea.AxisY.Compass = CompassEnum.West;
            chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisY.GridMinor.Visible = false;
            chart.ChartArea.AxisY.Text = "";
            chart.ChartArea.AxisY.Thickness = 1;
            chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
            chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Outside;
            chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Outside;
            chart.ChartArea.AxisY.Visible = true;
            // The secondary Y axis is hidden but is given the same 0 to 30 range and step as the
            // primary axis.
            chart.ChartArea.AxisY2.Visible = false;
            chart.ChartArea.AxisY2.AutoOrigin = false;
            chart.ChartArea.AxisY2.Min = 0;
            chart.ChartArea.AxisY2.Max = 30;
            chart.ChartArea.AxisY2.UnitMajor = 5;
            chart.ChartArea.AxisY2.TickMinor = TickMarksEnum.None;
            chart.ChartArea.AxisY2.TickMajor = TickMarksEnum.None;
            chart.ChartArea.AxisY2.AutoMajor = false;
            chart.ChartArea.AxisY2.AutoMin = false;
            chart.ChartArea.AxisY2.AutoMax = false;
            chart.ChartArea.AxisY2.AutoMinor = false;
            chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            chart.Legend.Compass = CompassEnum.West;
            chart.Legend.Orientation = LegendOrientationEnum.Horizontal;
            // The legend is placed at a fixed offset, with a negative Y, at the west side of the
            // chart area.
            chart.Legend.Location = new System.Drawing.Point(35, -8);
            chart.Legend.Visible = true;
        }

        /// <summary>
        /// Clears both groups, then walks ChartData by PressureType, styling each series by type
        /// and adding it to Group0 or Group1; if ChartData is null the chart is left with no
        /// series.
        /// </summary>
        private void PopulateChart()
        {
            chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
            if (reportLogic.ChartData != null)
            {
                // A PressureType can map to several series (separate segments); each one is styled
                // alike, but only the first gets a legend entry.
                foreach (PressureType key in reportLogic.ChartData.Keys)
                {
                    IList<ChartDataSeries> tmpChartDataSeriesList = reportLogic.ChartData[key];
                    for (int i=0; i < tmpChartDataSeriesList.Count; i++)
                    {
                        switch (key)
                        {
                            case PressureType.EPAP:
                                if(tmpChartDataSeriesList[i].Length == 1)
                                {
                                    // Single point; must use symbols to render it
                                    tmpChartDataSeriesList[i].SymbolStyle.Color = Color.Blue;
                                    tmpChartDataSeriesList[i].SymbolStyle.Shape = SymbolShapeEnum.Cross;
                                    tmpChartDataSeriesList[i].LineStyle.Color = Color.Blue;
                                }
                                else
                                {
                                    // Multiple points; use a line to connect them
                                    tmpChartDataSeriesList[i].LineStyle.Color = Color.Blue;
                                    tmpChartDataSeriesList[i].LineStyle.Thickness = 1;
                                    tmpChartDataSeriesList[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }
                                tmpChartDataSeriesList[i].Label = Resources.PressureType_EPAP_Tag;
                                chart.ChartGroups.Group0.ChartData.SeriesList.Add(tmpChartDataSeriesList[i]);
                                break;
                            case PressureType.IPAP:
                                if (tmpChartDataSeriesList[i].Length == 1)
                                {
                                    // Single point; must use symbols to render it
                                    tmpChartDataSeriesList[i].SymbolStyle.Color = Color.Maroon;
                                    tmpChartDataSeriesList[i].SymbolStyle.Shape = SymbolShapeEnum.Cross;
                                    tmpChartDataSeriesList[i].LineStyle.Color = Color.Maroon;
                                }
                                else
                                {
                                    // Multiple points; use a line to connect them
                                    tmpChartDataSeriesList[i].LineStyle.Color = Color.Maroon;
                                    tmpChartDataSeriesList[i].LineStyle.Thickness = 1;
                                    tmpChartDataSeriesList[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }
                                tmpChartDataSeriesList[i].Label = Resources.PressureType_IPAP_Tag;
                                chart.ChartGroups.Group0.ChartData.SeriesList.Add(tmpChartDataSeriesList[i]);
                                break;
                            // Setting series use DeepPink, while the single-point branch gives the
                            // line a lighter Pink.
                            case PressureType.MaxPressureSetting:
                                if (tmpChartDataSeriesList[i].Length == 1)
                                {
                                    // Single point; must use symbols to render it
                                    tmpChartDataSeriesList[i].SymbolStyle.Color = Color.DeepPink;
                                    tmpChartDataSeriesList[i].SymbolStyle.Shape = SymbolShapeEnum.Cross;
                                    tmpChartDataSeriesList[i].LineStyle.Color = Color.Pink;
                                }
                                else
                                {
                                    // Multiple points; use a line to connect them
                                    tmpChartDataSeriesList[i].LineStyle.Color = Color.DeepPink;
                                    tmpChartDataSeriesList[i].LineStyle.Thickness = 1;
                                    tmpChartDataSeriesList[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }
                                tmpChartDataSeriesList[i].Label = Resources.PressureType_MaxPressureSetting_Tag;
                                chart.ChartGroups.Group0.ChartData.SeriesList.Add(tmpChartDataSeriesList[i]);
                                break;
                            case PressureType.MinEPAPSetting:
                                if (tmpChartDataSeriesList[i].Length == 1)
                                {
                                    // Single point; must use symbols to render it
                                    tmpChartDataSeriesList[i].SymbolStyle.Color = Color.Green;
                                    tmpChartDataSeriesList[i].SymbolStyle.Shape = SymbolShapeEnum.Cross;
                                    tmpChartDataSeriesList[i].LineStyle.Color = Color.Green;
                                }
                                else
                                {
                                    // Multiple points; use a line to connect them                                        
                                    tmpChartDataSeriesList[i].LineStyle.Color = Color.Green;
                                    tmpChartDataSeriesList[i].LineStyle.Thickness = 1;
                                    tmpChartDataSeriesList[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }
                                tmpChartDataSeriesList[i].Label = Resources.PressureType_MinEPAP_Tag;
                                chart.ChartGroups.Group0.ChartData.SeriesList.Add(tmpChartDataSeriesList[i]);
                                break;
                            // IPAPRange series go to the HiLo group, Group1, with a 4-pixel line,
                            // so the range draws as a thick light-blue band instead of a thin
                            // trace.
                            case PressureType.IPAPRange:
                                if (tmpChartDataSeriesList[i].Length == 1)
                                {
                                    // Single point; must use symbols to render it
                                    tmpChartDataSeriesList[i].SymbolStyle.Color = Color.LightBlue;
                                    tmpChartDataSeriesList[i].SymbolStyle.Shape = SymbolShapeEnum.Cross;
                                    tmpChartDataSeriesList[i].LineStyle.Color = Color.LightBlue;
                                }
                                else
                                {
                                    // Multiple points; use a line to connect them                                        
                                    tmpChartDataSeriesList[i].LineStyle.Color = Color.LightBlue;
                                    tmpChartDataSeriesList[i].LineStyle.Thickness = 4;
                                    tmpChartDataSeriesList[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }
                                tmpChartDataSeriesList[i].Label = Resources.PressureType_IPAPRange_Tag;
                                chart.ChartGroups.Group1.ChartData.SeriesList.Add(tmpChartDataSeriesList[i]);
                                break;
                            // A series of an unknown type is coloured grey and labelled, but it is
                            // not added to either group, so it is not drawn.
                            default:
                                tmpChartDataSeriesList[i].LineStyle.Color = System.Drawing.Color.Gray;
                                tmpChartDataSeriesList[i].Label = "Undefined";
                                break;
                        }
                        tmpChartDataSeriesList[i].LineStyle.Pattern = LinePatternEnum.Solid;
                        // Only the first series of each pressure type appears in the legend, so a
                        // type split into several segments shows a single legend item.
                        if(i==0)
                        {
                            tmpChartDataSeriesList[i].LegendEntry = true;
                        }
                        else
                        {
                            tmpChartDataSeriesList[i].LegendEntry = false;
                        }
                        tmpChartDataSeriesList[i].Display = SeriesDisplayEnum.Show;
                        // Sets -1 as the hole value in both groups, so data points equal to -1
                        // leave a gap in the plot instead of being drawn; it is repeated for each
                        // series, always with the same value.
                        chart.ChartGroups.Group0.ChartData.SetHole(-1f);
                        chart.ChartGroups.Group1.ChartData.SetHole(-1f);
                    }
                }
            }
        }

        #region ActiveReports Designer generated code

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup happens only when disposing; the hosted chart is released through
            // the shared workaround helper before the component container is disposed.
            if (disposing)
            {                
                // Clean up our C1 reference.
                ActiveReports3Workarounds.CleanupCustomControl(ctGraph);

                // The container field may be null, so it is checked before Dispose.
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // The base report is always disposed, whether or not managed cleanup ran.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PressureGraphReport));
            this.lblninetypercentEPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtninetypercentEPAP = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtAvgPS = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblAveragePS = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            this.textOptiStartPressure = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelOptiStartPressure = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelModeHeader = new GrapeCity.ActiveReports.SectionReportModel.Label();
            ((System.ComponentModel.ISupportInitialize)(this.lblninetypercentEPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtninetypercentEPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAveragePS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOptiStartPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelOptiStartPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelModeHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblninetypercentEPAP
            // 
            this.lblninetypercentEPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.lblninetypercentEPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblninetypercentEPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.lblninetypercentEPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblninetypercentEPAP.Border.RightColor = System.Drawing.Color.Black;
            this.lblninetypercentEPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblninetypercentEPAP.Border.TopColor = System.Drawing.Color.Black;
            this.lblninetypercentEPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblninetypercentEPAP.Height = 0.31f;
            this.lblninetypercentEPAP.HyperLink = null;
            this.lblninetypercentEPAP.Left = 6.021F;
            this.lblninetypercentEPAP.Name = "lblninetypercentEPAP";
            resources.ApplyResources(this.lblninetypercentEPAP, "lblninetypercentEPAP");
            this.lblninetypercentEPAP.Top = 0.63F;
            this.lblninetypercentEPAP.Width = 1.4F;
            // 
            // txtninetypercentEPAP
            // 
            this.txtninetypercentEPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.txtninetypercentEPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtninetypercentEPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.txtninetypercentEPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtninetypercentEPAP.Border.RightColor = System.Drawing.Color.Black;
            this.txtninetypercentEPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtninetypercentEPAP.Border.TopColor = System.Drawing.Color.Black;
            this.txtninetypercentEPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtninetypercentEPAP.Height = 0.15F;
            this.txtninetypercentEPAP.Left = 6.021F;
            this.txtninetypercentEPAP.Name = "txtninetypercentEPAP";
            resources.ApplyResources(this.txtninetypercentEPAP, "txtninetypercentEPAP");
            this.txtninetypercentEPAP.Text = null;
            this.txtninetypercentEPAP.Top = 0.99F;
            this.txtninetypercentEPAP.Width = 1.4F;
            // 
            // txtAvgPS
            // 
            this.txtAvgPS.Border.BottomColor = System.Drawing.Color.Black;
            this.txtAvgPS.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgPS.Border.LeftColor = System.Drawing.Color.Black;
            this.txtAvgPS.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgPS.Border.RightColor = System.Drawing.Color.Black;
            this.txtAvgPS.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgPS.Border.TopColor = System.Drawing.Color.Black;
            this.txtAvgPS.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgPS.Height = 0.15F;
            this.txtAvgPS.Left = 6.021F;
            this.txtAvgPS.Name = "txtAvgPS";
            resources.ApplyResources(this.txtAvgPS, "txtAvgPS");
            this.txtAvgPS.Text = null;
            this.txtAvgPS.Top = 0.48F;
            this.txtAvgPS.Width = 1.4F;
            // 
            // lblAveragePS
            // 
            this.lblAveragePS.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAveragePS.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAveragePS.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAveragePS.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAveragePS.Border.RightColor = System.Drawing.Color.Black;
            this.lblAveragePS.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAveragePS.Border.TopColor = System.Drawing.Color.Black;
            this.lblAveragePS.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAveragePS.Height = 0.15F;
            this.lblAveragePS.HyperLink = null;
            this.lblAveragePS.Left = 6.021F;
            this.lblAveragePS.Name = "lblAveragePS";
            resources.ApplyResources(this.lblAveragePS, "lblAveragePS");
            this.lblAveragePS.Top = 0.3F;
            this.lblAveragePS.Width = 1.4F;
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
            this.label1.Height = 0.1875F;
            this.label1.HyperLink = null;
            this.label1.Left = 0.0625F;
            this.label1.Name = "label1";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Top = 0F;
            this.label1.Width = 2.5625F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.ctGraph,
            this.lblninetypercentEPAP,
            this.txtninetypercentEPAP,
            this.txtAvgPS,
            this.lblAveragePS,
            this.label1,
            this.textOptiStartPressure,
            this.labelOptiStartPressure,
            this.labelModeHeader});
            this.detail.Height = 1.770833F;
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
            // textOptiStartPressure
            // 
            this.textOptiStartPressure.Border.BottomColor = System.Drawing.Color.Black;
            this.textOptiStartPressure.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textOptiStartPressure.Border.LeftColor = System.Drawing.Color.Black;
            this.textOptiStartPressure.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textOptiStartPressure.Border.RightColor = System.Drawing.Color.Black;
            this.textOptiStartPressure.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textOptiStartPressure.Border.TopColor = System.Drawing.Color.Black;
            this.textOptiStartPressure.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textOptiStartPressure.Height = 0.1875F;
            this.textOptiStartPressure.Left = 6F;
            this.textOptiStartPressure.Name = "textOptiStartPressure";
            resources.ApplyResources(this.textOptiStartPressure, "textOptiStartPressure");
            this.textOptiStartPressure.Text = null;
            this.textOptiStartPressure.Top = 1.4375F;
            this.textOptiStartPressure.Visible = false;
            this.textOptiStartPressure.Width = 1.375F;
            // 
            // labelOptiStartPressure
            // 
            this.labelOptiStartPressure.Border.BottomColor = System.Drawing.Color.Black;
            this.labelOptiStartPressure.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelOptiStartPressure.Border.LeftColor = System.Drawing.Color.Black;
            this.labelOptiStartPressure.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelOptiStartPressure.Border.RightColor = System.Drawing.Color.Black;
            this.labelOptiStartPressure.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelOptiStartPressure.Border.TopColor = System.Drawing.Color.Black;
            this.labelOptiStartPressure.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelOptiStartPressure.Height = 0.1875F;
            this.labelOptiStartPressure.HyperLink = null;
            this.labelOptiStartPressure.Left = 6F;
            this.labelOptiStartPressure.Name = "labelOptiStartPressure";
            resources.ApplyResources(this.labelOptiStartPressure, "labelOptiStartPressure");
            this.labelOptiStartPressure.Top = 1.25F;
            this.labelOptiStartPressure.Visible = false;
            this.labelOptiStartPressure.Width = 1.375F;
            // 
            // labelModeHeader
            // 
            this.labelModeHeader.Border.BottomColor = System.Drawing.Color.Black;
            this.labelModeHeader.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelModeHeader.Border.LeftColor = System.Drawing.Color.Black;
            this.labelModeHeader.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelModeHeader.Border.RightColor = System.Drawing.Color.Black;
            this.labelModeHeader.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelModeHeader.Border.TopColor = System.Drawing.Color.Black;
            this.labelModeHeader.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelModeHeader.Height = 0.1875F;
            this.labelModeHeader.HyperLink = null;
            this.labelModeHeader.Left = 2.625F;
            this.labelModeHeader.Name = "labelModeHeader";
            resources.ApplyResources(this.labelModeHeader, "labelModeHeader");
            this.labelModeHeader.Top = 0F;
            this.labelModeHeader.Visible = false;
            this.labelModeHeader.Width = 3.3125F;
            // 
            // PressureGraphReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; " +
                        "font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: i" +
                        "talic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.PressureGraphReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.lblninetypercentEPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtninetypercentEPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAveragePS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOptiStartPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelOptiStartPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelModeHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        /// <summary>
        /// The single section of the report; its Height is what ComponentHeight returns.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Hosts the C1Chart, whose type is set in the designer; ReportStart casts its Control to
        /// C1Chart to reach the chart object.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblninetypercentEPAP;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtninetypercentEPAP;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAvgPS;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAveragePS;
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;
        /// <summary>
        /// Hidden by the designer and shown in ReportStart only when OptiStartPressure is zero or
        /// more.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textOptiStartPressure;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelOptiStartPressure;
        /// <summary>
        /// Hidden by the designer and shown only when ShowModeLabel is true; its text is then built
        /// from the mode and the optional variant.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelModeHeader;
    }
}

/*
 * Builds a one-section report that draws a session's pressure chart and shows average pressure
 * values in a box beside it. All data comes from the PressureGraphReportLogic passed to the public
 * constructor; the private constructor only builds the designer layout. When the report starts,
 * the handler takes the C1Chart hosted in the custom control, sets up its axes and legend, and
 * loads the series. It then fills the side box according to the therapy mode of the last session.
 * Cleanup is split between the Disposed handler, which disposes the chart, and the Dispose
 * override, which cleans up the hosted control.
 */
namespace CalveLin.ActiveReports.Therapy.VentDailyDetails
{
    using C1.Win.C1Chart;
    using GrapeCity.ActiveReports;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using GrapeCity.ActiveReports.SectionReportModel;
    using Label = GrapeCity.ActiveReports.SectionReportModel.Label;
    using CalveLin.ActiveReports.Common;
    using CalveLin.ActiveReports.Common.Workarounds;
    using CalveLin.ActiveReports.Therapy.Properties;
    using CalveLin.TherapyDataContainers;
    using CalveLin.TherapyDataContainers.PSTD;

    /// <summary>
    /// Reports to show Pressure Chart for a particular session.
    /// </summary>
    internal class PressureGraphReport : SectionReport, IComponentHeight
    {
        /// <summary>
        /// Pressure Graph ReportLogic Object
        /// </summary>
        private PressureGraphReportLogic reportLogic;

        /// <summary>
        /// Chart 
        /// </summary>
        private C1.Win.C1Chart.C1Chart chart;

        /// <summary>
        /// The only section of the report. Its Height is what ComponentHeight returns.
        /// </summary>
        private Detail detail;

        private System.ComponentModel.Container components = null;
        private Label label1;
        /// <summary>
        /// Hosts the C1Chart instance. The report reads it through the Control property at
        /// ReportStart, so the chart field stays null until then.
        /// </summary>
        private CustomControl ctGraph;
        private Label lblAvgIPAP;
        private TextBox txtAvgIPAP;
        private Label lblAvgEPAPPressure;
        private TextBox txtAvgEPAP;
        private Shape shape1;
        private Shape shape2;

        /// <summary>
        /// Only builds the layout. The public constructor chains here, so the logic object is
        /// always set before ReportStart can fire.
        /// </summary>
        private PressureGraphReport()
        {
            InitializeComponent();

            // Replaces the fixed colour that InitializeComponent gives shape2 with the shared
            // palette colour. It must run after InitializeComponent, or the designer value would
            // overwrite it.
            shape2.BackColor = TemplatedTherapyDataReport.Palette.Purple;
            this.Disposed += new EventHandler(ActiveReport3_Disposed);
        }

        public PressureGraphReport(PressureGraphReportLogic logic) 
            : this() 
        {
            this.reportLogic = logic;
            // Puts the unit name into the resource format string for the caption. It needs
            // reportLogic to be set on the line above.
            this.label1.Text = string.Format(Resources.PressureGraphLabel, reportLogic.GetUnitofPressure(reportLogic.UnitOfPressure));
        }

        ///<summary>
        /// Get the Height of the detail section.
        ///</summary>
        public float ComponentHeight
        {
            get
            {
                // Returns the section height from the designer, 1.8 inches.
                return this.detail.Height;
            }
        }

        /// <summary>
        /// ReportStart event handler
        /// </summary>
        /// <param name="sender">Source</param>
        /// <param name="e">Event Args</param>
        private void PressureGraphReport_ReportStart(object sender, EventArgs e)
        {
            // First assignment of the chart field. FormatChart and PopulateChart both dereference
            // it, so they must come after this line.
            this.chart = (C1.Win.C1Chart.C1Chart)this.ctGraph.Control;
            this.FormatChart();
            this.PopulateChart();


            // For these three modes, the first box shows the CPAP average under the APAP caption
            // and the EPAP caption is hidden. txtAvgEPAP is not assigned in this branch.
            if ((reportLogic.LastSessionTherapyMode == TherapyModes.AUTOSV) || (reportLogic.LastSessionTherapyMode == TherapyModes.ST_ASV_VAPS) ||
                (reportLogic.LastSessionTherapyMode == TherapyModes.ASV_VAPS))
            {
                this.txtAvgIPAP.Value = this.reportLogic.CPAPPressure;
                this.lblAvgIPAP.Text = Resources.PressureType_APAP_Average;
                this.lblAvgEPAPPressure.Visible = false;                
            }
            else
            {
                // For every other mode, the two boxes show separate IPAP and EPAP averages with
                // both captions visible.
                this.txtAvgIPAP.Value = this.reportLogic.IPAPPressure;
                this.lblAvgIPAP.Text = Resources.PressureType_IPAP_Average;
                this.lblAvgEPAPPressure.Visible = true;
                this.txtAvgEPAP.Value = this.reportLogic.EPAPPressure;

            }
        }
        
        /// <summary>
        /// Drops the logic reference and disposes the chart taken from ctGraph at ReportStart.
        /// </summary>
        private void ActiveReport3_Disposed(object sender, EventArgs e)
        {
            if (this.reportLogic != null)
            {
                this.reportLogic = null;
            }

            // Setting the field to null after Dispose means a second Disposed event skips the
            // chart. The check also covers a report that never started, where the chart was never
            // assigned.
            if (this.chart != null)
            {
                this.chart.Dispose();
                this.chart = null;
            }
        }

        #region Private Method(s)
        /// <summary>
        /// Sets the chart's appearance and fixed axis scales. It reads reportLogic.TotalDuration,
        /// so it needs the logic object and the chart field to be set.
        /// </summary>
        private void FormatChart()
        {
            //
            // chart
            //
            this.chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.chart.BackColor = Color.White;
            this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chart.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;

            // 
            // ChartArea
            // 
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            //
            // primary group
            //
            this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group0.Name = "PressureData";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;

            //
            // secondary group
            //
            this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group1.Name = "NotUsed";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = true;

            //
            // X Axis
            //
            chart.ChartArea.AxisX.AnnoFormat = FormatEnum.Integer;
            chart.ChartArea.AxisX.Min = 0;
            chart.ChartArea.AxisX.AnnotationRotation = 0;           
            // Sessions longer than 8 hours stretch the X axis to the total hours, rounded to two
            // places: 9.456 h gives a Max of 9.46. Any session of 8 hours or less is drawn on the
            // same 0–8 span.
            if (reportLogic.TotalDuration.TotalHours > 8)
            {
                chart.ChartArea.AxisX.Max = Math.Round(reportLogic.TotalDuration.TotalHours, 2);
            }
            else
            {
                chart.ChartArea.AxisX.Max = 8;
            }      
            // Turning off the Auto flags keeps the Min and Max set above instead of letting the
            // chart recompute them from the data.
            chart.ChartArea.AxisX.AutoMax = false;
            chart.ChartArea.AxisX.AutoMin = false;
            chart.ChartArea.AxisX.AutoMinor = false;
            chart.ChartArea.AxisX.AutoOrigin = false;
            chart.ChartArea.AxisX.Compass = CompassEnum.North;
            chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dash;
            chart.ChartArea.AxisX.GridMajor.Visible = true;
            chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            // One major gridline per unit on the X axis. The axis Max is set in hours, so each
            // gridline is one hour.
            chart.ChartArea.AxisX.UnitMajor = 1;
            chart.ChartArea.AxisX.GridMinor.Visible = false; 
            chart.ChartArea.AxisX.Thickness = 1;
            chart.ChartArea.AxisX.Visible = true;

            // The Y axis is fixed at 0–30, with major ticks every 5 and minor ticks every 2.5. The
            // scale does not change with the data.
            chart.ChartArea.AxisY.AnnoFormat = FormatEnum.Integer;
            chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.Values;
            chart.ChartArea.AxisY.AnnotationRotation = 0;
            chart.ChartArea.AxisY.AutoMajor = false;
            chart.ChartArea.AxisY.UnitMajor = 5;
            chart.ChartArea.AxisY.AutoMax = false;
            chart.ChartArea.AxisY.Max = 30;
            chart.ChartArea.AxisY.AutoMin = false;
            chart.ChartArea.AxisY.Min = 0;
            chart.ChartArea.AxisY.AutoMinor = false;
            chart.ChartArea.AxisY.UnitMinor = 2.5;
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

            // hide the 2nd axis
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

            //
            // Legend
            //
            chart.Legend.Compass = CompassEnum.West;
            chart.Legend.Orientation = LegendOrientationEnum.Vert;
            // Places the legend at a fixed offset inside the chart, on its west side.
            chart.Legend.Location = new Point(35, -8);
            chart.Legend.Visible = true;
        }

        /// <summary>
        /// Clears both chart groups, then adds every series from reportLogic.ChartData to Group0,
        /// setting colour, symbol and label by pressure type. Group1 stays empty.
        /// </summary>
        private void PopulateChart()
        {
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // A null ChartData leaves the chart with axes but no series.
            if (reportLogic.ChartData != null)
            {
                IList<ChartDataSeries> csList;

                foreach (PressureType key in reportLogic.ChartData.Keys)
                {
                    csList = reportLogic.ChartData[key];
                    // Each pressure type maps to a list of series, which can hold several
                    // segments. The loop styles and adds each segment in list order.
                    for (int count = 0; count < csList.Count; count++)
                    {
                        switch (key)
                        {
                            case PressureType.EPAP:
                                // A one-point series is drawn as a diamond symbol, because there
                                // is no second point to draw a line to. Longer series are drawn as
                                // 1-pixel lines with no symbols.
                                if (csList[count].Length == 1)
                                {
                                    csList[count].SymbolStyle.Color = Color.Blue;
                                    csList[count].SymbolStyle.Shape = SymbolShapeEnum.Diamond;
                                    csList[count].LineStyle.Color = Color.Blue;
                                }
                                else
                                {
                                    csList[count].LineStyle.Color = Color.Blue;
                                    csList[count].LineStyle.Thickness = 1;
                                    csList[count].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }
                                csList[count].Label = Resources.PressureType_EPAP_Tag;
                                break;

                            case PressureType.IPAP:
                                if (csList[count].Length == 1)
                                {
                                    csList[count].SymbolStyle.Color = Color.Maroon;
                                    csList[count].SymbolStyle.Shape = SymbolShapeEnum.Diamond;
                                    csList[count].LineStyle.Color = Color.Maroon;
                                }
                                else
                                {
                                    csList[count].LineStyle.Color = Color.Maroon;
                                    csList[count].LineStyle.Thickness = 1;
                                    csList[count].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }
                                csList[count].Label = Resources.PressureType_IPAP_Tag;
                                break;

                            case PressureType.CPAP:
                                if (csList[count].Length == 1)
                                {
                                    csList[count].SymbolStyle.Color = Color.Red;
                                    csList[count].SymbolStyle.Shape = SymbolShapeEnum.Diamond;
                                    csList[count].LineStyle.Color = Color.Red;
                                }
                                else
                                {
                                    csList[count].LineStyle.Color = Color.Red;
                                    csList[count].LineStyle.Thickness = 1;
                                    csList[count].SymbolStyle.Shape = SymbolShapeEnum.None;
                                }
                                csList[count].Label = Resources.PressureType_CPAP_Tag;
                                break;
                            
                            // Any other pressure type is drawn in gray with the label "UnKnown".
                            // Its symbol shape is left unchanged.
                            default:
                                csList[count].LineStyle.Color = Color.Gray;
                                csList[count].Label = "UnKnown";
                                break;
                        }
                        csList[count].LineStyle.Pattern = LinePatternEnum.Solid;
                        // Only the first series of each pressure type gets a legend entry. A type
                        // split into three segments therefore appears once in the legend, not
                        // three times.
                        if (count == 0)
                        {
                            csList[count].LegendEntry = true;
                        }
                        else
                        {
                            csList[count].LegendEntry = false;
                        }
                        csList[count].Display = SeriesDisplayEnum.ShowBoth;
                        // Sets -1 as the hole value for Group0, so C1Chart leaves a gap at points
                        // with that value. The call repeats on every pass with the same argument.
                        this.chart.ChartGroups.Group0.ChartData.SetHole(-1f); 
                        // All series go into Group0, so they plot against AxisX and AxisY.
                        this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(csList[count]);
                    }
                }
            }
        }
        #endregion
        #region Dispose and Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only when disposing is true, and always before the base class
            // disposes the report.
            if (disposing)
            {
                // Cleans up the custom control that hosts the chart through the shared workaround
                // helper.
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer layout, with sizes in inches. It creates the labels, text boxes, shapes and
        /// chart host, adds them to the detail section, sets the page size and styles, and wires
        /// ReportStart to PressureGraphReport_ReportStart.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PressureGraphReport));
            this.label1 = new Label();
            this.lblAvgIPAP = new Label();
            this.txtAvgIPAP = new TextBox();
            this.lblAvgEPAPPressure = new Label();
            this.txtAvgEPAP = new TextBox();
            this.detail = new Detail();
            this.shape2 = new Shape();
            this.shape1 = new Shape();
            this.ctGraph = new CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgIPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgIPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgEPAPPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgEPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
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
            this.lblAvgIPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAvgIPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgIPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAvgIPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgIPAP.Border.RightColor = System.Drawing.Color.Black;
            this.lblAvgIPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgIPAP.Border.TopColor = System.Drawing.Color.Black;
            this.lblAvgIPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgIPAP.Height = 0.31F;
            this.lblAvgIPAP.HyperLink = null;
            this.lblAvgIPAP.Left = 6.021F;
            this.lblAvgIPAP.Name = "lblAvgIPAP";
            resources.ApplyResources(this.lblAvgIPAP, "lblAvgIPAP");
            this.lblAvgIPAP.Top = 0.3F;
            this.lblAvgIPAP.Width = 1.4F;
            // 
            // txtAvgIPAP
            // 
            this.txtAvgIPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.txtAvgIPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgIPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.txtAvgIPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgIPAP.Border.RightColor = System.Drawing.Color.Black;
            this.txtAvgIPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgIPAP.Border.TopColor = System.Drawing.Color.Black;
            this.txtAvgIPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgIPAP.Height = 0.15F;
            this.txtAvgIPAP.Left = 6.021F;
            this.txtAvgIPAP.Name = "txtAvgIPAP";
            resources.ApplyResources(this.txtAvgIPAP, "txtAvgIPAP");
            this.txtAvgIPAP.Text = null;
            this.txtAvgIPAP.Top = 0.63F;
            this.txtAvgIPAP.Width = 1.4F;
            // 
            // lblAvgEPAPPressure
            // 
            this.lblAvgEPAPPressure.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAvgEPAPPressure.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgEPAPPressure.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAvgEPAPPressure.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgEPAPPressure.Border.RightColor = System.Drawing.Color.Black;
            this.lblAvgEPAPPressure.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgEPAPPressure.Border.TopColor = System.Drawing.Color.Black;
            this.lblAvgEPAPPressure.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgEPAPPressure.Height = 0.31F;
            this.lblAvgEPAPPressure.HyperLink = null;
            this.lblAvgEPAPPressure.Left = 6.021F;
            this.lblAvgEPAPPressure.Name = "lblAvgEPAPPressure";
            resources.ApplyResources(this.lblAvgEPAPPressure, "lblAvgEPAPPressure");
            this.lblAvgEPAPPressure.Top = 0.81F;
            this.lblAvgEPAPPressure.Width = 1.4F;
            // 
            // txtAvgEPAP
            // 
            this.txtAvgEPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.txtAvgEPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgEPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.txtAvgEPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgEPAP.Border.RightColor = System.Drawing.Color.Black;
            this.txtAvgEPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgEPAP.Border.TopColor = System.Drawing.Color.Black;
            this.txtAvgEPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgEPAP.Height = 0.15F;
            this.txtAvgEPAP.Left = 6.021F;
            this.txtAvgEPAP.Name = "txtAvgEPAP";
            resources.ApplyResources(this.txtAvgEPAP, "txtAvgEPAP");
            this.txtAvgEPAP.Text = null;
            this.txtAvgEPAP.Top = 1.14F;
            this.txtAvgEPAP.Width = 1.4F;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.label1,
            this.ctGraph,
            this.lblAvgIPAP,
            this.txtAvgIPAP,
            this.lblAvgEPAPPressure,
            this.txtAvgEPAP});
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
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Metafile;
            this.ctGraph.Left = 0.07F;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.19F;
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctGraph.Width = 5.88F;
            // 
            // PressureGraphReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal" +
                        "; font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
                        "ic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.PressureGraphReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgIPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgIPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgEPAPPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgEPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}

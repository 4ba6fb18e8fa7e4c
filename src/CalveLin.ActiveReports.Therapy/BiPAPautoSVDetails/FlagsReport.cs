/*
 * Renders a sleep-therapy flags section: a chart that marks each flag event on its own row, plus
 * the averaged indices shown beside it. The public constructor takes a FlagsReportLogic, whose
 * values are computed when it is constructed. The ReportStart handler is the single entry point.
 * It takes the chart hosted in ctGraph, copies the averages into the text boxes, then calls
 * PopulateChart and FormatChart. Both of those use the chart field, so they only work after that
 * handler has assigned it. ComponentHeight gives the designed height of the section, and Dispose
 * releases the hosted chart control together with the designer components.
 */
namespace CalveLin.ActiveReports.Therapy.BiPAPautoSVDetails
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using C1.Win.C1Chart;
    using global::CalveLin.ActiveReports.Common.Workarounds;
    using global::CalveLin.ActiveReports.Therapy.Properties;
    using GrapeCity.ActiveReports;
    using GrapeCity.ActiveReports.Document.Section;
    using GrapeCity.ActiveReports.SectionReportModel;
    using Label = GrapeCity.ActiveReports.SectionReportModel.Label;
    using TextBox = GrapeCity.ActiveReports.SectionReportModel.TextBox;

    /// <summary>
    /// FlagsReport class is the container for Flags chart for Sleep Therapy in BiPAPauto ASV details report.
    /// This class will have FlagsReportLogic for data bindings.
    /// </summary>
    internal class FlagsReport : SectionReport, IComponentHeight
    {
        /// <summary>
        /// Flags Report logic used to get formatted data for the report.
        /// </summary>
        private FlagsReportLogic reportLogic;

        /// <summary>
        /// Null until ReportStart casts ctGraph.Control; PopulateChart and FormatChart dereference
        /// it without a check.
        /// </summary>
        private C1Chart chart;

        private Detail detail;

        private IContainer components;

        private Label lblSleepTherapyFlags;

        /// <summary>
        /// Hosts a C1Chart (its Type is set in InitializeComponent) and prints it as a bitmap
        /// inside the detail section.
        /// </summary>
        private CustomControl ctGraph;

        private Label lblPB;

        private TextBox txtPB;

        private Label lblAP;

        private Label lblH;

        private Label lblAHI;

        private TextBox txtAP;

        private TextBox txtH;

        private TextBox txtAHI;

        private Line line4;

        private Line line5;

        private Shape shape1;

        public Label lblIndices;

        private Label label1;

        private Shape shape2;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="FlagsReport"/> class.
        /// </summary>
        private FlagsReport()
        {
            // The colour assignment must follow InitializeComponent, because the designer code
            // sets its own fixed colour on shape2; running it earlier would let the designer value
            // win.
            this.InitializeComponent();
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Blue;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FlagsReport"/> class.
        /// Accepts FlagsReportLogic as argument which will have functionality
        /// to format data to fit into control structure.
        /// </summary>
        /// <param name="logic">Flags Report Logic instance will have functionality to access therapy data and format them.</param>
        public FlagsReport(FlagsReportLogic logic) : this()
        {
            // Chains to the private constructor so the controls exist first. The logic must not be
            // null, because ReportStart reads it without checking.
            this.reportLogic = logic;
        }

        #region Public Properties

        /// <summary>
        /// Gets the Height of the component.
        /// </summary>
        public float ComponentHeight
        {
            get
            {
                // Returns the designed Detail height of 1.99, not a measured one, even though the
                // section is marked CanShrink.
                return this.detail.Height;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Handle Report start event which use to load report data.
        /// </summary>
        /// <param name="sender">The Sender.</param>
        /// <param name="e">The EventArgs.</param>
        private void FlagsReport_ReportStart(object sender, System.EventArgs e)
        {
            // The cast relies on ctGraph being configured with the C1Chart type in
            // InitializeComponent.
            this.chart = (C1Chart)ctGraph.Control;
            // The percentage is rounded to two decimals, turned into a current-culture string and
            // placed into the PercentOfNight format pattern; for example, 12.3456 becomes "12.35".
            this.txtPB.Text = string.Format(CultureInfo.CurrentCulture, Resources.PercentOfNight, Math.Round(this.reportLogic.AvgPctPB, 2).ToString(CultureInfo.CurrentCulture));
            this.txtAP.Value = this.reportLogic.AvgApnea;
            this.txtH.Value = this.reportLogic.AvgHypopnea;
            this.txtAHI.Value = this.reportLogic.AvgAHI;
            // The series are attached before the axes and legend are styled; both steps need the
            // chart assigned on the line above.
            this.PopulateChart();
            this.FormatChart();

            // For international offices, the PB caption and legend text switch to CSR resources.
            // FormatChart makes the same switch for the Y-axis label of row 3.
            if (this.reportLogic.IsOfficeInternational)
            {
                this.lblPB.Text = Resources.FlagsReportGraph_CSR;
                this.label1.Text = Resources.CSR_ASVSleepTherapyFlags_Legend;
            }
         }
        
        /// <summary>
        /// This function will set style to the chart.
        /// </summary>
        private void FormatChart()
        {
            this.chart.AutoScaleMode = AutoScaleMode.None;
            this.chart.BackColor = Color.White;
            this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chart.Font = new Font("Verdana", 7f, FontStyle.Regular);

            // Don't need to see footer and header in report
            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;

            // X-axis label left margin from graph boundary nearly 24 pixels. We are going to adjust it.
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            // Setting Chart group
            this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group0.Name = "PressureData";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;

            // Setting one more chart group for storing non viewable data, it is default behaviour.
            this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group1.Name = "NotUsed";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = true;

            // Set X-Axis properties
            this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.Number;
            this.chart.ChartArea.AxisX.AnnotationRotation = 0;
            
            // If compound data is more than 8 hrs, we will adjust the graph and increment for one hr.
            this.chart.ChartArea.AxisX.Max = reportLogic.TotalDuration.TotalHours > 8 ? Math.Ceiling(reportLogic.TotalDuration.TotalHours) : 8;
            // Fixes one major gridline per hour before the long-session adjustment below.
            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.UnitMajor = 1;

            // Keep at most 24 major units on the X-axis for long sessions.
            int totalHours = (int)reportLogic.TotalDuration.TotalHours;
            if (totalHours / this.chart.ChartArea.AxisX.UnitMajor > 24)
            {
                // This makes the step the ceiling of totalHours/24. For 50 hours, 50/24 gives 2
                // and the remainder of 2 raises it to 3. For 48 hours the step stays at 2.
                this.chart.ChartArea.AxisX.UnitMajor = totalHours / 24;
                if (totalHours % this.chart.ChartArea.AxisX.UnitMajor > 0)
                {
                    this.chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }

            this.chart.ChartArea.AxisX.AutoMax = false;
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.AutoMinor = false;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            // The minimum of 0 matches X values measured from the session start.
            this.chart.ChartArea.AxisX.Min = 0;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.Visible = true;

            // Set Y-Axis properties
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            this.chart.ChartArea.AxisY.AutoMajor = false;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.AutoMax = false;
            // Rows 0 to 3 cover the fixed Y values that LoadFlagDataPoints gives each flag: H at
            // 1, AP at 2 and PB at 3. Each flag type therefore sits on its own horizontal band.
            this.chart.ChartArea.AxisY.Max = 3;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;
            this.chart.ChartArea.AxisY.AutoMinor = false;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.Compass = CompassEnum.North;
            this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            
            // Disable minor grid line
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY.Text = string.Empty;
            this.chart.ChartArea.AxisY.Thickness = 1;
            this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.Values;
            this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Inside;
            this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Inside;

            // Custom lables for chart, AHI is not included because all lines will override AHI line. This will support future in projects like BiPAP S/T families
            this.chart.ChartArea.AxisY.ValueLabels.Add(1, Resources.FlagsReportGraph_H);
            this.chart.ChartArea.AxisY.ValueLabels.Add(2, Resources.FlagsReportGraph_AP);

            if (this.reportLogic.IsOfficeInternational)
            {
                // Concatenating string.Empty turns a null resource into an empty label instead of
                // passing null.
                this.chart.ChartArea.AxisY.ValueLabels.Add(3, Resources.FlagsReportGraph_CSR + string.Empty);
            }
            else
            {
                this.chart.ChartArea.AxisY.ValueLabels.Add(3, Resources.FlagsReportGraph_PB + string.Empty);
            }
            
            this.chart.ChartArea.AxisY.Visible = true;
            
            // Only axisY is defined so dummy to setup axisY2
            this.chart.ChartArea.AxisY2.Visible = false;
            this.chart.ChartArea.AxisY2.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisY2.TickMajor = TickMarksEnum.None;
            this.chart.ChartArea.AxisY2.AutoMajor = false;
            this.chart.ChartArea.AxisY2.AutoMin = false;
            this.chart.ChartArea.AxisY2.AutoMax = false;
            this.chart.ChartArea.AxisY2.AutoMinor = false;
            this.chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.ValueLabels;

            // We should show only legend
            this.chart.Legend.Compass = CompassEnum.North;
            this.chart.Legend.Orientation = LegendOrientationEnum.Horizontal;
            // The legend is placed at a fixed point with a negative Y offset relative to its North
            // position.
            this.chart.Legend.Location = new Point(35, -8);
            this.chart.Legend.Visible = true;
        }

        /// <summary>
        /// Populates the chart with LineConnecter data provided by Flags report logic.
        /// </summary>
        private void PopulateChart()
        {
            // Clearing both groups first means repeated runs of ReportStart do not pile up
            // duplicate series.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // ChartData is null only after the logic object has been disposed; in that case the
            // chart is left empty.
            if (this.reportLogic.ChartData != null)
            {
                // Now create and add desired data to chart
                foreach (FlagType flag in this.reportLogic.ChartData.Keys)
                {
                    ChartDataSeries data = this.reportLogic.ChartData[flag];
                    switch (flag)
                    {
                        case FlagType.AP:
                            // Markers are drawn with no connecting line, so each flagged moment
                            // appears as a separate pentagon on its row.
                            if (data.Length == 1)
                            {
                                data.SymbolStyle.Color = Color.Blue;
                                data.SymbolStyle.Shape = SymbolShapeEnum.Pentagon;
                                data.LineStyle.Pattern = LinePatternEnum.None;
                            }
                            else
                            {
                                data.SymbolStyle.Color = Color.Blue;
                                data.SymbolStyle.Shape = SymbolShapeEnum.Pentagon;
                                data.LineStyle.Pattern = LinePatternEnum.None;
                            }

                            data.Label = Resources.FlagsReportGraph_AP; 
                            break;
                        case FlagType.H:
                            if (data.Length == 1)
                            {
                                data.SymbolStyle.Color = Color.Green;
                                data.SymbolStyle.Shape = SymbolShapeEnum.Pentagon;
                                data.LineStyle.Pattern = LinePatternEnum.None;
                            }
                            else
                            {
                                data.SymbolStyle.Color = Color.Green;
                                data.SymbolStyle.Shape = SymbolShapeEnum.Pentagon;
                                data.LineStyle.Pattern = LinePatternEnum.None;
                            }
                            
                            data.Label = Resources.FlagsReportGraph_H;
                            break;

                        case FlagType.PB:
                            if (data.Length == 1)
                            {
                                data.SymbolStyle.Color = Color.Red;
                                data.SymbolStyle.Shape = SymbolShapeEnum.Pentagon;
                                data.LineStyle.Pattern = LinePatternEnum.None;
                            }
                            else
                            {
                                data.SymbolStyle.Color = Color.Red;
                                data.SymbolStyle.Shape = SymbolShapeEnum.Pentagon;
                                data.LineStyle.Pattern = LinePatternEnum.None;
                            }

                            data.Label = Resources.FlagsReportGraph_PB;
                            break;
                        // ProcessReportData only adds PB, AP and H, so this branch is reached only
                        // if other keys are added to ChartData.
                        default:
                            data.SymbolStyle.Color = Color.Gray;
                            data.Label = "UnKnown";
                            break;
                    }

                    // The series is hidden from the legend but still drawn on the plot.
                    data.LegendEntry = false;
                    data.Display = SeriesDisplayEnum.Show;
                    // Treats -1 as a missing-value marker in Group0; it is reset with the same
                    // value on every iteration.
                    this.chart.ChartGroups.Group0.ChartData.SetHole(-1f);
                    // Every series goes into Group0. Group1 stays empty apart from the styling
                    // that FormatChart applies to it.
                    this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(data);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The hosted chart control gets its cleanup call only on an explicit dispose,
                // before the designer components are released.
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            // The base report is disposed on both paths, whether or not disposing is true.
            base.Dispose(disposing);
        }
      
       #region ActiveReports Designer generated code  do not modify style
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlagsReport));
            this.lblSleepTherapyFlags = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPB = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtPB = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblIndices = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblH = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAHI = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtAP = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtH = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtAHI = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            this.line4 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line5 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            ((System.ComponentModel.ISupportInitialize)(this.lblSleepTherapyFlags)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIndices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAHI)).BeginInit();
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
            // lblAP
            // 
            resources.ApplyResources(this.lblAP, "lblAP");
            this.lblAP.Name = "lblAP";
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
            // txtAP
            // 
            resources.ApplyResources(this.txtAP, "txtAP");
            this.txtAP.Name = "txtAP";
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
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Bitmap;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            // 
            // line4
            // 
            resources.ApplyResources(this.line4, "line4");
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.X1 = 6F;
            this.line4.X2 = 7.44F;
            this.line4.Y1 = 0.57F;
            this.line4.Y2 = 0.57F;
            // 
            // line5
            // 
            resources.ApplyResources(this.line5, "line5");
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.X1 = 6F;
            this.line5.X2 = 7.44F;
            this.line5.Y1 = 1.1F;
            this.line5.Y2 = 1.1F;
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
            this.lblAP,
            this.lblH,
            this.lblAHI,
            this.txtAP,
            this.txtH,
            this.txtAHI,
            this.line4,
            this.line5,
            this.label1});
            this.detail.Height = 1.99F;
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
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.FlagsReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.lblSleepTherapyFlags)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIndices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
       #endregion
       #endregion
    }
}

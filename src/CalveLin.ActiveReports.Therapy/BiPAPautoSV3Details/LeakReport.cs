/*
 * Builds a fixed-size report block that shows leak figures and a leak-over-time chart, all taken
 * from a LeakReportLogic instance. The public constructor stores that logic, and the ReportStart
 * handler reads from it, so the report must be built through that constructor. When the report
 * starts, the handler takes the chart hosted in the custom control and fills the average leak,
 * large-leak minutes and large-leak percent fields. It then adds every series from the logic's
 * ChartData and only after that sets the chart groups, the axes and the legend. Dispose releases
 * the hosted chart control and the designer components before the base class cleans up.
 */
namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV3Details {
	using System;
    using System.Collections.Generic;
	using GrapeCity.ActiveReports;
    using GrapeCity.ActiveReports.Document.Section;
    using GrapeCity.ActiveReports.SectionReportModel;
    using System.Windows.Forms;
	using System.ComponentModel;
    using System.Drawing;
    using CalveLin.ActiveReports.DataContainers;
    using CalveLin.ActiveReports.Therapy;
	using CalveLin.ActiveReports.Therapy.BL;
    using CalveLin.ActiveReports.Therapy.Properties;
    using CalveLin.ActiveReports.WinControls;
    using CalveLin.TherapyDataContainers.PSTD;
    using CalveLin.TherapyDataContainers.PSTD.V3;
    using C1.Win.C1Chart;
    using System.Drawing.Drawing2D;
    using CalveLin.ActiveReports.Common.Workarounds;

	/// <summary>
	/// Section report that other reports can embed; IComponentHeight lets a caller ask how much
	/// vertical space this block takes.
	/// </summary>
	internal class LeakReport : SectionReport, IComponentHeight {
        /// <summary>
        /// Logic for this report
        /// </summary>
        private LeakReportLogic reportLogic;
        /// <summary>
        /// Chart control
        /// </summary>
        private C1.Win.C1Chart.C1Chart chart;

#region ActiveReports Designer Generated Code
        /// <summary>
        /// The only section of the report; it holds every control and gives the height reported by
        /// ComponentHeight.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
#endregion
        /// <summary>
        /// Designer component container; it stays null unless the designer adds components, and
        /// Dispose checks for that.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Initializes a new instance of the LeakReport class
        /// </summary>
        private LeakReport()
        {
            // Required for Windows Form Designer support
            // so that the ActiveReports runtime designer can
            // interact with the report.
            this.InitializeComponent();

            // Must run after InitializeComponent, because shape2 is created there; it replaces the
            // designer's fixed colour with the shared palette orange.
            shape2.BackColor = TemplatedTherapyDataReport.Palette.Orange;
        }

        /// <summary>
        /// Initialize internal instance of the LeakReport class
        /// </summary>
        /// <param name="logic">Instance of LeakReportLogic class</param>
        public LeakReport(LeakReportLogic logic)
            : this()
        {
            // Set the logic for this report
            this.reportLogic = logic;
        }

        /// <summary>
        /// All details for this report are set in the report start event
        /// </summary>
        private void LeakReport_ReportStart(object sender, EventArgs e)
        {
            // ctGraph.Type is set to C1Chart in InitializeComponent, so the hosted control can be
            // cast. Both PopulateChart and FormatChart use this.chart, so it must be assigned
            // before they run.
            this.chart = ((C1.Win.C1Chart.C1Chart)this.ctGraph.Control);

            //ACP-9255:Since no new data is displayed, if all the leaks are below the thrreshold,so changing negative to 0
            this.txtAvgLeak.Value = this.reportLogic.AvgLeak < 0 ? 0d : this.reportLogic.AvgLeak;
            // The percent is rounded to two decimals before it is put into the PercentOfNight
            // format string; for example, 3.14159 becomes "3.14". ToString uses the current
            // culture.
            txtLargeLeakPct.Text = String.Format(Properties.Resources.PercentOfNight,Math.Round(this.reportLogic.LargeLeakPercent,2).ToString());
            // The large-leak duration goes into the field as it is, with no clamping or rounding.
            this.txtLargeLeakMins.Value = this.reportLogic.LargeLeak;
            // TotalLeak picks the average-total-leak caption; any other LeakDisplayed value picks
            // the unintentional-leak caption.
            lblAverageLeak.Text = this.reportLogic.LeaksDisplayedInReport == LeakDisplayed.TotalLeak ? Resources.AverageTotalLeak : Resources.AverageUnintentionalLeak;

            // Series are added before the axes are set; FormatChart then fixes the ranges whatever
            // the data would autoscale to.
            PopulateChart();
            FormatChart();
        }

        /// <summary>
        /// The height of this component
        /// </summary>
        public float ComponentHeight
        {
            // Returns the detail section's height, which is 1.8 in the designer unless changed
            // later.
            get { return this.detail.Height; }
        }
        
        /// <summary>
        /// Format the chart
        /// </summary>
        private void FormatChart()
        {           
            // Turns off autoscaling and sets a white borderless look with a small font, so the
            // chart renders at the control's own size when it is drawn as a bitmap.
            this.chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.chart.BackColor = System.Drawing.Color.White;
            this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chart.Font = new System.Drawing.Font("Verdana", 7F);

            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;
            // With zero margins the plot area fills the whole control, and the report labels sit
            // outside it.
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            //  chart type of this group
            this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            // PopulateChart puts every series into Group0, so this group's settings govern all
            // plotted data.
            this.chart.ChartGroups.Group0.Name = "PressureData";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;


            // Group1 is cleared by PopulateChart and set up here, but this code adds no series to
            // it.
            this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group1.Name = "NotUsed";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = true;

            // X axis
            this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.General;
            // The X axis is in hours from the start of the session, matching the hour-based X
            // values of the series.
            this.chart.ChartArea.AxisX.Min = 0;
            this.chart.ChartArea.AxisX.AnnotationRotation = 0;
            // For sessions longer than 8 hours, Max is rounded up to a whole hour; otherwise it
            // stays at 8. For example, 9.2 h gives 10 and 5 h gives 8.
            this.chart.ChartArea.AxisX.Max = reportLogic.TotalDuration.TotalHours > 8
                                            ? Math.Ceiling(reportLogic.TotalDuration.TotalHours) : 8; //One major line per hour, minimum of 8 hours
            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.UnitMajor = 1;
            // Hours are truncated to count the major steps. Above 24 steps the step is widened so
            // no more than about 24 labels appear: 50 h gives 50/24 = 2 with no remainder, so the
            // step is 2; 49 h gives 2 with remainder 1, so the step is 3.
            int totalMajorUnits = (int)reportLogic.TotalDuration.TotalHours;
            //The max value of labels is 24 hours.
            if (totalMajorUnits / chart.ChartArea.AxisX.UnitMajor > 24)
            {
                this.chart.ChartArea.AxisX.UnitMajor = totalMajorUnits / 24;
                if (totalMajorUnits % chart.ChartArea.AxisX.UnitMajor > 0)
                {
                    this.chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }
            // Turning off all auto settings keeps the Min, Max and step chosen above from being
            // recomputed from the data.
            this.chart.ChartArea.AxisX.AutoMax = false;
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.AutoMinor = false;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.Visible = true;

            //Y axis
            for (int index = 50; index < this.reportLogic.MaxEventValue; index += 50)
            {
                // Adds a labelled tick every 50 units strictly below MaxEventValue; for example, a
                // max of 175 gives 50, 100 and 150.
                this.chart.ChartArea.AxisY.ValueLabels.Add(index, index.ToString());                
            }
            // The top of the axis gets a tick with blank text, so the maximum itself is marked but
            // not written.
            this.chart.ChartArea.AxisY.ValueLabels.Add(this.reportLogic.MaxEventValue, "  ");

            // Value labels replace the numeric annotation, so only values added to ValueLabels
            // show text.
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.UnitMajor = 50;
            this.chart.ChartArea.AxisY.AutoMax = false;
            // The Y range is fixed from 0 to the logic's MaxEventValue, so values above it are not
            // shown within the scale.
            this.chart.ChartArea.AxisY.Max = this.reportLogic.MaxEventValue;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min  = 0; 
            this.chart.ChartArea.AxisY.AutoMinor = false;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.Compass = CompassEnum.West;
            this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY.Text = string.Empty;
            this.chart.ChartArea.AxisY.Thickness = 1;
            this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.Alignment;          
            this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Inside;
            this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Inside;
            this.chart.ChartArea.AxisY.Visible = true;
            this.chart.ChartArea.AxisY.Alignment = StringAlignment.Far;
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;

            // Second labelling pass: it adds values from 0 up to Max minus 50 in steps of
            // UnitMajor (50), each padded on the left to four characters so the right-aligned
            // labels line up.
            int majorincrement = 0;
            string tmp;
            while(majorincrement <= (this.chart.ChartArea.AxisY.Max - 50))
            {
                // Three spaces are prepended and then the last four characters are kept: 0 gives "
                // 0" and 100 gives " 100".
                tmp = string.Format("   {0}", majorincrement);
                this.chart.ChartArea.AxisY.ValueLabels.Add(majorincrement, tmp.Substring(tmp.Length - 4));
                // With a max of 175, the loop adds 0, 50 and 100 and stops once the value passes
                // 125.
                majorincrement += (int)this.chart.ChartArea.AxisY.UnitMajor;
            }

            // hide the Y2 axis
            this.chart.ChartArea.AxisY2.Visible = false;
            // Y2 is hidden but still given a fixed 0 to 25 range with no ticks.
            this.chart.ChartArea.AxisY2.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisY2.TickMajor = TickMarksEnum.None;
            this.chart.ChartArea.AxisY2.Max = 25;
            this.chart.ChartArea.AxisY2.Min = 0;
            this.chart.ChartArea.AxisY2.AutoMajor = false;
            this.chart.ChartArea.AxisY2.AutoMin = false;
            this.chart.ChartArea.AxisY2.AutoMax = false;
            this.chart.ChartArea.AxisY2.AutoMinor = false;
            this.chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.ValueLabels;

            // Format the legend
            this.chart.Legend.Compass = CompassEnum.West;
            // The legend sits horizontally at a fixed position and lists only series whose
            // LegendEntry is true.
            this.chart.Legend.Orientation = LegendOrientationEnum.Horizontal;
            this.chart.Legend.Location = new System.Drawing.Point(35, -8);
            this.chart.Legend.Visible = true;

        }

        /// <summary>
        /// Populate the chart with series
        /// </summary>
        private void PopulateChart()
        {
            // Clear any series that are already there
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            // Both groups are emptied first, so each run starts from an empty series list.
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // When ChartData is null, no series are added, but FormatChart still draws empty axes.
            if (this.reportLogic.ChartData != null)
            {
                foreach (LeakType eventType in this.reportLogic.ChartData.Keys)
                {
                    // Each series is styled in place and then handed to the chart, so the same
                    // objects the logic holds are changed.
                    ChartDataSeries series = this.reportLogic.ChartData[eventType];
                    //based on leak display type switch case has to be modified.                    
                    switch (eventType)
                    {
                        // For total leak, a one-point series gets a green plus symbol so it still
                        // shows; a longer series draws as a plain green line without symbols. Both
                        // appear in the legend.
                        case LeakType.Leak:
                            ///total leak line
                            if (series.Length == 1) ///single line point
                            {
                                series.SymbolStyle.Color         = System.Drawing.Color.Green;
                                series.SymbolStyle.Shape         = SymbolShapeEnum.Plus;
                                series.LineStyle.Color           = System.Drawing.Color.Green;
                                series.LineStyle.Pattern         = LinePatternEnum.Solid;
                            }
                            else //multiple line points
                            {
                                series.LineStyle.Color           = Color.Green;
                                series.LineStyle.Thickness       = 1;
                                series.SymbolStyle.Shape         = SymbolShapeEnum.None;
                                series.LineStyle.Pattern         = LinePatternEnum.Solid;
                            }
                            series.Label                         = Resources.TotalLeakLabel;
                            series.LegendEntry = true;
                            break;
                        // Unintended leak is always a one-pixel green line without symbols,
                        // whatever its length, and it appears in the legend.
                        case LeakType.UnintendedLeak:
                            ///unintentional leakline
                            series.LineStyle.Color          = System.Drawing.Color.Green;
                            series.LineStyle.Thickness      = 1;
                            series.SymbolStyle.Shape        = SymbolShapeEnum.None;
                            series.LineStyle.Pattern        = LinePatternEnum.Solid;
                            series.Label                    = Resources.UnintendedLeakLabel;
                            series.LegendEntry              = true;                          
                            break;
                        // Large leak uses black large diamonds on a dashed line in both branches
                        // and is kept out of the legend, though it still gets a label.
                        case LeakType.LargeLeak:
                            if (series.Length == 1) ///single line point
                            {
                                series.SymbolStyle.Color         = System.Drawing.Color.Black;
                                series.SymbolStyle.Shape         = SymbolShapeEnum.LargeDiamond;
                                series.LineStyle.Pattern         = LinePatternEnum.Dash;
                            }
                            else  ///multiple line points
                            {
                                series.SymbolStyle.Color         = Color.Black;
                                series.SymbolStyle.Shape         = SymbolShapeEnum.LargeDiamond;
                                series.LineStyle.Pattern         = LinePatternEnum.Dash;
                            }                            
                            series.Label                         = Resources.LargeLeakLabel;
                            series.LegendEntry                   = false;
                            break;
                        // This band is drawn with light green diamonds and a dashed line; it gets
                        // no label and is kept out of the legend.
                        case LeakType.BandWithoutLL: //light green band when large leak is used in ST Mode events
                            series.SymbolStyle.Color             = System.Drawing.Color.LightGreen;
                            series.SymbolStyle.Shape             = SymbolShapeEnum.LargeDiamond;
                            series.LineStyle.Pattern             = LinePatternEnum.Dash;
                            series.LegendEntry                   = false;
                            break;
                        // Any other leak type is drawn gray and labelled unknown; its legend flag
                        // is left as the series already had it.
                        default:
                            series.LineStyle.Color               = System.Drawing.Color.Gray;
                            series.Label                         = Resources.UnknownLabel;
                            break;
                    }
                    series.Display = SeriesDisplayEnum.Show;
                    // Sets -1 as the hole value, so points with that value break the line instead
                    // of being plotted. It is set again on every pass with the same value.
                    this.chart.ChartGroups.Group0.ChartData.SetHole(-1f);
                    this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup happens only when disposing; base.Dispose runs in either case.
            if (disposing)
            {
                // Cleanup CustomControl
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);

                // components stays null unless the designer created it, hence the check.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #region ActiveReports Designer generated code
        private GrapeCity.ActiveReports.SectionReportModel.Label lblLeak;

        /// <summary>
        /// Report control that hosts the C1Chart which LeakReport_ReportStart takes and fills.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;

        private GrapeCity.ActiveReports.SectionReportModel.Label lblLargeLeak;

        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtLargeLeakMins;

        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtLargeLeakPct;

        private GrapeCity.ActiveReports.SectionReportModel.Label lblAverageLeak;

        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAvgLeak;

        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;

        /// <summary>
        /// Rounded rectangle recoloured from the palette in the private constructor.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;

        /// <summary>
        /// Required method for ActiveReports Designer support - do not modify
        /// the contents of this method with the report designer code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeakReport));
            this.lblLeak = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblLargeLeak = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtLargeLeakMins = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtLargeLeakPct = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblAverageLeak = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtAvgLeak = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.lblLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLargeLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLargeLeakMins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLargeLeakPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAverageLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblLeak
            // 
            resources.ApplyResources(this.lblLeak, "lblLeak");
            this.lblLeak.Name = "lblLeak";
            // 
            // lblLargeLeak
            // 
            resources.ApplyResources(this.lblLargeLeak, "lblLargeLeak");
            this.lblLargeLeak.Name = "lblLargeLeak";
            // 
            // txtLargeLeakMins
            // 
            resources.ApplyResources(this.txtLargeLeakMins, "txtLargeLeakMins");
            this.txtLargeLeakMins.Name = "txtLargeLeakMins";
            // 
            // txtLargeLeakPct
            // 
            resources.ApplyResources(this.txtLargeLeakPct, "txtLargeLeakPct");
            this.txtLargeLeakPct.Name = "txtLargeLeakPct";
            // 
            // lblAverageLeak
            // 
            resources.ApplyResources(this.lblAverageLeak, "lblAverageLeak");
            this.lblAverageLeak.Name = "lblAverageLeak";
            // 
            // txtAvgLeak
            // 
            resources.ApplyResources(this.txtAvgLeak, "txtAvgLeak");
            this.txtAvgLeak.Name = "txtAvgLeak";
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.lblLeak,
            this.ctGraph,
            this.lblLargeLeak,
            this.txtLargeLeakMins,
            this.txtLargeLeakPct,
            this.lblAverageLeak,
            this.txtAvgLeak});
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(175)))), ((int)(((byte)(0)))));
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
            // LeakReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fon" +
            "t-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
            "ic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.LeakReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.lblLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLargeLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLargeLeakMins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLargeLeakPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAverageLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}

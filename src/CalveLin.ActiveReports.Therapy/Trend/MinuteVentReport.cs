/*
 * Renders a minute-ventilation trend as a C1Chart hosted in a custom report control, with text
 * boxes for the average, high and low values taken from a MinuteVentReportLogic. ShowXLabels has
 * to be set before the report runs, because it resizes the layout at once and FormatChart reads
 * the flag later. When the report starts, the handler takes the chart from the hosted control,
 * fills it with the logic's series, and then formats it. That order matters because the Y-axis
 * range is computed from the maximum of the data just added. Dispose runs a cleanup workaround on
 * the hosted control before releasing designer components.
 */
using System;
using System.ComponentModel;
using C1.Win.C1Chart;
using CalveLin.ActiveReports.Common.Workarounds;
using CalveLin.ActiveReports.DataContainers;
using GrapeCity.ActiveReports;
using CalveLin.ActiveReports.WinControls;

namespace CalveLin.ActiveReports.Therapy.Trend
{
    internal class MinuteVentReport : SectionReport, IComponentHeight, IGraphComponent
    {
        /// <summary>
        /// Builds the designer layout, then replaces the fill colour that InitializeComponent gave
        /// shape2 with the shared palette's aqua.
        /// </summary>
        private MinuteVentReport()
        {
            InitializeComponent();
            shape2.BackColor = TemplatedTherapyDataReport.Palette.Aqua;
        }

        /// <summary>
        /// Chains to the private constructor so that every control exists before the logic is
        /// stored; the logic is read only once the report starts.
        /// </summary>
        public MinuteVentReport(MinuteVentReportLogic logic) : this()
        {
            reportLogic = logic;
        }

        public bool ShowXLabels
        {
            get { return showXTickLabels; }
            // Enabling labels grows the background shapes, the graph and the detail section to
            // make room for the dates. Each call with true applies the increments again and
            // multiplies the corner radius by 0.75 again. Disabling returns at once and shrinks
            // nothing.
            set
            {
                showXTickLabels = value;

                if (!showXTickLabels) 
                    return;
                shape1.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(shape1.Height);
                shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(shape2.Height);
                shape2.RoundingRadius *= 0.75f;
                ctGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(ctGraph.Height);
                detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(detail.Height);
            }
        }

        /// <summary>
        /// Reports the detail section's current height, including any growth applied by
        /// ShowXLabels.
        /// </summary>
        public float ComponentHeight
        {
            get { return detail.Height; }
        }

        /// <summary>
        /// The chart field is assigned only here, so FormatChart and PopulateChart must not run
        /// earlier. A negative maximum or minimum is the logic's marker for "not available", so
        /// both the value and its label are hidden. The average is always shown.
        /// </summary>
        private void ApneaIndexReport_ReportStart(object sender, EventArgs e)
        {
            chart = (C1Chart)ctGraph.Control;
            PopulateChart();
            FormatChart();

            textAverageMinuteVent.Value = reportLogic.AverageMinuteVent;
            if (reportLogic.MaximumMinuteVent >= 0)
            {
                textHighMinuteVent.Value = reportLogic.MaximumMinuteVent;
            }
            else
            {
                textHighMinuteVent.Visible = false;
                labelHighMinuteVent.Visible = false;
            }
            if (reportLogic.MinimumMinuteVent >= 0)
            {
                textLowMinuteVent.Value = reportLogic.MinimumMinuteVent;
            }
            else
            {
                textLowMinuteVent.Visible = false;
                labelLowMinuteVent.Visible = false;
            }
        }

        /// <summary>
        /// Applies fixed styling and computes the axis ranges and tick spacing from the selected
        /// date span and the plotted data's maximum.
        /// </summary>
        private void FormatChart()
        {
            int thisRangeN, xyMax, minorStep;
            string numStr;

            chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            chart.BackColor = System.Drawing.Color.White;
            chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            chart.Font = new System.Drawing.Font("Verdana", 7.0f, System.Drawing.FontStyle.Regular);
            chart.UseAntiAliasedText = true;
            chart.UseAntiAliasedGraphics = false;

            //turn off the header and footer
            chart.Footer.Visible = false;
            chart.Header.Visible = false;

            //fill out the chart area from edge to edge of chart control
            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            chart.ChartArea.Inverted = false;

            //set chart types of remaining chart groups to not visible
            chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group0.Name = "ApneaIndexData";
            chart.ChartGroups.Group0.ShowOutline = false;
            chart.ChartGroups.Group0.Stacked = false;
            chart.ChartGroups.Group0.Use3D = false;
            chart.ChartGroups.Group0.Visible = true;

            chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group1.Name = "NotUsed";
            chart.ChartGroups.Group1.ShowOutline = false;
            chart.ChartGroups.Group1.Stacked = false;
            chart.ChartGroups.Group1.Use3D = false;
            chart.ChartGroups.Group1.Visible = false;

            //format x axis
            thisRangeN = (int)(reportLogic.SelectionEndDate.ToOADate() - reportLogic.SelectionStartDate.ToOADate() + 1);

            chart.ChartArea.AxisX.AutoMajor = false;
            chart.ChartArea.AxisX.UnitMajor = 1;
            // Uses one major tick per day unless that would give more than 15. Otherwise it
            // divides the range by 15 and adds one when that step does not divide the range
            // evenly. For example, 31 days gives 31/15 = 2, and 31 % 2 = 1, so the step becomes 3.
            if ((thisRangeN / chart.ChartArea.AxisX.UnitMajor) > 15)
            {
                chart.ChartArea.AxisX.UnitMajor = (double)(thisRangeN / 15);
                if (thisRangeN%chart.ChartArea.AxisX.UnitMajor > 0)
                {
                    chart.ChartArea.AxisX.UnitMajor = chart.ChartArea.AxisX.UnitMajor + 1;
                }
            }
            chart.ChartArea.AxisX.AutoMax = false;
            // Padding the axis by 18 hours on each side keeps the first and last day's points off
            // the plot edges.
            chart.ChartArea.AxisX.Max = reportLogic.SelectionEndDate.AddHours(18).ToOADate();
            chart.ChartArea.AxisX.AutoMin = false;
            chart.ChartArea.AxisX.Min = reportLogic.SelectionStartDate.AddHours(-18).ToOADate();
            chart.ChartArea.AxisX.AutoMinor = false;
            chart.ChartArea.AxisX.UnitMinor = chart.ChartArea.AxisX.UnitMajor / 2;
            chart.ChartArea.AxisX.AutoOrigin = false;
            // Puts the origin at the padded minimum so that the Y axis sits at the left edge.
            chart.ChartArea.AxisX.Origin = chart.ChartArea.AxisX.Min;
            chart.ChartArea.AxisX.Compass = CompassEnum.South;
            chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisX.GridMajor.Visible = true;
            chart.ChartArea.AxisX.GridMinor.Visible = false;
            chart.ChartArea.AxisX.Text = string.Empty;
            chart.ChartArea.AxisX.Thickness = 1;
            chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.None;
            chart.ChartArea.AxisX.TickMajor = TickMarksEnum.Outside;
            chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            chart.ChartArea.AxisX.Visible = true;
            // Date labels are drawn only when the flag is set; they use the shared two-day date
            // format and are rotated -60 degrees.
            if (showXTickLabels)
            {
                chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextTo;
                chart.ChartArea.AxisX.Alignment = System.Drawing.StringAlignment.Far;
                chart.ChartArea.AxisX.AnnoFormat = CalveLin.ActiveReports.DataContainers.GraphConstants.DateFormat2Day;
                chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
                chart.ChartArea.AxisX.AnnotationRotation = -60;
            }

            //format y axes (primary axis)
            xyMax = ((int)chart.ChartGroups.Group0.ChartData.MaxY + 2) <= 10 ? 10 : (int)chart.ChartGroups.Group0.ChartData.MaxY + 2;

            chart.ChartArea.AxisY.AutoMajor = false;
            chart.ChartArea.AxisY.UnitMajor = 2;
            // Uses a step of 2 unless that would give more than five intervals. Otherwise it
            // divides by 5 and adds one when the result leaves a remainder. For a top of 16: 16/2
            // = 8, which is more than 5, so 16/5 = 3; 16 % 3 = 1, so the step becomes 4, giving
            // ticks at 0, 4, 8, 12 and 16.
            if ((xyMax / chart.ChartArea.AxisY.UnitMajor) > 5)
            {
                chart.ChartArea.AxisY.UnitMajor = (double)(xyMax / 5);
                if (xyMax%chart.ChartArea.AxisY.UnitMajor > 0)
                {
                    chart.ChartArea.AxisY.UnitMajor = chart.ChartArea.AxisY.UnitMajor + 1;
                }
            }
            chart.ChartArea.AxisY.AutoMax = false;
            chart.ChartArea.AxisY.Max = xyMax;
            chart.ChartArea.AxisY.AutoMin = false;
            chart.ChartArea.AxisY.Min = 0;
            chart.ChartArea.AxisY.AutoMinor = false;
            chart.ChartArea.AxisY.UnitMinor = chart.ChartArea.AxisY.UnitMajor / 2;
            chart.ChartArea.AxisY.AutoOrigin = false;
            chart.ChartArea.AxisY.Origin = chart.ChartArea.AxisY.Min;
            chart.ChartArea.AxisY.Compass = CompassEnum.West;
            chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisY.GridMajor.Visible = true;
            chart.ChartArea.AxisY.GridMinor.Visible = false;
            chart.ChartArea.AxisY.Text = string.Empty;
            chart.ChartArea.AxisY.Thickness = 1;
            chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextTo;
            chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Outside;
            chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Outside;
            chart.ChartArea.AxisY.Visible = true;
            chart.ChartArea.AxisY.Alignment = System.Drawing.StringAlignment.Far;
            chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            chart.ChartArea.AxisY.AnnotationRotation = 0;
            chart.ChartArea.AxisY.Font = new System.Drawing.Font("Courier New", 7.0f, System.Drawing.FontStyle.Regular);
            // Adds an explicit label at every major step from 0 up to Max inclusive. Each number
            // is left-padded with three spaces and then cut to its last four characters. In the
            // monospaced Courier font this right-aligns the labels to four columns, so 4 becomes "
            // 4" and 12 becomes "  12".
            for (minorStep = 0; minorStep <= chart.ChartArea.AxisY.Max; minorStep += (int)chart.ChartArea.AxisY.UnitMajor)
            {
                numStr = string.Format("   {0}", minorStep);
                chart.ChartArea.AxisY.ValueLabels.Add(minorStep, numStr.Substring(numStr.Length - 4)); 
            }

            //hide the legend
            chart.Legend.Compass = CompassEnum.East;
            chart.Legend.Style.HorizontalAlignment = AlignHorzEnum.Right;
            chart.Legend.Visible = false;
        }

        /// <summary>
        /// Clears both chart groups so that a rerun does not stack duplicate series. Hole is set to
        /// -1 so that points with that value are treated as gaps. Each series from the logic is
        /// restyled in place, as a thin dark-blue line without symbols, and added to the first
        /// group only. A null ChartData leaves the chart empty.
        /// </summary>
        private void PopulateChart()
        {
            chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
            chart.ChartGroups.Group0.ChartData.Hole = -1;
            chart.ChartGroups.Group1.ChartData.Hole = -1;

            
            if (reportLogic.ChartData != null)
            {
                foreach (ChartDataSeries s in reportLogic.ChartData.Values)
                {
                    s.LineStyle.Color = System.Drawing.Color.DarkBlue;
                    s.LineStyle.Thickness = 1;
                    s.LegendEntry = false;
                    s.SymbolStyle.Shape = SymbolShapeEnum.None;
                    chart.ChartGroups.Group0.ChartData.SeriesList.Add(s);
                }
            }
        }

        /// <summary>
        /// Runs the hosted-control cleanup workaround before the designer components are disposed
        /// and before the base report is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // ---- Workarounds -------------------------------
                ActiveReports3Workarounds.CleanupCustomControl(ctGraph);
                // ------------------------------------------------

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code
        private MinuteVentReportLogic reportLogic;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelAverageApneaIndex;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAverageMinuteVent;
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        /// <summary>
        /// Read by FormatChart when the report starts, so changing it afterwards has no effect on
        /// the chart.
        /// </summary>
        private bool showXTickLabels;
        private C1Chart chart;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelHighMinuteVent;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textHighMinuteVent;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelLowMinuteVent;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textLowMinuteVent;
        private Container components;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MinuteVentReport));
            labelAverageApneaIndex = new GrapeCity.ActiveReports.SectionReportModel.Label();
            textAverageMinuteVent = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            labelHighMinuteVent = new GrapeCity.ActiveReports.SectionReportModel.Label();
            textHighMinuteVent = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            labelLowMinuteVent = new GrapeCity.ActiveReports.SectionReportModel.Label();
            textLowMinuteVent = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            ((System.ComponentModel.ISupportInitialize)(labelAverageApneaIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textAverageMinuteVent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(labelHighMinuteVent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textHighMinuteVent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(labelLowMinuteVent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textLowMinuteVent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // labelAverageApneaIndex
            // 
            resources.ApplyResources(labelAverageApneaIndex, "labelAverageApneaIndex");
            labelAverageApneaIndex.Name = "labelAverageApneaIndex";
            // 
            // textAverageMinuteVent
            // 
            resources.ApplyResources(textAverageMinuteVent, "textAverageMinuteVent");
            textAverageMinuteVent.Name = "textAverageMinuteVent";
            // 
            // labelTitle
            // 
            resources.ApplyResources(labelTitle, "labelTitle");
            labelTitle.Name = "labelTitle";
            // 
            // labelHighMinuteVent
            // 
            resources.ApplyResources(labelHighMinuteVent, "labelHighMinuteVent");
            labelHighMinuteVent.Name = "labelHighMinuteVent";
            // 
            // textHighMinuteVent
            // 
            resources.ApplyResources(textHighMinuteVent, "textHighMinuteVent");
            textHighMinuteVent.Name = "textHighMinuteVent";
            // 
            // labelLowMinuteVent
            // 
            resources.ApplyResources(labelLowMinuteVent, "labelLowMinuteVent");
            labelLowMinuteVent.Name = "labelLowMinuteVent";
            // 
            // textLowMinuteVent
            // 
            resources.ApplyResources(textLowMinuteVent, "textLowMinuteVent");
            textLowMinuteVent.Name = "textLowMinuteVent";
            // 
            // shape2
            // 
            shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(187)))), ((int)(((byte)(183)))));
            resources.ApplyResources(shape2, "shape2");
            shape2.Name = "shape2";
            shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(((System.Nullable<float>)(9.999999f)), ((System.Nullable<float>)(null)), ((System.Nullable<float>)(null)), ((System.Nullable<float>)(null)), ((System.Nullable<float>)(null)));
            shape2.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            // 
            // shape1
            // 
            shape1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(shape1, "shape1");
            shape1.Name = "shape1";
            shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(((System.Nullable<float>)(9.999999f)), ((System.Nullable<float>)(null)), ((System.Nullable<float>)(null)), ((System.Nullable<float>)(null)), ((System.Nullable<float>)(null)));
            shape1.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            // 
            // ctGraph
            // 
            resources.ApplyResources(ctGraph, "ctGraph");
            ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.BMP;
            ctGraph.Name = "ctGraph";
            ctGraph.Type = typeof(global::C1.Win.C1Chart.C1Chart);
            // 
            // detail
            // 
            detail.CanShrink = true;
            detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            shape2,
            shape1,
            ctGraph,
            labelAverageApneaIndex,
            textAverageMinuteVent,
            labelTitle,
            labelHighMinuteVent,
            textHighMinuteVent,
            labelLowMinuteVent,
            textLowMinuteVent});
            detail.Height = 1.8F;
            detail.KeepTogether = true;
            detail.Name = "detail";
            // 
            // MinuteVentReport
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0F;
            this.PageSettings.Margins.Left = 0F;
            this.PageSettings.Margins.Right = 0F;
            this.PageSettings.Margins.Top = 0F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: " +
                        "normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: i" +
                        "talic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.ApneaIndexReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(labelAverageApneaIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textAverageMinuteVent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(labelHighMinuteVent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textHighMinuteVent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(labelLowMinuteVent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textLowMinuteVent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}

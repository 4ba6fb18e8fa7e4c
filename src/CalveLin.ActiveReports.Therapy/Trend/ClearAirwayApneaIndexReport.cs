/*
 * Draws the clear airway apnea index as a line chart over the selected date range, with the
 * average index in a panel to its right. The public constructor takes a
 * ClearAirwayApneaIndexReportLogic, which supplies the series, the date range and the average. A
 * caller may set ShowXLabels before the report runs to make the section taller for date labels,
 * and ComponentHeight then gives the taller height. On ReportStart the hosted C1Chart is fetched
 * and filled with the logic's series, and its axes are then scaled around that data.
 */
namespace CalveLin.ActiveReports.Therapy.Trend
{
    internal class ClearAirwayApneaIndexReport
        : GrapeCity.ActiveReports.SectionReport, IComponentHeight, IGraphComponent
    {
        private ClearAirwayApneaIndexReportLogic reportLogic;
        private bool showXTickLabels;
        /// <summary>
        /// Stays null until ReportStart takes it from ctGraph, so PopulateChart and FormatChart can
        /// only run after that.
        /// </summary>
        private C1.Win.C1Chart.C1Chart chart;

        private ClearAirwayApneaIndexReport()
        {
            InitializeComponent();
            // Replaces the fixed background color set in InitializeComponent with the shared
            // palette blue.
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Blue;
        }

        public ClearAirwayApneaIndexReport(ClearAirwayApneaIndexReportLogic logic)
            : this()
        {
            // ReportStart reads the logic without a null check, so a non-null logic is required.
            this.reportLogic = logic;
        }

        #region IGraphComponent
        public bool ShowXLabels
        {
            get
            {
                return this.showXTickLabels;
            }
            set
            {
                this.showXTickLabels = value;
                // Heights grow only when the value is true, and setting false later does not
                // shrink them back. FormatChart also reads this flag, so it must be set before
                // ReportStart for date labels to appear.
                if (this.showXTickLabels)
                {
                    this.shape1.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape1.Height);
                    this.shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape2.Height);
                    // The background's corner radius shrinks to three quarters, so about 10
                    // becomes 7.5.
                    this.shape2.RoundingRadius *= 0.75f;
                    this.ctGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.ctGraph.Height);
                    this.detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.detail.Height);
                }
            }
        }
        #endregion
        #region IComponentHeight
        public float ComponentHeight
        {
            // Includes any growth applied by ShowXLabels, so read it after setting that.
            get { return this.detail.Height; }
        }
        #endregion

        #region event handlers

        private void ClearAirwayApneaIndexReport_ReportStart(object sender, System.EventArgs eventArgs)
        {
            this.chart = (C1.Win.C1Chart.C1Chart)this.ctGraph.Control;
            // PopulateChart runs first because FormatChart sizes the Y axis from Group0's MaxY,
            // which depends on the added series.
            this.PopulateChart();
            this.FormatChart();

            this.textAverageClearAirwayApneaIndex.Value = this.reportLogic.AverageClearAirwayApneaIndex;
        }

        #endregion

        private void FormatChart()
        {
            #region chart formatting
            this.chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.chart.BackColor = System.Drawing.Color.White;
            this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chart.Font = new System.Drawing.Font("Verdana", 7, System.Drawing.FontStyle.Regular);
            this.chart.UseAntiAliasedText = true;
            this.chart.UseAntiAliasedGraphics = false;

            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;

            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            this.chart.ChartArea.Inverted = false;

            this.chart.ChartGroups.Group0.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group0.Name = "ApneaIndexData";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;

            this.chart.ChartGroups.Group1.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group1.Name = "NotUsed";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = false;

            System.Int32 dayCount;
            System.Int32 maxValue;
            System.Int32 left;
            System.String tempLabel;

            // Counts days inclusively from the OLE Automation values, so a start and an end 29
            // days apart give 30.
            dayCount = (System.Int32)((this.reportLogic.SelectionEndDate.ToOADate() - this.reportLogic.SelectionStartDate.ToOADate()) + 1);

            // X Axis
            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.UnitMajor = 1;
            // Ranges over 15 days use a step of ceil(dayCount / 15), which keeps about 15 major
            // gridlines or fewer. For example, 31 days gives 31 / 15 = 2 with remainder 1, so the
            // step is 3, and 90 days gives exactly 6.
            if ((dayCount / this.chart.ChartArea.AxisX.UnitMajor) > 15)
            {
                this.chart.ChartArea.AxisX.UnitMajor = dayCount / 15;

                if ((dayCount % this.chart.ChartArea.AxisX.UnitMajor) > 0)
                {
                    this.chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }
            this.chart.ChartArea.AxisX.AutoMax = false;
            // Pads 18 hours on each side so the first and last daily points sit inside the plot,
            // not on its edges.
            this.chart.ChartArea.AxisX.Max = this.reportLogic.SelectionEndDate.AddHours(18).ToOADate();

            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.Min = this.reportLogic.SelectionStartDate.AddHours(-18).ToOADate();

            this.chart.ChartArea.AxisX.AutoMinor = false;
            this.chart.ChartArea.AxisX.UnitMinor = this.chart.ChartArea.AxisX.UnitMajor / 2;

            this.chart.ChartArea.AxisX.AutoOrigin = false;
            this.chart.ChartArea.AxisX.Origin = this.chart.ChartArea.AxisX.Min;

            this.chart.ChartArea.AxisX.Compass = C1.Win.C1Chart.CompassEnum.South;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.Dot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;

            this.chart.ChartArea.AxisX.Text = System.String.Empty;
            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.TickLabels = C1.Win.C1Chart.TickLabelsEnum.None;
            this.chart.ChartArea.AxisX.TickMajor = C1.Win.C1Chart.TickMarksEnum.Outside;
            this.chart.ChartArea.AxisX.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;
            this.chart.ChartArea.AxisX.Visible = true;
            // The rotated short-date labels use the extra height that ShowXLabels added.
            if (this.showXTickLabels)
            {
                this.chart.ChartArea.AxisX.TickLabels = C1.Win.C1Chart.TickLabelsEnum.NextToAxis;
                this.chart.ChartArea.AxisX.Alignment = System.Drawing.StringAlignment.Far;
                this.chart.ChartArea.AxisX.AnnoFormat = C1.Win.C1Chart.FormatEnum.DateShort;
                this.chart.ChartArea.AxisX.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.Values;
                this.chart.ChartArea.AxisX.AnnotationRotation = -60;
            }
            // X Axis

            // Y Axis of the 0th graph
            maxValue = (((int)this.chart.ChartGroups.Group0.ChartData.MaxY + 2) <= 10) ? 10 : ((int)this.chart.ChartGroups.Group0.ChartData.MaxY + 2);
            // maxValue is MaxY truncated to an integer plus 2, with a floor of 10. For example,
            // MaxY 23.7 gives 25.
            this.chart.ChartArea.AxisY.AutoMajor = false;
            this.chart.ChartArea.AxisY.UnitMajor = 2;
            // Above a maxValue of 10 the step becomes ceil(maxValue / 5), giving about five major
            // steps. For example, 25 gives 5, and 17 gives 17 / 5 = 3 with remainder 2, so 4; at
            // 10 the step stays 2.
            if ((maxValue / this.chart.ChartArea.AxisY.UnitMajor) > 5)
            {
                this.chart.ChartArea.AxisY.UnitMajor = maxValue / 5;

                if ((maxValue % this.chart.ChartArea.AxisY.UnitMajor) > 0)
                {
                    this.chart.ChartArea.AxisY.UnitMajor += 1;
                }
            }
            this.chart.ChartArea.AxisY.AutoMax = false;
            this.chart.ChartArea.AxisY.Max = maxValue;

            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;

            this.chart.ChartArea.AxisY.AutoMinor = false;
            this.chart.ChartArea.AxisY.UnitMinor = this.chart.ChartArea.AxisY.UnitMajor / 2;

            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.Origin = this.chart.ChartArea.AxisY.Min;

            this.chart.ChartArea.AxisY.Compass = C1.Win.C1Chart.CompassEnum.West;
            this.chart.ChartArea.AxisY.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.Dot;
            this.chart.ChartArea.AxisY.GridMajor.Visible = true;
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;

            this.chart.ChartArea.AxisY.Text = System.String.Empty;
            this.chart.ChartArea.AxisY.Thickness = 1;
            this.chart.ChartArea.AxisY.TickLabels = C1.Win.C1Chart.TickLabelsEnum.NextToAxis;
            this.chart.ChartArea.AxisY.TickMajor = C1.Win.C1Chart.TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.TickMinor = C1.Win.C1Chart.TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.Visible = true;

            this.chart.ChartArea.AxisY.Alignment = System.Drawing.StringAlignment.Far;
            this.chart.ChartArea.AxisY.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.ValueLabels;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            this.chart.ChartArea.AxisY.Font = new System.Drawing.Font("Courier New", 7, System.Drawing.FontStyle.Regular);
            // Adds one label per major step from 0 to Max, such as 0, 5, ... 25. Each number is
            // padded with three spaces and only the last four characters are kept, so it is
            // right-aligned in the fixed-width Courier New font: 5 becomes "   5" and 25 becomes "
            // 25".
            for (left = 0; left <= this.chart.ChartArea.AxisY.Max; left += (System.Int32)this.chart.ChartArea.AxisY.UnitMajor)
            {
                tempLabel = System.String.Format("   {0}", left);
                this.chart.ChartArea.AxisY.ValueLabels.Add(left, tempLabel.Substring(tempLabel.Length - 4));
            }
            // Y Axis

            // Legend
            this.chart.Legend.Compass = C1.Win.C1Chart.CompassEnum.North;
            this.chart.Legend.Style.HorizontalAlignment = C1.Win.C1Chart.AlignHorzEnum.Center;
            this.chart.Legend.Visible = false;
            // Legend
            #endregion
        }

        private void PopulateChart()
        {
            // Both groups are cleared so the chart holds only this report's series; Group1 stays
            // empty, and FormatChart hides it.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // -1 is the hole value, so points equal to -1 are left as gaps instead of being
            // plotted.
            this.chart.ChartGroups.Group0.ChartData.Hole = -1;
            this.chart.ChartGroups.Group1.ChartData.Hole = -1;

            if (this.reportLogic.ChartData != null)
            {
                foreach (C1.Win.C1Chart.ChartDataSeries series in this.reportLogic.ChartData.Values)
                {
                    // Restyles the logic's own series objects in place before adding them to
                    // Group0.
                    series.LineStyle.Color = System.Drawing.Color.DarkViolet;
                    series.LineStyle.Thickness = 1;
                    series.LegendEntry = false;

                    series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
                    this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                }
            }
        }

        protected override void Dispose(System.Boolean disposing)
        {
            if (disposing)
            {
                // Releases the hosted chart through the shared workaround before the designer
                // container is disposed; base disposal always runs last.
                CalveLin.ActiveReports.Common.Workarounds.ActiveReports3Workarounds.CleanupCustomControl(ctGraph);

                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code




        private GrapeCity.ActiveReports.SectionReportModel.Detail detail = null;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Its Type is set to C1Chart in InitializeComponent, and ReportStart casts its Control to
        /// reach that chart.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelAverageClearAirwayApneaIndex;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAverageClearAirwayApneaIndex;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;

        /// <summary>
        /// Builds one detail section: a rounded background across the full width, the chart on the
        /// left, and a white rounded panel on the right under the average label and value. Label
        /// texts come from resources, and ReportStart is wired to its handler here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClearAirwayApneaIndexReport));
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelAverageClearAirwayApneaIndex = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAverageClearAirwayApneaIndex = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageClearAirwayApneaIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageClearAirwayApneaIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // labelTitle
            // 
            this.labelTitle.Border.BottomColor = System.Drawing.Color.Black;
            this.labelTitle.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelTitle.Border.LeftColor = System.Drawing.Color.Black;
            this.labelTitle.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelTitle.Border.RightColor = System.Drawing.Color.Black;
            this.labelTitle.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelTitle.Border.TopColor = System.Drawing.Color.Black;
            this.labelTitle.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelTitle.Height = 0.17F;
            this.labelTitle.HyperLink = null;
            this.labelTitle.Left = 0.07F;
            this.labelTitle.Name = "labelTitle";
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Top = 0.02F;
            this.labelTitle.Width = 5.88F;
            // 
            // labelAverageClearAirwayApneaIndex
            // 
            this.labelAverageClearAirwayApneaIndex.Border.BottomColor = System.Drawing.Color.Black;
            this.labelAverageClearAirwayApneaIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageClearAirwayApneaIndex.Border.LeftColor = System.Drawing.Color.Black;
            this.labelAverageClearAirwayApneaIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageClearAirwayApneaIndex.Border.RightColor = System.Drawing.Color.Black;
            this.labelAverageClearAirwayApneaIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageClearAirwayApneaIndex.Border.TopColor = System.Drawing.Color.Black;
            this.labelAverageClearAirwayApneaIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageClearAirwayApneaIndex.Height = 0.31F;
            this.labelAverageClearAirwayApneaIndex.HyperLink = null;
            this.labelAverageClearAirwayApneaIndex.Left = 6.021F;
            this.labelAverageClearAirwayApneaIndex.Name = "labelAverageClearAirwayApneaIndex";
            resources.ApplyResources(this.labelAverageClearAirwayApneaIndex, "labelAverageClearAirwayApneaIndex");
            this.labelAverageClearAirwayApneaIndex.Top = 0.3F;
            this.labelAverageClearAirwayApneaIndex.Width = 1.4F;
            // 
            // textAverageClearAirwayApneaIndex
            // 
            this.textAverageClearAirwayApneaIndex.Border.BottomColor = System.Drawing.Color.Black;
            this.textAverageClearAirwayApneaIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageClearAirwayApneaIndex.Border.LeftColor = System.Drawing.Color.Black;
            this.textAverageClearAirwayApneaIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageClearAirwayApneaIndex.Border.RightColor = System.Drawing.Color.Black;
            this.textAverageClearAirwayApneaIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageClearAirwayApneaIndex.Border.TopColor = System.Drawing.Color.Black;
            this.textAverageClearAirwayApneaIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageClearAirwayApneaIndex.Height = 0.15F;
            this.textAverageClearAirwayApneaIndex.Left = 6.021F;
            this.textAverageClearAirwayApneaIndex.Name = "textAverageClearAirwayApneaIndex";
            resources.ApplyResources(this.textAverageClearAirwayApneaIndex, "textAverageClearAirwayApneaIndex");
            this.textAverageClearAirwayApneaIndex.Top = 0.63F;
            this.textAverageClearAirwayApneaIndex.Width = 1.4F;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.ctGraph,
            this.labelTitle,
            this.labelAverageClearAirwayApneaIndex,
            this.textAverageClearAirwayApneaIndex});
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(186)))), ((int)(((byte)(223)))));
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
            // ClearAirwayApneaIndexReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; " +
                        "font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic" +
                        "; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.ClearAirwayApneaIndexReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageClearAirwayApneaIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageClearAirwayApneaIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}

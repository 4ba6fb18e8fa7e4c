namespace CalveLin.ActiveReports.Therapy.Trend {
    using GrapeCity.ActiveReports.SectionReportModel;
    using CalveLin.ActiveReports.Common.Workarounds;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    /// <summary>
    /// Summary description for TrendReportVibratorySnoreIndex.
    /// </summary>
    internal class VibratorySnoreIndexReport : GrapeCity.ActiveReports.SectionReport, IComponentHeight, IGraphComponent {
        
        private VibratorySnoreIndexReportLogic reportLogic;
        private C1.Win.C1Chart.C1Chart chart;

		private Detail detail;
        private Container components;        
        private GrapeCity.ActiveReports.SectionReportModel.Label labelAverageVibratorySnoreIndex;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAverageVibratorySnoreIndex;
		private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
		private CustomControl ctGraph;
		private Shape shape1;
        private Shape shape2;
        
        private VibratorySnoreIndexReport() {
            this.InitializeComponent();

            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Blue;
        }

    	/// <summary>
    	/// Initializes a new instance of the <see cref="VibratorySnoreIndexReport"/> class.
    	/// </summary>
    	/// <param name="logic">The logic.</param>
        public VibratorySnoreIndexReport(VibratorySnoreIndexReportLogic logic) : this() {
            this.reportLogic = logic;
        }

        private bool showXTickLabels;

        public bool ShowXLabels {
            get {
                return showXTickLabels;
            }
            set {
                showXTickLabels = value;
                if (showXTickLabels) {
                    shape1.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(shape1.Height);
                    shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(shape2.Height);
                    shape2.RoundingRadius *= .75f; // don't want this get too big

                    ctGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(ctGraph.Height);
                    this.detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.detail.Height);
                }
            }
        }

        public float ComponentHeight { get { return this.detail.Height; } }

        private void VibratorySnoreIndexReport_ReportStart(object sender, EventArgs e) {
            chart = ctGraph.Control as C1.Win.C1Chart.C1Chart;
            PopulateChart();
            FormatChart();

            textAverageVibratorySnoreIndex.Value = this.reportLogic.AverageVibratorySnoreIndex;
        }
        
        private void FormatChart() {
            chart.AutoScaleMode = AutoScaleMode.None;
            chart.BackColor = Color.White;
            chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            chart.Font = new Font("Verdana", 7f, FontStyle.Regular);
            chart.UseAntiAliasedText = true;
            chart.UseAntiAliasedGraphics = false;
            chart.Footer.Visible = false;
            chart.Header.Visible = false;
            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            chart.ChartArea.Inverted = false;
            chart.ChartGroups.Group0.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group0.Name = "VibratorySnoreIndexData";
            chart.ChartGroups.Group0.ShowOutline = false;
            chart.ChartGroups.Group0.Stacked = false;
            chart.ChartGroups.Group0.Use3D = false;
            chart.ChartGroups.Group0.Visible = true;
            chart.ChartGroups.Group1.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group1.Name = "NotUsed";
            chart.ChartGroups.Group1.ShowOutline = false;
            chart.ChartGroups.Group1.Stacked = false;
            chart.ChartGroups.Group1.Use3D = false;
            chart.ChartGroups.Group1.Visible = false;


            // DateTime Range X Axis settings
            // set major grid interval to one day
            double xRangeMajorUnitDays = 1;
            // determine the unit range by subtracting the start date from the end date
            // and add one to make it inclusive.
            int days = (int)(reportLogic.SelectionEndDate.ToOADate() - reportLogic.SelectionStartDate.ToOADate() + 1);

            // make sure the interval is set to 1 day for now
            chart.ChartArea.AxisX.AutoMajor = false;
            chart.ChartArea.AxisX.UnitMajor = xRangeMajorUnitDays;

            // calculate the correct interval and if needed, increase the interval
            // based upon maximum of 15 labels can show up on the axis
            if (((float)days / chart.ChartArea.AxisX.UnitMajor) > 15) {
                chart.ChartArea.AxisX.UnitMajor = days / 15;
                if ((days % chart.ChartArea.AxisX.UnitMajor) > 0) {
                    chart.ChartArea.AxisX.UnitMajor += 1; //increment by one day
                }
            }

            // set Max/Min based upon logic UI start and end dates. Adding/subtracting
            // 18 hours (.75 days) keeps the bars from starting directly against the Y axis.
            // For example, the 17th bar would start directly against the Y axis if this
            // was not done.
            chart.ChartArea.AxisX.AutoMax = false;
            chart.ChartArea.AxisX.Max = reportLogic.SelectionEndDate.AddHours(18).ToOADate();

            chart.ChartArea.AxisX.AutoMin = false;
            chart.ChartArea.AxisX.Min = reportLogic.SelectionStartDate.AddHours(-18).ToOADate();

            chart.ChartArea.AxisX.AutoMinor = false;
            chart.ChartArea.AxisX.UnitMinor = chart.ChartArea.AxisX.UnitMajor / 2;

            //
            // X-Axis - Using custom origin.
            //
            chart.ChartArea.AxisX.AutoOrigin = false;
            chart.ChartArea.AxisX.Origin = chart.ChartArea.AxisX.Min;
            chart.ChartArea.AxisX.Compass = C1.Win.C1Chart.CompassEnum.South;
            chart.ChartArea.AxisX.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.Dot;
            chart.ChartArea.AxisX.GridMajor.Visible = true;
            chart.ChartArea.AxisX.GridMinor.Visible = false;
            chart.ChartArea.AxisX.Text = string.Empty;
            chart.ChartArea.AxisX.Thickness = 1;
            chart.ChartArea.AxisX.TickLabels = C1.Win.C1Chart.TickLabelsEnum.None;
            chart.ChartArea.AxisX.TickMajor = C1.Win.C1Chart.TickMarksEnum.Outside;
            chart.ChartArea.AxisX.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;
            chart.ChartArea.AxisX.Visible = true;

            // if enabled, set to diagonal label style, used when multiple pages.
            if (showXTickLabels) {
                chart.ChartArea.AxisX.TickLabels = C1.Win.C1Chart.TickLabelsEnum.NextToAxis;            
                chart.ChartArea.AxisX.Alignment = StringAlignment.Far;
                chart.ChartArea.AxisX.AnnoFormat = C1.Win.C1Chart.FormatEnum.DateShort;
                chart.ChartArea.AxisX.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.Values;
                chart.ChartArea.AxisX.AnnotationRotation = -60;
            }
            
            // start calculating intervals on the Y Axis.
            // make sure max is 5 so there is at least 5 rows in the graph
            int yMax = ((int)chart.ChartGroups.Group0.ChartData.MaxY + 2 < 5) ? 5 : (int)chart.ChartGroups.Group0.ChartData.MaxY + 2;

            // set major interval to 2
            chart.ChartArea.AxisY.AutoMajor = false;
            chart.ChartArea.AxisY.UnitMajor = 2;

            // calculate the correct interval and if needed, increase the interval
            // based upon maximum of 5 labels  can show up on the axis
            if (((float)yMax / chart.ChartArea.AxisY.UnitMajor) > 5) {
                chart.ChartArea.AxisY.UnitMajor = yMax / 5;
                if ((yMax % chart.ChartArea.AxisY.UnitMajor) > 0) {
                    chart.ChartArea.AxisY.UnitMajor += 1; //increment by whatever is needed so we don't have short line
                }
            }

            chart.ChartArea.AxisY.AutoMax = false;
            chart.ChartArea.AxisY.Max = yMax;

            chart.ChartArea.AxisY.AutoMin = false;
            chart.ChartArea.AxisY.Min = 0;

            chart.ChartArea.AxisY.AutoMinor = false;
            chart.ChartArea.AxisY.UnitMinor = chart.ChartArea.AxisY.UnitMajor / 2;

            chart.ChartArea.AxisY.AutoOrigin = false;
            chart.ChartArea.AxisY.Origin = chart.ChartArea.AxisY.Min;
            chart.ChartArea.AxisY.Compass = C1.Win.C1Chart.CompassEnum.West;
            chart.ChartArea.AxisY.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.Dot;
            chart.ChartArea.AxisY.GridMajor.Visible = true;
            chart.ChartArea.AxisY.GridMinor.Visible = false;
            chart.ChartArea.AxisY.Text = string.Empty;
            chart.ChartArea.AxisY.Thickness = 1;
            chart.ChartArea.AxisY.TickLabels = C1.Win.C1Chart.TickLabelsEnum.NextToAxis;
            chart.ChartArea.AxisY.TickMajor = C1.Win.C1Chart.TickMarksEnum.Outside;
            chart.ChartArea.AxisY.TickMinor = C1.Win.C1Chart.TickMarksEnum.Outside;
            chart.ChartArea.AxisY.Visible = true;
            chart.ChartArea.AxisY.Alignment = StringAlignment.Far;
            chart.ChartArea.AxisY.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.ValueLabels;
            chart.ChartArea.AxisY.AnnotationRotation = 0;
            chart.ChartArea.AxisY.Font = new Font("Courier New", 7f, FontStyle.Regular);

            // the axis was specified as integers, so we can fill in the value labels with a loop on the interval
            for (int majorValue = 0; majorValue <= chart.ChartArea.AxisY.Max; majorValue += (int)chart.ChartArea.AxisY.UnitMajor)
            {
                string axisValueLabel = string.Format("   {0}", majorValue);
                chart.ChartArea.AxisY.ValueLabels.Add(majorValue, axisValueLabel.Substring(axisValueLabel.Length - 4));
            }
            
            chart.Legend.Compass = C1.Win.C1Chart.CompassEnum.North;
            chart.Legend.Style.HorizontalAlignment = C1.Win.C1Chart.AlignHorzEnum.Far;
            chart.Legend.Visible = false;
        }

        private void PopulateChart() {
            // clear out anything else
            chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
            chart.ChartGroups.Group0.ChartData.Hole = -1;
            chart.ChartGroups.Group1.ChartData.Hole = -1;
            
            // add the chart data series
            if (reportLogic.ChartData != null) {
                foreach (C1.Win.C1Chart.ChartDataSeries chartDataSeries in reportLogic.ChartData.Values) {
                    chartDataSeries.LineStyle.Color = Color.Orange;
                    chartDataSeries.LineStyle.Thickness = 1;
                    chartDataSeries.LegendEntry = false;
                    chartDataSeries.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
                    chart.ChartGroups.Group0.ChartData.SeriesList.Add(chartDataSeries);
                }
            }                    
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);

                if(components != null) {
                    components.Dispose();
                }
            }
            
            base.Dispose(disposing);
        }
        
        #region ActiveReport Designer generated code
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VibratorySnoreIndexReport));
			this.labelAverageVibratorySnoreIndex = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.textAverageVibratorySnoreIndex = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
			this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
			this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
			this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
			((System.ComponentModel.ISupportInitialize)(this.labelAverageVibratorySnoreIndex)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textAverageVibratorySnoreIndex)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// labelAverageVibratorySnoreIndex
			// 
			this.labelAverageVibratorySnoreIndex.Border.BottomColor = System.Drawing.Color.Black;
			this.labelAverageVibratorySnoreIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.labelAverageVibratorySnoreIndex.Border.LeftColor = System.Drawing.Color.Black;
			this.labelAverageVibratorySnoreIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.labelAverageVibratorySnoreIndex.Border.RightColor = System.Drawing.Color.Black;
			this.labelAverageVibratorySnoreIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.labelAverageVibratorySnoreIndex.Border.TopColor = System.Drawing.Color.Black;
			this.labelAverageVibratorySnoreIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.labelAverageVibratorySnoreIndex.Height = 0.31F;
			this.labelAverageVibratorySnoreIndex.HyperLink = null;
			this.labelAverageVibratorySnoreIndex.Left = 6.021F;
			this.labelAverageVibratorySnoreIndex.Name = "labelAverageVibratorySnoreIndex";
			resources.ApplyResources(this.labelAverageVibratorySnoreIndex, "labelAverageVibratorySnoreIndex");
			this.labelAverageVibratorySnoreIndex.Top = 0.3F;
			this.labelAverageVibratorySnoreIndex.Width = 1.4F;
			// 
			// textAverageVibratorySnoreIndex
			// 
			this.textAverageVibratorySnoreIndex.Border.BottomColor = System.Drawing.Color.Black;
			this.textAverageVibratorySnoreIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.textAverageVibratorySnoreIndex.Border.LeftColor = System.Drawing.Color.Black;
			this.textAverageVibratorySnoreIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.textAverageVibratorySnoreIndex.Border.RightColor = System.Drawing.Color.Black;
			this.textAverageVibratorySnoreIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.textAverageVibratorySnoreIndex.Border.TopColor = System.Drawing.Color.Black;
			this.textAverageVibratorySnoreIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.textAverageVibratorySnoreIndex.Height = 0.15F;
			this.textAverageVibratorySnoreIndex.Left = 6.021F;
			this.textAverageVibratorySnoreIndex.Name = "textAverageVibratorySnoreIndex";
			resources.ApplyResources(this.textAverageVibratorySnoreIndex, "textAverageVibratorySnoreIndex");
			this.textAverageVibratorySnoreIndex.Text = null;
			this.textAverageVibratorySnoreIndex.Top = 0.63F;
			this.textAverageVibratorySnoreIndex.Width = 1.4F;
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
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.ctGraph,
            this.labelAverageVibratorySnoreIndex,
            this.textAverageVibratorySnoreIndex,
            this.labelTitle});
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
			// VibratorySnoreIndexReport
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
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; f" +
					"ont-size: 10pt; color: Black; ", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
					"ic; ", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
			this.ReportStart += new System.EventHandler(this.VibratorySnoreIndexReport_ReportStart);
			((System.ComponentModel.ISupportInitialize)(this.labelAverageVibratorySnoreIndex)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textAverageVibratorySnoreIndex)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
        #endregion

    }
}

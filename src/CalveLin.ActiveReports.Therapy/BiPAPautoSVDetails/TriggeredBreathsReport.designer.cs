namespace CalveLin.ActiveReports.Therapy.BiPAPautoSVDetails
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using GrapeCity.ActiveReports;
    using GrapeCity.ActiveReports.Document;
    using GrapeCity.ActiveReports.SectionReportModel;
    using System.Windows.Forms;
    using Common.Workarounds;
	
	using CalveLin.ActiveReports.Common.Workarounds;
	
	/// <summary>
	/// Displays patterns and frequency of patient-initiated breaths for BiPAP auto and average a 24 hour period
	/// </summary>
	/// <remarks>
    /// The Data displayed in this report is retrieved from ShortTherapyData-BiPAP object.
	/// </remarks>
    internal class TriggeredBreathsReport : GrapeCity.ActiveReports.SectionReport, IComponentHeight
    {
        /// <summary>
        /// This is report logic class object
        /// </summary>
        private TriggeredBreathsReportLogic reportLogic;

        /// <summary>
        /// C1 Chart
        /// </summary>
        private C1.Win.C1Chart.C1Chart chart;

        /// <summary>
        /// Report detail section
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;

        /// <summary>
        /// container type varaiable to hold the collection of designer generated reports
        /// </summary>
        private System.ComponentModel.Container components;

        private GrapeCity.ActiveReports.SectionReportModel.Label lblTriggeredBreath;
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblPatientTriggeredBreaths;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtPatientTriggeredBreaths;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;

        /// <summary>
        /// Initializes a new instance of the TriggeredBreathsReport class.
        /// </summary>
        private TriggeredBreathsReport()
        {
            this.InitializeComponent();
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Aqua;
        }
        
        /// <summary>
        /// Initializes a new instance of the TriggeredBreathsReport class.
        /// </summary>
        /// <param name="logic">Report logic class object.</param>
        public TriggeredBreathsReport(TriggeredBreathsReportLogic logic)
            : this()
        {
            this.reportLogic = logic;
        }

        #region IComponentHeight Members

        /// <summary>
        /// Gets the component height.
        /// </summary>
        public float ComponentHeight
        {
            get
            {
                return this.detail.Height;
            }
        }
        
        #endregion

        /// <summary>
        /// Event occurs when report is started.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void TriggeredBreathsReport_ReportStart(object sender, System.EventArgs e)
        {

            this.chart = (C1.Win.C1Chart.C1Chart)this.ctGraph.Control;

            this.txtPatientTriggeredBreaths.Value = this.reportLogic.AvgTriggeredBreath;
            this.PopulateChart();
            this.FormatChart();

        }

        
        /// <summary>
        /// Format chart properties for Chart Graph control.
        /// </summary>
        private void FormatChart()
        {
            #region Chart Properties
            
            // Chart Properties
            this.chart.AutoScaleMode = AutoScaleMode.None;
            this.chart.BackColor = Color.White;
            this.chart.BorderStyle = BorderStyle.None;
			this.chart.Footer.Visible = false;
			this.chart.Header.Visible = false;
            this.chart.Font = new Font("Verdana", 7, FontStyle.Regular);
			
        
            // default margins
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            
            // Chart Groups
            this.chart.ChartGroups.Group0.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group0.Name = "PressureData";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;
            
            this.chart.ChartGroups.Group1.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group1.Name = "NotUsed";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = true;

            this.chart.ChartArea.AxisX.AnnoFormat = C1.Win.C1Chart.FormatEnum.NumericGeneral;

            // Set the X axis line  
            this.chart.ChartArea.AxisX.Min = 0;
            this.chart.ChartArea.AxisX.AnnotationRotation = 0;
            this.chart.ChartArea.AxisX.Max = this.reportLogic.TotalDuration.TotalHours > 8 ? Math.Ceiling(this.reportLogic.TotalDuration.TotalHours) : 8;
            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.UnitMajor = 1;

            int  hours = (int)this.reportLogic.TotalDuration.TotalHours;
            if (hours/this.chart.ChartArea.AxisX.UnitMajor > 24)
            {
                this.chart.ChartArea.AxisX.UnitMajor = (hours/24);
                if(hours% this.chart.ChartArea.AxisX.UnitMajor > 0)
                {
                    this.chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }
            this.chart.ChartArea.AxisX.AutoMax = false;
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.AutoMinor = false;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            this.chart.ChartArea.AxisX.Compass = C1.Win.C1Chart.CompassEnum.South;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.Dot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.Visible = true;
            
            // Set the Y axis line
            int MaxY = (int)this.chart.ChartGroups.Group0.ChartData.MaxY > 100 ? (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 5 : 100;
            //The Y axis will contain a maximimum of 6 labels. Turn off auto-major and set the major unit accordingly
            this.chart.ChartArea.AxisY.AutoMajor = false;
            this.chart.ChartArea.AxisY.UnitMajor = 25;
            if (MaxY / this.chart.ChartArea.AxisY.UnitMajor > 5)
            {
                this.chart.ChartArea.AxisY.UnitMajor = MaxY / 5;
                if(MaxY % this.chart.ChartArea.AxisY.UnitMajor>0)
                {
                    this.chart.ChartArea.AxisY.UnitMajor += 1;
                }
            }
            this.chart.ChartArea.AxisY.AnnoFormat = C1.Win.C1Chart.FormatEnum.NumericGeneral;
            this.chart.ChartArea.AxisY.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.Values; // This is to specify the Nunber format for the Y axis
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.UnitMinor = (this.chart.ChartArea.AxisY.UnitMajor)/ 2;
            this.chart.ChartArea.AxisY.AutoMax = false;
            this.chart.ChartArea.AxisY.Max = MaxY;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;
            this.chart.ChartArea.AxisY.AutoMinor = false;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.Compass = C1.Win.C1Chart.CompassEnum.West;
            this.chart.ChartArea.AxisY.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.Dot;
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY.Text = "";
            this.chart.ChartArea.AxisY.Thickness = 1;
            this.chart.ChartArea.AxisY.TickLabels = C1.Win.C1Chart.TickLabelsEnum.NextToAxis;
            this.chart.ChartArea.AxisY.TickMajor = C1.Win.C1Chart.TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.TickMinor = C1.Win.C1Chart.TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.Visible = true;

            if (this.reportLogic.HasBiPapAutoSVAdvancedData)
            {
                // Set padded value labels from 0 up to the axis maximum.
                this.chart.ChartArea.AxisY.Alignment = StringAlignment.Far;
                this.chart.ChartArea.AxisY.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.ValueLabels;
                this.chart.ChartArea.AxisY.AnnotationRotation = 0;
                for (int i = 0; i <= this.chart.ChartArea.AxisY.Max; i = i + (int)this.chart.ChartArea.AxisY.UnitMajor)
                {
                    string space20 = string.Format("   {0}", i);
                    this.chart.ChartArea.AxisY.ValueLabels.Add(i, space20.Substring(space20.Length - 4));
                }
            }

            // Axis Y2
            this.chart.ChartArea.AxisY2.Visible = false;
            this.chart.ChartArea.AxisY2.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;
            this.chart.ChartArea.AxisY2.TickMajor = C1.Win.C1Chart.TickMarksEnum.None;
            this.chart.ChartArea.AxisY2.Max = 25;
            this.chart.ChartArea.AxisY2.Min = 0;
            this.chart.ChartArea.AxisY2.AutoMajor = false;
            this.chart.ChartArea.AxisY2.AutoMin = false;
            this.chart.ChartArea.AxisY2.AutoMax = false;
            this.chart.ChartArea.AxisY2.AutoMinor = false;
            this.chart.ChartArea.AxisY2.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.ValueLabels;
            
            this.chart.Legend.Compass = C1.Win.C1Chart.CompassEnum.West; // To place the legends at the left corner of the chart control
            this.chart.Legend.Orientation = C1.Win.C1Chart.LegendOrientationEnum.Horizontal;
            this.chart.Legend.Location = new Point(35, -8);
            this.chart.Legend.Visible = true;
            
            #endregion
         
        }
        /// <summary>
        /// Populate chart data for graph
        /// </summary>
        private void PopulateChart()
        {
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
            if (this.reportLogic.ChartData != null)
            {
                foreach (TriggeredBreath breathType in this.reportLogic.ChartData.Keys)
                {

                    C1.Win.C1Chart.ChartDataSeries series = this.reportLogic.ChartData[breathType];

                    switch (breathType)
                    {
                        case TriggeredBreath.TBreath:

                            if (series.Length == 1) // to show only one point
                            {
                                series.SymbolStyle.Color = Color.Maroon;
                                series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Cross;
                                series.LineStyle.Color = Color.Gold;
                            }
                            else
                            {
                                series.LineStyle.Color = Color.Maroon;
                                series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
                                series.LineStyle.Thickness = 1;
                            }
    
                            series.Label = "TriggerdBreath";
                            break;
                        default:
                            series.LineStyle.Color = Color.Gray;
                            series.Label = "UnKnown";
                            break;
                    }
                    series.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
                    series.LegendEntry = false;
                    series.Display = C1.Win.C1Chart.SeriesDisplayEnum.Show;

                    this.chart.ChartGroups.Group0.ChartData.SetHole(-1f);
                  
                    this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                }
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if the managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        #region ActiveReports Designer generated code
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TriggeredBreathsReport));
			this.lblTriggeredBreath = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.lblPatientTriggeredBreaths = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.txtPatientTriggeredBreaths = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
			this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
			this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
			this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
			((System.ComponentModel.ISupportInitialize)(this.lblTriggeredBreath)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPatientTriggeredBreaths)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPatientTriggeredBreaths)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// lblTriggeredBreath
			// 
			this.lblTriggeredBreath.Border.BottomColor = System.Drawing.Color.Black;
			this.lblTriggeredBreath.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.lblTriggeredBreath.Border.LeftColor = System.Drawing.Color.Black;
			this.lblTriggeredBreath.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.lblTriggeredBreath.Border.RightColor = System.Drawing.Color.Black;
			this.lblTriggeredBreath.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.lblTriggeredBreath.Border.TopColor = System.Drawing.Color.Black;
			this.lblTriggeredBreath.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.lblTriggeredBreath.Height = 0.17F;
			this.lblTriggeredBreath.HyperLink = null;
			this.lblTriggeredBreath.Left = 0.07F;
			this.lblTriggeredBreath.Name = "lblTriggeredBreath";
			resources.ApplyResources(this.lblTriggeredBreath, "lblTriggeredBreath");
			this.lblTriggeredBreath.Top = 0.02F;
			this.lblTriggeredBreath.Width = 5.88F;
			// 
			// lblPatientTriggeredBreaths
			// 
			this.lblPatientTriggeredBreaths.Border.BottomColor = System.Drawing.Color.Black;
			this.lblPatientTriggeredBreaths.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.lblPatientTriggeredBreaths.Border.LeftColor = System.Drawing.Color.Black;
			this.lblPatientTriggeredBreaths.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.lblPatientTriggeredBreaths.Border.RightColor = System.Drawing.Color.Black;
			this.lblPatientTriggeredBreaths.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.lblPatientTriggeredBreaths.Border.TopColor = System.Drawing.Color.Black;
			this.lblPatientTriggeredBreaths.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.lblPatientTriggeredBreaths.Height = 0.47F;
			this.lblPatientTriggeredBreaths.HyperLink = null;
			this.lblPatientTriggeredBreaths.Left = 6.021F;
			this.lblPatientTriggeredBreaths.Name = "lblPatientTriggeredBreaths";
			resources.ApplyResources(this.lblPatientTriggeredBreaths, "lblPatientTriggeredBreaths");
			this.lblPatientTriggeredBreaths.Top = 0.3F;
			this.lblPatientTriggeredBreaths.Width = 1.4F;
			// 
			// txtPatientTriggeredBreaths
			// 
			this.txtPatientTriggeredBreaths.Border.BottomColor = System.Drawing.Color.Black;
			this.txtPatientTriggeredBreaths.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.txtPatientTriggeredBreaths.Border.LeftColor = System.Drawing.Color.Black;
			this.txtPatientTriggeredBreaths.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.txtPatientTriggeredBreaths.Border.RightColor = System.Drawing.Color.Black;
			this.txtPatientTriggeredBreaths.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.txtPatientTriggeredBreaths.Border.TopColor = System.Drawing.Color.Black;
			this.txtPatientTriggeredBreaths.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
			this.txtPatientTriggeredBreaths.Height = 0.15F;
			this.txtPatientTriggeredBreaths.Left = 6.021F;
			this.txtPatientTriggeredBreaths.Name = "txtPatientTriggeredBreaths";
			resources.ApplyResources(this.txtPatientTriggeredBreaths, "txtPatientTriggeredBreaths");
			this.txtPatientTriggeredBreaths.Text = null;
			this.txtPatientTriggeredBreaths.Top = 0.79F;
			this.txtPatientTriggeredBreaths.Width = 1.4F;
			// 
			// detail
			// 
			this.detail.CanShrink = true;
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.lblTriggeredBreath,
            this.ctGraph,
            this.lblPatientTriggeredBreaths,
            this.txtPatientTriggeredBreaths});
			this.detail.Height = 1.8F;
			this.detail.KeepTogether = true;
			this.detail.Name = "detail";
			// 
			// shape2
			// 
			this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(187)))), ((int)(((byte)(183)))));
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
			// TriggeredBreathsReport
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 7.5F;
			this.Sections.Add(this.detail);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fon" +
            "t-size: 10pt; color: Black; ", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: itali" +
            "c; ", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
			this.ReportStart += new System.EventHandler(this.TriggeredBreathsReport_ReportStart);
			((System.ComponentModel.ISupportInitialize)(this.lblTriggeredBreath)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPatientTriggeredBreaths)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPatientTriggeredBreaths)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}

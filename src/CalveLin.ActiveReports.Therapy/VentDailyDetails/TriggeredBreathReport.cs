/*
 * Builds a report section that shows a triggered-breath chart beside an average percentage, with
 * the data supplied by a TriggeredBreathReportLogic passed to the public constructor. At
 * ReportStart the C1Chart hosted in ctGraph is fetched and the average is formatted. PopulateChart
 * then loads and styles the logic's series, and FormatChart sets the axes. The order matters,
 * because FormatChart sizes the Y axis from the data that PopulateChart added. Disposal drops the
 * logic reference, disposes the chart and runs a cleanup workaround on the custom control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.ActiveReports.Common.Workarounds;


namespace CalveLin.ActiveReports.Therapy.VentDailyDetails
{
    /// <summary>
    /// Active Report for a TriggeredBreathReport
    /// </summary>
    internal class TriggeredBreathReport : SectionReport, IComponentHeight
    {
        /// <summary>
        /// Holds the data source for the text box, the X-axis span and the chart series. It is set
        /// only by the public constructor and cleared when the report is disposed.
        /// </summary>
        private TriggeredBreathReportLogic reportLogic;
        /// <summary>
        /// Holds the chart inside ctGraph. It stays null until ReportStart assigns it, and the
        /// Disposed handler disposes it and sets it back to null.
        /// </summary>
        private C1.Win.C1Chart.C1Chart chart;

        #region Constructor

        // not supposed to be used - just to calm down the active reports designer
        private TriggeredBreathReport()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so this palette colour replaces the fixed RGB
            // background the designer gives shape2.
            shape2.BackColor = TemplatedTherapyDataReport.Palette.Aqua;
            this.Disposed += ActiveReport3_Disposed;
        }

        /// <summary>
        /// Chaining to the private constructor builds all controls and hooks Disposed before the
        /// logic is stored.
        /// </summary>
        public TriggeredBreathReport(TriggeredBreathReportLogic logic): this()
        {
            this.reportLogic = logic;
                      
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the detail section's designed height, which the designer sets to 1.8.
        /// </summary>
        public float ComponentHeight
        {
            get
            {
                return this.detail.Height;
            }
        }
        #endregion

        #region EventHandlers
        private void TriggeredBreathReport_ReportStart(object sender, EventArgs e)
        {
            // ctGraph.Type is set to C1Chart in InitializeComponent, so its hosted control can be
            // cast to that type here.
            chart = ((C1.Win.C1Chart.C1Chart)(ctGraph.Control));
            // Shows the average with one decimal place, using the logic's own percent formatting.
            txtAvgPatientTriggeredBreath.Value = reportLogic.FormatPercent(reportLogic.AvgTriggeredBreath, 1);
            
            // PopulateChart must come first: FormatChart reads Group0's MaxY, which depends on the
            // series added here.
            this.PopulateChart();
            this.FormatChart();

            
        }

        /// <summary>
        /// Releases the logic reference and disposes the chart. The null checks let this run safely
        /// if ReportStart never assigned the chart.
        /// </summary>
        private void ActiveReport3_Disposed(object sender, EventArgs e)
        {
            if (this.reportLogic != null)
            {
                this.reportLogic = null;
            }
            if (this.chart != null)
            {
                this.chart.Dispose();
                this.chart = null;
            }
        }

        #endregion

        private void FormatChart()
        {
          
            chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            chart.BackColor = System.Drawing.Color.White;
            chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            chart.Font = new System.Drawing.Font("Verdana", 7.0F, System.Drawing.FontStyle.Regular);
            

            chart.Footer.Visible = false;
            chart.Header.Visible = false;
            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            chart.ChartGroups.Group0.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group0.Name = "PressureData";
            chart.ChartGroups.Group0.ShowOutline = false;
            chart.ChartGroups.Group0.Stacked = false;
            chart.ChartGroups.Group0.Use3D = false;
            chart.ChartGroups.Group0.Visible = true;


            chart.ChartGroups.Group1.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group1.Name = "NotUsed";
            chart.ChartGroups.Group1.ShowOutline = false;
            chart.ChartGroups.Group1.Stacked = false;
            chart.ChartGroups.Group1.Use3D = false;
            chart.ChartGroups.Group1.Visible = true;



            chart.ChartArea.AxisX.AnnoFormat = C1.Win.C1Chart.FormatEnum.Numeric;
            chart.ChartArea.AxisX.Min = 0;
            chart.ChartArea.AxisX.AnnotationRotation = 0;
            
            // The X axis is in hours and spans at least 8. For example, a total of 10.456 hours
            // gives a maximum of 10.46, while 5 hours still gives 8.
            chart.ChartArea.AxisX.Max = (reportLogic.TotalDuration.TotalHours > 8? Math.Round(reportLogic.TotalDuration.TotalHours,2) : 8);
            chart.ChartArea.AxisX.AutoMax = false;
            chart.ChartArea.AxisX.AutoMin = false;
            chart.ChartArea.AxisX.AutoMinor = false;
            chart.ChartArea.AxisX.AutoOrigin = false;
            chart.ChartArea.AxisX.Compass = C1.Win.C1Chart.CompassEnum.North;
            chart.ChartArea.AxisX.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.Dot;
            chart.ChartArea.AxisX.GridMajor.Visible = true;
            chart.ChartArea.AxisX.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;
            chart.ChartArea.AxisX.UnitMajor = 1;
            chart.ChartArea.AxisX.GridMinor.Visible = false;
            chart.ChartArea.AxisX.Thickness = 1;
            chart.ChartArea.AxisX.Visible = true;

            // The Y maximum is 100 unless the data goes higher; then it is the truncated maximum
            // plus 5. For example, a MaxY of 137.8 gives 142.
            int MaxYValue = (int)chart.ChartGroups.Group0.ChartData.MaxY <= 100 ? 100 : (int)chart.ChartGroups.Group0.ChartData.MaxY + 5;
            chart.ChartArea.AxisY.AutoMajor = false;

            chart.ChartArea.AxisY.UnitMajor = 10;

            // Widens the major step so the axis has about five major divisions. Because MaxYValue
            // is at least 100, the starting ratio is at least 10, so this branch runs. For 100,
            // the step is 100/5 = 20 with no remainder. For 142, integer division gives 28, and
            // the remainder of 2 bumps it to 29.
            if (MaxYValue / chart.ChartArea.AxisY.UnitMajor > 5)
            {
                chart.ChartArea.AxisY.UnitMajor = MaxYValue / 5;
                if (MaxYValue % chart.ChartArea.AxisY.UnitMajor > 0)
                {
                   chart.ChartArea.AxisY.UnitMajor = chart.ChartArea.AxisY.UnitMajor + 1;
                }
            }

            chart.ChartArea.AxisY.AnnoFormat = C1.Win.C1Chart.FormatEnum.Numeric;
            chart.ChartArea.AxisY.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.Values;
            chart.ChartArea.AxisY.AnnotationRotation = 0;
            chart.ChartArea.AxisY.AutoOrigin = false;
            // The minor tick step is half the major step, so a major step of 20 gives minor ticks
            // every 10.
            chart.ChartArea.AxisY.UnitMinor = chart.ChartArea.AxisY.UnitMajor/2;
            chart.ChartArea.AxisY.AutoMax = false;
            chart.ChartArea.AxisY.Max = MaxYValue;
            chart.ChartArea.AxisY.AutoMin = false;
            chart.ChartArea.AxisY.Min = 0;
            chart.ChartArea.AxisY.AutoMinor = false;
            chart.ChartArea.AxisY.AutoOrigin = false;
            chart.ChartArea.AxisY.Compass = C1.Win.C1Chart.CompassEnum.West;
            chart.ChartArea.AxisY.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.Dot;
            chart.ChartArea.AxisY.GridMinor.Visible = false;
            chart.ChartArea.AxisY.Text = "";
            chart.ChartArea.AxisY.Thickness = 1;
            chart.ChartArea.AxisY.TickLabels = C1.Win.C1Chart.TickLabelsEnum.LabelsLeftBottom;
            chart.ChartArea.AxisY.TickMajor = C1.Win.C1Chart.TickMarksEnum.Outside;
            chart.ChartArea.AxisY.TickMinor = C1.Win.C1Chart.TickMarksEnum.Outside;
            chart.ChartArea.AxisY.Visible = true;

           
          
            // The secondary Y axis is hidden, but its range and manual scaling are still fixed at
            // 0 to 25.
            chart.ChartArea.AxisY2.Visible = false;
            chart.ChartArea.AxisY2.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;
            chart.ChartArea.AxisY2.TickMajor = C1.Win.C1Chart.TickMarksEnum.None;
            chart.ChartArea.AxisY2.Max = 25;
            chart.ChartArea.AxisY2.Min = 0;

            chart.ChartArea.AxisY2.AutoMajor = false;
            chart.ChartArea.AxisY2.AutoMin = false;
            chart.ChartArea.AxisY2.AutoMax = false;
            chart.ChartArea.AxisY2.AutoMinor = false;
            chart.ChartArea.AxisY2.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.ValueLabels;

            chart.Legend.Compass = C1.Win.C1Chart.CompassEnum.West;
            chart.Legend.Orientation = C1.Win.C1Chart.LegendOrientationEnum.Vertical;
            chart.Legend.Location = new System.Drawing.Point(35, -8);
            chart.Legend.Visible = true;
            
        }

        /// <summary>
        /// Clears both chart groups, then goes through every key in the logic's ChartData and
        /// styles each of its series before adding it to Group0. Group1 is left empty. When
        /// ChartData is null, the chart ends up with no series.
        /// </summary>
        private void PopulateChart()
        {
           
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
            if (reportLogic.ChartData != null)
            {
                foreach (TriggeredBreath triggeredBreath in reportLogic.ChartData.Keys)
                {

                    IList<C1.Win.C1Chart.ChartDataSeries> lstSeries = reportLogic.ChartData[triggeredBreath];

                    for (int i = 0; i < lstSeries.Count; i++)
                    {
                        switch (triggeredBreath)
                        {
                            case TriggeredBreath.TBreath:
                                // A one-point series is drawn as a maroon four-point star. A
                                // longer series is drawn as a thin maroon line with no symbols.
                                if (lstSeries[i].Length == 1)
                                {
                                    lstSeries[i].SymbolStyle.Color = System.Drawing.Color.Maroon;
                                    lstSeries[i].SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Star4;
                                    lstSeries[i].LineStyle.Color = System.Drawing.Color.Gold;
                                    
                                }
                                else
                                {
                                    lstSeries[i].LineStyle.Color = System.Drawing.Color.Maroon;
                                    lstSeries[i].LineStyle.Thickness = 1;
                                    lstSeries[i].SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
                                }

                                lstSeries[i].Label = "TriggerdBreath";
                               
                                break;

                            // A series under any other key is drawn in gray with a fallback label.
                            default:
                                lstSeries[i].LineStyle.Color = System.Drawing.Color.Gray;
                                lstSeries[i].Label = "UnKnown";                                
                                break;
                        }

                        lstSeries[i].LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
                        
                        // Series are kept out of the legend even though the legend itself is set
                        // visible in FormatChart.
                        lstSeries[i].LegendEntry = false;
                        lstSeries[i].Display = C1.Win.C1Chart.SeriesDisplayEnum.Show;

                        // Sets -1 as the hole value for Group0, so data points equal to -1 are
                        // left as gaps instead of being plotted. The same value is set again on
                        // every pass.
                        this.chart.ChartGroups.Group0.ChartData.SetHole(-1f);
                        // The series objects from the logic are added as they are, so the styling
                        // above applies to them directly.
                        this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(lstSeries[i]);
                    }
                }
            }
        }
       
        // Managed resources should ALWAYS call the base implementation of
        // Dispose, even if you are not disposing; if you are disposing, make sure all resources are cleaned up properly.
        // disposing - True if disposing; false if being called by the GC

        #region Standard ActiveReport code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only on an explicit Dispose; base.Dispose runs in both cases.
            if (disposing)
            {
                // Also calls Control.Dispose and UserControl.Dispose
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);
                // components is initialised to null and only disposed when it has been set.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion


       

        #region ActiveReport Designer generated code
        private Label lblPatientTriggeredBreaths;

        /// <summary>
        /// Hosts the chart control, which the report renders as a bitmap.
        /// </summary>
        private CustomControl ctGraph;
        private Label lblAvgPatientTriggeredBreaths;
        private TextBox txtAvgPatientTriggeredBreath;
        private Shape shape1;
        private Shape shape2;

        private Detail detail;


        #region ActiveReport Designer generated code
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TriggeredBreathReport));
            this.lblPatientTriggeredBreaths = new Label();
            this.lblAvgPatientTriggeredBreaths = new Label();
            this.txtAvgPatientTriggeredBreath = new TextBox();
            this.detail = new Detail();
            this.shape2 = new Shape();
            this.shape1 = new Shape();
            this.ctGraph = new CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.lblPatientTriggeredBreaths)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgPatientTriggeredBreaths)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgPatientTriggeredBreath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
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
            this.lblPatientTriggeredBreaths.Height = 0.17F;
            this.lblPatientTriggeredBreaths.HyperLink = null;
            this.lblPatientTriggeredBreaths.Left = 0.07F;
            this.lblPatientTriggeredBreaths.Name = "lblPatientTriggeredBreaths";
            resources.ApplyResources(this.lblPatientTriggeredBreaths, "lblPatientTriggeredBreaths");
            this.lblPatientTriggeredBreaths.Top = 0.02F;
            this.lblPatientTriggeredBreaths.Width = 5.88F;
            // 
            // lblAvgPatientTriggeredBreaths
            // 
            this.lblAvgPatientTriggeredBreaths.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAvgPatientTriggeredBreaths.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgPatientTriggeredBreaths.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAvgPatientTriggeredBreaths.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgPatientTriggeredBreaths.Border.RightColor = System.Drawing.Color.Black;
            this.lblAvgPatientTriggeredBreaths.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgPatientTriggeredBreaths.Border.TopColor = System.Drawing.Color.Black;
            this.lblAvgPatientTriggeredBreaths.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgPatientTriggeredBreaths.Height = 0.41F;
            this.lblAvgPatientTriggeredBreaths.HyperLink = null;
            this.lblAvgPatientTriggeredBreaths.Left = 6.021F;
            this.lblAvgPatientTriggeredBreaths.Name = "lblAvgPatientTriggeredBreaths";
            resources.ApplyResources(this.lblAvgPatientTriggeredBreaths, "lblAvgPatientTriggeredBreaths");
            this.lblAvgPatientTriggeredBreaths.Top = 0.3F;
            this.lblAvgPatientTriggeredBreaths.Width = 1.4F;
            // 
            // txtAvgPatientTriggeredBreath
            // 
            this.txtAvgPatientTriggeredBreath.Border.BottomColor = System.Drawing.Color.Black;
            this.txtAvgPatientTriggeredBreath.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgPatientTriggeredBreath.Border.LeftColor = System.Drawing.Color.Black;
            this.txtAvgPatientTriggeredBreath.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgPatientTriggeredBreath.Border.RightColor = System.Drawing.Color.Black;
            this.txtAvgPatientTriggeredBreath.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgPatientTriggeredBreath.Border.TopColor = System.Drawing.Color.Black;
            this.txtAvgPatientTriggeredBreath.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgPatientTriggeredBreath.Height = 0.15F;
            this.txtAvgPatientTriggeredBreath.Left = 6.021F;
            this.txtAvgPatientTriggeredBreath.Name = "txtAvgPatientTriggeredBreath";
            resources.ApplyResources(this.txtAvgPatientTriggeredBreath, "txtAvgPatientTriggeredBreath");
            this.txtAvgPatientTriggeredBreath.Text = null;
            this.txtAvgPatientTriggeredBreath.Top = 0.73F;
            this.txtAvgPatientTriggeredBreath.Width = 1.4F;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.lblPatientTriggeredBreaths,
            this.ctGraph,
            this.lblAvgPatientTriggeredBreaths,
            this.txtAvgPatientTriggeredBreath});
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
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Bitmap;
            this.ctGraph.Left = 0.07F;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.19F;
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctGraph.Width = 5.88F;
            // 
            // TriggeredBreathReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; " +
            "font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.lblPatientTriggeredBreaths)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgPatientTriggeredBreaths)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgPatientTriggeredBreath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            this.ReportStart += new System.EventHandler(this.TriggeredBreathReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }


        #endregion


        #endregion

    }


       
}

#region "File Header"

/// FILE NAME- $Workfile: AmbientSleepingConditionsReport.cs $
/// VERSION  - $Revision: 15 $
/// LAST EDIT- $Date: 7/19/08 7:09p $

#endregion

#region Using Declarations

using System;
using System.Drawing;

using CalveLin.ActiveReports.DataContainers;

using CalveLin.ActiveReports.Therapy;
using C1.Win.C1Chart;
using System.Collections.Generic;
#endregion

namespace CalveLin.ActiveReports.Therapy.Trend 
{

    /// <summary>
    /// Section report that draws nightly average room temperature and relative humidity as two line
    /// series on a hosted C1Chart, next to text boxes holding the period averages. The public
    /// constructor takes the data object and the label flag; all chart work waits for the
    /// ReportStart event. Its single detail section height is exposed through ComponentHeight.
    /// </summary>
    class AmbientSleepingConditionsReport : GrapeCity.ActiveReports.SectionReport, IComponentHeight, IGraphComponent
    {
        #region Member Variables

        /// <summary>
        /// Supplies the chart series, the selected date range, the temperature unit and both
        /// averages; it is read only during ReportStart.
        /// </summary>
        AmbientSleepingConditionsReportLogic reportLogic;

        /// <summary>
        /// Holds the C1Chart hosted by ctGraph; it stays null until ReportStart fetches it, so
        /// PopulateChart, FormatChart and SetYaxisVal must not run before that.
        /// </summary>
        C1Chart chart;
        bool showXLabels;
        #endregion 

        #region Constructors
        
        /// <summary>
        /// Chains to the private constructor first, so that InitializeComponent has created shape1,
        /// shape2, ctGraph and detail before the ShowXLabels setter resizes them.
        /// </summary>
        public AmbientSleepingConditionsReport(AmbientSleepingConditionsReportLogic logic, bool showXLabels) : this()
        {
            this.reportLogic = logic;
            this.ShowXLabels = showXLabels;
        }

        AmbientSleepingConditionsReport()
        {
            InitializeComponent();
            // Replaces the fixed background color set in InitializeComponent with the shared
            // palette blue.
            shape2.BackColor = TemplatedTherapyDataReport.Palette.Blue;
        }

        #endregion

        #region Public

        /// <summary>
        /// Besides storing the flag, the setter makes room for the rotated date labels that
        /// FormatChart draws below the x axis.
        /// </summary>
        public bool ShowXLabels
        {
            get { return showXLabels; }

            set
            {
                showXLabels = value;

                // Only true changes layout: every assignment of true grows the shapes, graph and
                // section again and shrinks the corner radius by another quarter, while false
                // leaves all sizes as they are.
                if (showXLabels)
                {
                    shape1.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(shape1.Height);
                    shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(shape2.Height);

                    shape2.RoundingRadius *= 0.75F;

                    ctGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(ctGraph.Height);

                    detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(detail.Height);
                }
            }
        }

        #endregion

        #region IComponentHeight Interface Implementation
        
        /// <summary>
        /// Returns the detail section height, so callers stacking this component get the taller
        /// height whenever ShowXLabels was set to true.
        /// </summary>
        public float ComponentHeight
        { 
            get { return detail.Height; }
        }
        
        #endregion

        #region Events
        
        /// <summary>
        /// Order matters here: the chart must be fetched first, and PopulateChart must run before
        /// FormatChart because FormatChart sizes the temperature axis from the data just added.
        /// </summary>
        private void AmbientSleepingConditionsReport_ReportStart(object sender, EventArgs e)
        {
            chart = (C1Chart)ctGraph.Control;

            PopulateChart();
            FormatChart();

           
            fldAvgRelativeHumidity.Value = reportLogic.AverageHumidity;
            flsAvgRoomTemperature.Value  = reportLogic.AverageRoomTemperature;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Sets chart appearance, scales the x axis to the selected date range plus padding, and
        /// lays out the temperature (left) and humidity percent (right) axes and the legend.
        /// </summary>
        void FormatChart()
        {
            //-- general ------------------------------------------------------

            chart.AutoScaleMode     = System.Windows.Forms.AutoScaleMode.Font;
            chart.BackColor         = Color.White;
            chart.BorderStyle       = System.Windows.Forms.BorderStyle.None;
            chart.Font              = new System.Drawing.Font("Verdana", 7F, FontStyle.Regular);
            chart.UseAntiAliasedText     = true;
            chart.UseAntiAliasedGraphics = false;

            //-- titles -------------------------------------------------------

            chart.Footer.Visible    = false;
            chart.Header.Visible    = false;

            //-- chart area ---------------------------------------------------

            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            chart.ChartArea.Inverted = false;

            //-- chart groups -------------------------------------------------

            chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group0.Name = "Avg Room Temperature";
            chart.ChartGroups.Group0.ShowOutline = false;
            chart.ChartGroups.Group0.Stacked = false;
            chart.ChartGroups.Group0.Use3D = false;
            chart.ChartGroups.Group0.Visible = true;

            chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group1.Name = "Humidity Percent";
            chart.ChartGroups.Group1.ShowOutline = false;
            chart.ChartGroups.Group1.Stacked = false;
            chart.ChartGroups.Group1.Use3D = false;
            chart.ChartGroups.Group1.Visible = true;

            //-- x axis -------------------------------------------------------
            int range = (int)(reportLogic.SelectionEndDate.ToOADate() - reportLogic.SelectionStartDate.ToOADate()  + 1);
            chart.ChartArea.AxisX.AutoMajor = false;
            chart.ChartArea.AxisX.UnitMajor = 1;
            // Caps the x axis at about fifteen major gridlines. Example: a 31-day range gives 31 /
            // 15 = 2 with remainder 1, so UnitMajor becomes 3 days; a 30-day range divides evenly
            // and keeps 2 days.
            if ((range / chart.ChartArea.AxisX.UnitMajor) > 15.0)
            {

                chart.ChartArea.AxisX.UnitMajor = range / 15 ;
                if ((range % chart.ChartArea.AxisX.UnitMajor) > 0.0)
                {
                    chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }
           
            chart.ChartArea.AxisX.AutoMax = false;
            // Max and Min are padded by 18 hours each side, so points on the first and last
            // selected day do not sit on the plot edge.
            chart.ChartArea.AxisX.Max = reportLogic.SelectionEndDate.AddHours(18).ToOADate();
            chart.ChartArea.AxisX.AutoMin = false;
            chart.ChartArea.AxisX.Min = reportLogic.SelectionStartDate.AddHours(-18).ToOADate();

            chart.ChartArea.AxisX.AutoMinor = false;
            // Minor spacing is half the major spacing, but minor ticks and gridlines are switched
            // off below.
            chart.ChartArea.AxisX.UnitMinor = chart.ChartArea.AxisX.UnitMajor / 2;

            chart.ChartArea.AxisX.AutoOrigin = false;
            chart.ChartArea.AxisX.Origin  = chart.ChartArea.AxisX.Min;

            chart.ChartArea.AxisX.Compass = CompassEnum.South;

            chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisX.GridMajor.Visible = true;
            chart.ChartArea.AxisX.GridMinor.Visible = false;

            chart.ChartArea.AxisX.Text = string.Empty;

            chart.ChartArea.AxisX.Thickness     = 1;
            chart.ChartArea.AxisX.TickLabels    = TickLabelsEnum.None;
            chart.ChartArea.AxisX.TickMajor     = TickMarksEnum.Inside;
            chart.ChartArea.AxisX.TickMinor     = TickMarksEnum.None;
            chart.ChartArea.AxisX.Visible       = true;

            // Date labels appear only when ShowXLabels is true, matching the extra height the
            // setter reserved; otherwise the x axis has gridlines and ticks but no text.
            if (showXLabels)
            {
                chart.ChartArea.AxisX.TickLabels        = TickLabelsEnum.NextToAxis;
                chart.ChartArea.AxisX.Alignment         = System.Drawing.StringAlignment.Far;
                chart.ChartArea.AxisX.AnnoFormat        = FormatEnum.DateShort;
                chart.ChartArea.AxisX.AnnoMethod        = AnnotationMethodEnum.Values;
                chart.ChartArea.AxisX.AnnotationRotation = -60;
            }

            //-- y axis -------------------------------------------------------
            chart.ChartArea.AxisY.Alignment = System.Drawing.StringAlignment.Far;
            // Y labels come from the ValueLabels list filled by SetYaxisVal, not from computed
            // values.
            chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            chart.ChartArea.AxisY.AnnotationRotation = 0;
            chart.ChartArea.AxisY.Font = new System.Drawing.Font("Courier New", 7F, FontStyle.Regular);
                       
                      

            // Sets Max, Min, Origin and UnitMajor of the left axis from the Group0 data, so it
            // must precede the UnitMinor calculation below.
            SetYaxisVal(reportLogic.UnitOfTemperature);
           
            chart.ChartArea.AxisY.AutoMax = false;           
            chart.ChartArea.AxisY.AutoMin = false;

            chart.ChartArea.AxisY.AutoMinor = false;
            chart.ChartArea.AxisY.UnitMinor = chart.ChartArea.AxisY.UnitMajor / 2;

            chart.ChartArea.AxisY.AutoOrigin = false ;
            chart.ChartArea.AxisY.Compass = CompassEnum.West;

            chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisY.GridMajor.Visible = true;
            chart.ChartArea.AxisY.GridMinor.Visible = false;

            chart.ChartArea.AxisY.Text = string.Empty;

            chart.ChartArea.AxisY.Thickness = 1;
            chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
            chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Inside;
            chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Inside;
            chart.ChartArea.AxisY.Visible = true;

            //-- y2 axis ------------------------------------------------------

            chart.ChartArea.AxisY2.AutoMajor       = false;
            // Humidity uses a fixed 0 to 100 scale in steps of 20, independent of the data; the
            // quoted percent sign in the format string is appended as literal text after each
            // value.
            chart.ChartArea.AxisY2.UnitMajor       = 20;
            chart.ChartArea.AxisY2.AnnoFormat      = FormatEnum.NumericGeneral;
            chart.ChartArea.AxisY2.AnnoFormatString = "0'%'";
            chart.ChartArea.AxisY2.AnnoMethod       = AnnotationMethodEnum.Values;

            chart.ChartArea.AxisY2.AutoMax = false;
            chart.ChartArea.AxisY2.Max = 100;
            chart.ChartArea.AxisY2.AutoMin = false;
            chart.ChartArea.AxisY2.Min = 0;

            chart.ChartArea.AxisY2.AutoMinor       = false;
            chart.ChartArea.AxisY2.UnitMinor       = chart.ChartArea.AxisY2.UnitMajor / 2;
            chart.ChartArea.AxisY2.Font = new System.Drawing.Font("Courier New", 7F, FontStyle.Regular);

            chart.ChartArea.AxisY2.AutoOrigin       = false;
            chart.ChartArea.AxisY2.Origin           = chart.ChartArea.AxisY2.Min;
            chart.ChartArea.AxisY2.Compass          = CompassEnum.East;

            chart.ChartArea.AxisY2.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisY2.GridMinor.Visible = false;

            chart.ChartArea.AxisY2.Alignment        = System.Drawing.StringAlignment.Center;
            chart.ChartArea.AxisY2.Thickness        = 1;
            chart.ChartArea.AxisY2.TickLabels       = TickLabelsEnum.NextToAxis;
            chart.ChartArea.AxisY2.TickMajor        = TickMarksEnum.Inside;
            chart.ChartArea.AxisY2.TickMinor        = TickMarksEnum.Inside;
            chart.ChartArea.AxisY2.Visible          = true;

            //-- legends -------------------------------------------------------

            chart.Legend.Visible = true;
            // The legend sits above the plot in one row, showing the two series whose LegendEntry
            // was set in PopulateChart.
            chart.Legend.Compass = CompassEnum.North;
            chart.Legend.Orientation = LegendOrientationEnum.Horizontal;
        }

        /// <summary>
        /// Rebuilds both chart groups from reportLogic.ChartData: temperature goes to Group0 (left
        /// axis) and humidity to Group1 (right axis). Series with any other label are skipped.
        /// </summary>
        void PopulateChart()
        {
            // Clearing first ensures only series added below are drawn.
            chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            //clear the hole value.
            chart.ChartGroups.Group0.ChartData.SetHole(-1f);
            chart.ChartGroups.Group1.ChartData.SetHole(-1f);

            // When ChartData is null, both groups stay empty.
            if (this.reportLogic.ChartData != null)
            {
                foreach (ChartDataSeries series in reportLogic.ChartData.Values)
                {
                    
                    // Matching is on the series' data key, which is then overwritten with display
                    // text from resources. These are the same series objects held by reportLogic,
                    // so their labels and styles change there too.
                    switch (series.Label)
                    {
                        case "AverageAmbientTemperatureCelsius":
                        
                            // The key is matched for either unit; only the legend text depends on
                            // UnitOfTemperature, and the values are plotted as supplied.
                            if (reportLogic.UnitOfTemperature == UnitOfTemperature.Fahrenheit)
                            {
                                series.Label = Properties.Resources.AmbientSleepCondition_TemperatureF_Tag;
                            }
                            else
                            {
                                series.Label = Properties.Resources.AmbientSleepCondition_TemperatureC_Tag;
                            }
                            series.LineStyle.Color = Color.Red;
                            series.LegendEntry = true;
                            series.SymbolStyle.Shape = SymbolShapeEnum.None;
                            series.Display = SeriesDisplayEnum.Show;
                            chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                            break;

                        case "AverageAmbientHumidity":

                            series.Label = Properties.Resources.AmbientSleepCondition_Humidity_Tag;
                            series.LegendEntry = true;
                            series.LineStyle.Color = Color.DarkBlue;
                            series.SymbolStyle.Shape = SymbolShapeEnum.None;
                            series.Display = SeriesDisplayEnum.Show;
                            chart.ChartGroups.Group1.ChartData.SeriesList.Add(series);
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Derives the temperature axis range from the Group0 data with fixed defaults. Celsius
        /// example: MaxY 24.6 gives 24 + 2 = 26, below 30, so Max is 30; MaxY 33.2 gives 35. MinY
        /// 18.3 is at least 10, so Min is 10; MinY 7.5 gives 7 minus 7 % 10 = 0. Fahrenheit uses 80
        /// and 50 the same way.
        /// </summary>
        private void SetYaxisVal(UnitOfTemperature unitOfTemperature)
        {
            int maxY, minY;
            if (unitOfTemperature == UnitOfTemperature.Celsius)
            {
                maxY = ((int)chart.ChartGroups.Group0.ChartData.MaxY + 2) < 30 ? 30 : ((int)chart.ChartGroups.Group0.ChartData.MaxY + 2);
                minY = ((int)chart.ChartGroups.Group0.ChartData.MinY) >= 10 ? 10 : ((int)chart.ChartGroups.Group0.ChartData.MinY - ((int)chart.ChartGroups.Group0.ChartData.MinY % 10));
            }
            else
            {
                maxY = ((int)chart.ChartGroups.Group0.ChartData.MaxY + 2) < 80 ? 80 : ((int)chart.ChartGroups.Group0.ChartData.MaxY + 2);
                minY = ((int)chart.ChartGroups.Group0.ChartData.MinY) >= 50 ? 50 : ((int)chart.ChartGroups.Group0.ChartData.MinY - ((int)chart.ChartGroups.Group0.ChartData.MinY % 10));
            }
            
            chart.ChartArea.AxisY.AutoMajor = false;
            chart.ChartArea.AxisY.UnitMajor = 10;
            // Keeps roughly ten or fewer major steps. maxY 30 keeps steps of 10; maxY 125 gives
            // 125 / 10 = 12, remainder 5, so the step becomes 13.
            if ((maxY / chart.ChartArea.AxisY.UnitMajor) > 10)
            {
                chart.ChartArea.AxisY.UnitMajor = maxY / 10;
                if ((maxY % chart.ChartArea.AxisY.UnitMajor) > 0.0)
                {
                    chart.ChartArea.AxisY.UnitMajor += 1;
                }
            }

            chart.ChartArea.AxisY.Max = maxY;
            chart.ChartArea.AxisY.Min = minY;
            chart.ChartArea.AxisY.Origin = minY;
            // Adds one label per major step from minY up to Max; the loop counter is an int, so
            // the step is truncated to a whole number.
            for (int y = minY; y <= chart.ChartArea.AxisY.Max; y += (int)chart.ChartArea.AxisY.UnitMajor)
            {
                // Left-pads with three spaces and keeps the last four characters, so labels share
                // a fixed width in the monospaced axis font: 30 becomes "  30".
                string yAnno = string.Format("   {0}", y);
                chart.ChartArea.AxisY.ValueLabels.Add(y, yAnno.Substring(yAnno.Length - 4));
            }
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Managed cleanup runs only when disposing: the hosted chart control is released through
        /// the shared helper before the designer components and the base report.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CalveLin.ActiveReports.Common.Workarounds.ActiveReports3Workarounds.CleanupCustomControl(ctGraph);

                if (components != null)
                {
                    components.Dispose();
                }    
            }
            
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The only section; it holds every control below, so its height is the whole component
        /// height.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;

        /// <summary>
        /// Stays null unless designer components are added; Dispose checks for this.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        /// <summary>
        /// Hosts the C1Chart instance that ReportStart casts from its Control property; it renders
        /// as a metafile.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        /// <summary>
        /// Receives reportLogic.AverageHumidity at ReportStart.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox fldAvgRelativeHumidity;
        private GrapeCity.ActiveReports.SectionReportModel.Label label2;
        /// <summary>
        /// Receives reportLogic.AverageRoomTemperature at ReportStart.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox flsAvgRoomTemperature;
        /// <summary>
        /// White rounded panel behind the two average labels and text boxes on the right.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        /// <summary>
        /// Rounded background covering nearly the full section; its designer color is replaced in
        /// the constructor.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;

        /// <summary>
        /// Required method for designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalveLin.ActiveReports.Therapy.Trend.AmbientSleepingConditionsReport));
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAvgRelativeHumidity = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.flsAvgRoomTemperature = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgRelativeHumidity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flsAvgRoomTemperature)).BeginInit();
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
            this.label1.Height = 0.31F;
            this.label1.HyperLink = null;
            this.label1.Left = 6.021F;
            this.label1.Name = "label1";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Top = 0.3F;
            this.label1.Width = 1.4F;
            // 
            // fldAvgRelativeHumidity
            // 
            this.fldAvgRelativeHumidity.Border.BottomColor = System.Drawing.Color.Black;
            this.fldAvgRelativeHumidity.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAvgRelativeHumidity.Border.LeftColor = System.Drawing.Color.Black;
            this.fldAvgRelativeHumidity.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAvgRelativeHumidity.Border.RightColor = System.Drawing.Color.Black;
            this.fldAvgRelativeHumidity.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAvgRelativeHumidity.Border.TopColor = System.Drawing.Color.Black;
            this.fldAvgRelativeHumidity.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAvgRelativeHumidity.Height = 0.15F;
            this.fldAvgRelativeHumidity.Left = 6.021F;
            this.fldAvgRelativeHumidity.Name = "fldAvgRelativeHumidity";
            resources.ApplyResources(this.fldAvgRelativeHumidity, "fldAvgRelativeHumidity");
            this.fldAvgRelativeHumidity.Top = 0.63F;
            this.fldAvgRelativeHumidity.Width = 1.4F;
            // 
            // label2
            // 
            this.label2.Border.BottomColor = System.Drawing.Color.Black;
            this.label2.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label2.Border.LeftColor = System.Drawing.Color.Black;
            this.label2.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label2.Border.RightColor = System.Drawing.Color.Black;
            this.label2.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label2.Border.TopColor = System.Drawing.Color.Black;
            this.label2.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.label2.Height = 0.31F;
            this.label2.HyperLink = null;
            this.label2.Left = 6.021F;
            this.label2.Name = "label2";
            resources.ApplyResources(this.label2, "label2");
            this.label2.Top = 0.81F;
            this.label2.Width = 1.4F;
            // 
            // flsAvgRoomTemperature
            // 
            this.flsAvgRoomTemperature.Border.BottomColor = System.Drawing.Color.Black;
            this.flsAvgRoomTemperature.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.flsAvgRoomTemperature.Border.LeftColor = System.Drawing.Color.Black;
            this.flsAvgRoomTemperature.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.flsAvgRoomTemperature.Border.RightColor = System.Drawing.Color.Black;
            this.flsAvgRoomTemperature.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.flsAvgRoomTemperature.Border.TopColor = System.Drawing.Color.Black;
            this.flsAvgRoomTemperature.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.flsAvgRoomTemperature.Height = 0.15F;
            this.flsAvgRoomTemperature.Left = 6.021F;
            this.flsAvgRoomTemperature.Name = "flsAvgRoomTemperature";
            resources.ApplyResources(this.flsAvgRoomTemperature, "flsAvgRoomTemperature");
            this.flsAvgRoomTemperature.Top = 1.14F;
            this.flsAvgRoomTemperature.Width = 1.4F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.labelTitle,
            this.ctGraph,
            this.label1,
            this.fldAvgRelativeHumidity,
            this.label2,
            this.flsAvgRoomTemperature});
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
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Metafile;
            this.ctGraph.Left = 0.07F;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.19F;
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctGraph.Width = 5.88F;
            // 
            // AmbientSleepingConditionsReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
                        "nt-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic" +
                        "; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.AmbientSleepingConditionsReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgRelativeHumidity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flsAvgRoomTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}

/*
 * Builds a report page with two stacked charts, one for flow and one for pressure, each hosted in
 * a report custom control. When the report starts, the handler takes the two charts from their
 * hosts and sets the start-time text. It then fills the charts from the logic object's chart data,
 * styles each one, and lines up their plot areas for non-English UIs. Series are routed by
 * waveform type to group 0 or group 1 of one chart. Event-type series get text labels attached at
 * point indices from the logic's label info. FormatChart records the resource names of the Y-axis
 * labels in two lists that AlignChartPlots later measures, so formatting must run before
 * alignment.
 */
namespace CalveLin.ActiveReports.Therapy.WaveformReport
{
    using System;
    using System.Collections.Generic;

    using CalveLin.ActiveReports.Common.Workarounds;
    using CalveLin.ActiveReports.Therapy.Properties;
    using CalveLin.TherapyDataContainers.Base;

    using C1.Win.C1Chart;

    using System.Drawing;
    using System.Threading;
    using System.Linq;
    using System.Globalization;

    using SystemColors = System.Drawing.SystemColors;
    using StringAlignment = System.Drawing.StringAlignment;
    using AutoScaleMode = System.Windows.Forms.AutoScaleMode;
    using Color = System.Drawing.Color;
    using BorderStyle = System.Windows.Forms.BorderStyle;
    using Font = System.Drawing.Font;
    using FontStyle = System.Drawing.FontStyle;
    using ControlCollection = System.Windows.Forms.Control.ControlCollection;


    internal partial class WaveFormFlowAndPressureReportPage : GrapeCity.ActiveReports.SectionReport
	{
        /// <summary>
        /// Source of the start time, device data source, pressure unit, chart data and label point
        /// indices. Only the public constructor sets it, and ReportStart reads it without a null
        /// check, so it must be set before the report runs.
        /// </summary>
        private WaveformReportPageLogic reportLogic;

        /// <summary>
        /// Taken from the ctGraphFlow host in ReportStart and null before then. It receives the
        /// Flow series in group 0 and the event-marker series in group 1.
        /// </summary>
        private C1Chart chartFlow;
        /// <summary>
        /// Taken from the ctGraphIPAP host in ReportStart. It receives the IPAP, EPAP, Pulse and TB
        /// series, all in group 0.
        /// </summary>
        private C1Chart chartIPAP;

        /// <summary>
        /// Holds resource names, not the translated texts, of the flow chart's Y-axis labels.
        /// CalculateLengthChange can then look each one up in both English and the current culture.
        /// FormatChart fills it when called with WaveformType.Flow.
        /// </summary>
        IList<string> flowAxisLabels;
        /// <summary>
        /// Same as the flow list but for the pressure chart's Y-axis labels; FormatChart fills it
        /// when called with WaveformType.IPAP.
        /// </summary>
        IList<string> ipapAxisLabels;

        /// <summary>
        /// InitializeComponent creates the hosted chart controls, such as ctGraphFlow and
        /// ctGraphIPAP, that the rest of the class reads.
        /// </summary>
        private WaveFormFlowAndPressureReportPage()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Chains to the private constructor so the designer-created controls exist before the
		/// logic object is stored.
		/// </summary>
		public WaveFormFlowAndPressureReportPage(WaveformReportPageLogic logic): this()
		{
			reportLogic = logic;
		}

		/// <summary>
		/// The order of steps matters here. The chart fields must be assigned before PopulateChart
		/// and FormatChart use them. FormatChart must also run for both types before
		/// AlignChartPlots, which measures the label names that FormatChart records.
		/// </summary>
		private void WaveformReportPage_ReportStart(object sender, System.EventArgs e)
		{			
			// The cast throws InvalidCastException if the hosted control is not a C1Chart.
			chartFlow = (C1Chart)this.ctGraphFlow.Control;
            chartIPAP = (C1Chart)this.ctGraphIPAP.Control;

            this.lblTime.Text = this.reportLogic.StartTime;

            PopulateChart();

            FormatChart(WaveformType.Flow, chartFlow);
            FormatChart(WaveformType.IPAP, chartIPAP);

            this.AlignChartPlots();
        }


        /// <summary>
        /// Applies the look shared by both charts, then branches on waveformType for the Y-axis
        /// range and value labels. A type other than Flow or IPAP enters neither branch, so the Y
        /// range stays unset here and neither label list is filled.
        /// </summary>
        private void FormatChart(WaveformType waveformType, C1Chart chart)
        {
            chart.AutoScaleMode = AutoScaleMode.Font;
            chart.BackColor = Color.White;
            chart.BorderStyle = BorderStyle.None;
            chart.Font = new Font("Verdana", 7F, FontStyle.Regular);
            chart.Footer.Visible = false;
            chart.Header.Visible = false;		
			
			// Zero margins mean the left offset added later by AdjustMargin becomes the whole left
			// margin.
			chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);			

            // Group 0 carries the continuous waveforms and group 1 the event markers, following
            // the routing in PopulateChart. The group names are the same on both charts whichever
            // type is passed.
            chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group0.Name = "FlowData";
            chart.ChartGroups.Group0.ShowOutline = false;
			chart.ChartGroups.Group0.Stacked = false;
			chart.ChartGroups.Group0.Use3D = false;
            chart.ChartGroups.Group0.Visible = true;            

            //Initialize Group1
            chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group1.Name = "PressureData";
            chart.ChartGroups.Group1.ShowOutline = false;
            chart.ChartGroups.Group1.Stacked = false;
            chart.ChartGroups.Group1.Use3D = false;
            chart.ChartGroups.Group1.Visible = true;

            // The X axis is fixed at 0 to 1800 with a major unit of 300, which gives 1800 / 300 =
            // 6 dotted grid intervals.
            chart.ChartArea.AxisX.AnnoFormat = FormatEnum.Time24Minute;
            chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
            chart.ChartArea.AxisX.AnnotationRotation = 0;
            chart.ChartArea.AxisX.Max = 1800D;
            chart.ChartArea.AxisX.Min = 0D;
            chart.ChartArea.AxisX.Origin = 0D;
            chart.ChartArea.AxisX.AutoMajor = false;
            chart.ChartArea.AxisX.UnitMajor = 300D;
            chart.ChartArea.AxisX.AutoMax = false;
            chart.ChartArea.AxisX.AutoMin = false;
            chart.ChartArea.AxisX.AutoMinor = false;
            chart.ChartArea.AxisX.AutoOrigin = false;
            // North places the X axis along the top. TickLabels None further down means no X
            // annotations are drawn, despite the annotation format.
            chart.ChartArea.AxisX.Compass = CompassEnum.North;
            chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisX.GridMajor.Visible = true;
            chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.None;
            chart.ChartArea.AxisX.TickMajor = TickMarksEnum.Inside;
            chart.ChartArea.AxisX.GridMinor.Visible = false;
            chart.ChartArea.AxisX.Thickness = 1;
            chart.ChartArea.AxisX.Visible = true;   

            //Initialize Y Axis            
            chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            chart.ChartArea.AxisY.AnnotationRotation = 0;            
            // Auto scaling is turned off so the fixed ranges and value-label positions set below
            // stay in force, whatever the data.
            chart.ChartArea.AxisY.AutoOrigin = false;            
            chart.ChartArea.AxisY.AutoMax = false;
            chart.ChartArea.AxisY.AutoMin = false;        
                                              
            // With ValueLabels annotation, only the positions added to ValueLabels get text. For
            // flow these are 100 (top), 0 (bottom) and 50 (middle) on a 0–100 scale.
            if(waveformType == WaveformType.Flow)
            {                
                chart.ChartArea.AxisY.Min = 0D;
                chart.ChartArea.AxisY.Max = 100D;
                chart.ChartArea.AxisY.Origin = 0D;
                // A major unit of 40 on a 0–100 range puts major grid lines at 0, 40 and 80.
                chart.ChartArea.AxisY.UnitMajor = 40D; 

                // Capacity 3 matches the three labels added on either path.
                this.flowAxisLabels = new List<string>(3);           

                // Sets FlowAxisLabels
                if(reportLogic.DeviceDataSource == DeviceDataSource.NULL_STIMULUS_PRO_5)
                {
                    // The device data source picks which top and bottom resources are used. The
                    // name pushed to the list must match the resource property used, or the width
                    // measurement will compare different texts.
                    chart.ChartArea.AxisY.ValueLabels.Add(100, Resources.WaveReportGraph_Max_80);
                    this.flowAxisLabels.Add("WaveReportGraph_Max_80");
                    chart.ChartArea.AxisY.ValueLabels.Add(0, Resources.WaveReportGraph_Min_80);
                    this.flowAxisLabels.Add("WaveReportGraph_Min_80");
                }
                else
                {
                    chart.ChartArea.AxisY.ValueLabels.Add(100, Resources.WaveReportGraph_Max);
                    this.flowAxisLabels.Add("WaveReportGraph_Max");
                    chart.ChartArea.AxisY.ValueLabels.Add(0, Resources.WaveReportGraph_Min);
                    this.flowAxisLabels.Add("WaveReportGraph_Min");
                }                
                // The middle label is shared by both device branches and sits at the midpoint of
                // the 0–100 range.
                chart.ChartArea.AxisY.ValueLabels.Add(50, Resources.WaveReportGraph_0);
                this.flowAxisLabels.Add("WaveReportGraph_0");

                // The secondary axis is given the same 0–100 range here, although it is made
                // invisible further down.
                chart.ChartArea.AxisY2.Min = 0D;
                chart.ChartArea.AxisY2.Max = 100D;
                chart.ChartArea.AxisY2.Origin = 0D;
            }
            // This is a separate if rather than else; since one enum value cannot match both, at
            // most one branch runs.
            if(waveformType == WaveformType.IPAP)
            {                               
                chart.ChartArea.AxisY.Min = 0D;
                chart.ChartArea.AxisY.Max = 100D;
                chart.ChartArea.AxisY.Origin = 0D;
                // A major unit of 50 gives grid lines at 0, 50 and 100.
                chart.ChartArea.AxisY.UnitMajor = 50D;

                this.ipapAxisLabels = new List<string>(3);

                // Sets IpapAxisLabels
                if(reportLogic.DeviceDataSource == DeviceDataSource.ASV_COMFORT || reportLogic.DeviceDataSource == DeviceDataSource.NULL_STIMULUS_PRO_5)
                {
                    // The leading spaces pad the label text away from the axis: three spaces on
                    // the top label, two on the others. Only the middle label's position differs
                    // between branches, 42.3 here and 52.3 in the other branch, while the top and
                    // bottom stay at 100 and 0.
                    chart.ChartArea.AxisY.ValueLabels.Add(100, "   " + Resources.WavePressure_5_ASV_FC2_FC3);  
                    this.ipapAxisLabels.Add("WavePressure_5_ASV_FC2_FC3");                 
                    chart.ChartArea.AxisY.ValueLabels.Add(42.3, "  " + Resources.WavePressure_3);        
                    this.ipapAxisLabels.Add("WavePressure_3");                       
                }
                else
                {
                    // Here the two spaces are part of the drawn text but not of the measured
                    // resource text, since CalculateLengthChange looks up the bare resource names.
                    chart.ChartArea.AxisY.ValueLabels.Add(100, "   " + Resources.WavePressure_5);
                    this.ipapAxisLabels.Add("WavePressure_5");
                    chart.ChartArea.AxisY.ValueLabels.Add(52.3, "  " + Resources.WavePressure_3);                    
                    this.ipapAxisLabels.Add("WavePressure_3");
                }                
                chart.ChartArea.AxisY.ValueLabels.Add(0, "  " + Resources.WavePressure_0);
                this.ipapAxisLabels.Add("WavePressure_0");                

                // The pressure unit becomes the Y-axis title on the pressure chart only.
                chart.ChartArea.AxisY.Text = reportLogic.UnitOfPressure;                 

                chart.ChartArea.AxisY2.Min = 0D;
                chart.ChartArea.AxisY2.Max = 100D;
                chart.ChartArea.AxisY2.Origin = 0D;
            }

            chart.ChartArea.AxisY.AutoMinor = false;
            chart.ChartArea.AxisY.AutoOrigin = false;
            chart.ChartArea.AxisY.Compass = CompassEnum.West;
            // A Custom grid pattern is used for the Y grid lines, unlike the dotted X grid.
            chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Custom;
            chart.ChartArea.AxisY.GridMajor.Visible = true;
            chart.ChartArea.AxisY.GridMinor.Visible = false;
            chart.ChartArea.AxisY.Thickness = 1;
            // OppositeOutside draws the value labels outside the plot on the side opposite to the
            // West compass position.
            chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.OppositeOutside;
            chart.ChartArea.AxisY.TickMajor = TickMarksEnum.None;
            chart.ChartArea.AxisY.TickMinor = TickMarksEnum.None;
            chart.ChartArea.AxisY.Visible = true;
            // CalculateLengthChange measures label widths with this font, so changing it changes
            // the computed alignment margins.
            chart.ChartArea.AxisY.Font = new Font("Courier New", 7.5F, FontStyle.Regular);

            //Initialize Y Axis2         
            chart.ChartArea.AxisY2.AnnoFormat = FormatEnum.Time24Minute;
            chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            chart.ChartArea.AxisY2.AnnotationRotation = 0;
            chart.ChartArea.AxisY2.AutoMajor = false;            
            chart.ChartArea.AxisY2.AutoMax = false;
            chart.ChartArea.AxisY2.AutoMin = false;
            chart.ChartArea.AxisY2.AutoMinor = false;
            chart.ChartArea.AxisY2.AutoOrigin = false;
            // The secondary axis is fully configured but hidden by Visible = false further down.
            // Its Text and Font are still measured for Chinese UIs in CalculateLengthChange.
            chart.ChartArea.AxisY2.Compass = CompassEnum.East;
            chart.ChartArea.AxisY2.GridMajor.Pattern = LinePatternEnum.DashDot;
            // A major unit of 10 and minor unit of 5 on 0–100 give ten major intervals.
            chart.ChartArea.AxisY2.UnitMajor = 10D;
            chart.ChartArea.AxisY2.UnitMinor = 5D;
            chart.ChartArea.AxisY2.GridMajor.Visible = true;
            chart.ChartArea.AxisY2.GridMinor.Visible = false;
            // This is the same unit text as the pressure chart's primary Y title.
            chart.ChartArea.AxisY2.Text = reportLogic.UnitOfPressure;
            // Rotate270 turns the title vertical, which is why CalculateLengthChange adds its
            // measured height, not its width, to the horizontal space.
            chart.ChartArea.AxisY2.Rotation = RotationEnum.Rotate270;            
            chart.ChartArea.AxisY2.Alignment = StringAlignment.Center;
            chart.ChartArea.AxisY2.Thickness = 1;
            chart.ChartArea.AxisY2.TickLabels = TickLabelsEnum.OppositeOutside;
            chart.ChartArea.AxisY2.TickMajor = TickMarksEnum.Inside;
            chart.ChartArea.AxisY2.TickMinor = TickMarksEnum.None;
            chart.ChartArea.AxisY2.Visible = false;
            chart.ChartArea.AxisY2.Font = new Font("Courier New", 7.5F, FontStyle.Regular);

            // The legend is placed at the West side with an offset of (35, -8). PopulateChart
            // turns LegendEntry off on every series it processes, so series add no legend rows
            // from there.
            chart.Legend.Compass = CompassEnum.West;
            chart.Legend.Orientation = LegendOrientationEnum.Vertical;
            chart.Legend.Location = new Point(35, -8);
            chart.Legend.Visible = true;
        }

        /// <summary>
        /// Lines up the left edges of the two plot areas when translated Y labels are wider or
        /// narrower than English. Each chart's widest-label growth over English is computed, and
        /// the chart with the smaller growth gets extra left margin equal to the difference. For
        /// example, if flow grows by 12 and pressure by 20, the flow chart's left margin rises by
        /// 8. Equal growth changes nothing.
        /// </summary>
        private void AlignChartPlots()
        {
            // There is nothing to do if UI is in English.
            // Only execute for languages which use a label font size larger than English.
            if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "en")  return;

            // Only the pressure chart passes true, so only its secondary-axis title can count
            // toward its growth.
            var flowLengthChange = CalculateLengthChange(this.chartFlow, this.flowAxisLabels, false);
            var ipapLengthChange = CalculateLengthChange(this.chartIPAP, this.ipapAxisLabels, true);

            // Negative values, where translations are shorter than English, are compared the same
            // way; only the chart with the smaller value is moved.
            if (flowLengthChange < ipapLengthChange)
            {
                this.AdjustMargin(this.chartFlow, ipapLengthChange - flowLengthChange);
            }
            else if (ipapLengthChange < flowLengthChange)
            {
                this.AdjustMargin(this.chartIPAP, flowLengthChange - ipapLengthChange);
            }
        }

        /// <summary>
        /// Measures every named resource with the chart's Y-axis font, once in en-US and once in
        /// Resources.Culture. It takes the widest result of each set and returns current minus
        /// English in the graphics object's units. Max throws on an empty sequence, and throws on a
        /// null list, for example when FormatChart never ran for that type. With a null
        /// Resources.Culture, ResourceManager resolves against the current UI culture.
        /// </summary>
        private float CalculateLengthChange(C1Chart chart, IEnumerable<string> resourceNames, bool hasY2Label)
        {
            var englishCulture = new CultureInfo("en-US");
            // The measurement uses the chart's own device context, so the widths match how the
            // chart renders its labels.
            var g = chart.CreateGraphics();

            // GetString returns null for a name with no resource. The resource names stored by
            // FormatChart must therefore exactly match the property names used for the drawn
            // labels.
            Func<string, CultureInfo,float> calcStringLength = (resName, culture) =>
                g.MeasureString(Resources.ResourceManager.GetString(resName, culture), chart.ChartArea.AxisY.Font).Width;

            // Example: English widest label 40 and translated widest label 55 give a return of 15.
            var englishMax = resourceNames.Max((rn) => calcStringLength(rn, englishCulture));
            var cultureSpecificMax = resourceNames.Max((rn) => calcStringLength(rn, Resources.Culture));

            // For Chinese UIs on the pressure chart, the rotated secondary-axis title also takes
            // horizontal room. Its measured height, which becomes its width after a 270° turn, is
            // added to the translated maximum only.
            if (hasY2Label && Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "zh")
            {
                cultureSpecificMax += g.MeasureString(chart.ChartArea.AxisY2.Text, chart.ChartArea.AxisY2.Font).Height;
            }            

            return cultureSpecificMax - englishMax;
        }

        /// <summary>
        /// Adds the rounded adjustment to the current left margin. Math.Round uses banker's
        /// rounding, so 7.6 becomes 8 and 2.5 becomes 2. Reading the margins, changing the copy and
        /// assigning it back applies the change whether the property returns a copy or the live
        /// object.
        /// </summary>
        private void AdjustMargin(C1Chart chart, float adjustment)
        {            
            var marginCopy = chart.ChartArea.Margins;
            marginCopy.Left += (int)Math.Round(adjustment);
            chart.ChartArea.Margins = marginCopy;
        }

        /// <summary>
        /// Populate Chart.
        /// </summary>
        private void PopulateChart()
        {
            // Holds the index returned by SeriesList.Add for the last series added. The event
            // cases use it as the SeriesIndex of their labels, so each label attaches to the
            // series that was just added in group 1.
            int nAddedSeriesIndex = 0;

            // All four series lists are cleared first so the charts hold only the series added
            // below.
            chartFlow.ChartGroups.Group0.ChartData.SeriesList.Clear();
            chartFlow.ChartGroups.Group1.ChartData.SeriesList.Clear();
            chartIPAP.ChartGroups.Group0.ChartData.SeriesList.Clear();
            chartIPAP.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // A Hole value of -1 tells the chart to treat data points equal to -1 as missing
            // rather than plot them.
            chartIPAP.ChartGroups.Group0.ChartData.Hole = -1;
            chartIPAP.ChartGroups.Group1.ChartData.Hole = -1;
            chartFlow.ChartGroups.Group0.ChartData.Hole = -1;
            chartFlow.ChartGroups.Group1.ChartData.Hole = -1;

            // When there is no chart data, both charts keep only their formatting and show no
            // series.
            if (reportLogic.ChartData != null)
            {
                foreach (WaveformType type in reportLogic.ChartData.Keys)
                {
                    // The key comes from the same dictionary's Keys, so this lookup cannot miss.
                    List<ChartDataSeries> wave = reportLogic.ChartData[type];

                    // One label reference is reused for each label created by the event cases
                    // below.
                    Label progLabel;
                    for (int index = 0; index < wave.Count; index++)
                    {
                        switch (type)
                        {
                            case WaveformType.Flow:
                                // A one-point series cannot draw a line, so it gets a symbol shape
                                // instead; longer series are plain thin lines with no symbols.
                                if (wave[index].Length == 1)
                                {
                                    wave[index].SymbolStyle.Color = Color.SteelBlue;
                                    wave[index].SymbolStyle.Shape = SymbolShapeEnum.DashCircle;
                                    wave[index].LineStyle.Color = Color.Green;
                                    wave[index].LineStyle.Pattern = LinePatternEnum.Solid;                                    
                                }
                                else
                                {
                                    wave[index].LineStyle.Color = Color.SteelBlue;
                                    wave[index].LineStyle.Thickness = 1;
                                    wave[index].SymbolStyle.Shape = SymbolShapeEnum.None;
                                    wave[index].LineStyle.Pattern = LinePatternEnum.Solid;
                                }
                                // Both flow variants go to the flow chart's group 0.
                                chartFlow.ChartGroups.Group0.ChartData.SeriesList.Add(wave[index]);
                                break;
                            // IPAP series are solid red lines without symbols on the pressure
                            // chart's group 0.
                            case WaveformType.IPAP:
                                wave[index].SymbolStyle.Color = Color.Red;
                                wave[index].SymbolStyle.Shape = SymbolShapeEnum.None;
                                wave[index].LineStyle.Color = Color.Red;
                                wave[index].LineStyle.Pattern = LinePatternEnum.Solid;                                
                                chartIPAP.ChartGroups.Group0.ChartData.SeriesList.Add(wave[index]);
                                break;
                            // Pulse series appear as red four-point stars on the pressure chart;
                            // the returned index is stored but no labels are made for this type.
                            case WaveformType.Pulse:
                                wave[index].SymbolStyle.Color = System.Drawing.Color.Red;
                                wave[index].SymbolStyle.Shape = SymbolShapeEnum.Star4;
                                wave[index].SymbolStyle.Size = 6;
                                wave[index].LineStyle.Pattern = LinePatternEnum.Custom;                                
                                nAddedSeriesIndex = chartIPAP.ChartGroups.Group0.ChartData.SeriesList.Add(wave[index]);
                                break;
                            // EPAP series combine a dark blue line with small black triangle
                            // symbols on the pressure chart's group 0.
                            case WaveformType.EPAP:
                                wave[index].LineStyle.Color = Color.DarkBlue;
                                wave[index].LineStyle.Thickness = 1;
                                wave[index].SymbolStyle.Shape = SymbolShapeEnum.Triangle;
                                wave[index].SymbolStyle.Size = 3;
                                wave[index].SymbolStyle.Color = System.Drawing.Color.Black;
                                wave[index].LineStyle.Pattern = LinePatternEnum.Custom;
                                chartIPAP.ChartGroups.Group0.ChartData.SeriesList.Add(wave[index]);
                                break;
                            // TB series use purple four-point stars on the pressure chart's group
                            // 0, with no labels.
                            case WaveformType.TB:
                                wave[index].SymbolStyle.Color = System.Drawing.Color.Purple;
                                wave[index].SymbolStyle.Shape = SymbolShapeEnum.Star4;
                                wave[index].SymbolStyle.Size = 6;
                                wave[index].LineStyle.Pattern = LinePatternEnum.Custom;                                
                                nAddedSeriesIndex = chartIPAP.ChartGroups.Group0.ChartData.SeriesList.Add(wave[index]);
                                break;
                            // The CA event series goes to the flow chart's group 1. Then one text
                            // label is created per point index stored under CA in LabelInfo.
                            // GroupIndex 1 with the returned SeriesIndex ties each label to this
                            // series. If the wave list holds two CA series, each gets its own full
                            // set of labels.
                            case WaveformType.CA:
                                wave[index].SymbolStyle.Color = System.Drawing.Color.DarkSalmon;
                                wave[index].SymbolStyle.Shape = SymbolShapeEnum.DashCircle;
                                wave[index].SymbolStyle.Size = 1;
                                wave[index].LineStyle.Pattern = LinePatternEnum.Custom;                                
                                nAddedSeriesIndex = chartFlow.ChartGroups.Group1.ChartData.SeriesList.Add(wave[index]);
                                //Create label with point index.
                                List<int> labelPointIndicesCA = new List<int>();

                                // When LabelInfo has no CA entry, the series is still plotted but
                                // gets no labels.
                                if (reportLogic.LabelInfo.TryGetValue(WaveformType.CA, out labelPointIndicesCA))
                                {
                                    for (int indexCA = 0; indexCA < labelPointIndicesCA.Count; indexCA++)
                                    {
                                        progLabel = chartFlow.ChartLabels.LabelsCollection.AddNewLabel();
                                        progLabel.AttachMethod = AttachMethodEnum.PointIndex;
                                        progLabel.AttachMethodData.GroupIndex = 1;
                                        progLabel.AttachMethodData.SeriesIndex = nAddedSeriesIndex;
                                        progLabel.AttachMethodData.PointIndex = labelPointIndicesCA[indexCA];
                                        progLabel.Compass = LabelCompassEnum.North;
                                        progLabel.Connected = false;
                                        // A 5-point font keeps the event text small above its
                                        // point, and North places it above the point without a
                                        // connecting line.
                                        progLabel.Style.Font = new Font("Tahoma", 5F);
                                        progLabel.Visible = true;
                                        progLabel.Text = Resources.FlagsReportGraph_CA;
                                    }
                                }
                                break;
                            // OA follows the same pattern as CA, with dark green markers and the
                            // OA flag text.
                            case WaveformType.OA:
                                wave[index].SymbolStyle.Color = System.Drawing.Color.DarkGreen;
                                wave[index].SymbolStyle.Shape = SymbolShapeEnum.DashCircle;
                                wave[index].SymbolStyle.Size = 1;
                                wave[index].LineStyle.Pattern = LinePatternEnum.Custom;                                
                                nAddedSeriesIndex = chartFlow.ChartGroups.Group1.ChartData.SeriesList.Add(wave[index]);
                                //Create label with point index.
                                List<int> labelPointIndicesOA = new List<int>();

                                if (reportLogic.LabelInfo.TryGetValue(WaveformType.OA, out labelPointIndicesOA))
                                {
                                    for (int indexOA = 0; indexOA < labelPointIndicesOA.Count; indexOA++)
                                    {
                                        progLabel = chartFlow.ChartLabels.LabelsCollection.AddNewLabel();
                                        progLabel.AttachMethod = AttachMethodEnum.PointIndex;
                                        progLabel.AttachMethodData.GroupIndex = 1;
                                        progLabel.AttachMethodData.SeriesIndex = nAddedSeriesIndex;
                                        progLabel.AttachMethodData.PointIndex = labelPointIndicesOA[indexOA];
                                        progLabel.Compass = LabelCompassEnum.North;
                                        progLabel.Connected = false;
                                        progLabel.Style.Font = new Font("Tahoma", 5F);
                                        progLabel.Visible = true;
                                        progLabel.Text = Resources.FlagsReportGraph_OA;
                                    }
                                }
                                break;
                            // H follows the same pattern, with dark blue markers and the H flag
                            // text.
                            case WaveformType.H:
                                wave[index].SymbolStyle.Color = System.Drawing.Color.DarkBlue;
                                wave[index].SymbolStyle.Shape = SymbolShapeEnum.DashCircle;
                                wave[index].SymbolStyle.Size = 1;
                                wave[index].LineStyle.Pattern = LinePatternEnum.Custom;
                                nAddedSeriesIndex = chartFlow.ChartGroups.Group1.ChartData.SeriesList.Add(wave[index]);
                                //Create label with point index.
                                List<int> labelPointIndicesH = new List<int>();

                                if (reportLogic.LabelInfo.TryGetValue(WaveformType.H, out labelPointIndicesH))
                                {
                                    for (int indexH = 0; indexH < labelPointIndicesH.Count; indexH++)
                                    {
                                        progLabel = chartFlow.ChartLabels.LabelsCollection.AddNewLabel();
                                        progLabel.AttachMethod = AttachMethodEnum.PointIndex;
                                        progLabel.AttachMethodData.GroupIndex = 1;
                                        progLabel.AttachMethodData.SeriesIndex = nAddedSeriesIndex;
                                        progLabel.AttachMethodData.PointIndex = labelPointIndicesH[indexH];
                                        progLabel.Compass = LabelCompassEnum.North;
                                        progLabel.Connected = false;
                                        progLabel.Style.Font = new Font("Tahoma", 5F);
                                        progLabel.Visible = true;
                                        progLabel.Text = Resources.FlagsReportGraph_H;
                                    }
                                }
                                break;
                            // FL follows the same pattern, with deep pink markers and the FL flag
                            // text.
                            case WaveformType.FL:
                                wave[index].SymbolStyle.Color = System.Drawing.Color.DeepPink;
                                wave[index].SymbolStyle.Shape = SymbolShapeEnum.DashCircle;
                                wave[index].SymbolStyle.Size = 1;
                                wave[index].LineStyle.Pattern = LinePatternEnum.Custom;                                
                                nAddedSeriesIndex = chartFlow.ChartGroups.Group1.ChartData.SeriesList.Add(wave[index]);
                                //Create label with point index.
                                List<int> labelPointIndicesFL = new List<int>();

                                if (reportLogic.LabelInfo.TryGetValue(WaveformType.FL, out labelPointIndicesFL))
                                {
                                    for (int indexFL = 0; indexFL < labelPointIndicesFL.Count; indexFL++)
                                    {
                                        progLabel = chartFlow.ChartLabels.LabelsCollection.AddNewLabel();
                                        progLabel.AttachMethod = AttachMethodEnum.PointIndex;
                                        progLabel.AttachMethodData.GroupIndex = 1;
                                        progLabel.AttachMethodData.SeriesIndex = nAddedSeriesIndex;
                                        progLabel.AttachMethodData.PointIndex = labelPointIndicesFL[indexFL];
                                        progLabel.Compass = LabelCompassEnum.North;
                                        progLabel.Connected = false;
                                        progLabel.Style.Font = new Font("Tahoma", 5F);
                                        progLabel.Visible = true;
                                        progLabel.Text = Resources.FlagsReportGraph_FL;
                                    }
                                }
                                break;
                            // VS follows the same pattern, with yellow markers and the VS flag
                            // text.
                            case WaveformType.VS:
                                wave[index].SymbolStyle.Color = System.Drawing.Color.Yellow;
                                wave[index].SymbolStyle.Shape = SymbolShapeEnum.DashCircle;
                                wave[index].SymbolStyle.Size = 1;
                                wave[index].LineStyle.Pattern = LinePatternEnum.Custom;
                                nAddedSeriesIndex = chartFlow.ChartGroups.Group1.ChartData.SeriesList.Add(wave[index]);
                                //Create label with point index.
                                List<int> labelPointIndicesVS = new List<int>();

                                if (reportLogic.LabelInfo.TryGetValue(WaveformType.VS, out labelPointIndicesVS))
                                {
                                    for (int indexVS = 0; indexVS < labelPointIndicesVS.Count; indexVS++)
                                    {
                                        progLabel = chartFlow.ChartLabels.LabelsCollection.AddNewLabel();
                                        progLabel.AttachMethod = AttachMethodEnum.PointIndex;
                                        progLabel.AttachMethodData.GroupIndex = 1;
                                        progLabel.AttachMethodData.SeriesIndex = nAddedSeriesIndex;
                                        progLabel.AttachMethodData.PointIndex = labelPointIndicesVS[indexVS];
                                        progLabel.Compass = LabelCompassEnum.North;
                                        progLabel.Connected = false;
                                        progLabel.Style.Font = new Font("Tahoma", 5F);
                                        progLabel.Visible = true;
                                        progLabel.Text = Resources.FlagsReportGraph_VS;
                                    }
                                }
                                break;
                            // RE follows the same pattern, with orange markers and the RE flag
                            // text.
                            case WaveformType.RE:
                                wave[index].SymbolStyle.Color = System.Drawing.Color.Orange;
                                wave[index].SymbolStyle.Shape = SymbolShapeEnum.DashCircle;
                                wave[index].SymbolStyle.Size = 1;
                                wave[index].LineStyle.Pattern = LinePatternEnum.Custom;                                
                                nAddedSeriesIndex = chartFlow.ChartGroups.Group1.ChartData.SeriesList.Add(wave[index]);
                                //Create label with point index.
                                List<int> labelPointIndicesRE = new List<int>();

                                if (reportLogic.LabelInfo.TryGetValue(WaveformType.RE, out labelPointIndicesRE))
                                {
                                    for (int indexRE = 0; indexRE < labelPointIndicesRE.Count; indexRE++)
                                    {
                                        progLabel = chartFlow.ChartLabels.LabelsCollection.AddNewLabel();
                                        progLabel.AttachMethod = AttachMethodEnum.PointIndex;
                                        progLabel.AttachMethodData.GroupIndex = 1;
                                        progLabel.AttachMethodData.SeriesIndex = nAddedSeriesIndex;
                                        progLabel.AttachMethodData.PointIndex = labelPointIndicesRE[indexRE];
                                        progLabel.Compass = LabelCompassEnum.North;
                                        progLabel.Connected = false;
                                        progLabel.Style.Font = new Font("Tahoma", 5F);
                                        progLabel.Visible = true;
                                        progLabel.Text = Resources.FlagsReportGraph_RE;
                                    }
                                }
                                break;
                            // LL series use large light gray stars of size 65 on the flow chart's
                            // group 1 without labels; the line pattern here is DashDot, unlike the
                            // other event types.
                            case WaveformType.LL:
                                wave[index].SymbolStyle.Color = System.Drawing.Color.LightGray;
                                wave[index].SymbolStyle.Shape = SymbolShapeEnum.Star4;
                                wave[index].SymbolStyle.Size = 65;
                                wave[index].LineStyle.Pattern = LinePatternEnum.DashDot;
                                nAddedSeriesIndex = chartFlow.ChartGroups.Group1.ChartData.SeriesList.Add(wave[index]);
                                break;
                            // VB series use large light blue stars; the index from Add is not
                            // kept, so nAddedSeriesIndex keeps its previous value.
                            case WaveformType.VB:
                                wave[index].SymbolStyle.Color = System.Drawing.Color.LightBlue;
                                wave[index].SymbolStyle.Shape = SymbolShapeEnum.Star4;
                                wave[index].SymbolStyle.Size = 65;
                                wave[index].LineStyle.Pattern = LinePatternEnum.Custom;
                                chartFlow.ChartGroups.Group1.ChartData.SeriesList.Add(wave[index]);
                                break;
                            // PB series use large light green stars on the flow chart's group 1
                            // without labels.
                            case WaveformType.PB:
                                wave[index].SymbolStyle.Color = System.Drawing.Color.LightGreen;
                                wave[index].SymbolStyle.Shape = SymbolShapeEnum.Star4;
                                wave[index].SymbolStyle.Size = 65;
                                wave[index].LineStyle.Pattern = LinePatternEnum.Custom;
                                nAddedSeriesIndex = chartFlow.ChartGroups.Group1.ChartData.SeriesList.Add(wave[index]);
                                break;
                        }

                        // This runs after the switch for every series, including types with no
                        // case, which are styled here but never added to a chart.
                        wave[index].LegendEntry = false;
                        wave[index].Display = SeriesDisplayEnum.Auto;

                        //Make data points visible on graph not connected
                        chartFlow.ChartGroups.Group0.ChartData.SetHole(-1f);
                        // The -1 hole is set again on all four groups after each series, matching
                        // the Hole values set before the loop.
                        chartFlow.ChartGroups.Group1.ChartData.SetHole(-1f);
                        chartIPAP.ChartGroups.Group0.ChartData.SetHole(-1f);
                        chartIPAP.ChartGroups.Group1.ChartData.SetHole(-1f);
                    }
                }
            }
        }

        #region ActiveReports Component Designer generated code

        /// <summary>
        /// The hosted chart controls are cleaned up through the workaround helper before the
        /// designer components are disposed, and only when called from Dispose rather than a
        /// finalizer. The base class is disposed in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraphFlow);
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraphIPAP);

                if(this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion ActiveReports Component Designer generated code
    }
}

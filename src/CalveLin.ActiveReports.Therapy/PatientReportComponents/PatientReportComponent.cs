/*
 * Builds one section of a patient therapy report: a header with a title and two summary figures,
 * plus either a detail band with a stacked bar chart of daily values or a footer notice when the
 * metric is not shown. The public constructor checks the runtime type of the logic object. For
 * AHI, usage-hours or mask-fit logic it sets the title and figures, picks the chart series, day
 * count and two fill colors, and sets which bands are visible. When the report starts, the chart
 * gets that series, both axes are sized from the day range and the largest value, and each bar
 * gets a lighter top slice drawn as a second stacked series.
 */
using System;

using System.Globalization;
using System.Windows.Forms;
using C1.Win.C1Chart;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using Label = GrapeCity.ActiveReports.SectionReportModel.Label;
using TextBox = GrapeCity.ActiveReports.SectionReportModel.TextBox;
using CalveLin.ActiveReports.Therapy.Properties;
using CalveLin.ActiveReports.DataContainers;
using System.ComponentModel;
using System.Drawing;
using CalveLin.ActiveReports.Common.Workarounds;
using System.Diagnostics.CodeAnalysis;

namespace CalveLin.ActiveReports.Therapy.PatientReportComponents
{
   /// <summary>
   /// A section report for one metric, configured entirely from the logic object passed to its
   /// constructor and drawn when ReportStart fires.
   /// </summary>
   [SuppressMessage(
      "Microsoft.Naming",
      "CA1709:IdentifiersShouldBeCasedCorrectly",
      MessageId = "AHI",
      Justification = "closest thing to a 'natural' acronym")
   ]
   internal class PatientReportComponent : SectionReport
   {
      /// <summary>
      /// Only the field matching the logic's runtime type is set; the other two stay null.
      /// </summary>
      private PatientAHIReportLogic _ahiReportLogic = null;
      private PatientHOUReportLogic _houReportLogic = null;
      private PatientMaskFitReportLogic _maskFitReportLogic = null;
      /// <summary>
      /// Kept in its base type so FormatChart can read the selection dates whatever the metric.
      /// </summary>
      private TherapyDataReportLogic _logic;
      private C1Chart chart;
      /// <summary>
      /// The series taken from the logic's ChartData; PopulateChart adds it to the chart and
      /// PopulateBarTop later lowers its Y values.
      /// </summary>
      private ChartDataSeries series;
      /// <summary>
      /// Checked again in FormatChart so the usage-hours chart gets its own Y step.
      /// </summary>
      private Type _reportLogicType;
      /// <summary>
      /// Inclusive day count of the selection, e.g. a start on the 1st and an end on the 30th gives
      /// 29 + 1 = 30; used to space X labels.
      /// </summary>
      private int xPoints = 0; // number of x values in the data
      /// <summary>
      /// Fill for the bar body; _color1 below fills the top slice.
      /// </summary>
      private Color _color;
      private Color _color1;
     
      #region Private Constructor
      /// <summary>
      /// Used only through the public constructor's this() call, so the designer controls exist
      /// before their fonts and text are set.
      /// </summary>
      private PatientReportComponent()
         : base()
      {
         //
         // Required for ActiveReports Designer support
         //
         InitializeComponent();
      }
      #endregion

      public PatientReportComponent(TherapyDataReportLogic logic): this()
      {
         // These two constants are only font face names handed to Font.
         const string CentraleSansMedium = "CentraleSans-Bold";
         const string ArialUnicode = "Arial Unicode MS";
         
         // The font name here comes from InitializeComponent's resources. If it already names the
         // Unicode face, that face is kept at regular weight; otherwise every figure and label
         // switches to the other face, with bold figures and title.
         if (string.Equals(this.textAverage.Font.Name, ArialUnicode, StringComparison.Ordinal))
         {
            this.textAverage.Font = new System.Drawing.Font(ArialUnicode, 20F, System.Drawing.FontStyle.Regular);
            this.textMax.Font = new System.Drawing.Font(ArialUnicode, 20F, System.Drawing.FontStyle.Regular);
            this.labelAverage.Font = new System.Drawing.Font(ArialUnicode, 10F);
            this.labelBest.Font = new System.Drawing.Font(ArialUnicode, 10F);
            this.labelTitle.Font = new System.Drawing.Font(ArialUnicode, 15F, System.Drawing.FontStyle.Regular);
            this.labelNotSupported.Font = new System.Drawing.Font(ArialUnicode, 18F);
         }
         else
         {
            this.textAverage.Font = new System.Drawing.Font(CentraleSansMedium, 20F, System.Drawing.FontStyle.Bold);
            this.textMax.Font = new System.Drawing.Font(CentraleSansMedium, 20F, System.Drawing.FontStyle.Bold);
            this.labelAverage.Font = new System.Drawing.Font(CentraleSansMedium, 10F);
            this.labelBest.Font = new System.Drawing.Font(CentraleSansMedium, 10F);         
            this.labelTitle.Font = new System.Drawing.Font(CentraleSansMedium, 15F, System.Drawing.FontStyle.Bold);
            this.labelNotSupported.Font = new System.Drawing.Font(CentraleSansMedium, 18F);
         }

         // Alpha values out of 255: the bar body is nearly opaque, and the top slice at 160 is
         // lighter.
         const int Transparency = 240;
         const int TransparencyTop = 160;

         _logic = logic;

         // Exact type match, so a subclass of one of these logic types matches none of the
         // branches. Only these three branches set series and the colors, which ReportStart then
         // uses.
         _reportLogicType = logic.GetType();
         if (_reportLogicType == typeof(PatientAHIReportLogic))
         {
            _ahiReportLogic = (PatientAHIReportLogic)logic;
            this.labelTitle.Text = Resources.AHI;
            // A whole average such as 4.0 is shown with no decimals and anything else with one,
            // e.g. 4.25 takes one decimal.
            if (_ahiReportLogic.AverageAHI % 1 == 0)
            {
               this.textAverage.Text = _ahiReportLogic.FormatAverage(_ahiReportLogic.AverageAHI, 0);
            }
            else
            {
               this.textAverage.Text = _ahiReportLogic.FormatAverage(_ahiReportLogic.AverageAHI, 1);
            }
            // The best AHI is the minimum and fills the textMax slot. The test runs on the value
            // rounded to one decimal, so 2.96 rounds to 3.0 and is shown with no decimals.
            if ((Math.Round(_ahiReportLogic.MinAHI, 1)) % 1 == 0)
            {
               this.textMax.Text = _ahiReportLogic.FormatAverage(_ahiReportLogic.MinAHI, 0);
            }
            else
            {
               this.textMax.Text = _ahiReportLogic.FormatAverage(Math.Round(_ahiReportLogic.MinAHI, 1), 1);
            }

            series = _ahiReportLogic.ChartData["ApneaHypopneaIndex"];
            // ToOADate counts days, so the difference is the span in days; the cast drops any
            // fraction of a day.
            xPoints = (int)((_ahiReportLogic.SelectionEndDate.ToOADate() - _ahiReportLogic.SelectionStartDate.ToOADate()) + 1);           

            // The six-digit hex parses to an RGB value with zero alpha, so the outer FromArgb
            // supplies the alpha.
            _color = Color.FromArgb(Transparency, Color.FromArgb(Int32.Parse("0088C4", NumberStyles.HexNumber)));
            _color1 = Color.FromArgb(TransparencyTop, Color.FromArgb(Int32.Parse("0088C4", NumberStyles.HexNumber)));
            

            // When AHI is not shown, the chart band and all header figures are hidden and the
            // footer with labelNotSupported is shown instead.
            if (_ahiReportLogic.ShowAHI == false)
            {
               this.detail.Visible = false;
               this.reportFooter1.Visible = true;
               this.textAverage.Visible = false;
               this.labelAverage.Visible = false;
               this.textMax.Visible = false;
               this.labelBest.Visible = false;
            }
            else
            {
               this.detail.Visible = true;
               this.reportFooter1.Visible = false;
               this.textAverage.Visible = true;
               this.labelAverage.Visible = true;
               this.textMax.Visible = true;
               this.labelBest.Visible = true;

            }
         }
         else if (_reportLogicType == typeof(PatientHOUReportLogic))
         {
            _houReportLogic = (PatientHOUReportLogic)logic;
            this.labelTitle.Text = Resources.DeviceUsage;

            TimeSpan ts;
            ts = _houReportLogic.GetTimeSpanStatistic(StatisticType.AverageUsageDuration);
            // Hours and two-digit minutes, e.g. 7 h 5 min is shown as "7:05".
            this.textAverage.Text = ts.Hours.ToString() + ":" + ts.Minutes.ToString("00");
            
            ts = _houReportLogic.GetTimeSpanStatistic(StatisticType.MaxUsageDuration);
            this.textMax.Text = ts.Hours.ToString() + ":" + ts.Minutes.ToString("00");

            series = _houReportLogic.ChartData["HoursOfUse"];
            xPoints = (int)((_houReportLogic.SelectionEndDate.ToOADate() - _houReportLogic.SelectionStartDate.ToOADate()) + 1);

            _color = Color.FromArgb(Transparency, Color.FromArgb(Int32.Parse("3FAB3C", NumberStyles.HexNumber)));
            _color1 = Color.FromArgb(TransparencyTop, Color.FromArgb(Int32.Parse("3FAB3C", NumberStyles.HexNumber)));
            
            // This branch always shows the chart; the header figures keep their designer
            // visibility.
            this.detail.Visible = true;
            this.reportFooter1.Visible = false;
         }
         else if (_reportLogicType == typeof(PatientMaskFitReportLogic))
         {
            _maskFitReportLogic = (PatientMaskFitReportLogic)logic;
            this.labelTitle.Text = Resources.MaskFit;
            // Same whole-or-one-decimal rule as for AHI, applied to the mask-fit percentages.
            if (_maskFitReportLogic.AverageMaskFit % 1 == 0)
            {
               this.textAverage.Text = _maskFitReportLogic.FormatPercent(_maskFitReportLogic.AverageMaskFit, 0).ToString();
            }
            else
            {
               this.textAverage.Text = _maskFitReportLogic.FormatPercent(_maskFitReportLogic.AverageMaskFit, 1).ToString();
            }
            if (_maskFitReportLogic.MaxMaskFit % 1 == 0)
            {
               this.textMax.Text = _maskFitReportLogic.FormatPercent(_maskFitReportLogic.MaxMaskFit, 0).ToString();
            }
            else
            {
               this.textMax.Text = _maskFitReportLogic.FormatPercent(_maskFitReportLogic.MaxMaskFit, 1).ToString();
            }
            
            series = _maskFitReportLogic.ChartData["MaskFit"];
            
            xPoints = (int)((_maskFitReportLogic.SelectionEndDate.ToOADate() - _maskFitReportLogic.SelectionStartDate.ToOADate()) + 1);

            _color = Color.FromArgb(Transparency, Color.FromArgb(Int32.Parse("EDAF02", NumberStyles.HexNumber)));
            _color1 = Color.FromArgb(TransparencyTop, Color.FromArgb(Int32.Parse("EDAF02", NumberStyles.HexNumber)));
            

            // Same band switching as the AHI case, driven by ShowMaskFit.
            if (_maskFitReportLogic.ShowMaskFit == false)
            {
               this.detail.Visible = false;
               this.reportFooter1.Visible = true;
               this.textAverage.Visible = false;
               this.labelAverage.Visible = false;
               this.textMax.Visible = false;
               this.labelBest.Visible = false;
            }
            else
            {
               this.detail.Visible = true;
               this.reportFooter1.Visible = false;
               this.textAverage.Visible = true;
               this.labelAverage.Visible = true;
               this.textMax.Visible = true;
               this.labelBest.Visible = true;
            }
         }
      }

      /// <summary>
      /// Wired to ReportStart in InitializeComponent. PopulateChart must run first because
      /// FormatChart reads the Y values and MaxY of the series it adds.
      /// </summary>
      private void PatientReport_ReportStart(object sender, EventArgs e)
      {
         chart = (C1Chart)ctGraph.Control;         
         PopulateChart();
         FormatChart();
      }

      /// <summary>
      /// Sets the chart's look and both axes. The Y axis depends on the largest data value, and the
      /// call ends by adding the bar-top series.
      /// </summary>
      private void FormatChart()
      {  
         const int YAxisMaxPadding = 2; //top bar height = YAxisMaxPadding * 0.01
         const int YAxisMax = 15; //Minimum chart Y axis max: YAxisMax - YAxisMaxPadding
            
         chart.AutoScaleMode = AutoScaleMode.None;
         chart.BorderStyle = BorderStyle.None;
         chart.UseAntiAliasedText = true;
         chart.UseAntiAliasedGraphics = false;
         chart.Footer.Visible = false;
         chart.Header.Visible = false;
         chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
         chart.ChartArea.Inverted = false;
         chart.Style.BackColor = Color.Transparent;
                                    
         // overall Chart (top level) attributes
         chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.Bar;
         chart.ChartGroups.Group0.Name = "ApneaHypopneaIndex";
         chart.ChartGroups.Group0.ShowOutline = false;
         // Stacking lets the top-slice series from PopulateBarTop sit on each bar, so together
         // they reach the original height.
         chart.ChartGroups.Group0.Stacked = true;
         chart.ChartGroups.Group0.Use3D = false;
         chart.ChartGroups.Group0.Visible = true;
         chart.ChartGroups.Group0.Bar.ClusterWidth = 85;
         chart.ChartGroups.Group0.Bar.ClusterOverlap = 0;

         //X axis
         chart.ChartArea.AxisX.AutoMajor = false;
         chart.ChartArea.AxisX.UnitMajor = 1;
         // Caps the X labels at about 30 by stepping whole days, rounded up: 90 days gives a step
         // of 3 and 91 days gives 91 / 30 = 3, remainder 1, so a step of 4.
         if (xPoints / chart.ChartArea.AxisX.UnitMajor > 30)
         {
            chart.ChartArea.AxisX.UnitMajor = xPoints / 30;         
            if (xPoints % chart.ChartArea.AxisX.UnitMajor > 0)
            {
               chart.ChartArea.AxisX.UnitMajor = chart.ChartArea.AxisX.UnitMajor + 1;
            }
         }
         
         chart.ChartArea.AxisX.Compass = CompassEnum.South;
         chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dash;
         chart.ChartArea.AxisX.GridMajor.Visible = false;
         chart.ChartArea.AxisX.GridMinor.Visible = false;
         chart.ChartArea.AxisX.Text = string.Empty;
         chart.ChartArea.AxisX.Thickness = 1;
         chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.None;
         chart.ChartArea.AxisX.TickMajor = TickMarksEnum.None;
         chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
         chart.ChartArea.AxisX.Visible = true;
         //X Max and Min
         chart.ChartArea.AxisX.AutoMax = false;
         //extra half day required due to the ahi min average
         chart.ChartArea.AxisX.Max = _logic.SelectionEndDate.AddHours(12).ToOADate();
         chart.ChartArea.AxisX.AutoMin = false;
         // With the half-day padding on both ends, each daily bar centred on its date fits inside
         // the axis.
         chart.ChartArea.AxisX.Min = _logic.SelectionStartDate.AddHours(-12).ToOADate();
         //X Minor
         chart.ChartArea.AxisX.AutoMinor = false;
         chart.ChartArea.AxisX.UnitMinor = chart.ChartArea.AxisX.UnitMajor / 2;
         //X Origin
         chart.ChartArea.AxisX.AutoOrigin = false;
         // The X origin is the padded start, not the first date.
         chart.ChartArea.AxisX.Origin = chart.ChartArea.AxisX.Min;
         chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextToAxis;
         chart.ChartArea.AxisX.Alignment = StringAlignment.Far; //before rotation it is right aligned just above the axis line
         chart.ChartArea.AxisX.AnnoFormat = FormatEnum.Custom; // anno format is custom to time based     
         chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.ValueLabels;// "Value Labels"
         //dates in PT U.S. format ("MMM" month representation), so angle required
         chart.ChartArea.AxisX.AnnotationRotation = -60;

         //Get the Pattern to use for the Timeline from the Current Culture 
         string pattern = GetTimelineDateFormat(CultureInfo.CurrentCulture);

         // Min + 0.5 days undoes the 12-hour padding, so labels start on the selection start date
         // and step by UnitMajor days up to the padded end.
         for (double dx = chart.ChartArea.AxisX.Min + .5; dx <= chart.ChartArea.AxisX.Max; dx += chart.ChartArea.AxisX.UnitMajor)
         {
            DateTime dt = DateTime.FromOADate(dx);
            chart.ChartArea.AxisX.ValueLabels.Add(new ValueLabel
                        {
                           Text = dt.ToString(pattern, CultureInfo.CurrentCulture),
                           NumericValue = dt.ToOADate()
                           
                        });
         }
         
         chart.ChartArea.AxisX.Font = new Font("Verdana", 6, FontStyle.Regular);

         // modify the 0 < AHIAverage < 2 to show as 0.2
         ChartDataSeriesCollection collection = chart.ChartGroups[0].ChartData.SeriesList;         
         // Non-negative values below 0.2 are raised to 0.2, so even a zero day draws a stub.
         // Negative values, such as the -1 hole marker, are left alone.
         for (int t = 0; t < collection[0].Y.Length; t++)
         {
            if (Convert.ToDouble(collection[0].Y[t]) >= 0 && Convert.ToDouble(collection[0].Y[t]) < .2F)
            {
               collection[0].Y[t] = .2F;
            }
         }

         //assing the max after we know the highest average
         int axisMaxTop = (int)chart.ChartGroups.Group0.ChartData.MaxY + YAxisMaxPadding < YAxisMax ? YAxisMax : (int)chart.ChartGroups.Group0.ChartData.MaxY + YAxisMaxPadding;
         
         // axisMaxTop is the largest value truncated plus 2, but never less than 15; e.g. MaxY 8.7
         // gives 10, so 15, and MaxY 70.3 gives 72.
         chart.ChartArea.AxisY.AutoMajor = false;
         
         // Usage hours step by 5. The other metrics pick 40, 25 or 15 from axisMaxTop, e.g. 72
         // gives 25.
         if (_reportLogicType == typeof(PatientHOUReportLogic))
         {
            chart.ChartArea.AxisY.UnitMajor = 5; //5 increments
         }
         else if (axisMaxTop >= 100)
         {
            chart.ChartArea.AxisY.UnitMajor = 40;
         }
         else if (axisMaxTop >= 60 && axisMaxTop < 100)
         {
            chart.ChartArea.AxisY.UnitMajor = 25;
         }
         else
         {
            chart.ChartArea.AxisY.UnitMajor = 15;
         }

         // no more than 10 in intervals, otherwise produces garbage
         if (axisMaxTop / chart.ChartArea.AxisY.UnitMajor > 10)
         {
            // With more than 10 intervals, the step becomes axisMaxTop / 10 rounded up, e.g. usage
            // hours with axisMaxTop 60 give 60 / 5 = 12 intervals, so the step becomes 6.
            chart.ChartArea.AxisY.UnitMajor = axisMaxTop / 10;
            if (axisMaxTop % chart.ChartArea.AxisY.UnitMajor > 0)
            {
               chart.ChartArea.AxisY.UnitMajor = chart.ChartArea.AxisY.UnitMajor + 1;
            }
         }

         //Y Max and Min         
         chart.ChartArea.AxisY.AutoMax = false;
         // Adds a quarter step of headroom, truncated, e.g. 72 + (int)(25 / 4) = 78.
         chart.ChartArea.AxisY.Max = axisMaxTop + (int)(chart.ChartArea.AxisY.UnitMajor / 4);
         chart.ChartArea.AxisY.AutoMin = false;
         chart.ChartArea.AxisY.Min = 0;
         //Y Minor
         chart.ChartArea.AxisY.AutoMinor = false;
         // The minor unit is set very small, and minor grid lines and ticks stay hidden.
         chart.ChartArea.AxisY.UnitMinor = (double).01F;
         //Y Origin
         chart.ChartArea.AxisY.AutoOrigin = false;
         chart.ChartArea.AxisY.Origin = chart.ChartArea.AxisY.Min;

         chart.ChartArea.AxisY.Compass = CompassEnum.West;         
         chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Solid;
         chart.ChartArea.AxisY.GridMajor.Visible = true;
         chart.ChartArea.AxisY.GridMinor.Visible = false;
         chart.ChartArea.AxisY.Alignment = StringAlignment.Center;         
         chart.ChartArea.AxisY.Thickness = 1;
         chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
         chart.ChartArea.AxisY.TickMajor = TickMarksEnum.None;
         chart.ChartArea.AxisY.TickMinor = TickMarksEnum.None;
         chart.ChartArea.AxisY.Visible = true;
         chart.ChartArea.AxisY.Font = new Font("Verdana", 6, FontStyle.Regular);
         //Y Labels
         chart.ChartArea.AxisY.AnnoFormat = FormatEnum.Custom;
         chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
         chart.ChartArea.AxisY.AnnotationRotation = 0;


         // One label per major step from 0 up to Max, e.g. 0, 25, 50 and 75 for a Max of 78.
         for (int x = 0; x <= chart.ChartArea.AxisY.Max; x += (int)chart.ChartArea.AxisY.UnitMajor)
         {
            // Three leading spaces then the last three characters right-align each number in three
            // characters, e.g. "   5" becomes "  5".
            string textLabel = string.Format("   {0}", x);
            chart.ChartArea.AxisY.ValueLabels.Add(x, textLabel.Substring(textLabel.Length - 3));
         }

         // The slice is one hundredth of axisMaxTop rounded to one decimal. Decimal rounding goes
         // to even at midpoints, so 15 gives 0.15, which becomes 0.2.
         PopulateBarTop(Math.Round((decimal)(axisMaxTop * 0.01), 1));
      }

      /// <summary>
      /// Builds a day-and-month pattern from the culture's short date by removing the year and the
      /// separator it leaves behind. E.g. "M/d/yyyy" becomes "M/d/" and then "M/d", and
      /// "yyyy-MM-dd" becomes "-MM-dd" and then "MM-dd".
      /// </summary>
      private static string GetTimelineDateFormat(CultureInfo culture)
      {
         //Get the Date format for the current culture as defined by the OS so that we have culture compliant dates.
         //Depending on the culture the result may be something like MM/dd, dd/MM, MM.dd, etc.
         //We have to strip out the year format regardless of its location in the pattern 
         string sPattern = culture.DateTimeFormat.ShortDatePattern;
         // The culture's own separator is needed for cultures that use '.' or '-' instead of '/'.
         string sSep = culture.DateTimeFormat.DateSeparator;

         //Remove "Year" format which may be somewhere in the pattern
         sPattern = sPattern.Replace("y", "");
         //We have to strip out any adjoining date separators as remnants of the original year format. 
         //If we have two separators adjacent or at the start or end,we replace them with a single separator
         //This will resolve issues if using a slash separator which we have to use "//" in .Net to indicate a slash literal 
         sPattern = sPattern.Replace("//", "/");
         //handle any situations where a single on adjacent day or month indicators without a date separator 
         sPattern = sPattern.Replace(sSep + sSep, sSep);

         //Remove any separator from the begniing and end of the string if it is there.
         if (sPattern.StartsWith("/") || sPattern.StartsWith(sSep))
         {
            // Only one character is trimmed from each end, which is enough for a single leftover
            // separator.
            sPattern = sPattern.Substring(1);
         }
         if (sPattern.EndsWith("/") || sPattern.EndsWith(sSep))
         {
            sPattern = sPattern.Substring(0, sPattern.Length - 1);
         }

         return sPattern;
      }

      /// <summary>
      /// Clears any series from the designer, so the chart holds only the metric's series.
      /// </summary>
      private void PopulateChart()
      {
         //Clear out test code info
         this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
         
         // In C1Chart, data points equal to Hole are not plotted, so -1 values show as gaps
         // instead of bars.
         this.chart.ChartGroups.Group0.ChartData.Hole = -1;
         series.LineStyle.Thickness = 1;
         series.LegendEntry = true;
         series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
         series.FillStyle.Color1 = _color;
         
         this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
      }

      /// <summary>
      /// Each point gets a second stacked value of topHeight in the lighter color. The same amount
      /// is taken off the original bar, so the total height stays the same and the last slice reads
      /// as a cap.
      /// </summary>
      private void PopulateBarTop(decimal topHeight)
      {      
         ChartDataSeries series1 = new ChartDataSeries();
         series1.Label = "BarTip";
         series1.X.DataType = typeof(DateTime);
         series1.Y.DataType = typeof(float);
         series1.LineStyle.Thickness = 1;
         series1.LegendEntry = true;

         series1.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
         series1.FillStyle.Color1 = _color1;

         // X values are copied point by point from the main series, so both series line up date
         // for date.
         series1.AutoEnumerate = true;
         
         for (int i = 0; i < series.X.Length; i++)
         {
            series1.X.Add(series.X[i]);
            series1.Y.Add(topHeight);
            // Runs in decimal and only after FormatChart has raised small values, so a bar raised
            // to 0.2 with a 0.2 slice keeps a zero-height body.
            series.Y[i] = Convert.ToDecimal(series.Y[i]) - topHeight;
         }
         
         this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series1);
      }

      #region ActiveReports Designer generated code
      /// <summary>
      /// The custom chart control is handed to the cleanup helper before the designer container and
      /// the base report are disposed.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);

            if (components != null)
            {
               components.Dispose();
            }
         }
         
         base.Dispose(disposing);
      }

      private Label labelBest;
      private TextBox textAverage;
      private TextBox textMax;
      private Detail detail;
      private ReportHeader reportHeader1;
      /// <summary>
      /// Holds labelNotSupported; it is made visible instead of the detail band when AHI or mask
      /// fit is not shown.
      /// </summary>
      private ReportFooter reportFooter1;

      private Label labelTitle;
      private Label labelNotSupported;      
      private Line lineY;
      private Line lineX;
      private Label labelAverage;
      private System.ComponentModel.Container components;
      /// <summary>
      /// Hosts the C1Chart; ReportStart casts its Control to get the chart that is then filled and
      /// formatted.
      /// </summary>
      private CustomControl ctGraph;

      /// <summary>
      /// Creates the three bands in order header, detail and footer, places the controls, applies
      /// resource layout, and subscribes ReportStart, which is what triggers chart drawing.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientReportComponent));
         this.labelBest = new GrapeCity.ActiveReports.SectionReportModel.Label();
         this.textAverage = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
         this.textMax = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
         this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
         this.labelNotSupported = new GrapeCity.ActiveReports.SectionReportModel.Label();
         this.labelAverage = new GrapeCity.ActiveReports.SectionReportModel.Label();
         this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
         this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
         this.lineY = new GrapeCity.ActiveReports.SectionReportModel.Line();
         this.lineX = new GrapeCity.ActiveReports.SectionReportModel.Line();
         this.reportHeader1 = new GrapeCity.ActiveReports.SectionReportModel.ReportHeader();
         this.reportFooter1 = new GrapeCity.ActiveReports.SectionReportModel.ReportFooter();
         ((System.ComponentModel.ISupportInitialize)(this.labelBest)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textAverage)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textMax)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.labelNotSupported)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.labelAverage)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
         // 
         // labelBest
         // 
         resources.ApplyResources(this.labelBest, "labelBest");
         this.labelBest.Name = "labelBest";
         // 
         // textAverage
         // 
         resources.ApplyResources(this.textAverage, "textAverage");
         this.textAverage.Name = "textAverage";
         // 
         // textMax
         // 
         resources.ApplyResources(this.textMax, "textMax");
         this.textMax.Name = "textMax";
         // 
         // labelTitle
         // 
         resources.ApplyResources(this.labelTitle, "labelTitle");
         this.labelTitle.Name = "labelTitle";
         // 
         // labelNotSupported
         // 
         resources.ApplyResources(this.labelNotSupported, "labelNotSupported");
         this.labelNotSupported.Name = "labelNotSupported";
         // 
         // labelAverage
         // 
         resources.ApplyResources(this.labelAverage, "labelAverage");
         this.labelAverage.Name = "labelAverage";
         // 
         // detail
         // 
         this.detail.CanGrow = false;
         this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.ctGraph,
            this.lineY,
            this.lineX});
         this.detail.Height = 2.664583F;
         this.detail.KeepTogether = true;
         this.detail.Name = "detail";
         // 
         // ctGraph
         // 
         resources.ApplyResources(this.ctGraph, "ctGraph");
         this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Metafile;
         this.ctGraph.Name = "ctGraph";
         this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
         // 
         // lineY
         // 
         resources.ApplyResources(this.lineY, "lineY");
         this.lineY.LineColor = System.Drawing.Color.Transparent;
         this.lineY.LineWeight = 3F;
         this.lineY.Name = "lineY";
         this.lineY.X1 = 0.28F;
         this.lineY.X2 = 0.28F;
         this.lineY.Y1 = 0.0625F;
         this.lineY.Y2 = 2.1F;
         // 
         // lineX
         // 
         resources.ApplyResources(this.lineX, "lineX");
         this.lineX.LineColor = System.Drawing.Color.Transparent;
         this.lineX.LineWeight = 3F;
         this.lineX.Name = "lineX";
         this.lineX.X1 = 0.25F;
         this.lineX.X2 = 7.5F;
         this.lineX.Y1 = 2.09F;
         this.lineX.Y2 = 2.09F;
         // 
         // reportHeader1
         // 
         this.reportHeader1.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.labelTitle,
            this.labelAverage,
            this.labelBest,
            this.textAverage,
            this.textMax});
         this.reportHeader1.Height = 0.323F;
         this.reportHeader1.Name = "reportHeader1";
         // 
         // reportFooter1
         // 
         this.reportFooter1.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.labelNotSupported});
         this.reportFooter1.Height = 1.125F;
         this.reportFooter1.Name = "reportFooter1";
         // 
         // PatientReportComponent
         // 
         this.MasterReport = false;
         this.PageSettings.Margins.Bottom = 0F;
         this.PageSettings.Margins.Left = 0F;
         this.PageSettings.Margins.Right = 0F;
         this.PageSettings.Margins.Top = 0F;
         this.PageSettings.PaperHeight = 11F;
         this.PageSettings.PaperWidth = 8.5F;
         this.PrintWidth = 7.625F;
         this.Sections.Add(this.reportHeader1);
         this.Sections.Add(this.detail);
         this.Sections.Add(this.reportFooter1);
         this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fon" +
                     "t-size: 10pt; color: Black", "Normal"));
         this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
         this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic" +
                     "", "Heading2", "Normal"));
         this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
         this.ReportStart += new System.EventHandler(this.PatientReport_ReportStart);
         ((System.ComponentModel.ISupportInitialize)(this.labelBest)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textAverage)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textMax)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.labelNotSupported)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.labelAverage)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

      }

      #endregion
   }
}

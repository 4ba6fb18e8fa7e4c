/*
 * Renders one block of a report: a pressure trend chart over the selected date range plus up to
 * three labelled average-pressure values, using data and settings read from a
 * PressureGraphReportLogic. The public constructor picks the accent color and title. ShowXLabels
 * must be set before the report runs, because it resizes the layout at once and FormatChart reads
 * the flag later. When the report starts, the chart hosted in the custom control is filled by
 * PopulateChart and then scaled by FormatChart. FormatChart depends on the filled data to size the
 * Y axis, and the average fields are shown or hidden by whether their titles are empty.
 */
using System;
using System.Collections.Generic;
using GrapeCity.ActiveReports.SectionReportModel;
using System.Drawing;
using C1.Win.C1Chart;
using System.Globalization;
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.Utilities;
using System.ComponentModel;
using CalveLin.ActiveReports.Common.Workarounds;

namespace CalveLin.ActiveReports.Therapy.Trend
{
   /// <summary>
   /// Implements a section report that contains an averages section, and a chart to show average values over a range of dates.
   /// </summary>
   class PressureGraphReport : GrapeCity.ActiveReports.SectionReport, IComponentHeight, IGraphComponent
   {
      /// <summary>
      /// Supplies the dates, averages, chart series, unit and therapy mode. It is set only by the
      /// public constructor and read during ReportStart.
      /// </summary>
      private PressureGraphReportLogic reportLogic;

      /// <summary>
      /// Backing flag for ShowXLabels. FormatChart reads it when the report starts to decide
      /// whether date labels appear under the X axis.
      /// </summary>
      private bool showXTickLabels;




      /// <summary>
      /// The C1Chart instance hosted by ctPressureGraph. It is assigned at the start of
      /// ReportStart, so PopulateChart and FormatChart can only run after that.
      /// </summary>
      C1.Win.C1Chart.C1Chart chart;
      private GrapeCity.ActiveReports.SectionReportModel.Label labelAveragePressure1;
      private GrapeCity.ActiveReports.SectionReportModel.TextBox textAvergePressure1;
      private GrapeCity.ActiveReports.SectionReportModel.Label labelAveragePressure2;
      private GrapeCity.ActiveReports.SectionReportModel.TextBox textAveragePressure2;
      private Detail detail;
      /// <summary>
      /// Hosts a C1Chart (its Type is set in InitializeComponent); ReportStart casts its Control to
      /// reach the chart.
      /// </summary>
      private CustomControl ctPressureGraph;
      private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
      private System.ComponentModel.Container components = null;
      private Shape shape1;
      private Shape shape2;
      private GrapeCity.ActiveReports.SectionReportModel.Label labelAveragePressure3;
      private GrapeCity.ActiveReports.SectionReportModel.TextBox textAveragePressure3;
      //------------------------------------------------------------------------
      /// <summary>
      /// Constructs an instance of the <see cref="PressureGraphReport"/> object.
      /// </summary>
      private PressureGraphReport()
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
      }


      //------------------------------------------------------------------------
      /// <summary>
      /// Constructs an instance of the <see cref="PressureGraphReport"/> object.
      /// </summary>
      public PressureGraphReport(PressureGraphReportLogic logic)
         : this()
      {
         reportLogic = logic;

         // The accent color of shape2 depends on the last therapy mode, mode variant and device
         // data source, replacing the color set in InitializeComponent.
         if (TherapyDataReportLogic.IsUDFVentMode(logic.LastTherapyMode, logic.LastModeVariant, logic.GetLastDeviceDataSoruce()))
         {
            shape2.BackColor = TemplatedTherapyDataReport.Palette.Aqua;
         }
         else
         {
            shape2.BackColor = TemplatedTherapyDataReport.Palette.Purple;
         }
         // The title resource is a format string whose placeholder receives the display name of
         // the selected pressure unit.
         labelTitle.Text = string.Format(Properties.Resources.PressureGraphLabel, reportLogic.GetUnitofPressure(reportLogic.UnitOfPressure));
      }

      #region IComponent

      //------------------------------------------------------------------------
      /// <summary>
      /// Gets/Sets Show X axis labels
      /// </summary>
      public bool ShowXLabels
      {
         get
         {
            return this.showXTickLabels;
         }
         set
         {
            this.showXTickLabels = value;
            // Only true resizes anything. Setting false leaves the current sizes, and each
            // assignment of true applies the height increment again.
            if (this.showXTickLabels == true)
            {
               shape1.Height =
                  TemplatedTherapyDataReport.SafeIncrementDateHeight(shape1.Height);
               shape2.Height =
                  TemplatedTherapyDataReport.SafeIncrementDateHeight(shape2.Height);
               // Shrinks the rounded-corner radius to three quarters of its value each time this
               // branch runs.
               shape2.RoundingRadius *= 0.75F;
               ctPressureGraph.Height =
                  TemplatedTherapyDataReport.SafeIncrementDateHeight(ctPressureGraph.Height);
               // Growing the detail section also raises ComponentHeight, so callers that stack
               // components see the taller block.
               this.detail.Height =
                  TemplatedTherapyDataReport.SafeIncrementDateHeight(this.detail.Height);
            }
         }
      }

      #endregion IComponent

      #region IComponentHeight Members

      //------------------------------------------------------------------------
      /// <summary>
      /// Gets the component height in inches
      /// </summary>
      public float ComponentHeight
      {
         get
         {
            // Returns the detail section height in inches: 1.8 from InitializeComponent, or more
            // once ShowXLabels has been set to true.
            return detail.Height;
         }
      }

      #endregion

      /// <summary>
      /// Wired to ReportStart in InitializeComponent, so it runs once the engine begins producing
      /// this report.
      /// </summary>
      private void PressureGraphReport_ReportStart(object sender, EventArgs e)
      {
         chart = (C1.Win.C1Chart.C1Chart)ctPressureGraph.Control;

         // PopulateChart must come first: FormatChart reads Group0's ChartData.MaxY to pick the Y
         // axis range, and that needs the series in place.
         PopulateChart();
         FormatChart();

         // Each of the three label/value pairs is shown only when its title is non-empty.
         // Otherwise both controls are hidden and the value is never read.
         if (!string.IsNullOrEmpty(reportLogic.AveragePressure1Title))
         {
            labelAveragePressure1.Text = reportLogic.AveragePressure1Title;
            labelAveragePressure1.Visible = true;
            textAvergePressure1.Value = reportLogic.AveragePressure1;
            textAvergePressure1.Visible = true;
         }
         else
         {
            labelAveragePressure1.Visible = false;
            textAvergePressure1.Visible = false;
         }



         if (!string.IsNullOrEmpty(reportLogic.AveragePressure2Title))
         {
            labelAveragePressure2.Text = reportLogic.AveragePressure2Title;
            labelAveragePressure2.Visible = true;
            textAveragePressure2.Value = reportLogic.AveragePressure2;
            textAveragePressure2.Visible = true;
         }
         else
         {
            labelAveragePressure2.Visible = false;
            textAveragePressure2.Visible = false;
         }
         if (!string.IsNullOrEmpty(reportLogic.AveragePressure3Title))
         {
            labelAveragePressure3.Text = reportLogic.AveragePressure3Title;
            labelAveragePressure3.Visible = true;
            textAveragePressure3.Value = reportLogic.AveragePressure3;
            textAveragePressure3.Visible = true;
         }
         else
         {
            labelAveragePressure3.Visible = false;
            textAveragePressure3.Visible = false;
         }
      }


      //------------------------------------------------------------------
      /// <summary>
      /// Formats the chart
      /// </summary>
      private void FormatChart()
      {
         chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         chart.BackColor = System.Drawing.Color.White;
         chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
         chart.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
         chart.UseAntiAliasedText = true;
         chart.UseAntiAliasedGraphics = false;
         chart.Footer.Visible = false;
         chart.Header.Visible = false;
         chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
         chart.ChartArea.Inverted = false;

         // Every series goes into Group0 as an XY plot; Group1 is configured but hidden.
         chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
         chart.ChartGroups.Group0.Name = "PressureData";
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

         // Counts the selected days inclusively from their OLE Automation dates. For example, an
         // end 29 days after the start gives 29 + 1 = 30. The cast truncates any fractional day
         // left by time-of-day parts.
         int numberOfDays =
            (int)(this.reportLogic.SelectionEndDate.ToOADate() +
                  1 -
                  this.reportLogic.SelectionStartDate.ToOADate());


         chart.ChartArea.AxisX.AutoMajor = false;
         chart.ChartArea.AxisX.UnitMajor = 1.0;
         // Widens the major tick step when there would be more than 15 one-day intervals. The step
         // becomes days / 15 in integer division, plus 1 if it does not divide the day count
         // evenly. For 30 days, 30 / 15 = 2 with no remainder, so the step is 2. For 31 days the
         // step becomes 2, and 31 % 2 = 1 raises it to 3. For 15 days the step stays 1.
         if (numberOfDays / chart.ChartArea.AxisX.UnitMajor > 15)
         {
            chart.ChartArea.AxisX.UnitMajor = numberOfDays / 15;
            if (numberOfDays % chart.ChartArea.AxisX.UnitMajor > 0)
            {
               chart.ChartArea.AxisX.UnitMajor += 1;
            }
         }
         chart.ChartArea.AxisX.AutoMax = false;
         // The X range runs from 18 hours before the start date to 18 hours after the end date,
         // leaving a margin around the first and last days.
         chart.ChartArea.AxisX.Max = this.reportLogic.SelectionEndDate.AddHours(18).ToOADate();
         chart.ChartArea.AxisX.AutoMin = false;
         chart.ChartArea.AxisX.Min = this.reportLogic.SelectionStartDate.AddHours(-18).ToOADate();

         chart.ChartArea.AxisX.AutoMinor = false;
         // Minor step is half the major step, though X minor ticks and grid lines are turned off
         // below.
         chart.ChartArea.AxisX.UnitMinor = chart.ChartArea.AxisX.UnitMajor / 2;
         chart.ChartArea.AxisX.AutoOrigin = false;
         // Putting the origin at Min makes the Y axis cross at the left edge of the padded range.
         chart.ChartArea.AxisX.Origin = chart.ChartArea.AxisX.Min;
         chart.ChartArea.AxisX.Compass = CompassEnum.South;
         chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
         chart.ChartArea.AxisX.GridMajor.Visible = true;
         chart.ChartArea.AxisX.GridMinor.Visible = false;
         chart.ChartArea.AxisX.Text = string.Empty;
         chart.ChartArea.AxisX.Thickness = 1;
         // Tick labels are off by default; only the showXTickLabels branch turns on day-month-year
         // labels rotated by -60 degrees.
         chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.None;
         chart.ChartArea.AxisX.TickMajor = TickMarksEnum.Inside;
         chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
         chart.ChartArea.AxisX.Visible = true;

         if (this.showXTickLabels)
         {
            chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextToAxis;
            chart.ChartArea.AxisX.Alignment = StringAlignment.Far;
            chart.ChartArea.AxisX.AnnoFormat = FormatEnum.NDay_Month_Year;
            chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
            chart.ChartArea.AxisX.AnnotationRotation = -60;
         }

         // The Y maximum is the data maximum truncated to an integer plus 2, but never below 21. A
         // MaxY of 12.7 gives 14, so 21 is used; a MaxY of 24.3 gives 26.
         int max =  Math.Max((int)(chart.ChartGroups.Group0.ChartData.MaxY) + 2, 21);
         chart.ChartArea.AxisY.AutoMajor = false;
         chart.ChartArea.AxisY.UnitMajor = 5.0;
         // Keeps a step of 5 unless that gives more than 5 intervals, then uses max / 5 (integer
         // division) plus 1 on a remainder. For max 21, 21 / 5.0 = 4.2, so the step stays 5. For
         // max 26, 26 / 5 = 5 and 26 % 5 = 1, so the step is 6. For max 30, the step is 6 with no
         // remainder.
         if (max / chart.ChartArea.AxisY.UnitMajor > 5)
         {
            chart.ChartArea.AxisY.UnitMajor = max / 5;
            if (max % chart.ChartArea.AxisY.UnitMajor > 0)
            {
               chart.ChartArea.AxisY.UnitMajor += 1;
            }
         }
         chart.ChartArea.AxisY.AutoMax = false;
         // The maximum is the computed value itself, not rounded up to a tick. With step 6 and max
         // 26, the last labelled tick is 24.
         chart.ChartArea.AxisY.Max = max;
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
         chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
         chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Inside;
         chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Inside;
         chart.ChartArea.AxisY.Visible = true;
         chart.ChartArea.AxisY.Alignment = StringAlignment.Far;
         // With ValueLabels, only the labels added in the loop below are drawn on the Y axis.
         chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
         chart.ChartArea.AxisY.AnnotationRotation = 0;
         chart.ChartArea.AxisY.Font = new System.Drawing.Font("Courier New", 7F, System.Drawing.FontStyle.Regular);

         // Adds one label per major step from 0 up to and including Max. With step 6 and max 26
         // these are 0, 6, 12, 18 and 24. The step is cast to int for the loop.
         for (int index = 0; index <= chart.ChartArea.AxisY.Max; index += (int)chart.ChartArea.AxisY.UnitMajor)
         {
            // Right-aligns each number in a 4-character field so the labels line up in the
            // fixed-width Courier New font. For example, 5 becomes three spaces then 5. The
            // Substring keeps only the last 4 characters, cutting longer numbers from the left.
            string paddedNumber = string.Format(CultureInfo.CurrentCulture, "{0,4}", index);
            chart.ChartArea.AxisY.ValueLabels.Add(index, paddedNumber.Substring(paddedNumber.Length - 4));
         }

         chart.Legend.Compass = CompassEnum.North;
         chart.Legend.Style.HorizontalAlignment = AlignHorzEnum.Center;
         chart.Legend.Visible = true;
      }

      //------------------------------------------------------------------
      /// <summary>
      /// Populates the chart
      /// </summary>
      private void PopulateChart()
      {
         // Clearing both groups makes the chart hold only the series from the current ChartData. A
         // Hole value of -1 tells the chart to treat data points equal to -1 as gaps.
         chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
         chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
         chart.ChartGroups.Group0.ChartData.Hole = -1;
         chart.ChartGroups.Group1.ChartData.Hole = -1;

         // Lets only the first GPAP or GPAPCheck series met in Keys order carry the GPAP legend
         // label. Later ones are still drawn in green but get no legend entry.
         bool gpapOnLegend = true;

         if (reportLogic.ChartData != null)
         {
            // When ChartData is null, the chart is left with no series, and FormatChart still
            // applies its 21 minimum for the Y axis.
            foreach (PressureType pressureType in reportLogic.ChartData.Keys)
            {
               ChartDataSeries series = reportLogic.ChartData[pressureType];
               series.LineStyle.Thickness = 1;
               // Every series starts with a legend entry; only the extra-GPAP branch and the
               // default branch turn it off.
               series.LegendEntry = true;
               series.SymbolStyle.Shape = SymbolShapeEnum.None;
               switch (pressureType)
               {
                  case PressureType.CPAP:
                     series.Label = Properties.Resources.PressureType_CPAP_Tag;
                     series.LineStyle.Color = Color.Red;
                     break;

                  case PressureType.GPAP:
                  case PressureType.GPAPCheck:
                     if (gpapOnLegend)
                     {
                        series.Label = Properties.Resources.PressureType_GPAP_Tag;
                        series.LegendEntry = true;
                        gpapOnLegend = false;
                     }
                     else
                     {
                        series.LegendEntry = false;
                     }
                     series.LineStyle.Color = Color.Green;
                     break;

                  case PressureType.CPAPSetting:
                     series.Label = Properties.Resources.PressureType_CPAPSetting_Tag;
                     series.LineStyle.Color = Color.Orange;
                     break;

                  case PressureType.CPAPCheckSetting:
                     series.Label = Properties.Resources.PressureType_CPAPCheckSetting_Tag;
                     series.LineStyle.Color = Color.Orange;
                     break;

                  case PressureType.LastCPAP:
                     series.Label = Properties.Resources.PressureType_CPAP_Tag;
                     series.LineStyle.Color = Color.DarkRed;
                     break;

                  case PressureType.IPAP:
                     series.Label = Properties.Resources.PressureType_IPAP_Tag;
                     series.LineStyle.Color = Color.Maroon;
                     break;

                  case PressureType.EPAP:
                     series.Label = Properties.Resources.PressureType_EPAP_Tag;
                     series.LineStyle.Color = Color.Blue;
                     break;

                  case PressureType.APAP:
                     series.Label = Properties.Resources.PressureType_APAP_Tag;
                     series.LineStyle.Color = Color.Purple;
                     break;

                  case PressureType.MinAPAP:
                     series.Label = Properties.Resources.PressureType_MinAPAP_Tag;
                     series.LineStyle.Color = Color.Magenta;
                     break;

                  case PressureType.MaxAPAP:
                     series.Label = Properties.Resources.PressureType_MaxAPAP_Tag;
                     series.LineStyle.Color = Color.Orange;
                     break;

                  case PressureType.NinetyPercentAPAP:
                     series.Label = Properties.Resources.PressureType_NinetyPercentAPAP_Tag;
                     series.LineStyle.Color = Color.Black;
                     break;

                  case PressureType.MinEPAP:
                     series.Label = Properties.Resources.PressureType_MinEPAP_Tag;
                     series.LineStyle.Color = Color.Magenta;
                     break;

                  case PressureType.MaxIPAP:
                     series.Label = Properties.Resources.PressureType_MaxIPAP_Tag;
                     series.LineStyle.Color = Color.DarkOliveGreen;
                     break;

                  case PressureType.NinetyPercentIPAP:
                     series.Label = Properties.Resources.PressureType_NinetyPercentIPAP_Tag;
                     series.LineStyle.Color = Color.Orange;
                     break;

                  case PressureType.NinetyPercentEPAP:
                     series.Label = Properties.Resources.PressureType_NinetyPercentEPAP_Tag;
                     series.LineStyle.Color = Color.DarkTurquoise;
                     break;

                  case PressureType.MinIPAPSetting:
                     series.Label = Properties.Resources.PressureType_MinIPAPSetting_Tag;
                     series.LineStyle.Color = Color.Pink;
                     break;

                  case PressureType.EPAPSetting:
                     series.Label = Properties.Resources.PressureType_EPAPSetting_Tag;
                     series.LineStyle.Color = Color.Blue;
                     break;

                  case PressureType.MaxIPAPSetting:
                     series.Label = Properties.Resources.PressureType_MaxIPAPSetting_Tag;
                     series.LineStyle.Color = Color.DarkOliveGreen;
                     break;

                  case PressureType.AvgPeakIPAP:
                     series.Label = Properties.Resources.PressureType_AvgPeakIPAP_Tag;
                     series.LineStyle.Color = Color.Orange;
                     break;

                  case PressureType.MinSetting:
                     series.Label = Properties.Resources.PressureType_MinSetting_Tag;
                     series.LineStyle.Color = Color.Maroon;
                     break;

                  case PressureType.MaxSetting:
                     series.Label = Properties.Resources.PressureType_MaxSetting_Tag;
                     series.LineStyle.Color = Color.Blue;
                     break;

                  // Pressure types without a case keep whatever label they had, are drawn in gray,
                  // and are left out of the legend.
                  default:
                     series.LineStyle.Color = Color.Gray;
                     series.LegendEntry = false;
                     break;
               }
               // All series, including those hidden from the legend, are added to Group0 and
               // drawn.
               chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
            }
         }
      }

      #region IDispose
      /// <summary>
      /// On disposal, the hosted chart control is cleaned up through the workaround helper before
      /// the component container and the base report are disposed.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            ActiveReports3Workarounds.CleanupCustomControl(this.ctPressureGraph);
            if (components != null)
               components.Dispose();
         }
         base.Dispose(disposing);
      }
      #endregion

      #region ActiveReports Designer generated code
      /// <summary>
      /// Builds the controls, takes their positions and text from the resource file, and places
      /// them all in a 1.8-inch detail section that can shrink and is kept together. It then sets a
      /// zero-margin letter page with a 7.5-inch print width and hooks ReportStart.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PressureGraphReport));
         this.labelAveragePressure1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
         this.textAvergePressure1 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
         this.labelAveragePressure2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
         this.textAveragePressure2 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
         this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
         this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
         this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
         this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
         this.ctPressureGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
         this.labelAveragePressure3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
         this.textAveragePressure3 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
         ((System.ComponentModel.ISupportInitialize)(this.labelAveragePressure1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textAvergePressure1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.labelAveragePressure2)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textAveragePressure2)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.ctPressureGraph)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.labelAveragePressure3)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textAveragePressure3)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
         // 
         // labelAveragePressure1
         // 
         resources.ApplyResources(this.labelAveragePressure1, "labelAveragePressure1");
         this.labelAveragePressure1.Name = "labelAveragePressure1";
         // 
         // textAvergePressure1
         // 
         resources.ApplyResources(this.textAvergePressure1, "textAvergePressure1");
         this.textAvergePressure1.Name = "textAvergePressure1";
         // 
         // labelAveragePressure2
         // 
         resources.ApplyResources(this.labelAveragePressure2, "labelAveragePressure2");
         this.labelAveragePressure2.Name = "labelAveragePressure2";
         // 
         // textAveragePressure2
         // 
         resources.ApplyResources(this.textAveragePressure2, "textAveragePressure2");
         this.textAveragePressure2.Name = "textAveragePressure2";
         // 
         // labelTitle
         // 
         resources.ApplyResources(this.labelTitle, "labelTitle");
         this.labelTitle.Name = "labelTitle";
         // 
         // detail
         // 
         this.detail.CanShrink = true;
         this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.ctPressureGraph,
            this.labelAveragePressure1,
            this.textAvergePressure1,
            this.labelAveragePressure2,
            this.textAveragePressure2,
            this.labelTitle,
            this.labelAveragePressure3,
            this.textAveragePressure3});
         this.detail.Name = "detail";
         this.detail.Height = 1.8F;
         this.detail.KeepTogether = true;
         // 
         // shape2
         // 
         this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(144)))), ((int)(((byte)(187)))));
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
         // ctPressureGraph
         // 
         resources.ApplyResources(this.ctPressureGraph, "ctPressureGraph");
         this.ctPressureGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Bitmap;
         this.ctPressureGraph.Name = "ctPressureGraph";
         this.ctPressureGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
         // 
         // labelAveragePressure3
         // 
         this.labelAveragePressure3.DataField = "";
         resources.ApplyResources(this.labelAveragePressure3, "labelAveragePressure3");
         this.labelAveragePressure3.Name = "labelAveragePressure3";
         // 
         // textAveragePressure3
         // 
         this.textAveragePressure3.DataField = "";
         resources.ApplyResources(this.textAveragePressure3, "textAveragePressure3");
         this.textAveragePressure3.Name = "textAveragePressure3";
         // 
         // PressureGraphReport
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
         this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-weight: normal; color: Black; " +
               "font-family: Tahoma; font-size: 8pt", "Normal"));
         this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
         this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
         this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
         this.ReportStart += new System.EventHandler(this.PressureGraphReport_ReportStart);
         ((System.ComponentModel.ISupportInitialize)(this.labelAveragePressure1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textAvergePressure1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.labelAveragePressure2)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textAveragePressure2)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.ctPressureGraph)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.labelAveragePressure3)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textAveragePressure3)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      }

      #endregion
   }
}

/*
 * Renders one section of a printed therapy report: a leak chart drawn by a C1Chart inside a custom
 * control, with side boxes for large-leak and average-leak figures. Every value comes from a
 * LeakReportLogic given to the public constructor. Nothing is read from it until the ReportStart
 * event. That event takes the chart from the custom control, sets up its axes, adds the series and
 * fills the text boxes. The section height is exposed through IComponentHeight, and cleanup is
 * split between the Disposed handler and the Dispose override.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using C1.Win.C1Chart;
using GrapeCity.ActiveReports.Controls;
using CalveLin.ActiveReports.Common.Workarounds;
using DDCssLib;

namespace CalveLin.ActiveReports.Therapy.DailyDetails
{
 internal class LeakReport : GrapeCity.ActiveReports.SectionReport, IComponentHeight
 {
  /// <summary>
  /// Source of every figure and series shown. It is set only by the public constructor and is
  /// cleared when the report is disposed.
  /// </summary>
  private LeakReportLogic reportLogic;
  /// <summary>
  /// The C1Chart hosted by ctGraph. It stays null until ReportStart fetches it, so FormatChart and
  /// PopulateChart must not run earlier.
  /// </summary>
  private C1Chart chart;
  private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
  private Container components;
  private GrapeCity.ActiveReports.SectionReportModel.Label labelLargeLeak;
  private GrapeCity.ActiveReports.SectionReportModel.Label lblAverageLeak;
  private GrapeCity.ActiveReports.SectionReportModel.TextBox textLargeLeak;
  private GrapeCity.ActiveReports.SectionReportModel.TextBox textAverageLeak;
  private GrapeCity.ActiveReports.SectionReportModel.TextBox textLargeLeakPercent;
  private CustomControl ctGraph;
  private Shape shape1;
  private GrapeCity.ActiveReports.SectionReportModel.Label lblTitle;
  private Shape shape2;

  /// <summary>
  /// Runs designer setup first so that shape2 exists before its designer colour is replaced with
  /// the palette colour.
  /// </summary>
  private LeakReport()
  {
   InitializeComponent();

   // Background color of the shape that encapsulates the report
   shape2.BackColor = TemplatedTherapyDataReport.Palette.Orange;

   // Clean up ActiveReports controls.
   this.Disposed += ActiveReport3_Disposed;
  }

  /// <summary>
  /// Logic is not checked for null here, but LeakReport_Start dereferences it.
  /// </summary>
  public LeakReport(LeakReportLogic logic): this()
  {
   this.reportLogic = logic;
  }

  public float ComponentHeight
  {
   // Reports the designer height of the detail section (1.8).
   get { return ((GrapeCity.ActiveReports.SectionReportModel.Section)detail).Height; }
  }

  /// <summary>
  /// Order matters: the chart must be taken from ctGraph before formatting and populating.
  /// FormatChart also reads TotalDuration and MaxEventValue from the logic.
  /// </summary>
  private void LeakReport_Start(object sender, System.EventArgs e)
  {
   // populate the chart...
   this.chart = (C1Chart)this.ctGraph.Control;
   this.FormatChart();
   this.PopulateChart();
   // A negative average is shown as zero.
   this.textAverageLeak.Value = reportLogic.AverageLeak < 0 ? 0d : reportLogic.AverageLeak;   
   this.textLargeLeak.Value = reportLogic.LargeLeak;
   // Rounds to two decimals before it goes into the resource format, so 12.3456 prints as 12.35.
   this.textLargeLeakPercent.Text = string.Format(Properties.Resources.PercentOfNight, Math.Round(reportLogic.LargeLeakPercent, 2).ToString());
   // Any value other than Total gets the unintentional-leak caption.
   this.lblAverageLeak.Text = (reportLogic.LeaksDisplayedInReport == LeakDisplayed.Total) ? 
    Properties.Resources.AverageTotalLeak : 
    Properties.Resources.AverageUnintentionalLeak;
  }

  /// <summary>
  /// Drops the logic reference and disposes the chart that was taken from ctGraph.
  /// </summary>
  private void ActiveReport3_Disposed(object sender, EventArgs e)
  {
   if (reportLogic != null)
   {
    reportLogic = null;
   }

   if (chart != null)
   {
    chart.Dispose();
    chart = null;
   }
  }

  private void FormatChart()
  {
   this.chart.AutoScaleMode = AutoScaleMode.Font;
   this.chart.BackColor = System.Drawing.Color.White;
   this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
   this.chart.Font = new Font("Verdana", 7.0F, FontStyle.Regular);

   // Chart > Footer group
   this.chart.Footer.Visible = false;
   // Chart > Header group
   this.chart.Header.Visible = false;

   // 
   // chart1.ChartArea
   // 
   this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
   // 
   // chart1.ChartGroups:ChartGroup
   // 
   this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
   this.chart.ChartGroups.Group0.Name = "PressureData";
   this.chart.ChartGroups.Group0.ShowOutline = false;
   this.chart.ChartGroups.Group0.Stacked = false;
   this.chart.ChartGroups.Group0.Use3D = false;
   this.chart.ChartGroups.Group0.Visible = true;
   // 
   // chart1.ChartGroups:ChartGroup
   // 
   this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
   this.chart.ChartGroups.Group1.Name = "NotUsed";
   this.chart.ChartGroups.Group1.ShowOutline = false;
   this.chart.ChartGroups.Group1.Stacked = false;
   this.chart.ChartGroups.Group1.Use3D = false;
   this.chart.ChartGroups.Group1.Visible = true;
   // 
   // chart1: Axes > X
   // 
   this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.Time;
   this.chart.ChartArea.AxisX.AnnotationRotation = 0;
   this.chart.ChartArea.AxisX.Min = 0;   

   // The X axis counts hours from 0 and spans at least 8. Longer nights round up, so 9.2 hours
   // gives a maximum of 10.
   if (this.reportLogic.TotalDuration.TotalHours > 8)
   {
    this.chart.ChartArea.AxisX.Max = Math.Ceiling(this.reportLogic.TotalDuration.TotalHours);
   }
   else
   {
    this.chart.ChartArea.AxisX.Max = 8;
   }
   this.chart.ChartArea.AxisX.AutoMajor = false;
   this.chart.ChartArea.AxisX.UnitMajor = 1;
   // The cast truncates, so 50.7 hours counts as 50 when deciding the tick spacing.
   int totalHoursAsInt = (int)this.reportLogic.TotalDuration.TotalHours;
   // Widens gridlines when there would be more than 24 per hour step. For 50 hours, ceil(50/24)=3
   // and 50%3=2, so the step becomes 4. For 48 hours the step is 2 and the remainder 0 leaves it
   // at 2.
   if (totalHoursAsInt / this.chart.ChartArea.AxisX.UnitMajor > 24)
   {
    this.chart.ChartArea.AxisX.UnitMajor = Math.Ceiling((double)totalHoursAsInt / 24.0);
    if (totalHoursAsInt % this.chart.ChartArea.AxisX.UnitMajor > 0)
    {
     this.chart.ChartArea.AxisX.UnitMajor += 1;
    }
   }
   this.chart.ChartArea.AxisX.AutoMax = false;
   this.chart.ChartArea.AxisX.AutoMin = false;
   this.chart.ChartArea.AxisX.AutoMinor = false;
   this.chart.ChartArea.AxisX.AutoOrigin = false;
   this.chart.ChartArea.AxisX.Compass = CompassEnum.South;
   this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
   this.chart.ChartArea.AxisX.GridMajor.Visible = true;
   this.chart.ChartArea.AxisX.GridMinor.Visible = false;
   this.chart.ChartArea.AxisX.Thickness = 1;
   this.chart.ChartArea.AxisX.Visible = true;
   this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
   // 
   // chart1: Axes > Y
   // 
   this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
   this.chart.ChartArea.AxisY.AnnotationRotation = 0;
   this.chart.ChartArea.AxisY.AutoMajor = false;
   this.chart.ChartArea.AxisY.UnitMajor = 25;
   this.chart.ChartArea.AxisY.AutoMax = false;
   // The Y axis runs from 0 to MaxEventValue. Labels are added every 25 below that maximum, and
   // the maximum itself gets the large-leak acronym, so a maximum of 100 shows 25, 50, 75 and the
   // acronym.
   this.chart.ChartArea.AxisY.Max = reportLogic.MaxEventValue;
   this.chart.ChartArea.AxisY.AutoMin = false;
   this.chart.ChartArea.AxisY.Min = 0;
   for (int i = 25; i < reportLogic.MaxEventValue; i+=25)
   {
    this.chart.ChartArea.AxisY.ValueLabels.Add(i, i.ToString());
   }
   this.chart.ChartArea.AxisY.ValueLabels.Add(reportLogic.MaxEventValue, Properties.Resources.LargeLeakAcronym);
   this.chart.ChartArea.AxisY.AutoMinor = false;
   this.chart.ChartArea.AxisY.AutoOrigin = false;
   this.chart.ChartArea.AxisY.Compass = CompassEnum.West;
   this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
   this.chart.ChartArea.AxisY.GridMinor.Visible = false;
   this.chart.ChartArea.AxisY.Thickness = 1;
   // Only the value labels added above are drawn as tick text.
   this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.ValueLabels;
   this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Inside;
   this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.None;
   this.chart.ChartArea.AxisY.Text = "";
   this.chart.ChartArea.AxisY.Visible = true;
   // 
   // chart1: Axes > Y2
   // 
   this.chart.ChartArea.AxisY2.Visible = true;
   // 
   // chart1: Legend
   // 
   this.chart.Legend.Compass = CompassEnum.West;
   this.chart.Legend.Orientation = LegendOrientationEnum.North;
   this.chart.Legend.Location = new Point(35, -8);   
  }

  /// <summary>
  /// Rebuilds the chart from ChartData. Both groups are emptied, and every series, whatever its
  /// LeakType, is added to Group0. If ChartData is null the chart stays empty and lblTitle keeps
  /// its resource text. When both Leak and UnintendedLeak are present, the one enumerated last sets
  /// the title.
  /// </summary>
  private void PopulateChart()
  {
   this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
   this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

   if (this.reportLogic.ChartData != null)
   {
    foreach (LeakType lt in this.reportLogic.ChartData.Keys)
    {
     ChartDataSeries currentSeries = this.reportLogic.ChartData[lt];
     switch (lt)
     {
      case LeakType.Leak:
       // Series 3:
       currentSeries.LineStyle.Color = System.Drawing.Color.Blue;
       currentSeries.SymbolStyle.Shape = SymbolShapeEnum.None;
       currentSeries.Label = Properties.Resources.TotalLeakLabel;               
       lblTitle.Text = string.Format(Properties.Resources.TotalLeakLabelWUnit, Properties.Resources.LPM_CAP);
       currentSeries.LegendEntry = true;
       break;

      case LeakType.UnintendedLeak:
       // Series 4:       
       currentSeries.LineStyle.Color = System.Drawing.Color.Blue;
       currentSeries.LineStyle.Thickness = 1;
       currentSeries.SymbolStyle.Shape = SymbolShapeEnum.None;
       currentSeries.LineStyle.Pattern = LinePatternEnum.Solid;
       currentSeries.Label = Properties.Resources.UnintendedLeakLabel;
       lblTitle.Text = string.Format(Properties.Resources.UnintendedLeakLabelWUnit, Properties.Resources.LPM_CAP);
       currentSeries.LegendEntry = true;
       break;

      // Large-leak events are drawn as diamond markers with no connecting line and stay out of the
      // legend.
      case LeakType.LargeLeak:
       currentSeries.SymbolStyle.Shape = SymbolShapeEnum.Diamond;
       currentSeries.SymbolStyle.Color = System.Drawing.Color.Brown;
       currentSeries.LineStyle.Pattern = LinePatternEnum.None;
       currentSeries.LegendEntry = false;
       break;

      // Unknown leak types get only a grey line colour and keep their other styles.
      default:
       currentSeries.LineStyle.Color = System.Drawing.Color.Gray;
       break;
     }

     currentSeries.Display = SeriesDisplayEnum.Show;
     // Points equal to -1 are treated as holes, which leaves gaps in the plotted line. This runs
     // once per series with the same value.
     this.chart.ChartGroups.Group0.ChartData.SetHole(-1f);
     this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(currentSeries);
    }
   }
  }

  /// <summary> 
  /// Clean up any resources being used.
  /// </summary>
  protected override void Dispose( bool disposing )
  {
   // Managed cleanup runs only on an explicit dispose. ctGraph is cleaned up before the designer
   // components.
   if( disposing )
   {
    ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);

    if(components != null)
     components.Dispose();
   }
   base.Dispose( disposing );
  }


  #region ActiveReports Designer generated code




  /// <summary>
  /// Designer layout, in inches. The chart takes the left 5.88 and the figure boxes sit on the
  /// white rounded shape at 6.0. All of them lie inside the orange rounded shape that fills the
  /// 1.8-inch detail section.
  /// </summary>
  private void InitializeComponent()
  {
   System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeakReport));
   this.labelLargeLeak = new GrapeCity.ActiveReports.SectionReportModel.Label();
   this.lblAverageLeak = new GrapeCity.ActiveReports.SectionReportModel.Label();
   this.textLargeLeak = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
   this.textAverageLeak = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
   this.textLargeLeakPercent = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
   this.lblTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
   this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
   this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
   this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
   this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
   ((System.ComponentModel.ISupportInitialize)(this.labelLargeLeak)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.lblAverageLeak)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.textLargeLeak)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.textAverageLeak)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.textLargeLeakPercent)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
   // 
   // labelLargeLeak
   // 
   this.labelLargeLeak.Border.BottomColor = System.Drawing.Color.Black;
   this.labelLargeLeak.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
   this.labelLargeLeak.Border.LeftColor = System.Drawing.Color.Black;
   this.labelLargeLeak.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
   this.labelLargeLeak.Border.RightColor = System.Drawing.Color.Black;
   this.labelLargeLeak.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
   this.labelLargeLeak.Border.TopColor = System.Drawing.Color.Black;
   this.labelLargeLeak.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
   resources.ApplyResources(this.labelLargeLeak, "labelLargeLeak");
   this.labelLargeLeak.Height = 0.31F;
   this.labelLargeLeak.HyperLink = null;
   this.labelLargeLeak.Left = 6.021F;
   this.labelLargeLeak.Name = "labelLargeLeak";
   this.labelLargeLeak.Top = 0.3F;
   this.labelLargeLeak.Width = 1.4F;
   // 
   // lblAverageLeak
   // 
   this.lblAverageLeak.Border.BottomColor = System.Drawing.Color.Black;
   this.lblAverageLeak.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
   this.lblAverageLeak.Border.LeftColor = System.Drawing.Color.Black;
   this.lblAverageLeak.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
   this.lblAverageLeak.Border.RightColor = System.Drawing.Color.Black;
   this.lblAverageLeak.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
   this.lblAverageLeak.Border.TopColor = System.Drawing.Color.Black;
   this.lblAverageLeak.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
   resources.ApplyResources(this.lblAverageLeak, "lblAverageLeak");
   this.lblAverageLeak.Height = 0.31F;
   this.lblAverageLeak.HyperLink = null;
   this.lblAverageLeak.Left = 6.021F;
   this.lblAverageLeak.Name = "lblAverageLeak";
   this.lblAverageLeak.Top = 0.99F;
   this.lblAverageLeak.Width = 1.4F;
   // 
   // textLargeLeak
   // 
   this.textLargeLeak.Border.BottomColor = System.Drawing.Color.Black;
   this.textLargeLeak.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
   this.textLargeLeak.Border.LeftColor = System.Drawing.Color.Black;
   this.textLargeLeak.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
   this.textLargeLeak.Border.RightColor = System.Drawing.Color.Black;
   this.textLargeLeak.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
   this.textLargeLeak.Border.TopColor = System.Drawing.Color.Black;
   this.textLargeLeak.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
   resources.ApplyResources(this.textLargeLeak, "textLargeLeak");
   this.textLargeLeak.DistinctField = null;
   this.textLargeLeak.Height = 0.15F;
   this.textLargeLeak.Left = 6.021F;
   this.textLargeLeak.Name = "textLargeLeak";
   this.textLargeLeak.SummaryGroup = null;
   this.textLargeLeak.Text = null;
   this.textLargeLeak.Top = 0.63F;
   this.textLargeLeak.Width = 1.4F;
   // 
   // textAverageLeak
   // 
   this.textAverageLeak.Border.BottomColor = System.Drawing.Color.Black;
   this.textAverageLeak.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
   this.textAverageLeak.Border.LeftColor = System.Drawing.Color.Black;
   this.textAverageLeak.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
   this.textAverageLeak.Border.RightColor = System.Drawing.Color.Black;
   this.textAverageLeak.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
   this.textAverageLeak.Border.TopColor = System.Drawing.Color.Black;
   this.textAverageLeak.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
   resources.ApplyResources(this.textAverageLeak, "textAverageLeak");
   this.textAverageLeak.DistinctField = null;
   this.textAverageLeak.Height = 0.15F;
   this.textAverageLeak.Left = 6.021F;
   this.textAverageLeak.Name = "textAverageLeak";
   this.textAverageLeak.SummaryGroup = null;
   this.textAverageLeak.Text = null;
   this.textAverageLeak.Top = 1.32F;
   this.textAverageLeak.Width = 1.4F;
   // 
   // textLargeLeakPercent
   // 
   this.textLargeLeakPercent.Border.BottomColor = System.Drawing.Color.Black;
   this.textLargeLeakPercent.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
   this.textLargeLeakPercent.Border.LeftColor = System.Drawing.Color.Black;
   this.textLargeLeakPercent.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
   this.textLargeLeakPercent.Border.RightColor = System.Drawing.Color.Black;
   this.textLargeLeakPercent.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
   this.textLargeLeakPercent.Border.TopColor = System.Drawing.Color.Black;
   this.textLargeLeakPercent.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
   resources.ApplyResources(this.textLargeLeakPercent, "textLargeLeakPercent");
   this.textLargeLeakPercent.DistinctField = null;
   this.textLargeLeakPercent.Height = 0.15F;
   this.textLargeLeakPercent.Left = 6.021F;
   this.textLargeLeakPercent.Name = "textLargeLeakPercent";
   this.textLargeLeakPercent.OutputFormat = resources.GetString("textLargeLeakPercent.OutputFormat");
   this.textLargeLeakPercent.SummaryGroup = null;
   this.textLargeLeakPercent.Text = null;
   this.textLargeLeakPercent.Top = 0.81F;
   this.textLargeLeakPercent.Width = 1.4F;
   // 
   // lblTitle
   // 
   this.lblTitle.Border.BottomColor = System.Drawing.Color.Black;
   this.lblTitle.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
   this.lblTitle.Border.LeftColor = System.Drawing.Color.Black;
   this.lblTitle.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
   this.lblTitle.Border.RightColor = System.Drawing.Color.Black;
   this.lblTitle.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
   this.lblTitle.Border.TopColor = System.Drawing.Color.Black;
   this.lblTitle.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
   resources.ApplyResources(this.lblTitle, "lblTitle");
   this.lblTitle.Height = 0.17F;
   this.lblTitle.HyperLink = null;
   this.lblTitle.Left = 0.07F;
   this.lblTitle.Name = "lblTitle";
   this.lblTitle.Top = 0.02F;
   this.lblTitle.Width = 5.88F;
   // 
   // detail
   // 
   this.detail.CanShrink = true;
   this.detail.ColumnSpacing = 0F;
   this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.labelLargeLeak,
            this.lblAverageLeak,
            this.textLargeLeak,
            this.textAverageLeak,
            this.textLargeLeakPercent,
            this.ctGraph,
            this.lblTitle});
   this.detail.Height = 1.8F;
   this.detail.KeepTogether = true;
   this.detail.Name = "detail";
   // 
   // shape2
   // 
   this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(175)))), ((int)(((byte)(0)))));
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
   this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.EMF;
   this.ctGraph.Left = 0.07F;
   this.ctGraph.Name = "ctGraph";
   this.ctGraph.Top = 0.19F;
   this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
   this.ctGraph.Width = 5.88F;
   // 
   // LeakReport
   // 
   this.MasterReport = false;
   this.PageSettings.PaperHeight = 11F;
   this.PageSettings.PaperWidth = 8.5F;
   this.PrintWidth = 7.5F;
   this.Sections.Add(this.detail);
   this.StyleSheet.Add(new StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color:" +
                    " Black; ", "Normal"));
   this.StyleSheet.Add(new StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
   this.StyleSheet.Add(new StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: itali" +
                    "c; ", "Heading2", "Normal"));
   this.StyleSheet.Add(new StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
   this.ReportStart += new System.EventHandler(this.LeakReport_Start);
   ((System.ComponentModel.ISupportInitialize)(this.labelLargeLeak)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.lblAverageLeak)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.textLargeLeak)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.textAverageLeak)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.textLargeLeakPercent)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

  }
  #endregion
 }
}

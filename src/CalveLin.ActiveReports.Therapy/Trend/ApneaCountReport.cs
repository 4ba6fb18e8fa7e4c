/*
 * A section subreport that draws one trend chart of daily apnea counts, or AHI when the logic
 * object asks for it, beside a box that shows the average. Its data comes from the
 * ApneaCountReportLogic passed to the public constructor. When ReportStart fires, the handler
 * takes the C1Chart hosted in ctGraph, fills it with the logic's series, and then sizes the axes
 * from the data. ShowXLabels must be set before the report starts: it enlarges the layout at once,
 * and FormatChart reads it later to turn on date labels.
 */
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalveLin.ActiveReports.Common.Workarounds;
using CalveLin.ActiveReports.Therapy.Properties;
using CalveLin.ActiveReports.WinControls;
using C1.Win.C1Chart;

namespace CalveLin.ActiveReports.Therapy.Trend
{
  /// <summary>
  /// This class represents the sub report for the Apnea Index information under the Trend report   
  /// </summary>  
  class ApneaCountReport : SectionReport, IComponentHeight, IGraphComponent
  {
    /// <summary>
    /// ApneaCountReportLogic variable
    /// </summary>
    private ApneaCountReportLogic reportLogic;

    /// <summary>
    /// Whether the x axis shows date labels
    /// </summary> 
    private bool showXTickLabels;

    /// <summary>
    /// Null until ReportStart assigns it from ctGraph.Control; PopulateChart and FormatChart both
    /// dereference it, so they must only run after that assignment.
    /// </summary>
    private C1Chart chart;

    /// <summary>
    /// Constructor
    /// </summary>
    private ApneaCountReport()
    {
      InitializeComponent();
      // Runs after InitializeComponent, which creates shape2, and replaces the designer's fixed
      // blue with the shared palette colour.
      shape2.BackColor = CalveLin.ActiveReports.Therapy.TemplatedTherapyDataReport.Palette.Blue;
    }

    /// <summary>
    /// The logic object is read during ReportStart, so it must be non-null by the time the report
    /// runs.
    /// </summary>
    public ApneaCountReport(ApneaCountReportLogic logic)
        : this()
    {
      reportLogic = logic;
    }

    #region IGraphComponent Members

    public bool ShowXLabels
    {
      get { return showXTickLabels; }
      set
      {
        showXTickLabels = value;

        // Heights only grow here. Assigning false leaves them as they are, and each assignment of
        // true adds the increment again.
        if (showXTickLabels)
        {
          this.shape1.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape1.Height);
          this.shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.shape2.Height);
          // The taller background shape keeps three quarters of its previous corner radius.
          this.shape2.RoundingRadius *= .75f;
          this.ctGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.ctGraph.Height);
          // The detail section grows with its contents, so ComponentHeight reports the enlarged
          // height.
          this.detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(this.detail.Height);
        }
      }
    }

    #region IComponentHeight Members

    public float ComponentHeight
    {
      get { return this.detail.Height; }
    }

    #endregion
    #endregion

    /// <summary>
    /// Events raised when the report is ready to initialize any data        
    /// </summary>    
    private void ApneaIndexReport_ReportStart(object sender, EventArgs e)
    {
      this.chart = (C1Chart)this.ctGraph.Control;
      // The chart must be populated before it is formatted, because FormatChart reads Group0's
      // ChartData.MaxY to scale the y axis.
      PopulateChart();
      FormatChart();

      // In count mode, the label and title keep the text that the designer resources applied.
      if (this.reportLogic.DisplayAHI)
      {
        this.textAverageApneaCount.Value = this.reportLogic.AverageAHI;
        this.labelAverageApneaIndex.Text = Resources.Trend_AverageAHI;
        this.labelTitle.Text = Resources.ApneaHypopneaIndex_AHI;
      }
      else
      {
        this.textAverageApneaCount.Value = this.reportLogic.AverageApneaCount;
      }
    }

    private void FormatChart()
    {
      this.chart.AutoScaleMode = AutoScaleMode.None;
      this.chart.BackColor = Color.White;
      this.chart.BorderStyle = BorderStyle.None;
      this.chart.Font = new Font("Verdana", 7.0F, FontStyle.Regular);
      this.chart.UseAntiAliasedText = true;
      this.chart.UseAntiAliasedGraphics = false;

      this.chart.Footer.Visible = false;
      this.chart.Header.Visible = false;
      this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

      this.chart.ChartArea.Inverted = false;

      this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
      this.chart.ChartGroups.Group0.Name = "ApneaIndexData";
      this.chart.ChartGroups.Group0.ShowOutline = false;
      this.chart.ChartGroups.Group0.Stacked = false;
      this.chart.ChartGroups.Group0.Use3D = false;
      this.chart.ChartGroups.Group0.Visible = true;

      this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
      this.chart.ChartGroups.Group1.Name = "NotUsed";
      this.chart.ChartGroups.Group1.ShowOutline = false;
      this.chart.ChartGroups.Group1.Stacked = false;
      this.chart.ChartGroups.Group1.Use3D = false;
      this.chart.ChartGroups.Group1.Visible = false;

      // Inclusive day count, truncated to whole days. An end date 29 days after the start gives
      // 30.
      double totalDays = (int)((this.reportLogic.SelectionEndDate.ToOADate() - this.reportLogic.SelectionStartDate.ToOADate()) + 1);

      // Calculate the x axis info
      this.chart.ChartArea.AxisX.AutoMajor = false;
      this.chart.ChartArea.AxisX.UnitMajor = 1.0;

      // This caps the major step at roughly 15 ticks, rounding up when the range does not divide
      // evenly. For example, 30 days gives a step of (int)(30/15) = 2 with remainder 0, so 2,
      // while 31 days gives 2 with remainder 1, so 3.
      if ((totalDays / this.chart.ChartArea.AxisX.UnitMajor) > 15)
      {
        this.chart.ChartArea.AxisX.UnitMajor = (int)(totalDays / 15);
        if (totalDays % this.chart.ChartArea.AxisX.UnitMajor > 0)
        {
          this.chart.ChartArea.AxisX.UnitMajor += 1;
        }
      }

      this.chart.ChartArea.AxisX.AutoMax = false;
      // Eighteen hours of padding on each side keep the first and last day's points off the plot
      // edges. Min is also used as the origin below.
      this.chart.ChartArea.AxisX.Max = this.reportLogic.SelectionEndDate.AddHours(18).ToOADate();

      this.chart.ChartArea.AxisX.AutoMin = false;
      this.chart.ChartArea.AxisX.Min = this.reportLogic.SelectionStartDate.AddHours(-18).ToOADate();

      this.chart.ChartArea.AxisX.AutoMinor = false;
      this.chart.ChartArea.AxisX.UnitMinor = this.chart.ChartArea.AxisX.UnitMajor / 2.0;

      this.chart.ChartArea.AxisX.AutoOrigin = false;
      this.chart.ChartArea.AxisX.Origin = this.chart.ChartArea.AxisX.Min;

      this.chart.ChartArea.AxisX.Compass = CompassEnum.South;

      this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
      this.chart.ChartArea.AxisX.GridMajor.Visible = true;
      this.chart.ChartArea.AxisX.GridMinor.Visible = false;

      this.chart.ChartArea.AxisX.Text = string.Empty;
      this.chart.ChartArea.AxisX.Thickness = 1;
      this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.None;
      this.chart.ChartArea.AxisX.TickMajor = TickMarksEnum.Outside;
      this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
      this.chart.ChartArea.AxisX.Visible = true;

      // This only takes effect if ShowXLabels was true before ReportStart. The labels are short
      // dates rotated by -60 degrees.
      if (showXTickLabels)
      {
        this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextToAxis;
        this.chart.ChartArea.AxisX.Alignment = StringAlignment.Far;
        this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.DateShort;
        this.chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
        this.chart.ChartArea.AxisX.AnnotationRotation = -60;
      }

      // Calculate the y axis info
      this.chart.ChartArea.AxisY.AutoMajor = false;
      int maxY = 0;
      if (this.reportLogic.DisplayAHI)
      {
        // The peak is rounded away from zero. A peak of 15 or less gives a fixed axis of 15;
        // otherwise two is added, so 22.5 rounds to 23 and becomes 25.
        int totalAHI = (int)(Math.Round(this.chart.ChartGroups.Group0.ChartData.MaxY, 0 , MidpointRounding.AwayFromZero));
        maxY = totalAHI <= 15 ? 15 : totalAHI + 2;
        this.chart.ChartArea.AxisY.UnitMajor = 5;
      }
      else
      {
        // Counts are truncated. A peak of 200 or less gives a fixed axis of 200; otherwise 50 is
        // added, so 450 becomes 500.
        maxY = (int)this.chart.ChartGroups.Group0.ChartData.MaxY <= 200 ? 200 : (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 50;
        this.chart.ChartArea.AxisY.UnitMajor = 100;
      }

      // This uses double division and keeps the axis to about five major steps. For example, 42
      // gives 8.4, so the step is (int)(42/5) = 8, and the remainder of 2 bumps it to 9. Likewise,
      // 670 gives a step of 134 with no remainder.
      if ((maxY / this.chart.ChartArea.AxisY.UnitMajor) > 5)
      {
        this.chart.ChartArea.AxisY.UnitMajor = (int)(maxY / 5);
        if (maxY % this.chart.ChartArea.AxisY.UnitMajor > 0)
        {
          this.chart.ChartArea.AxisY.UnitMajor += 1;
        }
      }

      this.chart.ChartArea.AxisY.AutoMax = false;
      this.chart.ChartArea.AxisY.Max = maxY;

      this.chart.ChartArea.AxisY.AutoMin = false;
      this.chart.ChartArea.AxisY.Min = 0;

      this.chart.ChartArea.AxisY.AutoMinor = false;
      // Minor ticks fall halfway between major ticks.
      this.chart.ChartArea.AxisY.UnitMinor = this.chart.ChartArea.AxisY.UnitMajor / 2.0;

      this.chart.ChartArea.AxisY.AutoOrigin = false;
      this.chart.ChartArea.AxisY.Origin = this.chart.ChartArea.AxisY.Min;

      this.chart.ChartArea.AxisY.Compass = CompassEnum.West;

      this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
      this.chart.ChartArea.AxisY.GridMajor.Visible = true;
      this.chart.ChartArea.AxisY.GridMinor.Visible = false;

      this.chart.ChartArea.AxisY.Text = string.Empty;
      this.chart.ChartArea.AxisY.Thickness = 1;
      this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
      this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Outside;
      this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Outside;
      this.chart.ChartArea.AxisY.Visible = true;
      this.chart.ChartArea.AxisY.Alignment = StringAlignment.Far;
      this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
      this.chart.ChartArea.AxisY.AnnotationRotation = 0;
      this.chart.ChartArea.AxisY.Font = new Font("Courier New", 7.0F, FontStyle.Regular);
      // One value label is placed at each major step from 0 up to Max. Each label is padded with
      // three spaces and cut to its last four characters, so it is right-aligned in the monospaced
      // Courier New font. Values over four digits lose their leading digits.
      for (int i = 0; i <= this.chart.ChartArea.AxisY.Max; i += (int)this.chart.ChartArea.AxisY.UnitMajor)
      {
        string temp = string.Format("   {0}", i);
        this.chart.ChartArea.AxisY.ValueLabels.Add(i, temp.Substring(temp.Length - 4));
      }

      // Legend options            
      this.chart.Legend.Compass = CompassEnum.North;
      this.chart.Legend.Style.HorizontalAlignment = AlignHorzEnum.Center;
      this.chart.Legend.Visible = false;
    }

    /// <summary>
    /// This method adds the report's data series to the chart
    /// </summary>
    private void PopulateChart()
    {
      // Clearing both groups stops repeated runs from stacking duplicate series. Hole = -1 tells
      // C1Chart to treat points with the value -1 as gaps instead of plotting them.
      this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
      this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
      this.chart.ChartGroups.Group0.ChartData.Hole = -1;
      this.chart.ChartGroups.Group1.ChartData.Hole = -1;

      if (this.reportLogic.ChartData != null)
      {
        // The logic's own series objects are restyled in place and added to Group0. When ChartData
        // is null, the chart gets no series.
        foreach (ChartDataSeries series in this.reportLogic.ChartData.Values)
        {
          series.LineStyle.Color = Color.Red;
          series.LineStyle.Thickness = 1;
          series.LegendEntry = false;
          series.SymbolStyle.Shape = SymbolShapeEnum.None;
          this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
        }
      }
    }


    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApneaCountReport));
      this.labelAverageApneaIndex = new GrapeCity.ActiveReports.SectionReportModel.Label();
      this.textAverageApneaCount = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
      this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
      this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
      this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
      this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
      this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
      ((System.ComponentModel.ISupportInitialize)(this.labelAverageApneaIndex)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textAverageApneaCount)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      // 
      // labelAverageApneaIndex
      // 
      this.labelAverageApneaIndex.Border.BottomColor = System.Drawing.Color.Black;
      this.labelAverageApneaIndex.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
      this.labelAverageApneaIndex.Border.LeftColor = System.Drawing.Color.Black;
      this.labelAverageApneaIndex.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
      this.labelAverageApneaIndex.Border.RightColor = System.Drawing.Color.Black;
      this.labelAverageApneaIndex.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
      this.labelAverageApneaIndex.Border.TopColor = System.Drawing.Color.Black;
      this.labelAverageApneaIndex.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
      this.labelAverageApneaIndex.Height = 0.31F;
      this.labelAverageApneaIndex.HyperLink = null;
      this.labelAverageApneaIndex.Left = 6.021F;
      this.labelAverageApneaIndex.Name = "labelAverageApneaIndex";
      resources.ApplyResources(this.labelAverageApneaIndex, "labelAverageApneaIndex");
      this.labelAverageApneaIndex.Top = 0.3F;
      this.labelAverageApneaIndex.Width = 1.4F;
      // 
      // textAverageApneaCount
      // 
      this.textAverageApneaCount.Border.BottomColor = System.Drawing.Color.Black;
      this.textAverageApneaCount.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
      this.textAverageApneaCount.Border.LeftColor = System.Drawing.Color.Black;
      this.textAverageApneaCount.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
      this.textAverageApneaCount.Border.RightColor = System.Drawing.Color.Black;
      this.textAverageApneaCount.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
      this.textAverageApneaCount.Border.TopColor = System.Drawing.Color.Black;
      this.textAverageApneaCount.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
      this.textAverageApneaCount.Height = 0.15F;
      this.textAverageApneaCount.Left = 6.021F;
      this.textAverageApneaCount.Name = "textAverageApneaCount";
      resources.ApplyResources(this.textAverageApneaCount, "textAverageApneaCount");
      this.textAverageApneaCount.Top = 0.63F;
      this.textAverageApneaCount.Width = 1.4F;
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
      this.detail.CanShrink = true;      
      this.detail.ColumnSpacing = 0F;
      this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.ctGraph,
            this.labelAverageApneaIndex,
            this.textAverageApneaCount,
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
      this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.EMF;
      this.ctGraph.Left = 0.07F;
      this.ctGraph.Name = "ctGraph";
      this.ctGraph.Top = 0.19F;
      this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
      this.ctGraph.Width = 5.88F;
      // 
      // ApneaCountReport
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
      this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; " +
                  "font-size: 10pt; color: Black; ", "Normal"));
      this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
      this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; " +
                  "", "Heading2", "Normal"));
      this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
      this.ReportStart += new System.EventHandler(this.ApneaIndexReport_ReportStart);
      ((System.ComponentModel.ISupportInitialize)(this.labelAverageApneaIndex)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textAverageApneaCount)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

    }

    /// <summary>
    /// Clean up any resources being used
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Managed cleanup only runs when disposing is true. The hosted chart control goes through
      // the workaround helper before the container is disposed.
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

    private Container components;
    private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
    private GrapeCity.ActiveReports.SectionReportModel.Label labelAverageApneaIndex;
    private GrapeCity.ActiveReports.SectionReportModel.TextBox textAverageApneaCount;
    private Detail detail;
    private CustomControl ctGraph;
    private Shape shape1;
    private Shape shape2;

    #endregion
  }
}

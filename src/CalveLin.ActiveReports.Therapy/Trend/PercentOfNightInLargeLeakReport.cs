/*
 * Builds a one-section report that draws the logic object's chart series as dark-blue lines and
 * shows averages in a white panel on the right. A caller creates it with a
 * PercentOfNightInLargeLeakReportLogic and may set ShowXLabels, which enlarges the layout, before
 * the report runs. On ReportStart, the C1Chart is taken from the custom control and filled with
 * the series. The axes are then set from the selected date range and the data's maximum Y, and
 * finally the summary text boxes are filled. ComponentHeight reports the detail section's height,
 * including any growth from ShowXLabels.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using GrapeCity.ActiveReports;
using C1.Win.C1Chart;
using System.Drawing;
using CalveLin.ActiveReports.Common.Workarounds;
using resources = CalveLin.ActiveReports.Therapy.Properties.Resources;

namespace CalveLin.ActiveReports.Therapy.Trend
{
    internal class PercentOfNightInLargeLeakReport : SectionReport, IComponentHeight, IGraphComponent
    {
        /// <summary>
        /// Parameterless construction is private, so every instance gets its logic object through
        /// the public constructor; the palette colour replaces the colour the designer code assigns
        /// to shape2.
        /// </summary>
        private PercentOfNightInLargeLeakReport()
        {
            InitializeComponent();
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Orange;
        }

        /// <summary>
        /// The logic must be set before the report runs, because the ReportStart handler reads it
        /// without a null check.
        /// </summary>
        public PercentOfNightInLargeLeakReport(PercentOfNightInLargeLeakReportLogic logic)
            : this()
        {
            this.reportLogic = logic;
        }

        /// <summary>
        /// Set this before the report runs: FormatChart reads the flag when it builds the X axis.
        /// </summary>
        public bool ShowXLabels
        {
            get { return showXTickLabels; }

            set
            {
                showXTickLabels = value;

                // Each assignment of true grows the heights again, and false never shrinks them.
                // The outer shape, chart and section all grow so the rotated date labels fit, and
                // the corner radius is reduced to 75%.
                if (showXTickLabels)
                {
                    shape1.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(shape1.Height);
                    shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(shape2.Height);
                    shape2.RoundingRadius *= 0.75F;
                    ctGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(ctGraph.Height);
                    this.detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(detail.Height);
                }
            }
        }

        public float ComponentHeight
        {
            get { return this.detail.Height; }
        }
            
        /// <summary>
        /// The chart is populated before it is formatted because the Y-axis range in FormatChart
        /// depends on the data's MaxY.
        /// </summary>
        private void PercentOfNightInLargeLeakReport_ReportStart(object sender, EventArgs e)
        {
            chart = (C1Chart)this.ctGraph.Control;
            
            PopulateChart();
            FormatChart();

            // When the logic turns off the per-day average, both the value and its label are
            // hidden rather than left blank.
            if (this.reportLogic.ShowAverageTimeInLargeLeakPerDay)
            {
                this.textAverageLargeLeak.Text = this.reportLogic.FormatDuration(this.reportLogic.AverageTimeInLargeLeakPerDay);
            }
            else
            {
                this.textAverageLargeLeak.Visible = false;
                this.labelAverageLargeLeak.Visible = false;
            }

            this.textAveragePercentOfNightLargeLeak.Value = String.Format(resources.LargeLeakPercent, reportLogic.FormatAverage(reportLogic.AveragePercentOfNightInLargeLeak, 1));
        }

        /// <summary>
        /// Configures both chart groups and both axes. Group1 is kept hidden, so only Group0, which
        /// holds every series, is drawn.
        /// </summary>
        private void FormatChart()
        {
            this.chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.chart.BackColor = Color.White;
            this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chart.Font = new Font("Verdana", 7F, ((FontStyle)(FontStyle.Regular)));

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

            // The count includes both end dates. For example, a selection of the 1st to the 30th
            // gives 30 days.
            int dayCount = (int)(reportLogic.SelectionEndDate.ToOADate() - reportLogic.SelectionStartDate.ToOADate() + 1);
            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.UnitMajor = 1;
            // This keeps at most about 15 major X intervals. For 31 days, 31 is greater than 15,
            // so the unit becomes 31 / 15 = 2 by integer division; 31 % 2 leaves 1, so the unit
            // becomes 3. For 30 days, 30 / 15 = 2 with no remainder, so the unit stays 2.
            if (dayCount / this.chart.ChartArea.AxisX.UnitMajor > 15)
            {
                this.chart.ChartArea.AxisX.UnitMajor = dayCount / 15;
                if (dayCount % this.chart.ChartArea.AxisX.UnitMajor > 0)
                {
                    this.chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }

            this.chart.ChartArea.AxisX.AutoMax = false;
            this.chart.ChartArea.AxisX.Max = reportLogic.SelectionEndDate.AddHours(18).ToOADate(); // ensure that last day is in middle of last interval
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.Min = reportLogic.SelectionStartDate.AddHours(-18).ToOADate(); // ensure that first day is in middle of first interval
            this.chart.ChartArea.AxisX.AutoMinor = false;
            this.chart.ChartArea.AxisX.UnitMinor = this.chart.ChartArea.AxisX.UnitMajor / 2;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            // The origin sits at the padded minimum so grid lines line up with the 18-hour offset
            // rather than midnight.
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

            // Check for setting tick label format
            if (this.showXTickLabels)
            {
                this.chart.ChartArea.AxisX.TickLabels = TickLabelsEnum.NextToAxis;
                this.chart.ChartArea.AxisX.Alignment = StringAlignment.Far;
                this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.GeneralDate;
                this.chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
                this.chart.ChartArea.AxisX.AnnotationRotation = -60;
            }

            // The Y maximum is the data's truncated MaxY plus 2, with a floor of 10. For example,
            // MaxY 37.4 gives 39, and MaxY 5 gives 10.
            int maxBarDisplay = (int)chart.ChartGroups.Group0.ChartData.MaxY + 2 <= 10 ? 10 : (int)chart.ChartGroups.Group0.ChartData.MaxY + 2;
            this.chart.ChartArea.AxisY.AutoMajor = false;
            this.chart.ChartArea.AxisY.UnitMajor = 2;
            // This keeps at most about 5 major Y intervals. For 39, 39 / 2 = 19.5 is greater than
            // 5, so the unit becomes 39 / 5 = 7; the remainder 4 bumps it to 8, giving labels 0,
            // 8, 16, 24 and 32. For 10, 10 / 2 = 5 is not greater than 5, so the unit stays 2.
            if (maxBarDisplay / this.chart.ChartArea.AxisY.UnitMajor > 5)
            {
                this.chart.ChartArea.AxisY.UnitMajor = maxBarDisplay / 5;
                if (maxBarDisplay % this.chart.ChartArea.AxisY.UnitMajor > 0)
                {
                    this.chart.ChartArea.AxisY.UnitMajor += 1;
                }
            }
            
            this.chart.ChartArea.AxisY.AutoMax = false;
            this.chart.ChartArea.AxisY.Max = maxBarDisplay;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;
            this.chart.ChartArea.AxisY.AutoMinor = false;
            this.chart.ChartArea.AxisY.UnitMinor = this.chart.ChartArea.AxisY.UnitMajor / 2;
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
            this.chart.ChartArea.AxisY.Font = new Font("Courier New", 7F, ((FontStyle)(FontStyle.Regular)));
            // Value labels replace the automatic ones. Padding with three spaces and keeping the
            // last three characters right-aligns each number in a three-character field, such as "
            // 8" or " 16", which lines up in the monospaced Courier New font.
            for (int i = 0; i <= this.chart.ChartArea.AxisY.Max; i += (int)this.chart.ChartArea.AxisY.UnitMajor)
            {
                string tickLabel = String.Format("   {0}", i);
                this.chart.ChartArea.AxisY.ValueLabels.Add(i, tickLabel.Substring(tickLabel.Length - 3));
            }

            this.chart.Legend.Compass = CompassEnum.North;
            this.chart.Legend.Style.HorizontalAlignment = AlignHorzEnum.Far;
            this.chart.Legend.Visible = false;
        }

        /// <summary>
        /// Both groups are cleared first, so running the report again does not stack old series. A
        /// null ChartData leaves the chart empty.
        /// </summary>
        private void PopulateChart()
        {
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
            // The value -1 marks data points that the chart treats as gaps.
            this.chart.ChartGroups.Group0.ChartData.Hole = -1;
            this.chart.ChartGroups.Group1.ChartData.Hole = -1;

            if (reportLogic.ChartData != null)
            {
                // The series objects come from the logic and are restyled in place, so they carry
                // this styling afterward. Each is drawn as a one-unit-thick line with no symbols
                // and no legend entry.
                foreach (ChartDataSeries cds in reportLogic.ChartData.Values)
                {
                    cds.LineStyle.Color = Color.DarkBlue;
                    cds.LineStyle.Thickness = 1;
                    cds.LegendEntry = false;
                    cds.SymbolStyle.Shape = SymbolShapeEnum.None;
                    this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(cds);
                }
            }
        }

        /// <summary>
        /// The chart control hosted in ctGraph is cleaned up through the workaround helper before
        /// the designer components are disposed.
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

        #region ActiveReports Designer generated code
        /// <summary>
        /// Lays out the title and chart on the left and the stacked average labels and values on
        /// the right. shape2 is the rounded background for the whole section, and shape1 is the
        /// white panel behind the averages. The ReportStart handler is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PercentOfNightInLargeLeakReport));
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelAveragePercentOfNightInLargeLeak = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAveragePercentOfNightLargeLeak = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelAverageLargeLeak = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textAverageLargeLeak = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAveragePercentOfNightInLargeLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAveragePercentOfNightLargeLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageLargeLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageLargeLeak)).BeginInit();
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
            // labelAveragePercentOfNightInLargeLeak
            // 
            this.labelAveragePercentOfNightInLargeLeak.Border.BottomColor = System.Drawing.Color.Black;
            this.labelAveragePercentOfNightInLargeLeak.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAveragePercentOfNightInLargeLeak.Border.LeftColor = System.Drawing.Color.Black;
            this.labelAveragePercentOfNightInLargeLeak.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAveragePercentOfNightInLargeLeak.Border.RightColor = System.Drawing.Color.Black;
            this.labelAveragePercentOfNightInLargeLeak.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAveragePercentOfNightInLargeLeak.Border.TopColor = System.Drawing.Color.Black;
            this.labelAveragePercentOfNightInLargeLeak.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAveragePercentOfNightInLargeLeak.Height = 0.31F;
            this.labelAveragePercentOfNightInLargeLeak.HyperLink = null;
            this.labelAveragePercentOfNightInLargeLeak.Left = 6.021F;
            this.labelAveragePercentOfNightInLargeLeak.Name = "labelAveragePercentOfNightInLargeLeak";
            resources.ApplyResources(this.labelAveragePercentOfNightInLargeLeak, "labelAveragePercentOfNightInLargeLeak");
            this.labelAveragePercentOfNightInLargeLeak.Top = 0.3F;
            this.labelAveragePercentOfNightInLargeLeak.Width = 1.4F;
            // 
            // textAveragePercentOfNightLargeLeak
            // 
            this.textAveragePercentOfNightLargeLeak.Border.BottomColor = System.Drawing.Color.Black;
            this.textAveragePercentOfNightLargeLeak.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAveragePercentOfNightLargeLeak.Border.LeftColor = System.Drawing.Color.Black;
            this.textAveragePercentOfNightLargeLeak.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAveragePercentOfNightLargeLeak.Border.RightColor = System.Drawing.Color.Black;
            this.textAveragePercentOfNightLargeLeak.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAveragePercentOfNightLargeLeak.Border.TopColor = System.Drawing.Color.Black;
            this.textAveragePercentOfNightLargeLeak.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAveragePercentOfNightLargeLeak.Height = 0.15F;
            this.textAveragePercentOfNightLargeLeak.Left = 6.021F;
            this.textAveragePercentOfNightLargeLeak.Name = "textAveragePercentOfNightLargeLeak";
            resources.ApplyResources(this.textAveragePercentOfNightLargeLeak, "textAveragePercentOfNightLargeLeak");
            this.textAveragePercentOfNightLargeLeak.Top = 0.63F;
            this.textAveragePercentOfNightLargeLeak.Width = 1.4F;
            // 
            // labelAverageLargeLeak
            // 
            this.labelAverageLargeLeak.Border.BottomColor = System.Drawing.Color.Black;
            this.labelAverageLargeLeak.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageLargeLeak.Border.LeftColor = System.Drawing.Color.Black;
            this.labelAverageLargeLeak.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageLargeLeak.Border.RightColor = System.Drawing.Color.Black;
            this.labelAverageLargeLeak.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageLargeLeak.Border.TopColor = System.Drawing.Color.Black;
            this.labelAverageLargeLeak.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAverageLargeLeak.Height = 0.31F;
            this.labelAverageLargeLeak.HyperLink = null;
            this.labelAverageLargeLeak.Left = 6.021F;
            this.labelAverageLargeLeak.Name = "labelAverageLargeLeak";
            resources.ApplyResources(this.labelAverageLargeLeak, "labelAverageLargeLeak");
            this.labelAverageLargeLeak.Top = 0.81F;
            this.labelAverageLargeLeak.Width = 1.4F;
            // 
            // textAverageLargeLeak
            // 
            this.textAverageLargeLeak.Border.BottomColor = System.Drawing.Color.Black;
            this.textAverageLargeLeak.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageLargeLeak.Border.LeftColor = System.Drawing.Color.Black;
            this.textAverageLargeLeak.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageLargeLeak.Border.RightColor = System.Drawing.Color.Black;
            this.textAverageLargeLeak.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageLargeLeak.Border.TopColor = System.Drawing.Color.Black;
            this.textAverageLargeLeak.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAverageLargeLeak.Height = 0.15F;
            this.textAverageLargeLeak.Left = 6.021F;
            this.textAverageLargeLeak.Name = "textAverageLargeLeak";
            resources.ApplyResources(this.textAverageLargeLeak, "textAverageLargeLeak");
            this.textAverageLargeLeak.Text = null;
            this.textAverageLargeLeak.Top = 1.14F;
            this.textAverageLargeLeak.Width = 1.4F;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.textAverageLargeLeak,
            this.ctGraph,
            this.labelTitle,
            this.labelAveragePercentOfNightInLargeLeak,
            this.textAveragePercentOfNightLargeLeak,
            this.labelAverageLargeLeak});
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
            this.shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(new System.Nullable<float>(9.999999F));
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
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(new System.Nullable<float>(9.999999F));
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
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Bmp;
            this.ctGraph.Left = 0.07F;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.19F;
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctGraph.Width = 5.88F;
            // 
            // PercentOfNightInLargeLeakReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
                        "nt-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                        "lic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.PercentOfNightInLargeLeakReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAveragePercentOfNightInLargeLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAveragePercentOfNightLargeLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageLargeLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAverageLargeLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        /// <summary>
        /// Supplies the data, date range, averages and formatting; set once by the public
        /// constructor.
        /// </summary>
        private PercentOfNightInLargeLeakReportLogic reportLogic;
        private bool showXTickLabels;
        /// <summary>
        /// Null until ReportStart takes it from ctGraph, so FormatChart and PopulateChart depend on
        /// that handler having run first.
        /// </summary>
        private C1Chart chart;
        /// <summary>
        /// Its height is what ComponentHeight returns and what ShowXLabels grows.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private System.ComponentModel.Container components;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelAveragePercentOfNightInLargeLeak;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAveragePercentOfNightLargeLeak;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelAverageLargeLeak;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAverageLargeLeak;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        /// <summary>
        /// The background shape whose colour the constructor replaces and whose corner radius
        /// ShowXLabels reduces.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;
    }
}

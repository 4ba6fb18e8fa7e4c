/*
 * Renders a one-section report holding a C1 chart of hours of use against pressure, with a
 * right-hand axis labelled by percentage series. When the report starts, ReportStart takes the
 * chart hosted by the custom control. PopulateChart then sorts and styles the series supplied by
 * the logic object into two chart groups. FormatChart scales the axes from that object's pressure
 * range and maximum hours, and the title and date range are filled in. The logic object must come
 * through the public constructor, since ReportStart uses it without a null check; on disposal the
 * chart is disposed and the custom control is cleaned up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using C1.Win.C1Chart;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Controls;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.ActiveReports.Common.Workarounds;
using CalveLin.ActiveReports.Therapy.Properties;
using Resources=CalveLin.ActiveReports.Therapy.Properties.Resources;

namespace CalveLin.ActiveReports.Therapy.DailyDetails
{
    /// <summary>
    /// Section report whose only section is the detail band built in InitializeComponent; its
    /// title, dates, series and axis limits all come from reportLogic.
    /// </summary>
    internal class ParetoReport : GrapeCity.ActiveReports.SectionReport
    {
        /// <summary>
        /// Set once by the public constructor and cleared by the Disposed handler; ReportStart,
        /// PopulateChart and FormatChart dereference it without checks, so it must be set before
        /// the report runs.
        /// </summary>
        private ParetoReportLogic reportLogic;
        /// <summary>
        /// Null until ReportStart casts ctGraph.Control into it; PopulateChart and FormatChart both
        /// rely on it being assigned first.
        /// </summary>
        private C1.Win.C1Chart.C1Chart chart;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox fldDateRange;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        /// <summary>
        /// Its Type is set to C1Chart in InitializeComponent, and ReportStart casts its Control to
        /// that type.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Private so callers must use the constructor that takes the logic; InitializeComponent
        /// runs first because the shape2 line needs the designer controls to exist.
        /// </summary>
        private ParetoReport()
        {
            InitializeComponent();

            // Changing the color of shape2 at runtime since the designer color does not match the expected color
            shape2.BackColor = TemplatedTherapyDataReport.Palette.Aqua;

            // The Disposed event releases the chart and logic references; this is separate from
            // the Dispose override, which cleans up ctGraph and components.
            Disposed += new EventHandler(ActiveReport3_Disposed);
        }

        /// <summary>
        /// Chains to the private constructor for layout, then stores the logic that ReportStart
        /// reads.
        /// </summary>
        public ParetoReport(ParetoReportLogic logic) : this()
        {
            reportLogic = logic;
        }

        /// <summary>
        /// The chart must be assigned before PopulateChart and FormatChart, which both dereference
        /// it.
        /// </summary>
        private void ParetoReport_ReportStart(object sender, EventArgs e)
        {
            // The cast fails if ctGraph's Type is changed away from C1Chart.
            chart = (C1.Win.C1Chart.C1Chart)ctGraph.Control;
            PopulateChart();
            // FormatChart reads the logic's pressure range, maximum hours and unit to fix every
            // axis limit explicitly, so the axes do not auto-scale to the series.
            FormatChart();

            // Set the title
            labelTitle.Text = reportLogic.ReportTitle;

            // Set the date range label
            fldDateRange.Text = reportLogic.StartDate.ToShortDateString() + " - " + reportLogic.EndDate.ToShortDateString();
        }

        /// <summary>
        /// Each reference is cleared after use, so a second Disposed call finds null and does
        /// nothing more.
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

        /// <summary>
        /// Both groups are plain XY plots. X spans the logic's pressure range, and Y is rounded up
        /// from the maximum hours. Y2 copies Y's range so the percentage value labels land at the
        /// heights of their series.
        /// </summary>
        private void FormatChart()
        {
            // Define basic charting properties.
            chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            chart.BackColor = Color.White;
            chart.BorderStyle = System.Windows.Forms.BorderStyle.None;

            chart.Font = new Font("Verdana", 7f, FontStyle.Regular);

            chart.UseAntiAliasedText = true;
            chart.UseAntiAliasedGraphics = false;
            chart.Footer.Visible = false;
            chart.Header.Visible = false;

            chart.ChartArea.Margins.SetMargins((short)0, (short)0, (short)0, (short)0);
            chart.ChartArea.Inverted = false;

            // Group0 receives the pressure series (APAP, IPAP, EPAP and their 90% lines) from
            // PopulateChart.
            chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group0.Name = "HoursOfUse";
            chart.ChartGroups.Group0.ShowOutline = false;
            chart.ChartGroups.Group0.Stacked = false;
            chart.ChartGroups.Group0.Use3D = false;
            chart.ChartGroups.Group0.Visible = true;

            // Group1 receives the percentage series, whose first Y values also become the Y2 value
            // labels.
            chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group1.Name = "PercentOfTime";
            chart.ChartGroups.Group1.ShowOutline = false;
            chart.ChartGroups.Group1.Stacked = false;
            chart.ChartGroups.Group1.Use3D = false;
            chart.ChartGroups.Group1.Visible = true;

            chart.ChartArea.AxisX.AnnoFormat = C1.Win.C1Chart.FormatEnum.Decimal;
            chart.ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.Values;
            chart.ChartArea.AxisX.AnnotationRotation = 0;
            // Step, minimum and maximum are all fixed, so major ticks fall every 1 pressure unit
            // from MinimumPressure to MaximumPressure; minor ticks are hidden.
            chart.ChartArea.AxisX.AutoMajor = false;
            chart.ChartArea.AxisX.AutoMax = false;
            chart.ChartArea.AxisX.Max = reportLogic.MaximumPressure;
            chart.ChartArea.AxisX.AutoMin = false;
            chart.ChartArea.AxisX.Min = reportLogic.MinimumPressure;
            chart.ChartArea.AxisX.AutoMinor = false;
            chart.ChartArea.AxisX.AutoOrigin = true;
            chart.ChartArea.AxisX.Compass = C1.Win.C1Chart.CompassEnum.South;
            chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisX.GridMajor.Visible = false;
            chart.ChartArea.AxisX.GridMinor.Visible = false;
            // PressureGraphLabel is a format string whose placeholder receives the display name of
            // the logic's unit of pressure.
            chart.ChartArea.AxisX.Text = string.Format(Resources.PressureGraphLabel, reportLogic.GetUnitofPressure(reportLogic.UnitOfPressure)); 
            chart.ChartArea.AxisX.Thickness = 1;
            chart.ChartArea.AxisX.TickLabels = C1.Win.C1Chart.TickLabelsEnum.NextToAxis;
            chart.ChartArea.AxisX.TickMajor = C1.Win.C1Chart.TickMarksEnum.Inside;
            chart.ChartArea.AxisX.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;
            chart.ChartArea.AxisX.UnitMajor = 1;
            chart.ChartArea.AxisX.UnitMinor = 0.5;
            chart.ChartArea.AxisX.Visible = true;

            chart.ChartArea.AxisY.AnnoFormat = C1.Win.C1Chart.FormatEnum.Decimal;
            chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.Values;
            chart.ChartArea.AxisY.AnnotationRotation = 0;
            chart.ChartArea.AxisY.AutoMajor = false;
            chart.ChartArea.AxisY.AutoMax = false;

            // Y maximum is the next step above MaximumHoursOfUse: quarter hours below 2 hours,
            // whole hours otherwise. An exact multiple still gets one more step, e.g. 1.0 becomes
            // 1.25.
            if (reportLogic.MaximumHoursOfUse < 2.0f)
            {
                // Example: 1.3 hours gives 1.3 % 0.25 = 0.05, so Max = 1.25 + 0.25 = 1.5 with
                // majors every 0.5. Zero hours gives Max 0.25.
                chart.ChartArea.AxisY.Max = reportLogic.MaximumHoursOfUse - (reportLogic.MaximumHoursOfUse % 0.25f) + 0.25f;
                chart.ChartArea.AxisY.UnitMajor = 0.5;
                chart.ChartArea.AxisY.UnitMinor = 0.25;

                // Any value below 0.25 hours would otherwise get a 0.25 axis; instead the axis is
                // fitted just above the value, e.g. 0.1 gives Max 0.11, major 0.1, minor 0.05.
                // Zero is excluded and keeps the 0.25 axis.
                if (chart.ChartArea.AxisY.Max == chart.ChartArea.AxisY.UnitMinor && reportLogic.MaximumHoursOfUse > 0f)
                {
                    chart.ChartArea.AxisY.Max = reportLogic.MaximumHoursOfUse + 0.01f;
                    chart.ChartArea.AxisY.UnitMajor = reportLogic.MaximumHoursOfUse;
                    chart.ChartArea.AxisY.UnitMinor = chart.ChartArea.AxisY.UnitMajor / 2.0;
                }
            }
            else
            {
                // Example: 7.4 hours gives 7 + 1 = 8; exactly 8.0 gives 9.
                chart.ChartArea.AxisY.Max = reportLogic.MaximumHoursOfUse - (reportLogic.MaximumHoursOfUse % 1f) + 1f;
                chart.ChartArea.AxisY.UnitMajor = 1;
                chart.ChartArea.AxisY.UnitMinor = 0.5;
            }

            // Thins major ticks once there are more than five: UnitMajor becomes the integer part
            // of Max / 5, plus one when that does not divide Max. Example: Max 13 gives 2, and 13
            // % 2 = 1, so 3; Max 8 gives 1 with no remainder, so ticks stay at every hour.
            if ((chart.ChartArea.AxisY.Max / chart.ChartArea.AxisY.UnitMajor) > 5.0)
            {
                chart.ChartArea.AxisY.UnitMajor = (int)(chart.ChartArea.AxisY.Max / 5.0);

                if ((chart.ChartArea.AxisY.Max % chart.ChartArea.AxisY.UnitMajor) > 0)
                {
                    chart.ChartArea.AxisY.UnitMajor += 1;
                }
            }
            
            chart.ChartArea.AxisY.AutoMin = false;
            // Both Y axes start at zero with origin zero, so bars of hours rise from the X axis.
            chart.ChartArea.AxisY.Min = 0;
            chart.ChartArea.AxisY.AutoMinor = true;
            chart.ChartArea.AxisY.AutoOrigin = false;
            chart.ChartArea.AxisY.Origin = 0;
            chart.ChartArea.AxisY.Compass = C1.Win.C1Chart.CompassEnum.West;
            chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Custom;
            chart.ChartArea.AxisY.GridMajor.Visible = false;
            chart.ChartArea.AxisY.GridMinor.Visible = false;
            chart.ChartArea.AxisY.Text = Resources.TimeAtPressureGraph_YAxisLabel;
            chart.ChartArea.AxisY.Thickness = 1;
            chart.ChartArea.AxisY.TickLabels = C1.Win.C1Chart.TickLabelsEnum.NextToAxis;
            chart.ChartArea.AxisY.TickMajor = C1.Win.C1Chart.TickMarksEnum.Inside;
            chart.ChartArea.AxisY.TickMinor = C1.Win.C1Chart.TickMarksEnum.Inside;
            chart.ChartArea.AxisY.Visible = true;

            // ValueLabels makes Y2 show no numeric scale, only the labels PopulateChart adds at
            // each percentage series' first Y value.
            chart.ChartArea.AxisY2.AnnoFormat = C1.Win.C1Chart.FormatEnum.Percent;
            chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            chart.ChartArea.AxisY2.AnnotationRotation = 0;
            chart.ChartArea.AxisY2.AutoMajor = false;
            chart.ChartArea.AxisY2.AutoMax = false;
            // Group1 is plotted against Y2, so matching Y's Max keeps both groups on the same
            // vertical scale and each value label at its series' height.
            chart.ChartArea.AxisY2.Max = chart.ChartArea.AxisY.Max;
            chart.ChartArea.AxisY2.AutoMin = false;
            chart.ChartArea.AxisY2.Min = 0;
            chart.ChartArea.AxisY2.AutoMinor = false;
            chart.ChartArea.AxisY2.AutoOrigin = false;
            chart.ChartArea.AxisY2.Origin = 0;
            chart.ChartArea.AxisY2.Compass = C1.Win.C1Chart.CompassEnum.East;
            chart.ChartArea.AxisY2.GridMajor.Pattern = LinePatternEnum.Custom;
            chart.ChartArea.AxisY2.GridMajor.Visible = false;
            chart.ChartArea.AxisY2.GridMinor.Visible = false;
            chart.ChartArea.AxisY2.Text = Resources.TimeAtPressureGraph_Y2AxisLabel;
            chart.ChartArea.AxisY2.Rotation = C1.Win.C1Chart.RotationEnum.Rotate270;
            chart.ChartArea.AxisY2.Thickness = 1;
            chart.ChartArea.AxisY2.TickLabels = C1.Win.C1Chart.TickLabelsEnum.NextToAxis;
            chart.ChartArea.AxisY2.TickMajor = C1.Win.C1Chart.TickMarksEnum.Inside;
            chart.ChartArea.AxisY2.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;
            chart.ChartArea.AxisY2.Visible = true;

            // The legend settings
            chart.Legend.Visible = true;
            // The legend sits centered above the plot; only series with LegendEntry set true
            // (APAP, IPAP, EPAP) appear in it.
            chart.Legend.Compass = C1.Win.C1Chart.CompassEnum.North;
            chart.Legend.Style.HorizontalAlignment = AlignHorzEnum.Center;
        }

        /// <summary>
        /// Moves the logic's series into the chart, styling each by its label tag. Clearing both
        /// lists first keeps a repeat call from adding duplicates. Hole = -1 makes C1Chart treat -1
        /// as a missing point and leave a gap.
        /// </summary>
        private void PopulateChart()
        {
            chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            chart.ChartGroups.Group0.ChartData.Hole = -1;
            chart.ChartGroups.Group1.ChartData.Hole = -1;

            // With no data, both groups stay empty and only the formatted axes are drawn.
            if (reportLogic.ChartData != null && reportLogic.ChartData.Values != null)
            {
                // The series objects are the logic's own instances; their style and labels are
                // changed in place.
                foreach (ChartDataSeries chartDataSeries in reportLogic.ChartData.Values)
                {
                    // A label that matches no case is skipped and never added to either group.
                    switch (chartDataSeries.Label)
                    {
                        // Main pressure series get a legend entry, a vertical-line symbol at each
                        // point and their tag replaced by localized text for the legend; APAP and
                        // IPAP share the red style.
                        case "APAP":
                            chartDataSeries.LegendEntry = true;
                            chartDataSeries.LineStyle.Color = Color.Red;
                            chartDataSeries.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
                            chartDataSeries.LineStyle.Thickness = 1;
                            chartDataSeries.SymbolStyle.Shape = SymbolShapeEnum.VerticalLine;
                            chartDataSeries.SymbolStyle.Color = Color.Red;
                            chartDataSeries.Label = Resources.PressureType_APAP_Tag;
                            chart.ChartGroups.Group0.ChartData.SeriesList.Add(chartDataSeries);
                            break;
                        case "IPAP":
                            chartDataSeries.LegendEntry = true;
                            chartDataSeries.LineStyle.Color = Color.Red;
                            chartDataSeries.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
                            chartDataSeries.LineStyle.Thickness = 1;
                            chartDataSeries.SymbolStyle.Shape = SymbolShapeEnum.VerticalLine;
                            chartDataSeries.SymbolStyle.Color = Color.Red;
                            chartDataSeries.Label = Resources.PressureType_IPAP_Tag;
                            chart.ChartGroups.Group0.ChartData.SeriesList.Add(chartDataSeries);
                            break;
                        // 90% lines take their parent series' line color without symbol or legend
                        // entry, and keep their tag as label.
                        case "APAP_90%":
                        case "IPAP_90%":
                            chartDataSeries.LegendEntry = false;
                            chartDataSeries.LineStyle.Color = Color.Red;
                            chartDataSeries.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
                            chartDataSeries.LineStyle.Thickness = 1;
                            chartDataSeries.SymbolStyle.Shape = SymbolShapeEnum.None;
                            chart.ChartGroups.Group0.ChartData.SeriesList.Add(chartDataSeries);
                            break;
                        // EPAP is drawn in blue so it stands apart from the red APAP and IPAP
                        // series in the same group.
                        case "EPAP":
                            chartDataSeries.LegendEntry = true;
                            chartDataSeries.LineStyle.Color = Color.Blue;
                            chartDataSeries.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
                            chartDataSeries.LineStyle.Thickness = 1;
                            chartDataSeries.SymbolStyle.Shape = SymbolShapeEnum.VerticalLine;
                            chartDataSeries.SymbolStyle.Color = Color.Blue;
                            chartDataSeries.Label = Resources.PressureType_EPAP_Tag;
                            chart.ChartGroups.Group0.ChartData.SeriesList.Add(chartDataSeries);
                            break;
                        case "EPAP_90%":
                            chartDataSeries.LegendEntry = false;
                            chartDataSeries.LineStyle.Color = Color.Blue;
                            chartDataSeries.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
                            chartDataSeries.LineStyle.Thickness = 1;
                            chartDataSeries.SymbolStyle.Shape = SymbolShapeEnum.None;
                            chart.ChartGroups.Group0.ChartData.SeriesList.Add(chartDataSeries);
                            break;
                        // The solid dark green 90% line is set apart from the gray dashed
                        // percentages; its first Y value and its tag become a Y2 value label at
                        // that height.
                        case "90%":
                            chartDataSeries.LegendEntry = false;
                            chartDataSeries.LineStyle.Color = Color.DarkGreen;
                            chartDataSeries.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
                            chartDataSeries.LineStyle.Thickness = 1;
                            chartDataSeries.SymbolStyle.Shape = SymbolShapeEnum.None;
                            chart.ChartArea.AxisY2.ValueLabels.Add(chartDataSeries.Y[0], chartDataSeries.Label);
                            chart.ChartGroups.Group1.ChartData.SeriesList.Add(chartDataSeries);
                            break;
                        // The remaining percentages share a gray dashed style; each tag, such as
                        // 70%, appears on Y2 at the series' first Y value.
                        case "70%":
                        case "50%":
                        case "30%":
                        case "10%":
                            chartDataSeries.LegendEntry = false;
                            chartDataSeries.LineStyle.Color = Color.Gray;
                            chartDataSeries.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Dash;
                            chartDataSeries.LineStyle.Thickness = 1;
                            chartDataSeries.SymbolStyle.Shape = SymbolShapeEnum.None;
                            chart.ChartArea.AxisY2.ValueLabels.Add(chartDataSeries.Y[0], chartDataSeries.Label);
                            chart.ChartGroups.Group1.ChartData.SeriesList.Add(chartDataSeries);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only when disposing; ctGraph goes through the
            // CleanupCustomControl helper before base.Dispose runs.
            if (disposing)
            {
                ActiveReports3Workarounds.CleanupCustomControl(ctGraph);

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region ActiveReport Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParetoReport));
            this.fldDateRange = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            ((System.ComponentModel.ISupportInitialize)(this.fldDateRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // fldDateRange
            // 
            resources.ApplyResources(this.fldDateRange, "fldDateRange");
            this.fldDateRange.MultiLine = false;
            this.fldDateRange.Name = "fldDateRange";
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(187)))), ((int)(((byte)(183)))));
            resources.ApplyResources(this.shape2, "shape2");
            this.shape2.Name = "shape2";
            this.shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F, null, null, null, null);
            this.shape2.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            // 
            // ctGraph
            // 
            resources.ApplyResources(this.ctGraph, "ctGraph");
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Bitmap;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.fldDateRange,
            this.labelTitle,
            this.ctGraph});
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // ParetoReport
            // 
            this.MasterReport = false;
            resources.ApplyResources(this, "$this");
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
                        "-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                        "lic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.ParetoReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.fldDateRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}

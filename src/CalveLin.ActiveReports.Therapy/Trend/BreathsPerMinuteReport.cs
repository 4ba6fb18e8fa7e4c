/*
 * Renders a breaths-per-minute trend as a section report: a C1Chart hosted in a custom control,
 * plus fields for the average rate, a backup or high rate, and a low rate. The report is built
 * around a BreathsPerMinuteReportLogic that supplies the series, the statistics and the visibility
 * flags. When the report starts, the chart is taken from ctGraph and PopulateChart runs first.
 * FormatChart must follow it, because the Y-axis maximum is read from the data already loaded. Set
 * ShowXLabels before rendering: it enlarges the layout, and FormatChart reads the same flag to
 * decide whether to draw date labels. ComponentHeight reports the resulting detail height to the
 * caller.
 */
#region using

using System;
using System.Drawing;
using System.Windows.Forms;
using CalveLin.ActiveReports.Therapy.Properties;

#endregion

namespace CalveLin.ActiveReports.Therapy.Trend
{
    internal class BreathsPerMinuteReport : GrapeCity.ActiveReports.SectionReport, IComponentHeight, IGraphComponent
    {
        /// <summary>
        /// Source of all data and flags. Only the public constructor sets it; an instance made
        /// through the private constructor alone would have it null when the report starts.
        /// </summary>
        private BreathsPerMinuteReportLogic reportLogic;
        private bool showXTickLabels;
        /// <summary>
        /// Null until ReportStart casts ctGraph's control. PopulateChart and FormatChart both
        /// depend on it being set first.
        /// </summary>
        private C1.Win.C1Chart.C1Chart chart;

        /// <summary>
        /// Builds the designer layout, then replaces shape2's designer colour with the shared
        /// palette colour.
        /// </summary>
        private BreathsPerMinuteReport()
        {
            InitializeComponent();

            //Load colors from static Palette
            shape2.BackColor = Therapy.TemplatedTherapyDataReport.Palette.Aqua;
        }

        public BreathsPerMinuteReport(BreathsPerMinuteReportLogic logic)
            : this()
        {
            reportLogic = logic;
        }

        public bool ShowXLabels
        {
            get
            {
                return showXTickLabels;
            }
            set
            {
                showXTickLabels = value;
                // Heights grow only when the value is true; setting false leaves the current
                // layout as it is. Each control is grown by the shared SafeIncrementDateHeight
                // helper, which makes room for the rotated date labels.
                if (showXTickLabels)
                {
                    shape1.Height = Therapy.TemplatedTherapyDataReport.SafeIncrementDateHeight(shape1.Height);
                    shape2.Height = Therapy.TemplatedTherapyDataReport.SafeIncrementDateHeight(shape2.Height);
                    // Shrinks the corner rounding to three quarters of its current value whenever
                    // the flag is set true.
                    shape2.RoundingRadius = shape2.RoundingRadius * .75f;
                    ctGraph.Height = Therapy.TemplatedTherapyDataReport.SafeIncrementDateHeight(ctGraph.Height);
                    detail.Height = Therapy.TemplatedTherapyDataReport.SafeIncrementDateHeight(detail.Height);
                }

            }
        }

        public float ComponentHeight
        {
            get
            {
                // Includes any growth applied by ShowXLabels, so set that flag before reading
                // this.
                return detail.Height;
            }
        }

        private void BreathsPerMinuteReport_ReportStart(object sender, System.EventArgs e)
        {
            // The cast holds because InitializeComponent declares ctGraph's Type as C1Chart.
            chart = (C1.Win.C1Chart.C1Chart) ctGraph.Control;
            // Series must be loaded before FormatChart, which sizes the Y axis from the loaded
            // data.
            PopulateChart();
            FormatChart();

            fldAvgBreathRate.Text = reportLogic.FormatAverage(reportLogic.AverageBreathRate, 1) + Resources.BPM;
            // Visibility of the backup setting comes from the logic, but the high-rate branch
            // below may override it.
            fldBackupRateSetting.Text = reportLogic.CurrentBackupRateSetting;
            fldBackupRateSetting.Visible = reportLogic.ShowCurrentBackupRateSetting;
            lblBackupRateSetting.Visible = reportLogic.ShowCurrentBackupRateSetting;


            // for V60 if the vent mode is ST - fields to be shown are high breath rate
            if (reportLogic.MaximumBreateRate >= 0)
            {
                // A negative maximum means no high rate was computed. Otherwise the backup label
                // and field are reused to show the high rate, overriding the text and visibility
                // set just above.
                lblBackupRateSetting.Visible = true;
                fldBackupRateSetting.Visible = true;
                lblBackupRateSetting.Text = Resources.HighBreathRate;
                fldBackupRateSetting.Text = reportLogic.FormatAverage(reportLogic.MaximumBreateRate, 1) + Resources.BPM;
            }

            // A negative minimum hides both the low-rate label and its field instead of printing a
            // value.
            if (reportLogic.MinimumBreathRate >= 0)
            {
                textLowBreathRate.Text = reportLogic.FormatAverage(reportLogic.MinimumBreathRate, 1) + Resources.BPM;
            }
            else
            {
                labelLowBreathRate.Visible = false;
                textLowBreathRate.Visible = false;
            }
        }


        /// <summary>
        /// Sets up all properties that will be used regardless of the data associated with the chart
        /// </summary>
        private void FormatChart()
        {
            // Fixes the fonts, borders and margins; none of these depend on the data.
            chart.AutoScaleMode = AutoScaleMode.None;
            chart.BackColor = Color.White;
            chart.BorderStyle = BorderStyle.None;
            chart.Font = new System.Drawing.Font("Verdana", 7f, FontStyle.Regular);
            chart.UseAntiAliasedText = true;
            chart.UseAntiAliasedGraphics = false;
            chart.Footer.Visible = false;
            chart.Header.Visible = false;
            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            chart.ChartArea.Inverted = false;

            // Group0 carries every data series; Group1 is configured but kept invisible.
            chart.ChartGroups.Group0.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group0.Name = @"ApneaIndexData";
            chart.ChartGroups.Group0.ShowOutline = false;
            chart.ChartGroups.Group0.Stacked = false;
            chart.ChartGroups.Group0.Use3D = false;
            chart.ChartGroups.Group0.Visible = true;

            chart.ChartGroups.Group1.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group1.Name = @"NotUsed";
            chart.ChartGroups.Group1.ShowOutline = false;
            chart.ChartGroups.Group1.Stacked = false;
            chart.ChartGroups.Group1.Use3D = false;
            chart.ChartGroups.Group1.Visible = false;

            int numDays, yMax, yScale;
            string yStr;

            // Inclusive day count. Dates 30 days apart give 31, and any fractional day is
            // truncated by the cast.
            numDays = (int) ((reportLogic.SelectionEndDate.ToOADate() - reportLogic.SelectionStartDate.ToOADate()) + 1);

            chart.ChartArea.AxisX.AutoMajor = false;
            chart.ChartArea.AxisX.UnitMajor = 1;
            // Past 15 days, the tick step becomes numDays/15 rounded up. For 31 days: 31/15 = 2,
            // and 31 % 2 = 1, so the step is 3.
            if (numDays/chart.ChartArea.AxisX.UnitMajor > 15)
            {
                chart.ChartArea.AxisX.UnitMajor = (int) (numDays/15);
                if (numDays%chart.ChartArea.AxisX.UnitMajor > 0)
                {
                    chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }

            chart.ChartArea.AxisX.AutoMax = false;
            // Adds 18 hours of padding on each side so the first and last days do not sit on the
            // plot edge.
            chart.ChartArea.AxisX.Max = reportLogic.SelectionEndDate.AddHours(18).ToOADate();

            chart.ChartArea.AxisX.AutoMin = false;
            chart.ChartArea.AxisX.Min = reportLogic.SelectionStartDate.AddHours(-18).ToOADate();

            chart.ChartArea.AxisX.AutoMinor = false;
            // The minor unit is half the major step; minor ticks and grid are hidden below anyway.
            chart.ChartArea.AxisX.UnitMinor = (chart.ChartArea.AxisX.UnitMajor)/2;

            chart.ChartArea.AxisX.AutoOrigin = false;
            chart.ChartArea.AxisX.Origin = chart.ChartArea.AxisX.Min;

            chart.ChartArea.AxisX.Compass = C1.Win.C1Chart.CompassEnum.South;
            chart.ChartArea.AxisX.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.Dot;
            chart.ChartArea.AxisX.GridMajor.Visible = true;
            chart.ChartArea.AxisX.GridMinor.Visible = false;
            chart.ChartArea.AxisX.Text = string.Empty;
            chart.ChartArea.AxisX.Thickness = 1;
            chart.ChartArea.AxisX.TickLabels = C1.Win.C1Chart.TickLabelsEnum.None;
            chart.ChartArea.AxisX.TickMajor = C1.Win.C1Chart.TickMarksEnum.Outside;
            chart.ChartArea.AxisX.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;
            chart.ChartArea.AxisX.Visible = true;

            // Date labels are drawn from the OADate values and rotated -60 degrees, and only when
            // ShowXLabels was set.
            if (showXTickLabels)
            {
                chart.ChartArea.AxisX.TickLabels = C1.Win.C1Chart.TickLabelsEnum.NumericLabels;
                chart.ChartArea.AxisX.Alignment = StringAlignment.Far;
                chart.ChartArea.AxisX.AnnoFormat = C1.Win.C1Chart.FormatEnum.DateFromOADate;
                chart.ChartArea.AxisX.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.ValueLabels;
                chart.ChartArea.AxisX.AnnotationRotation = -60;
            }

            // The axis top is the truncated data maximum plus 2, but never below 25. MaxY 30.7
            // gives 32; MaxY 10 gives 12, so 25 is used.
            yMax = ((int) chart.ChartGroups.Group0.ChartData.MaxY + 2 < 25) ? 25 : (int) chart.ChartGroups.Group0.ChartData.MaxY + 2;

            chart.ChartArea.AxisY.AutoMajor = false;
            chart.ChartArea.AxisY.UnitMajor = 10;
            // More than five major steps of 10 switches the step to yMax/5, rounded up. yMax 62
            // gives 62/5 = 12 with remainder 2, so the step is 13; yMax 32 keeps a step of 10.
            if (yMax/chart.ChartArea.AxisY.UnitMajor > 5)
            {
                chart.ChartArea.AxisY.UnitMajor = (int) (yMax/5);
                if (yMax%chart.ChartArea.AxisY.UnitMajor > 0)
                {
                    chart.ChartArea.AxisY.UnitMajor += 1;
                }
            }

            chart.ChartArea.AxisY.AutoMax = false;
            chart.ChartArea.AxisY.Max = yMax;

            chart.ChartArea.AxisY.AutoMin = false;
            chart.ChartArea.AxisY.Min = 0;

            chart.ChartArea.AxisY.AutoMinor = false;
            chart.ChartArea.AxisY.UnitMinor = (chart.ChartArea.AxisY.UnitMajor)/2;

            chart.ChartArea.AxisY.AutoOrigin = false;
            chart.ChartArea.AxisY.Origin = chart.ChartArea.AxisY.Min;

            chart.ChartArea.AxisY.Compass = C1.Win.C1Chart.CompassEnum.West;
            chart.ChartArea.AxisY.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.Dot;
            chart.ChartArea.AxisY.GridMajor.Visible = true;
            chart.ChartArea.AxisY.GridMinor.Visible = false;
            chart.ChartArea.AxisY.Text = string.Empty;
            chart.ChartArea.AxisY.Thickness = 1;
            chart.ChartArea.AxisY.TickLabels = C1.Win.C1Chart.TickLabelsEnum.NumericLabels;
            chart.ChartArea.AxisY.TickMajor = C1.Win.C1Chart.TickMarksEnum.Outside;
            chart.ChartArea.AxisY.TickMinor = C1.Win.C1Chart.TickMarksEnum.Outside;
            chart.ChartArea.AxisY.Visible = true;

            chart.ChartArea.AxisY.Alignment = StringAlignment.Far;
            chart.ChartArea.AxisY.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.EveryLabel;
            chart.ChartArea.AxisY.AnnotationRotation = 0;
            // A monospaced font lets the padded labels below line up on the right.
            chart.ChartArea.AxisY.Font = new Font("Courier New", 7f, FontStyle.Regular);

            // Labels run from 0 up to Max in major steps. Each value gets three leading spaces and
            // only the last four characters are kept, so 5 becomes "   5" and 25 becomes "  25".
            for (yStr = string.Empty, yScale = 0; yScale <= chart.ChartArea.AxisY.Max; yScale += (int) chart.ChartArea.AxisY.UnitMajor)
            {
                yStr = string.Format("   {0}", yScale);
                chart.ChartArea.AxisY.ValueLabels.Add(yScale, yStr.Substring(yStr.Length - 4));
            }

            chart.Legend.Compass = C1.Win.C1Chart.CompassEnum.None;
            chart.Legend.Style.HorizontalAlignment = C1.Win.C1Chart.AlignHorzEnum.Center;
            chart.Legend.Visible = false;
        }

        private void PopulateChart()
        {
            // Clears both groups so a second run does not duplicate the series.
            chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // Points equal to -1 are treated by the chart as holes, leaving gaps in the line.
            chart.ChartGroups.Group0.ChartData.Hole = -1;
            chart.ChartGroups.Group1.ChartData.Hole = -1;

            // With no ChartData, the chart stays empty and FormatChart's Y-axis rule falls back to
            // the 25 floor.
            if (reportLogic.ChartData != null)
            {
                // Every series gets the same thin brown line with no symbols and no legend entry,
                // and goes into Group0.
                foreach (C1.Win.C1Chart.ChartDataSeries series in reportLogic.ChartData.Values)
                {
                    series.LineStyle.Color = Color.Brown;
                    series.LineStyle.Thickness = 1;
                    series.LegendEntry = false;
                    series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.NoSymbol;

                    chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                }
            }
        }

        #region Component Designer generated code

        ///<summary>
        /// Clean up any resources being used.
        ///</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The hosted chart control is handed to a shared cleanup helper before the
                // component container is disposed.
                CalveLin.ActiveReports.Common.Workarounds.ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region ActiveReport Designer generated code

        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private System.ComponentModel.Container components = null;
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox fldAvgBreathRate;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblBackupRateSetting;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox fldBackupRateSetting;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelLowBreathRate;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textLowBreathRate;

        /// <summary>
        /// Loads each control's layout from the resource file and sets the 1.8-inch base detail
        /// height that ShowXLabels grows. It also wires ReportStart, which drives all data binding.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BreathsPerMinuteReport));
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAvgBreathRate = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblBackupRateSetting = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldBackupRateSetting = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelLowBreathRate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textLowBreathRate = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgBreathRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackupRateSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldBackupRateSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLowBreathRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textLowBreathRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // fldAvgBreathRate
            // 
            resources.ApplyResources(this.fldAvgBreathRate, "fldAvgBreathRate");
            this.fldAvgBreathRate.Name = "fldAvgBreathRate";
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            // 
            // lblBackupRateSetting
            // 
            resources.ApplyResources(this.lblBackupRateSetting, "lblBackupRateSetting");
            this.lblBackupRateSetting.Name = "lblBackupRateSetting";
            // 
            // fldBackupRateSetting
            // 
            resources.ApplyResources(this.fldBackupRateSetting, "fldBackupRateSetting");
            this.fldBackupRateSetting.Name = "fldBackupRateSetting";
            //
            // labelLowBreathRate
            // 
            resources.ApplyResources(this.labelLowBreathRate, "labelLowBreathRate");
            this.labelLowBreathRate.Name = "labelLowBreathRate";
            // 
            // textLowBreathRate
            // 
            resources.ApplyResources(this.textLowBreathRate, "textLowBreathRate");
            this.textLowBreathRate.Name = "textLowBreathRate";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(187)))), ((int)(((byte)(183)))));
            resources.ApplyResources(this.shape2, "shape2");
            this.shape2.Name = "shape2";
            this.shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(((System.Nullable<float>)(((float)(9.999999f)))), null, null, null, null);
            this.shape2.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            // 
            // shape1
            // 
            this.shape1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.shape1, "shape1");
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(((System.Nullable<float>)(((float)(9.999999f)))), null, null, null, null);
            this.shape1.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            // 
            // ctGraph
            // 
            resources.ApplyResources(this.ctGraph, "ctGraph");
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Metafile;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.ctGraph,
            this.label1,
            this.fldAvgBreathRate,
            this.labelTitle,
            this.lblBackupRateSetting,
            this.fldBackupRateSetting,
            this.labelLowBreathRate,
            this.textLowBreathRate});
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // BreathsPerMinuteReport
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
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal" +
            "; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: " +
            "italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.BreathsPerMinuteReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvgBreathRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackupRateSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldBackupRateSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLowBreathRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textLowBreathRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        #endregion
    }
}

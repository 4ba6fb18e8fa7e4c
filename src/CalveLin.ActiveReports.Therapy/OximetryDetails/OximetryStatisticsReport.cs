/*
 * Defines a fixed-layout ActiveReports section report whose single detail section shows oximetry
 * statistics: high, mean and low for SpO2 and heart rate, then the LS setting and the desaturation
 * figures measured against it. All values come from an OximetryHistogramReportLogic supplied at
 * construction. The constructor first builds the controls through InitializeComponent, which takes
 * their text and placement from the class's resources and draws the table grid lines. When the
 * ReportStart event fires, the values are copied into the value labels, so the logic object must
 * already hold its results before the report runs.
 */
using System;
using System.ComponentModel;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;

namespace CalveLin.ActiveReports.Therapy.OximetryDetails
{
    internal class OximetryStatisticsReport : SectionReport
    {
        /// <summary>
        /// The only data source for the report. It is set only by the public constructor and is
        /// read only in ReportStart.
        /// </summary>
        private OximetryHistogramReportLogic reportLogic;

        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Line line1;
        private GrapeCity.ActiveReports.SectionReportModel.Line line2;
        private GrapeCity.ActiveReports.SectionReportModel.Line line3;
        private GrapeCity.ActiveReports.SectionReportModel.Line line4;
        private GrapeCity.ActiveReports.SectionReportModel.Line line5;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblSpO2;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHeartRate;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHigh;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblMean;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblLow;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblSpO2High;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblSpO2Mean;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblSpO2Low;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHeartRateHigh;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHeartRateMean;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblHeartRateLow;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;
        private GrapeCity.ActiveReports.SectionReportModel.Line line6;
        private GrapeCity.ActiveReports.SectionReportModel.Line line7;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblLSLevel;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblLSValue;
        private GrapeCity.ActiveReports.SectionReportModel.Line line8;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblPercentTimeBelowLS;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblPercentBelowLS;
        private GrapeCity.ActiveReports.SectionReportModel.Line line9;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblActualTime;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblActualTimeVal;
        private GrapeCity.ActiveReports.SectionReportModel.Line line10;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblDesatIndex;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblDesatVal;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblODI;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblODIVal;
        private GrapeCity.ActiveReports.SectionReportModel.Line line11;
        private GrapeCity.ActiveReports.SectionReportModel.Label label3;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblPeriodsGreaterThan88Val;
        private GrapeCity.ActiveReports.SectionReportModel.Label label2;
        private GrapeCity.ActiveReports.SectionReportModel.Label label4;
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        /// <summary>
        /// Private, so callers must go through the constructor that supplies the logic object. That
        /// constructor chains here so the controls exist before any values are written.
        /// </summary>
        private OximetryStatisticsReport()
        {
            // Required for Win Form Designer support
            InitializeComponent();
        }

        /// <summary>
        /// The controls are built by this() first, and the logic is stored afterwards. No values
        /// are read until ReportStart fires.
        /// </summary>
        public OximetryStatisticsReport(OximetryHistogramReportLogic logic)
            : this()
        {
            reportLogic = logic;
        }

        /// <summary>
        /// Fills the value labels before the detail section is formatted. Every statistic is passed
        /// 1 as the second formatting argument. The LS setting alone is passed 0, so the LS value
        /// cell and the two caption suffixes are formatted the same way.
        /// </summary>
        private void OximetryStatisticsReport_ReportStart(object sender, EventArgs e)
        {
            this.lblHeartRateHigh.Value = reportLogic.FormatAverage(reportLogic.MaxHeartRate, 1);
            this.lblHeartRateLow.Value = reportLogic.FormatAverage(reportLogic.MinHeartRate, 1);
            this.lblHeartRateMean.Value = reportLogic.FormatAverage(reportLogic.AvgHeartRate, 1);
            this.lblSpO2High.Value = reportLogic.FormatPercent(reportLogic.MaxO2Saturation, 1);
            this.lblSpO2Low.Value = reportLogic.FormatPercent(reportLogic.MinO2Saturation, 1);
            this.lblSpO2Mean.Value = reportLogic.FormatPercent(reportLogic.AvgO2Saturation, 1);
            this.lblLSValue.Value = reportLogic.FormatPercent(reportLogic.LsSetting, 0);
            this.lblPercentBelowLS.Value = reportLogic.FormatPercent(reportLogic.PercentTimeBelowLS, 1);
            // Unlike the other values, the desaturation periods, the actual time below LS and the
            // desaturation count are assigned as they come, without going through either format
            // method.
            this.lblPeriodsGreaterThan88Val.Value = reportLogic.PeriodsOfDesaturationGreaterThan88;
            this.lblActualTimeVal.Value = reportLogic.ActualTimeBelowLS;
            this.lblDesatVal.Value = reportLogic.O2DesaturationCount;
            this.lblODIVal.Value = reportLogic.FormatAverage(reportLogic.O2DesaturationIndex, 1);
            // Appends to the caption loaded from resources, for example a caption of "% Time Below
            // LS" with a setting of 88 becomes "% Time Below LS(88%)" if FormatPercent adds a
            // percent sign. Because this is +=, each firing of ReportStart on the same instance
            // adds another suffix.
            this.lblPercentTimeBelowLS.Text += "(" + reportLogic.FormatPercent(reportLogic.LsSetting, 0) + ")";
            this.lblActualTime.Text += "(" + reportLogic.FormatPercent(reportLogic.LsSetting, 0) + ")";
        }

        /// <summary>
        /// Empty, but InitializeComponent subscribes it to detail.Format. Deleting it means
        /// deleting that subscription too.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
        }

        #region ActiveReports Designer generated code
        /// <summary>
        /// Adds nothing of its own and simply passes the call to the base report.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each label gets its text and bounds from the resources, keyed by its name. Lines and
        /// shapes also get explicit coordinates in inches, which form a grid for the 3.45-inch
        /// print width. Line1 and line5 are horizontal rules at 0.375 and 0.6875. Line2, line3 and
        /// line4 are column dividers at 1.65, 2.1875 and 2.87. CanShrink and KeepTogether keep the
        /// 3.3-inch detail block on a single page.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OximetryStatisticsReport));
            this.lblSpO2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblHeartRate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblHigh = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblMean = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblLow = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblSpO2High = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblSpO2Mean = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblSpO2Low = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblHeartRateHigh = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblHeartRateMean = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblHeartRateLow = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblLSLevel = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblLSValue = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPercentTimeBelowLS = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPercentBelowLS = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblActualTime = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblActualTimeVal = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblDesatIndex = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblDesatVal = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblODI = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblODIVal = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPeriodsGreaterThan88Val = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label4 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line2 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line3 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line4 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line5 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.line6 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line7 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line8 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line9 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line10 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line11 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            ((System.ComponentModel.ISupportInitialize)(this.lblSpO2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeartRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMean)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSpO2High)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSpO2Mean)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSpO2Low)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeartRateHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeartRateMean)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeartRateLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLSLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLSValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPercentTimeBelowLS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPercentBelowLS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActualTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActualTimeVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDesatIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDesatVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblODI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblODIVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPeriodsGreaterThan88Val)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblSpO2
            // 
            resources.ApplyResources(this.lblSpO2, "lblSpO2");
            this.lblSpO2.Name = "lblSpO2";
            // 
            // lblHeartRate
            // 
            resources.ApplyResources(this.lblHeartRate, "lblHeartRate");
            this.lblHeartRate.Name = "lblHeartRate";
            // 
            // lblHigh
            // 
            resources.ApplyResources(this.lblHigh, "lblHigh");
            this.lblHigh.Name = "lblHigh";
            // 
            // lblMean
            // 
            resources.ApplyResources(this.lblMean, "lblMean");
            this.lblMean.Name = "lblMean";
            // 
            // lblLow
            // 
            resources.ApplyResources(this.lblLow, "lblLow");
            this.lblLow.Name = "lblLow";
            // 
            // lblSpO2High
            // 
            resources.ApplyResources(this.lblSpO2High, "lblSpO2High");
            this.lblSpO2High.Name = "lblSpO2High";
            // 
            // lblSpO2Mean
            // 
            resources.ApplyResources(this.lblSpO2Mean, "lblSpO2Mean");
            this.lblSpO2Mean.Name = "lblSpO2Mean";
            // 
            // lblSpO2Low
            // 
            resources.ApplyResources(this.lblSpO2Low, "lblSpO2Low");
            this.lblSpO2Low.Name = "lblSpO2Low";
            // 
            // lblHeartRateHigh
            // 
            resources.ApplyResources(this.lblHeartRateHigh, "lblHeartRateHigh");
            this.lblHeartRateHigh.Name = "lblHeartRateHigh";
            // 
            // lblHeartRateMean
            // 
            resources.ApplyResources(this.lblHeartRateMean, "lblHeartRateMean");
            this.lblHeartRateMean.Name = "lblHeartRateMean";
            // 
            // lblHeartRateLow
            // 
            resources.ApplyResources(this.lblHeartRateLow, "lblHeartRateLow");
            this.lblHeartRateLow.Name = "lblHeartRateLow";
            // 
            // lblLSLevel
            // 
            resources.ApplyResources(this.lblLSLevel, "lblLSLevel");
            this.lblLSLevel.Name = "lblLSLevel";
            // 
            // lblLSValue
            // 
            resources.ApplyResources(this.lblLSValue, "lblLSValue");
            this.lblLSValue.Name = "lblLSValue";
            // 
            // lblPercentTimeBelowLS
            // 
            resources.ApplyResources(this.lblPercentTimeBelowLS, "lblPercentTimeBelowLS");
            this.lblPercentTimeBelowLS.Name = "lblPercentTimeBelowLS";
            // 
            // lblPercentBelowLS
            // 
            resources.ApplyResources(this.lblPercentBelowLS, "lblPercentBelowLS");
            this.lblPercentBelowLS.Name = "lblPercentBelowLS";
            // 
            // lblActualTime
            // 
            resources.ApplyResources(this.lblActualTime, "lblActualTime");
            this.lblActualTime.Name = "lblActualTime";
            // 
            // lblActualTimeVal
            // 
            resources.ApplyResources(this.lblActualTimeVal, "lblActualTimeVal");
            this.lblActualTimeVal.Name = "lblActualTimeVal";
            // 
            // lblDesatIndex
            // 
            resources.ApplyResources(this.lblDesatIndex, "lblDesatIndex");
            this.lblDesatIndex.Name = "lblDesatIndex";
            // 
            // lblDesatVal
            // 
            resources.ApplyResources(this.lblDesatVal, "lblDesatVal");
            this.lblDesatVal.Name = "lblDesatVal";
            // 
            // lblODI
            // 
            resources.ApplyResources(this.lblODI, "lblODI");
            this.lblODI.Name = "lblODI";
            // 
            // lblODIVal
            // 
            resources.ApplyResources(this.lblODIVal, "lblODIVal");
            this.lblODIVal.Name = "lblODIVal";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblPeriodsGreaterThan88Val
            // 
            resources.ApplyResources(this.lblPeriodsGreaterThan88Val, "lblPeriodsGreaterThan88Val");
            this.lblPeriodsGreaterThan88Val.Name = "lblPeriodsGreaterThan88Val";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // shape1
            // 
            resources.ApplyResources(this.shape1, "shape1");
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(new System.Nullable<float>(9.999999F), null, null, null, null);
            // 
            // line1
            // 
            resources.ApplyResources(this.line1, "line1");
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.X1 = 0F;
            this.line1.X2 = 3.44F;
            this.line1.Y1 = 0.375F;
            this.line1.Y2 = 0.375F;
            // 
            // line2
            // 
            resources.ApplyResources(this.line2, "line2");
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.X1 = 1.65F;
            this.line2.X2 = 1.65F;
            this.line2.Y1 = 0.0625F;
            this.line2.Y2 = 1.0625F;
            // 
            // line3
            // 
            resources.ApplyResources(this.line3, "line3");
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.X1 = 2.1875F;
            this.line3.X2 = 2.1875F;
            this.line3.Y1 = 0.0625F;
            this.line3.Y2 = 1.0625F;
            // 
            // line4
            // 
            resources.ApplyResources(this.line4, "line4");
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.X1 = 2.87F;
            this.line4.X2 = 2.87F;
            this.line4.Y1 = 0.0625F;
            this.line4.Y2 = 1.06F;
            // 
            // line5
            // 
            resources.ApplyResources(this.line5, "line5");
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.X1 = 0F;
            this.line5.X2 = 3.44F;
            this.line5.Y1 = 0.6875F;
            this.line5.Y2 = 0.6875F;
            // 
            // shape2
            // 
            resources.ApplyResources(this.shape2, "shape2");
            this.shape2.Name = "shape2";
            this.shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(new System.Nullable<float>(9.999999F), null, null, null, null);
            // 
            // line6
            // 
            resources.ApplyResources(this.line6, "line6");
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.X1 = 2.5F;
            this.line6.X2 = 2.5F;
            this.line6.Y1 = 1.43F;
            this.line6.Y2 = 3.125F;
            // 
            // line7
            // 
            resources.ApplyResources(this.line7, "line7");
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.X1 = 0F;
            this.line7.X2 = 3.44F;
            this.line7.Y1 = 1.4375F;
            this.line7.Y2 = 1.4375F;
            // 
            // line8
            // 
            resources.ApplyResources(this.line8, "line8");
            this.line8.LineWeight = 1F;
            this.line8.Name = "line8";
            this.line8.X1 = 0F;
            this.line8.X2 = 3.44F;
            this.line8.Y1 = 1.75F;
            this.line8.Y2 = 1.75F;
            // 
            // line9
            // 
            resources.ApplyResources(this.line9, "line9");
            this.line9.LineWeight = 1F;
            this.line9.Name = "line9";
            this.line9.X1 = 0F;
            this.line9.X2 = 3.44F;
            this.line9.Y1 = 2.0625F;
            this.line9.Y2 = 2.0625F;
            // 
            // line10
            // 
            resources.ApplyResources(this.line10, "line10");
            this.line10.LineWeight = 1F;
            this.line10.Name = "line10";
            this.line10.X1 = 0F;
            this.line10.X2 = 3.44F;
            this.line10.Y1 = 2.375F;
            this.line10.Y2 = 2.375F;
            // 
            // line11
            // 
            resources.ApplyResources(this.line11, "line11");
            this.line11.LineWeight = 1F;
            this.line11.Name = "line11";
            this.line11.X1 = 0F;
            this.line11.X2 = 3.44F;
            this.line11.Y1 = 2.6875F;
            this.line11.Y2 = 2.6875F;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape1,
            this.line1,
            this.line2,
            this.line3,
            this.line4,
            this.line5,
            this.lblSpO2,
            this.lblHeartRate,
            this.lblHigh,
            this.lblMean,
            this.lblLow,
            this.lblSpO2High,
            this.lblSpO2Mean,
            this.lblSpO2Low,
            this.lblHeartRateHigh,
            this.lblHeartRateMean,
            this.lblHeartRateLow,
            this.shape2,
            this.line6,
            this.line7,
            this.lblLSLevel,
            this.lblLSValue,
            this.line8,
            this.lblPercentTimeBelowLS,
            this.lblPercentBelowLS,
            this.line9,
            this.lblActualTime,
            this.lblActualTimeVal,
            this.line10,
            this.lblDesatIndex,
            this.lblDesatVal,
            this.lblODI,
            this.lblODIVal,
            this.line11,
            this.label3,
            this.lblPeriodsGreaterThan88Val,
            this.label2,
            this.label4,
            this.label1});
            this.detail.Height = 3.3F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            this.detail.Format += this.detail_Format;
            // 
            // OximetryStatisticsReport
            // 
            this.MasterReport = false;
            resources.ApplyResources(this, "$this");
            this.PageSettings.Margins.Bottom = 0F;
            this.PageSettings.Margins.Left = 0F;
            this.PageSettings.Margins.Right = 0F;
            this.PageSettings.Margins.Top = 0F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 3.45F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-si" +
                        "ze: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic" +
                        "", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.OximetryStatisticsReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.lblSpO2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeartRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMean)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSpO2High)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSpO2Mean)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSpO2Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeartRateHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeartRateMean)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeartRateLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLSLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLSValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPercentTimeBelowLS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPercentBelowLS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActualTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActualTimeVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDesatIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDesatVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblODI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblODIVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPeriodsGreaterThan88Val)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}

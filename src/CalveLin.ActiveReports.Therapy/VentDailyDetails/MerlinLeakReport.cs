/*
 * Builds one report section summarising leak data: labels give the average leak and the large-leak
 * minutes, and a C1 chart plots leak series over hours. The public constructor chains to the
 * private one, which runs the designer setup, then takes the chart that ctGraph hosts, stores the
 * logic object and calls PopulateChart and FormatChart. Both of those methods and the ReportStart
 * handler read MerlinLeakReportLogic, which is the only data source. The chart is released twice
 * over: the Disposed handler disposes it, and Dispose(bool) runs the ctGraph cleanup workaround.
 * ComponentHeight exposes the detail height to whatever stacks this report with others.
 */
using System;
using System.Collections.Generic;

using CalveLin.ActiveReports.Common;

using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.Utilities;
using C1.Win.C1Chart;
using Encore.Logger;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.WinControls;
using Encore.Exception;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document;


namespace CalveLin.ActiveReports.Therapy.VentDailyDetails
{
	/// <summary>
    /// Summary description for MerlinLeakReport.
	/// </summary>
	internal class MerlinLeakReport: GrapeCity.ActiveReports.SectionReport, IComponentHeight
	{
        #region Private Fields

        /// <summary>
        /// Set only by the public constructor and cleared by the Disposed handler; PopulateChart,
        /// FormatChart and the ReportStart handler all dereference it, so it must be assigned
        /// before any of them runs.
        /// </summary>
        private MerlinLeakReportLogic reportLogic;
        
        /// <summary>
        /// The same C1Chart object that ctGraph.Control holds, cast once in the constructor; all
        /// series and axis settings are applied to it, and it is disposed and nulled on Disposed.
        /// </summary>
        private C1.Win.C1Chart.C1Chart chart;
        #endregion


        #region Designer Declarations

        private System.ComponentModel.Container components;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelLargeLeak;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtLargeLeak;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalLeak;
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label label9;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelNormal;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelLLSymbol;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelLL;
        private GrapeCity.ActiveReports.SectionReportModel.Label label25;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelLeakType;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelBreathingNotDetected;
        private GrapeCity.ActiveReports.SectionReportModel.Label label3;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAverageLeak;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        /// <summary>
        /// Its Height, 1.8 as set in InitializeComponent, is what ComponentHeight returns;
        /// KeepTogether and CanShrink are also set there.
        /// </summary>
        public GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;
        private GrapeCity.ActiveReports.SectionReportModel.Label label2;
        #endregion

        /// <summary>
        /// Reachable only through the public constructor's this() call, so designer controls exist
        /// before the chart is taken from ctGraph.
        /// </summary>
        private MerlinLeakReport()
        {
            InitializeComponent();
            // InitializeComponent sets shape2 to a fixed orange first; this line must follow it so
            // the shared palette colour replaces the designer value.
            shape2.BackColor = CalveLin.ActiveReports.Therapy.TemplatedTherapyDataReport.Palette.Orange;
            // Subscribes the handler that drops the logic reference and disposes the chart when
            // the report is disposed.
            this.Disposed += new EventHandler(this.ActiveReport3_Disposed);
        }

        /// <summary>Constructor </summary>
        public MerlinLeakReport(MerlinLeakReportLogic logic) : this()
        {

            // ctGraph.Type is C1Chart, so its Control is a C1Chart instance; the cast works only
            // after InitializeComponent has created ctGraph, and it must precede PopulateChart and
            // FormatChart, which both use this.chart.
            this.chart = (C1.Win.C1Chart.C1Chart)this.ctGraph.Control;
            // Assigned before the two chart calls because both read series, durations and maximum
            // values from it.
            this.reportLogic = logic;
            this.PopulateChart();
            this.FormatChart();
        }

        #region IComponentHeight Members

        /// <summary>
        /// Returns the height of this component
        /// </summary>
        public float ComponentHeight
        {
            get
            {
                // Reports the designer height of the detail section rather than a measured height
                // after rendering.
                return this.detail.Height;
            }
        }

        #endregion IComponentHeight Members

        /// <summary>
        /// Event handler for the report start event
        /// </summary>
        /// <param name="sender">Object generating event</param>
        /// <param name="e">Event handler params</param>
        private void MerlinLeakReport_ReportStart(object sender, System.EventArgs e)
        {
            // Unintentional mode swaps the title and leak-type captions for resource strings and
            // shows AvgUnintentionalLeak; any other mode keeps the designer captions and shows
            // AvgLeak. Math.Round uses banker's rounding, so an average of 12.25 shows as 12.2 and
            // 12.35 shows as 12.4.
            if (this.reportLogic.LeaksDisplayedInReport == LeakDisplayed.Unintentional)
            {
                this.labelTitle.Text = CalveLin.ActiveReports.Therapy.Properties.Resources.LeakType_UnintendedLeak;
                this.labelLeakType.Text = CalveLin.ActiveReports.Therapy.Properties.Resources.UnintendedLeakLabel;
                this.txtTotalLeak.Value = Math.Round(this.reportLogic.AvgUnintentionalLeak, 1);
                this.lblAverageLeak.Text = CalveLin.ActiveReports.Therapy.Properties.Resources.AverageUnintentionalLeak;
            }
            else
            {
                this.txtTotalLeak.Value = Math.Round(this.reportLogic.AvgLeak, 1);
                this.lblAverageLeak.Text = CalveLin.ActiveReports.Therapy.Properties.Resources.AverageTotalLeak;
            }

            // The text box receives a string, not a number, so default number formatting applies:
            // a LargeLeak of 3.04 rounds to 3.0 and displays as "3" followed by a space and the
            // Minutes resource text. The decimal separator follows the current culture.
            this.txtLargeLeak.Value = Math.Round(this.reportLogic.LargeLeak, 1) + " "
            + CalveLin.ActiveReports.Therapy.Properties.Resources.Minutes;
            // These background colours match the chart series: green (32, 170, 73) for
            // BandWithoutLL and red for LargeLeak. PopulateChart turns off every series' legend
            // entry, so these labels are the only key on the page.
            this.label3.BackColor = System.Drawing.Color.FromArgb(32, 170, 73);
            this.labelLLSymbol.BackColor = System.Drawing.Color.Red;
        }

        #region ReportEvent Handlers

        /// <summary>
        /// Dispose of resources.  The active report disposed event is not guaranteed to get 
        /// called in the case of exceptions, so we'll just dispose now anyway and if the
        /// event gets called later it doesn't hurt anything.
        /// Note that we need to explicitly dispose some objects because if we don't,
        /// certain objects will not be prepared for adding to their parents, and the
        /// documents will fail silently.
        /// </summary>
        /// <param name="sender">Object generating event</param>
        /// <param name="e">Event handler params</param>
        private void ActiveReport3_Disposed(object sender, System.EventArgs e)
        {
            // The null checks make a repeat call harmless: a second Disposed event finds both
            // fields null and does nothing.
            if (this.reportLogic != null)
                this.reportLogic = null;

            if (this.chart != null)
            {
                // Nulling the field after Dispose keeps a later call from disposing the chart a
                // second time.
                this.chart.Dispose();
                this.chart = null;
            }

        }
        #endregion ReportEvent Handlers

        /// <summary>
        /// Applies fixed styling and derives both axis ranges from reportLogic; the X axis is in
        /// hours and the Y axis is scaled to MaxEventValue.
        /// </summary>
        private void FormatChart()
        {
            this.chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.chart.BackColor = System.Drawing.Color.White;
            this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chart.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.chart.Footer.Visible = false;
            this.chart.Header.Visible = false;
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            //set up a 2D line chart
            this.chart.ChartGroups.Group0.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;
            // PopulateChart adds every series to Group0; Group1 has its series cleared and
            // receives none, though it stays visible.
            this.chart.ChartGroups.Group0.Name = "PressureData";            
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;
            this.chart.ChartGroups.Group1.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;
            this.chart.ChartGroups.Group1.Name = "NotUsed";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false; 
            this.chart.ChartGroups.Group1.Visible = true;
            //format X axis
            this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.DecimalGrouped;            
            this.chart.ChartArea.AxisX.Min = 0d;
            this.chart.ChartArea.AxisX.AnnotationRotation = 0;
            // Short sessions still span a full 8-hour axis: a 5.5-hour TotalDuration gives 0–8,
            // and a 10.257-hour one gives 0–10.26.
            if (this.reportLogic.TotalDuration.TotalHours > 8)
            {
                this.chart.ChartArea.AxisX.Max = Math.Round(this.reportLogic.TotalDuration.TotalHours, 2);
            }
            else
            {
                this.chart.ChartArea.AxisX.Max = 8;
            }
            this.chart.ChartArea.AxisX.AutoMajor = false;
            this.chart.ChartArea.AxisX.UnitMajor = 1;
            // set unitMajor to proper multiple of hours
            int maxHours = (int)this.reportLogic.TotalDuration.TotalHours;
            if (maxHours / this.chart.ChartArea.AxisX.UnitMajor > 24)
            {                
                this.chart.ChartArea.AxisX.UnitMajor = maxHours/24;
                
                if (maxHours % this.chart.ChartArea.AxisX.UnitMajor > 0)
                {
                    this.chart.ChartArea.AxisX.UnitMajor += 1f;
                }

            }           
            this.chart.ChartArea.AxisX.AutoMax = false;
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.AutoMinor = false;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;
            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.Visible = true;
            //format Y axis            
            for (int i = 20; i < this.reportLogic.MaxEventValue; i += 40)
            {
                this.chart.ChartArea.AxisY.ValueLabels.Add(i, i.ToString());
            }
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueList;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.UnitMajor = 40d; 
            this.chart.ChartArea.AxisY.AutoMax = false;
            // The Y range is pinned to 0..MaxEventValue instead of being scaled to the data, so
            // points above that value fall outside the plot.
            this.chart.ChartArea.AxisY.Max = this.reportLogic.MaxEventValue;
            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0d;            
            this.chart.ChartArea.AxisY.AutoMinor = false;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            this.chart.ChartArea.AxisY.Compass = CompassEnum.West;
            this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;
            this.chart.ChartArea.AxisY.Text = "";            
            this.chart.ChartArea.AxisY.Thickness = 1;
            this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.ValueLabels;
            this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Inside;
            this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Inside;
            this.chart.ChartArea.AxisY.Visible = true;
            // hide Y 2 axis that appears by default
            this.chart.ChartArea.AxisY2.Visible = false;
            this.chart.ChartArea.AxisY2.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisY2.TickMajor = TickMarksEnum.None;

            // set the y axis 2 range to be 0 - 25 
            this.chart.ChartArea.AxisY2.Max = 25d;
            this.chart.ChartArea.AxisY2.Min = 0d;
            this.chart.ChartArea.AxisY2.AutoMajor = false;
            this.chart.ChartArea.AxisY2.AutoMin = false;
            this.chart.ChartArea.AxisY2.AutoMax = false;
            this.chart.ChartArea.AxisY2.AutoMinor = false;
            this.chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.ValueList;
            // set up location of the legend and which items to display
            this.chart.Legend.Compass = CompassEnum.West;
            this.chart.Legend.Orientation = LegendOrientationEnum.RightTop;
            this.chart.Legend.Location = new System.Drawing.Point(35,-8);
            this.chart.Legend.Visible = true;
        }

       

        /// <summary>
        /// Add the data series to the chart
        /// </summary>
        private void PopulateChart()
        {
           
            // Clearing first means the groups hold only series from reportLogic, not any left by
            // the designer or a previous call.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // A null ChartData, or an empty dictionary, leaves the chart with axes but no series.
            if (this.reportLogic.ChartData != null)
            {
                // The series objects belong to reportLogic and are styled in place, then added to
                // this chart, so the same instances end up in both. Styling depends only on the
                // dictionary key and on whether a series holds a single point.
                foreach (LeakType type in this.reportLogic.ChartData.Keys)
                {
                    IList<C1.Win.C1Chart.ChartDataSeries> list = this.reportLogic.ChartData[type];
                    for (int i = 0; i < list.Count; ++i)
                    {
                        switch (type)
                        {
                            // A one-point series gets a Diamond symbol plus a line style; a longer
                            // series gets a 1-pixel solid line and no symbol.
                            case LeakType.Leak:
                                if (list[i].Length == 1)
                                {
                                    list[i].SymbolStyle.Color = System.Drawing.Color.Green;
                                    list[i].SymbolStyle.Shape = SymbolShapeEnum.Diamond;
                                    list[i].LineStyle.Color = System.Drawing.Color.Green;
                                    list[i].LineStyle.Pattern = LinePatternEnum.Solid;
                                }
                                else
                                {
                                    list[i].LineStyle.Color = System.Drawing.Color.Green;
                                    list[i].LineStyle.Thickness = 1;
                                    list[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                    list[i].LineStyle.Pattern = LinePatternEnum.Solid;
                                }
                                list[i].Label = CalveLin.ActiveReports.Therapy.Properties.Resources.LeakLabel;
                                list[i].LegendEntry = false;
                                break;
                            case LeakType.UnintendedLeak:
                                if (list[i].Length == 1)
                                {
                                    list[i].SymbolStyle.Color = System.Drawing.Color.DarkGreen;
                                    list[i].SymbolStyle.Shape = SymbolShapeEnum.Diamond;
                                    list[i].LineStyle.Color = System.Drawing.Color.DarkGreen;
                                    list[i].LineStyle.Pattern = LinePatternEnum.Solid;
                                }
                                else
                                {
                                    list[i].SymbolStyle.Color = System.Drawing.Color.DarkGreen;
                                    list[i].LineStyle.Thickness = 1;
                                    list[i].LineStyle.Color = System.Drawing.Color.DarkGreen;
                                    list[i].SymbolStyle.Shape = SymbolShapeEnum.None;
                                    list[i].LineStyle.Pattern = LinePatternEnum.Solid;
                                }
                                list[i].Label = CalveLin.ActiveReports.Therapy.Properties.Resources.UnintendedLeakLabel;
                                list[i].LegendEntry = false;
                                break;
                            // LargeLeak series are styled the same regardless of length: red
                            // Filler symbol and red dashed line.
                            case LeakType.LargeLeak:
                                if (list[i].Length == 1)
                                {
                                    list[i].SymbolStyle.Color = System.Drawing.Color.Red;
                                    list[i].SymbolStyle.Shape = SymbolShapeEnum.Filler;
                                    list[i].LineStyle.Pattern = LinePatternEnum.Dash;
                                    list[i].LineStyle.Color = System.Drawing.Color.Red;
                                }
                                else
                                {
                                    list[i].SymbolStyle.Color = System.Drawing.Color.Red;
                                    list[i].SymbolStyle.Shape = SymbolShapeEnum.Filler;
                                    list[i].LineStyle.Pattern = LinePatternEnum.Dash;
                                    list[i].LineStyle.Color = System.Drawing.Color.Red;
                                }
                                list[i].Label = CalveLin.ActiveReports.Therapy.Properties.Resources.LargeLeakLabel;
                                list[i].LegendEntry = false;
                                break;
                            // The band colour here is the same green that ReportStart gives
                            // label3. The line colour is left as the series supplied it.
                            case LeakType.BandWithoutLL:
                                list[i].SymbolStyle.Color = System.Drawing.Color.FromArgb(32, 170, 73);
                                list[i].SymbolStyle.Shape = SymbolShapeEnum.Filler;
                                list[i].LineStyle.Pattern = LinePatternEnum.Dash;
                                list[i].Label = CalveLin.ActiveReports.Therapy.Properties.Resources.NormalLeakLabel;
                                list[i].LegendEntry = false;
                                break;
                            // Gets a black Filler symbol and a dashed pattern, but no Label, so
                            // the series keeps whatever label it already had.
                            case LeakType.BlowerTime:
                                list[i].SymbolStyle.Color = System.Drawing.Color.Black;
                                list[i].SymbolStyle.Shape = SymbolShapeEnum.Filler;
                                list[i].LineStyle.Pattern = LinePatternEnum.Dash;
                                list[i].LegendEntry = false;
                                break;
                            // Any other LeakType keeps its incoming style apart from a gray line
                            // colour and the suppressed legend entry.
                            default:
                                list[i].LineStyle.Color = System.Drawing.Color.Gray;
                                list[i].LegendEntry = false;
                                break;
                        }
                        list[i].Display = SeriesDisplayEnum.Both;
                        // Sets -1 as Group0's hole value, so data points equal to -1 break the
                        // plotted line instead of drawing at -1. It is set again on each pass with
                        // the same value.
                        this.chart.ChartGroups.Group0.ChartData.SetHole(-1f);
                        this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(list[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {

            // Graphic Control need to be disposed specifically.
            if (disposing)
            {
                // Runs the shared ActiveReports workaround on ctGraph before the base class
                // disposes the section controls.
                CalveLin.ActiveReports.Common.Workarounds.ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);

        }

        #region Active Report Designer generated code

		/// <summary>
		/// Designer-generated. It creates each control, loads its layout and captions from the
		/// resource file under the control's name, and adds all controls to the single detail
		/// section. It also sets an 8.5 x 11 page with a 7.5 print width and subscribes the
		/// ReportStart handler. The BeginInit/EndInit pairs bracket all property assignments.
		/// </summary>
		private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MerlinLeakReport));
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelLargeLeak = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtLargeLeak = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalLeak = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label9 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelNormal = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelLLSymbol = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelLL = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label25 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelLeakType = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelBreathingNotDetected = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAverageLeak = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLargeLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLargeLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelNormal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLLSymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLeakType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelBreathingNotDetected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAverageLeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            // 
            // labelLargeLeak
            // 
            resources.ApplyResources(this.labelLargeLeak, "labelLargeLeak");
            this.labelLargeLeak.Name = "labelLargeLeak";
            // 
            // txtLargeLeak
            // 
            resources.ApplyResources(this.txtLargeLeak, "txtLargeLeak");
            this.txtLargeLeak.Name = "txtLargeLeak";
            // 
            // txtTotalLeak
            // 
            resources.ApplyResources(this.txtTotalLeak, "txtTotalLeak");
            this.txtTotalLeak.Name = "txtTotalLeak";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // labelNormal
            // 
            resources.ApplyResources(this.labelNormal, "labelNormal");
            this.labelNormal.Name = "labelNormal";
            // 
            // labelLLSymbol
            // 
            resources.ApplyResources(this.labelLLSymbol, "labelLLSymbol");
            this.labelLLSymbol.Name = "labelLLSymbol";
            // 
            // labelLL
            // 
            resources.ApplyResources(this.labelLL, "labelLL");
            this.labelLL.Name = "labelLL";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // labelLeakType
            // 
            resources.ApplyResources(this.labelLeakType, "labelLeakType");
            this.labelLeakType.Name = "labelLeakType";
            // 
            // labelBreathingNotDetected
            // 
            resources.ApplyResources(this.labelBreathingNotDetected, "labelBreathingNotDetected");
            this.labelBreathingNotDetected.Name = "labelBreathingNotDetected";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblAverageLeak
            // 
            resources.ApplyResources(this.lblAverageLeak, "lblAverageLeak");
            this.lblAverageLeak.Name = "lblAverageLeak";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(175)))), ((int)(((byte)(0)))));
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
            this.label2,
            this.shape1,
            this.labelTitle,
            this.labelLargeLeak,
            this.txtLargeLeak,
            this.txtTotalLeak,
            this.ctGraph,
            this.label9,
            this.labelNormal,
            this.labelLLSymbol,
            this.labelLL,
            this.label25,
            this.labelLeakType,
            this.labelBreathingNotDetected,
            this.label3,
            this.lblAverageLeak});
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // MerlinLeakReport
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
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.MerlinLeakReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLargeLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLargeLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelNormal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLLSymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLeakType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelBreathingNotDetected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAverageLeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
		#endregion
    }
}

/*
 * Builds a one-section report that shows leak data as a step chart, drawn by a C1Chart hosted in a
 * CustomControl, next to an average-leak label and value. The public constructor runs the designer
 * setup through the private one and then stores a LeakReportLogic, which supplies AvgLeak,
 * ChartData, TotalDuration and LeaksDisplayedInReport. When ReportStart fires, the hosted chart is
 * fetched, filled with series and then formatted. Formatting has to come after population because
 * the Y axis range is derived from the loaded data. Cleanup is split between the Disposed handler,
 * which releases the chart, and the Dispose override, which cleans up the custom control and the
 * component container.
 */
namespace CalveLin.ActiveReports.Therapy.VentDailyDetails
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using C1.Win.C1Chart;
    using GrapeCity.ActiveReports;
    using GrapeCity.ActiveReports.Document.Section;
    using GrapeCity.ActiveReports.SectionReportModel;

    using CalveLin.ActiveReports.Common.Workarounds;
    using CalveLin.ActiveReports.DataContainers;
    using CalveLin.ActiveReports.Therapy.Properties;

    /// <summary>
    ///     Class containing Leak Report.
    /// </summary>
    internal class LeakReport : SectionReport, IComponentHeight
    {
        /// <summary>
        ///     Logic responsible for the preperation of the data and layout of the Leak Report.
        /// </summary>
        private LeakReportLogic reportLogic;

        /// <summary>
        ///     Chart control to display Leak Data.
        /// </summary>
        private C1Chart chart;

        /// <summary>
        ///     Detail (body area) of the report.
        /// </summary>
        private Detail detail;

        /// <summary>
        ///     Container of all of the referenced components referenced in the report.
        /// </summary>
        private Container components;

        /// <summary>
        ///     Label.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label lblLeak;

        /// <summary>
        ///     Custom Control.
        /// </summary>
        private CustomControl ctGraph;

        /// <summary>
        ///     Label.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAverageleak;

        /// <summary>
        ///     Text Box.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAvgLeak;

        /// <summary>
        ///     Shape.
        /// </summary>
        private Shape shape1;

        /// <summary>
        ///     Shape.
        /// </summary>
        private Shape shape2;

        /// <summary>
        ///     Initializes a new instance of the <see cref="LeakReport" /> class.
        /// </summary>
        private LeakReport()
        {
            // InitializeComponent has to run first because it creates shape2; the palette colour
            // assigned next replaces the fixed colour that InitializeComponent gives the shape.
            this.InitializeComponent();
            this.shape2.BackColor = TemplatedTherapyDataReport.Palette.Orange;

            // Handle report being disposed.
            this.Disposed += this.ActiveReport3_Disposed;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="LeakReport" /> class.
        /// </summary>
        /// <param name="logic">Logic responsible for the preperation of the data and layout of the Leak Report.</param>
        public LeakReport(LeakReportLogic logic)
            : this()
        {
            // The logic is not read until ReportStart, so it must be non-null by the time the
            // report runs; a null here would make ReportStart throw on its first use.
            this.reportLogic = logic;
        }

        /// <summary>
        ///     Gets a value indicating the component height.
        /// </summary>
        public float ComponentHeight
        {
            get
            {
                // Returns the designed detail height at the time of the call, which is 1.8 as set
                // in InitializeComponent; CanShrink is true, so the rendered section can still end
                // up smaller than this value.
                return this.detail.Height;
            }
        }

        /// <summary>
        ///     This method handles the page before printing.
        /// </summary>
        /// <param name="sender">Object firing event.</param>
        /// <param name="e">Event data.</param>
        private void LeakReport_ReportStart(object sender, EventArgs e)
        {
            // Change the control into a C1Chart object
            this.chart = (C1Chart)this.ctGraph.Control;

            // Negative averages are shown as zero: an AvgLeak of -3.2 prints 0, while 4.5 prints
            // unchanged.
            this.txtAvgLeak.Value = this.reportLogic.AvgLeak < 0 ? 0d : this.reportLogic.AvgLeak;

            // The chart must be populated before it is formatted, because FormatChart reads
            // Group0's MaxY to size the Y axis.
            this.PopulateChart();

            this.FormatChart();

            // Only UnintentionalLeak selects the unintentional caption; every other LeakDisplayed
            // value gets the total-leak caption.
            this.lblAverageleak.Text = this.reportLogic.LeaksDisplayedInReport == LeakDisplayed.UnintentionalLeak
                                        ? Resources.AverageUnintentionalLeak
                                        : Resources.AverageTotalLeak;
        }

        /// <summary>
        ///     Deallocates the chart when it is disposed.
        /// </summary>
        /// <param name="sender">The object who is raising this event.</param>
        /// <param name="e">Contains the event data.</param>
        private void ActiveReport3_Disposed(object sender, EventArgs e)
        {
            // Dispose reportLogic.
            if (this.reportLogic != null)
            {
                // The logic object is only released, not disposed, since this report does not own
                // it.
                this.reportLogic = null;
            }

            // Dispose the chart control.
            if (this.chart != null)
            {
                // The chart field is assigned only in ReportStart, so a report that never started
                // skips this step; setting the field to null afterwards keeps a repeated Disposed
                // event from disposing the chart twice.
                this.chart.Dispose();
                this.chart = null;
            }
        }

        /// <summary>
        ///     Formats the Chart control based on the settings provided.
        /// </summary>
        private void FormatChart()
        {
            // A fixed white background, fixed font and no automatic scaling keep the rendered
            // chart image independent of any form or screen settings.
            this.chart.AutoScaleMode = AutoScaleMode.None;
            this.chart.BackColor = Color.White;
            this.chart.BorderStyle = BorderStyle.None;
            this.chart.Font = new Font("Verdana", 7, FontStyle.Regular);

            this.chart.Footer.Visible = false;

            this.chart.Header.Visible = false;

            // No Margins
            this.chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            // Chart Groups
            this.chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.Step;
            // Group1 is only cleared by PopulateChart and never receives series, so its settings
            // here do not change what is drawn.
            this.chart.ChartGroups.Group0.Name = "PressureData";
            this.chart.ChartGroups.Group0.ShowOutline = false;
            this.chart.ChartGroups.Group0.Stacked = false;
            this.chart.ChartGroups.Group0.Use3D = false;
            this.chart.ChartGroups.Group0.Visible = true;

            this.chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.Step;
            this.chart.ChartGroups.Group1.Name = "NotUsed";
            this.chart.ChartGroups.Group1.ShowOutline = false;
            this.chart.ChartGroups.Group1.Stacked = false;
            this.chart.ChartGroups.Group1.Use3D = false;
            this.chart.ChartGroups.Group1.Visible = true;

            // X axis
            this.chart.ChartArea.AxisX.AnnoFormat = FormatEnum.FloatDecimal2;
            // The X axis is measured in hours and always starts at zero.
            this.chart.ChartArea.AxisX.Min = 0;
            this.chart.ChartArea.AxisX.AnnotationRotation = 0;

            // Graph the total duration if it exceeds 8 hours; otherwise graph 8 hours.
            if (this.reportLogic.TotalDuration.TotalHours > 8)
            {
                // A 9.876-hour duration gives a Max of 9.88; anything up to and including 8 hours
                // falls to the else branch and shows a fixed 8-hour axis.
                this.chart.ChartArea.AxisX.Max = Math.Round(this.reportLogic.TotalDuration.TotalHours, 2);
            }
            else
            {
                this.chart.ChartArea.AxisX.Max = 8;
            }

            // The automatic flags are turned off so the chart does not recalculate the fixed Min
            // and Max set above.
            this.chart.ChartArea.AxisX.AutoMax = false;
            this.chart.ChartArea.AxisX.AutoMin = false;
            this.chart.ChartArea.AxisX.AutoMinor = false;
            this.chart.ChartArea.AxisX.AutoOrigin = false;
            this.chart.ChartArea.AxisX.Compass = CompassEnum.South;

            // Show Major Gridlines
            this.chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            this.chart.ChartArea.AxisX.GridMajor.Visible = true;
            this.chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            // One dotted major gridline is drawn per hour.
            this.chart.ChartArea.AxisX.UnitMajor = 1;

            this.chart.ChartArea.AxisX.GridMinor.Visible = false;
            this.chart.ChartArea.AxisX.Thickness = 1;
            this.chart.ChartArea.AxisX.Visible = true;

            // Y axis
            int maxValue = (int)this.chart.ChartGroups.Group0.ChartData.MaxY <= 100 ? 100 : (int)this.chart.ChartGroups.Group0.ChartData.MaxY + 20; // Chart uses a max of at least 100.
            // maxValue is MaxY truncated to int: anything at or below 100 gives 100, otherwise 20
            // is added, so a MaxY of 137.6 gives 157.
            this.chart.ChartArea.AxisY.AutoMajor = false;
            this.chart.ChartArea.AxisY.UnitMajor = 20;

            // Make sure we don't hide at least 1 gridline
            if (maxValue / this.chart.ChartArea.AxisY.UnitMajor > 5)
            {
                // The 20-unit step is kept only while it produces at most five intervals; beyond
                // that the step becomes maxValue/5, rounded up when there is a remainder. For 157:
                // 157/20 exceeds 5, 157/5 gives 31, 157 % 31 = 2, so the step becomes 32. For 120
                // the step is 24 with no remainder.
                this.chart.ChartArea.AxisY.UnitMajor = maxValue / 5;

                if (maxValue % this.chart.ChartArea.AxisY.UnitMajor > 0)
                {
                    this.chart.ChartArea.AxisY.UnitMajor += 1;
                }
            }

            this.chart.ChartArea.AxisY.AnnoFormat = FormatEnum.FloatDecimal2;
            this.chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.Values;
            this.chart.ChartArea.AxisY.AnnotationRotation = 0;
            this.chart.ChartArea.AxisY.AutoOrigin = false;
            // Minor ticks fall at half a major step, for example 10 with a step of 20 or 16 with a
            // step of 32.
            this.chart.ChartArea.AxisY.UnitMinor = this.chart.ChartArea.AxisY.UnitMajor / 2;

            this.chart.ChartArea.AxisY.AutoMax = false;
            // The top of the axis need not be a multiple of the step: with a max of 157 and a step
            // of 32, gridlines sit at 32, 64, 96 and 128.
            this.chart.ChartArea.AxisY.Max = maxValue;

            this.chart.ChartArea.AxisY.AutoMin = false;
            this.chart.ChartArea.AxisY.Min = 0;

            this.chart.ChartArea.AxisY.AutoMinor = false;
            this.chart.ChartArea.AxisY.AutoOrigin = false;

            // Change the Y axis to start on the Left.
            this.chart.ChartArea.AxisY.Compass = CompassEnum.West;

            // Show Major Gridlines
            this.chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;

            // Hide Minor Gridlines
            this.chart.ChartArea.AxisY.GridMinor.Visible = false;

            // Hide the Y axis label.
            this.chart.ChartArea.AxisY.Text = string.Empty;
            this.chart.ChartArea.AxisY.Thickness = 1;

            this.chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
            this.chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Outside;
            this.chart.ChartArea.AxisY.Visible = true;
            // The secondary Y axis is hidden, so its fixed 0–25 range and tick settings do not
            // appear in the output.
            this.chart.ChartArea.AxisY2.Visible = false;
            this.chart.ChartArea.AxisY2.TickMinor = TickMarksEnum.None;
            this.chart.ChartArea.AxisY2.TickMajor = TickMarksEnum.None;
            this.chart.ChartArea.AxisY2.Max = 25;
            this.chart.ChartArea.AxisY2.Min = 0;
            this.chart.ChartArea.AxisY2.AutoMajor = false;
            this.chart.ChartArea.AxisY2.AutoMin = false;
            this.chart.ChartArea.AxisY2.AutoMax = false;
            this.chart.ChartArea.AxisY2.AutoMinor = false;
            this.chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.ValueLabels;

            // Setup Legend
            this.chart.Legend.Compass = CompassEnum.West;
            this.chart.Legend.Orientation = LegendOrientationEnum.North;
            // The legend is placed at a fixed position relative to its west-side anchor rather
            // than being laid out automatically.
            this.chart.Legend.Location = new Point(35, -8);
            this.chart.Legend.Visible = true;
        }

        /// <summary>
        ///     Populate the Leak Chart.
        /// </summary>
        private void PopulateChart()
        {
            // Both groups are cleared first so that running ReportStart again does not add the
            // same series a second time.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // When ChartData is null, the chart is left with no series and only the axes are
            // drawn.
            if (null != this.reportLogic.ChartData)
            {
                foreach (LeakType leakType in this.reportLogic.ChartData.Keys)
                {
                    IList<ChartDataSeries> series = this.reportLogic.ChartData[leakType];

                    for (int index = 0; index < series.Count; index++)
                    {
                        switch (leakType)
                        {
                            case LeakType.Leak:
                                // A one-point series would not show as a line, so it gets a cross
                                // marker; longer series are drawn as thin lines with no markers.
                                // Both leak types use the same green styling and differ only in
                                // their label.
                                if (series[index].Length == 1)
                                {
                                    series[index].SymbolStyle.Color = Color.Green;
                                    series[index].SymbolStyle.Shape = SymbolShapeEnum.Cross;
                                    series[index].LineStyle.Color = Color.Green;
                                    series[index].LineStyle.Pattern = LinePatternEnum.Solid;
                                }
                                else
                                {
                                    series[index].LineStyle.Color = Color.Green;
                                    series[index].LineStyle.Thickness = 1;
                                    series[index].SymbolStyle.Shape = SymbolShapeEnum.None;
                                    series[index].LineStyle.Pattern = LinePatternEnum.Solid;
                                }

                                // Every series of this type gets the same label, so the legend
                                // text names the leak type rather than the individual series.
                                series[index].Label = Resources.TotalLeakLabel;
                                break;
                            case LeakType.UnintendedLeak:
                                if (series[index].Length == 1)
                                {
                                    series[index].SymbolStyle.Color = Color.Green;
                                    series[index].SymbolStyle.Shape = SymbolShapeEnum.Cross;
                                    series[index].LineStyle.Color = Color.Green;
                                    series[index].LineStyle.Pattern = LinePatternEnum.Solid;
                                }
                                else
                                {
                                    series[index].LineStyle.Color = Color.Green;
                                    series[index].LineStyle.Thickness = 1;
                                    series[index].SymbolStyle.Shape = SymbolShapeEnum.None;
                                    series[index].LineStyle.Pattern = LinePatternEnum.Solid;
                                }

                                series[index].Label = Resources.UnintendedLeakLabel;
                                break;
                        }

                        // Only the first series of each leak type gets a legend entry, so a type
                        // that is split across several series still appears once in the legend.
                        if (0 == index)
                        {
                            series[index].LegendEntry = true;
                        }
                        else
                        {
                            series[index].LegendEntry = false;
                        }

                        // Series are forced visible regardless of any display state they arrived
                        // with.
                        series[index].Display = SeriesDisplayEnum.Show;

                        // Points with the value -1 are treated as holes and left undrawn; the same
                        // hole value is set again before each series is added.
                        this.chart.ChartGroups.Group0.ChartData.SetHole(-1f);
                        // Every series is added to Group0 whatever its leak type, which is why
                        // only Group0's MaxY drives the Y axis.
                        this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(series[index]);
                    }
                }
            }
        }

        /// <summary>
        ///     Clean up any resources beign used.
        /// </summary>
        /// <param name="disposing">True if managed objects should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only on an explicit Dispose and is skipped when called from a
            // finalizer.
            if (disposing)
            {
                // Dispose the chart control.
                ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);

                // The null check guards the container, which InitializeComponent does not create.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            // The base report is disposed last, after the hosted chart control has been cleaned
            // up.
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Boilerplate code generated by the Active Reports Designer. Responsible for initializing the components that are
        ///     on the report.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LeakReport));

            // Instantiate the required objects
            this.lblLeak = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAverageleak = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtAvgLeak = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((ISupportInitialize)this.lblLeak).BeginInit();
            ((ISupportInitialize)this.lblAverageleak).BeginInit();
            ((ISupportInitialize)this.txtAvgLeak).BeginInit();
            ((ISupportInitialize)this.ctGraph).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();

            // lblLeak
            resources.ApplyResources(this.lblLeak, "lblLeak");
            this.lblLeak.Name = "lblLeak";

            // lblAverageleak
            resources.ApplyResources(this.lblAverageleak, "lblAverageleak");
            this.lblAverageleak.Name = "lblAverageleak";

            // txtAvgLeak
            resources.ApplyResources(this.txtAvgLeak, "txtAvgLeak");
            this.txtAvgLeak.Name = "txtAvgLeak";

            // detail
            this.detail.CanShrink = true;
            this.detail.Controls.AddRange(
                new ARControl[]
                    {
                        this.shape2, this.shape1, this.lblLeak, this.ctGraph, this.lblAverageleak,
                        this.txtAvgLeak
                    });
            this.detail.Height = 1.8F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";

            // shape2
            this.shape2.BackColor = Color.FromArgb(237, 175, 0);
            resources.ApplyResources(this.shape2, "shape2");
            this.shape2.Name = "shape2";
            this.shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F, null, null, null, null);
            this.shape2.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;

            // shape1
            this.shape1.BackColor = Color.White;
            resources.ApplyResources(this.shape1, "shape1");
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F, null, null, null, null);
            this.shape1.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;

            // ctGraph
            resources.ApplyResources(this.ctGraph, "ctGraph");

            // Rich content allows the image to be rendererd as vector art.
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Rich;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Type = typeof(C1Chart);

            // SectionReport1
            this.MasterReport = false;

            // Page settings are set, overriding the default.
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;

            // Add the detail section.
            this.Sections.Add(this.detail);

            // Apply custom styles to the report.
            this.StyleSheet.Add(new global::DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new global::DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new global::DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new global::DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));

            // Events
            this.ReportStart += this.LeakReport_ReportStart;
            ((ISupportInitialize)this.lblLeak).EndInit();
            ((ISupportInitialize)this.lblAverageleak).EndInit();
            ((ISupportInitialize)this.txtAvgLeak).EndInit();
            ((ISupportInitialize)this.ctGraph).EndInit();
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}

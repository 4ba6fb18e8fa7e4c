/*
 * Builds the chart series and the average value for a daily apnea trend graph from the per-day
 * data exposed through RDL.Day. The constructor combines time-weighted averages of the
 * clear-airway, obstructed-airway, hypopnea and apnea indices, each weighted by connect-time
 * durations, into AverageAHI. Initialize fills a one-entry dictionary keyed by series label. When
 * the parent is a VentYodaSynchronyPlusReportLogic with ShowAHI set, the entry is a per-day
 * apnea-hypopnea index series; otherwise it is a step series of apnea counts. DisplayAHI records
 * which kind was built, and Dispose empties the dictionary so that ChartData becomes null.
 */
namespace CalveLin.ActiveReports.Therapy.Trend
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    using C1.Win.C1Chart;

    using GrapeCity.ActiveReports;
    using GrapeCity.ActiveReports.Document;
    using GrapeCity.ActiveReports.SectionReportModel;

    using CalveLin.ActiveReports.Common.Workarounds;
    using CalveLin.ActiveReports.DataContainers;
    using CalveLin.ActiveReports.Therapy.BL;
    using CalveLin.ActiveReports.Therapy.Properties;

    using Section = GrapeCity.ActiveReports.SectionReportModel.Section;

    /// <summary>
    /// Defines the <see cref="ApneaCountReportLogic" />.
    /// </summary>
    internal class ApneaCountReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Defines the <see cref="disposed" />.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Defines the <see cref="averageAHI" />.
        /// </summary>
        private float averageAHI = -1;

        /// <summary>
        /// Defines the <see cref="displayAHI" />.
        /// </summary>
        private bool displayAHI;

        /// <summary>
        /// Defines the <see cref="chartData" />.
        /// </summary>
        private IDictionary<string, ChartDataSeries> chartData;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApneaCountReportLogic"/> class.
        /// </summary>
        /// <param name="logic">The logic<see cref="TherapyDataReportLogic"/>.</param>
        public ApneaCountReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
            // All four index series are averaged against the same connect-time durations, with the
            // third argument passed as true each time. averageAHI keeps its initial -1 until
            // ComputeAverageAHI assigns the combined result on the last line.
            float clearAverageIndex = this.GetTimeWeightedAverage(this.RDL.Day.GetClearAirwayApneaIndex(), this.RDL.Day.GetConnectTimeDuration(), true);
            float obstructedAverageIndex = this.GetTimeWeightedAverage(this.RDL.Day.GetObstructedAirwayApneaIndex(), this.RDL.Day.GetConnectTimeDuration(), true);
            float hypopneaAverageIndex = this.GetTimeWeightedAverage(this.RDL.Day.GetHypopneaIndex(), this.RDL.Day.GetConnectTimeDuration(), true);
            float apneaAverageIndex = this.GetTimeWeightedAverage(this.RDL.Day.GetApneaIndex(), this.RDL.Day.GetConnectTimeDuration(), true);
            this.averageAHI = ComputeAverageAHI(clearAverageIndex, obstructedAverageIndex, hypopneaAverageIndex, apneaAverageIndex);
        }

        /// <summary>
        /// Gets the ChartData.
        /// </summary>
        public IDictionary<string, ChartDataSeries> ChartData => this.chartData;

        /// <summary>
        /// Gets the AverageApneaCount.
        /// </summary>
        public float AverageApneaCount => this.GetFloatStatistic(StatisticType.ApneaCount);

        /// <summary>
        /// Gets the AverageAHI.
        /// </summary>
        public float AverageAHI => this.averageAHI;

        /// <summary>
        /// Gets a value indicating whether DisplayAHI.
        /// </summary>
        public bool DisplayAHI => this.displayAHI;

        /// <summary>
        /// The Dispose.
        /// </summary>
        /// <param name="disposing">The disposing<see cref="bool"/>.</param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls return at once, so base.Dispose runs only on
            // the first call.
            if (this.disposed)
            {
                return;
            }

            // The finally block marks the object disposed and disposes the base even if clearing
            // the dictionary throws.
            try
            {
                // The dictionary is released only on an explicit dispose; after that, ChartData
                // returns null.
                if (disposing && (this.chartData != null))
                {
                    this.chartData.Clear();
                    this.chartData = null;
                }
            }
            finally
            {
                this.disposed = true;
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// The Initialize.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            var chart = new ChartDataSeries();
            // Each Initialize call gets a fresh dictionary, so the single Add at the end cannot
            // meet a duplicate key.
            this.chartData = new Dictionary<string, ChartDataSeries>();

            // Change the ApneaCount graph to an AHI graph for Synchrony Plus
            if (this.Parent is VentYodaSynchronyPlusReportLogic trendLogic)
            {
                // displayAHI is set only on this path, so DisplayAHI stays false for every other
                // parent type and whenever ShowAHI is off.
                if (trendLogic.ShowAHI)
                {
                    this.displayAHI = true;
                    // The AHI series takes the per-day clear, obstructed and hypopnea index maps
                    // plus the connect-time durations, which decide whether a day gets a value.
                    chart = this.CreateAHIChartDataSeries(this.RDL.Day.GetClearAirwayApneaIndex(), this.RDL.Day.GetObstructedAirwayApneaIndex(), this.RDL.Day.GetHypopneaIndex(), this.RDL.Day.GetConnectTimeDuration());
                }
                else
                {
                    chart = this.CreateStepChartDataSeries("ApneaCount", this.RDL.Day.GetApneaCount());
                }
            }
            else
            {
                chart = this.CreateStepChartDataSeries("ApneaCount", this.RDL.Day.GetApneaCount());
            }

            // The series is stored under its own label, so readers of ChartData find it under
            // whichever label the chosen builder set.
            this.chartData.Add(chart.Label, chart);
        }

        /// <summary>
        /// The CreateAHIChartDataSeries.
        /// </summary>
        /// <param name="clearApneaIndexValues">The clearApneaIndexValues<see cref="IDictionary{DateTime, float}"/>.</param>
        /// <param name="obstructedAirwayApneaIndexValues">The obstructedAirwayApneaIndexValues<see cref="IDictionary{DateTime, float}"/>.</param>
        /// <param name="hypopneaIndexValues">The hypopneaIndexValues<see cref="IDictionary{DateTime, float}"/>.</param>
        /// <param name="durations">The durations<see cref="IDictionary{DateTime, float}"/>.</param>
        /// <returns>The <see cref="ChartDataSeries"/>.</returns>
        private ChartDataSeries CreateAHIChartDataSeries(IDictionary<DateTime, float> clearApneaIndexValues, IDictionary<DateTime, float> obstructedAirwayApneaIndexValues, IDictionary<DateTime, float> hypopneaIndexValues, IDictionary<DateTime, float> durations)
        {
            // Produces two points for each selected day, at midnight minus and plus 12 hours, so
            // each day draws as a flat step centred on its date. Days without a usable value get
            // -1.
            float durationValue = 0f;
            var averageIndex = new TimeWeightedValue();
            var chart = new ChartDataSeries();
            chart.Label = "ApneaHypopneaIndex";
            chart.X.DataType = typeof(DateTime);
            chart.Y.DataType = typeof(float);
            // Starting at DateTime.MaxValue keeps the gap loop from running before the first span.
            // After each span, this holds the day after that span's end.
            DateTime chartDataPointIncrementor = DateTime.MaxValue;

            // With no mode spans, the series is returned with its label and types set but no
            // points.
            if (this.ModeSpans != null)
            {
                foreach (TherapyDataContainers.PSTD.DataModeSourceSpan span in this.ModeSpans.Values)
                {
                    // Span bounds are clamped to the selection: a span from 1 Mar to 20 Mar with a
                    // selection of 5 Mar to 10 Mar yields days 5 to 10. Every span must be a
                    // DataModeSourceSpanV5, or the cast throws InvalidCastException.
                    DateTime spanDate = ((TherapyDataContainers.PSTD.V5.DataModeSourceSpanV5)span).StartDate.Date < this.SelectionStartDate ? this.SelectionStartDate : ((TherapyDataContainers.PSTD.V5.DataModeSourceSpanV5)span).StartDate.Date;

                    DateTime stopDate = ((TherapyDataContainers.PSTD.V5.DataModeSourceSpanV5)span).EndDate.Date > this.SelectionEndDate ? this.SelectionEndDate : ((TherapyDataContainers.PSTD.V5.DataModeSourceSpanV5)span).EndDate.Date;

                    // Days between the previous span's end and this span's start get a single -1
                    // point at midnight minus 12 hours. For example, a span ending 5 Jan followed
                    // by one starting 8 Jan adds points for 6 and 7 Jan. Adjacent or overlapping
                    // spans add nothing here.
                    for (; chartDataPointIncrementor < spanDate; chartDataPointIncrementor = chartDataPointIncrementor.AddDays(1))
                    {
                        chart.X.Add(chartDataPointIncrementor.AddHours(-12));
                        chart.Y.Add(-1f);
                    }

                    // Start making up points on the next day
                    chartDataPointIncrementor = stopDate.AddDays(1);
                    for (; spanDate <= stopDate; spanDate = spanDate.AddDays(1))
                    {
                        float value = -1f;
                        // Inactive days skip all lookups and keep -1.
                        if ((this.InactiveDays == null) || (this.InactiveDays != null && !this.InactiveDays.Contains(spanDate)))
                        {
                            // The index is the sum of the three indices and is formed only when
                            // all three maps hold the day; for example, 2.5 + 1.0 + 3.5 gives 7.0.
                            if (clearApneaIndexValues.ContainsKey(spanDate) && obstructedAirwayApneaIndexValues.ContainsKey(spanDate) && hypopneaIndexValues.ContainsKey(spanDate))
                            {
                                value = clearApneaIndexValues[spanDate] + obstructedAirwayApneaIndexValues[spanDate] + hypopneaIndexValues[spanDate];
                            }

                            // A missing duration is set to -1 so that the check below treats the
                            // day as having no therapy.
                            if (!durations.TryGetValue(spanDate, out durationValue))
                            {
                                durationValue = -1.0f;
                            }

                            // The day keeps its sum only when it has a known duration and a
                            // non-negative sum; otherwise the value is forced to -1.
                            if (durationValue != -1f && value >= 0)
                            {
                                // only add the duration if there was a compliant therapy day.
                                averageIndex.Add(TimeSpan.FromSeconds(durationValue), value);
                            }
                            else
                            {
                                value = -1;
                            }
                        }

                        // Both points carry the same value, which draws a horizontal segment from
                        // noon of the previous day to noon of this day.
                        chart.X.Add(spanDate.AddHours(-12));
                        chart.Y.Add(value);

                        chart.X.Add(spanDate.AddHours(12));
                        chart.Y.Add(value);
                    }
                }
            }

            return chart;
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;

using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

using C1.Win.C1Chart;

using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V5;
using CalveLin.TherapyDataContainers.DataParsing.Common;

using CalveLin.ActiveReports.Common.Workarounds;
using CalveLin.ActiveReports.DataContainers;

namespace CalveLin.ActiveReports.Therapy.Trend
{
    /// <summary>
    /// Report logic for the Percent of Night in Large Leak.
    /// </summary>
    internal class PercentOfNightInLargeLeakReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Indicates if this object has been disposed or not.
        /// </summary>
        private bool disposed;        

        /// <summary>
        /// Average Percent Of Night In Large Leak.
        /// </summary>
        private float avgPercentOfNightinLargeLeak;

        /// <summary>
        /// Flag to determine whether or not the average large leak time per day statistic should be shown.
        /// </summary>
        private bool showAverageTimeInLargeLeakPerDay;
        
        /// <summary>
        /// Chart data.
        /// </summary>
        private IDictionary<string, ChartDataSeries> chartData;
        
        /// <summary>
        /// Construct a Percent of Night in Large Leak report logic from an existing report logic.
        /// </summary>
        /// <param name="logic">the logic that was already constructed.</param>
        public PercentOfNightInLargeLeakReportLogic(TherapyDataReportLogic logic) : base(logic)
        {
        }

        /// <summary>
        /// Gets the Chart Data.
        /// </summary>
        public IDictionary<string, ChartDataSeries> ChartData
        {
            get { return chartData; }
        }
               
        /// <summary>
        /// Gets the Average Percentage Of Night In Large Leak statistic
        /// </summary>
        public float AveragePercentOfNightInLargeLeak
        {
            get { return avgPercentOfNightinLargeLeak; }
        }

        /// <summary>
        /// Gets the Average Time in Large Leak per Day statistic
        /// </summary>
        public TimeSpan AverageTimeInLargeLeakPerDay
        {
            get { return GetTimeSpanStatistic(StatisticType.AVERAGE_TIME_IN_LARGE_LEAK); }
        }

        /// <summary>
        /// Gets the Show Average Time in Large Leak per Day flag
        /// </summary>
        public bool ShowAverageTimeInLargeLeakPerDay
        {
            get { return showAverageTimeInLargeLeakPerDay; }
        }
      
        /// <summary>
        /// Initializes the report logic.
        /// </summary>
        protected override void Initialize()
        { 
            base.Initialize();

            // Rebuilt on every Initialize and keyed by series label, so Add throws if two series
            // share a label.
            chartData = new Dictionary<string, ChartDataSeries>();

            ChartDataSeries data =
                CreateLargeLeakPercentDataSeries("LargeLeak", RDL.Day.GetLargeLeakPercentage(), RDL.Day.GetConnectTimeDuration());
            chartData.Add(data.Label, data);

            // The per-day time statistic is offered only when the parent is a NirvanaReportLogic
            // that holds it.
            if ((Parent is NirvanaReportLogic) && (Parent.HasStatistic(StatisticType.AVERAGE_TIME_IN_LARGE_LEAK)))
            {
                showAverageTimeInLargeLeakPerDay = true;
            }
        }

        /// <summary>
        /// Create the large leak percent data series
        /// </summary>
        /// <param name="label">Chart data series label</param>
        /// <param name="dayValues">Chart data values keyed by day</param>
        /// <param name="durations">Chart data duration values keyed by day</param>
        /// <returns>Adjusted large leak percent data series</returns>
        private ChartDataSeries CreateLargeLeakPercentDataSeries(string label, IDictionary<DateTime, float> dayValues, IDictionary<DateTime, float> durations)
        {
            ChartDataSeries series = new ChartDataSeries();
            series.Label = label;
            series.X.DataType = typeof(DateTime);
            series.Y.DataType = typeof(float);

            // Starting at MaxValue means no padding points come before the first mode span. After
            // each span this holds the day after its end, so each day between spans gets one -1
            // point.
            DateTime current = DateTime.MaxValue;
            float totalDurations = 0;
            float totalUsageTimesMhzUsage = 0;

            foreach (DataModeSourceSpanV5 modeSpan in ModeSpans.Values)
            {
                // Spans are clipped to the selection window by date only. A span lying wholly
                // outside it leaves modeStart after modeEnd and adds no day points.
                DateTime modeStart  = modeSpan.StartDate.Date < SelectionStartDate ? SelectionStartDate : modeSpan.StartDate.Date;
                DateTime modeEnd = modeSpan.EndDate.Date > SelectionEndDate ? SelectionEndDate : modeSpan.EndDate.Date;

                // add inactive values from the first mode span until there is some real data to plot
                for (; current < modeStart; current = current.AddDays(1))
                {
                    series.X.Add(current.AddHours(-12));
                    series.Y.Add(-1f); 
                }

                // add the day values for the mode span
                current = modeEnd.AddDays(1);
                for (; modeStart <= modeEnd; modeStart = modeStart.AddDays(1))
                {
                    // -1 is the gap value and stays when the day is inactive or has no value. A
                    // missing duration stays 0, so the day is still drawn but adds nothing to the
                    // average.
                    float day = -1f;
                    float duration = 0;

                    // A null InactiveDays treats every day as active.
                    if ((InactiveDays == null) || ((InactiveDays != null) && !InactiveDays.Contains(modeStart)))
                    {
                        if (dayValues.ContainsKey(modeStart))
                        {
                            day = dayValues[modeStart];
                        }
                        if (durations.ContainsKey(modeStart))
                        {
                            duration = durations[modeStart];
                        }
                    }

                    // Only days where neither value is -1 add to the totals and to the plotted
                    // line.
                    if (duration != -1f && day != -1f)
                    {
                        // This is a duration-weighted mean: days at 10% for 8 and 30% for 2 give
                        // (80 + 60) / 10 = 14%.
                        totalDurations += duration;
                        totalUsageTimesMhzUsage += (day * duration);

                        // Points at noon before and noon after the day's midnight draw a flat step
                        // one day wide, centred on the date.
                        series.X.Add(modeStart.AddHours(-12));
                        series.Y.Add(day);

                        series.X.Add(modeStart.AddHours(12));
                        series.Y.Add(day);
                    }
                    else
                    {
                        // keep the line continuous until we have real data.
                        series.X.Add(modeStart.AddHours(-12));
                        series.Y.Add(-1);

                        series.X.Add(modeStart.AddHours(+12));
                        series.Y.Add(-1);
                    }
                }
            }

            // Guards against dividing by zero. With no weighted days the average keeps its
            // previous value, which is 0 on a new object.
            if (totalDurations > 0)
            {
                avgPercentOfNightinLargeLeak = (totalUsageTimesMhzUsage / totalDurations);
            }
            
            return series;
        }

        /// <summary>
        /// Dispose this class.
        /// </summary>
        /// <param name="disposing">Explicit call or garbage collection.</param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes repeat calls do nothing. The finally block marks disposal and calls
            // the base even if clearing throws. After disposal ChartData returns null.
            if (!this.disposed)
            {
                 try
                 {
                    if (disposing)
                     {
                        if (null != chartData)
                        {
                            chartData.Clear();
                            chartData = null;
                        }
                    }
                }
                finally
                {
                    disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
    }
}

/*
 * Builds the data for a peak flow report page from one therapy session. The constructor takes the
 * session length from its start and end times, then fetches the session's peak flow samples.
 * Samples stored under the session start time become a stepped chart series in hours, and each
 * valid sample also feeds a time-weighted average. Gaps between samples are drawn at -1, and the
 * average falls back to 0 when no valid sample exists. Callers read the series, average and
 * duration through the properties, and Dispose releases the chart dictionary.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using C1.Win.C1Chart;
using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.TherapyDataContainers.PSTD.V3;
using CalveLin.TherapyDataContainers.PSTD.V6;
using RelativeTimeData = CalveLin.TherapyDataContainers.PSTD.RelativeTimeData;
using SessionInfo = CalveLin.TherapyDataContainers.PSTD.SessionInfo;

namespace CalveLin.ActiveReports.Therapy.BiPAPautoSVDetails
{
    /// <summary>
    /// Peak Flow report page logic.
    /// </summary>
    internal class PeakFlowReportLogic : TherapyDataReportLogic
    {
        #region Fields

        /// <summary>
        /// Set once during construction from the accumulated samples; 0 when none were valid.
        /// </summary>
        private float avgPeakFlow;

        /// <summary>
        /// Holds one accumulator per PeakFlow key, created only when a valid sample arrives, so a
        /// missing key means no usable data.
        /// </summary>
        private IDictionary<PeakFlow, TimeWeightedValue> averageData;

        /// <summary>
        /// Holds one series per PeakFlow key; Dictionary.Add throws on a duplicate key, so each key
        /// may be loaded only once.
        /// </summary>
        private IDictionary<PeakFlow, ChartDataSeries> chartData;

        /// <summary>
        /// Must be a SessionInfoV6, because StartTime and EndTime are read through casts that throw
        /// InvalidCastException otherwise.
        /// </summary>
        private SessionInfo sessionInfo;

        private bool disposed;

        private TimeSpan totalDuration;

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the PeakFlowReportLogic class.
        /// </summary>
        /// <param name="logic">Data reporting logic object.</param>
        /// <param name="info">Session Info object.</param>
        public PeakFlowReportLogic(TherapyDataReportLogic logic, SessionInfo info)
            : base(logic)
        {
            // Assigned before ProcessReportData because loading looks up samples by this session's
            // start time.
            this.sessionInfo = info;
            this.totalDuration = ((SessionInfoV6)this.sessionInfo).EndTime - ((SessionInfoV6)this.sessionInfo).StartTime;
            this.ProcessReportData();
        }

        #endregion

        #region Propertoes

        /// <summary>
        /// Gets average peak flow value.
        /// </summary>
        public float AvgPeakFlow
        {
            get
            {
                return this.avgPeakFlow;
            }
        }

        /// <summary>
        /// Gets total duration in hours for chart range.        
        /// </summary>
        public TimeSpan TotalDuration
        {
            get
            {
                return this.totalDuration;
            }
        }

        /// <summary>
        /// Gets chart data object.
        /// </summary>
        public IDictionary<PeakFlow, ChartDataSeries> ChartData
        {
            get
            {
                // Null once Dispose(true) has run.
                return chartData;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Parses data.
        /// </summary>
        private void ProcessReportData()
        {
            averageData = new Dictionary<PeakFlow, TimeWeightedValue>();
            chartData = new Dictionary<PeakFlow, ChartDataSeries>();
            IDictionary<DateTime, List<RelativeTimeData>> peakFlow = new Dictionary<DateTime, List<RelativeTimeData>>();
           
            // Samples are grouped under DateTime keys, and only the list under the session start
            // time is charted.
            peakFlow = this.RDL.Session.GetPeakFlow();
            this.LoadPeakFlowData(PeakFlow.PFlow, peakFlow);
            
            // Read after loading, since the accumulator is filled while the chart points are
            // built.
            avgPeakFlow = GetAverageValue(PeakFlow.PFlow);
           
        }

        /// <summary>
        /// Returns the value from GetRoundedAverageValue(1), or 0 when no valid sample was added
        /// for the key.
        /// </summary>
        private float GetAverageValue(PeakFlow pFlow)
        {
            float value = 0.0f;
            TimeWeightedValue average;
            if (!averageData.TryGetValue(pFlow, out average))
            {
                average = null;
            }

            if (average != null)
            {
                value = average.GetRoundedAverageValue(1);
            } 
            return value;
        }

        private void LoadPeakFlowData(PeakFlow pFlow, IDictionary<DateTime, List<RelativeTimeData>> peakFlowData)
        {
            ChartDataSeries series;
            List<RelativeTimeData> r = null;
            // With no samples at the start time, an empty float series is still added, so
            // ChartData holds the key either way.
            if (!peakFlowData.TryGetValue(((SessionInfoV6)sessionInfo).StartTime, out r))
            {
                series = new ChartDataSeries();
                series.X.DataType = typeof(float);
                series.Y.DataType = typeof(float);
                chartData.Add(pFlow, series);
                return;
            }

            series = this.LoadPeakFlowDataPoints(pFlow, r);
            chartData.Add(pFlow, series);
        }

       /// <summary>
       /// Walks the samples in order, with prevDataRelativeTime tracking where the next one is
       /// expected to start; X values are hours since session start. Example: a sample at 0 min
       /// lasting 30 min with value 40, then one at 45 min lasting 15 min with value 50, give
       /// (0,40),(0.5,40), then the gap (0.5,-1),(0.75,-1), then (0.75,50),(1,50).
       /// </summary>
       private ChartDataSeries LoadPeakFlowDataPoints(PeakFlow pFlow, List<RelativeTimeData> relativeTimeData)
        {
            ChartDataSeries series = new ChartDataSeries();

            series.X.DataType = typeof(float);
            series.Y.DataType = typeof(float);

            TimeSpan prevDataRelativeTime = new TimeSpan();
            if (relativeTimeData.Count > 0)
            {
                for (int j = 0; j < relativeTimeData.Count; j++)
                {
                    // Throws InvalidCastException if an element is not a RelativeTimeDataV3.
                    RelativeTimeDataV3 item = (RelativeTimeDataV3)relativeTimeData[j];

                    // Filter out empty data 
                    if (item.Value != -1)
                    {
                        System.TimeSpan duration;

                        // Check if no data was collected and fill graph with placeholder values.
                        if (item.RelativeTime > prevDataRelativeTime)
                        {
                            // A sample starting later than expected leaves a gap, drawn as a flat
                            // -1 segment from the expected start to the actual one. The expected
                            // start then catches up, so the step below is plotted.
                            series.X.Add(prevDataRelativeTime.TotalMinutes / 60);
                            series.Y.Add(-1f);

                            series.X.Add(item.RelativeTime.TotalMinutes / 60);
                            series.Y.Add(-1f);

                            prevDataRelativeTime = item.RelativeTime;
                        }

                        // Plot points begin.
                        if (item.RelativeTime == prevDataRelativeTime)
                        {
                            // Each sample becomes two points, at its start and its end, forming a
                            // flat step. A sample that starts before the expected time is neither
                            // plotted nor gap-filled, but it still enters the average.
                            duration = item.RelativeTime;
                            if (duration.TotalMinutes > 0)
                            {
                                series.X.Add(item.RelativeTime.TotalMinutes / 60);
                                series.Y.Add(item.Value);

                                series.X.Add((item.RelativeTime.TotalMinutes + item.Duration.TotalMinutes) / 60);
                                series.Y.Add(item.Value);
                            }
                            else
                            {
                                // Loading zero relative time values.
                                series.X.Add(0);
                                series.Y.Add(item.Value);

                                TimeSpan relativeTime = item.RelativeTime;
                                // Computes the same end point as the branch above, as a float, so
                                // a sample starting at 0 and lasting 30 minutes ends at X 0.5.
                                float minutes = (float)(relativeTime.TotalMinutes + item.Duration.TotalMinutes) / 60;
                                series.X.Add(minutes);
                                series.Y.Add(item.Value);
                            }
                        }

                        TimeWeightedValue average;
                        if (!averageData.TryGetValue(pFlow, out average))
                        {
                            average = null;
                        }

                        if (average == null)
                        {
                            // Created on the first valid sample only, so averageData stays empty
                            // when every value is -1.
                            average = new TimeWeightedValue();
                            averageData.Add(pFlow, average);
                        }

                        if (average != null)
                        {
                            // Adds every valid sample with its duration, whether or not it was
                            // plotted.
                            average.Add(item.Duration, item.Value);
                        }
                    }
                    // Queueing relative time
                    prevDataRelativeTime = prevDataRelativeTime + item.Duration;
                }
            }

            // An empty list yields an empty series. Skipped -1 samples still moved the expected
            // start forward by their duration, so the sample right after them is not treated as a
            // gap.
            return series;
        }
        
        /// <summary>
        /// Disposes logic.
        /// </summary>
        /// <param name="disposing">Disposing boolean</param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing.
            if (!this.disposed)
            {
                try
                {
                    // The chart dictionary is cleared only when disposing is true.
                    if (disposing)
                    {
                        if (chartData != null)
                        {
                            chartData.Clear();
                            chartData = null;
                        }
                    }
                }
                finally
                {
                    // Placed in finally so the object is marked disposed and the base class
                    // released even if clearing throws.
                    this.disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
        #endregion
    }
}

#region

using System;
using System.Collections.Generic;
using C1.Win.C1Chart;
using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.TherapyDataContainers.Base;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V3;
using CalveLin.TherapyDataContainers.PSTD.V6;

#endregion

namespace CalveLin.ActiveReports.Therapy.BiPAPautoSVDetails
{
    /// <summary>
    ///     Provides logic for the patient triggered breaths chart of one BiPAP autoSV session
    /// </summary>
    internal class TriggeredBreathsReportLogic : TherapyDataReportLogic
    {
        #region Private Members

        /// <summary>
        ///     Session Information
        /// </summary>
        private SessionInfo sessionInfo;

        /// <summary>
        ///     Average percentage of patient triggered breaths
        /// </summary>
        private float avgTriggeredBreath;

        /// <summary>
        ///     Disposed flag
        /// </summary>
        private bool disposed;

        /// <summary>
        ///     Time weighted average of the session
        /// </summary>
        private TimeWeightedValue averageData;

        /// <summary>
        ///     Chart data
        /// </summary>
        private IDictionary<TriggeredBreath, ChartDataSeries> chartData;

        /// <summary>
        /// Contains the total duration of the session
        /// </summary>
        private TimeSpan totalDuration;

        #endregion

        #region Constructor

        /// <summary>
        ///     Initializes new instance of <see cref="TriggeredBreathsReportLogic" />
        /// </summary>
        /// <param name="logic">
        ///     <see cref="TherapyDataReportLogic" /> instance
        /// </param>
        /// <param name="info">
        /// <see cref="SessionInfo" /> instance
        /// </param>
        public TriggeredBreathsReportLogic(TherapyDataReportLogic logic, SessionInfo info)
            : base(logic)
        {
            this.sessionInfo = info;
            // The info must be a SessionInfoV6, or this cast throws. The report sizes its hour
            // axis from this span.
            this.totalDuration = ((SessionInfoV6)this.sessionInfo).EndTime - ((SessionInfoV6)this.sessionInfo).StartTime;
            ProcessReportData();
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets the time weighted average percentage of patient triggered breaths of the session
        /// </summary>
        public float AvgTriggeredBreath
        {
            get { return avgTriggeredBreath; }
        }

        /// <summary>
        /// Gets the total duration of the session
        /// </summary>
        public TimeSpan TotalDuration
        {
            get { return totalDuration; }
        }

        /// <summary>
        ///     Gets the chart data
        /// </summary>
        public IDictionary<TriggeredBreath, ChartDataSeries> ChartData
        {
            get { return chartData; }
        }

        #endregion

        #region Protected

        /// <summary>
        ///     Dispose the report logic instance
        /// </summary>
        /// <param name="disposing">
        ///     true if called explicitly otherwise false
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                try
                {
                    if (disposing && this.chartData != null)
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
        }

        #endregion

        #region Private

        /// <summary>
        ///     Loads the session's percentage of patient triggered breaths into the chart and its average
        /// </summary>
        private void ProcessReportData()
        {
            chartData = new Dictionary<TriggeredBreath, ChartDataSeries>();
            averageData = new TimeWeightedValue();

            ChartDataSeries chartDataSeries = new ChartDataSeries
            {
                X = { DataType = typeof(float) },
                Y = { DataType = typeof(float) }
            };

            List<RelativeTimeData> rtd;
            // Samples are looked up by the session start time. With no entry, an empty series is
            // still added below and the average comes from an empty accumulator.
            if (RDL.Session.GetPctTrigBreaths().TryGetValue(((SessionInfoV6)this.sessionInfo).StartTime, out rtd))
            {
                TimeSpan currentRelativeTime = TimeSpan.Zero;
                // Each entry is cast to RelativeTimeDataV3, so any other element type throws here.
                // Entries are taken to be in time order.
                foreach (RelativeTimeDataV3 data in rtd)
                {
                    // Samples of -1 are left out of the chart and the average, but still move the
                    // cursor on, so the next valid sample opens a gap.
                    if (data.Value != -1f)
                    {
                        // The two -1 points become a break in the line, because the report sets -1
                        // as the hole value. For example, with the cursor at 90 min and the next
                        // sample at 120 min, the points are (1.5, -1) and (2.0, -1).
                        if (data.RelativeTime > currentRelativeTime)
                        {
                            // Fill in the gap in the data with 'no data' (i.e. -1).
                            chartDataSeries.X.Add(currentRelativeTime.TotalMinutes / 60d);
                            chartDataSeries.Y.Add(-1f);
                            chartDataSeries.X.Add(data.RelativeTime.TotalMinutes / 60d);
                            chartDataSeries.Y.Add(-1f);
                        }

                        // A negative relative time (mask on before the session start) is drawn from the start.
                        double start = data.RelativeTime.TotalMinutes > 0 ? data.RelativeTime.TotalMinutes / 60d : 0d;
                        // Each sample is drawn as a flat step in hours. For example, 30 min plus a
                        // 15 min duration gives x = 0.5 to 0.75 at the same y.
                        chartDataSeries.X.Add(start);
                        chartDataSeries.Y.Add(data.Value);
                        chartDataSeries.X.Add((data.RelativeTime.TotalMinutes + data.Duration.TotalMinutes) / 60d);
                        chartDataSeries.Y.Add(data.Value);

                        // Each value is weighted by its duration, including any part before the
                        // session start.
                        averageData.Add(data.Duration, data.Value);
                    }

                    currentRelativeTime = data.RelativeTime + data.Duration;
                }
            }

            chartData.Add(TriggeredBreath.TBreath, chartDataSeries);
            // The average is rounded to one decimal place.
            avgTriggeredBreath = averageData.GetRoundedAverageValue(1);
        }

        #endregion
    }
}

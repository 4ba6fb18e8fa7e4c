namespace CalveLin.ActiveReports.Therapy.HeaderPage
{
    #region Namespace Definition
    using System;
    using System.Collections.Generic;
    using C1.Win.C1Chart;
    using CalveLin.TherapyDataContainers.PSTD;
    using CalveLin.TherapyDataContainers.PSTD.V5;
    #endregion
    /// <summary>
    /// Class representing logic for Apnea Hypopnea Index
    /// </summary>
    internal class ApneaHypopneaIndexLogic : TherapyDataReportLogic
    {
        private bool _disposed = false;
        private float _ahiValue;
        private float _maxAHI;
        private IDictionary<string, ChartDataSeries> chartData;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="logic">Instance of TherapyReportLogic</param>
        public ApneaHypopneaIndexLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
            float clearAirwayApneaIndexAvg = GetTimeWeightedAverage(this.RDL.Day.GetClearAirwayApneaIndex(), this.RDL.Day.GetConnectTimeDuration(), true);
            float obstructedAirwayApneaIndexAvg = GetTimeWeightedAverage(this.RDL.Day.GetObstructedAirwayApneaIndex(), this.RDL.Day.GetConnectTimeDuration(), true);
            float hypopneaIndexAvg = GetTimeWeightedAverage(this.RDL.Day.GetHypopneaIndex(), this.RDL.Day.GetConnectTimeDuration(), true);
            float apneaIndexAvg = GetTimeWeightedAverage(this.RDL.Day.GetApneaIndex(), this.RDL.Day.GetConnectTimeDuration(), true);
            _ahiValue = ComputeAverageAHI(clearAirwayApneaIndexAvg, obstructedAirwayApneaIndexAvg, hypopneaIndexAvg, apneaIndexAvg);
        }

        #region Properties
        /// <summary>
        /// Get the chart data
        /// </summary>
        internal IDictionary<string, ChartDataSeries> ChartData
        {
            get
            {
                return chartData;
            }
        }

        /// <summary>
        /// Get time weighted Average AHI
        /// </summary>
        public float AverageAHI
        {
            get { return _ahiValue; }
        }

        /// <summary>
        /// Get Max AHI value
        /// </summary>
        public float MaxAHI
        {
            get { return _maxAHI; }
        }
        #endregion Properties

        #region Chart Helper Methods
        /// <summary>
        /// Initialize the chart data series
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            // Initialize rebuilds the dictionary, so data from an earlier call is dropped.
            chartData = new Dictionary<string, ChartDataSeries>();

            // -1 matches the no-data value returned per day.
            float currentAHI = -1f;
            float maxAHI = -1f;

            foreach (DataModeSourceSpan modeSpan in ModeSpans.Values)
            {
                DateTime start;
                // The span is clamped to the selection by date only. The loop below includes both
                // end days.
                if (((DataModeSourceSpanV5)modeSpan).StartDate.Date < this.SelectionStartDate)
                {
                    start = this.SelectionStartDate;
                }
                else
                {
                    start = ((DataModeSourceSpanV5)modeSpan).StartDate.Date;
                }
                DateTime end = ((DataModeSourceSpanV5)modeSpan).EndDate.Date > this.SelectionEndDate ? this.SelectionEndDate : ((DataModeSourceSpanV5)modeSpan).EndDate.Date;
                while (start <= end)
                {
                    currentAHI = this.AddApneaHypopneaIndex("ApneaHypopneaIndex", start, this.RDL.Day.GetObstructedAirwayApneaIndex(), this.RDL.Day.GetClearAirwayApneaIndex(), this.RDL.Day.GetHypopneaIndex(), this.RDL.Day.GetApneaIndex());
                    start = start.AddDays(1);
                    if (currentAHI > maxAHI)
                    {
                        maxAHI = currentAHI;
                    }
                }
            }

            // if there is atleast one non -1.0 data point for the month
            if (maxAHI > 0)
            {
                _maxAHI = maxAHI;
            }
        }

        /// <summary>
        /// Add apnea hypopnea index data point.
        /// </summary>
        /// <param name="apneaHypopneaIndex">Apnea Hypopnea Index String.</param>
        /// <param name="date">Input date.</param>
        /// <param name="oApneaIndexData">Input O Apnea Index data.</param>
        /// <param name="caApneaIndexData">Input CA Apnea Index data.</param>
        /// <param name="apneaIndexData">Apnea Index data.</param>
        /// <param name="hypopneaIndexData">Hypopnea Index data.</param>
        /// <returns>returns apnea hypopnea index value.</returns>
        private float AddApneaHypopneaIndex(string apneaHypopneaIndex, DateTime date, IDictionary<DateTime, float> oApneaIndexData, IDictionary<DateTime, float> caApneaIndexData, IDictionary<DateTime, float> apneaIndexData, IDictionary<DateTime, float> hypopneaIndexData)
        {
            // Stays 0 for inactive days, which keeps those days out of the max in Initialize.
            float apneaHypopneaIndexValue = 0f;

            ChartDataSeries series;
            // One series per label is created on first use, and every day is appended to it.
            if (!chartData.TryGetValue(apneaHypopneaIndex, out series))
            {
                series = null;
            }
            if (series == null)
            {
                series = new ChartDataSeries();
                series.X.DataType = typeof(DateTime);
                series.Y.DataType = typeof(float);
                series.Label = apneaHypopneaIndex;

                chartData.Add(apneaHypopneaIndex, series);
            }
            // Inactive days are neither plotted nor looked up, and they return 0. The next active
            // day then sees a gap and starts a new segment.
            if (this.InactiveDays == null || (this.InactiveDays != null && !this.InactiveDays.Contains(date)))
            {
                // True so add to chart....
                // If the date is not in the inactive day list then add to chart.  Eg, Cpap does not have hypopnea data
                // so it will be on the inactive list.
                float oApneaIndex;
                if (!oApneaIndexData.TryGetValue(date, out oApneaIndex))
                {
                    oApneaIndex = -1f;
                }
                float caApneaIndex;
                if (!caApneaIndexData.TryGetValue(date, out caApneaIndex))
                {
                    caApneaIndex = -1f;
                }
                float hypopneaIndex;
                if (!hypopneaIndexData.TryGetValue(date, out hypopneaIndex))
                {
                    hypopneaIndex = -1f;
                }
                float apneaIndex;
                if (!apneaIndexData.TryGetValue(date, out apneaIndex))
                {
                    apneaIndex = -1f;
                }
                // This means there is no data for this day...
                if (oApneaIndex == -1f && caApneaIndex == -1f && hypopneaIndex == -1f && apneaIndex == -1f)
                {
                    apneaHypopneaIndexValue = -1f;
                }
                else
                {
                    if (oApneaIndex > 0f)
                    {
                        apneaHypopneaIndexValue += oApneaIndex;
                    }
                    if (caApneaIndex > 0f)
                    {
                        apneaHypopneaIndexValue += caApneaIndex;
                    }
                    if (hypopneaIndex > 0f)
                    {
                        apneaHypopneaIndexValue += hypopneaIndex;
                    }
                    if (apneaIndex > 0f)
                    {
                        apneaHypopneaIndexValue += apneaIndex;
                    }
                }

                // Start New Segment for gaps
                if (series.Length > 0)
                {
                    // The last stored X is the previous day plus 12h, so stepping back 12h gives
                    // that day's midnight. If it is earlier than yesterday, at least one day was
                    // skipped. For example, last day the 3rd and now the 5th gives the 3rd < the
                    // 4th, so a -1 point is added at the same X as the last point to mark the gap.
                    DateTime segmentEndTime = ((DateTime)series.X[series.Length - 1]).AddHours(-12);
                    if (segmentEndTime < date.AddDays(-1))
                    {
                        series.X.Add(segmentEndTime.AddHours(12));
                        series.Y.Add(-1f);
                    }
                }

                // Each day is drawn as a flat step from 12h before to 12h after its midnight, so
                // the bar is centred on the date.
                series.X.Add(date.AddHours(-12)); // Start the plot 12h prior to midnight, so the first day doesn't go negative.
                series.Y.Add(apneaHypopneaIndexValue);
                series.X.Add(date.AddHours(12));
                series.Y.Add(apneaHypopneaIndexValue);
            }

            return apneaHypopneaIndexValue;
        }

        /// <summary>
        /// Perform Clean up
        /// </summary>
        /// <param name="disposing">Whether to clean up native resource also</param>
        protected override void Dispose(bool disposing)
        {
            // The finally block marks the object disposed and calls base.Dispose even if clearing
            // throws, and the flag makes repeat calls do nothing.
            if (!_disposed)
            {
                try
                {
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
                    _disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
        #endregion Chart Helper Methods
    }
}

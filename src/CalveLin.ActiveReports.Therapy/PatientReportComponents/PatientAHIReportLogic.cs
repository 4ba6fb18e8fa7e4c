/*
 * Extends the shared therapy report logic with apnea-hypopnea figures. The constructor computes
 * one range-wide average AHI by time-weighting four daily index series against connect-time
 * durations. Initialize walks every selected day inside each mode span and builds a single chart
 * series of daily AHI values. It also keeps the smallest non-negative day as the minimum.
 * AddApneaHypopneaIndex does the per-day work: it creates the series on first use, sums the
 * rounded positive indices, adds a chart point for each active day and returns -1 when a day is
 * inactive or has no data. Dispose clears the chart dictionary.
 */
using System;
using System.Collections.Generic;
using CalveLin.TherapyDataContainers.PSTD;
using C1.Win.C1Chart;
using CalveLin.TherapyDataContainers.PSTD.V5;

#pragma warning disable 1591

namespace CalveLin.ActiveReports.Therapy.PatientReportComponents
{
    /// <summary>
    /// Accepts a TherapyDataReportLogic object and calculates values required to generate the PatientAHIReport.
    /// </summary>
    internal class PatientAHIReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Ensures the clear-and-base-dispose sequence runs at most once per instance.
        /// </summary>
        private bool _disposed;
        private float _ahiValue; //single average AHI value for day range.
        private IDictionary<string, ChartDataSeries> chartData;     // Stores AHI data for charting
        /// <summary>
        /// Starts at float.MaxValue so the first real daily value replaces it. Initialize turns it
        /// into 0 if no day yields a value of 0 or more.
        /// </summary>
        private float _minAHI = float.MaxValue;

        public PatientAHIReportLogic(TherapyDataReportLogic logic):
            base(logic)
        {
            // Get the AHI value(s)            
            float CAAHI = GetTimeWeightedAverage(this.RDL.Day.GetClearAirwayApneaIndex(), this.RDL.Day.GetConnectTimeDuration(), true);
            float OAAHI = GetTimeWeightedAverage(this.RDL.Day.GetObstructedAirwayApneaIndex(), this.RDL.Day.GetConnectTimeDuration(), true);
            float HAI = GetTimeWeightedAverage(this.RDL.Day.GetHypopneaIndex(), this.RDL.Day.GetConnectTimeDuration(), true);
            float ApneaIndex = GetTimeWeightedAverage(this.RDL.Day.GetApneaIndex(), this.RDL.Day.GetConnectTimeDuration(), true);
            // The four time-weighted averages are combined into the single figure exposed by
            // AverageAHI.
            _ahiValue = ComputeAverageAHI(CAAHI, OAAHI, HAI, ApneaIndex);

        }

        #region Properties

        /// <summary>
        /// Null until Initialize runs, and null again after Dispose. Initialize stores one series
        /// under the key "ApneaHypopneaIndex".
        /// </summary>
        internal IDictionary<string, ChartDataSeries> ChartData
        {
            get { return chartData; }
        }

        public float AverageAHI
        {
            get { return _ahiValue; }
        }

        /// <summary>
        /// The smallest daily AHI of 0 or above across the selected active days, or 0 when no such
        /// day exists.
        /// </summary>
        public float MinAHI
        {
            get { return _minAHI; }
        }

        #endregion

        #region Protected Members

        protected override void Initialize()
        {
            base.Initialize();

            // Recreated on each Initialize call, so series from an earlier call are discarded.
            chartData = new Dictionary<string, ChartDataSeries>();

            float ahiValue = -1f;
            foreach (DataModeSourceSpan span in ModeSpans.Values)
            {
                // Each span is clamped to the selection. For example, a span covering days 1 to 20
                // with a selection of days 5 to 31 is walked from day 5 to day 20. The cast throws
                // if a span is not the V5 type.
                DateTime startDate = ((DataModeSourceSpanV5)span).StartDate.Date < SelectionStartDate ? SelectionStartDate : ((DataModeSourceSpanV5)span).StartDate.Date;
                DateTime currentDay = startDate;
                DateTime endDate = ((DataModeSourceSpanV5)span).EndDate.Date > SelectionEndDate ? SelectionEndDate : ((DataModeSourceSpanV5)span).EndDate.Date;
                while (currentDay <= endDate)
                {
                    ahiValue = this.AddApneaHypopneaIndex("ApneaHypopneaIndex", currentDay, this.RDL.Day.GetObstructedAirwayApneaIndex(), this.RDL.Day.GetClearAirwayApneaIndex(), this.RDL.Day.GetHypopneaIndex(), this.RDL.Day.GetApneaIndex());

                    currentDay = currentDay.AddDays(1);

                    // A value of -1 marks an inactive day or a day with no data, so only values of
                    // 0 or more compete, and a day of exactly 0 can become the minimum.
                    if ((ahiValue < _minAHI) && (ahiValue >= 0))
                    {
                        _minAHI = ahiValue;
                    }
                } // End while day in range
            } // End foreach span in ModeSpans

            // If no day produced a usable value, 0 is reported instead of the sentinel.
            if (_minAHI == float.MaxValue)
            {
                _minAHI = 0;
            }

        }

        /// <summary>
        /// The four dictionaries are treated alike and only summed, so the order in which index
        /// series are passed does not change the result.
        /// </summary>
        private float AddApneaHypopneaIndex(string apneaHypopneaIndex, DateTime date, IDictionary<DateTime, float> oApneaIndexData, IDictionary<DateTime, float> caApneaIndexData, IDictionary<DateTime, float> apneaIndexData, IDictionary<DateTime, float> hypopneaIndexData)
        {
            float ahiValue = 0;

            /*<Summary>
              This method used to stores the measured data in Dictionary Collection
              and returns the AHI value of particular day.It takes the apneaHypopneaIndex(AHI) Dictionary Key,measured date and the Dictionary collections of oApneaIndexData,
              caApneaIndexData,apneaIndexData and hypopneaIndexData.
              </Summary> 
            */

            ChartDataSeries series;
            // On a miss the series is created once here and then reused for every later day with
            // the same key.
            if (!chartData.TryGetValue(apneaHypopneaIndex, out series))
                series = null;
            // Setup Data Series
            if (series == null)
            {
                series = new ChartDataSeries();
                // X holds the date as an OLE Automation double, and Y holds the day's AHI.
                series.X.DataType = typeof(double);
                series.Y.DataType = typeof(float);
                series.Label = apneaHypopneaIndex;

                chartData.Add(apneaHypopneaIndex, series);
            }

            // A null InactiveDays set means every day counts as active.
            if (InactiveDays == null || (InactiveDays != null && !InactiveDays.Contains(date)))
            {
                // Get index values of the day for graph
                float oApneaIndexSingle;
                float caApneaIndexSingle;
                float hypopneaIndexSingle;
                float apneaIndexSingle;
                // A missing entry for the date is marked -1, the same sentinel the return value
                // uses.
                if (!oApneaIndexData.TryGetValue(date, out oApneaIndexSingle))
                {
                    oApneaIndexSingle = -1;
                }
                if (!caApneaIndexData.TryGetValue(date, out caApneaIndexSingle))
                {
                    caApneaIndexSingle = -1;
                }
                if (!hypopneaIndexData.TryGetValue(date, out hypopneaIndexSingle))
                {
                    hypopneaIndexSingle = -1;
                }
                if (!apneaIndexData.TryGetValue(date, out apneaIndexSingle))
                {
                    apneaIndexSingle = -1;
                }

                // Only when all four indices are missing does the day become -1. Any single
                // present index yields a sum.
                if (oApneaIndexSingle == -1 && caApneaIndexSingle == -1 && hypopneaIndexSingle == -1 && apneaIndexSingle == -1)
                {
                    ahiValue = -1;
                }
                else
                {
                    //the rounding is being done to ensure to clinically accurate AHI value
                    if (oApneaIndexSingle > 0)
                    {
                        // Each positive index is rounded to one decimal before adding, e.g. 2.34
                        // and 1.06 become 2.3 + 1.1 = 3.4. Zero and negative values add nothing.
                        ahiValue += (float)Math.Round(oApneaIndexSingle, 1);
                    }
                    if (caApneaIndexSingle > 0)
                    {
                        ahiValue += (float)Math.Round(caApneaIndexSingle, 1);
                    }
                    if (hypopneaIndexSingle > 0)
                    {
                        ahiValue += (float)Math.Round(hypopneaIndexSingle, 1);
                    }
                    if (apneaIndexSingle > 0)
                    {
                        ahiValue += (float)Math.Round(apneaIndexSingle, 1);
                    }
                }

                // A day with all indices missing still gets a point with Y = -1, while an inactive
                // day gets no point at all.
                series.X.Add(date.ToOADate());
                series.Y.Add(ahiValue);
            }
            else
            {
                ahiValue = -1;
            }

            // Returns -1 for inactive or all-missing days and otherwise the rounded sum, which
            // Initialize uses for the minimum.
            return ahiValue;
        } // AddApneaHypopneaIndex()

        #endregion

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                try
                {
                    // When called from a finalizer the dictionary is left alone, since managed
                    // objects may already be collected.
                    if (disposing && null != this.chartData)
                    {
                        this.chartData.Clear();
                        this.chartData = null;
                    }
                }
                finally
                {
                    // Set in finally so the flag and the base dispose happen even if clearing
                    // throws.
                    this._disposed = true;

                    // Allow our parent method to dispose us as well.
                    base.Dispose(disposing);
                }
            }
        }
        #endregion
    }
}

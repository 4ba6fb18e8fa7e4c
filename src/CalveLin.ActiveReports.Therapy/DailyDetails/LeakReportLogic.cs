/*
 * Builds the chart series and summary figures for one session's leak report. The constructor casts
 * the session info to SessionInfoV6 and runs ProcessReportData at once, so the properties are
 * filled when construction ends. ProcessReportData reads per-session maps from the RDL session,
 * each keyed by the session start time. It picks unintentional-leak or total-leak processing from
 * LeaksDisplayedInReport and then builds large-leak markers in every mode. LoadLeakData can raise
 * maxEventValue, which Load_Leak_Data later uses as the marker height, so the order of those calls
 * matters.
 */
namespace CalveLin.ActiveReports.Therapy.DailyDetails
{
    using System;
    using System.Collections.Generic;
    using C1.Win.C1Chart;
    using CalveLin.ActiveReports.DataContainers;
    using CalveLin.ActiveReports.Therapy.BL;
    using CalveLin.ActiveReports.Therapy.Utilities;
    using CalveLin.TherapyDataContainers;
    using CalveLin.TherapyDataContainers.PSTD;
    using CalveLin.TherapyDataContainers.PSTD.V3;
    using CalveLin.TherapyDataContainers.PSTD.V6;

    /// <summary>
    /// Business logic layer for leak report.
    /// </summary>
    internal class LeakReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Max double value to be displayed for event markers.
        /// </summary>
        private float maxEventValue = 150;

        /// <summary>
        /// Boolean member to detect redundant calls.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Report session info.
        /// </summary>
        private SessionInfo sessionInfo;

        /// <summary>
        /// Total duration of the session.
        /// </summary>
        private TimeSpan totalDuration;

        /// <summary>
        /// Value of overall average leak (in liter/minute).
        /// </summary>
        private float averageLeak;

        /// <summary>
        /// Percentage of large leak during the session.
        /// </summary>
        private float largeLeakPercent;

        /// <summary>
        /// Duration the patient is above the threshold.
        /// </summary>
        private float largeLeak;

        /// <summary>
        /// Chart data dictionary for each of the leak types.
        /// </summary>
        private IDictionary<LeakType, ChartDataSeries> chartData;

        /// <summary>
        /// Data dictionary to hold average values for each of the leak types.
        /// </summary>
        private IDictionary<LeakType, TimeWeightedValue> averageData;

        /// <summary>
        /// Creates a new instance of LeakReportLogic class.
        /// </summary>
        /// <param name="logic">Report logic instance.</param>
        /// <param name="info">Report session info.</param>
        public LeakReportLogic(TherapyDataReportLogic logic, SessionInfo info)
            : base(logic)
        {
            // The cast below throws InvalidCastException unless the info is a SessionInfoV6, so
            // callers must pass that type.
            this.sessionInfo = info;
            this.totalDuration = ((SessionInfoV6)this.sessionInfo).EndTime - ((SessionInfoV6)this.sessionInfo).StartTime;
            // All report data is computed here, inside the constructor, so this call must stay
            // after sessionInfo and totalDuration are assigned.
            this.ProcessReportData();
        }

        /// <summary>
        /// Gets MaxEventValue value which is used to draw event markers in the graph.
        /// </summary>
        internal double MaxEventValue
        {
            // The float field widens to double here. Its value depends on whether LoadLeakData ran
            // during construction.
            get { return this.maxEventValue; }
        }

        /// <summary>
        /// Gets total duration of the session.
        /// </summary>
        internal TimeSpan TotalDuration
        {
            get { return this.totalDuration; }
        }

        /// <summary>
        /// Gets chart data dictionary for each of the leak types.
        /// </summary>
        internal IDictionary<LeakType, ChartDataSeries> ChartData
        {
            // A key can be absent: a placeholder empty series is stored only when source data is
            // missing, while a series that produced no points is not stored at all.
            get { return this.chartData; }
        }

        /// <summary>
        /// Gets overall average leak.
        /// </summary>
        public float AverageLeak
        {
            get { return this.averageLeak; }
        }

        /// <summary>
        /// Gets duration of large leak.
        /// </summary>
        public float LargeLeak
        {
            get { return this.largeLeak; }
        }

        /// <summary>
        /// Gets large leak percentage.
        /// </summary>
        public double LargeLeakPercent
        {
            get { return this.largeLeakPercent; }
        }

        /// <summary>
        /// Processes report data for leak report.
        /// </summary>
        private void ProcessReportData()
        {
            List<RelativeTimeData> relativeTimeData;
            List<RelativeTimeData> relativeTimePressueData;
            IDictionary<DateTime, List<RelativeTimeData>> pressureData;
            // Both dictionaries are recreated on each run, so a run starts with no series and no
            // averages.
            this.chartData = new Dictionary<LeakType, ChartDataSeries>();
            this.averageData = new Dictionary<LeakType, TimeWeightedValue>();

            // The two display modes are separate if blocks that test one property, so at most one
            // of them runs. If neither matches, only the large-leak section fills chartData and
            // averageLeak stays 0.
            if (this.LeaksDisplayedInReport == LeakDisplayed.Intentional_Plus_Unintentional)
            {
                // The therapy mode selects the pressure trend that is subtracted as intentional
                // leak.
                switch (((SessionInfoV6)this.sessionInfo).TherapyMode)
                {
                    case TherapyModes.CPAP:
                    case TherapyModes.CPAP_CHECK:
                    case TherapyModes.EPAP_FIXED:
                    case TherapyModes.CPAP_FLEX:
                    case TherapyModes.CPAP_SOFT:
                    case TherapyModes.CPAP_RAMP:
                        // This single-pressure group (CPAP, check, fixed EPAP, flex, soft, ramp)
                        // reads the CPAP pressure map.
                        pressureData = this.RDL.Session.GetCpapPressure();
                        break;

                    case TherapyModes.IPAP_FIXED:
                    case TherapyModes.BILEVEL_S:
                    case TherapyModes.BILEVEL_S_CHECK:
                    case TherapyModes.BILEVEL_T:
                    case TherapyModes.VAPS:
                    case TherapyModes.BILEVEL_AVAPS:
                        // The bilevel and volume-assured group reads the IPAP pressure map
                        // instead.
                        pressureData = this.RDL.Session.GetIpapPressure();
                        break;

                    default:
                        // An empty map makes the lookup below fail, so any other mode gets an
                        // empty unintentional-leak series.
                        pressureData = new Dictionary<DateTime, List<RelativeTimeData>>();
                        break;
                }

                // The pressure list for this session is required, because every leak point needs a
                // pressure to find its intentional part.
                if (!pressureData.TryGetValue(((SessionInfoV6)this.sessionInfo).StartTime, out relativeTimePressueData))
                {
                    // Incomplete data, so no need to process further. Load zero graph with no data.
                    ChartDataSeries noUnintentionalSeries = new ChartDataSeries();
                    noUnintentionalSeries.X.DataType = typeof(float);
                    noUnintentionalSeries.Y.DataType = typeof(float);

                    // This placeholder keeps the UnintendedLeak key present, with typed but empty
                    // axes, so the chart can still bind to it.
                    this.chartData.Add(LeakType.UnintendedLeak, noUnintentionalSeries);
                }
                else
                {
                    // Missing leak data is replaced by an empty list. The loader then returns no
                    // points and leaves averageData empty, so averageLeak becomes 0.
                    if (!this.RDL.Session.GetLeak().TryGetValue(((SessionInfoV6)this.sessionInfo).StartTime, out relativeTimeData))
                    {
                        relativeTimeData = new List<RelativeTimeData>();
                    }

                    ChartDataSeries unintendedLeakSeries = this.LoadUnintentionalLeakDataPoints(
                        LeakType.UnintendedLeak,
                        relativeTimeData,
                        relativeTimePressueData);

                    if (unintendedLeakSeries.Length > 0)
                    {
                        this.chartData.Add(LeakType.UnintendedLeak, unintendedLeakSeries);
                    }

                    // Average leak 
                    this.averageLeak = this.GetAverageValue(LeakType.UnintendedLeak);
                }
            }

            if (this.LeaksDisplayedInReport == LeakDisplayed.Total)
            {
                // Leak graph
                IDictionary<DateTime, List<RelativeTimeData>> relativeTimeLeakData = this.RDL.Session.GetLeak();
                // The total-leak chart uses raw leak values without pressure, and its average
                // comes from a stored trend value instead of averageData.
                if (!relativeTimeLeakData.TryGetValue(((SessionInfoV6)this.sessionInfo).StartTime, out relativeTimeData))
                {
                    // Incomplete data, so no need to process further. Load zero graph with no data.
                    ChartDataSeries noLeakSeries = new ChartDataSeries();
                    noLeakSeries.X.DataType = typeof(float);
                    noLeakSeries.Y.DataType = typeof(float);

                    this.chartData.Add(LeakType.Leak, noLeakSeries);
                }
                else
                {
                    float averageVal;

                    // Read average leak value of the session from the container.
                    if (this.RDL.Session.GetTrendAverageLeak().TryGetValue(((SessionInfoV6)this.sessionInfo).StartTime, out averageVal))
                    {
                        this.averageLeak = averageVal;
                    }

                    // LoadLeakData also resets maxEventValue here, before Load_Leak_Data reads it
                    // for the markers below.
                    ChartDataSeries leakSeries = this.LoadLeakData(LeakType.Leak, relativeTimeData);

                    if (leakSeries.Length > 0)
                    {
                        this.chartData.Add(LeakType.Leak, leakSeries);
                    }
                }
            }

            IDictionary<DateTime, List<RelativeTimeData>> relativeTimeLargeLeakData = this.RDL.Session.GetLargeLeakFlags();
            // Missing large-leak flags add an empty placeholder and return early, leaving
            // largeLeak and largeLeakPercent at 0.
            if (!relativeTimeLargeLeakData.TryGetValue(((SessionInfoV6)this.sessionInfo).StartTime, out relativeTimeData))
            {
                ChartDataSeries noLargeLeakSeries = new ChartDataSeries();
                noLargeLeakSeries.X.DataType = typeof(float);
                noLargeLeakSeries.Y.DataType = typeof(float);

                this.chartData.Add(LeakType.LargeLeak, noLargeLeakSeries);
                return;
            }

            // Read session duration with Large Leak.
            float value;
            if (this.RDL.Session.GetTrendTimeInLargeLeak().TryGetValue(((SessionInfoV6)this.sessionInfo).StartTime, out value))
            {
                // The stored trend value is divided by 60. For example, 1800 becomes 30.
                this.largeLeak = value / 60;
            }

            // Read percentage of Session duration with Large Leak.
            if (this.RDL.Session.GetLargeLeakPercentage().TryGetValue(((SessionInfoV6)this.sessionInfo).StartTime, out value))
            {
                this.largeLeakPercent = value;
            }

            // Large leak graph
            ChartDataSeries largeLeakSeries = this.Load_Leak_Data(LeakType.LargeLeak, relativeTimeData);
            if (largeLeakSeries.Length > 0)
            {
                this.chartData.Add(LeakType.LargeLeak, largeLeakSeries);
            }
        }

        /// <summary>
        /// Get average limited between > 0.0.
        /// </summary>
        /// <param name="leak">The leak type.</param>
        /// <returns>The average rounded and value clean up.</returns>
        private float GetAverageValue(LeakType leak)
        {
            // averageValue stays 0 when no accumulator exists for this leak type.
            float averageValue = 0;
            TimeWeightedValue leakAverageData;
            // The null reset on a failed lookup matches what TryGetValue already leaves in the out
            // value for a reference type.
            if (!this.averageData.TryGetValue(leak, out leakAverageData))
            {
                leakAverageData = null;
            }

            if (leakAverageData != null)
            {
                // The accumulator is asked for its rounded average with argument 1.
                averageValue = leakAverageData.GetRoundedAverageValue(1);
            }

            // Negative averages are floored at 0, so the reported average is never below zero.
            if (averageValue < 0)
            {
                averageValue = 0;
            }

            return averageValue;
        }

        /// <summary>
        /// Loads leak data for the selected session and the type of leak.
        /// </summary>
        /// <param name="leakType">Type of leak to be loaded.</param>
        /// <param name="relativeTimeData">Time weighted data.</param>
        /// <returns>Returns a chart data series with values for the selected session and the type of leak.</returns>
        private ChartDataSeries LoadLeakData(LeakType leakType, List<RelativeTimeData> relativeTimeData)
        {
            ChartDataSeries leakDataSeries = new ChartDataSeries();
            leakDataSeries.X.DataType = typeof(float);
            leakDataSeries.Y.DataType = typeof(float);
            // nextRelativeTime is the time where the next record is expected to start. It begins
            // at zero and moves forward by each record's duration.
            TimeSpan nextRelativeTime = new TimeSpan();
            if (relativeTimeData.Count > 0)
            {
                for (int i = 0; i < relativeTimeData.Count; i++)
                {
                    // Records whose value is -1 are not drawn. The expected time still moves
                    // forward by their duration, so they produce no gap segment.
                    if (((RelativeTimeDataV3)relativeTimeData[i]).Value != -1)
                    {
                        // A record that starts after the expected time means a hole in the data.
                        // Two points at Y = -1 span the hole, and then the expected time jumps to
                        // the record start. For example, if 10 minutes are expected and the record
                        // starts at 15, the points are (0.1667, -1) and (0.25, -1).
                        if (((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime > nextRelativeTime)
                        {
                            leakDataSeries.X.Add(nextRelativeTime.TotalMinutes / 60);
                            leakDataSeries.Y.Add(-1f);
                            leakDataSeries.X.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes / 60);
                            leakDataSeries.Y.Add(-1f);
                            nextRelativeTime = ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime;
                        }

                        // An overlapping record, one that starts before the expected time, pulls
                        // the expected time back so the equality test below still draws it.
                        if (((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime < nextRelativeTime)
                        {
                            nextRelativeTime = ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime;
                        }

                        // After the two adjustments above, this test is true for every valid
                        // record. Each record becomes a flat step from its start to its end, with
                        // X in hours.
                        if (((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime == nextRelativeTime)
                        {
                            if (((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes > 0)
                            {
                                // Example: a record at 30 minutes lasting 2 minutes with value 20
                                // gives the points (0.5, 20) and (0.5333, 20).
                                leakDataSeries.X.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes / 60);
                                leakDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                leakDataSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes + ((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes) / 60);
                                leakDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                            }
                            else
                            {
                                // A record at or before time zero anchors its first point at X =
                                // 0.
                                leakDataSeries.X.Add(0);
                                leakDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                float x = (float)(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes + ((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes) / 60;
                                leakDataSeries.X.Add(x);
                                leakDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                            }
                        }

                        // maxEventValue tracks the largest valid leak value and starts from its
                        // current value, so it never drops below 150 here.
                        if (((RelativeTimeDataV3)relativeTimeData[i]).Value > this.maxEventValue)
                        {
                            this.maxEventValue = ((RelativeTimeDataV3)relativeTimeData[i]).Value;
                        }
                    }

                    nextRelativeTime += ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                }

                // Values above 125 are pushed to the next multiple of 25 above them, even when
                // already a multiple. For example, 150 becomes 175 and 163.4 becomes 175. At this
                // point the value is at least 150, so the else branch is not reached from the
                // starting value.
                if (this.maxEventValue > 125)
                {
                    this.maxEventValue = this.maxEventValue + 25 - (this.maxEventValue % 25);
                }
                else
                {
                    this.maxEventValue = 125;
                }
            }

            return leakDataSeries;
        }

        /// <summary>
        /// Returns a chart data series with leak values to be displayed for the selected session and leak type.
        /// </summary>
        /// <param name="leak">Leak type.</param>
        /// <param name="relativeTimeData">Time weighted leak data.</param>
        /// <param name="relativeTimePressueData">Time weighted therapy pressure data.</param>
        /// <returns>Returns a chart data series with values for the selected session and the type of leak.</returns>
        private ChartDataSeries LoadUnintentionalLeakDataPoints(LeakType leak, List<RelativeTimeData> relativeTimeData, List<RelativeTimeData> relativeTimePressueData)
        {
            ChartDataSeries leakDataSeries = new ChartDataSeries();
            leakDataSeries.X.DataType = typeof(float);
            leakDataSeries.Y.DataType = typeof(float);
            // pressureValue and intentionalLeak are recomputed for every drawn record.
            float pressureValue = 0;
            float intentionalLeak = 0;
            TimeSpan nextRelativeTime = new TimeSpan();
            if (relativeTimeData.Count > 0)
            {
                for (int i = 0; i < relativeTimeData.Count; i++)
                {
                    if (((RelativeTimeDataV3)relativeTimeData[i]).Value != -1)
                    {
                        // This uses the same gap, overlap and step logic as LoadLeakData, with the
                        // intentional leak subtracted from each value.
                        if (((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime > nextRelativeTime)
                        {
                            leakDataSeries.X.Add(nextRelativeTime.TotalMinutes / 60);
                            leakDataSeries.Y.Add(-1f);
                            leakDataSeries.X.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes / 60);
                            leakDataSeries.Y.Add(-1f);
                            nextRelativeTime = ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime;
                        }

                        if (((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime < nextRelativeTime)
                        {
                            nextRelativeTime = ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime;
                        }

                        if (((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime == nextRelativeTime)
                        {
                            // The helper finds the therapy pressure over the span of this record.
                            // The helper then turns that pressure into the expected intentional
                            // leak, and the step height is leak minus that amount, floored at 0.
                            // Example: leak 30 and intentional leak 22 give 8, while leak 20 and
                            // intentional leak 22 give 0.
                            pressureValue = TherapyDataHelper.GetTherapyDataValueAtRelativeTime(relativeTimePressueData, ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime, ((RelativeTimeDataV3)relativeTimeData[i]).Duration);
                            intentionalLeak = TherapyDataHelper.GetIntendedLeakAtPressure(pressureValue);

                            if (((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes > 0)
                            {
                                leakDataSeries.X.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes / 60);
                                leakDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value - intentionalLeak < 0 ? 0 : ((RelativeTimeDataV3)relativeTimeData[i]).Value - intentionalLeak);
                                leakDataSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes + ((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes) / 60);
                                leakDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value - intentionalLeak < 0 ? 0 : ((RelativeTimeDataV3)relativeTimeData[i]).Value - intentionalLeak);
                            }
                            else
                            {
                                leakDataSeries.X.Add(0);
                                leakDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value - intentionalLeak);
                                float x = (float)(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes + ((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes) / 60;
                                leakDataSeries.X.Add(x);
                                leakDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value - intentionalLeak < 0 ? 0 : ((RelativeTimeDataV3)relativeTimeData[i]).Value - intentionalLeak);
                            }
                        }

                        // The accumulator for this leak type is created on first use. Every valid
                        // record is then added, weighted by its duration, including overlapping
                        // ones.
                        TimeWeightedValue leakValue;
                        if (!this.averageData.TryGetValue(leak, out leakValue))
                        {
                            leakValue = null;
                        }

                        if (leakValue == null)
                        {
                            leakValue = new TimeWeightedValue();
                            this.averageData.Add(leak, leakValue);
                        }

                        if (leakValue != null)
                        {
                            // The value added to the average is floored at 0, the same way as the
                            // plotted values, so GetAverageValue averages what the chart shows.
                            leakValue.Add(((RelativeTimeDataV3)relativeTimeData[i]).Duration, ((RelativeTimeDataV3)relativeTimeData[i]).Value - intentionalLeak < 0 ? 0 : ((RelativeTimeDataV3)relativeTimeData[i]).Value - intentionalLeak);
                        }
                    }

                    // The expected time advances for every record, valid or not, so the gap check
                    // above compares against the end of the previous record.
                    nextRelativeTime += ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                }
            }

            return leakDataSeries;
        }

        /// <summary>
        /// Loads leak data for the selected session and the type of leak.
        /// </summary>
        /// <param name="leakType">Type of leak to be loaded.</param>
        /// <param name="relativeTimeData">Time weighted data.</param>
        /// <returns>Returns a chart data series with values for the selected session and the type of leak.</returns>
        private ChartDataSeries Load_Leak_Data(LeakType leakType, List<RelativeTimeData> relativeTimeData)
        {
            ChartDataSeries leakDataSeries = new ChartDataSeries();
            leakDataSeries.X.DataType = typeof(float);
            leakDataSeries.Y.DataType = typeof(float);

            // Unlike the two step loaders, this one does no gap tracking. Order and duration are
            // ignored, and only the start of each flagged record is used.
            if (relativeTimeData.Count > 0)
            {
                for (int i = 0; i < relativeTimeData.Count; i++)
                {
                    // Only positive flag values produce a marker, and its X is the record start in
                    // hours.
                    if (((RelativeTimeDataV3)relativeTimeData[i]).Value > 0)
                    {
                        leakDataSeries.X.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes / 60);
                        // The marker height is read at call time, so it reflects any change
                        // LoadLeakData made earlier in ProcessReportData.
                        leakDataSeries.Y.Add(this.maxEventValue);
                    }
                }
            }

            return leakDataSeries;
        }

        /// <summary>
        /// IDisposable interface implementation.
        /// </summary>
        /// <param name="disposing">indicates if called within Dispose.</param>
        protected override void Dispose(bool disposing)
        {
            // The disposed flag makes repeated Dispose calls do nothing after the first one.
            if (!this.disposed)
            {
                try
                {
                    // chartData is released only on an explicit Dispose, not when disposing is
                    // false.
                    if (disposing)
                    {
                        if (this.chartData != null)
                        {
                            this.chartData.Clear();
                            this.chartData = null;
                        }
                    }
                }
                finally
                {
                    // The finally block marks the object disposed and calls the base class even if
                    // clearing the dictionary throws.
                    this.disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
    }
}

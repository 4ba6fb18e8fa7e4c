/*
 * Builds the CPAP pressure statistics for a summary report from per-session pressure records and
 * connector records. Initialize keeps only CPAP-mode spans from PDMA or SDMA sources, then fills
 * per-day pressure histograms, totals them into one summary histogram, and derives mean, maximum,
 * average daily peak, time at the maximum and minimum pressures, and the 90% pressure into the
 * active statistic group. Each histogram maps an exact pressure value to the time spent at it. The
 * daily histograms must exist before the summary histogram, and both must exist before any
 * statistic is computed. Dispose releases the filtered span list.
 */
using System;
using System.Collections.Generic;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.Base;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V3;
using CalveLin.TherapyDataContainers.PSTD.V5;
using CalveLin.TherapyDataContainers.PSTD.V6;

namespace CalveLin.ActiveReports.Therapy.Summary
{
    /// <summary>
    ///     XPAP Simple Auto CPAP Report Logic.
    /// </summary>
    internal class XPAPSimpleAutoCPAPReportLogic : TherapyDataReportLogic
    {
        #region Public Properties

        /// <summary>
        ///     Gets the Mode Spans.
        /// </summary>
        /// <value>The Mode Spans.</value>
        public override SortedList<DateTime, DataModeSourceSpan> ModeSpans
        {
            // Returns the CPAP spans from PDMA or SDMA sources that Initialize picked out of the
            // base spans. It is null before Initialize runs and after Dispose.
            get
            {
                return abModeSpans;
            }
        }

        /// <summary>
        ///     Gets the CPAP Pressure Histogram.
        /// </summary>
        /// <value>The CPAP Pressure Histogram.</value>
        public IDictionary<float, TimeSpan> CPAPHistogram
        {
            // Pressure totals summed over every day kept in the report range, in ascending
            // pressure order. It is null until Initialize has run.
            get
            {
                return summaryPressureHistogram;
            }
        }
        /// <summary>
        ///     Gets the Active stat group.
        /// </summary>
        /// <value>The Active stat group.</value>
        protected override StatisticGroup ActiveStatisticGroup
        {
            // Always AutoCpapTitration, so the statistics below are stored under that group key.
            get
            {
                return activeStatisticGroup;
            }
        }

        #endregion
        #region Methods

        /// <summary>
        ///     Initializes this instance.
        /// </summary>
        protected override void Initialize()
        {
            // The base setup runs first, because the filtering and statistics below read
            // base.ModeSpans, StatisticGroups and RDL.
            base.Initialize();
            abModeSpans = new SortedList<DateTime, DataModeSourceSpan>();
            foreach (DataModeSourceSpan value in base.ModeSpans.Values)
            {
                // Each base span is cast to DataModeSourceSpanV5, so a span of any other type
                // throws InvalidCastException here.
                if (((DataModeSourceSpanV5)value).SourceCategory == SourceCategories.PDMA || ((DataModeSourceSpanV5)value).SourceCategory == SourceCategories.SDMA)
                {
                    if (((DataModeSourceSpanV5)value).TherapyMode == TherapyModes.CPAP_Mode)
                    {
                        // SortedList.Add throws ArgumentException if two kept spans share the same
                        // StartDate.
                        abModeSpans.Add(((DataModeSourceSpanV5)value).StartDate, value);
                    }
                }
            }

            // Load pressure histograms.
            LoadDailyPressureHistograms();
            // Built by summing the daily histograms, so it must follow
            // LoadDailyPressureHistograms. Both must be loaded before the statistics below.
            LoadSummaryPressureHistogram();
            // Statistics are added only once per group. If the group is already present, its
            // existing entries are kept and none of the calculations below run.
            if (!StatisticGroups.ContainsKey(activeStatisticGroup))
            {
                IDictionary<StatisticType, ISummaryStatistic> statType = new Dictionary<StatisticType, ISummaryStatistic>();
                StatisticGroups.Add(activeStatisticGroup, statType);

                ISummaryStatistic summaryStat;
                // Mean Pressure.
                float meanPressure = GetTimeWeightedAverage();
                summaryStat = new SummaryStatistic<float>(StatisticType.CpapMean, meanPressure);
                statType.Add(summaryStat.StatisticType, summaryStat);

                // Max Pressure.
                float maxPressure = GetMaximumValue();
                // GetMaximumValue returns 0 when no day has a positive pressure. The time-at-max
                // lookup below then searches for the key 0.
                summaryStat = new SummaryStatistic<float>(StatisticType.CpapMax, maxPressure);
                statType.Add(summaryStat.StatisticType, summaryStat);

                // Average Peak Pressure.
                float peakFlow = GetAveragePeakPressure();
                // The plain mean of each day's highest pressure, not a time-weighted mean.
                summaryStat = new SummaryStatistic<float>(StatisticType.CpapAvePeak, peakFlow);
                statType.Add(summaryStat.StatisticType, summaryStat);

                // Time at Max Pressure.
                TimeSpan timeAtMaxPressure = GetTimeAtPressure(maxPressure);
                // Sums the time recorded under exactly this pressure key across all kept days.
                summaryStat = new SummaryStatistic<TimeSpan>(StatisticType.CpapMaxDuration, timeAtMaxPressure);
                statType.Add(summaryStat.StatisticType, summaryStat);

                // Time at Min Pressure.
                float minPressure = GetMinimumValue();
                // The lowest positive daily minimum; 0 when no day qualifies.
                TimeSpan timeAtMinPressure = GetTimeAtPressure(minPressure);
                summaryStat = new SummaryStatistic<TimeSpan>(StatisticType.CpapMinDuration, timeAtMinPressure);
                statType.Add(summaryStat.StatisticType, summaryStat);

                // 90 % Pressure.
                float nintyPercentPressure = GetNinetyPercentPressure();
                // Read from the summary histogram, so it reflects the whole report range rather
                // than any single day.
                summaryStat = new SummaryStatistic<float>(StatisticType.CpapNintyPercent, nintyPercentPressure);
                statType.Add(summaryStat.StatisticType, summaryStat);
            }
        }

        /// <summary>
        ///     Loads the daily pressure histograms.
        /// </summary>
        private void LoadDailyPressureHistograms()
        {
            // Create a list of Pressures with each second in the record assigned a data point.
            dailyPressureHistograms = new SortedDictionary<DateTime, IDictionary<float, TimeSpan>>();
            // Both lookups are keyed by session start time. Each list holds records whose
            // RelativeTime is an offset from that start and whose Duration gives their length.
            IDictionary<DateTime, List<RelativeTimeData>> dailyConn = RDL.Session.GetConnectors();
            IDictionary<DateTime, List<RelativeTimeData>> dayleyPresure = RDL.Session.GetCpapPressure();
            // Go through each session that is within the report range that is a CPAP Session.
            IDictionary<DateTime, SessionInfo> sessionInfoByDate = RDL.Session.GetSessionInfoByDate();
            foreach (SessionInfo sessionInfo in sessionInfoByDate.Values)
            {
                // Only sessions whose data source maps to PDMA or SDMA and whose mode is CPAP are
                // used. Each session is cast to SessionInfoV6, so any other type throws.
                if ((DeviceDataFormatType.SourceCategoryType(((SessionInfoV6)sessionInfo).DataSource) == SourceCategories.PDMA || DeviceDataFormatType.SourceCategoryType(((SessionInfoV6)sessionInfo).DataSource) == SourceCategories.SDMA) && ((SessionInfoV6)sessionInfo).TherapyMode == TherapyModes.CPAP_Mode)
                {
                    List<RelativeTimeData> connSec = null;
                    List<RelativeTimeData> presSec = null;
                    if (dailyConn.ContainsKey(((SessionInfoV6)sessionInfo).StartTime))
                    {
                        connSec = dailyConn[((SessionInfoV6)sessionInfo).StartTime];
                    }
                    if (dayleyPresure.ContainsKey(((SessionInfoV6)sessionInfo).StartTime))
                    {
                        presSec = dayleyPresure[((SessionInfoV6)sessionInfo).StartTime];
                    }
                    // A session missing either its connector list or its pressure list adds
                    // nothing.
                    if (connSec != null && presSec != null)
                    {
                        foreach (RelativeTimeData conSec in connSec)
                        {
                            // Absolute start is the session start plus the record's offset; the
                            // end adds its duration. For example, a session starting at 22:00 with
                            // an offset of 3600 s and a duration of 1800 s gives 23:00 to 23:30.
                            DateTime conStart = ((SessionInfoV6)sessionInfo).StartTime.AddSeconds(((RelativeTimeDataV3)conSec).RelativeTime.TotalSeconds);
                            DateTime conEnd = conStart.AddSeconds(((RelativeTimeDataV3)conSec).Duration.TotalSeconds);
                            // Every pressure record is compared with every connector record of the
                            // same session.
                            foreach (RelativeTimeData preSec in presSec)
                            {
                                DateTime preStart = ((SessionInfoV6)sessionInfo).StartTime.AddSeconds(((RelativeTimeDataV3)preSec).RelativeTime.TotalSeconds);
                                DateTime preEnd = preStart.AddSeconds(((RelativeTimeDataV3)preSec).Duration.TotalSeconds);

                                //Normalize the times withing the window
                                if (preStart < conStart)
                                {
                                    // Clamps the pressure record to the connector window, so only
                                    // the time inside the window is counted.
                                    preStart = conStart;
                                }

                                if (preEnd > conEnd)
                                {
                                    preEnd = conEnd;
                                }

                                //for every chunk of data bounded by midnight parsing off buckets into the Daily list
                                DateTime dataChunkEnd;
                                // If the two windows do not overlap, preStart ends up at or past
                                // preEnd and this loop adds nothing. Otherwise, each pass takes
                                // the time from dataChunkStart to the next midnight or to preEnd,
                                // whichever comes first. For example, 23:30 to 00:45 gives 30
                                // minutes on the first day and 45 minutes on the next.
                                for (DateTime dataChunkStart = preStart; dataChunkStart < preEnd; dataChunkStart = dataChunkEnd)
                                {
                                    DateTime chuckDay = dataChunkStart.Date;
                                    // The next midnight after the chunk start. It is cut back to
                                    // preEnd on the last day.
                                    dataChunkEnd = chuckDay.AddDays(1);

                                    if (dataChunkEnd > preEnd)
                                        dataChunkEnd = preEnd;

                                    //Fetch/Create the Day's Pressure Histogram
                                    IDictionary<float, TimeSpan> dailyPressureHistogram = null;
                                    // A day's histogram is created the first time one of its
                                    // chunks appears. It is keyed by the chunk's calendar date.
                                    if (!this.dailyPressureHistograms.TryGetValue(chuckDay, out dailyPressureHistogram))
                                    {
                                        dailyPressureHistogram = new SortedDictionary<float, TimeSpan>();
                                        this.dailyPressureHistograms.Add(chuckDay, dailyPressureHistogram);
                                    }

                                    //align the histogram for the day's pressures
                                    float pressure = ((RelativeTimeDataV3)preSec).Value;
                                    // The chunk's length is credited to the record's pressure
                                    // value.
                                    TimeSpan pressureDuration = dataChunkEnd - dataChunkStart;

                                    // Keys are matched by exact float value, so 8.0 and 8.05 fall
                                    // into separate buckets.
                                    if (dailyPressureHistogram.ContainsKey(pressure))
                                    {
                                        dailyPressureHistogram[pressure] = dailyPressureHistogram[pressure].Add(pressureDuration);
                                    }
                                    else
                                    {
                                        dailyPressureHistogram.Add(pressure, pressureDuration);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Remove any Dates that are outside the Report date range.
            List<DateTime> days = new List<DateTime>(this.dailyPressureHistograms.Keys);
            // Iterates over a copy of the keys, because removing entries while enumerating the
            // dictionary itself would throw.
            foreach (DateTime day in days)
            {
                // The bounds are inclusive: days equal to the requested start or end day are kept.
                if (day < RDL.RequestedStartDate.Day || day > RDL.RequestedEndDate.Day)
                {
                    this.dailyPressureHistograms.Remove(day);
                }
            }
        }

        /// <summary>
        ///     Loads the summary pressure histogram.
        /// </summary>
        private void LoadSummaryPressureHistogram()
        {
            // A SortedDictionary keeps keys in ascending order, which GetNinetyPercentPressure
            // depends on.
            summaryPressureHistogram = new SortedDictionary<Single, TimeSpan>();
            if (dailyPressureHistograms != null)
            {
                foreach (IDictionary<Single, TimeSpan> histogram in dailyPressureHistograms.Values)
                {
                    foreach (float key in histogram.Keys)
                    {
                        float thisKey = key;
                        if (summaryPressureHistogram.ContainsKey(thisKey))
                        {
                            // The same pressure from different days is merged into one total. For
                            // example, 8.0 at 2 h on one day and 3 h on another gives 5 h.
                            summaryPressureHistogram[thisKey] = summaryPressureHistogram[thisKey].Add(histogram[thisKey]);
                        }
                        else
                        {
                            summaryPressureHistogram.Add(thisKey, histogram[thisKey]);
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     Calculates the Time weighted averages
        /// </summary>
        /// <returns></returns>
        private float GetTimeWeightedAverage()
        {
            // Every (duration, pressure) pair from every day is added, so longer times at a
            // pressure pull the average toward it.
            TimeWeightedValue timeWeightedStatistic = new TimeWeightedValue();
            if (dailyPressureHistograms != null)
            {
                foreach (IDictionary<float, TimeSpan> dayHistogram in dailyPressureHistograms.Values)
                {
                    foreach (float Pressure in dayHistogram.Keys)
                    {
                        float pressure = Pressure;
                        timeWeightedStatistic.Add(dayHistogram[pressure], pressure);
                    }
                }
            }
            // An empty report range adds no pairs to the statistic.
            return timeWeightedStatistic.GetRoundedAverageValue(1);
        }

        /// <summary>
        ///     Gets the Maximum Value.
        /// </summary>
        /// <returns></returns>
        private float GetMaximumValue()
        {
            // float.MinValue is a sentinel meaning no qualifying day has been seen yet.
            float maximumValue = float.MinValue;
            if (dailyPressureHistograms != null)
            {
                foreach (IDictionary<float, TimeSpan> dayHistogram in dailyPressureHistograms.Values)
                {
                    float dailyMaximumPressure = GetDailyMaximumPressure(dayHistogram);
                    // Only positive daily peaks are compared. A day with no recorded time returns
                    // -1 and is skipped.
                    if ((dailyMaximumPressure > 0) && (maximumValue < dailyMaximumPressure))
                        maximumValue = dailyMaximumPressure;
                }
            }
            // No qualifying day leaves the sentinel in place, and 0 is reported instead.
            if (maximumValue == float.MinValue)
            {
                maximumValue = 0;
            }
            return maximumValue;
        }

        /// <summary>
        ///     Gets the Daily MaximumValue.
        /// </summary>
        /// <param name="pressureHistogram">The pressure histogram.</param>
        /// <returns></returns>
        private float GetDailyMaximumPressure(IDictionary<float, TimeSpan> pressureHistogram)
        {
            // float.MinValue is a sentinel meaning no pressure with time has been seen yet.
            float maximumValue = float.MinValue;
            if (pressureHistogram != null)
            {
                foreach (float Pressure in pressureHistogram.Keys)
                {
                    float pressure = Pressure;
                    // Pressures whose bucket holds zero time are ignored.
                    if ((pressureHistogram[pressure].TotalSeconds > 0) && (maximumValue < pressure))
                        maximumValue = pressure;
                }
            }
            if (maximumValue == float.MinValue)
            {
                // -1 marks a day that is null, empty, or has no time at any pressure.
                maximumValue = -1;
            }
            return maximumValue;
        }

        /// <summary>
        ///     Gets the Minimum Value.
        /// </summary>
        /// <returns></returns>
        private float GetMinimumValue()
        {
            // float.MaxValue is a sentinel meaning no qualifying day has been seen yet.
            float minumumValue = float.MaxValue;
            if (dailyPressureHistograms != null)
            {
                foreach (IDictionary<float, TimeSpan> dayHistogram in dailyPressureHistograms.Values)
                {
                    float dailyMinimumPressure = GetDailyMinimumPressure(dayHistogram);
                    // Only positive daily minimums are compared. A day whose lowest timed pressure
                    // is 0 returns 0 and is skipped entirely. For example, a day holding 0 for 1 h
                    // and 6 for 2 h does not contribute its 6.
                    if ((dailyMinimumPressure > 0) && (minumumValue > dailyMinimumPressure))
                        minumumValue = dailyMinimumPressure;
                }
            }
            // No qualifying day leaves the sentinel in place, and 0 is reported instead.
            if (minumumValue == float.MaxValue)
            {
                minumumValue = 0;
            }
            return minumumValue;
        }

        /// <summary>
        ///     Gets the Daily Minimum Pressure.
        /// </summary>
        /// <param name="pressureHistogram">The pressure histogram.</param>
        /// <returns></returns>
        private float GetDailyMinimumPressure(IDictionary<float, TimeSpan> pressureHistogram)
        {
            // float.MaxValue is a sentinel meaning no pressure with time has been seen yet.
            float minimumValue = float.MaxValue;
            if (pressureHistogram != null)
            {
                foreach (float Pressure in pressureHistogram.Keys)
                {
                    float pressure = Pressure;
                    // As with the daily maximum, only pressures with positive time are considered.
                    if ((pressureHistogram[pressure].TotalSeconds > 0) && (minimumValue > pressure))
                        minimumValue = pressure;
                }
            }
            if (minimumValue == float.MaxValue)
            {
                // -1 marks a day that is null, empty, or has no time at any pressure.
                minimumValue = -1;
            }
            return minimumValue;
        }
        /// <summary>
        ///     Gets the Average Peak Pressure.
        /// </summary>
        /// <returns></returns>
        private float GetAveragePeakPressure()
        {
            // Each day adds its peak once, with the same weight, so the result is a plain mean of
            // the peaks. For example, peaks of 10 and 12 average to 11.
            TimeWeightedValue timeWeightedStatistic = new TimeWeightedValue();
            if (dailyPressureHistograms != null)
            {
                foreach (IDictionary<float, TimeSpan> dayHistogram in dailyPressureHistograms.Values)
                {
                    float dailyMaximumPressure = GetDailyMaximumPressure(dayHistogram);
                    if (dailyMaximumPressure > 0)
                    {
                        // The one-second weight is arbitrary; only the equal weighting of days
                        // matters.
                        timeWeightedStatistic.Add(TimeSpan.FromSeconds(1), dailyMaximumPressure);
                    }
                }
            }
            return timeWeightedStatistic.GetRoundedAverageValue(1);
        }

        /// <summary>
        ///     Gets the time at pressure.
        /// </summary>
        /// <param name="pressure">The pressure.</param>
        /// <returns></returns>
        private TimeSpan GetTimeAtPressure(float pressure)
        {
            // Match is by exact float key, so only buckets holding exactly this value count.
            TimeSpan timeAtPressure = TimeSpan.Zero;
            if (dailyPressureHistograms != null)
            {
                foreach (IDictionary<float, TimeSpan> dayHistogram in dailyPressureHistograms.Values)
                {
                    TimeSpan pressureAtPressure = TimeSpan.Zero;
                    // Days without this pressure add zero.
                    if (dayHistogram.ContainsKey(pressure))
                    {
                        pressureAtPressure = dayHistogram[pressure];
                    }
                    timeAtPressure = timeAtPressure.Add(pressureAtPressure);
                }
            }
            return timeAtPressure;
        }

        /// <summary>
        ///     Gets the ninety percent pressure.
        /// </summary>
        /// <returns></returns>
        private float GetNinetyPercentPressure()
        {
            // Stays 0 when the summary histogram is null or holds no time.
            float nintyPrecentPressure = 0.0f;
            TimeSpan timeConnected = TimeSpan.Zero;
            TimeSpan runningTime = TimeSpan.Zero;
            if (summaryPressureHistogram != null)
            {
                // Find the all total Connect Time by totalling the histogram.
                foreach (TimeSpan pressureTime in summaryPressureHistogram.Values)
                {
                    // The total of all buckets is the whole connected time in range.
                    timeConnected = timeConnected.Add(pressureTime);
                }
                float key;
                // Skipping the walk when there is no time avoids dividing by zero below.
                if (timeConnected.TotalSeconds > 0)
                {
                    // Walks the pressures in ascending order, accumulating time, and returns the
                    // first pressure at which the running share reaches 90%. For example, 6 at 1
                    // h, 8 at 5 h and 10 at 4 h give shares of 0.1, 0.6 and 1.0, so the result is
                    // 10.
                    foreach (Single Pressure in summaryPressureHistogram.Keys)
                    {
                        key = (float)Pressure;
                        runningTime = runningTime.Add(summaryPressureHistogram[key]);
                        if (runningTime.TotalSeconds / timeConnected.TotalSeconds >= 0.9)
                        {
                            nintyPrecentPressure = key;
                            break;
                        }
                    }
                }
            }
            return nintyPrecentPressure;
        }

        /// <summary>
        ///     Dispose function that does all the cleanup for the XPAP Simple Auto CPAP Report Logic.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing after the first.
            if (!disposed)
            {
                try
                {
                    // The span list is cleared only on an explicit dispose, not on a finalizer
                    // path.
                    if (disposing && abModeSpans != null)
                    {
                        abModeSpans.Clear();
                        abModeSpans = null;
                    }
                }
                finally
                {
                    // Set the disposed flag to true.
                    this.disposed = true;

                    // Runs in the finally block, so the base cleanup happens even if clearing the
                    // list throws.
                    base.Dispose(disposing);
                }
            }
        }
        #endregion Methods

        #region Fields

        /// <summary>
        ///     The Active Stat Group for XPAP Simple Auto CPAP Report.
        /// </summary>
        private const StatisticGroup activeStatisticGroup = StatisticGroup.AutoCpapTitration;

        /// <summary>
        ///     Indicates whether this instance was disposed.
        /// </summary>
        private bool disposed;

        /// <summary>
        ///     DataMode Spans.
        /// </summary>
        private SortedList<DateTime, DataModeSourceSpan> abModeSpans;

        /// <summary>
        ///     Dictionary that holds the Pressure Histograms for each day.
        /// </summary>
        private IDictionary<DateTime, IDictionary<float, TimeSpan>> dailyPressureHistograms;

        /// <summary>
        ///     Single Dictionary held by the Summary that contains the buckets for each dailyPressureHistograms.
        /// </summary>
        private IDictionary<Single, TimeSpan> summaryPressureHistogram;
        #endregion Fields
        /// <summary>
        ///     Constructor that is used for building the XPAP Simple Auto CPAP Report Logic.
        /// </summary>
        /// <param name="logic">TDR Logic.</param>
        public XPAPSimpleAutoCPAPReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }
    }
}

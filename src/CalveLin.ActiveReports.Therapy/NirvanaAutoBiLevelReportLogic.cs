/*
 * Builds the auto bi-level statistic group for a therapy report. Initialize first runs the base
 * setup. It then keeps only the base mode spans that come from Nirvana, Q or Atlas sources and are
 * in an auto BiPAP mode, indexing them by start date for the ModeSpans override and setting the
 * source flags. Next, if StatisticGroups lacks the group, it fills a dictionary of pressure,
 * apnea, leak, index, tidal volume and breath rate statistics from the RDL.Day series, most of
 * them weighted by connect time. Dispose drops the filtered span list and then hands off to the
 * base class.
 */
#region Usings

using System;
using System.Collections.Generic;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V5;
using CalveLin.TherapyDataContainers.DataParsing.Common;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.TherapyDataContainers.Base;

#endregion

namespace CalveLin.ActiveReports.Therapy
{
    /// <summary>
    /// Specializes the shared report logic for the AutoBiLevelSetting group, which it exposes
    /// through ActiveStatisticGroup.
    /// </summary>
    internal class NirvanaAutoBiLevelReportLogic : TherapyDataReportLogic
    {
        #region Private Members

        /// <summary>
        /// Returned by ActiveStatisticGroup; Initialize names StatisticGroup.AutoBiLevelSetting
        /// directly, so both must change together.
        /// </summary>
        private const StatisticGroup activeStatisticGroup = StatisticGroup.AutoBiLevelSetting;
        /// <summary>
        /// Set once Dispose has run, so later Dispose calls skip both the cleanup and the base
        /// call.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Filtered spans keyed by start date; null until Initialize runs and null again after
        /// Dispose(true).
        /// </summary>
        private SortedList<DateTime, DataModeSourceSpan> modeSpans;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public NirvanaAutoBiLevelReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the mode spans used for computing data.
        /// </summary>
        public override SortedList<DateTime, DataModeSourceSpan> ModeSpans
        {
            // Hides the base list, so callers see only the auto bi-level spans chosen in
            // Initialize, or null before that or after disposal.
            get { return modeSpans; }
        }

        /// <summary>
        /// Indicates if Q or Atlas data was found.
        /// </summary>
        public bool HasQData { get; private set; }

        /// <summary>
        /// Indicates if Nirvana data was found.
        /// </summary>
        public bool HasNirvanaData { get; private set; }

        /// <summary>
        /// Indicates if data was recorded for breath rate.
        /// </summary>
        public bool HasBreathRate { get; private set; }

        /// <summary>
        /// Indicates if data was recorded for tidal volume.
        /// </summary>
        public bool HasTidalVolume { get; private set; }
        #endregion

        #region Protected Properties
        /// <summary>
        /// Gets the statistic group that the logic will popoulate.
        /// </summary>
        protected override StatisticGroup ActiveStatisticGroup
        {
            get { return activeStatisticGroup; }

        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Initializes the logic.
        /// </summary>
        protected override void Initialize()
        {
            // Runs before the filtering and statistics below, which read base.ModeSpans,
            // StatisticGroups and RDL.
            base.Initialize();

            // A new list on each call, so a repeated Initialize rebuilds the selection instead of
            // appending to it.
            modeSpans = new SortedList<DateTime, DataModeSourceSpan>();

            foreach (var span in base.ModeSpans.Values)
            {
                // Each span is cast to DataModeSourceSpanV5, so a span of any other type throws
                // InvalidCastException here.
                if (((DataModeSourceSpanV5)span).DeviceDataSource == DeviceDataSource.Nirvana ||
                    ((DataModeSourceSpanV5)span).DeviceDataSource == DeviceDataSource.Q ||
                    ((DataModeSourceSpanV5)span).DeviceDataSource == DeviceDataSource.Atlas)
                {
                    // Only spans whose therapy mode passes IsAutoBiPAPMode are kept; other modes
                    // from the same sources are dropped.
                    if (TherapyModeUtilities.IsAutoBiPAPMode(((DataModeSourceSpanV5)span).TherapyMode))
                    {
                        // SortedList.Add throws ArgumentException if two kept spans share a
                        // StartDate; the date keys keep the list in chronological order.
                        modeSpans.Add(((DataModeSourceSpanV5)span).StartDate, span);

                        // Flags are only ever set to true, so a mix of Q or Atlas and Nirvana
                        // spans leaves both true, and no matching span leaves both false.
                        if (((DataModeSourceSpanV5)span).DeviceDataSource == DeviceDataSource.Q ||
                            ((DataModeSourceSpanV5)span).DeviceDataSource == DeviceDataSource.Atlas)
                        {
                            HasQData = true;
                        }
                        else
                        {
                            HasNirvanaData = true;
                        }
                    }
                }
            }

            // Statistics are computed only when the group is absent; if it already exists nothing
            // is recomputed, and HasTidalVolume and HasBreathRate keep their default of false.
            if (!StatisticGroups.ContainsKey(StatisticGroup.AutoBiLevelSetting))
            {
                var statistics = new Dictionary<StatisticType, ISummaryStatistic>();
                // The dictionary is registered before it is filled, so the Adds below land in the
                // instance StatisticGroups holds; each StatisticType may be added only once or Add
                // throws.
                StatisticGroups.Add(StatisticGroup.AutoBiLevelSetting, statistics);

                // Each day's 90th percentile EPAP is weighted by that day's connect time; the IPAP
                // line after it does the same.
                float average = GetTimeWeightedAverage(RDL.Day.Get90percentEpapPressure(), RDL.Day.GetConnectTimeDuration());
                ISummaryStatistic stat = new SummaryStatistic<float>(StatisticType.Nonsquare90thPercentileEpapWeightedAvg, average);
                statistics.Add(stat.StatisticType, stat);

                average = GetTimeWeightedAverage(RDL.Day.Get90percentIpapPressure(), RDL.Day.GetConnectTimeDuration());
                stat = new SummaryStatistic<float>(StatisticType.Nonsquare90thPercentileIpapWeightedAvg, average);
                statistics.Add(stat.StatisticType, stat);

                // average is reused as a scratch variable; here and in the IPAP step it holds the
                // largest daily maximum titrated pressure, not a mean.
                average = GetMaximumValue(RDL.Day.GetMaxTitratedEpapPressure());
                stat = new SummaryStatistic<float>(StatisticType.Nonsquare95thPercentileEpapMax, average);
                statistics.Add(stat.StatisticType, stat);

                average = GetMaximumValue(RDL.Day.GetMaxTitratedIpapPressure());
                stat = new SummaryStatistic<float>(StatisticType.Nonsquare95thPercentileIpapMax, average);
                statistics.Add(stat.StatisticType, stat);

                // Note: The clear and obstructive values have already been calculated into per day counts of instances.
                // Therefore, add together the average per day for each and compute the correct time weighted average.
                TimeSpan caTime = GetAverageDurationPerDay(RDL.Day.GetTimeInClearAirwayApnea(), RDL.Day.GetConnectTimeDuration());
                TimeSpan oaTime = GetAverageDurationPerDay(RDL.Day.GetTimeInObstructedAirwayApnea(), RDL.Day.GetConnectTimeDuration());
                // The two per-day durations are summed, so 3 minutes of clear airway and 2 minutes
                // of obstructed airway apnea store 5 minutes under TimeInApnea.
                stat = new SummaryStatistic<TimeSpan>(StatisticType.TimeInApnea, caTime + oaTime);
                statistics.Add(stat.StatisticType, stat);

                TimeSpan lkTime = GetAverageDurationPerDay(RDL.Day.GetTimeInLargeLeak(), RDL.Day.GetConnectTimeDuration());
                stat = new SummaryStatistic<TimeSpan>(StatisticType.TimeInLargeLeak, lkTime);
                statistics.Add(stat.StatisticType, stat);

                // Note that QOS AHI has been computed by the parser already (counts per day)
                float cai = GetTimeWeightedAverage(RDL.Day.GetApneaIndex(), RDL.Day.GetConnectTimeDuration());
                stat = new SummaryStatistic<float>(StatisticType.ApneaIndex, cai);
                statistics.Add(stat.StatisticType, stat);

                float hypopneaIndex = GetTimeWeightedAverage(RDL.Day.GetHypopneaIndex(), RDL.Day.GetConnectTimeDuration(), true);
                stat = new SummaryStatistic<float>(StatisticType.WeightedNonsquareHypopneaEventsIndex, hypopneaIndex);
                statistics.Add(stat.StatisticType, stat);

                float caIndex = GetTimeWeightedAverage(RDL.Day.GetClearAirwayApneaIndex(), RDL.Day.GetConnectTimeDuration(), true);
                stat = new SummaryStatistic<float>(StatisticType.ClearAirwayApneaIndex, caIndex);
                statistics.Add(stat.StatisticType, stat);

                float oaIndex = GetTimeWeightedAverage(RDL.Day.GetObstructedAirwayApneaIndex(), RDL.Day.GetConnectTimeDuration(), true);
                stat = new SummaryStatistic<float>(StatisticType.ObstructedAirwayApneaIndex, oaIndex);
                statistics.Add(stat.StatisticType, stat);
                
                // AHI is built from the clear airway, obstructed airway and hypopnea indices
                // computed just above, so those steps must stay ahead of this one.
                float average_ahi = ComputeAverageAHI(caIndex, oaIndex, hypopneaIndex, -1);
                stat = new SummaryStatistic<float>(StatisticType.ApneaHypopneaIndex, average_ahi);
                statistics.Add(stat.StatisticType, stat);

                average = GetTimeWeightedAverage(RDL.Day.GetAvgExhaledTidalVolume(), RDL.Day.GetConnectTimeDuration());
                // A negative average marks tidal volume as absent: 450 sets the flag true and any
                // value below zero sets it false, while the statistic is stored either way.
                HasTidalVolume = average >= 0;
                stat = new SummaryStatistic<float>(StatisticType.WeightedAvgTidalVolumeExhaledClosedSquare, average);
                statistics.Add(stat.StatisticType, stat);

                // Breath rate uses the average that leaves out zero readings, then sets
                // HasBreathRate by the same sign test.
                average = GetTimeWeightedAverageExcludingZeros(RDL.Day.GetBreathRate(), RDL.Day.GetConnectTimeDuration());
                HasBreathRate = average >= 0;
                stat = new SummaryStatistic<float>(StatisticType.AveBreathRate, average);
                statistics.Add(stat.StatisticType, stat);
            }

        }

        /// <summary>
        /// Releases resources held by this instance.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The flag turns a second Dispose into a no-op, including the base call.
            if (!this.disposed)
            {
                try
                {
                    // The managed list is released only on the disposing path; when disposing is
                    // false it is left alone.
                    if (disposing && modeSpans != null)
                    {
                        modeSpans.Clear();
                        modeSpans = null;
                    }
                }
                finally
                {
                    // Placed in finally so the flag is set and base.Dispose runs even if clearing
                    // the list throws.
                    disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
        #endregion
    }
}

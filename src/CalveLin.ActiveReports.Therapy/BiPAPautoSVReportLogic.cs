/*
 * Narrows the shared therapy data down to the BiPAP autoSV sources ASV_UDF and ASV_COMFORT.
 * Initialize runs the base setup first. It then keeps the autoSV mode spans and records every
 * autoSV session that has detail data, together with its detail days. When StatisticGroups lacks
 * the AutosvSummarystats group, it fills that group with the last session's settings and with
 * day-level averages weighted by connect time. ModeSpans and ActiveStatisticGroup hand the
 * filtered spans and the group key to the shared base logic, and Dispose drops the span list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.TherapyDataContainers.Base;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V5;
using CalveLin.TherapyDataContainers.PSTD.V6;

namespace CalveLin.ActiveReports.Therapy
{
    /// <summary>
    /// The BiPAP autoSV (SV1) part of the therapy data: its mode spans, the sessions to detail and the
    /// summary statistics of the autoSV report.
    /// </summary>
    class BiPAPautoSVReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Key under which the summary statistics are stored in StatisticGroups;
        /// ActiveStatisticGroup returns the same key to the base class.
        /// </summary>
        private const StatisticGroup activeStatisticGroup = StatisticGroup.AutosvSummarystats;
        private bool disposed;
        /// <summary>
        /// Filtered copy of the base mode spans, keyed by StartDate; null until Initialize has run,
        /// and null again after Dispose.
        /// </summary>
        private SortedList<DateTime, DataModeSourceSpan> modeSpans;
        /// <summary>
        /// Filled by Initialize in the order in which GetSessionInfoByDate yields its values.
        /// </summary>
        private List<SessionInfo> detailedSessions = new List<SessionInfo>();

        public BiPAPautoSVReportLogic(TherapyDataReportLogic logic) : base(logic)
        {
        }

        /// <summary>
        /// Callers see only the autoSV spans built in Initialize, not the unfiltered spans of the
        /// base class.
        /// </summary>
        public override SortedList<DateTime, DataModeSourceSpan> ModeSpans
        {
            get { return modeSpans; }
        }

        /// <summary>
        /// Gets the autoSV sessions that have detail data, oldest first.
        /// </summary>
        public List<SessionInfo> DetailedSession
        {
            get { return detailedSessions; }
        }

        protected override StatisticGroup ActiveStatisticGroup
        {
            get { return activeStatisticGroup; }
        }

        /// <summary>
        /// The data sources of the BiPAP autoSV.
        /// </summary>
        private static bool IsAutoSVSource(DeviceDataSource source)
        {
            // Only these two sources count as autoSV; spans and sessions from any other source are
            // left out of this logic.
            return source == DeviceDataSource.ASV_UDF || source == DeviceDataSource.ASV_COMFORT;
        }

        protected override void Initialize()
        {
            base.Initialize();

            modeSpans = new SortedList<DateTime, DataModeSourceSpan>();
            // Each span is cast to DataModeSourceSpanV5 to read its source, so a span of another
            // type throws InvalidCastException; SortedList.Add throws ArgumentException if two
            // autoSV spans share a StartDate.
            foreach (var mode in base.ModeSpans.Values.Where(m => IsAutoSVSource(((DataModeSourceSpanV5)m).DeviceDataSource)))
            {
                modeSpans.Add(mode.StartDate, mode);
            }

            // Without data, no session is detailed and no statistic group is created.
            if (HasData)
            {
                // All autoSV sessions are kept in a list, not only those with detail data, because
                // the settings below are taken from the last of them.
                var sessions = RDL.Session.GetSessionInfoByDate().Values.Where(s => IsAutoSVSource(((SessionInfoV6)s).DataSource)).ToList();
                foreach (SessionInfoV6 session in sessions.Where(s => ((SessionInfoV6)s).HasDetailData))
                {
                    detailedSessions.Add(session);
                    AddDetailDaysForSession(session.StartTime, session.EndTime);
                }

                // The group is built only once: if the key is already present, its existing
                // entries stay as they are and nothing below is recomputed.
                if (!StatisticGroups.ContainsKey(activeStatisticGroup))
                {
                    var statistics = new Dictionary<StatisticType, ISummaryStatistic>();
                    // The empty dictionary is registered before it is filled; the Adds below write
                    // into the same instance, so the registered group ends up holding every entry.
                    StatisticGroups.Add(activeStatisticGroup, statistics);
                    // With no autoSV session at all, GetLastValue receives SessionInfo.Empty()
                    // rather than null.
                    SessionInfo last = sessions.LastOrDefault() ?? SessionInfo.Empty();
                    // Connect time is the weight for every day-level average below.
                    var connectTime = RDL.Day.GetConnectTimeDuration();

                    var settings = new Dictionary<StatisticType, IDictionary<DateTime, float>>
                    {
                        { StatisticType.Auto_MinEPAPSetting, RDL.Session.GetTrendMinEpapPressureSetting() },
                        { StatisticType.Auto_MaxEPAPSetting, RDL.Session.GetTrendMaxEpapPressureSetting() },
                        { StatisticType.Auto_MinPressureSupportSetting, RDL.Session.GetTrendMinPressureSupportSetting() },
                        { StatisticType.Auto_MaxPressureSupportSetting, RDL.Session.GetTrendMaxPressureSupportSetting() },
                        { StatisticType.Auto_MaxPressureSetting, RDL.Session.GetTrendMaxPressureSetting() },
                        { StatisticType.Auto_BackUpRateSetting, RDL.Session.GetTrendBreathRateSetting() },
                        { StatisticType.Auto_FlexSetting, RDL.Session.GetTrendFlexSetting() }
                    };
                    // Each setting series is reduced to one value through GetLastValue with the
                    // last autoSV session, and the StatisticType key is also passed as the
                    // statistic's own type.
                    foreach (var setting in settings)
                    {
                        statistics.Add(setting.Key, new SummaryStatistic<float>(setting.Key, GetLastValue(last, setting.Value)));
                    }

                    // Computed once and reused both as AverageAHI and as the ApneaHypopneaIndex
                    // trend, so those two entries come from one calculation. The index series pass
                    // true as the third argument of GetTimeWeightedAverage, unlike the leak and
                    // flow series.
                    float ahi = ComputeAverageAHI(GetTimeWeightedAverage(RDL.Day.GetClearAirwayApneaIndex(), connectTime, true), -1f,
                                                  GetTimeWeightedAverage(RDL.Day.GetHypopneaIndex(), connectTime, true),
                                                  GetTimeWeightedAverage(RDL.Day.GetObstructedAirwayApneaIndex(), connectTime, true));
                    statistics.Add(StatisticType.AverageAHI, new SummaryStatistic<float>(StatisticType.AverageAHI, ahi));
                    statistics.Add(StatisticType.Average90PercentLeak, new SummaryStatistic<float>(StatisticType.Average90PercentLeak,
                        GetTimeWeightedAverage(RDL.Day.Get90percentLeak(), connectTime)));
                    // AvgTimeInLeakPerDay here and LargeLeak at the end are both computed from
                    // GetTimeInLargeLeak with the same connect time.
                    statistics.Add(StatisticType.AvgTimeInLeakPerDay, new SummaryStatistic<TimeSpan>(StatisticType.AvgTimeInLeakPerDay,
                        GetAverageDurationPerDay(RDL.Day.GetTimeInLargeLeak(), connectTime)));
                    statistics.Add(StatisticType.AvgTimeinApneaPerDay, new SummaryStatistic<TimeSpan>(StatisticType.AvgTimeinApneaPerDay,
                        GetAverageDurationPerDay(RDL.Day.GetTimeInApnea(), connectTime)));

                    // the averages the trend sections of the autoSV report read, each over the series they chart
                    var trends = new Dictionary<StatisticType, float>
                    {
                        { StatisticType.ApneaIndex, GetTimeWeightedAverage(RDL.Day.GetApneaIndex(), connectTime, true) },
                        { StatisticType.HypopneaIndex, GetTimeWeightedAverage(RDL.Day.GetHypopneaIndex(), connectTime, true) },
                        { StatisticType.ApneaHypopneaIndex, ahi },
                        { StatisticType.LeakAvg, GetTimeWeightedAverage(RDL.Day.GetAverageLeak(), connectTime) },
                        { StatisticType.LeakMax, GetTimeWeightedAverage(RDL.Day.GetMaxLeak(), connectTime) },
                        { StatisticType.Leak95Percentile, GetTimeWeightedAverage(RDL.Day.Get90percentLeak(), connectTime) },
                        { StatisticType.BreathRate, GetTimeWeightedAverageExcludingZeros(RDL.Day.GetBreathRate(), connectTime) },
                        { StatisticType.PeakFlowAverage, GetTimeWeightedAverage(RDL.Day.GetPeakFlow(), connectTime) },
                        { StatisticType.PctNightInCSRAvg, GetTimeWeightedAverage(RDL.Day.GetPctNightCSR(), connectTime) },
                        { StatisticType.Ninety90PctExhaledTidalVolume, GetTimeWeightedAverage(RDL.Day.GetAvgExhaledTidalVolume(), connectTime) }
                    };
                    // Copied into the group one entry at a time. Dictionary.Add throws
                    // ArgumentException on a type already added above, so each StatisticType may
                    // appear only once. Leak95Percentile reads the same Get90percentLeak series as
                    // Average90PercentLeak, and BreathRate uses the average that skips zero
                    // values.
                    foreach (var trend in trends)
                    {
                        statistics.Add(trend.Key, new SummaryStatistic<float>(trend.Key, trend.Value));
                    }

                    statistics.Add(StatisticType.LargeLeak, new SummaryStatistic<TimeSpan>(StatisticType.LargeLeak,
                        GetAverageDurationPerDay(RDL.Day.GetTimeInLargeLeak(), connectTime)));
                }
            }
        }

        /// <summary>
        /// The disposed flag turns repeated calls into no-ops. The span list is cleared only when
        /// disposing is true, and the finally block marks the instance disposed and calls
        /// base.Dispose even if clearing throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                try
                {
                    if (disposing && modeSpans != null)
                    {
                        modeSpans.Clear();
                        modeSpans = null;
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

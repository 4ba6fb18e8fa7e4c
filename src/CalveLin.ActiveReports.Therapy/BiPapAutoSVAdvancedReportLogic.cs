/*
 * Narrows the shared therapy data to the BiPAP autoSV Advanced sources and builds the
 * AutosvadvancedSummarystats group. Initialize runs the base setup first. It then keeps the mode
 * spans from the four matching sources and records each matching session that has detail data,
 * along with its detail days. When StatisticGroups lacks the group, it fills the group with
 * day-level averages weighted by connect time. The clear-airway, obstructive and hypopnea indexes
 * are each computed once and then combined in different ways for the AHI entries. ModeSpans and
 * ActiveStatisticGroup hand the filtered spans and the group key to the base logic.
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
    /// The BiPAP autoSV Advanced (SV3) part of the therapy data: its mode spans, the sessions to detail and the
    /// summary statistics of the autoSV Advanced report.
    /// </summary>
    class BiPapAutoSVAdvancedReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Key of this logic's entries in StatisticGroups, also returned by ActiveStatisticGroup.
        /// </summary>
        private const StatisticGroup activeStatisticGroup = StatisticGroup.AutosvadvancedSummarystats;
        private bool disposed;
        /// <summary>
        /// Mode spans of the matching sources, keyed by StartDate; null until Initialize has run
        /// and again after Dispose.
        /// </summary>
        private SortedList<DateTime, DataModeSourceSpan> modeSpans;
        /// <summary>
        /// Filled by Initialize in the order in which GetSessionInfoByDate yields its values.
        /// </summary>
        private List<SessionInfo> detailedSessions = new List<SessionInfo>();

        public BiPapAutoSVAdvancedReportLogic(TherapyDataReportLogic logic) : base(logic)
        {
        }

        /// <summary>
        /// Returns only the spans filtered in Initialize in place of the base list.
        /// </summary>
        public override SortedList<DateTime, DataModeSourceSpan> ModeSpans
        {
            get { return modeSpans; }
        }

        /// <summary>
        /// Gets the autoSV Advanced sessions that have detail data, oldest first.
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
        /// The data sources of the BiPAP autoSV Advanced, as TherapyDataReportLogic.HasBiPapAutoSVAdvancedData counts them.
        /// </summary>
        private static bool IsAutoSVAdvancedSource(DeviceDataSource source)
        {
            // UnidentifiedDevice and DirectV_S count here as well, so their spans and sessions
            // land in this logic alongside the two named autoSV Advanced sources.
            return source == DeviceDataSource.BiPAPAutoSVAdvanced || source == DeviceDataSource.BiPAPAutoSVAdvancedSRC
                || source == DeviceDataSource.UnidentifiedDevice || source == DeviceDataSource.DirectV_S;
        }

        protected override void Initialize()
        {
            base.Initialize();

            modeSpans = new SortedList<DateTime, DataModeSourceSpan>();
            // The cast to DataModeSourceSpanV5 throws InvalidCastException for a span of another
            // type, and SortedList.Add throws ArgumentException when two matching spans share a
            // StartDate.
            foreach (var mode in base.ModeSpans.Values.Where(m => IsAutoSVAdvancedSource(((DataModeSourceSpanV5)m).DeviceDataSource)))
            {
                modeSpans.Add(mode.StartDate, mode);
            }

            // Without data, no session is detailed and the statistic group is not created.
            if (HasData)
            {
                // The source test and the detail-data test sit in one filter. No separate session
                // list is kept, because none of the statistics below reads a session.
                foreach (SessionInfoV6 session in RDL.Session.GetSessionInfoByDate().Values
                    .Where(s => IsAutoSVAdvancedSource(((SessionInfoV6)s).DataSource) && ((SessionInfoV6)s).HasDetailData))
                {
                    detailedSessions.Add(session);
                    AddDetailDaysForSession(session.StartTime, session.EndTime);
                }

                // Built once: an existing group under this key is left untouched and nothing below
                // is recomputed.
                if (!StatisticGroups.ContainsKey(activeStatisticGroup))
                {
                    var statistics = new Dictionary<StatisticType, ISummaryStatistic>();
                    // Registered while still empty; the Adds below fill the same dictionary
                    // instance.
                    StatisticGroups.Add(activeStatisticGroup, statistics);
                    var connectTime = RDL.Day.GetConnectTimeDuration();

                    statistics.Add(StatisticType.AvgEpapPressure, new SummaryStatistic<float>(StatisticType.AvgEpapPressure,
                        GetTimeWeightedAverage(RDL.Day.GetAvgEpapPressure(), connectTime)));
                    statistics.Add(StatisticType.AvgPctNightSpentCSR, new SummaryStatistic<float>(StatisticType.AvgPctNightSpentCSR,
                        GetTimeWeightedAverage(RDL.Day.GetPctNightCSR(), connectTime)));
                    statistics.Add(StatisticType.AvgTimeInLargeLeak, new SummaryStatistic<TimeSpan>(StatisticType.AvgTimeInLargeLeak,
                        GetAverageDurationPerDay(RDL.Day.GetTimeInLargeLeak(), connectTime)));
                    // Breath rate uses the average that skips zero values; the other series here
                    // use the plain time-weighted average.
                    statistics.Add(StatisticType.AvgBreathRate, new SummaryStatistic<float>(StatisticType.AvgBreathRate,
                        GetTimeWeightedAverageExcludingZeros(RDL.Day.GetBreathRate(), connectTime)));
                    statistics.Add(StatisticType.AvgMinuteVent, new SummaryStatistic<float>(StatisticType.AvgMinuteVent,
                        GetTimeWeightedAverage(RDL.Day.GetAvgMinuteVent(), connectTime)));

                    // Each index is computed once and then reused by the AHI entries and the trend
                    // entries, so they all rest on the same three values. These pass true as the
                    // third argument, unlike the other series.
                    float hypopneaIndex = GetTimeWeightedAverage(RDL.Day.GetHypopneaIndex(), connectTime, true);
                    float obstructedIndex = GetTimeWeightedAverage(RDL.Day.GetObstructedAirwayApneaIndex(), connectTime, true);
                    float clearAirwayIndex = GetTimeWeightedAverage(RDL.Day.GetClearAirwayApneaIndex(), connectTime, true);
                    // AvgAHI_OA_H passes -1f for the clear-airway slot and for the last slot, so
                    // only the obstructive and hypopnea indexes are supplied. AverageAHI, next,
                    // supplies the clear-airway index as well.
                    statistics.Add(StatisticType.AvgAHI_OA_H, new SummaryStatistic<float>(StatisticType.AvgAHI_OA_H,
                        ComputeAverageAHI(-1f, obstructedIndex, hypopneaIndex, -1f)));
                    statistics.Add(StatisticType.AverageAHI, new SummaryStatistic<float>(StatisticType.AverageAHI,
                        ComputeAverageAHI(clearAirwayIndex, obstructedIndex, hypopneaIndex, -1f)));
                    statistics.Add(StatisticType.Average90PercentLeak, new SummaryStatistic<float>(StatisticType.Average90PercentLeak,
                        GetTimeWeightedAverage(RDL.Day.Get90percentLeak(), connectTime)));
                    statistics.Add(StatisticType.AvgTimeinApneaPerDay, new SummaryStatistic<TimeSpan>(StatisticType.AvgTimeinApneaPerDay,
                        GetAverageDurationPerDay(RDL.Day.GetTimeInApnea(), connectTime)));

                    // the averages the trend sections of the autoSV Advanced report read, each over the series they chart
                    var trends = new Dictionary<StatisticType, float>
                    {
                        { StatisticType.ObstructiveApneaIndex, obstructedIndex },
                        { StatisticType.CentralApneaIndex, clearAirwayIndex },
                        { StatisticType.HypopneaIndex, hypopneaIndex },
                        { StatisticType.ApneaHypopneaIndex, ComputeAverageAHI(clearAirwayIndex, obstructedIndex, hypopneaIndex, -1f) },
                        { StatisticType.FlowLimitationIndex, GetTimeWeightedAverage(RDL.Day.GetFlowLimitationIndex(), connectTime) },
                        { StatisticType.VibratorySnoreIndex, GetTimeWeightedAverage(RDL.Day.GetVibratorySnoreIndex(), connectTime) },
                        { StatisticType.BreathRate, GetTimeWeightedAverageExcludingZeros(RDL.Day.GetBreathRate(), connectTime) },
                        { StatisticType.PctPatientTriggeredBreaths, GetTimeWeightedAverage(RDL.Day.GetPctPatientTriggeredBreaths(), connectTime) },
                        { StatisticType.PctNightInCSRAvg, GetTimeWeightedAverage(RDL.Day.GetPctNightCSR(), connectTime) },
                        { StatisticType.AvgPressureSupport, GetTimeWeightedAverage(RDL.Day.GetAvgPressureSupport(), connectTime) },
                        { StatisticType.AverageMinuteVent, GetTimeWeightedAverage(RDL.Day.GetAvgMinuteVent(), connectTime) }
                    };
                    // Copied one entry at a time; Dictionary.Add throws ArgumentException for a
                    // type already present, so each key may appear once. CentralApneaIndex holds
                    // the clear-airway index, and ApneaHypopneaIndex repeats the AverageAHI
                    // calculation.
                    foreach (var trend in trends)
                    {
                        statistics.Add(trend.Key, new SummaryStatistic<float>(trend.Key, trend.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Repeated calls do nothing once disposed is set. The span list is cleared only when
        /// disposing is true, and base.Dispose runs in the finally block whether or not clearing
        /// succeeds.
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

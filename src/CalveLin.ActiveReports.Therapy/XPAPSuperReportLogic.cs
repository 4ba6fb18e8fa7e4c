namespace CalveLin.ActiveReports.Therapy
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CalveLin.ActiveReports.DataContainers;
    using CalveLin.TherapyDataContainers;
    using CalveLin.TherapyDataContainers.Base;
    using CalveLin.TherapyDataContainers.PSTD;
    using CalveLin.TherapyDataContainers.PSTD.V5;
    using CalveLin.TherapyDataContainers.PSTD.V6;

    /// <summary>
    /// This class parses the intermediate data into the format required to generate the XPAP Super Report.
    /// </summary>
    internal class XPAPSuperReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Defines the StatisticGroup to use for the XPAP Super Report.
        /// </summary>
        private const StatisticGroup activeStatisticGroup = StatisticGroup.AllData;

        /// <summary>
        /// Defines the AutoCPAP detailed days for the XPAPSuperReportPage.
        /// Auto is the modefilter that is active for this report.
        /// </summary>
        private IDictionary<DateTime, DateTime> autoCPAPDetailedDays;

        /// <summary>
        /// Defines the AutoBilevel detailed days for the XPAPSuperReportPage.
        /// Auto is the modefilter that is active for this report.
        /// </summary>
        private IDictionary<DateTime, DateTime> autoBiLevelDetailedDays;

        /// <summary>
        /// Boolean flag used to detect whether the insatnce of this class is disposed.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Defines the mode spans for the XPAPSuperReportPage.
        /// Auto is the modefilter that is active for this report.
        /// </summary>
        private SortedList<DateTime, DataModeSourceSpan> modeSpans = null;

        /// <summary>
        /// Defines the detailed sessions for the XPAPSuperReportPage.
        /// </summary>
        private List<SessionInfo> detailedSessions = new List<SessionInfo>();

        /// <summary>
        /// Initializes a new instance of the <see cref="XPAPSuperReportLogic" /> class.
        /// </summary>
        /// <param name="logic"><see cref="TherapyDataReportLogic"/> used to create the base class</param>
        public XPAPSuperReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }

        /// <inheritdoc />
        public override SortedList<DateTime, DataModeSourceSpan> ModeSpans
        {
            // This is null until Initialize runs, and null again after Dispose. Once set, it holds
            // only the filtered spans, not the base class's full set.
            get
            {
                return this.modeSpans;
            }
        }

        /// <summary>
        /// Gets the sessions matching the Mode Filter applied to this page
        /// </summary>
        public List<SessionInfo> DetailedSession
        {
            get
            {
                if (this.detailedSessions == null)
                {
                    this.detailedSessions = new List<SessionInfo>();
                }

                return this.detailedSessions;
            }
        }

        /// <summary>
        /// Gets sessions that represent single main sessions.
        /// </summary>
        public IDictionary<DateTime, DateTime> AutoCPAPDetailedDays
        {
            get
            {
                if (this.autoCPAPDetailedDays == null)
                {
                    this.autoCPAPDetailedDays = new Dictionary<DateTime, DateTime>();
                }

                return this.autoCPAPDetailedDays;
            }
        }

        /// <summary>
        /// Gets sessions that represent single main sessions.
        /// </summary>
        public IDictionary<DateTime, DateTime> AutoBiLevelDetailedDays
        {
            get
            {
                if (this.autoBiLevelDetailedDays == null)
                {
                    this.autoBiLevelDetailedDays = new Dictionary<DateTime, DateTime>();
                }

                return this.autoBiLevelDetailedDays;
            }
        }

        /// <summary>
        /// Gets Currently active statistics group for the AutoCPAPSuperReportPage generation.
        /// </summary>
        protected override StatisticGroup ActiveStatisticGroup
        {
            get
            {
                return XPAPSuperReportLogic.activeStatisticGroup;
            }
        }
        /// <summary>
        /// Overrides base class member to keep only the matching mode spans and to
        /// calculate the statistics for this report.
        /// </summary>
        protected override void Initialize()
        {
            // The base must initialize first, because base.ModeSpans, HasData and StatisticGroups
            // used below are populated there.
            base.Initialize();
            this.modeSpans = new SortedList<DateTime, DataModeSourceSpan>();

            // Each span is cast to DataModeSourceSpanV5, so a span of another type throws
            // InvalidCastException.
            foreach (DataModeSourceSpanV5 dataModeSourceSpan in base.ModeSpans.Values)
            {
                // This filter must stay identical to the one in CreateDetailedSessionList, or
                // spans and detailed sessions would cover different devices.
                if (dataModeSourceSpan.SourceCategory == SourceCategories.RealResponseOximetry
                    && dataModeSourceSpan.DeviceDataSource != DeviceDataSource.MrVitalAutoCPAP
                    && dataModeSourceSpan.DeviceDataSource != DeviceDataSource.ProSense
                    && dataModeSourceSpan.DeviceDataSource != DeviceDataSource.MerlinVIETAuto)
                {
                    // SortedList.Add throws ArgumentException if two kept spans share a StartDate.
                    this.modeSpans.Add(dataModeSourceSpan.StartDate, dataModeSourceSpan);
                }
            }

            if (this.HasData)
            {
                // The active group is the constant AllData, so these statistics are computed on
                // the first Initialize only. A later call reuses them.
                if (!this.StatisticGroups.ContainsKey(this.ActiveStatisticGroup))
                {
                    var statistics = new Dictionary<StatisticType, ISummaryStatistic>();
                    this.StatisticGroups.Add(this.ActiveStatisticGroup, statistics);

                    // Leak Statistics
                    float timeWeightedAverage = this.GetTimeWeightedAverage(this.RDL.Day.GetMaxLeak(), this.RDL.Day.GetConnectTimeDuration());
                    ISummaryStatistic sumStatistic = new SummaryStatistic<float>(StatisticType.LeakMax, timeWeightedAverage);
                    statistics.Add(sumStatistic.StatisticType, sumStatistic);

                    timeWeightedAverage = this.GetTimeWeightedAverage(this.RDL.Day.Get90percentLeak(), this.RDL.Day.GetConnectTimeDuration());
                    sumStatistic = new SummaryStatistic<float>(StatisticType.Leak95Percentile, timeWeightedAverage);
                    statistics.Add(sumStatistic.StatisticType, sumStatistic);

                    timeWeightedAverage = this.GetTimeWeightedAverage(this.RDL.Day.GetAverageLeak(), this.RDL.Day.GetConnectTimeDuration());
                    sumStatistic = new SummaryStatistic<float>(StatisticType.LeakAvg, timeWeightedAverage);
                    statistics.Add(sumStatistic.StatisticType, sumStatistic);

                    TimeSpan leakDuration = this.GetAverageDurationPerDay(this.RDL.Day.GetTimeInLargeLeak(), this.RDL.Day.GetConnectTimeDuration());
                    sumStatistic = new SummaryStatistic<TimeSpan>(StatisticType.LargeLeak, leakDuration);
                    statistics.Add(sumStatistic.StatisticType, sumStatistic);

                    TimeSpan apneaDuration = this.GetAverageDurationPerDay(this.RDL.Day.GetTimeInApnea(), this.RDL.Day.GetConnectTimeDuration());
                    sumStatistic = new SummaryStatistic<TimeSpan>(StatisticType.Apnea, apneaDuration);
                    statistics.Add(sumStatistic.StatisticType, sumStatistic);

                    // AHI Statistics
                    float actualAI = this.GetTimeWeightedAverage(this.RDL.Day.GetApneaIndex(), this.RDL.Day.GetConnectTimeDuration(), true);
                    sumStatistic = new SummaryStatistic<float>(StatisticType.ApneaIndex, actualAI);
                    statistics.Add(sumStatistic.StatisticType, sumStatistic);

                    float actualHI = this.GetTimeWeightedAverage(this.RDL.Day.GetHypopneaIndex(), this.RDL.Day.GetConnectTimeDuration(), true);
                    sumStatistic = new SummaryStatistic<float>(StatisticType.HypopneaIndex, actualHI);
                    statistics.Add(sumStatistic.StatisticType, sumStatistic);

                    // AI and HI must be computed before this call because the AHI is derived from
                    // them.
                    float actualAHI = this.ComputeAverageAHI(-1f, -1f, actualHI, actualAI);
                    sumStatistic = new SummaryStatistic<float>(StatisticType.ApneaHypopneaIndex, actualAHI);
                    statistics.Add(sumStatistic.StatisticType, sumStatistic);

                    float actualFLI = this.GetTimeWeightedAverage(this.RDL.Day.GetFlowLimitationIndex(), this.RDL.Day.GetConnectTimeDuration());
                    sumStatistic = new SummaryStatistic<float>(StatisticType.FlowLimitationIndex, actualFLI);
                    statistics.Add(sumStatistic.StatisticType, sumStatistic);

                    float nraHI = this.GetTimeWeightedAverage(this.RDL.Day.GetNRAHIndex(), this.RDL.Day.GetConnectTimeDuration());
                    sumStatistic = new SummaryStatistic<float>(StatisticType.NRAHI, nraHI);
                    statistics.Add(sumStatistic.StatisticType, sumStatistic);

                    float snoreIndex = this.GetTimeWeightedAverage(this.RDL.Day.GetVibratorySnoreIndex(), this.RDL.Day.GetConnectTimeDuration());
                    sumStatistic = new SummaryStatistic<float>(StatisticType.VibratorySnoreIndex, snoreIndex);
                    statistics.Add(sumStatistic.StatisticType, sumStatistic);
                }

                // This runs only when there is data. Otherwise the detailed session list and day
                // maps keep whatever they held before.
                this.CreateDetailedSessionList();
            }
        }

        /// <summary>
        /// Creates a list of main sessions that we can detail on, it only add a session, if all
        /// the necessary data is present (Start and End Time). The End time must be in future
        /// compared to the start time, and with enough durations.
        /// If the MaxDisplayDays was set in the subreport, it will also trim the sessions and the days
        /// to maximum requested.
        /// </summary>
        private void CreateDetailedSessionList()
        {
            var allSessions = this.RDL.Session.GetSessionInfoByDate();
            // The two day maps and the session list are rebuilt on each call. DetailDays belongs
            // to the base and is not cleared here, so days already in it count toward
            // MaxDisplayDays.
            this.autoCPAPDetailedDays = new Dictionary<DateTime, DateTime>();
            this.autoBiLevelDetailedDays = new Dictionary<DateTime, DateTime>();

            this.detailedSessions = new List<SessionInfo>();
            var sessionList = new List<SessionInfo>(allSessions.Values);

            // start with the last and work backwards to allow removing the first day
            // as was being done before.
            for (int index = sessionList.Count - 1; index >= 0; index--)
            {
                // Walking backwards visits the newest sessions first when the values are in
                // ascending date order. That way the day cap keeps the most recent days.
                DateTime day = ((SessionInfoV6)sessionList[index]).StartTime.Date;

                SourceCategories sourceCategory = DeviceDataFormatType.SourceCategoryType(((SessionInfoV6)sessionList[index]).DataSource);

                if (sourceCategory == SourceCategories.RealResponseOximetry
                    && ((SessionInfoV6)sessionList[index]).DataSource != DeviceDataSource.MrVitalAutoCPAP
                    && ((SessionInfoV6)sessionList[index]).DataSource != DeviceDataSource.ProSense
                    && ((SessionInfoV6)sessionList[index]).DataSource != DeviceDataSource.MerlinVIETAuto)
                {
                    TherapyModes mode = ((SessionInfoV6)sessionList[index]).TherapyMode;

                    // A MaxDisplayDays of 0 details nothing. Sessions without detail data, or
                    // lasting 5 minutes or less, are skipped without ending the loop.
                    if (this.MaxDisplayDays != 0 && ((SessionInfoV6)sessionList[index]).HasDetailData && ((SessionInfoV6)sessionList[index]).Duration.TotalMinutes > 5.00f)
                    {
                        // A day already counted is always accepted, so several sessions on one day
                        // use a single slot. For example, with a cap of 3 and days 10, 9 and 8
                        // held, a second session on day 9 is still added.
                        if (this.DetailDays.Count < this.MaxDisplayDays || this.DetailDays.Contains(day))
                        {
                            if (((SessionInfoV6)sessionList[index]).HasDetailData)
                            {
                                if (((SessionInfoV6)sessionList[index]).Duration.TotalMinutes > 5.00f)
                                {
                                    this.detailedSessions.Add(sessionList[index]);

                                    // Only the three CPAP modes go into autoCPAPDetailedDays and
                                    // only the two auto bi-level modes into
                                    // autoBiLevelDetailedDays. Any other mode appears only in
                                    // detailedSessions.
                                    switch (mode)
                                    {
                                        case TherapyModes.APAP:
                                        case TherapyModes.AutoAdjustCPAP:
                                        case TherapyModes.ComplianceCPAP:
                                            {
                                                // Dictionary.Add throws ArgumentException if two
                                                // detailed sessions share a StartTime. The same
                                                // applies to the bi-level map.
                                                this.autoCPAPDetailedDays.Add(((SessionInfoV6)sessionList[index]).StartTime, ((SessionInfoV6)sessionList[index]).EndTime);
                                                break;
                                            }

                                        default:
                                            {
                                                if ((mode == TherapyModes.BiPAPAutoBiLevel) || (mode == TherapyModes.BiPAPAutoBiLevelHybrid))
                                                {
                                                    this.autoBiLevelDetailedDays.Add(((SessionInfoV6)sessionList[index]).StartTime, ((SessionInfoV6)sessionList[index]).EndTime);
                                                }

                                                break;
                                            }
                                    }

                                    if (!this.DetailDays.Contains(day))
                                    {
                                        this.DetailDays.Add(day);
                                    }

                                    // An accepted session skips the eviction step below.
                                    continue;
                                }
                            }
                        }

                        // we are over the maximum days. And we need to remove the first day sessions to make the newer ones fit.
                        if (this.DetailDays.Count == this.MaxDisplayDays && day > this.DetailDays.Min())
                        {
                            // Reached when the cap is full and this session's day is later than
                            // the oldest kept day. Count equals a non-zero MaxDisplayDays here, so
                            // DetailDays is not empty and Min() does not throw.
                            DateTime minDate = this.DetailDays.Min();

                            // Every detailed session of the evicted day is dropped, not just one,
                            // so the freed slot covers the whole day.
                            this.detailedSessions.RemoveAll(P => ((SessionInfoV6)P).StartTime.Date == minDate);

                            this.DetailDays.Remove(minDate);

                            switch (mode)
                            {
                                case TherapyModes.APAP:
                                case TherapyModes.AutoAdjustCPAP:
                                case TherapyModes.ComplianceCPAP:
                                    {
                                        RemoveSessionsOfDay(this.autoCPAPDetailedDays, minDate);
                                        this.autoCPAPDetailedDays.Add(((SessionInfoV6)sessionList[index]).StartTime, ((SessionInfoV6)sessionList[index]).EndTime);
                                        break;
                                    }

                                default:
                                    {
                                        if ((mode == TherapyModes.BiPAPAutoBiLevelHybrid) || (mode == TherapyModes.BiPAPAutoBiLevel))
                                        {
                                            RemoveSessionsOfDay(this.autoBiLevelDetailedDays, minDate);
                                            this.autoBiLevelDetailedDays.Add(((SessionInfoV6)sessionList[index]).StartTime, ((SessionInfoV6)sessionList[index]).EndTime);
                                        }

                                        break;
                                    }
                            }

                            // The new session and its day replace the evicted day, keeping
                            // DetailDays.Count at MaxDisplayDays.
                            this.detailedSessions.Add(sessionList[index]);
                            this.DetailDays.Add(day);
                        }
                        else
                        {
                            // This ends the whole scan, not just this session. No older session is
                            // examined once a new day no longer fits.
                            break;
                        }
                    }
                }
            }

            // Sessions were collected newest first. Reversing restores the input's ascending
            // order.
            this.detailedSessions.Reverse();
        }

        /// <summary>
        /// Removes all entries whose start time falls on the given day.
        /// </summary>
        /// <param name="detailedDays">Map of session start times to end times.</param>
        /// <param name="date">The day to remove.</param>
        private static void RemoveSessionsOfDay(IDictionary<DateTime, DateTime> detailedDays, DateTime date)
        {
            // ToList takes a snapshot, because removing keys while enumerating Keys would
            // invalidate the enumerator. Only keys whose Date equals date are removed, so date
            // must be a midnight value such as minDate.
            foreach (DateTime start in detailedDays.Keys.Where(k => k.Date == date).ToList())
            {
                detailedDays.Remove(start);
            }
        }

        /// <summary>
        /// Dispose of the object instance, release any internal objects in use. 
        /// </summary>
        /// <param name="disposing">Indicator for whether to remove the managed resources as well.</param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls no-ops. The finally block ensures base.Dispose
            // runs and the flag is set even if clearing the spans throws.
            if (!this.disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (this.modeSpans != null)
                        {
                            this.modeSpans.Clear();
                            this.modeSpans = null;
                        }
                    }
                }
                finally
                {
                    this.disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
    }
}

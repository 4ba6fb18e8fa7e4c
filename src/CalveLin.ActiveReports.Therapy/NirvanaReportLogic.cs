/*
 * Builds the summary statistics and the day-by-day session groupings for a therapy report, limited
 * to seven device data sources. Initialize runs the base initialization, then copies only the mode
 * spans from those sources into its own sorted list, raising flags for which sources it saw. When
 * the base reports data, it fills one statistic group from the per-day values in RDL.Day. It then
 * picks sessions from the same sources, splits each one across the calendar days it touches, and
 * files each day into date-keyed dictionaries by therapy mode. The dictionary properties create
 * empty dictionaries on first read, and CreateNirvanaSessionDetails replaces all ten of them.
 */
using System;
using System.Collections.Generic;

using CalveLin.ActiveReports.DataContainers;
using CalveLin.TherapyDataContainers.DataParsing.Common;
using Encore.Utilities;
using PSTD = CalveLin.TherapyDataContainers.PSTD;

namespace CalveLin.ActiveReports.Therapy
{
    /// <summary>
    /// Report logic that wraps an existing TherapyDataReportLogic and narrows its mode spans,
    /// statistics and sessions to the seven sources listed in Initialize.
    /// </summary>
    internal class NirvanaReportLogic : TherapyDataReportLogic
    {
        #region Fields
        /// <summary>
        /// Returned by ActiveStatisticGroup. It is the same value Initialize uses as the key when
        /// it adds the statistic group.
        /// </summary>
        private const StatisticGroup activeStatisticGroup = StatisticGroup.Nirvana;

        /// <summary>
        /// Each dictionary maps a calendar day at midnight to the session-day entries filed for it.
        /// Each stays null until its property is read or CreateNirvanaSessionDetails runs.
        /// </summary>
        private IDictionary<DateTime, IList<GroupSessionInfo>> autoBiLevelSessions;
        private IDictionary<DateTime, IList<GroupSessionInfo>> autoCPAPSessions;
        private IDictionary<DateTime, IList<GroupSessionInfo>> nirvanaSessions;
        private IDictionary<DateTime, IList<GroupSessionInfo>> nirvanaDetails;
        private IDictionary<DateTime, IList<GroupSessionInfo>> nirvanaCPAPDetails;
        private IDictionary<DateTime, IList<GroupSessionInfo>> nirvanaAutoCPAPDetails;
        private IDictionary<DateTime, IList<GroupSessionInfo>> nirvanaBiLevelDetails;
        private IDictionary<DateTime, IList<GroupSessionInfo>> nirvanaAutoBiLevelDetails;
        private IDictionary<DateTime, IList<GroupSessionInfo>> nirvanaCPAPCheckDetails;
        private IDictionary<DateTime, IList<GroupSessionInfo>> nirvanaAutoTrialDetails;
        /// <summary>
        /// Backing fields for the connect time properties. This class only reads and writes them
        /// through those properties and never computes them.
        /// </summary>
        private TimeSpan accumulatedCPAPConnectTime;
        private TimeSpan accumulatedIPAPEPAPConnectTime;
        /// <summary>
        /// Filtered copy of the base mode spans, keyed by span start date. Initialize builds it,
        /// ModeSpans exposes it, and Dispose clears it.
        /// </summary>
        private SortedList<DateTime, PSTD.DataModeSourceSpan> modeSpans;
        #endregion

        #region Constructor
        /// <summary>
        /// Does no work of its own. The spans, statistics and session dictionaries are filled when
        /// Initialize runs.
        /// </summary>
        public NirvanaReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Set only by callers. Initialize stores its 90th-percentile pressures in the statistic
        /// group instead of in these properties.
        /// </summary>
        public float NinetyPctCPAP { get; set; }

        public float NinetyPctIPAP { get; set; }

        public float NinetyPctEPAP { get; set; }

        public TimeSpan AccumulatedCPAPConnectTime
        {
            get { return accumulatedCPAPConnectTime; }
            set { accumulatedCPAPConnectTime = value; }
        }

        public TimeSpan AccumulatedIPAPEPAPConnectTime
        {
            get { return accumulatedIPAPEPAPConnectTime; }
            set { accumulatedIPAPEPAPConnectTime = value; }
        }

        /// <summary>
        /// Initialize sets this to true for any span whose source is not one of the five QXD or
        /// GRAVITY values. That includes spans it leaves out of modeSpans.
        /// </summary>
        public bool HasNirvanaData { get; set; }

        /// <summary>
        /// Set to true in Initialize when any span comes from a QXD or GRAVITY source, and never
        /// set back to false.
        /// </summary>
        public bool HasQData { get; private set; }

        /// <summary>
        /// Reads through the lazy NirvanaDetails getter, so it returns false instead of failing
        /// before the details are built.
        /// </summary>
        public bool HasNirvanaDetails
        {
            get { return NirvanaDetails != null && NirvanaDetails.Count > 0; }
        }

        /// <summary>
        /// True only when a span from one of the two 2011b QXD sources was seen.
        /// </summary>
        public bool HasQ2011bData { get; private set; }

        /// <summary>
        /// Hides the base spans behind the filtered list and is null until Initialize runs.
        /// Initialize reads base.ModeSpans explicitly to get the unfiltered set.
        /// </summary>
        public override SortedList<DateTime, PSTD.DataModeSourceSpan> ModeSpans
        {
            get { return modeSpans; }
        }

        /// <summary>
        /// Each of these getters creates an empty dictionary on first access, so callers never get
        /// null. This one collects both auto CPAP and auto trial session-days.
        /// </summary>
        public IDictionary<DateTime, IList<GroupSessionInfo>> AutoCPAPSessions
        {
            get
            {
                if (autoCPAPSessions == null)
                {
                    autoCPAPSessions = new Dictionary<DateTime, IList<GroupSessionInfo>>();
                }
                return autoCPAPSessions;
            }
        }

        /// <summary>
        /// Holds the same session-days as NirvanaAutoBiLevelDetails, because both are filled
        /// together.
        /// </summary>
        public IDictionary<DateTime, IList<GroupSessionInfo>> AutoBiLevelSessions
        {
            get
            {
                if (autoBiLevelSessions == null)
                {
                    autoBiLevelSessions = new Dictionary<DateTime, IList<GroupSessionInfo>>();
                }
                return autoBiLevelSessions;
            }
        }

        /// <summary>
        /// Gets every session-day from the filtered sessions, whether or not the session passes the
        /// detail-data test.
        /// </summary>
        public IDictionary<DateTime, IList<GroupSessionInfo>> NirvanaSessions
        {
            get
            {
                if (nirvanaSessions == null)
                {
                    nirvanaSessions = new Dictionary<DateTime, IList<GroupSessionInfo>>();
                }
                return nirvanaSessions;
            }
        }

        /// <summary>
        /// Gets only the session-days that pass the detail-data or oximetry test, whatever the
        /// therapy mode.
        /// </summary>
        public IDictionary<DateTime, IList<GroupSessionInfo>> NirvanaDetails
        {
            get
            {
                if (nirvanaDetails == null)
                {
                    nirvanaDetails = new Dictionary<DateTime, IList<GroupSessionInfo>>();
                }
                return nirvanaDetails;
            }
        }

        public IDictionary<DateTime, IList<GroupSessionInfo>> NirvanaCPAPDetails
        {
            get
            {
                if (nirvanaCPAPDetails == null)
                {
                    nirvanaCPAPDetails = new Dictionary<DateTime, IList<GroupSessionInfo>>();
                }
                return nirvanaCPAPDetails;
            }
        }

        public IDictionary<DateTime, IList<GroupSessionInfo>> NirvanaAutoCPAPDetails
        {
            get
            {
                if (nirvanaAutoCPAPDetails == null)
                {
                    nirvanaAutoCPAPDetails = new Dictionary<DateTime, IList<GroupSessionInfo>>();
                }
                return nirvanaAutoCPAPDetails;
            }
        }

        public IDictionary<DateTime, IList<GroupSessionInfo>> NirvanaBiLevelDetails
        {
            get
            {
                if (nirvanaBiLevelDetails == null)
                {
                    nirvanaBiLevelDetails = new Dictionary<DateTime, IList<GroupSessionInfo>>();
                }
                return nirvanaBiLevelDetails;
            }
        }

        public IDictionary<DateTime, IList<GroupSessionInfo>> NirvanaAutoBiLevelDetails
        {
            get
            {
                if (nirvanaAutoBiLevelDetails == null)
                {
                    nirvanaAutoBiLevelDetails = new Dictionary<DateTime, IList<GroupSessionInfo>>();
                }
                return nirvanaAutoBiLevelDetails;
            }
        }

        public IDictionary<DateTime, IList<GroupSessionInfo>> NirvanaCPAPCheckDetails
        {
            get
            {
                if (nirvanaCPAPCheckDetails == null)
                {
                    nirvanaCPAPCheckDetails = new Dictionary<DateTime, IList<GroupSessionInfo>>();
                }
                return nirvanaCPAPCheckDetails;
            }
        }

        public IDictionary<DateTime, IList<GroupSessionInfo>> NirvanaAutoTrialDetails
        {
            get
            {
                if (nirvanaAutoTrialDetails == null)
                {
                    nirvanaAutoTrialDetails = new Dictionary<DateTime, IList<GroupSessionInfo>>();
                }
                return nirvanaAutoTrialDetails;
            }
        }

        /// <summary>
        /// Lets the base class know which statistic group this logic owns.
        /// </summary>
        protected override StatisticGroup ActiveStatisticGroup
        {
            get { return activeStatisticGroup; }
        }
        #endregion

        #region Initialize

        /// <summary>
        /// Initializes the logic object
        /// </summary>
        protected override void Initialize()
        {
            // The base initialization runs before the filtering below, which reads base.ModeSpans,
            // HasData and StatisticGroups.
            base.Initialize();

            // A new list on each call, so running Initialize again does not pile up spans from an
            // earlier run.
            modeSpans = new SortedList<DateTime, PSTD.DataModeSourceSpan>();

            foreach (PSTD.DataModeSourceSpan mode in base.ModeSpans.Values)
            {
                // Each span must be a DataModeSourceSpanV5, or the cast throws
                // InvalidCastException.
                if (((PSTD.V5.DataModeSourceSpanV5)mode).DeviceDataSource == TherapyDataContainers.Base.DeviceDataSource.NIRVANA ||
                    ((PSTD.V5.DataModeSourceSpanV5)mode).DeviceDataSource == TherapyDataContainers.Base.DeviceDataSource.NIRVANA_V2 ||
                    ((PSTD.V5.DataModeSourceSpanV5)mode).DeviceDataSource == TherapyDataContainers.Base.DeviceDataSource.QXD_REAL_TIME_2009 ||
                    ((PSTD.V5.DataModeSourceSpanV5)mode).DeviceDataSource == TherapyDataContainers.Base.DeviceDataSource.QXD_SUMMARIZED_2009 ||
                    ((PSTD.V5.DataModeSourceSpanV5)mode).DeviceDataSource == TherapyDataContainers.Base.DeviceDataSource.QXD_REAL_TIME_2011b ||
                    ((PSTD.V5.DataModeSourceSpanV5)mode).DeviceDataSource == TherapyDataContainers.Base.DeviceDataSource.QXD_SUMMARIZED_2011b ||
                    ((PSTD.V5.DataModeSourceSpanV5)mode).DeviceDataSource == TherapyDataContainers.Base.DeviceDataSource.GRAVITY)
                {
                    // Kept spans must have distinct start dates, because SortedList.Add throws
                    // ArgumentException on a duplicate key.
                    modeSpans.Add(((PSTD.V5.DataModeSourceSpanV5)mode).StartDate, mode);
                }

                // These flags are only ever set to true, so once a source has been seen, a later
                // span cannot clear its flag.
                if (((PSTD.V5.DataModeSourceSpanV5)mode).DeviceDataSource == TherapyDataContainers.Base.DeviceDataSource.QXD_REAL_TIME_2011b ||
                    ((PSTD.V5.DataModeSourceSpanV5)mode).DeviceDataSource == TherapyDataContainers.Base.DeviceDataSource.QXD_SUMMARIZED_2011b)
                {
                    HasQ2011bData = true;
                }
                if (((PSTD.V5.DataModeSourceSpanV5)mode).DeviceDataSource == TherapyDataContainers.Base.DeviceDataSource.QXD_REAL_TIME_2009 ||
                    ((PSTD.V5.DataModeSourceSpanV5)mode).DeviceDataSource == TherapyDataContainers.Base.DeviceDataSource.QXD_SUMMARIZED_2009 ||
                    ((PSTD.V5.DataModeSourceSpanV5)mode).DeviceDataSource == TherapyDataContainers.Base.DeviceDataSource.QXD_REAL_TIME_2011b ||
                    ((PSTD.V5.DataModeSourceSpanV5)mode).DeviceDataSource == TherapyDataContainers.Base.DeviceDataSource.QXD_SUMMARIZED_2011b ||
                    ((PSTD.V5.DataModeSourceSpanV5)mode).DeviceDataSource == TherapyDataContainers.Base.DeviceDataSource.GRAVITY)
                {
                    HasQData = true;
                }
                else
                {
                    HasNirvanaData = true;
                }
            }
            // Without base data, no statistics are computed and no session dictionaries are built.
            // The lazy getters then return empty dictionaries.
            if (HasData)
            {
                // The group is built only once. If it already exists from an earlier call or from
                // the wrapped logic, its values are not recomputed, but the session dictionaries
                // below are still rebuilt.
                if (!StatisticGroups.ContainsKey(StatisticGroup.Nirvana))
                {
                    IDictionary<StatisticType, ISummaryStatistic> stats = new Dictionary<StatisticType, ISummaryStatistic>();
                    StatisticGroups.Add(StatisticGroup.Nirvana, stats);

                    // Every average below passes a per-day series from RDL.Day to the base helper
                    // GetTimeWeightedAverage, with the per-day connect time durations as its
                    // second input.
                    float sum = GetTimeWeightedAverage(RDL.Day.GetAverageCpapPressure(), RDL.Day.GetConnectTimeDuration());
                    ISummaryStatistic stat = new SummaryStatistic<float>(StatisticType.AVERAGE_CPAP_PRESSURE, sum);
                    stats.Add(stat.StatisticType, stat);

                    sum = GetTimeWeightedAverage(RDL.Day.GetPctNightPB(), RDL.Day.GetConnectTimeDuration());
                    stat = new SummaryStatistic<float>(StatisticType.PERIODIC_BREATHING_PERCENTAGE, sum);
                    stats.Add(stat.StatisticType, stat);
                    // The same value is stored under a second statistic key. Both keys are
                    // distinct, so Dictionary.Add does not throw.
                    stats.Add(StatisticType.AvgNightPB, new SummaryStatistic<float>(StatisticType.AvgNightPB, sum));

                    sum = GetTimeWeightedAverage(RDL.Day.GetRERAIndex(), RDL.Day.GetConnectTimeDuration());
                    stat = new SummaryStatistic<float>(StatisticType.RERA_INDEX, sum);
                    stats.Add(stat.StatisticType, stat);

                    sum = GetTimeWeightedAverage(RDL.Day.GetFlowLimitationIndex(), RDL.Day.GetConnectTimeDuration());
                    stat = new SummaryStatistic<float>(StatisticType.FLOW_LIMITATION_INDEX, sum);
                    stats.Add(stat.StatisticType, stat);
                    // The flow limitation value is likewise stored under both of its keys.
                    stats.Add(StatisticType.FlowLimitationIndex, new SummaryStatistic<float>(StatisticType.FlowLimitationIndex, sum));

                    sum = GetTimeWeightedAverage(RDL.Day.GetVibratorySnoreIndex(), RDL.Day.GetConnectTimeDuration());
                    stat = new SummaryStatistic<float>(StatisticType.VIBRATORY_SNORE_INDEX, sum);
                    stats.Add(stat.StatisticType, stat);
                    // The snore index is also stored under two keys with the same value.
                    stats.Add(StatisticType.VibratorySnoreIndex, new SummaryStatistic<float>(StatisticType.VibratorySnoreIndex, sum));

                    IDictionary<DateTime, float> largeLeakStats = RDL.Day.GetTimeInLargeLeak();
                    // The two large-leak statistics are added only if at least one daily value is
                    // zero or more. Otherwise they are absent from the group.
                    if (ConatainsValidStatus(largeLeakStats))
                    {
                        TimeSpan ts = GetAverageDurationPerDay(largeLeakStats, RDL.Day.GetConnectTimeDuration());
                        stat = new SummaryStatistic<TimeSpan>(StatisticType.AVERAGE_TIME_IN_LARGE_LEAK, ts);
                        stats.Add(stat.StatisticType, stat);

                        TimeSpan totalTimeInLargeLeak = GetTotalDuration(largeLeakStats);
                        TimeSpan totalRecordedTime = GetTotalDuration(RDL.Day.GetConnectTimeDuration());
                        // Takes the ratio of minutes and converts it to float before scaling. For
                        // example, 90 minutes in large leak over 600 recorded minutes gives 0.15 ×
                        // 100 = 15.
                        float percentageTimeInLargeLeak = (float)(totalTimeInLargeLeak.TotalMinutes / totalRecordedTime.TotalMinutes) * 100;
                        stat = new SummaryStatistic<float>(StatisticType.PERCENTAGE_TIME_IN_LARGE_LEAK, percentageTimeInLargeLeak);
                        stats.Add(stat.StatisticType, stat);
                    }

                    // The hypopnea, clear airway and obstructed airway indices pass true as the
                    // extra argument. The apnea index and the other averages use the two-argument
                    // form.
                    float hypopneaIndex = GetTimeWeightedAverage(RDL.Day.GetHypopneaIndex(), RDL.Day.GetConnectTimeDuration(), true);
                    stat = new SummaryStatistic<float>(StatisticType.HYPOPNEA_INDEX, hypopneaIndex);
                    stats.Add(stat.StatisticType, stat);

                    float apneaIndex = GetTimeWeightedAverage(RDL.Day.GetApneaIndex(), RDL.Day.GetConnectTimeDuration());
                    stat = new SummaryStatistic<float>(StatisticType.APNEA_INDEX, apneaIndex);
                    stats.Add(stat.StatisticType, stat);

                    float clearAirwayApneaIndex = GetTimeWeightedAverage(RDL.Day.GetClearAirwayApneaIndex(), RDL.Day.GetConnectTimeDuration(), true);
                    stat = new SummaryStatistic<float>(StatisticType.CLEAR_AIRWAY_APNEA_INDEX, clearAirwayApneaIndex);
                    stats.Add(stat.StatisticType, stat);
                    // The clear airway value is stored a second time under the central apnea key.
                    stats.Add(StatisticType.CentralApneaIndex, new SummaryStatistic<float>(StatisticType.CentralApneaIndex, clearAirwayApneaIndex));

                    float obstructedAirwayApneaIndex = GetTimeWeightedAverage(RDL.Day.GetObstructedAirwayApneaIndex(), RDL.Day.GetConnectTimeDuration(), true);
                    stat = new SummaryStatistic<float>(StatisticType.OBSTRUCTED_AIRWAY_APNEA_INDEX, obstructedAirwayApneaIndex);
                    stats.Add(stat.StatisticType, stat);
                    // The obstructed airway value is stored a second time under the
                    // DataOverPeriodSummary key.
                    stats.Add(StatisticType.DataOverPeriodSummary, new SummaryStatistic<float>(StatisticType.DataOverPeriodSummary, obstructedAirwayApneaIndex));

                    // These three 90th-percentile averages go into the group only. The NinetyPct
                    // properties are not changed here.
                    sum = GetTimeWeightedAverage(RDL.Day.Get90percentCpapPressure(), RDL.Day.GetConnectTimeDuration());
                    stat = new SummaryStatistic<float>(StatisticType.NINETYPERCENTILE_CPAP_PRESSURE, sum);
                    stats.Add(stat.StatisticType, stat);

                    sum = GetTimeWeightedAverage(RDL.Day.Get90percentIpapPressure(), RDL.Day.GetConnectTimeDuration());
                    stat = new SummaryStatistic<float>(StatisticType.NINETYPERCENTILE_IPAP_PRESSURE_RANGE, sum);
                    stats.Add(stat.StatisticType, stat);

                    sum = GetTimeWeightedAverage(RDL.Day.Get90percentEpapPressure(), RDL.Day.GetConnectTimeDuration());
                    stat = new SummaryStatistic<float>(StatisticType.NINETYPERCENTILE_EPAP_PRESSURE_RANGE, sum);
                    stats.Add(stat.StatisticType, stat);

                    // Needs the four index locals computed above, so it must stay after them.
                    sum = ComputeAverageAHI(clearAirwayApneaIndex, obstructedAirwayApneaIndex, hypopneaIndex, apneaIndex);
                    stat = new SummaryStatistic<float>(StatisticType.AHI_INDEX, sum);
                    stats.Add(stat.StatisticType, stat);

                    sum = GetTimeWeightedAverage(RDL.Day.GetAverageAmbientTemperatureCelcius(), RDL.Day.GetConnectTimeDuration());
                    // The average is computed in Celsius and converted only for display. For
                    // example, 20 × 9 / 5 + 32 = 68.
                    if (UnitOfTemperature == UnitOfTemperature.FAHRENHEIT)
                    {
                        sum = (sum * 9 / 5) + 32; // conversion to Fahrenheit
                    }
                    stat = new SummaryStatistic<float>(StatisticType.ROOM_TEMPERATURE, sum);
                    stats.Add(stat.StatisticType, stat);

                    sum = GetTimeWeightedAverage(RDL.Day.GetAverageAmbientHumidity(), RDL.Day.GetConnectTimeDuration());
                    stat = new SummaryStatistic<float>(StatisticType.ROOM_RELATIVE_HUMIDITY, sum);
                    stats.Add(stat.StatisticType, stat);

                    IDictionary<DateTime, float> breathStats = RDL.Day.GetBreathRate();
                    // Breath rate uses the variant of the helper that leaves zero values out. All
                    // the other averages use the plain form.
                    sum = GetTimeWeightedAverageExcludingZeros(RDL.Day.GetBreathRate(), RDL.Day.GetConnectTimeDuration());
                    stat = new SummaryStatistic<float>(StatisticType.BREATH_RATE, sum);
                    stats.Add(stat.StatisticType, stat);

                    IDictionary<DateTime, float> tidalStats = RDL.Day.GetAvgExhaledTidalVolume();
                    sum = GetTimeWeightedAverage(RDL.Day.GetAvgExhaledTidalVolume(), RDL.Day.GetConnectTimeDuration());
                    stat = new SummaryStatistic<float>(StatisticType.AVERAGE_EXHALED_TIDAL_VOLUME, sum);
                    stats.Add(stat.StatisticType, stat);
                }

                // Sessions are taken from RDL.Session, keyed by date, and filtered below by data
                // source.
                IDictionary<DateTime, PSTD.SessionInfo> sessionInfoByDate = RDL.Session.GetSessionInfoByDate();
                List<PSTD.SessionInfo> filteredSessionsByDate = new List<PSTD.SessionInfo>();

                Utility.DateDiff(Utility.DatePart.DAY, SelectionStartDate, SelectionEndDate);
                List<PSTD.SessionInfo> sessions = new List<PSTD.SessionInfo>(sessionInfoByDate.Values);
                // Walks the values from last to first, so filteredSessionsByDate holds them in
                // reverse order. That is also the order in which session-days are appended to each
                // day's list.
                for (int i = sessions.Count - 1; i >= 0; i--)
                {
                    DateTime processSessDate = ((PSTD.V6.SessionInfoV6)sessions[i]).StartTime.Date;
                    // Each session must be a SessionInfoV6, or the cast throws
                    // InvalidCastException.
                    switch (((PSTD.V6.SessionInfoV6)sessions[i]).DataSource)
                    {
                        // Session is Nirvana or Q
                        case TherapyDataContainers.Base.DeviceDataSource.NIRVANA:
                        case TherapyDataContainers.Base.DeviceDataSource.NIRVANA_V2:
                        case TherapyDataContainers.Base.DeviceDataSource.QXD_REAL_TIME_2009:
                        case TherapyDataContainers.Base.DeviceDataSource.QXD_SUMMARIZED_2009:
                        case TherapyDataContainers.Base.DeviceDataSource.QXD_REAL_TIME_2011b:
                        case TherapyDataContainers.Base.DeviceDataSource.QXD_SUMMARIZED_2011b:
                        case TherapyDataContainers.Base.DeviceDataSource.GRAVITY:
                            // These are the same seven sources used to filter the mode spans. Each
                            // matching session also registers its detail days with the base
                            // through AddDetailDaysForSession.
                            filteredSessionsByDate.Add(sessions[i]);
                            // attempt to create detail date based on session
                            AddDetailDaysForSession(((PSTD.V6.SessionInfoV6)sessions[i]).StartTime, ((PSTD.V6.SessionInfoV6)sessions[i]).EndTime);
                            break;
                        // Pass through sessions
                        default:
                            // Sessions from any other source are skipped and appear in none of the
                            // dictionaries.
                            break;
                    }
                }

                // Rebuilds every session dictionary from the filtered sessions. Any earlier
                // contents are discarded.
                CreateNirvanaSessionDetails(filteredSessionsByDate);
            }
        }

        /// <summary>
        /// Replaces all ten dictionaries with empty ones, then files one entry for each calendar
        /// day that each session touches.
        /// </summary>
        private void CreateNirvanaSessionDetails(IList<PSTD.SessionInfo> sessions)
        {
            nirvanaSessions = new Dictionary<DateTime, IList<GroupSessionInfo>>();
            nirvanaDetails = new Dictionary<DateTime, IList<GroupSessionInfo>>();
            nirvanaAutoBiLevelDetails = new Dictionary<DateTime, IList<GroupSessionInfo>>();
            nirvanaAutoCPAPDetails = new Dictionary<DateTime, IList<GroupSessionInfo>>();
            nirvanaBiLevelDetails = new Dictionary<DateTime, IList<GroupSessionInfo>>();
            nirvanaCPAPDetails = new Dictionary<DateTime, IList<GroupSessionInfo>>();
            autoBiLevelSessions = new Dictionary<DateTime, IList<GroupSessionInfo>>();
            autoCPAPSessions = new Dictionary<DateTime, IList<GroupSessionInfo>>();
            nirvanaCPAPCheckDetails = new Dictionary<DateTime, IList<GroupSessionInfo>>();
            nirvanaAutoTrialDetails = new Dictionary<DateTime, IList<GroupSessionInfo>>();
            foreach (PSTD.SessionInfo sessionInfo in sessions)
            {
                DateTime sessionStartTime = ((PSTD.V6.SessionInfoV6)sessionInfo).StartTime;
                DateTime sessionStartDateTime = sessionStartTime.Date;
                DateTime sessionEndDateTime = ((PSTD.V6.SessionInfoV6)sessionInfo).EndTime.Date;
                // A session from 22:00 one day to 06:00 the next gives 1 + 1 = 2 days. If the end
                // date falls before the start date, the count is zero or less and no entries are
                // made.
                int sessionDays = (sessionEndDateTime - sessionStartDateTime).Days + 1;

                for (int sessionDayCounter = 0; sessionDayCounter < sessionDays; sessionDayCounter++)
                {
                    DateTime sessionDay = sessionStartDateTime.AddDays(sessionDayCounter);

                    // The entry spans the whole calendar day from midnight to the next midnight,
                    // not the session's own times. All of a session's entries share the same
                    // sessionInfo object.
                    GroupSessionInfo groupSessionInfo = new GroupSessionInfo
                    {
                        actualStartTime = sessionDay,
                        actualEndTime = sessionDay.AddDays(1),
                        sessionInfo = sessionInfo
                    };

                    AddSessionByDayFilteredByTherapyMode(sessionInfo, groupSessionInfo, sessionDay);
                }
            }
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, a GRAVITY session passes only through the
        /// oximetry check, while other sources pass with detail data alone. One session-day can
        /// land in several mode dictionaries when more than one mode test matches.
        /// </summary>
        private void AddSessionByDayFilteredByTherapyMode(PSTD.SessionInfo sessionInfo, GroupSessionInfo groupSessionInfo, DateTime sessionDay)
        {
            // Sessions used to display each day to include Q device data in Nirvana reports
            if (((PSTD.V6.SessionInfoV6)sessionInfo).HasDetailData && ((PSTD.V6.SessionInfoV6)sessionInfo).DataSource != TherapyDataContainers.Base.DeviceDataSource.GRAVITY
                || HasOximetryDetails(sessionInfo))
            {
                // Filter out Therapy Modes from the NIRVANA device for each path to be displayed in the report
                if (TherapyModeUtilities.IsCPAPMode(((PSTD.V6.SessionInfoV6)sessionInfo).TherapyMode, ((PSTD.V6.SessionInfoV6)sessionInfo).ModeVariant))
                {
                    // CPAP, CPAP check and auto trial tests also use the mode variant. The auto
                    // CPAP and BiPAP tests use only the therapy mode.
                    AddDetailsSession(nirvanaCPAPDetails, groupSessionInfo, sessionDay);
                }

                if (TherapyModeUtilities.IsAutoCPAPMode(((PSTD.V6.SessionInfoV6)sessionInfo).TherapyMode))
                {
                    AddDetailsSession(nirvanaAutoCPAPDetails, groupSessionInfo, sessionDay);
                    // Auto CPAP days are also added to the shared AutoCPAPSessions dictionary,
                    // which auto trial days join below.
                    AddDetailsSession(autoCPAPSessions, groupSessionInfo, sessionDay);
                }

                if (TherapyModeUtilities.IsBiPAPMode(((PSTD.V6.SessionInfoV6)sessionInfo).TherapyMode))
                {
                    AddDetailsSession(nirvanaBiLevelDetails, groupSessionInfo, sessionDay);
                }

                if (TherapyModeUtilities.IsAutoBiPAPMode(((PSTD.V6.SessionInfoV6)sessionInfo).TherapyMode))
                {
                    AddDetailsSession(nirvanaAutoBiLevelDetails, groupSessionInfo, sessionDay);
                    // Auto BiLevel days are also added to AutoBiLevelSessions.
                    AddDetailsSession(autoBiLevelSessions, groupSessionInfo, sessionDay);
                }

                if (TherapyModeUtilities.IsCPAPCheckMode(((PSTD.V6.SessionInfoV6)sessionInfo).TherapyMode, ((PSTD.V6.SessionInfoV6)sessionInfo).ModeVariant))
                {
                    AddDetailsSession(nirvanaCPAPCheckDetails, groupSessionInfo, sessionDay);
                }

                if (TherapyModeUtilities.IsAutoTrialMode(((PSTD.V6.SessionInfoV6)sessionInfo).TherapyMode, ((PSTD.V6.SessionInfoV6)sessionInfo).ModeVariant))
                {
                    AddDetailsSession(nirvanaAutoTrialDetails, groupSessionInfo, sessionDay);
                    // Auto trial days go into AutoCPAPSessions as well, next to the auto CPAP
                    // days.
                    AddDetailsSession(autoCPAPSessions, groupSessionInfo, sessionDay);
                }

                // Every session-day that passes the gate is added here, whatever its mode.
                AddDetailsSession(nirvanaDetails, groupSessionInfo, sessionDay);
            }

            // Added outside the gate, so NirvanaSessions gets every session-day, including those
            // with no detail data.
            AddDetailsSession(nirvanaSessions, groupSessionInfo, sessionDay);
        }

        /// <summary>
        /// Adds a session-day to that day's list, or starts a new day while the dictionary holds
        /// fewer than MaxDisplayDays days. Once the cap is reached, new days are dropped but
        /// existing days still grow. For example, with a cap of 3 and days A, B and C already
        /// present, a day D entry is dropped while another B entry is appended.
        /// </summary>
        private void AddDetailsSession(IDictionary<DateTime, IList<GroupSessionInfo>> sessionsByDay, GroupSessionInfo groupSessionInfo, DateTime sessionDay)
        {
            IList<GroupSessionInfo> sessionsInDay;

            if (sessionsByDay.TryGetValue(sessionDay, out sessionsInDay))
            {
                sessionsInDay.Add(groupSessionInfo);
            }
            else
            {
                // only add new days if the max day count hasn't been hit
                if (sessionsByDay.Count < MaxDisplayDays)
                {
                    sessionsInDay = new List<GroupSessionInfo>();
                    sessionsInDay.Add(groupSessionInfo);
                    sessionsByDay.Add(sessionDay, sessionsInDay);
                }
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Returns true at the first value that is zero or more, and false for an empty dictionary.
        /// NaN fails the comparison, so it counts like a negative value.
        /// </summary>
        private bool ConatainsValidStatus(IDictionary<DateTime, float> stats)
        {
            foreach (float value in stats.Values)
            {
                float f = value;
                if (f >= 0)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion //Private methods

        /// <summary>
        /// Clears only the filtered mode spans. The session dictionaries are left as they are.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // The finally block marks the object as disposed and calls the base Dispose, even
                // if clearing the spans throws.
                try
                {
                    if (disposing)
                    {
                        // Dispose data structures
                        if (modeSpans != null)
                        {
                            modeSpans.Clear();
                            modeSpans = null;
                        }
                    }
                }
                finally
                {
                    disposed = true;
                    base.Dispose(disposing);
                }
            }
        }

        /// <summary>
        /// Makes any repeat call to Dispose do nothing.
        /// </summary>
        private bool disposed = false;
    }
}

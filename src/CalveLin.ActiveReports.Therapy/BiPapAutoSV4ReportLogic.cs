/*
 * Builds report data for one device family from therapy data, keeping only mode spans and sessions
 * whose data source is WashU, HeatedCircuitLung or HeatedCircuitLungV2. Initialize drives the
 * work. It calls base.Initialize and filters the mode spans. When HasData is true, it picks the
 * latest qualifying session, fills this class's statistic group once, and then groups qualifying
 * sessions by calendar day while keeping DetailDays within MaxDisplayDays. The field
 * lastSessionInfo is shared by the statistics and by GetHumidificationMode, and it is assigned
 * only inside Initialize. Dispose clears the filtered mode spans before handing off to
 * base.Dispose.
 */
using System;
using System.Collections.Generic;
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.ActiveReports.DataContainers;
using System.Linq;
using CalveLin.TherapyDataContainers.PSTD.V5;
using CalveLin.TherapyDataContainers.PSTD.V6;
using CalveLin.TherapyDataContainers.Base;

namespace CalveLin.ActiveReports.Therapy
{
    class BiPapAutoSV4ReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Key under which Initialize stores its statistics; the ActiveStatisticGroup override also
        /// returns it.
        /// </summary>
        private const StatisticGroup activeStatisticGroup = StatisticGroup.BIPAPAutoSV4Therapy;
        private bool disposed;
        /// <summary>
        /// Latest qualifying session by start time, chosen by SetAutoSVAdvancedSessions; it stays
        /// SessionInfo.Empty() when no session qualifies.
        /// </summary>
        private SessionInfo lastSessionInfo;
        /// <summary>
        /// Filtered mode spans keyed by start date; it is null until Initialize runs and again
        /// after Dispose.
        /// </summary>
        private SortedList<DateTime, DataModeSourceSpan> modeSpans;
        /// <summary>
        /// Calendar date mapped to the sessions that touch that day; it is rebuilt from scratch by
        /// CreateASV4SessionsByDay.
        /// </summary>
        private IDictionary<DateTime, IList<GroupSessionInfo>> asv4Sessions;
        /// <summary>
        /// Set true by Initialize as soon as any kept mode span comes from a heated circuit source;
        /// it is never set back to false.
        /// </summary>
        private bool includeHeatedTubeComponents = false;

        public BiPapAutoSV4ReportLogic(TherapyDataReportLogic logic) : base(logic)
        {
        }

        /// <summary>
        /// Hides the base list with the filtered one, so callers see only spans from the three
        /// qualifying data sources.
        /// </summary>
        public override SortedList<DateTime, DataModeSourceSpan> ModeSpans
        {
            get { return modeSpans; }
        }

        public bool HasASV4Data
        {
            // The getter below creates an empty dictionary when none exists, so this is false
            // rather than throwing before the per-day map is built or when no day qualified.
            get { return ASV4Sessions != null && ASV4Sessions.Count > 0; }
        }

        public IDictionary<DateTime, IList<GroupSessionInfo>> ASV4Sessions
        {
            get
            {
                if (asv4Sessions == null)
                {
                    asv4Sessions = new Dictionary<DateTime, IList<GroupSessionInfo>>();
                }
                return asv4Sessions;
            }
        }

        /// <summary>
        /// Becomes true only when the latest qualifying session used BIPAPAutoSV4WithFlex; nothing
        /// in this class resets it to false.
        /// </summary>
        public bool ShowFlexSetting { get; private set; }

        public override bool IncludeHeatedTubeComponents
        {
            get
            {
                return includeHeatedTubeComponents;
            }
        }

        protected override StatisticGroup ActiveStatisticGroup
        {
            get { return activeStatisticGroup; }
        }
        
        /// <summary>
        /// The order matters: the filtered spans come first, then SetAutoSVAdvancedSessions,
        /// because every GetLastValue call below reads lastSessionInfo; the per-day grouping runs
        /// last.
        /// </summary>
        protected override void Initialize()
        {
            // Runs before base.ModeSpans, HasData and StatisticGroups are read below.
            base.Initialize();

            modeSpans = new SortedList<DateTime, DataModeSourceSpan>();
            foreach (var mode in base.ModeSpans.Values)
            {
                // Each span is cast to DataModeSourceSpanV5, so a span of any other type throws
                // InvalidCastException here.
                DeviceDataSource ddSource = ((DataModeSourceSpanV5)mode).DeviceDataSource;
                if (ddSource.Equals(DeviceDataSource.WashU) || ddSource.Equals(DeviceDataSource.HeatedCircuitLung) ||
                    ddSource.Equals(DeviceDataSource.HeatedCircuitLungV2))
                {
                    if (((DataModeSourceSpanV5)mode).DeviceDataSource == DeviceDataSource.HeatedCircuitLung
                        || ((DataModeSourceSpanV5)mode).DeviceDataSource == DeviceDataSource.HeatedCircuitLungV2)
                    {
                        this.includeHeatedTubeComponents = true;
                    }
                    // SortedList.Add throws ArgumentException if two kept spans share a start
                    // date.
                    this.modeSpans.Add(((DataModeSourceSpanV5)mode).StartDate, mode);
                }
            }

            if (HasData)
            {
                SetAutoSVAdvancedSessions();

                // The guard fills the group only once; if the key is already present, none of the
                // statistics below are recomputed.
                if (!this.StatisticGroups.ContainsKey(activeStatisticGroup))
                {
                    var statistics = new Dictionary<StatisticType, ISummaryStatistic>();
                    this.StatisticGroups.Add(activeStatisticGroup, statistics);

                    // Each daily average is weighted by that day's connect time, so longer nights
                    // count for more in the result.
                    float avgEpap = GetTimeWeightedAverage(RDL.Day.GetAvgEpapPressure(), RDL.Day.GetConnectTimeDuration());
                    ISummaryStatistic temp = new SummaryStatistic<float>(StatisticType.AvgEPAP, avgEpap);
                    statistics.Add(temp.StatisticType, temp);

                    float avgPs = GetTimeWeightedAverage(RDL.Day.GetAvgPressureSupport(), RDL.Day.GetConnectTimeDuration());
                    temp = new SummaryStatistic<float>(StatisticType.AvgPressureSupport, avgPs);
                    statistics.Add(temp.StatisticType, temp);

                    float ninetyPctPS = GetTimeWeightedAverage(RDL.Day.Get90percentPressureSupport(),
                                                               RDL.Day.GetConnectTimeDuration());
                    temp = new SummaryStatistic<float>(StatisticType.Ninety90PctPressureSupport, ninetyPctPS);
                    statistics.Add(temp.StatisticType, temp);

                    float ninetyPctEPAP = GetTimeWeightedAverage(RDL.Day.Get90percentEpapPressure(),
                                                                 RDL.Day.GetConnectTimeDuration());
                    temp = new SummaryStatistic<float>(StatisticType.Ninety90PctEPAP, ninetyPctEPAP);
                    statistics.Add(temp.StatisticType, temp);

                
                    float avgNightPB = GetTimeWeightedAverage(RDL.Day.GetPctNightPB(), RDL.Day.GetConnectTimeDuration());
                    temp = new SummaryStatistic<float>(StatisticType.AvgNightPB, avgNightPB);
                    statistics.Add(temp.StatisticType, temp);

                    // The event indices pass true as a third argument, unlike the pressure
                    // averages above.
                    float centralApneaIndex = GetTimeWeightedAverage(RDL.Day.GetClearAirwayApneaIndex(), RDL.Day.GetConnectTimeDuration(), true);
                    temp = new SummaryStatistic<float>(StatisticType.CentralApneaIndex, centralApneaIndex);
                    statistics.Add(temp.StatisticType, temp);

                    float obstructiveApneaIndex = GetTimeWeightedAverage(RDL.Day.GetObstructedAirwayApneaIndex(), RDL.Day.GetConnectTimeDuration(), true);
                    temp = new SummaryStatistic<float>(StatisticType.ObstructiveApneaIndex, obstructiveApneaIndex);
                    statistics.Add(temp.StatisticType, temp);

                    float hypopneaIndex = GetTimeWeightedAverage(RDL.Day.GetHypopneaIndex(), RDL.Day.GetConnectTimeDuration(), true);
                    temp = new SummaryStatistic<float>(StatisticType.HypopneaIndex, hypopneaIndex);
                    statistics.Add(temp.StatisticType, temp);

                    // The AHI is derived from the three indices just computed rather than read
                    // from day data.
                    float ahi = ComputeAverageAHI(centralApneaIndex, -1, hypopneaIndex, obstructiveApneaIndex);
                    temp = new SummaryStatistic<float>(StatisticType.ApneaHypopneaIndex, ahi);
                    statistics.Add(temp.StatisticType, temp);

                    float viSnoreIxAvg = GetTimeWeightedAverage(RDL.Day.GetVibratorySnoreIndex(), RDL.Day.GetConnectTimeDuration());
                    temp = new SummaryStatistic<float>(StatisticType.VibratorySnoreIndex, viSnoreIxAvg);
                    statistics.Add(temp.StatisticType, temp);

                    float flowLimitationIndex = GetTimeWeightedAverage(RDL.Day.GetFlowLimitationIndex(), RDL.Day.GetConnectTimeDuration());
                    temp = new SummaryStatistic<float>(StatisticType.FlowLimitationIndex, flowLimitationIndex);
                    statistics.Add(temp.StatisticType, temp);

                    // Gives an average duration per day, while the percentage below uses totals
                    // over all days.
                    TimeSpan avgLargeLeak = GetAverageDurationPerDay(RDL.Day.GetTimeInLargeLeak(),
                                                                     RDL.Day.GetConnectTimeDuration());
                    temp = new SummaryStatistic<TimeSpan>(StatisticType.AvgLargeLeakTime, avgLargeLeak);
                    statistics.Add(temp.StatisticType, temp);

                    TimeSpan allLargeLeakTime = GetTotalDuration(RDL.Day.GetTimeInLargeLeak());
                    TimeSpan allConnectTime = GetTotalDuration(RDL.Day.GetConnectTimeDuration());
                    // Percentage of all connect minutes spent in large leak; for example, 30
                    // minutes of leak over 600 connect minutes gives 5. With zero total connect
                    // time, the float division yields NaN or infinity instead of throwing.
                    float avgLargeLeakPct = (float)(allLargeLeakTime.TotalMinutes / allConnectTime.TotalMinutes) * 100;
                    temp = new SummaryStatistic<float>(StatisticType.LargeLeakPct, avgLargeLeakPct);
                    statistics.Add(temp.StatisticType, temp);

                    // Unlike the other averages, days with a zero breath rate are left out of the
                    // weighting.
                    float breathRate = GetTimeWeightedAverageExcludingZeros(RDL.Day.GetBreathRate(),
                                                                            RDL.Day.GetConnectTimeDuration());
                    temp = new SummaryStatistic<float>(StatisticType.BreathRate, breathRate);
                    statistics.Add(temp.StatisticType, temp);

                    float patTriggeredBreathPct = GetTimeWeightedAverage(RDL.Day.GetPctPatientTriggeredBreaths(),
                                                                         RDL.Day.GetConnectTimeDuration());
                    temp = new SummaryStatistic<float>(StatisticType.PctPatientTriggeredBreaths,
                                                       patTriggeredBreathPct);
                    statistics.Add(temp.StatisticType, temp);

                    // Stored under AverageMinuteVent and taken from the average minute-ventilation
                    // series.
                    float ninetyPctVE = GetTimeWeightedAverage(RDL.Day.GetAvgMinuteVent(),
                                                               RDL.Day.GetConnectTimeDuration());
                    temp = new SummaryStatistic<float>(StatisticType.AverageMinuteVent, ninetyPctVE);
                    statistics.Add(temp.StatisticType, temp);

                    // Stored under Ninety90PctExhaledTidalVolume and taken from the average
                    // exhaled tidal volume series.
                    float ninetyPctVTe = GetTimeWeightedAverage(RDL.Day.GetAvgExhaledTidalVolume(),
                                                                RDL.Day.GetConnectTimeDuration());
                    temp = new SummaryStatistic<float>(StatisticType.Ninety90PctExhaledTidalVolume, ninetyPctVTe);
                    statistics.Add(temp.StatisticType, temp);

                    // The setting statistics are not averaged; each takes the last value for the
                    // latest qualifying session.
                    float sessMinEpap = GetLastValue(lastSessionInfo, RDL.Session.GetTrendMinEpapPressureSetting());
                    temp = new SummaryStatistic<float>(StatisticType.SessionMinEPAP, sessMinEpap);
                    statistics.Add(temp.StatisticType, temp);

                    float sessMaxEpap = GetLastValue(lastSessionInfo, RDL.Session.GetTrendMaxEpapPressureSetting());
                    temp = new SummaryStatistic<float>(StatisticType.SessionMaxEPAP, sessMaxEpap);
                    statistics.Add(temp.StatisticType, temp);

                    float sessMinPs = GetLastValue(lastSessionInfo, RDL.Session.GetTrendMinPressureSupportSetting());
                    temp = new SummaryStatistic<float>(StatisticType.SessionMinPrsSupport, sessMinPs);
                    statistics.Add(temp.StatisticType, temp);

                    float sessMaxPs = GetLastValue(lastSessionInfo, RDL.Session.GetTrendMaxPressureSupportSetting());
                    temp = new SummaryStatistic<float>(StatisticType.SessionMaxPrsSupport, sessMaxPs);
                    statistics.Add(temp.StatisticType, temp);

                    float sessMaxIpap = GetLastValue(lastSessionInfo, RDL.Session.GetTrendMaxPressureSetting());
                    temp = new SummaryStatistic<float>(StatisticType.SessionMaxIPAP, sessMaxIpap);
                    statistics.Add(temp.StatisticType, temp);

                    // The flex statistic exists only when the latest session ran in the flex mode,
                    // so readers of the group must allow for it being absent.
                    if (((SessionInfoV6)lastSessionInfo).TherapyMode == TherapyModes.BIPAPAutoSV4WithFlex)
                    {
                        float sessFlex = GetLastValue(lastSessionInfo, RDL.Session.GetTrendFlexSetting());
                        temp = new SummaryStatistic<float>(StatisticType.SessionFlex, sessFlex);
                        statistics.Add(temp.StatisticType, temp);
                    }

                    float sessBreathRate = GetLastValue(lastSessionInfo, RDL.Session.GetTrendBreathRateSetting());
                    temp = new SummaryStatistic<float>(StatisticType.SessionBreathRate, sessBreathRate);
                    statistics.Add(temp.StatisticType, temp);

                    // The four humidification statistics are added only when the latest session
                    // came from a heated circuit source.
                    if (((SessionInfoV6)lastSessionInfo).DataSource == DeviceDataSource.HeatedCircuitLung
                        || ((SessionInfoV6)lastSessionInfo).DataSource == DeviceDataSource.HeatedCircuitLungV2)
                    {
                        float hMethod = GetLastValue(lastSessionInfo, RDL.Session.GetLastHumidificationMethodSetting());
                        temp = new SummaryStatistic<float>(StatisticType.SessionHumidificationMethod, hMethod);
                        statistics.Add(temp.StatisticType, temp);

                        float hLevel = GetLastValue(lastSessionInfo, RDL.Session.GetLastHumidifierSetting());
                        temp = new SummaryStatistic<float>(StatisticType.SessionHumidifierTemperature, hLevel);
                        statistics.Add(temp.StatisticType, temp);

                        float tubeTemp = GetLastValue(lastSessionInfo, RDL.Session.GetLastHeatedTubeSetting());
                        temp = new SummaryStatistic<float>(StatisticType.SessionHeatedTubeTemperature, tubeTemp);
                        statistics.Add(temp.StatisticType, temp);

                        float hHumidity = GetLastValue(lastSessionInfo, RDL.Session.GetLastHumidityLevelSetting());
                        temp = new SummaryStatistic<float>(StatisticType.SessionHeatedHumidifierSetting, hHumidity);
                        statistics.Add(temp.StatisticType, temp);
                    }
                }

                // Sits outside the statistic-group guard, so ShowFlexSetting is set even when the
                // group already existed.
                if (((SessionInfoV6)lastSessionInfo).TherapyMode == TherapyModes.BIPAPAutoSV4WithFlex)
                {
                    ShowFlexSetting = true;
                }

                //create sessions per day
                List<SessionInfo> sessions = CreateASV4SessionList();
                // Must come after CreateASV4SessionList, which has already passed each session's
                // start and end to AddDetailDaysForSession.
                this.CreateASV4SessionsByDay(sessions);
            }
        }

        /// <summary>
        /// Valid only after Initialize has assigned lastSessionInfo. The float setting is cast to
        /// int, dropping any fraction, so 2.0 maps to enum value 2. Enum.ToObject does not check
        /// that the value is defined.
        /// </summary>
        public HumidificationMethod GetHumidificationMode()
        {
            float temp = GetLastValue(lastSessionInfo, RDL.Session.GetLastHumidificationMethodSetting());
            HumidificationMethod mode = (HumidificationMethod)Enum.ToObject(typeof(HumidificationMethod), (int)temp);
            return mode;
        }

        /// <summary>
        /// Keeps the qualifying session with the strictly greatest StartTime. On a tie, the first
        /// one met in the dictionary's enumeration order wins.
        /// </summary>
        private void SetAutoSVAdvancedSessions()
        {
            var ss = RDL.Session.GetSessionInfoByDate();
            this.lastSessionInfo = SessionInfo.Empty();
            DateTime lastStart = DateTime.MinValue;
            foreach (var s in ss.Values)
            {
                DeviceDataSource ddSource = ((SessionInfoV6)s).DataSource;
                if (ddSource.Equals(DeviceDataSource.WashU) ||
                    ddSource.Equals(DeviceDataSource.HeatedCircuitLung) ||
                    ddSource.Equals(DeviceDataSource.HeatedCircuitLungV2))
                {
                    if (((SessionInfoV6)s).StartTime > lastStart)
                    {
                        lastStart = ((SessionInfoV6)s).StartTime;
                        lastSessionInfo = s;
                    }
                }
            }
        }

        /// <summary>
        /// Walks the sessions in reverse of the dictionary's enumeration order. It skips
        /// non-qualifying sources and returns the kept sessions in that reversed order, registering
        /// each one's span through AddDetailDaysForSession.
        /// </summary>
        private List<SessionInfo> CreateASV4SessionList()
        {
            IDictionary<DateTime, SessionInfo> sessions = RDL.Session.GetSessionInfoByDate();
            List<SessionInfo> asv4Sessions = new List<SessionInfo>();
            var sessionList = new List<SessionInfo>(sessions.Values);
            for (int i = sessionList.Count - 1; i >= 0; i--)
            {
                DeviceDataSource ddSource = ((SessionInfoV6)sessionList[i]).DataSource;
                if (!ddSource.Equals(DeviceDataSource.HeatedCircuitLung) &&
                    !ddSource.Equals(DeviceDataSource.HeatedCircuitLungV2) &&
                    !ddSource.Equals(DeviceDataSource.WashU))
                {
                    continue;
                }
                asv4Sessions.Add(sessionList[i]);
                this.AddDetailDaysForSession(((SessionInfoV6)sessionList[i]).StartTime, ((SessionInfoV6)sessionList[i]).EndTime);
            }
            return asv4Sessions;
        }

        /// <summary>
        /// Splits each session into one entry per calendar day it touches. Because days are added
        /// only while under MaxDisplayDays, the processing order decides which days are kept.
        /// </summary>
        private void CreateASV4SessionsByDay(IList<SessionInfo> sessions)
        {
            //break out non-day sessions into per day sessions
            asv4Sessions = new Dictionary<DateTime, IList<GroupSessionInfo>>();
            foreach (SessionInfo sessionInfo in sessions)
            {
                DateTime sessionStart = ((SessionInfoV6)sessionInfo).StartTime.Date;
                DateTime sessionEnd = ((SessionInfoV6)sessionInfo).EndTime.Date;
                // A session crossing midnight normally covers both days. For example, 22:00 on day
                // 1 to 06:00 on day 2 yields two days. If it ends exactly at 00:00, or
                // MaxDisplayDays is 1, the end day is dropped and only day 1 remains.
                if (sessionEnd > sessionStart)
                {
                    if (this.MaxDisplayDays == 1 || ((SessionInfoV6)sessionInfo).EndTime.TimeOfDay == TimeSpan.Zero)
                    {
                        sessionEnd = sessionEnd.AddDays(-1);
                    }
                }

                // Inclusive day count: a session starting and ending on the same date gives 1.
                int numDays = ((sessionEnd - sessionStart).Days) + 1;
                for (int i = 0; i < numDays; i++)
                {
                    DateTime date = sessionStart.AddDays(i);
                    // Each entry spans the whole calendar day, not the session's real start and
                    // end; the real times stay on sessionInfo.
                    GroupSessionInfo gs = new GroupSessionInfo { actualStartTime = date, actualEndTime = date.AddDays(1), sessionInfo = sessionInfo };
                    // A date already present always gets the entry. A new date is added only while
                    // fewer than MaxDisplayDays dates exist, so with MaxDisplayDays of 0 the map
                    // stays empty.
                    if (asv4Sessions.TryGetValue(date, out IList<GroupSessionInfo> dSessions))
                    {
                        dSessions.Add(gs);
                    }
                    else if (asv4Sessions.Count < this.MaxDisplayDays)
                    {
                        dSessions = new List<GroupSessionInfo> { gs };
                        asv4Sessions.Add(date, dSessions);
                    }

                    //add date to detail dates if not already there and we're under the limit
                    if (this.MaxDisplayDays != 0)
                    {
                        // A date is added while DetailDays has room; a date already in the list
                        // passes this test but is not added twice.
                        if (this.DetailDays.Count < this.MaxDisplayDays || this.DetailDays.Contains(date))
                        {
                            if (!this.DetailDays.Contains(date))
                            {
                                this.DetailDays.Add(date);
                            }
                        }
                        //make it a first in first out list
                        else if (this.DetailDays.Count == this.MaxDisplayDays && date > this.DetailDays.Min())
                        {
                            // When the list is full, the oldest date is evicted in favour of a
                            // newer one; dates older than every kept date are ignored. For
                            // example, with a maximum of 3 and dates {1,2,3}, date 5 gives
                            // {2,3,5}.
                            DateTime removedDate = this.DetailDays.Min();
                            this.DetailDays.Remove(removedDate);
                            this.DetailDays.Add(date);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The flag makes repeated calls no-ops. The finally block marks the object disposed and
        /// calls base.Dispose even if clearing the spans throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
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
                    disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
    }
}

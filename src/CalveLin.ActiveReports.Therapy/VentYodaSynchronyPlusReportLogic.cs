/*
 * Builds the ventilator report data for sessions recorded by a fixed set of device data sources.
 * Initialize keeps only the mode spans from those sources and sets the Yoda and heated-tube flags.
 * When the base reports data, it then runs SetSessions to pick detailed sessions and the last Yoda
 * session, and CheckDaysWithHyponea to decide between AHI and apnea count. After that it fills the
 * summary statistic group once and finally builds session details and per-range summary rows. The
 * order matters: SetSessions must run before any GetLastValue call that reads _lastSessionInfo.
 * Likewise, _modeSpans must be filled before CheckDaysWithHyponea walks it.
 */
using System;
using System.Collections.Generic;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.Base;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V5;
using CalveLin.TherapyDataContainers.PSTD.V6;
using CalveLin.TherapyDataContainers.PTD;
using DeviceDataSource = CalveLin.TherapyDataContainers.Base.DeviceDataSource;

namespace CalveLin.ActiveReports.Therapy
{
    internal class VentYodaSynchronyPlusReportLogic : VentReportLogic
    {
        /// <summary>
        /// Key of the statistic group this logic fills; Initialize only builds the group when this
        /// key is absent, so an existing group is left untouched.
        /// </summary>
        private const StatisticGroup ACTIVE_STATISTIC_GROUP = StatisticGroup.YodaSynchronyPlus;

        private bool _disposed;
        /// <summary>
        /// Filled by SetSessions while walking sessions from the end of the collection, so entries
        /// are in reverse collection order; it is handed to CreateVentSessionDetails.
        /// </summary>
        private List<SessionInfo> _detailedSessions;
        /// <summary>
        /// Kept spans keyed by their StartDate; SortedList.Add throws if two kept spans share the
        /// same start date.
        /// </summary>
        private SortedList<DateTime, DataModeSourceSpan> _modeSpans;

        /// <summary>
        /// First Yoda or clinical Yoda session met by SetSessions; it stays SessionInfo.Empty()
        /// when there is none, and it is null until SetSessions runs.
        /// </summary>
        private SessionInfo _lastSessionInfo;

        /// <summary>
        /// Set by CheckDaysWithHyponea; PopulateVentSummaryStatistics uses it to choose between the
        /// AHI row and the apnea count row.
        /// </summary>
        private bool _showAHI;
        private bool _includeHeatedTubeComponents;
        /// <summary>
        /// Set from the spans in Initialize and again from the sessions in SetSessions, so either
        /// source alone turns it on; nothing resets it to false.
        /// </summary>
        private bool _hasYodaData;

        public VentYodaSynchronyPlusReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }

        public override SortedList<DateTime, DataModeSourceSpan> ModeSpans
        {
            get { return _modeSpans; }
        }

        public override bool HasYodaData
        {
            get
            {
                return _hasYodaData;
            }
        }

        /// <summary>
        /// Creates and caches an empty session on first read, so callers never get null even before
        /// SetSessions has run.
        /// </summary>
        public SessionInfo LastSessionInfo
        {
            get
            {
                if (_lastSessionInfo == null)
                {
                    _lastSessionInfo = SessionInfo.Empty();
                }

                return _lastSessionInfo;
            }
        }

        public bool ShowAHI
        {
            get
            {
                return _showAHI;
            }
        }

        public override bool IncludeHeatedTubeComponents
        {
            get
            {
                return _includeHeatedTubeComponents;
            }
        }

        protected override StatisticGroup ActiveStatisticGroup
        {
            get { return ACTIVE_STATISTIC_GROUP; }
        }

        /// <summary>
        /// Reads the _lastSessionInfo field rather than LastSessionInfo, so before SetSessions it
        /// passes null to GetLastValue. The float is truncated to int before conversion, so 2.0
        /// becomes value 2. Enum.ToObject does not check that the number is a defined member of the
        /// enum.
        /// </summary>
        public HumidificationMethod GetHumidificationMode()
        {
            float humidificationModeValue = GetLastValue(_lastSessionInfo, RDL.Session.GetLastHumidificationMethodSetting());
            HumidificationMethod humidifierMode = (HumidificationMethod)Enum.ToObject(typeof(HumidificationMethod), (int)humidificationModeValue);
            return humidifierMode;
        }

        protected override void Initialize()
        {
            base.Initialize();

            _modeSpans = new SortedList<DateTime, DataModeSourceSpan>();

            // Every span is cast to DataModeSourceSpanV5, so a span of another type would throw
            // InvalidCastException here.
            foreach (DataModeSourceSpan span in base.ModeSpans.Values)
            {
                // Keeps spans from four sources only; spans from any other source never reach
                // _modeSpans and so are ignored by CheckDaysWithHyponea.
                if (((DataModeSourceSpanV5)span).DeviceDataSource == DeviceDataSource.SynchronyPlusTidalVolume ||
                    ((DataModeSourceSpanV5)span).DeviceDataSource == DeviceDataSource.Transport3CPAP3VS ||
                    ((DataModeSourceSpanV5)span).DeviceDataSource == DeviceDataSource.YodaSynchronyPlus ||
                    ((DataModeSourceSpanV5)span).DeviceDataSource == DeviceDataSource.ClinicalYodaSynchronyPlus)
                {
                    _modeSpans.Add(((DataModeSourceSpanV5)span).StartDate, span);
                    // Only the two Yoda sources mark Yoda data. The clinical one also turns on
                    // heated-tube components, so clinical spans set both flags.
                    if (((DataModeSourceSpanV5)span).DeviceDataSource == DeviceDataSource.YodaSynchronyPlus ||
                        ((DataModeSourceSpanV5)span).DeviceDataSource == DeviceDataSource.ClinicalYodaSynchronyPlus)
                    {
                        _hasYodaData = true;
                        if (((DataModeSourceSpanV5)span).DeviceDataSource == DeviceDataSource.ClinicalYodaSynchronyPlus)
                        {
                            _includeHeatedTubeComponents = true;
                        }
                    }
                }
            }

            // With no data, no sessions, AHI choice or statistics are built, and _lastSessionInfo
            // stays null.
            if (HasData)
            {
                // Initialize sessions
                this.SetSessions();

                // Must come after _modeSpans is filled, because the day scan only walks those
                // spans.
                CheckDaysWithHyponea(RDL.Day.GetHypopneaIndex());

                // Dictionary.Add would throw on a second add, so the group and all its statistics
                // are created only the first time.
                if (!StatisticGroups.ContainsKey(ACTIVE_STATISTIC_GROUP))
                {
                    // Initialize the summary data container
                    IDictionary<StatisticType, ISummaryStatistic> data = new Dictionary<StatisticType, ISummaryStatistic>();
                    StatisticGroups.Add(ACTIVE_STATISTIC_GROUP, data);

                    // Zero breath-rate days are left out of the connect-time-weighted average, so
                    // idle days do not pull the rate down.
                    float breathsPerMinute = GetTimeWeightedAverageExcludingZeros(RDL.Day.GetBreathRate(), RDL.Day.GetConnectTimeDuration());
                    ISummaryStatistic breathsPerMinuteStat = new SummaryStatistic<float>(StatisticType.BreathsPerMinute, breathsPerMinute);
                    data.Add(breathsPerMinuteStat.StatisticType, breathsPerMinuteStat);
                    // The same averaged value is stored under both BreathsPerMinute and
                    // BreathRate, so either key can be looked up.
                    data.Add(StatisticType.BreathRate, new SummaryStatistic<float>(StatisticType.BreathRate, breathsPerMinute));

                    float avgVolumePerMinute = GetTimeWeightedAverage(RDL.Day.GetAvgExhaledTidalVolume(), RDL.Day.GetConnectTimeDuration());
                    ISummaryStatistic avgVolumePerMinuteStat = new SummaryStatistic<float>(
                        StatisticType.AverageVolumePerMinute,
                        avgVolumePerMinute);

                    data.Add(avgVolumePerMinuteStat.StatisticType, avgVolumePerMinuteStat);
                    // The exhaled tidal volume average is stored a second time under the
                    // percentile key, with the same number as AverageVolumePerMinute.
                    data.Add(StatisticType.Ninety90PctExhaledTidalVolume, new SummaryStatistic<float>(StatisticType.Ninety90PctExhaledTidalVolume, avgVolumePerMinute));

                    float percentTrigBreaths = GetTimeWeightedAverage(RDL.Day.GetPctPatientTriggeredBreaths(), RDL.Day.GetConnectTimeDuration());
                    ISummaryStatistic percentTrigBreathsStat = new SummaryStatistic<float>(StatisticType.PercentTriggeredBreaths, percentTrigBreaths);
                    data.Add(percentTrigBreathsStat.StatisticType, percentTrigBreathsStat);
                    // The percent-triggered average is stored under two keys with the same value.
                    data.Add(StatisticType.PctPatientTriggeredBreaths, new SummaryStatistic<float>(StatisticType.PctPatientTriggeredBreaths, percentTrigBreaths));

                    float avgPeakFlow = GetTimeWeightedAverage(RDL.Day.GetPeakFlow(), RDL.Day.GetConnectTimeDuration());
                    ISummaryStatistic avgPeakFlowStat = new SummaryStatistic<float>(
                        StatisticType.PeakFlow,
                        avgPeakFlow);

                    data.Add(avgPeakFlowStat.StatisticType, avgPeakFlowStat);
                    // The peak flow average is also stored under PeakFlowAverage.
                    data.Add(StatisticType.PeakFlowAverage, new SummaryStatistic<float>(StatisticType.PeakFlowAverage, avgPeakFlow));

                    float avgLeakRate = GetTimeWeightedAverage(RDL.Day.GetAverageLeak(), RDL.Day.GetConnectTimeDuration());
                    ISummaryStatistic avgLeakRateStat = new SummaryStatistic<float>(
                        StatisticType.AverageLeak,
                        avgLeakRate);

                    data.Add(avgLeakRateStat.StatisticType, avgLeakRateStat);

                    float avgTrendAverageUnintentionalLeakRate = GetTimeWeightedAverage(RDL.Day.GetTrendAverageUnintendedLeak(), RDL.Day.GetConnectTimeDuration());
                    ISummaryStatistic avgTrendAverageUnintentionalLeakRateStat = new SummaryStatistic<float>(
                        StatisticType.AverageUnintentionalLeakTrend,
                        avgTrendAverageUnintentionalLeakRate);

                    data.Add(avgTrendAverageUnintentionalLeakRateStat.StatisticType, avgTrendAverageUnintentionalLeakRateStat);

                    float avgMinuteVent = GetTimeWeightedAverage(RDL.Day.GetAvgMinuteVent(), RDL.Day.GetConnectTimeDuration());
                    ISummaryStatistic avgMinuteVentStat = new SummaryStatistic<float>(StatisticType.AverageMinuteVent, avgMinuteVent);
                    data.Add(avgMinuteVentStat.StatisticType, avgMinuteVentStat);

                    // Apnea count uses a plain average, not weighting by connect time like the
                    // other day values.
                    float avgApneaCount = GetAverage(RDL.Day.GetApneaCount());
                    ISummaryStatistic avgApneaCountStat = new SummaryStatistic<float>(StatisticType.ApneaCount, avgApneaCount);
                    data.Add(avgApneaCountStat.StatisticType, avgApneaCountStat);
                    float avgCAIndex = GetTimeWeightedAverage(RDL.Day.GetClearAirwayApneaIndex(), RDL.Day.GetConnectTimeDuration());
                    ISummaryStatistic avgCAIndexStat = new SummaryStatistic<float>(StatisticType.ClearAirwayApneaIndex, avgCAIndex);
                    data.Add(avgCAIndexStat.StatisticType, avgCAIndexStat);

                    // Obstructive and hypopnea indexes pass true as a third argument, while the
                    // clear-airway index above does not.
                    float avgOAIndex = GetTimeWeightedAverage(RDL.Day.GetObstructedAirwayApneaIndex(), RDL.Day.GetConnectTimeDuration(), true);
                    ISummaryStatistic avgOAIndexStat = new SummaryStatistic<float>(StatisticType.ObstructedAirwayApneaIndex, avgOAIndex);
                    data.Add(avgOAIndexStat.StatisticType, avgOAIndexStat);

                    float avgHIndex = GetTimeWeightedAverage(RDL.Day.GetHypopneaIndex(), RDL.Day.GetConnectTimeDuration(), true);
                    ISummaryStatistic avgHIndexStat = new SummaryStatistic<float>(StatisticType.HypopneaIndex, avgHIndex);
                    data.Add(avgHIndexStat.StatisticType, avgHIndexStat);

                    // AHI is derived from the three index averages computed just above, so it must
                    // stay after them.
                    float ahi = ComputeAverageAHI(avgCAIndex, avgOAIndex, avgHIndex, -1f);

                    // truncate to match device
                    ahi = (float)Math.Round(ahi, 1);

                    ISummaryStatistic ahiStat = new SummaryStatistic<float>(StatisticType.AHI, ahi);
                    data.Add(ahiStat.StatisticType, ahiStat);

                    // These settings come from the last Yoda session via GetLastValue, not from
                    // averaging over days, even though the variables are named avg.
                    if (HasYodaData)
                    {
                        float avgInspirationPressureSetting = GetLastValue(_lastSessionInfo, RDL.Session.GetTrendLastIpapPressureSetting());
                        ISummaryStatistic avgInspirationPressureSettingStat = new SummaryStatistic<float>(StatisticType.AverageInspirationPressureSetting, avgInspirationPressureSetting);
                        data.Add(avgInspirationPressureSettingStat.StatisticType, avgInspirationPressureSettingStat);

                        float avgCPAPSetting = GetLastValue(_lastSessionInfo, RDL.Session.GetTrendLastCpapPressureSetting());
                        ISummaryStatistic avgCPAPSettingStat = new SummaryStatistic<float>(StatisticType.AverageCPAPSetting, avgCPAPSetting);
                        data.Add(avgCPAPSettingStat.StatisticType, avgCPAPSettingStat);

                        float avgMinimumInspirationPressureSetting = GetLastValue(_lastSessionInfo, RDL.Session.GetTrendMinIpapPressureSetting());
                        ISummaryStatistic avgMinimumInspirationPressureSettingStat = new SummaryStatistic<float>(StatisticType.MinimumInspirationPressureSetting, avgMinimumInspirationPressureSetting);
                        data.Add(avgMinimumInspirationPressureSettingStat.StatisticType, avgMinimumInspirationPressureSettingStat);

                        float avgMaximumInspirationPressureSetting = GetLastValue(_lastSessionInfo, RDL.Session.GetTrendMaxIpapPressureSetting());
                        ISummaryStatistic avgMaximumInspirationPressureSettingStat = new SummaryStatistic<float>(StatisticType.MaximumInspirationPressureSetting, avgMaximumInspirationPressureSetting);
                        data.Add(avgMaximumInspirationPressureSettingStat.StatisticType, avgMaximumInspirationPressureSettingStat);

                        float avgEPAPPressure = GetLastValue(_lastSessionInfo, RDL.Session.GetTrendLastEpapPressureSetting());
                        ISummaryStatistic avgEPAPPressureStat = new SummaryStatistic<float>(StatisticType.AverageExpirationPressureSetting, avgEPAPPressure);
                        data.Add(avgEPAPPressureStat.StatisticType, avgEPAPPressureStat);

                        float avgTargetVentSetting = GetLastValue(_lastSessionInfo, RDL.Session.GetTrendTargetTidalVolumeSetting());
                        ISummaryStatistic avgTargetVentSettingStat = new SummaryStatistic<float>(StatisticType.AverageTargetVentSetting, avgTargetVentSetting);
                        data.Add(avgTargetVentSettingStat.StatisticType, avgTargetVentSettingStat);

                        float avgBreathRateSetting = GetLastValue(_lastSessionInfo, RDL.Session.GetBreathRateSetting());
                        ISummaryStatistic avgBreathRateSettingStat = new SummaryStatistic<float>(StatisticType.AverageBreathRateSetting, avgBreathRateSetting);
                        data.Add(avgBreathRateSettingStat.StatisticType, avgBreathRateSettingStat);
                    }

                    // Chooses on the data source of the last Yoda session, not on
                    // _includeHeatedTubeComponents. A clinical span with a non-clinical last
                    // session therefore adds no humidification statistics.
                    if (((SessionInfoV6)_lastSessionInfo).DataSource == DeviceDataSource.ClinicalYodaSynchronyPlus)
                    {
                        // These four humidifier statistics exist in the group only when the last
                        // session is clinical, so readers of the group must handle their absence.
                        float humidificationModeValue = GetLastValue(_lastSessionInfo, RDL.Session.GetLastHumidificationMethodSetting());
                        ISummaryStatistic avgHumidificationModeValueStat = new SummaryStatistic<float>(StatisticType.HumidificationMode, humidificationModeValue);
                        data.Add(avgHumidificationModeValueStat.StatisticType, avgHumidificationModeValueStat);

                        float humidifierSettings = GetLastValue(_lastSessionInfo, RDL.Session.GetLastHumidifierSetting());
                        ISummaryStatistic avgHumidifierSettingsValueStat = new SummaryStatistic<float>(StatisticType.HumidifierSettings, humidifierSettings);
                        data.Add(avgHumidifierSettingsValueStat.StatisticType, avgHumidifierSettingsValueStat);

                        float humidityLevelSettings = GetLastValue(_lastSessionInfo, RDL.Session.GetLastHumidityLevelSetting());
                        ISummaryStatistic avgHumidityLevelSettingsValueStat = new SummaryStatistic<float>(StatisticType.HumidityLevelSetting, humidityLevelSettings);
                        data.Add(avgHumidityLevelSettingsValueStat.StatisticType, avgHumidityLevelSettingsValueStat);

                        float heatedTubeSettings = GetLastValue(_lastSessionInfo, RDL.Session.GetLastHeatedTubeSetting());
                        ISummaryStatistic avgHeatedTubeSettingsValueStat = new SummaryStatistic<float>(StatisticType.HeatedTubeSetting, heatedTubeSettings);
                        data.Add(avgHeatedTubeSettingsValueStat.StatisticType, avgHeatedTubeSettingsValueStat);
                    }
                }

                // setup detailed data
                CreateVentSessionDetails(_detailedSessions);
                // Runs after CreateVentSessionDetails and uses _showAHI, which
                // CheckDaysWithHyponea has already set.
                PopulateVentSummaryStatistics();
            }
        }

        /// <summary>
        /// Sets _showAHI once any active selected day inside a kept span has a non-negative value.
        /// Each span is clipped to the selection; for example, a span from day 1 to day 10 with a
        /// selection from day 5 to day 20 checks days 5 to 10. The break leaves only the inner
        /// loop, and the !_showAHI test then skips the remaining spans.
        /// </summary>
        private void CheckDaysWithHyponea(IDictionary<DateTime, float> values)
        {
            // Only a placeholder for the out parameter; TryGetValue overwrites it on every lookup.
            float value = -1f;

            foreach (DataModeSourceSpan span in _modeSpans.Values)
            {
                // Dates are reduced with .Date, so the dictionary lookup only matches keys stored
                // at midnight.
                DateTime dayIterator = ((DataModeSourceSpanV5)span).StartDate.Date < this.SelectionStartDate ? this.SelectionStartDate : ((DataModeSourceSpanV5)span).StartDate.Date;
                DateTime dayIteratorEnd = ((DataModeSourceSpanV5)span).EndDate.Date > this.SelectionEndDate ? this.SelectionEndDate : ((DataModeSourceSpanV5)span).EndDate.Date;
                if (!_showAHI)
                {
                    while (dayIterator <= dayIteratorEnd)
                    {
                        // Days listed in InactiveDays are skipped; a null InactiveDays means every
                        // day counts.
                        if (InactiveDays == null || (InactiveDays != null && !InactiveDays.Contains(dayIterator)))
                        {
                            // A missing day or a negative value does not enable AHI; a single day
                            // at 0 or above is enough.
                            if (values.TryGetValue(dayIterator, out value) && value >= 0)
                            {
                                _showAHI = true;
                                break;
                            }
                        }

                        dayIterator = dayIterator.AddDays(1);
                    }
                }
            }
        }

        /// <summary>
        /// VentSummaryList must run first to build SummaryStatisticsDateList. Each entry of each
        /// range then gets its rows loaded in this fixed order.
        /// </summary>
        private void PopulateVentSummaryStatistics()
        {
            VentSummaryList();

            foreach (VentSummaryStatisticsReportRange range in SummaryStatisticsDateList.Keys)
            {
                IList<VentSummaryStatisticsDateList> statisticsList = SummaryStatisticsDateList[range];

                for (int i = 0; i < statisticsList.Count; i++)
                {
                    // Overall AHI Score
                    if (_showAHI)
                    {
                        LoadStatisticsValue(StatisticType.AHI, statisticsList[i]);
                    }
                    else
                    {
                        LoadStatisticsValue(StatisticType.ApneaCount, statisticsList[i]);
                    }

                    // Obstructive Apneas
                    LoadStatisticsValue(StatisticType.ObstructiveApneaIndex, statisticsList[i]);

                    // Central Apneas
                    LoadStatisticsValue(StatisticType.CentralApneaIndex, statisticsList[i]);
                    // The tube temperature row is added only when the base reports heated-tube
                    // data.
                    if (HasYodaHTData)
                    {
                        LoadStatisticsValue(StatisticType.AverageSleepInspirationTubeTemperature, statisticsList[i]);
                    }

                    // Breaths/min
                    LoadStatisticsValue(StatisticType.BreathsPerMinute, statisticsList[i]);  // recorded, TW

                    // Mask Leak
                    LoadStatisticsValue(StatisticType.MaskLeakPercentile95, statisticsList[i]); // recorded, NOT TW

                    // The unintentional leak trend replaces average leak only when both the
                    // titration leak display and heated-tube data apply; otherwise average leak is
                    // loaded.
                    if (LeaksDisplayedInReport == LeakDisplayed.Titration && HasYodaHTData)
                    {
                        LoadStatisticsValue(StatisticType.AverageUnintentionalLeakTrend, statisticsList[i]); // recorded, TW
                    }
                    else
                    {
                        LoadStatisticsValue(StatisticType.AverageLeak, statisticsList[i]); // recorded, NOT TW
                    }

                    // Percent triggered breaths
                    LoadStatisticsValue(StatisticType.PercentTriggeredBreaths, statisticsList[i]);  // trigger should be treated as flow driven trigger as well - Spec3.0  recorded, TW

                    // Peak flow
                    LoadStatisticsValue(StatisticType.AveragePeakFlow, statisticsList[i]);  // recorded, TW

                    // Minute ventilation
                    LoadStatisticsValue(StatisticType.AverageMinuteVent, statisticsList[i]);  // recorded, TW
                }
            }
        }

        /// <summary>
        /// Walks sessions from the last entry back to the first. Detailed sessions are collected,
        /// their days are registered through AddDetailDaysForSession, and the first Yoda session
        /// met becomes _lastSessionInfo.
        /// </summary>
        private void SetSessions()
        {
            var sessionInfos = RDL.Session.GetSessionInfoByDate();

            _detailedSessions = new List<SessionInfo>();

            List<SessionInfo> sessionInfoList = new List<SessionInfo>(sessionInfos.Values);

            // Reset on every call, so a rerun without Yoda sessions leaves an empty session
            // instead of a stale one.
            _lastSessionInfo = SessionInfo.Empty();
            bool setLastSession = false;

            // Iterating backwards makes the first Yoda session found the last one in the
            // collection's order.
            for (int i = sessionInfoList.Count - 1; i >= 0; i--)
            {
                // Every session is cast to SessionInfoV6. Sources with no case here are skipped
                // without effect.
                switch (((SessionInfoV6)sessionInfoList[i]).DataSource)
                {
                    case DeviceDataSource.SynchronyPlusTidalVolume:
                    case DeviceDataSource.Transport3CPAP3VS:
                        // Non-Yoda sessions without detail data are skipped through continue,
                        // which moves to the next loop iteration. Non-Yoda sessions never become
                        // the last session.
                        if (!((SessionInfoV6)sessionInfoList[i]).HasDetailData)
                        {
                            continue;
                        }
                        _detailedSessions.Add(sessionInfoList[i]);
                        AddDetailDaysForSession(((SessionInfoV6)sessionInfoList[i]).StartTime, ((SessionInfoV6)sessionInfoList[i]).EndTime);
                        break;
                    case DeviceDataSource.YodaSynchronyPlus:
                    case DeviceDataSource.ClinicalYodaSynchronyPlus:
                        {
                            _hasYodaData = true;
                            // Yoda sessions also count as detailed when they carry a tidal volume
                            // channel, even without detail data.
                            if (((SessionInfoV6)sessionInfoList[i]).HasDetailData || ((SessionInfoV6)sessionInfoList[i]).ChannelTypes.Contains(PeriodicChannelTypes.TidalVolumeChannel))
                            {
                                _detailedSessions.Add(sessionInfoList[i]);
                                AddDetailDaysForSession(((SessionInfoV6)sessionInfoList[i]).StartTime, ((SessionInfoV6)sessionInfoList[i]).EndTime);
                            }
                            // Only the first Yoda session met is kept, whether or not it has
                            // detail data.
                            if (!setLastSession)
                            {
                                _lastSessionInfo = sessionInfoList[i];
                                setLastSession = true;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Can be called more than once; the _disposed flag makes later calls do nothing. The
        /// finally block sets the flag and calls base.Dispose even if clearing the collections
        /// throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (_modeSpans != null)
                        {
                            _modeSpans.Clear();
                            _modeSpans = null;
                        }

                        if (_detailedSessions != null)
                        {
                            _detailedSessions.Clear();
                            _detailedSessions = null;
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
    }
}

/*
 * Collects, for one therapy statistic group at a time, the last known device settings shown in the
 * waveform report. BuildWaveFormStatistics first calls SetLastSessionForStatisticsGroup, which
 * scans the view's sessions and stores the latest matching session in two shared fields. It then
 * reads each setting trend's last value for that session and stores it under its StatisticType in
 * a per-group dictionary. A group that is already present is not rebuilt. The humidifier settings
 * are added only when a heated-tube session was found.
 */
using System;
using System.Collections.Generic;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.TherapyDataContainers.Base;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V6;

namespace CalveLin.ActiveReports.Therapy.WaveformReport
{
    internal class WaveFormReportStatistics
    {
        /// <summary>
        /// Source of both the session list and every setting trend; never null after construction.
        /// </summary>
        private PatientSummarizedTherapyDataView _view;
        /// <summary>
        /// Outer key is the group and inner key the statistic type; each group gets one inner
        /// dictionary, filled once by BuildWaveFormStatistics.
        /// </summary>
        private IDictionary<StatisticGroup, IDictionary<StatisticType, ISummaryStatistic>> statisticGroups;
        /// <summary>
        /// Reset to SessionInfo.Empty() on every scan, so it is never null when the trend lookups
        /// read it; it stays Empty when no session matches the group.
        /// </summary>
        private SessionInfo lastSessionInfo;
        /// <summary>
        /// Null when the scan finds no qualifying session; the humidifier block in
        /// BuildWaveFormStatistics is skipped in that case.
        /// </summary>
        private SessionInfo lastHeatedTubeSessionInfo;
        /// <summary>
        /// Gets the statistic groups.
        /// </summary>
        /// <value>The statistic groups.</value>
        public IDictionary<StatisticGroup, IDictionary<StatisticType, ISummaryStatistic>> StatisticGroups
        {
            get { return statisticGroups; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WaveFormReportStatistics"/> class.
        /// </summary>
        /// <param name="view">The model therapy data object.</param>
        public WaveFormReportStatistics(PatientSummarizedTherapyDataView view)
        {
            if (view == null)
            {
                throw new ArgumentNullException("View cannot be empty");
            }
            _view = view;
            statisticGroups = new Dictionary<StatisticGroup, IDictionary<StatisticType, ISummaryStatistic>>();
        }

        /// <summary>
        /// Builds the waveform statistics values used only in the waveform report.
        /// </summary>
        /// <param name="activeStatisticGroup">The active statistic group.</param>
        public void BuildWaveFormStatistics(StatisticGroup activeStatisticGroup)
        {
            // Must run first because every lookup below reads the session fields it sets. It runs
            // even for a group that is already built, so those fields always reflect the latest
            // call.
            SetLastSessionForStatisticsGroup(activeStatisticGroup);
            // Only the first call for a group builds its entries; later calls leave the stored
            // values untouched, so the inner Add calls never meet a duplicate key.
            if (!statisticGroups.ContainsKey(activeStatisticGroup))
            {
                IDictionary<StatisticType, ISummaryStatistic> statisticDictionary = new Dictionary<StatisticType, ISummaryStatistic>();
                statisticGroups.Add(activeStatisticGroup, statisticDictionary);
                ISummaryStatistic value;

                //<ar:Field Name="MinEPAP" SectionName="Waveform"/>
                float epapMin = CommonReportUtilityFunctions.GetLastValue(lastSessionInfo, _view.Session.GetTrendMinEpapPressureSetting());
                value = new SummaryStatistic<float>(StatisticType.MinEPAPSettingTrend, epapMin);
                statisticDictionary.Add(value.StatisticType, value);

                //<ar:Field Name="MaxEPAP" SectionName="Waveform"/>
                float epapMax = CommonReportUtilityFunctions.GetLastValue(lastSessionInfo, _view.Session.GetTrendMaxEpapPressureSetting());
                value = new SummaryStatistic<float>(StatisticType.MaxEPAPSettingTrend, epapMax);
                statisticDictionary.Add(value.StatisticType, value);

                //<ar:Field Name="MinPS" SectionName="Waveform"/>
                float psMin = CommonReportUtilityFunctions.GetLastValue(lastSessionInfo, _view.Session.GetTrendMinPressureSupportSetting());
                value = new SummaryStatistic<float>(StatisticType.MinPSSettingTrend, psMin);
                statisticDictionary.Add(value.StatisticType, value);

                //<ar:Field Name="MaxPS" SectionName="Waveform"/>
                float psMax = CommonReportUtilityFunctions.GetLastValue(lastSessionInfo, _view.Session.GetTrendMaxPressureSupportSetting());
                value = new SummaryStatistic<float>(StatisticType.MaxPSSettingTrend, psMax);
                statisticDictionary.Add(value.StatisticType, value);
                
                // <ar:Field Name="MaxPressure" SectionName="Waveform" />
                float maxPressure = CommonReportUtilityFunctions.GetLastValue(lastSessionInfo, _view.Session.GetTrendMaxPressureSetting());
                value = new SummaryStatistic<float>(StatisticType.MaxPressureSettingTrend, maxPressure);
                statisticDictionary.Add(value.StatisticType, value);

                //<ar:Field Name="Flex_Setting" SectionName="Waveform"/>
                var flexSettings = CommonReportUtilityFunctions.GetLastValue(lastSessionInfo, _view.Session.GetTrendFlexSetting());
                // The inferred type is passed to SummaryStatistic<float>, the same as the other
                // settings.
                value = new SummaryStatistic<float>(StatisticType.FlexSettingTrend, flexSettings);
                statisticDictionary.Add(value.StatisticType, value);

                // Back up Rate setting
                // <ar:Field Name="BackupRate_Setting" SectionName="Waveform" />
                float backUpSetting = CommonReportUtilityFunctions.GetLastValue(lastSessionInfo, _view.Session.GetTrendBreathRateSetting());
                value = new SummaryStatistic<float>(StatisticType.BackupRateSettingTrend, backUpSetting);
                statisticDictionary.Add(value.StatisticType, value);

                // The user could change Humidifier options frequently, so we only keep the last setting
                // Those options are stored on another session info, we look for the last one available
                if (lastHeatedTubeSessionInfo != null)
                {
                    // <ar:Field Name="HMLastSetting" SectionName="Waveform" />
                    float lastHumidifierSetting = CommonReportUtilityFunctions.GetLastValue(lastHeatedTubeSessionInfo, _view.Session.GetLastHumidifierSetting());
                    value = new SummaryStatistic<float>(StatisticType.LastHMOptionSettingTrend, lastHumidifierSetting);
                    statisticDictionary.Add(value.StatisticType, value);

                    // <ar:Field Name="HumidityLevelLastSetting" SectionName="Waveform" />
                    float lastHumiditySetting = CommonReportUtilityFunctions.GetLastValue(lastHeatedTubeSessionInfo, _view.Session.GetLastHumidityLevelSetting());
                    value = new SummaryStatistic<float>(StatisticType.LastHMLevelSettingTrend, lastHumiditySetting);
                    statisticDictionary.Add(value.StatisticType, value);

                    // <ar:Field Name="HeatedTubeLastSetting" SectionName="Waveform" />
                    float lastHeatedTube = CommonReportUtilityFunctions.GetLastValue(lastHeatedTubeSessionInfo, _view.Session.GetLastHeatedTubeSetting());
                    value = new SummaryStatistic<float>(StatisticType.LastHTChoiceSettingTrend, lastHeatedTube);
                    statisticDictionary.Add(value.StatisticType, value);

                    // <ar:Field Name="HumidifierMethodLastSetting" SectionName="Waveform" />
                    float humidificationMethod = CommonReportUtilityFunctions.GetLastValue(lastHeatedTubeSessionInfo, _view.Session.GetLastHumidificationMethodSetting());
                    value = new SummaryStatistic<float>(StatisticType.LastHMMethodSettingTrend, humidificationMethod);
                    statisticDictionary.Add(value.StatisticType, value);
                }
            }
        }

        /// <summary>
        /// Sets the last session for statistics group.
        /// </summary>
        /// <param name="group">The group.</param>
        private void SetLastSessionForStatisticsGroup(StatisticGroup group)
        {
            // Selection below compares StartTime values, so the order of the values does not
            // matter, except for ties. With a strict greater-than test, the first session met with
            // an equal start time is kept.
            IDictionary<DateTime, SessionInfo> sessions = _view.Session.GetSessionInfoByDate();
            lastSessionInfo = SessionInfo.Empty();
            lastHeatedTubeSessionInfo = null;
            // Starting at DateTime.MinValue lets the first matching session with any later start
            // time be chosen.
            DateTime lastSessionInfoDate = DateTime.MinValue;
            foreach (SessionInfo info in sessions.Values)
            {
                switch (group)
                {
                    case StatisticGroup.CPAP:
                        // For CPAP and AUTOCPAP every session is cast to SessionInfoV6; a session
                        // of another type would throw InvalidCastException here.
                        if ((((SessionInfoV6)info).DataSource == DeviceDataSource.PrfPreV6Cpap) ||
                            (((SessionInfoV6)info).DataSource == DeviceDataSource.PrfPreV6Cpap_M_Series) ||
                            (((SessionInfoV6)info).DataSource == DeviceDataSource.PrfPreV6Cpap_M_Series_Tx))
                        {
                            // Only a newer session replaces the current pick. The heated-tube
                            // field is updated inside this test, so it also tracks the newest
                            // M_Series session seen so far.
                            if (((SessionInfoV6)info).StartTime > lastSessionInfoDate)
                            {
                                // Only the two M_Series sources update the heated-tube session. A
                                // later plain CPAP session moves lastSessionInfo but leaves the
                                // heated-tube session on the older M_Series one.
                                if ((((SessionInfoV6)info).DataSource == DeviceDataSource.PrfPreV6Cpap_M_Series) ||
                                    (((SessionInfoV6)info).DataSource == DeviceDataSource.PrfPreV6Cpap_M_Series_Tx))
                                {
                                    lastHeatedTubeSessionInfo = info;
                                }
                                
                                lastSessionInfoDate = ((SessionInfoV6)info).StartTime;
                                lastSessionInfo = info;
                            }
                        }
                        break;

                    case StatisticGroup.AUTOCPAP:
                        // AUTOCPAP takes only PrfS9LitaSeries sessions and uses the same session
                        // for the settings and the humidifier values.
                        if ((((SessionInfoV6)info).DataSource == DeviceDataSource.PrfS9LitaSeries) && (((SessionInfoV6)info).StartTime > lastSessionInfoDate))
                        {
                            lastHeatedTubeSessionInfo = info;
                            lastSessionInfoDate = ((SessionInfoV6)info).StartTime;
                            lastSessionInfo = info;
                        }
                        break;
                    // ASV4 and DSVent accept any session regardless of data source, without a
                    // cast, and use the newest one for both fields.
                    case StatisticGroup.ASV4:
                    case StatisticGroup.DSVent:
                        if (info.StartTime > lastSessionInfoDate)
                        {
                            lastHeatedTubeSessionInfo = info;
                            lastSessionInfoDate = info.StartTime;
                            lastSessionInfo = info;
                        }
                        break;
                    // Any other group leaves lastSessionInfo Empty and the heated-tube session
                    // null, so only the seven base settings are built, from the empty session.
                    default:
                        break;
                }
            }
        }
    }
}

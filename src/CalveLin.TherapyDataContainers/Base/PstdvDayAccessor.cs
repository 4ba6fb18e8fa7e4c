/*
 * Keeps each per-day summary series of a PatientSummarizedTherapyDataView as a map from therapy
 * day to value and hands it out through Get methods. Plain float, mode and source series are
 * returned as the very map stored, so a caller's edits change this accessor's state. Series of
 * versioned containers are instead rebuilt on every call into fresh date-sorted maps of their base
 * types through SeriesMap. The session and waveform lookups read the owning view's
 * Session.SessionInfoByDate, so View must be set first, which the view's Day setter does.
 * GetDayWaveform scans the separate PTD device data instead.
 */
using System;
using System.Collections.Generic;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V3;
using CalveLin.TherapyDataContainers.PSTD.V5;
using CalveLin.TherapyDataContainers.PSTD.V6;
using CalveLin.TherapyDataContainers.PTD;
using CalveLin.TherapyDataContainers.PTD.Periodic;

namespace CalveLin.TherapyDataContainers.Base
{
    /// <summary>
    /// The view's per-day series, keyed by therapy day: GetXxx() returns the series held as Xxx (an empty map when the
    /// input has none). Versioned containers are held as such and returned as their base types.
    /// </summary>
    public class PstdvDayAccessor
    {
        /// <summary>
        /// Back-reference to the owning view, assigned by the PatientSummarizedTherapyDataView.Day
        /// setter and null on an accessor never assigned there. GetSessionsInDay,
        /// GetWaveformTypesByDate and GetDaysWithWaveForm dereference it without a check, so on a
        /// detached accessor they throw NullReferenceException. Assigning the same accessor to a
        /// second view's Day repoints it to that view.
        /// </summary>
        internal PatientSummarizedTherapyDataView View { get; set; }

        /// <summary>
        /// The device detail data the day waveforms come from.
        /// </summary>
        public PatientTherapyDeviceData PTD { get; set; }

        /// <summary>
        /// Each float series follows this pattern: the property starts as an empty
        /// SortedDictionary, so a day without a value is a missing key rather than zero. Its GetXxx
        /// method returns that same instance, not a copy. The setter takes any IDictionary, so an
        /// assigned map keeps its own key order, and a null assigned here is what the getter then
        /// returns.
        /// </summary>
        public IDictionary<DateTime, float> NinetyPercentCpapPressure { get; set; } = new SortedDictionary<DateTime, float>();
        /// <summary>
        /// Returns the same object as NinetyPercentCpapPressure, so writes through either name are
        /// seen through the other.
        /// </summary>
        public IDictionary<DateTime, float> Get90percentCpapPressure() => NinetyPercentCpapPressure;
        public IDictionary<DateTime, float> NinetyPercentEpapPressure { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> Get90percentEpapPressure() => NinetyPercentEpapPressure;
        public IDictionary<DateTime, float> NinetyPercentIpapPressure { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> Get90percentIpapPressure() => NinetyPercentIpapPressure;
        public IDictionary<DateTime, float> NinetyPercentLeak { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> Get90percentLeak() => NinetyPercentLeak;
        public IDictionary<DateTime, float> NinetyPercentPressureSupport { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> Get90percentPressureSupport() => NinetyPercentPressureSupport;
        /// <summary>
        /// A day can be present here and absent from ApneaIndex or HypopneaIndex; nothing in this
        /// class keeps the maps' key sets in step.
        /// </summary>
        public IDictionary<DateTime, float> AHI { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetAHI() => AHI;
        public IDictionary<DateTime, float> ApneaAlarmCount { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetApneaAlarmCount() => ApneaAlarmCount;
        public IDictionary<DateTime, float> ApneaCount { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetApneaCount() => ApneaCount;
        public IDictionary<DateTime, float> ApneaIndex { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetApneaIndex() => ApneaIndex;
        public IDictionary<DateTime, float> AverageAmbientHumidity { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetAverageAmbientHumidity() => AverageAmbientHumidity;
        public IDictionary<DateTime, float> AverageAmbientTemperatureCelcius { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetAverageAmbientTemperatureCelcius() => AverageAmbientTemperatureCelcius;
        public IDictionary<DateTime, float> AverageCpapPressure { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetAverageCpapPressure() => AverageCpapPressure;
        public IDictionary<DateTime, float> AverageHeatedTubeSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetAverageHeatedTubeSetting() => AverageHeatedTubeSetting;
        public IDictionary<DateTime, float> AverageHumidifierSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetAverageHumidifierSetting() => AverageHumidifierSetting;
        public IDictionary<DateTime, float> AverageHumidityLevelSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetAverageHumidityLevelSetting() => AverageHumidityLevelSetting;
        public IDictionary<DateTime, float> AverageLastCpapPressure { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetAverageLastCpapPressure() => AverageLastCpapPressure;
        public IDictionary<DateTime, float> AverageLeak { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetAverageLeak() => AverageLeak;
        public IDictionary<DateTime, float> AverageUnintendedLeak { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetAverageUnintendedLeak() => AverageUnintendedLeak;
        public IDictionary<DateTime, float> AvgEpapPressure { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetAvgEpapPressure() => AvgEpapPressure;
        public IDictionary<DateTime, float> AvgExhaledTidalVolume { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetAvgExhaledTidalVolume() => AvgExhaledTidalVolume;
        public IDictionary<DateTime, float> AvgIpapPressure { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetAvgIpapPressure() => AvgIpapPressure;
        public IDictionary<DateTime, float> AvgMinuteVent { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetAvgMinuteVent() => AvgMinuteVent;
        public IDictionary<DateTime, float> AvgPressureSupport { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetAvgPressureSupport() => AvgPressureSupport;
        /// <summary>
        /// Kept independently of BlowerTimePOU; no code here derives this per-day figure from the
        /// periods of use, so the two agree only if whoever fills them makes them agree.
        /// </summary>
        public IDictionary<DateTime, float> BlowerTimeDuration { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetBlowerTimeDuration() => BlowerTimeDuration;
        public IDictionary<DateTime, float> BreathRate { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetBreathRate() => BreathRate;
        public IDictionary<DateTime, float> ClearAirwayApneaIndex { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetClearAirwayApneaIndex() => ClearAirwayApneaIndex;
        /// <summary>
        /// Like BlowerTimeDuration, stored apart from ConnectTimePOU with no link between them in
        /// this class.
        /// </summary>
        public IDictionary<DateTime, float> ConnectTimeDuration { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetConnectTimeDuration() => ConnectTimeDuration;
        public IDictionary<DateTime, float> CpapPressureSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetCpapPressureSetting() => CpapPressureSetting;
        public IDictionary<DateTime, float> EZStartMaxPressure { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetEZStartMaxPressure() => EZStartMaxPressure;
        public IDictionary<DateTime, float> EpapPressureSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetEpapPressureSetting() => EpapPressureSetting;
        public IDictionary<DateTime, float> FlexSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetFlexSetting() => FlexSetting;
        public IDictionary<DateTime, float> FlowLimitationIndex { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetFlowLimitationIndex() => FlowLimitationIndex;
        public IDictionary<DateTime, float> HeatedTubeSettingVaries { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetHeatedTubeSettingVaries() => HeatedTubeSettingVaries;
        public IDictionary<DateTime, float> HighPressureOutCount { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetHighPressureOutCount() => HighPressureOutCount;
        public IDictionary<DateTime, float> HumidifierMethodSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetHumidifierMethodSetting() => HumidifierMethodSetting;
        public IDictionary<DateTime, float> HumidifierSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetHumidifierSetting() => HumidifierSetting;
        public IDictionary<DateTime, float> HumidifierSettingVaries { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetHumidifierSettingVaries() => HumidifierSettingVaries;
        public IDictionary<DateTime, float> HumidifierTimeInSeconds { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetHumidifierTimeInSeconds() => HumidifierTimeInSeconds;
        public IDictionary<DateTime, float> HumidityLevelSettingVaries { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetHumidityLevelSettingVaries() => HumidityLevelSettingVaries;
        public IDictionary<DateTime, float> HypopneaIndex { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetHypopneaIndex() => HypopneaIndex;
        public IDictionary<DateTime, float> IpapPressureSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetIpapPressureSetting() => IpapPressureSetting;
        /// <summary>
        /// Separate from TimeInLargeLeak; neither map is computed from the other here.
        /// </summary>
        public IDictionary<DateTime, float> LargeLeakPercentage { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetLargeLeakPercentage() => LargeLeakPercentage;
        /// <summary>
        /// LastCpapPressure and LastCpapPressureSetting are distinct maps and may hold different
        /// values or different days.
        /// </summary>
        public IDictionary<DateTime, float> LastCpapPressure { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetLastCpapPressure() => LastCpapPressure;
        public IDictionary<DateTime, float> LastCpapPressureSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetLastCpapPressureSetting() => LastCpapPressureSetting;
        public IDictionary<DateTime, float> LastEpapPressureSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetLastEpapPressureSetting() => LastEpapPressureSetting;
        public IDictionary<DateTime, float> LastFlexSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetLastFlexSetting() => LastFlexSetting;
        public IDictionary<DateTime, float> LastHumidifierSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetLastHumidifierSetting() => LastHumidifierSetting;
        public IDictionary<DateTime, float> LastIpapPressureSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetLastIpapPressureSetting() => LastIpapPressureSetting;
        public IDictionary<DateTime, float> LowMinuteVentCount { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetLowMinuteVentCount() => LowMinuteVentCount;
        public IDictionary<DateTime, float> LowPressureOutCount { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetLowPressureOutCount() => LowPressureOutCount;
        public IDictionary<DateTime, float> LowPressureSupportCount { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetLowPressureSupportCount() => LowPressureSupportCount;
        public IDictionary<DateTime, float> LowTidalVolumeCount { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetLowTidalVolumeCount() => LowTidalVolumeCount;
        public IDictionary<DateTime, float> MaskFitPercentage { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetMaskFitPercentage() => MaskFitPercentage;
        public IDictionary<DateTime, float> MaxAvgCpapPressure { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetMaxAvgCpapPressure() => MaxAvgCpapPressure;
        public IDictionary<DateTime, float> MaxCpapPressureSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetMaxCpapPressureSetting() => MaxCpapPressureSetting;
        public IDictionary<DateTime, float> MaxHeartRate { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetMaxHeartRate() => MaxHeartRate;
        public IDictionary<DateTime, float> MaxIpapPressure { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetMaxIpapPressure() => MaxIpapPressure;
        public IDictionary<DateTime, float> MaxIpapPressureSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetMaxIpapPressureSetting() => MaxIpapPressureSetting;
        public IDictionary<DateTime, float> MaxLeak { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetMaxLeak() => MaxLeak;
        public IDictionary<DateTime, float> MaxO2Saturation { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetMaxO2Saturation() => MaxO2Saturation;
        public IDictionary<DateTime, float> MaxRepresentativeTidalVolume { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetMaxRepresentativeTidalVolume() => MaxRepresentativeTidalVolume;
        public IDictionary<DateTime, float> MaxTitratedCpapPressure { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetMaxTitratedCpapPressure() => MaxTitratedCpapPressure;
        public IDictionary<DateTime, float> MaxTitratedEpapPressure { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetMaxTitratedEpapPressure() => MaxTitratedEpapPressure;
        public IDictionary<DateTime, float> MaxTitratedIpapPressure { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetMaxTitratedIpapPressure() => MaxTitratedIpapPressure;
        public IDictionary<DateTime, float> MinCpapPressureSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetMinCpapPressureSetting() => MinCpapPressureSetting;
        public IDictionary<DateTime, float> MinEpapPressureSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetMinEpapPressureSetting() => MinEpapPressureSetting;
        public IDictionary<DateTime, float> MinHeartRate { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetMinHeartRate() => MinHeartRate;
        public IDictionary<DateTime, float> MinIpapPressureSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetMinIpapPressureSetting() => MinIpapPressureSetting;
        public IDictionary<DateTime, float> MinO2Saturation { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetMinO2Saturation() => MinO2Saturation;
        public IDictionary<DateTime, float> MinRepresentativeTidalVolume { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetMinRepresentativeTidalVolume() => MinRepresentativeTidalVolume;
        public IDictionary<DateTime, float> MinTitratedCpapPressure { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetMinTitratedCpapPressure() => MinTitratedCpapPressure;
        public IDictionary<DateTime, float> NRAHIndex { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetNRAHIndex() => NRAHIndex;
        public IDictionary<DateTime, float> ObstructedAirwayApneaIndex { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetObstructedAirwayApneaIndex() => ObstructedAirwayApneaIndex;
        public IDictionary<DateTime, float> OpeningAdaptiveThresholdPressure { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetOpeningAdaptiveThresholdPressure() => OpeningAdaptiveThresholdPressure;
        public IDictionary<DateTime, float> PatientDiscoCount { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetPatientDiscoCount() => PatientDiscoCount;
        public IDictionary<DateTime, float> PctNightCSR { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetPctNightCSR() => PctNightCSR;
        public IDictionary<DateTime, float> PctNightPB { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetPctNightPB() => PctNightPB;
        public IDictionary<DateTime, float> PctPatientTriggeredBreaths { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetPctPatientTriggeredBreaths() => PctPatientTriggeredBreaths;
        public IDictionary<DateTime, float> PeakFlow { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetPeakFlow() => PeakFlow;
        public IDictionary<DateTime, float> RERAIndex { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetRERAIndex() => RERAIndex;
        public IDictionary<DateTime, float> TimeAtDesaturation88AndBelow { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTimeAtDesaturation88AndBelow() => TimeAtDesaturation88AndBelow;
        public IDictionary<DateTime, float> TimeInApnea { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTimeInApnea() => TimeInApnea;
        public IDictionary<DateTime, float> TimeInClearAirwayApnea { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTimeInClearAirwayApnea() => TimeInClearAirwayApnea;
        public IDictionary<DateTime, float> TimeInLargeLeak { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTimeInLargeLeak() => TimeInLargeLeak;
        public IDictionary<DateTime, float> TimeInObstructedAirwayApnea { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTimeInObstructedAirwayApnea() => TimeInObstructedAirwayApnea;
        /// <summary>
        /// A map of its own, not computed from AverageUnintendedLeak by this class.
        /// </summary>
        public IDictionary<DateTime, float> TrendAverageUnintendedLeak { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendAverageUnintendedLeak() => TrendAverageUnintendedLeak;
        public IDictionary<DateTime, float> VibratorySnoreIndex { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetVibratorySnoreIndex() => VibratorySnoreIndex;

        /// <summary>
        /// Holds the mode of each therapy day's last session. ModeDataSourceSpansLastOfDay walks
        /// the requested days of this map only, so a day found only in the variant or source map is
        /// ignored. A day missing from those two maps reads there as TherapyModeVariantFlags.None
        /// and DeviceDataSource.Unknown.
        /// </summary>
        public IDictionary<DateTime, TherapyModes> LastOfDayTherapyModes { get; set; } = new SortedDictionary<DateTime, TherapyModes>();
        public IDictionary<DateTime, TherapyModes> GetLastOfDayTherapyMode() => LastOfDayTherapyModes;
        /// <summary>
        /// An alias without the Get prefix; both methods return the stored map itself.
        /// </summary>
        public IDictionary<DateTime, TherapyModes> LastOfDayTherapyMode() => LastOfDayTherapyModes;
        public IDictionary<DateTime, TherapyModeVariantFlags> LastOfDayModeVariants { get; set; } = new SortedDictionary<DateTime, TherapyModeVariantFlags>();
        public IDictionary<DateTime, TherapyModeVariantFlags> GetLastOfDayModeVariant() => LastOfDayModeVariants;
        /// <summary>
        /// Same alias pattern as LastOfDayTherapyMode, returning the stored variant map.
        /// </summary>
        public IDictionary<DateTime, TherapyModeVariantFlags> LastOfDayModeVariant() => LastOfDayModeVariants;
        public IDictionary<DateTime, DeviceDataSource> LastOfDayDeviceDataSources { get; set; } = new SortedDictionary<DateTime, DeviceDataSource>();
        /// <summary>
        /// Unlike the mode and variant maps, the source map has only the Get-prefixed method.
        /// </summary>
        public IDictionary<DateTime, DeviceDataSource> GetLastOfDayDeviceDataSource() => LastOfDayDeviceDataSources;

        /// <summary>
        /// Periods of use are stored per day as lists of V3 containers. GetBlowerTimePOU copies
        /// each day's list into a new List of AbsoluteTimeDuration inside a new sorted map. Adding
        /// or removing periods in the result leaves BlowerTimePOU untouched, although the period
        /// objects are shared between both. The copy is remade on every call.
        /// </summary>
        public IDictionary<DateTime, List<AbsoluteTimeDurationV3>> BlowerTimePOU { get; set; } = new SortedDictionary<DateTime, List<AbsoluteTimeDurationV3>>();
        public IDictionary<DateTime, IList<AbsoluteTimeDuration>> GetBlowerTimePOU() => PeriodsOfUse(BlowerTimePOU);
        /// <summary>
        /// Same stored shape and conversion as BlowerTimePOU. For example, two days holding three
        /// and one periods yield a new map with two keys whose lists hold three and one entries.
        /// </summary>
        public IDictionary<DateTime, List<AbsoluteTimeDurationV3>> ConnectTimePOU { get; set; } = new SortedDictionary<DateTime, List<AbsoluteTimeDurationV3>>();
        public IDictionary<DateTime, IList<AbsoluteTimeDuration>> GetConnectTimePOU() => PeriodsOfUse(ConnectTimePOU);

        /// <summary>
        /// Per day, a SortedList keyed by an int whose entries are lists of V3 oximetry counters.
        /// </summary>
        public IDictionary<DateTime, SortedList<int, List<HistogramCountersAtOxygenSaturationDataV3>>> TimeAtOximetry { get; set; } = new SortedDictionary<DateTime, SortedList<int, List<HistogramCountersAtOxygenSaturationDataV3>>>();
        /// <summary>
        /// Rebuilds two levels. SeriesMap.Convert creates the outer date-sorted map, and
        /// SeriesMap.ByKey creates each day's SortedList with the same int keys. Only the innermost
        /// lists are retyped, by copying. The copy compiles because the V3 counters are reference
        /// types convertible to the base type, so the new lists hold the same counter objects.
        /// </summary>
        public IDictionary<DateTime, SortedList<int, List<HistogramCountersAtOxygenSaturationData>>> GetTimeAtOximetry() =>
            SeriesMap.Convert(TimeAtOximetry, levels => SeriesMap.ByKey(levels, counters => new List<HistogramCountersAtOxygenSaturationData>(counters)));

        /// <summary>
        /// Every AtPressures series has this shape: per day, a SortedList keyed by an int whose
        /// entries are lists of V5 counters, returned through ByPressure. An empty stored map
        /// yields an empty new map, not null.
        /// </summary>
        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureDataV5>>> ClearAirwayApneasAtPressures { get; set; } = new SortedDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureDataV5>>>();
        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> GetClearAirwayApneasAtPressures() => ByPressure(ClearAirwayApneasAtPressures);
        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureDataV5>>> FlowLimitationAtPressures { get; set; } = new SortedDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureDataV5>>>();
        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> GetFlowLimitationAtPressures() => ByPressure(FlowLimitationAtPressures);
        /// <summary>
        /// Returned as a fresh copy, so sorting or trimming a day's lists in the result leaves
        /// HypopneasAtPressures as it was.
        /// </summary>
        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureDataV5>>> HypopneasAtPressures { get; set; } = new SortedDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureDataV5>>>();
        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> GetHypopneasAtPressures() => ByPressure(HypopneasAtPressures);
        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureDataV5>>> NRAHAtPressures { get; set; } = new SortedDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureDataV5>>>();
        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> GetNRAHAtPressures() => ByPressure(NRAHAtPressures);
        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureDataV5>>> ObstructedAirwayApneasAtPressures { get; set; } = new SortedDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureDataV5>>>();
        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> GetObstructedAirwayApneasAtPressures() => ByPressure(ObstructedAirwayApneasAtPressures);
        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureDataV5>>> RERAsAtPressures { get; set; } = new SortedDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureDataV5>>>();
        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> GetRERAsAtPressures() => ByPressure(RERAsAtPressures);
        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureDataV5>>> SevereSnoreAtPressures { get; set; } = new SortedDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureDataV5>>>();
        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> GetSevereSnoreAtPressures() => ByPressure(SevereSnoreAtPressures);
        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureDataV5>>> TimeAtPressures { get; set; } = new SortedDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureDataV5>>>();
        /// <summary>
        /// As with the other AtPressures series, each call allocates the full nested copy, so
        /// callers that read it repeatedly may want to keep the result.
        /// </summary>
        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> GetTimeAtPressures() => ByPressure(TimeAtPressures);

        /// <summary>
        /// The sessions of each therapy day, keyed by their start.
        /// </summary>
        public IDictionary<DateTime, SortedList<DateTime, DaySessionInfo>> GetSessionsInDay()
        {
            // Built fresh on every call from all sessions the view holds; the requested start and
            // end dates are not applied here. Each session is keyed by the date part of its start,
            // which on the view's therapy-day axis is the session's therapy day.
            var days = new SortedDictionary<DateTime, SortedList<DateTime, DaySessionInfo>>();
            // Reads through View.Session at call time, so the result reflects whatever Session
            // accessor the view holds now, even one assigned after this accessor.
            foreach (SessionInfoV6 session in View.Session.SessionInfoByDate.Values)
            {
                SortedList<DateTime, DaySessionInfo> sessions;
                // The first session of a day creates that day's list; later sessions of the same
                // day join it.
                if (!days.TryGetValue(session.StartTime.Date, out sessions))
                {
                    sessions = new SortedList<DateTime, DaySessionInfo>();
                    days.Add(session.StartTime.Date, sessions);
                }

                // SortedList.Add throws ArgumentException if two sessions of one day share a start
                // time, so starts must be unique within a day. For example, sessions starting at
                // 20:30 and 23:10 on the same therapy day give one key whose list holds both in
                // time order. Each entry wraps its session in a new DaySessionInfo.
                sessions.Add(session.StartTime, new DaySessionInfo(session));
            }

            // Days with no session have no key, so the result does not carry an empty entry for
            // every requested day.
            return days;
        }

        /// <summary>
        /// The days with waveform sessions and the channel types recorded on each.
        /// </summary>
        public SortedList<DateTime, List<PeriodicChannelTypes>> GetWaveformTypesByDate()
        {
            // A SortedList keyed by day, so days come out in date order whatever order
            // SessionInfoByDate yields its values.
            var days = new SortedList<DateTime, List<PeriodicChannelTypes>>();
            foreach (SessionInfoV6 session in View.Session.SessionInfoByDate.Values)
            {
                // Sessions without waveform contribute nothing, so a day appears only if at least
                // one of its sessions has one.
                if (!session.HasWaveForm)
                {
                    continue;
                }

                List<PeriodicChannelTypes> types;
                // The first waveform session of a day creates its channel-type list.
                if (!days.TryGetValue(session.StartTime.Date, out types))
                {
                    types = new List<PeriodicChannelTypes>();
                    days.Add(session.StartTime.Date, types);
                }

                // Channel types are merged without duplicates, in order of first appearance.
                // Sessions with channels A,B then B,C give A,B,C. A waveform session with no
                // channel types still creates the day, with an empty list.
                foreach (PeriodicChannelTypes type in session.ChannelTypes)
                {
                    if (!types.Contains(type))
                    {
                        types.Add(type);
                    }
                }
            }

            return days;
        }

        /// <summary>
        /// Returns the same newly built SortedList typed as IDictionary, so each call pays for a
        /// full rebuild.
        /// </summary>
        public IDictionary<DateTime, List<PeriodicChannelTypes>> GetDaysWithWaveForm() => GetWaveformTypesByDate();

        /// <summary>
        /// Gets the channel sessions of the PTD that start on a therapy day, keyed by their start.
        /// False when there is no PTD or the day is not a date (midnight).
        /// </summary>
        public bool GetDayWaveform(DateTime day, out SortedList<DateTime, ChannelSessionInfo> channelSessions)
        {
            // The out list is created before any check, so callers receive an empty list, never
            // null, even when the method returns false.
            channelSessions = new SortedList<DateTime, ChannelSessionInfo>();
            // PTD is device data assigned from outside. A day carrying a time part, such as noon,
            // returns false rather than being searched.
            if (PTD == null || day != day.Date)
            {
                return false;
            }

            // Matches on the date part of each channel session's start, compared with day exactly
            // as given. No SleepTimeOfDayOffset shift is applied here.
            foreach (ChannelSessionInfo session in PTD.ChannelSessions)
            {
                if (session.StartTime.Date == day)
                {
                    // Two channel sessions starting at the same moment would make Add throw
                    // ArgumentException.
                    channelSessions.Add(session.StartTime, session);
                }
            }

            // True means the search ran, not that anything matched; the list may be empty.
            return true;
        }

        private static IDictionary<DateTime, IList<AbsoluteTimeDuration>> PeriodsOfUse(IDictionary<DateTime, List<AbsoluteTimeDurationV3>> map)
        {
            // The explicit type arguments fix TOut as IList. Left to inference, TOut would be
            // List, and an IDictionary of List cannot be returned as an IDictionary of IList
            // because IDictionary is invariant.
            return SeriesMap.Convert<List<AbsoluteTimeDurationV3>, IList<AbsoluteTimeDuration>>(map, periods => new List<AbsoluteTimeDuration>(periods));
        }

        private static IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> ByPressure(IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureDataV5>>> map)
        {
            // Same two-level rebuild as GetTimeAtOximetry, for V5 pressure counters. It creates a
            // new outer SortedDictionary, a new SortedList per day with the same int keys and
            // matching capacity, and a new list per key holding the same counter objects.
            return SeriesMap.Convert(map, pressures => SeriesMap.ByKey(pressures, counters => new List<HistogramCounterAtPressureData>(counters)));
        }
    }
}

/*
 * Holds per-session therapy data in maps keyed by a DateTime and exposes each map through a getter
 * that returns it typed with base element types. GetSessionInfoByDate filters stored sessions with
 * View.IsRequestedDay before retyping them. Each event or sample series getter routes its map
 * through Series, Periodic or ByPressure, and those hand the map to SeriesMap.Convert with a
 * lambda that retypes one session's value. The float maps come back as the very dictionaries
 * stored, with no conversion and no day filter. Because every getter reads its property at call
 * time, assigning a new map changes what the next call returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V3;
using CalveLin.TherapyDataContainers.PSTD.V5;
using CalveLin.TherapyDataContainers.PSTD.V6;

namespace CalveLin.TherapyDataContainers.Base
{
    /// <summary>
    /// The view's per-session series, keyed by session start: GetXxx() returns the series held as Xxx (an empty map when
    /// the input has none). Relative times count from the session start. Versioned containers are held as such and
    /// returned as their base types.
    /// </summary>
    public class PstdvSessionAccessor
    {
        /// <summary>
        /// Optional link to the owning view, read only by GetSessionInfoByDate. A null View means
        /// no day restriction, so every stored session is returned. When it is set, each session
        /// start key is passed to View.IsRequestedDay, and only keys it accepts survive. None of
        /// the series, periodic, histogram or float getters below consults it. Because it is
        /// internal, only code in this assembly can assign it.
        /// </summary>
        internal PatientSummarizedTherapyDataView View { get; set; }

        /// <summary>
        /// Sessions are stored at their versioned type. The default SortedDictionary keeps keys in
        /// ascending time order and compares DateTime values by ticks alone, so two starts that
        /// differ only in Kind count as one key. GetSessionInfoByDate filters by key, copies the
        /// survivors into a Dictionary with ToDictionary, and then casts each SessionInfoV6 to
        /// SessionInfo through SeriesMap.Convert. ToDictionary cannot hit a duplicate key because
        /// the source is already a dictionary. For example, if three sessions are stored and View
        /// accepts two of their start keys, the result has two entries.
        /// </summary>
        public IDictionary<DateTime, SessionInfoV6> SessionInfoByDate { get; set; } = new SortedDictionary<DateTime, SessionInfoV6>();

        /// <summary>
        /// The sessions that start on the view's requested days.
        /// </summary>
        public IDictionary<DateTime, SessionInfo> GetSessionInfoByDate() =>
            SeriesMap.Convert(SessionInfoByDate.Where(pair => View == null || View.IsRequestedDay(pair.Key)).ToDictionary(pair => pair.Key, pair => pair.Value), session => (SessionInfo)session);

        /// <summary>
        /// Each session start maps to a list of RelativeTimeDataV3 entries. The paired getters
        /// cannot cast these lists directly, because List&lt;T&gt; is invariant: a
        /// List&lt;RelativeTimeDataV3&gt; is never a List&lt;RelativeTimeData&gt;. For that reason,
        /// each getter passes its map through Series, which builds new base-typed lists.
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeDataV3>> ApneaAlarms { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        /// <summary>
        /// Like every Series-based getter, this one ignores View. Sessions outside the requested
        /// days are therefore still included, unlike in GetSessionInfoByDate.
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetApneaAlarms() => Series(ApneaAlarms);
        /// <summary>
        /// Each series follows the same pattern: a settable V3-typed map with a SortedDictionary
        /// default, paired with a getter that calls Series on that map. A series stored without
        /// such a getter is reachable only through its versioned property type.
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeDataV3>> ApneaFlags { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetApneaFlags() => Series(ApneaFlags);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> AveragePressure { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        /// <summary>
        /// The returned lists are new, but their elements are the stored objects. Removing an entry
        /// from a returned list leaves the stored list intact, while changing a field on an entry
        /// changes the stored entry as well.
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetAveragePressure() => Series(AveragePressure);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> Blowers { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        /// <summary>
        /// Entries keep the order they have in the stored list, because the
        /// List&lt;RelativeTimeData&gt; copy constructor enumerates the source in sequence and does
        /// not sort.
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetBlowers() => Series(Blowers);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> BreathRate { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        /// <summary>
        /// BreathRate is a list series kept separately from the float maps BreathRateSetting and
        /// TrendBreathRateSetting further down. Writing to one of them never updates the others.
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetBreathRate() => Series(BreathRate);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> CSRFlags { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetCSRFlags() => Series(CSRFlags);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> ClearAirwayApneaFlags { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetClearAirwayApneaFlags() => Series(ClearAirwayApneaFlags);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> ClearAirwayHypopneaFlags { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetClearAirwayHypopneaFlags() => Series(ClearAirwayHypopneaFlags);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> Connectors { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetConnectors() => Series(Connectors);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> CpapPressure { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetCpapPressure() => Series(CpapPressure);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> CpapPressurePoint { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetCpapPressurePoint() => Series(CpapPressurePoint);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> CpapSetting { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetCpapSetting() => Series(CpapSetting);
        /// <summary>
        /// Every map has its own key set. A session start can appear in DesaturationFlags without
        /// appearing in SessionInfoByDate or in any other series. Callers that join maps must
        /// therefore handle a key that is missing from some of them.
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeDataV3>> DesaturationFlags { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetDesaturationFlags() => Series(DesaturationFlags);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> EpapPressure { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetEpapPressure() => Series(EpapPressure);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> EpapPressurePoint { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetEpapPressurePoint() => Series(EpapPressurePoint);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> EpapPressureSetting { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetEpapPressureSetting() => Series(EpapPressureSetting);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> ExcessiveSnoreFlags { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetExcessiveSnoreFlags() => Series(ExcessiveSnoreFlags);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> FlowLimitationFlags { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetFlowLimitationFlags() => Series(FlowLimitationFlags);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> HighPressureAlarms { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetHighPressureAlarms() => Series(HighPressureAlarms);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> HighRespiratoryRateAlarms { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetHighRespiratoryRateAlarms() => Series(HighRespiratoryRateAlarms);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> HypopneaFlags { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetHypopneaFlags() => Series(HypopneaFlags);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> IpapPressure { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetIpapPressure() => Series(IpapPressure);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> IpapPressurePoint { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetIpapPressurePoint() => Series(IpapPressurePoint);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> LargeLeakFlags { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetLargeLeakFlags() => Series(LargeLeakFlags);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> LastEZStartMaxPressure { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetLastEZStartMaxPressure() => Series(LastEZStartMaxPressure);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> Leak { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        /// <summary>
        /// Each call runs Series again and allocates fresh lists for every session. A caller that
        /// reads the same series several times can keep one result instead of calling the getter
        /// repeatedly.
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetLeak() => Series(Leak);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> LossOfSpO2SignalAlarms { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetLossOfSpO2SignalAlarms() => Series(LossOfSpO2SignalAlarms);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> LowMinuteVentilationAlarms { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetLowMinuteVentilationAlarms() => Series(LowMinuteVentilationAlarms);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> LowPressureAlarms { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetLowPressureAlarms() => Series(LowPressureAlarms);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> LowPressureSupportAlarms { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetLowPressureSupportAlarms() => Series(LowPressureSupportAlarms);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> LowSpO2Alarms { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetLowSpO2Alarms() => Series(LowSpO2Alarms);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> LowTidalVolumeAlarms { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetLowTidalVolumeAlarms() => Series(LowTidalVolumeAlarms);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> MaxAttainedIpapPressurePoint { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetMaxAttainedIpapPressurePoint() => Series(MaxAttainedIpapPressurePoint);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> MaxCpapSetting { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetMaxCpapSetting() => Series(MaxCpapSetting);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> MaxIpapPressure { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetMaxIpapPressure() => Series(MaxIpapPressure);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> MaxIpapPressureSetting { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetMaxIpapPressureSetting() => Series(MaxIpapPressureSetting);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> MaxPressureSetting { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetMaxPressureSetting() => Series(MaxPressureSetting);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> MinAttainedIpapPressurePoint { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetMinAttainedIpapPressurePoint() => Series(MinAttainedIpapPressurePoint);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> MinCpapSetting { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetMinCpapSetting() => Series(MinCpapSetting);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> MinEpapPressureSetting { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetMinEpapPressureSetting() => Series(MinEpapPressureSetting);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> MinIpapPressureSetting { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetMinIpapPressureSetting() => Series(MinIpapPressureSetting);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> MinuteVent { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        /// <summary>
        /// MinuteVent holds per-session lists, while TrendAvgMinuteVent below holds a single float
        /// per session start. The two are never derived from each other here.
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetMinuteVent() => Series(MinuteVent);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> NRAHFlags { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetNRAHFlags() => Series(NRAHFlags);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> ObstructedAirwayApneaFlags { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetObstructedAirwayApneaFlags() => Series(ObstructedAirwayApneaFlags);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> ObstructedAirwayHypopneaFlags { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetObstructedAirwayHypopneaFlags() => Series(ObstructedAirwayHypopneaFlags);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> PatientDisconnectAlarms { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetPatientDisconnectAlarms() => Series(PatientDisconnectAlarms);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> PctTrigBreaths { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetPctTrigBreaths() => Series(PctTrigBreaths);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> PeakFlow { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetPeakFlow() => Series(PeakFlow);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> PeriodicBreathingFlags { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetPeriodicBreathingFlags() => Series(PeriodicBreathingFlags);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> PressurePulseFlags { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetPressurePulseFlags() => Series(PressurePulseFlags);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> RERAFlags { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetRERAFlags() => Series(RERAFlags);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> SnoreFlags { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetSnoreFlags() => Series(SnoreFlags);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> TidalVolume { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetTidalVolume() => Series(TidalVolume);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> TimedBreathFlags { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        public IDictionary<DateTime, List<RelativeTimeData>> GetTimedBreathFlags() => Series(TimedBreathFlags);
        public IDictionary<DateTime, List<RelativeTimeDataV3>> UnintendedLeak { get; set; } = new SortedDictionary<DateTime, List<RelativeTimeDataV3>>();
        /// <summary>
        /// Assigning a replacement map to any of these properties takes effect on the next getter
        /// call, because each getter reads its property when it runs rather than caching it.
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetUnintendedLeak() => Series(UnintendedLeak);

        /// <summary>
        /// Scalar per-session values hold one float per session start instead of a list. Their
        /// getters return the stored dictionary itself, with no copy, conversion or View filter. As
        /// a result, adding or removing entries through a getter's result changes this accessor's
        /// state.
        /// </summary>
        public IDictionary<DateTime, float> BreathRateSetting { get; set; } = new SortedDictionary<DateTime, float>();
        /// <summary>
        /// The getter returns the same instance as BreathRateSetting. For example, calling
        /// GetBreathRateSetting().Clear() also empties the property.
        /// </summary>
        public IDictionary<DateTime, float> GetBreathRateSetting() => BreathRateSetting;
        public IDictionary<DateTime, float> LargeLeakPercentage { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetLargeLeakPercentage() => LargeLeakPercentage;
        public IDictionary<DateTime, float> LastHeatedTubeSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetLastHeatedTubeSetting() => LastHeatedTubeSetting;
        public IDictionary<DateTime, float> LastHumidificationMethodSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetLastHumidificationMethodSetting() => LastHumidificationMethodSetting;
        public IDictionary<DateTime, float> LastHumidifierSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetLastHumidifierSetting() => LastHumidifierSetting;
        public IDictionary<DateTime, float> LastHumidityLevelSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetLastHumidityLevelSetting() => LastHumidityLevelSetting;
        public IDictionary<DateTime, float> TrendAVAPSRateSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendAVAPSRateSetting() => TrendAVAPSRateSetting;
        /// <summary>
        /// A session without a value is simply absent from the map. Indexing the result with an
        /// unknown start throws KeyNotFoundException, so use TryGetValue or ContainsKey when a
        /// session may be missing.
        /// </summary>
        public IDictionary<DateTime, float> TrendApneaIndex { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendApneaIndex() => TrendApneaIndex;
        public IDictionary<DateTime, float> TrendAverageCpapPressure { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendAverageCpapPressure() => TrendAverageCpapPressure;
        public IDictionary<DateTime, float> TrendAverageLeak { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendAverageLeak() => TrendAverageLeak;
        public IDictionary<DateTime, float> TrendAvgBreathRate { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendAvgBreathRate() => TrendAvgBreathRate;
        public IDictionary<DateTime, float> TrendAvgExhaledTidalVolume { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendAvgExhaledTidalVolume() => TrendAvgExhaledTidalVolume;
        public IDictionary<DateTime, float> TrendAvgMinuteVent { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendAvgMinuteVent() => TrendAvgMinuteVent;
        public IDictionary<DateTime, float> TrendAvgPctPatientTriggeredBreaths { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendAvgPctPatientTriggeredBreaths() => TrendAvgPctPatientTriggeredBreaths;
        public IDictionary<DateTime, float> TrendAvgPressureSupport { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendAvgPressureSupport() => TrendAvgPressureSupport;
        /// <summary>
        /// TrendBreathRateSetting and BreathRateSetting are distinct dictionaries of the same
        /// shape. A value stored in one does not appear in the other.
        /// </summary>
        public IDictionary<DateTime, float> TrendBreathRateSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendBreathRateSetting() => TrendBreathRateSetting;
        public IDictionary<DateTime, float> TrendClearAirwayApneaIndex { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendClearAirwayApneaIndex() => TrendClearAirwayApneaIndex;
        public IDictionary<DateTime, float> TrendFlexSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendFlexSetting() => TrendFlexSetting;
        public IDictionary<DateTime, float> TrendFlowLimIndex { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendFlowLimIndex() => TrendFlowLimIndex;
        public IDictionary<DateTime, float> TrendHypopneaIndex { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendHypopneaIndex() => TrendHypopneaIndex;
        public IDictionary<DateTime, float> TrendInspiratoryTimeSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendInspiratoryTimeSetting() => TrendInspiratoryTimeSetting;
        public IDictionary<DateTime, float> TrendLastCpapPressure { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendLastCpapPressure() => TrendLastCpapPressure;
        public IDictionary<DateTime, float> TrendLastCpapPressureSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendLastCpapPressureSetting() => TrendLastCpapPressureSetting;
        public IDictionary<DateTime, float> TrendLastEpapPressureSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendLastEpapPressureSetting() => TrendLastEpapPressureSetting;
        public IDictionary<DateTime, float> TrendLastIpapPressureSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendLastIpapPressureSetting() => TrendLastIpapPressureSetting;
        public IDictionary<DateTime, float> TrendMaxEpapPressureSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendMaxEpapPressureSetting() => TrendMaxEpapPressureSetting;
        public IDictionary<DateTime, float> TrendMaxIpapPressureSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendMaxIpapPressureSetting() => TrendMaxIpapPressureSetting;
        public IDictionary<DateTime, float> TrendMaxPressureSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendMaxPressureSetting() => TrendMaxPressureSetting;
        public IDictionary<DateTime, float> TrendMaxPressureSupportSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendMaxPressureSupportSetting() => TrendMaxPressureSupportSetting;
        public IDictionary<DateTime, float> TrendMinEpapPressureSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendMinEpapPressureSetting() => TrendMinEpapPressureSetting;
        public IDictionary<DateTime, float> TrendMinIpapPressureSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendMinIpapPressureSetting() => TrendMinIpapPressureSetting;
        public IDictionary<DateTime, float> TrendMinPressureSupportSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendMinPressureSupportSetting() => TrendMinPressureSupportSetting;
        public IDictionary<DateTime, float> TrendNinetyPercentCpap { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendNinetyPercentCpap() => TrendNinetyPercentCpap;
        public IDictionary<DateTime, float> TrendNinetyPercentEpap { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendNinetyPercentEpap() => TrendNinetyPercentEpap;
        public IDictionary<DateTime, float> TrendNinetyPercentIpap { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendNinetyPercentIpap() => TrendNinetyPercentIpap;
        public IDictionary<DateTime, float> TrendObstructedAirwayApneaIndex { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendObstructedAirwayApneaIndex() => TrendObstructedAirwayApneaIndex;
        public IDictionary<DateTime, float> TrendPctOfNightInCSR { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendPctOfNightInCSR() => TrendPctOfNightInCSR;
        public IDictionary<DateTime, float> TrendPctOfNightInPB { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendPctOfNightInPB() => TrendPctOfNightInPB;
        public IDictionary<DateTime, float> TrendRERAIndex { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendRERAIndex() => TrendRERAIndex;
        public IDictionary<DateTime, float> TrendTargetTidalVolumeSetting { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendTargetTidalVolumeSetting() => TrendTargetTidalVolumeSetting;
        public IDictionary<DateTime, float> TrendTimeInLargeLeak { get; set; } = new SortedDictionary<DateTime, float>();
        public IDictionary<DateTime, float> GetTrendTimeInLargeLeak() => TrendTimeInLargeLeak;
        public IDictionary<DateTime, float> TrendVibSnoreIndex { get; set; } = new SortedDictionary<DateTime, float>();
        /// <summary>
        /// The float maps need no retyping because their value type is float and has no versioned
        /// variant. This is why their getters bypass SeriesMap entirely.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendVibSnoreIndex() => TrendVibSnoreIndex;

        /// <summary>
        /// Periodic series store RelativeTimePeriodicDataV3 elements. Their getters go through
        /// Periodic rather than Series because the element types differ, although the same list
        /// invariance forces a copy.
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimePeriodicDataV3>> MaxIpapPressurePeriodic { get; set; } = new SortedDictionary<DateTime, List<RelativeTimePeriodicDataV3>>();
        /// <summary>
        /// Like the other series getters, this one ignores View and returns every stored session.
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimePeriodicData>> GetMaxIpapPressurePeriodic() => Periodic(MaxIpapPressurePeriodic);
        public IDictionary<DateTime, List<RelativeTimePeriodicDataV3>> MinIpapPressurePeriodic { get; set; } = new SortedDictionary<DateTime, List<RelativeTimePeriodicDataV3>>();
        public IDictionary<DateTime, List<RelativeTimePeriodicData>> GetMinIpapPressurePeriodic() => Periodic(MinIpapPressurePeriodic);
        /// <summary>
        /// Histogram maps nest two levels: a session start, then an int-keyed SortedList of V5
        /// counters. The SortedList keeps its int keys in ascending order. ByPressure rebuilds that
        /// inner list for each session, casting every counter to HistogramCounterAtPressureData.
        /// </summary>
        public IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureDataV5>> ApneasAtPressures { get; set; } = new SortedDictionary<DateTime, SortedList<int, HistogramCounterAtPressureDataV5>>();
        /// <summary>
        /// The outer and inner structures are rebuilt through SeriesMap on every call. A session
        /// with four counters comes back with the same four int keys in the same order.
        /// </summary>
        public IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> GetApneasAtPressures() => ByPressure(ApneasAtPressures);
        public IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureDataV5>> FlowLimitationAtPressures { get; set; } = new SortedDictionary<DateTime, SortedList<int, HistogramCounterAtPressureDataV5>>();
        public IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> GetFlowLimitationAtPressures() => ByPressure(FlowLimitationAtPressures);
        public IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureDataV5>> HypopneasAtPressures { get; set; } = new SortedDictionary<DateTime, SortedList<int, HistogramCounterAtPressureDataV5>>();
        public IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> GetHypopneasAtPressures() => ByPressure(HypopneasAtPressures);
        public IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureDataV5>> NRAHAtPressures { get; set; } = new SortedDictionary<DateTime, SortedList<int, HistogramCounterAtPressureDataV5>>();
        public IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> GetNRAHAtPressures() => ByPressure(NRAHAtPressures);
        public IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureDataV5>> SevereSnoreAtPressures { get; set; } = new SortedDictionary<DateTime, SortedList<int, HistogramCounterAtPressureDataV5>>();
        public IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> GetSevereSnoreAtPressures() => ByPressure(SevereSnoreAtPressures);
        public IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureDataV5>> TimeAtPressures { get; set; } = new SortedDictionary<DateTime, SortedList<int, HistogramCounterAtPressureDataV5>>();
        /// <summary>
        /// TimeAtPressures has the same nested shape as the other histogram maps but its own key
        /// set. A session can have time counters and no event counters, or the reverse.
        /// </summary>
        public IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> GetTimeAtPressures() => ByPressure(TimeAtPressures);

        /// <summary>
        /// Series retypes a map of V3 lists by handing SeriesMap.Convert a lambda that copies one
        /// session's list into a new List&lt;RelativeTimeData&gt;. This compiles because
        /// IEnumerable&lt;T&gt; is covariant, so RelativeTimeDataV3 must convert to
        /// RelativeTimeData by reference. For example, a session holding three entries yields a new
        /// three-entry list with the same objects in it.
        /// </summary>
        private static IDictionary<DateTime, List<RelativeTimeData>> Series(IDictionary<DateTime, List<RelativeTimeDataV3>> map)
        {
            return SeriesMap.Convert(map, values => new List<RelativeTimeData>(values));
        }

        /// <summary>
        /// Periodic mirrors Series for periodic data. The lambda copies each session's
        /// RelativeTimePeriodicDataV3 list into a new List&lt;RelativeTimePeriodicData&gt; that
        /// holds the same element references, relying again on IEnumerable&lt;T&gt; covariance.
        /// </summary>
        private static IDictionary<DateTime, List<RelativeTimePeriodicData>> Periodic(IDictionary<DateTime, List<RelativeTimePeriodicDataV3>> map)
        {
            return SeriesMap.Convert(map, values => new List<RelativeTimePeriodicData>(values));
        }

        /// <summary>
        /// ByPressure performs a two-level conversion. The outer SeriesMap.Convert visits each
        /// session's SortedList, and for each one SeriesMap.ByKey rebuilds it with every counter
        /// converted individually. A per-element step is required because
        /// SortedList&lt;TKey,TValue&gt; is invariant in its value type, just as List&lt;T&gt; is.
        /// </summary>
        private static IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> ByPressure(IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureDataV5>> map)
        {
            // The inner lambda maps only values, so the int keys reach ByKey untouched by it. Each
            // HistogramCounterAtPressureDataV5 counter is cast explicitly to
            // HistogramCounterAtPressureData.
            return SeriesMap.Convert(map, pressures => SeriesMap.ByKey(pressures, counter => (HistogramCounterAtPressureData)counter));
        }
    }
}

/*
 * Builds the summary statistics for a ventilator therapy report, limited to data from the StrPlus,
 * Stellar, PR_600T and TrilogyC device sources. Initialize first runs the base setup, then keeps
 * only the inherited mode spans from those four sources. When data exists, it walks the sessions
 * backwards to pick the last matching session and to gather sessions with detail data. It then
 * fills one statistic group with time-weighted daily averages and with settings read from that
 * last session, and finally loads per-range summary values. Dispose releases the two collections
 * that Initialize creates.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

using CalveLin.ActiveReports.Common;
using CalveLin.ActiveReports.DataContainers;

using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.Utilities;
using CalveLin.TherapyDataContainers.Base;
using CalveLin.TherapyDataContainers.PTD;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.DataParsing.Common;
using CalveLin.TherapyDataContainers.PSTD.V5;
using CalveLin.TherapyDataContainers.PSTD.V6;

using C1.Win.C1Chart;

namespace CalveLin.ActiveReports.Therapy
{
   /// <summary>
   /// Class that contains MerlinReportLogic to support the viewable report.
   /// </summary>
   [SuppressMessage("Microsoft.Maintainability", "CA1506", Justification = "See Bug ID:65456")]
   internal class MerlinReportLogic : VentReportLogic
   {
      /// <summary>
      /// ActiveStatisticGroup returns this value, and it is the same key Initialize uses when it
      /// builds the group, so the two must stay in step.
      /// </summary>
      private const StatisticGroup activeStatisticGroup = StatisticGroup.MerlinOverAllStatistics;

      #region Dispose Methods

      /// <summary>
      /// Guards Dispose so that a second call does no work and does not call the base Dispose
      /// again.
      /// </summary>
      private bool disposed = false;

      /// <summary>
      /// Called on removal of an object, cleans up all references and calling all destructive methods.
      /// </summary>
      /// <param name="disposing">True if IDisposable</param>
      protected override void Dispose(bool disposing)
      {
         // Only the first call does the cleanup; later calls fall straight through.
         if (!disposed)
         {
            try
            {
               // The collections are cleared only on an explicit dispose, not when called from a
               // finalizer path with disposing false.
               if (disposing)
               {
                  if (modeSpans != null)
                  {
                     modeSpans.Clear();
                     // After this, ModeSpans returns null, just as it does before Initialize has
                     // run.
                     modeSpans = null;
                  }

                  if (detailedSessions != null)
                  {
                     detailedSessions.Clear();
                     detailedSessions = null;
                  }
               }
            }
            finally
            {
               // Note disposing has been done.
               disposed = true;
               // Sits in the finally block, so the base class is disposed and the flag is set even
               // if clearing a collection throws.
               base.Dispose(disposing);
            }
         }
      }

      #endregion

      /// <summary>
      /// Constructor for MerlinReportLogic.
      /// </summary>
      /// <param name="logic">The instantiation of the logic.</param>
      public MerlinReportLogic(TherapyDataReportLogic logic) : base(logic)
      {
      }

      /// <summary>
      /// Holds the matching sessions that have detail data or a breath rate channel, in the reverse
      /// of the dictionary's enumeration order; it stays null unless Initialize ran with data.
      /// </summary>
      private List<SessionInfo> detailedSessions;

      /// <summary>
      /// Holds the inherited mode spans from the four supported sources, keyed and sorted by each
      /// span's start date.
      /// </summary>
      private SortedList<DateTime, DataModeSourceSpan> modeSpans;

      /// <summary>
      /// Hides the base list and returns only the filtered spans; the value is null before
      /// Initialize and after Dispose.
      /// </summary>
      public override SortedList<DateTime, DataModeSourceSpan> ModeSpans
      {
         get
         {
            return modeSpans;
         }
      }

      /// <summary>
      /// Holds the session that Initialize picks for reading settings; it stays null until
      /// Initialize runs with data.
      /// </summary>
      private SessionInfo lastSessionInfo;

      public SessionInfo LastSessionInfo
      {
         get
         {
            // Returns an empty session instead of null when Initialize has not set one, and keeps
            // it for later calls.
            if (lastSessionInfo == null)
               lastSessionInfo = SessionInfo.Empty();

            return lastSessionInfo;
         }
      }

      protected override StatisticGroup ActiveStatisticGroup
      {
         get
         {
            return activeStatisticGroup;
         }
      }

      /// <summary>
      /// This method will initialize the statistic groups that are needed for the MerlinOverAllStatistics report section.
      /// </summary>
      protected override void Initialize()
      {
         // Runs first, because the loop below reads the base mode spans and later steps rely on
         // HasData, RDL and StatisticGroups.
         base.Initialize();

         modeSpans = new SortedList<DateTime, DataModeSourceSpan>();

         // Every base span must be a DataModeSourceSpanV5, or the cast throws
         // InvalidCastException.
         foreach (DataModeSourceSpan span in base.ModeSpans.Values)
         {
            DataModeSourceSpanV5 ventSpan = (DataModeSourceSpanV5)span;

            if (ventSpan.DeviceDataSource == DeviceDataSource.StrPlus  ||
                ventSpan.DeviceDataSource == DeviceDataSource.Stellar  ||
                ventSpan.DeviceDataSource == DeviceDataSource.PR_600T  || 
                ventSpan.DeviceDataSource == DeviceDataSource.TrilogyC)
            {
               // SortedList.Add throws ArgumentException if two kept spans share a start date.
               modeSpans.Add(ventSpan.StartDate, span);
            }
         }

         if (HasData)
         {
            // The sessions are keyed by date; copying the values into a list allows the loop below
            // to index them backwards.
            IDictionary<DateTime, SessionInfo> dicSessionInfos = RDL.Session.GetSessionInfoByDate();

            detailedSessions = new List<SessionInfo>();
            
            List<SessionInfo> effortSessions = new List<SessionInfo>(dicSessionInfos.Values);

            // Starts from an empty session, so the setting lookups below still get a value when no
            // session matches.
            lastSessionInfo = SessionInfo.Empty();

            bool lastSessionFound = false;

            // Walks from the last entry to the first. The first matching session met this way is
            // the last one in the dictionary's enumeration order, and detailed sessions are added
            // in that reverse order.
            for (int i = effortSessions.Count - 1; i >= 0; i--)
            {
               // Every session must be a SessionInfoV6, or this cast throws.
               switch (((SessionInfoV6)effortSessions[i]).DataSource)
               {
                  case DeviceDataSource.StrPlus:
                  case DeviceDataSource.Stellar:
                  case DeviceDataSource.TrilogyC:
                  case DeviceDataSource.PR_600T:
                     #region Find the most recent such session..

                     // Only the first match met in the backward walk is kept, so an earlier
                     // session cannot replace it.
                     if (!lastSessionFound)
                     {
                        lastSessionInfo = effortSessions[i];
                        lastSessionFound = true;
                     }

                     // Leaves the switch only, so matching sessions go on to the detail check
                     // below.
                     break;
                     #endregion

                  default:
                     // Continues the for loop, so sessions from other sources skip the detail
                     // check and are never added.
                     continue;
               }

               // A session counts as detailed if it has detail data or records a breath rate
               // channel, even without detail data.
               if (((SessionInfoV6)effortSessions[i]).HasDetailData || ((SessionInfoV6)effortSessions[i]).ChannelTypes.Contains(PeriodicChannelTypes.BreathRate))
               {
                  detailedSessions.Add(effortSessions[i]);
                  // Registers each calendar span from the session's start to its end so that the
                  // day-level detail covers that session.
                  AddDetailDaysForSession(((SessionInfoV6)effortSessions[i]).StartTime, ((SessionInfoV6)effortSessions[i]).EndTime);
               }
            }

            // Runs once, after the loop, with the full list of detailed sessions.
            CreateVentSessionDetails(detailedSessions);

            // The group is built only if it is not there yet, so a repeated Initialize does not
            // add the same keys again.
            if (!StatisticGroups.ContainsKey(StatisticGroup.MerlinOverAllStatistics))
            {
               // Each StatisticType can be added only once, because Dictionary.Add throws on a
               // duplicate key; any new entry needs a key not used below.
               IDictionary<StatisticType, ISummaryStatistic> stats = new Dictionary<StatisticType, ISummaryStatistic>();

               StatisticGroups.Add(StatisticGroup.MerlinOverAllStatistics, stats);

               // Each daily value is weighted by that day's connect time. For example, 10 for 2
               // hours and 12 for 6 hours gives (20 + 72) / 8 = 11.5.
               float avgCpapPressure = GetTimeWeightedAverage(RDL.Day.GetAverageCpapPressure(), RDL.Day.GetConnectTimeDuration());
               ISummaryStatistic summary = new SummaryStatistic <float> (StatisticType.AverageCpapPressure, avgCpapPressure);
               stats.Add (summary.StatisticType, summary);
               
               float avgPressureSupport = GetTimeWeightedAverage(RDL.Day.GetAvgPressureSupport(), RDL.Day.GetConnectTimeDuration());
               summary = new SummaryStatistic<float>(StatisticType.AvgPressureSupport, avgPressureSupport);
               stats.Add(summary.StatisticType, summary);

               float epap90Pressure = GetTimeWeightedAverage(RDL.Day.Get90percentEpapPressure(), RDL.Day.GetConnectTimeDuration());
               summary = new SummaryStatistic <float> (StatisticType.Pct90EpapPressure, epap90Pressure);
               stats.Add (summary.StatisticType, summary);

               float ipap90Pressure = GetTimeWeightedAverage(RDL.Day.Get90percentIpapPressure(), RDL.Day.GetConnectTimeDuration());
               summary = new SummaryStatistic <float> (StatisticType.Pct90IpapPressure, ipap90Pressure);
               stats.Add (summary.StatisticType, summary);

               float cpap90Pressure = GetTimeWeightedAverage(RDL.Day.Get90percentCpapPressure(), RDL.Day.GetConnectTimeDuration());
               summary = new SummaryStatistic <float> (StatisticType.Pct90CpapPressure, cpap90Pressure);
               stats.Add (summary.StatisticType, summary);

               // Breath rate uses a different averaging helper from the other statistics; the
               // result is stored under both AvgBreathRate and BreathRate.
               float breathRate = GetTimeWeightedAverageExcludingZeros(RDL.Day.GetBreathRate(), RDL.Day.GetConnectTimeDuration());
               summary = new SummaryStatistic <float> (StatisticType.AvgBreathRate, breathRate);
               stats.Add (summary.StatisticType, summary);
               // Several values below are stored under two keys, so report code that looks up
               // either key gets the same number.
               stats.Add(StatisticType.BreathRate, new SummaryStatistic<float>(StatisticType.BreathRate, breathRate));

               float avgTidalVolume = GetTimeWeightedAverage(RDL.Day.GetAvgExhaledTidalVolume(), RDL.Day.GetConnectTimeDuration());
               summary = new SummaryStatistic<float>(StatisticType.AvgTidalVolume, avgTidalVolume);
               stats.Add(summary.StatisticType, summary);
               stats.Add(StatisticType.Ninety90PctExhaledTidalVolume, new SummaryStatistic<float>(StatisticType.Ninety90PctExhaledTidalVolume, avgTidalVolume));

               float avgPctPatientTriggeredBreaths = GetTimeWeightedAverage(RDL.Day.GetPctPatientTriggeredBreaths(), RDL.Day.GetConnectTimeDuration());
               summary = new SummaryStatistic<float>(StatisticType.AvgPctPatientTriggeredBreaths, avgPctPatientTriggeredBreaths);
               stats.Add(summary.StatisticType, summary);
               stats.Add(StatisticType.PctPatientTriggeredBreaths, new SummaryStatistic<float>(StatisticType.PctPatientTriggeredBreaths, avgPctPatientTriggeredBreaths));

               float leak = GetTimeWeightedAverage(RDL.Day.GetAverageLeak(), RDL.Day.GetConnectTimeDuration());
               summary = new SummaryStatistic <float> (StatisticType.AvgLeak, leak);
               stats.Add (summary.StatisticType, summary);
               stats.Add(StatisticType.AverageLeak, new SummaryStatistic<float>(StatisticType.AverageLeak, leak));

               float unintentedLeak = GetTimeWeightedAverage(RDL.Day.GetTrendAverageUnintendedLeak(), RDL.Day.GetConnectTimeDuration());
               summary = new SummaryStatistic<float>(StatisticType.AvgUnintendedLeak, unintentedLeak);
               stats.Add(summary.StatisticType, summary);

               float avMinVent = GetTimeWeightedAverage(RDL.Day.GetAvgMinuteVent(), RDL.Day.GetConnectTimeDuration());
               summary = new SummaryStatistic <float> (StatisticType.AvgMinuteVent, avMinVent);
               stats.Add (summary.StatisticType, summary);
               stats.Add(StatisticType.AverageMinuteVent, new SummaryStatistic<float>(StatisticType.AverageMinuteVent, avMinVent));

               float avgCAI = GetTimeWeightedAverage(RDL.Day.GetClearAirwayApneaIndex(), RDL.Day.GetConnectTimeDuration());
               summary = new SummaryStatistic<float>(StatisticType.AvgClearAirwayApneaIndex, avgCAI);
               stats.Add(summary.StatisticType, summary);
               stats.Add(StatisticType.CentralApneaIndex, new SummaryStatistic<float>(StatisticType.CentralApneaIndex, avgCAI));

               // Only the obstructed-airway and hypopnea averages pass the extra true flag to the
               // averaging helper.
               float avgOAI = GetTimeWeightedAverage(RDL.Day.GetObstructedAirwayApneaIndex(), RDL.Day.GetConnectTimeDuration(), true);
               summary = new SummaryStatistic<float>(StatisticType.AvgObstructedAirwayApneaIndex, avgOAI);
               stats.Add(summary.StatisticType, summary);

               float avgHYP = GetTimeWeightedAverage(RDL.Day.GetHypopneaIndex(), RDL.Day.GetConnectTimeDuration(), true);
               summary = new SummaryStatistic<float>(StatisticType.AvgHypopneaIndex, avgHYP);
               stats.Add(summary.StatisticType, summary);
               stats.Add(StatisticType.HypopneaIndex, new SummaryStatistic<float>(StatisticType.HypopneaIndex, avgHYP));

               // Combines the three indices, then rounds to one decimal; Math.Round uses
               // round-half-to-even, so 4.26 becomes 4.3 and 2.25 becomes 2.2.
               float ahi = (float)Math.Round(ComputeAverageAHI(avgCAI, avgOAI, avgHYP, -1), 1);
               summary = new SummaryStatistic<float>(StatisticType.AHI, ahi);
               stats.Add(summary.StatisticType, summary);
               stats.Add(StatisticType.ApneaHypopneaIndex, new SummaryStatistic<float>(StatisticType.ApneaHypopneaIndex, ahi));

               float fLIndexTotal = GetTimeWeightedAverage(RDL.Day.GetFlowLimitationIndex(), RDL.Day.GetConnectTimeDuration());
               summary = new SummaryStatistic <float> (StatisticType.FLIndexTotal, fLIndexTotal);
               stats.Add (summary.StatisticType, summary);
               stats.Add(StatisticType.FlowLimitationIndex, new SummaryStatistic<float>(StatisticType.FlowLimitationIndex, fLIndexTotal));

               float vsIndex = GetTimeWeightedAverage(RDL.Day.GetVibratorySnoreIndex(), RDL.Day.GetConnectTimeDuration());
               summary = new SummaryStatistic<float>(StatisticType.VSIndex, vsIndex);
               stats.Add(summary.StatisticType, summary);
               stats.Add(StatisticType.VibratorySnoreIndex, new SummaryStatistic<float>(StatisticType.VibratorySnoreIndex, vsIndex));

               // Total large leak time and total connect time are summed over all days before
               // dividing, so each day counts in proportion to its length.
               TimeSpan totalLargeLeakTime = GetTotalDuration(RDL.Day.GetTimeInLargeLeak());
               TimeSpan totalConnectTime = GetTotalDuration(RDL.Day.GetConnectTimeDuration());
               // The ratio is cast to float before it is scaled; 30 minutes of large leak in 480
               // connected minutes gives 0.0625 × 100 = 6.25. Zero connect time gives NaN or
               // infinity instead of an exception, because the division is floating point.
               float largeLeakPer = (float)(totalLargeLeakTime.TotalMinutes / totalConnectTime.TotalMinutes) * 100.0f;
               summary = new SummaryStatistic<float>(StatisticType.LargeLeakPercentage, largeLeakPer);
               stats.Add(summary.StatisticType, summary);

               // The settings below come from the single session chosen in the backward walk, not
               // from an average over days.
               float ipapSetting = GetLastValue(lastSessionInfo, RDL.Session.GetTrendLastIpapPressureSetting());
               summary = new SummaryStatistic<float>(StatisticType.IpapPressureSetting, ipapSetting);
               stats.Add(summary.StatisticType, summary);

               float epapSetting = GetLastValue(lastSessionInfo, RDL.Session.GetTrendLastEpapPressureSetting());
               summary = new SummaryStatistic<float>(StatisticType.EpapPressureSetting, epapSetting);
               stats.Add(summary.StatisticType, summary);   

               float cpapSetting = GetLastValue(lastSessionInfo, RDL.Session.GetTrendLastCpapPressureSetting());
               summary = new SummaryStatistic<float>(StatisticType.CpapPressureSetting, cpapSetting);
               stats.Add(summary.StatisticType, summary);

               float breathRateSetting = GetLastValue(lastSessionInfo, RDL.Session.GetTrendBreathRateSetting());
               summary = new SummaryStatistic<float>(StatisticType.AssistedBreathRateSetting, breathRateSetting);
               stats.Add(summary.StatisticType, summary);

               float avapsRate = GetLastValue(lastSessionInfo, RDL.Session.GetTrendAVAPSRateSetting());
               summary = new SummaryStatistic<float>(StatisticType.AVAPSRateSetting, avapsRate);
               stats.Add(summary.StatisticType, summary);

               float targetTidalVolumeSetting = GetLastValue(lastSessionInfo, RDL.Session.GetTrendTargetTidalVolumeSetting());
               summary = new SummaryStatistic<float>(StatisticType.TargetTidalVolumeSetting, targetTidalVolumeSetting);
               stats.Add(summary.StatisticType, summary);

               float minIpapSetting = GetLastValue(lastSessionInfo, RDL.Session.GetTrendMinIpapPressureSetting());
               summary = new SummaryStatistic<float>(StatisticType.MinIpapPressureSetting, minIpapSetting);
               stats.Add(summary.StatisticType, summary);

               float maxIpapSetting = GetLastValue(lastSessionInfo, RDL.Session.GetTrendMaxIpapPressureSetting());
               summary = new SummaryStatistic<float>(StatisticType.MaxIpapPressureSetting, maxIpapSetting);
               stats.Add(summary.StatisticType, summary);

               // The RERA index is a time-weighted daily average like the values above, even
               // though it sits among the settings.
               float avgRERA = GetTimeWeightedAverage(RDL.Day.GetRERAIndex(), RDL.Day.GetConnectTimeDuration());
               summary = new SummaryStatistic<float>(StatisticType.AvgRERAIndex, avgRERA);
               stats.Add(summary.StatisticType, summary);

               float minEpapSetting = GetLastValue(lastSessionInfo, RDL.Session.GetTrendMinEpapPressureSetting());
               summary = new SummaryStatistic<float>(StatisticType.MinEpapPressureSetting, minEpapSetting);
               stats.Add(summary.StatisticType, summary);

               float maxEpapSetting = GetLastValue(lastSessionInfo, RDL.Session.GetTrendMaxEpapPressureSetting());
               summary = new SummaryStatistic<float>(StatisticType.MaxEpapPressureSetting, maxEpapSetting);
               stats.Add(summary.StatisticType, summary);

               float minPressureSupportSetting = GetLastValue(lastSessionInfo, RDL.Session.GetTrendMinPressureSupportSetting());
               summary = new SummaryStatistic<float>(StatisticType.MinPressureSupportSetting, minPressureSupportSetting);
               stats.Add(summary.StatisticType, summary);

               float maxPressureSupportSetting = GetLastValue(lastSessionInfo, RDL.Session.GetTrendMaxPressureSupportSetting());
               summary = new SummaryStatistic<float>(StatisticType.MaxPressureSupportSetting, maxPressureSupportSetting);
               stats.Add(summary.StatisticType, summary);

               float maxPressureSetting = GetLastValue(lastSessionInfo, RDL.Session.GetTrendMaxPressureSetting());
               summary = new SummaryStatistic<float>(StatisticType.MaxPressureSetting, maxPressureSetting);
               stats.Add(summary.StatisticType, summary);

               float inspiratorytiming = GetLastValue(lastSessionInfo, RDL.Session.GetTrendInspiratoryTimeSetting());
               summary = new SummaryStatistic<float>(StatisticType.InspiratoryTimeSetting, inspiratorytiming);
               stats.Add(summary.StatisticType, summary);

               // The humidifier settings are added only when the chosen session comes from
               // Stellar, PR_600T or TrilogyC. For StrPlus sessions these keys are missing, so
               // readers must check that a key is present.
               if (((SessionInfoV6)lastSessionInfo).DataSource == DeviceDataSource.Stellar ||
                   ((SessionInfoV6)lastSessionInfo).DataSource == DeviceDataSource.PR_600T ||
                   ((SessionInfoV6)lastSessionInfo).DataSource == DeviceDataSource.TrilogyC)   
               { 
                  // Add Humidifier summary section.
                  float humidificationMethodSetting = GetLastValue(lastSessionInfo, RDL.Session.GetLastHumidificationMethodSetting());
                  // The humidification method is stored as a float; GetHumidificationMode turns
                  // the same value into the enum.
                  summary = new SummaryStatistic<float>(StatisticType.HumidificationMethodSetting, humidificationMethodSetting);
                  stats.Add(summary.StatisticType, summary);

                  float humidifierSetting = GetLastValue(lastSessionInfo, RDL.Session.GetLastHumidifierSetting());
                  summary = new SummaryStatistic<float>(StatisticType.HumidifierSetting, humidifierSetting);
                  stats.Add(summary.StatisticType, summary);

                  float humidityLevelSetting = GetLastValue(lastSessionInfo, RDL.Session.GetLastHumidityLevelSetting());
                  summary = new SummaryStatistic<float>(StatisticType.HumidityLevelSetting, humidityLevelSetting);
                  stats.Add(summary.StatisticType, summary);

                  float heatedTubeSetting = GetLastValue(lastSessionInfo, RDL.Session.GetLastHeatedTubeSetting());
                  summary = new SummaryStatistic<float>(StatisticType.HeatedTubeSetting, heatedTubeSetting);
                  stats.Add(summary.StatisticType, summary);


                  // Only PR_600T and TrilogyC sessions add large leak time per day and percent
                  // night PB; with Stellar these keys stay missing.
                  if ((((SessionInfoV6)lastSessionInfo).DataSource == DeviceDataSource.PR_600T) ||
                      (((SessionInfoV6)lastSessionInfo).DataSource == DeviceDataSource.TrilogyC) )
                  { 
                     // Add time in large leak per day and percent TimeInNightPB.
                     IDictionary<DateTime, float> timeInLargeLeak = RDL.Day.GetTimeInLargeLeak();
                     // Unlike LargeLeakPercentage, this gives an average duration per day, so it
                     // is stored as a TimeSpan statistic rather than a float.
                     TimeSpan avgLargeleakTime = GetAverageDurationPerDay(timeInLargeLeak, RDL.Day.GetConnectTimeDuration());
                     summary = new SummaryStatistic<TimeSpan>(StatisticType.TimeInLargeLeakPerDay, avgLargeleakTime);
                     stats.Add(summary.StatisticType, summary);

                     float percentTimeInNightPB = GetTimeWeightedAverage(RDL.Day.GetPctNightPB(), RDL.Day.GetConnectTimeDuration());
                     summary = new SummaryStatistic<float>(StatisticType.TimeInNightPB, percentTimeInNightPB);
                     stats.Add(summary.StatisticType, summary);
                  }
               }
            }

            // Runs whenever there is data, even if the statistic group was already present and was
            // not rebuilt.
            PopulateVentSummaryStatistics();
         }
      }

      /// <summary>
      /// Reads the field and not LastSessionInfo, so before Initialize sets it, a null session is
      /// passed to GetLastValue.
      /// </summary>
      public CalveLin.TherapyDataContainers.HumidificationMethod GetHumidificationMode()
      {
         // The setting is the same humidification method value stored in the statistic group,
         // despite the variable's name.
         float humidityLevel = GetLastValue(lastSessionInfo, RDL.Session.GetLastHumidificationMethodSetting());
         // The cast truncates toward zero, so 2.9 becomes 2. Enum.ToObject does not check that the
         // number is defined, so an undefined value comes back as an unnamed enum value instead of
         // throwing.
         HumidificationMethod humidificationMethodSetting = (HumidificationMethod)Enum.ToObject(typeof(HumidificationMethod), (int)humidityLevel);
         return humidificationMethodSetting;
      }

      /// <summary>
      /// This method fills the data structures used to display the Merlin Summary Statistics.
      /// </summary>
      private void PopulateVentSummaryStatistics()
      {
         // Called before SummaryStatisticsDateList is read by the loop below.
         VentSummaryList();

         // Each report range maps to a list of date entries, and each entry gets the same fixed
         // set of statistics.
         foreach (VentSummaryStatisticsReportRange range in SummaryStatisticsDateList.Keys)
         {
            IList<VentSummaryStatisticsDateList> dateList = SummaryStatisticsDateList[range];

            for (int index = 0; index < dateList.Count; index++)
            {
               LoadStatisticsValue(StatisticType.AHI, dateList[index]);
               LoadStatisticsValue(StatisticType.ClearAirwayApneaIndex, dateList[index]);
               LoadStatisticsValue(StatisticType.ObstructedAirwayApneaIndex, dateList[index]);
               LoadStatisticsValue(StatisticType.HypopneaIndex, dateList[index]);
               LoadStatisticsValue(StatisticType.AvgBreathRate, dateList[index]);
               LoadStatisticsValue(StatisticType.ExhaledTidalVolume, dateList[index]);
               // Exactly one leak statistic is loaded per entry: AvgLeak when the report shows
               // mask pressure leaks, and AvgUnintendedLeak for any other LeakDisplayed value.
               if(LeaksDisplayedInReport == LeakDisplayed.MaskPressure)
               {
                  LoadStatisticsValue(StatisticType.AvgLeak, dateList[index]);
               }
               else
               {
                  LoadStatisticsValue(StatisticType.AvgUnintendedLeak, dateList[index]);
               }
               // These two loads run for every entry, whichever leak statistic was chosen above.
               LoadStatisticsValue(StatisticType.AvgPctPatientTriggeredBreaths, dateList[index]);
               LoadStatisticsValue(StatisticType.AvgMinuteVent, dateList[index]);
            }
         }
      }
   }
}

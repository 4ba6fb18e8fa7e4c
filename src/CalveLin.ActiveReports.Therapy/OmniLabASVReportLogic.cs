/*
 * Builds the OmniLab ASV statistic group for a report. Initialize first runs the base setup and
 * keeps only the mode spans recorded by the SYSTEM_ONE source in an ASV therapy mode. When there
 * is data, it then computes daily summary values from RDL.Day series, each paired with the day's
 * connect-time series, into a new StatisticGroups entry keyed OMNILAB_ASV. Ten of the eighteen
 * values are stored under two statistic types, so either key finds the same number. The ModeSpans
 * override exposes the filtered spans, ActiveStatisticGroup names the same group key, and Dispose
 * releases the span list.
 */
using System;
using System.Collections.Generic;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.TherapyDataContainers.Base;
using CalveLin.TherapyDataContainers.DataParsing.Common;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V5;

namespace CalveLin.ActiveReports.Therapy
{
    /// <summary>
    /// OmniLab ASV ReportLogic
    /// </summary>
    internal class OmniLabASVReportLogic : TherapyDataReportLogic
    {
        #region Constants

        /// <summary>
        /// Key of the group that Initialize fills and that ActiveStatisticGroup returns.
        /// </summary>
        private const StatisticGroup activeStatisticGroup = StatisticGroup.OMNILAB_ASV;

        #endregion

        #region Private Members

        private bool disposed;
        /// <summary>
        /// Spans kept by Initialize, keyed by start date. The field is null until Initialize runs
        /// and again after Dispose, and ModeSpans returns it as it is.
        /// </summary>
        private SortedList<DateTime, DataModeSourceSpan> modeSpans;

        #endregion

        #region Constructors

        public OmniLabASVReportLogic(TherapyDataReportLogic logic) : base(logic)
        {
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Inherited Initialization method
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            this.modeSpans = new SortedList<DateTime, DataModeSourceSpan>();
            // Reads base.ModeSpans explicitly, because this class's ModeSpans override returns the
            // filtered list being built. Every span must be a DataModeSourceSpanV5, or the cast
            // throws.
            foreach (var modeSpan in base.ModeSpans.Values)
            {
                if ((((DataModeSourceSpanV5)modeSpan).DeviceDataSource == DeviceDataSource.SYSTEM_ONE) && (TherapyModeUtilities.IsASVMode(((DataModeSourceSpanV5)modeSpan).TherapyMode)))
                {
                    // SortedList.Add throws ArgumentException if two kept spans share a StartDate.
                    this.modeSpans.Add(((DataModeSourceSpanV5)modeSpan).StartDate, modeSpan);
                }
            }

            // The group is built only once: a later Initialize finds the key and skips this block.
            // When there is no data, no group is added at all.
            if (HasData && !this.StatisticGroups.ContainsKey(activeStatisticGroup))
            {
                // The empty dictionary is registered first and then filled through the same
                // reference. Dictionary.Add throws on a repeated StatisticType, so each new
                // statistic needs a type not yet used in this block.
                IDictionary<StatisticType, ISummaryStatistic> summaryStatisticList = new Dictionary<StatisticType, ISummaryStatistic>();
                this.StatisticGroups.Add(activeStatisticGroup, summaryStatisticList);

                float aveEpap = GetTimeWeightedAverage(RDL.Day.GetAvgEpapPressure(), RDL.Day.GetConnectTimeDuration());
                ISummaryStatistic summaryStatistic = new SummaryStatistic<float>(StatisticType.EPAPAVG_STATISTIC_TYPE, aveEpap);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);
                // The same EPAP average is stored a second time under AvgEPAP.
                summaryStatisticList.Add(StatisticType.AvgEPAP, new SummaryStatistic<float>(StatisticType.AvgEPAP, aveEpap));

                // The average pressure support series feeds both the IPAPAVG entry and the
                // AvgPressureSupport entry.
                float aveIpap = GetTimeWeightedAverage(RDL.Day.GetAvgPressureSupport(), RDL.Day.GetConnectTimeDuration());
                summaryStatistic = new SummaryStatistic<float>(StatisticType.IPAPAVG_STATISTIC_TYPE, aveIpap);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);
                summaryStatisticList.Add(StatisticType.AvgPressureSupport, new SummaryStatistic<float>(StatisticType.AvgPressureSupport, aveIpap));

                // The 90 percent pressure support series goes under MAXPS_STATISTIC_TYPE. The next
                // value, taken from the 90 percent EPAP series, goes under MAXEPAP_STATISTIC_TYPE.
                float ninetyEpap = GetTimeWeightedAverage(RDL.Day.Get90percentPressureSupport(), RDL.Day.GetConnectTimeDuration());
                summaryStatistic = new SummaryStatistic<float>(StatisticType.MAXPS_STATISTIC_TYPE, ninetyEpap);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);
                summaryStatisticList.Add(StatisticType.Ninety90PctPressureSupport, new SummaryStatistic<float>(StatisticType.Ninety90PctPressureSupport, ninetyEpap));

                float ninetyIpap = GetTimeWeightedAverage(RDL.Day.Get90percentEpapPressure(), RDL.Day.GetConnectTimeDuration());
                summaryStatistic = new SummaryStatistic<float>(StatisticType.MAXEPAP_STATISTIC_TYPE, ninetyIpap);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);
                summaryStatisticList.Add(StatisticType.Ninety90PctEPAP, new SummaryStatistic<float>(StatisticType.Ninety90PctEPAP, ninetyIpap));

                float pctPB = GetTimeWeightedAverage(RDL.Day.GetPctNightPB(), RDL.Day.GetConnectTimeDuration());
                summaryStatistic = new SummaryStatistic<float>(StatisticType.PBPERCENT_STATISTIC_TYPE, pctPB);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);

                float pctCSR = GetTimeWeightedAverage(RDL.Day.GetPctNightCSR(), RDL.Day.GetConnectTimeDuration());
                summaryStatistic = new SummaryStatistic<float>(StatisticType.CSRPERCENT_STATISTIC_TYPE, pctCSR);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);
                // AvgNightPB receives the periodic breathing value pctPB, not pctCSR.
                summaryStatisticList.Add(StatisticType.AvgNightPB, new SummaryStatistic<float>(StatisticType.AvgNightPB, pctPB));

                // The three event indices pass true as a third argument to GetTimeWeightedAverage,
                // unlike the other averages in this block.
                float caiAvg = GetTimeWeightedAverage(RDL.Day.GetClearAirwayApneaIndex(), RDL.Day.GetConnectTimeDuration(), true);
                summaryStatistic = new SummaryStatistic<float>(StatisticType.CAI_STATISTIC_TYPE, caiAvg);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);

                float oaiAvg = GetTimeWeightedAverage(RDL.Day.GetObstructedAirwayApneaIndex(), RDL.Day.GetConnectTimeDuration(), true);
                // The obstructed airway apnea index is stored under AI_STATISTIC_TYPE.
                summaryStatistic = new SummaryStatistic<float>(StatisticType.AI_STATISTIC_TYPE, oaiAvg);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);

                float hiAvg = GetTimeWeightedAverage(RDL.Day.GetHypopneaIndex(), RDL.Day.GetConnectTimeDuration(), true);
                summaryStatistic = new SummaryStatistic<float>(StatisticType.HI_STATISTIC_TYPE, hiAvg);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);

                // ComputeAverageAHI receives the clear airway, hypopnea and obstructed averages,
                // with -1 as its second argument and the obstructed average as its fourth.
                float ahiAvg = ComputeAverageAHI(caiAvg, -1, hiAvg, oaiAvg);
                summaryStatistic = new SummaryStatistic<float>(StatisticType.AHI_STATISTIC_TYPE, ahiAvg);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);
                summaryStatisticList.Add(StatisticType.ApneaHypopneaIndex, new SummaryStatistic<float>(StatisticType.ApneaHypopneaIndex, ahiAvg));

                float vsiAvg = GetTimeWeightedAverage(RDL.Day.GetVibratorySnoreIndex(), RDL.Day.GetConnectTimeDuration());
                summaryStatistic = new SummaryStatistic<float>(StatisticType.VSI_STATISTIC_TYPE, vsiAvg);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);

                float fliAvg = GetTimeWeightedAverage(RDL.Day.GetFlowLimitationIndex(), RDL.Day.GetConnectTimeDuration());
                summaryStatistic = new SummaryStatistic<float>(StatisticType.FLI_STATISTIC_TYPE, fliAvg);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);

                // Average large-leak time per day, stored as a TimeSpan rather than a float.
                TimeSpan leakDuration = GetAverageDurationPerDay(RDL.Day.GetTimeInLargeLeak(), RDL.Day.GetConnectTimeDuration());       
                summaryStatistic = new SummaryStatistic<TimeSpan>(StatisticType.LLD_STATISTIC_TYPE, leakDuration);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);
                summaryStatisticList.Add(StatisticType.AvgLargeLeakTime, new SummaryStatistic<TimeSpan>(StatisticType.AvgLargeLeakTime, leakDuration));

                TimeSpan leakDurationTotal = GetTotalDuration(RDL.Day.GetTimeInLargeLeak());
                TimeSpan connTotal = GetTotalDuration(RDL.Day.GetConnectTimeDuration());

                // Percentage of connected minutes spent in large leak, computed from totals rather
                // than daily averages. Example: 30 leak minutes over 360 connected minutes gives
                // 30 / 360 * 100 ≈ 8.33. The division is done in double, so zero connected time
                // yields NaN or infinity instead of throwing.
                float leakRatio = (float)(leakDurationTotal.TotalMinutes / connTotal.TotalMinutes) * 100f;
                summaryStatistic = new SummaryStatistic<float>(StatisticType.LLPERCENT_STATISTIC_TYPE, leakRatio);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);
                summaryStatisticList.Add(StatisticType.LargeLeakPct, new SummaryStatistic<float>(StatisticType.LargeLeakPct, leakRatio));

                // Breath rate uses the ExcludingZeros variant of the time-weighted average; every
                // other value here uses the plain one.
                float rrAvg = GetTimeWeightedAverageExcludingZeros(RDL.Day.GetBreathRate(), RDL.Day.GetConnectTimeDuration());
                summaryStatistic = new SummaryStatistic<float>(StatisticType.RR_STATISTIC_TYPE, rrAvg);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);
                summaryStatisticList.Add(StatisticType.BreathRate, new SummaryStatistic<float>(StatisticType.BreathRate, rrAvg));

                float ptAvg = GetTimeWeightedAverage(RDL.Day.GetPctPatientTriggeredBreaths(), RDL.Day.GetConnectTimeDuration());
                summaryStatistic = new SummaryStatistic<float>(StatisticType.PCPERCENT_STATISTIC_TYPE, ptAvg);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);

                float mvAvg = GetTimeWeightedAverage(RDL.Day.GetAvgMinuteVent(), RDL.Day.GetConnectTimeDuration());
                summaryStatistic = new SummaryStatistic<float>(StatisticType.MV_STATISTIC_TYPE, mvAvg);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);
                summaryStatisticList.Add(StatisticType.AverageMinuteVent, new SummaryStatistic<float>(StatisticType.AverageMinuteVent, mvAvg));

                float tvAvg = GetTimeWeightedAverage(RDL.Day.GetAvgExhaledTidalVolume(), RDL.Day.GetConnectTimeDuration());
                summaryStatistic = new SummaryStatistic<float>(StatisticType.TV_STATISTIC_TYPE, tvAvg);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);
            }
        }

        #endregion

        #region IDisposable_Implementatation

        /// <summary>
        /// Base implementation of Dispose.  Should be overridden by subclasses
        /// that manage expensive/dispose-able objects.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                try
                {
                    // Only a managed dispose touches the list. The finally block still marks the
                    // instance disposed and calls the base even if clearing throws.
                    if (disposing && this.modeSpans != null)
                    {
                        this.modeSpans.Clear();
                        // From here on ModeSpans returns null.
                        this.modeSpans = null;
                    }
                }
                finally
                {
                    disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
        #endregion

        #region Methods

        #endregion

        #region Properties

        /// <summary>
        /// Gives anything reading ModeSpans on this instance the filtered ASV spans instead of the
        /// base list.
        /// </summary>
        public override SortedList<DateTime, DataModeSourceSpan> ModeSpans
        {
            get
            {
                return this.modeSpans;
            }
        }

        /// <summary>
        /// Override to account for custom statistic group used by DTR.
        /// </summary>
        protected override StatisticGroup ActiveStatisticGroup
        {
            // Points shared base logic to the OMNILAB_ASV group that Initialize filled.
            get { return activeStatisticGroup; }
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.Base;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V5;
using CalveLin.TherapyDataContainers.PSTD.V6;

namespace CalveLin.ActiveReports.Therapy.Summary
{
    /// <summary>
    ///     XPAP Super Auto Bi Level Report Logic.
    /// </summary>
    internal class XPAPSuperAutoBiLevelReportLogic : TherapyDataReportLogic
    {
        #region Public Properties

        /// <summary>
        ///     Gets the Mode Spans.
        /// </summary>
        /// <value>The Mode Spans.</value>
        public override SortedList<DateTime, DataModeSourceSpan> ModeSpans
        {
            get
            {
                return abModeSpans;
            }
        }
        /// <summary>
        ///     Gets the Active stat group.
        /// </summary>
        /// <value>The Active stat group.</value>
        protected override StatisticGroup ActiveStatisticGroup
        {
            get
            {
                return activeStatisticGroup;
            }
        }

        #endregion
        #region Methods

        /// <summary>
        ///     Initializes this instance.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            abModeSpans = new SortedList<DateTime, DataModeSourceSpan>();
            foreach (DataModeSourceSpan value in base.ModeSpans.Values)
            {
                if (((DataModeSourceSpanV5)value).SourceCategory == SourceCategories.SDCC && ((DataModeSourceSpanV5)value).DeviceDataSource != DeviceDataSource.CrozEXCMssgDS && ((DataModeSourceSpanV5)value).DeviceDataSource != DeviceDataSource.BDPSDS && ((DataModeSourceSpanV5)value).DeviceDataSource != DeviceDataSource.CrozEXTitrDS)
                {
                    if (((DataModeSourceSpanV5)value).TherapyMode == TherapyModes.BiPAPAutoBiLevel || ((DataModeSourceSpanV5)value).TherapyMode == TherapyModes.BiPAPAutoBiLevelHybrid)
                    {
                        abModeSpans.Add(((DataModeSourceSpanV5)value).StartDate, value);
                    }
                }
            }
            if (!StatisticGroups.ContainsKey(activeStatisticGroup))
            {
                IDictionary<StatisticType, ISummaryStatistic> statType = new Dictionary<StatisticType, ISummaryStatistic>();
                StatisticGroups.Add(activeStatisticGroup, statType);

                ISummaryStatistic summaryStat;

                // Weighted Avg 90% EPAP Pressure.
                float weightedAvgNinetyPercIPAPPresure = GetTimeWeightedAverage(RDL.Day.Get90percentEpapPressure(), RDL.Day.GetConnectTimeDuration());
                summaryStat = new SummaryStatistic<float>(StatisticType.EpapNintyPctMean, weightedAvgNinetyPercIPAPPresure);
                statType.Add(summaryStat.StatisticType, summaryStat);

                // Weighted Avg 90% IPAP Pressure.
                float weightedAvgNinetyPercEPAPPresure = GetTimeWeightedAverage(RDL.Day.Get90percentIpapPressure(), RDL.Day.GetConnectTimeDuration());
                summaryStat = new SummaryStatistic<float>(StatisticType.IpapNintyPctMean, weightedAvgNinetyPercEPAPPresure);
                statType.Add(summaryStat.StatisticType, summaryStat);

                // Max EPAP Pressure.
                float maxEPAP = GetMaximumValue(RDL.Day.GetMaxTitratedEpapPressure());
                summaryStat = new SummaryStatistic<float>(StatisticType.EpapMax, maxEPAP);
                statType.Add(summaryStat.StatisticType, summaryStat);

                // Max IPAP Pressure.
                float maxIPAP = GetMaximumValue(RDL.Day.GetMaxTitratedIpapPressure());
                summaryStat = new SummaryStatistic<float>(StatisticType.IpapMax, maxIPAP);
                statType.Add(summaryStat.StatisticType, summaryStat);

                // Avg Mins/Day In Apnea.
                TimeSpan avgMinutesPerDayInApnea = GetAverageDurationPerDay(RDL.Day.GetTimeInApnea(), RDL.Day.GetConnectTimeDuration());
                summaryStat = new SummaryStatistic<TimeSpan>(StatisticType.TimeInApnea, avgMinutesPerDayInApnea);
                statType.Add(summaryStat.StatisticType, summaryStat);

                // Avg Mins/Day In Large Leak.
                TimeSpan avgMinutesPerDayInLargeLeak = GetAverageDurationPerDay(RDL.Day.GetTimeInLargeLeak(), RDL.Day.GetConnectTimeDuration());
                summaryStat = new SummaryStatistic<TimeSpan>(StatisticType.TimeInLargeLeak, avgMinutesPerDayInLargeLeak);
                statType.Add(summaryStat.StatisticType, summaryStat);

                // Weighted Avg Apnea Index.
                float avgApneaIndex = GetTimeWeightedAverage(RDL.Day.GetApneaIndex(), RDL.Day.GetConnectTimeDuration(), true);
                summaryStat = new SummaryStatistic<float>(StatisticType.ApneaIndex, avgApneaIndex);
                statType.Add(summaryStat.StatisticType, summaryStat);

                // Weighted Avg Hypopnea Index.
                float avgHypopneaIndex = GetTimeWeightedAverage(RDL.Day.GetHypopneaIndex(), RDL.Day.GetConnectTimeDuration(), true);
                summaryStat = new SummaryStatistic<float>(StatisticType.HypopneaIndex, avgHypopneaIndex);
                statType.Add(summaryStat.StatisticType, summaryStat);

                // Avg AHI.
                float avgAHI = ComputeAverageAHI(-1f, -1f, avgHypopneaIndex, avgApneaIndex);
                summaryStat = new SummaryStatistic<float>(StatisticType.TotalAHI, avgAHI);
                statType.Add(summaryStat.StatisticType, summaryStat);
            }
        }
        /// <summary>
        ///     Dispose function that does all the cleanup for the XPAP Super Auto Bi Level Report Logic.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                try
                {
                    if (disposing && abModeSpans != null)
                    {
                        abModeSpans.Clear();
                        abModeSpans = null;
                    }
                }
                finally
                {
                    // Set the disposed flag to true.
                    this.disposed = true;

                    base.Dispose(disposing);
                }
            }
        }
        #endregion Methods

        #region Fields

        /// <summary>
        ///     The Active Stat Group for XPAP Super Auto Bi Level Report.
        /// </summary>
        private const StatisticGroup activeStatisticGroup = StatisticGroup.XpapSuperAutoBilevel;

        /// <summary>
        ///     Indicates whether this instance was disposed.
        /// </summary>
        private bool disposed;

        /// <summary>
        ///     DataMode Spans.
        /// </summary>
        private SortedList<DateTime, DataModeSourceSpan> abModeSpans;
        #endregion Fields
        /// <summary>
        ///     Constructor that is used for building the XPAP Super Auto Bi Level Report Logic.
        /// </summary>
        /// <param name="logic">TDR Logic.</param>
        public XPAPSuperAutoBiLevelReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }
    }
}

/*
 * Builds the OmniLab Auto Bi-Level statistic group. Initialize runs the base setup and keeps the
 * mode spans recorded by the SYSTEM_ONE source in an auto bi-level therapy mode. It then fills a
 * new OMNILAB_AUTOBILEVEL entry of StatisticGroups with per-day pressure, apnea, leak and index
 * values from RDL.Day, each stored under a single statistic type. The ModeSpans override exposes
 * only the kept spans, ActiveStatisticGroup names the same group key, and Dispose releases the
 * span list.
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
    /// OmniLab Auto BI-Level ReportLogic
    /// </summary>
    internal class OmniLabAutoBiLevelReportlogic : TherapyDataReportLogic
    {

        #region Constants

        private const StatisticGroup activeStatisticGroup = StatisticGroup.OMNILAB_AUTOBILEVEL;

        #endregion

        #region Private Members

        private bool disposed;
        /// <summary>
        /// Filtered spans keyed by start date. The field is null before Initialize and after
        /// Dispose.
        /// </summary>
        private SortedList<DateTime, DataModeSourceSpan> modeSpans;
        #endregion

        #region Constructors

        public OmniLabAutoBiLevelReportlogic(TherapyDataReportLogic logic) : base(logic)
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
            // Reads the unfiltered base list, since the override would return this class's own
            // list. A span that is not a DataModeSourceSpanV5 makes the cast throw, and two kept
            // spans with the same StartDate make Add throw.
            foreach (var modeSpan in base.ModeSpans.Values)
            {
                if ((((DataModeSourceSpanV5)modeSpan).DeviceDataSource == DeviceDataSource.SYSTEM_ONE) && (TherapyModeUtilities.IsAutoBiPAPMode(((DataModeSourceSpanV5)modeSpan).TherapyMode)))
                {
                    this.modeSpans.Add(((DataModeSourceSpanV5)modeSpan).StartDate, modeSpan);
                }
            }

            // No HasData check is made here, so the group is built whenever its key is absent and
            // skipped on any later call once the key exists.
            if (!this.StatisticGroups.ContainsKey(activeStatisticGroup))
            {
                // Registered before filling. Each Add needs a StatisticType not yet used in this
                // dictionary, or Dictionary.Add throws.
                IDictionary<StatisticType, ISummaryStatistic> summaryStatisticList = new Dictionary<StatisticType, ISummaryStatistic>();
                this.StatisticGroups.Add(activeStatisticGroup, summaryStatisticList);

                // The 90 percent EPAP and IPAP series are averaged over time and stored under the
                // MAXEPAP and MAXIPAP types.
                float maxEpap = GetTimeWeightedAverage(RDL.Day.Get90percentEpapPressure(), RDL.Day.GetConnectTimeDuration());
                ISummaryStatistic summaryStatistic = new SummaryStatistic<float>(StatisticType.MAXEPAP_STATISTIC_TYPE, maxEpap);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);

                float maxIpap = GetTimeWeightedAverage(RDL.Day.Get90percentIpapPressure(), RDL.Day.GetConnectTimeDuration());
                summaryStatistic = new SummaryStatistic<float>(StatisticType.MAXIPAP_STATISTIC_TYPE, maxIpap);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);

                // The titrated maxima take the largest value in the series instead of an average.
                float ttiMaxEpap = GetMaximumValue(RDL.Day.GetMaxTitratedEpapPressure());
                summaryStatistic = new SummaryStatistic<float>(StatisticType.TTIMAXEPAP_STATISTIC_TYPE, ttiMaxEpap);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);

                float ttiMaxIpap = GetMaximumValue(RDL.Day.GetMaxTitratedIpapPressure());
                summaryStatistic = new SummaryStatistic<float>(StatisticType.TTIMAXIPAP_STATISTIC_TYPE, ttiMaxIpap);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);

                // The AOA duration is the per-day clear airway apnea time plus the per-day
                // obstructed airway apnea time. Example: 4 minutes plus 6 minutes per day gives 10
                // minutes.
                TimeSpan areaDurationPerDay = GetAverageDurationPerDay(RDL.Day.GetTimeInClearAirwayApnea(), RDL.Day.GetConnectTimeDuration());
                TimeSpan aoaDurationPerDay = GetAverageDurationPerDay(RDL.Day.GetTimeInObstructedAirwayApnea(), RDL.Day.GetConnectTimeDuration());
                summaryStatistic = new SummaryStatistic<TimeSpan>(StatisticType.AOADURATION_STATISTIC_TYPE, areaDurationPerDay + aoaDurationPerDay);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);

                TimeSpan llpPerDay = GetAverageDurationPerDay(RDL.Day.GetTimeInLargeLeak(), RDL.Day.GetConnectTimeDuration());
                summaryStatistic = new SummaryStatistic<TimeSpan>(StatisticType.LLD_STATISTIC_TYPE, llpPerDay);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);

                // The apnea index uses the two-argument average, while the hypopnea, clear airway
                // and obstructed airway indices below pass true.
                var apneaIndex = GetTimeWeightedAverage(RDL.Day.GetApneaIndex(), RDL.Day.GetConnectTimeDuration());
                summaryStatistic = new SummaryStatistic<float >(StatisticType.AI_STATISTIC_TYPE, apneaIndex);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);

                var hiAvg = GetTimeWeightedAverage(RDL.Day.GetHypopneaIndex(), RDL.Day.GetConnectTimeDuration(), true);
                summaryStatistic = new SummaryStatistic<float>(StatisticType.HI_STATISTIC_TYPE, hiAvg);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);
   
                var caiAvg = GetTimeWeightedAverage(RDL.Day.GetClearAirwayApneaIndex(), RDL.Day.GetConnectTimeDuration(), true);
                summaryStatistic = new SummaryStatistic<float>(StatisticType.CAI_STATISTIC_TYPE, caiAvg);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);

                var oaiAvg = GetTimeWeightedAverage(RDL.Day.GetObstructedAirwayApneaIndex(), RDL.Day.GetConnectTimeDuration(), true);
                summaryStatistic = new SummaryStatistic<float>(StatisticType.OAI_STATISTIC_TYPE, oaiAvg);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);

                // ComputeAverageAHI receives the clear airway, obstructed and hypopnea averages,
                // with -1 as its fourth argument.
                var ahi = ComputeAverageAHI(caiAvg, oaiAvg, hiAvg, -1);
                summaryStatistic = new SummaryStatistic<float>(StatisticType.AHI_STATISTIC_TYPE, ahi);
                summaryStatisticList.Add(summaryStatistic.StatisticType, summaryStatistic);
            }
        }

        #endregion

        #region IDisposable Implementation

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

                    // Only a managed dispose clears the list. The finally block still sets
                    // disposed and calls the base once, and ModeSpans returns null afterwards.
                    if (disposing && modeSpans != null)
                    {
                        modeSpans.Clear();
                        modeSpans = null;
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

        #region Public Methods

        #endregion

        #region Properties

        /// <summary>
        /// Gives readers of ModeSpans the filtered auto bi-level spans instead of the base list.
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
            get { return activeStatisticGroup; }
        }

        #endregion
    }
}

/*
 * Builds a reduced therapy report for one device type. Initialize keeps only the therapy-setting
 * mode spans that come from log data. If the ApapLimitedDevice statistic group is missing, it also
 * computes pressure, event-index and leak statistics from the day record and stores them in that
 * group, which is the group ActiveStatisticGroup reports. ModeSpans exposes the filtered list,
 * which Initialize sets and Dispose releases.
 */
using System;
using System.Collections.Generic;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V5;
using CalveLin.ActiveReports.Therapy.Utilities;
using CalveLin.TherapyDataContainers.Base;

namespace CalveLin.ActiveReports.Therapy
{
    /// <summary>
    /// Concrete class for XPAP5 ventilator types, responsible for generating a simple
    /// (non-ash) version of the therapy report.    
    /// </summary>  
    internal class XPAP5LimitedReportLogic : TherapyDataReportLogic
    {
        private const StatisticGroup activeStatisticGroup = StatisticGroup.ApapLimitedDevice;
        /// <summary>
        /// Set in the finally block of Dispose, so a second Dispose call does nothing.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Filtered copy of the base mode spans, keyed by start date. It is null until Initialize
        /// runs and null again after Dispose.
        /// </summary>
        private SortedList<DateTime, DataModeSourceSpan> modeSpans;

        /// <summary>
        /// Constructs a new instance of the XPAP5LimitedReportLogic class
        /// </summary>
        /// <param name="logic"></param>
        public XPAP5LimitedReportLogic(TherapyDataReportLogic logic) : base(logic) { }

        /// <summary>
        /// Gets the list of all the Mode Spans except "DataModeSourceSpan" where SourceCategory == DeviceSettings.
        /// </summary>
        public override SortedList<DateTime, DataModeSourceSpan> ModeSpans
        {
            get
            {
                return this.modeSpans;
            }
        }

        /// <summary>
        /// The FirmwareVersion dependent group of SummaryStatistics that will be
        /// displayed for this particular log file
        /// </summary>
        protected override StatisticGroup ActiveStatisticGroup
        {
            // Names the same group key that Initialize fills, so the statistics reported are the
            // ones computed there.
            get
            {
                return StatisticGroup.ApapLimitedDevice;
            }
        }

        /// <summary>
        /// Initialize the basic information.
        /// </summary>
        protected override void Initialize()
        {
            // Runs first because the loop below reads the base mode spans and the group check
            // reads StatisticGroups.
            base.Initialize();

            DataModeSourceSpan modeSpan;
            this.modeSpans = new SortedList<DateTime, DataModeSourceSpan>();

            // Reads base.ModeSpans explicitly. The overridden property would return this class's
            // own list, which is still empty at this point.
            foreach (KeyValuePair<DateTime, DataModeSourceSpan> keyValue in base.ModeSpans)
            {
                modeSpan = keyValue.Value;
                // The cast throws if any span is not the V5 type.
                DataModeSourceSpanV5 modeSpanV5 = (DataModeSourceSpanV5)modeSpan;
                if (modeSpanV5.SourceCategory == SourceCategories.TherapySetting && modeSpanV5.DeviceDataSource == DeviceDataSource.LogData)
                {
                    // SortedList.Add throws if two kept spans share a start date.
                    this.modeSpans.Add(modeSpanV5.StartDate, modeSpan);
                }
            }

            // The group is built only once. If another logic instance already added it, the
            // existing statistics are kept as they are.
            if (!StatisticGroups.ContainsKey(StatisticGroup.ApapLimitedDevice))
            {
                IDictionary<StatisticType, ISummaryStatistic> summaryList = new Dictionary<StatisticType, ISummaryStatistic>();
                // The dictionary is registered before it is filled, and the entries added below go
                // into that same instance.
                this.StatisticGroups.Add(StatisticGroup.ApapLimitedDevice, summaryList);

                // ************************************
                // Therapy Settings Summary Statistics
                // ************************************
                ISummaryStatistic summaryStatistic;

                // Averages are weighted by the day's connect-time durations, so longer connections
                // count for more.
                float avgCpapPressure = base.GetTimeWeightedAverage(this.RDL.Day.GetAverageCpapPressure(), this.RDL.Day.GetConnectTimeDuration());
                summaryStatistic = new SummaryStatistic<float>(StatisticType.AvgCPAP, avgCpapPressure);
                summaryList.Add(summaryStatistic.StatisticType, summaryStatistic);

                float maxAvgCpapPressure = base.GetMaximumValue(this.RDL.Day.GetMaxAvgCpapPressure());
                summaryStatistic = new SummaryStatistic<float>(StatisticType.MaxEpap, maxAvgCpapPressure);
                summaryList.Add(summaryStatistic.StatisticType, summaryStatistic);

                float cpap90 = base.GetTimeWeightedAverage(this.RDL.Day.Get90percentCpapPressure(), this.RDL.Day.GetConnectTimeDuration());
                summaryStatistic = new SummaryStatistic<float>(StatisticType.Cpap90, cpap90);
                summaryList.Add(summaryStatistic.StatisticType, summaryStatistic);

                float avgObstructiveApneaIndex = base.GetTimeWeightedAverage(this.RDL.Day.GetApneaIndex(), this.RDL.Day.GetConnectTimeDuration(), true);
                summaryStatistic = new SummaryStatistic<float>(StatisticType.AvgApneaIndex, avgObstructiveApneaIndex);
                summaryList.Add(summaryStatistic.StatisticType, summaryStatistic);

                float avgHypopneaIndex = base.GetTimeWeightedAverage(this.RDL.Day.GetHypopneaIndex(), this.RDL.Day.GetConnectTimeDuration(), true);
                summaryStatistic = new SummaryStatistic<float>(StatisticType.AvgHypopneaIndex, avgHypopneaIndex);
                summaryList.Add(summaryStatistic.StatisticType, summaryStatistic);

                // Uses the apnea and hypopnea indices computed just above, so those two steps must
                // come first. The value -1 is passed for the first two arguments.
                float avgAHI = base.ComputeAverageAHI(-1, -1, avgHypopneaIndex, avgObstructiveApneaIndex);
                summaryStatistic = new SummaryStatistic<float>(StatisticType.AvgAhi, avgAHI);
                summaryList.Add(summaryStatistic.StatisticType, summaryStatistic);

                // Maximum and average leak are stored as separate statistics. Each StatisticType
                // is added once, since a repeated key would make Dictionary.Add throw.
                float maxLeak = base.GetMaximumValue(this.RDL.Day.GetMaxLeak());
                summaryStatistic = new SummaryStatistic<float>(StatisticType.MaxLeak, maxLeak);
                summaryList.Add(summaryStatistic.StatisticType, summaryStatistic);

                float avgLeak = base.GetTimeWeightedAverage(this.RDL.Day.GetAverageLeak(), this.RDL.Day.GetConnectTimeDuration());
                summaryStatistic = new SummaryStatistic<float>(StatisticType.LeakAvg, avgLeak);
                summaryList.Add(summaryStatistic.StatisticType, summaryStatistic);
            }
        } 

        /// <summary>
        /// Override Dispose method.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The finally block marks the object disposed and calls the base Dispose even if
            // clearing the spans throws.
            if (!this.disposed)
            {
                try
                {
                    if (disposing)
                    {
                        // Release managed resources
                        // If disposing is true, dispose all managed resources.  
                        
                        if (this.modeSpans != null)
                        {
                            this.modeSpans.Clear();
                            // Once disposed, ModeSpans returns null rather than an empty list.
                            this.modeSpans = null;
                        }
                    }
                }
                finally
                {
                    this.disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
    }
}

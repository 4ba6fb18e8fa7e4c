/*
 * Builds the summary statistics and the filtered mode spans for the bilevel form of the xPAP Super
 * summary report. Initialize runs the base setup and keeps only elective bilevel spans from the
 * base list for the ModeSpans override. Once per statistic group, it then fills a dictionary
 * cached in StatisticGroups with event times, indices, AHI and the EPAP and IPAP settings read
 * through RDL.Day. Dispose releases the filtered list a single time.
 */
using System.Collections.Generic;

namespace CalveLin.ActiveReports.Therapy.Summary
{
    using CalveLin.ActiveReports.DataContainers;
    using CalveLin.TherapyDataContainers;
    using CalveLin.TherapyDataContainers.Base;
    using CalveLin.TherapyDataContainers.PSTD;
    using CalveLin.TherapyDataContainers.PSTD.V5;

    /// <summary>
    /// Holder class for all business logic specific to the xPAP Super BiLevel Summary Report
    /// </summary>
    internal class XPAPSuperBiLevelReportLogic : TherapyDataReportLogic
    {
        #region Constants

        /// <summary>
        /// Statistic Group of this class
        /// </summary>
        private const StatisticGroup activeStatisticGroup = StatisticGroup.XPAPSuperBiLevel;

        /// <summary>
        /// Disposed flag
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Mode spans used by this report
        /// </summary>
        private SortedList<System.DateTime, DataModeSourceSpan> modeSpans;

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor that will create teh business logic for a XPAPSuperBiLevel Summary report
        /// </summary>
        /// <param name="logic">TherapyDataReportLogic object</param>
        public XPAPSuperBiLevelReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }

        #endregion
        #region Abstract Class Members
        /// <summary>
        /// Null until Initialize builds the list, and null again after Dispose(true).
        /// </summary>
        public override SortedList<System.DateTime, DataModeSourceSpan> ModeSpans
        {
            get { return this.modeSpans; }
        }
        #endregion

        #region Abstract Class Methods

        /// <summary>
        /// Must match the key Initialize uses for its cached statistic group.
        /// </summary>
        protected override StatisticGroup ActiveStatisticGroup
        {
            get { return StatisticGroup.XPAPSuperBiLevel; }
        }

        /// <summary>
        /// Initialize calculations and Report Variables specific to the XPAPSuperBiLevel Summary Report
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            // Select only the Elective BiLevel ModeSpans
            this.modeSpans = new SortedList<System.DateTime, DataModeSourceSpan>();
            // Reads the base class's full span list, not this override. Each entry is cast to
            // DataModeSourceSpanV5, and any other type throws InvalidCastException.
            foreach (DataModeSourceSpan modeSpan in base.ModeSpans.Values)
            {
                // A span is kept only if it is elective, comes from a source other than Manual,
                // Admin or Unknown, and runs in BILEVEL_ST or BILEVEL_PAC mode. For example, an
                // elective BILEVEL_ST span with an Unknown source is dropped.
                if (((DataModeSourceSpanV5)modeSpan).SourceCategory == SourceCategories.Elective)
                {
                    if (((DataModeSourceSpanV5)modeSpan).DeviceDataSource != DeviceDataSource.Manual)
                    {
                        if (((DataModeSourceSpanV5)modeSpan).DeviceDataSource != DeviceDataSource.Admin)
                        {
                            if (((DataModeSourceSpanV5)modeSpan).DeviceDataSource != DeviceDataSource.Unknown)
                            {
                                if (((DataModeSourceSpanV5)modeSpan).TherapyMode == TherapyModes.BILEVEL_ST
                                    || ((DataModeSourceSpanV5)modeSpan).TherapyMode == TherapyModes.BILEVEL_PAC)
                                {
                                    // Two kept spans with the same StartDate would make
                                    // SortedList.Add throw ArgumentException.
                                    this.modeSpans.Add(((DataModeSourceSpanV5)modeSpan).StartDate, modeSpan);
                                }
                            }
                        }
                    }
                }
            }

            // Ensures that only new objects are created | the result is cached within the base class
            if (StatisticGroups.ContainsKey(StatisticGroup.XPAPSuperBiLevel) == false) 
            {
                // The group is registered empty and filled afterwards through the same reference.
                // If the key already exists this whole block is skipped, while the span list above
                // is still rebuilt.
                IDictionary<StatisticType, ISummaryStatistic> values = new Dictionary<StatisticType, ISummaryStatistic>();
                base.StatisticGroups.Add(StatisticGroup.XPAPSuperBiLevel, values);

                // Apnea time and large-leak time are added here in every case, since this class
                // makes no Torch check.
                var timeInApnea = GetAverageDurationPerDay(this.RDL.Day.GetTimeInApnea(),
                                                           this.RDL.Day.GetConnectTimeDuration());
                ISummaryStatistic stat = (ISummaryStatistic)new SummaryStatistic<System.TimeSpan>(StatisticType.AverageTimeInApneaPerDay, timeInApnea);
                values.Add(stat.StatisticType, stat);

                var timeInLargeLeak = GetAverageDurationPerDay(this.RDL.Day.GetTimeInLargeLeak(),
                                                               this.RDL.Day.GetConnectTimeDuration());
                stat = (ISummaryStatistic)new SummaryStatistic<System.TimeSpan>(StatisticType.AverageTimeInLargeLeakPerDay, timeInLargeLeak);
                values.Add(stat.StatisticType, stat);

                // Both indices are computed before the AHI, because ComputeAverageAHI takes them
                // as its last two arguments.
                var avgApneaIndex = GetTimeWeightedAverage(this.RDL.Day.GetApneaIndex(),
                                                           this.RDL.Day.GetConnectTimeDuration(), true);
                stat = (ISummaryStatistic)new SummaryStatistic<float>(StatisticType.ApneaIndex, avgApneaIndex);
                values.Add(stat.StatisticType, stat);

                var avgHypopneaIndex = GetTimeWeightedAverage(this.RDL.Day.GetHypopneaIndex(),
                                                              this.RDL.Day.GetConnectTimeDuration(), true);
                stat = (ISummaryStatistic)new SummaryStatistic<float>(StatisticType.HypopneaIndex, avgHypopneaIndex);
                values.Add(stat.StatisticType, stat);

                var avgApneaHypopneaIndex = ComputeAverageAHI(-1f, -1f, avgHypopneaIndex, avgApneaIndex);
                stat = (ISummaryStatistic)new SummaryStatistic<float>(StatisticType.ApneaHypopneaIndex, avgApneaHypopneaIndex);
                values.Add(stat.StatisticType, stat);

                // The EPAP and IPAP settings are taken with GetLastValue over the daily setting
                // data rather than averaged like the indices.
                var epap = GetLastValue(this.RDL.Day.GetLastEpapPressureSetting());
                stat = (ISummaryStatistic)new SummaryStatistic<float>(StatisticType.EPAPSetting, epap);
                values.Add(stat.StatisticType, stat);

                var ipap = GetLastValue(this.RDL.Day.GetLastIpapPressureSetting());
                stat = (ISummaryStatistic)new SummaryStatistic<float>(StatisticType.IPAPSetting, ipap);
                values.Add(stat.StatisticType, stat);
            }
        }

        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Once the flag is set, repeat calls do nothing.
            if (!this.disposed)
            {
                try
                {
                    // Managed cleanup runs only on an explicit Dispose, not on the finalizer path.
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
                    // Set in finally so the flag is recorded and the base class disposed even if
                    // clearing the list throws.
                    this.disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
        #endregion
    }
}

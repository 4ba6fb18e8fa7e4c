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
    /// Contains logic of Nirvana Multimode CPAP report to apply summary statistic carry forward logic
    /// as per Nirvana Multimode CPAP report requirements.
    /// </summary>
    internal class NirvanaCPAPReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// The same group is also used as a literal in the ContainsKey check and the registration
        /// in Initialize; keep all three in step.
        /// </summary>
        private const StatisticGroup activeStatisticGroup = StatisticGroup.CPAPDevice;
        private bool disposed;
        private SortedList<DateTime, DataModeSourceSpan> modeSpans;

        /// <summary>
        /// Initializes a new instace of <see cref="NirvanaCPAPReportLogic"/> class with given instance of <see cref="TherapyDataReportLogic"/>
        /// </summary>
        /// <param name="logic">Therapy data report logic under which Nirvana Multimode CPAP parent report exists</param>
        public NirvanaCPAPReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {

        }

        /// <summary>
        /// Gets the collection of mode sources in report date range
        /// </summary>
        public override SortedList<DateTime, DataModeSourceSpan> ModeSpans
        {
            // Returns only the CPAP spans kept by Initialize. It is null before Initialize runs
            // and after Dispose.
            get { return modeSpans; }
        }

        /// <summary>
        /// Gets the target statistic group of the given instance of <see cref="CollectionStatisticComputer"/>
        /// </summary>
        protected override StatisticGroup ActiveStatisticGroup
        {
            get { return activeStatisticGroup; }
        }

        /// <summary>
        /// Gets if the patient has Q data
        /// </summary>
        public bool HasQData { get; private set; }

        /// <summary>
        /// Gets if the patient has Nirvana data
        /// </summary>
        public bool HasNirvanaData { get; private set; }

        /// <summary>
        /// This method will compute and store different Nirvana Multimode CPAP summary statistics like AHI , Time In Largpe leak etc..
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            modeSpans = new SortedList<DateTime, DataModeSourceSpan>();

            // Reads through base because this class overrides ModeSpans, and the override would
            // return the list being built here.
            foreach (DataModeSourceSpan span in base.ModeSpans.Values)
            {
                // This explicit cast throws InvalidCastException for any span in the base list
                // that is not a DataModeSourceSpanV5.
                var modeSpan = (DataModeSourceSpanV5)span;
                // Only Br, Z1 and Notification sources are kept. Spans from any other source are
                // dropped even when they are in a CPAP mode.
                if (
                    (modeSpan.DeviceDataSource == DeviceDataSource.Br) ||
                    (modeSpan.DeviceDataSource == DeviceDataSource.Z1) ||
                    (modeSpan.DeviceDataSource == DeviceDataSource.Notification)
                   )
                {
                    // The mode check takes the variant too, so the therapy mode alone does not
                    // decide whether a span is kept.
                    if (TherapyModeUtilities.IsCPAPMode(modeSpan.TherapyMode, modeSpan.ModeVariant))
                    {
                        // SortedList.Add throws ArgumentException if two kept spans share a
                        // StartDate.
                        modeSpans.Add(modeSpan.StartDate, span);
                        // Z1 and Notification count as Q data and Br counts as Nirvana data. Both
                        // flags can end up true and are never cleared.
                        if ((modeSpan.DeviceDataSource == DeviceDataSource.Z1) || (modeSpan.DeviceDataSource == DeviceDataSource.Notification))
                        {
                            HasQData = true;
                        }
                        else
                        {
                            HasNirvanaData = true;
                        }
                    }
                }
            }

            var day = RDL.Day;

            // Statistics are computed only when the group is absent; an already registered
            // CPAPDevice group is kept unchanged.
            if (!StatisticGroups.ContainsKey(StatisticGroup.CPAPDevice))
            {
                IDictionary<StatisticType, ISummaryStatistic> statistics = new Dictionary<StatisticType, ISummaryStatistic>();
                // The dictionary is registered before it is filled, so the entries added below
                // land in the registered instance.
                StatisticGroups.Add(StatisticGroup.CPAPDevice, statistics);
                TimeSpan csaDuration = GetAverageDurationPerDay(day.GetTimeInClearAirwayApnea(), day.GetConnectTimeDuration());
                TimeSpan oaDuration = GetAverageDurationPerDay(day.GetTimeInObstructedAirwayApnea(), day.GetConnectTimeDuration());
                // Time in apnea is the sum of the clear and obstructed per-day averages, e.g.
                // 00:12:00 + 00:08:00 gives 00:20:00.
                ISummaryStatistic statistic = new SummaryStatistic<TimeSpan>(StatisticType.TimeInApnea, csaDuration + oaDuration);
                statistics.Add(statistic.StatisticType, statistic);

                TimeSpan lleakDuration = GetAverageDurationPerDay(day.GetTimeInLargeLeak(), day.GetConnectTimeDuration());
                statistic = new SummaryStatistic<TimeSpan>(StatisticType.TimeInLargeLeak, lleakDuration);
                statistics.Add(statistic.StatisticType, statistic);

                // Unlike the three indices below, the apnea index is averaged without the
                // all-valid-data flag.
                float aiAvg = (GetTimeWeightedAverage(day.GetApneaIndex(), day.GetConnectTimeDuration()));
                statistic = new SummaryStatistic<float>(StatisticType.ApneaIndex, aiAvg);
                statistics.Add(statistic.StatisticType, statistic);

                float hiAvg = (GetTimeWeightedAverage(day.GetHypopneaIndex(), day.GetConnectTimeDuration(),
                                                     true /*All valid data*/));
                statistic = new SummaryStatistic<float>(StatisticType.HypopneaIndex, hiAvg);
                statistics.Add(statistic.StatisticType, statistic);

                float csaiAvg = (GetTimeWeightedAverage(day.GetClearAirwayApneaIndex(), day.GetConnectTimeDuration(),
                                                    true /*All valid data*/));
                statistic = new SummaryStatistic<float>(StatisticType.ClearAirwayApneaIndex, csaiAvg);
                statistics.Add(statistic.StatisticType, statistic);

                float oaiAvg = (GetTimeWeightedAverage(day.GetObstructedAirwayApneaIndex(), day.GetConnectTimeDuration(),
                                                    true /*All valid data*/));
                statistic = new SummaryStatistic<float>(StatisticType.ObstructiveApneaIndex, oaiAvg);
                statistics.Add(statistic.StatisticType, statistic);

                // AHI is built from the clear airway, obstructive and hypopnea averages; aiAvg
                // does not feed into it.
                float ahiAvg = ComputeAverageAHI(csaiAvg, oaiAvg, hiAvg, -1f);
                statistic = new SummaryStatistic<float>(StatisticType.Ahi, ahiAvg);
                statistics.Add(statistic.StatisticType, statistic);

                //Nominal Pressure
                float nominalCpapPressureAvgOrMinVal = (GetLastValue(day.GetLastCpapPressureSetting()));
                // The pressure setting stores the last reported value rather than a time weighted
                // average.
                statistic = new SummaryStatistic<float>(StatisticType.CpapPressureSetting, nominalCpapPressureAvgOrMinVal);
                statistics.Add(statistic.StatisticType, statistic);

                //CPAP pressure
                float cpapPressureAvgOrMinVal = (GetLastValue(day.GetLastCpapPressure()));
                // CpapPressureMean is filled from the last CPAP pressure value, not from an
                // average over the day.
                statistic = new SummaryStatistic<float>(StatisticType.CpapPressureMean, cpapPressureAvgOrMinVal);
                statistics.Add(statistic.StatisticType, statistic);
            }
        }

        /// <summary>
        /// This method is used to dispose
        /// the modeSpans collection
        /// and clear all references.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (!this.disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (modeSpans != null)
                        {
                            modeSpans.Clear();
                            modeSpans = null;
                        }
                    }
                }
                finally
                {
                    // Set in finally so that base.Dispose still runs exactly once even if clearing
                    // the list throws.
                    disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
    }
}

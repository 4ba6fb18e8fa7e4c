namespace CalveLin.ActiveReports.Therapy
{
    using System;
    using System.Collections.Generic;
    using CalveLin.ActiveReports.DataContainers;
    using CalveLin.TherapyDataContainers.PSTD;
    using CalveLin.TherapyDataContainers.PSTD.V5;
    using CalveLin.TherapyDataContainers.DataParsing.Common;

    /// <summary>
    /// Class to process and retrieve the BIPAP report logic.
    /// </summary>
    internal class OmnilabBiLevelReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Active Statistic Group
        /// </summary>
        private const StatisticGroup activeStatisticGroup = StatisticGroup.OmnilabBiLevel;

        /// <summary>
        /// Stores the Omnilab BIPAP mode spans.
        /// </summary>
        private SortedList<DateTime, DataModeSourceSpan> modeSpans;

        /// <summary>
        /// Indicated if the class is disposed or not
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Gets the current Statistic Group
        /// </summary>
        protected override StatisticGroup ActiveStatisticGroup
        {
            get
            {
                // Key under which InitializeBiLevelInfo stores its statistics in StatisticGroups;
                // the presence check there relies on this key.
                return OmnilabBiLevelReportLogic.activeStatisticGroup;
            }
        }

        /// <summary>
        /// Initializes a new instance of the OmnilabBiLevelReportLogic class
        /// </summary>
        /// <param name="logic">TherapyDataReportLogic object</param>
        public OmnilabBiLevelReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }

        /// <summary>
        /// Gets a list of Omnilab BIPAP mode spans within
        /// the report range
        /// </summary>
        public override SortedList<DateTime, DataModeSourceSpan> ModeSpans
        {
            // Null until Initialize has run, and null again after Dispose(true).
            get { return this.modeSpans; }
        }

        /// <summary>
        /// This method initializes and assigns the statistic values to
        /// the arrays based on therapy Mode.
        /// </summary>
        protected override void Initialize()
        {
            // -----------------------------------------------------
            // These statistic calculations are passed to the parent
            // -----------------------------------------------------
            base.Initialize();

            // ------------------
            // Filter mode spans
            // ------------------
            this.modeSpans = new SortedList<DateTime, DataModeSourceSpan>();
            // base.ModeSpans is needed because the ModeSpans override returns the list being
            // filled here, which is still empty.
            foreach (DataModeSourceSpan modeSpan in base.ModeSpans.Values)
            {
                // Every span must be a DataModeSourceSpanV5, or the cast throws
                // InvalidCastException. Only RespData spans in a BiPAP mode are kept. The
                // ventilator bi-level modes are dropped even though IsBiPAPMode accepts them, and
                // unlike the CPAP filter the mode variant is not checked.
                if (((DataModeSourceSpanV5)modeSpan).DeviceDataSource == CalveLin.TherapyDataContainers.Base.DeviceDataSource.RespData
                    && TherapyModeUtilities.IsBiPAPMode(((DataModeSourceSpanV5)modeSpan).TherapyMode)
                    && !TherapyModeUtilities.IsVentBiLevelMode(((DataModeSourceSpanV5)modeSpan).TherapyMode))
                {
                    // SortedList.Add throws ArgumentException if two kept spans share a StartDate.
                    this.modeSpans.Add(((DataModeSourceSpanV5)modeSpan).StartDate, modeSpan);
                }
            }

            // ---------------------------------------------------------
            // These statistic calculations are specific to the Omnilab
            // ---------------------------------------------------------
            this.InitializeBiLevelInfo();
        }

        /// <summary>
        /// This method implements the IDisposable pattern for
        /// this class and its hierarchy.
        /// </summary>
        /// <param name="disposing">
        /// Indicates whether the object is being disposed or is being finalized (destructed).
        /// true means disposing.
        /// false means being finalized.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Makes repeated Dispose calls no-ops, so the base class is disposed only once.
            if (!this.disposed)
            {
                try
                {
                    // --------------------------------
                    // dereference all managed objects
                    // --------------------------------
                    if (disposing && this.modeSpans != null)
                    {
                        // Reached only on an explicit Dispose, not during finalization; afterwards
                        // ModeSpans returns null.
                        this.modeSpans.Clear();
                        this.modeSpans = null;
                    }
                }
                finally
                {
                    // Inside finally so the flag is set and the base class still cleans up even if
                    // clearing the list throws.
                    this.disposed = true;
                    // let the parent clean itself
                    base.Dispose(disposing);
                }
            }
        }

        /// <summary>
        /// Calculates the Omnilab BiLevel statistics once and stores them
        /// in the active statistic group.
        /// </summary>
        private void InitializeBiLevelInfo()
        {
            // Statistics are computed only once per group. If the group already exists, return
            // before the Add below would throw on a duplicate key.
            if (this.StatisticGroups.ContainsKey(OmnilabBiLevelReportLogic.activeStatisticGroup))
            {
                return;
            }

            IDictionary<StatisticType, ISummaryStatistic> statistics = new Dictionary<StatisticType, ISummaryStatistic>();
            // The empty group is registered before it is filled. If a later calculation throws,
            // the partial group stays, and the check above blocks any retry.
            this.StatisticGroups.Add(OmnilabBiLevelReportLogic.activeStatisticGroup, statistics);
            ISummaryStatistic statistic;

            // durations
            TimeSpan timeInClearAirwayApnea = this.GetAverageDurationPerDay(this.RDL.Day.GetTimeInClearAirwayApnea(), this.RDL.Day.GetConnectTimeDuration());
            TimeSpan timeInObstructedAirwayApnea = this.GetAverageDurationPerDay(this.RDL.Day.GetTimeInObstructedAirwayApnea(), this.RDL.Day.GetConnectTimeDuration());
            // Clear and obstructed apnea times are averaged separately and then added, e.g. 4 min
            // + 6 min per day gives 10 min.
            statistic = new SummaryStatistic<TimeSpan>(StatisticType.AverageTimeInApneaPerDay, timeInClearAirwayApnea + timeInObstructedAirwayApnea);
            // Each StatisticType may be added only once per group; a repeat throws
            // ArgumentException.
            statistics.Add(statistic.StatisticType, statistic);

            TimeSpan timeInLargeLeak = this.GetAverageDurationPerDay(this.RDL.Day.GetTimeInLargeLeak(), this.RDL.Day.GetConnectTimeDuration());
            statistic = new SummaryStatistic<TimeSpan>(StatisticType.AverageTimeInLargeLeakPerDay, timeInLargeLeak);
            statistics.Add(statistic.StatisticType, statistic);

            // indices
            float apneaIndex = this.GetTimeWeightedAverage(this.RDL.Day.GetApneaIndex(), this.RDL.Day.GetConnectTimeDuration());
            statistic = new SummaryStatistic<float>(StatisticType.ApneaIndex, apneaIndex);
            statistics.Add(statistic.StatisticType, statistic);

            float hypopneaIndex = this.GetTimeWeightedAverage(this.RDL.Day.GetHypopneaIndex(), this.RDL.Day.GetConnectTimeDuration(), true);
            statistic = new SummaryStatistic<float>(StatisticType.HypopneaIndex, hypopneaIndex);
            statistics.Add(statistic.StatisticType, statistic);

            float clearAirwayApneaIndex = this.GetTimeWeightedAverage(this.RDL.Day.GetClearAirwayApneaIndex(), this.RDL.Day.GetConnectTimeDuration(), true);
            statistic = new SummaryStatistic<float>(StatisticType.ClearAirwayApneaIndex, clearAirwayApneaIndex);
            statistics.Add(statistic.StatisticType, statistic);

            float obstructedAirwayApneaIndex = this.GetTimeWeightedAverage(this.RDL.Day.GetObstructedAirwayApneaIndex(), this.RDL.Day.GetConnectTimeDuration(), true);
            statistic = new SummaryStatistic<float>(StatisticType.ObstructedAirwayApneaIndex, obstructedAirwayApneaIndex);
            statistics.Add(statistic.StatisticType, statistic);

            // AHI is built from the clear, obstructed and hypopnea indices, not from apneaIndex.
            float averageAHI = this.ComputeAverageAHI(clearAirwayApneaIndex, obstructedAirwayApneaIndex, hypopneaIndex, -1f);
            statistic = new SummaryStatistic<float>(StatisticType.AverageAHI, averageAHI);
            statistics.Add(statistic.StatisticType, statistic);

            // pressure settings
            float lastEpapPressure = this.GetLastValue(this.RDL.Day.GetLastEpapPressureSetting());
            // EPAP and IPAP are stored as separate statistics, each taken as the last setting over
            // the range.
            statistic = new SummaryStatistic<float>(StatisticType.LastEpapPressureSetting, lastEpapPressure);
            statistics.Add(statistic.StatisticType, statistic);

            float lastIpapPressure = this.GetLastValue(this.RDL.Day.GetLastIpapPressureSetting());
            statistic = new SummaryStatistic<float>(StatisticType.LastIpapPressureSetting, lastIpapPressure);
            statistics.Add(statistic.StatisticType, statistic);
        }
    }
}

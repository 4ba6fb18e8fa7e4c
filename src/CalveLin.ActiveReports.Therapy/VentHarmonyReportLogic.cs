namespace CalveLin.ActiveReports.Therapy
{
    using System;
    using System.Collections.Generic;
    using CalveLin.ActiveReports.DataContainers;
    using CalveLin.TherapyDataContainers.Base;
    using CalveLin.TherapyDataContainers.PSTD;
    using CalveLin.TherapyDataContainers.PSTD.V5;
    using CalveLin.TherapyDataContainers.PSTD.V6;

    /// <summary>
    /// A class that provides data that is focused on the text summary Ventilator Report.
    /// </summary>
    internal class VentHarmonyReportLogic : VentReportLogic
    {
        #region Fields

        /// <summary>
        /// Statistics group for Active Report.
        /// </summary>
        private const StatisticGroup activeStatisticGroup = StatisticGroup.VentilatorHarmon;

        /// <summary>
        /// A flag indicating whether this instance has already been disposed.
        /// </summary>
        private bool disposed;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="VentHarmonyReportLogic"/> class.
        /// </summary>
        /// <param name="logic">Base data for the report.</param>
        public VentHarmonyReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets all mode changes for this report.
        /// </summary>
        public override SortedList<DateTime, DataModeSourceSpan> ModeSpans
        {
            // This never returns null: an empty list is created on demand, including after Dispose
            // has nulled the field.
            get
            {
                if (this.modeSpans == null)
                {
                    this.modeSpans = new SortedList<DateTime, DataModeSourceSpan>();
                }

                return this.modeSpans;
            }
        }

        /// <summary>
        /// Gets the Active statistic group. This is used to get data for this report.
        /// </summary>
        protected override StatisticGroup ActiveStatisticGroup
        {
            get { return activeStatisticGroup; }
        }
        #endregion
        #region Fields

        /// <summary>
        /// A list of sessions where the best start date for that day was determined to 
        /// be within. Only sessions of this type are included in this list.
        /// </summary>
        private List<SessionInfo> detailedSessions;

        /// <summary>
        /// List of mode changes from Symphony.
        /// </summary>
        private SortedList<DateTime, DataModeSourceSpan> modeSpans;
        #endregion
        #region Methods

        /// <summary>
        /// Initializes this instance and is called by the constructors.
        /// </summary>
        protected override void Initialize()
        {
            // base.Initialize runs first because base.ModeSpans is read next. The base member is
            // used on purpose, since this class's ModeSpans returns only the filtered list.
            base.Initialize();
            this.modeSpans = new SortedList<DateTime, DataModeSourceSpan>();
            foreach (DataModeSourceSpan modeSpan in base.ModeSpans.Values)
            {
                // Only SYMPH and CAIRO spans are kept. Each span must be a DataModeSourceSpanV5 or
                // the cast throws, and SortedList.Add throws if two kept spans share a StartDate.
                if (((DataModeSourceSpanV5)modeSpan).DeviceDataSource == DeviceDataSource.SYMPH || ((DataModeSourceSpanV5)modeSpan).DeviceDataSource == DeviceDataSource.CAIRO)
                {
                    this.modeSpans.Add(((DataModeSourceSpanV5)modeSpan).StartDate, modeSpan);
                }
            }

            if (HasData)
            {
                // Add stats for report, these are the graph points
                if (!StatisticGroups.ContainsKey(StatisticGroup.VentilatorHarmon))
                {
                    // Create a new set of summary for the Symphony stats.
                    IDictionary<StatisticType, ISummaryStatistic> stats = new Dictionary<StatisticType, ISummaryStatistic>();
                    // The group is built only when missing, so a repeated Initialize never calls
                    // Dictionary.Add with a key that already exists.
                    StatisticGroups.Add(StatisticGroup.VentilatorHarmon, stats);

                    // Resp. Rate
                    float breathRatePeak = this.GetTimeWeightedAverageExcludingZeros(RDL.Day.GetBreathRate(), RDL.Day.GetConnectTimeDuration());
                    // Each computed value is stored under two statistic types, so readers of
                    // either key get the same number.
                    ISummaryStatistic setting = new SummaryStatistic<float>(StatisticType.BreathRateTimeWeightedAverageExcludingZeros, breathRatePeak);
                    stats.Add(setting.StatisticType, setting);
                    stats.Add(StatisticType.BreathRate, new SummaryStatistic<float>(StatisticType.BreathRate, breathRatePeak));

                    // Exhaled Tidal Volume
                    float exhaledTidalVolume = this.GetTimeWeightedAverage(RDL.Day.GetAvgExhaledTidalVolume(), RDL.Day.GetConnectTimeDuration());
                    setting = new SummaryStatistic<float>(StatisticType.AvgExhaledTidalVolume, exhaledTidalVolume);
                    stats.Add(setting.StatisticType, setting);
                    stats.Add(StatisticType.Ninety90PctExhaledTidalVolume, new SummaryStatistic<float>(StatisticType.Ninety90PctExhaledTidalVolume, exhaledTidalVolume));

                    // % Pt. Triggered Breaths
                    float ptTrig = this.GetTimeWeightedAverage(RDL.Day.GetPctPatientTriggeredBreaths(), RDL.Day.GetConnectTimeDuration());
                    setting = new SummaryStatistic<float>(StatisticType.PctPtTrigBreaths, ptTrig);
                    stats.Add(setting.StatisticType, setting);
                    stats.Add(StatisticType.PctPatientTriggeredBreaths, new SummaryStatistic<float>(StatisticType.PctPatientTriggeredBreaths, ptTrig));

                    // Peak Flow
                    float peakFlow = this.GetTimeWeightedAverage(RDL.Day.GetPeakFlow(), RDL.Day.GetConnectTimeDuration());
                    setting = new SummaryStatistic<float>(StatisticType.PeakFlow, peakFlow);
                    stats.Add(setting.StatisticType, setting);
                    stats.Add(StatisticType.PeakFlowAverage, new SummaryStatistic<float>(StatisticType.PeakFlowAverage, peakFlow));

                    // Leak Max
                    float maxLeak = this.GetTimeWeightedAverage(RDL.Day.GetAverageLeak(), RDL.Day.GetConnectTimeDuration());
                    setting = new SummaryStatistic<float>(StatisticType.LeakMax, maxLeak);
                    stats.Add(setting.StatisticType, setting);
                    stats.Add(StatisticType.AverageLeak, new SummaryStatistic<float>(StatisticType.AverageLeak, maxLeak));

                    // Apneas
                    float apneas = this.GetAverage(RDL.Day.GetApneaCount());
                    // Apneas come from GetAverage, which, unlike the values above, is not weighted
                    // by connect time.
                    setting = new SummaryStatistic<float>(StatisticType.ApneasPerHour, apneas);
                    stats.Add(setting.StatisticType, setting);
                    stats.Add(StatisticType.ApneaCount, new SummaryStatistic<float>(StatisticType.ApneaCount, apneas));
                }

                // Create session detail groupings and sub groupings for band drawing
                IDictionary<DateTime, SessionInfo> sessionByDate = RDL.Session.GetSessionInfoByDate();
                this.detailedSessions = new List<SessionInfo>();
                List<SessionInfo> sessions = new List<SessionInfo>(sessionByDate.Values);
                // The loop walks the sessions from last to first, so detailedSessions holds them
                // in the reverse of the Values order. Sessions from any other source fall through
                // the switch and are skipped.
                for (int index = sessions.Count - 1; index >= 0; index--)
                {
                    switch (((SessionInfoV6)sessions[index]).DataSource)
                    {
                        case DeviceDataSource.SYMPH:
                        case DeviceDataSource.CAIRO:
                            this.detailedSessions.Add(sessions[index]);
                            this.AddDetailDaysForSession(((SessionInfoV6)sessions[index]).StartTime, ((SessionInfoV6)sessions[index]).EndTime);
                            break;
                    }
                }

                // Create location markers for the current detailed sessions
                this.CreateVentSessionDetails(this.detailedSessions);

                // Populate the summary markers
                this.PopulateVentSummaryStatistics();
            }
        }

        /// <summary>
        /// Populate Summary Statistics for all graphs.
        /// </summary>
        private void PopulateVentSummaryStatistics()
        {
            // Create date ranges for the summary statistics
            this.VentSummaryList();
            // Every entry in each range's list gets the same eight statistic types loaded, in this
            // order.
            foreach (VentSummaryStatisticsReportRange key in this.SummaryStatisticsDateList.Keys)
            {
            IList<CalveLin.ActiveReports.Therapy.VentSummaryStatisticsDateList> list = this.SummaryStatisticsDateList[key];
            for (int index = 0; index < list.Count; index++)
            {
                this.LoadStatisticsValue(StatisticType.ApneasPerHour, list[index]);
                this.LoadStatisticsValue(StatisticType.ApneaHypopneaIndex, list[index]);
                this.LoadStatisticsValue(StatisticType.ApneasIndex, list[index]);
                this.LoadStatisticsValue(StatisticType.BreathRateTimeWeightedAverageExcludingZeros, list[index]);
                this.LoadStatisticsValue(StatisticType.AvgMinuteVent, list[index]);
                this.LoadStatisticsValue(StatisticType.LeakMax, list[index]);
                this.LoadStatisticsValue(StatisticType.PctPtTrigBreaths, list[index]);
                this.LoadStatisticsValue(StatisticType.AvgPeakFlow, list[index]);
            }
            }
        }

        /// <summary>
        /// Disposes of any resources that need to be disposed.
        /// </summary>
        /// <param name="disposing">If false, then no action will be taken.</param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes every Dispose call after the first do nothing.
            if (!this.disposed)
            {
                try
                {
                    if (disposing)
                    {
                        // Dispose of Managed resources.
                        if (this.modeSpans != null)
                        {
                            this.modeSpans.Clear();
                            this.modeSpans = null;
                        }

                        if (this.detailedSessions != null)
                        {
                            this.detailedSessions.Clear();
                            this.detailedSessions = null;
                        }
                    }
                }
                finally
                {
                    // Set in finally so the base class is disposed even if clearing throws. After
                    // this, ModeSpans still returns a new empty list.
                    this.disposed = true;

                    // Dispose of any base class resources.
                    base.Dispose(disposing);
                }
            }
        }
        #endregion
    }
}

namespace CalveLin.ActiveReports.Therapy
{
    using System;
    using System.Collections.Generic;
    using CalveLin.ActiveReports.DataContainers;
    using CalveLin.TherapyDataContainers.PSTD;
    using CalveLin.TherapyDataContainers.PSTD.V5;
    using CalveLin.TherapyDataContainers.DataParsing.Common;

    /// <summary>
    /// Class to process and retrieve the AutoCpap report logic.
    /// </summary>
    internal class OmniLabAutoCPAPReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Active Statistic Group
        /// </summary>
        private const StatisticGroup activeStatisticGroup = StatisticGroup.OmnilabAutoCpap;

        /// <summary>
        /// Indicated if the class is disposed or not
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Contains the filtered Omnilab AutoCpap modes and the corresponding object.
        /// </summary>
        private SortedList<DateTime, DataModeSourceSpan> modeSpans;

        /// <summary>
        /// Initializes a new instance of the OmniLabAutoCPAPReportLogic class
        /// </summary>
        /// <param name="logic">TherapyDataReportLogic object</param>
        public OmniLabAutoCPAPReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }

        /// <summary>
        /// Gets a list of Omnilab AutoCpap mode spans within the report range
        /// </summary>
        public override SortedList<DateTime, DataModeSourceSpan> ModeSpans
        {
            // Null before Initialize and after Dispose.
            get { return this.modeSpans; }
        }

        /// <summary>
        /// Gets the current Statistic Group
        /// </summary>
        protected override StatisticGroup ActiveStatisticGroup
        {
            get { return OmniLabAutoCPAPReportLogic.activeStatisticGroup; }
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
            // base.ModeSpans is the unfiltered parent list; this.ModeSpans returns the filtered
            // list being built here.
            foreach (DataModeSourceSpan modeSpan in base.ModeSpans.Values)
            {
                // Keeps only RespData spans in an AutoCPAP mode; a span that is not a
                // DataModeSourceSpanV5 makes the cast throw InvalidCastException.
                if (((DataModeSourceSpanV5)modeSpan).DeviceDataSource == CalveLin.TherapyDataContainers.Base.DeviceDataSource.RespData
                    && TherapyModeUtilities.IsAutoCPAPMode(((DataModeSourceSpanV5)modeSpan).TherapyMode))
                {
                    // SortedList.Add throws ArgumentException if two kept spans share a StartDate.
                    this.modeSpans.Add(((DataModeSourceSpanV5)modeSpan).StartDate, modeSpan);
                }
            }

            // ---------------------------------------------------------
            // These statistic calculations are specific to the Omnilab
            // ---------------------------------------------------------
            this.InitializeAutoCpap();
        }

        /// <summary>
        /// This method implements the IDisposable pattern for
        /// this class and its hierarchy.
        /// </summary>
        /// <param name="disposing">
        /// Indicates whether the object is being disposed
        /// or is being finalized (destructed).
        /// true means disposing.
        /// false means being finalized.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls no-ops.
            if (!this.disposed)
            {
                try
                {
                    // --------------------------------
                    // dereference all managed objects
                    // --------------------------------
                    if (disposing && this.modeSpans != null)
                    {
                        this.modeSpans.Clear();
                        this.modeSpans = null;
                    }
                }
                finally
                {
                    // Set in finally so the object counts as disposed and the base cleans up even
                    // if clearing the list throws.
                    this.disposed = true;
                    // let the parent clean itself
                    base.Dispose(disposing);
                }
            }
        }

        /// <summary>
        /// Calculates the Omnilab AutoCpap statistics once and stores them
        /// in the active statistic group.
        /// </summary>
        private void InitializeAutoCpap()
        {
            // The group is filled once; returning here keeps a later call from hitting duplicate
            // keys in the Add calls below.
            if (this.StatisticGroups.ContainsKey(OmniLabAutoCPAPReportLogic.activeStatisticGroup))
            {
                return;
            }

            IDictionary<StatisticType, ISummaryStatistic> statistics = new Dictionary<StatisticType, ISummaryStatistic>();
            // Registered before it is filled; if a calculation below throws, the partly filled
            // group stays and the early return above prevents refilling it.
            this.StatisticGroups.Add(OmniLabAutoCPAPReportLogic.activeStatisticGroup, statistics);
            ISummaryStatistic statistic;

            // pressures
            float averagePressure = this.GetTimeWeightedAverage(this.RDL.Day.GetAverageCpapPressure(), this.RDL.Day.GetConnectTimeDuration());
            // Most values are stored under two StatisticType keys so either key finds the same
            // number.
            statistic = new SummaryStatistic<float>(StatisticType.AverageCpapPressure, averagePressure);
            statistics.Add(statistic.StatisticType, statistic);
            statistics.Add(StatisticType.CPAPMeanPressureAvgAllNights, new SummaryStatistic<float>(StatisticType.CPAPMeanPressureAvgAllNights, averagePressure));

            // Uses GetMaximumValue over the same per-day average pressures rather than a
            // time-weighted average.
            float peakAveragePressure = this.GetMaximumValue(this.RDL.Day.GetAverageCpapPressure());
            statistic = new SummaryStatistic<float>(StatisticType.PeakAverageCpapPressure, peakAveragePressure);
            statistics.Add(statistic.StatisticType, statistic);
            statistics.Add(StatisticType.CPAPAvgPeakAvgPressure, new SummaryStatistic<float>(StatisticType.CPAPAvgPeakAvgPressure, peakAveragePressure));

            float average90PercentPressure = this.GetTimeWeightedAverage(this.RDL.Day.Get90percentCpapPressure(), this.RDL.Day.GetConnectTimeDuration());
            statistic = new SummaryStatistic<float>(StatisticType.Average90PercentCpapPressure, average90PercentPressure);
            statistics.Add(statistic.StatisticType, statistic);
            statistics.Add(StatisticType.CPAP90PercentileAvgAllNights, new SummaryStatistic<float>(StatisticType.CPAP90PercentileAvgAllNights, average90PercentPressure));

            // durations
            TimeSpan timeInClearAirwayApnea = this.GetAverageDurationPerDay(this.RDL.Day.GetTimeInClearAirwayApnea(), this.RDL.Day.GetConnectTimeDuration());
            // Clear and obstructed apnea time are averaged separately and then summed: 4 min plus
            // 6 min per day gives 10 min.
            TimeSpan timeInObstructedAirwayApnea = this.GetAverageDurationPerDay(this.RDL.Day.GetTimeInObstructedAirwayApnea(), this.RDL.Day.GetConnectTimeDuration());
            statistic = new SummaryStatistic<TimeSpan>(StatisticType.AverageTimeInApneaPerDay, timeInClearAirwayApnea + timeInObstructedAirwayApnea);
            statistics.Add(statistic.StatisticType, statistic);

            TimeSpan timeInLargeLeak = this.GetAverageDurationPerDay(this.RDL.Day.GetTimeInLargeLeak(), this.RDL.Day.GetConnectTimeDuration());
            statistic = new SummaryStatistic<TimeSpan>(StatisticType.AverageTimeInLargeLeakPerDay, timeInLargeLeak);
            statistics.Add(statistic.StatisticType, statistic);
            statistics.Add(StatisticType.CPAPTotalLargeLeaksTimeAvg, new SummaryStatistic<TimeSpan>(StatisticType.CPAPTotalLargeLeaksTimeAvg, timeInLargeLeak));

            // indices
            float apneaIndex = this.GetTimeWeightedAverage(this.RDL.Day.GetApneaIndex(), this.RDL.Day.GetConnectTimeDuration());
            // The overall apnea index omits the true argument that the three indices below pass.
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

            // The fourth index argument gets -1.
            float averageAHI = this.ComputeAverageAHI(clearAirwayApneaIndex, obstructedAirwayApneaIndex, hypopneaIndex, -1f);
            statistic = new SummaryStatistic<float>(StatisticType.AverageAHI, averageAHI);
            statistics.Add(statistic.StatisticType, statistic);
            // The same AHI value is stored under Duration24HourIndexAvg as well.
            statistics.Add(StatisticType.Duration24HourIndexAvg, new SummaryStatistic<float>(StatisticType.Duration24HourIndexAvg, averageAHI));
        }
    }
}

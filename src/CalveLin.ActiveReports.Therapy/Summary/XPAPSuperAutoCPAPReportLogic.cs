/*
 * Builds the summary statistics and the filtered mode spans for the automatic CPAP form of the
 * xPAP Super summary report. Initialize first runs the base setup. It then copies into its own
 * sorted list only those base spans whose source category, device source and therapy mode mark
 * automatic pressure therapy, and the ModeSpans override exposes that list. Next it fills a
 * statistics dictionary for this group, cached in the base class's StatisticGroups, with
 * pressures, event times and indices derived from the daily data behind RDL.Day. Dispose drops the
 * filtered list once and then hands off to the base.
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
    /// Holder class for all business logic specific to the xPAP Super AutoCpap Summary Report
    /// </summary>
    internal class XPAPSuperAutoCPAPReportLogic : TherapyDataReportLogic
    {
        #region Constants

        /// <summary>
        /// Statistic Group of this class
        /// </summary>
        private const StatisticGroup activeStatisticGroup = StatisticGroup.XPAPSuperAutoCpap;

        /// <summary>
        /// Disposed flag
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Mode spans used by this report
        /// </summary>
        private SortedList<System.DateTime, DataModeSourceSpan> modeSpans;

        #endregion
        #region Constructor

        /// <summary>
        /// Constructor that will create the business logic for a XPAPSuperAutoCPAP Summary report
        /// </summary>
        /// <param name="logic">TherapyDataReportLogic object</param>
        public XPAPSuperAutoCPAPReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }

        #endregion

        #region Abstract Class Members
        /// <summary>
        /// Returns the list built by Initialize, so it is null before Initialize runs and again
        /// after Dispose(true).
        /// </summary>
        public override SortedList<System.DateTime, DataModeSourceSpan> ModeSpans
        {
            get { return this.modeSpans; }
        }
        #endregion

        #region Abstract Class Methods

        /// <summary>
        /// Reports the same group that Initialize uses as its cache key in StatisticGroups, so the
        /// two must stay in step.
        /// </summary>
        protected override StatisticGroup ActiveStatisticGroup
        {
            get { return StatisticGroup.XPAPSuperAutoCpap; }
        }

        /// <summary>
        /// Initialize calculations and Report Variables specific to the XPAPSuperAutoCpap Summary Report
        /// </summary>
        protected override void Initialize()
        {
            // Base setup runs first, because everything below reads base state: ModeSpans,
            // StatisticGroups and RDL.
            base.Initialize();

            // Select only the Elective and Automatic Therapy ModeSpans
            this.modeSpans = new SortedList<System.DateTime, DataModeSourceSpan>();
            // base.ModeSpans reads the base class's complete list, not this class's filtered
            // override. Every entry is cast to DataModeSourceSpanV5, so a span of any other type
            // throws InvalidCastException.
            foreach (DataModeSourceSpan modeSpan in base.ModeSpans.Values)
            {
                // First path: an elective span qualifies only if its device source is none of
                // Manual, Admin or Unknown and its mode is Auto_APAP, AUTO_PRO or AUTO_TRIAL. For
                // example, an elective Auto_APAP span from a Manual source is dropped.
                if (((DataModeSourceSpanV5)modeSpan).SourceCategory == SourceCategories.Elective)
                {
                    if (((DataModeSourceSpanV5)modeSpan).DeviceDataSource != DeviceDataSource.Manual)
                    {
                        if (((DataModeSourceSpanV5)modeSpan).DeviceDataSource != DeviceDataSource.Admin)
                        {
                            if (((DataModeSourceSpanV5)modeSpan).DeviceDataSource != DeviceDataSource.Unknown)
                            {
                                if (((DataModeSourceSpanV5)modeSpan).TherapyMode == TherapyModes.Auto_APAP
                                    || ((DataModeSourceSpanV5)modeSpan).TherapyMode == TherapyModes.AUTO_PRO
                                    || ((DataModeSourceSpanV5)modeSpan).TherapyMode == TherapyModes.AUTO_TRIAL)
                                {
                                    // SortedList.Add throws ArgumentException if two kept spans
                                    // share a StartDate, and it keeps the list ordered by start
                                    // time.
                                    this.modeSpans.Add(((DataModeSourceSpanV5)modeSpan).StartDate, modeSpan);
                                }
                            }
                        }
                    }
                }

                // Second path: an automatic-therapy span qualifies only from the AutomaticPAP
                // source and in Auto_APAP or Pro_APAP mode. A span has one SourceCategory, so it
                // passes at most one path and is never added twice.
                if (((DataModeSourceSpanV5)modeSpan).SourceCategory == SourceCategories.AutomaticTherapy)
                {
                    if (((DataModeSourceSpanV5)modeSpan).DeviceDataSource == DeviceDataSource.AutomaticPAP)
                    {
                        if (((DataModeSourceSpanV5)modeSpan).TherapyMode == TherapyModes.Auto_APAP
                            || ((DataModeSourceSpanV5)modeSpan).TherapyMode == TherapyModes.Pro_APAP)
                        {
                            this.modeSpans.Add(((DataModeSourceSpanV5)modeSpan).StartDate, modeSpan);
                        }
                    }
                }
            }

            // Ensures that only new objects are created | the result is cached within the base class
            if (StatisticGroups.ContainsKey(StatisticGroup.XPAPSuperAutoCpap) == false)
            {
                IDictionary<StatisticType, ISummaryStatistic> values = new Dictionary<StatisticType, ISummaryStatistic>();
                // The group is registered empty and filled afterwards through the same dictionary
                // reference. A later Initialize finds the key and skips all of this, though the
                // span list above is still rebuilt on every call.
                base.StatisticGroups.Add(StatisticGroup.XPAPSuperAutoCpap, values);

                // The daily average pressures go into GetTimeWeightedAverage with the daily
                // connect-time durations. The result is stored under two StatisticType keys, so
                // either name finds it.
                var avgPressure = GetTimeWeightedAverage(this.RDL.Day.GetAverageCpapPressure(),
                                                         this.RDL.Day.GetConnectTimeDuration());
                // Dictionary.Add throws on a repeated key, so each StatisticType can be added only
                // once per group.
                ISummaryStatistic stat = (ISummaryStatistic)new SummaryStatistic<float>(StatisticType.AverageControlPressure, avgPressure);
                values.Add(stat.StatisticType, stat);
                values.Add(StatisticType.CPAPMeanPressureAvgAllNights, new SummaryStatistic<float>(StatisticType.CPAPMeanPressureAvgAllNights, avgPressure));

                // The maximum control pressure comes from the daily maximum average pressures
                // through GetMaximumValue and is likewise stored under two keys.
                var maxPressure = GetMaximumValue(this.RDL.Day.GetMaxAvgCpapPressure());
                stat = (ISummaryStatistic)new SummaryStatistic<float>(StatisticType.MaximumControlPressure, maxPressure);
                values.Add(stat.StatisticType, stat);
                values.Add(StatisticType.CPAPAvgPeakAvgPressure, new SummaryStatistic<float>(StatisticType.CPAPAvgPeakAvgPressure, maxPressure));

                // The 90th-percentile pressure uses the same connect-time inputs as the average
                // and is again stored under two keys.
                var percentile90Pressure = GetTimeWeightedAverage(this.RDL.Day.Get90percentCpapPressure(),
                                                                  this.RDL.Day.GetConnectTimeDuration());
                stat = (ISummaryStatistic)new SummaryStatistic<float>(StatisticType.Percentile90ControlPressure, percentile90Pressure);
                values.Add(stat.StatisticType, stat);
                values.Add(StatisticType.CPAP90PercentileAvgAllNights, new SummaryStatistic<float>(StatisticType.CPAP90PercentileAvgAllNights, percentile90Pressure));

                // When Torch auto data is present, apnea time and large-leak time are left out of
                // the group, so readers of these keys must expect them to be missing.
                if (HasTorchAutoData == false)
                {
                    var timeInApnea = GetAverageDurationPerDay(this.RDL.Day.GetTimeInApnea(),
                                                               this.RDL.Day.GetConnectTimeDuration());
                    stat = (ISummaryStatistic)new SummaryStatistic<System.TimeSpan>(StatisticType.AverageTimeInApneaPerDay, timeInApnea);
                    values.Add(stat.StatisticType, stat);

                    var timeInLargeLeak = GetAverageDurationPerDay(this.RDL.Day.GetTimeInLargeLeak(),
                                                                   this.RDL.Day.GetConnectTimeDuration());
                    stat = (ISummaryStatistic)new SummaryStatistic<System.TimeSpan>(StatisticType.AverageTimeInLargeLeakPerDay, timeInLargeLeak);
                    values.Add(stat.StatisticType, stat);
                    values.Add(StatisticType.CPAPTotalLargeLeaksTimeAvg, new SummaryStatistic<System.TimeSpan>(StatisticType.CPAPTotalLargeLeaksTimeAvg, timeInLargeLeak));
                }

                // The three event indices are computed and stored in every case, because the AHI
                // branches below take them as inputs.
                var avgApneaIndex = GetTimeWeightedAverage(this.RDL.Day.GetApneaIndex(),
                                                           this.RDL.Day.GetConnectTimeDuration(), true);
                stat = (ISummaryStatistic)new SummaryStatistic<float>(StatisticType.ApneaIndex, avgApneaIndex);
                values.Add(stat.StatisticType, stat);

                var avgHypopneaIndex = GetTimeWeightedAverage(this.RDL.Day.GetHypopneaIndex(),
                                                              this.RDL.Day.GetConnectTimeDuration(), true);
                stat = (ISummaryStatistic)new SummaryStatistic<float>(StatisticType.HypopneaIndex, avgHypopneaIndex);
                values.Add(stat.StatisticType, stat);

                var avgObstructedAirwayApneaIndex = GetTimeWeightedAverage(this.RDL.Day.GetObstructedAirwayApneaIndex(),
                                                              this.RDL.Day.GetConnectTimeDuration(), true);
                stat = (ISummaryStatistic)new SummaryStatistic<float>(StatisticType.ObstructedAirwayApneaIndex, avgObstructedAirwayApneaIndex);
                values.Add(stat.StatisticType, stat);

                // Torch: Do not calculate and show AHI
                var avgApneaHypopneaIndex = 0f;
                // Without Torch data, the AHI is built from the hypopnea and apnea indices and is
                // also stored as Duration24HourIndexAvg.
                if (HasTorchAutoData == false)
                {
                    avgApneaHypopneaIndex = ComputeAverageAHI(-1f, -1f, avgHypopneaIndex, avgApneaIndex);
                    stat = (ISummaryStatistic)new SummaryStatistic<float>(StatisticType.ApneaHypopneaIndex, avgApneaHypopneaIndex);
                    values.Add(stat.StatisticType, stat);
                    values.Add(StatisticType.Duration24HourIndexAvg, new SummaryStatistic<float>(StatisticType.Duration24HourIndexAvg, avgApneaHypopneaIndex));
                }
                else
                {
                    // With Torch data, the AHI is stored only when ShowAHI is set. It uses the
                    // obstructed-airway apnea index in place of the plain apnea index, and
                    // Duration24HourIndexAvg is not added on this path.
                    if (ShowAHI)
                    {
                        // Torch: Calculate and show AHI
                        avgApneaHypopneaIndex = ComputeAverageAHI(-1f, avgObstructedAirwayApneaIndex, avgHypopneaIndex, -1f);
                        stat = (ISummaryStatistic)new SummaryStatistic<float>(StatisticType.ApneaHypopneaIndex, avgApneaHypopneaIndex);
                        values.Add(stat.StatisticType, stat);
                    }
                }
            }
        }

        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // The flag turns repeat calls into no-ops, so the clearing and the base call happen
            // only once.
            if (!this.disposed)
            {
                try
                {
                    // Only an explicit Dispose clears the managed list; the finalizer path
                    // (disposing false) leaves it alone.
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
                    // The finally block sets the flag and disposes the base class even if clearing
                    // the list throws.
                    this.disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
        #endregion
    }
}

/*
 * Builds per-day ventilation metrics and summary statistics for a report, using only sessions and
 * mode spans whose data source is V5. Each metric property turns per-session event lists into a
 * day-keyed dictionary the first time it is read, then caches it. Average metrics go through
 * LoadDailyAverageValuesFromEvents, which weights values by time inside connector intervals. Alarm
 * and flag counts go through LoadDailyCountValuesFromEvents, which sums them. Initialize filters
 * the base mode spans and, when there is data, reads several metric properties to fill the
 * VentSynchrony statistic group, gathers V5 session details and fills the per-range summary lists;
 * Dispose clears and drops every cached collection before handing off to the base class.
 */
namespace CalveLin.ActiveReports.Therapy
{
    using System;
    using System.Collections.Generic;
    using DataConstants = CalveLin.ActiveReports.DataContainers;
    using CalveLin.TherapyDataContainers.Base;
    using CalveLin.TherapyDataContainers.PSTD;
    using CalveLin.TherapyDataContainers.PSTD.V3;
    using CalveLin.TherapyDataContainers.PSTD.V5;
    using CalveLin.TherapyDataContainers.PSTD.V6;

    /// <summary>
    /// Class VentSynchronyReportLogic.
    /// Implements the <see cref="CalveLin.ActiveReports.Therapy.VentReportLogic" />
    /// </summary>
    /// <seealso cref="CalveLin.ActiveReports.Therapy.VentReportLogic" />
    internal class VentSynchronyReportLogic : VentReportLogic
    {
        /// <summary>
        /// The active statistic group
        /// </summary>
        private const DataConstants.StatisticGroup activeStatisticGroup = DataConstants.StatisticGroup.VentSynchrony;

        /// <summary>
        /// The disposed
        /// </summary>
        private bool disposed = false;
       

        /// <summary>
        /// The detailed sessions
        /// </summary>
        private List<SessionInfo> detailedSessions;


        /// <summary>
        /// The mode spans
        /// </summary>
        private SortedList<DateTime, DataModeSourceSpan> modeSpans;


        /// <summary>
        /// The breath rate dictionary
        /// </summary>
        private IDictionary<DateTime, float> breathRateDictionary;

        /// <summary>
        /// The exhaled tidal volume dictionary
        /// </summary>
        private IDictionary<DateTime, float> exhaledTidalVolumeDictionary;

        /// <summary>
        /// The pct patient triggered breaths dictionary
        /// </summary>
        private IDictionary<DateTime, float> pctPatientTriggeredBreathsDictionary;

        /// <summary>
        /// The peak flow dictionary
        /// </summary>
        private IDictionary<DateTime, float> peakFlowDictionary;

        /// <summary>
        /// The avg minute vent dictionary
        /// </summary>
        private IDictionary<DateTime, float> avgMinuteVentDictionary;

        /// <summary>
        /// The average cpap pressure dictionary
        /// </summary>
        private IDictionary<DateTime, float> avgCpapPressureDictionary;

        /// <summary>
        /// The average epap pressure dictionary
        /// </summary>
        private IDictionary<DateTime, float> avgEpapPressureDictionary;

        /// <summary>
        /// The average ipap pressure dictionary
        /// </summary>
        private IDictionary<DateTime, float> avgIpapPressureDictionary;

        /// <summary>
        /// The patient disco count dictionary
        /// </summary>
        private IDictionary<DateTime, float> patientDiscoCountDictionary;

        /// <summary>
        /// The high pressure out count dictionary
        /// </summary>
        private IDictionary<DateTime, float> highPressureOutCountDictionary;

        /// <summary>
        /// The low pressure out count dictionary
        /// </summary>
        private IDictionary<DateTime, float> lowPressureOutCountDictionary;

        /// <summary>
        /// The low minute vent count dictionary
        /// </summary>
        private IDictionary<DateTime, float> lowMinuteVentCountDictionary;

        /// <summary>
        /// The apnea alarm count dictionary
        /// </summary>
        private IDictionary<DateTime, float> apneaAlarmCountDictionary;

        /// <summary>
        /// The low pressure support count dictionary
        /// </summary>
        private IDictionary<DateTime, float> lowPressureSupportCountDictionary;

        /// <summary>
        /// The low tidal volume count dictionary
        /// </summary>
        private IDictionary<DateTime, float> lowTidalVolumeCountDictionary;

        /// <summary>
        /// The apnea count dictionary
        /// </summary>
        private IDictionary<DateTime, float> apneaCountDictionary;

        /// <summary>
        /// The average leak dictionary
        /// </summary>
        private IDictionary<DateTime, float> averageLeakDictionary;

        /// <summary>
        /// Initializes a new instance of the <see cref="VentSynchronyReportLogic"/> class.
        /// </summary>
        /// <param name="logic">The logic.</param>
        public VentSynchronyReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }

        /// <summary>
        /// Gets the mode spans.
        /// </summary>
        /// <value>The mode spans.</value>
        public override SortedList<DateTime, DataModeSourceSpan> ModeSpans 
        {
            // NOTE: This property is overriden to get the mode spans only for the V5 sessions.
            get { return this.modeSpans; }
        }

        #region Summary Statistics Members

        /// <summary>
        /// Gets the breath rate.
        /// </summary>
        /// <value>The breath rate.</value>
        public override IDictionary<DateTime, float> BreathRate
        {
            // The first read runs the full per-session load and later reads return the cached
            // dictionary, so the values reflect the selection dates in effect at that first read.
            get
            {
                // A null field means the metric has not been loaded yet; Dispose sets it back to
                // null.
                if (this.breathRateDictionary == null)
                {
                    // The result has one entry per day from SelectionStartDate to
                    // SelectionEndDate, holding that day's time-weighted average breath rate, or
                    // -1 when no V5 session added data for the day.
                    this.breathRateDictionary = this.LoadDailyAverageValuesFromEvents(this.RDL.Session.GetBreathRate());
                }
                // Every read returns the same dictionary instance, so a caller that changes it
                // also changes what later reads see.
                return this.breathRateDictionary;
            }
        }

        /// <summary>
        /// Gets the exhaled tidal volume.
        /// </summary>
        /// <value>The exhaled tidal volume.</value>
        public override IDictionary<DateTime, float> ExhaledTidalVolume
        {
            get
            {
                if (this.exhaledTidalVolumeDictionary == null)
                {
                    // Tidal volume events use the same averaging, and zero values are kept because
                    // the one-argument overload passes ignoreZeroValues as false, so a zero
                    // reading lowers the day's average instead of being skipped.
                    this.exhaledTidalVolumeDictionary = this.LoadDailyAverageValuesFromEvents(this.RDL.Session.GetTidalVolume());
                }
                return this.exhaledTidalVolumeDictionary;
            }
        }

        /// <summary>
        /// Gets the pct patient triggered breaths.
        /// </summary>
        /// <value>The pct patient triggered breaths.</value>
        public override IDictionary<DateTime, float> PctPatientTriggeredBreaths
        {
            get
            {
                if (this.pctPatientTriggeredBreathsDictionary == null)
                {
                    // Percentages are averaged like any other metric, weighted by the time each
                    // event overlaps a connector interval.
                    this.pctPatientTriggeredBreathsDictionary = this.LoadDailyAverageValuesFromEvents(this.RDL.Session.GetPctTrigBreaths());
                }
                return this.pctPatientTriggeredBreathsDictionary;
            }
        }

        /// <summary>
        /// Gets the peak flow.
        /// </summary>
        /// <value>The peak flow.</value>
        public override IDictionary<DateTime, float> PeakFlow
        {
            get
            {
                if (this.peakFlowDictionary == null)
                {
                    // This uses the same caching pattern as the other average metrics; a day reads
                    // -1 only when no clipped event interval fell on it.
                    this.peakFlowDictionary = this.LoadDailyAverageValuesFromEvents(this.RDL.Session.GetPeakFlow());
                }
                return this.peakFlowDictionary;
            }
        }

        /// <summary>
        /// Gets the average minute vent.
        /// </summary>
        /// <value>The average minute vent.</value>
        public override IDictionary<DateTime, float> AvgMinuteVent
        {
            get
            {
                if (this.avgMinuteVentDictionary == null)
                {
                    // Initialize reads this once and stores the resulting average under two
                    // statistic types.
                    this.avgMinuteVentDictionary = this.LoadDailyAverageValuesFromEvents(this.RDL.Session.GetMinuteVent());
                }
                return this.avgMinuteVentDictionary;
            }
        }

        /// <summary>
        /// Gets the average cpap pressure.
        /// </summary>
        /// <value>The average cpap pressure.</value>
        public override IDictionary<DateTime, float> AvgCpapPressure
        {
            get
            {
                if (this.avgCpapPressureDictionary == null)
                {
                    // CPAP pressure uses the same V5-only, connector-clipped averaging as the
                    // other pressure properties.
                    this.avgCpapPressureDictionary = this.LoadDailyAverageValuesFromEvents(this.RDL.Session.GetCpapPressure());
                }
                return this.avgCpapPressureDictionary;
            }
        }

        /// <summary>
        /// Gets the average epap pressure.
        /// </summary>
        /// <value>The average epap pressure.</value>
        public override IDictionary<DateTime, float> AvgEpapPressure
        {
            get
            {
                if (this.avgEpapPressureDictionary == null)
                {
                    // EPAP and IPAP averages are loaded independently, and each one walks all
                    // sessions and connectors again on its first read.
                    this.avgEpapPressureDictionary = this.LoadDailyAverageValuesFromEvents(this.RDL.Session.GetEpapPressure());
                }
                return this.avgEpapPressureDictionary;
            }
        }

        /// <summary>
        /// Gets the average ipap pressure.
        /// </summary>
        /// <value>The average ipap pressure.</value>
        public override IDictionary<DateTime, float> AvgIpapPressure
        {
            get
            {
                if (this.avgIpapPressureDictionary == null)
                {
                    this.avgIpapPressureDictionary = this.LoadDailyAverageValuesFromEvents(this.RDL.Session.GetIpapPressure());
                }
                return this.avgIpapPressureDictionary;
            }
        }

        /// <summary>
        /// Gets the patient disco count.
        /// </summary>
        /// <value>The patient disco count.</value>
        public override IDictionary<DateTime, float> PatientDiscoCount
        {
            get
            {
                if (this.patientDiscoCountDictionary == null)
                {
                    // Alarm counts use the summing loader. Instantaneous events add their full
                    // value to their day, while events with a duration are split across days in
                    // proportion to time, so a day's count can be fractional.
                    this.patientDiscoCountDictionary = this.LoadDailyCountValuesFromEvents(this.RDL.Session.GetPatientDisconnectAlarms());
                }
                return this.patientDiscoCountDictionary;
            }
        }

        /// <summary>
        /// Gets the high pressure out count.
        /// </summary>
        /// <value>The high pressure out count.</value>
        public override IDictionary<DateTime, float> HighPressureOutCount
        {
            get
            {
                if (this.highPressureOutCountDictionary == null)
                {
                    // High-pressure alarms are summed per day; -1 marks selection days with no
                    // counted events, which is distinct from a real count of zero.
                    this.highPressureOutCountDictionary = this.LoadDailyCountValuesFromEvents(this.RDL.Session.GetHighPressureAlarms());
                }
                return this.highPressureOutCountDictionary;
            }
        }

        /// <summary>
        /// Gets the low pressure out count.
        /// </summary>
        /// <value>The low pressure out count.</value>
        public override IDictionary<DateTime, float> LowPressureOutCount
        {
            get
            {
                if (this.lowPressureOutCountDictionary == null)
                {
                    // Low-pressure alarms are summed per day over connector time only; events
                    // outside every connector interval of their session add nothing.
                    this.lowPressureOutCountDictionary = this.LoadDailyCountValuesFromEvents(this.RDL.Session.GetLowPressureAlarms());
                }
                return this.lowPressureOutCountDictionary;
            }
        }

        /// <summary>
        /// Gets the low minute vent count.
        /// </summary>
        /// <value>The low minute vent count.</value>
        public override IDictionary<DateTime, float> LowMinuteVentCount
        {
            get
            {
                if (this.lowMinuteVentCountDictionary == null)
                {
                    // Low minute ventilation alarms share the count path; a point event exactly at
                    // a connector's end still counts, because the bounds test includes both ends.
                    this.lowMinuteVentCountDictionary = this.LoadDailyCountValuesFromEvents(this.RDL.Session.GetLowMinuteVentilationAlarms());
                }
                return this.lowMinuteVentCountDictionary;
            }
        }

        /// <summary>
        /// Gets the apnea alarm count.
        /// </summary>
        /// <value>The apnea alarm count.</value>
        public override IDictionary<DateTime, float> ApneaAlarmCount
        {
            get
            {
                if (this.apneaAlarmCountDictionary == null)
                {
                    // Apnea alarms are counted apart from the apnea flags loaded by ApneaCount,
                    // each from its own event source.
                    this.apneaAlarmCountDictionary = this.LoadDailyCountValuesFromEvents(this.RDL.Session.GetApneaAlarms());
                }
                return this.apneaAlarmCountDictionary;
            }
        }

        /// <summary>
        /// Gets the low pressure support count.
        /// </summary>
        /// <value>The low pressure support count.</value>
        public override IDictionary<DateTime, float> LowPressureSupportCount
        {
            get
            {
                if (this.lowPressureSupportCountDictionary == null)
                {
                    this.lowPressureSupportCountDictionary = this.LoadDailyCountValuesFromEvents(this.RDL.Session.GetLowPressureSupportAlarms());
                }
                return this.lowPressureSupportCountDictionary;
            }
        }

        /// <summary>
        /// Gets the low tidal volume count.
        /// </summary>
        /// <value>The low tidal volume count.</value>
        public override IDictionary<DateTime, float> LowTidalVolumeCount
        {
            get
            {
                if (this.lowTidalVolumeCountDictionary == null)
                {
                    this.lowTidalVolumeCountDictionary = this.LoadDailyCountValuesFromEvents(this.RDL.Session.GetLowTidalVolumeAlarms());
                }
                return this.lowTidalVolumeCountDictionary;
            }
        }

        /// <summary>
        /// Gets the apnea count.
        /// </summary>
        /// <value>The apnea count.</value>
        public override IDictionary<DateTime, float> ApneaCount
        {
            get
            {
                if (this.apneaCountDictionary == null)
                {
                    // Apnea flags also go through the count loader, so they are per-day sums, not
                    // averages.
                    this.apneaCountDictionary = this.LoadDailyCountValuesFromEvents(this.RDL.Session.GetApneaFlags());
                }
                return this.apneaCountDictionary;
            }
        }

        /// <summary>
        /// Gets the average leak.
        /// </summary>
        /// <value>The average leak.</value>
        public override IDictionary<DateTime, float> AverageLeak
        {
            get
            {
                if (this.averageLeakDictionary == null)
                {
                    // Leak uses the averaging loader, unlike the alarm and flag counts above, so
                    // each day holds a duration-weighted mean.
                    this.averageLeakDictionary = this.LoadDailyAverageValuesFromEvents(this.RDL.Session.GetLeak());
                }
                return this.averageLeakDictionary;
            }
        }
        #endregion Summary Statistics Members

        #region Overridden members

        /// <summary>
        /// Gets the activeStatisticGroup.
        /// </summary>
        /// <value>The Statistics Group.</value>
        protected override DataConstants.StatisticGroup ActiveStatisticGroup
        {
            // Returns the VentSynchrony group constant, the same group that Initialize checks for
            // and fills in StatisticGroups.
            get { return activeStatisticGroup; }
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        protected override void Initialize()
        {
            // Call Base logic.
            base.Initialize();

            // The filtered list is rebuilt on each Initialize call; the ModeSpans override returns
            // it instead of the base list, so callers see only V5 spans.
            modeSpans = new SortedList<DateTime, DataModeSourceSpan>();
            // base.ModeSpans is named here because this.ModeSpans is overridden to return the
            // filtered list being built.
            foreach (DataModeSourceSpan span in base.ModeSpans.Values)
            {
                // Every span must be a DataModeSourceSpanV5 or the cast throws
                // InvalidCastException; only spans whose DeviceDataSource is V5 are kept.
                if(((DataModeSourceSpanV5)span).DeviceDataSource == DeviceDataSource.V5)
                {
                    // SortedList keeps spans in start-date order, and Add throws ArgumentException
                    // if two V5 spans share the same StartDate.
                    modeSpans.Add(((DataModeSourceSpanV5)span).StartDate, span);
                }
            }

            #region Populate the Summary Statistics
            // Without data, the statistic group, session details and summary lists are all left
            // untouched, and detailedSessions stays null.
            if (this.HasData)
            {
                #region Generate Summary Statistics

                // Generate the Summary Statistics
                if (!StatisticGroups.ContainsKey(DataConstants.StatisticGroup.VentSynchrony))
                {
                    // Statistics are built only when the group is absent. A later Initialize that
                    // finds the group already present keeps the existing values, while the session
                    // details below are still reloaded.
                    IDictionary<DataConstants.StatisticType, DataConstants.ISummaryStatistic> summaryStatistics = new Dictionary<DataConstants.StatisticType, DataConstants.ISummaryStatistic>();
                    // The empty dictionary is registered before it is filled; it is the same
                    // instance, so the Adds below show up in StatisticGroups.
                    StatisticGroups.Add(DataConstants.StatisticGroup.VentSynchrony, summaryStatistics);

                    // One variable is reused for each statistic, and each instance is keyed by its
                    // own StatisticType, so the key and the stored type agree.
                    DataConstants.ISummaryStatistic s;

                    // Reading BreathRate here triggers its lazy load; the per-day dictionary is
                    // then reduced with ConnectTimeDuration by the base helper to one value for
                    // the whole selection.
                    float breathRate = this.GetTimeWeightedAverage(this.BreathRate, this.ConnectTimeDuration);
                    s = new DataConstants.SummaryStatistic<float>(DataConstants.StatisticType.BreathRate, breathRate);
                    summaryStatistics.Add(s.StatisticType, s);

                    float exhaledTidalVolume = this.GetTimeWeightedAverage(this.ExhaledTidalVolume, this.ConnectTimeDuration);
                    s = new DataConstants.SummaryStatistic<float>(DataConstants.StatisticType.ExhaledTidalVolume, exhaledTidalVolume);
                    summaryStatistics.Add(s.StatisticType, s);
                    summaryStatistics.Add(DataConstants.StatisticType.Ninety90PctExhaledTidalVolume, new DataConstants.SummaryStatistic<float>(DataConstants.StatisticType.Ninety90PctExhaledTidalVolume, exhaledTidalVolume));

                    // Each Add uses a different StatisticType; Dictionary.Add throws
                    // ArgumentException on a duplicate key, so adding a type twice here would
                    // fail.
                    float pctPatientTriggeredBreaths = this.GetTimeWeightedAverage(this.PctPatientTriggeredBreaths, this.ConnectTimeDuration);
                    s = new DataConstants.SummaryStatistic<float>(DataConstants.StatisticType.PctPatientTriggeredBreaths, pctPatientTriggeredBreaths);
                    summaryStatistics.Add(s.StatisticType, s);

                    float peakFlow = this.GetTimeWeightedAverage(this.PeakFlow, this.ConnectTimeDuration);
                    s = new DataConstants.SummaryStatistic<float>(DataConstants.StatisticType.PeakFlow, peakFlow);
                    summaryStatistics.Add(s.StatisticType, s);

                    float avgMinuteVent = this.GetTimeWeightedAverage(this.AvgMinuteVent, this.ConnectTimeDuration);
                    s = new DataConstants.SummaryStatistic<float>(DataConstants.StatisticType.AvgMinuteVent, avgMinuteVent);
                    summaryStatistics.Add(s.StatisticType, s);
                    // The minute ventilation average is stored under both AvgMinuteVent and
                    // AverageMinuteVent with the same value, so readers of either type get it.
                    summaryStatistics.Add(DataConstants.StatisticType.AverageMinuteVent, new DataConstants.SummaryStatistic<float>(DataConstants.StatisticType.AverageMinuteVent, avgMinuteVent));
                }

                #endregion Generate Summary Statistics

                #region Load Detailed Session Information

                // Get Detailed Session Information
                IDictionary<DateTime, SessionInfo> allSessions = this.RDL.Session.GetSessionInfoByDate();
                // The list is rebuilt on every Initialize that has data, replacing any earlier
                // one.
                this.detailedSessions = new List<SessionInfo>();
                // The values are copied into a list so they can be walked by index from the end.
                List<SessionInfo> sessionInfoValues = new List<SessionInfo>(allSessions.Values);
                // Walking from last to first means detailedSessions holds the V5 sessions in the
                // reverse of the dictionary's enumeration order, and AddDetailDaysForSession is
                // called in that same order.
                for (int index = sessionInfoValues.Count - 1; index >= 0; index--)
                {
                    // The cast requires every session to be a SessionInfoV6; non-V5 sessions are
                    // skipped, matching the filter in the daily loaders.
                    if (((SessionInfoV6)sessionInfoValues[index]).DataSource == DeviceDataSource.V5)
                    {
                        this.detailedSessions.Add(sessionInfoValues[index]);
                        // Each kept session passes its start and end times so that the detail days
                        // it spans are registered.
                        this.AddDetailDaysForSession(((SessionInfoV6)sessionInfoValues[index]).StartTime, ((SessionInfoV6)sessionInfoValues[index]).EndTime);
                    }
                }

                // This runs after the list is complete, so it receives all V5 sessions at once.
                this.CreateVentSessionDetails(this.detailedSessions);
                #endregion Load Detailed Session Information

                // This runs last, after the statistic group and session details are in place.
                this.PopulateVentSummaryStatistics();
            }
            #endregion Populate the Summary Statistics
        }

        /// <summary>
        /// Loads the daily average values from events.
        /// </summary>
        /// <param name="eventDictionary">The event dictionary.</param>
        /// <returns>IDictionary&lt;DateTime, System.Single&gt;.</returns>
        private IDictionary<DateTime, float> LoadDailyAverageValuesFromEvents(IDictionary<DateTime, List<RelativeTimeData>> eventDictionary)
        {
            // This convenience overload keeps zero-valued events in the average.
            return this.LoadDailyAverageValuesFromEvents(eventDictionary, false);
        }

        /// <summary>
        /// Loads the daily average values from events.
        /// </summary>
        /// <param name="eventDictionary">The event dictionary.</param>
        /// <param name="ignoreZeroValues">if set to <c>true</c> [ignore zero values].</param>
        /// <returns>IDictionary&lt;DateTime, System.Single&gt;.</returns>
        private IDictionary<DateTime, float> LoadDailyAverageValuesFromEvents(IDictionary<DateTime, List<RelativeTimeData>> eventDictionary, bool ignoreZeroValues)
        {
            // These per-day accumulators are keyed by the calendar date (midnight) of each piece
            // of event time; each TimeWeightedValue collects duration and value pairs for one day.
            IDictionary<DateTime, BL.TimeWeightedValue> averageMetricDictionary = new SortedDictionary<DateTime, BL.TimeWeightedValue>();
            // Session info and connectors are fetched on every call; the lists inside the event
            // and connector dictionaries are looked up by their session's StartTime.
            IDictionary<DateTime, SessionInfo> allSessions = this.RDL.Session.GetSessionInfoByDate();
            IDictionary<DateTime, List<RelativeTimeData>> connectors = this.RDL.Session.GetConnectors();
            foreach (SessionInfo session in allSessions.Values)
            {
                // Only V5 sessions contribute, and the cast requires each session to be a
                // SessionInfoV6.
                if (((SessionInfoV6)session).DataSource == DeviceDataSource.V5)
                {
                    #region Load All Events Relative to the Session's Connector

                    // Get the Connector
                    List<RelativeTimeData> connectorList = null;
                    List<RelativeTimeData> detailEventList = null;
                    // A session with no connector list or no event list under its start time
                    // contributes nothing.
                    if (connectors.ContainsKey(((SessionInfoV6)session).StartTime))
                    {
                        connectorList = connectors[((SessionInfoV6)session).StartTime];
                    }

                    if (eventDictionary.ContainsKey(((SessionInfoV6)session).StartTime))
                    {
                        detailEventList = eventDictionary[((SessionInfoV6)session).StartTime];
                    }

                    // Perform calculation when all the required information is available. Specifically there is
                    // connector and metric data for the given day within the session.
                    if (connectorList != null && detailEventList != null)
                    {
                        // Every metric event is compared with every connector of the session, so
                        // an event that spans two connector intervals adds a clipped piece for
                        // each.
                        foreach (RelativeTimeData connector in connectorList)
                        {
                            // Connector and event times are stored as offsets from the session
                            // start; adding the offset seconds and then the duration seconds gives
                            // the absolute start and end.
                            DateTime connectorStart = ((SessionInfoV6)session).StartTime.AddSeconds(((RelativeTimeDataV3)connector).RelativeTime.TotalSeconds);
                            DateTime connectorEnd = connectorStart.AddSeconds(((RelativeTimeDataV3)connector).Duration.TotalSeconds);
                            foreach (RelativeTimeData dataP in detailEventList)
                            {
                                DateTime metricStart = ((SessionInfoV6)session).StartTime.AddSeconds(((RelativeTimeDataV3)dataP).RelativeTime.TotalSeconds);
                                DateTime metricEnd = metricStart.AddSeconds(((RelativeTimeDataV3)dataP).Duration.TotalSeconds);

                                // Make sure the metric is not out of bounds.
                                if (metricStart < connectorStart)
                                {
                                    // Clipping keeps only the overlap with the connector, and with
                                    // no overlap metricStart ends at or after metricEnd, so the
                                    // day loop does not run. For example, an event from 21:00 to
                                    // 23:00 against a connector from 22:00 to 06:00 is cut to
                                    // 22:00 to 23:00.
                                    metricStart = connectorStart;
                                }

                                if (metricEnd > connectorEnd)
                                {
                                    metricEnd = connectorEnd;
                                }

                                DateTime endOfDay;
                                // This splits the clipped interval at midnight: each pass covers
                                // from day up to the next midnight or metricEnd, whichever is
                                // earlier. For example, 23:00 to 01:30 gives a one-hour piece on
                                // the first date and a 1.5-hour piece on the next.
                                for (DateTime day = metricStart; day < metricEnd; day = endOfDay)
                                {
                                    DateTime startOfDay = day.Date;
                                    endOfDay = startOfDay.AddDays(1);
                                    if (endOfDay > metricEnd)
                                    {
                                        // Capping at metricEnd keeps the last piece from running
                                        // past the clipped interval.
                                        endOfDay = metricEnd;
                                    }

                                    // With ignoreZeroValues set, zero-valued events add no
                                    // duration, so they neither lower the average nor add to its
                                    // weight; with it cleared, every piece is added.
                                    if (!ignoreZeroValues || ((RelativeTimeDataV3)dataP).Value != 0)
                                    {
                                        BL.TimeWeightedValue tempValue = null;
                                        // The accumulator for a date is created with its first
                                        // piece and reused for later pieces from any session or
                                        // connector.
                                        if (!averageMetricDictionary.TryGetValue(startOfDay, out tempValue))
                                        {
                                            tempValue = new BL.TimeWeightedValue();
                                            averageMetricDictionary.Add(startOfDay, tempValue);
                                        }

                                        // The weight is the length of the piece, not the full
                                        // event duration.
                                        TimeSpan duration = endOfDay - day;
                                        // Every piece of one event carries that event's value;
                                        // only the weight differs.
                                        tempValue.Add(duration, ((RelativeTimeDataV3)dataP).Value);
                                    }
                                }
                            }
                        }
                    }
                    #endregion Load All Events Relative to the Session's Connector
                }
            }

            // The output holds one entry per one-day step from SelectionStartDate to
            // SelectionEndDate inclusive, even for dates outside every session.
            IDictionary<DateTime, float> averagedMetricDictionary = new SortedDictionary<DateTime, float>();
            // Keys match the accumulator only when SelectionStartDate falls at midnight, because
            // accumulator keys are DateTime.Date values.
            for (DateTime day = this.SelectionStartDate; day <= this.SelectionEndDate; day = day.AddDays(1))
            {
                if (averageMetricDictionary.ContainsKey(day))
                {
                    // The AverageValue of the day's accumulator becomes the result for that day.
                    averagedMetricDictionary.Add(day, averageMetricDictionary[day].AverageValue);
                }
                else
                {
                    // -1 marks a day with no accumulated piece, which keeps missing days distinct
                    // from a real zero average.
                    averagedMetricDictionary.Add(day, -1);
                }
            }

            // Make the hash table available to be GCed.
            averageMetricDictionary.Clear();
            averageMetricDictionary = null;

            return averagedMetricDictionary;
        }        

        /// <summary>
        /// Loads the daily count values from events.
        /// </summary>
        /// <param name="eventDictionary">The event dictionary.</param>
        /// <returns>IDictionary&lt;DateTime, System.Single&gt;.</returns>
        private IDictionary<DateTime, float> LoadDailyCountValuesFromEvents(IDictionary<DateTime, List<RelativeTimeData>> eventDictionary)
        {
            // These running per-day sums are keyed by calendar date; unlike the averaging loader,
            // values are added up, not weighted.
            IDictionary<DateTime, float> countMetricDictionary = new SortedDictionary<DateTime, float>();
            IDictionary<DateTime, SessionInfo> allSessions = this.RDL.Session.GetSessionInfoByDate();
            IDictionary<DateTime, List<RelativeTimeData>> connectors = this.RDL.Session.GetConnectors();
            foreach (SessionInfo session in allSessions.Values)
            {
                if (((SessionInfoV6)session).DataSource == DeviceDataSource.V5)
                {
                    #region Load All Events Relative to the Session's Connector

                    // Get the Connector
                    List<RelativeTimeData> connectorList = null;
                    List<RelativeTimeData> detailEventList = null;
                    if (connectors.ContainsKey(((SessionInfoV6)session).StartTime))
                    {
                        connectorList = connectors[((SessionInfoV6)session).StartTime];
                    }

                    if (eventDictionary.ContainsKey(((SessionInfoV6)session).StartTime))
                    {
                        detailEventList = eventDictionary[((SessionInfoV6)session).StartTime];
                    }

                    // Perform calculation when all the required information is available. Specifically there is
                    // connector and metric data for the given day within the session.
                    if (connectorList != null && detailEventList != null)
                    {
                        foreach (RelativeTimeData connector in connectorList)
                        {
                            DateTime connectorStart = ((SessionInfoV6)session).StartTime.AddSeconds(((RelativeTimeDataV3)connector).RelativeTime.TotalSeconds);
                            DateTime connectorEnd = connectorStart.AddSeconds(((RelativeTimeDataV3)connector).Duration.TotalSeconds);
                            foreach (RelativeTimeData dataP in detailEventList)
                            {
                                DateTime metricStart = ((SessionInfoV6)session).StartTime.AddSeconds(((RelativeTimeDataV3)dataP).RelativeTime.TotalSeconds);
                                DateTime metricEnd = metricStart.AddSeconds(((RelativeTimeDataV3)dataP).Duration.TotalSeconds);

                                // Events with zero duration are point events. They count in full
                                // on the date of their start time if that time lies within the
                                // connector interval, with both ends included.
                                if (((RelativeTimeDataV3)dataP).Duration.TotalSeconds == 0)
                                {
                                    if (metricStart >= connectorStart && metricStart <= connectorEnd)
                                    {
                                        // A point event goes to the date of its timestamp with no
                                        // splitting.
                                        DateTime day = metricStart.Date;

                                        // NOTE: The value from each event is added and not the average.
                                        float countValue = (float)((RelativeTimeDataV3)dataP).Value;
                                        if (countMetricDictionary.ContainsKey(day))
                                        {
                                            countMetricDictionary[day] = countMetricDictionary[day] + countValue;
                                        }
                                        else
                                        {
                                            countMetricDictionary.Add(day, countValue);
                                        }
                                    }
                                }
                                else
                                {

                                    // Make sure the metric is not out of bounds.
                                    if (metricStart < connectorStart)
                                    {
                                        // Events with a duration are clipped to the connector
                                        // interval, as in the averaging loader.
                                        metricStart = connectorStart;
                                    }

                                    if (metricEnd > connectorEnd)
                                    {
                                        metricEnd = connectorEnd;
                                    }

                                    DateTime endOfDay;
                                    // As in the averaging loader, the clipped interval is cut at
                                    // each midnight into per-date pieces.
                                    for (DateTime day = metricStart; day < metricEnd; day = endOfDay)
                                    {
                                        DateTime startOfDay = day.Date;
                                        endOfDay = startOfDay.AddDays(1);
                                        if (endOfDay > metricEnd)
                                        {
                                            endOfDay = metricEnd;
                                        }

                                        TimeSpan duration = endOfDay - day;
                                        // Each day piece gets the event's value scaled by the
                                        // piece length over the event's full, unclipped duration.
                                        // For example, a value of 6 over 22:00 to 01:00 gives 4 to
                                        // the first date and 2 to the next; if the connector
                                        // covered only one of the three hours, only 2 would be
                                        // counted.
                                        float repCountPerDay = (float)(((RelativeTimeDataV3)dataP).Value * (duration.TotalSeconds / ((RelativeTimeDataV3)dataP).Duration.TotalSeconds));

                                        // NOTE: The value from each event is added and not the average.
                                        if (countMetricDictionary.ContainsKey(startOfDay))
                                        {
                                            countMetricDictionary[startOfDay] = countMetricDictionary[startOfDay] + repCountPerDay;
                                        }
                                        else
                                        {
                                            countMetricDictionary.Add(startOfDay, repCountPerDay);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    #endregion Load All Events Relative to the Session's Connector
                }
            }
            // As with the averages, each date in the selection gets an entry, with -1 for dates
            // that received no events.
            IDictionary<DateTime, float> averagedMetricDictionary = new SortedDictionary<DateTime, float>();
            for (DateTime day = this.SelectionStartDate; day <= this.SelectionEndDate; day = day.AddDays(1))
            {
                if (countMetricDictionary.ContainsKey(day))
                {
                    averagedMetricDictionary.Add(day, countMetricDictionary[day]);
                }
                else
                {
                    averagedMetricDictionary.Add(day, -1);
                }
            }

            // Make the hash table available to be GCed.
            countMetricDictionary.Clear();
            countMetricDictionary = null;

            return averagedMetricDictionary;
        }


        /// <summary>
        /// Populates the vent summary statistics.
        /// </summary>
        private void PopulateVentSummaryStatistics()
        {
            // Generate Summary Statistics for Each Date Range
            VentSummaryList();

            // VentSummaryList runs just before this loop, which then walks every range in
            // SummaryStatisticsDateList.
            foreach(VentSummaryStatisticsReportRange summaryStatisticsDateRange in this.SummaryStatisticsDateList.Keys)
            {
                IList<VentSummaryStatisticsDateList> StatisticsDateList = this.SummaryStatisticsDateList[summaryStatisticsDateRange];
                // Each date entry of a range has fourteen statistic types loaded, one call per
                // type in the order listed.
                for (int index = 0; index < StatisticsDateList.Count; index++)
                {
                    LoadStatisticsValue(DataConstants.StatisticType.BreathRate, StatisticsDateList[index]);
                    LoadStatisticsValue(DataConstants.StatisticType.AvgMinuteVent, StatisticsDateList[index]);
                    LoadStatisticsValue(DataConstants.StatisticType.PctPatientTriggeredBreaths, StatisticsDateList[index]);
                    LoadStatisticsValue(DataConstants.StatisticType.PatientDisconnectAlarmCount, StatisticsDateList[index]);
                    LoadStatisticsValue(DataConstants.StatisticType.HighPressureAlarmCount, StatisticsDateList[index]);
                    LoadStatisticsValue(DataConstants.StatisticType.LowPressureAlarmCount, StatisticsDateList[index]);
                    LoadStatisticsValue(DataConstants.StatisticType.LowMinuteVentAlarmCount, StatisticsDateList[index]);
                    LoadStatisticsValue(DataConstants.StatisticType.AverageLeak, StatisticsDateList[index]);
                    LoadStatisticsValue(DataConstants.StatisticType.LowTidalVolumeAlarmCount, StatisticsDateList[index]);
                    LoadStatisticsValue(DataConstants.StatisticType.LowPressureSupportAlarmCount, StatisticsDateList[index]);
                    LoadStatisticsValue(DataConstants.StatisticType.ApneaAlarmCount, StatisticsDateList[index]);
                    LoadStatisticsValue(DataConstants.StatisticType.ApneaCount, StatisticsDateList[index]);
                    LoadStatisticsValue(DataConstants.StatisticType.AvgEpapPressure, StatisticsDateList[index]);
                    LoadStatisticsValue(DataConstants.StatisticType.AvgIpapPressure, StatisticsDateList[index]);

                }

            }

        }

        #endregion Overridden members


        #region IDisposable Members

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing; the base class is disposed only on
            // the first call.
            if (!disposed)
            {
                // The finally block sets the flag and calls base.Dispose even if clearing a
                // collection throws.
                try
                {
                    // Collections are cleared only on the managed path; a call with disposing
                    // false goes straight to the base.
                    if (disposing)
                    {
                        // Each collection is cleared and then set to null. The null checks cover
                        // fields that were never set, such as metric dictionaries that were never
                        // read, or detailedSessions when there was no data.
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

                        if (this.breathRateDictionary != null)
                        {
                            this.breathRateDictionary.Clear();
                            this.breathRateDictionary = null;
                        }

                        if (this.exhaledTidalVolumeDictionary != null)
                        {
                            this.exhaledTidalVolumeDictionary.Clear();
                            this.exhaledTidalVolumeDictionary = null;
                        }

                        if (this.pctPatientTriggeredBreathsDictionary != null)
                        {
                            this.pctPatientTriggeredBreathsDictionary.Clear();
                            this.pctPatientTriggeredBreathsDictionary = null;
                        }

                        if (this.peakFlowDictionary != null)
                        {
                            this.peakFlowDictionary.Clear();
                            this.peakFlowDictionary = null;
                        }

                        if (this.avgMinuteVentDictionary != null)
                        {
                            this.avgMinuteVentDictionary.Clear();
                            this.avgMinuteVentDictionary = null;
                        }

                        if (this.avgCpapPressureDictionary != null)
                        {
                            this.avgCpapPressureDictionary.Clear();
                            this.avgCpapPressureDictionary = null;
                        }

                        if (this.avgEpapPressureDictionary != null)
                        {
                            this.avgEpapPressureDictionary.Clear();
                            this.avgEpapPressureDictionary = null;
                        }

                        if (this.avgIpapPressureDictionary != null)
                        {
                            this.avgIpapPressureDictionary.Clear();
                            this.avgIpapPressureDictionary = null;
                        }

                        if (this.patientDiscoCountDictionary != null)
                        {
                            this.patientDiscoCountDictionary.Clear();
                            this.patientDiscoCountDictionary = null;
                        }

                        if (this.highPressureOutCountDictionary != null)
                        {
                            this.highPressureOutCountDictionary.Clear();
                            this.highPressureOutCountDictionary = null;
                        }

                        if (this.lowPressureOutCountDictionary != null)
                        {
                            this.lowPressureOutCountDictionary.Clear();
                            this.lowPressureOutCountDictionary = null;
                        }

                        if (this.lowMinuteVentCountDictionary != null)
                        {
                            this.lowMinuteVentCountDictionary.Clear();
                            this.lowMinuteVentCountDictionary = null;
                        }

                        if (this.apneaAlarmCountDictionary != null)
                        {
                            this.apneaAlarmCountDictionary.Clear();
                            this.apneaAlarmCountDictionary = null;
                        }

                        if (this.lowPressureSupportCountDictionary != null)
                        {
                            this.lowPressureSupportCountDictionary.Clear();
                            this.lowPressureSupportCountDictionary = null;
                        }

                        if (this.lowTidalVolumeCountDictionary != null)
                        {
                            this.lowTidalVolumeCountDictionary.Clear();
                            this.lowTidalVolumeCountDictionary = null;
                        }

                        if (this.apneaCountDictionary != null)
                        {
                            this.apneaCountDictionary.Clear();
                            this.apneaCountDictionary = null;
                        }

                        if (this.averageLeakDictionary != null)
                        {
                            this.averageLeakDictionary.Clear();
                            this.averageLeakDictionary = null;
                        }
                    }
                }
                finally
                {
                    // Setting the flag before base.Dispose means a re-entrant call during base
                    // disposal does nothing.
                    this.disposed = true;
                    // Base disposal runs after this class's collections are released.
                    base.Dispose(disposing);
                }
            }
        }

        #endregion IDisposable Members

    }
}

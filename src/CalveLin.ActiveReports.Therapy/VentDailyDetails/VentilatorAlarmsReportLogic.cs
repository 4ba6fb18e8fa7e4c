/*
 * Turns per-session ventilator alarm records into chart series for one report day, stored in
 * ChartData by alarm type. The constructor stores the day window and the display mode in
 * AlarmsToShow, then runs ProcessReportData once. That method first clips the sessions to the day
 * in CalculateTotalDuration, which sets TotalDuration and actualStart. For Omnilab and DSVent it
 * then adds background band series, which depend on TotalDuration. It then fetches each alarm
 * dictionary from RDL.Session and passes it to LoadVentAlarmData, which builds one series object
 * per session through LoadventAlarmDataPoints. X values are hours from actualStart, and each alarm
 * type gets a fixed Y level that its band shares.
 */
namespace CalveLin.ActiveReports.Therapy.VentDailyDetails
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using C1.Win.C1Chart;
    using CalveLin.ActiveReports.Common;
    using CalveLin.ActiveReports.DataContainers;
    using CalveLin.ActiveReports.WinControls;
    using CalveLin.TherapyDataContainers.Base;
    using CalveLin.TherapyDataContainers.PSTD;
    using CalveLin.TherapyDataContainers.PSTD.V3;
    using CalveLin.TherapyDataContainers.PSTD.V5;
    using CalveLin.TherapyDataContainers.PSTD.V6;
    using CalveLin.TherapyDataContainers.Utilities;

    /// <summary>
    /// A class that focuses on producing data to be displayed by the active reports for
    /// the Ventilator Alarm Details report.
    /// </summary>
    internal class VentilatorAlarmsReportLogic : TherapyDataReportLogic
    {
        #region Fields

        /// <summary>
        /// A list of Therapy Sessions containing the data to bind.
        /// </summary>
        private IList<GroupSessionInfo> sessions;

        /// <summary>
        /// A flag indicating whether this object has already been disposed.
        /// </summary>
        private bool disposed;

        /*The start day for the session .*/
        private DateTime startDate;

        /*The end day for the session. */
        private DateTime endDate;

        /*The start time for the last session.*/
        private DateTime lastSessionStartTime;

        /*Actual start of a session.*/
        private DateTime actualStart;

        /*Actual end of a session.*/
        private DateTime actualEnd;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="VentilatorAlarmsReportLogic"/> class.
        /// </summary>
        /// <param name="logic">A data report logic instance to base this instance on.</param>
        /// <param name="sessions">A list of Detailed Therapy Sessions whose data need to be accumulated 
        ///     into the Session data.</param>
        /// <param name="start">Represents the LocalStartDate</param>
        /// <param name="alarms">Represents the ventilator to show</param>
        public VentilatorAlarmsReportLogic(TherapyDataReportLogic logic, IList<GroupSessionInfo> sessions, DateTime start, ShowAlarms alarms)
            : base(logic)
        {
            // The window runs from start to exactly one day later; CalculateTotalDuration clips
            // the first and last session to it.
            startDate = start; 
            endDate = start.AddDays(1);
            // Read by CalculateTotalDuration and LoadVentAlarmData; its order matters because the
            // first and last entries set the day's bounds.
            this.sessions = sessions;
            AlarmsToShow = alarms;
            // Runs last because it reads the sessions, the window and AlarmsToShow set above; all
            // chart data is built here, so the properties are filled as soon as construction
            // returns.
            this.ProcessReportData();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the alarms to show.
        /// </summary>
        public ShowAlarms AlarmsToShow
        {
            // Set once in the constructor and read by ProcessReportData, DrawBandForAlarms and
            // LoadventAlarmDataPoints to choose which alarms are loaded and which Y level each
            // gets.
            get; private set;
        }

        /// <summary>
        /// Gets Total Duration of latest Therapy session.
        /// </summary>
        public TimeSpan TotalDuration { get; private set; }

        /// <summary>
        /// Gets ChartData which represents all alarms.
        /// </summary>
        public IDictionary<AlarmType, IList<ChartDataSeries>> ChartData { get; private set; }

        #endregion

        #region Methods
        /// <summary>
        /// Proccessed the raw data from the DLLs to usable data.
        /// </summary>
        private void ProcessReportData()
        {
            // Keys are AlarmType values, and band types such as ApneaBand are separate keys from
            // alarm types such as Apnea, so bands and alarm marks are stored apart.
            this.ChartData = new Dictionary<AlarmType, IList<ChartDataSeries>>();
            // These empty dictionaries are replaced by the RDL.Session results below before they
            // are read.
            IDictionary<DateTime, List<RelativeTimeData>> apneaAlarmData = new Dictionary<DateTime, List<RelativeTimeData>>();
            IDictionary<DateTime, List<RelativeTimeData>> resAlarmData = new Dictionary<DateTime, List<RelativeTimeData>>();
            // Must run before the bands and alarm loads: DrawBandForAlarms needs TotalDuration and
            // LoadventAlarmDataPoints measures from actualStart. With no sessions both keep their
            // defaults, zero and DateTime.MinValue.
            this.CalculateTotalDuration(this.sessions);
            RDL.Session.GetConnectors();

            // Omnilab draws seven bands and DSVent four; other modes draw none and show alarm
            // marks only.
            if (AlarmsToShow == ShowAlarms.ShowOmnilabAlarms)
            {
                this.DrawBandForAlarms(AlarmType.LowSpO2Band);
                this.DrawBandForAlarms(AlarmType.LossOfSpO2SignalBand);
                this.DrawBandForAlarms(AlarmType.ApneaBand);
                this.DrawBandForAlarms(AlarmType.PatientDisconnectBand);
                this.DrawBandForAlarms(AlarmType.LowMinuteVentBand);
                this.DrawBandForAlarms(AlarmType.LowTidalVolumeBand);
                this.DrawBandForAlarms(AlarmType.HighRespiratoryRateBand);
            }
            else if (AlarmsToShow == ShowAlarms.ShowDSVentAlarms)
            {
                this.DrawBandForAlarms(AlarmType.ApneaBand);
                this.DrawBandForAlarms(AlarmType.PatientDisconnectBand);
                this.DrawBandForAlarms(AlarmType.LowMinuteVentBand);
                this.DrawBandForAlarms(AlarmType.LowTidalVolumeBand);
            }

            // Patient disconnect and apnea alarms are loaded in every mode; the later blocks add
            // mode-specific types.
            resAlarmData = RDL.Session.GetPatientDisconnectAlarms();
            this.LoadVentAlarmData(AlarmType.PatientDisconnect, resAlarmData);
            apneaAlarmData = RDL.Session.GetApneaAlarms();
            this.LoadVentAlarmData(AlarmType.Apnea, apneaAlarmData);

            // Synchrony modes add the pressure alarms, whose Y levels 7, 6 and 5 come from the
            // non-Omnilab mapping in LoadventAlarmDataPoints.
            if (AlarmsToShow == ShowAlarms.ShowSynchronyAlarms || AlarmsToShow == ShowAlarms.ShowSynchronyPlusAlarms)
            {
                resAlarmData = RDL.Session.GetLowTidalVolumeAlarms();
                this.LoadVentAlarmData(AlarmType.LowTidalVolume, resAlarmData);

                resAlarmData = RDL.Session.GetLowMinuteVentilationAlarms();
                this.LoadVentAlarmData(AlarmType.LowMinuteVent, resAlarmData);

                resAlarmData = RDL.Session.GetHighPressureAlarms();
                this.LoadVentAlarmData(AlarmType.HighPressure, resAlarmData);

                resAlarmData = RDL.Session.GetLowPressureAlarms();
                this.LoadVentAlarmData(AlarmType.LowPressure, resAlarmData);

                resAlarmData = RDL.Session.GetLowPressureSupportAlarms();
                this.LoadVentAlarmData(AlarmType.LowPressureSupport, resAlarmData);
            }

            // Merlin, Omnilab and DSVent share the tidal volume and minute ventilation alarms;
            // high respiratory rate is skipped for DSVent, which has no band for it.
            if (AlarmsToShow == ShowAlarms.ShowMerlinAlarms || AlarmsToShow == ShowAlarms.ShowOmnilabAlarms || AlarmsToShow == ShowAlarms.ShowDSVentAlarms)
            {
                resAlarmData = RDL.Session.GetLowTidalVolumeAlarms();
                this.LoadVentAlarmData(AlarmType.LowTidalVolume, resAlarmData);

                resAlarmData = RDL.Session.GetLowMinuteVentilationAlarms();
                this.LoadVentAlarmData(AlarmType.LowMinuteVent, resAlarmData);
                if (AlarmsToShow != ShowAlarms.ShowDSVentAlarms)
                {
                    resAlarmData = RDL.Session.GetHighRespiratoryRateAlarms();
                    this.LoadVentAlarmData(AlarmType.HighRespiratoryRate, resAlarmData);
                }
            }

            // Only Omnilab loads the SpO2 alarms, and only the Omnilab Y mapping gives them a
            // level (2 and 1).
            if (AlarmsToShow == ShowAlarms.ShowOmnilabAlarms)
            {
                resAlarmData = RDL.Session.GetLossOfSpO2SignalAlarms();
                this.LoadVentAlarmData(AlarmType.LossOfSpO2Signal, resAlarmData);

                resAlarmData = RDL.Session.GetLowSpO2Alarms();
                this.LoadVentAlarmData(AlarmType.LowSpO2, resAlarmData);
            }
        }

        /// <summary>
        /// Draws the background band for an alarm.
        /// </summary>
        /// <param name="alarm">represents Name of alarm</param>
        private void DrawBandForAlarms(AlarmType alarm)
        {
            ChartDataSeries series1 = new ChartDataSeries();
            List<ChartDataSeries> charts = new List<ChartDataSeries>();
            series1 = new ChartDataSeries();
            series1.X.DataType = typeof(System.Single);
            series1.Y.DataType = typeof(System.Single);
            charts.Add(series1);
            // timeRange counts minutes from the start of the clipped day; graph is the Y level and
            // stays 0 for any mode or band type not matched below.
            double timeRange = 0;
            int graph = 0;
            // With no sessions, or sessions lying wholly outside the day, TotalDuration is zero or
            // negative, so the series stays empty but is still stored under the band key.
            if (TotalDuration.TotalHours > 0)
            {
                if (AlarmsToShow == ShowAlarms.ShowOmnilabAlarms)
                {
                    // Omnilab levels run from 7 for high respiratory rate down to 1 for low SpO2,
                    // the same numbers LoadventAlarmDataPoints gives the matching alarm marks, so
                    // each band lies at the height of its own marks.
                    switch (alarm)
                    {
                        case AlarmType.HighRespiratoryRateBand: graph = 7; break;
                        case AlarmType.LowTidalVolumeBand: graph = 6; break;
                        case AlarmType.LowMinuteVentBand: graph = 5; break;
                        case AlarmType.PatientDisconnectBand: graph = 4; break;
                        case AlarmType.ApneaBand: graph = 3; break;
                        case AlarmType.LossOfSpO2SignalBand: graph = 2; break;
                        case AlarmType.LowSpO2Band: graph = 1; break;
                        default: break;
                    }
                }
                else if (AlarmsToShow == ShowAlarms.ShowDSVentAlarms)
                {
                    // DSVent uses levels 4 to 1, matching the non-Omnilab levels
                    // LoadventAlarmDataPoints gives these four alarm types.
                    switch (alarm)
                    {
                        case AlarmType.LowTidalVolumeBand: graph = 4; break;
                        case AlarmType.LowMinuteVentBand: graph = 3; break;
                        case AlarmType.PatientDisconnectBand: graph = 2; break;
                        case AlarmType.ApneaBand: graph = 1; break;
                        default: break;
                    }
                }

                // The do-while adds a point at 0 before testing, then one every third of a minute,
                // about 180 per hour; a TotalDuration of 7.5 hours (450 minutes) yields about 1350
                // points, each with X in hours and the same Y.
                do
                {
                    series1.X.Add(timeRange / AppConstants.MINUTES_PER_HOUR);
                    series1.Y.Add(graph);
                    timeRange = timeRange + 0.33333333333333331;
                }
                while (timeRange < TotalDuration.TotalMinutes);
            }

            // The first call for a band type registers a new list; a repeat call appends the
            // series to the existing list.
            if (!ChartData.ContainsKey(alarm))
            {
                charts.Add(series1);
                ChartData.Add(alarm, charts);
            }
            else
            {
                ChartData[alarm].Add(series1);
            }
        }

        /// <summary>
        /// Calculates the total Duration of a session.
        /// </summary>
        /// <param name="sessions">Therapy session</param>
        private void CalculateTotalDuration(IList<GroupSessionInfo> sessions)
        {
            // Null or empty sessions leave TotalDuration zero and the actual bounds unset.
            if (sessions != null && sessions.Count > 0)
            {
                // Takes the start of the first entry and the end of the last, so the list must be
                // ordered by time; every sessionInfo must be a SessionInfoV6 or the cast throws.
                DateTime calculatedTotalstartDate = ((SessionInfoV6)sessions[0].sessionInfo).StartTime;
                DateTime calculatedTotalendDate = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).EndTime;
                // Clips to the day window: for a day starting at midnight, a first session
                // starting 22:00 the night before and a last one ending 07:30 give actualStart at
                // midnight, actualEnd at 07:30 and TotalDuration 7.5 hours.
                this.actualStart = calculatedTotalstartDate < this.startDate ? this.startDate : calculatedTotalstartDate;
                this.actualEnd = calculatedTotalendDate > this.endDate ? this.endDate : calculatedTotalendDate;
                // Uses the same clipped bounds as the two lines above, so TotalDuration equals
                // actualEnd minus actualStart; it is negative if the sessions lie wholly after the
                // day.
                TotalDuration = (calculatedTotalendDate > this.endDate ? this.endDate : calculatedTotalendDate) - (calculatedTotalstartDate < this.startDate ? this.startDate : calculatedTotalstartDate);
                this.lastSessionStartTime = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).StartTime;
            }
        }

        /// <summary>
        /// This function is to get the data for all ventAlarms.
        /// </summary>
        /// <param name="alarm">represents the Expected alarm type.</param>
        /// <param name="ventAlarmData">represents the ventAlaram Data.</param>
        private void LoadVentAlarmData(AlarmType alarm, IDictionary<DateTime, List<RelativeTimeData>> ventAlarmData)
        {
            // ventSeries holds the series just built; ventCharts becomes the stored list only when
            // this alarm type has no ChartData entry yet.
            ChartDataSeries ventSeries = new ChartDataSeries();
            List<RelativeTimeData> currentList;
            List<ChartDataSeries> ventCharts = new List<ChartDataSeries>();
            // totalAccumalatedDuration and splitSessionPass are passed by ref to
            // LoadventAlarmDataPoints, so they carry across all sessions of this one alarm type
            // and restart on the next call.
            TimeSpan totalAccumalatedDuration = new TimeSpan();

            // Checks for all split sessions  
            bool splitSessionPass = true;
            // A null sessions list adds nothing for this alarm type, not even an empty series.
            if (this.sessions != null)
            {
                for (int session = 0; session < this.sessions.Count; session++)
                {
                    // Alarm lists are keyed by each session's StartTime, so a session whose start
                    // is not a key gets no points; ventAlarmData itself must not be null.
                    if (ventAlarmData.TryGetValue(((SessionInfoV6)this.sessions[session].sessionInfo).StartTime, out currentList) == false)
                    {
                        // An empty series is still stored, keeping one entry per session even when
                        // it had no alarms of this type.
                        ventSeries = new ChartDataSeries();
                        ventSeries.X.DataType = typeof(System.Single);
                        ventSeries.Y.DataType = typeof(System.Single);
                        ventCharts.Add(ventSeries);

                        // The first series for this alarm type creates the ChartData entry; later
                        // sessions append to it.
                        if (!this.ChartData.ContainsKey(alarm))
                        {
                            ventCharts.Add(ventSeries);
                            this.ChartData.Add(alarm, ventCharts);
                        }
                        else
                        {
                            this.ChartData[alarm].Add(ventSeries);
                        }
                    }
                    else
                    {
                        // Every alarm type that ProcessReportData loads is listed, and each case
                        // makes the same call.
                        switch (alarm)
                        {
                            case AlarmType.PatientDisconnect: ventSeries = this.LoadventAlarmDataPoints(alarm, currentList, this.sessions[session], ref totalAccumalatedDuration, ref splitSessionPass); break;
                            case AlarmType.LowTidalVolume: ventSeries = this.LoadventAlarmDataPoints(alarm, currentList, this.sessions[session], ref totalAccumalatedDuration, ref splitSessionPass); break;
                            case AlarmType.LowPressureSupport: ventSeries = this.LoadventAlarmDataPoints(alarm, currentList, this.sessions[session], ref totalAccumalatedDuration, ref splitSessionPass); break;
                            case AlarmType.LowPressure: ventSeries = this.LoadventAlarmDataPoints(alarm, currentList, this.sessions[session], ref totalAccumalatedDuration, ref splitSessionPass); break;
                            case AlarmType.LowMinuteVent: ventSeries = this.LoadventAlarmDataPoints(alarm, currentList, this.sessions[session], ref totalAccumalatedDuration, ref splitSessionPass); break;
                            case AlarmType.HighPressure: ventSeries = this.LoadventAlarmDataPoints(alarm, currentList, this.sessions[session], ref totalAccumalatedDuration, ref splitSessionPass); break;
                            case AlarmType.Apnea: ventSeries = this.LoadventAlarmDataPoints(alarm, currentList, this.sessions[session], ref totalAccumalatedDuration, ref splitSessionPass); break;
                            case AlarmType.HighRespiratoryRate: ventSeries = this.LoadventAlarmDataPoints(alarm, currentList, this.sessions[session], ref totalAccumalatedDuration, ref splitSessionPass); break;
                            case AlarmType.LossOfSpO2Signal: ventSeries = this.LoadventAlarmDataPoints(alarm, currentList, this.sessions[session], ref totalAccumalatedDuration, ref splitSessionPass); break;
                            case AlarmType.LowSpO2: ventSeries = this.LoadventAlarmDataPoints(alarm, currentList, this.sessions[session], ref totalAccumalatedDuration, ref splitSessionPass); break;
                        }

                        // As above, the first session with data creates the entry when no empty
                        // series has done so already.
                        if (!this.ChartData.ContainsKey(alarm))
                        {
                            ventCharts.Add(ventSeries);
                            this.ChartData.Add(alarm, ventCharts);
                        }
                        else
                        {
                            this.ChartData[alarm].Add(ventSeries);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Add data to chart.
        /// </summary>
        /// <param name="alarm">> represents the Expected alarm type.</param>
        /// <param name="relativeTimeData"> list represents relative time.</param>
        /// <param name="ventSession"> represents the session from which data is taken.</param>
        /// <param name="totalAccumalatedDuration">represents the total duration of the session till end.</param>
        /// <param name="splitSessionPass">split session check</param>
        /// <returns>Ventdataseries that contains X and Y co ordinates.</returns>
        private ChartDataSeries LoadventAlarmDataPoints(AlarmType alarm, List<RelativeTimeData> relativeTimeData, GroupSessionInfo ventSession, ref TimeSpan totalAccumalatedDuration, ref bool splitSessionPass)
        {
            ChartDataSeries ventSeries = new ChartDataSeries();
            ventSeries.X.DataType = typeof(System.Single);
            ventSeries.Y.DataType = typeof(System.Single);
            TimeSpan relativeToTime = new TimeSpan();
            DateTime startDate = new DateTime();

            // The local startDate, which hides the field of the same name, becomes the later of
            // the session's StartTime and its actualStartTime; the else branch needs sessionInfo
            // to be a SessionInfoV6.
            if (ventSession.sessionInfo != null && ((SessionInfoV6)ventSession.sessionInfo).StartTime < ventSession.actualStartTime)
            {
                startDate = ventSession.actualStartTime;
            }
            else
            {
                startDate = ((SessionInfoV6)ventSession.sessionInfo).StartTime;
            }

            if (relativeTimeData != null)
            {
                // A null or empty list returns an empty series with float axes.
                if (relativeTimeData.Count > 0)
                {
                    for (int count = 0; count < relativeTimeData.Count; count++)
                    {
                        TimeSpan duration1;
                        TimeSpan totalDuration;
                        // relativeToTime is never changed, so this only checks that the session's
                        // StartTime is not after its actualEndTime.
                        if ((((SessionInfoV6)ventSession.sessionInfo).StartTime + relativeToTime) <= ventSession.actualEndTime)
                        {
                            // An alarm's end is the session StartTime plus RelativeTime plus
                            // Duration; alarms that finished before the local startDate are
                            // dropped.
                            if ((((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[count]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[count]).Duration) >= startDate)
                            {
                                // Its begin must not be after actualEndTime and its Value must be
                                // above zero, so every record kept overlaps the session's actual
                                // window.
                                if ((((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[count]).RelativeTime) <= ventSession.actualEndTime && ((RelativeTimeDataV3)relativeTimeData[count]).Value > 0)
                                {
                                    // Takes alarms reaching actualStartTime in a session that
                                    // began at or before actualStartTime; the else branch takes
                                    // all other kept records.
                                    if ((((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[count]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[count]).Duration) >= ventSession.actualStartTime && (((SessionInfoV6)ventSession.sessionInfo).StartTime) <= ventSession.actualStartTime)
                                    {
                                        // Only the first record through this branch, across all
                                        // sessions of this alarm type, adds to the accumulator; it
                                        // then clears the shared flag.
                                        if (splitSessionPass)
                                        {
                                            // With the accumulator still zero this gives the alarm
                                            // end minus this.actualStart: an alarm ending 01:00:30
                                            // with actualStart at midnight gives 60.5 minutes,
                                            // which X stores converted to hours.
                                            totalAccumalatedDuration = totalAccumalatedDuration + ((((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[count]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[count]).Duration) - this.actualStart);
                                            ventSeries.X.Add(totalAccumalatedDuration.TotalMinutes / AppConstants.MINUTES_PER_HOUR);
                                            splitSessionPass = false;
                                        }
                                        else
                                        {
                                            duration1 = (((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[count]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[count]).Duration) - this.actualStart;
                                            // Adding duration1 minus the accumulator just replaces
                                            // it with duration1, so X is again the alarm end
                                            // measured from this.actualStart.
                                            totalAccumalatedDuration = totalAccumalatedDuration + (duration1 - totalAccumalatedDuration);
                                            ventSeries.X.Add(totalAccumalatedDuration.TotalMinutes / AppConstants.MINUTES_PER_HOUR);
                                        }
                                    }
                                    else
                                    {
                                        // Same measure: X is the alarm end from this.actualStart,
                                        // and the accumulator is overwritten with it.
                                        totalDuration = (((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[count]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[count]).Duration) - this.actualStart;
                                        totalAccumalatedDuration = totalAccumalatedDuration + (totalDuration - totalAccumalatedDuration);
                                        ventSeries.X.Add(totalAccumalatedDuration.TotalMinutes / AppConstants.MINUTES_PER_HOUR);
                                    }

                                    // Y is the level for the alarm type; Omnilab uses its own
                                    // seven levels, which match the bands from DrawBandForAlarms.
                                    if (AlarmsToShow == ShowAlarms.ShowOmnilabAlarms)
                                    {
                                        switch (alarm)
                                        {
                                            case AlarmType.HighRespiratoryRate: ventSeries.Y.Add(7); break;
                                            case AlarmType.LowTidalVolume: ventSeries.Y.Add(6); break;
                                            case AlarmType.LowMinuteVent: ventSeries.Y.Add(5); break;
                                            case AlarmType.PatientDisconnect: ventSeries.Y.Add(4); break;
                                            case AlarmType.Apnea: ventSeries.Y.Add(3); break;
                                            case AlarmType.LossOfSpO2Signal: ventSeries.Y.Add(2); break;
                                            case AlarmType.LowSpO2: ventSeries.Y.Add(1); break;
                                            default: break;
                                        }
                                    }
                                    else
                                    {
                                        // HighRespiratoryRate and LowPressureSupport share level
                                        // 5; for this mapping ProcessReportData loads the first
                                        // only in Merlin mode and the second only in Synchrony
                                        // modes, so they are never drawn together.
                                        switch (alarm)
                                        {
                                            case AlarmType.HighPressure: ventSeries.Y.Add(7); break;
                                            case AlarmType.LowPressure: ventSeries.Y.Add(6); break;
                                            case AlarmType.LowPressureSupport: ventSeries.Y.Add(5); break;
                                            case AlarmType.HighRespiratoryRate: ventSeries.Y.Add(5); break;
                                            case AlarmType.LowTidalVolume: ventSeries.Y.Add(4); break;
                                            case AlarmType.LowMinuteVent: ventSeries.Y.Add(3); break;
                                            case AlarmType.PatientDisconnect: ventSeries.Y.Add(2); break;
                                            case AlarmType.Apnea: ventSeries.Y.Add(1); break;
                                            default: break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Returns a new series on every call, empty when no record qualifies.
            return ventSeries;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Disposes of any resources that need to be disposed.
        /// </summary>
        /// <param name="disposing">If false, then no action will be taken.</param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing.
            if (this.disposed == false)
            {
                try
                {
                    // ChartData is cleared and nulled only on an explicit dispose; after that the
                    // property reads null.
                    if (disposing)
                    {
                        // Dispose of Managed resources.
                        if (this.ChartData != null)
                        {
                            this.ChartData.Clear();
                            this.ChartData = null;
                        }
                    }
                }
                finally
                {
                    // Set in finally so the instance counts as disposed and base.Dispose still
                    // runs even if clearing throws.
                    this.disposed = true;

                    // Dispose of any base class resources.
                    base.Dispose(disposing);
                }
            }
        }
        #endregion
    }
}

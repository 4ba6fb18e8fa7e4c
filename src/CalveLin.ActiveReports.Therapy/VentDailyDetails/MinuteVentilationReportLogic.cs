/*
 * Builds the chart series and a time-weighted minute ventilation average for one report day from a
 * list of ventilation sessions. The constructor fixes a one-day window and at once runs
 * ProcessReportData. That clamps the first session start and the last session end to the window,
 * looks up each session's records by its start time, and turns them into step segments. Each
 * segment's X is in hours from the clamped start and its Y is the recorded value, with Y -1 points
 * marking stretches that have no data. The series go into chartData under the MVent key, one per
 * session in list order. Casts mean every sessionInfo must be a SessionInfoV6 and every record a
 * RelativeTimeDataV3.
 */
namespace CalveLin.ActiveReports.Therapy.VentDailyDetails
{
    using System;
    using System.Collections.Generic;
    using C1.Win.C1Chart;

    using CalveLin.ActiveReports.Common;
    using CalveLin.ActiveReports.Therapy.BL;
    using CalveLin.TherapyDataContainers.PSTD;
    using CalveLin.TherapyDataContainers.PSTD.V6;
    using CalveLin.TherapyDataContainers.PSTD.V4;
    using CalveLin.TherapyDataContainers.PSTD.V3;

    /// <summary>
    /// Computes everything in its constructor, so the public properties reflect only the sessions
    /// and data available at construction.
    /// </summary>
    internal class MinuteVentilationReportLogic : TherapyDataReportLogic
    {
        #region Members and Properties
        /// <summary>
        /// Sessions in the caller's order; the duration calculation and the series list both follow
        /// this order.
        /// </summary>
        private IList<GroupSessionInfo> sessions;
        /// <summary>
        /// Running time-weighted value per MinuteVent key. LoadMinuteVentDataPoints creates an
        /// entry on the first usable record and adds each record's in-window duration as its
        /// weight; GetAverageValue reads it.
        /// </summary>
        private IDictionary<MinuteVent, TimeWeightedValue> averageData;
        /// <summary>
        /// Per key, one ChartDataSeries per session, in session order.
        /// </summary>
        private IDictionary<MinuteVent, IList<ChartDataSeries>> chartData;
        /// <summary>
        /// Set once Dispose has run, so repeated calls do nothing.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Start of the report window; endDate is one day later, and together they bound the
        /// clamping in CalculateTotalDuration.
        /// </summary>
        private DateTime startDate;
        private DateTime endDate;
        /// <summary>
        /// First session start raised to startDate if earlier. Every X value in the chart series is
        /// measured in hours from this instant.
        /// </summary>
        private DateTime actualStart;
        /// <summary>
        /// Last session end lowered to endDate if later.
        /// </summary>
        private DateTime actualEnd;
        /// <summary>
        /// Start time of the last session in the list, taken without clamping.
        /// </summary>
        private DateTime lastSessionStartTime;
        /// <summary>
        /// Span from actualStart to actualEnd; it includes any gaps between sessions, because only
        /// the first and last sessions are used.
        /// </summary>
        private TimeSpan totalDuration;
        /// <summary>
        /// The sessions list is kept by reference and processed immediately; start becomes the
        /// beginning of a one-day window.
        /// </summary>
        public MinuteVentilationReportLogic(TherapyDataReportLogic logic, IList<GroupSessionInfo> sessions, DateTime start)
            : base(logic)
        {
            startDate = start;
            endDate = start.AddDays(1);
            this.sessions = sessions;
            ProcessReportData();
        }
        
        /// <summary>
        /// Comes from the day-level source through the base class GetValue, keyed by startDate, not
        /// from averageData.
        /// </summary>
        public float AvgMinuteVent
        {
            get
            {
                return GetValue(startDate, RDL.Day.GetAvgMinuteVent());
            }
        }
        /// <summary>
        /// TimeSpan.Zero when the session list was null or empty, because CalculateTotalDuration
        /// then sets nothing.
        /// </summary>
        public TimeSpan TotalDuration
        {
            get
            {
                return totalDuration;
            }
        }
        /// <summary>
        /// Returns the live dictionary, not a copy; it is null after Dispose.
        /// </summary>
        public IDictionary<MinuteVent, IList<ChartDataSeries>> ChartData
        {
            get
            {
                return chartData;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Resets both result dictionaries, then fills them from the session-level minute
        /// ventilation data.
        /// </summary>
        private void ProcessReportData()
        {
            averageData = new Dictionary<MinuteVent, TimeWeightedValue>();
            chartData = new Dictionary<MinuteVent, IList<ChartDataSeries>>();
            IDictionary<DateTime, List<RelativeTimeData>> data = new Dictionary<DateTime, List<RelativeTimeData>>();
            // Must run before LoadMinuteVentData, because actualStart, which it sets, is the
            // origin for every X value in the series.
            CalculateTotalDuration(sessions);

            // Keyed by session start time; LoadMinuteVentData matches each session by its exact
            // StartTime.
            data = RDL.Session.GetMinuteVent();
            // Only the MVent key is loaded, so chartData and averageData hold at most that one
            // entry.
            LoadMinuteVentData(MinuteVent.MVent, data);
        }
        /// <summary>
        /// Returns the average for the key rounded to one decimal place, or 0 when no record was
        /// ever added for that key.
        /// </summary>
        private float GetAverageValue(MinuteVent minuteVent)
        {
            float result = 0;

            TimeWeightedValue value;

            if (!averageData.TryGetValue(minuteVent, out value))
            {
                value = null;
            }

            if (value != null)
            {
                result = value.GetRoundedAverageValue(1);
            }

            return result;

        }

        /// <summary>
        /// Does nothing for a null or empty list, leaving the window fields at their defaults. It
        /// treats sessions[0] as the earliest and the last element as the latest, so the list is
        /// expected in chronological order.
        /// </summary>
        private void CalculateTotalDuration(IList<GroupSessionInfo> sessions)
        {
            if ((sessions != null) && (sessions.Count > 0))
            {
                // A sessionInfo of any other type throws InvalidCastException here.
                DateTime sessionFirstStartTime = ((SessionInfoV6)sessions[0].sessionInfo).StartTime;
                DateTime sessionLastEndTime = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).EndTime;
                actualStart = sessionFirstStartTime < startDate ? startDate : sessionFirstStartTime;
                actualEnd = sessionLastEndTime > endDate ? endDate : sessionLastEndTime;
                // Example: if the first session starts 2 hours before startDate and the last ends
                // 7.5 hours after it, actualStart is startDate and totalDuration is 7.5 hours.
                totalDuration = (sessionLastEndTime > endDate ? endDate : sessionLastEndTime) - (sessionFirstStartTime < startDate ? startDate : sessionFirstStartTime);
                lastSessionStartTime = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).StartTime;
            }
        }

        /// <summary>
        /// Walks the sessions in order and produces one series per session, so series index i
        /// always belongs to sessions[i]. No entry is added when sessions is null or empty.
        /// </summary>
        private void LoadMinuteVentData(MinuteVent mVent, IDictionary<DateTime, List<RelativeTimeData>> minuteVentData)
        {
            ChartDataSeries dataSeries;
            List<RelativeTimeData> relativeTimeData;
            List<C1.Win.C1Chart.ChartDataSeries> dataSeriesList = new List<C1.Win.C1Chart.ChartDataSeries>();

            // Passed by reference into every LoadMinuteVentDataPoints call, so it accumulates over
            // the whole day: covered record time plus the gaps between sessions.
            TimeSpan totalAccumalatedDuration = new TimeSpan();
            DateTime previousDataSessionEndTime = new DateTime(); 
            bool firstSession = true;
            // Starts true and is shared by reference across all sessions. Once one session clears
            // it, later sessions take the plain branch for records that begin at or before their
            // session's actualStartTime.
            bool singleSessionSplit = true;
            if (sessions != null)
            {
                for (int i = 0; i < sessions.Count; i++)
                {
                    if (!minuteVentData.TryGetValue(((SessionInfoV6)sessions[i].sessionInfo).StartTime, out relativeTimeData))
                    {
                        // A session with no data still gets an empty series, keeping the list
                        // aligned with the sessions.
                        dataSeries = new ChartDataSeries();
                        dataSeries.X.DataType = typeof(float);
                        dataSeries.Y.DataType = typeof(float);
                        // The first add stores dataSeriesList itself; later adds through
                        // chartData[mVent] append to that same list object.
                        if (!chartData.ContainsKey(mVent))
                        {
                            dataSeriesList.Add(dataSeries);
                            chartData.Add(mVent, dataSeriesList);
                        }
                        else
                        {
                            chartData[mVent].Add(dataSeries);
                        }
                    }
                    else
                    {
                        if (!firstSession)
                        {
                            DateTime currentSessionStartTime = ((SessionInfoV6)sessions[i].sessionInfo).StartTime;

                            // Adds the idle time between the previous session's end and this
                            // session's start. Example: previous end 01:00, this start 01:20, so
                            // 20 minutes are added.
                            totalAccumalatedDuration = currentSessionStartTime - previousDataSessionEndTime + totalAccumalatedDuration;
                        }

                        dataSeries = LoadMinuteVentDataPoints(mVent, relativeTimeData, sessions[i], ref totalAccumalatedDuration, ref singleSessionSplit);
                        if (!chartData.ContainsKey(mVent))
                        {
                            dataSeriesList.Add(dataSeries);
                            chartData.Add(mVent, dataSeriesList);
                        }
                        else
                        {
                            chartData[mVent].Add(dataSeries);
                        }
                    }
                    firstSession = false;
                    // Updated for every session, including those without data, so the next gap is
                    // measured from the session just before it.
                    previousDataSessionEndTime = ((SessionInfoV6)sessions[i].sessionInfo).EndTime;
                }
            }
        }
        /// <summary>
        /// Turns one session's records into a step-line series and feeds the time-weighted average.
        /// relativedTimeForValue is a cursor, relative to the session start, marking how far
        /// records have been consumed. Each record gives two points at its start and end with its
        /// value, and a jump past the cursor first adds two Y -1 points. Records are clipped to the
        /// session's actualStartTime and actualEndTime.
        /// </summary>
        private ChartDataSeries LoadMinuteVentDataPoints(MinuteVent mVent, List<RelativeTimeData> relativeTimeData, GroupSessionInfo ventSession, ref TimeSpan totalAccumalatedDuration, ref bool splitSessionPass)
        {
            ChartDataSeries dataSeries = new ChartDataSeries();
            dataSeries.X.DataType = typeof(float);
            dataSeries.Y.DataType = typeof(float);

            TimeSpan relativedTimeForValue = new TimeSpan();
            // relativeStartTime becomes the later of the session's StartTime and its
            // actualStartTime; records ending before it are skipped entirely and do not move the
            // cursor.
            DateTime relativeStartTime = new DateTime();
          
            // Start processing points that are within the current session range
            if ((ventSession.sessionInfo != null) && (((SessionInfoV6)ventSession.sessionInfo).StartTime < ventSession.actualStartTime))
            {
                relativeStartTime = ventSession.actualStartTime;
            }
            else
            {
                relativeStartTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime;
            }
            // A null or empty record list returns the empty series.
            if ((relativeTimeData != null) && (relativeTimeData.Count > 0))
            {
                for (int i = 0; i < relativeTimeData.Count; i++)
                {
                    // Reset per record, so a record that adds no points contributes zero weight
                    // and zero accumulated time.
                    TimeSpan relativeDurationTimeForValue = new TimeSpan();
                    // Once the cursor passes the session's actualEndTime, the remaining records
                    // are ignored.
                    if ((((SessionInfoV6)ventSession.sessionInfo).StartTime + relativedTimeForValue) <= ventSession.actualEndTime)
                    {

                        if ((((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) >= relativeStartTime)
                        {
                            if ((((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) <= ventSession.actualEndTime)
                            {
                                // Records with value -1 draw nothing and are not averaged; -1 is
                                // also the Y this method writes for gap markers.
                                if (((RelativeTimeDataV3)relativeTimeData[i]).Value != (float)-1)
                                {
                                    // A record starting after the cursor leaves a hole. Two -1
                                    // points span it, from the cursor to the record start.
                                    if (((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime > relativedTimeForValue)
                                    {
                                        TimeSpan intStartCounter = ((SessionInfoV6)ventSession.sessionInfo).StartTime + relativedTimeForValue - actualStart;
                                        // Gap markers that would begin before actualStart are
                                        // dropped, though the cursor still jumps. Example: a
                                        // session started 60 minutes before actualStart and its
                                        // first kept record is at 70 minutes; the offset is -60
                                        // minutes, so no markers are added and the cursor becomes
                                        // 70 minutes.
                                        if (intStartCounter.TotalMinutes >= 0)
                                        {
                                            dataSeries.X.Add(intStartCounter.TotalMinutes / 60); // convert minutes to hours
                                            dataSeries.Y.Add((float)-1);
                                            TimeSpan intEndCounter = ((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime - (((SessionInfoV6)ventSession.sessionInfo).StartTime + relativedTimeForValue);
                                            // Example: session starts 30 minutes after
                                            // actualStart, cursor 0, record at 10 minutes. Markers
                                            // go at X 0.5 and X 40/60 ≈ 0.667, both with Y -1.
                                            dataSeries.X.Add((intStartCounter.TotalMinutes + intEndCounter.TotalMinutes) / 60);
                                            dataSeries.Y.Add((float)-1);
                                        }

                                        relativedTimeForValue = ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime;
                                    }
                                    // Records at a positive offset take these three cases; the
                                    // branch below repeats the same cases for records at offset
                                    // zero or less.
                                    if (((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes > 0)
                                    {
                                        // Case one: the record runs past the session's
                                        // actualEndTime, so it is cut there.
                                        if ((((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration >= ventSession.actualEndTime)
                                            && (((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime >= ventSession.actualStartTime))
                                        {
                                            TimeSpan intValueCounter = ((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime - actualStart;
                                            dataSeries.X.Add(intValueCounter.TotalMinutes / 60);
                                            dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                            TimeSpan intValueEndCounter = new TimeSpan();
                                            intValueEndCounter = ((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration - ventSession.actualEndTime;

                                            // Example: record starts 470 minutes after
                                            // actualStart, lasts 20 minutes and overruns
                                            // actualEndTime by 10. X goes from 7.833 to (20 - 10 +
                                            // 470)/60 = 8.0, and the weight is 10 minutes.
                                            dataSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes - intValueEndCounter.TotalMinutes + intValueCounter.TotalMinutes) / 60);
                                            relativeDurationTimeForValue = ((RelativeTimeDataV3)relativeTimeData[i]).Duration - intValueEndCounter;
                                        }
                                        else if (((((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration >= ventSession.actualStartTime)) && ((((SessionInfoV6)ventSession.sessionInfo).StartTime <= ventSession.actualStartTime)))
                                        {
                                            // Case two: the session began at or before its
                                            // actualStartTime. Only the first record handled here
                                            // in the whole day gets the clipping below, and then
                                            // the shared flag is cleared.
                                            if (splitSessionPass == true)
                                            {
                                                if (((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime >= ventSession.actualStartTime)
                                                {
                                                    TimeSpan breakoutIntStart = ((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime - actualStart;
                                                    dataSeries.X.Add(breakoutIntStart.TotalMinutes / 60);
                                                    dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);

                                                    dataSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + breakoutIntStart.TotalMinutes) / 60);
                                                    relativeDurationTimeForValue = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                                    splitSessionPass = false;
                                                }
                                                else if (((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime <= ventSession.actualStartTime)
                                                {
                                                    // The record straddles actualStartTime, so it is
                                                    // drawn from X 0 to its end. This assumes the
                                                    // session's actualStartTime coincides with
                                                    // actualStart. Example: a record starting 15 minutes
                                                    // before it and lasting 25 minutes spans X 0 to
                                                    // 0.167, with a weight of 10 minutes.
                                                    TimeSpan breakoutIntStart = actualStart - actualStart;
                                                    dataSeries.X.Add(breakoutIntStart.TotalMinutes / 60);
                                                    dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                    TimeSpan breakoutIntEnd = ((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration - ventSession.actualStartTime;
                                                    dataSeries.X.Add((breakoutIntEnd.TotalMinutes + breakoutIntStart.TotalMinutes) / 60);
                                                    relativeDurationTimeForValue = breakoutIntEnd;
                                                    splitSessionPass = false;
                                                }
                                            }
                                            else
                                            {
                                                // After the flag is cleared, records are drawn in
                                                // full from their own start.
                                                TimeSpan intSesRelStart = ((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime - actualStart;
                                                dataSeries.X.Add((intSesRelStart.TotalMinutes / 60));
                                                dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);

                                                dataSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + intSesRelStart.TotalMinutes) / 60);
                                                relativeDurationTimeForValue = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                            }

                                        }
                                        else
                                        {
                                            // Case three: any other record is drawn and weighted
                                            // in full. Example: record at 40 minutes after
                                            // actualStart, 20 minutes long, gives X 0.667 to 1.0.
                                            TimeSpan dataUsedForVent = ((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime - actualStart;
                                            dataSeries.X.Add(dataUsedForVent.TotalMinutes / 60);
                                            dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);

                                            dataSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + dataUsedForVent.TotalMinutes) / 60);
                                            relativeDurationTimeForValue = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                        }

                                        // Every case above added two X values but only one Y; this
                                        // supplies the Y for the end point, making a flat step.
                                        dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                    }
                                    else
                                    {
                                        #region Zero Duration Time
                                        // Same three cases as above, for records whose
                                        // RelativeTime is zero or less.
                                        if ((((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration >= ventSession.actualEndTime)
                                            && (((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime >= ventSession.actualStartTime))
                                        {
                                            TimeSpan intValueCounter = ((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime - actualStart;
                                            dataSeries.X.Add(intValueCounter.TotalMinutes / 60);
                                            dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                            TimeSpan intValueEndCounter = new TimeSpan();
                                            intValueEndCounter = ((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration - ventSession.actualEndTime;

                                            dataSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes - intValueEndCounter.TotalMinutes + intValueCounter.TotalMinutes) / 60);
                                            relativeDurationTimeForValue = ((RelativeTimeDataV3)relativeTimeData[i]).Duration - intValueEndCounter;

                                        }
                                        else if ((((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration >= ventSession.actualStartTime) && ((((SessionInfoV6)ventSession.sessionInfo).StartTime <= ventSession.actualStartTime)))
                                        {
                                            if (splitSessionPass == true)
                                            {
                                                if (((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime >= ventSession.actualStartTime)
                                                {
                                                    TimeSpan breakoutIntStart = ((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime - actualStart;
                                                    dataSeries.X.Add(breakoutIntStart.TotalMinutes / 60);
                                                    dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);

                                                    dataSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + breakoutIntStart.TotalMinutes) / 60);
                                                    relativeDurationTimeForValue = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                                    splitSessionPass = false;
                                                }
                                                else if (((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime <= ventSession.actualStartTime)
                                                {
                                                    TimeSpan breakoutIntStart = actualStart - actualStart;
                                                    dataSeries.X.Add(breakoutIntStart.TotalMinutes / 60);
                                                    dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                    TimeSpan breakoutIntEnd = ((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration - ventSession.actualStartTime;
                                                    dataSeries.X.Add((breakoutIntEnd.TotalMinutes + breakoutIntStart.TotalMinutes) / 60);
                                                    relativeDurationTimeForValue = breakoutIntEnd;
                                                    splitSessionPass = false;
                                                }
                                            }
                                            else
                                            {
                                                DateTime ventSessionStart = ((SessionInfoV6)ventSession.sessionInfo).StartTime;
                                                TimeSpan breakoutIntStart = ventSessionStart + ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime - actualStart;
                                                dataSeries.X.Add(breakoutIntStart.TotalMinutes / 60);
                                                dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                    
                                                dataSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + breakoutIntStart.TotalMinutes) / 60);
                                                relativeDurationTimeForValue = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                            }
                                        }
                                        else
                                        {
                                            // Same as case three above: full record, full weight.
                                            TimeSpan intCounter = ((SessionInfoV6)ventSession.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime - actualStart;
                                            dataSeries.X.Add(intCounter.TotalMinutes / 60);
                                            dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                            dataSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + intCounter.TotalMinutes) / 60);
                                            relativeDurationTimeForValue = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                        }
                                        #endregion Zero Duration Time

                                        // Y for the end point, as in the positive-offset branch.
                                        dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                    }
                                    // Creates the running average for this key on the first usable
                                    // record, then adds the in-window duration as the weight for
                                    // this value.
                                    TimeWeightedValue twAverage;
                                    if (!averageData.TryGetValue(mVent, out twAverage))
                                    {
                                        twAverage = null;
                                    }

                                    if (twAverage == null)
                                    {
                                        twAverage = new TimeWeightedValue();
                                        averageData.Add(mVent, twAverage);
                                    }

                                    if (twAverage != null)
                                    {
                                        twAverage.Add(relativeDurationTimeForValue, ((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                    }
                                }
                                // Advances the cursor to the record's end; for a -1 record it
                                // still moves by the Duration, while the accumulated total below
                                // gains nothing.
                                relativedTimeForValue = relativedTimeForValue + ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                totalAccumalatedDuration = totalAccumalatedDuration + relativeDurationTimeForValue; // Total duration of the current session covered (by therapy data points) thus far
                            }

                        }
                    }
                }
            }
            // The series holds its points in record order with X in hours from actualStart.
            return dataSeries;
        }
        #endregion
        #region IDispose Logic
        /// <summary>
        /// Only managed cleanup occurs, and only when disposing is true: the chart dictionary is
        /// cleared and released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (chartData != null)
                        {
                            chartData.Clear();
                            chartData = null;
                        }
                    }
                }
                finally
                {

                    // Set in finally so the guard holds and base.Dispose still runs even if
                    // clearing the dictionary throws.
                    disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
        #endregion
    }
}

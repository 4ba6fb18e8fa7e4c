/*
 * Turns a list of ventilator sessions into chart series and a time-weighted average of
 * triggered-breath percentage for one report day. The constructor fixes a one-day window and at
 * once runs ProcessReportData. That method first clamps the first session's start and the last
 * session's end to the window, which sets actualStart, the origin of every chart X value. It then
 * fetches per-session records keyed by session start time and turns each session's records into
 * one ChartDataSeries, clipped at that session's actual start and end times. The step order
 * matters: actualStart must be set before any points are built. Callers read the results through
 * the properties, and Dispose releases the chart data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1Chart;
using Encore.Logger;
using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.ActiveReports.WinControls;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V3;
using CalveLin.TherapyDataContainers.PSTD.V6;

namespace CalveLin.ActiveReports.Therapy.VentDailyDetails
{
    /// <summary>
    /// This report logic is used for ventilator daily report.
    /// </summary>
    class TriggeredBreathReportLogic : TherapyDataReportLogic
    {
        #region Private variables

        /// <summary>
        /// Sessions in the order they are plotted; CalculateTotalDuration treats the first entry as
        /// the earliest start and the last entry as the latest end.
        /// </summary>
        IList<GroupSessionInfo> sessions;
        /// <summary>
        /// Time-weighted accumulator per breath kind, created on the first plotted value and fed
        /// with each record's plotted duration as its weight.
        /// </summary>
        IDictionary<TriggeredBreath, TimeWeightedValue> averageData = null;
        /// <summary>
        /// One series list per breath kind, holding one series per session in session order,
        /// including empty series for sessions without records.
        /// </summary>
        private IDictionary<TriggeredBreath, IList<ChartDataSeries>> chartData = null;
        private bool disposed; // to detect redundant calls
        private DateTime startDate;
        private DateTime endDate;
        /// <summary>
        /// Clamped start of the plotted span; every X value is measured from here, so it must be
        /// set before LoadBreathDataPoints runs.
        /// </summary>
        private DateTime actualStart;
        /// <summary>
        /// Clamped end of the plotted span, never later than endDate.
        /// </summary>
        private DateTime actualEnd;
        private DateTime lastSessionStartTime;
        /// <summary>
        /// Stays TimeSpan.Zero when the session list is null or empty.
        /// </summary>
        private TimeSpan totalDuration;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TriggeredBreathReportLogic"/> class.
        /// </summary>
        /// <param name="logic">The logic.</param>
        /// <param name="sessions">The sessions.</param>
        /// <param name="start">The start.</param>
        public TriggeredBreathReportLogic(TherapyDataReportLogic logic, IList<GroupSessionInfo> sessions, DateTime start)
            : base(logic)
        {
            // The report window covers exactly one day from start; ProcessReportData runs last
            // because it reads startDate, endDate and sessions.
            startDate = start;
            endDate = start.AddDays(1);
            this.sessions = sessions;
            ProcessReportData();
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// Gets the percentage of patient triggered breath.
        /// </summary>
        /// <value>The percentage of patient triggered breaths.</value>
        public float AvgTriggeredBreath
        {
            get
            {
                // Evaluated on every read, with startDate as the key day, so nothing is cached in
                // this class.
                return GetValue(startDate, RDL.Day.GetPctPatientTriggeredBreaths());
            }
        }

        /// <summary>
        /// Gets the total duration.
        /// </summary>
        /// <value>The total duration.</value>
        public TimeSpan TotalDuration
        {
            // Computed once in the constructor, so it does not change if the session list changes
            // afterwards.
            get { return totalDuration; }

        }

        /// <summary>
        /// Gets the chart data.
        /// </summary>
        /// <value>The chart data.</value>
        public IDictionary<TriggeredBreath, IList<ChartDataSeries>> ChartData
        {
            get
            {
                // Set to null by Dispose, so callers must not read it after disposal.
                return chartData;
            }


        }
        #endregion
        #region Private Methods
        private void ProcessReportData()
        {
            // Both dictionaries are rebuilt here, so results never carry over from an earlier run.
            averageData = new Dictionary<TriggeredBreath, TimeWeightedValue>();
            chartData = new Dictionary<TriggeredBreath, IList<ChartDataSeries>>();
            IDictionary<DateTime, List<RelativeTimeData>> triggeredBreathData = new Dictionary<DateTime, List<RelativeTimeData>>();
            // Must come before loading points, because it sets actualStart, the X-axis origin used
            // by LoadBreathDataPoints.
            this.CalculateTotalDuration(this.sessions);
            // Replaces the empty dictionary created above; its keys are session start times, which
            // LoadTriggeredBreathData matches against each session's StartTime.
            triggeredBreathData = RDL.Session.GetPctTrigBreaths();
            LoadTriggeredBreathData(TriggeredBreath.TBreath, triggeredBreathData);
        }
        /// <summary>
        /// Returns 0 when no value was ever accumulated for the breath kind; otherwise it asks the
        /// accumulator for its rounded average, passing 1.
        /// </summary>
        private float GetAverageValue(TriggeredBreath tbreath)
        {
            float value = 0;
            TimeWeightedValue tw;
            if (!averageData.TryGetValue(tbreath, out tw))
                tw = null;
            if (tw != null) value = tw.GetRoundedAverageValue(1);
            return value;
        }
        /// <summary>
        /// Calculates the total duration.
        /// </summary>
        /// <param name="sessions">The sessions.</param>
        private void CalculateTotalDuration(IList<GroupSessionInfo> sessions)
        {
            // With no sessions, actualStart, actualEnd and totalDuration keep their default
            // values.
            if (sessions != null && sessions.Count > 0)
            {
                DateTime sessionStart = ((SessionInfoV6)sessions[0].sessionInfo).StartTime;
                DateTime sessionEnd = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).EndTime;
                // Clamps into the report window, for example: window 00:00 to next day 00:00,
                // first session from 22:00 the day before, last session ending 07:30, which gives
                // actualStart 00:00, actualEnd 07:30 and totalDuration 7h30.
                actualStart = sessionStart < startDate ? startDate : sessionStart;
                actualEnd = sessionEnd > endDate ? endDate : sessionEnd;
                // Gives the same clamped span as actualEnd minus actualStart.
                totalDuration = (sessionEnd > endDate ? endDate : sessionEnd) - (sessionStart < startDate ? startDate : sessionStart);
                lastSessionStartTime = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).StartTime;
            }
        }

        /// <summary>
        /// Walks the sessions in order and appends exactly one series per session to
        /// chartData[tbreath]. When the key is added for the first time, tempChartList becomes the
        /// stored list, and later Adds go into that same list.
        /// </summary>
        private void LoadTriggeredBreathData(TriggeredBreath tbreath, IDictionary<DateTime, List<RelativeTimeData>> triggeredBreathData)
        {
            ChartDataSeries dataSeries = null;
            List<RelativeTimeData> tempRelativeData;
            var tempChartList = new List<ChartDataSeries>();
            var totalAccumlatedDuration = new TimeSpan();
            var previousSessionEnd = new DateTime();
            bool firstrelativeTimeDataItem = true;
            // Passed by reference so the split-session handling in LoadBreathDataPoints happens
            // only once for the whole report, not once per session.
            bool firstPass = true;
            if (sessions != null)
            {
                for (int i = 0; i < sessions.Count; i++)
                {
                    // A session with no records still gets an empty series, so series positions
                    // stay aligned with session positions.
                    if (!triggeredBreathData.TryGetValue(((SessionInfoV6)sessions[i].sessionInfo).StartTime, out tempRelativeData))
                    {
                        dataSeries = new ChartDataSeries();
                        dataSeries.X.DataType = typeof(float);
                        dataSeries.Y.DataType = typeof(float);
                        if (!chartData.ContainsKey(tbreath))
                        {
                            tempChartList.Add(dataSeries);
                            chartData.Add(tbreath, tempChartList);
                        }
                        else
                        {
                            chartData[tbreath].Add(dataSeries);
                        }
                    }
                    else
                    {
                        // The gap between the previous session's end and this session's start is
                        // added to the running total, except for the first session in the list.
                        if (firstrelativeTimeDataItem == false)
                            totalAccumlatedDuration = (((SessionInfoV6)sessions[i].sessionInfo).StartTime - previousSessionEnd) + totalAccumlatedDuration;
                        var relativeTimeData = LoadBreathDataPoints(tbreath, tempRelativeData, sessions[i], ref totalAccumlatedDuration, ref firstPass);

                        if (!chartData.ContainsKey(tbreath))
                        {
                            tempChartList.Add(relativeTimeData);
                            chartData.Add(tbreath, tempChartList);
                        }
                        else
                        {
                            chartData[tbreath].Add(relativeTimeData);
                        }
                    }
                    // Cleared after the first session whether or not it had records, so the gap of
                    // every later session that has records is counted.
                    firstrelativeTimeDataItem = false;
                    var currentSessionStart = ((SessionInfoV6)sessions[i].sessionInfo).StartTime;
                    // Kept for the next iteration's gap calculation.
                    previousSessionEnd = ((SessionInfoV6)sessions[i].sessionInfo).EndTime;
                }
            }
        }

        /// <summary>
        /// Builds one step-style series for one session. Each kept record becomes a flat segment
        /// with two X values and the same Y twice, and X is in hours from actualStart: minutes
        /// divided by AppConstants.MINUTES_PER_HOUR. dataChangeTimestamp is a cursor, relative to
        /// the session start, that marks how far records have been consumed; gaps before a record
        /// are drawn at Y = -1. Records are clipped to ventSession.actualStartTime and
        /// actualEndTime. The method also adds each plotted duration to totalAccumalatedDuration
        /// and to averageData.
        /// </summary>
        private ChartDataSeries LoadBreathDataPoints(TriggeredBreath tbreath, List<RelativeTimeData> relativeTimeData, GroupSessionInfo ventSession,
            ref TimeSpan totalAccumalatedDuration, ref bool splitSessionPass)
        {
            ChartDataSeries dataSeries = new ChartDataSeries();
            dataSeries.X.DataType = typeof(float);
            dataSeries.Y.DataType = typeof(float);
            TimeSpan dataChangeTimestamp = new TimeSpan();
            TimeSpan durationExcessTime = new TimeSpan();
            TimeSpan prorateTimeFromActualStart = new TimeSpan();
            TimeSpan prorateDeltaTime = new TimeSpan();
            DateTime sessionStart = new DateTime();
            // The lower clip bound is the later of the recorded session start and the group's
            // actualStartTime.
            if (((SessionInfoV6)ventSession.sessionInfo) != null && (((SessionInfoV6)ventSession.sessionInfo).StartTime < ventSession.actualStartTime))
            {
                sessionStart = ventSession.actualStartTime;
            }
            else sessionStart = ((SessionInfoV6)ventSession.sessionInfo).StartTime;
            if (relativeTimeData != null && relativeTimeData.Count > 0)
            {
                for (int i = 0; i < relativeTimeData.Count; i++)
                {
                    TimeSpan nextPointTime = new TimeSpan();
                    // Once the cursor has passed the session's actual end, the remaining records
                    // are skipped entirely.
                    if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(dataChangeTimestamp) <= ventSession.actualEndTime)
                    {
                        // Drops records that end before the lower clip bound, and below, records
                        // that start after the actual end time.
                        if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) >= sessionStart)
                        {
                            if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) <= ventSession.actualEndTime)
                            {
                                // A value of -1 is not plotted or averaged, but the cursor still
                                // advances by its duration at the end of the loop body.
                                if (((RelativeTimeDataV3)relativeTimeData[i]).Value != -1f)
                                {
                                    // A record starting later than the cursor leaves a gap, which
                                    // is drawn as a segment at Y = -1 from the cursor to the
                                    // record start. For example, with the session start equal to
                                    // actualStart, a cursor at 30 min and a record at 45 min give
                                    // points (30, -1) and (45, -1), in minutes before division.
                                    if (((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime > dataChangeTimestamp)
                                    {
                                        prorateTimeFromActualStart = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(dataChangeTimestamp) - this.actualStart;
                                        // No gap segment is drawn if the cursor position lies
                                        // before actualStart, which would give a negative X.
                                        if (prorateTimeFromActualStart.TotalMinutes >= 0)
                                        {
                                            dataSeries.X.Add(prorateTimeFromActualStart.TotalMinutes / AppConstants.MINUTES_PER_HOUR);
                                            dataSeries.Y.Add(-1f);

                                            prorateDeltaTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(dataChangeTimestamp);
                                            dataSeries.X.Add((prorateTimeFromActualStart.TotalMinutes + prorateDeltaTime.TotalMinutes) / AppConstants.MINUTES_PER_HOUR);
                                            dataSeries.Y.Add(-1f);
                                        }
                                        // Moves the cursor to the record start, so the gap is not
                                        // drawn twice.
                                        dataChangeTimestamp = ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime;
                                    }
                                    // Both branches below apply the same three cases; the split
                                    // only separates records with a positive relative time from
                                    // those at zero or below.
                                    if (((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes > 0)
                                    {
                                        // Case one covers a record that starts at or after the
                                        // actual start but runs past the actual end. It is cut at
                                        // actualEndTime. For example, a session start of 22:00, a
                                        // record at +8h30 (06:30) lasting 60 min and an actual end
                                        // of 07:00 give a 30 min overhang, a segment from 06:30 to
                                        // 07:00 and a weight of 30 min.
                                        if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) >= ventSession.actualEndTime
                                            && ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) >= ventSession.actualStartTime)//excess beyond actual session end
                                        {
                                            prorateTimeFromActualStart = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                            dataSeries.X.Add(prorateTimeFromActualStart.TotalMinutes / AppConstants.MINUTES_PER_HOUR);
                                            dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                            durationExcessTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) - ventSession.actualEndTime;
                                            dataSeries.X.Add(((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes - durationExcessTime.TotalMinutes + prorateTimeFromActualStart.TotalMinutes) / AppConstants.MINUTES_PER_HOUR));
                                            nextPointTime = (((RelativeTimeDataV3)relativeTimeData[i]).Duration) - durationExcessTime;
                                        }
                                        else if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) >= ventSession.actualStartTime
                                            && ((SessionInfoV6)ventSession.sessionInfo).StartTime <= ventSession.actualStartTime)
                                        {
                                            // While the flag is set, the first such record is
                                            // handled specially and then the flag is cleared for
                                            // the rest of the report.
                                            if (splitSessionPass)
                                            {
                                                // The record starts at or after the actual start, so
                                                // it is plotted at full length.
                                                if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) >= ventSession.actualStartTime)
                                                {
                                                    TimeSpan prorateStartTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                                    dataSeries.X.Add((prorateStartTime.TotalMinutes) / AppConstants.MINUTES_PER_HOUR);
                                                    dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                    dataSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + prorateStartTime.TotalMinutes) / AppConstants.MINUTES_PER_HOUR);
                                                    nextPointTime = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                                    splitSessionPass = false;
                                                }
                                                else if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) <= ventSession.actualStartTime)
                                                {
                                                    // Always zero, so the straddling segment begins at
                                                    // the X origin.
                                                    TimeSpan blankSpace = this.actualStart - this.actualStart;
                                                    dataSeries.X.Add(blankSpace.TotalMinutes / AppConstants.MINUTES_PER_HOUR);
                                                    dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                    TimeSpan prorateStartTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) - ventSession.actualStartTime;
                                                    dataSeries.X.Add((prorateStartTime.TotalMinutes + blankSpace.TotalMinutes) / AppConstants.MINUTES_PER_HOUR);
                                                    nextPointTime = prorateStartTime;
                                                    splitSessionPass = false;
                                                }
                                            }
                                            else //Add in data as normal
                                            {
                                                TimeSpan startTimeToActualStart = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                                dataSeries.X.Add((startTimeToActualStart.TotalMinutes) / AppConstants.MINUTES_PER_HOUR);
                                                dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                dataSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + startTimeToActualStart.TotalMinutes) / AppConstants.MINUTES_PER_HOUR);
                                                nextPointTime = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                            }
                                        }
                                        else
                                        {
                                            TimeSpan sessionStartTimeFromActualStart = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                            dataSeries.X.Add((sessionStartTimeFromActualStart.TotalMinutes) / AppConstants.MINUTES_PER_HOUR);
                                            dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                            dataSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + sessionStartTimeFromActualStart.TotalMinutes) / AppConstants.MINUTES_PER_HOUR);
                                            nextPointTime = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                        }
                                    }
                                    else
                                    {
                                        // End-clipping case, identical to the one for positive
                                        // relative times.
                                        if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) >= ventSession.actualEndTime
                                            && ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) >= ventSession.actualStartTime)//excess beyond actual session end
                                        {
                                            TimeSpan sessionStartTimeFromCurrentTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                            dataSeries.X.Add(sessionStartTimeFromCurrentTime.TotalMinutes / AppConstants.MINUTES_PER_HOUR);
                                            dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                            TimeSpan deltaExcessTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) - ventSession.actualEndTime;
                                            dataSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes - deltaExcessTime.TotalMinutes + sessionStartTimeFromCurrentTime.TotalMinutes) / AppConstants.MINUTES_PER_HOUR);
                                            nextPointTime = ((RelativeTimeDataV3)relativeTimeData[i]).Duration - deltaExcessTime;
                                        }
                                        else if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) >= ventSession.actualStartTime
                                            && ((SessionInfoV6)ventSession.sessionInfo).StartTime <= ventSession.actualStartTime)
                                        {
                                            if (splitSessionPass)
                                            {
                                                if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) >= ventSession.actualStartTime)
                                                {
                                                    TimeSpan sessionStartTimeFromCurrentTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                                    dataSeries.X.Add(sessionStartTimeFromCurrentTime.TotalMinutes / AppConstants.MINUTES_PER_HOUR);
                                                    dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                    dataSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + sessionStartTimeFromCurrentTime.TotalMinutes) / AppConstants.MINUTES_PER_HOUR);
                                                    nextPointTime = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                                    splitSessionPass = false;
                                                }
                                                else if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) <= ventSession.actualStartTime)
                                                {
                                                    TimeSpan blankSpace = this.actualStart - this.actualStart;
                                                    dataSeries.X.Add(blankSpace.TotalMinutes / AppConstants.MINUTES_PER_HOUR);
                                                    dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                    TimeSpan durationDeltaTIme = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) - ventSession.actualStartTime;
                                                    dataSeries.X.Add((durationDeltaTIme.TotalMinutes + blankSpace.TotalMinutes) / AppConstants.MINUTES_PER_HOUR);
                                                    nextPointTime = durationDeltaTIme;
                                                    splitSessionPass = false;
                                                }
                                            }
                                            else//Add in data as normal
                                            {
                                                DateTime sessionStartTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime;
                                                TimeSpan startTimeToCurrentTime = sessionStartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                                dataSeries.X.Add(startTimeToCurrentTime.TotalMinutes / AppConstants.MINUTES_PER_HOUR);
                                                dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                dataSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + startTimeToCurrentTime.TotalMinutes) / AppConstants.MINUTES_PER_HOUR);
                                                nextPointTime = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                            }
                                        }
                                        else
                                        {
                                            TimeSpan sessionStartTiemFromActualStart = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                            dataSeries.X.Add(sessionStartTiemFromActualStart.TotalMinutes / AppConstants.MINUTES_PER_HOUR);
                                            dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                            dataSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + sessionStartTiemFromActualStart.TotalMinutes) / AppConstants.MINUTES_PER_HOUR);
                                            nextPointTime = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                        }
                                    }
                                    // The second Y matches the second X added by whichever branch
                                    // ran, which closes the flat segment.
                                    dataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                    TimeWeightedValue dataPoint;
                                    // The accumulator for this breath kind is created lazily on
                                    // the first plotted value.
                                    if (!averageData.TryGetValue(tbreath, out dataPoint))
                                        dataPoint = null;
                                    if (dataPoint == null)
                                    {
                                        dataPoint = new TimeWeightedValue();
                                        averageData.Add(tbreath, dataPoint);
                                    }
                                    if (dataPoint != null)
                                    {
                                        // Weighted by the plotted (possibly clipped) duration, so
                                        // clipped parts do not count toward the average.
                                        dataPoint.Add(nextPointTime, ((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                    }
                                }
                                // Advances by the record's full duration even when its plotted
                                // part was clipped, keeping the cursor in step with the recorded
                                // timeline.
                                dataChangeTimestamp += ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                // nextPointTime is zero for -1 records, so only plotted time is
                                // added here.
                                totalAccumalatedDuration = totalAccumalatedDuration + nextPointTime;
                            }
                        }
                    }
                }
            }
            // An empty series is returned when the session has no records or none fall inside the
            // clip bounds.
            return dataSeries;
        }
        #endregion
        #region 'IDisposable Support'

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if the method is being invoked by a call to Dispose(), false it is being invoked by the finalizer</param>
        protected override void Dispose(bool disposing)
        {
            // A second call does nothing, because the flag is already set.
            if (!disposed)
            {
                try
                {
                    // Managed state is released only on an explicit Dispose; on the finalizer path
                    // chartData is left alone.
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
                    // Set in finally so an exception while clearing still marks the object as
                    // disposed, and the base class is disposed exactly once.
                    disposed = true; // Mark that we have cleaned up our resources
                    base.Dispose(disposing);
                }
            }
        }
        #endregion
    }
}

/*
 * Builds a one-day report of triggered-breath data from a list of therapy sessions: a step chart
 * of the values from GetPctTrigBreaths and one time-weighted average of
 * GetTrendAvgPctPatientTriggeredBreaths. The constructor fixes a 24-hour window and immediately
 * runs ProcessReportData. That method first clips the window to the sessions, setting actualStart,
 * actualEnd and totalDuration, and only then builds the chart, because every chart X value is
 * measured in hours from actualStart. The chart builder and the average both walk each session's
 * relative-time records, looked up by the session's StartTime, and clip them to that session's
 * actualStartTime and actualEndTime while a running cursor tracks covered time. A ref flag shared
 * across all sessions means only the first record that straddles a split start has its head
 * trimmed. Results are read through the three properties, and Dispose drops the chart dictionary.
 */
#region -- Using Directives --

using System;
using System.Collections.Generic;
using C1.Win.C1Chart;
using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.TherapyDataContainers.PSTD.V6;
using System.Drawing;
using CalveLin.TherapyDataContainers.PSTD.V3;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.Base;
#endregion

namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV4Details
{
    /// <summary>
    /// The triggered breath report logic.
    /// </summary>
    internal class TriggeredBreathReportLogic : TherapyDataReportLogic
    {
        #region Member Variables

        /// <summary>
        /// Avg Triggered Breath
        /// </summary>
        private float avgTriggeredBreath;
        /// <summary>
        /// Sessions in the order given. CalculateTotalDuration treats index 0 as the earliest and
        /// the last index as the latest. Every sessionInfo is cast to SessionInfoV6, so any other
        /// type throws InvalidCastException.
        /// </summary>
        private IList<GroupSessionInfo> sessions;
        private IDictionary<TriggeredBreath, TimeWeightedValue> averageData;
        /// <summary>
        /// Series keyed by TriggeredBreath. After construction it holds a single TBreath entry with
        /// one series per session, or no entry at all when the session list is empty.
        /// </summary>
        private IDictionary<TriggeredBreath, IList<ChartDataSeries>> chartData;
        /// <summary>
        /// Report window: startDate is the constructor's start and endDate is exactly one day
        /// later. CalculateTotalDuration clips the session span to this window.
        /// </summary>
        private DateTime startDate;
        private DateTime endDate;
        /// <summary>
        /// Session span clipped to the report window. actualStart is the zero point for every chart
        /// X value in LoadBreathDataPoints. Both fields stay DateTime.MinValue when there are no
        /// sessions.
        /// </summary>
        private DateTime actualStart;
        private DateTime actualEnd;
        private DateTime lastSessionStartTime;
        /// <summary>
        /// The total duration of the sessions that need to be reported from the report data.
        /// </summary>
        private TimeSpan totalDuration;

        #endregion
       
        /// <summary>
        /// Initializes a new instance of the TriggeredBreathReportLogic class.
        /// </summary>
        /// <param name="logic">
        /// Therapy data for one logical day.
        /// </param>
        /// <param name="sessions">
        /// qseries sessions.
        /// </param>
        /// <param name="start">
        /// Start of the reported day.
        /// </param>
        public TriggeredBreathReportLogic(TherapyDataReportLogic logic, IList<GroupSessionInfo> sessions, DateTime start)
            : base(logic)
        {
            // The window must be set before ProcessReportData runs, since CalculateTotalDuration
            // clips against startDate and endDate.
            startDate = start;
            endDate = start.AddDays(1);
            this.sessions = sessions;
            // Everything is computed eagerly here through this.RDL.Session, so the properties are
            // filled as soon as the constructor returns.
            this.ProcessReportData();
        }

        #region Properties

        /// <summary>
        /// Gets Patient Triggered Breath based on the selected time period.
        /// </summary>
        public float AvgTriggeredBreath
        {
            get
            {
                // Time-weighted average from GetAverageValue, rounded to one decimal. It is 0 when
                // no session had any connector time inside its actual start and end.
                return this.avgTriggeredBreath;
            }
        }

        /// <summary>
        /// Gets the total duration used to display the days in report. 
        /// </summary>
        public TimeSpan TotalDuration
        {
            get
            {
                // Span from the clipped start of the first session to the clipped end of the last,
                // gaps between sessions included. It is TimeSpan.Zero when the session list is
                // empty.
                return this.totalDuration;
            }
        }


        /// <summary>
        /// Gets the chart data for event logic reports.
        /// </summary>
        public IDictionary<TriggeredBreath, IList<ChartDataSeries>> ChartData
        {
            get
            {
                // Returns the field itself, so callers see the live dictionary, and null after
                // Dispose. Indexing TBreath throws KeyNotFoundException when there were no
                // sessions, because the key is then never added.
                return this.chartData;
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Process the data the report will display.
        /// </summary>
        private void ProcessReportData()
        {
            // Both dictionaries are created before any loading, so LoadTriggeredBreathData can add
            // to chartData.
            this.averageData = new Dictionary<TriggeredBreath, TimeWeightedValue>();

            this.chartData = new Dictionary<TriggeredBreath, IList<ChartDataSeries>>();

            // Must run before LoadTriggeredBreathData, because it sets actualStart, and every
            // point's X is measured from it. With no sessions, actualStart stays
            // DateTime.MinValue.
            CalculateTotalDuration(sessions);

            // Records are looked up by each session's StartTime, so the keys returned here must
            // equal those StartTime values exactly. A session with no matching key gets an empty
            // series.
            LoadTriggeredBreathData(TriggeredBreath.TBreath, this.RDL.Session.GetPctTrigBreaths());

            // Uses its own split flag, separate from the one used for the chart, so both walks
            // start with untrimmed state.
            avgTriggeredBreath = GetAverageValue(this.RDL.Session.GetTrendAvgPctPatientTriggeredBreaths(), sessions);
            
        }
        /// <summary>
        /// Gets the average values based on sessions for particular event.
        /// </summary>
        /// <param name="averageValues">Average values</param>
        /// <param name="sessions">qseries sessions</param>
        /// <returns>Average Event values</returns>
        private float GetAverageValue(IDictionary<DateTime, float> averageValues, IList<GroupSessionInfo> sessions)
        {
            // Weights each session's average value by the seconds of connector time that fall
            // inside that session's actual start and end, then divides by the total weight.
            // Example: session A at 80 over 3600 s and session B at 50 over 1800 s give (288000 +
            // 90000) / 5400 = 70.0.
            TimeSpan totalActual = TimeSpan.Zero;
            // Passed by ref into every GetSplitConnectTime call, so once it is cleared it stays
            // cleared for all later sessions. Only the first straddling record in the whole list
            // is therefore trimmed at its head.
            bool firstSessionPass = true;
            float numerator = 0, avgEvent = 0;

            var connectorData = this.RDL.Session.GetConnectors();
            for (int i = 0; i < sessions.Count; i++)
            {
                TimeSpan splitConnectTime = TimeSpan.Zero;
                List<RelativeTimeData> connectTimeData;
                // A session without a connector entry keeps splitConnectTime at zero. Any average
                // value it has then adds nothing to the numerator or to the weight.
                if (connectorData.TryGetValue(((SessionInfoV6)sessions[i].sessionInfo).StartTime, out connectTimeData))
                {
                    splitConnectTime = GetSplitConnectTime(sessions[i], connectTimeData, ref firstSessionPass); // Use Connector data
                    totalActual += splitConnectTime;
                }

                float sessionAverage;
                // A session that has connector time but no average value still adds to
                // totalActual. It counts in the denominator with nothing added to the numerator.
                if (averageValues.TryGetValue(((SessionInfoV6)sessions[i].sessionInfo).StartTime, out sessionAverage))
                {
                    numerator += sessionAverage * (float)(splitConnectTime.TotalSeconds);
                }
            }

            // Avoids dividing by zero. With no connector time at all, the result stays 0.
            if (totalActual > TimeSpan.Zero)
            {
                // Math.Round on a double rounds midpoints to even by default, so 70.25 becomes
                // 70.2.
                avgEvent = (float)Math.Round(numerator / totalActual.TotalSeconds, 1);
            }

            return avgEvent;
        }

        /// <summary>
        /// Gets the split time wrt to split session start and end time
        /// </summary>
        /// <param name="qseriesSession">Qseries Session</param>
        /// <param name="relativeTimeData">Relative time data, we are calculating the average values for this.</param>
        /// <param name="splitSessionPass">first connector split session</param>
        /// <returns>Split time</returns>
        private TimeSpan GetSplitConnectTime(GroupSessionInfo qseriesSession, List<RelativeTimeData> relativeTimeData, ref bool splitSessionPass)
        {
            // Sums how much of one session's connector records lies inside its actualStartTime to
            // actualEndTime. totalActualConnectTime is a cursor of covered time, measured from
            // StartTime. It jumps forward to a record's RelativeTime when there is a gap, and then
            // grows by each record's Duration.
            TimeSpan splitTime = TimeSpan.Zero;
            TimeSpan totalActualConnectTime = TimeSpan.Zero;
            // Lower clip bound: the later of StartTime and actualStartTime. Records ending before
            // it are skipped.
            DateTime triggeredSessionActualStartDate = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime < qseriesSession.actualStartTime ? qseriesSession.actualStartTime : ((SessionInfoV6)qseriesSession.sessionInfo).StartTime;

            //accumulated total duration between valid relative time data time
            for (int relTimeDataIndex = 0; relTimeDataIndex < relativeTimeData.Count; ++relTimeDataIndex)
            {
                TimeSpan relativeTimeDuration = TimeSpan.Zero;

                TimeSpan exceedSplitConnectTime;

                // Once the cursor is past actualEndTime, no further records are counted.
                if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(totalActualConnectTime) <= qseriesSession.actualEndTime)
                {
                    // Skips records that end before the lower clip bound.
                    if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration) >= triggeredSessionActualStartDate)
                    {
                        // Skips records that begin after actualEndTime.
                        if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime) <= qseriesSession.actualEndTime)
                        {
                            // A Duration of exactly -1 second, or a negative RelativeTime, leaves
                            // relativeTimeDuration at zero. The cursor still grows by that
                            // record's Duration below.
                            TimeSpan relTimeDuration = ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration;

                            //on same day, a given timestamp cannot have more than one evt data
                            if (relTimeDuration.TotalSeconds != -1)
                            {
                                // Gap before this record: the cursor moves up to the record's
                                // start, so covered time is counted from there.
                                if (((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime > totalActualConnectTime)
                                {
                                    totalActualConnectTime = ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime;
                                }
                                ////first relative data time will have -ve because of mask on time

                                if (((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime.TotalMinutes >= 0)
                                {

                                    // First case: the record starts inside the split and runs past
                                    // actualEndTime, so only the part up to actualEndTime counts.
                                    // Example: StartTime 22:00, RelativeTime 1 h and Duration 2 h
                                    // give 23:00 to 01:00. With actualEndTime 00:00 the excess is
                                    // 1 h, so 1 h is counted.
                                    if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration) >= qseriesSession.actualEndTime && ((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime) >= qseriesSession.actualStartTime)
                                    {
                                        //calculates remaining exceed split connect time
                                        exceedSplitConnectTime = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration) - qseriesSession.actualEndTime;

                                        relativeTimeDuration = ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration - exceedSplitConnectTime;
                                    }
                                    else if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration) >= qseriesSession.actualStartTime && ((SessionInfoV6)qseriesSession.sessionInfo).StartTime <= qseriesSession.actualStartTime)
                                    {
                                        // Second case: the record reaches actualStartTime and the
                                        // session began at or before it, meaning the split starts
                                        // inside the session. Only while the shared flag is still
                                        // true is the record's head trimmed. After that, such
                                        // records count in full.
                                        if (splitSessionPass)
                                        {
                                            // The record begins at or after the split start, so
                                            // its whole Duration counts and the flag is cleared.
                                            if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime) >= qseriesSession.actualStartTime)
                                            {
                                                relativeTimeDuration = ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration;
                                                splitSessionPass = false;
                                            }
                                            
                                            // The record begins at or before actualStartTime, so
                                            // it counts from actualStartTime to its end. Example:
                                            // StartTime 22:00, record 23:00 to 02:00 and
                                            // actualStartTime 00:00 give 2 h. A record starting
                                            // exactly at actualStartTime passes both tests, and
                                            // both blocks yield its full Duration.
                                            if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime) <= qseriesSession.actualStartTime)
                                            {
                                                relativeTimeDuration = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration) - qseriesSession.actualStartTime;

                                                splitSessionPass = false;
                                            }
                                        }
                                        else
                                        {
                                            relativeTimeDuration = ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration;
                                        }
                                    }
                                    else
                                    {
                                        // Third case: the session starts after actualStartTime and
                                        // the record ends before actualEndTime, so the record lies
                                        // wholly inside the split and counts in full.
                                        relativeTimeDuration = ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration;
                                    }
                                }
                            }
                            //continuosly accumulating tab  and its split duaration (actual duration)
                            totalActualConnectTime = totalActualConnectTime + ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration;
                            // Skipped records add zero here, so only clipped or full durations
                            // accumulate.
                            splitTime = splitTime + relativeTimeDuration;
                        }
                    }
                }
            }
            // An empty record list gives TimeSpan.Zero.
            return splitTime;
        }
        /// <summary>
        /// This will calculates the total duration based on the sessions.
        /// </summary>
        /// <param name="sessions">qseries sessions</param>
        private void CalculateTotalDuration(IList<GroupSessionInfo> sessions)
        {
            // With no sessions nothing is set: totalDuration stays zero and actualStart and
            // actualEnd stay DateTime.MinValue.
            if (sessions.Count > 0)
            {

                // Assumes time order: the span runs from the first session's StartTime to the last
                // session's EndTime.
                DateTime startDate = ((SessionInfoV6)sessions[0].sessionInfo).StartTime, endDate = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).EndTime;

                //report start date is session start date
                actualStart = startDate < this.startDate ? this.startDate : startDate;
                //report end date is session end date
                actualEnd = endDate > this.endDate ? this.endDate : endDate;

                // Equals actualEnd minus actualStart. Example: a window from 12:00 to 12:00 the
                // next day, a first session starting 10:00 and a last session ending 08:00 the
                // next day give 12:00 to 08:00, which is 20 h.
                this.totalDuration = (endDate > this.endDate ? this.endDate : endDate) - (startDate < this.startDate ? this.startDate : startDate);

                this.lastSessionStartTime = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).StartTime;
            }
        }
        /// <summary>
        /// Load the chart data based on the selected date.
        /// </summary>
        /// <param name="tbreath">TriggeredBreath.</param>
        /// <param name="triggeredBreathData">qseries sessions</param>
        private void LoadTriggeredBreathData(TriggeredBreath tbreath, IDictionary<DateTime, List<RelativeTimeData>> triggeredBreathData)
        {
            // Idle gaps between sessions plus clipped record time, carried by ref into
            // LoadBreathDataPoints across all sessions.
            TimeSpan totalAccumalatedDuration = TimeSpan.Zero;
            DateTime prevSessionEndTime = DateTime.MinValue;
            bool firstSessionPass = true;
            // Shared by ref across every session, with the same rule as in GetAverageValue: only
            // the first straddling record in the whole list has its head trimmed on the chart.
            bool SplitSessionPass = true;

            for (int i = 0; i < sessions.Count; i++)
            {
                ChartDataSeries chartdata = null;
                List<RelativeTimeData> teData;
                // A session with no records still gets an empty float series, so the list ends
                // with exactly one series per session, in session order.
                if (triggeredBreathData.TryGetValue(((SessionInfoV6)sessions[i].sessionInfo).StartTime, out teData) == false)
                {
                    chartdata = new ChartDataSeries();
                    chartdata.X.DataType = typeof(float);
                    chartdata.Y.DataType = typeof(float);
                }
                else
                {
                    // Adds the gap from the previous session's end to this session's start. The
                    // first session is skipped, because prevSessionEndTime is still MinValue then.
                    if (!firstSessionPass)
                    {
                        //difference of current session start time to previous session end time if breath event
                        totalAccumalatedDuration = (((SessionInfoV6)sessions[i].sessionInfo).StartTime - prevSessionEndTime) + totalAccumalatedDuration;
                    }
                    chartdata = this.LoadBreathDataPoints(tbreath, teData, sessions[i], ref totalAccumalatedDuration ,ref SplitSessionPass);
                    
                }

                if (chartdata != null)
                {
                    // The TBreath key is created on the first iteration, so with no sessions
                    // chartData stays empty.
                    if (!this.chartData.ContainsKey(tbreath))
                    {
                        this.chartData.Add(tbreath, new List<ChartDataSeries>());
                    }
                    this.chartData[tbreath].Add(chartdata);
                }

                // Cleared after the first iteration even if that session had no records.
                firstSessionPass = false;

                // Updated for every session, so a later gap is measured from the nearest earlier
                // session's end, even when that session had no records.
                prevSessionEndTime = ((SessionInfoV6)sessions[i].sessionInfo).EndTime;
            }

        }

        /// <summary>
        /// Loads the breatheventdatapoints.
        /// </summary>
        /// <param name="totalAccumalatedDuration">total duration in each session</param>
        /// <param name="relativeTimeData">evt list</param>
        private ChartDataSeries LoadBreathDataPoints(TriggeredBreath tbreath,List<RelativeTimeData> relativeTimeData, GroupSessionInfo ventSession, ref TimeSpan totalAccumalatedDuration, ref bool splitSessionPass)
        {
            // Turns one session's records into a step line. Each counted record adds two points at
            // its Value, one at its start and one at its end, with X in hours from actualStart.
            // Gaps in the cursor become two points at Y -1. The clipping cases mirror those in
            // GetSplitConnectTime.
            ChartDataSeries chartData = new ChartDataSeries();

            chartData.X.DataType = typeof(float);
            chartData.Y.DataType = typeof(float);

            List<PointF> points = new List<PointF>();
            TimeSpan totalActualConnectTime = TimeSpan.Zero;
            // Lower clip bound: the later of StartTime and actualStartTime.
            DateTime actualVStartTime = (((SessionInfoV6)ventSession.sessionInfo).StartTime < ventSession.actualStartTime) ? ventSession.actualStartTime : ((SessionInfoV6)ventSession.sessionInfo).StartTime;
            for (int relTimeDataIndex = 0; relTimeDataIndex < relativeTimeData.Count; ++relTimeDataIndex)
            {
                TimeSpan relativeTimeDuration = TimeSpan.Zero;

                TimeSpan exceedSplitConnectTime, startSessionSeconds, renderSessionSeconds, percentDifference;
                TimeSpan splitStartTime, splitendtime;

                //accumulated total duration is greater than split session duation then do not process
                if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(totalActualConnectTime) <= ventSession.actualEndTime)
                {
                    if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration) >= actualVStartTime)
                    {
                        if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime) <= ventSession.actualEndTime)
                        {
                            // A record whose Value is -1 adds no points and no time. The cursor
                            // below still grows by its Duration.
                            if (((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Value != (float)-1.0)
                            {
                                //RELATIVE TIME ZERO POINT ENDING POINT SHOULD BE STARTING POINT OF FIRST SESSION ALSO MULTIPLE TIMEDATA OF MULTIPLE SESSION
                                if ((((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime > totalActualConnectTime))
                                {
                                    //total session time in split sessions --- missing or gap in time based on fix values for non date time axis

                                    startSessionSeconds = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(totalActualConnectTime) - actualStart;
                                    //starts session time and session event time gap in seconds

                                    if (startSessionSeconds >= TimeSpan.Zero)
                                    {   
                                        // Gap segment from the cursor's time to the record's
                                        // start, both points at Y -1, drawn only when the cursor
                                        // is at or after actualStart. Example: actualStart and
                                        // StartTime at 22:00, cursor at 1 h and record at 1.5 h
                                        // give (1, -1) and (1.5, -1).
                                        points.Add(new PointF((float)startSessionSeconds.TotalHours, -1));

                                        renderSessionSeconds = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime) - ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(totalActualConnectTime);

                                        points.Add(new PointF((float)(startSessionSeconds.TotalHours + renderSessionSeconds.TotalHours), -1));
                                    }

                                    // The cursor jumps to the record's start whether or not the
                                    // gap was drawn.
                                    totalActualConnectTime = ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime;
                                }

                                // Both branches below treat the same three clipping cases alike.
                                // This one takes RelativeTime above zero, and the else takes zero
                                // or negative values, which are drawn here even though
                                // GetSplitConnectTime skips negative ones.
                                if ((((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime > TimeSpan.Zero))
                                {
                                    if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration) >= ventSession.actualEndTime && ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime) >= ventSession.actualStartTime)
                                    {
                                        // Clipped at actualEndTime. Example: actualStart 22:00,
                                        // record 23:00 to 01:00 and actualEndTime 00:00 give
                                        // points (1, v) and (2, v).
                                        splitStartTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime) - actualStart;
                                        points.Add(new PointF((float)splitStartTime.TotalHours, ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Value));
                                        //calculates remaining exceed split connect time

                                        splitendtime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration) - ventSession.actualEndTime;
                                        points.Add(new PointF((float)((((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration.TotalHours - splitendtime.TotalHours) + (splitStartTime.TotalHours)), ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Value));
                                            
                                        relativeTimeDuration = ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration - splitendtime;
                                    }
                                    else if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration) >= ventSession.actualStartTime && ((SessionInfoV6)ventSession.sessionInfo).StartTime <= ventSession.actualStartTime)
                                    {
                                        // Split starts inside the session, and only the first such
                                        // record across all sessions is trimmed at its head.
                                        if (splitSessionPass)
                                        {   
                                            if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime) >= ventSession.actualStartTime)
                                            {
                                                // The record begins at or after the split start, so
                                                // a full-length segment is drawn and the flag is
                                                // cleared.
                                                splitStartTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime) - actualStart;
                                                points.Add(new PointF((float)splitStartTime.TotalHours, ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Value));
                                                points.Add(new PointF((float)(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration.TotalHours + splitStartTime.TotalHours), ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Value));
                                                    
                                                relativeTimeDuration = ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration;
                                                splitSessionPass = false;
                                            }

                                            if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime) <= ventSession.actualStartTime)
                                            {
                                                // Head trimmed: the first point is pinned at X 0 and
                                                // the second at the time from actualStartTime to the
                                                // record's end. Example: record 23:00 to 02:00 with
                                                // actualStartTime 00:00 gives (0, v) and (2, v). A
                                                // record starting exactly at actualStartTime runs
                                                // both blocks, and both segments are added.
                                                startSessionSeconds    = actualStart - actualStart; 
                                                points.Add(new PointF((float)startSessionSeconds.TotalHours , ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Value));

                                                renderSessionSeconds   = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration) - ventSession.actualStartTime;
                                                points.Add(new PointF((float)(renderSessionSeconds.TotalHours + startSessionSeconds.TotalHours), ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Value));
                                                
                                                relativeTimeDuration = renderSessionSeconds;
                                                splitSessionPass = false;
                                            }
                                        }
                                        else
                                        {
                                            // Flag already cleared, so the segment is drawn at
                                            // full length from the record's own start.
                                            splitStartTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime) - actualStart;
                                            points.Add(new PointF((float)splitStartTime.TotalHours, ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Value));
                                            points.Add(new PointF((float)(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration.TotalHours + splitStartTime.TotalHours), ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Value));
                                                
                                            relativeTimeDuration = ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration;
                                        }
                                    }
                                    else
                                    {
                                        // The record lies wholly inside the split and is drawn at
                                        // full length.
                                        percentDifference = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime) - actualStart;
                                        points.Add(new PointF((float)percentDifference.TotalHours, ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Value));
                                        points.Add(new PointF((float)(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration.TotalHours + percentDifference.TotalHours), ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Value));

                                        relativeTimeDuration = ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration;
                                    }

                                }
                                else
                                {
                                    // Same first case for records at or before StartTime: the
                                    // segment is cut at actualEndTime.
                                    if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration) >= ventSession.actualEndTime && ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime) >= ventSession.actualStartTime)
                                    {
                                        startSessionSeconds = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime) - actualStart;
                                        points.Add(new PointF((float)startSessionSeconds.TotalHours, ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Value));

                                        //calculates remaining exceed split connect time
                                        exceedSplitConnectTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration) - ventSession.actualEndTime;
                                        points.Add(new PointF((float)((((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration.TotalHours - exceedSplitConnectTime.TotalHours) + (startSessionSeconds.TotalHours)), ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Value));

                                        relativeTimeDuration = ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration - exceedSplitConnectTime;
                                    }
                                    else if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration) >= ventSession.actualStartTime && ((SessionInfoV6)ventSession.sessionInfo).StartTime <= ventSession.actualStartTime)
                                    {

                                        // Same trimming rule, and it shares the flag with the
                                        // branch above.
                                        if (splitSessionPass)
                                        {
                                            if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime) >= ventSession.actualStartTime)
                                            {
                                                startSessionSeconds = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime) - actualStart;
                                                points.Add(new PointF((float)startSessionSeconds.TotalHours, ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Value));
                                                points.Add(new PointF((float)(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration.TotalHours + startSessionSeconds.TotalHours), ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Value));
                                                    
                                                relativeTimeDuration = ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration;
                                                splitSessionPass = false;
                                            }


                                            if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime) <= ventSession.actualStartTime)
                                            {

                                                // Pinned at X 0, as in the branch above, with the
                                                // segment length running from actualStartTime to the
                                                // record's end.
                                                startSessionSeconds = actualStart - actualStart;
                                                points.Add(new PointF((float)startSessionSeconds.TotalHours, ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Value));

                                                renderSessionSeconds = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration) - ventSession.actualStartTime;
                                                points.Add(new PointF((float)(renderSessionSeconds.TotalHours + startSessionSeconds.TotalHours), ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Value));
                                                
                                                relativeTimeDuration = renderSessionSeconds;
                                                splitSessionPass = false;
                                            }
                                        }
                                        else
                                        {
                                                
                                            // Flag already cleared: full-length segment from the
                                            // record's own start.
                                            startSessionSeconds = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime) - actualStart;
                                            points.Add(new PointF((float)startSessionSeconds.TotalHours, ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Value));
                                            points.Add(new PointF((float)(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration.TotalHours + startSessionSeconds.TotalHours), ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Value));
                                                
                                            relativeTimeDuration = ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration;
                                        }
                                    }
                                    else
                                    {
                                        // The record lies wholly inside the split: full-length
                                        // segment.
                                        startSessionSeconds = (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).RelativeTime)) - actualStart;
                                        points.Add(new PointF((float)startSessionSeconds.TotalHours, ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Value));
                                        points.Add(new PointF((float)(((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration.TotalHours + startSessionSeconds.TotalHours), ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Value));

                                        relativeTimeDuration = ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration;
                                    }
                                }
                            }

                            // The cursor grows by the full Duration even when the record was
                            // clipped or skipped. This keeps later gap detection in step with the
                            // record sequence.
                            totalActualConnectTime = totalActualConnectTime + ((RelativeTimeDataV3)relativeTimeData[relTimeDataIndex]).Duration;

                            //continuosly accumulating tat and its split duaration (actual duration)
                            totalAccumalatedDuration = totalAccumalatedDuration + relativeTimeDuration;
                        }
                    }
                }

            }

            // Loads the collected points into the series. A session whose records were all skipped
            // yields a series with no points.
            chartData.PointData.CopyDataIn(points.ToArray());

            return chartData;
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes the object
        /// </summary>
        /// <param name="disposing">True to dispose the object</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Runs only on explicit disposal, and the finally makes sure base.Dispose runs
                // even if clearing throws.
                if (disposing && this.chartData != null)
                {
                    this.chartData.Clear();
                    // From here on, ChartData returns null.
                    this.chartData = null;
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #endregion
    }
}

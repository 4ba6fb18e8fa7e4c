/*
 * Builds minute ventilation chart series and a connection-time-weighted average for one 24-hour
 * window of sessions. The constructor fixes the window and runs ProcessReportData. That method
 * first calls CalculateTotalDuration, which clips the first session start and the last session end
 * to the window and sets actualStart. It then calls LoadMinuteVentData, which builds one series
 * per session through LoadMinuteVentDataPoints and places every X value in hours after
 * actualStart. Last, GetAverageValue weights each session's device average by the connected time
 * that GetSplitConnectTime finds. Minute vent records, averages and connector records all come
 * from RDL.Session, keyed by session start time.
 */
namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV4Details
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using C1.Win.C1Chart;
    using CalveLin.ActiveReports.Therapy.BL;
    using CalveLin.TherapyDataContainers.PSTD;
    using CalveLin.TherapyDataContainers.PSTD.V6;

    /// <summary>
    /// Prepares data for A5 Trends MinuteVent Details report.
    /// </summary>
    internal class MinuteVentReportLogic : TherapyDataReportLogic
    {
        #region Fields

        /// <summary>
        /// Contains Avg Minute Vent
        /// </summary>
        private float avgMinuteVent;

        /// <summary>
        /// List of qseries sessions.
        /// </summary>
        private IList<GroupSessionInfo> sessions;

        /// <summary>
        /// Average data
        /// </summary>
        private IDictionary<MinuteVent, TimeWeightedValue> averageData;

        /// <summary>
        /// The chart data for minute vent.
        /// </summary>
        private IDictionary<MinuteVent, IList<ChartDataSeries>> chartData;

        /// <summary>
        /// Session start date, by default start of day 12:00 am
        /// </summary>
        private DateTime startDate;

        /// <summary>
        /// Session end date, by default one day added to start of day time.
        /// </summary>
        private DateTime endDate;

        /// <summary>
        /// Qseries first session start time, limited to the start of day
        /// </summary>
        private DateTime actualStart;

        /// <summary>
        /// Qseries last session end time, limited to the end of day
        /// </summary>
        private DateTime actualEnd;

        /// <summary>
        /// Last Qseries session start time
        /// </summary>
        private DateTime lastSessionStartTime;

        /// <summary>
        /// Total duration from first session start time to last session end time
        /// </summary>
        private TimeSpan totalDuration;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the MinuteVentReportLogic class.
        /// </summary>
        /// <param name="logic">
        /// therapy data provider logic
        /// </param>
        /// <param name="sessions">
        /// Qseries list of sessions
        /// </param>
        /// <param name="start">
        /// day start time 12:00 AM
        /// </param>
        public MinuteVentReportLogic(TherapyDataReportLogic logic, IList<GroupSessionInfo> sessions, DateTime start)
            : base(logic)
        {
            // startDate and endDate bound a window of exactly one day, and CalculateTotalDuration
            // clips the first and last session times to it.
            this.startDate = start;
            this.endDate = start.AddDays(1);
            this.sessions = sessions;
            // All processing runs inside the constructor, so the three properties are filled once
            // construction returns; the fields above must be set before this call.
            this.ProcessReportData();
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets Avg MinuteVent value
        /// </summary>
        public float AvgMinuteVent
        {
            get
            {
                // The value is rounded to one decimal, and it is 0 when there are no sessions or
                // no connected time.
                return this.avgMinuteVent;
            }
        }

        /// <summary>
        /// Gets TotalDuration value
        /// </summary>
        public TimeSpan TotalDuration
        {
            get
            {
                // The value stays at its default of zero when the session list is empty.
                return this.totalDuration;
            }
        }

        /// <summary>
        /// Gets the MinuteVent chart data.
        /// </summary>
        public IDictionary<MinuteVent, IList<ChartDataSeries>> ChartData
        {
            get
            {
                // Holds one entry per MinuteVent key, each with a list of series in session order;
                // after Dispose it returns null.
                return this.chartData;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Process the report data and gathers information to
        /// display the BIPAP auto SV4 MinuteVent details sub report.
        /// </summary>
        private void ProcessReportData()
        {
            this.averageData = new Dictionary<MinuteVent, TimeWeightedValue>();
            // The chart dictionary is created before any session is read, so ChartData is never
            // null after construction, even with no sessions.
            this.chartData = new Dictionary<MinuteVent, IList<ChartDataSeries>>();

            IDictionary<DateTime, List<RelativeTimeData>> minuteVentData = new Dictionary<DateTime, List<RelativeTimeData>>();

            // This must run before LoadMinuteVentData, because plotted X positions are measured
            // from actualStart, which only this call sets.
            this.CalculateTotalDuration(this.sessions);

            // Each key is a session start time; each list holds records with a RelativeTime offset
            // from that start, a Duration and a Value.
            minuteVentData = this.RDL.Session.GetMinuteVent();
            // Load MinuteVent data
            this.LoadMinuteVentData(MinuteVent.MVent, minuteVentData);

            // GetDays Average
            this.avgMinuteVent = this.GetAverageValue(this.RDL.Session.GetTrendAvgMinuteVent(), this.sessions);
        }

        /// <summary>
        /// Get Average value using device reported average minute vent value and connected duration
        /// </summary>
        /// <param name="averageValues">
        /// device reported average minute vent value
        /// </param>
        /// <param name="sessions">
        /// List of qseries session
        /// </param>
        /// <returns>The resulting average value.
        /// 0.0 in case of sessions list is 0
        /// </returns>
        private float GetAverageValue(IDictionary<DateTime, float> averageValues, IList<GroupSessionInfo> sessions)
        {
            TimeSpan totalConnetedDuration = new TimeSpan();
            TimeSpan activeConnectDuration = new TimeSpan();
            bool flag = true;
            float previousMinuteVent;
            float accumulatedValue = 0;
            float average = 0;
            List<RelativeTimeData> connectorList;
            IDictionary<DateTime, List<RelativeTimeData>> connectData = new Dictionary<DateTime, List<RelativeTimeData>>();
            // Connector records are keyed by session start time, the same key the averages use.
            connectData = this.RDL.Session.GetConnectors();
            // An empty session list skips all work and returns 0.
            if (sessions.Count > 0)
            {
                for (int i = 0; i < sessions.Count; i++)
                {
                   
                    // The duration is reset for every session, so a session without connector
                    // records gives its average zero weight.
                    activeConnectDuration = TimeSpan.Zero;
                    if (connectData.TryGetValue(((SessionInfoV6)sessions[i].sessionInfo).StartTime, out connectorList))
                    {
                        // The flag persists across sessions, so only the first qualifying record
                        // at a split start boundary in the whole list is trimmed.
                        activeConnectDuration = this.GetSplitConnectTime(sessions[i], connectorList,ref flag);
                        totalConnetedDuration += activeConnectDuration;
                    }

                    // Weight the device reported average by the connected duration
                    if (averageValues.TryGetValue(((SessionInfoV6)sessions[i].sessionInfo).StartTime, out previousMinuteVent))
                    {
                        // A session that has connected time but a non-positive average adds
                        // nothing to the numerator, while its time is already in
                        // totalConnetedDuration.
                        if (activeConnectDuration.TotalSeconds == 0 || previousMinuteVent <= 0)
                        {
                            accumulatedValue += 0; //// Avoid NAN
                        }
                        else
                        {
                            // For example, an average of 6.0 over 3600 s and an average of 8.0
                            // over 1800 s give 21600 + 14400 = 36000 weighted seconds.
                            accumulatedValue += previousMinuteVent * (float)activeConnectDuration.TotalSeconds;
                        }
                    }
                }

                if (totalConnetedDuration.TotalSeconds > 0)
                {
                    // Continuing the example, 36000 / 5400 = 6.67, which rounds to 6.7. Math.Round
                    // on a double uses banker's rounding at exact midpoints.
                    average = (float)Math.Round(accumulatedValue / totalConnetedDuration.TotalSeconds, 1);
                }
            }
            return average;
        }

        /// <summary>
        /// Calculates the connected time of a session within its actual start and end time.
        /// </summary>
        /// <param name="qseriesSession">Qseries session</param>
        /// <param name="relativeTimeData">Connector data of the session</param>
        /// <param name="splitSessionPass">True until the first part of a split session is handled</param>
        /// <returns>The connected time span</returns>
        private TimeSpan GetSplitConnectTime(GroupSessionInfo qseriesSession, List<RelativeTimeData> relativeTimeData, ref bool splitSessionPass)
        {
            TimeSpan connectTimespan = TimeSpan.Zero;
            TimeSpan relativeMax = TimeSpan.Zero;
            DateTime officialStartDate;
            // The counting start is the later of the recorded session start and the session's
            // actualStartTime, so records that end before it are ignored.
            if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime < qseriesSession.actualStartTime)
            {
                officialStartDate = qseriesSession.actualStartTime;
            }
            else
            {
                officialStartDate = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime;
            }
            // relativeMax tracks how far past the session start the walked records reach, and it
            // stops the walk once that point passes actualEndTime.
            for (int i = 0; i < relativeTimeData.Count; i++)
            {
                TimeSpan datapointDuration = TimeSpan.Zero;
                if ((((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeMax)) <= qseriesSession.actualEndTime)//1
                {

                    // A record must end at or after the counting start and begin at or before
                    // actualEndTime. Records outside this range add nothing and do not move
                    // relativeMax.
                    if ((((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration)) >= officialStartDate)//2
                    {

                        if ((((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime)) <= qseriesSession.actualEndTime)//3
                        {

                            // Records whose duration is -1 seconds add no connected time, but they
                            // still move relativeMax below.
                            if(relativeTimeData[i].Duration.TotalSeconds!=-1)
                            {
                                if (relativeTimeData[i].RelativeTime > relativeMax)
                                {
                                    relativeMax = relativeTimeData[i].RelativeTime;
                                }
                                // Records with a negative offset contribute zero.
                                if (relativeTimeData[i].RelativeTime.TotalMinutes >= 0)
                                {
                                    // A record that starts inside the session window but runs past
                                    // actualEndTime is trimmed. For example, a record starting 10
                                    // minutes before the end and lasting 20 minutes counts 10
                                    // minutes.
                                    if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= qseriesSession.actualEndTime
                                        && ((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) >= qseriesSession.actualStartTime)
                                    {
                                        TimeSpan extraSecs = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - qseriesSession.actualEndTime;
                                        datapointDuration = relativeTimeData[i].Duration - extraSecs;
                                    }
                                    else
                                    {
                                        // This branch covers a session that began at or before its
                                        // actualStartTime, meaning it was split at the start
                                        // boundary, and a record that reaches into the kept part.
                                        if (((((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration)) >= qseriesSession.actualStartTime) && ((SessionInfoV6)qseriesSession.sessionInfo).StartTime <= qseriesSession.actualStartTime)
                                        {
                                            if (splitSessionPass)
                                            {
                                                if ((((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime)) >= qseriesSession.actualStartTime)
                                                {
                                                    datapointDuration = relativeTimeData[i].Duration;
                                                    splitSessionPass = false;
                                                }
                                                // A record that straddles actualStartTime counts
                                                // only the part after it. For example, a session
                                                // starting at 23:00, a record at offset 55 minutes
                                                // lasting 10 minutes, and a boundary at 00:00 give 5
                                                // minutes. A record starting exactly on the boundary
                                                // passes both tests and gets the same value.
                                                if ((((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime)) <= qseriesSession.actualStartTime)
                                                {
                                                    datapointDuration = (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration)) - qseriesSession.actualStartTime;
                                                    splitSessionPass = false;
                                                }
                                            }
                                            else
                                            {
                                                // Once the first boundary record has been handled,
                                                // later records count their full duration.
                                                datapointDuration = relativeTimeData[i].Duration;
                                            }
                                        }
                                        else
                                        {
                                            // Sessions that begin after their actualStartTime need
                                            // no boundary trimming.
                                            datapointDuration = relativeTimeData[i].Duration;
                                        }
                                    }
                                }
                            }
                           
                            // relativeMax advances by the duration of every record that passed the
                            // three range checks, whether or not it was counted.
                            relativeMax += relativeTimeData[i].Duration;
                            
                            connectTimespan += datapointDuration;
                        }
                    }
                }

            }
            return connectTimespan;
        }
        /// <summary>
        /// Calculates the total time duration.
        /// </summary>
        /// <param name="sessions">
        /// Session data
        /// </param>
        private void CalculateTotalDuration(IList<GroupSessionInfo> sessions)
        {
            // With no sessions, actualStart, actualEnd and totalDuration keep their current
            // values.
            if (sessions.Count > 0)
            {
                // The span is taken from the first session's start and the last session's end, so
                // the list is expected in time order.
                DateTime firstSessionStartTime = ((SessionInfoV6)sessions[0].sessionInfo).StartTime;
                DateTime lastSessionEndTime = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).EndTime;

                this.actualStart = (firstSessionStartTime < this.startDate) ? this.startDate : firstSessionStartTime;
                this.actualEnd = (lastSessionEndTime > this.endDate) ? this.endDate : lastSessionEndTime;
                // The result equals actualEnd minus actualStart and includes any gaps between
                // sessions. For example, a first start at 21:00 on the previous day clips to
                // 00:00, and a last end at 07:30 then gives 7.5 hours.
                this.totalDuration = ((lastSessionEndTime > this.endDate) ? this.endDate : lastSessionEndTime) -
                    ((firstSessionStartTime < this.startDate) ? this.startDate : firstSessionStartTime);

                this.lastSessionStartTime = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).StartTime;
                
            }
        }
       
        /// <summary>
        /// Loads the MinuteVent data.
        /// </summary>
        /// <param name="mVent">MinuteVent chart key</param>
        /// <param name="minuteVentData">MinuteVent data</param>
        private void LoadMinuteVentData(MinuteVent mVent, IDictionary<DateTime, List<RelativeTimeData>> minuteVentData)
        {
            ChartDataSeries breakDataSeries = null;
            List<RelativeTimeData> relativeTimeData;

            List<ChartDataSeries> mventChartDataSeries = new List<ChartDataSeries>();

            // This total is passed by ref to every session. It grows by the gaps between sessions
            // and by each plotted record's duration.
            TimeSpan totalAccumalatedDuration = new TimeSpan(); ////Contains previous sessions actual duration
            DateTime previousSessionEndTime = new DateTime();

            bool isFirstSession = true;
            // One flag is shared by all sessions, so only the first boundary record of the whole
            // list gets split-start handling.
            bool splitSessionPass = true;

            for (int sessionIndex = 0; sessionIndex < this.sessions.Count; sessionIndex++)
            {
                DateTime mVentSessionStartTime = ((SessionInfoV6)this.sessions[sessionIndex].sessionInfo).StartTime;
                // A session without minute vent records still gets an empty series, which keeps
                // the series list aligned with the session order.
                if (!minuteVentData.TryGetValue(mVentSessionStartTime, out relativeTimeData))
                {
                    breakDataSeries = new ChartDataSeries();
                    breakDataSeries.X.DataType = typeof(float);
                    breakDataSeries.Y.DataType = typeof(float);
                    mventChartDataSeries.Add(breakDataSeries);

                    if (!this.chartData.ContainsKey(mVent))
                    {
                        mventChartDataSeries.Add(breakDataSeries);
                        this.chartData.Add(mVent, mventChartDataSeries);
                    }
                    else
                    {
                        this.chartData[mVent].Add(breakDataSeries);
                    }
                }
                else
                {

                    // The gap between sessions is added before plotting. For example, a previous
                    // end at 02:00 and a next start at 02:30 add 30 minutes.
                    if (!isFirstSession)
                    {
                        totalAccumalatedDuration =
                            ((SessionInfoV6)this.sessions[sessionIndex].sessionInfo).StartTime - previousSessionEndTime + totalAccumalatedDuration;
                    }

                    // Both ref arguments are updated inside the call and carried into the next
                    // session.
                    breakDataSeries = this.LoadMinuteVentDataPoints(mVent, relativeTimeData, this.sessions[sessionIndex], ref totalAccumalatedDuration, ref splitSessionPass);
                    // The list stored on first use is the same object as mventChartDataSeries, so
                    // series added later go into the list that ChartData exposes.
                    if (!this.chartData.ContainsKey(mVent))
                    {
                        mventChartDataSeries.Add(breakDataSeries);
                        this.chartData.Add(mVent, mventChartDataSeries);
                    }
                    else
                    {
                        this.chartData[mVent].Add(breakDataSeries);
                    }
                }

                // These are updated for sessions with and without data, so the next gap is always
                // measured from the end of the session just handled.
                isFirstSession = false;
                previousSessionEndTime = ((SessionInfoV6)this.sessions[sessionIndex].sessionInfo).EndTime;
            }
        }

        /// <summary>
        /// Creates the MinuteVent chart series of one session.
        /// </summary>
        /// <param name="mVent">MinuteVent chart key</param>
        /// <param name="relativeTimeData">MinuteVent data of the session</param>
        /// <param name="ventSession">Qseries session</param>
        /// <param name="totalAccumalatedDuration">Accumulated duration of the plotted data</param>
        /// <param name="splitSessionPass">True until the first part of a split session is handled</param>
        /// <returns>The chart data series</returns>
        private ChartDataSeries LoadMinuteVentDataPoints(MinuteVent mVent, List<RelativeTimeData> relativeTimeData, GroupSessionInfo ventSession, ref TimeSpan totalAccumalatedDuration, ref bool splitSessionPass)
        {
            // X holds hours after actualStart and Y holds the record's value.
            ChartDataSeries minuteventChartDataSeries = new ChartDataSeries();
            minuteventChartDataSeries.X.DataType = typeof(float);
            minuteventChartDataSeries.Y.DataType = typeof(float);

            List<PointF> mVentPoints = new List<PointF>();
  
            // previousMax is the offset from the session start that earlier records already cover;
            // a record starting beyond it reveals a gap.
            TimeSpan previousMax = TimeSpan.Zero;
            DateTime officialStartDate;
            if (((SessionInfoV6)ventSession.sessionInfo).StartTime < ventSession.actualStartTime)
            {
                officialStartDate = ventSession.actualStartTime;
            }
            else
            {
                officialStartDate = ((SessionInfoV6)ventSession.sessionInfo).StartTime;
            }
            for (int i = 0; i < relativeTimeData.Count; i++)
            {
                // The three nested range checks below match those in GetSplitConnectTime: covered
                // time must not pass actualEndTime, the record must end at or after the plotting
                // start, and it must start at or before actualEndTime.
                TimeSpan datapointDuration = TimeSpan.Zero;
                //<------1-------->
                //             <---------2------->
                //                         <--------3--------->
                if ((((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(previousMax)) <= ventSession.actualEndTime)//1
                {

                    if ((((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration)) >= officialStartDate)//2
                    {

                        if ((((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime)) <= ventSession.actualEndTime)//3
                        {

                            // A value of -1 is not plotted, but the record still advances
                            // previousMax and adds a zero duration.
                            if (relativeTimeData[i].Value != (float)-1)
                            {
                                // A gap is drawn as two points at Y -1. For example, previousMax
                                // at 1:00 and a record at 1:20, in a session starting at
                                // actualStart, give X 1.0 and 1.333.
                                if (relativeTimeData[i].RelativeTime > previousMax)
                                {
                                    TimeSpan gapStart = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(previousMax) - actualStart;

                                    // A gap that begins before actualStart is not drawn, but
                                    // previousMax still moves to the record's start.
                                    if (gapStart >= TimeSpan.Zero)
                                    {
                                        mVentPoints.Add(new PointF((float)gapStart.TotalHours, (float)-1));
                                        TimeSpan gapLength = (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime)) - (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(previousMax));
                                        mVentPoints.Add(new PointF((float)(gapStart.TotalHours + gapLength.TotalHours), (float)-1));
                                    }
                                    previousMax = relativeTimeData[i].RelativeTime;
                                }

                                if ((((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration)) >= ventSession.actualEndTime
                                    && (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime)) >= ventSession.actualStartTime)
                                {
                                    TimeSpan pointStart = (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime)) - actualStart;
                                    // Each record adds a start and an end point with the same Y,
                                    // so it draws as a flat step across its duration.
                                    mVentPoints.Add(new PointF((float)pointStart.TotalHours, relativeTimeData[i].Value));
                                    TimeSpan extraSecs = (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration)) - ventSession.actualEndTime;
                                    // The end X is cut at actualEndTime. For example, a record
                                    // starting at hour 7.0 and lasting 1 hour that overhangs by
                                    // 0.5 hour ends at X 7.5.
                                    mVentPoints.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours - extraSecs.TotalHours + pointStart.TotalHours), relativeTimeData[i].Value));
                                    datapointDuration = relativeTimeData[i].Duration - extraSecs;
                                }
                                else
                                {
                                    if (((((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration)) >= ventSession.actualStartTime) && ((SessionInfoV6)ventSession.sessionInfo).StartTime <= ventSession.actualStartTime)
                                    {
                                        if (splitSessionPass)
                                        {
                                            // The first record in the kept part of a split session
                                            // is plotted in full and clears the flag.
                                            if ((((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime)) >= ventSession.actualStartTime)
                                            {
                                                TimeSpan pointStart = (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime)) - actualStart;
                                                mVentPoints.Add(new PointF((float)pointStart.TotalHours, relativeTimeData[i].Value));
                                                mVentPoints.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours + pointStart.TotalHours), relativeTimeData[i].Value));
                                                datapointDuration = relativeTimeData[i].Duration;
                                                splitSessionPass = false;
                                            }
                                            if ((((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime)) <= ventSession.actualStartTime)
                                            {
                                                // This difference is zero, so the trimmed part
                                                // starts at X 0, the chart's left edge.
                                                TimeSpan splitStart = actualStart - actualStart;
                                                mVentPoints.Add(new PointF((float)splitStart.TotalHours, relativeTimeData[i].Value));
                                                // Only the part of the record after actualStartTime
                                                // is kept, which matches the value
                                                // GetSplitConnectTime counts for the same record.
                                                TimeSpan splitDuration = (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration)) - ventSession.actualStartTime;
                                                mVentPoints.Add(new PointF((float)(splitDuration.TotalHours + splitStart.TotalHours), relativeTimeData[i].Value));
                                                datapointDuration = splitDuration;
                                                splitSessionPass = false;
                                            }
                                        }
                                        else
                                        {
                                            // After the boundary record, later records in a split
                                            // session are plotted at full length.
                                            TimeSpan pointStart = (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime)) - actualStart;
                                            mVentPoints.Add(new PointF((float)pointStart.TotalHours, relativeTimeData[i].Value));
                                            mVentPoints.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours + pointStart.TotalHours), relativeTimeData[i].Value));
                                            datapointDuration = relativeTimeData[i].Duration;
                                        }
                                    }
                                    else
                                    {
                                        // Sessions that start after their actualStartTime are
                                        // plotted without boundary trimming.
                                        TimeSpan pointStart = (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime)) - actualStart;
                                        mVentPoints.Add(new PointF((float)pointStart.TotalHours, relativeTimeData[i].Value));
                                        mVentPoints.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours + pointStart.TotalHours), relativeTimeData[i].Value));
                                        datapointDuration = relativeTimeData[i].Duration;
                                    }
                                }
                            }
                           
                            // previousMax advances by the duration of every record that passed the
                            // range checks, including records with a -1 value.
                            previousMax += relativeTimeData[i].Duration;
                            totalAccumalatedDuration = totalAccumalatedDuration +datapointDuration;
                        }
                    }
                }

            }
            // The collected points are copied into the series in the order they were added: gap
            // markers first, then record start and end points.
            minuteventChartDataSeries.PointData.CopyDataIn(mVentPoints.ToArray());
            return minuteventChartDataSeries;
        }
        #endregion



        #region Protected Methods

        /// <summary>
        /// Performs resource releasing operations
        /// </summary>
        /// <param name="disposing">
        /// True if the method was called by user code and false otherwise
        /// </param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Clearing runs only on explicit disposal. Afterwards chartData is null, so
                // ChartData returns null.
                if (disposing)
                {
                    if (this.chartData != null)
                    {
                        this.chartData.Clear();
                        this.chartData = null;
                    }
                }
            }
            finally
            {
                // The base class is disposed even if clearing the dictionary throws.
                base.Dispose(disposing);
            }
        }
        #endregion
    }
}

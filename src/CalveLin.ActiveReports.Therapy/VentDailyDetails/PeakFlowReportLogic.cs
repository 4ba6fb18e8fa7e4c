/*
 * Builds the data behind a one-day peak-flow chart, and its time-weighted average, for a list of
 * ventilation sessions. The constructor does all the work. It clamps the span of the sessions to
 * the day and fetches the peak-flow records, which are keyed by session start time. It then turns
 * each session's records into one chart series, whose X values are hours since the clamped day
 * start and whose Y values are flow readings, with -1 marking gaps. While the series are built,
 * each plotted record's time inside the window and its value feed a time-weighted average, which
 * is rounded and exposed with the series and the total duration.
 */
using C1.Win.C1Chart;
using CalveLin.ActiveReports.Common;
using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V3;
using CalveLin.TherapyDataContainers.PSTD.V6;
using System;
using System.Collections.Generic;

namespace CalveLin.ActiveReports.Therapy.VentDailyDetails
{
    /// <summary>
    /// Results are fixed once the constructor returns, and the public properties only read fields
    /// that ProcessReportData has filled.
    /// </summary>
    internal class PeakFlowReportLogic : TherapyDataReportLogic
    {
        #region Fields

        /// <summary>
        /// Rounded time-weighted average of all plotted readings; it stays 0 when no reading was
        /// averaged.
        /// </summary>
        private float avgPeakFlow;

        /// <summary>
        /// Sessions in the order given: CalculateTotalDuration reads the first and last entries,
        /// and LoadPeakFlowData builds one series per entry in the same order.
        /// </summary>
        private IList<GroupSessionInfo> sessions;

        /// <summary>
        /// One running time-weighted average per flow kind, created on the first plotted reading.
        /// </summary>
        private IDictionary<PeakFlow, TimeWeightedValue> averageData;

        /// <summary>
        /// For each flow kind, a list holding one series per session, including empty series for
        /// sessions without records, so index i in the list matches session i.
        /// </summary>
        private IDictionary<PeakFlow, IList<ChartDataSeries>> chartData;

        /// <summary>
        /// Set by Dispose so that a second call does nothing.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// The report day: startDate is the constructor's start and endDate is exactly one day
        /// later.
        /// </summary>
        private DateTime startDate;
        private DateTime endDate;
        /// <summary>
        /// Start time of the last session in the list, set by CalculateTotalDuration.
        /// </summary>
        private DateTime lastSessionStartTime;
        /// <summary>
        /// The session span clamped to the day; actualStart is the zero point of every chart X
        /// value, which is measured in hours from it.
        /// </summary>
        private DateTime actualStart;
        private DateTime actualEnd;

        /// <summary>
        /// Clamped span from the first session's start to the last session's end; it stays zero
        /// when there are no sessions.
        /// </summary>
        private TimeSpan totalDuration;

        #endregion Fields

        /// <summary>
        /// Every session's sessionInfo must be a SessionInfoV6, because the casts throughout throw
        /// otherwise.
        /// </summary>
        public PeakFlowReportLogic(TherapyDataReportLogic logic, IList<GroupSessionInfo> sessions, DateTime start)
            : base(logic)
        {
            startDate = start;
            endDate = start.AddDays(1);
            this.sessions = sessions;
            // All processing happens here, so the properties are ready as soon as construction
            // ends.
            ProcessReportData();
        }

        public float AvgPeakFlow
        {
            get { return this.avgPeakFlow; }
        }
        
        /// <summary>
        /// Zero when the session list was null or empty.
        /// </summary>
        public TimeSpan TotalDuration
        {
            get { return this.totalDuration; }
        }

        /// <summary>
        /// Null after Dispose has run with disposing set.
        /// </summary>
        public IDictionary<PeakFlow, IList<ChartDataSeries>> ChartData
        {
            get { return this.chartData; }
        }

        private void ProcessReportData()
        {
            this.averageData = new Dictionary<PeakFlow, TimeWeightedValue>();
            this.chartData = new Dictionary<PeakFlow, IList<ChartDataSeries>>();

            IDictionary<DateTime, List<RelativeTimeData>> relativeTimeData = new Dictionary<DateTime, List<RelativeTimeData>>();

            // Must run before the data is loaded, because every X value computed there is an
            // offset from actualStart, which this sets.
            CalculateTotalDuration(this.sessions);

            // Records come keyed by session start time, and LoadPeakFlowData matches them against
            // each session's StartTime.
            relativeTimeData = RDL.Session.GetPeakFlow();
            LoadPeakFlowData(PeakFlow.PFlow, relativeTimeData);

            // Read only after loading, since averageData is filled while the series are built.
            this.avgPeakFlow = GetAverageValue(PeakFlow.PFlow);
        }

        /// <summary>
        /// Returns 0 when no reading was ever averaged for this flow kind; otherwise it returns the
        /// record's rounded average, passing 1 to GetRoundedAverageValue.
        /// </summary>
        private float GetAverageValue(PeakFlow pFlow)
        {
            float averageValue = 0;
            TimeWeightedValue averageRecord;
            if (!this.averageData.TryGetValue(pFlow, out averageRecord))
            {
                averageRecord = null;
            }
            if (averageRecord != null)
            {
                averageValue = averageRecord.GetRoundedAverageValue(1);
            }

            return averageValue;
        }

        private void CalculateTotalDuration(IList<GroupSessionInfo> sessions)
        {
            // With a null or empty list nothing is set, so actualStart, actualEnd and
            // totalDuration keep their default values.
            if (sessions != null && sessions.Count > 0)
            {
                // Takes the first entry's start and the last entry's end, so the span is right
                // only when the sessions are in time order.
                DateTime sessionStartTime = ((SessionInfoV6)sessions[0].sessionInfo).StartTime;
                DateTime sessionEndTime = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).EndTime;
                actualStart = sessionStartTime < startDate ? startDate : sessionStartTime;
                actualEnd = sessionEndTime > endDate ? endDate : sessionEndTime;
                // Same clamping as the two lines above. For a day starting at 00:00 and sessions
                // running from 22:00 the day before to 07:30, actualStart clamps to 00:00,
                // actualEnd stays 07:30, and totalDuration is 7 h 30 min.
                totalDuration = (sessionEndTime > endDate ? endDate : sessionEndTime) - (sessionStartTime < startDate ? startDate : sessionStartTime);
                lastSessionStartTime = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).StartTime;
            }
        }

        /// <summary>
        /// Builds one series per session, in session order, under pFlow in chartData, and passes
        /// the gap and accumulated-duration state from one session to the next.
        /// </summary>
        private void LoadPeakFlowData(PeakFlow pFlow, IDictionary<DateTime, List<RelativeTimeData>> peakFlowData)
        {
            ChartDataSeries peakFlowDataPoints;

            List<RelativeTimeData> relativeTimeData;

            List<ChartDataSeries> peakFlowDataSeries = new List<ChartDataSeries>();

            // Sum of the gaps between sessions plus each session's in-window record time, carried
            // into LoadPeakFlowDataPoints by reference.
            TimeSpan totalAccumalatedDuration = new TimeSpan();

            DateTime lastSessionEndTime = new DateTime();

            bool firstsession = true;
            // Shared across all sessions: once one record has been clipped as the start of a
            // session that began before its actualStartTime, every later session takes the
            // unclipped path.
            bool splitSessionpassCount = true;

            if (this.sessions != null)
            {
                for (int i = 0; i < this.sessions.Count; i++)
                {
                    // A session with no record under its start time still gets an empty float
                    // series, so the series stay aligned with the sessions.
                    if (!peakFlowData.TryGetValue(((SessionInfoV6)this.sessions[i].sessionInfo).StartTime, out relativeTimeData))
                    {
                        peakFlowDataPoints = new ChartDataSeries();
                        peakFlowDataPoints.X.DataType = typeof(float);
                        peakFlowDataPoints.Y.DataType = typeof(float);

                        // The first series puts the local list into the dictionary, and later
                        // calls append to that same list through the dictionary.
                        if (!this.chartData.ContainsKey(pFlow))
                        {
                            peakFlowDataSeries.Add(peakFlowDataPoints);
                            this.chartData.Add(pFlow, peakFlowDataSeries);
                        }
                        else
                        {
                            this.chartData[pFlow].Add(peakFlowDataPoints);
                        }
                    }
                    else
                    {
                        if (!firstsession)
                        {
                            // Adds the gap from the previous session's end to this session's
                            // start; for example, a session ending at 02:00 followed by one
                            // starting at 02:15 adds 15 min.
                            totalAccumalatedDuration = (((SessionInfoV6)this.sessions[i].sessionInfo).StartTime - lastSessionEndTime) + totalAccumalatedDuration;
                        }

                        peakFlowDataPoints = LoadPeakFlowDataPoints(pFlow, relativeTimeData, this.sessions[i], ref totalAccumalatedDuration, ref splitSessionpassCount);

                        if (!this.chartData.ContainsKey(pFlow))
                        {
                            peakFlowDataSeries.Add(peakFlowDataPoints);
                            this.chartData.Add(pFlow, peakFlowDataSeries);
                        }
                        else
                        {
                            this.chartData[pFlow].Add(peakFlowDataPoints);
                        }
                    }

                    // Updated even for sessions without records, so the next gap is measured from
                    // this session's end.
                    firstsession = false;
                    lastSessionEndTime = ((SessionInfoV6)this.sessions[i].sessionInfo).EndTime;
                }
            }
        }

        /// <summary>
        /// Turns one session's records into a step line. Each plotted record adds two points, at
        /// its start and at its end, with the same Y, and a gap before a record adds two points at
        /// Y -1. Records are clipped to the session's actualStartTime and actualEndTime, and each
        /// plotted record's clipped time and value are added to the average.
        /// </summary>
        private ChartDataSeries LoadPeakFlowDataPoints(PeakFlow pFlow, List<RelativeTimeData> relativeTimeData, GroupSessionInfo ventSession, ref TimeSpan totalAccumalatedDuration, ref bool splitSessionPass)
        {
            ChartDataSeries peakFlowDataPoints = new ChartDataSeries();
            peakFlowDataPoints.X.DataType = typeof(float);
            peakFlowDataPoints.Y.DataType = typeof(float);

            // Cursor in time relative to the session start: the end of the last record walked,
            // used to detect gaps.
            TimeSpan timeSpan = new TimeSpan();
            DateTime actualStartDate = new DateTime();

            // Lower clip bound: the later of the session's start and its actualStartTime.
            if (ventSession.sessionInfo != null && ((SessionInfoV6)ventSession.sessionInfo).StartTime < ventSession.actualStartTime)
            {
                actualStartDate = ventSession.actualStartTime;
            }
            else
            {
                actualStartDate = ((SessionInfoV6)ventSession.sessionInfo).StartTime;
            }

            if (relativeTimeData != null && relativeTimeData.Count > 0)
            {
                for (int i = 0; i < relativeTimeData.Count; i++)
                {
                    TimeSpan extraTime = new TimeSpan();
                    // Once the cursor passes actualEndTime, every later record is skipped without
                    // advancing the cursor or the accumulated duration.
                    if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(timeSpan) <= ventSession.actualEndTime)
                    {
                        // Only records that overlap the window, ending at or after actualStartDate
                        // and starting at or before actualEndTime, go on.
                        if ((((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) >= actualStartDate))
                        {
                            if ((((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) <= ventSession.actualEndTime))
                            {
                                // A value of -1 is treated as no reading: such a record is neither
                                // plotted nor averaged, but it still advances the cursor below.
                                if (((RelativeTimeDataV3)relativeTimeData[i]).Value != -1f)
                                {
                                    // A record starting after the cursor leaves a gap, drawn as a
                                    // flat -1 segment from the cursor to the record start. For
                                    // example, if the session starts at actualStart, a cursor of
                                    // 10 min and a record at 15 min add points (0.1667, -1) and
                                    // (0.25, -1).
                                    if (((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime > timeSpan)
                                    {
                                        TimeSpan duration = (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(timeSpan) - this.actualStart);
                                        // A gap that would begin before actualStart is not drawn,
                                        // but the cursor still jumps to the record start.
                                        if (duration.TotalMinutes >= 0)
                                        {
                                            peakFlowDataPoints.X.Add(duration.TotalMinutes / 60);
                                            peakFlowDataPoints.Y.Add(-1f);

                                            // Gap length from the cursor to the record start, so
                                            // the second -1 point lands exactly where the record
                                            // begins.
                                            TimeSpan relativeTime = (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(timeSpan));
                                            peakFlowDataPoints.X.Add((duration.TotalMinutes + relativeTime.TotalMinutes) / 60);
                                            peakFlowDataPoints.Y.Add(-1f);
                                        }
                                        timeSpan = ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime;
                                    }

                                    // The two branches below are alike. Each of their cases adds
                                    // two X values and one Y, and the Y added after the cases
                                    // completes the pair at the record's end.
                                    if (((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes > 0)
                                    {
                                        // Case where the record runs to or past actualEndTime and
                                        // starts inside the window, so it is cut at actualEndTime.
                                        // For example, with actualStart 00:00, session start
                                        // 06:00, actualEndTime 07:00 and a record at 50 min
                                        // lasting 20 min, X runs from 6.833 h to 7.0 h and
                                        // extraTime is 10 min.
                                        if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) >= ventSession.actualEndTime
                                            && ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) >= ventSession.actualStartTime)
                                        {
                                            TimeSpan relativeTime = (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart);
                                            peakFlowDataPoints.X.Add(relativeTime.TotalMinutes / 60);
                                            peakFlowDataPoints.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);

                                            // Overshoot past actualEndTime, subtracted so that the
                                            // end X sits at actualEndTime and only the part inside
                                            // the window is weighted.
                                            TimeSpan actualDuration = (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) - ventSession.actualEndTime);
                                            peakFlowDataPoints.X.Add(((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes - actualDuration.TotalMinutes) + relativeTime.TotalMinutes) / 60);
                                            extraTime = ((RelativeTimeDataV3)relativeTimeData[i]).Duration - actualDuration;
                                        }
                                        else if ((((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) >= ventSession.actualStartTime && ((SessionInfoV6)ventSession.sessionInfo).StartTime <= ventSession.actualStartTime))
                                        {
                                            // Case where the session began at or before its
                                            // actualStartTime and the record reaches into the
                                            // window. Only the first such record across all
                                            // sessions is handled here, because the flag is then
                                            // cleared.
                                            if (splitSessionPass)
                                            {
                                                // A record that starts inside the window is plotted
                                                // in full.
                                                if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) >= ventSession.actualStartTime)
                                                {
                                                    TimeSpan timeSpan1 = (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart);
                                                    peakFlowDataPoints.X.Add(timeSpan1.TotalMinutes / 60);
                                                    peakFlowDataPoints.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                    peakFlowDataPoints.X.Add(((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + timeSpan1.TotalMinutes) / 60));
                                                    extraTime = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;

                                                    splitSessionPass = false;
                                                }
                                                else if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) <= ventSession.actualStartTime)
                                                {
                                                    // A record straddling actualStartTime is plotted
                                                    // from 0 h to its end measured from actualStartTime.
                                                    // For example, with session start 23:30,
                                                    // actualStartTime 00:00 and a record at 20 min
                                                    // lasting 20 min, X runs from 0 to 0.1667 h and
                                                    // extraTime is 10 min.
                                                    TimeSpan timeSpan1 = (this.actualStart - this.actualStart);
                                                    peakFlowDataPoints.X.Add(timeSpan1.TotalMinutes / 60);
                                                    peakFlowDataPoints.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);

                                                    // Only the part after actualStartTime counts as the
                                                    // segment length and the averaging weight.
                                                    TimeSpan actualDuration = ((((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration)) - ventSession.actualStartTime);
                                                    peakFlowDataPoints.X.Add((actualDuration.TotalMinutes + timeSpan1.TotalMinutes) / 60);

                                                    extraTime = actualDuration;
                                                    splitSessionPass = false;
                                                }
                                            }
                                            else
                                            {
                                                // After the first clipped record, records are
                                                // plotted in full from their own start.
                                                TimeSpan timeSpan1 = (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart);
                                                peakFlowDataPoints.X.Add(timeSpan1.TotalMinutes / 60);
                                                peakFlowDataPoints.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                peakFlowDataPoints.X.Add(((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + timeSpan1.TotalMinutes) / 60));
                                                extraTime = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                            }
                                        }
                                        else
                                        {
                                            // Record lies inside the window, so it is plotted in
                                            // full and weighted by its whole duration.
                                            TimeSpan timeSpan1 = (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart);
                                            peakFlowDataPoints.X.Add(timeSpan1.TotalMinutes / 60);
                                            peakFlowDataPoints.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                            peakFlowDataPoints.X.Add(((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + timeSpan1.TotalMinutes) / 60));
                                            extraTime = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                        }
                                        // Second Y of the pair, matching the end X added by
                                        // whichever case ran.
                                        peakFlowDataPoints.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                    }
                                    else
                                    {
                                        // Same cases as the branch above, for records whose
                                        // RelativeTime is zero or negative.
                                        if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) >= ventSession.actualEndTime
                                            && ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) >= ventSession.actualStartTime)
                                        {
                                            TimeSpan timeSpan1 = (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart);
                                            peakFlowDataPoints.X.Add(timeSpan1.TotalMinutes / 60);
                                            peakFlowDataPoints.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);

                                            TimeSpan actualDuration = (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) - ventSession.actualEndTime);
                                            peakFlowDataPoints.X.Add(((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes - actualDuration.TotalMinutes) + timeSpan1.TotalMinutes) / 60);
                                            extraTime = ((RelativeTimeDataV3)relativeTimeData[i]).Duration - actualDuration;
                                        }
                                        else if ((((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) >= ventSession.actualStartTime && ((SessionInfoV6)ventSession.sessionInfo).StartTime <= ventSession.actualStartTime))
                                        {
                                            if (splitSessionPass)
                                            {
                                                if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) >= ventSession.actualStartTime)
                                                {
                                                    TimeSpan timeSpan1 = (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart);
                                                    peakFlowDataPoints.X.Add(timeSpan1.TotalMinutes / 60);
                                                    peakFlowDataPoints.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                    peakFlowDataPoints.X.Add(((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + timeSpan1.TotalMinutes) / 60));
                                                    extraTime = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                                    splitSessionPass = false;
                                                }
                                                else if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) <= ventSession.actualStartTime)
                                                {
                                                    // Same zero-hour start as the straddling case in the
                                                    // branch above.
                                                    TimeSpan timeSpan1 = (this.actualStart - this.actualStart);
                                                    peakFlowDataPoints.X.Add(timeSpan1.TotalMinutes / 60);
                                                    peakFlowDataPoints.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);

                                                    TimeSpan actualDuration = ((((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration)) - ventSession.actualStartTime);
                                                    peakFlowDataPoints.X.Add((actualDuration.TotalMinutes + timeSpan1.TotalMinutes) / 60);
                                                    extraTime = actualDuration;

                                                    splitSessionPass = false;
                                                }
                                            }
                                            else
                                            {
                                                // Unclipped path for later records, offset from
                                                // actualStart like the other cases.
                                                DateTime actualdatetime = ((SessionInfoV6)ventSession.sessionInfo).StartTime;

                                                TimeSpan timeSpan1 = actualdatetime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                                peakFlowDataPoints.X.Add(timeSpan1.TotalMinutes / 60);
                                                peakFlowDataPoints.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                peakFlowDataPoints.X.Add(((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + timeSpan1.TotalMinutes) / 60));
                                                extraTime = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                            }
                                        }
                                        else
                                        {
                                            TimeSpan timeSpan1 = (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart);
                                            peakFlowDataPoints.X.Add(timeSpan1.TotalMinutes / 60);
                                            peakFlowDataPoints.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                            peakFlowDataPoints.X.Add(((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + timeSpan1.TotalMinutes) / 60));
                                            extraTime = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                        }
                                        // Second Y of the pair, matching the end X added by
                                        // whichever case ran.
                                        peakFlowDataPoints.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                    }

                                    TimeWeightedValue averageRecord;
                                    // Each plotted reading is weighted by extraTime, the part of
                                    // it inside the window.
                                    if (!this.averageData.TryGetValue(pFlow, out averageRecord))
                                    {
                                        averageRecord = null;
                                    }

                                    if (averageRecord == null)
                                    {
                                        averageRecord = new TimeWeightedValue();
                                        this.averageData.Add(pFlow, averageRecord);
                                    }

                                    if (averageRecord != null)
                                    {
                                        averageRecord.Add(extraTime, ((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                    }
                                }

                                // The cursor advances by the record's duration whether or not the
                                // record was plotted, once it has passed the overlap checks.
                                timeSpan = timeSpan + ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                // extraTime is zero for -1 records, so they add nothing here.
                                totalAccumalatedDuration = totalAccumalatedDuration + extraTime;
                            }
                        }
                    }
                }
            }

            return peakFlowDataPoints;
        }

        /// <summary>
        /// The disposed flag makes repeat calls do nothing. Only when disposing is true is the
        /// series dictionary cleared and released, after which ChartData returns null. The finally
        /// block marks disposal and calls the base even if clearing throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                try
                {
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
                    this.disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
    }
}

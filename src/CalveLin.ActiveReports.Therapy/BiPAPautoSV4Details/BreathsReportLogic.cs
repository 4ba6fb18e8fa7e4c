/*
 * Builds the breath-rate chart series and two summary figures for one day of therapy sessions. The
 * constructor sets a 24-hour window from the given start, stores the session list and runs
 * ProcessReportData at once, so every result is ready after construction and the properties only
 * read fields. Processing first clamps the window to the span of the sessions, which gives
 * actualStart, the origin of every chart x value. It then turns each session's breath-rate entries
 * into one step-shaped series, computes a connect-time-weighted average breath rate, and takes the
 * backup rate setting of the latest session that has one. Session data comes from RDL.Session
 * dictionaries keyed by each session's start time, and a shared ref flag decides which entry
 * crossing a session's actual start gets trimmed.
 */
namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV4Details
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    using C1.Win.C1Chart;

    using CalveLin.ActiveReports.Therapy.BL;
    using CalveLin.TherapyDataContainers.PSTD;
    using CalveLin.TherapyDataContainers.PSTD.V3;

    /// <summary>
    /// Report context comes from the base class through base(logic), and its RDL.Session property
    /// supplies every data dictionary read here.
    /// </summary>
    internal class BreathsReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Rounded to one decimal place; stays 0 when no session has connector time.
        /// </summary>
        private float avgBreathsPerMinute;
        /// <summary>
        /// Holds the setting of the last session in list order that has an entry, or 0 when none
        /// has one.
        /// </summary>
        private float currentBackupRateSetting;
        /// <summary>
        /// Read in list order; CalculateTotalDuration takes the first entry as the earliest start
        /// and the last entry as the latest end.
        /// </summary>
        private IList<GroupSessionInfo> sessions;

        private IDictionary<BreathsType, TimeWeightedValue> averageData;

        /// <summary>
        /// One list per BreathsType, with one series per session in session order, including empty
        /// series for sessions without data.
        /// </summary>
        private IDictionary<BreathsType, IList<ChartDataSeries>> chartData;

        /// <summary>
        /// startDate and endDate bound the one-day report window set by the constructor.
        /// </summary>
        private DateTime startDate;

        private DateTime endDate;

        /// <summary>
        /// Session span clamped into the report window; actualStart is the zero point of every
        /// chart x value. Both keep their default values when the session list is empty.
        /// </summary>
        private DateTime actualStart;

        private DateTime actualEnd;

        private DateTime lastSessionStartTime;

        /// <summary>
        /// Clamped span from first session start to last session end, so gaps between sessions are
        /// included.
        /// </summary>
        private TimeSpan totalDuration;

        /// <summary>
        /// All processing runs inside the constructor, so the sessions and start date must be
        /// complete when it is called.
        /// </summary>
        public BreathsReportLogic(TherapyDataReportLogic logic, IList<GroupSessionInfo> sessions, DateTime start) : base(logic)
        {
            this.startDate = start;
            this.endDate = start.AddDays(1);
            this.sessions = sessions;
            // Must come after the fields are set, because processing reads sessions, startDate and
            // endDate.
            this.ProcessReportData();
        }

        public float AvgBreathsPerMinute
        {
            get
            {
                return this.avgBreathsPerMinute;
            }
        }

        /// <summary>
        /// The cast truncates toward zero, so a stored 12.9 reads as 12.
        /// </summary>
        public int CurrentBackUpRateSetting
        {
            get
            {
                return (int)this.currentBackupRateSetting;
            }
        }

        public TimeSpan TotalDuration
        {
            get
            {
                return this.totalDuration;
            }
        }

        /// <summary>
        /// Returns the live dictionary, not a snapshot, so Dispose empties it for any caller that
        /// still holds it.
        /// </summary>
        public IDictionary<BreathsType, IList<ChartDataSeries>> ChartData
        {
            get
            {
                return this.chartData;
            }
        }

        private void ProcessReportData()
        {
            this.averageData = new Dictionary<BreathsType, TimeWeightedValue>();
            this.chartData = new Dictionary<BreathsType, IList<ChartDataSeries>>();

            // Must run before LoadBreathsData, because chart points are placed as offsets from the
            // actualStart it sets.
            this.CalculateTotalDuration(this.sessions);

            this.LoadBreathsData(BreathsType.BreathPerMinute, this.RDL.Session.GetBreathRate());

            // The average and the setting come from separate dictionaries keyed by session start
            // time, and neither depends on the chart data.
            this.avgBreathsPerMinute = this.GetAverageValue(this.RDL.Session.GetTrendAvgBreathRate(), this.sessions);
            this.currentBackupRateSetting = this.GetCurrentBackUpRateSetting(this.RDL.Session.GetTrendBreathRateSetting(), this.sessions);

        }

        /// <summary>
        /// Returns the value of the last session in list order found in the dictionary. For
        /// example, with sessions A, B, C where only A=8 and C=10 are present, the result is 10,
        /// and with no matches it is 0.
        /// </summary>
        private float GetCurrentBackUpRateSetting(IDictionary<DateTime, float> averageValues, IList<GroupSessionInfo> sessions)
        {
            float countedTime = 0;
            float value;
            for(int i = 0; i < sessions.Count; i++)
            {
                // Each match overwrites the earlier one; values are not summed or averaged.
                if (averageValues.TryGetValue(sessions[i].sessionInfo.StartTime, out value))
                {
                    countedTime = value;
                }
            }
            return countedTime;
        }


        /// <summary>
        /// Weights each session's average by its clipped connect time and divides by the total
        /// connect time. The splitSessionPass flag is shared across all sessions, so once one
        /// session has trimmed an entry at its actual start, later sessions count their straddling
        /// entries whole.
        /// </summary>
        private float GetAverageValue(IDictionary<DateTime, float> averageValues, IList<GroupSessionInfo> sessions)
        {
            TimeSpan totalConnectDuration = TimeSpan.Zero;
            TimeSpan connectDuration = TimeSpan.Zero;
            bool splitSessionPass = true;
            float value;
            float value2 = 0;
            float countedTime = 0;
            List<RelativeTimeData> list;

            // Connector entries are keyed by session start time, in the same way as the averages.
            var connectors = this.RDL.Session.GetConnectors();
            for (int i = 0; i < sessions.Count; i++)
            {
                 if (connectors.TryGetValue(sessions[i].sessionInfo.StartTime, out list))
                 {
                     // Only connect time inside the session's actualStartTime..actualEndTime range
                     // is counted.
                     connectDuration = this.GetSplitConnectTime(sessions[i], list,ref splitSessionPass);
                     // The denominator takes connect time from every session with connector data,
                     // even when that session has no average or a value of 0 or less.
                     totalConnectDuration += connectDuration;
                 }

                if (averageValues.TryGetValue(sessions[i].sessionInfo.StartTime, out value))
                {
                    // A session adds to the numerator only when both its connect time and its
                    // average are positive.
                    if (connectDuration > TimeSpan.Zero && value > 0)
                    {
                        value2 += value * (float)connectDuration.TotalSeconds;
                    }
                }
            }
            if (totalConnectDuration > TimeSpan.Zero)
            {
                // Example: 14 over 3600 s and 16 over 1800 s give (50400 + 28800) / 5400 =
                // 14.666..., which rounds to 14.7. Math.Round uses banker's rounding at exact
                // midpoints.
                countedTime = (float)Math.Round(value2 / totalConnectDuration.TotalSeconds, 1);
            }
            return countedTime;
        }

        /// <summary>
        /// Walks the connector entries in order, keeping totalDataDuration as a cursor in relative
        /// time, and sums the part of each entry that falls inside the session's actual range.
        /// Entries that run past actualEndTime are cut at that point. The first entry that crosses
        /// actualStartTime while splitSessionPass is true is cut there as well, and the flag is
        /// then cleared for the caller.
        /// </summary>
        private TimeSpan GetSplitConnectTime(GroupSessionInfo qseriesSession, List<RelativeTimeData> relativeTimeData, ref bool splitSessionPass)
        {
            TimeSpan _totalDuration = TimeSpan.Zero;
            TimeSpan totalDataDuration = TimeSpan.Zero;
            DateTime splitDataStart;
            // Clipped start is the later of the recorded session start and the session's actual
            // start.
            if (qseriesSession.sessionInfo.StartTime < qseriesSession.actualStartTime)
            {
                splitDataStart = qseriesSession.actualStartTime;
            }
            else
            {
                splitDataStart = qseriesSession.sessionInfo.StartTime;
            }
            for (int i = 0; i < relativeTimeData.Count; i++)
            {
                TimeSpan valueDuration = TimeSpan.Zero;

                // When the cursor has passed actualEndTime, the entry is skipped without moving
                // the cursor, so every later entry is skipped too.
                if ((qseriesSession.sessionInfo.StartTime + totalDataDuration) <= qseriesSession.actualEndTime)
                {
                    // Entries that end before the clipped start are ignored and do not move the
                    // cursor.
                    if ((qseriesSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= splitDataStart)
                    {
                        if ((qseriesSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime) <= qseriesSession.actualEndTime)
                        {
                            // Entries whose duration is -1 second add no time, but the cursor
                            // still moves past them.
                            if (relativeTimeData[i].Duration.TotalSeconds != -1)
                            {
                                // A gap in the data moves the cursor forward to the entry's
                                // relative start.
                                if (relativeTimeData[i].RelativeTime > totalDataDuration)
                                {
                                    totalDataDuration = relativeTimeData[i].RelativeTime;
                                }
                                if (relativeTimeData[i].RelativeTime.TotalMinutes >= 0)
                                {
                                    // Entry reaches or passes actualEndTime.
                                    if ((qseriesSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= qseriesSession.actualEndTime)
                                    {
                                        if ((qseriesSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime) >= qseriesSession.actualStartTime)
                                        {
                                            // Overshoot past the end is removed. Example: an entry
                                            // from 23:30 to 00:30 with actualEndTime 00:00 counts
                                            // 30 minutes.
                                            TimeSpan endDif = (qseriesSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - qseriesSession.actualEndTime;
                                            valueDuration = relativeTimeData[i].Duration - endDif;
                                        }
                                        else
                                        {
                                            // Entry starts before the actual start but ends on or
                                            // after it, in a session recorded no later than its
                                            // actual start.
                                            if ((qseriesSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= qseriesSession.actualStartTime && qseriesSession.sessionInfo.StartTime <= qseriesSession.actualStartTime)
                                            {
                                                if (splitSessionPass)
                                                {
                                                    if ((qseriesSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime) >= qseriesSession.actualStartTime)
                                                    {
                                                        valueDuration = relativeTimeData[i].Duration;
                                                        splitSessionPass = false;

                                                    }
                                                    // Example: session start 22:00, entry at relative
                                                    // 1h30 lasting 1h (23:30 to 00:30), actualStartTime
                                                    // 00:00, which counts 00:30 - 00:00 = 30 minutes.
                                                    if ((qseriesSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime) <= qseriesSession.actualStartTime)
                                                    {
                                                        TimeSpan start = (qseriesSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - qseriesSession.actualStartTime;
                                                        valueDuration = start;
                                                        splitSessionPass = false;

                                                    }
                                                }
                                                else
                                                {

                                                    // With the flag already cleared, a straddling entry
                                                    // counts its full duration.
                                                    valueDuration = relativeTimeData[i].Duration;

                                                }

                                            }
                                            else
                                            {
                                                valueDuration = relativeTimeData[i].Duration;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Same start-side handling as above, for entries that end
                                        // before actualEndTime.
                                        if ((qseriesSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= qseriesSession.actualStartTime && qseriesSession.sessionInfo.StartTime <= qseriesSession.actualStartTime)
                                        {
                                            if (splitSessionPass)
                                            {
                                                if ((qseriesSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime) >= qseriesSession.actualStartTime)
                                                {
                                                    valueDuration = relativeTimeData[i].Duration;
                                                    splitSessionPass = false;

                                                }
                                                if ((qseriesSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime) <= qseriesSession.actualStartTime)
                                                {
                                                    TimeSpan start = (qseriesSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - qseriesSession.actualStartTime;
                                                    valueDuration = start;
                                                    splitSessionPass = false;

                                                }
                                            }
                                            else
                                            {
                                                valueDuration = relativeTimeData[i].Duration;
                                            }
                                        }
                                        else
                                        {
                                            valueDuration = relativeTimeData[i].Duration;
                                        }
                                    }
                                }
                            }
                           
                            // Cursor and total move even for skipped -1 entries; valueDuration is
                            // still zero for those.
                            totalDataDuration += relativeTimeData[i].Duration;
                            _totalDuration += valueDuration;
                        }
                    }
                }
            }
            return _totalDuration;
        }

        /// <summary>
        /// Does nothing when the list is empty, which leaves actualStart, actualEnd and
        /// totalDuration at their defaults.
        /// </summary>
        private void CalculateTotalDuration(IList<GroupSessionInfo> sessions)
        {
            if (sessions.Count > 0)
            {
                DateTime firstBreathsTime = sessions[0].sessionInfo.StartTime;
                DateTime lastBreathsTime = sessions[sessions.Count - 1].sessionInfo.EndTime;
                this.actualStart = firstBreathsTime < this.startDate ? this.startDate : firstBreathsTime;
                this.actualEnd = lastBreathsTime > this.endDate ? this.endDate : lastBreathsTime;
                // Example: first start 22:00 the day before startDate, last end 07:00 on the
                // report day, which gives a span of 00:00 to 07:00, or 7 hours.
                this.totalDuration = (lastBreathsTime > this.endDate ? this.endDate : lastBreathsTime) - (firstBreathsTime < this.startDate ? this.startDate : firstBreathsTime);
                this.lastSessionStartTime = sessions[sessions.Count - 1].sessionInfo.StartTime;
            }
        }

        /// <summary>
        /// Appends one series per session to chartData[breathType], so series index matches session
        /// index. The gap-aware accumulated duration and the split flag are carried across sessions
        /// in order.
        /// </summary>
        private void LoadBreathsData(BreathsType breathType, IDictionary<DateTime, List<RelativeTimeData>> breathData)
        {
            List<RelativeTimeData> breaths;
            TimeSpan totalAccumalatedDuration = TimeSpan.Zero;
            DateTime sessionEndtime = DateTime.MinValue;
            bool firstSessionPass = true;
            bool splitSessionPass = true;
            for (int i = 0; i < this.sessions.Count; i++)
            {
               
                ChartDataSeries series;
                // Sessions without data still get an empty float series, so the index alignment
                // holds.
                if (!breathData.TryGetValue(this.sessions[i].sessionInfo.StartTime, out breaths))
                {
                    series = new ChartDataSeries();
                    series.X.DataType = typeof(float);
                    series.Y.DataType = typeof(float);
                }
                else
                {
                    if (!firstSessionPass)
                    {
                        // Adds the gap between the previous session's end and this session's
                        // start. Example: previous end 01:00 and this start 01:20 add 20 minutes.
                        totalAccumalatedDuration = this.sessions[i].sessionInfo.StartTime - sessionEndtime + totalAccumalatedDuration;
                    }
                    // LoadBreathDataPoints also adds the charted duration of this session to the
                    // accumulator.
                    series = this.LoadBreathDataPoints(breathType, breaths, this.sessions[i], ref totalAccumalatedDuration,ref splitSessionPass);
                }
                // The key is created on first use and then reused for later sessions.
                if (!this.chartData.ContainsKey(breathType))
                {
                    this.chartData.Add(breathType, new List<ChartDataSeries>());
                }
                this.chartData[breathType].Add(series);
                // Both values update for every session, including those without data, so the next
                // gap is measured from the most recent session's end.
                firstSessionPass = false;
                sessionEndtime = this.sessions[i].sessionInfo.EndTime;

            }
        }

        /// <summary>
        /// This function processes the relativeTimeData to build the chart series and accumulate the charted duration
        /// </summary>
        private ChartDataSeries LoadBreathDataPoints(BreathsType breathType, List<RelativeTimeData> relativeTimeData, GroupSessionInfo ventSession, ref TimeSpan totalAccumalatedDuration,ref bool splitSessionPass)
        {
            // Each kept entry adds two points at the same y value, one at its start and one at its
            // end, which draws flat steps. x is hours since the report-wide actualStart, and y is
            // the entry value.
            ChartDataSeries series = new ChartDataSeries();

            series.X.DataType = typeof(float);
            series.Y.DataType = typeof(float);

            List<System.Drawing.PointF> points = new List<System.Drawing.PointF>();

            TimeSpan totalDuration = TimeSpan.Zero;
            DateTime splitDataStart;
            // Clipped start is the later of the recorded session start and the session's actual
            // start.
            if (ventSession.sessionInfo.StartTime < ventSession.actualStartTime)
            {
                splitDataStart = ventSession.actualStartTime;
            }
            else
            {
                splitDataStart = ventSession.sessionInfo.StartTime;
            }
            for (int i = 0; i < relativeTimeData.Count; i++)
            {
                TimeSpan valueDuration = TimeSpan.Zero;

                // Once the cursor passes the session's actualEndTime, no further entries are
                // plotted.
                if ((ventSession.sessionInfo.StartTime + totalDuration) <= ventSession.actualEndTime)
                {
                    if ((ventSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= splitDataStart)
                    {
                        if ((ventSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime) <= ventSession.actualEndTime)
                        {
                            // Entries with value -1 add no points, but the cursor still moves past
                            // them.
                            if (relativeTimeData[i].Value != -1)
                            {
                                // A gap before this entry is drawn as a flat segment at y = -1,
                                // from the cursor to the entry start.
                                if (relativeTimeData[i].RelativeTime > totalDuration)
                                {
                                    TimeSpan start = (ventSession.sessionInfo.StartTime + totalDuration) - actualStart;
                                    // Gaps that begin before actualStart would have negative x and
                                    // are not drawn. Example: a session at 22:00 with actualStart
                                    // 00:00 gives start = -2 h, so no points are added.
                                    if (start.TotalMinutes >= 0)
                                    {
                                        points.Add(new PointF((float)start.TotalHours, -1));
                                        TimeSpan end = (ventSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime) - (ventSession.sessionInfo.StartTime + totalDuration);
                                        points.Add(new PointF((float)(start.TotalHours + end.TotalHours), -1));
                                    }
                                    // The cursor jumps to the entry start whether or not the gap
                                    // was drawn.
                                    totalDuration = relativeTimeData[i].RelativeTime; ;
                                }
                                if (relativeTimeData[i].RelativeTime.TotalMinutes >= 0)
                                {
                                    // Entry reaches or passes the session's actualEndTime, so its
                                    // end point is pulled back to that time.
                                    if ((ventSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= ventSession.actualEndTime)
                                    {
                                        if ((ventSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime) >= ventSession.actualStartTime)
                                        {
                                            TimeSpan start = (ventSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime) - actualStart;
                                            points.Add(new PointF((float)start.TotalHours, relativeTimeData[i].Value));
                                            TimeSpan end = (ventSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - ventSession.actualEndTime;
                                            // End x = start + Duration - overshoot. Example: start
                                            // 5.5 h with a 1 h entry overshooting by 0.5 h ends at
                                            // 6.0 h.
                                            points.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours - end.TotalHours + start.TotalHours), relativeTimeData[i].Value));
                                            valueDuration = relativeTimeData[i].Duration - end;
                                        }
                                        else
                                        {
                                            // Entry starts before the session's actual start but
                                            // ends on or after it; only the first such entry while
                                            // the flag is set is trimmed.
                                            if ((ventSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= ventSession.actualStartTime && ventSession.sessionInfo.StartTime <= ventSession.actualStartTime)
                                            {
                                                if (splitSessionPass)
                                                {
                                                    if ((ventSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime) >= ventSession.actualStartTime)
                                                    {
                                                        TimeSpan start = (ventSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime) - actualStart;
                                                        points.Add(new PointF((float)start.TotalHours, relativeTimeData[i].Value));
                                                        points.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours + start.TotalHours), relativeTimeData[i].Value));
                                                        valueDuration = relativeTimeData[i].Duration;
                                                        splitSessionPass = false;

                                                    }
                                                    if ((ventSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime) <= ventSession.actualStartTime)
                                                    {
                                                        // This difference is always zero, so a trimmed entry
                                                        // begins at x = 0, the report origin.
                                                        TimeSpan start = (actualStart) - actualStart;
                                                        points.Add(new PointF((float)start.TotalHours, relativeTimeData[i].Value));
                                                        // Example: an entry from 23:30 to 00:30 with
                                                        // actualStartTime 00:00 gives end = 0.5 h, so the
                                                        // points are (0, v) and (0.5, v).
                                                        TimeSpan end = (ventSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - ventSession.actualStartTime;
                                                        points.Add(new PointF((float)(end.TotalHours + start.TotalHours), relativeTimeData[i].Value));
                                                        valueDuration = end;
                                                        splitSessionPass = false;

                                                    }
                                                }
                                                else
                                                {
                                                    TimeSpan start = (ventSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime) - actualStart;
                                                    points.Add(new PointF((float)start.TotalHours, relativeTimeData[i].Value));
                                                    points.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours + start.TotalHours), relativeTimeData[i].Value));
                                                    valueDuration = relativeTimeData[i].Duration;

                                                }

                                            }
                                            else
                                            {
                                                // Entry is kept whole, with x measured from
                                                // actualStart.
                                                TimeSpan start = (ventSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime) - actualStart;
                                                points.Add(new PointF((float)start.TotalHours, relativeTimeData[i].Value));
                                                points.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours + start.TotalHours), relativeTimeData[i].Value));
                                                valueDuration = relativeTimeData[i].Duration;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Same start-side trimming as above, for entries that end
                                        // before actualEndTime.
                                        if ((ventSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= ventSession.actualStartTime && ventSession.sessionInfo.StartTime <= ventSession.actualStartTime)
                                        {
                                            if (splitSessionPass)
                                            {
                                                if ((ventSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime) >= ventSession.actualStartTime)
                                                {
                                                    TimeSpan start = (ventSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime) - actualStart;
                                                    points.Add(new PointF((float)start.TotalHours, relativeTimeData[i].Value));
                                                    points.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours + start.TotalHours), relativeTimeData[i].Value));
                                                    valueDuration = relativeTimeData[i].Duration;
                                                    splitSessionPass = false;

                                                }
                                                if ((ventSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime) <= ventSession.actualStartTime)
                                                {
                                                    TimeSpan start = (actualStart) - actualStart;
                                                    points.Add(new PointF((float)start.TotalHours, relativeTimeData[i].Value));
                                                    TimeSpan end = (ventSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - ventSession.actualStartTime;
                                                    points.Add(new PointF((float)(end.TotalHours + start.TotalHours), relativeTimeData[i].Value));
                                                    valueDuration = end;
                                                    splitSessionPass = false;

                                                }
                                            }
                                            else
                                            {
                                                TimeSpan start = (ventSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime) - actualStart;
                                                points.Add(new PointF((float)start.TotalHours, relativeTimeData[i].Value));
                                                points.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours + start.TotalHours), relativeTimeData[i].Value));
                                                valueDuration = relativeTimeData[i].Duration;

                                            }

                                        }
                                        else
                                        {
                                            // Entry lies fully inside the session's actual range
                                            // and is kept whole.
                                            TimeSpan start = (ventSession.sessionInfo.StartTime + relativeTimeData[i].RelativeTime) - actualStart;
                                            points.Add(new PointF((float)start.TotalHours, relativeTimeData[i].Value));
                                            points.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours + start.TotalHours), relativeTimeData[i].Value));
                                            valueDuration = relativeTimeData[i].Duration;
                                        }
                                    }
                                }

                            }

                            // The cursor moves by the full entry duration, even when the plotted
                            // part was trimmed.
                            totalDuration += relativeTimeData[i].Duration;

                            // Only the plotted, clipped length is added to the caller's
                            // accumulator.
                            totalAccumalatedDuration += valueDuration;
                        }
                   }
                }
            }
            // Loads the collected points into the series. An empty list gives an empty series.
            series.PointData.CopyDataIn(points.ToArray());

            return series;
        }

        /// <summary>
        /// Releases the chart dictionary only on explicit disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (this.chartData != null)
                    {
                        // Clearing the dictionary also empties any reference a caller obtained
                        // through ChartData.
                        this.chartData.Clear();
                        this.chartData = null;
                    }
                }
            }
            finally
            {
                // Runs in finally so base disposal happens even if clearing throws.
                base.Dispose(disposing);
            }
        }
    }
}

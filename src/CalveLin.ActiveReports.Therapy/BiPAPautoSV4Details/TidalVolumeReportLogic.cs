/*
 * Builds the tidal-volume part of a one-day therapy report from a list of grouped sessions. All
 * the work happens during construction. It clamps the sessions' overall span to the 24-hour window
 * starting at the given date. It then turns each session's tidal-volume segments into a
 * step-shaped chart series and computes a duration-weighted average of per-session exhaled tidal
 * volume. Segment, average and connector data all come from RDL.Session and are looked up by each
 * session's start time. The chart pass and the average pass each share one flag by reference
 * across all sessions, so clipping a segment at a session's actual start happens at most once per
 * pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.TherapyDataContainers.PSTD.V6;

using C1.Win.C1Chart;
using CalveLin.TherapyDataContainers.PSTD;

namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV4Details
{
    /// <summary>
    /// Built from an existing TherapyDataReportLogic, whose state goes to the base constructor;
    /// callers read the results through AvgTidalVolume, TotalDuration and ChartData once
    /// construction returns.
    /// </summary>
    internal class TidalVolumeReportLogic :
        TherapyDataReportLogic
    {
        #region private data members

        /// <summary>
        /// Duration-weighted average over connected time, rounded to one decimal; it stays 0 when
        /// no session has connector data or every connected duration is zero.
        /// </summary>
        private float avgTidalVolume;
        /// <summary>
        /// Kept in the order given; CalculateTotalDuration reads only the first and last entries as
        /// earliest start and latest end, so the span is only right when sessions are sorted by
        /// start time.
        /// </summary>
        private IList<GroupSessionInfo> sessions;
        private IDictionary<TidalVolume, TimeWeightedValue> averageData;
        /// <summary>
        /// One list of series per TidalVolume key, with one series per session in session order; a
        /// session without data still gets an empty series, so the list keeps one entry per
        /// session.
        /// </summary>
        private IDictionary<TidalVolume, IList<ChartDataSeries>> chartData;
        /// <summary>
        /// The report window runs from startDate to endDate, which the constructor sets to exactly
        /// one day later.
        /// </summary>
        private DateTime startDate;
        private DateTime endDate;
        /// <summary>
        /// The later of the first session start and startDate; every chart X value is measured in
        /// hours from this point.
        /// </summary>
        private DateTime actualStart;
        /// <summary>
        /// The earlier of the last session end and endDate.
        /// </summary>
        private DateTime actualEnd;
        private DateTime lastSessionStartTime;
        /// <summary>
        /// actualEnd minus actualStart, i.e. the sessions' span clipped to the report window.
        /// </summary>
        private TimeSpan totalDuration;

        #endregion private data members

        #region public methods

        /// <summary>
        /// Processing runs here, so all properties are filled when the constructor returns; start
        /// is the window start and the window is always one day long.
        /// </summary>
        public TidalVolumeReportLogic(TherapyDataReportLogic logic, IList<GroupSessionInfo> sessions, DateTime start)
            : base(logic)
        {
            this.startDate = start;
            this.endDate = start.AddDays(1);
            this.sessions = sessions;
            // Processing data when object is contructed
            ProcessReportData();
        }

        public float AvgTidalVolume { get { return avgTidalVolume; } }

        public TimeSpan TotalDuration { get { return totalDuration; } }
        /// <summary>
        /// Empty when sessions is empty, because series are only added inside the per-session loop.
        /// </summary>
        public IDictionary<TidalVolume, IList<ChartDataSeries>> ChartData { get { return chartData; } }

        #endregion public methods

        #region private methods

        /// <summary>
        /// CalculateTotalDuration must run before LoadTidalVolumeData, because chart X values are
        /// offsets from actualStart, which it sets; on a fresh object actualStart would still be
        /// DateTime.MinValue.
        /// </summary>
        private void ProcessReportData()
        {
            averageData = new Dictionary<TidalVolume, TimeWeightedValue>();
            chartData = new Dictionary<TidalVolume, IList<ChartDataSeries>>();
            CalculateTotalDuration(sessions);
            LoadTidalVolumeData(TidalVolume.TVolume, RDL.Session.GetTidalVolume());
            avgTidalVolume = GetAverageValue(RDL.Session.GetTrendAvgExhaledTidalVolume(), sessions);

        }
        /// <summary>
        /// Weights each session's stored average by that session's connected time, then divides by
        /// the total connected time. Example: session A averages 400 over 3600 s and session B
        /// averages 500 over 1800 s. That gives (400*3600 + 500*1800) / 5400 = 2,340,000 / 5400 =
        /// 433.33, which rounds to 433.3.
        /// </summary>
        private float GetAverageValue(IDictionary<DateTime, float> averageValues, IList<GroupSessionInfo> sessions)
        {
            TimeSpan totalDuration = TimeSpan.Zero;
            // Declared once outside the loop, so once any session's segment has been clipped at
            // its actual start, later sessions use full segment durations.
            Boolean splitSessionPass = true;
            float totalValue = 0.0f;
            float averageValue = 0.0f;
            // Getting link connection information
            IDictionary<DateTime, List<RelativeTimeData>> linkConnectionData = RDL.Session.GetConnectors();

            for (int i = 0; i < sessions.Count; ++i)
            {
                TimeSpan sessionTotalDuration = TimeSpan.Zero;

                List<RelativeTimeData> linkConnectionDataList;
                // A session with no connector entry keeps a zero duration, so it adds nothing to
                // the divisor and, through the zero weight, nothing to the total either.
                if (linkConnectionData.TryGetValue(sessions[i].sessionInfo.StartTime, out linkConnectionDataList)) // if there is link connection data then get split connect time
                {
                    // For each session get the total duration by removing any disconnection times
                    sessionTotalDuration = GetSplitConnectTime(sessions[i], linkConnectionDataList, ref splitSessionPass);
                    totalDuration += sessionTotalDuration;
                }

                // Average Values are time weighted averages, so drop in the value to calculate the new average
                float averageValueWhole;
                if (averageValues.TryGetValue(sessions[i].sessionInfo.StartTime, out averageValueWhole))
                {
                    // A session with a connected duration but no stored average adds to
                    // totalDuration only, which pulls the result toward zero.
                    totalValue += averageValueWhole * (float)sessionTotalDuration.TotalSeconds;
                }
            }

            // After the calculation here is the average to the one decimal point
            if (totalDuration > TimeSpan.Zero)
            {
                // Guarded by the check above, so an empty or unconnected set returns 0 instead of
                // dividing by zero.
                averageValue = (float)Math.Round((double)(totalValue / totalDuration.TotalSeconds), 1);
            }

            return averageValue;
        }
        /// <summary>
        /// Sums the connector segments' durations that fall between the later of the logged start
        /// and actualStartTime and actualEndTime. Segments crossing either boundary are trimmed to
        /// it. Relative times are offsets from sessionInfo.StartTime.
        /// </summary>
        private TimeSpan GetSplitConnectTime(GroupSessionInfo qseriesSession, List<RelativeTimeData> relativeTimeData, ref Boolean splitSessionPass)
        {
            TimeSpan totalDuration = TimeSpan.Zero;
            TimeSpan offSetTime = TimeSpan.Zero;

            // Decide to use starttime or SessionLogOnOffPoints start time for offset 
            DateTime offSetStartTime = qseriesSession.sessionInfo.StartTime < qseriesSession.actualStartTime ? qseriesSession.actualStartTime : qseriesSession.sessionInfo.StartTime;//actually start sometimes is behind
            // offSetStartTime is the effective start, taking whichever of StartTime and
            // actualStartTime is later. offSetTime is a running position from StartTime that moves
            // past each processed segment.
            for (int i = 0; i < relativeTimeData.Count; ++i)
            {
                TimeSpan connectDuration = TimeSpan.Zero;
                TimeSpan junkDuration = TimeSpan.Zero;
                // Once the running position passes actualEndTime, the remaining segments add
                // nothing.
                if (qseriesSession.sessionInfo.StartTime.Add(offSetTime) <= qseriesSession.actualEndTime)
                {
                    // To record the data inside the session's start and end time, the data point's ending should be AFTER or EQUAL to the start time
                    if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= offSetStartTime)
                    {
                        // data point's starting should be BEFORE or EQUAL to the session end time
                        if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime) <= qseriesSession.actualEndTime)
                        {
                            // Sometimes data there is a gap with duration == -1, meaning data starting time == ending time. overlaped
                            if (relativeTimeData[i].Duration.TotalSeconds != -1)
                            {
                                // Jumps the running position forward over a gap before this
                                // segment's duration is added at the bottom of the loop.
                                if (relativeTimeData[i].RelativeTime > offSetTime)
                                {
                                    offSetTime = relativeTimeData[i].RelativeTime;
                                }

                                // Segments with a negative relative time add no connected time but
                                // still advance the running position.
                                if (relativeTimeData[i].RelativeTime >= TimeSpan.Zero) // relative tiem start time is >= 0
                                {
                                    // when the relative time data point's ending time reaches over the end time of the session
                                    // example: if sessionStartTime + relativeTime + Duration >= sessionEndtime
                                    if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= qseriesSession.actualEndTime
                                        && qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime) >= qseriesSession.actualStartTime)
                                    {
                                        // getting the junkduration
                                        junkDuration = (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - qseriesSession.actualEndTime);
                                        // Trims the part beyond actualEndTime. Example: StartTime
                                        // 22:00, actualEndTime 23:00, segment at +0:50 lasting
                                        // 0:20 ends at 23:10. That leaves 10 min of junk and 10
                                        // min counted.
                                        connectDuration = relativeTimeData[i].Duration - junkDuration;
                                    }
                                    else if ((qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= qseriesSession.actualStartTime) && (qseriesSession.sessionInfo.StartTime <= qseriesSession.actualStartTime))
                                    {
                                        // Only the first segment reaching actualStartTime in the
                                        // whole pass is checked for clipping. If it starts exactly
                                        // at actualStartTime, both parts run and give the same
                                        // value.
                                        if (splitSessionPass)
                                        {
                                            // refine part 1
                                            if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime) >= qseriesSession.actualStartTime)
                                            {
                                                connectDuration = relativeTimeData[i].Duration;
                                                splitSessionPass = false;
                                            }

                                            // refine part 2
                                            if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime) <= qseriesSession.actualStartTime)
                                            {
                                                // Counts only the part after actualStartTime.
                                                // Example: StartTime 22:00, actualStartTime 22:15,
                                                // segment at +0:05 lasting 0:30 ends at 22:35, so 20
                                                // min is counted.
                                                connectDuration = qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - qseriesSession.actualStartTime;
                                                splitSessionPass = false;
                                            }
                                        }
                                        else
                                        {
                                            connectDuration = relativeTimeData[i].Duration;
                                        }
                                    }
                                    else
                                    {
                                        connectDuration = relativeTimeData[i].Duration;
                                    }
                                }
                            }

                            // The running position moves even when nothing was counted, so later
                            // segments are still tested against the right point in the session.
                            offSetTime += relativeTimeData[i].Duration;
                            totalDuration += connectDuration;
                        }

                    }
                }

            }
            return (totalDuration);
        }
        /// <summary>
        /// Clamps the first start and last end to the report window. Example: window 12:00 day 1 to
        /// 12:00 day 2, first session starts 10:00 day 1 and last ends 07:00 day 2. This gives
        /// actualStart 12:00 day 1 and a total of 19 h.
        /// </summary>
        private void CalculateTotalDuration(IList<GroupSessionInfo> sessions)
        {
            // With no sessions, actualStart, actualEnd and totalDuration keep their default
            // values.
            if (sessions.Count > 0)
            {
                DateTime start = sessions[0].sessionInfo.StartTime;
                DateTime end = sessions[sessions.Count - 1].sessionInfo.EndTime;
                actualStart = (start < startDate) ? startDate : start;
                actualEnd = (end > endDate) ? endDate : end;
                totalDuration = ((end > endDate) ? endDate : end) - ((start < startDate) ? startDate : start);
                lastSessionStartTime = sessions[sessions.Count - 1].sessionInfo.StartTime;
            }
        }
        /// <summary>
        /// Adds one chart series per session under the given key, in session order. accumalatedTime
        /// carries the inter-session gaps plus the plotted segment time across sessions through
        /// LoadPressureDataPoints.
        /// </summary>
        private void LoadTidalVolumeData(TidalVolume tidalVolume, IDictionary<DateTime, List<RelativeTimeData>> tidalVolumeData)
        {
            TimeSpan accumalatedTime = TimeSpan.Zero;
            DateTime lastSessionStart = DateTime.MinValue;
            DateTime lastSessionEnd = DateTime.MinValue;
            Boolean firstSession = true;
            Boolean splitSessionPass = true; // control flow of split session, false means already done once, to avoid redundancy calculation.
            for (int i = 0; i < sessions.Count; ++i)
            {
                ChartDataSeries dataSeries = null;
                List<RelativeTimeData> relativeTimeData;
                // Sessions without tidal-volume data still get an empty float-typed series, so the
                // series count matches the session count.
                if (!tidalVolumeData.TryGetValue(sessions[i].sessionInfo.StartTime, out relativeTimeData))
                {
                    dataSeries = new ChartDataSeries();
                    dataSeries.X.DataType = typeof(float);
                    dataSeries.Y.DataType = typeof(float);
                }
                else
                {
                    if (!firstSession)
                    {
                        // Adds the gap since the previous session ended. Example: the previous
                        // session ends 01:00 and this one starts 01:30, so 30 min is added before
                        // this session's segments.
                        accumalatedTime = sessions[i].sessionInfo.StartTime - lastSessionEnd + accumalatedTime;
                    }
                    // splitSessionPass is shared by reference across all sessions of this pass,
                    // exactly as in GetAverageValue.
                    dataSeries = LoadPressureDataPoints(tidalVolume, relativeTimeData, sessions[i], ref accumalatedTime, ref splitSessionPass);
                }

                if (dataSeries != null)
                {
                    if (!chartData.ContainsKey(tidalVolume))
                    {
                        chartData.Add(tidalVolume, new List<ChartDataSeries>());
                    }
                    chartData[tidalVolume].Add(dataSeries);
                }

                // Cleared after the first session even if that session had no data, so the next
                // session with data still adds its gap from the previous end.
                firstSession = false;
                lastSessionStart = sessions[i].sessionInfo.StartTime;
                lastSessionEnd = sessions[i].sessionInfo.EndTime;
            }
        }

        /// <summary>
        /// Turns segments into a step line: each kept segment adds two points with the same Y at
        /// its start and end. X is in hours from actualStart. Gaps between segments become two
        /// points at Y = -1, and segments are trimmed to the session's actual start and end like in
        /// GetSplitConnectTime.
        /// </summary>
        private ChartDataSeries LoadPressureDataPoints(TidalVolume tidalVolume, List<RelativeTimeData> relativeTimeData, GroupSessionInfo ventSession, ref TimeSpan totalAccumalatedDuration, ref Boolean splitSessionPass)
        {
            // intialize C1 data series
            ChartDataSeries data = new ChartDataSeries();
            data.X.DataType = typeof(float);
            data.Y.DataType = typeof(float);
            // intialize a point list
            List<PointF> pointList = new List<PointF>();

            TimeSpan sessionTotalDuration = TimeSpan.Zero;
            // Effective start is the later of the logged start and actualStartTime; segments
            // ending before it are skipped.
            DateTime offSetStartTime = ventSession.sessionInfo.StartTime < ventSession.actualStartTime ? ventSession.actualStartTime : ventSession.sessionInfo.StartTime;//actually start sometimes is behind
            for (int i = 0; i < relativeTimeData.Count; ++i)
            {
                TimeSpan segmentDuration = TimeSpan.Zero;
                // sessionTotalDuration is the running position from StartTime; once it passes
                // actualEndTime, the remaining segments produce no points.
                if (ventSession.sessionInfo.StartTime.Add(sessionTotalDuration) <= ventSession.actualEndTime)
                {
                    if (ventSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= offSetStartTime)
                    {
                        if (ventSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime) <= ventSession.actualEndTime)
                        {
                            if (relativeTimeData[i].Value != -1) // to eliminate those data points value == -1, value == -1 means falling gap
                            {
                                // Example: actualStart and StartTime both 22:00, running position
                                // 0:10, next segment at +0:30. This adds (0.1667, -1) and (0.5,
                                // -1), then moves the position to 0:30.
                                if (relativeTimeData[i].RelativeTime > sessionTotalDuration) // add fallinggap's start point on chart data series
                                {
                                    TimeSpan start = ventSession.sessionInfo.StartTime.Add(sessionTotalDuration) - actualStart;
                                    // A gap that would begin before actualStart is not drawn,
                                    // though the position still jumps.
                                    if (start >= TimeSpan.Zero)
                                    {
                                        pointList.Add(new PointF((float)(start.TotalHours), -1f));
                                        TimeSpan end = (ventSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime) - ventSession.sessionInfo.StartTime.Add(sessionTotalDuration));
                                        pointList.Add(new PointF((float)(start.TotalHours + end.TotalHours), -1f));
                                    }
                                    sessionTotalDuration = relativeTimeData[i].RelativeTime;
                                }
                                // if valid data points
                                if (relativeTimeData[i].RelativeTime > TimeSpan.Zero)
                                {
                                    // The second point lands at actualEndTime - actualStart
                                    // instead of the segment's natural end, so the line stops at
                                    // the session's actual end.
                                    if (ventSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= ventSession.actualEndTime
                                        && ventSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime) >= ventSession.actualStartTime)
                                    {
                                        TimeSpan start = ventSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime) - actualStart;
                                        pointList.Add(new PointF((float)(start.TotalHours), relativeTimeData[i].Value));
                                        TimeSpan endOffset = (ventSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - ventSession.actualEndTime);
                                        pointList.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours - endOffset.TotalHours + start.TotalHours), relativeTimeData[i].Value));
                                        segmentDuration = relativeTimeData[i].Duration - endOffset;
                                    }
                                    else if ((ventSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= ventSession.actualStartTime) && ventSession.sessionInfo.StartTime <= ventSession.actualStartTime)
                                    {
                                        // Same once-per-pass rule as in GetSplitConnectTime: only
                                        // the first segment reaching actualStartTime is checked
                                        // for clipping at the start.
                                        if (splitSessionPass)
                                        {
                                            // refine part 1
                                            if (ventSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime) >= ventSession.actualStartTime)
                                            {

                                                TimeSpan start = ventSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime) - actualStart;
                                                pointList.Add(new PointF((float)(start.TotalHours), relativeTimeData[i].Value));
                                                pointList.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours + start.TotalHours), relativeTimeData[i].Value));
                                                segmentDuration = relativeTimeData[i].Duration;
                                                splitSessionPass = false;
                                            }
                                            // refine part 2
                                            if (ventSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime) <= ventSession.actualStartTime)
                                            {
                                                // This is always zero, so the clipped segment is
                                                // drawn from X = 0; its width is the part of the
                                                // segment after the session's actualStartTime.
                                                TimeSpan start = actualStart - actualStart;
                                                pointList.Add(new PointF((float)(start.TotalHours), relativeTimeData[i].Value));
                                                TimeSpan end = ventSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - ventSession.actualStartTime;
                                                pointList.Add(new PointF((float)(end.TotalHours + start.TotalHours), relativeTimeData[i].Value));
                                                segmentDuration = end;
                                                splitSessionPass = false;
                                            }
                                        }
                                        else
                                        {
                                            TimeSpan start = ventSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime) - actualStart;
                                            pointList.Add(new PointF((float)(start.TotalHours), relativeTimeData[i].Value));
                                            pointList.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours + start.TotalHours), relativeTimeData[i].Value));
                                            segmentDuration = relativeTimeData[i].Duration;
                                        }
                                    }
                                    else
                                    {
                                        // Segment fully inside the window. Example: actualStart
                                        // 22:00, StartTime 22:00, segment at +0:30 lasting 0:15
                                        // with value 450. This gives points (0.5, 450) and (0.75,
                                        // 450).
                                        TimeSpan start = ventSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime) - actualStart;
                                        pointList.Add(new PointF((float)(start.TotalHours), relativeTimeData[i].Value));
                                        pointList.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours + start.TotalHours), relativeTimeData[i].Value));
                                        segmentDuration = relativeTimeData[i].Duration;
                                    }
                                }
                                else
                                {
                                    // Segments at or before the session start (relative time zero
                                    // or negative) go through the same end, start-split and plain
                                    // cases as positive ones.
                                    if (ventSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= ventSession.actualEndTime
                                        && ventSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime) >= ventSession.actualStartTime)
                                    {
                                        TimeSpan start = ventSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime) - actualStart;
                                        pointList.Add(new PointF((float)(start.TotalHours), relativeTimeData[i].Value));
                                        TimeSpan endOffset = (ventSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - ventSession.actualEndTime);
                                        pointList.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours - endOffset.TotalHours + start.TotalHours), relativeTimeData[i].Value));
                                        segmentDuration = relativeTimeData[i].Duration - endOffset;
                                    }
                                    else if ((ventSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= ventSession.actualStartTime) && (ventSession.sessionInfo.StartTime <= ventSession.actualStartTime))
                                    {
                                        if (splitSessionPass)
                                        {
                                            // refine part 1
                                            if (ventSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime) >= ventSession.actualStartTime)
                                            {
                                                TimeSpan start = ventSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime) - actualStart;
                                                pointList.Add(new PointF((float)(start.TotalHours), relativeTimeData[i].Value));
                                                pointList.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours + start.TotalHours), relativeTimeData[i].Value));
                                                segmentDuration = relativeTimeData[i].Duration;
                                                splitSessionPass = false;
                                            }
                                            // refine part 2
                                            if (ventSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime) <= ventSession.actualStartTime)
                                            {
                                                TimeSpan start = actualStart - actualStart;
                                                pointList.Add(new PointF((float)(start.TotalHours), relativeTimeData[i].Value));
                                                TimeSpan end = ventSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - ventSession.actualStartTime;
                                                pointList.Add(new PointF((float)(end.TotalHours + start.TotalHours), relativeTimeData[i].Value));
                                                segmentDuration = end;
                                                splitSessionPass = false;
                                            }
                                        }
                                        else
                                        {
                                            TimeSpan start = ventSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime) - actualStart;
                                            pointList.Add(new PointF((float)(start.TotalHours), relativeTimeData[i].Value));
                                            pointList.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours + start.TotalHours), relativeTimeData[i].Value));
                                            segmentDuration = relativeTimeData[i].Duration;
                                        }
                                    }
                                    else
                                    {
                                        TimeSpan start = ventSession.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime) - actualStart;
                                        pointList.Add(new PointF((float)(start.TotalHours), relativeTimeData[i].Value));
                                        pointList.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours + start.TotalHours), relativeTimeData[i].Value));
                                        segmentDuration = relativeTimeData[i].Duration;
                                    }
                                }
                            }
                            // Advances by the full segment duration whether or not points were
                            // added, keeping the running position in step with the segment list.
                            sessionTotalDuration += relativeTimeData[i].Duration;
                            // Only the trimmed, plotted duration is added to the caller's
                            // accumulated time.
                            totalAccumalatedDuration = totalAccumalatedDuration + segmentDuration;
                        }
                    }
                }
            }

            // put the found point list into ChartDataSeries
            data.PointData.CopyDataIn(pointList.ToArray());
            // A session with no kept segments returns a series with no points rather than null.
            return data;
        }

        #endregion private methods

        /// <summary>
        /// Only chartData is released here; base.Dispose runs in the finally block even if clearing
        /// throws.
        /// </summary>
        protected override void Dispose(Boolean disposing)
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
                base.Dispose(disposing);
            }
        }
    }
}

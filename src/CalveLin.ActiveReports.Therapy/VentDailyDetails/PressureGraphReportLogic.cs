/*
 * Builds the pressure chart data for one report day. It splits the day's sessions into the CPAP,
 * APAP and AUTO_CPAP modes and all other modes, and fetches per-session pressure samples from the
 * shared report data. Each session's samples become one chart series of step points, plotted in
 * hours from the clamped start of the first session. The constructor does all the work in order:
 * duration and last-session details first, then grouping, then series building, during which every
 * sample also feeds a time-weighted average per pressure type. The CPAP figure comes from that
 * average, while the IPAP and EPAP figures come from daily averages through GetValue.
 */
using C1.Win.C1Chart;
using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V3;
using CalveLin.TherapyDataContainers.PSTD.V6;
using System;
using System.Collections.Generic;
using CalveLin.TherapyDataContainers;

namespace CalveLin.ActiveReports.Therapy.VentDailyDetails
{
    /// <summary>
    /// Everything is computed while the constructor runs and nothing is recomputed later, so the
    /// properties reflect only the sessions and day given at construction.
    /// </summary>
    internal class PressureGraphReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Stays 0 unless at least one session falls outside the CPAP-style modes.
        /// </summary>
        private float ipapPressure;
        private float epapPressure;
        /// <summary>
        /// Stays 0 when no session is in CPAP, APAP or AUTO_CPAP mode.
        /// </summary>
        private float cpapPressure;
        private IList<GroupSessionInfo> sessions;
        /// <summary>
        /// Time-weighted accumulator per pressure type, filled sample by sample in
        /// LoadPressureDataPoints; only the CPAP entry is read back, through GetAverageValue.
        /// </summary>
        private IDictionary<PressureType, TimeWeightedValue> averageData;
        /// <summary>
        /// Per pressure type, one series per session of the matching group in session order,
        /// including empty series for sessions that have no samples.
        /// </summary>
        IDictionary<PressureType, IList<ChartDataSeries>> chartData;
        IList<GroupSessionInfo> sessionGroupByCPAP;
        IList<GroupSessionInfo> sessionGroupByEPAP;
        private bool disposed = false;
        /// <summary>
        /// Report window runs from startDate to exactly one day later; session bounds are clamped
        /// into it.
        /// </summary>
        private DateTime startDate;
        private DateTime endDate;
        /// <summary>
        /// Clamped start of the first session; it is the zero of every X value, so chart points are
        /// hours after this moment.
        /// </summary>
        private DateTime actualStart;
        private DateTime actualEnd;
        private DateTime lastSessionStartTime;
        /// <summary>
        /// Keeps SESSION when the session list is null or empty.
        /// </summary>
        private TherapyModes lastSessionTherapyMode = TherapyModes.SESSION;
        private TimeSpan totalDuration;
        #region construtor
        /// <summary>
        /// Sessions are expected in start-time order, since only the first and last entries set the
        /// duration, and each sessionInfo must be a SessionInfoV6 or the casts throw. The list is
        /// kept by reference and is cleared by Dispose.
        /// </summary>
        public PressureGraphReportLogic(TherapyDataReportLogic logic, IList<GroupSessionInfo> sessions, DateTime start) : base(logic)
        {
            startDate = start;
            // Upper limit used to clamp the last session's end.
            endDate = start.AddDays(1);
            this.sessions = sessions;
            // Runs all processing now, so the properties are filled before the object is handed
            // back.
            ProcessReportData();
        }
        #endregion
        #region properties
        public float IPAPPressure
        {
            get { return ipapPressure; }
        }

        public float CPAPPressure
        {
            get { return cpapPressure; }
        }

        public float EPAPPressure
        {
            get { return epapPressure; }
        }

        public TherapyModes LastSessionTherapyMode 
        { 
            get { return lastSessionTherapyMode; }
        }

        public TimeSpan TotalDuration 
        { 
            get { return totalDuration; }
        }

        /// <summary>
        /// Returns the live dictionary, not a copy; it is null once Dispose has run.
        /// </summary>
        public IDictionary<PressureType, IList<ChartDataSeries>> ChartData
        {
            get { return chartData; }
        }
        #endregion
        #region private methods
        /// <summary>
        /// Resets the result collections, then fills chart series and pressure figures for each
        /// group that has sessions; a group with no sessions leaves its chart types absent from
        /// chartData and its pressure at 0.
        /// </summary>
        private void ProcessReportData()
        {
            averageData = new Dictionary<PressureType, TimeWeightedValue>();
            chartData = new Dictionary<PressureType, IList<ChartDataSeries>>();
            IDictionary<DateTime, List<RelativeTimeData>> pressure = null;
            sessionGroupByCPAP = new List<GroupSessionInfo>();
            sessionGroupByEPAP = new List<GroupSessionInfo>();
            // Runs before grouping because it needs only the unsplit list, and it sets
            // actualStart, which LoadPressureDataPoints uses as its X origin.
            CalculateTotalDuration(sessions);
            if (sessions != null)
            {
                for (int i = 0; i < sessions.Count; i++)
                {
                    // Any mode other than these three, including the SESSION default, sends the
                    // session to the EPAP group.
                    if (((SessionInfoV6)sessions[i].sessionInfo).TherapyMode == TherapyModes.CPAP
                        || ((SessionInfoV6)sessions[i].sessionInfo).TherapyMode == TherapyModes.APAP
                        || ((SessionInfoV6)sessions[i].sessionInfo).TherapyMode == TherapyModes.AUTO_CPAP)
                        sessionGroupByCPAP.Add(sessions[i]);
                    else
                        sessionGroupByEPAP.Add(sessions[i]);
                }
            }

            if ((sessionGroupByCPAP != null) && sessionGroupByCPAP.Count > 0)
            {
                // Pressure samples are keyed by session start time; the same dictionary shape is
                // used for all three pressure types.
                pressure = this.RDL.Session.GetCpapPressure();
                LoadPressureData(PressureType.CPAP, pressure, sessionGroupByCPAP);
                // Time-weighted average of exactly the sample spans that were charted, each
                // clipped to its session's actual range where the branches below clip it.
                cpapPressure = GetAverageValue(PressureType.CPAP);
            }
            if ((sessionGroupByEPAP != null) && sessionGroupByEPAP.Count > 0)
            {
                // One group feeds two chart types, so each EPAP-group session gets both an IPAP
                // series and an EPAP series.
                pressure = this.RDL.Session.GetIpapPressure();
                LoadPressureData(PressureType.IPAP, pressure, sessionGroupByEPAP);
                // Unlike CPAP, the displayed value is the daily average passed through GetValue
                // for the report start date, not the averageData entry.
                ipapPressure = GetValue(startDate, this.RDL.Day.GetAvgIpapPressure());
                pressure = this.RDL.Session.GetEpapPressure();
                LoadPressureData(PressureType.EPAP, pressure, sessionGroupByEPAP);
                epapPressure = GetValue(startDate, this.RDL.Day.GetAvgEpapPressure());
            }
        }

        /// <summary>
        /// Returns 0 when no sample of that type was averaged, otherwise the accumulator's rounded
        /// average with argument 1.
        /// </summary>
        private float GetAverageValue(PressureType pressureType)
        {
            float returnValue = 0.0f;
            TimeWeightedValue summaryValue;

            if (!averageData.TryGetValue(pressureType, out summaryValue)) { summaryValue = null; }
            if (summaryValue != null)
                returnValue = summaryValue.GetRoundedAverageValue(1);
            return returnValue;
        }

        /// <summary>
        /// Example: window 00:00 to 24:00, the first session starts at 22:00 the evening before,
        /// and the last session ends at 06:30. actualStart becomes 00:00, actualEnd 06:30 and
        /// totalDuration 6h30m. Gaps between sessions count toward the total.
        /// </summary>
        private void CalculateTotalDuration(IList<GroupSessionInfo> sessions)
        {
            if (sessions != null && sessions.Count > 0)
            {
                DateTime _start = ((SessionInfoV6)sessions[0].sessionInfo).StartTime;
                DateTime _end = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).EndTime;
                actualStart = _start < startDate ? startDate : _start;
                actualEnd = _end > endDate ? endDate : _end;
                totalDuration = (_end > endDate ? endDate : _end)
                    - (_start < startDate ? startDate : _start);

                // Taken from the last list entry, so it is the last session in time only if the
                // list is sorted.
                lastSessionStartTime = ((SessionInfoV6)sessions[(sessions.Count - 1)].sessionInfo).StartTime;
                lastSessionTherapyMode = ((SessionInfoV6)sessions[(sessions.Count - 1)].sessionInfo).TherapyMode;
            }
        }

        /// <summary>
        /// Appends one series per session to chartData for the pressure type, keeping a one-to-one
        /// order with sessions. splitSessionPass starts true once per call and is shared by all
        /// sessions of the group, so the first-pass handling of a sample cut at its session's
        /// actual start happens at most once per pressure type.
        /// </summary>
        private void LoadPressureData(PressureType pressureType, IDictionary<DateTime, List<RelativeTimeData>> pressureData, IList<GroupSessionInfo> sessions)
        {
            ChartDataSeries pressureSeries;
            List<RelativeTimeData> relativeTimeData;
            List<ChartDataSeries> chartDataSeries = new List<ChartDataSeries>();
            bool splitSessionPass = true;

            if (sessions != null && sessions.Count > 0)
            {
                for (int i = 0; i < sessions.Count; i++)
                {
                    // A session with no matching entry still gets an empty float series, so series
                    // positions stay aligned with sessions.
                    if (!pressureData.TryGetValue(((SessionInfoV6)sessions[i].sessionInfo).StartTime, out relativeTimeData))
                    {
                        pressureSeries = new ChartDataSeries();
                        pressureSeries.X.DataType = typeof(float);
                        pressureSeries.Y.DataType = typeof(float);
                        // On the first series for this type the local list itself is stored, so
                        // later additions through chartData go into that same list.
                        if (!chartData.ContainsKey(pressureType))
                        {
                            chartDataSeries.Add(pressureSeries);
                            chartData.Add(pressureType, chartDataSeries);
                        }
                        else
                            chartData[pressureType].Add(pressureSeries);
                    }
                    else
                    {
                        // Passing the flag by ref lets one session's first-pass clipping turn it
                        // off for the rest of the group.
                        pressureSeries = LoadPressureDataPoints(pressureType, relativeTimeData, sessions[i], ref splitSessionPass);
                        if (!chartData.ContainsKey(pressureType))
                        {
                            chartDataSeries.Add(pressureSeries);
                            chartData.Add(pressureType, chartDataSeries);
                        }
                        else
                            chartData[pressureType].Add(pressureSeries);
                    }
                }
            }
        }

        /// <summary>
        /// Turns one session's samples into step points, with X in hours from actualStart and Y the
        /// pressure value. Each plotted sample adds a start point and an end point with the same
        /// value. A hole between samples is marked by a pair of points at -1. Samples valued -1 add
        /// no points but still advance the cursor.
        /// </summary>
        private ChartDataSeries LoadPressureDataPoints(PressureType pressureType, List<RelativeTimeData> relativeTimeData, GroupSessionInfo ventSession, ref bool splitSessionPass)
        {
            ChartDataSeries pressureSeries = new ChartDataSeries();
            pressureSeries.X.DataType = typeof(float);
            pressureSeries.Y.DataType = typeof(float);
            // Cursor: how far into the session, measured from its StartTime, samples have been
            // consumed.
            TimeSpan xValue = new TimeSpan();
            DateTime _start = new DateTime();
            // _start is the later of the session's StartTime and its actualStartTime.
            if (ventSession.sessionInfo != null && (((SessionInfoV6)ventSession.sessionInfo).StartTime) < ventSession.actualStartTime)
            {
                _start = ventSession.actualStartTime;
            }
            else
            {
                _start = ((SessionInfoV6)ventSession.sessionInfo).StartTime;
            }
            if (relativeTimeData != null && relativeTimeData.Count > 0)
            {
                for (int i = 0; i < relativeTimeData.Count; i++)
                {
                    TimeSpan xValueAdjuster = new TimeSpan();
                    TimeSpan duration = new TimeSpan();
                    // Once the cursor is past the session's actual end, remaining samples are
                    // ignored.
                    if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(xValue) <= ventSession.actualEndTime)
                    {
                        // Keeps only samples that end at or after _start; skipped samples do not
                        // move the cursor.
                        if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) >= _start)
                        {
                            // Also requires the sample to start no later than the session's actual
                            // end.
                            if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) <= ventSession.actualEndTime)
                            {
                                // A value of -1 is never plotted or averaged, yet its duration
                                // still advances the cursor below.
                                if (((RelativeTimeDataV3)relativeTimeData[i]).Value != -1)
                                {
                                    // A sample starting after the cursor means a hole in the data.
                                    // Example: cursor at 30 min, sample at 45 min, and a session
                                    // starting 10 min after actualStart. This adds points at 40/60
                                    // and 55/60 hours, both with Y -1.
                                    if (((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime > xValue)
                                    {
                                        //add -1 as start and end for gap
                                        TimeSpan gapStart = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(xValue) - actualStart;
                                        // Skips the markers when the hole would begin before the
                                        // chart origin, as for a session that started before
                                        // actualStart; the cursor is moved either way.
                                        if (gapStart.TotalMinutes >= 0)
                                        {
                                            pressureSeries.X.Add(gapStart.TotalMinutes / 60);
                                            pressureSeries.Y.Add(-1.0f);
                                            TimeSpan gap = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime)
                                                 - ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(xValue);
                                            pressureSeries.X.Add((gapStart.TotalMinutes + gap.TotalMinutes) / 60);
                                            pressureSeries.Y.Add(-1.0f);
                                        }
                                        //reset actual x value to cover gap from start to x value
                                        xValue = ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime;
                                    }
                                    // The sample reaches or crosses the session's actual end.
                                    if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) >= ventSession.actualEndTime)
                                    {
                                        // When the sample also starts inside the session's actual
                                        // range, it is drawn from its offset and cut off at
                                        // actualEndTime.
                                        if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) >= ventSession.actualStartTime)
                                        {
                                            //checking if actualStartTime inside compliance hours
                                            TimeSpan xValueAdjusted = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - actualStart;
                                            pressureSeries.X.Add(xValueAdjusted.TotalMinutes / 60);
                                            pressureSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                            // Example: a sample starting 50 min after actualStart
                                            // and lasting 20 min, with the actual end at 60 min,
                                            // overshoots by 10 min. It gets points at 50/60 and
                                            // 60/60 hours and a weight of 10 min.
                                            xValueAdjuster = (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) - ventSession.actualEndTime);
                                            pressureSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes - xValueAdjuster.TotalMinutes + xValueAdjusted.TotalMinutes) / 60);
                                            duration = ((RelativeTimeDataV3)relativeTimeData[i]).Duration - xValueAdjuster;
                                        }
                                        else
                                        {
                                            // The sample begins before the session's actual start
                                            // but ends at or after it, in a session whose
                                            // StartTime is not after its actual start.
                                            if ((((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) >= ventSession.actualStartTime)
                                                && (((SessionInfoV6)ventSession.sessionInfo).StartTime <= ventSession.actualStartTime))
                                            {
                                                if (splitSessionPass)
                                                {
                                                    if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) >= ventSession.actualStartTime)
                                                    {
                                                        TimeSpan xValueAdjusted = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - actualStart;
                                                        pressureSeries.X.Add(xValueAdjusted.TotalMinutes / 60);
                                                        pressureSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                        pressureSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + xValueAdjusted.TotalMinutes) / 60);
                                                        duration = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                                        splitSessionPass = false;
                                                    }
                                                    else if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) <= ventSession.actualStartTime)
                                                    {
                                                        // The first such sample is drawn from the chart
                                                        // origin 0 to where it ends past actualStartTime,
                                                        // and only that part is weighted. Example:
                                                        // actualStartTime equal to actualStart and a sample
                                                        // running from 5 min before it to 10 min after gives
                                                        // X 0 to 10/60 and a weight of 10 min.
                                                        TimeSpan xValueAdjusted = actualStart - actualStart;
                                                        pressureSeries.X.Add(xValueAdjusted.TotalMinutes / 60);
                                                        pressureSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                        xValueAdjuster = (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) - ventSession.actualStartTime);
                                                        pressureSeries.X.Add((xValueAdjuster.TotalMinutes + xValueAdjusted.TotalMinutes) / 60);
                                                        duration = xValueAdjuster;
                                                        splitSessionPass = false;
                                                    }
                                                }
                                                else
                                                {
                                                    // After the first pass, such a sample is drawn at
                                                    // its own offset with its full duration, even if
                                                    // that offset is negative.
                                                    DateTime s;
                                                    s = ((SessionInfoV6)ventSession.sessionInfo).StartTime;
                                                    xValueAdjuster = s.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - actualStart;
                                                    pressureSeries.X.Add(xValueAdjuster.TotalMinutes / 60);
                                                    pressureSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                    pressureSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + xValueAdjuster.TotalMinutes) / 60);
                                                    duration = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                                }
                                            }
                                            else
                                            {
                                                // Otherwise the whole sample is drawn at its offset,
                                                // without cutting its end.
                                                xValueAdjuster = (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - actualStart);
                                                pressureSeries.X.Add(xValueAdjuster.TotalMinutes / 60);
                                                pressureSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                pressureSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + xValueAdjuster.TotalMinutes) / 60);
                                                duration = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Same start-side handling as above for a sample that ends
                                        // before the session's actual end, so no end truncation is
                                        // needed.
                                        if ((((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) >= ventSession.actualStartTime) && (((SessionInfoV6)ventSession.sessionInfo).StartTime <= ventSession.actualStartTime))
                                        {
                                            if (splitSessionPass)
                                            {
                                                if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) >= ventSession.actualStartTime)
                                                {
                                                    xValueAdjuster = (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - actualStart);
                                                    pressureSeries.X.Add(xValueAdjuster.TotalMinutes / 60);
                                                    pressureSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                    pressureSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + xValueAdjuster.TotalMinutes) / 60);
                                                    duration = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                                    splitSessionPass = false;
                                                }
                                                else if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) <= ventSession.actualStartTime)
                                                {
                                                    TimeSpan xValueAdjuster1;
                                                    // Starts at the origin 0 and ends where the sample
                                                    // passes actualStartTime, weighting only that
                                                    // clipped part.
                                                    xValueAdjuster1 = (actualStart - actualStart);
                                                    pressureSeries.X.Add(xValueAdjuster1.TotalMinutes / 60);
                                                    pressureSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                    xValueAdjuster = (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) - ventSession.actualStartTime);
                                                    pressureSeries.X.Add((xValueAdjuster.TotalMinutes + xValueAdjuster1.TotalMinutes) / 60);
                                                    duration = xValueAdjuster;
                                                    splitSessionPass = false;
                                                }
                                            }
                                            else
                                            {
                                                // After the first pass, the full sample is drawn at
                                                // its own offset.
                                                DateTime s;
                                                s = ((SessionInfoV6)ventSession.sessionInfo).StartTime;
                                                TimeSpan xValueAdjuster2;
                                                xValueAdjuster2 = s.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - actualStart;
                                                pressureSeries.X.Add(xValueAdjuster2.TotalMinutes / 60);
                                                pressureSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                pressureSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + xValueAdjuster2.TotalMinutes) / 60);
                                                duration = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                            }
                                        }
                                        else
                                        {
                                            // Ordinary case: the whole sample is drawn at its
                                            // offset from actualStart with full weight.
                                            TimeSpan xValueAdjuster1;
                                            xValueAdjuster1 = (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - actualStart);
                                            pressureSeries.X.Add(xValueAdjuster1.TotalMinutes / 60);
                                            pressureSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                            pressureSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + xValueAdjuster1.TotalMinutes) / 60);
                                            duration = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                        }
                                    }
                                    // Second Y, for the end X that each branch added, so every
                                    // plotted sample becomes a flat step of two points.
                                    pressureSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                    //Calculating Average
                                    TimeWeightedValue averageValue;

                                    // Creates the accumulator for this type on first use; duration
                                    // is the span chosen by the branch above, so parts that were
                                    // cut off do not weigh in.
                                    if (!averageData.TryGetValue(pressureType, out averageValue)) { averageValue = null; }
                                    if (averageValue == null)
                                    {
                                        averageValue = new TimeWeightedValue();
                                        averageData.Add(pressureType, averageValue);
                                    }
                                    if (averageValue != null)
                                        averageValue.Add(duration, ((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                }
                                // Advances by the full stored duration, not the clipped one,
                                // keeping the cursor on the session's own timeline.
                                xValue += ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                            }
                        }
                    }
                }
            }
            return pressureSeries;
        }
        #endregion

        /// <summary>
        /// Clears collections only when disposing is true. The finally block sets the flag and
        /// calls the base even if clearing throws, and the flag turns repeat calls into no-ops.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (chartData != null)
                        {
                            // Removes the entries but does nothing to the series objects
                            // themselves.
                            chartData.Clear();
                            chartData = null;
                        }
                        if (sessionGroupByCPAP != null)
                        {
                            sessionGroupByCPAP.Clear();
                            sessionGroupByCPAP = null;
                        }
                        if (sessionGroupByEPAP != null)
                        {
                            sessionGroupByEPAP.Clear();
                            sessionGroupByEPAP = null;
                        }
                        if (sessions != null)
                        {
                            // Clears the list passed to the constructor, which the caller shares.
                            sessions.Clear();
                            sessions = null;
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

/*
 * Builds the breaths-per-minute chart series and summary figures for one 24-hour report day. The
 * constructor stores the day window and the day's group sessions, then calls ProcessReportData.
 * ProcessReportData first clips the first and last session to the window to set actualStart and
 * totalDuration, and only then loads the session-level breath rate records, because every plotted
 * x position is measured in hours from actualStart. LoadBreathsData walks the sessions in order
 * and asks LoadBreathDataPoints for one step-shaped series per session, passing a split flag and
 * an accumulated duration from call to call. Each plotted record also feeds a time-weighted
 * average kept per breaths type, and Dispose empties the chart dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V3;
using CalveLin.TherapyDataContainers.PSTD.V6;
using CalveLin.ActiveReports.Therapy.BL;
using C1.Win.C1Chart;

namespace CalveLin.ActiveReports.Therapy.VentDailyDetails
{
    /// <summary>
    /// RDL and GetValue used below are inherited members; all results here are computed once in the
    /// constructor and afterwards only read back.
    /// </summary>
    internal class BreathsReportLogic : TherapyDataReportLogic
    {
        #region Member Variables

        /// <summary>
        /// Read in list order: the first entry's start and the last entry's end bound the day, and
        /// every entry's sessionInfo is cast to SessionInfoV6, so any other type throws
        /// InvalidCastException.
        /// </summary>
        private IList<GroupSessionInfo> sessions;
        /// <summary>
        /// One time-weighted accumulator per breaths type, created on the first plotted record;
        /// each record adds its clipped duration as weight and its value.
        /// </summary>
        private IDictionary<BreathsType, TimeWeightedValue> averageData;
        /// <summary>
        /// Per breaths type, a list holding one series per session in the same order as sessions,
        /// including empty series for sessions without breath data.
        /// </summary>
        private IDictionary<BreathsType, IList<ChartDataSeries>> chartData;
        /// <summary>
        /// Set once Dispose has run, so repeated Dispose calls do nothing.
        /// </summary>
        private bool disposed;

        #region Report Specific Calculations
        /// <summary>
        /// Start of the report window; endDate is exactly one day later, so the window is
        /// [startDate, endDate] whatever time of day start holds.
        /// </summary>
        private DateTime startDate;
        private DateTime endDate;
        /// <summary>
        /// Origin of the chart x axis: every x value is (time - actualStart) in hours, so it must
        /// be set by CalculateTotalDuration before any points are built.
        /// </summary>
        private DateTime actualStart;
        /// <summary>
        /// Clipped end of the last session; set together with actualStart.
        /// </summary>
        private DateTime actualEnd;
        /// <summary>
        /// Unclipped start of the last session in the list.
        /// </summary>
        private DateTime lastSessionStartTime;
        /// <summary>
        /// Stays TimeSpan.Zero when sessions is null or empty, because CalculateTotalDuration then
        /// leaves it untouched.
        /// </summary>
        private TimeSpan totalDuration;
        #endregion Report Specific Calculations

        #endregion Member Variables

        /// <summary>
        /// All processing happens here, so the object is fully populated once constructed; sessions
        /// must be ordered by time for the first/last clipping to make sense.
        /// </summary>
        public BreathsReportLogic(TherapyDataReportLogic logic, IList<GroupSessionInfo> sessions, DateTime start)
            : base(logic)
        {
            this.startDate = start;
            // AddDays(1) makes the window 24 hours long starting at whatever time start carries.
            this.endDate = start.AddDays(1);
            this.sessions = sessions;

            ProcessReportData();
        }

        #region Breaths Report Specific Variables & Calculations

        /// <summary>
        /// Unlike the chart data, this is looked up on every call from the day-level breath rate
        /// through the inherited GetValue, keyed by startDate, and does not use averageData.
        /// </summary>
        public float AvgBreathsPerMinute
        {
            get
            {
                return GetValue(startDate, RDL.Day.GetBreathRate());
            }
        }

        /// <summary>
        /// Span from the clipped first start to the clipped last end, so gaps between sessions are
        /// included rather than subtracted.
        /// </summary>
        public TimeSpan TotalDuration
        {
            get
            {
                return totalDuration;
            }
        }

        #endregion Breaths Report Specific Variables & Calculations

        #region Properties

        /// <summary>
        /// Returns the live dictionary, not a copy; after Dispose the field is null and any held
        /// reference has been cleared.
        /// </summary>
        public IDictionary<BreathsType, IList<ChartDataSeries>> ChartData
        {
            get
            {
                return chartData;
            }
        }

        #endregion Properties

        /// <summary>
        /// Rebuilds both dictionaries from scratch, then runs the steps in an order that matters:
        /// duration first, because it sets actualStart, then the point loading that measures x
        /// positions from it.
        /// </summary>
        private void ProcessReportData()
        {
            averageData = new Dictionary<BreathsType, TimeWeightedValue>();
            chartData = new Dictionary<BreathsType, IList<ChartDataSeries>>();

            //SummaryCalculations
            IDictionary<DateTime, List<RelativeTimeData>> breathData = new Dictionary<DateTime, List<RelativeTimeData>>();

            //Calculate total duration
            CalculateTotalDuration(this.sessions);

            //set up data list
            breathData = RDL.Session.GetBreathRate();
            // Session-level records are keyed by session start time; LoadBreathsData matches each
            // session's StartTime against these keys.
            LoadBreathsData(BreathsType.BreathPerMinute, breathData);

        }

        /// <summary>
        /// Returns the accumulated average for the type rounded to one decimal place, or 0 when no
        /// record of that type was ever plotted.
        /// </summary>
        private float GetAverageValue(BreathsType breathsType)
        {
            float result = 0.0f;
            TimeWeightedValue averageValue;
            // TryGetValue already yields null on a miss; the explicit assignment keeps the null
            // check below as the single path to the zero result.
            if (!averageData.TryGetValue(breathsType, out averageValue))
            {
                averageValue = null;
            }

            if (averageValue != null)
            {
                result = averageValue.GetRoundedAverageValue(1);
            }

            return result;
        }

        /// <summary>
        /// Clips the span from the first session's start to the last session's end to the report
        /// day. Example: day from 00:00, first session starting 22:00 the evening before, last
        /// session ending 07:30: actualStart becomes 00:00, actualEnd 07:30 and totalDuration
        /// 7h30m.
        /// </summary>
        private void CalculateTotalDuration(IList<GroupSessionInfo> sessions)
        {
            DateTime startForUseInCalc;
            DateTime endForUseInCalc;
            // With no sessions nothing is assigned, so actualStart, actualEnd and totalDuration
            // keep their default values.
            if (sessions != null && sessions.Count > 0)
            {
                //if session starts before the start of the day we need to only use data from the start of the day to calc sessions
                if (((SessionInfoV6)sessions[0].sessionInfo).StartTime < this.startDate)
                {
                    // A session that began before the window is counted only from the window
                    // start, which also becomes the chart's x origin.
                    startForUseInCalc = this.startDate;
                    actualStart = this.startDate;

                }
                else
                {
                    // Otherwise the first session's own start is both the calculation start and
                    // the x origin.
                    startForUseInCalc = ((SessionInfoV6)sessions[0].sessionInfo).StartTime;
                    actualStart = ((SessionInfoV6)sessions[0].sessionInfo).StartTime;
                }

                //if session ends after the end of the day we need to only use data up to the end of the day to calc sessions
                if (((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).EndTime > this.endDate)
                {
                    // A session still running past the window end is cut at endDate.
                    endForUseInCalc = this.endDate;
                    actualEnd = this.endDate;
                }
                else
                {
                    endForUseInCalc = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).EndTime;
                    actualEnd = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).EndTime;
                }

                // Only the first and last sessions are read, so any session in between affects
                // nothing here.
                totalDuration = endForUseInCalc - startForUseInCalc;

                // Taken from the session itself, not clipped to the window.
                lastSessionStartTime = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).StartTime;
            }
        }

        /// <summary>
        /// Appends one series per session to chartData[breathType], in session order, so chart
        /// series index i always corresponds to sessions[i].
        /// </summary>
        private void LoadBreathsData(BreathsType breathType, IDictionary<DateTime, List<RelativeTimeData>> breathData)
        {
            ChartDataSeries series;
            List<RelativeTimeData> SessionData;

            // The list is registered under breathType on the first add; later adds go through the
            // dictionary to the same list object.
            List<ChartDataSeries> temp = new List<ChartDataSeries>();
            // Running total passed by reference into LoadBreathDataPoints: gaps between
            // consecutive sessions are added here, and each plotted record's clipped duration is
            // added there.
            TimeSpan totalAccumalatedDuration = new TimeSpan();
            DateTime previousSession = new DateTime();
            // firstSession suppresses the gap calculation for index 0, since there is no previous
            // session end yet.
            bool firstSession = true;
            // Shared by reference across all sessions, so once any session has clipped a record at
            // its actual start, later sessions no longer take that clipping path.
            bool splitSessionPass = true;


            if (sessions != null)
            {
                for (int i = 0; i < sessions.Count; i++)
                {
                    // A session whose start time has no matching key still gets an empty float
                    // series, keeping the one-series-per-session order intact.
                    if (!breathData.TryGetValue(((SessionInfoV6)sessions[i].sessionInfo).StartTime, out SessionData))
                    {
                        series = new ChartDataSeries();
                        series.X.DataType = typeof(float);
                        series.Y.DataType = typeof(float);
                        // The same add-or-create pattern appears in both branches so whichever
                        // session comes first creates the list entry.
                        if (!chartData.ContainsKey(breathType))
                        {
                            temp.Add(series);
                            chartData.Add(breathType, temp);

                        }
                        else
                        {
                            chartData[breathType].Add(series);
                        }
                    }
                    else
                    {
                        if (!firstSession)
                        {
                            // Adds the idle time between the previous session's end and this
                            // start, e.g. previous end 02:00, this start 02:45 adds 45 minutes.
                            totalAccumalatedDuration = (((SessionInfoV6)sessions[i].sessionInfo).StartTime - previousSession) + totalAccumalatedDuration;
                        }
                        // The split flag and accumulated duration come back updated and are
                        // carried into the next session.
                        series = LoadBreathDataPoints(breathType, SessionData, sessions[i], ref totalAccumalatedDuration, ref splitSessionPass);
                        if (!chartData.ContainsKey(breathType))
                        {
                            temp.Add(series);
                            chartData.Add(breathType, temp);

                        }
                        else
                        {
                            chartData[breathType].Add(series);
                        }
                    }
                    
                    // Updated even for sessions without data, so the next gap is measured from
                    // this session's end.
                    firstSession = false;
                    previousSession = ((SessionInfoV6)sessions[i].sessionInfo).EndTime;
                }
            }
				
		}

        /// <summary>
        /// Turns one session's records into a step series: each record yields two x values (its
        /// start and end in hours from actualStart) and two equal y values, so the chart draws a
        /// flat segment; holes between records are filled with -1 segments. Records are clipped to
        /// the group session's actualStartTime/actualEndTime, and plotted values are added to
        /// averageData.
        /// </summary>
        private ChartDataSeries LoadBreathDataPoints(BreathsType breathType, List<RelativeTimeData> relativeTimeData, GroupSessionInfo ventSession, ref TimeSpan totalAccumalatedDuration, ref bool splitSessionPass)
        {
            ChartDataSeries series = new ChartDataSeries();
            series.X.DataType = typeof(float);
            series.Y.DataType = typeof(float);
            // Offset from the session's StartTime up to which records have been consumed; used to
            // detect holes before the next record.
            TimeSpan durationUntilNow = new TimeSpan();
            DateTime beginSession = new DateTime();

            // beginSession is the later of the session's own start and the group session's actual
            // start; records ending before it are skipped.
            if (ventSession.sessionInfo != null && ((SessionInfoV6)ventSession.sessionInfo).StartTime < ventSession.actualStartTime)
            {
                beginSession = ventSession.actualStartTime;
            }
            else
            {
                beginSession = ((SessionInfoV6)ventSession.sessionInfo).StartTime;
            }
            // A null or empty record list returns an empty series with only its data types set.
            if (relativeTimeData != null && relativeTimeData.Count > 0)
            {
                for (int i = 0; i < relativeTimeData.Count; i++)
                {

                    // Stays zero for records that are skipped or marked -1, so they add nothing to
                    // the totals.
                    TimeSpan durationDuringSession = new TimeSpan();
                    // Once the consumed offset passes the actual end, no later record changes the
                    // series or the cursor.
                    if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(durationUntilNow) <= ventSession.actualEndTime)
                    {
                        // Records ending before beginSession are ignored without advancing the
                        // cursor, so the first visible record may then see a hole before it.
                        if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) >= beginSession)
                        {


							
                            // A record starting after the actual end is ignored and does not
                            // advance the cursor.
                            if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) <= ventSession.actualEndTime)
                            {
                                // -1 marks a record with no valid value: nothing is plotted or
                                // averaged, but the cursor still advances below.
                                if (((RelativeTimeDataV3)relativeTimeData[i]).Value != -1.0f)
                                {

                                    // A hole between the consumed offset and this record's start
                                    // is drawn as a -1 segment. Example: actualStart 00:00,
                                    // session start 01:00, cursor at 30 min, record at 45 min:
                                    // points (1.5, -1) and (1.75, -1), then the cursor moves to 45
                                    // min.
                                    if (((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime > durationUntilNow)
                                    {
                                        TimeSpan gapUntilNowSplitA = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(durationUntilNow) - this.actualStart;
                                        // Filler is only drawn when the hole starts at or after
                                        // the x origin, so no negative x values come from it.
                                        if (gapUntilNowSplitA.TotalMinutes >= 0)
                                        {
                                            series.X.Add(gapUntilNowSplitA.TotalMinutes / 60);
                                            series.Y.Add(-1.0f);
                                            TimeSpan splitDurationA = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(durationUntilNow);
                                            series.X.Add((gapUntilNowSplitA.TotalMinutes + splitDurationA.TotalMinutes) / 60);
                                            series.Y.Add(-1.0f);
                                        }

                                        durationUntilNow = ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime;
                                    }
                                    // Records with a positive offset and those at offset zero or
                                    // below pass through two branches with the same case layout;
                                    // each appends x-start, y, x-end here and the second y after
                                    // the branch.
                                    if (((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes > 0)
                                    {
                                        // Case where the record runs to or past the group
                                        // session's actual end.
                                        if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) >= ventSession.actualEndTime)
                                        {
                                            // The record starts inside the actual range, so only
                                            // its end is cut. Example: actualStart 00:00, session
                                            // start 06:00, record at 50 min lasting 20 min, actual
                                            // end 07:00: x runs 6.833 to 7.0 and only 10 minutes
                                            // are weighted.
                                            if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) >= ventSession.actualStartTime)
                                            {
                                                TimeSpan gapUntilNow = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                                series.X.Add(gapUntilNow.TotalMinutes / 60);
                                                series.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                // The overshoot past the actual end, subtracted from
                                                // both the end x and the weighted duration.
                                                TimeSpan splitSessionCorrection = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) - ventSession.actualEndTime;
                                                series.X.Add(((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes - splitSessionCorrection.TotalMinutes) + gapUntilNow.TotalMinutes) / 60);
                                                durationDuringSession = ((RelativeTimeDataV3)relativeTimeData[i]).Duration - splitSessionCorrection;
                                            }
                                            else if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) >= ventSession.actualStartTime && ((SessionInfoV6)ventSession.sessionInfo).StartTime <= ventSession.actualStartTime)
                                            {
                                                // Only the first record straddling an actual start,
                                                // across all sessions in this report, is clipped at
                                                // that start.
                                                if (splitSessionPass)
                                                {
                                                    if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) >= ventSession.actualStartTime)
                                                    {
                                                        TimeSpan gapSplitB = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                                        series.X.Add(gapSplitB.TotalMinutes / 60);
                                                        series.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                        series.X.Add(((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + gapSplitB.TotalMinutes) / 60));
                                                        durationDuringSession = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                                        splitSessionPass = false;
                                                    }
                                                    else if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) <= ventSession.actualStartTime)
                                                    {
                                                        // The record began before the actual start: its
                                                        // first point is pinned at x 0 and it spans only the
                                                        // part after actualStartTime, which matches the
                                                        // chart origin when that time equals actualStart.
                                                        TimeSpan gapSplitC = this.actualStart - this.actualStart;
                                                        series.X.Add(gapSplitC.TotalMinutes / 60);
                                                        series.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                        // Overlap after the actual start; it becomes both
                                                        // the end x and the weight.
                                                        TimeSpan splitSessionCorrectionD = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) - ventSession.actualStartTime;
                                                        series.X.Add((splitSessionCorrectionD.TotalMinutes + gapSplitC.TotalMinutes) / 60);
                                                        durationDuringSession = splitSessionCorrectionD;
                                                        splitSessionPass = false;
                                                    }
                                                }
                                                else
                                                {
                                                    // After the split flag is cleared, a straddling
                                                    // record is drawn in full from its own start, so its
                                                    // start x can be negative.
                                                    TimeSpan gapSplitEF = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                                    series.X.Add(gapSplitEF.TotalMinutes / 60);
                                                    series.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                    series.X.Add(((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + gapSplitEF.TotalMinutes) / 60));
                                                    durationDuringSession = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                                }
                                            }
                                            else
                                            {
                                                // Neither end nor start needs clipping here, so the
                                                // full record duration is plotted and weighted.
                                                TimeSpan gapUntilNowG = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                                series.X.Add(gapUntilNowG.TotalMinutes / 60);
                                                series.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                series.X.Add(((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + gapUntilNowG.TotalMinutes) / 60));
                                                durationDuringSession = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                            }
                                        }
                                        else if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) >= ventSession.actualStartTime && ((SessionInfoV6)ventSession.sessionInfo).StartTime <= ventSession.actualStartTime)
                                        {
                                            // Same start-straddle handling as above for a record
                                            // that ends before the actual end.
                                            if (splitSessionPass)
                                            {
                                                if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) >= ventSession.actualStartTime)
                                                {
                                                    TimeSpan gapSplitH = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                                    series.X.Add(gapSplitH.TotalMinutes / 60);
                                                    series.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                    series.X.Add(((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + gapSplitH.TotalMinutes) / 60));
                                                    durationDuringSession = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                                    splitSessionPass = false;
                                                }
                                                else if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) <= ventSession.actualStartTime)
                                                {
                                                    // Example: actual start 00:00, session start 23:00
                                                    // the evening before, record at 50 min lasting 30
                                                    // min: the overlap is 20 minutes, so x runs 0 to
                                                    // 0.333 and 20 minutes are weighted.
                                                    TimeSpan gapSplitI = this.actualStart - this.actualStart;
                                                    series.X.Add(gapSplitI.TotalMinutes / 60);
                                                    series.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                    TimeSpan splitSessionCorrectionJ = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) - ventSession.actualStartTime;
                                                    series.X.Add((splitSessionCorrectionJ.TotalMinutes + gapSplitI.TotalMinutes) / 60);
                                                    durationDuringSession = splitSessionCorrectionJ;
                                                    splitSessionPass = false;
                                                }
                                            }
                                            else
                                            {
                                                // Split already used: plotted unclipped from the
                                                // record's own start.
                                                DateTime sessionStart = ((SessionInfoV6)ventSession.sessionInfo).StartTime;
                                                TimeSpan gapSplitKL = sessionStart.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                                series.X.Add(gapSplitKL.TotalMinutes / 60);
                                                series.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                series.X.Add(((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + gapSplitKL.TotalMinutes) / 60));
                                                durationDuringSession = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;

                                            }
                                        }
                                        else
                                        {
                                            // The common case: the record lies inside the actual
                                            // range and is plotted with its full duration.
                                            TimeSpan gapMN = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                            series.X.Add(gapMN.TotalMinutes / 60);
                                            series.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                            series.X.Add(((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + gapMN.TotalMinutes) / 60));
                                            durationDuringSession = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                        }
                                        // Second y value closing the segment; with the two x
                                        // values above it gives a horizontal step at this record's
                                        // value.
                                        series.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                    }
                                    else
                                    {
                                        
                                            // Same case analysis as the branch above, taken when
                                            // the record's offset is zero or less, i.e. it starts
                                            // at the session start.
                                            if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) >= ventSession.actualEndTime)
                                            {
                                                if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) >= ventSession.actualStartTime)
                                                {
                                                    TimeSpan gapOP = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                                    series.X.Add(gapOP.TotalMinutes / 60);
                                                    series.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                    TimeSpan splitSessionCorrectionQ = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) - ventSession.actualEndTime;
                                                    series.X.Add(((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes - splitSessionCorrectionQ.TotalMinutes + gapOP.TotalMinutes)) / 60);
                                                    durationDuringSession = ((RelativeTimeDataV3)relativeTimeData[i]).Duration - splitSessionCorrectionQ;
                                                }
                                                else if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) >= ventSession.actualStartTime && ((SessionInfoV6)ventSession.sessionInfo).StartTime <= ventSession.actualStartTime)
                                                {
                                                    // Start-straddle clipping, again only while the
                                                    // shared split flag is still set.
                                                    if (splitSessionPass)
                                                    {
                                                        if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) >= ventSession.actualStartTime)
                                                        {
                                                            TimeSpan gapSplitR = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                                            series.X.Add(gapSplitR.TotalMinutes / 60);
                                                            series.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                            series.X.Add(((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + gapSplitR.TotalMinutes) / 60));
                                                            durationDuringSession = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                                            splitSessionPass = false;
                                                        }
                                                        else if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) <= ventSession.actualStartTime)
                                                        {
                                                            // Pinned at x 0, ending after the overlap with the
                                                            // actual start.
                                                            TimeSpan gapSplitS = this.actualStart - this.actualStart;
                                                            series.X.Add(gapSplitS.TotalMinutes / 60);
                                                            series.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                            TimeSpan splitSessionCorrectionT = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) - ventSession.actualStartTime;
                                                            series.X.Add((splitSessionCorrectionT.TotalMinutes + gapSplitS.TotalMinutes) / 60);
                                                            durationDuringSession = splitSessionCorrectionT;
                                                            splitSessionPass = false;
                                                        }

                                                    }
                                                    else
                                                    {
                                                        // Split already used: full record from its own
                                                        // start.
                                                        DateTime sessionStart = ((SessionInfoV6)ventSession.sessionInfo).StartTime;
                                                        TimeSpan gapSplitAB = sessionStart.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                                        series.X.Add(gapSplitAB.TotalMinutes / 60);
                                                        series.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                        series.X.Add(((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + gapSplitAB.TotalMinutes) / 60));
                                                        durationDuringSession = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                                    }
                                                }
                                                else
                                                {
                                                    // Record starts before the actual range but its
                                                    // session began later than the actual start, so it
                                                    // is plotted in full.
                                                    TimeSpan gapUC = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                                    series.X.Add(gapUC.TotalMinutes / 60);
                                                    series.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                    series.X.Add(((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + gapUC.TotalMinutes) / 60));
                                                    durationDuringSession = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                                }
                                            }
                                            else if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) >= ventSession.actualStartTime && ((SessionInfoV6)ventSession.sessionInfo).StartTime <= ventSession.actualStartTime)
                                            {
                                                // Record ends before the actual end but straddles
                                                // the actual start: same one-time clipping as above.
                                                if (splitSessionPass)
                                                {
                                                    if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) >= ventSession.actualStartTime)
                                                    {
                                                        TimeSpan gapSplitYZ = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                                        series.X.Add(gapSplitYZ.TotalMinutes / 60);
                                                        series.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                        series.X.Add(((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + gapSplitYZ.TotalMinutes) / 60));
                                                        durationDuringSession = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                                        splitSessionPass = false;
                                                    }
                                                    else if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) <= ventSession.actualStartTime)
                                                    {
                                                        // Clipped to the part after the actual start,
                                                        // starting at x 0.
                                                        TimeSpan gapSplitABAC = this.actualStart - this.actualStart;
                                                        series.X.Add(gapSplitABAC.TotalMinutes / 60);
                                                        series.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                        TimeSpan splitSessionCorrectionEF = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration) - ventSession.actualStartTime;
                                                        series.X.Add((splitSessionCorrectionEF.TotalMinutes + gapSplitABAC.TotalMinutes) / 60);
                                                        durationDuringSession = splitSessionCorrectionEF;
                                                        splitSessionPass = false;
                                                    }
                                                }
                                                else
                                                {

                                                    // Split already used: full duration from the
                                                    // record's own start.
                                                    DateTime sessionStart = ((SessionInfoV6)ventSession.sessionInfo).StartTime;
                                                    TimeSpan gapSplitAD = sessionStart.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                                    series.X.Add(gapSplitAD.TotalMinutes / 60);
                                                    series.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                    series.X.Add(((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + gapSplitAD.TotalMinutes) / 60));
                                                    durationDuringSession = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;

                                                }
                                            }
                                            else
                                            {
                                                // Record lies inside the actual range: full duration
                                                // plotted and weighted.
                                                DateTime sessionStart = ((SessionInfoV6)ventSession.sessionInfo).StartTime;
                                                TimeSpan gapAE = sessionStart.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                                series.X.Add(gapAE.TotalMinutes / 60);
                                                series.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                series.X.Add(((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + gapAE.TotalMinutes) / 60));
                                                durationDuringSession = ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                            }
                                        
                                        // Closing y value for the segment built in this branch.
                                        series.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                    }

                                    // Gets or creates the accumulator for this type; it is created
                                    // only when a valid record is actually plotted.
                                    TimeWeightedValue val;
                                    if (!averageData.TryGetValue(breathType, out val))
                                    {
                                        val = null;
                                    }
                                    if (val == null)
                                    {
                                        val = new TimeWeightedValue();
                                        averageData.Add(breathType, val);
                                    }

                                    if (val != null)
                                    {
                                        // Weighted by the plotted (possibly clipped) duration, so
                                        // a clipped record counts only for the visible part.
                                        val.Add(durationDuringSession, ((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                    }
                                }

                                // The cursor advances by the full record duration, even for -1
                                // records or records clipped above, because it tracks
                                // session-relative offsets used for hole detection.
                                durationUntilNow += ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                // Adds only the plotted duration, which is zero for -1 records.
                                totalAccumalatedDuration = totalAccumalatedDuration + durationDuringSession;

                            }
                        }
                    }
                }

            }
            // The series may contain only -1 filler points, or nothing, if no record passed the
            // checks.
            return series;
        }



        /// <summary>
        /// Clears the chart dictionary only on an explicit dispose, and in every case marks the
        /// object disposed and calls the base dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //Need this to prevent "Multiple calls to dispose"
            if (this.disposed == false)
            {
                try
                {
                    // Clearing affects any caller still holding the dictionary from ChartData,
                    // since it is the same instance.
                    if (disposing && chartData != null)
                    {
                        chartData.Clear();
                        chartData = null;
                    }
                }
                finally
                {
                    // In the finally block so the flag is set and the base cleanup runs even if
                    // clearing throws.
                    this.disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
    }
}

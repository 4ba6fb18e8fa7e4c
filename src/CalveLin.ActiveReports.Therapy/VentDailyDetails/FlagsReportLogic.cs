/*
 * Builds the flag chart series and the flag index averages for a one-day report window that starts
 * at the given date. The constructor fixes a 24-hour window and runs ProcessReportData at once.
 * That method clips the sessions to the window, decides whether the optional RE and FL rows apply,
 * lays down a background band series per row, then loads one event series per session for each
 * flag type into the shared chartData dictionary keyed by FlagType. When the parent is a
 * MerlinReportLogic it uses a larger row layout and averages session trends weighted by connect
 * time; otherwise it uses three rows and rounded daily indices. Every X value is hours measured
 * from actualStart, so CalculateTotalDuration must run before any series is built.
 */
using C1.Win.C1Chart;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V6;
using System;
using System.Collections.Generic;
using PSTD = CalveLin.TherapyDataContainers.PSTD;

namespace CalveLin.ActiveReports.Therapy.VentDailyDetails
{
    /// <summary>
    /// Business logic of ReportFlags control
    /// </summary>
    internal class FlagsReportLogic : TherapyDataReportLogic
    {
        #region Private Fields

        /// <summary>
        /// Guards Dispose so the chart data is released and base.Dispose runs only once.
        /// </summary>
        bool disposed = false;
        /// <summary>
        /// Set in ProcessReportData before any band is drawn; DrawBandForFlags and the row-choosing
        /// LoadFlagDataPoints overload read it to pick the row layout, so it must be set before
        /// those run.
        /// </summary>
        bool merlinFlagsGraph = false;
        /// <summary>
        /// Averages are kept to one decimal. avgPB, avgVS and avgRE are filled only on the Merlin
        /// path and stay 0 otherwise. On the other path, -1 means the day had no index entry.
        /// </summary>
        float avgPB = 0;
        float avgCA = 0;
        float avgOA = 0;
        float avgHY = 0;
        float avgRE = 0;
        float avgFL = 0;
        float avgVS = 0;

        /// <summary>
        /// Sum of the OA, CA and HY averages; on the non-Merlin path each term is clamped at 0
        /// first, so a missing (-1) index adds nothing.
        /// </summary>
        float ahi = 0;

        /// <summary>
        /// Holds one list of series per flag type. Band types (BVS, BHY and so on) and event types
        /// (VS, HY and so on) are separate keys. Created in ProcessReportData, cleared and set to
        /// null in Dispose.
        /// </summary>
        IDictionary<FlagType, IList<ChartDataSeries>> chartData = null;
        /// <summary>
        /// Expected in time order: CalculateTotalDuration reads the first entry's start and the
        /// last entry's end as the span. Each sessionInfo is cast to SessionInfoV6, so any other
        /// type throws InvalidCastException.
        /// </summary>
        IList<GroupSessionInfo> sessions = null;
        /// <summary>
        /// Requested report window; endDate is always startDate plus one day.
        /// </summary>
        DateTime startDate;
        DateTime endDate;
        /// <summary>
        /// Session span clipped to the window. actualStart is the zero point of every X value in
        /// every series. With no sessions these keep their default DateTime.
        /// </summary>
        DateTime actualStart;
        DateTime actualEnd;
        DateTime lastSessionStartTime;
        /// <summary>
        /// Clipped usage span; stays zero when there are no sessions, and then DrawBandForFlags
        /// adds no points.
        /// </summary>
        TimeSpan totalDuration;
        /// <summary>
        /// Decide whether the RE and FL rows exist. Together they select one of the three Merlin
        /// layouts, which shifts every row number.
        /// </summary>
        bool hasREFlag = false;
        bool hasFLFlag = false;
        #endregion Private Fields

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="FlagsReportLogic"/> class.
        /// </summary>
        /// <param name="logic">The logic.</param>
        /// <param name="sessions">The sessions.</param>
        /// <param name="start">The start.</param>
        public FlagsReportLogic(TherapyDataReportLogic logic, IList<GroupSessionInfo> sessions, DateTime start)
            : base(logic)
        {
            // The window is always exactly one day long; CalculateTotalDuration clips the sessions
            // against it.
            this.startDate = start;
            this.endDate = start.AddDays(1);
            this.sessions = sessions;

            // Runs last because it reads startDate, endDate and sessions. All results are ready
            // when construction ends, and the class has no way to recompute them.
            ProcessReportData();
        }

        #endregion

        #region Internal Properties

        /// <summary>
        /// Clipped session span computed once in the constructor.
        /// </summary>
        internal TimeSpan TotalDuration
        {
            get
            {
                return totalDuration;
            }
        }

        internal float AvgCA
        {
            get
            {
                return this.avgCA;
            }
        }
        
        internal float AvgOA
        {
            get
            {
                return this.avgOA;
            }
        }

        /// <summary>
        /// Hypopnea average, taken from avgHY.
        /// </summary>
        internal float AvgH
        {
            get
            {
                return this.avgHY;
            }
        }

        /// <summary>
        /// Sum of the OA, CA and HY averages computed in ProcessReportData.
        /// </summary>
        internal float AHI
        {
            get
            {
                return this.ahi;
            }
        }

        internal float AvgVS
        {
            get
            {
                return this.avgVS;
            }
        }

        internal float AvgPB
        {
            get
            {
                return this.avgPB;
            }
        }

        internal float AvgFL
        {
            get
            {
                return this.avgFL;
            }
        }

        internal float AvgRE
        {
            get
            {
                return this.avgRE;
            }
        }

        /// <summary>
        /// One series list per flag or band type. Returns null after Dispose.
        /// </summary>
        internal IDictionary<FlagType, IList<ChartDataSeries>> ChartData
        {
            get
            {
                return this.chartData;
            }
        }

        /// <summary>
        /// True when the report has sleep or vent data; this adds the RE row to the Merlin layout.
        /// </summary>
        internal bool HasRE_Flag
        {
            get
            {
                return this.hasREFlag;
            }
        }

        internal bool HasFL_Flag
        {
            get
            {
                return this.hasFLFlag;
            }
        }
        #endregion Internal Properties

        #region Private Methods

        /// <summary>
        /// Processes the report data.
        /// </summary>
        private void ProcessReportData()
        {
            // Created before any band or event is loaded, because DrawBandForFlags and
            // LoadFlagData both add to it. The duration is computed right after, because every
            // band length and X value depends on totalDuration and actualStart.
            this.chartData = new Dictionary<FlagType, IList<ChartDataSeries>>();

            //Calculate total duration
            CalculateTotalDuration(sessions);

            //Check whether reports has REFlag or FLFlag?
            if (this.HasSleepData || this.HasASVData)
            {
                // FL row is shown when either sleep or ASV data exists.
                hasFLFlag = true;
            }

            if (this.HasSleepData || this.HasVentData)
            {
                // RE row is shown when either sleep or vent data exists.
                hasREFlag = true;
            }

            // Merlin layout: up to seven rows, with averages weighted by connect time from
            // per-session trends. Otherwise a three-row layout with daily indices.
            if (this.Parent is MerlinReportLogic)
            {
                // Must be set before the bands are drawn, because DrawBandForFlags reads it on
                // each point.
                merlinFlagsGraph = true;

                //Draw Bands for each flags
                DrawBandForFlags(FlagType.BVS);
                // No BCA band is drawn; CA events use the row that BPA occupies in every layout,
                // so they sit on that band.
                DrawBandForFlags(FlagType.BPB);
                DrawBandForFlags(FlagType.BHY);

                // The RE and FL bands are drawn only when their row exists, matching the events
                // loaded below.
                if (this.HasRE_Flag)
                    DrawBandForFlags(FlagType.BRE);

                DrawBandForFlags(FlagType.BPA);
                DrawBandForFlags(FlagType.BOA);

                if (this.HasFL_Flag)
                    DrawBandForFlags(FlagType.BFL);

                //Load snore Flags
                IDictionary<DateTime, List<PSTD.RelativeTimeData>> snoreFlags = this.RDL.Session.GetSnoreFlags();
                // Snore events become one point per event at the VS row. The average is the trend
                // index weighted by each session's connect time.
                LoadFlagData(FlagType.VS, snoreFlags, sessions);
                avgVS = GetAverageValue(this.RDL.Session.GetTrendVibSnoreIndex(), sessions);

                //Load Periodic Breathing Flags
                IDictionary<DateTime, List<PSTD.RelativeTimeData>> pbFlags = this.RDL.Session.GetPeriodicBreathingFlags();
                // Periodic breathing is the one flag sent to LoadPBEventDataPoints, which fills
                // each event's whole span with points instead of plotting a single point.
                LoadFlagData(FlagType.PB, pbFlags, sessions);
                avgPB = GetAverageValue(this.RDL.Session.GetTrendPctOfNightInPB(), sessions);

                //Load Hypopnea Flags
                IDictionary<DateTime, List<PSTD.RelativeTimeData>> hypopneaFlags = this.RDL.Session.GetHypopneaFlags();
                LoadFlagData(FlagType.HY, hypopneaFlags, sessions);
                avgHY = GetAverageValue(this.RDL.Session.GetTrendHypopneaIndex(), sessions);

                //Load RERA Flags only when report has RE flag
                if (this.HasRE_Flag)
                {
                    // Loaded only with the RE row, so avgRE stays 0 when there is no RE row.
                    IDictionary<DateTime, List<PSTD.RelativeTimeData>> raFlags = this.RDL.Session.GetRERAFlags();
                    LoadFlagData(FlagType.RE, raFlags, sessions);
                    avgRE = GetAverageValue(this.RDL.Session.GetTrendRERAIndex(), sessions);
                }

                //Load CA Flags
                IDictionary<DateTime, List<PSTD.RelativeTimeData>> caFlags = this.RDL.Session.GetClearAirwayApneaFlags();
                LoadFlagData(FlagType.CA, caFlags, sessions);
                avgCA = GetAverageValue(this.RDL.Session.GetTrendClearAirwayApneaIndex(), sessions);

                //Load FL Flags only when report has FL flag
                if (this.HasFL_Flag)
                {
                    // Loaded only with the FL row, so avgFL stays 0 when there is no FL row.
                    IDictionary<DateTime, List<PSTD.RelativeTimeData>> flFlags = this.RDL.Session.GetFlowLimitationFlags();
                    LoadFlagData(FlagType.FL, flFlags, sessions);
                    avgFL = GetAverageValue(this.RDL.Session.GetTrendFlowLimIndex(), sessions);
                }

                //Load OA Flags
                IDictionary<DateTime, List<PSTD.RelativeTimeData>> oaFlags = this.RDL.Session.GetObstructedAirwayApneaFlags();
                LoadFlagData(FlagType.OA, oaFlags, sessions);
                avgOA = GetAverageValue(this.RDL.Session.GetTrendObstructedAirwayApneaIndex(), sessions);

                // Adds the three averages as GetAverageValue returned them, without clamping.
                ahi = avgOA + avgCA + avgHY;
            }
            else
            {
                //Draw Bands for each flags
                DrawBandForFlags(FlagType.BHY);
                // Rows in this layout are HY 1, OA 3 and PA 5. CA events are also placed at row 5.
                DrawBandForFlags(FlagType.BPA);
                DrawBandForFlags(FlagType.BOA);

                //Load Hypopnea Flags
                IDictionary<DateTime, List<PSTD.RelativeTimeData>> hypopneaFlags = this.RDL.Session.GetHypopneaFlags();
                LoadFlagData(FlagType.HY, hypopneaFlags, sessions);
                // Daily index looked up by the exact startDate key. If the key is missing this
                // gives -1, not 0.
                avgHY = GetRoundedValue(this.startDate, this.RDL.Day.GetHypopneaIndex());
                
                //Load CA Flags
                IDictionary<DateTime, List<PSTD.RelativeTimeData>> caFlags = this.RDL.Session.GetClearAirwayApneaFlags();
                LoadFlagData(FlagType.CA, caFlags, sessions);
                avgCA = GetRoundedValue(this.startDate, this.RDL.Day.GetClearAirwayApneaIndex());

                //Load OA Flags
                IDictionary<DateTime, List<PSTD.RelativeTimeData>> oaFlags = this.RDL.Session.GetObstructedAirwayApneaFlags();
                LoadFlagData(FlagType.OA, oaFlags, sessions);
                avgOA = GetRoundedValue(this.startDate, this.RDL.Day.GetObstructedAirwayApneaIndex());

                //Load FL Flags
                IDictionary<DateTime, List<PSTD.RelativeTimeData>> flFlags = this.RDL.Session.GetFlowLimitationFlags();
                // The non-Merlin row switch has no FL case, so no points are added to these
                // series; only avgFL carries FL information here.
                LoadFlagData(FlagType.FL, flFlags, sessions);
                avgFL = GetRoundedValue(this.startDate, this.RDL.Day.GetFlowLimitationIndex());

                // Clamping keeps -1 markers out of the sum. For example, OA -1, CA 2.3 and HY 4.1
                // give 0 + 2.3 + 4.1 = 6.4.
                ahi = Math.Max(avgOA, 0) + Math.Max(avgCA, 0) + Math.Max(avgHY, 0);


            }
        }

        /// <summary>
        /// Looks up one day's index by exact DateTime key and rounds it to one decimal. For
        /// example, a stored 4.16 returns 4.2.
        /// </summary>
        private float GetRoundedValue(DateTime date, IDictionary<DateTime, float> values)
        {
            float tmpValue = 0;
            if(values.TryGetValue(date, out tmpValue))
            {
                // The float is widened to double for Math.Round and narrowed back to float.
                return Convert.ToSingle(Math.Round(tmpValue,1));
            }

            // -1 marks a missing day. Callers clamp it for the AHI sum but keep it in the
            // individual averages.
            return -1;

        }
        /// <summary>
        /// Calculates the total duration.
        /// </summary>
        /// <param name="sessions">The sessions.</param>
        private void CalculateTotalDuration(IList<GroupSessionInfo> sessions)
        {
            // With null or empty sessions nothing is assigned, so actualStart, actualEnd and
            // totalDuration keep their defaults.
            if (sessions != null && sessions.Count > 0)
            {
                // The first session's start and the last session's end bound the span, so the list
                // must be in time order.
                DateTime qScoreSessionFirstStartTime = ((SessionInfoV6)sessions[0].sessionInfo).StartTime;
                DateTime qScoreSessionLastEndTime = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).EndTime;

                // Clamps the span into the window. For example, a 12:00–12:00 window with sessions
                // from 22:00 to 07:30 gives 22:00 and 07:30. A session begun at 10:00 would
                // instead start the span at 12:00.
                actualStart = qScoreSessionFirstStartTime < this.startDate ? this.startDate : qScoreSessionFirstStartTime;
                actualEnd = qScoreSessionLastEndTime > this.endDate ? this.endDate : qScoreSessionLastEndTime;

                // Same value as actualEnd minus actualStart; 9.5 hours in the example above.
                totalDuration = (qScoreSessionLastEndTime > this.endDate ? this.endDate : qScoreSessionLastEndTime) -
                                     (qScoreSessionFirstStartTime < this.startDate ? this.startDate : qScoreSessionFirstStartTime);

                lastSessionStartTime = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).StartTime;
            }
        }

        /// <summary>
        /// Fills one band series with points every 20 seconds across totalDuration at the row given
        /// to this band type by the current layout. This draws a horizontal strip that the matching
        /// events sit on.
        /// </summary>
        private void DrawBandForFlags(FlagType flag)
        {
            ChartDataSeries cds = new ChartDataSeries();
            List<ChartDataSeries> cdsList = new List<ChartDataSeries>();
            cds = new ChartDataSeries();
            cds.X.DataType = typeof(float);
            cds.Y.DataType = typeof(float);
            // The series is in the local list before any points are added; the list goes into
            // chartData below only when this flag has no entry yet.
            cdsList.Add(cds);

            double xOffSetValue = 0;
            int yOffSetValue = 0;

            // A zero or negative duration skips the loop and leaves the band series empty.
            if (totalDuration.TotalHours > 0)
            {
                // For 450 minutes of use this gives about 1350 points, since the step is a third
                // of a minute and float steps can add or lose one point at the end.
                while (xOffSetValue < totalDuration.TotalMinutes)
                {
                    if (merlinFlagsGraph)
                    {
                        // Layout with both optional rows: VS 1, FL 2, RE 3, HY 4, OA 5, PA 6, PB
                        // 7. These must match the event rows in the LoadFlagDataPoints overload
                        // and the PB row in LoadPBEventDataPoints.
                        if (HasRE_Flag && HasFL_Flag)
                        {
                            switch (flag)
                            {
                                case FlagType.BVS:
                                    yOffSetValue = 1;
                                    break;
                                    
                                case FlagType.BFL:
                                        yOffSetValue = 2;
                                        break;
                                case FlagType.BRE:
                                        yOffSetValue = 3;
                                        break;
                                case FlagType.BHY:
                                        yOffSetValue = 4;
                                        break;
                                case FlagType.BOA:
                                        yOffSetValue = 5;
                                        break;
                                case FlagType.BPA:
                                        yOffSetValue = 6;
                                        break;
                                case FlagType.BPB:
                                        yOffSetValue = 7;
                                        break;
                            }

                        }
                        else if (HasRE_Flag)
                        {
                            // RE-only layout: every row above VS moves down by one because there
                            // is no FL row, so PB ends at 6.
                            switch (flag)
                            {
                                case FlagType.BVS:
                                    yOffSetValue = 1;
                                    break;

                                case FlagType.BRE:
                                    yOffSetValue = 2;
                                    break;
                                case FlagType.BHY:
                                    yOffSetValue = 3;
                                    break;
                                case FlagType.BOA:
                                    yOffSetValue = 4;
                                    break;
                                case FlagType.BPA:
                                    yOffSetValue = 5;
                                    break;
                                case FlagType.BPB:
                                    yOffSetValue = 6;
                                    break;
                            }
                        }
                        else if (HasFL_Flag)
                        {
                            // FL-only layout: FL takes row 2, and HY through PB again shift down
                            // to end at 6.
                            switch (flag)
                            {
                                case FlagType.BVS:
                                    yOffSetValue = 1;
                                    break;

                                case FlagType.BFL:
                                    yOffSetValue = 2;
                                    break;
                                case FlagType.BHY:
                                    yOffSetValue = 3;
                                    break;
                                case FlagType.BOA:
                                    yOffSetValue = 4;
                                    break;
                                case FlagType.BPA:
                                    yOffSetValue = 5;
                                    break;
                                case FlagType.BPB:
                                    yOffSetValue = 6;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Non-Merlin rows 1, 3 and 5 leave gaps, and they match the HY, OA and CA
                        // event rows.
                        switch (flag)
                        {


                            case FlagType.BHY:
                                yOffSetValue = 1;
                                break;
                            case FlagType.BOA:
                                yOffSetValue = 3;
                                break;
                            case FlagType.BPA:
                                yOffSetValue = 5;
                                break;
                        }
                    }

                    // X is stored in hours from the start of the clipped span, the same unit the
                    // event loaders use.
                    cds.X.Add(xOffSetValue / 60);
                    cds.Y.Add(yOffSetValue);

                    xOffSetValue += 0.3333333333333333; //Vent Final Plan is to Plot data points every 20 seconds
                }

            }


            // The first band for a flag type creates its entry; a later call for the same type
            // appends one more series to it.
            if (!chartData.ContainsKey(flag))
            {
                cdsList.Add(cds);
                chartData.Add(flag, cdsList);
            }
            else
            {
                chartData[flag].Add(cds);
            }
        }

        /// <summary>
        /// Gets the average value.
        /// </summary>
        /// <param name="averageValues">The average values.</param>
        /// <param name="sessions">The sessions.</param>
        /// <returns></returns>
        private float GetAverageValue(IDictionary<DateTime, float> averageValues, IList<GroupSessionInfo> sessions)
        {
            // Computes a usage-weighted mean of per-session trend values. Each session's weight is
            // its connect time inside its actual window. For example, 4.0 over 2 h and 10.0 over 1
            // h give (4×7200 + 10×3600) / 10800 = 6.0.
            TimeSpan averageDurationCosumed = new TimeSpan();
            TimeSpan totalDurationCosumed = new TimeSpan();
            // Passed by ref into every GetSplitConnectTime call, so once one session clears it, no
            // later session gets the first-split handling.
            bool splitSessionPass = true;
            float avgValue = 0;
            float averageHourlyUsage = 0;

            IDictionary<DateTime, List<PSTD.RelativeTimeData>> connectorData = new Dictionary<DateTime, List<PSTD.RelativeTimeData>>();

            //Load ConnectorData
            connectorData = this.RDL.Session.GetConnectors();

            if (sessions != null && sessions.Count > 0)
            {
                //Calculate Total Usage Hours
                for (int i = 0; i < sessions.Count; i++)
                {
                    //Load Sessions
                    totalDurationCosumed = new TimeSpan();
                    // A session with no connector entry keeps zero connect time and so adds
                    // nothing below.
                    if (connectorData.TryGetValue(((SessionInfoV6)sessions[i].sessionInfo).StartTime, out List<PSTD.RelativeTimeData> sessionConnector))
                    {
                        totalDurationCosumed = GetSplitConnectTime(sessions[i], sessionConnector, ref splitSessionPass);
                    }

                    // A session with no trend value is skipped entirely; its connect time is not
                    // added to the weight.
                    if (averageValues.TryGetValue(((PSTD.V6.SessionInfoV6)sessions[i].sessionInfo).StartTime, out float averageValue))
                    {
                        // Zero connect time adds nothing to either the sum or the weight.
                        if(totalDurationCosumed.TotalSeconds == 0)
                        {
                            avgValue += 0;
                            averageDurationCosumed = averageDurationCosumed + totalDurationCosumed;
                        }
                        else
                        {
                            // A -1 trend value is left out of the sum, but its connect time is
                            // still added to the weight on the next line, so it counts as 0 in the
                            // mean.
                            if (averageValue != -1)
                            {
                                avgValue += averageValue * (float)totalDurationCosumed.TotalSeconds;
                            }

                            averageDurationCosumed = averageDurationCosumed + totalDurationCosumed;
                        }
                        

                        
                    }
                }

                // With no weighted time the result stays 0, which avoids dividing by zero.
                if (averageDurationCosumed.TotalSeconds > 0)
                {
                    // Rounded to one decimal. For example, a sum of 21600 over 10800 seconds gives
                    // 2.0.
                    averageHourlyUsage = (float) Math.Round(((avgValue) / (averageDurationCosumed.TotalSeconds)),1);
                }
            }


            return averageHourlyUsage;
        }

        /// <summary>
        /// Adds up the connector intervals of one group session, clipped to its
        /// actualStartTime–actualEndTime range. Its checks mirror the per-entry walk in
        /// LoadFlagDataPoints and LoadPBEventDataPoints.
        /// </summary>
        private TimeSpan GetSplitConnectTime(GroupSessionInfo ventSession, List<RelativeTimeData> relativeTimeData, ref bool splitSessionPass)
        {
            TimeSpan connectTimeDuration = new TimeSpan();
            TimeSpan timeOffSet = new TimeSpan();
            DateTime sessionSplitStartTime = new DateTime();
            // The split start is the later of the session start and the group's actualStartTime.
            // Intervals that end before it are ignored.
            if (ventSession.sessionInfo != null && ((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime < ventSession.actualStartTime)
            {
                sessionSplitStartTime = ventSession.actualStartTime;
            }
            else
            {
                sessionSplitStartTime = ((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime;
            }

            if (relativeTimeData != null && relativeTimeData.Count > 0)
            {
                for (int j = 0; j < relativeTimeData.Count; j++)
                {
                    TimeSpan duration = new TimeSpan();

                    // timeOffSet tracks how far into the session the walk has reached. Once
                    // session start plus offset passes actualEndTime, the remaining entries are
                    // skipped.
                    if ((((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime + timeOffSet) <= ventSession.actualEndTime)
                    {
                        // Skips intervals that end before the split start.
                        if ((((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime + (relativeTimeData[j].RelativeTime + relativeTimeData[j].Duration)) >= sessionSplitStartTime)
                        {
                            // Skips intervals that start after the actual end.
                            if ((((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime) <= ventSession.actualEndTime)
                            {
                                // A duration of -1 seconds marks an entry with no data. It adds no
                                // time, but the offset still advances by its duration below.
                                if (relativeTimeData[j].Duration.TotalSeconds != -1)
                                {
                                    // When an entry starts past the current offset, the offset
                                    // jumps to that start, so a gap between entries is not
                                    // counted.
                                    if (relativeTimeData[j].RelativeTime > timeOffSet)
                                    {
                                        TimeSpan noDataDuration = (((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime + timeOffSet) - this.actualStart;
                                        timeOffSet = relativeTimeData[j].RelativeTime; /// For Connect Time same sample for next session data NOT repeat
                                    }

                                    if (relativeTimeData[j].RelativeTime.TotalMinutes >= 0)
                                    {
                                        // An interval that runs past actualEndTime counts only up
                                        // to it. For example, one starting 30 min before the end
                                        // and lasting 45 min adds 30 min.
                                        if ((((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime + relativeTimeData[j].Duration) >= ventSession.actualEndTime
                                            && (((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime) >= ventSession.actualStartTime)
                                        {
                                            TimeSpan durationCrossedAcutalEnd = new TimeSpan();
                                            durationCrossedAcutalEnd = (((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime + relativeTimeData[j].Duration) - ventSession.actualEndTime;
                                            duration = relativeTimeData[j].Duration - durationCrossedAcutalEnd;
                                        }
                                        else if ((((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime + relativeTimeData[j].Duration) >= ventSession.actualStartTime
                                        && ((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime <= ventSession.actualStartTime)
                                        {
                                            // Only the first qualifying entry across all sessions
                                            // sharing this flag gets the split handling. Later
                                            // entries fall to the else branch and count their full
                                            // duration.
                                            if (splitSessionPass)
                                            {
                                                // When an entry starts exactly at actualStartTime,
                                                // this block and the next both run. Both give the
                                                // full duration, so the result is the same.
                                                if ((((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime) >= ventSession.actualStartTime)
                                                {
                                                    duration = relativeTimeData[j].Duration;
                                                    splitSessionPass = false;
                                                }
                                                // An interval that straddles actualStartTime counts
                                                // only the part after it. For example, one starting
                                                // 10 min before and lasting 40 min adds 30 min.
                                                if ((((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime) <= ventSession.actualStartTime)
                                                {
                                                    TimeSpan remainingDuration = new TimeSpan();
                                                    remainingDuration = (((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime + relativeTimeData[j].Duration) - ventSession.actualStartTime;
                                                    duration = remainingDuration;
                                                    splitSessionPass = false;

                                                }
                                            }
                                            else
                                            {
                                                TimeSpan noDataDuration = (((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime) - this.actualStart;
                                                duration = relativeTimeData[j].Duration;
                                            }
                                        }
                                        else
                                        {
                                            // Intervals wholly inside the range count their full
                                            // duration.
                                            duration = relativeTimeData[j].Duration;
                                        }

                                    }
                                }

                                // The offset advances by the full unclipped duration, while only
                                // the clipped duration is added to the total.
                                timeOffSet += relativeTimeData[j].Duration;
                                connectTimeDuration += duration;
                            }
                        }
                    }
                }
            }

            return connectTimeDuration;
        }

        /// <summary>
        /// Loads the flag data.
        /// </summary>
        /// <param name="flag">The flag.</param>
        /// <param name="flagData">The flag data.</param>
        /// <param name="sessions">The sessions.</param>
        private void LoadFlagData(FlagType flag, IDictionary<DateTime, List<PSTD.RelativeTimeData>> flagData,
                                      IList<GroupSessionInfo> sessions)
        {
            // For each session it builds one series for the given flag and appends it to
            // chartData[flag], so the list holds a series for each session in order. Sessions
            // without data get an empty series.
            ChartDataSeries cds;
            List<ChartDataSeries> cdsList = new List<ChartDataSeries>();
            // Starts fresh for each flag type and is shared by ref across that flag's sessions, as
            // in GetAverageValue.
            bool splitSessionPass = true;
            if (sessions != null && sessions.Count > 0)
            {
                for (int i = 0; i < sessions.Count; i++)
                {
                    List<PSTD.RelativeTimeData> data;

                    // Flag events are keyed by session start time. A session with no entry still
                    // gets a series with no points.
                    if (!flagData.TryGetValue(((PSTD.V6.SessionInfoV6)sessions[i].sessionInfo).StartTime, out data))
                    {
                        cds = new ChartDataSeries();
                        cds.X.DataType = typeof(float);
                        cds.Y.DataType = typeof(float);
                        cdsList.Add(cds);

                        if (!chartData.ContainsKey(flag))
                        {
                            cdsList.Add(cds);
                            chartData.Add(flag, cdsList);
                        }
                        else
                        {
                            chartData[flag].Add(cds);
                        }

                        continue;
                    }

                    //Draw DataPoints
                    if (flag == FlagType.PB)
                    {
                        // PB events fill their span with points; every other flag gets one point
                        // per event start.
                        cds = LoadPBEventDataPoints(flag, data, sessions[i],ref splitSessionPass);
                    }
                    else
                    {
                        cds = LoadFlagDataPoints(flag,data, sessions[i],ref splitSessionPass);
                    }

                    // Same add-or-append rule as for the empty series above.
                    if (!chartData.ContainsKey(flag))
                    {
                        cdsList.Add(cds);
                        chartData.Add(flag, cdsList);
                    }
                    else
                    {
                        chartData[flag].Add(cds);
                    }


                }
            }
        }

        /// <summary>
        /// Loads the flag data points.
        /// </summary>
        /// <param name="flagType">Type of the flag.</param>
        /// <param name="relativeTimeData">The relative time data.</param>
        /// <param name="ventSession">The vent session.</param>
        /// <returns></returns>
        private ChartDataSeries LoadFlagDataPoints(FlagType flagType, List<RelativeTimeData> relativeTimeData, 
            GroupSessionInfo ventSession, ref bool splitSessionPass)
        {
            // Walks one session's events with the same clipping checks as GetSplitConnectTime and
            // adds one point at each event's start, measured in hours from actualStart. Entries
            // are filtered on Value instead of Duration.
            ChartDataSeries cds = new ChartDataSeries();
            cds.X.DataType = typeof(float);
            cds.Y.DataType = typeof(float);

            TimeSpan timeOffSet = new TimeSpan();
            DateTime sessionSplitStartTime = new DateTime();

            // The split start is the later of the session start and the group's actualStartTime;
            // events that end before it are not plotted.
            if (ventSession.sessionInfo != null && ((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime < ventSession.actualStartTime)
            {
                sessionSplitStartTime = ventSession.actualStartTime;
            }
            else
            {
                sessionSplitStartTime = ((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime;
            }

            if (relativeTimeData != null && relativeTimeData.Count > 0)
            {
                for (int j = 0; j < relativeTimeData.Count; j++)
                {
                    TimeSpan dataSessionDiff = new TimeSpan();
                    TimeSpan actualEnddataSessionDiff = new TimeSpan();
                    TimeSpan actualStartdataSessionDiff = new TimeSpan();
                    TimeSpan durationCrossedAcutalEnd = new TimeSpan();
                    TimeSpan duration = new TimeSpan();
                    TimeSpan actual0dataSessionDiff = new TimeSpan();
                    TimeSpan splitactual0dataSessionDiff = new TimeSpan();
                    TimeSpan remainingDuration = new TimeSpan();
                    TimeSpan noDataDuration = new TimeSpan();

                    // Stops plotting once the running offset passes the session's actualEndTime.
                    if ((((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime + timeOffSet) <= ventSession.actualEndTime)
                    {
                        if ((((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime + (relativeTimeData[j].RelativeTime + relativeTimeData[j].Duration)) >= sessionSplitStartTime)
                        {
                            if ((((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime) <= ventSession.actualEndTime)
                            {
                                // A value of -1 marks a missing sample; it is not plotted, but the
                                // offset still advances below.
                                if (relativeTimeData[j].Value != -1)
                                {
                                    // When an event starts past the current offset, the offset
                                    // jumps to that start.
                                    if (relativeTimeData[j].RelativeTime > timeOffSet)
                                    {
                                        timeOffSet = relativeTimeData[j].RelativeTime;
                                    }

                                    // Negative relative times are never plotted.
                                    if (relativeTimeData[j].RelativeTime.TotalMinutes >= 0)
                                    {
                                        if ((((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime + relativeTimeData[j].Duration) >= ventSession.actualEndTime
                                            && (((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime) >= ventSession.actualStartTime)
                                        {
                                            // An event that runs past actualEndTime is still
                                            // plotted at its start. For example, a start 6 h 30
                                            // min after actualStart gives X = 6.5.
                                            dataSessionDiff = (((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime) - this.actualStart;
                                            AddFlagDataPoint(flagType, relativeTimeData[j].Value, dataSessionDiff.TotalMinutes / 60, ref cds);


                                            durationCrossedAcutalEnd = (((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime + relativeTimeData[j].Duration) - ventSession.actualEndTime;
                                            duration = relativeTimeData[j].Duration - durationCrossedAcutalEnd;
                                        }
                                        else if ((((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime + relativeTimeData[j].Duration) >= ventSession.actualStartTime
                                            && ((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime <= ventSession.actualStartTime)
                                        {
                                            // Only the first qualifying event across this flag's
                                            // sessions takes the split handling.
                                            if (splitSessionPass)
                                            {
                                                if ((((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime) >= ventSession.actualStartTime)
                                                {
                                                    actual0dataSessionDiff = (((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime) - this.actualStart;
                                                    AddFlagDataPoint(flagType, relativeTimeData[j].Value, actual0dataSessionDiff.TotalMinutes / 60, ref cds);
                                                    duration = relativeTimeData[j].Duration;
                                                    splitSessionPass = false;
                                                }
                                                if ((((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime) <= ventSession.actualStartTime)
                                                {
                                                    // This difference is zero, so an event that began
                                                    // before actualStartTime is drawn at the left edge,
                                                    // X = 0.
                                                    splitactual0dataSessionDiff = this.actualStart - this.actualStart;
                                                    AddFlagDataPoint(flagType, relativeTimeData[j].Value, splitactual0dataSessionDiff.TotalMinutes / 60, ref cds);
                                                    remainingDuration = (((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime + relativeTimeData[j].Duration) - ventSession.actualStartTime;
                                                    duration = remainingDuration;
                                                    splitSessionPass = false;

                                                }
                                            }
                                            else
                                            {
                                                 // Later events are placed by their own start
                                                 // relative to actualStart.
                                                 noDataDuration = ((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime - this.actualStart;
                                                AddFlagDataPoint(flagType, relativeTimeData[j].Value, noDataDuration.TotalMinutes / 60, ref cds);
                                                duration = relativeTimeData[j].Duration;
                                            }
                                        }
                                        else
                                        {
                                            // Events wholly inside the range are placed at their
                                            // start time.
                                            noDataDuration = ((PSTD.V6.SessionInfoV6)ventSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime - this.actualStart;
                                            AddFlagDataPoint(flagType, relativeTimeData[j].Value, noDataDuration.TotalMinutes / 60, ref cds);
                                            duration = relativeTimeData[j].Duration;
                                        }
                                    }
                                }

                                // The offset moves by the event's full duration, so the next entry
                                // is compared against the end of this one.
                                timeOffSet += relativeTimeData[j].Duration;
                            }
                        }
                    }
                }
            }

            return cds;
        }

        /// <summary>
        /// Loads the flag data points.
        /// </summary>
        /// <param name="flagType">Type of the flag.</param>
        /// <param name="relativeValue">The relative value.</param>
        /// <param name="ds">The data series.</param>
        private void LoadFlagDataPoints(FlagType flagType, float relativeValue, ref ChartDataSeries ds)
        {
            // Adds the Y row for an event type in the current layout, but only for positive
            // values. A zero, negative or unmapped type adds nothing. For example, FL in the
            // non-Merlin layout has no case and is dropped.
            if (relativeValue > 0)
            {
                if (merlinFlagsGraph)
                {
                    // Both optional rows: VS 1, FL 2, RE 3, HY 4, OA 5, CA 6, matching the band
                    // rows in DrawBandForFlags.
                    if (HasFL_Flag && HasRE_Flag)
                    {
                        switch (flagType)
                        {
                            case FlagType.VS:
                                ds.Y.Add(1);
                                break;
                            case FlagType.FL:
                                ds.Y.Add(2);
                                break;
                            case FlagType.RE:
                                ds.Y.Add(3);
                                break;

                            case FlagType.HY:
                                ds.Y.Add(4);
                                break;

                            case FlagType.OA:
                                ds.Y.Add(5);
                                break;

                            case FlagType.CA:
                                ds.Y.Add(6);
                                break;
                        }

                    }
                    else if (HasRE_Flag)
                    {
                        // RE only: every row above VS moves down by one compared with the layout
                        // with both rows.
                        switch (flagType)
                        {
                            case FlagType.VS:
                                ds.Y.Add(1);
                                break;

                            case FlagType.RE:
                                ds.Y.Add(2);
                                break;

                            case FlagType.HY:
                                ds.Y.Add(3);
                                break;

                            case FlagType.OA:
                                ds.Y.Add(4);
                                break;

                            case FlagType.CA:
                                ds.Y.Add(5);
                                break;
                        }
                    }
                    else if (HasFL_Flag)
                    {
                        // FL only: FL takes row 2, and HY, OA and CA shift down the same way.
                        switch (flagType)
                        {
                            case FlagType.VS:
                                ds.Y.Add(1);
                                break;
                            case FlagType.FL:
                                ds.Y.Add(2);
                                break;

                            case FlagType.HY:
                                ds.Y.Add(3);
                                break;

                            case FlagType.OA:
                                ds.Y.Add(4);
                                break;

                            case FlagType.CA:
                                ds.Y.Add(5);
                                break;
                        }
                    }

                }
                else
                {
                    // Non-Merlin rows 1, 3 and 5 sit on the BHY, BOA and BPA bands.
                    switch (flagType)
                    {
                        
                        case FlagType.HY:
                            ds.Y.Add(1);
                            break;

                        case FlagType.OA:
                            ds.Y.Add(3);
                            break;

                        case FlagType.CA:
                            ds.Y.Add(5);
                            break;
                    }
                }
                
            }
        }

        private void AddFlagDataPoint(FlagType flagType, float relativeValue, double x, ref ChartDataSeries ds)
        {
            // X is added only when the overload added a Y, so the two arrays stay the same length.
            // For example, a value of 0 adds neither.
            int yCount = ds.Y.Length;
            LoadFlagDataPoints(flagType, relativeValue, ref ds);
            if (ds.Y.Length > yCount)
            {
                ds.X.Add(x);
            }
        }

        /// <summary>
        /// Loads the relative time data points.
        /// </summary>
        /// <param name="relativeTimeData">The relative time data.</param>
        /// <param name="qseriesSession">The qseries session.</param>
        /// <returns></returns>
        private ChartDataSeries LoadPBEventDataPoints(FlagType leak, List<RelativeTimeData> relativeTimeData, GroupSessionInfo qseriesSession,
            ref bool splitSessionPass)
        {
            // For each periodic breathing event, adds points every 20 seconds across the event's
            // clipped span at the PB row. This draws a filled run rather than a single mark.
            ChartDataSeries cds = new ChartDataSeries();
            cds.X.DataType = typeof(float);
            cds.Y.DataType = typeof(float);
            TimeSpan timeOffSet = new TimeSpan();
            DateTime sessionSplitStartTime = new DateTime();
            int yOffset;
            // The PB row is 7 when both optional rows exist and 6 otherwise, the same row as the
            // BPB band in DrawBandForFlags.
            if (HasFL_Flag && HasRE_Flag)
            {
                yOffset = 7;
            }
            else
            {
                yOffset = 6;
            }

            // The split start is the later of the session start and the group's actualStartTime.
            if (qseriesSession.sessionInfo != null && ((SessionInfoV6)qseriesSession.sessionInfo).StartTime < qseriesSession.actualStartTime)
            {
                sessionSplitStartTime = qseriesSession.actualStartTime;
            }
            else
            {
                sessionSplitStartTime = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime;
            }


            if (relativeTimeData != null && relativeTimeData.Count > 0)
            {
                for (int j = 0; j < relativeTimeData.Count; j++)
                {
                    TimeSpan dataSessionDiff;
                    TimeSpan durationCrossedAcutalEnd;
                    TimeSpan duration;
                    TimeSpan splitactual0dataSessionDiff;
                    TimeSpan remainingDuration;
                    TimeSpan noDataDuration;


                    if ((((SessionInfoV6)qseriesSession.sessionInfo).StartTime + timeOffSet) <= qseriesSession.actualEndTime)
                    {
                        if ((((SessionInfoV6)qseriesSession.sessionInfo).StartTime + (relativeTimeData[j].RelativeTime + relativeTimeData[j].Duration)) >= sessionSplitStartTime)
                        {
                            if ((((SessionInfoV6)qseriesSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime) <= qseriesSession.actualEndTime)
                            {
                                // A duration of -1 seconds marks an entry with no data; it is not
                                // plotted, but it still advances the offset.
                                if ((float)relativeTimeData[j].Duration.TotalSeconds != -1)
                                {
                                    if (relativeTimeData[j].RelativeTime > timeOffSet)
                                    {
                                        timeOffSet = relativeTimeData[j].RelativeTime;
                                    }

                                    if (relativeTimeData[j].RelativeTime.TotalMinutes >= 0)
                                    {
                                        if ((((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime + relativeTimeData[j].Duration) >= qseriesSession.actualEndTime
                                            && (((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime) >= qseriesSession.actualStartTime)
                                        {
                                            dataSessionDiff = (((SessionInfoV6)qseriesSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime) - actualStart;

                                            durationCrossedAcutalEnd = (((SessionInfoV6)qseriesSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime + relativeTimeData[j].Duration) - qseriesSession.actualEndTime;

                                            // Runs from the event start to the clipped end. For
                                            // example, an event 90 min after actualStart lasting 3
                                            // min gives about nine points starting at X = 1.5.
                                            for (Double offset = dataSessionDiff.TotalMinutes; offset < (relativeTimeData[j].Duration.TotalMinutes - durationCrossedAcutalEnd.TotalMinutes + dataSessionDiff.TotalMinutes); offset += 0.3333333333333333) //Vent Final Plan is to Plot  data points every 20 sec
                                            {
                                                cds.X.Add(offset / 60);
                                                cds.Y.Add(yOffset);
                                            }

                                            duration = relativeTimeData[j].Duration - durationCrossedAcutalEnd;
                                        }
                                        else if ((((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime + relativeTimeData[j].Duration) >= qseriesSession.actualStartTime
                                             && ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime <= qseriesSession.actualStartTime)
                                        {
                                            if (splitSessionPass)
                                            {
                                                if ((((SessionInfoV6)qseriesSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime) >= qseriesSession.actualStartTime)
                                                {
                                                    dataSessionDiff = (((SessionInfoV6)qseriesSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime) - actualStart;

                                                    // The event lies after actualStartTime, so the whole
                                                    // duration is filled from its own start.
                                                    for (Double offset = dataSessionDiff.TotalMinutes; offset < (relativeTimeData[j].Duration.TotalMinutes + dataSessionDiff.TotalMinutes); offset += 0.3333333333333333) //Vent Final Plan is to Plot data points every 20 sec
                                                    {
                                                        cds.X.Add(offset / 60);
                                                        cds.Y.Add(yOffset);
                                                    }

                                                    duration = relativeTimeData[j].Duration;

                                                    splitSessionPass = false;
                                                }
                                                if ((((SessionInfoV6)qseriesSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime) <= qseriesSession.actualStartTime)
                                                {
                                                    // This is zero, so the run begins at X = 0 and
                                                    // covers only the part after actualStartTime.
                                                    splitactual0dataSessionDiff = actualStart - actualStart;
                                                    // The part of the event after actualStartTime; for
                                                    // example, 40 min starting 10 min early leaves 30
                                                    // min, about 90 points.
                                                    remainingDuration = (((SessionInfoV6)qseriesSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime + relativeTimeData[j].Duration) - qseriesSession.actualStartTime;
                                                    for (Double offset = splitactual0dataSessionDiff.TotalMinutes; offset < (remainingDuration.TotalMinutes + splitactual0dataSessionDiff.TotalMinutes); offset += 0.3333333333333333) //Vent Final Plan is to Plot data points every 20 sec
                                                    {
                                                        cds.X.Add(offset / 60);
                                                        cds.Y.Add(yOffset);
                                                    }

                                                    duration = remainingDuration;
                                                    splitSessionPass = false;

                                                }
                                            }
                                            else
                                            {
                                                // Later events in the split range are filled over
                                                // their full duration from their own start.
                                                noDataDuration = (((SessionInfoV6)qseriesSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime) - actualStart;
                                                for (Double offset = noDataDuration.TotalMinutes; offset < (relativeTimeData[j].Duration.TotalMinutes + noDataDuration.TotalMinutes); offset += 0.3333333333333333) //Vent Final Plan is to Plot data points every 20 sec
                                                {
                                                    cds.X.Add(offset / 60);
                                                    cds.Y.Add(yOffset);
                                                }

                                                duration = relativeTimeData[j].Duration;
                                            }
                                        }
                                        else
                                        {
                                            // Events wholly inside the range are filled from their
                                            // start over their full duration.
                                            dataSessionDiff = (((SessionInfoV6)qseriesSession.sessionInfo).StartTime + relativeTimeData[j].RelativeTime) - actualStart;
                                            for (Double offset = dataSessionDiff.TotalMinutes; offset < (relativeTimeData[j].Duration.TotalMinutes + dataSessionDiff.TotalMinutes); offset += 0.3333333333333333) //Vent Final Plan is to Plot data points every 20 sec
                                            {
                                                cds.X.Add(offset / 60);
                                                cds.Y.Add(yOffset);
                                            }
                                            duration = relativeTimeData[j].Duration;
                                        }

                                    }
                                }

                                // The offset advances by the full event duration, as in the other
                                // walkers.
                                timeOffSet += relativeTimeData[j].Duration;
                            }
                        }
                    }
                }
            }

            return cds;
        }

        #endregion



        #region Dispose

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources;
        /// <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Later calls skip all cleanup because disposed is already true.
            if (!disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (chartData != null)
                        {
                            // Empties and drops the series dictionary, so ChartData returns null
                            // afterward.
                            chartData.Clear();
                            chartData = null;
                        }
                    }
                }
                finally
                {
                    // Inside finally, so the flag is set and the base class disposes even if
                    // clearing throws.
                    disposed = true;
                    base.Dispose(disposing);
                }
            }
        }

        #endregion
    }

}

/*
 * Builds the chart series and daily averages for a flags report covering one day of therapy
 * sessions. The constructor records a 24-hour window and immediately runs ProcessReportData. That
 * method clips the session span to the day and adds a constant background band for each flag row.
 * Then, for each flag type, it adds one series per session and a connect-time-weighted average
 * taken from the session trend data. Every plotted point has x in hours from the clipped day start
 * and y equal to the fixed row number from FlagDataPoint. Callers read the averages, AHI and
 * ChartData through properties, and Dispose clears the series dictionary.
 */
namespace CalveLin.ActiveReports.Therapy.NirvanaDetails
{
    using C1.Win.C1Chart;
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    using RDL = CalveLin.TherapyDataContainers.PSTD;

    /// <summary>
    /// Reads session flags, trends and connectors through the RDL member inherited from
    /// TherapyDataReportLogic. Every result is computed once in the constructor, and nothing here
    /// recomputes it later.
    /// </summary>
    internal class FlagsReportLogic : TherapyDataReportLogic
    {
        #region Private Members

        // Flag averages
        private float avgVB;
        /// <summary>
        /// avgPB through avgVS are set in ProcessReportData from GetAverageValue, so each is a
        /// weighted mean rounded to one decimal.
        /// </summary>
        private float avgPB;
        private float avgCA;
        private float avgOA;
        private float avgHY;
        private float avgRE;
        private float avgFL;
        private float avgVS;

        // Flags line data points
        private IDictionary<FlagType, IList<ChartDataSeries>> chartData;

        // session info
        private IList<GroupSessionInfo> sessions;

        // start time and end time
        private DateTime startDate;
        /// <summary>
        /// Exclusive end of the day window, set in the constructor to startDate plus one day.
        /// </summary>
        private DateTime endDate;

        // actual start time and actual end time
        private DateTime actualStart;
        /// <summary>
        /// actualStart and actualEnd are the first session start and last session end, clipped into
        /// startDate..endDate; actualStart is also the x origin for every flag point.
        /// </summary>
        private DateTime actualEnd;

        // start time of last session day
        private DateTime lastSessionStartTime;

        // total session duration
        private TimeSpan totalDuration;

        /// <summary>
        /// Sum of the OA, CA and HY averages, set at the end of ProcessReportData.
        /// </summary>
        private float ahi;

        #endregion

        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="FlagsReportLogic" /> class.
        /// </summary>
        /// <param name="logic"> TherapyDataReportLogic </param>
        /// <param name="sessions"> sessions</param>
        /// <param name="start"> date of the day</param>
        public FlagsReportLogic(TherapyDataReportLogic logic, IList<GroupSessionInfo> sessions, DateTime start)
            : base(logic)
        {
            this.startDate = start;
            // The window is exactly 24 hours from start; any session time after it is cut off at
            // endDate.
            this.endDate = start.AddDays(1);
            this.sessions = sessions;
            // All computation runs here, so every property already holds its final value when
            // construction returns. The sessions list must be ordered by time, because
            // CalculateTotalDuration reads only its first and last entries.
            this.ProcessReportData();
        }

        #endregion

        #region Internal Properties
        /// <summary>
        /// Clipped span from the first session start to the last session end inside the day; zero
        /// when there are no sessions.
        /// </summary>
        internal TimeSpan TotalDuration
        {
            get { return totalDuration; }
        }

        internal float AvgVS
        {
            get { return avgVS; }
        }

        internal float AvgVB
        {
            get { return avgVB; }
        }

        internal float AvgPB
        {
            get { return avgPB; }
        }

        internal float AvgCA
        {
            get { return avgCA; }
        }

        internal float AvgOA
        {
            get { return avgOA; }
        }

        /// <summary>
        /// Returns avgRE; AvgH below returns avgHY.
        /// </summary>
        internal float AvgRERA
        {
            get { return avgRE; }
        }

        internal float AvgH
        {
            get { return avgHY; }
        }

        internal float AvgFL
        {
            get { return avgFL; }
        }

        /// <summary>
        /// Sum of three values that are each already rounded to one decimal.
        /// </summary>
        public float AHI
        {
            get { return ahi; }
        }

        /// <summary>
        /// Keyed by flag type, with band keys such as BVS and flag keys such as VS as separate
        /// entries. Each flag key holds one series per session in session order, and each band key
        /// holds one series. Returns null after Dispose.
        /// </summary>
        internal IDictionary<FlagType, IList<ChartDataSeries>> ChartData
        {
            get { return this.chartData; }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Process flags report data.
        /// </summary>
        private void ProcessReportData()
        {
            // Created first because both DrawBandForFlags and LoadFlagData add into it.
            this.chartData = new Dictionary<FlagType, IList<ChartDataSeries>>();

            // Must run before the bands and flag loads: bands read totalDuration, and every flag
            // point's x is measured from actualStart.
            this.CalculateTotalDuration(this.sessions);

            // Draws Band, when there are secessions, the band is drawn for the whole day
            this.DrawBandForFlags(FlagType.BVS);
            this.DrawBandForFlags(FlagType.BPB);
            this.DrawBandForFlags(FlagType.BRE);
            this.DrawBandForFlags(FlagType.BHY);
            this.DrawBandForFlags(FlagType.BFL);
            // BPA shares row 6 with CA in FlagDataPoint, so it is the background for the CA line.
            this.DrawBandForFlags(FlagType.BPA);
            this.DrawBandForFlags(FlagType.BOA);

            // Draws the span flags
            this.LoadFlagData(FlagType.VS, this.RDL.Session.GetSnoreFlags(), sessions);
            // Each flag is loaded and then averaged from its matching trend dictionary. The two
            // steps don't depend on each other: each LoadFlagData call starts its own
            // split-session flag, and each GetAverageValue call fetches the connectors again.
            avgVS = GetAverageValue(this.RDL.Session.GetTrendVibSnoreIndex(), sessions);

            this.LoadFlagData(FlagType.PB, this.RDL.Session.GetPeriodicBreathingFlags(), sessions);
            avgPB = GetAverageValue(this.RDL.Session.GetTrendPctOfNightInPB(), sessions);

            this.LoadFlagData(FlagType.RE, this.RDL.Session.GetRERAFlags(), sessions);
            avgRE = GetAverageValue(this.RDL.Session.GetTrendRERAIndex(), sessions);

            this.LoadFlagData(FlagType.HY, this.RDL.Session.GetHypopneaFlags(), sessions);
            // The three-argument calls pass true, the same as the two-argument overload, so every
            // average set here is rounded to one decimal.
            avgHY = GetAverageValue(this.RDL.Session.GetTrendHypopneaIndex(), sessions, true);

            this.LoadFlagData(FlagType.FL, this.RDL.Session.GetFlowLimitationFlags(), sessions);
            avgFL = GetAverageValue(this.RDL.Session.GetTrendFlowLimIndex(), sessions);

            this.LoadFlagData(FlagType.CA, this.RDL.Session.GetClearAirwayApneaFlags(), sessions);
            avgCA = GetAverageValue(this.RDL.Session.GetTrendClearAirwayApneaIndex(), sessions, true);

            this.LoadFlagData(FlagType.OA, this.RDL.Session.GetObstructedAirwayApneaFlags(), sessions);
            avgOA = GetAverageValue(this.RDL.Session.GetTrendObstructedAirwayApneaIndex(), sessions, true);

            // Adds the rounded averages, for example 1.2 + 0.4 + 2.3 = 3.9, so the result can
            // differ slightly from a sum of unrounded values.
            ahi = avgOA + avgCA + avgHY;
        }

        /// <summary>
        /// Calculate total session duration for each day
        /// </summary>
        /// <param name="sessions">session list for the day</param>
        private void CalculateTotalDuration(IList<GroupSessionInfo> sessions)
        {
            // With no sessions, totalDuration stays zero and actualStart and actualEnd keep their
            // default DateTime values, so every band is empty.
            if (sessions.Count > 0)
            {
                // The cast to SessionInfoV6 throws InvalidCastException for any other session info
                // type; only the first start and the last end are read.
                DateTime start = ((RDL.V6.SessionInfoV6)sessions[0].sessionInfo).StartTime;
                DateTime end = ((RDL.V6.SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).EndTime;

                this.actualStart = start < this.startDate ? this.startDate : start;
                this.actualEnd = end > this.endDate ? this.endDate : end;

                // Equals actualEnd minus actualStart. Example: a day of 00:00 to 24:00, a first
                // session starting at 22:00 the evening before and a last session ending at 06:30
                // give 00:00 to 06:30, so 6.5 hours. If all sessions lie outside the day, the
                // result can be negative.
                this.totalDuration = (end > this.endDate ? this.endDate : end) - (start < this.startDate ? this.startDate : start);
                
                // Keeps the last session's raw start time, not clipped to the day.
                lastSessionStartTime = ((RDL.V6.SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).StartTime;
            }
        }

        /// <summary>
        /// Draws the band for a flag
        /// </summary>
        /// <param name="flag">flag type</param>
        private void DrawBandForFlags(FlagType flag)
        {
            // A band is a flat line across the whole clipped day at the flag's row, one point
            // every 20 seconds, drawn behind the flag series at the same height.
            ChartDataSeries chartSeries = new ChartDataSeries();
            chartSeries.X.DataType = typeof(float);
            chartSeries.Y.DataType = typeof(float);   

            List<PointF> points = new List<PointF>();

            // Example: a totalDuration of 1 hour gives 180 points at x = 0, 0.00556, ..., 0.99444
            // hours. A zero or negative duration gives an empty series.
            for (TimeSpan t = TimeSpan.Zero; t < this.totalDuration; t = t.Add(TimeSpan.FromSeconds(20)))
            {
                points.Add(new PointF((float)t.TotalHours, this.FlagDataPoint(flag)));
            }

            chartSeries.PointData.CopyDataIn(points.ToArray());

            // ProcessReportData calls this once per band key, so each band list ends up holding
            // one series.
            if (!this.chartData.ContainsKey(flag))
            {
                this.chartData.Add(flag, new List<ChartDataSeries>());
            }

            this.chartData[flag].Add(chartSeries);
        }

        /// <summary>
        /// Calculates the average value across sessions of the day, rounded to one decimal.
        /// </summary>
        /// <param name="averageValues">IDictionary<DateTime, float> return from the DLL</param>
        /// <param name="sessions"> IList<GroupSessionInfo> </param>
        private float GetAverageValue(IDictionary<System.DateTime, float> averageValues, IList<GroupSessionInfo> sessions)
        {
            // Passes rounded = true, so results match the HY, CA and OA calls that pass true
            // explicitly.
            return GetAverageValue(averageValues, sessions, true);
        }

        /// <summary>
        /// Calculates the average value across sessions of the day.
        /// Removed -1f points in calculation. Considers only actual session connect tine between start date and enddate
        /// </summary>
        /// <param name="averageValues">IDictionary<DateTime, float> return from the DLL</param>
        /// <param name="sessions"> IList<GroupSessionInfo> </param>
        /// <param name="rounded">boolean variable not rounded if false </param>
        private float GetAverageValue(IDictionary<System.DateTime, float> averageValues, IList<GroupSessionInfo> sessions, bool rounded)
        {
            // Weights each session's trend value by that session's connect time inside its window:
            // result = sum of max(value, 0) × connect seconds, divided by the total connect
            // seconds.
            TimeSpan totalConnectTime = TimeSpan.Zero;
            // Passed by ref to GetSplitConnectTime for every session in this call, so the
            // start-of-window trimming applies to at most one connector interval per call.
            bool splitSessionPass = true;
            float flagDataPointSum = 0.0f;
            float avgFlagvalue = 0.0f;

            // Connectors are keyed by session start time, the same key used for the trend
            // dictionaries and the flag data.
            IDictionary<DateTime, List<RDL.RelativeTimeData>> connects = this.RDL.Session.GetConnectors();

            // loop through each session
            for (int k = 0; k < sessions.Count; k++)
            {
                List<RDL.RelativeTimeData> connectValue;
                TimeSpan connectDuration = TimeSpan.Zero;

                // find the connect value for the session 
                if (connects.TryGetValue(((RDL.V6.SessionInfoV6)sessions[k].sessionInfo).StartTime, out connectValue))
                {
                    // get the connect time between start time and end time
                    connectDuration = this.GetSplitConnectTime(sessions[k], connectValue, ref splitSessionPass);
                    totalConnectTime += connectDuration;
                }

                // find the average value for the session 
                float averageValue;
                // A session that has connect time but no trend entry still adds to the
                // denominator, which pulls the average toward zero.
                if (averageValues.TryGetValue(((RDL.V6.SessionInfoV6)sessions[k].sessionInfo).StartTime, out averageValue))
                {
                    // average value is multiplied by the duration to get the weighed value and summed across all sessions of the day.
                    flagDataPointSum += (averageValue <= 0 ? 0 : averageValue) * (float)connectDuration.TotalSeconds;
                }
            }

            // With no connect time at all (no sessions, or no matching connectors), the method
            // returns 0 and never divides.
            if (totalConnectTime > TimeSpan.Zero)
            {
                // weighted average value
                float flagAvgVal = (float)(flagDataPointSum / totalConnectTime.TotalSeconds);
                if (rounded == true)
                {
                    // Math.Round with a digit count uses banker's rounding, so a midpoint goes to
                    // the even digit: 2.25 becomes 2.2.
                    avgFlagvalue = (float)Math.Round(flagAvgVal, 1);
                }
                else
                {
                    avgFlagvalue = flagAvgVal;
                }
            }

            return avgFlagvalue;
        }

        /// <summary>
        /// Calculates the connect time and removes the -1F and the connect time outside the start and end dates.
        /// </summary>
        /// <param name="qseriesSession"> GroupSessionInfo</param>
        /// <param name="relativeTimeData">List<RDL.RelativeTimeData></param>
        /// <param name="splitSessionPass">boolean to check pass count</param>
        private TimeSpan GetSplitConnectTime(GroupSessionInfo qseriesSession, List<RDL.RelativeTimeData> relativeTimeData, ref bool splitSessionPass) 
        {
            // Sums the parts of a session's connector intervals that fall inside that session's
            // own actualStartTime..actualEndTime window from GroupSessionInfo. An interval
            // crossing the window end is trimmed, and so is the first interval crossing the window
            // start while the ref flag is still true.
            TimeSpan totalConnectTime = TimeSpan.Zero;
            // t tracks the furthest offset reached. Once session start plus t passes
            // actualEndTime, the remaining intervals still loop but add nothing.
            TimeSpan t = TimeSpan.Zero;

            // The later of the session start and its window start; intervals that end before this
            // are skipped.
            DateTime start = ((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime < qseriesSession.actualStartTime ? qseriesSession.actualStartTime : ((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime; 

            //process the flag data value
            for (int i = 0; i < relativeTimeData.Count; i++)
            {
                // Reset for each interval, so a skipped interval adds zero at the bottom of the
                // loop.
                TimeSpan durationOut = TimeSpan.Zero;
      
                if (((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(t) <= qseriesSession.actualEndTime) 
                {
                    // continue if there are events after the actual start point
                    if (((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= start) 
                    {               
                        // return if the actual end time is after the request
                        if (((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) <= qseriesSession.actualEndTime)
                        {
                            // skip -1 point value
                            if (relativeTimeData[i].Duration.TotalSeconds != -1)
                            {
                                // t jumps forward to this interval's offset and later advances by
                                // its Duration, so it roughly tracks the end of the latest
                                // interval seen.
                                if (relativeTimeData[i].RelativeTime > t)
                                {
                                    t = relativeTimeData[i].RelativeTime;
                                }

                                // skip if the time is before 12:00 am
                                if (relativeTimeData[i].RelativeTime.TotalMinutes >= 0)
                                {
                                    // if flag finish time is more than the end time and flag time is more than the start time.
                                    if (((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= qseriesSession.actualEndTime
                                        && ((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) >= qseriesSession.actualStartTime)
                                    {
                                        // zeroout the point outside the start and end time
                                        var diff = ((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - qseriesSession.actualEndTime;
                                        // The interval starts inside the window and crosses its
                                        // end, so only the part up to actualEndTime counts.
                                        // Example: an interval at 23:30 lasting 1 hour with
                                        // actualEndTime 00:00 gives a diff of 30 min, so
                                        // durationOut is 30 min.
                                        durationOut = relativeTimeData[i].Duration - diff;
                                    }
                                    // zero out the point outside the start point only the first session which is splitted.
                                    else 
                                    {
                                        // Reached for intervals that end before actualEndTime or
                                        // start before actualStartTime. Trimming applies only when
                                        // the interval reaches actualStartTime and the session
                                        // began at or before it, meaning a session split across
                                        // the window start.
                                        if (((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= qseriesSession.actualStartTime && ((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime <= qseriesSession.actualStartTime)
                                        {
                                            // Only the first qualifying interval is trimmed. After
                                            // that, splitSessionPass stays false for the rest of
                                            // the caller's loop, including later sessions.
                                            if (splitSessionPass)
                                            {
                                                if (((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) >= qseriesSession.actualStartTime) 
                                                {
                                                    durationOut = relativeTimeData[i].Duration;
                                                    splitSessionPass = false;                                               
                                                }

                                                if (((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) <= qseriesSession.actualStartTime)
                                                {
                                                    // The interval straddles the window start, so it
                                                    // counts from actualStartTime to its end. Example: a
                                                    // session from 22:00 with an interval at 23:30
                                                    // lasting 1 hour and actualStartTime 00:00 gives 30
                                                    // min. If the interval starts exactly at
                                                    // actualStartTime, both ifs run and both give the
                                                    // full Duration.
                                                    var splitvalue = ((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - qseriesSession.actualStartTime;
                                                    durationOut = splitvalue;
                                                    splitSessionPass = false;                                          
                                                }
                                            }
                                            else
                                            {
                                                // Once the split pass is used, later intervals of a
                                                // split session count in full.
                                                durationOut = relativeTimeData[i].Duration;
                                            }
                                        }
                                        else
                                        {
                                            // The session began after its window start, so the
                                            // interval counts whole.
                                            durationOut = relativeTimeData[i].Duration;
                                        }                                           
                                    }
                                }
                            }

                            // Also runs for intervals skipped by the -1 or negative-offset checks,
                            // provided they passed the three window checks above.
                            t += relativeTimeData[i].Duration;
                        }
                    }
                }
                totalConnectTime += durationOut;
            }

            return totalConnectTime;
        }

        /// <summary>
        /// Load single line spanning chart data
        /// </summary>
        /// <param name="flag">flag type</param>
        /// <param name="flagData">flag data</param>
        /// <param name="sessions"> session</param>
        private void LoadFlagData(FlagType flag, IDictionary<System.DateTime, List<RDL.RelativeTimeData>> flagData, IList<GroupSessionInfo> sessions)
        {
            // One flag is shared by every session for this flag type, so only the first straddling
            // event found in the day gets the split handling; it is reset on each call, so once
            // per flag type.
            bool splitSessionPass = true;
            for (int k = 0; k < sessions.Count; k++)
            {
                ChartDataSeries chartSeries = null;

                List<RDL.RelativeTimeData> relativeTimeData;
                // A session with no data for this flag still gets an empty series. Both loaders
                // always return a series, so each flag key ends up with exactly one series per
                // session, in session order.
                if (!flagData.TryGetValue(((RDL.V6.SessionInfoV6)sessions[k].sessionInfo).StartTime, out relativeTimeData))
                {
                    chartSeries = new ChartDataSeries();
                    chartSeries.X.DataType = typeof(float);
                    chartSeries.Y.DataType = typeof(float);
                }
                else
                {
                    // Periodic breathing is drawn as a filled run of 20-second points across each
                    // event; every other flag is one point at each event's start.
                    if (flag == FlagType.PB) // add events
                    {
                        chartSeries = this.LoadPBEventDataPoints(flag, relativeTimeData, sessions[k], ref splitSessionPass);
                    }
                    else 
                    {
                        chartSeries = this.LoadFlagDataPoints(flag, relativeTimeData, sessions[k], ref splitSessionPass);
                    }
                }

                if (chartSeries != null)
                {
                    // The first session creates the list and later sessions append to it.
                    if (!this.chartData.ContainsKey(flag))
                    {
                        this.chartData.Add(flag, new List<ChartDataSeries>());
                    }

                    this.chartData[flag].Add(chartSeries);
                }
            }
        }

        /// <summary>
        /// loads the data for the flags with timespan
        /// </summary>
        /// <param name="flagType"> flag type</param>
        /// <param name="relativeTimeData">List<RDL.RelativeTimeData></param>
        /// <param name="qseriesSession">GroupSessionInfo</param>
        /// <param name="splitSessionPass">boolean to check pass count</param>
        private ChartDataSeries LoadFlagDataPoints(FlagType flagType, List<RDL.RelativeTimeData> relativeTimeData, GroupSessionInfo qseriesSession, ref bool splitSessionPass)
        {            
            // Emits one point per event with Value > 0 at the event start, with x in hours from
            // this.actualStart and y at the flag row. The filtering follows GetSplitConnectTime,
            // but the -1 marker is tested on Value instead of Duration.
            ChartDataSeries chartSeries = new ChartDataSeries();
            chartSeries.X.DataType = typeof(float);
            chartSeries.Y.DataType = typeof(float);

            List<PointF> points = new List<PointF>();

            TimeSpan t = new TimeSpan();

            DateTime start = ((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime < qseriesSession.actualStartTime ? qseriesSession.actualStartTime : ((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime;

            //process the flag data value
            for (int i = 0; i < relativeTimeData.Count; i++)
            {
                // Once the running offset t passes the session's window end, the remaining events
                // are ignored.
                if (((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(t) <= qseriesSession.actualEndTime) 
                { 
                    // continue if there are events after the actual start point
                    if (((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= start) 
                    { 
                         // return if the actual end time is after the request
                        if (((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) <= qseriesSession.actualEndTime)
                        {
                            // skip -1 point value
                            if (relativeTimeData[i].Value != -1)
                            {
                                // Unlike GetSplitConnectTime and the PB loader, the offset check
                                // that follows is strict (> 0), so an event at offset zero is
                                // never plotted.
                                if (relativeTimeData[i].RelativeTime > t)
                                {
                                    t = relativeTimeData[i].RelativeTime;
                                }

                                // skip if the time is before 12:00 am
                                if (relativeTimeData[i].RelativeTime.TotalMinutes > 0)
                                {
                                    // if flag finish time is more than the end time and flag time is more than the start time.
                                    if (((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= qseriesSession.actualEndTime
                                        && ((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) >= qseriesSession.actualStartTime)
                                    {
                                        // process only relativetimedata != 0 to reduce processing time
                                        if (relativeTimeData[i].Value > 0)
                                        {
                                            // Example: with the session and actualStart both at
                                            // 22:00, an event at offset 1 h 15 min gives x = 1.25
                                            // hours.
                                            var res = ((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) - this.actualStart;
                                            points.Add(new PointF((float)res.TotalHours, this.FlagDataPoint(flagType)));
                                        }
                                    }
                                    // process only the last un splitted session
                                    else
                                    {
                                        if (((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= qseriesSession.actualStartTime && ((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime <= qseriesSession.actualStartTime)
                                        {
                                            if (splitSessionPass)
                                            {
                                                if (((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) >= qseriesSession.actualStartTime)
                                                {
                                                    if (relativeTimeData[i].Value > 0)
                                                    {
                                                        var res = ((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) - this.actualStart;
                                                        points.Add(new PointF((float)res.TotalHours, this.FlagDataPoint(flagType)));
                                                    }
                                                    // Set even when Value is 0, so a zero-valued event
                                                    // still uses up the single split pass.
                                                    splitSessionPass = false;
                                                }

                                                if (((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) <= qseriesSession.actualStartTime)
                                                {                                                    
                                                    // plot only once for split session
                                                    if (relativeTimeData[i].Value > 0)
                                                    {
                                                        // actualStart minus itself is zero, so an event
                                                        // straddling the window start is drawn at x = 0, the
                                                        // left edge of the chart.
                                                        var res = (this.actualStart - this.actualStart);
                                                        points.Add(new PointF((float)res.TotalHours, this.FlagDataPoint(flagType)));
                                                    }
                                                    splitSessionPass = false;
                                                }
                                            }
                                            else
                                            {
                                                // Once the split pass is used, later events of the
                                                // split session are plotted at their own offsets.
                                                if (relativeTimeData[i].Value > 0)
                                                {
                                                    var res = ((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) - this.actualStart;
                                                    points.Add(new PointF((float)res.TotalHours, this.FlagDataPoint(flagType)));
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (relativeTimeData[i].Value > 0)
                                            {
                                                var res = ((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) - this.actualStart;
                                                points.Add(new PointF((float)res.TotalHours, this.FlagDataPoint(flagType)));
                                            }
                                        }
                                    }
                                }
                            }
                            // Same advance as in GetSplitConnectTime; it also runs for -1 events
                            // skipped above.
                            t += relativeTimeData[i].Duration;
                        }
                    }
                }
            }

            // When no event qualifies, CopyDataIn gets an empty array and the session's series
            // stays empty.
            chartSeries.PointData.CopyDataIn(points.ToArray());
            return chartSeries;
        }

        /// <summary>
        /// loads the data for the flags with timespan
        /// </summary>
        /// <param name="flagType"> flag type</param>
        /// <param name="relativeTimeData">List<RDL.RelativeTimeData></param>
        /// <param name="qseriesSession">GroupSessionInfo</param>
        /// <param name="splitSessionPass">boolean to check pass count</param>
        private ChartDataSeries LoadPBEventDataPoints(FlagType flagType, List<RDL.RelativeTimeData> relativeTimeData, GroupSessionInfo qseriesSession, ref bool splitSessionPass)
        {
            // Draws each periodic breathing event as points every 20 seconds from its start to its
            // end, all at row 7. The event is clipped at the window end or window start. Only the
            // Duration -1 marker filters events here, not Value.
            ChartDataSeries chartSeries = new ChartDataSeries();
            chartSeries.X.DataType = typeof(float);
            chartSeries.Y.DataType = typeof(float);

            List<PointF> points = new List<PointF>();

            TimeSpan t = new TimeSpan();

            DateTime start = ((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime < qseriesSession.actualStartTime ? qseriesSession.actualStartTime : ((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime;
            
            // process the data
            for (int i = 0; i < relativeTimeData.Count; i++)
            {
                if (((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(t) <= qseriesSession.actualEndTime) 
                { 
                    // continue if there are events after the actual start point
                    if (((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= start) 
                    {
                         // return if the actual end time is after the request
                        if (((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) <= qseriesSession.actualEndTime)
                        {
                            // skip if the value is -1
                            if ((float)relativeTimeData[i].Duration.TotalSeconds != -1)
                            {
                                // The offset check that follows is inclusive (>= 0), so an event
                                // at offset zero is drawn, unlike in LoadFlagDataPoints.
                                if (relativeTimeData[i].RelativeTime > t)
                                {
                                    t = relativeTimeData[i].RelativeTime;
                                }

                                // skip if the time is before 12:00 am
                                if (relativeTimeData[i].RelativeTime.TotalMinutes >= 0) 
                                {
                                    // if flag finish time is more than the end time and flag time is more than the start time.
                                    if (((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= qseriesSession.actualEndTime
                                        && ((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) >= qseriesSession.actualStartTime)
                                    {
                                        // res is the event start measured from actualStart; resEnd
                                        // is how far the event runs past actualEndTime.
                                        var res = ((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) - this.actualStart;
                                        var resEnd = ((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - qseriesSession.actualEndTime;
                                        // The upper bound is res + Duration - resEnd, which is the
                                        // event clipped at actualEndTime. Example: an event at 7.9
                                        // h lasting 10 min that ends 2 min past actualEndTime
                                        // yields 8 min of points, which is 24 points.
                                        for (TimeSpan j = res; j < (relativeTimeData[i].Duration - resEnd + res); j = j.Add(TimeSpan.FromSeconds(20)))
                                        {
                                            points.Add(new PointF((float)j.TotalHours, this.FlagDataPoint(flagType)));
                                        }
                                    }
                                    // process only the last un splitted session
                                    else
                                    {
                                        if (((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= qseriesSession.actualStartTime && ((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime <= qseriesSession.actualStartTime)
                                        {
                                            // process only once - when new session is loaded
                                            if (splitSessionPass) 
                                            {
                                                if (((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) >= qseriesSession.actualStartTime)
                                                {                                                       
                                                    var res = ((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) - this.actualStart;
                                                    // The event starts inside the window, so points
                                                    // cover its full duration.
                                                    for (TimeSpan j = res; j < relativeTimeData[i].Duration + res; j = j.Add(TimeSpan.FromSeconds(20)))
                                                    {
                                                        points.Add(new PointF((float)j.TotalHours, this.FlagDataPoint(flagType)));
                                                    }
                                                    splitSessionPass = false;
                                                }

                                                // plot only once for split session
                                                if (((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) <= qseriesSession.actualStartTime)
                                                {                                                   
                                                    // The event straddles the window start, so points
                                                    // begin at x = 0 and run for resEnd, the part after
                                                    // actualStartTime. Example: an event from 23:50
                                                    // lasting 20 min with actualStartTime 00:00 gives a
                                                    // resEnd of 10 min, so 30 points.
                                                    var res = (this.actualStart - this.actualStart);
                                                    var resEnd = ((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - qseriesSession.actualStartTime;
                                                    for (TimeSpan j = res; j < resEnd + res; j = j.Add(TimeSpan.FromSeconds(20)))
                                                    {
                                                        points.Add(new PointF((float)j.TotalHours, this.FlagDataPoint(flagType)));
                                                    }
                                                    splitSessionPass = false;
                                                }
                                            }
                                            else
                                            {
                                                // Once the split pass is used, events are drawn in
                                                // full from their own offset.
                                                var res = ((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) - this.actualStart;
                                                for (TimeSpan k = res; k < relativeTimeData[i].Duration + res; k = k.Add(TimeSpan.FromSeconds(20)))
                                                {
                                                    points.Add(new PointF((float)k.TotalHours, this.FlagDataPoint(flagType)));
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The session began after its window start, so the
                                            // event is drawn in full.
                                            var res = ((RDL.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) - this.actualStart;
                                            for (TimeSpan k = res; k < relativeTimeData[i].Duration + res; k = k.Add(TimeSpan.FromSeconds(20)))
                                            {
                                                points.Add(new PointF((float)k.TotalHours, this.FlagDataPoint(flagType)));
                                            }
                                        }
                                    }
                                }
                            }

                            t += relativeTimeData[i].Duration;
                        }
                    }
                }
            }

            chartSeries.PointData.CopyDataIn(points.ToArray());
            return chartSeries;
        }

        /// <summary>
        /// create the flag row data 
        /// </summary>
        /// <param name="flagType">flag type</param>
        private float FlagDataPoint(FlagType flagType)
        {
            // Gives each flag and its band the same fixed row so the band sits behind its line: PB
            // 7, CA and BPA 6, OA 5, HY 4, FL 3, VS 2, RE 1.
            switch (flagType)
            {
                case FlagType.PB:
                case FlagType.BPB:
                    return 7;
                case FlagType.CA:
                case FlagType.BPA:
                    return 6;
                case FlagType.OA:
                case FlagType.BOA:
                    return 5;
                case FlagType.HY:
                case FlagType.BHY:
                    return 4;
                case FlagType.RE:
                case FlagType.BRE:
                    return 1;
                case FlagType.FL:
                case FlagType.BFL:
                    return 3;
                case FlagType.VS:
                case FlagType.BVS:
                    return 2;
                default:
                    // Any type not listed above gets row 0.
                    return 0;
            }
        }
        #endregion

        #region IDisposable Overrides
        /// <summary>
        /// Dispose the current object.
        /// </summary>
        /// <param name="disposing">true to indicate that the method is called manually.</param>
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base.Dispose run even if clearing the dictionary throws.
            try
            {
                // Free managed objects here.
                if (disposing)
                {
                    // The null check lets Dispose run more than once; ChartData returns null
                    // afterwards.
                    if (this.chartData != null)
                    {
                        this.chartData.Clear();
                        this.chartData = null;
                    }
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

/*
 * Builds the chart series and time-weighted averages for the flags detail of a one-day therapy
 * report. The constructor fixes a window from the given start to one day later and runs
 * ProcessReportData. That method first clamps the sessions' overall span into the window, then
 * adds a background band series for each banded flag type. Then, for each event type, it adds one
 * series per session of event points and a time-weighted average from the matching trend. Band and
 * event series share one dictionary keyed by flag type, and FlagDataPoint gives each type its
 * fixed Y row. The connector walker and the two point builders apply the same per-entry window
 * tests, and each shares a splitSessionPass flag across the sessions of one pass.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1Chart;

using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.WinControls;
using RDL = CalveLin.TherapyDataContainers.PSTD;

namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV4Details
{
    /// <summary>
    /// Class to deal with flags details logic
    /// </summary>
    internal class FlagsReportLogic : TherapyDataReportLogic
    {
        #region fields
        //Common data across reports
        private float avgVB;
        /// <summary>
        /// avgPB, avgCA, avgOA, avgHY, avgFL and avgVS are each set once, during construction, by
        /// GetAverageValue on the matching trend; avgOA, avgCA and avgHY also feed ahi.
        /// </summary>
        private float avgPB;
        private float avgCA;
        private float avgOA;
        private float avgHY;
        private float avgRE;
        private float avgFL;
        private float avgVS;
        //This data is NOT common so it is part of this class.
        private float ahi; 

        /// <summary>
        /// Band keys (BVS, BPB and the rest) each hold one background series, and event keys hold
        /// one series per session in session order. Created in ProcessReportData, cleared and set
        /// to null in Dispose.
        /// </summary>
        private IDictionary<FlagType, IList<ChartDataSeries>> chartData;
        /// <summary>
        /// Each entry's sessionInfo is cast to SessionInfoV6 throughout, and its StartTime is the
        /// key into every per-session dictionary. Each entry also carries its own actualStartTime
        /// and actualEndTime window, which the walkers below test against.
        /// </summary>
        private IList<GroupSessionInfo> sessions;
        /// <summary>
        /// The report window, one day long from the constructor's start, set before any processing
        /// runs.
        /// </summary>
        private DateTime startDate;
        private DateTime endDate;
        /// <summary>
        /// The session span clamped into the report window; actualStart is the X origin for every
        /// event point.
        /// </summary>
        private DateTime actualStart;
        private DateTime actualEnd;
        private DateTime lastSessionStartTime;
        /// <summary>
        /// Length of the clamped span, and so the length of each band series.
        /// </summary>
        private TimeSpan totalDuration;
        #endregion

        /// <summary>
        /// All computation runs here, so every property holds its final value once construction
        /// returns. A start at midnight gives an endDate at the next midnight, and session time
        /// outside that day is clamped away.
        /// </summary>
        public FlagsReportLogic(TherapyDataReportLogic logic, IList<GroupSessionInfo> sessions, System.DateTime start) : base(logic)
        {
            this.startDate = start;
            this.endDate = start.AddDays(1.0);
            this.sessions = sessions ;
            ProcessReportData();
        }

        #region properties
        /// <summary>
        /// Equals actualEnd minus actualStart, and stays zero when there are no sessions.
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

        public float AHI
        {
            get { return ahi; }
        }

        /// <summary>
        /// Returns the live dictionary held by this object, with hours on X and flag rows on Y; it
        /// is null after Dispose.
        /// </summary>
        internal IDictionary<FlagType, IList<ChartDataSeries>> ChartData
        {
            get { return this.chartData; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Order matters here. chartData must exist before anything adds to it.
        /// CalculateTotalDuration must run before the bands, whose length is totalDuration, and
        /// before LoadFlagData, whose X values are offsets from actualStart. Band series go under
        /// their own B keys, so they never share a list with event series.
        /// </summary>
        private void ProcessReportData()
        {
            chartData = new Dictionary<FlagType, IList<ChartDataSeries>>();

            CalculateTotalDuration(sessions);

            DrawBandForFlags(FlagType.BVS);
            DrawBandForFlags(FlagType.BPB);
            DrawBandForFlags(FlagType.BHY);
            DrawBandForFlags(FlagType.BFL);
            DrawBandForFlags(FlagType.BPA);
            DrawBandForFlags(FlagType.BOA);

            // Each event type first loads its flag entries, then its trend average. Both
            // dictionaries come from RDL.Session and are keyed by session start time.
            LoadFlagData(FlagType.VS, RDL.Session.GetSnoreFlags(), sessions);
            avgVS = GetAverageValue(RDL.Session.GetTrendVibSnoreIndex(), sessions);

            LoadFlagData(FlagType.PB, RDL.Session.GetPeriodicBreathingFlags(), sessions);
            avgPB = GetAverageValue(RDL.Session.GetTrendPctOfNightInPB(), sessions);

            LoadFlagData(FlagType.HY, RDL.Session.GetHypopneaFlags(), sessions);
            avgHY = GetAverageValue(RDL.Session.GetTrendHypopneaIndex(), sessions);

            LoadFlagData(FlagType.FL, RDL.Session.GetFlowLimitationFlags(), sessions);
            avgFL = GetAverageValue(RDL.Session.GetTrendFlowLimIndex(), sessions);

            LoadFlagData(FlagType.CA, RDL.Session.GetClearAirwayApneaFlags(), sessions);
            avgCA = GetAverageValue(RDL.Session.GetTrendClearAirwayApneaIndex(), sessions);

            LoadFlagData(FlagType.OA, RDL.Session.GetObstructedAirwayApneaFlags(), sessions);
            avgOA = GetAverageValue(RDL.Session.GetTrendObstructedAirwayApneaIndex(), sessions);

            // The apnea-hypopnea figure is the plain sum of three averages that are each already
            // rounded: OA 2.1, CA 0.4 and HY 1.5 give 4.0, within float rounding.
            ahi = avgOA + avgCA + avgHY;
        }

        /// <summary>
        /// Uses the first session's start and the last session's end, so it relies on the list
        /// being in time order. Both ends are clamped into startDate..endDate. With startDate at
        /// midnight, a first session starting at 22:00 the evening before and a last one ending at
        /// 06:30 give actualStart at midnight, actualEnd at 06:30 and totalDuration 6.5 hours.
        /// </summary>
        private void CalculateTotalDuration(IList<GroupSessionInfo> sessions)
        {
            // With no sessions nothing is set, so totalDuration stays zero and every band series
            // comes out empty.
            if (sessions.Count > 0)
            {
                DateTime actualStartTime = ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)sessions[0].sessionInfo).StartTime;
                DateTime actualEndTime = ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).EndTime;

                this.actualStart = actualStartTime < this.startDate ? this.startDate : actualStartTime;
                this.actualEnd = actualEndTime > this.endDate ? this.endDate : actualEndTime;
                // Recomputes the same clamped end minus clamped start, so totalDuration always
                // equals actualEnd minus actualStart.
                this.totalDuration = (actualEndTime > this.endDate ? this.endDate : actualEndTime) - (actualStartTime < this.startDate ? this.startDate : actualStartTime);
                lastSessionStartTime = ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).StartTime;
            }
        }

        /// <summary>
        /// Builds one background band for a flag row. It places a point every 20 seconds from hour
        /// 0 up to, but not including, totalDuration, all at the flag's Y row. A totalDuration of
        /// one hour gives 180 points, the last at 3580 seconds (about 0.994 h).
        /// </summary>
        private void DrawBandForFlags(FlagType flag)
        {
            ChartDataSeries series = new ChartDataSeries();
            series.X.DataType = typeof(float);
            series.Y.DataType = typeof(float);
            List<PointF> temp = new List<PointF>();
            for (TimeSpan i = TimeSpan.Zero; i < totalDuration; i = i.Add(TimeSpan.FromSeconds(20)))
            {
                temp.Add(new PointF((float)i.TotalHours, FlagDataPoint(flag)));
            }

            series.PointData.CopyDataIn(temp.ToArray());
            // The list is created on first use. ProcessReportData calls this once per band key, so
            // each band list holds one series.
            if (!chartData.ContainsKey(flag))
            {
                chartData.Add(flag, new List<ChartDataSeries>());
            }
            chartData[flag].Add(series);
        }

        #region FlagReport
        /// <summary>
        /// Returns the average of a per-session trend value, weighting each session by the
        /// connected time GetSplitConnectTime finds inside its window, rounded to one decimal
        /// place. Both dictionaries are keyed by session StartTime. A session missing from the
        /// connectors adds no weight, and one missing from the trend adds weight but no value.
        /// </summary>
        private float GetAverageValue(IDictionary<DateTime, float> averageValues, IList<GroupSessionInfo> sessions)
        {
            TimeSpan totalConnectTime = TimeSpan.Zero;
            // One flag serves the whole pass over sessions. Once any session's split-start case
            // has been handled, later sessions take the plain full-duration branch in
            // GetSplitConnectTime.
            bool splitSessionPass = true;
            float avgCountValue = 0f;
            float avgValue = 0f;
            IDictionary<DateTime, List<RDL.RelativeTimeData>> connectors = RDL.Session.GetConnectors();

            for (int i = 0; i < sessions.Count; i++)
            {
                TimeSpan sessionConnectedDuration = TimeSpan.Zero;
                List<RDL.RelativeTimeData> relativeTimeData;
                if (connectors.TryGetValue(((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)sessions[i].sessionInfo).StartTime, out relativeTimeData))
                {
                    sessionConnectedDuration = GetSplitConnectTime(sessions[i], relativeTimeData, ref splitSessionPass);
                    totalConnectTime += sessionConnectedDuration;
                }

                float averageValue;
                if (averageValues.TryGetValue(((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)sessions[i].sessionInfo).StartTime, out averageValue))
                {
                    // Values at or below zero count as zero but still carry their weight; weights
                    // are in seconds.
                    avgCountValue += (averageValue <= 0 ? 0 : averageValue) * (float)sessionConnectedDuration.TotalSeconds;
                }
            }

            if (totalConnectTime > TimeSpan.Zero)
            {
                // For example, a value of 10 over 2 h connected and 4 over 1 h give (10*7200 +
                // 4*3600) / 10800 = 8.0. When nothing is connected, the guard leaves the result at
                // 0 rather than dividing by zero.
                avgValue = (float)Math.Round(avgCountValue / totalConnectTime.TotalSeconds, 1);
            }
            return avgValue;
        }

        /// <summary>
        /// Sums how much of one session's connector entries falls inside the group's
        /// actualStartTime..actualEndTime window. Each entry is an offset (RelativeTime) and a
        /// Duration measured from the session's own StartTime. Depending on where it sits, the
        /// entry counts in full, trimmed at the window end, or trimmed at the window start.
        /// splitSessionPass is shared with the caller, so only the first entry reaching the
        /// split-start branch in a pass gets the start-trim check.
        /// </summary>
        private TimeSpan GetSplitConnectTime(GroupSessionInfo qseriesSession, List<RDL.RelativeTimeData> relativeTimeData, ref bool splitSessionPass)
        {
            TimeSpan sessionConnectedDuration = TimeSpan.Zero;
            // A running cursor, separate from the field of the same name. It is raised to each
            // counted entry's offset and then advanced by its Duration, so it tracks roughly where
            // the latest entry ends.
            TimeSpan totalDuration = TimeSpan.Zero;
            // The effective start is the later of the session's own start and the group window
            // start.
            DateTime sessionStartTime = ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime < qseriesSession.actualStartTime ? qseriesSession.actualStartTime : ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime;

            for (int relativeDataIndex = 0; relativeDataIndex < relativeTimeData.Count; relativeDataIndex++)
            {
                TimeSpan endTimeDiff = TimeSpan.Zero;
                TimeSpan connectedTime = TimeSpan.Zero;

                // Once the cursor has moved past the window end, every remaining entry is skipped.
                if ((((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(totalDuration)) <= qseriesSession.actualEndTime)
                {
                    // Entries that end before the effective start, or begin after the window end,
                    // do not overlap the window; they are skipped without moving the cursor.
                    if ((((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime + ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Duration)) >= sessionStartTime)
                    {
                        if ((((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime)) <= qseriesSession.actualEndTime)
                        {
                            if (((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Duration.TotalSeconds != -1)
                            {
                                if (((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime > totalDuration)
                                {                                    
                                    totalDuration = ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime;
                                }

                                // An entry with a negative offset leaves connectedTime at zero but
                                // still advances the cursor below.
                                if (((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime >= TimeSpan.Zero)
                                {                               
                                    // The entry runs past the window end but starts inside the
                                    // window, so only the part up to actualEndTime counts. An
                                    // entry starting 30 minutes before actualEndTime with a
                                    // 45-minute duration overhangs by 15 minutes, so 30 minutes
                                    // are counted.
                                    if (((((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime + ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Duration)) >= qseriesSession.actualEndTime) &&
                                         ((((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime)) >= qseriesSession.actualStartTime))
                                    {
                                        endTimeDiff = ((((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime + ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Duration)) - qseriesSession.actualEndTime);
                                        connectedTime = ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Duration - endTimeDiff;
                                    } // Session First Connector is greater than Actual StartTime
                                    else if (((((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime + ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Duration)) >= qseriesSession.actualStartTime) &&
                                        (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime <= qseriesSession.actualStartTime))
                                    {
                                        // The entry reaches the window start and the session began
                                        // at or before it, so the session straddles the window
                                        // start. On the first such entry of a pass, an entry
                                        // starting at or after the window start counts fully. One
                                        // starting before it counts only from actualStartTime:
                                        // starting 20 minutes before with a 50-minute duration
                                        // gives 30 minutes. When the start equals actualStartTime,
                                        // both tests pass and give the same result.
                                        if (splitSessionPass)
                                        {
                                            if (((((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime)) >= qseriesSession.actualStartTime))
                                            {
                                                connectedTime = ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Duration;
                                                splitSessionPass = false;
                                            }

                                            if (((((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime)) <= qseriesSession.actualStartTime))
                                            {
                                                connectedTime = (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime + ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Duration) - qseriesSession.actualStartTime);
                                                splitSessionPass = false;
                                            }
                                        }
                                        else
                                        {
                                            // After the first split-start entry, later split-start
                                            // entries count their full duration.
                                            connectedTime = ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Duration;
                                        }
                                    } //Session Values are with in Actual Start and End time 
                                    else
                                    {
                                        // The entry lies wholly inside the window, so all of it
                                        // counts.
                                        connectedTime = ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Duration;
                                    }
                                }
                            }
                            // The cursor advances for every entry that passed the overlap tests,
                            // including entries that added nothing.
                            totalDuration += ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Duration;
                            sessionConnectedDuration += connectedTime;
                        }
                    }
                }

            }
            return sessionConnectedDuration;
        }




        /// <summary>
        /// Create Series for flags
        /// </summary>

        private void LoadFlagData(FlagType flag, IDictionary<DateTime, List<RDL.RelativeTimeData>> flagData, IList<GroupSessionInfo> sessions)
        {
            // Adds one series per session under this flag's key, in session order. The flag is
            // fresh for each flag type, so split-start handling in the point builders applies to
            // the first qualifying entry of this pass across all sessions and then turns off.
            bool splitSessionPass = true;
            for (int i = 0; i < sessions.Count; i++)
            {
                ChartDataSeries series = null;
                List<RDL.RelativeTimeData> relativeTimeData;
                // A session with no entries for this flag still gets an empty series, so the list
                // under the key keeps one series per session.
                if (!flagData.TryGetValue(((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)sessions[i].sessionInfo).StartTime, out relativeTimeData))
                {
                    series = new ChartDataSeries();
                    series.X.DataType = typeof(float);
                    series.Y.DataType = typeof(float);
                }
                else
                {
                    // Periodic breathing is drawn as a run of points across each episode's
                    // duration; every other flag gets one point per event.
                    if (flag == FlagType.PB)
                    {
                        series = LoadPBEventDataPoints(flag, relativeTimeData, sessions[i], ref splitSessionPass);
                    }
                    else
                    {
                        series = LoadFlagDataPoints(flag, relativeTimeData, sessions[i], ref splitSessionPass);
                    }
                }

                if (series != null)
                {
                    if (!chartData.ContainsKey(flag))
                    {
                        chartData.Add(flag, new List<ChartDataSeries>());
                    }
                    chartData[flag].Add(series);
                } 
            }
        }

        /// <summary>
        /// Create each event
        /// </summary>
        private ChartDataSeries LoadFlagDataPoints(FlagType flagType, List<RDL.RelativeTimeData> relativeTimeData, GroupSessionInfo qseriesSession, ref bool splitSessionPass)
        {
            // Builds one session's event points for a flag. It adds one point per qualifying entry
            // whose Value is positive, at X = hours from the report's actualStart to the event's
            // start and Y = the flag's row. It applies the same window, cursor and split-start
            // tests as GetSplitConnectTime, but plots instead of summing.
            ChartDataSeries series = new ChartDataSeries();
            series.X.DataType = typeof(float);
            series.Y.DataType = typeof(float);
            List<PointF> temp = new List<PointF>();
            TimeSpan totalDuration = TimeSpan.Zero;

            DateTime sessionStartTime = (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime < qseriesSession.actualStartTime) ? qseriesSession.actualStartTime : ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime;

            for (int relativeDataIndex = 0; relativeDataIndex < relativeTimeData.Count; relativeDataIndex++)
            {
                if ((((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(totalDuration)) <= qseriesSession.actualEndTime)
                {
                    if ((((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime + ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Duration)) >= sessionStartTime)
                    {
                        if ((((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime)) <= qseriesSession.actualEndTime)
                        {
                            // Needed to handle missing data (718349)
                            if (((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Value != -1)
                            {
                                if (((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime > totalDuration)
                                {
                                    totalDuration = ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime;
                                }

                                // Only strictly positive offsets are plotted here, so an event at
                                // offset zero is dropped; the PB builder accepts zero.
                                if (((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime.TotalMinutes > 0)
                                {
                                    // The event overhangs the window end but starts inside the
                                    // window, so it is plotted at its start.
                                    if (((((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime + ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Duration)) >= qseriesSession.actualEndTime) &&
                                        (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime) >= qseriesSession.actualStartTime))
                                    {
                                        if (((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Value > 0)
                                        {
                                            // X is measured from the report-wide actualStart, not
                                            // the session start, so points from all sessions share
                                            // one axis. With actualStart at 22:00, a session
                                            // starting at 23:00 and an offset of 1 h 30 min, X is
                                            // 2.5.
                                            TimeSpan timestamp = (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime) - actualStart);
                                            temp.Add(new PointF((float)timestamp.TotalHours, FlagDataPoint(flagType)));
                                        }
                                    }
                                    else if (((((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime + ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Duration)) >= qseriesSession.actualStartTime) &&
                                        (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime <= qseriesSession.actualStartTime))
                                    {
                                        // Split-start case, first entry of the pass. An event
                                        // starting at or after the window start is plotted at its
                                        // start, while one starting before it is pinned to X = 0,
                                        // the left edge. Either way the flag is cleared, even when
                                        // the value is not positive.
                                        if (splitSessionPass)
                                        {
                                            if (((((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime)) >= qseriesSession.actualStartTime))
                                            {
                                                if (((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Value > 0)
                                                {
                                                    TimeSpan timestamp = ((((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime) - actualStart));
                                                    temp.Add(new PointF((float)timestamp.TotalHours, FlagDataPoint(flagType)));
                                                }

                                                splitSessionPass = false;
                                            }

                                            if (((((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime)) <= qseriesSession.actualStartTime))
                                            {
                                                if (((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Value > 0)
                                                {
                                                    TimeSpan timestamp = ((actualStart - (actualStart)));
                                                    temp.Add(new PointF((float)timestamp.TotalHours, FlagDataPoint(flagType)));
                                                }

                                                splitSessionPass = false;
                                            }
                                        }
                                        else
                                        {
                                            // After the flag is cleared, split-start events are
                                            // plotted at their own start.
                                            if (((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Value > 0)
                                            {
                                                TimeSpan timestamp = ((((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime) - actualStart));
                                                temp.Add(new PointF((float)timestamp.TotalHours, FlagDataPoint(flagType)));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The event lies inside the window and is plotted at its
                                        // start when its value is positive.
                                        if (((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Value > 0)
                                        {
                                            TimeSpan timestamp = (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime) - actualStart);
                                            temp.Add(new PointF((float)timestamp.TotalHours, FlagDataPoint(flagType)));
                                        }
                                    }
                                }
                            }
                            // As in GetSplitConnectTime, the cursor moves for each entry that
                            // passed the overlap tests, whether plotted or not.
                            totalDuration += ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Duration;
                        }
                    }
                }
            }
            // Points go into the series in entry order; an empty list yields an empty series.
            series.PointData.CopyDataIn(temp.ToArray());
            return series;
        }

        /// <summary>
        /// Create periodic breathing event
        /// </summary>
        private ChartDataSeries LoadPBEventDataPoints(FlagType flagType, List<RDL.RelativeTimeData> relativeTimeData, GroupSessionInfo qseriesSession, ref bool splitSessionPass)
        {
            // Builds one session's periodic breathing series. Each qualifying episode becomes a
            // run of points every 20 seconds from its start for its length, all at the PB row, so
            // the chart shows a filled bar. Unlike the event builder, it does not look at Value,
            // and it accepts an offset of zero.
            ChartDataSeries series = new ChartDataSeries();
            series.X.DataType = typeof(float);
            series.Y.DataType = typeof(float);
            List<PointF> temp = new List<PointF>();
            TimeSpan totalDuration = TimeSpan.Zero;

            DateTime sessionStartTime = (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime < qseriesSession.actualStartTime) ? qseriesSession.actualStartTime : ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime;
            for (int relativeDataIndex = 0; relativeDataIndex < relativeTimeData.Count; relativeDataIndex++)
            {
                if (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(totalDuration) <= qseriesSession.actualEndTime)
                {
                    if (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime + ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Duration) >= sessionStartTime)
                    {
                        if (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime) <= qseriesSession.actualEndTime)
                        {
                            // Needed to handle missing data (718349)
                            if ((float)((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Duration.TotalSeconds != -1)
                            {
                                if (((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime > totalDuration)
                                {
                                    totalDuration = ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime;
                                }

                                if (((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime.TotalMinutes >= 0)
                                {
                                    if (((((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime + ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Duration)) >= qseriesSession.actualEndTime) &&
                                        (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime) >= qseriesSession.actualStartTime))
                                    {
                                        // The episode runs past the window end, so its run is cut
                                        // at actualEndTime. An episode starting at X = 1.0 h with
                                        // 2 minutes inside the window gives 6 points, at 0, 20,
                                        // ..., 100 seconds after 1.0 h.
                                        TimeSpan timestamp = (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime) - actualStart);
                                        TimeSpan endTimeDiff = ((((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime + ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Duration)) - qseriesSession.actualEndTime);
                                        for (TimeSpan i = timestamp; i < ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Duration - endTimeDiff + timestamp; i = i.Add(TimeSpan.FromSeconds(20)))
                                        {
                                            temp.Add(new PointF((float)i.TotalHours, FlagDataPoint(flagType)));
                                        }
                                    }
                                    else if ((((((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime + ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Duration)) >= qseriesSession.actualStartTime) && 
                                              (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime <= qseriesSession.actualStartTime)))
                                    {
                                        if (splitSessionPass)
                                        {
                                            if (((((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime)) >= qseriesSession.actualStartTime))
                                            {
                                                TimeSpan timestamp = (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime) - actualStart);
                                                // The first split-start episode of the pass,
                                                // starting at or after the window start, is drawn
                                                // for its full duration.
                                                for (TimeSpan i = timestamp; i < ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Duration + timestamp; i = i.Add(TimeSpan.FromSeconds(20)))
                                                {
                                                    temp.Add(new PointF((float)i.TotalHours, FlagDataPoint(flagType)));
                                                }

                                                splitSessionPass = false;
                                            }

                                            if (((((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime)) <= qseriesSession.actualStartTime))
                                            {
                                                TimeSpan timestamp = ((actualStart - (actualStart)));
                                                // The first split-start episode starting before the
                                                // window start is drawn from X = 0 up to its end
                                                // minus actualStartTime, so only the part inside the
                                                // window shows.
                                                for (TimeSpan i = timestamp; i < (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime + ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Duration) - qseriesSession.actualStartTime) + timestamp; i = i.Add(TimeSpan.FromSeconds(20)))
                                                {
                                                    temp.Add(new PointF((float)i.TotalHours, FlagDataPoint(flagType)));
                                                }

                                                splitSessionPass = false;
                                            }
                                        }
                                        else
                                        {
                                            TimeSpan timestamp = (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime) - actualStart);
                                            // Later split-start episodes are drawn in full from
                                            // their own start.
                                            for (TimeSpan i = timestamp; i < ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Duration + timestamp; i = i.Add(TimeSpan.FromSeconds(20)))
                                            {
                                                temp.Add(new PointF((float)i.TotalHours, FlagDataPoint(flagType)));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        TimeSpan timestamp = ((((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).RelativeTime)) - actualStart);
                                        // An episode wholly inside the window is drawn in full
                                        // from its start.
                                        for (TimeSpan i = timestamp; i < ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Duration + timestamp; i = i.Add(TimeSpan.FromSeconds(20)))
                                        {
                                            temp.Add(new PointF((float)i.TotalHours, FlagDataPoint(flagType)));
                                        }
                                    }
                                }
                            }
                            // The cursor advances for every entry that passed the overlap tests,
                            // drawn or not.
                            totalDuration += ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[relativeDataIndex]).Duration;
                        }
                    }
                }
            }
            series.PointData.CopyDataIn(temp.ToArray());
            return series;
        }

        /// <summary>
        /// Return flag data
        /// </summary>
        private float FlagDataPoint(FlagType flagType)
        {
            // Maps a flag to its fixed Y row, from 6 for PB down to 1 for VS. Each event type
            // shares its row with a band type so that bands and events line up; CA shares row 5
            // with BPA. Any other flag lands on row 0.
            switch (flagType)
            {
                case FlagType.PB:
                case FlagType.BPB:
                    return 6;
                case FlagType.CA:
                case FlagType.BPA:
                    return 5;
                case FlagType.OA:
                case FlagType.BOA:
                    return 4;
                case FlagType.HY:
                case FlagType.BHY:
                    return 3;
                case FlagType.FL:
                case FlagType.BFL:
                    return 2;
                case FlagType.VS:
                case FlagType.BVS:
                    return 1;
                default:
                    return 0f;
            }
        }
        #endregion FlagReport
        #endregion

        #region Disposable

        /// <summary>
        /// In addition to calling the base version this disposes
        /// of this object's data fields.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Clears and drops chartData only when disposing, so ChartData returns null
            // afterwards.
            try
            {
                if (disposing && this.chartData != null)
                {
                    chartData.Clear();
                    chartData = null;
                }
            }
            finally
            {
                // Runs in finally, so the base cleanup still happens if clearing the dictionary
                // throws.
                base.Dispose(disposing);
            }
        }

        #endregion
    }
}

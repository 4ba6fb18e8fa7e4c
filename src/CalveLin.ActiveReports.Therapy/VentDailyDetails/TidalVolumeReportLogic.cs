/*
 * Turns one reporting day's sessions and their tidal volume records into chart series and a
 * time-weighted average. The constructor fixes the day window, and ProcessReportData runs once.
 * That call first computes the clipped span and the X-axis origin (actualStart) in
 * CalculateTotalDuration, then walks the sessions in LoadTidalVolumeData. For each session with
 * records, LoadPressureDataPoints clips them to the session's actualStartTime/actualEndTime. It
 * emits two points per record at X = hours from actualStart and feeds each value, weighted by its
 * clipped duration, into averageData. The splitSessionPass flag and the accumulated duration are
 * shared across sessions by reference.
 */
namespace CalveLin.ActiveReports.Therapy.VentDailyDetails
{
    using System;
    using System.Collections.Generic;
    using CalveLin.ActiveReports.Therapy.BL;
    using CalveLin.TherapyDataContainers.PSTD;

    /// <summary>
    /// Business Logic to process Tidal Volume data
    /// </summary>
    internal class TidalVolumeReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Day's sessions; CalculateTotalDuration takes entry 0's start and the last entry's end,
        /// so the computed span assumes they are in time order.
        /// </summary>
        private IList<GroupSessionInfo> sessions = null;
        /// <summary>
        /// One TimeWeightedValue per TidalVolume kind, created on the first plotted record; each
        /// record adds its value weighted by the part of its duration that falls inside the session
        /// window.
        /// </summary>
        private IDictionary<TidalVolume, CalveLin.ActiveReports.Therapy.BL.TimeWeightedValue> averageData = null;
        /// <summary>
        /// For each kind, a list holding one series per session in session order, including an
        /// empty series for a session that has no records.
        /// </summary>
        private IDictionary<TidalVolume, IList<C1.Win.C1Chart.ChartDataSeries>> chartData = null;

        /// <summary>
        /// Makes Dispose run its body only once.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// startDate and endDate bound the reporting day: endDate is exactly one day after
        /// startDate, and both are used to clip the session span.
        /// </summary>
        private DateTime startDate;
        private DateTime endDate;
        /// <summary>
        /// Origin of every chart X value; stays default(DateTime) when there are no sessions.
        /// </summary>
        private DateTime actualStart;
        private TimeSpan totalDuration;


        /// <summary>
        /// Initializes a new instance of the TidalVolumeReportLogic class
        /// </summary>
        /// <param name="logic">base Logic from which this is instantiated</param>
        /// <param name="sessions">list of sessions for a given day</param>
        /// <param name="start">start date of the reporting day</param>
        public TidalVolumeReportLogic(TherapyDataReportLogic logic, IList<GroupSessionInfo> sessions, DateTime start)
            : base(logic)
        {
            // These fields must be set before ProcessReportData, because CalculateTotalDuration
            // and LoadTidalVolumeData read them.
            this.startDate = start;
            this.endDate = start.AddDays(1);
            this.sessions = sessions;
            this.ProcessReportData();
        }

        /// <summary>
        ///  Gets the average tidal volume
        /// </summary>
        public float AvgTidalVolume
        {
            get
            {
                // Reads a day-level value through the base GetValue for startDate; it does not use
                // averageData built here.
                return this.GetValue(this.startDate, this.RDL.Day.GetAvgExhaledTidalVolume());
            }
        }

        /// <summary>
        /// Gets total duration
        /// </summary>
        public TimeSpan TotalDuration
        {
            // Zero when the session list is null or empty.
            get { return totalDuration; }
        }

        /// <summary>
        /// Gets the chart data
        /// </summary>
        public IDictionary<TidalVolume, System.Collections.Generic.IList<C1.Win.C1Chart.ChartDataSeries>> ChartData
        {
            // Returns the live dictionary, not a copy; it is null after Dispose(true).
            get { return chartData; }
        }

        /// <summary>
        /// Triggerthe processing of the report data
        /// </summary>
        private void ProcessReportData()
        {
            // Fresh containers on every run, so chart and average data are never merged with an
            // earlier pass.
            this.averageData = new Dictionary<TidalVolume, CalveLin.ActiveReports.Therapy.BL.TimeWeightedValue>();
            this.chartData = new Dictionary<TidalVolume, IList<C1.Win.C1Chart.ChartDataSeries>>();
            System.Collections.Generic.IDictionary<DateTime, System.Collections.Generic.List<RelativeTimeData>> tempTidalVolumeData = new Dictionary<System.DateTime, System.Collections.Generic.List<RelativeTimeData>>();

            // Must run before LoadTidalVolumeData, because it sets actualStart, the origin that
            // each plotted X is measured from.
            this.CalculateTotalDuration(this.sessions);

            // Records are keyed by each session's start time and matched by exact StartTime in
            // LoadTidalVolumeData.
            tempTidalVolumeData = this.RDL.Session.GetTidalVolume();
            this.LoadTidalVolumeData(TidalVolume.TVolume, tempTidalVolumeData);
        }

        /// <summary>
        /// Gets the average of the tidal volume
        /// </summary>
        /// <param name="tidalVolume">Tidal volume data type.</param>
        /// <returns>Average of the tidal volume</returns>
        private float GetAverageValue(TidalVolume tidalVolume)
        {
            // Yields 0 when no record was averaged for this kind.
            float avgData = 0f;
            TimeWeightedValue tempData;
            if (!averageData.TryGetValue(tidalVolume, out tempData))
            {
                tempData = null;
            }

            if (tempData != null)
            {
                // The average is rounded through GetRoundedAverageValue with argument 1.
                avgData = tempData.GetRoundedAverageValue(1);
            }

            return avgData;
        }

        /// <summary>
        /// Calcuates the total duration of the sessions within the reporting day
        /// </summary>
        /// <param name="sessions">List of sessions</param>
        private void CalculateTotalDuration(System.Collections.Generic.IList<GroupSessionInfo> sessions)
        {
            // With a null or empty list, actualStart and totalDuration keep their defaults.
            if (sessions != null)
            {
                if (sessions.Count > 0)
                {
                    DateTime sessionStart = ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)sessions[0].sessionInfo).StartTime;
                    DateTime sessionEnd = ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).EndTime;
                    // actualStart is the later of the first session start and the day start, e.g.
                    // a session from 22:00 the previous day gives the day start of 00:00.
                    this.actualStart = sessionStart < this.startDate ? this.startDate : sessionStart;
                    // The span runs from the clipped first start to the clipped last end, so gaps
                    // between sessions are counted: day 00:00, first start 22:00 the day before,
                    // last end 07:00 gives 7 hours.
                    this.totalDuration = (sessionEnd > this.endDate ? this.endDate : sessionEnd) - (sessionStart < this.startDate ? this.startDate : sessionStart);
                }
            }
        }

        /// <summary>
        /// Call the calling function based on the data type
        /// </summary>
        /// <param name="tidalVolume">Tidal volume therapy data type</param>
        /// <param name="tidalVolumeData">Data for the type provided</param>
        private void LoadTidalVolumeData(TidalVolume tidalVolume, System.Collections.Generic.IDictionary<DateTime, System.Collections.Generic.List<RelativeTimeData>> tidalVolumeData)
        {
            C1.Win.C1Chart.ChartDataSeries chartDataSeries;
            System.Collections.Generic.List<RelativeTimeData> relativeTimeData;
            System.Collections.Generic.List<C1.Win.C1Chart.ChartDataSeries> lstChartDataSeries = new System.Collections.Generic.List<C1.Win.C1Chart.ChartDataSeries>();
            // Running total of plotted record durations plus gaps between sessions that have data;
            // LoadPressureDataPoints adds to it by reference.
            TimeSpan totalAccumalatedDuration = new TimeSpan();
            DateTime prevSessionEndTime = new DateTime();
            // firstTimeLoop suppresses a gap before the first session; secondTimeLoop becomes
            // splitSessionPass and is shared by all sessions, so once it is cleared it stays
            // cleared for the day.
            bool firstTimeLoop = true;
            bool secondTimeLoop = true;
            if (sessions != null)
            {
                for (int i = 0; i < sessions.Count; i++)
                {
                    // A session whose start time has no entry in the data still gets a series, so
                    // series positions stay aligned with session positions.
                    if (!tidalVolumeData.TryGetValue(((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(sessions[i].sessionInfo)).StartTime, out relativeTimeData))
                    {
                        // Empty placeholder series with the same float X/Y types as a filled one.
                        chartDataSeries = new C1.Win.C1Chart.ChartDataSeries();
                        chartDataSeries.X.DataType = typeof(float);
                        chartDataSeries.Y.DataType = typeof(float);

                        // The first series creates the dictionary entry with lstChartDataSeries;
                        // later series go into that same list through the indexer.
                        if (!this.chartData.ContainsKey(tidalVolume))
                        {
                            lstChartDataSeries.Add(chartDataSeries);
                            this.chartData.Add(tidalVolume, lstChartDataSeries);
                        }
                        else
                        {
                            this.chartData[tidalVolume].Add(chartDataSeries);
                        }
                    }
                    else
                    {
                        if (!firstTimeLoop)
                        {
                            // Adds the idle gap since the previous session's end, e.g. previous
                            // end 02:00 and this start 02:30 adds 30 minutes.
                            totalAccumalatedDuration = ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(sessions[i].sessionInfo)).StartTime - prevSessionEndTime + totalAccumalatedDuration;
                        }

                        // Builds this session's series; totalAccumalatedDuration and
                        // secondTimeLoop may be changed by the call.
                        chartDataSeries = this.LoadPressureDataPoints(tidalVolume, relativeTimeData, sessions[i], ref totalAccumalatedDuration, ref secondTimeLoop);
                        if (!this.chartData.ContainsKey(tidalVolume))
                        {
                            lstChartDataSeries.Add(chartDataSeries);
                            this.chartData.Add(tidalVolume, lstChartDataSeries);
                        }
                        else
                        {
                            this.chartData[tidalVolume].Add(chartDataSeries);
                        }
                    }

                    firstTimeLoop = false;
                    // Updated for every session, including ones without data, so the next gap is
                    // measured from the latest session end.
                    prevSessionEndTime = ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(sessions[i].sessionInfo)).EndTime;
                }
            }
        }

        /// <summary>
        /// Loads the pressure data points
        /// </summary>
        /// <param name="tidalVolume">Tidal volume data type</param>
        /// <param name="relativeTimeData">relative time data</param>
        /// <param name="ventSession">vent session</param>
        /// <param name="totalAccumalatedDuration">Total accumalted Duration</param>
        /// <param name="splitSessionPass">True if split session passes</param>
        /// <returns>returns sesion data</returns>
        private C1.Win.C1Chart.ChartDataSeries LoadPressureDataPoints(TidalVolume tidalVolume, System.Collections.Generic.List<RelativeTimeData> relativeTimeData, GroupSessionInfo ventSession, ref TimeSpan totalAccumalatedDuration, ref bool splitSessionPass)
        {
            // LoadPressureDataPoints builds one series for a session. It keeps each record that
            // overlaps the session's actualStartTime..actualEndTime window and has a value other
            // than -1. Each kept record becomes a horizontal segment: two X values (hours from
            // actualStart) sharing its value. A gap before a record is drawn as a segment at Y =
            // -1.
            C1.Win.C1Chart.ChartDataSeries chartDataSeries = new C1.Win.C1Chart.ChartDataSeries();
            chartDataSeries.X.DataType = typeof(float);
            chartDataSeries.Y.DataType = typeof(float);
            // Cursor into the session, as an offset from its recorded StartTime, up to which
            // records have been consumed.
            TimeSpan accumalatedDuration = new TimeSpan();
            DateTime sessionStartTime = new DateTime();
            // The later of the recorded start and actualStartTime; records ending before it are
            // skipped.
            if (ventSession.sessionInfo != null && ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime < ventSession.actualStartTime)
            {
                sessionStartTime = ventSession.actualStartTime;
            }
            else
            {
                sessionStartTime = ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime;
            }

            // Null or empty data returns the empty series.
            if (relativeTimeData != null && relativeTimeData.Count > 0)
            {
                for (int i = 0; i < relativeTimeData.Count; i++)
                {
                    // Weight of this record in the average; stays zero if the record is not
                    // plotted.
                    TimeSpan duration1 = new TimeSpan();
                    // Once the cursor passes actualEndTime, the remaining records are ignored.
                    if (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(accumalatedDuration) <= ventSession.actualEndTime)
                    {
                        // Records ending before the clipped start are skipped without moving the
                        // cursor.
                        if (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Duration) >= sessionStartTime)
                        {
                            // Records starting after actualEndTime are skipped.
                            if (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) <= ventSession.actualEndTime)
                            {
                                // A -1 value is neither plotted nor averaged, but the record still
                                // advances the cursor below.
                                if (((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Value != -1f)
                                {
                                    // A record starting beyond the cursor leaves a gap. With
                                    // session start 01:00, actualStart 00:00, cursor 0 and
                                    // RelativeTime 15 min, the points are (1.0, -1) and (1.25,
                                    // -1), and the cursor jumps to 15 min.
                                    if (((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime > accumalatedDuration)
                                    {
                                        TimeSpan duration = ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(accumalatedDuration) - this.actualStart;
                                        // A gap that begins before actualStart gives a negative
                                        // offset and is not drawn, but the cursor still jumps
                                        // forward.
                                        if (duration.TotalMinutes >= 0)
                                        {
                                            chartDataSeries.X.Add(duration.TotalMinutes / 60);
                                            chartDataSeries.Y.Add(-1f);
                                            TimeSpan duration2 = ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(accumalatedDuration);
                                            chartDataSeries.X.Add((duration.TotalMinutes + duration2.TotalMinutes) / 60);
                                            chartDataSeries.Y.Add(-1f);
                                        }

                                        accumalatedDuration = ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime;
                                    }

                                    // This branch and the else branch for a zero RelativeTime do
                                    // the same computations.
                                    if (((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes > 0)
                                    {
                                        // The record runs past actualEndTime, so it is cut there.
                                        // With actualStart 00:00, a record at 06:50 lasting 20 min
                                        // and actualEndTime 07:00, the overshoot is 10 min: X runs
                                        // 6.83 to 7.0 and the weight is 10 min.
                                        if (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Duration) >= ventSession.actualEndTime
                                            && ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) >= ventSession.actualStartTime)
                                        {
                                            TimeSpan duration = ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                            chartDataSeries.X.Add(duration.TotalMinutes / 60);
                                            chartDataSeries.Y.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Value);
                                            TimeSpan duration1New = new TimeSpan();
                                            duration1New = ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Duration) - ventSession.actualEndTime;
                                            chartDataSeries.X.Add((((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes - duration1New.TotalMinutes + duration.TotalMinutes) / 60);
                                            duration1 = ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Duration - duration1New;
                                        }
                                        else
                                        {
                                            // The session began before its actualStartTime and
                                            // this record reaches it, so the record may straddle
                                            // the split point.
                                            if (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Duration) >= ventSession.actualStartTime && ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime <= ventSession.actualStartTime)
                                            {
                                                // Only the first straddling candidate of the whole
                                                // day gets special handling; both inner tests clear
                                                // the flag, and exactly one of them matches because
                                                // their conditions are complementary.
                                                if (splitSessionPass)
                                                {
                                                    if (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) >= ventSession.actualStartTime)
                                                    {
                                                        TimeSpan duration = ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                                        chartDataSeries.X.Add(duration.TotalMinutes / 60);
                                                        chartDataSeries.Y.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                        chartDataSeries.X.Add((((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + duration.TotalMinutes) / 60);
                                                        duration1 = ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                                        splitSessionPass = false;
                                                    }

                                                    // The record starts before actualStartTime, so it is
                                                    // drawn from X = 0. With session start 23:30,
                                                    // actualStartTime 00:00 and a record from 23:50
                                                    // lasting 30 min, X runs 0 to 20/60 and the weight
                                                    // is 20 min.
                                                    if (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) < ventSession.actualStartTime)
                                                    {
                                                        TimeSpan durationNew = this.actualStart - this.actualStart;
                                                        chartDataSeries.X.Add(durationNew.TotalMinutes / 60);
                                                        chartDataSeries.Y.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                        TimeSpan duration = ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Duration) - ventSession.actualStartTime;
                                                        chartDataSeries.X.Add((duration.TotalMinutes + durationNew.TotalMinutes) / 60);
                                                        duration1 = duration;
                                                        splitSessionPass = false;
                                                    }
                                                }
                                                else
                                                {
                                                    // The flag is already cleared, so the record is
                                                    // drawn in full from its own start.
                                                    TimeSpan duration = ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                                    chartDataSeries.X.Add(duration.TotalMinutes / 60);
                                                    chartDataSeries.Y.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                    chartDataSeries.X.Add((((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + duration.TotalMinutes) / 60);
                                                    duration1 = ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                                }
                                            }
                                            else
                                            {
                                                // The record lies inside the window and is drawn
                                                // with its full duration.
                                                TimeSpan duration = ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                                chartDataSeries.X.Add(duration.TotalMinutes / 60);
                                                chartDataSeries.Y.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                chartDataSeries.X.Add((((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + duration.TotalMinutes) / 60);
                                                duration1 = ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                            }
                                        }

                                        // Each branch above adds two X values but only one Y; this
                                        // second Y gives the segment its end point and keeps the X
                                        // and Y counts equal.
                                        chartDataSeries.Y.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Value);
                                    }
                                    else
                                    {
                                        // Same end clipping as the RelativeTime > 0 branch, for a
                                        // record at offset zero.
                                        if (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Duration) >= ventSession.actualEndTime
                                            && ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) >= ventSession.actualStartTime)
                                        {
                                            TimeSpan duration = ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                            chartDataSeries.X.Add(duration.TotalMinutes / 60);
                                            chartDataSeries.Y.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Value);
                                            TimeSpan duration1NewTemp = new TimeSpan();
                                            duration1NewTemp = ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Duration) - ventSession.actualEndTime;
                                            chartDataSeries.X.Add((((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes - duration1NewTemp.TotalMinutes + duration.TotalMinutes) / 60);
                                            duration1 = ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Duration - duration1NewTemp;
                                        }
                                        else
                                        {
                                            // Same split-point handling as the RelativeTime > 0
                                            // branch.
                                            if (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Duration) >= ventSession.actualStartTime && ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime <= ventSession.actualStartTime)
                                            {
                                                if (splitSessionPass)
                                                {
                                                    if (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) >= ventSession.actualStartTime)
                                                    {
                                                        TimeSpan duration = ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                                        chartDataSeries.X.Add(duration.TotalMinutes / 60);
                                                        chartDataSeries.Y.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                        chartDataSeries.X.Add((((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + duration.TotalMinutes) / 60);
                                                        duration1 = ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                                        splitSessionPass = false;
                                                    }

                                                    if (((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) < ventSession.actualStartTime)
                                                    {
                                                        TimeSpan durationNew = this.actualStart - this.actualStart;
                                                        chartDataSeries.X.Add(durationNew.TotalMinutes / 60);
                                                        chartDataSeries.Y.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                        TimeSpan duration = ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Duration) - ventSession.actualStartTime;
                                                        chartDataSeries.X.Add((duration.TotalMinutes + durationNew.TotalMinutes) / 60);
                                                        duration1 = duration;
                                                        splitSessionPass = false;
                                                    }
                                                }
                                                else
                                                {
                                                    // Same full-length segment as the non-split case
                                                    // above.
                                                    DateTime startTime = ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime;
                                                    TimeSpan duration = startTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                                    chartDataSeries.X.Add(duration.TotalMinutes / 60);
                                                    chartDataSeries.Y.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                    chartDataSeries.X.Add((((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + duration.TotalMinutes) / 60);
                                                    duration1 = ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                                }
                                            }
                                            else
                                            {
                                                // The record lies inside the window and is drawn
                                                // with its full duration.
                                                TimeSpan duration = ((CalveLin.TherapyDataContainers.PSTD.V6.SessionInfoV6)(ventSession.sessionInfo)).StartTime.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                                chartDataSeries.X.Add(duration.TotalMinutes / 60);
                                                chartDataSeries.Y.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                chartDataSeries.X.Add((((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + duration.TotalMinutes) / 60);
                                                duration1 = ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Duration;
                                            }
                                        }

                                        // Second Y for the segment, keeping the X and Y counts
                                        // equal.
                                        chartDataSeries.Y.Add(((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Value);
                                    }

                                    TimeWeightedValue twMaskTimeYearly;
                                    // Gets or creates the accumulator for this kind, so a missing
                                    // key never leaves it null.
                                    if (!averageData.TryGetValue(tidalVolume, out twMaskTimeYearly))
                                    {
                                        twMaskTimeYearly = null;
                                    }

                                    if (twMaskTimeYearly == null)
                                    {
                                        twMaskTimeYearly = new TimeWeightedValue();
                                        averageData.Add(tidalVolume, twMaskTimeYearly);
                                    }

                                    if (twMaskTimeYearly != null)
                                    {
                                        // Adds the value with its clipped duration as weight, so a
                                        // cut record counts only for its visible part.
                                        twMaskTimeYearly.Add(duration1, ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)relativeTimeData[i]).Value);
                                    }
                                }

                                // The cursor moves by the full stored duration, even for a -1
                                // value or a clipped record.
                                accumalatedDuration = accumalatedDuration + ((CalveLin.TherapyDataContainers.PSTD.V3.RelativeTimeDataV3)(relativeTimeData[i])).Duration;
                                // Only the plotted, clipped weight goes into the shared total;
                                // skipped records add zero.
                                totalAccumalatedDuration = totalAccumalatedDuration + duration1;
                            }
                        }
                    }
                }
            }

            // An empty series is returned when nothing qualified.
            return chartDataSeries;
        }

        /// <summary>
        /// Protected Dispose method
        /// </summary>
        /// <param name="disposing">True to release managed resources</param>
        protected override void Dispose(bool disposing)
        {
            // A repeated Dispose does nothing.
            if (!this.disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (this.chartData != null)
                        {
                            // Chart series are released only for an explicit dispose, not on the
                            // finalizer path.
                            this.chartData.Clear();
                            this.chartData = null;
                        }
                    }
                }
                finally
                {
                    // In finally, so the flag is set and the base class is disposed even if
                    // clearing throws.
                    this.disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
    }
}

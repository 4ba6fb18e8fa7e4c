/*
 * Builds the chart series and summary figures for a one-day leak report from a list of grouped
 * therapy sessions. The constructor sets a 24-hour window from the given start and then runs
 * ProcessReportData. ProcessReportData clips the sessions' overall span to that window, reads
 * per-session record lists from the RDL session and day sources, and hands each list to
 * LoadLeakData. LoadLeakData walks the sessions in list order and finds each session's records by
 * its start time. It passes them to LoadLeakDataPoints for leak-rate steps or to
 * LoadLargeLeakDataPoints for flat event bars, and stores one series per session under its
 * LeakType. Both point builders measure X in hours from actualStart, so CalculateTotalDuration has
 * to run before any loading.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using GrapeCity.ActiveReports;
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V6;
using CalveLin.TherapyDataContainers.PSTD.V3;
using CalveLin.ActiveReports.Therapy;
using CalveLin.ActiveReports.Therapy.BL;
using C1.Win.C1Chart;

namespace CalveLin.ActiveReports.Therapy.VentDailyDetails
{
    /// <summary>
    /// MerlinLeakReportLogic.
    /// </summary>
    class MerlinLeakReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Height given to every point of the event series built by LoadLargeLeakDataPoints, so
        /// blower, band and large-leak bars all draw as flat bands at 140.
        /// </summary>
        private float maxEventValue = 140;
        /// <summary>
        /// Ceiling for leak-rate Y values: LoadLeakDataPoints plots any value above 120 as 120, so
        /// a reading of 150 is drawn at 120.
        /// </summary>
        private float maxLeakValue = 120;
        /// <summary>
        /// Set only when the report shows measured leak; in calculated mode it keeps its default of
        /// 0.
        /// </summary>
        private float avgLeak;
        /// <summary>
        /// Set only when the report shows calculated leak; otherwise it keeps its default of 0.
        /// </summary>
        private float avgUnintentionalLeak;
        /// <summary>
        /// Grouped sessions for the day; their list order decides both the span used by
        /// CalculateTotalDuration and the order of series within each chartData entry.
        /// </summary>
        private IList<GroupSessionInfo> sessions;
        private IDictionary<LeakType, TimeWeightedValue> averageData;
        /// <summary>
        /// Keyed by leak type; each list holds one series per session in session order, including
        /// an empty series for any session without records.
        /// </summary>
        private IDictionary<LeakType, IList<ChartDataSeries>> chartData;
        private bool disposed;
        /// <summary>
        /// Start of the report window; endDate is always exactly one day later. Both point builders
        /// declare a local with the same name that hides this field.
        /// </summary>
        private DateTime startDate ;
        private DateTime endDate;
        /// <summary>
        /// Window-clipped start and end of the sessions' span. actualStart is the origin (X = 0)
        /// for every chart point built in this class.
        /// </summary>
        private DateTime actualStart;
        private DateTime actualEnd;
        private DateTime lastSessionStartTime;
        /// <summary>
        /// Clipped span from actualStart to actualEnd; stays zero when there are no sessions. Both
        /// point builders declare a local of the same name that hides it.
        /// </summary>
        private TimeSpan totalDuration;
        /// <summary>
        /// Raw figure from LeakCalcs.GetAvgbyProportion; the LargeLeak property exposes it divided
        /// by 60.
        /// </summary>
        private float largeLeak;
        /// <summary>
        /// Read for LeaksDisplayedInReport, which chooses between measured and calculated leak in
        /// ProcessReportData.
        /// </summary>
        private TherapyDataReportLogic reportLogic;

        /// <summary>
        /// The window and the session list are stored before ProcessReportData runs, because that
        /// method reads startDate, endDate and sessions. As a result, all chart data and averages
        /// are ready when construction returns.
        /// </summary>
        public MerlinLeakReportLogic(TherapyDataReportLogic logic, IList<GroupSessionInfo> sessions, DateTime start)
            : base(logic)
        {
            this.startDate = start;
            this.endDate = start.AddDays(1);
            this.sessions = sessions;
            this.reportLogic = logic;
            this.ProcessReportData();            
        }

        /// <summary>
        /// Gets the Average leak rate.
        /// </summary>
        public float AvgLeak
        {
            get { return this.avgLeak; }
        }

        /// <summary>
        /// Gets the duration.
        /// </summary>
        public TimeSpan TotalDuration
        {
            get { return totalDuration; }
        } 

        /// <summary>
        /// Gets the chart data.
        /// </summary>
        public IDictionary<LeakType, IList<ChartDataSeries>> ChartData
        {
            get { return this.chartData; }
        }        

        /// <summary>
        /// Gets the MaxEventValue
        /// </summary>
        public float MaxEventValue
        {
            get { return maxEventValue; }
        }

        public float LargeLeak
        {
            get
            {
                // Divides the stored figure by 60, so a stored 90 reads as 1.5.
                return (largeLeak/60F); 
            }
        }

        public float AvgUnintentionalLeak
        {
            get { return avgUnintentionalLeak; }
        }

        /// <summary>
        /// Process data according to the leak type.
        /// </summary>
        private void ProcessReportData()
        {
            // Created fresh here, so chartData holds only the series added by the LoadLeakData
            // calls below.
            this.averageData = new Dictionary<LeakType, TimeWeightedValue>();
            this.chartData = new Dictionary<LeakType, IList<ChartDataSeries>>();
            IDictionary<DateTime, List<RelativeTimeData>> leakQSeriesData = new Dictionary<DateTime, List<RelativeTimeData>>();
            IDictionary<DateTime, List<RelativeTimeData>> bandLLQSeriesData = new Dictionary<DateTime, List<RelativeTimeData>>();
            IDictionary<DateTime, List<RelativeTimeData>> blowerQSeriesData = new Dictionary<DateTime, List<RelativeTimeData>>();

            // Connector records feed the BandWithoutLL series and blower records feed the
            // BlowerTime series. Both dictionaries are keyed by session start time, which is how
            // LoadLeakData looks them up.
            bandLLQSeriesData = this.RDL.Session.GetConnectors();
            blowerQSeriesData = this.RDL.Session.GetBlowers();            
            // Must come before every LoadLeakData call, since the point builders measure X from
            // the actualStart set here.
            CalculateTotalDuration(sessions);           
            // Only one of the two leak series is loaded: UnintendedLeak in calculated mode, Leak
            // otherwise. chartData therefore holds just one of those two keys.
            if (this.reportLogic.LeaksDisplayedInReport == LeakDisplayed.Calculated)
            {
                leakQSeriesData = this.RDL.Session.GetUnintendedLeak();
                this.LoadLeakData(LeakType.UnintendedLeak, leakQSeriesData);                
                // The day average is looked up by the window start, so the day source needs an
                // entry for startDate.
                this.avgUnintentionalLeak = this.RDL.Day.GetAverageUnintendedLeak()[startDate];
            }
            else
            {
                leakQSeriesData = this.RDL.Session.GetLeak();
                this.LoadLeakData(LeakType.Leak, leakQSeriesData);                
                this.avgLeak = this.RDL.Day.GetAverageLeak()[startDate];
            }
                              
            // These three types all go through LoadLargeLeakDataPoints and so draw as bars at
            // maxEventValue rather than as valued steps.
            this.LoadLeakData(LeakType.BlowerTime, blowerQSeriesData);
            this.LoadLeakData(LeakType.BandWithoutLL, bandLLQSeriesData);
            this.LoadLeakData(LeakType.LargeLeak, this.RDL.Session.GetLargeLeakFlags());
            // Combines connector records with the trend time spent in large leak across the
            // sessions; only the LargeLeak figure of the result is kept.
            LeakCalcs.LargeLeakData largeLeakCalc = LeakCalcs.GetAvgbyProportion(this.RDL.Session.GetConnectors(), this.RDL.Session.GetTrendTimeInLargeLeak(), sessions);
            largeLeak = largeLeakCalc.LargeLeak;               
        }

        /// <summary>
        /// Clips the span from the first session's start to the last session's end into the report
        /// window. Example: a window starting at midnight, a first session starting at 22:00 the
        /// evening before and a last one ending at 06:30 give actualStart midnight, actualEnd 06:30
        /// and totalDuration 6 h 30 min. With null or empty sessions nothing is set, and the fields
        /// keep their defaults.
        /// </summary>
        private void CalculateTotalDuration(IList<GroupSessionInfo> sessions)
        {
            if (sessions != null && sessions.Count > 0)
            {
                // Each sessionInfo is cast to SessionInfoV6, so any other type throws
                // InvalidCastException. The list is taken as already ordered by time.
                DateTime start = ((SessionInfoV6)sessions[0].sessionInfo).StartTime;
                DateTime end = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).EndTime;

                actualStart = start < startDate ? startDate : start;
                actualEnd = end > endDate ? endDate : end;

                // Equal to actualEnd minus actualStart.
                totalDuration = (end > endDate ? endDate : end) - (start < startDate ? startDate : start);

                lastSessionStartTime = ((SessionInfoV6)sessions[sessions.Count-1].sessionInfo).StartTime;
            }
        }

        /// <summary>
        /// Loads the Leak Data Points.
        /// </summary>
        private void LoadLeakData(LeakType leak, IDictionary<DateTime, List<RelativeTimeData>> leakData)
        {     
            // Every session gets exactly one series appended to chartData[leak]: a built one when
            // records exist, otherwise an empty float series. This keeps the series index equal to
            // the session index.
            ChartDataSeries series = new C1.Win.C1Chart.ChartDataSeries();
            List<RelativeTimeData> leakDataList;
            List<C1.Win.C1Chart.ChartDataSeries> chartDataSeries = new List<ChartDataSeries>();
            // Passed by reference to every session for this leak type. Only the first session that
            // straddles its clip start takes the clipped split path; later ones draw from their
            // own offsets.
            bool splitSessionPass = true;
            TimeWeightedValue timeWeightedValue = new TimeWeightedValue();
            if (sessions != null)
            {
                for (int i = 0; i < sessions.Count; i++)
                {
                    // leakData must not be null here. A session whose start time has no entry
                    // falls to the empty-series branch.
                    if (leakData.TryGetValue(((SessionInfoV6)sessions[i].sessionInfo).StartTime, out leakDataList) == true)
                    {
                        switch (leak)
                        {

                            // Leak-rate types become valued steps capped at maxLeakValue.
                            case LeakType.Leak:
                            case LeakType.UnintendedLeak:
                                series = LoadLeakDataPoints(leak, leakDataList, sessions[i], ref splitSessionPass);
                                break;

                            // Connector and blower records become flat bars at maxEventValue;
                            // LargeLeak below uses the same builder.
                            case LeakType.BandWithoutLL:
                            case LeakType.BlowerTime:
                                series = LoadLargeLeakDataPoints(leak, leakDataList, sessions[i], ref splitSessionPass);
                                break;

                            case LeakType.LargeLeak:
                                series = LoadLargeLeakDataPoints(leak, leakDataList, sessions[i], ref splitSessionPass);
                                break;

                        }
                        // The first series creates the list for this type. Later series are
                        // appended to that same list instance.
                        if (!this.chartData.ContainsKey(leak))
                        {
                            chartDataSeries.Add(series);
                            this.chartData.Add(leak, chartDataSeries);
                        }
                        else
                        {
                            this.chartData[leak].Add(series);
                        }
                    }
                    else
                    {
                        // The empty placeholder keeps later sessions at their matching positions.
                        series = new C1.Win.C1Chart.ChartDataSeries();
                        series.X.DataType = typeof(float);
                        series.Y.DataType = typeof(float);                    
                        if (!this.chartData.ContainsKey(leak))
                        {
                            chartDataSeries.Add(series);                            
                            this.chartData.Add(leak, chartDataSeries);
                        }
                        else
                        {
                            this.chartData[leak].Add(series);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns one session's records into event bars. Each record inside the window becomes a run
        /// of points one every 20 seconds, with X in hours from actualStart and Y at maxEventValue.
        /// Example: a 1-minute record starting two hours after actualStart gives points at X 2.0,
        /// 2.0056, 2.0111 and so on, just under 2.0167.
        /// </summary>
        private ChartDataSeries LoadLargeLeakDataPoints(LeakType leak, List<RelativeTimeData> relativeTimeData, GroupSessionInfo qseriesSession, ref bool splitSessionPass)
        {
            ChartDataSeries series = new C1.Win.C1Chart.ChartDataSeries();
            series.X.DataType = typeof(float);
            series.Y.DataType = typeof(float);
            // Running offset from the session start, meaning how far earlier records have reached.
            TimeSpan totalDuration = new TimeSpan();
            // Clip start for this session: the later of the session start and its actualStartTime.
            DateTime startDate = new DateTime();
            if (qseriesSession.sessionInfo != null && ((SessionInfoV6)qseriesSession.sessionInfo).StartTime < qseriesSession.actualStartTime)
            {
                startDate = qseriesSession.actualStartTime;
            }
            else
            {
                startDate = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime;
            }
            if (relativeTimeData != null && relativeTimeData.Count > 0)
            {
                for (int i = 0; i < relativeTimeData.Count; i++)
                {
                    // Once earlier records have carried the offset past the session's
                    // actualEndTime, the remaining records are skipped.
                    if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(totalDuration) <= qseriesSession.actualEndTime)
                    {
                        // Keeps only records that end at or after the clip start and begin no
                        // later than actualEndTime.
                        if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add((((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration)) >= startDate)
                        {
                            if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add((((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime)) <= qseriesSession.actualEndTime)
                            {
                                // Records whose duration is -1 second add no points, but their
                                // duration is still added to the offset at the end of the loop.
                                if ((float)((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalSeconds != -1)
                                {
                                    if (((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime > totalDuration)
                                    {
                                        totalDuration = ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime;
                                    }
                                    // Records with a negative relative time add no points.
                                    if (((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes >= 0)
                                    {
                                        // Case 1: the record runs to or past actualEndTime, so its
                                        // span is cut at that end. Example: actualStart 00:00, a
                                        // record from 06:50 to 07:10 and actualEndTime 07:00 give
                                        // a start offset of 410 min and an overrun of 10 min. j
                                        // then runs from 410 up to 420 min, which is X from about
                                        // 6.83 up to 7.0 hours.
                                        if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add((((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration)) >= qseriesSession.actualEndTime
                                            && ((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add((((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime)) >= qseriesSession.actualStartTime)
                                        {
                                            TimeSpan reduceStartTime = (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart);
                                            TimeSpan reduceEndtime = new TimeSpan();
                                            reduceEndtime = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add((((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration)) - qseriesSession.actualEndTime;
                                            // The step of 20/60 minute puts one point every 20
                                            // seconds; dividing j by 60 turns minutes into hours.
                                            for (double j = reduceStartTime.TotalMinutes; j < ((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes - reduceEndtime.TotalMinutes + reduceStartTime.TotalMinutes; j += (double)20 / 60)
                                            {
                                                series.X.Add(j / 60);
                                                series.Y.Add(maxEventValue);

                                            }
                                        }
                                        else if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add((((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration)) >= qseriesSession.actualStartTime
                                            && ((SessionInfoV6)qseriesSession.sessionInfo).StartTime <= qseriesSession.actualStartTime)
                                        {
                                            // Case 2: the session began at or before its
                                            // actualStartTime and this record ends after that
                                            // time. Only the first pass for this leak type clips
                                            // to the window start. Once the flag is false, later
                                            // records draw their full span from their own offset.
                                            if (splitSessionPass == true)
                                            {
                                                // A record starting inside the window is drawn for
                                                // its full duration from its offset.
                                                if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add((((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime)) >= qseriesSession.actualStartTime)
                                                {
                                                    TimeSpan reduceStartTime = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add((((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime)) - this.actualStart;
                                                    for (double j = reduceStartTime.TotalMinutes; j < ((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + reduceStartTime.TotalMinutes; j += (double)20 / 60)
                                                    {
                                                        series.X.Add(j / 60);
                                                        series.Y.Add(maxEventValue);
                                                    }
                                                    splitSessionPass = false;
                                                }
                                                // A record starting before the clip start is drawn
                                                // from X 0 for the part after the session's
                                                // actualStartTime. Example: a record from 23:50 to
                                                // 00:20 with actualStartTime 00:00 gives 20 min of
                                                // points from X 0 to just under 0.333 hours. Both
                                                // checks pass when the record starts exactly at
                                                // actualStartTime.
                                                if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) <= qseriesSession.actualStartTime)
                                                {
                                                    // Always zero, so this piece starts at X 0, the
                                                    // report's actualStart.
                                                    TimeSpan reduceStartTime = this.actualStart - this.actualStart;
                                                    TimeSpan reduceEndtime = new TimeSpan();
                                                    reduceEndtime = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add((((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration)) - qseriesSession.actualStartTime;
                                                    for (double j = reduceStartTime.TotalMinutes; j < reduceEndtime.TotalMinutes + reduceStartTime.TotalMinutes; j += (double)20 / 60)
                                                    {
                                                        series.X.Add(j / 60);
                                                        series.Y.Add(maxEventValue);
                                                    }
                                                    splitSessionPass = false;
                                                }
                                            }
                                            else
                                            {
                                                // Flag already cleared: the full duration is drawn
                                                // from the offset, with no clipping.
                                                DateTime tempstartTime = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime;
                                                TimeSpan reduceStartTime = tempstartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                                for (double j = reduceStartTime.TotalMinutes; j < ((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + reduceStartTime.TotalMinutes; j += (double)20 / 60)
                                                {
                                                    series.X.Add(j / 60);
                                                    series.Y.Add(maxEventValue);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Case 3: the record lies inside the window and is
                                            // drawn for its full duration from its offset.
                                            TimeSpan reduceStartTime = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                            for (double j = reduceStartTime.TotalMinutes; j < ((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + reduceStartTime.TotalMinutes; j += (double)20 / 60)
                                            {
                                                series.X.Add(j / 60);
                                                series.Y.Add(maxEventValue);
                                            }
                                        }
                                    }
                                }
                                // Advances the offset by this record's duration whenever it passed
                                // the window checks, whether or not it added points.
                                totalDuration = totalDuration + ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                            }
                        }
                    }
                }
            }
            return series;
        }

        /// <summary>
        /// Turns one session's leak records into a step line. Each record adds a point at its start
        /// and one at its end, both at the record's value capped at maxLeakValue, with X in hours
        /// from actualStart. A gap between records adds two points at Y -1. Example: a record at
        /// 02:30 with actualStart 00:00, 15 minutes long and valued 150, gives (2.5, 120) and
        /// (2.75, 120).
        /// </summary>
        private ChartDataSeries LoadLeakDataPoints(LeakType leak, List<RelativeTimeData> relativeTimeData, GroupSessionInfo qseriesSession, ref bool splitSessionPass)
        {
            ChartDataSeries series = new C1.Win.C1Chart.ChartDataSeries();
            series.X.DataType = typeof(float);
            series.Y.DataType = typeof(float);
            // Running offset from the session start, meaning the end reached by earlier records.
            TimeSpan totalDuration = new TimeSpan();
            DateTime startDate = new DateTime();
            // Clip start for this session: the later of the session start and its actualStartTime.
            if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime < qseriesSession.actualStartTime)
            {
                startDate = qseriesSession.actualStartTime;
            }
            else
            {
                startDate = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime;
            }
            if (relativeTimeData != null && relativeTimeData.Count > 0)
            {
                for (int i = 0; i < relativeTimeData.Count; i++)
                {
                    // Records are skipped once the offset has passed the session's actualEndTime.
                    if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(totalDuration) <= qseriesSession.actualEndTime)
                    {
                        // Keeps only records that end at or after the clip start and begin no
                        // later than actualEndTime.
                        if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add((((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration)) >= startDate)
                        {
                            if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add((((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime)) <= qseriesSession.actualEndTime)
                            {                              
                                // Records valued -1 add no points, but their duration still
                                // advances the offset.
                                if (((RelativeTimeDataV3)relativeTimeData[i]).Value != -1)
                                {
                                    // A relative time beyond the offset means a gap after the
                                    // previous record. Example: session start 01:00, actualStart
                                    // 00:00, offset 40 min and a record at 55 min give points
                                    // (1.667, -1) and (1.917, -1), and the offset then jumps to 55
                                    // min.
                                    if (((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime > totalDuration)
                                    {
                                        TimeSpan gapsReduceStartTime = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(totalDuration) - this.actualStart;
                                        // A gap that would begin before actualStart is not drawn.
                                        if (gapsReduceStartTime.TotalMinutes >= 0)
                                        {                                            
                                            series.X.Add(gapsReduceStartTime.TotalMinutes / 60);
                                            series.Y.Add(-1F);
                                            TimeSpan gapsReduceEndTime = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - ((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(totalDuration);
                                            series.X.Add((gapsReduceStartTime.TotalMinutes+gapsReduceEndTime.TotalMinutes)/60);
                                            series.Y.Add(-1F);
                                        }
                                        totalDuration = ((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime;
                                    }
                                    if (((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes >= 0)
                                    {
                                        // Case 1: the record reaches actualEndTime, so its end X
                                        // is the start offset plus the duration minus the overrun
                                        // past that time.
                                        if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add((((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration)) >= qseriesSession.actualEndTime
                                            && ((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add((((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime)) >= qseriesSession.actualStartTime)
                                        {
                                            TimeSpan reduceStartTime = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add((((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime)) - this.actualStart;
                                            series.X.Add(reduceStartTime.TotalMinutes / 60);
                                            // This Y pairs with the start X. The Y for the end X
                                            // is added after the three cases.
                                            if (((RelativeTimeDataV3)relativeTimeData[i]).Value > maxLeakValue)
                                            {
                                                series.Y.Add(maxLeakValue);
                                            }
                                            else
                                            {
                                                series.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                            }
                                            TimeSpan reduceEndtime = new TimeSpan();
                                            reduceEndtime = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add((((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration)) - qseriesSession.actualEndTime;
                                            series.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes-reduceEndtime.TotalMinutes + reduceStartTime.TotalMinutes) / 60);
                                        }
                                        else if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add((((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration)) >= qseriesSession.actualStartTime
                                            && ((SessionInfoV6)qseriesSession.sessionInfo).StartTime <= qseriesSession.actualStartTime)
                                        {
                                            // Case 2, the session straddles its clip start: only
                                            // the first pass for this leak type clips the record
                                            // to the window start.
                                            if (splitSessionPass == true)
                                            {
                                                if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add((((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime)) >= qseriesSession.actualStartTime)
                                                {
                                                    TimeSpan reduceStartTime = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add((((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime)) - this.actualStart;
                                                    series.X.Add(reduceStartTime.TotalMinutes / 60);
                                                    if (((RelativeTimeDataV3)relativeTimeData[i]).Value > maxLeakValue)
                                                    {
                                                        series.Y.Add(maxLeakValue);
                                                    }
                                                    else
                                                    {
                                                        series.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                    }
                                                    series.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + reduceStartTime.TotalMinutes) / 60);
                                                    splitSessionPass = false;
                                                }
                                                // A record starting before the clip start is placed
                                                // at X 0 and ends at its end time measured from the
                                                // session's actualStartTime.
                                                if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) <= qseriesSession.actualStartTime)
                                                {
                                                    TimeSpan reduceStartTime = this.actualStart - this.actualStart;
                                                    series.X.Add(reduceStartTime.TotalMinutes / 60);
                                                    if (((RelativeTimeDataV3)relativeTimeData[i]).Value > maxLeakValue)
                                                    {
                                                        series.Y.Add(maxLeakValue);
                                                    }
                                                    else
                                                    {
                                                        series.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                    }
                                                    TimeSpan reduceEndtime = new TimeSpan();
                                                    reduceEndtime = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add((((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[i]).Duration)) - qseriesSession.actualStartTime;
                                                    series.X.Add((reduceEndtime.TotalMinutes + reduceStartTime.TotalMinutes) / 60);
                                                    splitSessionPass = false;
                                                }
                                            }
                                            else
                                            {
                                                // Flag already cleared: the start and end come from
                                                // the record's own offset and full duration.
                                                DateTime tempstartTime = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime;
                                                TimeSpan reducestartTime = tempstartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                                series.X.Add(reducestartTime.TotalMinutes / 60);
                                                if (((RelativeTimeDataV3)relativeTimeData[i]).Value > maxLeakValue)
                                                {
                                                    series.Y.Add(maxLeakValue);
                                                }
                                                else
                                                {
                                                    series.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                                }
                                                series.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + reducestartTime.TotalMinutes) / 60);
                                            }
                                        }
                                        else
                                        {
                                            // Case 3: the record lies inside the window and keeps
                                            // its full duration from its offset.
                                            TimeSpan reducestartTime = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[i]).RelativeTime) - this.actualStart;
                                            series.X.Add(reducestartTime.TotalMinutes / 60);
                                            if (((RelativeTimeDataV3)relativeTimeData[i]).Value > maxLeakValue)
                                            {
                                                series.Y.Add(maxLeakValue);
                                            }
                                            else
                                            {
                                                series.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                            }
                                            series.X.Add((((RelativeTimeDataV3)relativeTimeData[i]).Duration.TotalMinutes + reducestartTime.TotalMinutes) / 60);
                                        }
                                        // The second Y pairs with the end X added by whichever
                                        // case ran, which completes the flat step.
                                        if (((RelativeTimeDataV3)relativeTimeData[i]).Value > maxLeakValue)
                                        {
                                            series.Y.Add(maxLeakValue);
                                        }
                                        else
                                        {
                                            series.Y.Add(((RelativeTimeDataV3)relativeTimeData[i]).Value);
                                        }
                                    }
                                }
                                // Advances the offset by this record's duration whenever it passed
                                // the window checks, including records valued -1.
                                totalDuration = totalDuration + ((RelativeTimeDataV3)relativeTimeData[i]).Duration;
                            }
                        }
                    }
                }
            }
            return series;
        }
        #region Dispose

        /// <summary>
        /// Dispose leak container.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Runs once; later calls do nothing.
            if (!this.disposed)
            {
                try
                {
                    // Chart data is released only when disposing, and ChartData returns null
                    // afterwards.
                    if (disposing && this.chartData != null)
                    {
                        this.chartData.Clear();
                        this.chartData = null;
                    }
                }
                finally
                {
                    // Inside finally so that the flag is set and the base class is disposed even
                    // if clearing throws.
                    this.disposed = true;
                    base.Dispose(disposing);
                }
            }
        }

        #endregion

    }
}

/*
 * Builds the leak chart series and summary figures for one day of a therapy report. The
 * constructor fixes a 24-hour window from the given start, and ProcessReportData clips the
 * sessions to that window. It then picks total or unintended leak data from LeaksDisplayedInReport
 * and the data available, and reads the day's average leak from the RDL.Day summary. LoadLeakData
 * walks the sessions in list order and hands each session's samples to LoadLeakDataPoints or
 * LoadUnintentionalLeakDataPoints. These turn the samples into step-shaped chart points, measured
 * in hours after _actualStart, and feed a time-weighted value per leak type into _averageData. All
 * of this runs in the constructor, so AvgLeak, TotalDuration and ChartData are filled once the
 * object exists, and ChartData becomes null after Dispose(true).
 */
using System;
using System.Collections.Generic;

using C1.Win.C1Chart;
using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V6;
using CalveLin.TherapyDataContainers.PTD;
using CalveLin.TherapyDataContainers.Base;
using CalveLin.ActiveReports.Therapy.Utilities;
using CalveLin.ActiveReports.DataContainers;

namespace CalveLin.ActiveReports.Therapy.VentDailyDetails
{ 
    /// <summary>
    /// This class represents the report logic that
    /// computes all the required parameters for leak
    /// </summary>
    internal class LeakReportLogic : TherapyDataReportLogic
    {
        #region Fields

        /// <summary>
        /// Day's average leak, taken from the day-level summary through GetValue rather than
        /// computed from the charted samples.
        /// </summary>
        private float _avgLeak;
        /// <summary>
        /// Sessions for the report day. CalculateTotalDuration takes the first entry as the
        /// earliest start and the last entry as the latest end, so the list is expected in time
        /// order.
        /// </summary>
        private IList<GroupSessionInfo> _sessions;
        /// <summary>
        /// Time-weighted accumulation of charted leak values per leak type. Both point loaders add
        /// to it, weighting each sample by its clipped duration.
        /// </summary>
        private IDictionary<LeakType, TimeWeightedValue> _averageData;
        /// <summary>
        /// Per leak type, one chart series per session in the same order as _sessions. Sessions
        /// without data get an empty series, so a list index always matches the session index.
        /// </summary>
        private IDictionary<LeakType, IList<ChartDataSeries>> _chartData;
        /// <summary>
        /// Set once Dispose has run, so that further Dispose calls do nothing.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Start of the report window as passed to the constructor; _endDate is exactly one day
        /// later.
        /// </summary>
        private DateTime _startDate;
        private DateTime _endDate;
        /// <summary>
        /// Origin of the chart X axis: every X value the loaders produce is hours elapsed since
        /// this instant. Keeps its default value when there are no sessions.
        /// </summary>
        private DateTime _actualStart;
        /// <summary>
        /// End of the last session, pulled back to _endDate if the session runs past the window.
        /// </summary>
        private DateTime _actualEnd;
        /// <summary>
        /// Start time of the last session in the list, recorded by CalculateTotalDuration.
        /// </summary>
        private DateTime _lastSessionStartTime;
        /// <summary>
        /// Span from the clipped first start to the clipped last end. Gaps between sessions are
        /// counted in it.
        /// </summary>
        private TimeSpan _totalDuration;
        #endregion

        #region  Constructor
        /// <summary>
        /// This method initializes a new instance of LeakReportLogic class.
        /// </summary>
        public LeakReportLogic(TherapyDataReportLogic logic, IList<GroupSessionInfo> sessions, DateTime start) : base(logic)
        {
            // The window runs from start to 24 hours later, and session times are clipped against
            // both bounds.
            _startDate = start;
            _endDate = start.AddDays(1);

            // _sessions has to be set before ProcessReportData, because every later step reads it.
            _sessions = sessions;
            // All computation happens here, so the properties are final before the constructor
            // returns.
            ProcessReportData();
        }
        #endregion

        #region Properties

        /// <summary>
        /// This is the average leak
        /// </summary>
        public float AvgLeak { get { return _avgLeak; } }

        /// <summary>
        /// This is the total duration
        /// </summary>
        public TimeSpan TotalDuration { get { return _totalDuration; } }

        /// <summary>
        /// Data for the chart for Leak
        /// </summary>
        public IDictionary<LeakType, IList<ChartDataSeries>> ChartData { get { return _chartData; } }

        #endregion

        #region Methods

        /// <summary>
        /// This method processes the report data
        /// </summary>
        private void ProcessReportData()
        {
            // Containers are created before any loading. LoadLeakData appends to _chartData, and
            // the point loaders add to _averageData, so both must exist first.
            _averageData = new Dictionary<LeakType, TimeWeightedValue>();
            _chartData = new Dictionary<LeakType, IList<ChartDataSeries>>();
            IDictionary<DateTime, List<RelativeTimeData>> leakData = new Dictionary<DateTime, List<RelativeTimeData>>();                      

            // Must run before the data is loaded: it sets _actualStart, which every X coordinate
            // is measured from.
            CalculateTotalDuration(_sessions);

            // In Unintended mode the series are stored under the UnintendedLeak key. Every other
            // setting charts total leak under the Leak key, so _chartData ends up with at most one
            // key.
            if (LeaksDisplayedInReport == LeakDisplayed.Unintended)
            {
                // With HasYodaHTData the session store supplies unintended leak directly; without
                // it the raw leak series is used. In this mode LoadLeakData uses the dictionary
                // only to find which sessions have data, then fetches each session's series again
                // by its data source.
                if (HasYodaHTData)
                {
                    leakData = RDL.Session.GetUnintendedLeak();
                }
                else
                {
                    leakData = RDL.Session.GetLeak();
                }
                LoadLeakData(LeakType.UnintendedLeak, leakData);
                // The average comes from the day-level unintended-leak summary for _startDate,
                // independent of how the chart points were clipped.
                _avgLeak = GetValue(_startDate, RDL.Day.GetAverageUnintendedLeak());                                                    
            }
            else
            {
                // Total-leak mode charts each session's stored leak samples unchanged.
                leakData = RDL.Session.GetLeak();
                LoadLeakData(LeakType.Leak, leakData);
                // The average comes from the day-level total-leak summary for _startDate.
                _avgLeak = GetValue (_startDate , RDL.Day.GetAverageLeak());               
            }
        }       

        /// <summary>
        /// Calculates the total duration of all sessions
        /// </summary>
        /// <param name="sessions"></param>
        private void CalculateTotalDuration(IList<GroupSessionInfo> sessions)
        {
            // With null or empty sessions nothing is assigned: TotalDuration stays zero, and
            // _actualStart and _actualEnd keep their default values.
            if (sessions != null && sessions.Count > 0)
            {
                // Each session's info is cast to SessionInfoV6; any other runtime type makes the
                // cast throw.
                DateTime firstSessionStart = ((SessionInfoV6)sessions[0].sessionInfo).StartTime;
                DateTime lastSessionEnd = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).EndTime;
                // Clips both ends to the window. Example: window 12:00 to 12:00 next day, first
                // session starting 10:00 and last ending 08:00 next morning gives _actualStart
                // 12:00 and _actualEnd 08:00.
                _actualStart = firstSessionStart < _startDate ? _startDate : firstSessionStart;
                _actualEnd = lastSessionEnd > _endDate ? _endDate : lastSessionEnd;
                // Repeats the same clipping inline, so the result equals _actualEnd minus
                // _actualStart. In the example above that is 20 hours, including any gaps between
                // sessions.
                _totalDuration = (lastSessionEnd > _endDate ? _endDate : lastSessionEnd) - (firstSessionStart < _startDate ? _startDate : firstSessionStart);
                _lastSessionStartTime = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).StartTime;
            }
        }
        /// <summary>
        /// This method loads the leak data
        /// </summary>
        /// <param name="leakData"></param>
        private void LoadLeakData(LeakType leak,IDictionary<DateTime, List<RelativeTimeData>> leakData)
        {
            // Produces one series per session and appends it to _chartData under the leak key. The
            // series is empty when the session has no matching data.
            ChartDataSeries series = new ChartDataSeries();
            List<RelativeTimeData> pressureDataList;
            List<ChartDataSeries> listChartSeriesData = new List<ChartDataSeries>();
            // Running total of charted time across every session in this call. Each loader adds
            // its clipped sample durations, and the gap before each later session is added here
            // after its points are loaded.
            TimeSpan totalAccumulatedDuration = new TimeSpan();
            // Holds the previous session's end. It is read only once firstSessionFlag is false, so
            // its initial value is never used in a gap.
            DateTime prevSessionEndTime = new DateTime();
            bool firstSessionFlag = true;
            // Passed by ref to every session's loader. The first sample placed by a loader's
            // start-clipping branch clears it, and later samples in that branch are then drawn at
            // their own start times.
            bool splitSessionFlag = true;
            // With null sessions no series are added, and _chartData stays empty.
            if (_sessions != null)
            {
                for (int ctrl = 0; ctrl < _sessions.Count; ctrl++)
                {

                    // Session data is matched by its exact StartTime key. On a miss an empty float
                    // series is still added, keeping the series list aligned with _sessions.
                    if (!leakData.TryGetValue(((SessionInfoV6)_sessions[ctrl].sessionInfo).StartTime, out pressureDataList))
                    {
                        series = new ChartDataSeries();
                        series.X.DataType = typeof(float);
                        series.Y.DataType = typeof(float);

                        // The first add stores listChartSeriesData as the dictionary value; later
                        // sessions append to that same list through the dictionary.
                        if (!_chartData.ContainsKey(leak))
                        {
                            listChartSeriesData.Add(series);
                            _chartData.Add(leak, listChartSeriesData);
                        }
                        else
                        {
                            _chartData[leak].Add(series);
                        }

                        continue;
                    }
                                        
                    // Unintended mode looks up each session's leak series again according to its
                    // data source. Any other mode charts the samples already found.
                    switch (LeaksDisplayedInReport)
                    {
                        case LeakDisplayed.Unintended :
                            List<RelativeTimeData> pressureData = new List<RelativeTimeData>();
                            // Pressure feeds the intended-leak estimate. CPAP, PAV and
                            // CPAP_con_BiFlex_C sessions use the CPAP pressure series, and every
                            // other mode uses the IPAP series. Both are keyed by session start.
                            switch (((SessionInfoV6)_sessions[ctrl].sessionInfo).TherapyMode)
                            {
                                case TherapyModes.CPAP :
                                case TherapyModes.PAV :
                                case TherapyModes.CPAP_con_BiFlex_C :
                                    RDL.Session.GetCpapPressure().TryGetValue(((SessionInfoV6)_sessions[ctrl].sessionInfo).StartTime, out pressureData);
                                    break;
                                default :
                                    RDL.Session.GetIpapPressure().TryGetValue(((SessionInfoV6)_sessions[ctrl].sessionInfo).StartTime, out pressureData);
                                    break;
                            }
                            // Source_Y sessions are charted from the stored unintended-leak
                            // series. Other sources are charted from total leak, and
                            // LoadUnintentionalLeakDataPoints subtracts the intended leak from it.
                            if (((SessionInfoV6)_sessions[ctrl].sessionInfo).DataSource == DeviceDataSource.Source_Y)
                            {
                                // If this session has no unintended-leak series, an empty float
                                // series keeps its slot in the chart list.
                                if (!RDL.Session.GetUnintendedLeak().TryGetValue(((SessionInfoV6)_sessions[ctrl].sessionInfo).StartTime, out pressureDataList))
                                {
                                    series = new ChartDataSeries();
                                    series.X.DataType = typeof(float);
                                    series.Y.DataType = typeof(float);
                                }
                                else
                                {
                                    // The key is fixed to UnintendedLeak here, which matches the
                                    // key ProcessReportData passes in this mode.
                                    series = LoadUnintentionalLeakDataPoints(LeakType.UnintendedLeak, pressureDataList, pressureData, _sessions[ctrl], ref totalAccumulatedDuration, ref splitSessionFlag);
                                }
                            }
                            else
                            {
                                // Sources other than Source_Y read total leak. A miss again gives
                                // an empty series for this session.
                                if (!RDL.Session.GetLeak().TryGetValue(((SessionInfoV6)_sessions[ctrl].sessionInfo).StartTime, out pressureDataList))
                                {
                                    series = new ChartDataSeries();
                                    series.X.DataType = typeof(float);
                                    series.Y.DataType = typeof(float);
                                }
                                else
                                {
                                    series = LoadUnintentionalLeakDataPoints(LeakType.UnintendedLeak, pressureDataList, pressureData, _sessions[ctrl], ref totalAccumulatedDuration, ref splitSessionFlag);
                                }
                            }
                            break;
                        case LeakDisplayed.Total :
                        default :
                            // Total and unrecognized settings chart the raw samples under the key
                            // passed in.
                            series = LoadLeakDataPoints(leak, pressureDataList, _sessions[ctrl], ref totalAccumulatedDuration, ref splitSessionFlag);
                            break;
                    }

                    // The gap is added after this session's own points were loaded. Example:
                    // previous session ended 01:00 and this one starts 01:30, so 30 minutes are
                    // added.
                    if (!firstSessionFlag)
                    {
                        totalAccumulatedDuration = ((SessionInfoV6)_sessions[ctrl].sessionInfo).StartTime - prevSessionEndTime + totalAccumulatedDuration;
                    }

                    // Appends the series in session order. This keeps index i of the list for
                    // session i.
                    if (!_chartData.ContainsKey(leak))
                    {
                        listChartSeriesData.Add(series);
                        _chartData.Add(leak, listChartSeriesData);
                    }
                    else
                    {
                        _chartData[leak].Add(series);
                    }
                    firstSessionFlag = false;
                    // Stored for the next session's gap calculation.
                    prevSessionEndTime = ((SessionInfoV6)_sessions[ctrl].sessionInfo).EndTime;
                }
            }
        }

        /// <summary>
        /// This method loads the Leak Data Points.
        /// </summary>
        /// <param name="relativeTimeData"></param>
        /// <returns></returns>
        private ChartDataSeries LoadLeakDataPoints(LeakType leak,List<RelativeTimeData> relativeTimeData, GroupSessionInfo ventSession, ref TimeSpan totalAccumulatedDuration, ref bool splitSessionPass)
        {
            // Turns one session's samples into a step chart. Each charted sample adds two X
            // values, its start and end in hours after _actualStart, and two equal Y values, so
            // the chart draws a flat segment. Holes before a sample are marked by a pair of Y = -1
            // points. Samples are clipped to the session's actualStartTime and actualEndTime, and
            // the clipped duration weights the sample in the time-weighted average.
            ChartDataSeries seri = new ChartDataSeries();
            seri.X.DataType = typeof(float);
            seri.Y.DataType = typeof(float);
            // Offset from the session start up to which samples have been consumed. A sample whose
            // RelativeTime lies beyond it marks a hole in the data.
            TimeSpan accumulatedDuration = new TimeSpan();
            DateTime sessionStartTime = new DateTime();
            // sessionStartTime becomes the later of the recorded start and actualStartTime, the
            // first instant whose data may be charted.
            if ((ventSession.sessionInfo) != null && (((SessionInfoV6)ventSession.sessionInfo).StartTime) < ventSession.actualStartTime)
            {
                sessionStartTime = ventSession.actualStartTime;
            }
            else
            {
                sessionStartTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime;
            }
            // Null or empty sample lists return an empty series and add nothing to the average or
            // the totals.
            if (relativeTimeData != null && relativeTimeData.Count > 0)
            {
                for (int ctrl = 0; ctrl < relativeTimeData.Count; ctrl++)
                {
                    // Charted length of this sample, also used as its weight in the average. It
                    // stays zero for samples with value -1.
                    TimeSpan duration = new TimeSpan();                    
                    // Three filters run in turn: the consumed offset is still before the clipped
                    // session end, the sample ends at or after sessionStartTime, and the sample
                    // starts at or before the clipped end. A sample that fails any of them leaves
                    // accumulatedDuration unchanged.
                    if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(accumulatedDuration) <= ventSession.actualEndTime)
                    {
                        if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime + relativeTimeData[ctrl].Duration) >= sessionStartTime)
                        {
                            if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) <= ventSession.actualEndTime)
                            {
                                // A value of -1 marks a sample without data. It adds no points and
                                // no weight, but it still advances accumulatedDuration below.
                                if (relativeTimeData[ctrl].Value != -1)
                                {
                                    // Example: session starting at _actualStart, 30 minutes
                                    // consumed, next sample at 45 minutes. This adds points (0.5,
                                    // -1) and (0.75, -1), then moves the consumed offset to 45
                                    // minutes.
                                    if (relativeTimeData[ctrl].RelativeTime > accumulatedDuration)
                                    {
                                        TimeSpan missingDataStartTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(accumulatedDuration) - _actualStart;
                                        // A hole that begins before _actualStart would get a
                                        // negative X and is not drawn. The consumed offset still
                                        // jumps to the sample start.
                                        if (missingDataStartTime.TotalMinutes >= 0.0)
                                        {
                                            seri.X.Add(missingDataStartTime.TotalMinutes / 60.0);
                                            seri.Y.Add(-1);

                                            // Despite its name this value is the hole's length, so
                                            // the second X is the hole's start plus its length.
                                            TimeSpan missingDataEndTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) - ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(accumulatedDuration);
                                            seri.X.Add((missingDataStartTime.TotalMinutes + missingDataEndTime.TotalMinutes) / 60.0);
                                            seri.Y.Add(-1);
                                        }
                                        accumulatedDuration = relativeTimeData[ctrl].RelativeTime;
                                    }
                                    // Samples at a positive offset and those at offset zero or
                                    // less go through the same three cases. The else branch below
                                    // computes the same coordinates.
                                    if (relativeTimeData[ctrl].RelativeTime.TotalMinutes > 0.0)
                                    {
                                        // First case: the sample runs past the clipped session
                                        // end, so its segment stops at actualEndTime. Example: a
                                        // 20-minute sample starting 5 h 50 min after _actualStart,
                                        // with actualEndTime at 6 h, overruns by 10 min. It gives
                                        // X values 5.833 and 6.0 and a charted duration of 10 min.
                                        if (ventSession.actualEndTime <= ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime + relativeTimeData[ctrl].Duration)
                                            && ventSession.actualStartTime <= ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime))
                                        {
                                            TimeSpan actualstartTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) - _actualStart;
                                            seri.X.Add(actualstartTime.TotalMinutes / 60.0);
                                            seri.Y.Add(relativeTimeData[ctrl].Value);

                                            TimeSpan actualduration = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime + relativeTimeData[ctrl].Duration) - ventSession.actualEndTime;
                                            seri.X.Add((relativeTimeData[ctrl].Duration.TotalMinutes - actualduration.TotalMinutes + actualstartTime.TotalMinutes) / 60);
                                            duration = relativeTimeData[ctrl].Duration - actualduration;
                                        }
                                        else if (ventSession.actualStartTime <= ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime + relativeTimeData[ctrl].Duration) && ventSession.actualStartTime >= ((SessionInfoV6)ventSession.sessionInfo).StartTime)
                                        {

                                            // Second case: actualStartTime lies between the
                                            // session start and this sample's end. When
                                            // actualStartTime equals the session start, every
                                            // sample with non-negative offsets that is not cut at
                                            // the end lands here. The sample is compared with
                                            // actualStartTime only while splitSessionPass is true,
                                            // and the first sample placed here clears the flag.
                                            if (splitSessionPass)
                                            {
                                                // The sample begins at or after the clipped start,
                                                // so it is drawn whole.
                                                if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) >= ventSession.actualStartTime)
                                                {
                                                    TimeSpan startTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) - _actualStart;
                                                    seri.X.Add(startTime.TotalMinutes / 60.0);
                                                    seri.Y.Add(relativeTimeData[ctrl].Value);

                                                    seri.X.Add((relativeTimeData[ctrl].Duration.TotalMinutes + startTime.TotalMinutes) / 60);
                                                    duration = relativeTimeData[ctrl].Duration;
                                                    splitSessionPass = false;
                                                }
                                                else if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) <= ventSession.actualStartTime)
                                                {
                                                    // The sample straddles the clipped start. Its
                                                    // segment begins at X = 0 and keeps only the part
                                                    // after actualStartTime. Example: with
                                                    // actualStartTime 12:00, a 20-minute sample from
                                                    // 11:50 gives X from 0 to 10/60 hours and a charted
                                                    // duration of 10 min.
                                                    TimeSpan startTime = _actualStart - _actualStart;
                                                    seri.X.Add(startTime.TotalMinutes / 60.0);
                                                    seri.Y.Add(relativeTimeData[ctrl].Value);

                                                    TimeSpan actualstartTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime + relativeTimeData[ctrl].Duration) - ventSession.actualStartTime;
                                                    seri.X.Add((actualstartTime.TotalMinutes + startTime.TotalMinutes) / 60.0);
                                                    duration = actualstartTime;
                                                    splitSessionPass = false;
                                                }
                                            }
                                            else
                                            {
                                                // Once the flag is cleared, samples in this case are
                                                // drawn at their own start time without trimming.
                                                TimeSpan startTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) - _actualStart;
                                                seri.X.Add(startTime.TotalMinutes / 60.0);
                                                seri.Y.Add(relativeTimeData[ctrl].Value);

                                                seri.X.Add((relativeTimeData[ctrl].Duration.TotalMinutes + startTime.TotalMinutes) / 60);
                                                duration = relativeTimeData[ctrl].Duration;
                                            }
                                        }
                                        else
                                        {
                                            // Third case: no clipping applies, and the segment
                                            // spans the sample's full duration from its own start.
                                            TimeSpan startTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) - _actualStart;
                                            seri.X.Add(startTime.TotalMinutes / 60.0);
                                            seri.Y.Add(relativeTimeData[ctrl].Value);

                                            seri.X.Add((relativeTimeData[ctrl].Duration.TotalMinutes + startTime.TotalMinutes) / 60);
                                            duration = relativeTimeData[ctrl].Duration;
                                        }
                                        // Second Y of the pair, at the same value, closing the
                                        // flat segment for whichever case ran.
                                        seri.Y.Add(relativeTimeData[ctrl].Value);
                                    }
                                    else
                                    {
                                        // Same three cases as the branch above, used for samples
                                        // at RelativeTime zero or less.
                                        if (ventSession.actualEndTime <= ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime + relativeTimeData[ctrl].Duration)
                                            && ventSession.actualStartTime <= ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime))
                                        {
                                            TimeSpan startTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) - _actualStart;
                                            seri.X.Add(startTime.TotalMinutes / 60.0);
                                            seri.Y.Add(relativeTimeData[ctrl].Value);

                                            TimeSpan actualDuration = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime + relativeTimeData[ctrl].Duration) - ventSession.actualEndTime;
                                            seri.X.Add((relativeTimeData[ctrl].Duration.TotalMinutes - actualDuration.TotalMinutes + startTime.TotalMinutes) / 60);
                                            duration = relativeTimeData[ctrl].Duration - actualDuration;
                                        }
                                        else if (ventSession.actualStartTime <= ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime + relativeTimeData[ctrl].Duration) && ventSession.actualStartTime >= ((SessionInfoV6)ventSession.sessionInfo).StartTime)
                                        {
                                            // As above, only the first sample placed here while
                                            // the shared flag is set gets the start-clipping
                                            // check.
                                            if (splitSessionPass)
                                            {
                                                if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) >= ventSession.actualStartTime)
                                                {
                                                    TimeSpan startTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) - _actualStart;
                                                    seri.X.Add(startTime.TotalMinutes / 60.0);
                                                    seri.Y.Add(relativeTimeData[ctrl].Value);
                                                    seri.X.Add((relativeTimeData[ctrl].Duration.TotalMinutes + startTime.TotalMinutes) / 60);
                                                    duration = relativeTimeData[ctrl].Duration;
                                                    splitSessionPass = false;
                                                }
                                                else if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) <= ventSession.actualStartTime)
                                                {
                                                    // This starting X is zero, so the straddling sample
                                                    // is drawn from the left edge of the chart.
                                                    TimeSpan startTime = _actualStart - _actualStart;
                                                    seri.X.Add(startTime.TotalMinutes / 60.0);
                                                    seri.Y.Add(relativeTimeData[ctrl].Value);
                                                    TimeSpan actualStartTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime + relativeTimeData[ctrl].Duration) - ventSession.actualStartTime;
                                                    seri.X.Add((actualStartTime.TotalMinutes + startTime.TotalMinutes) / 60.0);
                                                    duration = actualStartTime;
                                                    splitSessionPass = false;
                                                }
                                            }
                                            else
                                            {
                                                DateTime startDateTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime;
                                                TimeSpan startTime = startDateTime.Add(relativeTimeData[ctrl].RelativeTime) - _actualStart;
                                                seri.X.Add(startTime.TotalMinutes / 60.0);
                                                seri.Y.Add(relativeTimeData[ctrl].Value);

                                                seri.X.Add((relativeTimeData[ctrl].Duration.TotalMinutes + startTime.TotalMinutes) / 60);
                                                duration = relativeTimeData[ctrl].Duration;
                                            }
                                        }
                                        else
                                        {
                                            // Unclipped sample: its segment covers its full
                                            // duration.
                                            TimeSpan startTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) - _actualStart;
                                            seri.X.Add(startTime.TotalMinutes / 60.0);
                                            seri.Y.Add(relativeTimeData[ctrl].Value);

                                            seri.X.Add((relativeTimeData[ctrl].Duration.TotalMinutes + startTime.TotalMinutes) / 60);
                                            duration = relativeTimeData[ctrl].Duration;
                                        }
                                        seri.Y.Add(relativeTimeData[ctrl].Value);
                                    }

                                    // Gets or creates the TimeWeightedValue for this leak type,
                                    // then adds the sample's value weighted by its charted
                                    // duration.
                                    TimeWeightedValue value;
                                    if (!_averageData.TryGetValue(leak, out value))
                                        value = null;

                                    if (value == null)
                                    {
                                        value = new TimeWeightedValue();
                                        _averageData.Add(leak, value);
                                    }
                                    if (value != null)
                                        value.Add(duration, relativeTimeData[ctrl].Value);
                                }
                                // accumulatedDuration advances by the full sample duration, even
                                // for -1 or clipped samples. totalAccumulatedDuration receives
                                // only the charted part.
                                accumulatedDuration += relativeTimeData[ctrl].Duration;
                                totalAccumulatedDuration += duration;
                            }
                        }
                    }
                }
            }
            // The series may be empty if no sample passed the filters. The caller still appends it
            // to keep list positions aligned.
            return seri;
        }

        /// <summary>
        /// This method loads the unintentional leak data points.
        /// </summary>
        /// <param name="relativeTimeData"></param>
        /// <returns></returns>
        private ChartDataSeries LoadUnintentionalLeakDataPoints(LeakType leak, List<RelativeTimeData> relativeTimeData, List<RelativeTimeData> relativeTimePressureData, GroupSessionInfo ventSession, ref TimeSpan totalAccumulatedDuration, ref bool splitSessionPass)
        {
            // Uses the same filters, hole markers and three placement cases as LoadLeakDataPoints,
            // but each Y value is the unintended leak. For sources other than Source_Y, the
            // intended leak estimated from the session pressure at the sample's time is subtracted
            // and the result is floored at zero. Source_Y samples are charted as stored.
            ChartDataSeries seri = new ChartDataSeries();
            seri.X.DataType = typeof(float);
            seri.Y.DataType = typeof(float);
            
            TimeSpan accumulatedDuration = new TimeSpan();
            DateTime sessionStartTime = new DateTime();
            // These are declared outside the loop, and each is reassigned before use for every
            // sample that has data.
            float pressureValue = .0F;
            float intendedLeakValue = .0F;
            float UnintentionalLeakValue = .0F;
            // True for every data source except Source_Y, whose samples are already unintended
            // leak.
            bool isYodaPlus = (((SessionInfoV6)ventSession.sessionInfo).DataSource != DeviceDataSource.Source_Y) ? true : false;
            if ((ventSession.sessionInfo) != null && (((SessionInfoV6)ventSession.sessionInfo).StartTime) < ventSession.actualStartTime)
            {
                sessionStartTime = ventSession.actualStartTime;
            }
            else
            {
                sessionStartTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime;
            }
            // Null or empty sample lists return an empty series with no average contribution.
            if (relativeTimeData != null && relativeTimeData.Count > 0)
            {
                for (int ctrl = 0; ctrl < relativeTimeData.Count; ctrl++)
                {
                    TimeSpan duration = new TimeSpan();                   
                    // Same three window filters as in LoadLeakDataPoints. Samples outside them do
                    // not advance the consumed offset.
                    if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(accumulatedDuration) <= ventSession.actualEndTime)
                    {
                        if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime + relativeTimeData[ctrl].Duration) >= sessionStartTime)
                        {
                            if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) <= ventSession.actualEndTime)
                            {
                                // The -1 check uses the raw sample value, before any intended leak
                                // is subtracted.
                                if (relativeTimeData[ctrl].Value != -1)
                                {

                                    // Example: a leak sample of 40 with an intended leak of 28 at
                                    // the looked-up pressure charts 12. A sample of 20 against the
                                    // same 28 charts 0, not a negative value.
                                    if (isYodaPlus)
                                    {
                                        // Pressure is looked up at the leak sample's RelativeTime
                                        // and Duration within the pressure series the caller
                                        // selected from the therapy mode.
                                        pressureValue = TherapyDataHelper.GetTherapyDataValueAtRelativeTime(relativeTimePressureData, relativeTimeData[ctrl].RelativeTime, relativeTimeData[ctrl].Duration);
                                        intendedLeakValue = TherapyDataHelper.GetIntendedLeakAtPressure(pressureValue);
                                        UnintentionalLeakValue = (relativeTimeData[ctrl].Value - intendedLeakValue) < 0 ? .0F : (relativeTimeData[ctrl].Value - intendedLeakValue);
                                    }
                                    else
                                    {
                                        UnintentionalLeakValue = relativeTimeData[ctrl].Value;
                                    }

                                    // Hole markers keep Y = -1, so they stay distinct from leak
                                    // values floored to zero.
                                    if (relativeTimeData[ctrl].RelativeTime > accumulatedDuration)
                                    {
                                        TimeSpan missingDataStartTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(accumulatedDuration) - _actualStart;
                                        if (missingDataStartTime.TotalMinutes >= 0.0)
                                        {
                                            seri.X.Add(missingDataStartTime.TotalMinutes / 60.0);
                                            seri.Y.Add(-1);

                                            TimeSpan missingDataEndTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) - ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(accumulatedDuration);
                                            seri.X.Add((missingDataStartTime.TotalMinutes + missingDataEndTime.TotalMinutes) / 60.0);
                                            seri.Y.Add(-1);
                                        }
                                        accumulatedDuration = relativeTimeData[ctrl].RelativeTime;
                                    }
                                    // Point placement follows the same three cases as
                                    // LoadLeakDataPoints, with UnintentionalLeakValue in place of
                                    // the raw sample value.
                                    if (relativeTimeData[ctrl].RelativeTime.TotalMinutes > 0.0)
                                    {
                                        // The segment stops at actualEndTime, and only the part
                                        // inside the session's clipped window is charted and
                                        // weighted.
                                        if (ventSession.actualEndTime <= ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime + relativeTimeData[ctrl].Duration)
                                            && ventSession.actualStartTime <= ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime))
                                        {
                                            TimeSpan actualstartTime =((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) - _actualStart;
                                            seri.X.Add(actualstartTime.TotalMinutes / 60.0);
                                            seri.Y.Add(UnintentionalLeakValue);

                                            TimeSpan actualduration = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime + relativeTimeData[ctrl].Duration) - ventSession.actualEndTime;
                                            seri.X.Add((relativeTimeData[ctrl].Duration.TotalMinutes - actualduration.TotalMinutes + actualstartTime.TotalMinutes) / 60);
                                            duration = relativeTimeData[ctrl].Duration - actualduration;
                                        }
                                        else if (ventSession.actualStartTime <= ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime + relativeTimeData[ctrl].Duration) && ventSession.actualStartTime >= ((SessionInfoV6)ventSession.sessionInfo).StartTime)
                                        {

                                            // The shared flag limits the start-clipping check to
                                            // the first sample placed in this case, across all
                                            // sessions of the LoadLeakData call.
                                            if (splitSessionPass)
                                            {
                                                if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) >= ventSession.actualStartTime)
                                                {
                                                    TimeSpan startTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) - _actualStart;
                                                    seri.X.Add(startTime.TotalMinutes / 60.0);
                                                    seri.Y.Add(UnintentionalLeakValue);
                                                    seri.X.Add((relativeTimeData[ctrl].Duration.TotalMinutes + startTime.TotalMinutes) / 60);
                                                    duration = relativeTimeData[ctrl].Duration;
                                                    splitSessionPass = false;
                                                }
                                                else if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) <= ventSession.actualStartTime)
                                                {
                                                    // The straddling sample starts at X = 0 and keeps
                                                    // only the time after actualStartTime.
                                                    TimeSpan startTime = _actualStart - _actualStart;
                                                    seri.X.Add(startTime.TotalMinutes / 60.0);
                                                    seri.Y.Add(UnintentionalLeakValue);
                                                    TimeSpan actualstartTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime + relativeTimeData[ctrl].Duration) - ventSession.actualStartTime;
                                                    seri.X.Add((actualstartTime.TotalMinutes + startTime.TotalMinutes) / 60.0);
                                                    duration = actualstartTime;
                                                    splitSessionPass = false;
                                                }
                                            }
                                            else
                                            {
                                                TimeSpan startTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) - _actualStart;
                                                seri.X.Add(startTime.TotalMinutes / 60.0);
                                                seri.Y.Add(UnintentionalLeakValue);

                                                seri.X.Add((relativeTimeData[ctrl].Duration.TotalMinutes + startTime.TotalMinutes) / 60);
                                                duration = relativeTimeData[ctrl].Duration;
                                            }
                                        }
                                        else
                                        {
                                            // Unclipped sample drawn over its full duration at its
                                            // own start.
                                            TimeSpan startTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) - _actualStart;
                                            seri.X.Add(startTime.TotalMinutes / 60.0);
                                            seri.Y.Add(UnintentionalLeakValue);

                                            seri.X.Add((relativeTimeData[ctrl].Duration.TotalMinutes + startTime.TotalMinutes) / 60);
                                            duration = relativeTimeData[ctrl].Duration;
                                        }
                                        // Closes the flat segment with the same unintended-leak
                                        // value.
                                        seri.Y.Add(UnintentionalLeakValue);
                                    }
                                    else
                                    {
                                        // Same three cases for samples at RelativeTime zero or
                                        // less, with identical coordinates.
                                        if (ventSession.actualEndTime <= ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime + relativeTimeData[ctrl].Duration)
                                            && ventSession.actualStartTime <= ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime))
                                        {
                                            TimeSpan startTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) - _actualStart;
                                            seri.X.Add(startTime.TotalMinutes / 60.0);
                                            seri.Y.Add(UnintentionalLeakValue);

                                            TimeSpan actualDuration = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime + relativeTimeData[ctrl].Duration) - ventSession.actualEndTime;
                                            seri.X.Add((relativeTimeData[ctrl].Duration.TotalMinutes - actualDuration.TotalMinutes + startTime.TotalMinutes) / 60);
                                            duration = relativeTimeData[ctrl].Duration - actualDuration;
                                        }
                                        else if (ventSession.actualStartTime <= ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime + relativeTimeData[ctrl].Duration) && ventSession.actualStartTime >= ((SessionInfoV6)ventSession.sessionInfo).StartTime)
                                        {
                                            if (splitSessionPass)
                                            {
                                                if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) >= ventSession.actualStartTime)
                                                {
                                                    TimeSpan startTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) - _actualStart;
                                                    seri.X.Add(startTime.TotalMinutes / 60.0);
                                                    seri.Y.Add(UnintentionalLeakValue);
                                                    seri.X.Add((relativeTimeData[ctrl].Duration.TotalMinutes + startTime.TotalMinutes) / 60);
                                                    duration = relativeTimeData[ctrl].Duration;
                                                    splitSessionPass = false;
                                                }
                                                else if (((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) <= ventSession.actualStartTime)
                                                {
                                                    TimeSpan startTime = _actualStart - _actualStart;
                                                    seri.X.Add(startTime.TotalMinutes / 60.0);
                                                    seri.Y.Add(UnintentionalLeakValue);
                                                    TimeSpan actualStartTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime + relativeTimeData[ctrl].Duration) - ventSession.actualStartTime;
                                                    seri.X.Add((actualStartTime.TotalMinutes + startTime.TotalMinutes) / 60.0);
                                                    duration = actualStartTime;
                                                    splitSessionPass = false;
                                                }
                                            }
                                            else
                                            {
                                                TimeSpan startTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) - _actualStart;
                                                seri.X.Add(startTime.TotalMinutes / 60.0);
                                                seri.Y.Add(UnintentionalLeakValue);

                                                seri.X.Add((relativeTimeData[ctrl].Duration.TotalMinutes + startTime.TotalMinutes) / 60);
                                                duration = relativeTimeData[ctrl].Duration;
                                            }
                                        }
                                        else
                                        {
                                            TimeSpan startTime = ((SessionInfoV6)ventSession.sessionInfo).StartTime.Add(relativeTimeData[ctrl].RelativeTime) - _actualStart;
                                            seri.X.Add(startTime.TotalMinutes / 60.0);
                                            seri.Y.Add(UnintentionalLeakValue);

                                            seri.X.Add((relativeTimeData[ctrl].Duration.TotalMinutes + startTime.TotalMinutes) / 60);
                                            duration = relativeTimeData[ctrl].Duration;
                                        }
                                        seri.Y.Add(UnintentionalLeakValue);
                                    }


                                    // The average for the UnintendedLeak key is weighted by
                                    // charted duration and uses the floored unintended value, not
                                    // the raw leak.
                                    TimeWeightedValue value;
                                    if (!_averageData.TryGetValue(leak, out value))
                                        value = null;

                                    if (value == null)
                                    {
                                        value = new TimeWeightedValue();
                                        _averageData.Add(leak, value);
                                    }
                                    if (value != null)
                                        value.Add(duration, UnintentionalLeakValue);
                                }

                                // The full sample duration advances the consumed offset, while
                                // only the charted part is added to the caller's running total.
                                accumulatedDuration += relativeTimeData[ctrl].Duration;
                                totalAccumulatedDuration += duration;
                            }
                        }
                    }
                }
            }
            // Returned even when empty, so the caller's series list stays aligned with the
            // sessions.
            return seri;
        }

        /// <summary>
        /// Dispose method
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Runs at most once. The finally block marks the object disposed and disposes the base
            // class even if clearing the chart data throws.
            if (!_disposed)
            {
                try
                {
                    // Only the chart dictionary is released, and only when disposing is true.
                    // Afterwards ChartData returns null.
                    if (disposing && _chartData != null)
                    {
                        _chartData.Clear();
                        _chartData = null;
                    }
                }
                finally
                {
                    _disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
        #endregion

    }
}

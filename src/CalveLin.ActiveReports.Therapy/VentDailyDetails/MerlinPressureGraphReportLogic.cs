/*
 * Builds, once at construction, the pressure chart series and summary pressure figures for a set
 * of therapy sessions over a one-day window that begins at the given start time. The constructor
 * stores the sessions and the window, then ProcessReportData first clamps the sessions' overall
 * span to that window (actualStart, totalDuration); every later series uses that span as its X
 * origin and X end. The LoadPressureData overloads turn per-session timestamped pressure records
 * into chart series and append them to a list kept in chartData under each PressureType. Summary
 * values come either from per-day values or from GetAverageValue, which weights each session's
 * trend value by the connected time that GetSplitConnectTime finds inside the session's window.
 * Results are exposed through read-only properties, and Dispose clears the chart data.
 */
namespace CalveLin.ActiveReports.Therapy.VentDailyDetails {
    using System;
    using System.Collections.Generic;
    using CalveLin.ActiveReports.Therapy.Properties;
    using CalveLin.TherapyDataContainers;
    using CalveLin.TherapyDataContainers.DataParsing.Common;
    using CalveLin.TherapyDataContainers.PSTD;
    using CalveLin.TherapyDataContainers.PSTD.V3;
    using CalveLin.TherapyDataContainers.PSTD.V6;
    using CalveLin.TherapyDataContainers.PTD;
    using C1.Win.C1Chart;
    using DataParsingConstants = CalveLin.TherapyDataContainers.DataParsing.Common.Constants;
    using System.Drawing;

    /// <summary>
    /// This class has implemented all the functionality of loading data for GenericPressureGraph.
    /// </summary>
    internal class MerlinPressureGraphReportLogic : TherapyDataReportLogic {
        #region Fields
        private float avgEPAP; // Average EPAP
        private float avgIPAP; // Average IPAP
        /// <summary>
        /// These summary figures stay 0 when no session contributes connected time, because
        /// GetAverageValue returns 0 in that case.
        /// </summary>
        private float averageCPAP = 0;
        private float ninetyPercentEPAP = 0;
        private float averagePS = 0;
        private float ninetyPctCPAP = 0;
        private float ninetyPercentIPAP = 0;
        /// <summary>
        /// Holds one list of series per pressure type, one series per session that had data for
        /// that type; it is filled during construction and set to null by Dispose.
        /// </summary>
        private IDictionary<PressureType, IList<ChartDataSeries>> chartData;
        private bool disposed = false;//To detect redundant calls
        /// <summary>
        /// Span from actualStart to actualEnd; the point builders use it as the right-hand X value,
        /// in hours, when a line has to reach the end of the chart.
        /// </summary>
        private TimeSpan totalDuration;
        /// <summary>
        /// startDate and endDate bound the one-day window; session times outside it are clamped to
        /// these values.
        /// </summary>
        private DateTime startDate = new DateTime();
        private DateTime endDate = new DateTime();
        /// <summary>
        /// Clamped start of the first session; X values are measured in hours from this instant for
        /// every session, not from each session's own start.
        /// </summary>
        private DateTime actualStart;
        private DateTime actualEnd;
        private DateTime lastSessionStartTime;
        /// <summary>
        /// Each entry carries the raw session (sessionInfo, cast to SessionInfoV6 throughout) plus
        /// actualStartTime and actualEndTime, which bound the part of the session that the code
        /// treats as in range.
        /// </summary>
        private IList<GroupSessionInfo> sessions;
        private TherapyModes mode;
        private TherapyModeVariantFlags variant;
        private string therapyModeText = string.Empty;
        private string therapyModeVariantText = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes an instance of MerlinPressureGraphReportLogic.
        /// </summary>
        /// <param name="logic">An instance of TherapyDataReportLogic class</param>
        public MerlinPressureGraphReportLogic(TherapyDataReportLogic logic, IList<GroupSessionInfo> sessions, DateTime start) : base(logic) {
            // The window is exactly one day long, and endDate becomes the upper clamp in
            // CalculateTotalDuration.
            this.startDate = start;
            this.endDate = start.AddDays(1);
            this.sessions = sessions;
            // All work happens here, so every property already holds its final value when
            // construction returns.
            ProcessReportData();
        }
        #endregion

        #region Properties
        /// <summary>Gets total duration of the report</summary>
        public TimeSpan TotalDuration {
            get {
                // Zero when the session list is null or empty, because CalculateTotalDuration then
                // leaves the field at its default.
                return this.totalDuration;
            }
        }

        /// <summary>
        /// Gets average EPAP
        /// </summary>
        public float AverageEPAP {
            get {
                return avgEPAP;
            }
        }

        /// <summary>
        /// Gets average IPAP
        /// </summary>
        public float AverageIPAP {
            get {
                return avgIPAP;
            }
        }

        /// <summary>
        /// Gets average CPAP
        /// </summary>
        public float AverageCPAP {
            get {
                return averageCPAP;
            }
        }

        /// <summary>
        /// Gets ninety percent EPAP
        /// </summary>
        public float NinetyPercentEPAP {
            get {
                return ninetyPercentEPAP;
            }
        }

        /// <summary>
        /// Gets average PS
        /// </summary>
        public float AveragePS {
            get {
                return averagePS;
            }
        }

        /// <summary>
        /// Gets ninety percent CPAP
        /// </summary>
        public float NinetyPctCPAP {
            get {
                return ninetyPctCPAP;
            }
        }

        /// <summary>
        /// Gets ninety percent IPAP
        /// </summary>
        public float NinetyPercentIPAP {
            get {
                return ninetyPercentIPAP;
            }
        }

        /// <summary>
        /// Gets mode
        /// </summary>
        public TherapyModes Mode {
            get {
                // Last therapy mode recorded for the report day; ProcessReportData uses it to
                // decide whether the IPAP range series is built.
                return mode;
            }
        }

        /// <summary>
        /// Gets variant
        /// </summary>
        public TherapyModeVariantFlags Variant {
            get {
                return variant;
            }
        }

        /// <summary>
        /// Gets therapy mode text
        /// </summary>
        public string TherapyMode {
            get {
                // Text looked up from resources by mode name; it can be null when no matching
                // resource key exists.
                return therapyModeText;
            }
        }

        /// <summary>
        /// Gets therapy mode variant text
        /// </summary>
        public string TherapyModeVariant {
            get {
                return therapyModeVariantText;
            }
        }

        /// <summary>
        /// Gets the chart data for CPAP, EPAP and IPAP.
        /// </summary>
        public IDictionary<PressureType, IList<ChartDataSeries>> ChartData {
            get {
                // Only pressure types for which at least one session had data have a key, so
                // callers need to check for the key before indexing. The dictionary is null after
                // Dispose.
                return this.chartData;
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Processes report data and builds statistics and query series.
        /// </summary>
        private void ProcessReportData() {
            // This call must come first. The point builders measure X from actualStart and extend
            // lines to totalDuration, and both are set here.
            this.CalculateTotalDuration(this.sessions);
            // Created before any LoadPressureData call, because those calls append into it.
            this.chartData = new Dictionary<PressureType, IList<ChartDataSeries>>();
            // Mode and variant are the last values recorded for the report day, looked up with
            // startDate as the key.
            mode = this.RDL.Day.LastOfDayTherapyMode()[startDate];
            variant = this.RDL.Day.LastOfDayModeVariant()[startDate];
            this.LoadPressureData(PressureType.CPAP, this.RDL.Session.GetCpapPressurePoint(), sessions);
            // Session-based CPAP average, weighted by connected time and rounded to one decimal.
            averageCPAP = (float)Math.Round(GetAverageValue(this.RDL.Session.GetTrendAverageCpapPressure(), sessions), 1);
            LoadPressureData(PressureType.IPAP, this.RDL.Session.GetIpapPressurePoint(), sessions);
            // IPAP and EPAP averages are passed to GetValue with startDate and the per-day values.
            // The CPAP figure uses per-session weighting instead.
            avgIPAP = GetValue(startDate, this.RDL.Day.GetAvgIpapPressure());
            LoadPressureData(PressureType.EPAP, this.RDL.Session.GetEpapPressurePoint(), sessions);
            avgEPAP = GetValue(startDate, this.RDL.Day.GetAvgEpapPressure());
            // The IPAP range series pairs the maximum attained IPAP (Y) with the minimum attained
            // IPAP (Y1) at each point and is built only in ASV mode. In other modes ChartData has
            // no IPAPRange key.
            if (TherapyModeUtilities.IsASVMode(mode)) {
                this.LoadPressureData(PressureType.IPAPRange, this.RDL.Session.GetMaxAttainedIpapPressurePoint(), this.RDL.Session.GetMinAttainedIpapPressurePoint(), sessions);
            }
            // Setting series use the same single-source loader as the measured pressures, so each
            // adds at most one series per session.
            this.LoadPressureData(PressureType.MaxPressureSetting, this.RDL.Session.GetMaxPressureSetting(), sessions);
            this.LoadPressureData(PressureType.MinEPAPSetting, this.RDL.Session.GetMinEpapPressureSetting(), sessions);
            // The ninety percent and pressure support figures use the same connected-time
            // weighting as the CPAP average.
            ninetyPercentEPAP = this.GetAverageValue(this.RDL.Session.GetTrendNinetyPercentEpap(), sessions);
            averagePS = this.GetAverageValue(this.RDL.Session.GetTrendAvgPressureSupport(), sessions);
            LoadPressureData(PressureType.MinAPAP, this.RDL.Session.GetMinCpapSetting(), sessions);
            LoadPressureData(PressureType.MaxAPAP, this.RDL.Session.GetMaxCpapSetting(), sessions);
            ninetyPctCPAP = this.GetAverageValue(this.RDL.Session.GetTrendNinetyPercentCpap(), sessions);
            this.LoadPressureData(PressureType.MaxIPAP, this.RDL.Session.GetMaxIpapPressureSetting(), sessions);
            ninetyPercentIPAP = this.GetAverageValue(this.RDL.Session.GetTrendNinetyPercentIpap(), sessions);
            // The resource key is "TherapyMode_" followed by the mode's enum name.
            // ResourceManager.GetString returns null when no such key exists.
            this.therapyModeText = Resources.ResourceManager.GetString("TherapyMode_" + this.RDL.Day.LastOfDayTherapyMode()[startDate]);
            var therapyModeVariant = this.RDL.Day.LastOfDayModeVariant()[startDate];
            // The variant is read again for the day and turned into display text by
            // GetTherapyModeVariantString.
            this.therapyModeVariantText = GetTherapyModeVariantString(therapyModeVariant);
        }

        /// <summary>
        /// Calculates total duration
        /// </summary>
        /// <param name="sessions">list of sessions</param>
        private void CalculateTotalDuration(IList<GroupSessionInfo> sessions) {
            // With a null or empty list, actualStart, actualEnd and totalDuration keep their
            // default values.
            if (sessions != null && sessions.Count > 0) {
                // Uses the start of the first session and the end of the last one, so the list is
                // expected in chronological order. Each sessionInfo must be a SessionInfoV6, or
                // the cast throws InvalidCastException.
                DateTime start = ((SessionInfoV6)sessions[0].sessionInfo).StartTime;
                DateTime end = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).EndTime;

                // Clamps the span to the window. A session that began before startDate counts from
                // startDate, and one that ended after endDate counts to endDate.
                this.actualStart = start < this.startDate ? this.startDate : start;
                this.actualEnd = end > this.endDate ? this.endDate : end;

                // Equals actualEnd minus actualStart, so gaps between sessions are included.
                // Example: window 12:00 to 12:00 the next day, first session starting 10:00 and
                // last ending 06:00 the next day gives actualStart 12:00, actualEnd 06:00 and
                // totalDuration 18 hours.
                this.totalDuration = (end > this.endDate ? this.endDate : end) - (start < this.startDate ? this.startDate : start);
                this.lastSessionStartTime = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).StartTime;
            }
        }


        /// <summary>
        /// Calculates average values
        /// </summary>
        /// <param name="averageValues">A Dictionary containing the trend values per session start time</param>
        /// <param name="sessions">list of sessions</param>
        /// <returns>Calculated average value</returns>
        private float GetAverageValue(IDictionary<DateTime, float> averageValues, IList<GroupSessionInfo> sessions) {
            // Computes a duration-weighted mean: each session's trend value is multiplied by its
            // connected seconds inside its window, and the sum is divided by the total connected
            // seconds.
            TimeSpan actualDuration = new TimeSpan(0, 0, 0, 0);
            TimeSpan sessionDuration = new TimeSpan();
            // Shared across every session in this call and passed by reference, so the trim at a
            // split session's start in GetSplitConnectTime happens at most once per call.
            bool splitSessionPass = true;
            float average;
            float sum = 0;
            float avgValue = 0;
            List<RelativeTimeData> relativeTimeData;
            IDictionary<DateTime, List<RelativeTimeData>> smDataDictionary = new Dictionary<DateTime, List<RelativeTimeData>>();
            // Connection records, keyed by session start time like the trend values.
            smDataDictionary = this.RDL.Session.GetConnectors();
            if (sessions != null && sessions.Count > 0) {
                for (int i = 0; i < sessions.Count; i++) {
                    // Sessions with no trend value, or with a negative one, are skipped entirely
                    // and add neither value nor time.
                    if (averageValues.TryGetValue(((SessionInfoV6)sessions[i].sessionInfo).StartTime, out average) && average >= 0) {
                        sessionDuration = TimeSpan.Zero;
                        // A session that has a trend value but no connection records adds no time
                        // and no weight.
                        if (smDataDictionary.TryGetValue(((SessionInfoV6)sessions[i].sessionInfo).StartTime, out relativeTimeData)) {
                            sessionDuration = this.GetSplitConnectTime(sessions[i], relativeTimeData, ref splitSessionPass);
                            actualDuration += sessionDuration;
                        }
                        // Zero connected time adds nothing, so such a session cannot shift the
                        // average.
                        if (sessionDuration.TotalSeconds == 0) {
                            sum += 0;
                        } else {
                            // Example: session A with value 10 over 3600 s and session B with
                            // value 12 over 1800 s give a sum of 36000 + 21600 = 57600.
                            sum = sum + (average * (float)(sessionDuration.TotalSeconds));
                        }
                    }
                }
                // Guards the division. With the numbers above, 57600 / 5400 = 10.67, which rounds
                // to 10.7. With no connected time the result stays 0.
                if (actualDuration.TotalSeconds > 0) {
                    avgValue = (float)Math.Round(sum / actualDuration.TotalSeconds, 1);
                }
            }
            return avgValue;
        }

        /// <summary>
        /// Check the duration for time spent connected during the session.
        /// </summary>
        /// <param name="asv4Session">The session to check</param>
        /// <param name="relativeTimeData">The connection data of the session</param>
        /// <returns>The connected duration</returns>
        private TimeSpan GetSplitConnectTime(GroupSessionInfo asv4Session, List<RelativeTimeData> relativeTimeData, ref bool splitSessionPass) {
            // Adds up the lengths of the connection records that fall inside the session's
            // actualStartTime to actualEndTime window, trimming records that cross either edge.
            TimeSpan timeDuration = new TimeSpan();
            TimeSpan relativeTime = new TimeSpan();
            DateTime asv4SessionActualStart = new DateTime();
           
            // The effective window start is the later of the session's own start and
            // actualStartTime.
            if ((asv4Session.sessionInfo != null) && (((SessionInfoV6)asv4Session.sessionInfo).StartTime < asv4Session.actualStartTime)) {
                asv4SessionActualStart = asv4Session.actualStartTime;
            } else {
                asv4SessionActualStart = ((SessionInfoV6)asv4Session.sessionInfo).StartTime;
            }
            // A null or empty record list yields zero.
            if (relativeTimeData != null && relativeTimeData.Count > 0) {
                for (int j = 0; j < relativeTimeData.Count; j++) {
                    TimeSpan durationSplit = new TimeSpan();
                    TimeSpan trimEnds;
                    // relativeTime is a cursor at the end of the latest record seen. Once the
                    // cursor passes the window end, the remaining records add nothing.
                    if (((SessionInfoV6)asv4Session.sessionInfo).StartTime.Add(relativeTime) <= asv4Session.actualEndTime) {
                        // Only records that end at or after the window start and begin at or
                        // before the window end are considered.
                        if ((((SessionInfoV6)asv4Session.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[j]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[j]).Duration) >= asv4SessionActualStart) {
                            if (((SessionInfoV6)asv4Session.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[j]).RelativeTime <= asv4Session.actualEndTime) {
                                // Records whose duration is -1 second add no time, but the cursor
                                // still moves by their duration.
                                if (((RelativeTimeDataV3)relativeTimeData[j]).Duration.TotalSeconds != -1) {
                                    // Keeps the cursor from moving backwards when a record's
                                    // offset is earlier than the cursor.
                                    if (((RelativeTimeDataV3)relativeTimeData[j]).RelativeTime > relativeTime) {
                                        relativeTime = ((RelativeTimeDataV3)relativeTimeData[j]).RelativeTime;
                                    }
                                    // Records with a negative offset add no time.
                                    if (((RelativeTimeDataV3)relativeTimeData[j]).RelativeTime.TotalMinutes >= 0) {
                                        // A record that starts inside the window and runs past its
                                        // end is cut at actualEndTime. Example: a record from
                                        // 23:00 lasting 2 h with the window ending at 00:30 loses
                                        // 30 min, so 1.5 h is counted.
                                        if (((SessionInfoV6)asv4Session.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[j]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[j]).Duration >= asv4Session.actualEndTime
                                            && ((SessionInfoV6)asv4Session.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[j]).RelativeTime >= asv4Session.actualStartTime) {
                                            trimEnds = new TimeSpan();
                                            trimEnds = ((SessionInfoV6)asv4Session.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[j]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[j]).Duration) - asv4Session.actualEndTime;
                                            durationSplit = (((RelativeTimeDataV3)relativeTimeData[j]).Duration) - trimEnds;
                                        } else if ((((SessionInfoV6)asv4Session.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[j]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[j]).Duration) >= asv4Session.actualStartTime
                                               && ((SessionInfoV6)asv4Session.sessionInfo).StartTime <= asv4Session.actualStartTime) {
                                            // A record that overlaps the start of a window which
                                            // begins after the session's own start is trimmed only
                                            // while the shared flag is still true. After that,
                                            // later matches in the same GetAverageValue call count
                                            // their full duration.
                                            if (splitSessionPass) {
                                                if (((SessionInfoV6)asv4Session.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[j]).RelativeTime >= asv4Session.actualStartTime) {
                                                    durationSplit = ((RelativeTimeDataV3)relativeTimeData[j]).Duration;
                                                    splitSessionPass = false;
                                                }
                                                // Counts only the part after the window start.
                                                // Example: a record from 11:30 lasting 1 h with the
                                                // window starting at 12:00 counts 30 min.
                                                if (((SessionInfoV6)asv4Session.sessionInfo).StartTime + ((RelativeTimeDataV3)relativeTimeData[j]).RelativeTime <= asv4Session.actualStartTime) {
                                                    TimeSpan trim;
                                                    trim = new TimeSpan();
                                                    trim = ((SessionInfoV6)asv4Session.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeData[j]).RelativeTime + ((RelativeTimeDataV3)relativeTimeData[j]).Duration) - asv4Session.actualStartTime;
                                                    durationSplit = trim;
                                                    splitSessionPass = false;
                                                }
                                            } else {
                                                // The flag was already cleared by an earlier record
                                                // or session, so the full duration is counted.
                                                durationSplit = ((RelativeTimeDataV3)relativeTimeData[j]).Duration;
                                            }
                                        } else {
                                            // Records that lie wholly inside the window count in
                                            // full.
                                            durationSplit = ((RelativeTimeDataV3)relativeTimeData[j]).Duration;
                                        }
                                    }
                                }
                                // The cursor advances by every matching record's duration,
                                // including the -1 second ones.
                                relativeTime += ((RelativeTimeDataV3)relativeTimeData[j]).Duration;
                                timeDuration += durationSplit;
                            }
                        }
                    }
                }
            }
            // The result is used as both weight and divisor in GetAverageValue.
            return timeDuration;
        }

        /// <summary>
        /// Loads the Pressure
        /// </summary>
        /// <param name="pressureType">Signifies the pressure type like CPAP, EPAP etc</param>
        /// <param name="pressureData">pressure</param>
        /// <param name="sessions">list of sessions</param>
        private void LoadPressureData(PressureType pressureType, IDictionary<DateTime, List<RelativeTimeData>> pressureData, IList<GroupSessionInfo> sessions) {
            ChartDataSeries sessionChartData;
            // This list becomes the dictionary entry only when the type has no key yet. Later
            // sessions append through chartData[pressureType], so each type keeps a single list.
            List<ChartDataSeries> listSessionChartData = new List<ChartDataSeries>();
            if (sessions != null && sessions.Count > 0) {
                List<RelativeTimeData> relativeTimeDataList;
                for (int i = 0; i < sessions.Count; i++) {
                    // Sessions with no records for this source get no series, so list positions do
                    // not line up with session positions.
                    if (pressureData.TryGetValue(((SessionInfoV6)sessions[i].sessionInfo).StartTime, out relativeTimeDataList)) {
                        sessionChartData = this.LoadPressureDataPoints(pressureType, relativeTimeDataList, sessions[i]);
                        if (!chartData.ContainsKey(pressureType))
                        {
                            listSessionChartData.Add(sessionChartData);
                            chartData.Add(pressureType, listSessionChartData);
                        }
                        else
                        {
                            chartData[pressureType].Add(sessionChartData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the Pressure
        /// </summary>
        /// <param name="pressureType">Signifies the pressure type like CPAP, EPAP etc</param>
        /// <param name="pressureData">pressure</param>
        /// <param name="pressureData1">second pressure</param>
        /// <param name="sessions">list of sessions</param>
        private void LoadPressureData(PressureType pressureType, IDictionary<DateTime, List<RelativeTimeData>> pressureData, IDictionary<DateTime, List<RelativeTimeData>> pressureData1, IList<GroupSessionInfo> sessions) {
            List<RelativeTimeData> relativeTimeDataList;
            List<RelativeTimeData> relativeTimeDataList1;
            // Unlike the single-source overload, there is no null check, so sessions must not be
            // null.
            for (int i = 0; i < sessions.Count; i++) {
                ChartDataSeries sessionChartData = null;
                // When the maximum source has no data for a session, an empty series with float X,
                // Y and Y1 is added in its place.
                if (!pressureData.TryGetValue(((SessionInfoV6)sessions[i].sessionInfo).StartTime, out relativeTimeDataList)){
                        sessionChartData = new ChartDataSeries();
                        sessionChartData.X.DataType = typeof(float);
                        sessionChartData.Y.DataType = typeof(float);
                        sessionChartData.Y1.DataType = typeof(float);
                } else if (pressureData1.TryGetValue(((SessionInfoV6)sessions[i].sessionInfo).StartTime, out relativeTimeDataList1)) {
                        // Both sources present builds the range series. When the maximum is
                        // present but the minimum is missing, sessionChartData stays null and that
                        // session adds nothing.
                        sessionChartData = this.LoadIPAPRangeDataPoints(pressureType, relativeTimeDataList, relativeTimeDataList1, sessions[i]);
                }
                // The key is created on first use; later series are appended in session order.
                if (sessionChartData != null) {
                    if (!chartData.ContainsKey(pressureType)) {
                        chartData.Add(pressureType, new List<ChartDataSeries>());
                    }
                    this.chartData[pressureType].Add(sessionChartData);
                }
            }
        }

        /// <summary>
        /// Loads the Pressure points
        /// </summary>
        /// <param name="pressureType">Signifies the pressure type</param>
        /// <param name="relativeTimeDataList">The pressure data</param>
        /// <param name="qseriesSession">The session</param>
        /// <returns>ChartDataSeries</returns>
        private ChartDataSeries LoadPressureDataPoints(PressureType pressureType, List<RelativeTimeData> relativeTimeDataList, GroupSessionInfo qseriesSession) {
            // Builds one step-style line for one session. Y holds the pressure values, and points
            // with Y = -1 mark where a connected stretch ends or a gap begins. X is in hours from
            // actualStart.
            ChartDataSeries sessionData = new ChartDataSeries();
            sessionData.X.DataType = typeof(float);
            sessionData.Y.DataType = typeof(float);
            DateTime x;
            DateTime y;
            // The window is actualStartTime to actualEndTime when the session began before
            // actualStartTime; otherwise it is the session's own start and end times.
            if ((qseriesSession.sessionInfo != null) && (((SessionInfoV6)qseriesSession.sessionInfo).StartTime < qseriesSession.actualStartTime)) {
                x = qseriesSession.actualStartTime;
                y = qseriesSession.actualEndTime;
            } else {
                x = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime;
                y = ((SessionInfoV6)qseriesSession.sessionInfo).EndTime;
            }
            if (relativeTimeDataList != null) {
                for (int i = 0; i < relativeTimeDataList.Count; i++) {
                    TimeSpan progressBarRangeTime;
                    // Branch for records that start at or after the window start.
                    if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[i]).RelativeTime) >= x) {
                        // Records past the window end, and those logged as
                        // SplitSessionStartAndEndCrossover or with the UInt8MaxValue location,
                        // draw no point here.
                        if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[i]).RelativeTime) <= qseriesSession.actualEndTime
                            && ((RelativeTimeDataV3)relativeTimeDataList[i]).LocationLogged != EventLocationWithinSession.SplitSessionStartAndEndCrossover
                            && ((RelativeTimeDataV3)relativeTimeDataList[i]).LocationLogged != (EventLocationWithinSession)DataParsingConstants.UInt8MaxValue) {

                            // When the previous record began before the window, its value is added
                            // at X = 0 so the line starts at the value in effect at the window
                            // start.
                            if (i != 0
                                && ((RelativeTimeDataV3)relativeTimeDataList[i - 1]).LocationLogged != EventLocationWithinSession.SplitSessionStartCrossover
                                && ((RelativeTimeDataV3)relativeTimeDataList[i - 1]).LocationLogged != EventLocationWithinSession.SplitSessionStartAndEndCrossover
                                && ((RelativeTimeDataV3)relativeTimeDataList[i - 1]).LocationLogged != (EventLocationWithinSession)DataParsingConstants.UInt8MaxValue) {
                                if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[i - 1]).RelativeTime) < x) {
                                    sessionData.X.Add(0);
                                    sessionData.Y.Add(((RelativeTimeDataV3)relativeTimeDataList[i - 1]).Value);
                                }
                            }


                            // Example: actualStart 22:00 and a record at 23:30 give X = 1.5.
                            progressBarRangeTime = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[i]).RelativeTime) - this.actualStart;


                            sessionData.X.Add(progressBarRangeTime.TotalMinutes / 60);
                            sessionData.Y.Add(((RelativeTimeDataV3)relativeTimeDataList[i]).Value);

                            // A split-start record followed by an in-window end or non-crossover
                            // record gets two -1 points, one at this record's X and one at the
                            // next record's X, so the line drops across the gap between them.
                            if (i != (relativeTimeDataList.Count - 1) && ((RelativeTimeDataV3)relativeTimeDataList[i]).LocationLogged == EventLocationWithinSession.SplitSessionStartCrossover) {
                                if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[i + 1]).RelativeTime) <= qseriesSession.actualEndTime) {
                                    if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[i + 1]).RelativeTime) >= qseriesSession.actualStartTime) {
                                        if ((((RelativeTimeDataV3)relativeTimeDataList[i + 1]).LocationLogged == EventLocationWithinSession.SplitSessionEndCrossover) || (((RelativeTimeDataV3)relativeTimeDataList[i + 1]).LocationLogged == EventLocationWithinSession.NotCrossover)) {
                                            sessionData.X.Add(progressBarRangeTime.TotalMinutes / 60);
                                            sessionData.Y.Add(-1f);
                                            progressBarRangeTime = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[i + 1]).RelativeTime) - this.actualStart;
                                            sessionData.X.Add(progressBarRangeTime.TotalMinutes / 60);
                                            sessionData.Y.Add(-1f);
                                        }
                                    }
                                }
                            }

                            // When the next record falls after the window end, this value is
                            // carried flat to X = totalDuration in hours, the right edge of the
                            // chart.
                            if (i != (relativeTimeDataList.Count - 1) && ((RelativeTimeDataV3)relativeTimeDataList[i]).LocationLogged != EventLocationWithinSession.SplitSessionStartCrossover 
                                && ((RelativeTimeDataV3)relativeTimeDataList[i]).LocationLogged != EventLocationWithinSession.SplitSessionStartAndEndCrossover 
                                && ((RelativeTimeDataV3)relativeTimeDataList[i]).LocationLogged != (EventLocationWithinSession)DataParsingConstants.UInt8MaxValue) {
                                if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[i + 1]).RelativeTime) > qseriesSession.actualEndTime) {
                                    sessionData.X.Add(this.totalDuration.TotalMinutes / 60);
                                    sessionData.Y.Add(((RelativeTimeDataV3)relativeTimeDataList[i]).Value);
                                }
                            }
                            // A non-crossover record with a positive duration ends with its value
                            // at its end time and then a -1 point there, which closes the stretch.
                            if (((RelativeTimeDataV3)relativeTimeDataList[i]).LocationLogged == EventLocationWithinSession.NotCrossover) {
                                TimeSpan durationHours = ((RelativeTimeDataV3)relativeTimeDataList[i]).Duration;
                                if (durationHours.TotalHours > 0) {
                                    // The end point is clamped to actualEndTime when the record
                                    // runs past the window.
                                    if ((this.actualStart + (progressBarRangeTime + ((RelativeTimeDataV3)relativeTimeDataList[i]).Duration)) > qseriesSession.actualEndTime) {
                                        sessionData.X.Add((qseriesSession.actualEndTime - this.actualStart).TotalMinutes / 60);
                                        sessionData.Y.Add(((RelativeTimeDataV3)relativeTimeDataList[i]).Value);
                                        sessionData.X.Add((qseriesSession.actualEndTime - this.actualStart).TotalMinutes / 60);
                                        sessionData.Y.Add(-1);
                                    } else {
                                        sessionData.X.Add((progressBarRangeTime.TotalMinutes + ((RelativeTimeDataV3)relativeTimeDataList[i]).Duration.TotalMinutes) / 60);
                                        sessionData.Y.Add(((RelativeTimeDataV3)relativeTimeDataList[i]).Value);
                                        sessionData.X.Add((progressBarRangeTime.TotalMinutes + ((RelativeTimeDataV3)relativeTimeDataList[i]).Duration.TotalMinutes) / 60);
                                        sessionData.Y.Add(-1);
                                    } 
                                }
                            }
                        }
                    } else if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[i]).RelativeTime) < x) {
                        // Branch for a non-crossover record that starts before the window and is
                        // still running at the window start. It is drawn from X = 0, and its end
                        // is measured from the window start, not from actualStart.
                        if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[i]).RelativeTime).Add(((RelativeTimeDataV3)relativeTimeDataList[i]).Duration) > x) {
                            if (((RelativeTimeDataV3)relativeTimeDataList[i]).LocationLogged == EventLocationWithinSession.NotCrossover) {
                                sessionData.X.Add(0);
                                sessionData.Y.Add(((RelativeTimeDataV3)relativeTimeDataList[i]).Value);
                                // A record that outlasts the window end is cut at actualEndTime.
                                if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[i]).RelativeTime).Add(((RelativeTimeDataV3)relativeTimeDataList[i]).Duration) > y) {
                                    sessionData.X.Add((qseriesSession.actualEndTime - x).TotalMinutes / 60);
                                    sessionData.Y.Add(((RelativeTimeDataV3)relativeTimeDataList[i]).Value);
                                    sessionData.X.Add((qseriesSession.actualEndTime - x).TotalMinutes / 60);
                                    sessionData.Y.Add(-1);
                                } else {
                                    TimeSpan tmpConnectionDrop = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[i]).RelativeTime).Add(((RelativeTimeDataV3)relativeTimeDataList[i]).Duration) - x;
                                    sessionData.X.Add(tmpConnectionDrop.TotalMinutes / 60);
                                    sessionData.Y.Add(((RelativeTimeDataV3)relativeTimeDataList[i]).Value);
                                    sessionData.X.Add(tmpConnectionDrop.TotalMinutes / 60);
                                    sessionData.Y.Add(-1);
                                }
                            }
                        }
                    }
                    // When the previous record was a split-end crossover that started before the
                    // window and the current record starts at or after the window end, the
                    // previous value is drawn as a flat line from 0 to totalDuration.
                    if ((i != 0) && (((RelativeTimeDataV3)relativeTimeDataList[i - 1]).LocationLogged == EventLocationWithinSession.SplitSessionEndCrossover)) {
                        if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[i - 1]).RelativeTime) < x) {
                            if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[i]).RelativeTime) >= qseriesSession.actualEndTime)
                            {
                                sessionData.X.Add(0);
                                sessionData.Y.Add(((RelativeTimeDataV3)relativeTimeDataList[i - 1]).Value);

                                sessionData.X.Add(totalDuration.TotalMinutes / 60);
                                sessionData.Y.Add(((RelativeTimeDataV3)relativeTimeDataList[i - 1]).Value);
                            }
                        }

                    }
                }
            }
            return sessionData;
        }

        /// <summary>
        /// Loads the IPAP Range Data Points
        /// </summary>
        /// <param name="pressureType">Signifies the pressure type</param>
        /// <param name="relativeTimeDataList">The maximum IPAP points</param>
        /// <param name="relativeTimeDataList1">The minimum IPAP points</param>
        /// <param name="qseriesSession">The session</param>
        /// <returns>ChartDataSeries</returns>
        private ChartDataSeries LoadIPAPRangeDataPoints(PressureType pressureType, List<RelativeTimeData> relativeTimeDataList, List<RelativeTimeData> relativeTimeDataList1, GroupSessionInfo qseriesSession) {
            // Same record walk as LoadPressureDataPoints, without the -1 gap points or duration
            // end points. Each point holds the maximum value as Y and, at the same index, the
            // minimum value as Y1.
            ChartDataSeries sessionData = new ChartDataSeries();
            sessionData.X.DataType = typeof(float);
            sessionData.Y.DataType = typeof(float);
            sessionData.Y1.DataType = typeof(float);
            List<PointF> chartPoints = new List<PointF>();
            List<float> pointList = new List<float>();
            // Window start is the later of the session start and actualStartTime. Unlike the
            // single-series builder, the list is not checked for null.
            DateTime x = (((SessionInfoV6)qseriesSession.sessionInfo).StartTime < qseriesSession.actualStartTime) ? qseriesSession.actualStartTime : ((SessionInfoV6)qseriesSession.sessionInfo).StartTime;
            for (int i = 0; i < relativeTimeDataList.Count; i++) {
                TimeSpan progressBarRangeTime;
                if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[i]).RelativeTime) >= x) {
                    if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[i]).RelativeTime) <= qseriesSession.actualEndTime
                        && ((RelativeTimeDataV3)relativeTimeDataList[i]).LocationLogged != EventLocationWithinSession.SplitSessionStartAndEndCrossover
                        && ((RelativeTimeDataV3)relativeTimeDataList[i]).LocationLogged != (EventLocationWithinSession)DataParsingConstants.UInt8MaxValue) {


                        if (i != 0
                            && ((RelativeTimeDataV3)relativeTimeDataList[i - 1]).LocationLogged != EventLocationWithinSession.SplitSessionStartCrossover
                            && ((RelativeTimeDataV3)relativeTimeDataList[i - 1]).LocationLogged != EventLocationWithinSession.SplitSessionStartAndEndCrossover
                            && ((RelativeTimeDataV3)relativeTimeDataList[i - 1]).LocationLogged != (EventLocationWithinSession)DataParsingConstants.UInt8MaxValue) {
                            if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[i - 1]).RelativeTime) < x) {
                                chartPoints.Add(new PointF(0, ((RelativeTimeDataV3)relativeTimeDataList[i - 1]).Value));
                                // The minimum list is read at the same index as the maximum list,
                                // so it needs at least as many entries.
                                pointList.Add(((RelativeTimeDataV3)relativeTimeDataList1[i - 1]).Value);
                            }
                        }


                        progressBarRangeTime = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[i]).RelativeTime) - this.actualStart;
                        // TotalHours gives the same X as TotalMinutes / 60 in the other builder.
                        chartPoints.Add(new PointF((float)progressBarRangeTime.TotalHours, ((RelativeTimeDataV3)relativeTimeDataList[i]).Value));
                        pointList.Add(((RelativeTimeDataV3)relativeTimeDataList1[i]).Value);


                        if (i != (relativeTimeDataList.Count - 1) && ((RelativeTimeDataV3)relativeTimeDataList[i]).LocationLogged != EventLocationWithinSession.SplitSessionStartCrossover &&
                            ((RelativeTimeDataV3)relativeTimeDataList[i]).LocationLogged != EventLocationWithinSession.SplitSessionStartAndEndCrossover &&
                            ((RelativeTimeDataV3)relativeTimeDataList[i]).LocationLogged != (EventLocationWithinSession)DataParsingConstants.UInt8MaxValue) {
                            // Carries the pair flat to the chart's right edge when the next record
                            // falls after the window end.
                            if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[i + 1]).RelativeTime) > qseriesSession.actualEndTime) {
                                chartPoints.Add(new PointF((float)this.totalDuration.TotalHours, ((RelativeTimeDataV3)relativeTimeDataList[i]).Value));
                                pointList.Add(((RelativeTimeDataV3)relativeTimeDataList1[i]).Value);
                            }
                        }
                    }
                }

                // Draws a full-width flat pair from the previous split-end record, with the same
                // conditions as in LoadPressureDataPoints.
                if (i != 0 && ((RelativeTimeDataV3)relativeTimeDataList[i - 1]).LocationLogged == EventLocationWithinSession.SplitSessionEndCrossover) {
                    if ((((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[i - 1]).RelativeTime)) < x) {
                        if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(((RelativeTimeDataV3)relativeTimeDataList[i]).RelativeTime) >= qseriesSession.actualEndTime) {
                            chartPoints.Add(new PointF(0, ((RelativeTimeDataV3)relativeTimeDataList[i - 1]).Value));
                            pointList.Add(((RelativeTimeDataV3)relativeTimeDataList1[i - 1]).Value);

                            chartPoints.Add(new PointF((float)totalDuration.TotalHours, ((RelativeTimeDataV3)relativeTimeDataList[i - 1]).Value));
                            pointList.Add(((RelativeTimeDataV3)relativeTimeDataList1[i - 1]).Value);
                        }
                    }
                }
            }
            // PointData takes the X and Y values from the points, and Y1 gets the minimums in the
            // same order, so the two arrays stay aligned.
            sessionData.PointData.CopyDataIn(chartPoints.ToArray());
            sessionData.Y1.CopyDataIn(pointList.ToArray());

            return sessionData;
        }

        /// <summary>
        /// Release all resources used by this object.
        /// </summary>
        /// <param name="disposing">Indicates if the allocated resources should be released</param>
        protected override void Dispose(bool disposing) {
            // Repeated calls do nothing after the first one.
            if (!this.disposed) {
                try {
                    // Chart data is released only on an explicit dispose, not from a finalizer
                    // path.
                    if (disposing && (this.chartData != null)) {
                        this.chartData.Clear();
                        this.chartData = null;
                    }
                } finally {
                    // Set in finally, so the flag is recorded and the base class is disposed even
                    // if clearing throws.
                    this.disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
        #endregion
    }
}

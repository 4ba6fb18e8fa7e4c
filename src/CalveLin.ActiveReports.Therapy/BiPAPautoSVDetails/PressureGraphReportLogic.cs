/*
 * Reads four pressure series for one session from RDL.Session and keeps, from each result, only
 * the list stored under the session's start time. Each list becomes a step-line ChartDataSeries
 * with X in hours from the session start. Each list also yields one summary value: for the three
 * setting series this is GetLastValue of the list, and for the peak series it is a time-weighted
 * average. MinIPAP is loaded first because its first sample becomes the threshold that peak
 * samples must exceed before they are averaged. Everything is computed once in the constructor,
 * the properties only return the stored results, and Dispose clears the chart data.
 */
using System;
using System.Collections.Generic;
using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V3;
using CalveLin.TherapyDataContainers.PSTD.V6;
using C1.Win.C1Chart;

namespace CalveLin.ActiveReports.Therapy.BiPAPautoSVDetails
{
    /// <summary>
    /// This class provides pressure graph data for a given session.
    /// </summary>
    internal class PressureGraphReportLogic : TherapyDataReportLogic
    {
        #region Private Variable

        /// <summary>
        /// The first three values come from GetLastValue on the session's setting list, or 0 when
        /// the session has no list; peakIPAPPressure is instead the value returned by
        /// GetAverageValue(PressureType).
        /// </summary>
        private float maxIPAPPressure;
        private float minIPAPPressure;
        private float peakIPAPPressure;
        private float epapPressure;

        /// <summary>
        /// Holds one accumulator per pressure type, created in LoadPressureDataPoints on the first
        /// sample whose value is not -1; only the PeakIPAP entry is read back.
        /// </summary>
        private IDictionary<PressureType, TimeWeightedValue> averageData;
        /// <summary>
        /// Holds one series per loaded type, which is empty when the session has no list for that
        /// type; Add throws if a type is loaded twice.
        /// </summary>
        private IDictionary<PressureType, ChartDataSeries> chartData;
        /// <summary>
        /// Keyed by session start time, this holds the first MinIPAP sample's value, which is the
        /// threshold a PeakIPAP sample must exceed to enter the average.
        /// </summary>
        private IDictionary<DateTime, float> minIPAPValues;

        private SessionInfo sessionInfo;
        private bool disposed;
        private TimeSpan totalDuration;

        #endregion

        #region Public Methods

        /// <summary>
        /// Instantiates class members.
        /// </summary>
        /// <param name="logic">TherapyDataReportLogic class instance.</param>
        /// <param name="info">Session data.</param>
        public PressureGraphReportLogic(TherapyDataReportLogic logic, SessionInfo info)
            : base(logic)
        {
            this.sessionInfo = info;
            // Both casts throw InvalidCastException if info is not a SessionInfoV6, and every
            // later use of sessionInfo relies on the same cast.
            totalDuration = ((SessionInfoV6)sessionInfo).EndTime - ((SessionInfoV6)sessionInfo).StartTime;
            ProcessReportData();
        }

        /// <summary>
        /// This property provides MaxIPAP pressure.
        /// </summary>
        public float MaxIPAPPressure
        {
            get { return maxIPAPPressure; }
        }

        /// <summary>
        /// This property provides MinIPAP pressure.
        /// </summary>
        public float MinIPAPPressure
        {
            get { return minIPAPPressure; }
        }

        /// <summary>
        /// This property provides EPAP pressure.
        /// </summary>
        public float EPAPPressure
        {
            get { return epapPressure; }
        }

        /// <summary>
        /// This property provides peak IPAP pressure.
        /// </summary>
        public float PeakIPAPPressure
        {
            get { return peakIPAPPressure; }
        }

        /// <summary>
        /// This property provides total duration.
        /// </summary>
        public TimeSpan TotalDuration
        {
            get { return totalDuration; }
        }

        /// <summary>
        /// This property data series for all pressure types, which is
        /// used in Pressure graph for displaying all pressure types.
        /// </summary>
        public IDictionary<PressureType, ChartDataSeries> ChartData
        {
            // Returns null once Dispose(true) has run.
            get { return chartData; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// This method will process complete report data.
        /// </summary>
        private void ProcessReportData()
        {
            averageData = new Dictionary<PressureType, TimeWeightedValue>();
            chartData = new Dictionary<PressureType, ChartDataSeries>();
            minIPAPValues = new Dictionary<DateTime, float>();
            IDictionary<DateTime, List<RelativeTimeData>> queryData = new Dictionary<DateTime, List<RelativeTimeData>>();

            //Load Pressure graph Data
            queryData = RDL.Session.GetMinIpapPressureSetting();
            // The query result holds lists keyed by session start time; only the entry for this
            // session's start time is used, both here and in GetAverageValue.
            LoadPressureData(PressureType.MinIPAP, queryData);
            minIPAPPressure = GetAverageValue(queryData, ((SessionInfoV6)sessionInfo).StartTime);

            queryData = RDL.Session.GetEpapPressureSetting();
            LoadPressureData(PressureType.EPAP, queryData);
            epapPressure = GetAverageValue(queryData, ((SessionInfoV6)sessionInfo).StartTime);

            queryData = RDL.Session.GetMaxIpapPressureSetting();
            LoadPressureData(PressureType.MaxIPAP, queryData);
            maxIPAPPressure = GetAverageValue(queryData, ((SessionInfoV6)sessionInfo).StartTime);

            // This call must stay last: the PeakIPAP filter reads minIPAPValues filled by the
            // MinIPAP load, and the zero-duration fallback reads minIPAPPressure set above.
            queryData = RDL.Session.GetMaxIpapPressure();
            LoadPressureData(PressureType.PeakIPAP, queryData);
            peakIPAPPressure = GetAverageValue(PressureType.PeakIPAP);
        }

        /// <summary>
        /// Returns the average value for specified pressure type.
        /// </summary>
        /// <param name="pressureType">Pressure type.</param>
        /// <returns>Average.</returns>
        private float GetAverageValue(PressureType pressureType)
        {
            float minMaxaveragePressure = 0.0F;
            TimeWeightedValue averageValue;

            if (!averageData.TryGetValue(pressureType, out averageValue))
            {
                averageValue = null;
            }

            // With no entry, meaning no sample other than -1 arrived for the type, the result
            // stays 0.
            if (averageValue != null)
            {
                // The entry is created before the PeakIPAP threshold check, so it can exist while
                // holding no accepted sample; a zero total duration then makes the result fall
                // back to minIPAPPressure.
                if (averageValue.TotalDuration == TimeSpan.Zero)
                {
                    minMaxaveragePressure = minIPAPPressure;
                }
                else
                {
                    minMaxaveragePressure = averageValue.GetRoundedAverageValue(1);
                }
            }

            return minMaxaveragePressure;
        }

        /// <summary>
        /// This method will returns the last Pressure value of the session.
        /// </summary>
        /// <param name="averageData">Pressure Data.</param>
        /// <param name="sessionStartTime">Session start time value.</param>
        /// <returns>Pressure value.</returns>
        private float GetAverageValue(IDictionary<DateTime, List<RelativeTimeData>> averageData, DateTime sessionStartTime)
        {
            float averageValue = 0;

            List<RelativeTimeData> averageValues;
            // A session without an entry yields 0 rather than an exception.
            if (averageData.TryGetValue(sessionStartTime, out averageValues))
            {
                averageValue = GetLastValue(averageValues);
            }

            return averageValue;
        }

        /// <summary>
        /// This method loads pressure data and stores it for respective session
        /// id after applying necessary filters.
        /// </summary>
        /// <param name="pressureType">Pressure type.</param>
        /// <param name="pressureData">Pressure relationships.</param>
        private void LoadPressureData(PressureType pressureType, IDictionary<DateTime, List<RelativeTimeData>> pressureData)
        {
            ChartDataSeries chartDataSeries;
            //Getting data respective to current session

            List<RelativeTimeData> relativeTimeData;
            // With no list for this session, an empty float-typed series is still registered, so
            // ChartData holds a key for every type that was loaded.
            if (!pressureData.TryGetValue(((SessionInfoV6)sessionInfo).StartTime, out relativeTimeData))
            {
                chartDataSeries = new ChartDataSeries();
                chartDataSeries.X.DataType = typeof(float);
                chartDataSeries.Y.DataType = typeof(float);
                chartData.Add(pressureType, chartDataSeries);
                return;
            }

            // Then, load the data points from the session's relative time data.

            chartDataSeries = LoadPressureDataPoints(pressureType, relativeTimeData);
            chartData.Add(pressureType, chartDataSeries);    

            //Adding MinIPAP to minIPAPValues after LoadPressureDataPoints
            if ((pressureType == PressureType.MinIPAP) && (relativeTimeData.Count > 0) &&
                (!minIPAPValues.ContainsKey(((SessionInfoV6)sessionInfo).StartTime)))
            {
                // The first sample of the list, taken before any filtering, becomes the threshold;
                // the ContainsKey check keeps Add from throwing on a repeated key.
                minIPAPValues.Add(((SessionInfoV6)sessionInfo).StartTime, ((RelativeTimeDataV3)relativeTimeData[0]).Value);
            }
        }

        /// <summary>
        /// This method will loads pressure points.
        /// </summary>
        /// <param name="pressureType">Pressure type.</param>
        /// <param name="relativeTimeData">All Pressure values.</param>
        /// <returns>Pressure datapoints.</returns>
        private ChartDataSeries LoadPressureDataPoints(PressureType pressureType, List<RelativeTimeData> relativeTimeData)
        {
            ChartDataSeries chartDataSeries = new ChartDataSeries();
            chartDataSeries.X.DataType = typeof(float);
            chartDataSeries.Y.DataType = typeof(float);
            // This holds the time after session start at which the previous sample ended; it
            // starts at zero, so a first sample that begins later opens with a gap.
            TimeSpan endtimeSpan = new TimeSpan();

            if (relativeTimeData.Count > 0)
            {
                for (int index = 0; index < relativeTimeData.Count; index++)
                {
                    // A value of -1 marks a sample with no reading: it draws nothing and adds
                    // nothing to the average, but its duration still advances endtimeSpan below.
                    if (((RelativeTimeDataV3)relativeTimeData[index]).Value != -1f)
                    {
                        // A gap before this sample is drawn as two points at Y = -1, running from
                        // the previous end to this start; for example, a previous end of 30 min
                        // and a sample at 40 min add (0.5, -1) and (0.667, -1), because X is
                        // minutes / 60.
                        if (((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime > endtimeSpan)
                        {
                            chartDataSeries.X.Add(endtimeSpan.TotalMinutes / 60);
                            chartDataSeries.Y.Add(-1f);

                            chartDataSeries.X.Add(((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime.TotalMinutes / 60);
                            chartDataSeries.Y.Add(-1f);

                            endtimeSpan = ((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime;
                        }

                        // An overlapping sample pulls endtimeSpan back to its own start.
                        if (((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime < endtimeSpan)
                        {
                            endtimeSpan = ((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime;
                        }

                        // After the two checks above, endtimeSpan equals the sample's start, so
                        // each valid sample draws a flat segment from its start to start plus
                        // duration.
                        if (((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime == endtimeSpan)
                        {
                            // For example, a start of 10 min, a duration of 20 min and a value of
                            // 6 give the points (0.167, 6) and (0.5, 6).
                            if (((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime.TotalMinutes > 0)
                            {
                                chartDataSeries.X.Add(((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime.TotalMinutes / 60);
                                chartDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[index]).Value);

                                chartDataSeries.X.Add((((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime.TotalMinutes + ((RelativeTimeDataV3)relativeTimeData[index]).Duration.TotalMinutes) / 60);
                                chartDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[index]).Value);
                            }
                            else
                            {
                                //to draw the starting point
                                chartDataSeries.X.Add(0);
                                chartDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[index]).Value);

                                // The first point was pinned to X = 0, which also clamps a
                                // negative start; the end is still the actual start plus the
                                // duration in hours, so a start of 0 with a 10 min duration ends
                                // at 0.167.
                                TimeSpan startTimeSpan = ((RelativeTimeDataV3)relativeTimeData[index]).RelativeTime;
                                float end = (float)(startTimeSpan.TotalMinutes + ((RelativeTimeDataV3)relativeTimeData[index]).Duration.TotalMinutes) / 60f;
                                chartDataSeries.X.Add(end);
                                chartDataSeries.Y.Add(((RelativeTimeDataV3)relativeTimeData[index]).Value);
                            }
                        }

                        TimeWeightedValue averageValue;

                        // The accumulator is created on the type's first valid sample and reused
                        // for the rest of the list.
                        if (!averageData.TryGetValue(pressureType, out averageValue))
                        {
                            averageValue = null;
                        }
                        if (averageValue == null)
                        {
                            averageValue = new TimeWeightedValue();
                            averageData.Add(pressureType, averageValue);
                        }

                        if (averageValue != null)
                        {
                            // A peak sample counts only when a MinIPAP value was recorded for this
                            // session and the sample is strictly greater; with no MinIPAP data, no
                            // peak sample is averaged.
                            if (pressureType == PressureType.PeakIPAP)
                            {
                                float minPressures = 0.0F;
                                if (minIPAPValues.TryGetValue(((SessionInfoV6)sessionInfo).StartTime, out minPressures))
                                {
                                    if (((RelativeTimeDataV3)relativeTimeData[index]).Value > minPressures)
                                    {
                                        averageValue.Add(((RelativeTimeDataV3)relativeTimeData[index]).Duration, ((RelativeTimeDataV3)relativeTimeData[index]).Value);
                                    }
                                }
                            }
                            else
                            {
                                // Other types add every valid value, weighted by its duration.
                                averageValue.Add(((RelativeTimeDataV3)relativeTimeData[index]).Duration, ((RelativeTimeDataV3)relativeTimeData[index]).Value);
                            }
                        }
                    }

                    // This runs for every sample, -1 ones included, so endtimeSpan becomes the
                    // expected start of the next sample; a sample that starts exactly there draws
                    // no gap.
                    endtimeSpan = endtimeSpan + ((RelativeTimeDataV3)relativeTimeData[index]).Duration;
                }
            }

            return chartDataSeries;
        }

        /// <summary>
        /// This method performs the task associated with cleaning up 
        /// the resources of this class.
        /// </summary>
        /// <param name="disposing">True/False. 
        /// If true, then both managed and unmanaged 
        /// resources have to be disposed; else only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes every Dispose call after the first do nothing.
            if (!this.disposed)
            {
                try
                {
                    //Release managed resources only if diposing is true.
                    if (disposing)
                    {
                        // Only chartData is cleared here, and ChartData returns null afterwards.
                        if (chartData != null)
                        {
                            chartData.Clear();
                            chartData = null;
                        }

                    }
                }
                finally
                {
                    // Setting the flag in finally marks the object as disposed and runs base
                    // disposal even if clearing throws.
                    this.disposed = true;
                    base.Dispose(disposing);
                }
            }
        }

        #endregion
    }
}
